// Stand-in for DevExpress XtraGrid (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections;

namespace DevExpress.XtraGrid
{
    public partial class GridFormatRuleCollection : CollectionBase
    {
        public int Add(object rule) { return List.Add(rule); }
    }
}
