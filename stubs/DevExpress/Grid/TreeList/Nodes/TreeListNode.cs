// Stand-in for DevExpress XtraTreeList (WinForms): plain Windows Forms code with the members the program calls.
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList.Nodes
{
    // A node of the tree: one row of the data source, shown by a TreeNode.
    public partial class TreeListNode
    {
        internal TreeListNode(TreeList owner, int id, object row) { TreeList = owner; Id = id; Row = row; Nodes = new TreeListNodes(owner, this); View = new TreeNode { Tag = this }; }
        internal object Row { get; private set; }
        internal readonly System.Collections.Generic.Dictionary<string, object> Unbound = new System.Collections.Generic.Dictionary<string, object>(System.StringComparer.OrdinalIgnoreCase);
        internal TreeNode View { get; private set; }
        public TreeList TreeList { get; private set; }
        public int Id { get; private set; }
        public TreeListNodes Nodes { get; private set; }
        public TreeListNode ParentNode { get; internal set; }
        public TreeListNode RootNode { get { var n = this; while (n.ParentNode != null) n = n.ParentNode; return n; } }
        public bool HasChildren { get { return Nodes.Count > 0; } }
        public int Level { get { int l = 0; var n = ParentNode; while (n != null) { l++; n = n.ParentNode; } return l; } }
        public object Tag { get; set; }
        public bool Expanded { get { return View.IsExpanded; } set { if (value) View.Expand(); else View.Collapse(); } }
        public bool Checked { get { return View.Checked; } set { View.Checked = value; } }
        /// <summary>
        /// Setting Selected to false does nothing in this stub, unlike XtraTreeList, which
        /// deselects the node.
        /// </summary>
        public bool Selected { get { return TreeList != null && TreeList.FocusedNode == this; } set { if (value && TreeList != null) TreeList.FocusedNode = this; } }
        /// <summary>
        /// Only stored here: nothing reads it, so the TreeView node stays shown, whereas
        /// XtraTreeList hides a node whose Visible is false.
        /// </summary>
        public bool Visible { get; set; } = true;
        public int ImageIndex { get { return View.ImageIndex; } set { View.ImageIndex = value; } }
        public int SelectImageIndex { get { return View.SelectedImageIndex; } set { View.SelectedImageIndex = value; } }
        public TreeListNode FirstNode { get { return Nodes.Count > 0 ? Nodes[0] : null; } }
        public TreeListNode LastNode { get { return Nodes.Count > 0 ? Nodes[Nodes.Count - 1] : null; } }
        public TreeListNode NextNode { get { var n = View.NextNode; return n == null ? null : (TreeListNode)n.Tag; } }
        public TreeListNode PrevNode { get { var n = View.PrevNode; return n == null ? null : (TreeListNode)n.Tag; } }

        public object GetValue(object column) { return TreeList.GetNodeValue(this, column); }
        public void SetValue(object column, object value) { TreeList.SetNodeValue(this, column, value); }
        public string GetDisplayText(object column) { return TreeList.GetNodeDisplayText(this, column); }
        public object this[object column] { get { return GetValue(column); } set { SetValue(column, value); } }
        public void ExpandAll() { View.ExpandAll(); }
        public void Collapse() { View.Collapse(); }
        public void Expand() { View.Expand(); }
        public bool HasAsParent(TreeListNode node) { var n = ParentNode; while (n != null) { if (n == node) return true; n = n.ParentNode; } return false; }
    }
}
