namespace FileServerFrontEnd
{
    using System;

    using DevExpress.XtraEditors;
    using SharedCS;

    /// <summary>
    /// Base form for the tool's dialogs; takes its window icon from the resource accessor passed
    /// in.
    /// </summary>
    public class NXForm : XtraForm
    {
        protected IResourceAccessor _resourceAccessor;

        /// <summary>
        /// Kept only so the designer can construct the form; the error flag stops any code from
        /// calling it.
        /// </summary>
        [Obsolete( "Designer only", true )]
        private NXForm()
        {
        }

        public NXForm( IResourceAccessor resourceAccessor )
        {
            _resourceAccessor = resourceAccessor;
            Icon = _resourceAccessor.ApplicationIcon;
        }

        /// <summary>
        /// Owner-draw handler for combo box items. It tests the Selected bit with a mask, so a
        /// selected item that also has other state flags is drawn with the highlight.
        /// </summary>
        protected void ComboBoxEdit_OnDrawItem( object sender, ListBoxDrawItemEventArgs e )
        {
            int ix = 5; // text is being cropped using left side padding of 5px
            if( ( e.State & System.Windows.Forms.DrawItemState.Selected ) != 0 )
            {
                e.Cache.FillRectangle( e.Appearance.GetBackBrush( e.Cache ), e.Bounds );
            }

            // The text rectangle starts 5px from the left edge, which is that padding, and is
            // widened by the same 5px.
            e.Cache.DrawString( e.Item.ToString(), e.Appearance.Font, e.Appearance.GetForeBrush( e.Cache ), new System.Drawing.Rectangle( ix, e.Bounds.Y, e.Bounds.Width + ix, e.Bounds.Height ), e.Appearance.GetStringFormat() );
            e.Handled = true;
        }

        /// <summary>
        /// Same drawing as the combo box handler, for list box items: it tests the Selected bit
        /// with a mask too, so items that carry other state flags as well still get the highlight.
        /// </summary>
        protected void ListBox_OnDrawItem( object sender, ListBoxDrawItemEventArgs e )
        {
            int ix = 5; // text is being cropped using left side padding of 5px
            if( ( e.State & System.Windows.Forms.DrawItemState.Selected ) != 0 )
            {
                e.Cache.FillRectangle( e.Appearance.GetBackBrush( e.Cache ), e.Bounds );
            }

            e.Cache.DrawString( e.Item.ToString(), e.Appearance.Font, e.Appearance.GetForeBrush( e.Cache ), new System.Drawing.Rectangle( ix, e.Bounds.Y, e.Bounds.Width + ix, e.Bounds.Height ), e.Appearance.GetStringFormat() );
            e.Handled = true;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // NXForm
            // 
            this.ClientSize = new System.Drawing.Size( 284, 262 );
            this.Name = "NXForm";
            this.ResumeLayout( false );

        }

        /// <summary>
        /// Sets the icon again each time the form is activated, so the accessor's current icon is
        /// shown.
        /// </summary>
        protected override void OnActivated( EventArgs e )
        {
            base.OnActivated( e );
            Icon = _resourceAccessor.ApplicationIcon;
        }
    }
}
