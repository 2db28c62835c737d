// Stand-in for DevExpress XtraTreeList (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections;
using System.Collections.Generic;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    // The selected nodes (the focused node).
    public partial class TreeListMultiSelection : IEnumerable
    {
        readonly List<TreeListNode> items = new List<TreeListNode>();
        readonly TreeList owner;
        internal TreeListMultiSelection(TreeList owner) { this.owner = owner; }
        public int Count { get { return items.Count; } }
        public TreeListNode this[int index] { get { return items[index]; } }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
        public bool Contains(TreeListNode node) { return items.Contains(node); }
        public void Add(TreeListNode node) { if (node != null && !items.Contains(node)) items.Add(node); }
        public void Remove(TreeListNode node) { items.Remove(node); }
        public void Clear() { items.Clear(); }
        /// <summary>
        /// This stub only focuses the node, while DevExpress's Set clears the selection and selects
        /// only that node.
        /// </summary>
        public void Set(TreeListNode node) { owner.FocusedNode = node; }
        internal void Reset(TreeListNode focused) { items.Clear(); if (focused != null) items.Add(focused); }
    }
}
