/*
 * Builds an A4 new-goods quotation report from the bound dataset. The report header holds the
 * business details, the customer, the date range and a boxed row of column captions. The detail
 * band prints one row per record of its data member, and the report footer adds signature captions
 * and the creator's name. The constructor registers the custom expression functions, builds the
 * layout in InitializeComponent, then attaches the shared template behaviours in that order.
 */
using ReportTemplates;
using System;

namespace ReportGenerators.Khac.ThongKeHangMoiTheoKhachHang
{
    /// <summary>
    /// Quotation report whose detail rows come from the Detail_ThongKeHangMoiTheoKhachHang table of
    /// the bound dataset. Header and footer fields read the KhachHang, ThongTinDoanhNghiep and
    /// ThongSoKhac tables.
    /// </summary>
    public class XtraReportPrintBaoGiaHangMoiTheoKhachHang : DevExpress.XtraReports.UI.XtraReport
    {
        private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
        /// <summary>
        /// The Margins setting gives a bottom margin of 0, so this band is nearly empty and the
        /// page footer sits close to the paper's lower edge.
        /// </summary>
        private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
        private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
        private DevExpress.XtraReports.UI.PageHeaderBand PageHeader;
        private DevExpress.XtraReports.UI.DetailBand Detail;
        private DevExpress.XtraReports.UI.ReportFooterBand ReportFooter;
        private DevExpress.XtraReports.UI.PageFooterBand PageFooter;
        private DevExpress.XtraReports.UI.XRLabel Text14;
        private DevExpress.XtraReports.UI.XRLabel Text9;
        private DevExpress.XtraReports.UI.XRLabel Text8;
        private DevExpress.XtraReports.UI.XRLabel Text36;
        private DevExpress.XtraReports.UI.XRLine Line3;
        private DevExpress.XtraReports.UI.XRLine Line4;
        private DevExpress.XtraReports.UI.XRLabel Text6;
        private DevExpress.XtraReports.UI.XRLabel Text17;
        private DevExpress.XtraReports.UI.XRLabel Text3;
        private DevExpress.XtraReports.UI.XRLabel Text2;
        private DevExpress.XtraReports.UI.XRLabel Text11;
        private DevExpress.XtraReports.UI.XRLabel Text7;
        private DevExpress.XtraReports.UI.XRLabel Text16;
        /// <summary>
        /// The header box has its top at y 265.67 and side lines from 266.67 that are 41.67 tall.
        /// That ends at 308.34, matching the 308.33 header height, so the box meets the first
        /// detail row.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine Box1_Trai;
        /// <summary>
        /// This and Box1_Phai_Dong match the 29.1 detail height and are anchored top and bottom.
        /// When a row grows, they stretch with it and keep the side borders unbroken.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine Box1_Trai_Dong;
        /// <summary>
        /// It sits at x 774.32 with width 2, reaching 776.32, so it lines up with the right end of
        /// the 776.04-wide horizontal box lines.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine Box1_Phai_Dong;
        private DevExpress.XtraReports.UI.XRLine Box1_Phai;
        private DevExpress.XtraReports.UI.XRLine Box1_Tren;
        private DevExpress.XtraReports.UI.XRLine Box1_Duoi;
        /// <summary>
        /// Because it sits at the top of the page footer, every page gets a closing rule under its
        /// last printed row. Box1_Duoi closes the box once more in the report footer.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine Box1_DongTrang;
        /// <summary>
        /// These cross-band lines draw the column dividers from the header box down to the report
        /// footer. Each X must match a column edge shared by the header captions and the detail
        /// labels, so moving a column means moving its line too.
        /// </summary>
        private DevExpress.XtraReports.UI.XRCrossBandLine Line26;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line20;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line23;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line24;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line25;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line19;
        private DevExpress.XtraReports.UI.XRCrossBandLine Line1;
        private DevExpress.XtraReports.UI.XRLabel Text1;
        private DevExpress.XtraReports.UI.XRLabel Text4;
        private DevExpress.XtraReports.UI.XRLabel Text5;
        /// <summary>
        /// The header data labels neither grow nor wrap, so a long name or address stays on one
        /// line of fixed height and cannot push the caption box down.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel TenKhachHang1;
        private DevExpress.XtraReports.UI.XRLabel DiaChiKhachHang1;
        private DevExpress.XtraReports.UI.XRLabel TenDoanhNghiep1;
        private DevExpress.XtraReports.UI.XRLabel DiaChi1;
        private DevExpress.XtraReports.UI.XRLabel DienThoai1;
        private DevExpress.XtraReports.UI.XRLabel TuNgay1;
        private DevExpress.XtraReports.UI.XRLabel DenNgay1;
        /// <summary>
        /// Its summary runs over the whole report, so row numbers keep counting across pages
        /// instead of restarting at 1.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel RecordNumber1;
        /// <summary>
        /// A dotted rule at the top of each detail row separates it from the row above. Line7_Cuoi
        /// repeats it at the top of the report footer to close off the last row.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLine Line7;
        private DevExpress.XtraReports.UI.XRLine Line7_Cuoi;
        private DevExpress.XtraReports.UI.XRLabel MaHangHoa1;
        private DevExpress.XtraReports.UI.XRLabel TenHangHoa1;
        /// <summary>
        /// The price text comes from the CrNum function, which Register makes available. It is
        /// right-aligned in the column between Line23 at x 407.83 and Line1 at x 482.83.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel GiaBia1;
        /// <summary>
        /// The format string rounds the value to a whole number with group separators. For example,
        /// 1234.6 prints as 1,235 in a culture that uses commas.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel ChietKhauBan1;
        /// <summary>
        /// Despite its name, this label shows TenNhomHangHoa and sits under the group-name caption.
        /// </summary>
        private DevExpress.XtraReports.UI.XRLabel TenHangHoa2;
        private DevExpress.XtraReports.UI.XRLabel TacGia1;
        private DevExpress.XtraReports.UI.XRLabel NhaXuatBan1;
        private DevExpress.XtraReports.UI.XRLabel Text28;
        private DevExpress.XtraReports.UI.XRLabel Text21;
        private DevExpress.XtraReports.UI.XRLabel UserCreate1;
        /// <summary>
        /// Prints the current page out of the total, for example 2 of 5.
        /// </summary>
        private DevExpress.XtraReports.UI.XRPageInfo PageNofM1;
        /// <summary>
        /// The dataset keeps its schema when serialized, so the bindings here still resolve against
        /// the DsThongKeHangMoiTheoKhachHang columns.
        /// </summary>
        private  DsThongKeHangMoiTheoKhachHang dsThongKeHangMoiTheoKhachHang1;

