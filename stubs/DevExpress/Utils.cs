// Stand-in for DevExpress.Utils: appearance settings (colours, font, image, text alignment), a
// small ToolTipController, the BehaviorManager component and the GraphicsCache drawing helper.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseImageAlign { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }
    }

    public class AppearanceObject
    {
        private Color _back = Color.Empty;
        private Color _fore = Color.Empty;
        private Font _font;
        private ImageList _imageList;
        private int _imageIndex = -1;

        internal event EventHandler Changed;

        /// <summary>
        /// Nothing in this stub reads the Use flags, so they have no effect. DevExpress uses them
        /// to decide which settings of an appearance take effect.
        /// </summary>
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public ContentAlignment ImageAlign { get; set; }
        public Color BackColor { get => _back; set { _back = value; OnChanged(); } }
        public Color ForeColor { get => _fore; set { _fore = value; OnChanged(); } }
        public Font Font { get => _font ?? Control.DefaultFont; set { _font = value; OnChanged(); } }
        public ImageList ImageList { get => _imageList; set { _imageList = value; OnChanged(); } }
        public int ImageIndex { get => _imageIndex; set { _imageIndex = value; OnChanged(); } }

        internal Image Image => _imageList != null && _imageIndex >= 0 && _imageIndex < _imageList.Images.Count ? _imageList.Images[_imageIndex] : null;

        private void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public Brush GetBackBrush(Drawing.GraphicsCache cache) => new SolidBrush(_back.IsEmpty ? SystemColors.Highlight : _back);

        public Brush GetForeBrush(Drawing.GraphicsCache cache) => new SolidBrush(_fore.IsEmpty ? SystemColors.ControlText : _fore);

        public SizeF CalcTextSize(Graphics g, string text, int width) => g.MeasureString(text ?? string.Empty, Font, width);

        public StringFormat GetStringFormat()
        {
            StringFormat sf = new StringFormat();
            sf.Alignment = TextOptions.HAlignment == HorzAlignment.Center ? StringAlignment.Center : TextOptions.HAlignment == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
            sf.LineAlignment = TextOptions.VAlignment == VertAlignment.Top ? StringAlignment.Near : TextOptions.VAlignment == VertAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center;
            if (TextOptions.WordWrap == WordWrap.NoWrap)
            {
                sf.FormatFlags |= StringFormatFlags.NoWrap;
            }
            return sf;
        }
    }

    public class ToolTipControlInfo
    {
        public ToolTipControlInfo(object obj, string text)
        {
            Object = obj;
            Text = text;
        }

        public object Object { get; set; }
        public string Text { get; set; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control control, Point position)
        {
            SelectedControl = control;
            ControlMousePosition = position;
        }

        public Control SelectedControl { get; }
        public Point ControlMousePosition { get; }
        public ToolTipControlInfo Info { get; set; }
    }

    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    /// <summary>Shows a ToolTip with the text GetActiveObjectInfo gives for the mouse position; a new text moves it.</summary>
    public class ToolTipController : Component
    {
        private readonly ToolTip _tip = new ToolTip();
        private string _shown;

        public ToolTipController()
        {
        }

        public ToolTipController(IContainer container)
        {
            container?.Add(this);
        }

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        /// <summary>
        /// In this stub, only controls passed to Attach get tooltips. In DevExpress, a control
        /// takes part by having the controller set as its ToolTipController.
        /// </summary>
        internal void Attach(Control control)
        {
            control.MouseMove += OnMouseMove;
            control.MouseLeave += OnMouseLeave;
        }

        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            Control control = (Control)sender;
            ToolTipControllerGetActiveObjectInfoEventArgs args = new ToolTipControllerGetActiveObjectInfoEventArgs(control, e.Location);
            GetActiveObjectInfo?.Invoke(this, args);
            if (args.Info == null || string.IsNullOrEmpty(args.Info.Text))
            {
                OnMouseLeave(control, e);
            }
            else if (args.Info.Text != _shown)
            {
                _shown = args.Info.Text;
                _tip.Show(args.Info.Text, control, e.X + 12, e.Y + 18);
            }
        }

        private void OnMouseLeave(object sender, EventArgs e)
        {
            _shown = null;
            _tip.Hide((Control)sender);
        }
    }
}

namespace DevExpress.Utils.Behaviors
{
    /// <summary>Holds designer-attached behaviours; none are used.</summary>
    public class BehaviorManager : Component, ISupportInitialize
    {
        public BehaviorManager(IContainer container)
        {
            container?.Add(this);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

namespace DevExpress.Utils.Drawing
{
    public class GraphicsCache
    {
        public GraphicsCache(Graphics graphics)
        {
            Graphics = graphics;
        }

        public Graphics Graphics { get; }

        public void FillRectangle(Brush brush, Rectangle rect) => Graphics.FillRectangle(brush, rect);

        public void DrawString(string text, Font font, Brush brush, Rectangle rect, StringFormat format) => Graphics.DrawString(text, font, brush, rect, format);
    }
}
