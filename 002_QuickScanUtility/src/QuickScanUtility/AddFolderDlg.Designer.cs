namespace QuickScanUtility
{
    partial class AddFolderDlg
    {
        private System.ComponentModel.IContainer components = null;
        private LogicNP.FolderViewControl.FolderView folderViewFolderBrowser;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOK;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
        private DevExpress.XtraEditors.LabelControl labelControlWarning;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddFolderDlg));
            this.folderViewFolderBrowser = new LogicNP.FolderViewControl.FolderView();
            this.simpleButtonOK = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlWarning = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // folderViewFolderBrowser
            // 
            resources.ApplyResources(this.folderViewFolderBrowser, "folderViewFolderBrowser");
            this.folderViewFolderBrowser.Name = "folderViewFolderBrowser";
            this.folderViewFolderBrowser.AfterSelect += new LogicNP.FolderViewControl.AfterSelectHandler(this.folderViewFolderBrowser_AfterSelect);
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
            // labelControlWarning
            // 
            resources.ApplyResources(this.labelControlWarning, "labelControlWarning");
            this.labelControlWarning.Appearance.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelControlWarning.Appearance.Options.UseImageAlign = true;
            this.labelControlWarning.Appearance.Options.UseTextOptions = true;
            this.labelControlWarning.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControlWarning.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelControlWarning.Name = "labelControlWarning";
            // 
            // AddFolderDlg
            // 
            this.AcceptButton = this.simpleButtonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButtonCancel;
            this.Controls.Add(this.labelControlWarning);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonOK);
            this.Controls.Add(this.folderViewFolderBrowser);
            this.Name = "AddFolderDlg";
            this.ResumeLayout(false);
        }
    }
}
