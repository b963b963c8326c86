/*
 * Modal dialog that shows licence text read-only in a rich edit control; ShowLicenceView loads the
 * text and then blocks in ShowDialog until the dialog is closed.
 */
using System;
using System.Windows.Forms;

namespace QuickScanUtility
{
    public class LicenceDialog : FileServerFrontEnd.NXForm, FileServerFrontEnd.View.ILicence
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraRichEdit.RichEditControl licenceRichEditControl;
        private DevExpress.XtraEditors.SimpleButton closeButton;

        #region Constructor

        /// <summary>
        /// Passes the shared resource accessor to the base form, which sets the window icon from
        /// it.
        /// </summary>
        public LicenceDialog() : base( ResourceAccessor.Accessor )
        {
            InitializeComponent();
        }

        #endregion

        #region ILicence implementation

        public void ShowLicenceView( string licenceText )
        {
            // Assigned as RTF before ShowDialog so the text is in place when the dialog opens.
            licenceRichEditControl.RtfText = licenceText;
            ShowDialog();
        }

        #endregion

        private void closeButton_Click( object sender, EventArgs e )
        {
            Close();
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( LicenceDialog ) );
            this.licenceRichEditControl = new DevExpress.XtraRichEdit.RichEditControl();
            this.closeButton = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // licenceRichEditControl
            // 
            this.licenceRichEditControl.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
            resources.ApplyResources( this.licenceRichEditControl, "licenceRichEditControl" );
            this.licenceRichEditControl.Name = "licenceRichEditControl";
            this.licenceRichEditControl.ReadOnly = true;
            this.licenceRichEditControl.ShowCaretInReadOnly = false;
            // 
            // closeButton
            // 
            resources.ApplyResources( this.closeButton, "closeButton" );
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Name = "closeButton";
            this.closeButton.Click += new System.EventHandler( this.closeButton_Click );
            // 
            // LicenceDialog
            // 
            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.closeButton );
            this.Controls.Add( this.licenceRichEditControl );
            this.Name = "LicenceDialog";
            this.ResumeLayout( false );
        }
    }
}
