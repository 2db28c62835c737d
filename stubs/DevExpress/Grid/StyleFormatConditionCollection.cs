// Stand-in for DevExpress XtraGrid (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public partial class StyleFormatConditionCollection : CollectionBase
    {
        public StyleFormatConditionCollection(ColumnView view) { View = view; }
        public ColumnView View { get; private set; }
        public StyleFormatCondition this[int index] { get { return (StyleFormatCondition)List[index]; } }
        public int Add(StyleFormatCondition condition) { int i = List.Add(condition); if (View != null) View.Invalidate(); return i; }
        public void AddRange(StyleFormatCondition[] conditions) { foreach (var c in conditions) Add(c); }
        public void Remove(StyleFormatCondition condition) { List.Remove(condition); }
    }
}
