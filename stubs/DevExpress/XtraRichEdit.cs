// Stand-in for the DevExpress RichEditControl: a RichTextBox that shows RTF given through RtfText.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraRichEdit
{
    public enum RichEditViewType { Simple, Draft, PrintLayout }

    public class RichEditControl : RichTextBox
    {
        public RichEditControl()
        {
            BackColor = SystemColors.Window;
        }

        public RichEditViewType ActiveViewType { get; set; }
        public bool ShowCaretInReadOnly { get; set; }

        /// <summary>Sets the document as RTF; text that is not RTF is shown as plain text.</summary>
        public string RtfText
        {
            get { return Rtf; }
            set
            {
                try
                {
                    Rtf = value;
                }
                catch (ArgumentException)
                {
                    Text = value;
                }
            }
        }
    }
}
