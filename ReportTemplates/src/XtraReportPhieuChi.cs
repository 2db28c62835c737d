namespace ReportTemplates
{
  namespace QuanLyQuy.PhieuChi
  {
    using DevExpress.XtraReports.UI;
    using System.ComponentModel;

    using DevExpress.XtraPrinting;
    /// <summary>
    /// Summary description for ReportTemplates.QuanLyQuy.PhieuChi.XtraReportPhieuChi.
    /// </summary>
    public partial class XtraReportPhieuChi : DevExpress.XtraReports.UI.XtraReport
    {
      /// <summary>
      /// Register runs before InitializeComponent, whose bindings use CrDate and CrNum. The two
      /// attach calls come after it so the bands and labels, including those tagged CrFit or
      /// CrFit:0.85, already exist.
      /// </summary>
      public XtraReportPhieuChi()
      {
        //
        // Required for register XtraReport in XtraCrystal
        //
        XtraCrystalFunctions.Register();
        //
        // Required for Windows Form Designer support
        //
        InitializeComponent();

        //
        // Fix report frame not print issue. 
        // Sửa lỗi khung không in ra trong report
        //
        XtraCrystalFunctions.AttachFramePageBreakFix(this);
        //
        // Shrink textbox that have CrFit tag to fit text width
        // Co nhỏ textbox có CrFit tag vừa vặn vào chiều rộng text
        //
        XtraCrystalFunctions.AttachShrinkToFit(this);
      }
    }
  }
}
