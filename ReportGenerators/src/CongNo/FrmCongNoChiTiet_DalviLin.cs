/*
 * Shows one partner's sales or purchase lines, item by item, for a chosen period. The period combo
 * fills the two date editors through FrmThamSoBaoCao. The partner combo, the sales/purchase radios
 * and three checkboxes decide how btnLoad_Click builds a single SQL text, whose rows fill
 * dsThongKeBanHang.Detail_ThongKeBanHang. NhomTheoTieuChi then groups the grid by invoice number.
 * Export, double-click opening and printing all work on the rows btnLoad_Click put in the grid, so
 * they depend on a load having run. Guid.Empty in cmbNCC is the shared "no partner" value used by
 * the load, key and change handlers.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using BasicForms;
using DevExpress.XtraEditors;
using GeneralLibs;
using Lists;
using ReportGenerators.BanHang.ThongKeBanHang;
using Vouchers;
using System.Data.SqlClient;
using System.Data;
using DevExpress.XtraGrid.Views.Base;
using CustomControls;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPrinting;
using ReportTemplates;
using BI;

namespace ReportGenerators.CongNo
{
    public partial class FrmCongNoChiTiet_DalviLin : FrmSupportPrintableComponents
    {
        public FrmCongNoChiTiet_DalviLin()
        {
            // Builds the controls, the grid columns and the event wiring; the data sources are
            // attached later in the Load handler.
            InitializeComponent();
        }

        /// <summary>
        /// Intercepts keys before the focused control sees them, so the export chord works wherever
        /// focus is.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                switch (keyData)
                {
                    // Ctrl+Shift+Alt+E is the only entry point to ExportExcel; no button calls it.
                    case Keys.Control | Keys.Shift | Keys.Alt | Keys.E:
                        {
                            ExportExcel();
                            // Returning true marks the key as handled so no control also processes
                            // it.
                            return true;
                        }
                }
                // Every other key takes the normal form handling.
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                // ExportExcel rethrows its errors as plain exceptions, so they end up here to be
                // shown and logged.
                FrmExceptionNotifier.ShowAndLog(ex);
                // False reports the key as not handled after a failure.
                return false;
            }
        }

        /// <summary>
        /// Fills the lookups and grid settings once at startup, in three guarded steps, so a
        /// failure in one step still lets the later steps run.
        /// </summary>
        private void FrmCongNoChiTiet_DalviLin_Load(object sender, EventArgs e)
        {
            try
            {
                
                // Puts "Hôm nay" in the period box; the date editors are filled from the period
                // text by cmbKyBaoCao_SelectedIndexChanged.
                this.cmbKyBaoCao.SelectedText = "Hôm nay";
                            
                //Load danh mục đối tượng nghiệp vụ
                this.cmbNCC.DataSource = Lists.DanhMucDoiTuongNghiepVu.Instance.DataView;
                // The combo shows Ten and returns the ID column as its EditValue, which
                // btnLoad_Click casts to Guid.
                this.cmbNCC.DisplayColumn = "Ten";
                this.cmbNCC.ValueColumn = "ID";
                this.cmbNCC.AddVisibleColumn("Ma", "Mã");
                this.cmbNCC.AddVisibleColumn("Ten", "Tên");
                // Guid.Empty is the "no partner" marker; btnLoad_Click refuses to run while it is
                // set.
                this.cmbNCC.EditValue = Guid.Empty;
                // Copies the kitchen and item catalogues into the form's dataset;
                // cmbNCC_EditValueChanged later narrows A0_Bep to the chosen partner's kitchens.
                this.dsThongKeBanHang.A0_Bep.Merge(Lists.DanhMucBep.Instance.DataTable);
                this.dsThongKeBanHang.VatTuHangHoa.Merge(Lists.DanhMucVatTuHangHoa.Instance.DataTable);
            }
            catch (Exception ex)
            {
                // A catalogue failure is only reported, so the form still opens with empty
                // lookups.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            //Bổ sung AutoFilterCondition cho tính năng "AutoFilterRow trên GridView"
            foreach (GridColumn item in gridView.Columns)
            {
                // Makes the auto-filter row match substrings, for example typing "abc" keeps
                // "xabcx", instead of the default prefix match; this runs outside the try blocks
                // so it always applies.
                item.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
            }
            try
            {
                // Returns are counted by default, so a load produces the UNION ALL query with
                // negated return rows.
                chkTKHangMuaTraLai.Checked = true;
                FrmBase.FormatNumberInGridView(gridView);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
      
            // Sets the title to match whichever radio is checked by default; the radio handlers
            // keep it in sync afterwards, and btnPreview_Click prints it.
            if (rdoTKBanHang.Checked)
                lblTitle.Text = "Thống kê công nợ Bán hàng";
            else if (rdoTKMuaHang.Checked)
                lblTitle.Text = "Thống kê công nợ Mua hàng";

         
        }

       

        /// <summary>
        /// Each period choice rewrites the start and end dates, for example "Quý II" or "Hôm qua";
        /// "Tùy chọn" leaves them for the user to edit.
        /// </summary>
        private void cmbKyBaoCao_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The helper gets both the text and the combo itself, so it can read or adjust the
                // selection while it sets the two editors.
                FrmThamSoBaoCao.ThietLapKhoangThoiGianBaoCao(cmbKyBaoCao.Text, cmbKyBaoCao, dtNgayBatDau, dtNgayKetThuc);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Builds and runs the detail query for the chosen partner and dates, then binds and groups
        /// the result; the dates are read before validation so the same values drive every step
        /// below.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            //
            DateTime Ngay = this.dtNgayBatDau.DateTime;
            // Start and end dates are both inclusive bounds in the SQL below.
            DateTime TheoNgay = this.dtNgayKetThuc.DateTime;
            //
            //Kiểm tra kỳ báo cáo
            if (!BasicForms.FrmThamSoBaoCao.CheckKyBaoCaoVaThoiDiemKhoaSo(this.dtNgayBatDau, this.dtNgayKetThuc)) return;

            // KyBaoCao starts as the period text and is rewritten for the full-year and custom
            // cases.
            string KyBaoCao = this.cmbKyBaoCao.Text;

            if (KyBaoCao == "Cả năm")
                KyBaoCao = "Năm \n" + GeneralLibs.Config.NamTaiChinh.ToString();
            else if (KyBaoCao == "Tùy chọn")
                KyBaoCao = "Từ ngày " + Ngay.Day + "/" + Ngay.Month + "/" + Ngay.Year + " đến ngày "
                + TheoNgay.Day + "/" + TheoNgay.Month + "/" + TheoNgay.Year;
            //
            SqlConnection Conn = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
            // The progress bar is closed after the try/finally, so it also closes when the partner
            // check fails or the query throws.
            FrmProgressBar.StartShowProgress();
            //
            DanhMucKhoanMucChungTu.UpdateValue3and5NotNull(Ngay, TheoNgay);
            // Validation errors are thrown inside this try so that the catch shows them and
            // finally still closes the connection.
            try
            {
                //Check chọn đối tác
                if (cmbNCC.EditValue == null || (Guid)cmbNCC.EditValue == Guid.Empty)
                {
                    this.cmbNCC.Focus();
                    // A GeneralUserError is shown through FrmExceptionNotifier below like any
                    // other error, and no query runs.
                    throw new GeneralLibs.CustomException("Hãy chọn đối tác cần xem công nợ", ExceptionType.GeneralUserError);
                }
      
                Conn.Open();

                SqlCommand Cmd = Conn.CreateCommand();
                // Uses the configured timeout, since the joined and unioned query can take long on
                // large ranges.
                Cmd.CommandTimeout = Config.TimeOut;
                
                // BẮT ĐẦU UPDATE CÁC KHOẢN MỤC THUẾ TRƯỚC KHI THỐNG KÊ DỮ LIỆU.
                DanhMucKhoanMucChungTu.UpdateVAT(Ngay, TheoNgay);

                #region Thêm Sql báo cáo

                // The default condition matches nothing, so if the partner value cannot be
                // converted the query returns an empty result instead of every partner.
                string DSDoiTacNCC = "1 = 0";
                // DoiTacID stays null unless the filter text uses @DoiTacID, which keeps the
                // parameter list and the SQL in step.
                object DoiTacID = null;
                try
                {
                    // Conversion errors are swallowed here, leaving the match-nothing condition in
                    // place.
                    if (cmbNCC.EditValue != null && (Guid)cmbNCC.EditValue != Guid.Empty)
                    {
                        DoiTacID = CommonLib.ConvertToGuid(cmbNCC.EditValue);
                        // Filters on the child document's partner (B), not the header's.
                        DSDoiTacNCC = "B.DoiTuongNghiepVu1ID = @DoiTacID";
                    }
                }
                catch (Exception ex)
                {
                }

                // By default a line counts only if it has a non-empty kitchen id or a non-blank
                // kitchen name.
                string DKChonBep = "((C.Bep1ID IS NOT NULL AND C.Bep1ID <> '00000000-0000-0000-0000-000000000000')  OR ISNULL(C.TenBep, '') <> '') ";
                // Ticking "items without kitchen" replaces the kitchen rule with an always-true
                // condition.
                if (chkShowCaHangKCoBep.Checked)
                    DKChonBep = "1 = 1";

                // This and CacHangKhac are always 1 = 1 in this code, so {1} and {2} in the SQL
                // filter nothing.
                string DKChonMatHangKhac = "1 = 1";

                string CacHangKhac = "1 = 1";



                // Quoted Unicode document-type codes that are placed inside IN(...) of the sales
                // queries; the purchase queries use fixed codes and ignore this checkbox.
                string DKChonChungTu = "N'HoaDonBanHang'";
                if (chkThongKeCaHoaDonBanLe.Checked)
                    DKChonChungTu = "N'HoaDonBanHang', N'HoaDonBanLe'";

                // Applies to the whole connection, so the report query after it reads without
                // shared locks and can include rows other sessions have not yet committed.
                Cmd.CommandText = string.Format("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");
                Cmd.ExecuteNonQuery();

                string Sql = "";

                if (rdoTKBanHang.Checked)
                {
                    //Thống kê Bán Hàng

                    if (!chkTKHangMuaTraLai.Checked)
                    {
                        // Sales without returns: A is the posted header document of the chosen
                        // types within the dates, B its child documents joined by ChungTuGocID,
                        // and C the item lines of B. Derived columns: VAT and ThanhTienThue =
                        // Value7 - Value5, GiaVon = Value3 / Value1, TienLai = Value7 - Value3.
                        // For example, Value7 110 and Value5 100 give a tax of 10. Lines with zero
                        // or null quantity are dropped; {3} is the type list and {4} the kitchen
                        // rule.
                        Sql = string.Format(@"SELECT A.ChungTuID, A.So, B.So SoPhieu, A.Ngay, DTNV.Ten TenDoiTac, Kho.Ten TenKho, D.Ma MaHang, D.Ten TenHangHoa, E.Ten TenNhomHangHoa, D.DonViTinh, 
	C.Value1 SoLuong, C.Value12 GiaBia, C.Value13 ThanhTienGiaBia, C.Value8 ChietKhau, (ISNULL(C.Value7,0) - ISNULL(C.Value5,0)) VAT, ISNULL(C.Value6,0) GiaThanhToan, 
    C.Value7 ThanhTienThanhToan, A.SoTienNT TongTienTheoHoaDon, PTBH.Ten PhuongThucThanhToan, C.KhoanMucChungTuID  
    , ISNULL(C.Value3,0)/ISNULL(C.Value1,0) GiaVon, ISNULL(C.Value3,0) ThanhTienVon, ISNULL(C.Value7,0) - ISNULL(C.Value3,0) TienLai 
    , ISNULL(C.Value4,0) GiaTruocThue, ISNULL(C.Value5,0) ThanhTienTruocThue, ISNULL(C.Value10,0) ThueSuat, ISNULL(C.Value7,0) - ISNULL(C.Value5,0) ThanhTienThue 
    , F.Ten TenBep, C.MaHangKH, C.TenHangKH 
FROM LoaiChungTu LCT INNER JOIN ChungTu A ON LCT.ID = A.LoaiChungTuID  
	INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID  
	INNER JOIN  KhoanMucChungTu C ON B.ChungTuID = C.ChungTuID  
	INNER JOIN VatTuHangHoa D ON C.VatTuHangHoa1ID = D.ID  
	LEFT JOIN NhomVatTuHangHoa E ON D.NhomVatTuHangHoaID = E.ID  
	INNER JOIN DoiTuongNghiepVu DTNV ON B.DoiTuongNghiepVu1ID = DTNV.ID  
	INNER JOIN Kho ON B.Kho1ID = Kho.ID  
    LEFT JOIN PhuongThucThanhToanBanHang PTBH ON A.PhuongThucThanhToanMuaBanHangID = PTBH.ID 
    LEFT JOIN A0_Bep F ON F.ID = C.Bep1ID --OR (F.Ten = C.TenBep OR F.Ma = C.TenBep) 
WHERE LCT.Ma IN({3}) AND A.GhiSo = 1  
	AND @TuNgay <= A.Ngay AND A.Ngay <= @DenNgay 
	AND	{0} 
	AND {1} 
	AND {2} 
	AND {4} 
	AND ISNULL(C.Value1, 0) <> 0 
    --AND C.Value5 IS NOT NULL AND C.Value3 IS NOT NULL 
ORDER BY A.Ngay, C.KhoanMucChungTuID 
", DSDoiTacNCC, DKChonMatHangKhac, CacHangKhac, DKChonChungTu, DKChonBep);
                    }
                    else
                    {
                        // Sales plus returns: the first SELECT matches the one above, and the
                        // UNION ALL part reads 'HangBanTraLai' documents with payment price,
                        // payment amount, invoice total and tax negated, so a 110 sale and a 110
                        // return sum to 0 in the footers. SoLuong and the pre-tax columns keep
                        // their sign. In this version VAT and the first GiaThanhToan have no
                        // ISNULL, so a null Value7 or Value5 gives a null VAT.
                        Sql = string.Format(@"SELECT A.ChungTuID, A.So, B.So SoPhieu, A.Ngay, DTNV.Ten TenDoiTac, Kho.Ten TenKho, D.Ma MaHang, D.Ten TenHangHoa, E.Ten TenNhomHangHoa, D.DonViTinh, 
	C.Value1 SoLuong, C.Value12 GiaBia, C.Value13 ThanhTienGiaBia, C.Value8 ChietKhau, (C.Value7 - C.Value5) VAT, C.Value6 GiaThanhToan, 
    C.Value7 ThanhTienThanhToan, A.SoTienNT TongTienTheoHoaDon, PTBH.Ten PhuongThucThanhToan, C.KhoanMucChungTuID  
    , ISNULL(C.Value3,0)/ISNULL(C.Value1,0) GiaVon, ISNULL(C.Value3,0) ThanhTienVon, ISNULL(C.Value7,0) - ISNULL(C.Value3,0) TienLai 
    , ISNULL(C.Value4,0) GiaTruocThue, ISNULL(C.Value5,0) ThanhTienTruocThue, ISNULL(C.Value10,0) ThueSuat, ISNULL(C.Value7,0) - ISNULL(C.Value5,0) ThanhTienThue 
    , F.Ten TenBep, C.MaHangKH, C.TenHangKH  
FROM LoaiChungTu LCT INNER JOIN ChungTu A ON LCT.ID = A.LoaiChungTuID  
	INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID  
	INNER JOIN  KhoanMucChungTu C ON B.ChungTuID = C.ChungTuID  
	INNER JOIN VatTuHangHoa D ON C.VatTuHangHoa1ID = D.ID  
	LEFT JOIN NhomVatTuHangHoa E ON D.NhomVatTuHangHoaID = E.ID  
	INNER JOIN DoiTuongNghiepVu DTNV ON B.DoiTuongNghiepVu1ID = DTNV.ID  
	INNER JOIN Kho ON B.Kho1ID = Kho.ID  
    LEFT JOIN PhuongThucThanhToanBanHang PTBH ON A.PhuongThucThanhToanMuaBanHangID = PTBH.ID 
    LEFT JOIN A0_Bep F ON F.ID = C.Bep1ID --OR (F.Ten = C.TenBep OR F.Ma = C.TenBep) 
WHERE LCT.Ma IN({3}) AND A.GhiSo = 1  
	AND @TuNgay <= A.Ngay AND A.Ngay <= @DenNgay 
	AND	{0} 
	AND {1} 
	AND {2} 
	AND {4} 
	AND ISNULL(C.Value1, 0) <> 0 
UNION ALL
SELECT A.ChungTuID, A.So, B.So SoPhieu, A.Ngay, DTNV.Ten TenDoiTac, Kho.Ten TenKho, D.Ma MaHang, D.Ten TenHangHoa, E.Ten TenNhomHangHoa, D.DonViTinh, 
	C.Value1 SoLuong, C.Value12 GiaBia, C.Value13 ThanhTienGiaBia, C.Value8 ChietKhau, (C.Value7 - C.Value5) VAT, -C.Value6 GiaThanhToan, 
    -C.Value7 ThanhTienThanhToan, -A.SoTienNT TongTienTheoHoaDon, PTBH.Ten PhuongThucThanhToan, C.KhoanMucChungTuID  
    , ISNULL(C.Value3,0)/ISNULL(C.Value1,0) GiaVon, ISNULL(C.Value3,0) ThanhTienVon, ISNULL(C.Value7,0) - ISNULL(C.Value3,0) TienLai 
    , ISNULL(C.Value4,0) GiaTruocThue, ISNULL(C.Value5,0) ThanhTienTruocThue, ISNULL(C.Value10,0) ThueSuat, -(ISNULL(C.Value7,0) - ISNULL(C.Value5,0)) ThanhTienThue 
    , F.Ten TenBep, C.MaHangKH, C.TenHangKH  
FROM LoaiChungTu LCT INNER JOIN ChungTu A ON LCT.ID = A.LoaiChungTuID  
	INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID  
	INNER JOIN  KhoanMucChungTu C ON B.ChungTuID = C.ChungTuID  
	INNER JOIN VatTuHangHoa D ON C.VatTuHangHoa1ID = D.ID  
	LEFT JOIN NhomVatTuHangHoa E ON D.NhomVatTuHangHoaID = E.ID  
	INNER JOIN DoiTuongNghiepVu DTNV ON B.DoiTuongNghiepVu1ID = DTNV.ID  
	INNER JOIN Kho ON B.Kho1ID = Kho.ID  
    LEFT JOIN PhuongThucThanhToanBanHang PTBH ON A.PhuongThucThanhToanMuaBanHangID = PTBH.ID 
    LEFT JOIN A0_Bep F ON F.ID = C.Bep1ID --OR (F.Ten = C.TenBep OR F.Ma = C.TenBep) 
WHERE LCT.Ma IN('HangBanTraLai') AND A.GhiSo = 1  
	AND @TuNgay <= A.Ngay AND A.Ngay <= @DenNgay 
	AND	{0} 
	AND {1} 
	AND {2} 
	AND {4} 
	AND ISNULL(C.Value1, 0) <> 0 
ORDER BY A.Ngay, C.KhoanMucChungTuID  
", DSDoiTacNCC, DKChonMatHangKhac, CacHangKhac, DKChonChungTu, DKChonBep);
                    }



                }
                else if (rdoTKMuaHang.Checked)
                {
                    //Thống kê Mua Hàng

                    if (!chkTKHangMuaTraLai.Checked)
                    {
                        // Purchases without returns: only posted 'HoaDonMuaHang' headers, and here
                        // {3} is the kitchen rule. ThanhTienThue is Value6 - Value4, a per-unit
                        // price difference rather than Value7 - Value5. There is no quantity
                        // filter and there are no cost or profit columns.
                        Sql = string.Format(@"SELECT A.ChungTuID, A.So, B.So SoPhieu, A.Ngay, DTNV.Ten TenDoiTac, Kho.Ten TenKho, D.Ma MaHang,D.Ten TenHangHoa, E.Ten TenNhomHangHoa, D.DonViTinh,   
	C.Value1 SoLuong, C.Value12 GiaBia, C.Value13 ThanhTienGiaBia, C.Value8 ChietKhau, C.Value6 GiaThanhToan, 
    C.Value7 ThanhTienThanhToan, A.SoTienNT TongTienTheoHoaDon, PTBH.Ten PhuongThucThanhToan, C.KhoanMucChungTuID   
    , ISNULL(C.Value4,0) GiaTruocThue, ISNULL(C.Value5,0) ThanhTienTruocThue, ISNULL(C.Value10,0) ThueSuat, ISNULL(C.Value6,0) - ISNULL(C.Value4,0) ThanhTienThue 
    , F.Ten TenBep, C.MaHangKH, C.TenHangKH  
FROM LoaiChungTu LCT INNER JOIN ChungTu A ON LCT.ID = A.LoaiChungTuID  
	INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID  
	INNER JOIN  KhoanMucChungTu C ON B.ChungTuID = C.ChungTuID  
	INNER JOIN VatTuHangHoa D ON C.VatTuHangHoa1ID = D.ID  
	LEFT JOIN NhomVatTuHangHoa E ON D.NhomVatTuHangHoaID = E.ID  
	INNER JOIN DoiTuongNghiepVu DTNV ON B.DoiTuongNghiepVu1ID = DTNV.ID  
	INNER JOIN Kho ON B.Kho1ID = Kho.ID  
    LEFT JOIN PhuongThucThanhToanBanHang PTBH ON A.PhuongThucThanhToanMuaBanHangID = PTBH.ID 
    LEFT JOIN A0_Bep F ON F.ID = C.Bep1ID --OR (F.Ten = C.TenBep OR F.Ma = C.TenBep) 
WHERE LCT.Ma IN( 'HoaDonMuaHang') AND A.GhiSo = 1 
	AND @TuNgay <= A.Ngay AND A.Ngay <= @DenNgay 
	AND	{0} 
	AND {1} 
	AND {2} 
	AND {3} 
ORDER BY A.Ngay, C.KhoanMucChungTuID  
", DSDoiTacNCC, DKChonMatHangKhac, CacHangKhac, DKChonBep);
                    }
                    else
                    {
                        // Purchases plus returns: 'HangMuaTraLai' lines are appended with payment
                        // price, payment amount, invoice total and tax negated, so the totals give
                        // the net amount owed to the supplier. Quantity and the pre-tax columns
                        // keep their sign.
                        Sql = string.Format(@"SELECT A.ChungTuID, A.So, B.So SoPhieu, A.Ngay, DTNV.Ten TenDoiTac, Kho.Ten TenKho, D.Ma MaHang, D.Ten TenHangHoa, E.Ten TenNhomHangHoa, D.DonViTinh,   
	C.Value1 SoLuong, C.Value12 GiaBia, C.Value13 ThanhTienGiaBia, C.Value8 ChietKhau, C.Value6 GiaThanhToan, 
    C.Value7 ThanhTienThanhToan, A.SoTienNT TongTienTheoHoaDon , PTBH.Ten PhuongThucThanhToan, C.KhoanMucChungTuID  
    , ISNULL(C.Value4,0) GiaTruocThue, ISNULL(C.Value5,0) ThanhTienTruocThue, ISNULL(C.Value10,0) ThueSuat, ISNULL(C.Value6,0) - ISNULL(C.Value4,0) ThanhTienThue 
    , F.Ten TenBep, C.MaHangKH, C.TenHangKH  
FROM LoaiChungTu LCT INNER JOIN ChungTu A ON LCT.ID = A.LoaiChungTuID  
	INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID  
	INNER JOIN  KhoanMucChungTu C ON B.ChungTuID = C.ChungTuID  
	INNER JOIN VatTuHangHoa D ON C.VatTuHangHoa1ID = D.ID  
	LEFT JOIN NhomVatTuHangHoa E ON D.NhomVatTuHangHoaID = E.ID  
	INNER JOIN DoiTuongNghiepVu DTNV ON B.DoiTuongNghiepVu1ID = DTNV.ID  
	INNER JOIN Kho ON B.Kho1ID = Kho.ID  
    LEFT JOIN PhuongThucThanhToanBanHang PTBH ON A.PhuongThucThanhToanMuaBanHangID = PTBH.ID 
    LEFT JOIN A0_Bep F ON F.ID = C.Bep1ID --OR (F.Ten = C.TenBep OR F.Ma = C.TenBep) 
WHERE LCT.Ma IN( 'HoaDonMuaHang' )  AND A.GhiSo = 1  
	AND @TuNgay <= A.Ngay AND A.Ngay <= @DenNgay 
	AND	{0} 
	AND {1} 
	AND {2} 
	AND {3} 
UNION ALL 
SELECT A.ChungTuID, A.So, B.So SoPhieu, A.Ngay, DTNV.Ten TenDoiTac, Kho.Ten TenKho, D.Ma MaHang, D.Ten TenHangHoa, E.Ten TenNhomHangHoa, D.DonViTinh,  
	C.Value1 SoLuong, C.Value12 GiaBia,  C.Value13 ThanhTienGiaBia, C.Value8 ChietKhau,  -C.Value6 GiaThanhToan, 
   -C.Value7 ThanhTienThanhToan ,-A.SoTienNT TongTienTheoHoaDon, PTBH.Ten PhuongThucThanhToan, C.KhoanMucChungTuID  
    , ISNULL(C.Value4,0) GiaTruocThue, ISNULL(C.Value5,0) ThanhTienTruocThue, ISNULL(C.Value10,0) ThueSuat, -(ISNULL(C.Value6,0) - ISNULL(C.Value4,0)) ThanhTienThue 
    , F.Ten TenBep, C.MaHangKH, C.TenHangKH  
FROM LoaiChungTu LCT INNER JOIN ChungTu A ON LCT.ID = A.LoaiChungTuID  
	INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID  
	INNER JOIN  KhoanMucChungTu C ON B.ChungTuID = C.ChungTuID  
	INNER JOIN VatTuHangHoa D ON C.VatTuHangHoa1ID = D.ID  
	LEFT JOIN NhomVatTuHangHoa E ON D.NhomVatTuHangHoaID = E.ID  
	INNER JOIN DoiTuongNghiepVu DTNV ON B.DoiTuongNghiepVu1ID = DTNV.ID  
	INNER JOIN Kho ON B.Kho1ID = Kho.ID  
    LEFT JOIN PhuongThucThanhToanBanHang PTBH ON A.PhuongThucThanhToanMuaBanHangID = PTBH.ID 
    LEFT JOIN A0_Bep F ON F.ID = C.Bep1ID --OR (F.Ten = C.TenBep OR F.Ma = C.TenBep) 
WHERE LCT.Ma IN( 'HangMuaTraLai' )  AND A.GhiSo = 1    
	AND @TuNgay <= A.Ngay AND A.Ngay <= @DenNgay 
	AND	{0} 
	AND {1} 
	AND {2} 
	AND {3} 
ORDER BY A.Ngay, C.KhoanMucChungTuID  
", DSDoiTacNCC, DKChonMatHangKhac, CacHangKhac, DKChonBep);
                    }

                }

                // If neither radio is checked, Sql is still empty at this point.
                Cmd.CommandText = Sql;
                Cmd.CommandType = CommandType.Text;
                // Dates go in as parameters, converted to strings by the CommonLib helper rather
                // than passed as DateTime.
                Cmd.Parameters.AddWithValue("@TuNgay", CommonLib.DateTimeRealDayForSQLToString(Ngay));
                Cmd.Parameters.AddWithValue("@DenNgay", CommonLib.DateTimeRealDayForSQLToString(TheoNgay));
                // Added only when the partner filter text refers to @DoiTacID.
                if (DoiTacID != null)
                    Cmd.Parameters.AddWithValue("@DoiTacID", DoiTacID);
                SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(Cmd);
                // Clearing first makes each load replace the previous rows instead of appending to
                // them.
                dsThongKeBanHang.Detail_ThongKeBanHang.Clear();
                // The adapter opens and closes the connection itself only when it is closed, so
                // here it reuses the connection that already carries the isolation setting.
                sqlDataAdapter.Fill(dsThongKeBanHang.Detail_ThongKeBanHang);
                //
                gridControl.DataSource = dsThongKeBanHang.Detail_ThongKeBanHang;
                // Reapplies number formatting to the columns of the newly bound table, then sets
                // Ngay to show the date without the time.
                FrmBase.FormatNumberInGridView(gridView);
                colNgay.DisplayFormat.FormatString = "dd/MM/yyyy";
                // Grouping runs last because it needs the So column filled and reads
                // chkHienTongDuoiChanHoaDon as it is at this moment.
                NhomTheoTieuChi();
                #endregion
            }
            catch (Exception ex)
            {
                // User and SQL errors both land here; the grid keeps whatever rows the Clear and
                // Fill above left.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // Runs even when the connection was never opened, for example when no partner is
                // chosen.
                Conn.Close();
                Conn = null;
            }

            //
            FrmProgressBar.FinishShowProgress();
        }

        /// <summary>
        /// Prints the grid as currently filtered and grouped, with the title that the radios set.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            // The header text comes from lblTitle.Text; the flags are passed through to the base
            // class's PrintWithHeader.
            PrintWithHeader(true, gridControl, true, true, lblTitle.Text, "");
        }

        /// <summary>
        /// Copies the loaded grid rows into the invoice-import template table and writes it to
        /// Excel.
        /// </summary>
        private void ExportExcel()
        {
            DataSet Ds = new DataSet();
            // The helper fills Ds by reference; the two tables read below are looked up by name
            // from what it returns.
            ExportToExcel.PreparingTableForExportExcel(ref Ds);

            DataTable HangHoaDataTable = Ds.Tables["DanhMucHangHoa"];
            DataTable MauNhapHoaDon = Ds.Tables["MauNhapHoaDon"];
            

            

            //
            string Ma_HangHoa = "";
            // Only Ma_HangHoa, SoLuong, GiaBan and ChietKhau reach the exported row; the other
            // locals are filled or declared but not written out.
            string MaLoaiHang = "";
            string TenHangHoa = "";
            decimal GiaBia = 0;
            decimal SoLuong = 0;
            decimal GiaBan = 0;
            decimal ChietKhau = 0;
            decimal VAT = 0;
            decimal TongTienTheoThueGTGT = 0;
            //
            foreach (DataRow row in (gridControl.DataSource as DataTable).Rows)
            {
                // Rows whose item code is not in the catalogue are skipped.
                VatTuHangHoa Vthh = DanhMucVatTuHangHoa.GetByMa(row["MaHang"].ToString().Trim());
                if (Vthh != null)
                {
                    Ma_HangHoa = Vthh.Ma;
                    MaLoaiHang = Vthh.NhomVatTuHangHoa.Ma;
                    TenHangHoa = Vthh.Ten;
                    // These direct decimal casts throw if a column holds DBNull, for example a
                    // line with no cover price.
                    GiaBia = (decimal)row["GiaBia"];
                    SoLuong = (decimal)row["SoLuong"];
                    GiaBan = (decimal)row["GiaThanhToan"];
                    ChietKhau = (decimal)row["ChietKhau"];
                    try
                    {
                        // Values are positional, so their order must match the column order of the
                        // MauNhapHoaDon template.
                        MauNhapHoaDon.Rows.Add(new object[] { Ma_HangHoa, SoLuong, GiaBan, ChietKhau });
                    }
                    catch (Exception ex)
                    {
                        // Any error here, for example a type mismatch with the template, leaves
                        // the loop and reaches ProcessCmdKey.
                        throw new Exception(ex.Message);
                    }
                    

                }
            }

            // duongDan is passed through unchanged to the export routine.
            string duongDan = "";
            try
            {
                FrmProgressBar.StartShowProgress();
                // Writes the filled template; the progress bar is closed in finally even if
                // writing fails.
                GeneralLibs.ExportToExcel.ExportDataToExcel(MauNhapHoaDon, duongDan);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                // Runs on success and on failure, so the progress indicator never stays open.
                FrmProgressBar.FinishShowProgress();
            }
        }

        #region DsVatTuHangHoa
        /// <summary>
        /// Toggles the Choose flag of the catalogue row at the clicked position. It counts rows in
        /// table order until the count equals RowHandle; for example, RowHandle 2 toggles the third
        /// row.
        /// </summary>
        private void gridViewDsVatTuHangHoa_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            int indexRow = -1;
            foreach (DataRow row in dsThongKeBanHang.VatTuHangHoa.Rows)
            {
                indexRow++;
                if (e.RowHandle == indexRow)
                {
                    // Choose is compared as text: empty or "False" becomes true, and "True"
                    // becomes false.
                    string Choose = row["Choose"].ToString();
                    if (Choose == "False" || Choose == "")
                    {
                        row["Choose"] = true;
                    }
                    else if (Choose == "True")
                    {
                        row["Choose"] = false;
                    }
                }
            }
        }
        #endregion DsVatTuHangHoa

        #region MỞ CHỨNG TỪ TỪ BÁO CÁO
        /// <summary>
        /// Opens the source document of every selected detail row when the configuration allows it.
        /// </summary>
        private void gridView_DoubleClick(object sender, EventArgs e)
        {


            try
            {
                // The global setting can turn off opening documents from reports.
                if (GeneralLibs.Config.MoPhieuTrucTiepTuBaoCao == DuocPhepMoPhieuTrucTiepTuBaoCao.KhongDuocPhep) return;
            FrmProgressBar.StartShowProgress("Đang xử lý");
            // The document list is loaded from the database once and then reused by later
            // double-clicks.
            if (_DanhSachChungTu.Count <= 0)
            {
                _DanhSachChungTu.LoadAllFromDB();
            }
            //
            DataRow dr;
            //
            int[] rowHandles = gridView.GetSelectedRows();
            // listChungTuID is rebuilt on each double-click from the current selection.
            listChungTuID.Clear();
            foreach (int i in rowHandles)
            {
                // Negative handles are group rows, such as the So groups made by NhomTheoTieuChi,
                // and have no data row.
                if (i < 0)
                { continue; }
                dr = gridView.GetDataRow(i);
                // ChungTuID is the header document id (A.ChungTuID); rows where it is not a Guid
                // are skipped.
                if (dr["ChungTuID"] is Guid)
                    listChungTuID.Add((Guid)dr["ChungTuID"]);
            }
            OpenFormChungTu ofct ;
            //
            foreach (Guid ctID in listChungTuID)
            {
                // A fresh opener is created for each id and resolves the form type from the cached
                // list.
                ofct = new OpenFormChungTu();
                ofct.ShowFormChungTuByLoai(ctID, _DanhSachChungTu);  
            }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }
        #endregion MỞ CHỨNG TỪ TỪ BÁO CÁO


        /// <summary>
        /// Keeps the dataset's kitchen table in step with the partner: the chosen partner's
        /// kitchens, or all kitchens when the value is empty.
        /// </summary>
        private void cmbNCC_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // A non-Guid or Guid.Empty value counts as "no partner", the same rule that
                // btnLoad_Click uses.
                if ((cmbNCC.EditValue is Guid) && (Guid)cmbNCC.EditValue != Guid.Empty)
                {
                    dsThongKeBanHang.A0_Bep.Clear();

                    // Builds a row-filter expression comparing DoiTuongNghiepVuID with the Guid
                    // written as text.
                    string DKLoc = string.Format("DoiTuongNghiepVuID = '{0}' ", (Guid)cmbNCC.EditValue);
                    DataView View = (Lists.DanhMucBep.Filter(DKLoc)).DataView;
                    // Clearing before the Merge prevents the previous partner's kitchens from
                    // staying in the table.
                    dsThongKeBanHang.A0_Bep.Merge(View.ToTable());
                }
                else //BỎ chọn cmbNCC thì load ra tất cả A0_Bep
                {
                    dsThongKeBanHang.A0_Bep.Clear();
                    dsThongKeBanHang.A0_Bep.Merge(Lists.DanhMucBep.Instance.DataTable);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            
        }

        /// <summary>
        /// Delete clears the partner by setting the shared Guid.Empty marker, so the next load asks
        /// for a partner again.
        /// </summary>
        private void cmbNCC_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
                cmbNCC.EditValue = Guid.Empty;
        }


        /// <summary>
        /// Opens the cost-update form from the QuanLyKho namespace; no control on this form's
        /// designer is wired to it.
        /// </summary>
        private void btnTinhLaiGiaVon_Click(object sender, EventArgs e)
        {
            global::QuanLyKho.FrmCapNhatGiaXuatKhoFIFO form = new global::QuanLyKho.FrmCapNhatGiaXuatKhoFIFO();
            CommonLib.ShowToFront(form);
        }

        /// <summary>
        /// Resets the grid's grouping and then groups by invoice number, with optional per-invoice
        /// totals.
        /// </summary>
        private void NhomTheoTieuChi()
        {
            //Reset
            
            #region Reset

            try
            {
                // The reset steps undo the previous call's grouping and summaries, so repeated
                // loads do not stack duplicate groups or summary items.
                gridView.OptionsView.ShowGroupPanel = false;
                gridView.OptionsCustomization.AllowGroup = false;
                gridView.OptionsBehavior.AutoExpandAllGroups = true;
                gridView.Columns["So"].SortOrder = DevExpress.Data.ColumnSortOrder.None;
                gridView.Columns["So"].OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
                gridView.Columns["So"].UnGroup();
                gridView.GroupSummary.Clear();
                gridView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.Hidden;
            #endregion Reset

                //Nhóm
                #region Nhóm

            gridView.OptionsView.ShowGroupPanel = true;
            gridView.OptionsCustomization.AllowGroup = true;
            // Auto-expand is switched off and ExpandAllGroups is called at the end instead, so
            // groups open once and the user can collapse them.
            gridView.OptionsBehavior.AutoExpandAllGroups = false;
            gridView.Columns["So"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
            gridView.Columns["So"].OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.True;
            gridView.Columns["So"].Group();
            gridView.GroupSummary.Clear();
            // Group footers show only for expanded groups, which is where the per-invoice totals
            // below appear.
            gridView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleIfExpanded;

            // Per-invoice totals are added only when the box is checked at load time; changing the
            // box later takes effect only after the next load.
            if (chkHienTongDuoiChanHoaDon.Checked)
            {
                DevExpress.XtraGrid.GridGroupSummaryItem gridGroupSummaryItem1 = new DevExpress.XtraGrid.GridGroupSummaryItem();
                gridGroupSummaryItem1.FieldName = "ThanhTienThanhToan";
                gridGroupSummaryItem1.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                // The final 0 in the format makes a zero invoice total print "0", while the
                // grand-total footer format without it leaves zero blank.
                gridGroupSummaryItem1.DisplayFormat = "Tổng = {0:### ### ### ##0}";
                
                // Places the sum under the payment-amount column in each group footer.
                gridGroupSummaryItem1.ShowInGroupColumnFooter = colThanhTien;
                
                gridGroupSummaryItem1.Tag = "TienThanhToan";
                gridView.GroupSummary.Add(gridGroupSummaryItem1);

                // The tax and pre-tax sums are placed under their own columns in the same way.
                DevExpress.XtraGrid.GridGroupSummaryItem colThanhTienThue1 = new DevExpress.XtraGrid.GridGroupSummaryItem();
                colThanhTienThue1.FieldName = "ThanhTienThue";
                colThanhTienThue1.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                colThanhTienThue1.DisplayFormat = "{0:### ### ### ##0}";
                colThanhTienThue1.ShowInGroupColumnFooter = colThanhTienThue;
                colThanhTienThue1.Tag = "ThanhTienThue";
                gridView.GroupSummary.Add(colThanhTienThue1);

                DevExpress.XtraGrid.GridGroupSummaryItem colThanhTienTruocThue1 = new DevExpress.XtraGrid.GridGroupSummaryItem();
                colThanhTienTruocThue1.FieldName = "ThanhTienTruocThue";
                colThanhTienTruocThue1.SummaryType = DevExpress.Data.SummaryItemType.Sum;
                colThanhTienTruocThue1.DisplayFormat = "{0:### ### ### ##0}";
                colThanhTienTruocThue1.ShowInGroupColumnFooter = colThanhTienTruocThue;
                colThanhTienTruocThue1.Tag = "ThanhTienTruocThue";
                gridView.GroupSummary.Add(colThanhTienTruocThue1);





            }

            // Opens every group after grouping so all lines of every invoice are visible.
            gridView.ExpandAllGroups();
            #endregion Nhóm
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            
            
        }

        /// <summary>
        /// Both radio handlers run on each switch, but only the one whose button is now checked
        /// changes the title.
        /// </summary>
        private void rdoTKBanHang_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoTKBanHang.Checked)
                lblTitle.Text = "Thống kê công nợ Bán hàng";
        }

        /// <summary>
        /// Sets the purchase title that btnPreview_Click prints; the query type itself is chosen
        /// only at the next load.
        /// </summary>
        private void rdoTKMuaHang_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoTKMuaHang.Checked)
                lblTitle.Text = "Thống kê công nợ Mua hàng";
        }


    }



}
