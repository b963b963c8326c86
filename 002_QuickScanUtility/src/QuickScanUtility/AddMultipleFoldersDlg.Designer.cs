namespace QuickScanUtility
{
    partial class AddMultipleFoldersDlg
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.MemoEdit memoEditLocations;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.HyperLinkEdit qsHelpLink;
        private DevExpress.Utils.Behaviors.BehaviorManager behaviorManager1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddMultipleFoldersDlg));
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.memoEditLocations = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.qsHelpLink = new DevExpress.XtraEditors.HyperLinkEdit();
            this.behaviorManager1 = new DevExpress.Utils.Behaviors.BehaviorManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.memoEditLocations.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.qsHelpLink.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButtonOK
            // 
            resources.ApplyResources(this.simpleButtonOK, "simpleButtonOK");
            this.simpleButtonOK.Name = "simpleButtonOK";
            this.simpleButtonOK.Click += new System.EventHandler(this.simpleButtonOK_Click);
            // 
            // simpleButtonCancel
            // 
            resources.ApplyResources(this.simpleButtonCancel, "simpleButtonCancel");
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
            // 
            // memoEditLocations
            // 
            resources.ApplyResources(this.memoEditLocations, "memoEditLocations");
            this.memoEditLocations.Name = "memoEditLocations";
            this.memoEditLocations.Properties.Appearance.Options.UseTextOptions = true;
            this.memoEditLocations.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.memoEditLocations.Properties.NullValuePrompt = resources.GetString("memoEditLocations.Properties.NullValuePrompt");
            this.memoEditLocations.Properties.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.memoEditLocations.Properties.WordWrap = false;
            this.memoEditLocations.EditValueChanged += new System.EventHandler(this.memoEditLocations_EditValueChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
            this.labelControl1.LineOrientation = DevExpress.XtraEditors.LabelLineOrientation.Vertical;
            this.labelControl1.Name = "labelControl1";
            // 
            // qsHelpLink
            // 
            resources.ApplyResources(this.qsHelpLink, "qsHelpLink");
            this.qsHelpLink.Name = "qsHelpLink";
            this.qsHelpLink.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.qsHelpLink.Properties.Appearance.Options.UseBackColor = true;
            this.qsHelpLink.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.qsHelpLink.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(this.qsHelpLink_OpenLink);
            // 
            // AddMultipleFoldersDlg
            // 
            this.AcceptButton = this.simpleButtonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButtonCancel;
            this.Controls.Add(this.qsHelpLink);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.memoEditLocations);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.simpleButtonCancel);
            this.Name = "AddMultipleFoldersDlg";
            ((System.ComponentModel.ISupportInitialize)(this.memoEditLocations.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.qsHelpLink.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
