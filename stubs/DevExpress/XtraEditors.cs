// Stand-in for the DevExpress XtraEditors controls: thin subclasses of the Windows Forms controls
// (Form, Button, Label, TextBox, PictureBox, LinkLabel) that apply the editor settings the
// designers set, plus XtraMessageBox and the owner-draw event arguments of list boxes.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom }
    public enum LabelLineOrientation { Default, Horizontal, Vertical }

    public class XtraForm : Form
    {
    }

    public static class XtraMessageBox
    {
        /// <summary>
        /// Shows the standard Windows message box with no owner window, not the skinned DevExpress
        /// dialog.
        /// </summary>
        public static DialogResult Show(string text, string caption) => MessageBox.Show(text, caption);
    }

    public class SimpleButton : Button
    {
        public SimpleButtonViewInfo ViewInfo => new SimpleButtonViewInfo { PaintAppearance = { Font = Font } };
    }

    public class SimpleButtonViewInfo
    {
        public AppearanceObject PaintAppearance { get; } = new AppearanceObject();
    }

    /// <summary>A Label that paints its Appearance image (ImageList/ImageIndex) left of its text.</summary>
    public class LabelControl : Label
    {
        private ToolTipController _toolTip;

        public LabelControl()
        {
            Appearance.Changed += delegate
            {
                ForeColor = Appearance.ForeColor.IsEmpty ? ForeColor : Appearance.ForeColor;
                BackColor = Appearance.BackColor.IsEmpty ? BackColor : Appearance.BackColor;
                Invalidate();
            };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public ImageAlignToText ImageAlignToText { get; set; }
        public LabelLineOrientation LineOrientation { get; set; }
        /// <summary>
        /// BorderStyle is only stored in this stub and OnPaint draws no border, while DevExpress
        /// draws the label border from it.
        /// </summary>
        public new BorderStyles BorderStyle { get; set; }

        public ToolTipController ToolTipController { get => _toolTip; set { _toolTip = value; value?.Attach(this); } }

        public override Size GetPreferredSize(Size proposedSize)
        {
            Size size = base.GetPreferredSize(proposedSize);
            Image image = Appearance.Image;
            return image == null ? size : new Size(size.Width + image.Width + 4, Math.Max(size.Height, image.Height));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle r = ClientRectangle;
            Image image = Appearance.Image;
            if (image != null)
            {
                // Only LeftTop moves the image to the top. LeftBottom is centred here like
                // LeftCenter, while DevExpress puts it at the bottom.
                e.Graphics.DrawImage(image, r.X, ImageAlignToText == ImageAlignToText.LeftTop ? 0 : (r.Height - image.Height) / 2, image.Width, image.Height);
                r.X += image.Width + 4;
                r.Width -= image.Width + 4;
            }
            TextOptions o = Appearance.TextOptions;
            TextFormatFlags flags = o.HAlignment == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter : o.HAlignment == HorzAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left;
            flags |= o.VAlignment == VertAlignment.Center || (o.VAlignment == VertAlignment.Default && image != null) ? TextFormatFlags.VerticalCenter : o.VAlignment == VertAlignment.Bottom ? TextFormatFlags.Bottom : TextFormatFlags.Top;
            // Without a WordWrap setting, a label of fixed size wraps and an auto-sized one does not.
            flags |= o.WordWrap == Utils.WordWrap.Wrap || (o.WordWrap == Utils.WordWrap.Default && !AutoSize) ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine;
            TextRenderer.DrawText(e.Graphics, Text, Font, r, Enabled ? ForeColor : SystemColors.GrayText, flags);
        }
    }

    /// <summary>A multi-line TextBox; EditValueChanged follows every text change.</summary>
    public class MemoEdit : TextBox
    {
        public MemoEdit()
        {
            Multiline = true;
            AcceptsReturn = true;
            ScrollBars = ScrollBars.Vertical;
            // Only ReadOnly, WordWrap and ScrollBars reach the TextBox. NullValuePrompt,
            // BorderStyle and the Appearance colours are ignored in this stub, while DevExpress
            // applies them.
            Properties.Changed += delegate
            {
                ReadOnly = Properties.ReadOnly;
                WordWrap = Properties.WordWrap;
                ScrollBars = Properties.ScrollBars;
            };
        }

        public event EventHandler EditValueChanged;

        public RepositoryItemMemoEdit Properties { get; } = new RepositoryItemMemoEdit();

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            EditValueChanged?.Invoke(this, e);
        }
    }

    public class PictureEdit : PictureBox
    {
        public PictureEdit()
        {
            SizeMode = PictureBoxSizeMode.CenterImage;
            Properties.Changed += delegate
            {
                BorderStyle = Properties.BorderStyle == BorderStyles.NoBorder ? BorderStyle.None : BorderStyle.FixedSingle;
                // Every alignment but TopLeft centres the picture in this stub, where DevExpress
                // places it at the chosen corner or edge. ShowMenu and AllowFocused are ignored,
                // so no context menu appears.
                SizeMode = Properties.PictureAlignment == ContentAlignment.TopLeft ? PictureBoxSizeMode.Normal : PictureBoxSizeMode.CenterImage;
                BackColor = Properties.Appearance.BackColor.IsEmpty ? BackColor : Properties.Appearance.BackColor;
            };
        }

        public RepositoryItemPictureEdit Properties { get; } = new RepositoryItemPictureEdit();
    }

    /// <summary>A LinkLabel; clicking its text raises OpenLink.</summary>
    public class HyperLinkEdit : LinkLabel
    {
        public HyperLinkEdit()
        {
            Properties.Changed += delegate
            {
                BackColor = Properties.Appearance.BackColor.IsEmpty ? BackColor : Properties.Appearance.BackColor;
            };
        }

        public event OpenLinkEventHandler OpenLink;

        public RepositoryItemHyperLinkEdit Properties { get; } = new RepositoryItemHyperLinkEdit();

        protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
        {
            base.OnLinkClicked(e);
            // The link is never opened and Handled is not read. DevExpress opens the link itself
            // unless a handler sets Handled.
            OpenLink?.Invoke(this, new OpenLinkEventArgs { EditValue = Text });
        }
    }

    public class ListBoxDrawItemEventArgs : EventArgs
    {
        public ListBoxDrawItemEventArgs(GraphicsCache cache, AppearanceObject appearance, Rectangle bounds, object item, DrawItemState state)
        {
            Cache = cache;
            Appearance = appearance;
            Bounds = bounds;
            Item = item;
            State = state;
        }

        public GraphicsCache Cache { get; }
        public AppearanceObject Appearance { get; }
        public Rectangle Bounds { get; }
        public object Item { get; }
        public DrawItemState State { get; }
        public bool Handled { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, Style3D }
    public enum CryptoServiceProvider { Default, XtraEncryption }

    /// <summary>Only the global hashing setting Program.Main assigns.</summary>
    public static class ImagesComparer
    {
        public static CryptoServiceProvider CryptoServiceProvider { get; set; }
    }

    public class OpenLinkEventArgs : EventArgs
    {
        public object EditValue { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void OpenLinkEventHandler(object sender, OpenLinkEventArgs e);
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Editor settings; the owning editor re-applies them whenever one changes.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        private bool _readOnly;
        private BorderStyles _border;

        public RepositoryItem()
        {
            foreach (AppearanceObject a in new[] { Appearance, AppearanceDisabled, AppearanceReadOnly })
            {
                a.Changed += delegate { OnChanged(); };
            }
        }

        internal event Action Changed;

        public string Name { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public bool ReadOnly { get => _readOnly; set { _readOnly = value; OnChanged(); } }
        public BorderStyles BorderStyle { get => _border; set { _border = value; OnChanged(); } }

        protected void OnChanged()
        {
            Changed?.Invoke();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            OnChanged();
        }
    }

    public class RepositoryItemMemoEdit : RepositoryItem
    {
        private bool _wordWrap = true;
        private ScrollBars _scrollBars = ScrollBars.Vertical;

        public string NullValuePrompt { get; set; }
        public bool WordWrap { get => _wordWrap; set { _wordWrap = value; OnChanged(); } }
        public ScrollBars ScrollBars { get => _scrollBars; set { _scrollBars = value; OnChanged(); } }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        private ContentAlignment _alignment = ContentAlignment.MiddleCenter;

        public bool AllowFocused { get; set; }
        public bool ShowMenu { get; set; }
        public ContentAlignment PictureAlignment { get => _alignment; set { _alignment = value; OnChanged(); } }
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItem
    {
    }
}
