/*
 * Shows the line items of posted sales invoices for a set of vouchers passed in by the caller, and
 * prints them under a header describing one business partner. The constructor stores the voucher
 * table, the date range and the partner ID. The Load handler sets up the grid filters and calls
 * LoadData, which fills the dataset's detail table from SQL Server and binds the grid to it.
 * Preview, double-click and cell-merge handlers then work on that bound table and on the stored
 * range and partner.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using Vouchers;
using BasicForms;
using GeneralLibs;
using Lists;
using ReportTemplates;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using System.Data.SqlClient;
using DevExpress.XtraPrinting;

namespace ReportGenerators.CongNo
{
    public partial class FrmChiTietHangBan : FrmSupportPrintableComponents
    {
        #region variables
        /// <summary>
        /// Partner whose code, name, address and phone numbers fill the printed header in
        /// btnPreview_Click.
        /// </summary>
        Guid _DoiTacID = Guid.Empty;
        private string _TkPhaiThu = "";
        private string _TkPhaiTra = "";
        /// <summary>
        /// The constructor always overwrites both bounds, which become the inclusive query range
        /// and the report subtitle.
        /// </summary>
        private DateTime _TuNgay = DateTime.MinValue;
        private DateTime _DenNgay = DateTime.MaxValue;

        /// <summary>
        /// Each row needs a "ChungTuID" column; LoadData turns every value that parses as a Guid
        /// into the query's voucher filter.
        /// </summary>
        private DataTable _DtChungTuBan = new DataTable();

        #endregion

        public FrmChiTietHangBan(DataTable dtChungTuBan, DateTime tuNgay, DateTime denNgay, Guid doiTacID, string tkPhaiThu, string tkPhaiTra)
        {
            InitializeComponent();
            _DtChungTuBan = dtChungTuBan;
            _TuNgay = tuNgay;
            _DenNgay = denNgay;
            _TkPhaiThu = tkPhaiThu;
            _TkPhaiTra = tkPhaiTra;
            _DoiTacID = doiTacID;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                switch (keyData)
                {
                    // Returning true consumes Ctrl+Shift+Alt+E so the base form never sees it;
                    // every other key goes to the base handler.
                    case Keys.Control | Keys.Shift | Keys.Alt | Keys.E:
                        return true;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
                return false;
            }
        }
        private void FrmChiTietHangBan_Load(object sender, EventArgs e)
        {
            // Every column in the auto filter row matches by "contains" instead of by prefix.
            foreach (GridColumn col in gridView.Columns)
            { col.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains; }

            try
            {
                FrmBase.FormatNumberInGridView(gridView);

                LoadData();

            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void LoadData()
        {
            // The connection, progress bar and CommonLib.UpdateHoaDonLechTien call sit before the
            // try, so a failure there reaches the Load handler's catch instead of this one.
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            FrmProgressBar.StartShowProgress();
            CommonLib.UpdateHoaDonLechTien(true, true);
            try
            {
                //Open a database connection:
                cnn.Open();

                //Create your new SqlCommand object
                SqlCommand cmd = cnn.CreateCommand();
                cmd.CommandTimeout = Config.TimeOut;

                DateTime tuNgay = _TuNgay;
                DateTime denNgay = _DenNgay;
                // These "1 = 1" texts keep placeholders {0} to {2} valid SQL; only the voucher
                // types, IDs, posting flag and dates actually filter.
                string strDoiTuong = "1 = 1";
                string strNhanVien = "1 = 1";
                string strDonVi = "1 = 1";
                string strLct = @"N'HoaDonBanHang', N'HoaDonBanLe'";
                string strChungTu = "";
                // Rows whose ChungTuID does not parse are skipped; two valid IDs give "'id1',
                // 'id2', " before trimming.
                foreach (DataRow row in _DtChungTuBan.Rows)
                {
                    Guid chungTuID;
                    if (Guid.TryParse(Convert.ToString(row["ChungTuID"]), out chungTuID))
                        strChungTu += string.Format("'{0}', ", chungTuID);
                }
                // Cutting the last two characters removes the trailing ", ", leaving "'id1',
                // 'id2'"; when no ID was added, the text "1 = 0" is put in its place.
                if (strChungTu.EndsWith("', "))
                    strChungTu = strChungTu.Substring(0, strChungTu.Length - 2);
                else strChungTu = "1 = 0";
                // The isolation level set here holds for the session, so the SELECT run next on
                // the same open connection reads uncommitted rows.
                cmd.CommandText = string.Format(
@"SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");
                cmd.ExecuteNonQuery();

                // Invoice A joins its child vouchers B through ChungTuGocID and their lines C,
                // giving one row per line item; invoice columns such as So and TongTienTheoHoaDon
                // repeat on each line, which is why the grid merges them. VAT is derived as Value7
                // minus Value5.
                cmd.CommandText = string.Format(
@"SELECT A.ChungTuID, A.So, B.So SoPhieu, A.Ngay, DTNV.Ten TenDoiTac, Kho.Ten TenKho, A.DienGiai, D.Ma MaHang, D.Ten TenHangHoa, E.Ten TenNhomHangHoa, D.DonViTinh, 
	C.Value1 SoLuong, C.Value12 GiaBia, C.Value13 ThanhTienGiaBia, C.Value8 ChietKhau, (C.Value7 - C.Value5) VAT, C.Value6 GiaThanhToan, 
    C.Value7 ThanhTienThanhToan, A.SoTienNT TongTienTheoHoaDon, PTBH.Ten PhuongThucThanhToan 
FROM LoaiChungTu LCT INNER JOIN ChungTu A ON LCT.ID = A.LoaiChungTuID  
	INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID  
	INNER JOIN  KhoanMucChungTu C ON B.ChungTuID = C.ChungTuID  
	INNER JOIN VatTuHangHoa D ON C.VatTuHangHoa1ID = D.ID  
	LEFT JOIN NhomVatTuHangHoa E ON D.NhomVatTuHangHoaID = E.ID  
	INNER JOIN DoiTuongNghiepVu DTNV ON B.DoiTuongNghiepVu1ID = DTNV.ID  
	INNER JOIN Kho ON B.Kho1ID = Kho.ID  
    LEFT JOIN PhuongThucThanhToanBanHang PTBH ON A.PhuongThucThanhToanMuaBanHangID = PTBH.ID 
WHERE LCT.Ma IN({3}) AND A.GhiSo = 1  
	AND @ThoiDiemDau <= A.Ngay AND A.Ngay <= @ThoiDiemCuoi 
	AND	A.ChungTuID IN ({4}) 
	AND	{0} 
	AND {1} 
	AND {2} 
ORDER BY A.Ngay 
",
strDoiTuong, strNhanVien, strDonVi, strLct, strChungTu);

                cmd.CommandType = CommandType.Text;

                //Add the input parameter and set its properties:
                cmd.Parameters.AddWithValue("@ThoiDiemDau", tuNgay);
                // The dates are passed as parameters, while the voucher IDs are inlined into the
                // command text.
                cmd.Parameters.AddWithValue("@ThoiDiemCuoi", denNgay);

                //Fill the DataTable
                var da = new SqlDataAdapter(cmd);
                // Clearing first keeps a second load from appending duplicate rows.
                dsThongKeBanHang.Detail_ThongKeBanHang.Clear();
                da.Fill(dsThongKeBanHang.Detail_ThongKeBanHang);

                // The grid is rebound to the table itself, replacing the designer's binding
                // source.
                gridControl.DataSource = dsThongKeBanHang.Detail_ThongKeBanHang;

                FrmBase.FormatNumberInGridView(gridView);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // The connection is closed in finally so a query error does not leave it open; the
                // progress bar closes after this block on both paths.
                cnn.Close();
                cnn = null;
            }
            FrmProgressBar.FinishShowProgress();
        }

        private void btnPreview_Click(object sender, EventArgs e)
        {
            string title = "Chi tiết hàng bán";
            // Parts are printed with plain formatting, so a minute of 5 appears as "5", not "05".
            string subTitle = string.Format("Từ {0}:{1} ngày {2}/{3}/{4} đến {5}:{6} ngày {7}/{8}/{9}", _TuNgay.Hour, _TuNgay.Minute, _TuNgay.Day, _TuNgay.Month, _TuNgay.Year, _DenNgay.Hour, _DenNgay.Minute, _DenNgay.Day, _DenNgay.Month, _DenNgay.Year);

            string row1 = "";
            string row2 = "";
            string row3 = "";
            string row4 = "";
            string row5 = "";
            string row6 = "";
            string row7 = "";
            DoiTuongNghiepVu doiTuong = DanhMucDoiTuongNghiepVu.Instance.GetByID(_DoiTacID);
            row1 = string.Format("Đối tác: {0} - {1}  ", doiTuong.Ma, doiTuong.Ten);
            row2 = "Địa chỉ: " + doiTuong.DiaChi;
            // The landline is used first and the mobile number only when no landline was written;
            // the fax is appended, so with only a fax the line starts with " - Fax:".
            if (doiTuong.DienThoaiCoDinh != "")
                row3 += string.Format("Điện thoại: {0}", doiTuong.DienThoaiCoDinh);
            if (doiTuong.DienThoaiDiDong != "") 
            {
                if (row3 == "")
                    row3 += string.Format("Điện thoại: {0}", doiTuong.DienThoaiDiDong);
            }
            if (doiTuong.Fax != "")
                row3 += string.Format(" - Fax: {0}", doiTuong.Fax);
            row4 = "";
            row5 = "";

            // Passes header rows with their alignments and the two signature captions, the
            // company's and the partner's.
            PrintWithHeaderAndFooterSoChiTietCongNo(true, gridControl, true, true, title, subTitle, "CENTER", row1, "", row2, "", row3, "", "", "RIGHT", "", "RIGHT", string.Format("XÁC NHẬN CỦA {0}", Config.TenDoanhNghiep), "CENTER", "XÁC NHẬN CỦA ĐỐI TÁC ", "CENTER");
        }

        /// <summary>
        /// Toggles "Choose" on the VatTuHangHoa row whose position in the table equals the clicked
        /// row handle; an empty or "False" value becomes true and "True" becomes false.
        /// </summary>
        private void gridViewDsVatTuHangHoa_RowClick(object sender, RowClickEventArgs e)
        {
            int index = -1;
            foreach (DataRow row in dsThongKeBanHang.VatTuHangHoa.Rows)
            {
                index++;
                if (e.RowHandle == index)
                {
                    string thuTu = row["Choose"].ToString();
                    if (thuTu == "False" || thuTu == "")
                    {
                        row["Choose"] = true;
                    }
                    else if (thuTu == "True")
                    {
                        row["Choose"] = false;
                    }
                }
            }
        }

        private void gridView_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (Config.MoPhieuTrucTiepTuBaoCao == DuocPhepMoPhieuTrucTiepTuBaoCao.DuocPhep) return;
                FrmProgressBar.StartShowProgress("Đang xử lý");
                // The voucher list is loaded from the database only while empty and is reused on
                // later double-clicks.
                if (_DanhSachChungTu.Count <= 0)
                {
                    _DanhSachChungTu.LoadAllFromDB();
                }
                listChungTuID.Clear();
                // Negative handles belong to group or special rows and have no data row, so they
                // are skipped; one voucher form opens per selected row holding a Guid ChungTuID.
                foreach (int rowHandle in gridView.GetSelectedRows())
                {
                    if (rowHandle < 0)
                        continue;
                    DataRow row = gridView.GetDataRow(rowHandle);
                    if (row["ChungTuID"] is Guid)
                        listChungTuID.Add((Guid)row["ChungTuID"]);
                }
                foreach (Guid item in listChungTuID)
                {
                    OpenFormChungTu openForm = new OpenFormChungTu();
                    openForm.ShowFormChungTuByLoai(item, _DanhSachChungTu);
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

        private void gridView_CellMerge(object sender, CellMergeEventArgs e)
        {
            try
            {
                // Only the invoice total column gets custom merging; the item and amount columns
                // have merging turned off in the designer.
                if (e.Column.FieldName == "TongTienTheoHoaDon")
                {
                    //Đoạn mã này giúp cho gridview không bị sinh lỗi hiển thị
                    GridView view = sender as GridView; //as works in C#
                    string pre = CommonLib.ConvertToString(view.GetRowCellValue(e.RowHandle1, "So"));
                    string post = CommonLib.ConvertToString(view.GetRowCellValue(e.RowHandle2, "So"));
                    DateTime ngay1 = CommonLib.ConvertToDateTime(view.GetRowCellValue(e.RowHandle1, "Ngay"));
                    DateTime ngay2 = CommonLib.ConvertToDateTime(view.GetRowCellValue(e.RowHandle2, "Ngay"));

                    // Two adjacent rows merge only when both invoice number and date match, so
                    // lines of invoice "001" show its total once, while a next invoice with an
                    // equal total stays separate.
                    if (pre == post && ngay1 == ngay2)
                        e.Merge = true;
                    else
                        e.Merge = false;

                    // Setting Handled replaces the grid's default equal-value merging; if an
                    // exception occurs before this line it is swallowed and the default merging
                    // applies.
                    e.Handled = true;
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
