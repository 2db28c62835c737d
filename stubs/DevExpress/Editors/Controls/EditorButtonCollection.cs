// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Controls
{
    public partial class EditorButtonCollection : Collection<EditorButton>
    {
        public event EventHandler CollectionChanged;
        internal void RaiseChanged() { var h = CollectionChanged; if (h != null) h(this, EventArgs.Empty); }

        public void AddRange(EditorButton[] buttons) { foreach (var b in buttons) Add(b); }
        public void Assign(EditorButtonCollection source)
        {
            Clear();
            if (source == null) return;
            foreach (var b in source)
            {
                // Only these properties are copied here, so Shortcut, SuperTip, Appearance and
                // ImageOptions are lost; DevExpress copies each button in full.
                var c = new EditorButton(b.Kind) { Caption = b.Caption, Visible = b.Visible, Enabled = b.Enabled, Width = b.Width, IsLeft = b.IsLeft, Image = b.Image, Tag = b.Tag, ToolTip = b.ToolTip, IsDefaultButton = b.IsDefaultButton };
                Add(c);
            }
        }
        public int VisibleCount { get { int n = 0; foreach (var b in this) if (b.Visible) n++; return n; } }

        protected override void InsertItem(int index, EditorButton item) { item.Collection = this; base.InsertItem(index, item); RaiseChanged(); }
        protected override void SetItem(int index, EditorButton item) { item.Collection = this; base.SetItem(index, item); RaiseChanged(); }
        protected override void RemoveItem(int index) { this[index].Collection = null; base.RemoveItem(index); RaiseChanged(); }
        protected override void ClearItems() { foreach (var b in this) b.Collection = null; base.ClearItems(); RaiseChanged(); }
    }
}
