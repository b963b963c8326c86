// Stand-in for the DevExpress TreeList: a ListView in Details view listing the nodes with children
// indented under their parent, with multi-select, hit tests and per-row colours from the
// NodeCellStyle event. Node ids are the append order since the last ClearNodes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public enum HitInfoType { None, Empty, Cell }

    public class TreeListOptions
    {
        public bool AllowExpandOnDblClick { get; set; }
        public bool EnableColumnMenu { get; set; }
        /// <summary>
        /// The view options are only stored in this stub. The ListView never turns on grid lines or
        /// an indicator column from them.
        /// </summary>
        public bool ShowHorzLines { get; set; }
        public bool ShowVertLines { get; set; }
        public bool ShowIndicator { get; set; }
        public bool ShowRoot { get; set; }
    }

    public class TreeListOptionsSelection
    {
        private readonly TreeList _owner;

        internal TreeListOptionsSelection(TreeList owner)
        {
            _owner = owner;
        }

        public bool MultiSelect { get => _owner.MultiSelect; set => _owner.MultiSelect = value; }
        public bool UseIndicatorForSelection { get; set; }
    }

    /// <summary>The selected nodes, in row order; Clear and Set change the list's selection.</summary>
    public class TreeListMultiSelection : IEnumerable<TreeListNode>
    {
        private readonly TreeList _owner;

        internal TreeListMultiSelection(TreeList owner)
        {
            _owner = owner;
        }

        public void Clear() => _owner.SelectedItems.Clear();

        /// <summary>Makes the node the only selected one.</summary>
        public void Set(TreeListNode node)
        {
            Clear();
            node.ListItem.Selected = true;
        }

        public IEnumerator<TreeListNode> GetEnumerator()
        {
            return _owner.SelectedItems.Cast<ListViewItem>().Select(i => (TreeListNode)i.Tag).ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class TreeListHitInfo
    {
        public TreeListNode Node { get; internal set; }
        public TreeListColumn Column { get; internal set; }
        public HitInfoType HitInfoType { get; internal set; }
    }

    public class GetCustomNodeCellStyleEventArgs : EventArgs
    {
        public GetCustomNodeCellStyleEventArgs(TreeListNode node, TreeListColumn column, AppearanceObject appearance)
        {
            Node = node;
            Column = column;
            Appearance = appearance;
        }

        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
        public AppearanceObject Appearance { get; }
    }

    public delegate void GetCustomNodeCellStyleEventHandler(object sender, GetCustomNodeCellStyleEventArgs e);

    public class TreeList : ListView, ISupportInitialize
    {
        private readonly List<TreeListNode> _nodes = new List<TreeListNode>();
        private ToolTipController _toolTip;

        public TreeList()
        {
            View = View.Details;
            FullRowSelect = true;
            HideSelection = false;
            MultiSelect = false;
            Columns = new TreeListColumnCollection(this);
            OptionsSelection = new TreeListOptionsSelection(this);
            Selection = new TreeListMultiSelection(this);
        }

        public event GetCustomNodeCellStyleEventHandler NodeCellStyle;
        public event EventHandler SelectionChanged;

        public new TreeListColumnCollection Columns { get; }
        public TreeListOptions OptionsBehavior { get; } = new TreeListOptions();
        public TreeListOptions OptionsMenu { get; } = new TreeListOptions();
        public TreeListOptionsSelection OptionsSelection { get; }
        public TreeListOptions OptionsView { get; } = new TreeListOptions();

        public TreeListMultiSelection Selection { get; }

        public ToolTipController ToolTipController { get => _toolTip; set { _toolTip = value; value?.Attach(this); } }

        /// <summary>Adds a node (nodeData: object[] of column values) as last child of parentNode, or as a root.</summary>
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            TreeListNode node = new TreeListNode(this, _nodes.Count, nodeData as object[] ?? new[] { nodeData }, parentNode);
            _nodes.Add(node);
            if (parentNode == null)
            {
                Items.Add(node.ListItem);
            }
            else
            {
                TreeListNode last = parentNode;
                while (last.Children.Count > 0)
                {
                    last = last.Children.Last();
                }
                parentNode.Children.Add(node);
                Items.Insert(last.ListItem.Index + 1, node.ListItem);
            }
            RefreshNode(node);
            return node;
        }

        /// <summary>Children are always shown, so this only re-applies the row styles.</summary>
        public void ExpandAll()
        {
            Refresh();
        }

        public void ClearNodes()
        {
            Items.Clear();
            _nodes.Clear();
        }

        public TreeListNode FindNodeByID(int id) => id >= 0 && id < _nodes.Count ? _nodes[id] : null;

        public TreeListHitInfo CalcHitInfo(Point pt)
        {
            ListViewItem item = GetItemAt(pt.X, pt.Y);
            // Only Empty or Cell are reported, where DevExpress also tells headers, expand buttons
            // and other areas apart. A point right of all columns still gets the last column.
            TreeListHitInfo info = new TreeListHitInfo { Node = (TreeListNode)item?.Tag, HitInfoType = item == null ? HitInfoType.Empty : HitInfoType.Cell };
            List<TreeListColumn> visible = Columns.Visible;
            for (int i = 0, x = 0; i < visible.Count && info.Column == null; i++)
            {
                x += base.Columns[i].Width;
                info.Column = pt.X < x || i == visible.Count - 1 ? visible[i] : null;
            }
            return info;
        }

        public override void Refresh()
        {
            _nodes.ForEach(RefreshNode);
            base.Refresh();
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            RefreshColumns();
        }

        internal void RefreshColumns()
        {
            base.Columns.Clear();
            foreach (TreeListColumn column in Columns.Visible)
            {
                base.Columns.Add(column.Caption ?? column.FieldName, column.Width > 0 ? column.Width : 100);
            }
            FitColumns();
            Refresh();
        }

        /// <summary>Shows the node's values and applies its NodeCellStyle colours.</summary>
        internal void RefreshNode(TreeListNode node)
        {
            List<TreeListColumn> visible = Columns.Visible;
            ListViewItem item = node.ListItem;
            while (item.SubItems.Count < visible.Count)
            {
                item.SubItems.Add(string.Empty);
            }
            for (int i = 0; i < visible.Count; i++)
            {
                item.SubItems[i].Text = (i == 0 ? new string(' ', 4 * node.Level) : string.Empty) + node[visible[i]];
            }
            AppearanceObject appearance = new AppearanceObject();
            if (visible.Count > 0)
            {
                // NodeCellStyle is raised once per node, for the first visible column, and its
                // colours cover the whole row, while DevExpress raises it for each cell.
                NodeCellStyle?.Invoke(this, new GetCustomNodeCellStyleEventArgs(node, visible[0], appearance));
            }
            item.ForeColor = appearance.ForeColor.IsEmpty ? ForeColor : appearance.ForeColor;
            item.BackColor = appearance.BackColor.IsEmpty ? BackColor : appearance.BackColor;
        }

        private void FitColumns()
        {
            int last = base.Columns.Count - 1;
            if (last >= 0)
            {
                int others = base.Columns.Cast<ColumnHeader>().Take(last).Sum(c => c.Width);
                base.Columns[last].Width = Math.Max(Columns.Visible[last].Width, ClientSize.Width - others - SystemInformation.VerticalScrollBarWidth - 2);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            FitColumns();
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            SelectionChanged?.Invoke(this, e);
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        private readonly TreeList _owner;
        private readonly object[] _values;
        private object _tag;

        internal TreeListNode(TreeList owner, int id, object[] values, TreeListNode parent)
        {
            _owner = owner;
            _values = values;
            Id = id;
            Level = parent == null ? 0 : parent.Level + 1;
            ListItem.Tag = this;
        }

        public int Id { get; }
        internal int Level { get; }
        internal List<TreeListNode> Children { get; } = new List<TreeListNode>();
        internal ListViewItem ListItem { get; } = new ListViewItem();

        /// <summary>Setting the tag re-applies the row style, which usually depends on it.</summary>
        public object Tag
        {
            get => _tag;
            set
            {
                _tag = value;
                _owner.RefreshNode(this);
            }
        }

        /// <summary>The node's value for a column (values follow the order columns were added in).</summary>
        public object this[object column]
        {
            get
            {
                // Only a TreeListColumn finds a value here. DevExpress also accepts a field name
                // or a column index, which give null in this stub.
                int index = _owner.Columns.IndexOf(column as TreeListColumn);
                return index >= 0 && index < _values.Length ? _values[index] : null;
            }
        }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; }
        public bool AllowFocus { get; set; }
        public bool AllowMove { get; set; }
        public bool AllowMoveToCustomizationForm { get; set; }
        /// <summary>
        /// Column options are only stored in this stub. The ListView headers can still be resized
        /// and are never filtered or edited.
        /// </summary>
        public bool AllowSize { get; set; }
        public bool ReadOnly { get; set; }
        public bool AllowFilter { get; set; }
    }

    public class TreeListColumn : Component
    {
        private string _caption;
        private bool _visible = true;
        private int _visibleIndex = -1;
        private int _width;

        internal TreeList TreeList { get; set; }
        public string Name { get; set; }
        public string FieldName { get; set; }
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public TreeListOptionsColumn OptionsFilter { get; } = new TreeListOptionsColumn();
        public string Caption { get => _caption; set { _caption = value; TreeList?.RefreshColumns(); } }
        public bool Visible { get => _visible; set { _visible = value; TreeList?.RefreshColumns(); } }
        public int VisibleIndex { get => _visibleIndex; set { _visibleIndex = value; TreeList?.RefreshColumns(); } }
        public int Width { get => _width; set { _width = value; TreeList?.RefreshColumns(); } }
    }

    public class TreeListColumnCollection : List<TreeListColumn>
    {
        private readonly TreeList _owner;

        internal TreeListColumnCollection(TreeList owner)
        {
            _owner = owner;
        }

        internal List<TreeListColumn> Visible => this.Where(c => c.Visible).OrderBy(c => c.VisibleIndex < 0 ? int.MaxValue : c.VisibleIndex).ToList();

        public new void AddRange(IEnumerable<TreeListColumn> columns)
        {
            foreach (TreeListColumn column in columns)
            {
                column.TreeList = _owner;
                Add(column);
            }
            _owner.RefreshColumns();
        }
    }
}

namespace DevExpress.XtraTreeList.ViewInfo
{
    /// <summary>Identifies the cell a tooltip is for.</summary>
    public class TreeListCellToolTipInfo
    {
        /// <summary>
        /// The arguments are dropped and nothing is kept in this stub, while DevExpress keeps the
        /// node, column and data to identify the cell.
        /// </summary>
        public TreeListCellToolTipInfo(TreeListNode node, TreeListColumn column, object data)
        {
        }
    }
}
