// Stand-in for DevExpress XtraGrid (WinForms): plain Windows Forms code with the members the program calls.
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Base
{
    public partial class ColumnViewOptionsBehavior
    {
        bool editable = true, readOnly; DefaultBoolean allowAddRows;
        internal System.Action Changed;
        public bool Editable { get { return editable; } set { if (editable == value) return; editable = value; if (Changed != null) Changed(); } }
        public bool ReadOnly { get { return readOnly; } set { if (readOnly == value) return; readOnly = value; if (Changed != null) Changed(); } }
        /// <summary>
        /// Unlike DevExpress, where options changes raise notifications, only Editable, ReadOnly
        /// and AllowAddRows call Changed here.
        /// </summary>
        public bool AllowIncrementalSearch { get; set; }
        public bool AutoPopulateColumns { get; set; } = true;
        public bool AutoSelectAllInEditor { get; set; } = true;
        public bool CacheValuesOnRowUpdating { get; set; }
        public bool FocusLeaveOnTab { get; set; }
        public bool KeepFocusedRowOnUpdate { get; set; } = true;
        public bool ImmediateUpdateRowPosition { get; set; } = true;
        public EditorShowMode EditorShowMode { get; set; }
        public DefaultBoolean AllowAddRows { get { return allowAddRows; } set { if (allowAddRows == value) return; allowAddRows = value; if (Changed != null) Changed(); } }
        public DefaultBoolean AllowDeleteRows { get; set; }
    }
}
