// Stand-in for DevExpress XtraReports (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraReports.UI
{
    public partial class XRTableCell : XRLabel
    {
        // Width 0 until set: the cell then takes its Weight's share of the table width.
        public XRTableCell() { SizeF = System.Drawing.SizeF.Empty; }
        public double Weight { get; set; } = 1;
        internal override bool InheritsBorders { get { return true; } }
    }
}
