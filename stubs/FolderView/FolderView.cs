// Stand-in for LogicNP's FolderView shell folder tree: a TreeView over the real (Linux) file system.
// The Desktop root holds "Computer" (the root "/", read lazily on expand) and an empty "Network".
// Node ids ("PIDLs") are plain numbers handed out per node and resolved by Utilities.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace LogicNP.FolderViewControl
{
    public enum SpecialFolders { Desktop, MyComputer, Network }
    public enum DisplayNameFlags { Normal, ForParsing }

    public delegate void AfterSelectHandler(object sender, FolderViewEventArgs e);

    public class FolderViewEventArgs : EventArgs
    {
        public FolderViewEventArgs(FolderViewNode node)
        {
            Node = node;
        }

        public FolderViewNode Node { get; }
    }

    /// <summary>A folder node: Path is its full file-system path ("" for the virtual Network folder).</summary>
    public class FolderViewNode : TreeNode
    {
        internal FolderViewNode(string text, string path, IntPtr pidl) : base(text)
        {
            Path = path;
            Pidl = pidl;
        }

        public string Path { get; }
        public IntPtr Pidl { get; }
        internal bool Loaded { get; set; }
    }

    public class Utilities
    {
        private readonly FolderView _owner;

        internal Utilities(FolderView owner)
        {
            _owner = owner;
        }

        public IntPtr GetSpecialFolderPIDL(SpecialFolders folder) => _owner.SpecialNode(folder).Pidl;

        /// <summary>ForParsing gives the full path, Normal the name shown in the tree.</summary>
        public string GetDisplayNameFromPIDL(IntPtr pidl, DisplayNameFlags flags)
        {
            FolderViewNode node = _owner.FindNode(pidl);
            return node == null ? string.Empty : flags == DisplayNameFlags.ForParsing ? node.Path : node.Text;
        }
    }

    public class FolderView : TreeView
    {
        private readonly Dictionary<IntPtr, FolderViewNode> _byPidl = new Dictionary<IntPtr, FolderViewNode>();
        private FolderViewNode _desktop;
        private FolderViewNode _computer;
        private FolderViewNode _network;
        private int _nextPidl = 1;

        public FolderView()
        {
            HideSelection = false;
            Utilities = new Utilities(this);
            SetSpecialFolderAsRoot(SpecialFolders.Desktop);
        }

        /// <summary>Raised whenever the selected folder changes, by the user or by SelectNode.</summary>
        public new event AfterSelectHandler AfterSelect;

        public bool ShowHiddenObjects { get; set; }
        /// <summary>
        /// These four flags are only stored; nothing in this tree reads them.
        /// </summary>
        public bool ShowSpecialFolders { get; set; }
        public bool AllowDragDrop { get; set; }
        public bool AllowNodeRenaming { get; set; }
        public bool AllowZipFolders { get; set; }
        public Utilities Utilities { get; }
        public new FolderViewNode SelectedNode { get => (FolderViewNode)base.SelectedNode; set => base.SelectedNode = value; }

        /// <summary>The root is always Desktop, with Computer and Network below it.</summary>
        public void SetSpecialFolderAsRoot(SpecialFolders folder)
        {
            Nodes.Clear();
            _byPidl.Clear();
            _desktop = NewNode("Desktop", Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
            _computer = NewNode("Computer", "/");
            _network = NewNode("Network", string.Empty);
            _desktop.Loaded = _network.Loaded = true;
            _desktop.Nodes.AddRange(new TreeNode[] { _computer, _network });
            _computer.Nodes.Add(new TreeNode());
            Nodes.Add(_desktop);
            _desktop.Expand();
        }

        /// <summary>Selects a node by its id (from Utilities.GetSpecialFolderPIDL or a node's Pidl).</summary>
        public bool SelectNode(IntPtr pidl, bool expand, bool networkFolder) => Select(FindNode(pidl), expand);

        public bool SelectNode(string path, bool expand, bool networkFolder)
        {
            if (string.IsNullOrEmpty(path) || path[0] != '/')
            {
                return false;
            }
            FolderViewNode node = _computer;
            foreach (string part in path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string current = System.IO.Path.Combine(node.Path, part);
                LoadChildren(node);
                FolderViewNode child = node.Nodes.OfType<FolderViewNode>().FirstOrDefault(n => n.Path == current);
                if (child == null && !Directory.Exists(current))
                {
                    return false;
                }
                node.Expand();
                node = child ?? AddFolder(node, current);
            }
            return Select(node, expand);
        }

        internal FolderViewNode SpecialNode(SpecialFolders folder) => folder == SpecialFolders.MyComputer ? _computer : folder == SpecialFolders.Network ? _network : _desktop;

        internal FolderViewNode FindNode(IntPtr pidl) => _byPidl.TryGetValue(pidl, out FolderViewNode node) ? node : null;

        private bool Select(FolderViewNode node, bool expand)
        {
            if (node == null)
            {
                return false;
            }
            SelectedNode = node;
            if (expand)
            {
                node.Expand();
            }
            node.EnsureVisible();
            return true;
        }

        private FolderViewNode NewNode(string text, string path)
        {
            FolderViewNode node = new FolderViewNode(text, path, new IntPtr(_nextPidl++));
            _byPidl[node.Pidl] = node;
            return node;
        }

        private FolderViewNode AddFolder(FolderViewNode parent, string path)
        {
            FolderViewNode node = NewNode(System.IO.Path.GetFileName(path), path);
            parent.Nodes.Add(node);
            // A placeholder child gives the node an expander until its folders are read.
            node.Nodes.Add(new TreeNode());
            return node;
        }

        private void LoadChildren(FolderViewNode node)
        {
            if (node.Loaded)
            {
                return;
            }
            node.Loaded = true;
            node.Nodes.Clear();
            try
            {
                foreach (DirectoryInfo dir in new DirectoryInfo(node.Path).GetDirectories().OrderBy(d => d.Name, StringComparer.OrdinalIgnoreCase))
                {
                    if (ShowHiddenObjects || (!dir.Name.StartsWith(".") && (dir.Attributes & FileAttributes.Hidden) == 0))
                    {
                        AddFolder(node, dir.FullName);
                    }
                }
            }
            catch (Exception ex) when (ex is UnauthorizedAccessException || ex is IOException)
            {
            }
        }

        protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            BeginUpdate();
            LoadChildren((FolderViewNode)e.Node);
            EndUpdate();
            base.OnBeforeExpand(e);
        }

        /// <summary>A node selected before the tree was shown is scrolled into view once it is.</summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible && SelectedNode != null)
            {
                SelectedNode.EnsureVisible();
            }
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            AfterSelect?.Invoke(this, new FolderViewEventArgs(SelectedNode));
        }
    }
}
