// Stand-in for the DevExpress XtraBars bar manager: on its form it builds real MenuStrip (main
// menu), ToolStrip (other top bars) and StatusStrip (status bar) controls from the bars' links and
// keeps each item's caption, enabled state, visibility and edit value live on the strip items.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    public enum BarCanDockStyle { None = 0, Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, All = 31 }
    public enum BarLinkUserDefines { None = 0 }

    internal enum StripKind { Menu, Tool, Status }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, LinkPersistInfo link)
        {
            Item = item;
            Link = link;
        }

        public BarItem Item { get; }
        public LinkPersistInfo Link { get; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>One place of an item on a bar; Visible=false keeps that link hidden for good.</summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item, bool beginGroup = false) : this(BarLinkUserDefines.None, true, item, beginGroup)
        {
        }

        /// <summary>
        /// This stub ignores userDefine. DevExpress reads it to know which settings given on the
        /// link override the item's own.
        /// </summary>
        public LinkPersistInfo(BarLinkUserDefines userDefine, bool visible, BarItem item, bool beginGroup)
        {
            Visible = visible;
            Item = item;
            BeginGroup = beginGroup;
        }

        public BarItem Item { get; }
        public bool BeginGroup { get; }
        public bool Visible { get; }
    }

    public class BarItemAppearance
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
    }

    /// <summary>Base of the bar items; every strip item made for one of its links is updated live.</summary>
    public abstract class BarItem : Component
    {
        private readonly List<ToolStripItem> _views = new List<ToolStripItem>();
        private string _caption;
        private bool _enabled = true;
        private BarItemVisibility _visibility;

        public event ItemClickEventHandler ItemClick;

        public int Id { get; set; }
        public string Name { get; set; }
        public BarItemAppearance ItemAppearance { get; } = new BarItemAppearance();
        public string Caption { get => _caption; set { _caption = value; UpdateViews(); } }
        public bool Enabled { get => _enabled; set { _enabled = value; UpdateViews(); } }
        public BarItemVisibility Visibility { get => _visibility; set { _visibility = value; UpdateViews(); } }

        internal abstract ToolStripItem CreateStripItem(StripKind kind);

        internal void AddView(ToolStripItemCollection target, LinkPersistInfo link, StripKind kind)
        {
            if (link.BeginGroup && target.Count > 0)
            {
                _views.Add(new ToolStripSeparator { Tag = link });
                target.Add(_views.Last());
            }
            ToolStripItem view = CreateStripItem(kind);
            view.Tag = link;
            view.Click += delegate
            {
                if (_enabled)
                {
                    ItemClick?.Invoke(this, new ItemClickEventArgs(this, link));
                }
            };
            _views.Add(view);
            target.Add(view);
            UpdateViews();
        }

        protected void UpdateViews()
        {
            foreach (ToolStripItem view in _views)
            {
                // In this stub only Never hides a link, so OnlyInCustomizing items are shown too.
                // DevExpress shows those only while the bars are being customized.
                view.Available = ((LinkPersistInfo)view.Tag).Visible && _visibility != BarItemVisibility.Never;
                if (!(view is ToolStripSeparator))
                {
                    view.Enabled = _enabled;
                    UpdateView(view);
                }
            }
        }

        internal virtual void UpdateView(ToolStripItem view)
        {
            // A bar shows its items on one line.
            view.Text = (_caption == null) ? null : string.Join(" ", _caption.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
        }
    }

    public class BarButtonItem : BarItem
    {
        internal override ToolStripItem CreateStripItem(StripKind kind)
        {
            return kind == StripKind.Menu ? new ToolStripMenuItem() : kind == StripKind.Tool ? (ToolStripItem)new ToolStripButton() : new ToolStripStatusLabel();
        }
    }

    public class BarSubItem : BarItem
    {
        public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();

        internal override ToolStripItem CreateStripItem(StripKind kind)
        {
            ToolStripDropDownItem item = kind == StripKind.Menu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            BarManager.AddLinks(item.DropDownItems, LinksPersistInfo, StripKind.Menu);
            return item;
        }
    }

    public class BarStaticItem : BarItem
    {
        /// <summary>
        /// Border is stored but not drawn in this stub, unlike DevExpress, which draws the chosen
        /// border around the item.
        /// </summary>
        public BorderStyles Border { get; set; }

        internal override ToolStripItem CreateStripItem(StripKind kind)
        {
            return kind == StripKind.Status ? new ToolStripStatusLabel() : new ToolStripLabel();
        }
    }

    /// <summary>An editor item showing its EditValue: an Image as picture, anything else as text.</summary>
    public class BarEditItem : BarStaticItem
    {
        private object _editValue;

        /// <summary>
        /// Edit is stored only: this stub shows EditValue on a plain label, where DevExpress hosts
        /// an editor built from the repository item.
        /// </summary>
        public RepositoryItem Edit { get; set; }
        public object EditValue { get => _editValue; set { _editValue = value; UpdateViews(); } }

        internal override void UpdateView(ToolStripItem view)
        {
            view.Image = _editValue as Image;
            view.Text = _editValue is Image ? null : _editValue?.ToString();
        }
    }

    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; }
        public bool DrawDragBorder { get; set; }
        public bool UseWholeRow { get; set; }
        public bool RotateWhenVertical { get; set; }
    }

    public class Bar : Component
    {
        public string BarName { get; set; }
        public string Text { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; }
        public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;
        /// <summary>
        /// This stub reads only DockRow and a Bottom DockStyle, and each bar gets its own strip.
        /// DockCol, CanDockStyle, BarItemHorzIndent and the options other than DrawDragBorder have
        /// no effect, whereas DevExpress places and lays out bars by them.
        /// </summary>
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public int BarItemHorzIndent { get; set; }
        public int BarItemVertIndent { get; set; }
        public BarOptions OptionsBar { get; } = new BarOptions();
        public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();
    }

    /// <summary>Placeholder for the designer's dock areas: never shown, so it takes no room.</summary>
    public class BarDockControl : Control
    {
        public BarManager Manager { get; set; }

        protected override void SetVisibleCore(bool value)
        {
            base.SetVisibleCore(false);
        }
    }

    /// <summary>
    /// Builds the strips on EndInit (or else when the form's handle is created): MainMenu becomes a
    /// MenuStrip, StatusBar (or any bottom bar) a StatusStrip, every other bar a ToolStrip.
    /// </summary>
    public class BarManager : Component, ISupportInitialize
    {
        private Control _form;
        private bool _built;

        public BarManager()
        {
        }

        public BarManager(IContainer container)
        {
            container?.Add(this);
        }

        public List<Bar> Bars { get; } = new List<Bar>();
        public List<BarItem> Items { get; } = new List<BarItem>();
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public Bar MainMenu { get; set; }
        public Bar StatusBar { get; set; }
        public int MaxItemId { get; set; }
        /// <summary>
        /// The Allow flags are stored only: this stub offers no customization or toolbars popup,
        /// which DevExpress enables through them.
        /// </summary>
        public bool AllowCustomization { get; set; }
        public bool AllowQuickCustomization { get; set; }
        public bool AllowShowToolbarsPopup { get; set; }

        public Control Form
        {
            get => _form;
            set
            {
                _form = value;
                if (value != null)
                {
                    value.HandleCreated += delegate { EndInit(); };
                }
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            if (_built || _form == null)
            {
                return;
            }
            _built = true;
            _form.SuspendLayout();
            // Docking puts the control added last outermost, so the top rows go in last.
            foreach (Bar bar in Bars.OrderByDescending(b => b == MainMenu ? -1 : b.DockRow))
            {
                ToolStrip strip;
                StripKind kind = bar == MainMenu ? StripKind.Menu : bar == StatusBar || bar.DockStyle == BarDockStyle.Bottom ? StripKind.Status : StripKind.Tool;
                if (kind == StripKind.Menu)
                {
                    strip = new MenuStrip();
                    if (_form is System.Windows.Forms.Form form)
                    {
                        form.MainMenuStrip = (MenuStrip)strip;
                    }
                }
                else if (kind == StripKind.Status)
                {
                    strip = new StatusStrip();
                }
                else
                {
                    // Mono leaves item tooltips standing when a dialog opens from a button, so none are shown.
                    strip = new ToolStrip { AutoSize = false, Height = Math.Max(25, 20 + 2 * bar.BarItemVertIndent), ShowItemToolTips = false };
                    strip.GripStyle = bar.OptionsBar.DrawDragBorder ? ToolStripGripStyle.Visible : ToolStripGripStyle.Hidden;
                }
                strip.Name = bar.BarName;
                strip.Text = bar.Text;
                AddLinks(strip.Items, bar.LinksPersistInfo, kind);
                _form.Controls.Add(strip);
            }
            _form.ResumeLayout(true);
        }

        internal static void AddLinks(ToolStripItemCollection target, IEnumerable<LinkPersistInfo> links, StripKind kind)
        {
            foreach (LinkPersistInfo link in links.Where(l => l.Item != null))
            {
                link.Item.AddView(target, link, kind);
            }
        }
    }
}
