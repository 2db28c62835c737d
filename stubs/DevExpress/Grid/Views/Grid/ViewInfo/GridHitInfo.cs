// Stand-in for DevExpress XtraGrid (WinForms): plain Windows Forms code with the members the program calls.
using System.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    // What is under a point of the grid: row, column and kind of element.
    public partial class GridHitInfo
    {
        public GridHitInfo() { RowHandle = GridControl.InvalidRowHandle; }
        public BaseView View { get; set; }
        public Point HitPoint { get; set; }
        public int RowHandle { get; set; }
        public GridColumn Column { get; set; }
        public GridHitTest HitTest { get; set; }
        public bool IsValid { get { return HitTest != GridHitTest.None; } }
        public bool InRow { get { return HitTest == GridHitTest.RowCell || HitTest == GridHitTest.RowIndicator || HitTest == GridHitTest.Row; } }
        public bool InRowCell { get { return HitTest == GridHitTest.RowCell; } }
        public bool InDataRow { get { return InRow && RowHandle >= 0; } }
        /// <summary>
        /// InGroupRow, InFilterPanel and InGroupColumn are fixed at false in this stub, even when
        /// HitTest is FilterPanel; DevExpress gives true over a group row, the filter panel or a
        /// column header in the group panel.
        /// </summary>
        public bool InGroupRow { get { return false; } }
        public bool InColumn { get { return HitTest == GridHitTest.Column; } }
        public bool InColumnPanel { get { return HitTest == GridHitTest.Column || HitTest == GridHitTest.ColumnPanel; } }
        public bool InFooter { get { return HitTest == GridHitTest.Footer; } }
        public bool InGroupPanel { get { return HitTest == GridHitTest.GroupPanel; } }
        public bool InFilterPanel { get { return false; } }
        public bool InGroupColumn { get { return false; } }
        public bool InRowIndicator { get { return HitTest == GridHitTest.RowIndicator; } }
    }
}