        public XtraReportPrintBaoGiaHangMoiTheoKhachHang()
        {
            // Register runs before InitializeComponent because the bindings built there call CrNum
            // and sumRecordNumber.
            ReportTemplates.XtraCrystalFunctions.Register();
            InitializeComponent();
            // The Attach calls come after InitializeComponent because they are handed the finished
            // report, and its bands and controls only exist once it has run.
            ReportTemplates.XtraCrystalFunctions.AttachFramePageBreakFix(this);
            ReportTemplates.XtraCrystalFunctions.AttachShrinkToFit(this);
            ReportTemplates.XtraCrystalFunctions.AttachGroupNumber(this);
        }

        protected override void Dispose(bool disposing)
        {
            // The null check skips the container when it was never created, which happens whenever
            // no designer components were added.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code
        /// <summary>
        /// The printable width is 827 - 25 - 25 = 777 hundredths of an inch on A4. The 776.04-wide
        /// box lines therefore fit inside it, and wider columns would overflow the page.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.XtraReports.UI.XRSummary e = new DevExpress.XtraReports.UI.XRSummary();
            TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
            BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
            ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            PageHeader = new DevExpress.XtraReports.UI.PageHeaderBand();
            Detail = new DevExpress.XtraReports.UI.DetailBand();
            ReportFooter = new DevExpress.XtraReports.UI.ReportFooterBand();
            PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            Text14 = new DevExpress.XtraReports.UI.XRLabel();
            Text9 = new DevExpress.XtraReports.UI.XRLabel();
            Text8 = new DevExpress.XtraReports.UI.XRLabel();
            Text36 = new DevExpress.XtraReports.UI.XRLabel();
            Line3 = new DevExpress.XtraReports.UI.XRLine();
            Line4 = new DevExpress.XtraReports.UI.XRLine();
            Text6 = new DevExpress.XtraReports.UI.XRLabel();
            Text17 = new DevExpress.XtraReports.UI.XRLabel();
            Text3 = new DevExpress.XtraReports.UI.XRLabel();
            Text2 = new DevExpress.XtraReports.UI.XRLabel();
            Text11 = new DevExpress.XtraReports.UI.XRLabel();
            Text7 = new DevExpress.XtraReports.UI.XRLabel();
            Text16 = new DevExpress.XtraReports.UI.XRLabel();
            Box1_Trai = new DevExpress.XtraReports.UI.XRLine();
            Box1_Trai_Dong = new DevExpress.XtraReports.UI.XRLine();
            Box1_Phai_Dong = new DevExpress.XtraReports.UI.XRLine();
            Box1_Phai = new DevExpress.XtraReports.UI.XRLine();
            Box1_Tren = new DevExpress.XtraReports.UI.XRLine();
            Box1_Duoi = new DevExpress.XtraReports.UI.XRLine();
            Box1_DongTrang = new DevExpress.XtraReports.UI.XRLine();
            Line26 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            Line20 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            Line23 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            Line24 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            Line25 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            Line19 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            Line1 = new DevExpress.XtraReports.UI.XRCrossBandLine();
            Text1 = new DevExpress.XtraReports.UI.XRLabel();
            Text4 = new DevExpress.XtraReports.UI.XRLabel();
            Text5 = new DevExpress.XtraReports.UI.XRLabel();
            TenKhachHang1 = new DevExpress.XtraReports.UI.XRLabel();
            DiaChiKhachHang1 = new DevExpress.XtraReports.UI.XRLabel();
            TenDoanhNghiep1 = new DevExpress.XtraReports.UI.XRLabel();
            DiaChi1 = new DevExpress.XtraReports.UI.XRLabel();
            DienThoai1 = new DevExpress.XtraReports.UI.XRLabel();
            TuNgay1 = new DevExpress.XtraReports.UI.XRLabel();
            DenNgay1 = new DevExpress.XtraReports.UI.XRLabel();
            RecordNumber1 = new DevExpress.XtraReports.UI.XRLabel();
            Line7 = new DevExpress.XtraReports.UI.XRLine();
            Line7_Cuoi = new DevExpress.XtraReports.UI.XRLine();
            MaHangHoa1 = new DevExpress.XtraReports.UI.XRLabel();
            TenHangHoa1 = new DevExpress.XtraReports.UI.XRLabel();
            GiaBia1 = new DevExpress.XtraReports.UI.XRLabel();
            ChietKhauBan1 = new DevExpress.XtraReports.UI.XRLabel();
            TenHangHoa2 = new DevExpress.XtraReports.UI.XRLabel();
            TacGia1 = new DevExpress.XtraReports.UI.XRLabel();
            NhaXuatBan1 = new DevExpress.XtraReports.UI.XRLabel();
            Text28 = new DevExpress.XtraReports.UI.XRLabel();
            Text21 = new DevExpress.XtraReports.UI.XRLabel();
            UserCreate1 = new DevExpress.XtraReports.UI.XRLabel();
            PageNofM1 = new DevExpress.XtraReports.UI.XRPageInfo();
            dsThongKeHangMoiTheoKhachHang1 = new DsThongKeHangMoiTheoKhachHang();
            ((System.ComponentModel.ISupportInitialize)(dsThongKeHangMoiTheoKhachHang1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // TopMargin
            // 
            TopMargin.HeightF = 25F;
            TopMargin.Name = "TopMargin";
            // 
            // BottomMargin
            // 
            BottomMargin.HeightF = 0.21F;
            BottomMargin.Name = "BottomMargin";
            // 
            // ReportHeader
            // 
            ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { Line3, Line4, Box1_Trai, Box1_Phai, Box1_Tren, Text14, Text9, Text8, Text36, Text6, Text17, Text3, Text2, Text11, Text7, Text16, Text1, Text4, Text5, TenKhachHang1, DiaChiKhachHang1, TenDoanhNghiep1, DiaChi1, DienThoai1, TuNgay1, DenNgay1 });
            ReportHeader.HeightF = 308.33F;
            ReportHeader.Name = "ReportHeader";
            // 
            // PageHeader
            // 
            PageHeader.HeightF = 0F;
            PageHeader.Name = "PageHeader";
            // 
            // Detail
            // 
            Detail.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { Box1_Trai_Dong, Box1_Phai_Dong, Line7, RecordNumber1, MaHangHoa1, TenHangHoa1, GiaBia1, ChietKhauBan1, TenHangHoa2, TacGia1, NhaXuatBan1 });
            Detail.HeightF = 29.1F;
            Detail.Name = "Detail";
            // 
            // ReportFooter
            // 
            ReportFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { Box1_Duoi, Line7_Cuoi, Text28, Text21, UserCreate1 });
            ReportFooter.HeightF = 126.04F;
            ReportFooter.KeepTogether = true;
            ReportFooter.Name = "ReportFooter";
            // 
            // PageFooter
            // 
            PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { Box1_DongTrang, PageNofM1 });
            PageFooter.HeightF = 23.68F;
            PageFooter.Name = "PageFooter";
            // 
            // Text14
            // 
            Text14.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold);
            Text14.ForeColor = System.Drawing.Color.Black;
            Text14.LocationFloat = new DevExpress.Utils.PointFloat(241.67F, 100F);
            Text14.Multiline = true;
            Text14.Name = "Text14";
            Text14.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text14.SizeF = new System.Drawing.SizeF(308.33F, 33.33F);
            Text14.Text = "BÁO GIÁ HÀNG MỚI";
            Text14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            Text14.CanGrow = false;
            Text14.WordWrap = false;
            // 
            // Text9
            // 
            Text9.Font = new System.Drawing.Font("Times New Roman", 12F);
            Text9.ForeColor = System.Drawing.Color.Black;
            Text9.LocationFloat = new DevExpress.Utils.PointFloat(16.67F, 208.33F);
            Text9.Multiline = true;
            Text9.Name = "Text9";
            Text9.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text9.SizeF = new System.Drawing.SizeF(58.33F, 25F);
            Text9.Text = "Địa chỉ:";
            Text9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            Text9.AutoWidth = true;
            Text9.CanGrow = false;
            Text9.WordWrap = false;
            // 
            // Text8
            // 
            Text8.Font = new System.Drawing.Font("Times New Roman", 12F);
            Text8.ForeColor = System.Drawing.Color.Black;
            Text8.LocationFloat = new DevExpress.Utils.PointFloat(16.67F, 175F);
            Text8.Multiline = true;
            Text8.Name = "Text8";
            Text8.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text8.SizeF = new System.Drawing.SizeF(91.67F, 25F);
            Text8.Text = "Khách hàng:";
            Text8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            Text8.AutoWidth = true;
            Text8.CanGrow = false;
            Text8.WordWrap = false;
            // 
            // Text36
            // 
            Text36.Font = new System.Drawing.Font("Times New Roman", 10F, System.Drawing.FontStyle.Italic);
            Text36.ForeColor = System.Drawing.Color.Black;
            Text36.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 58.33F);
            Text36.Multiline = true;
            Text36.Name = "Text36";
            Text36.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text36.SizeF = new System.Drawing.SizeF(83.33F, 25F);
            Text36.Text = "Điện thoại: ........................";
            Text36.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            Text36.CanGrow = false;
            // 
            // Line3
            // 
            Line3.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            Line3.LineWidth = 1F;
            Line3.LocationFloat = new DevExpress.Utils.PointFloat(100F, 190.67F);
            Line3.Name = "Line3";
            Line3.SizeF = new System.Drawing.SizeF(541.67F, 2F);
            // 
            // Line4
            // 
            Line4.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            Line4.LineWidth = 1F;
            Line4.LocationFloat = new DevExpress.Utils.PointFloat(75F, 224F);
            Line4.Name = "Line4";
            Line4.SizeF = new System.Drawing.SizeF(566.67F, 2F);
            // 
            // Text6
            // 
            Text6.Font = new System.Drawing.Font("Arial", 10F);
            Text6.ForeColor = System.Drawing.Color.Black;
            Text6.LocationFloat = new DevExpress.Utils.PointFloat(483.33F, 275F);
            Text6.Multiline = true;
            Text6.Name = "Text6";
            Text6.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text6.SizeF = new System.Drawing.SizeF(33.33F, 33.33F);
            Text6.Text = "% \r\nCK";
            Text6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            Text6.CanGrow = false;
            // 
            // Text17
            // 
            Text17.Font = new System.Drawing.Font("Arial", 10F);
            Text17.ForeColor = System.Drawing.Color.Black;
            Text17.LocationFloat = new DevExpress.Utils.PointFloat(0F, 275F);
            Text17.Multiline = true;
            Text17.Name = "Text17";
            Text17.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text17.SizeF = new System.Drawing.SizeF(41.67F, 25F);
            Text17.Text = "STT";
            Text17.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            Text17.CanGrow = false;
            Text17.WordWrap = false;
            // 
            // Text3
            // 
            Text3.Font = new System.Drawing.Font("Arial", 10F);
            Text3.ForeColor = System.Drawing.Color.Black;
            Text3.LocationFloat = new DevExpress.Utils.PointFloat(41.67F, 275F);
            Text3.Multiline = true;
            Text3.Name = "Text3";
            Text3.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text3.SizeF = new System.Drawing.SizeF(91.67F, 25F);
            Text3.Text = "Mã hàng";
            Text3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            Text3.CanGrow = false;
            Text3.WordWrap = false;
            // 
            // Text2
            // 
            Text2.Font = new System.Drawing.Font("Arial", 10F);
            Text2.ForeColor = System.Drawing.Color.Black;
            Text2.LocationFloat = new DevExpress.Utils.PointFloat(166.67F, 275F);
            Text2.Multiline = true;
            Text2.Name = "Text2";
            Text2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text2.SizeF = new System.Drawing.SizeF(225F, 25F);
            Text2.Text = "Tên hàng hóa";
            Text2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            Text2.CanGrow = false;
            Text2.WordWrap = false;
            // 
            // Text11
            // 
            Text11.Font = new System.Drawing.Font("Arial", 10F);
            Text11.ForeColor = System.Drawing.Color.Black;
            Text11.LocationFloat = new DevExpress.Utils.PointFloat(408.33F, 275F);
            Text11.Multiline = true;
            Text11.Name = "Text11";
            Text11.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text11.SizeF = new System.Drawing.SizeF(75F, 33.33F);
            Text11.Text = "Đơn giá \r\nbán lẻ";
            Text11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            Text11.CanGrow = false;
            // 
            // Text7
            // 
            Text7.Font = new System.Drawing.Font("Arial", 10F);
            Text7.ForeColor = System.Drawing.Color.Black;
            Text7.LocationFloat = new DevExpress.Utils.PointFloat(616.67F, 275F);
            Text7.Multiline = true;
            Text7.Name = "Text7";
            Text7.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text7.SizeF = new System.Drawing.SizeF(83.33F, 25F);
            Text7.Text = "Tác giả";
            Text7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            Text7.CanGrow = false;
            Text7.WordWrap = false;
            // 
            // Text16
            // 
            Text16.Font = new System.Drawing.Font("Arial", 10F);
            Text16.ForeColor = System.Drawing.Color.Black;
            Text16.LocationFloat = new DevExpress.Utils.PointFloat(700F, 275F);
            Text16.Multiline = true;
            Text16.Name = "Text16";
            Text16.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text16.SizeF = new System.Drawing.SizeF(75F, 25F);
            Text16.Text = "NXB\r\n";
            Text16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            Text16.CanGrow = false;
            // 
            // Box1_Trai
            // 
            Box1_Trai.LineDirection = DevExpress.XtraReports.UI.LineDirection.Vertical;
            Box1_Trai.LineWidth = 1F;
            Box1_Trai.LocationFloat = new DevExpress.Utils.PointFloat(0F, 266.67F);
            Box1_Trai.Name = "Box1_Trai";
            Box1_Trai.SizeF = new System.Drawing.SizeF(2F, 41.67F);
            // 
            // Box1_Trai_Dong
            // 
            Box1_Trai_Dong.AnchorVertical = DevExpress.XtraReports.UI.VerticalAnchorStyles.Both;
            Box1_Trai_Dong.LineDirection = DevExpress.XtraReports.UI.LineDirection.Vertical;
            Box1_Trai_Dong.LineWidth = 1F;
            Box1_Trai_Dong.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            Box1_Trai_Dong.Name = "Box1_Trai_Dong";
            Box1_Trai_Dong.SizeF = new System.Drawing.SizeF(2F, 29.1F);
            // 
            // Box1_Phai_Dong
            // 
            Box1_Phai_Dong.AnchorVertical = DevExpress.XtraReports.UI.VerticalAnchorStyles.Both;
            Box1_Phai_Dong.LineDirection = DevExpress.XtraReports.UI.LineDirection.Vertical;
            Box1_Phai_Dong.LineWidth = 1F;
            Box1_Phai_Dong.LocationFloat = new DevExpress.Utils.PointFloat(774.32F, 0F);
            Box1_Phai_Dong.Name = "Box1_Phai_Dong";
            Box1_Phai_Dong.SizeF = new System.Drawing.SizeF(2F, 29.1F);
            // 
            // Box1_Phai
            // 
            Box1_Phai.LineDirection = DevExpress.XtraReports.UI.LineDirection.Vertical;
            Box1_Phai.LineWidth = 1F;
            Box1_Phai.LocationFloat = new DevExpress.Utils.PointFloat(774.32F, 266.67F);
            Box1_Phai.Name = "Box1_Phai";
            Box1_Phai.SizeF = new System.Drawing.SizeF(2F, 41.67F);
            // 
            // Box1_Tren
            // 
            Box1_Tren.LineWidth = 1F;
            Box1_Tren.LocationFloat = new DevExpress.Utils.PointFloat(0F, 265.67F);
            Box1_Tren.Name = "Box1_Tren";
            Box1_Tren.SizeF = new System.Drawing.SizeF(776.04F, 2F);
            // 
            // Box1_Duoi
            // 
            Box1_Duoi.LineWidth = 1F;
            Box1_Duoi.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            Box1_Duoi.Name = "Box1_Duoi";
            Box1_Duoi.SizeF = new System.Drawing.SizeF(776.04F, 2F);
            // 
            // Box1_DongTrang
            // 
            Box1_DongTrang.LineWidth = 1F;
            Box1_DongTrang.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            Box1_DongTrang.Name = "Box1_DongTrang";
            Box1_DongTrang.SizeF = new System.Drawing.SizeF(776.04F, 2F);
            // 
            // Line26
            // 
            Line26.EndBand = ReportFooter;
            Line26.EndPointFloat = new DevExpress.Utils.PointFloat(616.17F, 0F);
            Line26.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            Line26.Name = "Line26";
            Line26.StartBand = ReportHeader;
            Line26.StartPointFloat = new DevExpress.Utils.PointFloat(616.17F, 266.67F);
            Line26.WidthF = 1F;
            // 
            // Line20
            // 
            Line20.EndBand = ReportFooter;
            Line20.EndPointFloat = new DevExpress.Utils.PointFloat(516.17F, 0F);
            Line20.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            Line20.Name = "Line20";
            Line20.StartBand = ReportHeader;
            Line20.StartPointFloat = new DevExpress.Utils.PointFloat(516.17F, 266.67F);
            Line20.WidthF = 1F;
            // 
            // Line23
            // 
            Line23.EndBand = ReportFooter;
            Line23.EndPointFloat = new DevExpress.Utils.PointFloat(407.83F, 0F);
            Line23.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            Line23.Name = "Line23";
            Line23.StartBand = ReportHeader;
            Line23.StartPointFloat = new DevExpress.Utils.PointFloat(407.83F, 266.67F);
            Line23.WidthF = 1F;
            // 
            // Line24
            // 
            Line24.EndBand = ReportFooter;
            Line24.EndPointFloat = new DevExpress.Utils.PointFloat(141.17F, 0F);
            Line24.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            Line24.Name = "Line24";
            Line24.StartBand = ReportHeader;
            Line24.StartPointFloat = new DevExpress.Utils.PointFloat(141.17F, 266.67F);
            Line24.WidthF = 1F;
            // 
            // Line25
            // 
            Line25.EndBand = ReportFooter;
            Line25.EndPointFloat = new DevExpress.Utils.PointFloat(32.83F, 0F);
            Line25.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            Line25.Name = "Line25";
            Line25.StartBand = ReportHeader;
            Line25.StartPointFloat = new DevExpress.Utils.PointFloat(32.83F, 266.67F);
            Line25.WidthF = 1F;
            // 
            // Line19
            // 
            Line19.EndBand = ReportFooter;
            Line19.EndPointFloat = new DevExpress.Utils.PointFloat(699.5F, 0F);
            Line19.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            Line19.Name = "Line19";
            Line19.StartBand = ReportHeader;
            Line19.StartPointFloat = new DevExpress.Utils.PointFloat(699.5F, 266.67F);
            Line19.WidthF = 1F;
            // 
            // Line1
            // 
            Line1.EndBand = ReportFooter;
            Line1.EndPointFloat = new DevExpress.Utils.PointFloat(482.83F, 0F);
            Line1.LineStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            Line1.Name = "Line1";
            Line1.StartBand = ReportHeader;
            Line1.StartPointFloat = new DevExpress.Utils.PointFloat(482.83F, 266.67F);
            Line1.WidthF = 1F;
            // 
            // Text1
            // 
            Text1.Font = new System.Drawing.Font("Arial", 10F);
            Text1.ForeColor = System.Drawing.Color.Black;
            Text1.LocationFloat = new DevExpress.Utils.PointFloat(525F, 275F);
            Text1.Multiline = true;
            Text1.Name = "Text1";
            Text1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text1.SizeF = new System.Drawing.SizeF(83.33F, 25F);
            Text1.Text = "Tên nhóm";
            Text1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            Text1.CanGrow = false;
            Text1.WordWrap = false;
            // 
            // Text4
            // 
            Text4.Font = new System.Drawing.Font("Times New Roman", 12F);
            Text4.ForeColor = System.Drawing.Color.Black;
            Text4.LocationFloat = new DevExpress.Utils.PointFloat(175F, 133.33F);
            Text4.Multiline = true;
            Text4.Name = "Text4";
            Text4.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text4.SizeF = new System.Drawing.SizeF(66.67F, 25F);
            Text4.Text = "Từ ngày:";
            Text4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            Text4.AutoWidth = true;
            Text4.CanGrow = false;
            Text4.WordWrap = false;
            // 
            // Text5
            // 
            Text5.Font = new System.Drawing.Font("Times New Roman", 12F);
            Text5.ForeColor = System.Drawing.Color.Black;
            Text5.LocationFloat = new DevExpress.Utils.PointFloat(416.67F, 133.33F);
            Text5.Multiline = true;
            Text5.Name = "Text5";
            Text5.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text5.SizeF = new System.Drawing.SizeF(75F, 25F);
            Text5.Text = "Đến ngày:";
            Text5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            Text5.AutoWidth = true;
            Text5.CanGrow = false;
            Text5.WordWrap = false;
            // 
            // TenKhachHang1
            // 
            TenKhachHang1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[KhachHang.TenKhachHang]") });
            TenKhachHang1.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Italic);
            TenKhachHang1.ForeColor = System.Drawing.Color.Black;
            TenKhachHang1.LocationFloat = new DevExpress.Utils.PointFloat(125F, 175F);
            TenKhachHang1.Name = "TenKhachHang1";
            TenKhachHang1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            TenKhachHang1.SizeF = new System.Drawing.SizeF(625F, 25F);
            TenKhachHang1.Tag = "CrFit:0.85";
            TenKhachHang1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            TenKhachHang1.CanGrow = false;
            TenKhachHang1.WordWrap = false;
            // 
            // DiaChiKhachHang1
            // 
            DiaChiKhachHang1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[KhachHang.DiaChiKhachHang]") });
            DiaChiKhachHang1.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Italic);
            DiaChiKhachHang1.ForeColor = System.Drawing.Color.Black;
            DiaChiKhachHang1.LocationFloat = new DevExpress.Utils.PointFloat(83.33F, 208.33F);
            DiaChiKhachHang1.Name = "DiaChiKhachHang1";
            DiaChiKhachHang1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            DiaChiKhachHang1.SizeF = new System.Drawing.SizeF(666.67F, 25F);
            DiaChiKhachHang1.Tag = "CrFit:0.85";
            DiaChiKhachHang1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            DiaChiKhachHang1.CanGrow = false;
            DiaChiKhachHang1.WordWrap = false;
            // 
            // TenDoanhNghiep1
            // 
            TenDoanhNghiep1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.TenDoanhNghiep]") });
            TenDoanhNghiep1.Font = new System.Drawing.Font("Times New Roman", 10F);
            TenDoanhNghiep1.ForeColor = System.Drawing.Color.Black;
            TenDoanhNghiep1.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 8.33F);
            TenDoanhNghiep1.Name = "TenDoanhNghiep1";
            TenDoanhNghiep1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            TenDoanhNghiep1.SizeF = new System.Drawing.SizeF(683.33F, 25F);
            TenDoanhNghiep1.Tag = "CrFit:0.85";
            TenDoanhNghiep1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            TenDoanhNghiep1.CanGrow = false;
            TenDoanhNghiep1.WordWrap = false;
            // 
            // DiaChi1
            // 
            DiaChi1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DiaChi]") });
            DiaChi1.Font = new System.Drawing.Font("Times New Roman", 10F);
            DiaChi1.ForeColor = System.Drawing.Color.Black;
            DiaChi1.LocationFloat = new DevExpress.Utils.PointFloat(8.33F, 33.33F);
            DiaChi1.Name = "DiaChi1";
            DiaChi1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            DiaChi1.SizeF = new System.Drawing.SizeF(683.33F, 25F);
            DiaChi1.Tag = "CrFit:0.85";
            DiaChi1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            DiaChi1.CanGrow = false;
            DiaChi1.WordWrap = false;
            // 
            // DienThoai1
            // 
            DienThoai1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongTinDoanhNghiep.DienThoai]") });
            DienThoai1.Font = new System.Drawing.Font("Times New Roman", 10F);
            DienThoai1.ForeColor = System.Drawing.Color.Black;
            DienThoai1.LocationFloat = new DevExpress.Utils.PointFloat(83.33F, 58.33F);
            DienThoai1.Name = "DienThoai1";
            DienThoai1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            DienThoai1.SizeF = new System.Drawing.SizeF(591.67F, 25F);
            DienThoai1.Tag = "CrFit:0.85";
            DienThoai1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            DienThoai1.CanGrow = false;
            DienThoai1.WordWrap = false;
            // 
            // TuNgay1
            // 
            TuNgay1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongSoKhac.TuNgay]") });
            TuNgay1.Font = new System.Drawing.Font("Arial", 11F);
            TuNgay1.ForeColor = System.Drawing.Color.Black;
            TuNgay1.LocationFloat = new DevExpress.Utils.PointFloat(241.67F, 133.33F);
            TuNgay1.Name = "TuNgay1";
            TuNgay1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            TuNgay1.SizeF = new System.Drawing.SizeF(166.67F, 25F);
            TuNgay1.Tag = "CrFit:0.85";
            TuNgay1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            TuNgay1.CanGrow = false;
            TuNgay1.WordWrap = false;
            // 
            // DenNgay1
            // 
            DenNgay1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongSoKhac.DenNgay]") });
            DenNgay1.Font = new System.Drawing.Font("Arial", 11F);
            DenNgay1.ForeColor = System.Drawing.Color.Black;
            DenNgay1.LocationFloat = new DevExpress.Utils.PointFloat(500F, 133.33F);
            DenNgay1.Name = "DenNgay1";
            DenNgay1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            DenNgay1.SizeF = new System.Drawing.SizeF(175F, 25F);
            DenNgay1.Tag = "CrFit:0.85";
            DenNgay1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            DenNgay1.CanGrow = false;
            DenNgay1.WordWrap = false;
            // 
            // RecordNumber1
            // 
            e.Running = DevExpress.XtraReports.UI.SummaryRunning.Report;
            RecordNumber1.Summary = e;
            RecordNumber1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "sumRecordNumber()") });
            RecordNumber1.Font = new System.Drawing.Font("Arial", 9F);
            RecordNumber1.ForeColor = System.Drawing.Color.Black;
            RecordNumber1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 8.33F);
            RecordNumber1.Name = "RecordNumber1";
            RecordNumber1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            RecordNumber1.SizeF = new System.Drawing.SizeF(33.33F, 14.17F);
            RecordNumber1.Tag = "CrFit";
            RecordNumber1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            RecordNumber1.CanGrow = true;
            RecordNumber1.WordWrap = false;
            // 
            // Line7
            // 
            Line7.LineWidth = 1F;
            Line7.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            Line7.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            Line7.Name = "Line7";
            Line7.SizeF = new System.Drawing.SizeF(775F, 2F);
            // 
            // Line7_Cuoi
            // 
            Line7_Cuoi.LineWidth = 1F;
            Line7_Cuoi.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
            Line7_Cuoi.LineStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            Line7_Cuoi.Name = "Line7_Cuoi";
            Line7_Cuoi.SizeF = new System.Drawing.SizeF(775F, 2F);
            // 
            // MaHangHoa1
            // 
            MaHangHoa1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[MaHangHoa]") });
            MaHangHoa1.Font = new System.Drawing.Font("Arial", 9F);
            MaHangHoa1.ForeColor = System.Drawing.Color.Black;
            MaHangHoa1.LocationFloat = new DevExpress.Utils.PointFloat(41.67F, 8.33F);
            MaHangHoa1.Name = "MaHangHoa1";
            MaHangHoa1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            MaHangHoa1.SizeF = new System.Drawing.SizeF(91.67F, 15.35F);
            MaHangHoa1.Tag = "CrFit:0.85";
            MaHangHoa1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            MaHangHoa1.CanGrow = false;
            MaHangHoa1.WordWrap = false;
            // 
            // TenHangHoa1
            // 
            TenHangHoa1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TenHangHoa]") });
            TenHangHoa1.Font = new System.Drawing.Font("Arial", 9F);
            TenHangHoa1.ForeColor = System.Drawing.Color.Black;
            TenHangHoa1.LocationFloat = new DevExpress.Utils.PointFloat(150F, 8.33F);
            TenHangHoa1.Name = "TenHangHoa1";
            TenHangHoa1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            TenHangHoa1.SizeF = new System.Drawing.SizeF(250F, 15.35F);
            TenHangHoa1.Tag = "CrFit:0.85";
            TenHangHoa1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            TenHangHoa1.CanGrow = false;
            TenHangHoa1.WordWrap = false;
            // 
            // GiaBia1
            // 
            GiaBia1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "CrNum([GiaBia], 0, ' ', '.', False)") });
            GiaBia1.Font = new System.Drawing.Font("Arial", 9F);
            GiaBia1.ForeColor = System.Drawing.Color.Black;
            GiaBia1.LocationFloat = new DevExpress.Utils.PointFloat(408.33F, 8.33F);
            GiaBia1.Name = "GiaBia1";
            GiaBia1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            GiaBia1.SizeF = new System.Drawing.SizeF(66.67F, 14.17F);
            GiaBia1.Tag = "CrFit";
            GiaBia1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
            GiaBia1.CanGrow = false;
            GiaBia1.WordWrap = false;
            // 
            // ChietKhauBan1
            // 
            ChietKhauBan1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ChietKhauBan]") });
            ChietKhauBan1.Font = new System.Drawing.Font("Arial", 9F);
            ChietKhauBan1.ForeColor = System.Drawing.Color.Black;
            ChietKhauBan1.LocationFloat = new DevExpress.Utils.PointFloat(483.33F, 8.33F);
            ChietKhauBan1.Name = "ChietKhauBan1";
            ChietKhauBan1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            ChietKhauBan1.SizeF = new System.Drawing.SizeF(33.33F, 14.17F);
            ChietKhauBan1.Tag = "CrFit";
            ChietKhauBan1.TextFormatString = "{0:#,##0}";
            ChietKhauBan1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            ChietKhauBan1.CanGrow = false;
            ChietKhauBan1.WordWrap = false;
            // 
            // TenHangHoa2
            // 
            TenHangHoa2.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TenNhomHangHoa]") });
            TenHangHoa2.Font = new System.Drawing.Font("Arial", 9F);
            TenHangHoa2.ForeColor = System.Drawing.Color.Black;
            TenHangHoa2.LocationFloat = new DevExpress.Utils.PointFloat(525F, 8.33F);
            TenHangHoa2.Name = "TenHangHoa2";
            TenHangHoa2.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            TenHangHoa2.SizeF = new System.Drawing.SizeF(91.67F, 15.35F);
            TenHangHoa2.Tag = "CrFit:0.85";
            TenHangHoa2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            TenHangHoa2.CanGrow = false;
            TenHangHoa2.WordWrap = false;
            // 
            // TacGia1
            // 
            TacGia1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[TacGia]") });
            TacGia1.Font = new System.Drawing.Font("Arial", 9F);
            TacGia1.ForeColor = System.Drawing.Color.Black;
            TacGia1.LocationFloat = new DevExpress.Utils.PointFloat(625F, 8.33F);
            TacGia1.Name = "TacGia1";
            TacGia1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            TacGia1.SizeF = new System.Drawing.SizeF(75F, 15.35F);
            TacGia1.Tag = "CrFit:0.85";
            TacGia1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            TacGia1.CanGrow = false;
            TacGia1.WordWrap = false;
            // 
            // NhaXuatBan1
            // 
            NhaXuatBan1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[NhaXuatBan]") });
            NhaXuatBan1.Font = new System.Drawing.Font("Arial", 9F);
            NhaXuatBan1.ForeColor = System.Drawing.Color.Black;
            NhaXuatBan1.LocationFloat = new DevExpress.Utils.PointFloat(708.33F, 8.33F);
            NhaXuatBan1.Name = "NhaXuatBan1";
            NhaXuatBan1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            NhaXuatBan1.SizeF = new System.Drawing.SizeF(66.67F, 15.35F);
            NhaXuatBan1.Tag = "CrFit:0.85";
            NhaXuatBan1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            NhaXuatBan1.CanGrow = false;
            NhaXuatBan1.WordWrap = false;
            // 
            // Text28
            // 
            Text28.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            Text28.ForeColor = System.Drawing.Color.Black;
            Text28.LocationFloat = new DevExpress.Utils.PointFloat(525F, 16.67F);
            Text28.Multiline = true;
            Text28.Name = "Text28";
            Text28.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text28.SizeF = new System.Drawing.SizeF(141.67F, 25F);
            Text28.Text = "Thủ trưởng đơn vị";
            Text28.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            Text28.CanGrow = false;
            Text28.WordWrap = false;
            // 
            // Text21
            // 
            Text21.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold);
            Text21.ForeColor = System.Drawing.Color.Black;
            Text21.LocationFloat = new DevExpress.Utils.PointFloat(108.33F, 16.67F);
            Text21.Multiline = true;
            Text21.Name = "Text21";
            Text21.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            Text21.SizeF = new System.Drawing.SizeF(141.67F, 25F);
            Text21.Text = "Người lập báo giá";
            Text21.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            Text21.CanGrow = false;
            Text21.WordWrap = false;
            // 
            // UserCreate1
            // 
            UserCreate1.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[ThongSoKhac.UserCreate]") });
            UserCreate1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Italic);
            UserCreate1.ForeColor = System.Drawing.Color.Black;
            UserCreate1.LocationFloat = new DevExpress.Utils.PointFloat(75F, 100F);
            UserCreate1.Name = "UserCreate1";
            UserCreate1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            UserCreate1.SizeF = new System.Drawing.SizeF(191.67F, 25F);
            UserCreate1.Tag = "CrFit:0.85";
            UserCreate1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            UserCreate1.CanGrow = false;
            UserCreate1.WordWrap = false;
            // 
            // PageNofM1
            // 
            PageNofM1.Font = new System.Drawing.Font("Arial", 10F);
            PageNofM1.LocationFloat = new DevExpress.Utils.PointFloat(333.33F, 8.33F);
            PageNofM1.Name = "PageNofM1";
            PageNofM1.PageInfo = DevExpress.XtraPrinting.PageInfo.NumberOfTotal;
            PageNofM1.SizeF = new System.Drawing.SizeF(138.54F, 15.35F);
            PageNofM1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // dsThongKeHangMoiTheoKhachHang1
            // 
            dsThongKeHangMoiTheoKhachHang1.DataSetName = "ReportGenerators.Khac.ThongKeHangMoiTheoKhachHang.DsThongKeHangMoiTheoKhachHang";
            dsThongKeHangMoiTheoKhachHang1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // XtraReportPrintBaoGiaHangMoiTheoKhachHang
            // 
            Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { TopMargin, BottomMargin, ReportHeader, PageHeader, Detail, ReportFooter, PageFooter });
            CrossBandControls.AddRange(new DevExpress.XtraReports.UI.XRCrossBandControl[] { Line26, Line20, Line23, Line24, Line25, Line19, Line1 });
            DataMember = "Detail_ThongKeHangMoiTheoKhachHang";
            DataSource = dsThongKeHangMoiTheoKhachHang1;
            Font = new System.Drawing.Font("Times New Roman", 10F);
            Margins = new System.Drawing.Printing.Margins(25, 25, 25, 0);
            PageHeight = 1169;
            PageWidth = 827;
            PaperKind = System.Drawing.Printing.PaperKind.A4;
            ShowPrintMarginsWarning = false;
            Version = "21.2";
            ((System.ComponentModel.ISupportInitialize)(dsThongKeHangMoiTheoKhachHang1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion

        private System.ComponentModel.IContainer components = null;
    }
}
