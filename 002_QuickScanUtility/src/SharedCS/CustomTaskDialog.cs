/*
 * Builds a fixed-size modal dialog from a CustomTaskDialogConfig and reports which button closed
 * it. The constructor places the icon, the bold header and the content text. It then adds a button
 * for each non-empty caption, and each button's click handler stores its ButtonEnum before closing
 * the form. ShowCustomTaskDialogSync shows the dialog modally and returns that stored value.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace SharedCS
{
    /// <summary>
    /// A message dialog with an icon, a title, a header, content text and up to three buttons. It
    /// returns the button that closed it; closing it any other way counts as the cancel button.
    /// </summary>
    public class CustomTaskDialog : XtraForm
    {
        private readonly CustomTaskDialogConfig _config;
        private ButtonEnum _result;

        public CustomTaskDialog(CustomTaskDialogConfig config)
        {
            _config = config;
            _result = config.cancelButton;
            Text = config.titleString;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(460, 190);

            var picture = new PictureEdit { Location = new Point(12, 12), Size = new Size(32, 32), Image = config.icon };
            var header = new LabelControl { Location = new Point(56, 12), Size = new Size(392, 24), Text = config.headerString };
            header.Font = new Font(Font.FontFamily, Font.Size + 2, FontStyle.Bold);
            var content = new LabelControl { Location = new Point(56, 44), Size = new Size(392, 96), Text = config.contentString };
            Controls.AddRange(new Control[] { picture, header, content });

            // Buttons are laid out from the right, so Button1 ends up leftmost.
            string[] captions = { config.button1String, config.button2String, config.button3String };
            int right = ClientSize.Width - 12;
            // Example with all three captions: Button3 spans x 348 to 448, Button2 spans 240 to
            // 340 and Button1 spans 132 to 232. An empty caption leaves no gap, because right
            // moves only after a button is added.
            for (int i = captions.Length - 1; i >= 0; i--)
            {
                if (string.IsNullOrEmpty(captions[i]))
                {
                    continue;
                }
                var button = new SimpleButton { Text = captions[i], Size = new Size(100, 26), Location = new Point(right - 100, 152) };
                // Index i follows the enum order Button1, Button2, Button3. buttonId is a new
                // local on each pass, so each click handler captures its own value.
                ButtonEnum buttonId = (ButtonEnum)i;
                button.Click += (sender, e) => { _result = buttonId; Close(); };
                Controls.Add(button);
                // If the accept button's caption is empty, the form has no AcceptButton.
                if (buttonId == config.acceptButton)
                {
                    AcceptButton = button;
                }
                right -= 108;
            }
        }

        public ButtonEnum Result
        {
            get { return _result; }
        }

        public static ButtonEnum ShowCustomTaskDialogSync(CustomTaskDialogConfig config)
        {
            using (var dialog = new CustomTaskDialog(config))
            {
                // ShowDialog blocks until the form closes, and the result is read before the using
                // block disposes the dialog.
                dialog.ShowDialog();
                return dialog.Result;
            }
        }
    }
}
