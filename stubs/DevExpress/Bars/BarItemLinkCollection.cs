// Stand-in for DevExpress XtraBars (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraBars
{
    public partial class BarItemLinkCollection : IEnumerable<BarItemLink>
    {
        readonly List<BarItemLink> list = new List<BarItemLink>();
        readonly Action changed;

        public BarItemLinkCollection() { }
        internal BarItemLinkCollection(Action changed) { this.changed = changed; }

        public int Count { get { return list.Count; } }
        public BarItemLink this[int index] { get { return list[index]; } }

        public BarItemLink Add(BarItem item) { return Insert(list.Count, item); }
        public BarItemLink Add(BarItem item, bool beginGroup) { var l = Add(item); l.BeginGroup = beginGroup; return l; }
        /// <summary>
        /// This stub ignores the key tip argument. In DevExpress, this overload also sets the new
        /// link's KeyTip.
        /// </summary>
        public BarItemLink Add(BarItem item, string keyTip) { return Add(item); }
        public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }

        public BarItemLink Insert(int index, BarItem item)
        {
            if (item == null) return null;
            var link = new BarItemLink(item) { Links = this };
            list.Insert(Math.Max(0, Math.Min(index, list.Count)), link);
            item.Links.Add(link);
            OnChanged();
            return link;
        }

        public void Remove(BarItemLink link)
        {
            if (link == null || !list.Remove(link)) return;
            link.Item.Links.Remove(link);
            OnChanged();
        }

        public void Remove(BarItem item)
        {
            foreach (var l in list.ToArray()) if (l.Item == item) Remove(l);
        }

        public void RemoveAt(int index) { Remove(list[index]); }

        public void Clear()
        {
            foreach (var l in list) l.Item.Links.Remove(l);
            list.Clear();
            OnChanged();
        }

        public bool Contains(BarItem item) { return list.Exists(l => l.Item == item); }
        public int IndexOf(BarItemLink link) { return list.IndexOf(link); }

        internal void OnChanged() { if (changed != null) changed(); }

        public IEnumerator<BarItemLink> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }
}
