// Stand-in for DevExpress XtraReports (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraReports.UI
{
    public partial class XRPageInfo : XRLabel
    {
        public DevExpress.XtraPrinting.PageInfo PageInfo { get; set; } = DevExpress.XtraPrinting.PageInfo.NumberOfTotal;
    }
}
