// Stand-in for DevExpress XtraTreeList (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraTreeList.Nodes
{
    public partial class TreeListNodes : IEnumerable
    {
        readonly List<TreeListNode> items = new List<TreeListNode>();
        internal TreeListNodes(TreeList owner, TreeListNode parent) { TreeList = owner; ParentNode = parent; }
        public TreeList TreeList { get; private set; }
        public TreeListNode ParentNode { get; private set; }
        public int Count { get { return items.Count; } }
        public TreeListNode this[int index] { get { return items[index]; } }
        public TreeListNode FirstNode { get { return items.Count > 0 ? items[0] : null; } }
        public TreeListNode LastNode { get { return items.Count > 0 ? items[items.Count - 1] : null; } }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
        public int IndexOf(TreeListNode node) { return items.IndexOf(node); }
        internal void AddNode(TreeListNode node) { node.ParentNode = ParentNode; items.Add(node); }
        internal void ClearNodes() { items.Clear(); }
        public TreeListNode Add(object nodeData) { return TreeList.AppendNode(nodeData, ParentNode); }
        public void Remove(TreeListNode node) { TreeList.DeleteNode(node); }
        public void Clear() { foreach (var n in items.ToArray()) TreeList.DeleteNode(n); }
    }
}
