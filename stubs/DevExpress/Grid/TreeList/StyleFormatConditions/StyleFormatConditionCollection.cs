// Stand-in for DevExpress XtraTreeList (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections;

namespace DevExpress.XtraTreeList.StyleFormatConditions
{
    public partial class StyleFormatConditionCollection : CollectionBase
    {
        public StyleFormatCondition this[int index] { get { return (StyleFormatCondition)List[index]; } }
        public int Add(StyleFormatCondition condition) { return List.Add(condition); }
        public void AddRange(StyleFormatCondition[] conditions) { foreach (var c in conditions) Add(c); }
    }
}
