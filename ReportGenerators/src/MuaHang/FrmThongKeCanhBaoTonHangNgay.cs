/*
 * Shows a daily stock warning list: items that moved in one warehouse, or in all of them, during
 * the last N days and whose stock is at or below a limit the user sets. Load fills the warehouse
 * dropdown and the item catalogue, then sets every grid column's auto filter to match anywhere in
 * the cell. btnLoad_Click works out the day window, gets the IDs of items that moved from
 * GetHangDaCoGiaoDich, turns them into an ID IN clause for TonKho.GetTonKhoNhanh, filters the
 * result by the limit and binds it to the grid. The preview prints that grid.
 * btnSinhPhieuCanDoi_Click reads the same bound table back, so it needs a load first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

using BasicForms;
using CustomControls;
using DevExpress.XtraGrid.Columns;
using GeneralLibs;
using Lists;
using Vouchers;
using BanHang;
using QuanLyKho;

namespace ReportGenerators.MuaHang
{
    /// <summary>
    /// PrintWithHeaderAndFooter, btnClose and printableComponentLink are used here but declared in
    /// the base form FrmSupportPrintableComponents.
    /// </summary>
    public class FrmThongKeCanhBaoTonHangNgay : FrmSupportPrintableComponents
    {
        /// <summary>
        /// Its EditValue carries a warehouse ID from the ID column of DanhMucKho, and Guid.Empty
        /// means all warehouses.
        /// </summary>
        MultiSearchDropDown cmbKho;
        protected DevExpress.XtraEditors.SimpleButton btnPreview;
        protected DevExpress.XtraEditors.SimpleButton btnLoad;
        protected System.Windows.Forms.Label label2;
        protected System.Windows.Forms.Label lblTheoKho;
        /// <summary>
        /// Typed dataset whose VatTuHangHoa table is filled on load. Its Detail table is what the
        /// grid binds to until the first load replaces the grid's DataSource with a plain
        /// DataTable.
        /// </summary>
        private ReportGenerators.QuanLyKho.ThongKeNhapXuatTon.DsThongKeNhapXuatTon dsThongKeNhapXuatTon;
        /// <summary>
        /// Bound to the dataset's VatTuHangHoa table, which Load fills with the items in use.
        /// </summary>
        private System.Windows.Forms.BindingSource vatTuHangHoaBindingSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemLookUpEditDoiTuongNghiepVu;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit1View;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemGridLookUpEditTienTe;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        protected DevExpress.XtraGrid.Views.Grid.GridView gridView;
        protected DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Columns.GridColumn colMa;
        private DevExpress.XtraGrid.Columns.GridColumn colTen;
        private DevExpress.XtraGrid.Columns.GridColumn colGiaBia;
        private DevExpress.XtraGrid.Columns.GridColumn colSoLuongNhap;
        private DevExpress.XtraGrid.Columns.GridColumn colSoLuongXuat;
        private DevExpress.XtraGrid.Columns.GridColumn colSoLuongTon;
        /// <summary>
        /// The grid's design-time source. While it is still bound, gridControl.DataSource is not a
        /// DataTable.
        /// </summary>
        private BindingSource detailBindingSource;
        private GridColumn colTonDauKy;
        private GridColumn colDonGiaVon;
        private GridColumn colThanhTienVon;
        private GridColumn colDonViTinh;
        private GridColumn colQuyCachDongGoi;
        private GridColumn colNhaCungCap;
        private GridColumn colThanhTienGiaBia;
        private GridColumn colHoatChat;
        /// <summary>
        /// Upper bound on SoLuongTon for a row to be kept; the designer sets it to "1".
        /// </summary>
        private NumericTextEdit nmrGioiHanTon;
        protected Label label1;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Number of calendar days in the window that ends tonight; the designer default of "1"
        /// means today only.
        /// </summary>
        private NumericTextEdit nmrSoNgayTinhTon;
        protected Label label3;
        #region Init

        public FrmThongKeCanhBaoTonHangNgay()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the form opens, before any Load or Preview click can use the controls set
        /// up here.
        /// </summary>
        private void FrmThongKeCanhBaoTonHangNgay_Load(object sender, EventArgs e)
        {
            // In the designer this returns early, so no catalogue or database access runs there.
            if (DesignMode)
                return;

            // Holds whichever exception was last caught. The first catch only stores it; the
            // second also reports it.
            Exception ex;

            try
            {
                // The dropdown lists the rows of the warehouse catalogue's DataView, showing Ten
                // and returning ID as EditValue.
                cmbKho.DataSource = DanhMucKho.Instance.DataView;
                cmbKho.DisplayColumn = "Ten";
                cmbKho.ValueColumn = "ID";

                // These two columns are what the user sees in the popup: code, then name.
                cmbKho.AddVisibleColumn("Ma", "Mã");
                cmbKho.AddVisibleColumn("Ten", "Tên");

                // Guid.Empty stands for no warehouse chosen, which the load reads as all
                // warehouses.
                cmbKho.EditValue = Guid.Empty;

                // Merge copies the rows of the items in use into the typed dataset's VatTuHangHoa
                // table, which vatTuHangHoaBindingSource exposes.
                dsThongKeNhapXuatTon.VatTuHangHoa.Merge(DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView.ToTable());
            }
            catch (Exception exc)
            {
                // A failure while filling the warehouse list or item catalogue is caught and not
                // shown; the column setup below still runs.
                ex = exc;
             }
 
            #region Filter theo cac cot

            // This sits in its own try so that a failure above does not stop the grid filter
            // setup.
            try
            {
                // Filter theo cot
                foreach (GridColumn col in gridView.Columns)
                {
                    // Lets the auto filter row match any part of a cell rather than only its
                    // start.
                    col.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
                }
            }
            catch (Exception exc)
            {
                ex = exc;
                // Unlike the first catch, this one shows and logs the error.
                FrmExceptionNotifier.ShowAndLog(ex);
             }
            #endregion
        }
        #endregion
        /// <summary>
        /// Bound to the dropdown's KeyUp in InitializeComponent.
        /// </summary>
        private void cmbKho_KeyUp(object sender, KeyEventArgs e)
        {
            // Delete clears the warehouse choice back to Guid.Empty, which the load treats as all
            // warehouses.
            if (e.KeyCode == Keys.Delete)
                cmbKho.EditValue = Guid.Empty;
        }
        // Hàm này sẽ lấy ra danh sách các hàng hóa đã có giao dịch hoặc còn tồn trong kho
        private DataTable GetHangDaCoGiaoDich(SqlCommand cmd, Guid selectedKhoID, DateTime ngayKetThuc)
        {
            // 1. Lay ra danh sach vat tu co giao dich trong kho tu thoi diem dau ky toi cuoi ky
            // 2. Lay ra danh sanh vat tu co ton trong kho
            // 3. Merge cau lenh se lay keq qua
            try
            {
                // Lay ra thoi diem dau ky
                ThoiDiemKhoaSo nearestLockedDay = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(ngayKetThuc);

                // With a warehouse chosen, both halves of the query filter on KhoID and return it.
                // Because B is joined on the item ID, the group is fixed by the item, and UNION
                // leaves one row per item in either branch.
                if (selectedKhoID != Guid.Empty)
                {
                    // The first half takes items logged in NhatKyKho between the locked-books
                    // point and the end date. The second takes items with a nonzero TonKho
                    // quantity at any date. string.Format gets no arguments and the text has no
                    // braces, so it passes through unchanged.
                    cmd.CommandText = string.Format(
                        @"SELECT DISTINCT A.VatTuHangHoaID, KhoID, B.NhomVatTuHangHoaID 
FROM NhatKyKho A INNER JOIN VatTuHangHoa B ON B.ID = A.VatTuHangHoaID 
WHERE  KhoID = @KhoID AND @ThoiDiemDau <= Ngay AND Ngay <= @ThoiDiemCuoi 
   AND A.VatTuHangHoaID is not null  
UNION 
SELECT DISTINCT A.VatTuHangHoaID, KhoID, B.NhomVatTuHangHoaID 
FROM TonKho A INNER JOIN VatTuHangHoa B ON B.ID = A.VatTuHangHoaID  
WHERE KhoID = @KhoID AND SoLuong <> 0 
   AND A.VatTuHangHoaID is NOT NULL");
                    // The same SqlCommand is reused by the caller. Clearing first stops parameter
                    // names from a previous query from being declared twice.
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("KhoID", selectedKhoID);
                    // Here the start of the range is the locked-books point, not a date chosen by
                    // the user.
                    cmd.Parameters.AddWithValue("ThoiDiemDau", nearestLockedDay.ThoiDiem);
                    cmd.Parameters.AddWithValue("ThoiDiemCuoi", ngayKetThuc);
                }
                else
                {
                    cmd.CommandText = string.Format(
                        @"SELECT DISTINCT A.VatTuHangHoaID, B.NhomVatTuHangHoaID 
FROM NhatKyKho A INNER JOIN VatTuHangHoa B ON B.ID = A.VatTuHangHoaID 
WHERE  @ThoiDiemDau <= Ngay AND Ngay <= @ThoiDiemCuoi  
	AND A.VatTuHangHoaID is NOT NULL 
UNION 
SELECT DISTINCT VatTuHangHoaID, B.NhomVatTuHangHoaID  
FROM TonKho A INNER JOIN VatTuHangHoa B ON B.ID = A.VatTuHangHoaID  
WHERE SoLuong <> 0 
	AND A.VatTuHangHoaID is NOT NULL ");
                    cmd.Parameters.Clear();
                    // SqlCommand defaults to CommandType.Text, so the warehouse branch gets the
                    // same type without setting it.
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("ThoiDiemDau", nearestLockedDay.ThoiDiem);
                    cmd.Parameters.AddWithValue("ThoiDiemCuoi", ngayKetThuc);
                }

                // A fresh table for each call, so rows from earlier calls never mix in.
                DataTable dataSource = new DataTable();

                SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                // Fill uses the connection the caller already opened and leaves it open for the
                // next query.
                adapter.Fill(dataSource);

                return dataSource;
            }
            catch (Exception exc)
            {
                // Keeps only the first stack frame in the message; this assumes the trace holds a
                // newline, otherwise Substring fails with a negative length.
                string errorMsg = string.Format(@"Lỗi [{0}] ở 
 {1}", exc.Message, exc.StackTrace.Substring(0, exc.StackTrace.IndexOf("\n")));
                // Only the formatted text goes into CustomException, so callers see the message
                // and the first stack frame, not the original exception object.
                throw new CustomException(errorMsg);
            }
        }
        // Hàm này lấy ra các hàng hóa có giao dịch trong kho trong khoảng thời gian đã chọn
        private DataTable GetHangDaCoGiaoDich(SqlCommand cmd, Guid selectedKhoID, DateTime ngayBatDau, DateTime ngayKetThuc)
        {
            // Lay ra danh sach vat tu co giao dich trong kho tu ngay bat dau toi ngay ket thuc
            try
            {
                // Lay ra thoi diem dau ky
                ThoiDiemKhoaSo nearestLockedDay = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(ngayKetThuc);

                // Same warehouse split as the three-argument overload, but this query reads only
                // the movement log.
                if (selectedKhoID != Guid.Empty)
                {
                    // Items with stock but no NhatKyKho entry between the two dates are not
                    // returned, so they never reach the grid.
                    cmd.CommandText = string.Format(
                        @"SELECT DISTINCT A.VatTuHangHoaID, KhoID, B.NhomVatTuHangHoaID 
FROM NhatKyKho A INNER JOIN VatTuHangHoa B ON B.ID = A.VatTuHangHoaID 
WHERE  KhoID = @KhoID AND @ThoiDiemDau <= Ngay AND Ngay <= @ThoiDiemCuoi 
   AND A.VatTuHangHoaID is not null  
");
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("KhoID", selectedKhoID);
                    // Unlike the other overloads, the start bound is the caller's ngayBatDau. For
                    // example, with N = 3 this is the day before yesterday at 00:00.
                    cmd.Parameters.AddWithValue("ThoiDiemDau", ngayBatDau);
                    cmd.Parameters.AddWithValue("ThoiDiemCuoi", ngayKetThuc);
                }
                else
                {
                    cmd.CommandText = string.Format(
                        @"SELECT DISTINCT A.VatTuHangHoaID, B.NhomVatTuHangHoaID 
FROM NhatKyKho A INNER JOIN VatTuHangHoa B ON B.ID = A.VatTuHangHoaID 
WHERE  @ThoiDiemDau <= Ngay AND Ngay <= @ThoiDiemCuoi  
	AND A.VatTuHangHoaID is NOT NULL 
");
                    cmd.Parameters.Clear();
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("ThoiDiemDau", ngayBatDau);
                    cmd.Parameters.AddWithValue("ThoiDiemCuoi", ngayKetThuc);
                }

                DataTable dataSource = new DataTable();

                SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                adapter.Fill(dataSource);

                return dataSource;
            }
            catch (Exception exc)
            {
                // Same error wrapping as the other query helpers: message plus the first stack
                // line.
                string errorMsg = string.Format(@"Lỗi [{0}] ở 
 {1}", exc.Message, exc.StackTrace.Substring(0, exc.StackTrace.IndexOf("\n")));
                throw new CustomException(errorMsg);
            }
        }
        // Hàm này sẽ lấy ra tất cả các hàng hóa thuộc danh sách sử dụng
        private DataTable GetToanBoHangDangSuDung(SqlCommand cmd, Guid selectedKhoID, DateTime ngayKetThuc)
        {
            // 1. Lay ra danh sach vat tu co giao dich trong kho tu thoi diem dau ky toi cuoi ky
            // 2. Lay ra danh sanh vat tu co ton trong kho
            // 3. Merge cau lenh se lay keq qua
            try
            {
                // Lay ra thoi diem khóa sổ gần nhất sau thời điểm thời điểm cuối của kỳ báo cáo
                ThoiDiemKhoaSo nearestLockedDay = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(ngayKetThuc);
                // The query text matches the three-argument GetHangDaCoGiaoDich apart from column
                // qualification, so for the same arguments it returns the same items.
                if (selectedKhoID != Guid.Empty)
                {
                    // Items moved since the locked-books point, united with items that still hold
                    // nonzero stock in the chosen warehouse.
                    cmd.CommandText = string.Format(
                        @"SELECT DISTINCT A.VatTuHangHoaID, KhoID, B.NhomVatTuHangHoaID 
FROM NhatKyKho A INNER JOIN VatTuHangHoa B ON B.ID = A.VatTuHangHoaID  
WHERE  KhoID = @KhoID AND @ThoiDiemDau <= Ngay AND Ngay <= @ThoiDiemCuoi 
   AND A.VatTuHangHoaID is not null  
UNION 
SELECT DISTINCT A.VatTuHangHoaID, KhoID, B.NhomVatTuHangHoaID 
FROM TonKho A INNER JOIN VatTuHangHoa B ON B.ID = A.VatTuHangHoaID  
WHERE KhoID = @KhoID AND SoLuong <> 0 
   AND A.VatTuHangHoaID is NOT NULL");
                    cmd.Parameters.Clear();
                    cmd.Parameters.AddWithValue("KhoID", selectedKhoID);
                    cmd.Parameters.AddWithValue("ThoiDiemDau", nearestLockedDay.ThoiDiem);
                    cmd.Parameters.AddWithValue("ThoiDiemCuoi", ngayKetThuc);
                }
                else
                {
                    // The all-warehouse form drops KhoID from the output, so each item appears
                    // once whatever the number of warehouses it sits in.
                    cmd.CommandText = string.Format(
                        @"SELECT DISTINCT VatTuHangHoaID, B.NhomVatTuHangHoaID 
FROM NhatKyKho A INNER JOIN VatTuHangHoa B ON B.ID = A.VatTuHangHoaID 
WHERE  @ThoiDiemDau <= Ngay AND Ngay <= @ThoiDiemCuoi  
	AND A.VatTuHangHoaID is NOT NULL 
UNION 
SELECT DISTINCT VatTuHangHoaID, B.NhomVatTuHangHoaID 
FROM TonKho A INNER JOIN VatTuHangHoa B ON B.ID = A.VatTuHangHoaID  
WHERE SoLuong <> 0 
	AND A.VatTuHangHoaID is NOT NULL ");
                    cmd.Parameters.Clear();
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("ThoiDiemDau", nearestLockedDay.ThoiDiem);
                    cmd.Parameters.AddWithValue("ThoiDiemCuoi", ngayKetThuc);
                }

                DataTable dataSource = new DataTable();

                SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                adapter.Fill(dataSource);

                return dataSource;
            }
            catch (Exception exc)
            {
                string errorMsg = string.Format(@"Lỗi [{0}] ở 
 {1}", exc.Message, exc.StackTrace.Substring(0, exc.StackTrace.IndexOf("\n")));
                throw new CustomException(errorMsg);
            }
        }
        /// <summary>
        /// Bound to the Load button. Every run rebuilds the grid from scratch and replaces its
        /// DataSource.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            // Midnight of tomorrow minus one second, so the inclusive "Ngay <= @ThoiDiemCuoi"
            // comparison takes in every movement of today.
            DateTime ngayKetThuc = DateTime.Now.Date.AddDays(1).AddSeconds(-1);
            // Both branches below overwrite this, so the default value is never used.
            DateTime ngayBatDau = default(DateTime);
            int soNgayTinhTheoNgayKetThuc = CommonLib.convertInt(nmrSoNgayTinhTon.EditValue);
            // Worked case for the default N = 1: ngayKetThuc.AddDays(0).Date gives today at 00:00,
            // so the window is all of today.
            if (soNgayTinhTheoNgayKetThuc > 0)
            {
                // With N days entered, the window is N calendar days ending tonight at 23:59:59:
                // for N = 3 run on the 10th, ngayBatDau is the 8th at 00:00 and ngayKetThuc is the
                // 10th at 23:59:59.
                ngayBatDau = ngayKetThuc.AddDays(-(soNgayTinhTheoNgayKetThuc - 1)).Date;
            }
            else
            {
                // Zero or a negative day count collapses the window to the single instant at
                // 23:59:59 today, so only movements stamped at that second fall inside it.
                ngayBatDau = ngayKetThuc;
            }
            // The opening stock column and the stock query both start from the locked-books point
            // nearest the end date, not from ngayBatDau, so opening stock is as of that point
            // while the item list comes from the chosen window.
            ThoiDiemKhoaSo ngayBatDauCuaKy = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoGanNhat(ngayKetThuc);
             
            // Cap nhat cho null != voi ID
            CommonLib.UpdateLoiKhoNull();
        
            // The stock limit for the RowFilter below. It is read as an integer, so it is
            // formatted into the filter without decimals.
            int gioiHanTon = CommonLib.convertInt(nmrGioiHanTon.EditValue);

            // The captions use DateTime's default string form in the current culture, so they show
            // both date and time.
            colTonDauKy.Caption = "Tồn " + ngayBatDauCuaKy.ThoiDiem;
            colSoLuongTon.Caption = "Tồn " + ngayKetThuc;
            
            // The item query converts EditValue on its own with ConvertToGuid, while
            // GetTonKhoNhanh gets this checked value.
            Guid selectedKhoID = Guid.Empty;
            // Any value that is not a non-empty Guid, including null, means all warehouses.
            if (cmbKho.EditValue is Guid && (Guid) cmbKho.EditValue != Guid.Empty)
                selectedKhoID = (Guid) cmbKho.EditValue;

            // chay muc tinh hinh nhap xuat ton truoc
            DanhMucVatTuHangHoa.UpdateValue3KhoanMucChungTu();

            // Shown before any database work; the finally block below hides it again.
            FrmProgressBar.StartShowProgress();

            // One connection serves both the item query and the catalogue update of the grid rows.
            // It is closed in the finally block.
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                // This single command object is passed to the query helper, which resets its text
                // and parameters.
                SqlCommand cmd = conn.CreateCommand();

                // Set timeout cho cmd
                cmd.CommandTimeout = Config.TimeOut;

                // Lay ra cac ID cua cac hang hoa ma co giao dich trong kho
                DataTable stackOfItems = GetHangDaCoGiaoDich(cmd, CommonLib.ConvertToGuid(cmbKho.EditValue), ngayBatDau, ngayKetThuc);
                // Builds a RowFilter-style clause such as "ID IN ('guid1', 'guid2')" from the
                // items that moved in the window; it is passed as a filter argument to
                // TonKho.GetTonKhoNhanh.
                string textID = "";

                // With no qualifying rows, the text stays "ID IN (" and is replaced below by "1 =
                // 0", a condition no row satisfies. In that case the grid comes back empty.
                textID = @"ID IN (";

                // neu lay ra duoc danh sach cac hang thoa man yeu cau
                foreach (DataRow row in stackOfItems.Rows)
                {
                    // The query already drops null item IDs, so this cast does not meet DBNull.
                    // Each Guid is written in its default hyphenated form inside single quotes.
                    textID += string.Format("'{0}', ", (Guid) row["VatTuHangHoaID"]);
                }

                // Thay the xau cuoi cung khi ma ton tai it nhat 1 dong du lieu
                if (textID.EndsWith(", "))
                    textID = textID.Substring(0, textID.Length - 2) + ")";
                else
                    textID = "1 = 0";

                #region Lay hang theo ma va loc trong datagridview
                // The lower bound of -100000000 keeps negative stock in the list, so only the
                // upper bound set by the user limits the rows; with a limit of 1, rows with stock
                // 1, 0 or -5 are kept and rows with stock 2 are dropped.
                string ieuKienLoc = string.Format("{0} <= SoLuongTon AND SoLuongTon <= {1}", -100000000, gioiHanTon);
                // Both the start and the opening-stock point are the locked-books time, and the
                // end is tonight at 23:59:59. The ID clause restricts the result to the moved
                // items.
                DataTable dtTonKhoNhanh = TonKho.GetTonKhoNhanh(ngayBatDauCuaKy.ThoiDiem, ngayKetThuc, ngayBatDauCuaKy.ThoiDiem, selectedKhoID, false, textID);
                // SoLuongTon must be a column of the returned table for this filter to apply. For
                // example, with limit 0, only items with zero or negative stock stay.
                dtTonKhoNhanh.DefaultView.RowFilter = ieuKienLoc;
                // Copying the filtered view into a new table makes the grid bind to only the kept
                // rows, so later code that walks DataSource.Rows sees the same rows the user sees.
                dtTonKhoNhanh = dtTonKhoNhanh.DefaultView.ToTable();
                // This replaces the designer binding to detailBindingSource, which is why the
                // balancing handler can cast DataSource back to DataTable.
                gridControl.DataSource = dtTonKhoNhanh;
                #endregion

                // An cac cot gia von voi nhom dac biet
                if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("WELLEREN"))
                {
                    // The current user's role list is filled through GetByUser before the loop
                    // reads its Values.
                    CustomSecurity.User.CurUser.RoleList.GetByUser(CustomSecurity.User.CurUser);

                    foreach (CustomSecurity.Role role in CustomSecurity.User.CurUser.RoleList.Values)
                    {
                        // ToUpper makes the match case-insensitive, and Contains accepts any role
                        // whose name includes the phrase.
                        if (role.Name.ToUpper().Contains("NHÓM ĐẶC BIỆT"))
                        {
                            // Nothing in this form sets these columns visible again, so once
                            // hidden they stay hidden for the life of the form.
                            colDonGiaVon.Visible = false;
                            colThanhTienVon.Visible = false;
                        }
                    }
                }

                // Cac cot cho phep sua
                foreach (GridColumn col in gridView.Columns)
                {
                    if (col.Name == "colSLTonThuTe")
                        col.OptionsColumn.AllowEdit = true;
                    else
                        col.OptionsColumn.AllowEdit = false;
                }

                // Number formatting is applied after binding, so it covers the columns of the new
                // table.
                FrmBase.FormatNumberInGridView(gridView);

            }
            catch (Exception exc)
            {
                // If the failure happens before the grid is bound, the grid keeps showing the
                // previous result.
                FrmExceptionNotifier.ShowAndLog(exc);
            }
            finally
            {
                // Runs on success and failure alike, so the connection is never left open. Setting
                // the local to null only drops the reference.
                conn.Close();
                conn = null;
                FrmProgressBar.FinishShowProgress();
            }
            // The finally block has already called FinishShowProgress, so on every path it is
            // called a second time here.
            FrmProgressBar.FinishShowProgress();

        }
        /// <summary>
        /// True when the two times fall in the same minute; seconds and smaller parts are ignored.
        /// </summary>
        private bool CompareTime(DateTime t1, DateTime t2)
        {
            // Worked case: 10:15:00 and 10:15:59 on the same day give true; 10:15:59 and 10:16:00
            // give false.
            if(t1.Year == t2.Year && t1.Month == t2.Month 
                && t1.Day == t2.Day && t1.Hour == t2.Hour
                && t1.Minute == t2.Minute)
                return true;
            else
                return false;
        }
        private void btnPreview_Click(object sender, EventArgs e)
        {            
            // The grid control and the report title are passed to the base form's print routine;
            // the remaining text arguments are empty.
            PrintWithHeaderAndFooter(false, gridControl, true, true, "Thống kê cảnh báo tồn hàng ngày", "", "", "", "");
        }

        /// <summary>
        /// Compares booked stock with the counted stock typed per row and drafts a sales invoice
        /// for shortfalls and a goods-receipt voucher for surpluses, each opened for the user to
        /// finish.
        /// </summary>
        private void btnSinhPhieuCanDoi_Click(object sender, EventArgs e)
        {
            // Any failure below, including a grid not yet loaded, is shown and logged by the
            // catch, and the progress bar is closed in finally.
            try
            {
                #region Khởi tạo
                // A warehouse is required because both vouchers are posted against one warehouse.
                if (CommonLib.ConvertToGuid(cmbKho.EditValue) == Guid.Empty)
                {
                    MessageBox.Show("Sinh phiếu cân đối cần chọn kho, vì phải nhập xuất cân đối theo từng kho");
                    cmbKho.Focus();
                    cmbKho.Select();
                    return;
                }
                // The progress bar starts only after the warehouse check passes.
                FrmProgressBar.StartShowProgress("Đang xử lý");

                DataTable dtUpdateNhapKho = InitTableSchemaForNhapXuat();
                DataTable dtUpdateXuatKho = InitTableSchemaForNhapXuat();

                // Before the first load, DataSource is still detailBindingSource. The cast then
                // gives null, and the loop below throws into the catch.
                DataTable datasource = gridControl.DataSource as DataTable;
                #endregion

                #region Lấy ra bảng dữ liệu cần lập phiếu
                // Rows are read straight from the bound table, including rows hidden by the grid's
                // own auto filter row.
                foreach (DataRow row in datasource.Rows)
                {
                    // Rows with no counted stock entered are skipped, so only items the user
                    // actually counted are balanced.
                    if (row["SLTonThucTe"].ToString() == "")
                        continue;
                    else
                    {
                        // DBNull also converts to an empty string, so null counted cells were
                        // skipped above. Only filled cells reach these conversions.
                        decimal soLuongTon = CommonLib.ConvertToDecimal(row["SoLuongTon"]);
                        decimal soLuongTonThucTe = CommonLib.ConvertToDecimal(row["SLTonThucTe"]);
                        // Books 10 and counted 7 puts 3 on the sales invoice; books 4 and counted
                        // 6 puts 2 on the receipt; equal quantities produce no line.
                        if (soLuongTon > soLuongTonThucTe)
                        {
                            // Shortfall lines go to the table handed to the sales invoice form.
                            DataRow dr = dtUpdateXuatKho.NewRow();
                            dr["Ma"] = CommonLib.ConvertToString(row["Ma"]);
                            // Always a positive quantity, since this branch runs only when the
                            // book stock exceeds the count.
                            dr["SoLuongDat"] = soLuongTon - soLuongTonThucTe;

                            dtUpdateXuatKho.Rows.Add(dr);
                        }
                        else if (soLuongTon < soLuongTonThucTe)
                        {
                            DataRow dr = dtUpdateNhapKho.NewRow();
                            dr["Ma"] = CommonLib.ConvertToString(row["Ma"]);
                            dr["SoLuongDat"] = soLuongTonThucTe - soLuongTon;

                            dtUpdateNhapKho.Rows.Add(dr);
                        }
                    }
                }
                #endregion
                
                #region Sinh ra các phiếu tương ứng
                // Each voucher form is opened only when it has at least one line, so a fully
                // matching count opens nothing.
                if (dtUpdateXuatKho.Rows.Count > 0)
                {
                    // Tạo ra phiếu xuất kho tương ứng
                    ChungTu qChungTuXuat = ChungTu.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanHang").ID);
                    // The sales invoice is created from the voucher type with code "HoaDonBanHang"
                    // for the chosen warehouse, dated now.
                    Form editHoaDonBanHang = new FrmEditHoaDonBanHang(qChungTuXuat, CommonLib.ConvertToGuid(cmbKho.EditValue), dtUpdateXuatKho, DateTime.Now);
                    // The form is only shown. Saving the voucher is left to the user inside that
                    // form.
                    CommonLib.ShowToFront(editHoaDonBanHang);
                }
                // Surplus lines open a separate goods-receipt form, so one run can open two forms.
                if (dtUpdateNhapKho.Rows.Count > 0)
                {
                    // Tạo ra phiếu nhập kho tương ứng
                    ChungTu qChungTuNhap = ChungTu.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho").ID);
                    Form editHoaDonMuaHang = new FrmEditPhieuNhapKho(qChungTuNhap, CommonLib.ConvertToGuid(cmbKho.EditValue), dtUpdateNhapKho, DateTime.Now);
                    CommonLib.ShowToFront(editHoaDonMuaHang);
                }
                #endregion
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
            finally
            {
                // Closes the progress bar whether the vouchers were opened or an error was caught.
                FrmProgressBar.FinishShowProgress();
            }
        }
        /// <summary>
        /// Both voucher forms receive a table of item code and quantity in this shape, the quantity
        /// held in SoLuongDat.
        /// </summary>
        private DataTable InitTableSchemaForNhapXuat()
        {
            DataTable dt = new DataTable();
            // Ma holds the item code copied from the grid row, not the item's Guid.
            dt.Columns.Add("Ma", typeof(string));
            dt.Columns.Add("SoLuongDat", typeof(decimal));
            return dt;
        }
        #region Dispose

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the two binding sources created with it in InitializeComponent; the
            // controls are released through the base Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmThongKeCanhBaoTonHangNgay));
            this.vatTuHangHoaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dsThongKeNhapXuatTon = new ReportGenerators.QuanLyKho.ThongKeNhapXuatTon.DsThongKeNhapXuatTon();
            this.label2 = new System.Windows.Forms.Label();
            this.lblTheoKho = new System.Windows.Forms.Label();
            this.cmbKho = new CustomControls.MultiSearchDropDown();
            this.btnPreview = new DevExpress.XtraEditors.SimpleButton();
            this.btnLoad = new DevExpress.XtraEditors.SimpleButton();
            this.rItemLookUpEditDoiTuongNghiepVu = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.rItemGridLookUpEditTienTe = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colMa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTen = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colHoatChat = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDonViTinh = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGiaBia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQuyCachDongGoi = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colNhaCungCap = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTonDauKy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSoLuongNhap = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSoLuongXuat = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSoLuongTon = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDonGiaVon = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colThanhTienVon = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colThanhTienGiaBia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.detailBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.nmrGioiHanTon = new CustomControls.NumericTextEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.nmrSoNgayTinhTon = new CustomControls.NumericTextEdit();
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.printableComponentLink.ImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vatTuHangHoaBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsThongKeNhapXuatTon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemLookUpEditDoiTuongNghiepVu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpEditTienTe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrGioiHanTon.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrSoNgayTinhTon.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // printableComponentLink
            // 
            this.printableComponentLink.ImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("printableComponentLink.ImageCollection.ImageStream")));
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(1096, 541);
            this.btnClose.Size = new System.Drawing.Size(76, 23);
            // 
            // vatTuHangHoaBindingSource
            // 
            this.vatTuHangHoaBindingSource.DataMember = "VatTuHangHoa";
            this.vatTuHangHoaBindingSource.DataSource = this.dsThongKeNhapXuatTon;
            // 
            // dsThongKeNhapXuatTon
            // 
            this.dsThongKeNhapXuatTon.DataSetName = "DsThongKeNhapXuatTon";
            this.dsThongKeNhapXuatTon.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Crimson;
            this.label2.Location = new System.Drawing.Point(982, 518);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(108, 13);
            this.label2.TabIndex = 2027;
            this.label2.Text = "Giới hạn số lượng tồn";
            // 
            // lblTheoKho
            // 
            this.lblTheoKho.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTheoKho.AutoSize = true;
            this.lblTheoKho.ForeColor = System.Drawing.Color.Black;
            this.lblTheoKho.Location = new System.Drawing.Point(696, 546);
            this.lblTheoKho.Name = "lblTheoKho";
            this.lblTheoKho.Size = new System.Drawing.Size(51, 13);
            this.lblTheoKho.TabIndex = 2026;
            this.lblTheoKho.Text = "Theo kho";
            // 
            // cmbKho
            // 
            this.cmbKho.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbKho.DataSource = null;
            this.cmbKho.DisplayColumn = null;
            this.cmbKho.EditValue = null;
            this.cmbKho.Location = new System.Drawing.Point(747, 543);
            this.cmbKho.Name = "cmbKho";
            this.cmbKho.PopupHeight = 293;
            this.cmbKho.PopupWidth = 328;
            this.cmbKho.SearchWithNumber = true;
            this.cmbKho.ShouldSkipChangingEnterToTab = false;
            this.cmbKho.ShowAddButton = false;
            this.cmbKho.Size = new System.Drawing.Size(163, 20);
            this.cmbKho.SortColumn = "";
            this.cmbKho.TabIndex = 11;
            this.cmbKho.ValueColumn = null;
            this.cmbKho.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cmbKho_KeyUp);
            // 
            // btnPreview
            // 
            this.btnPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreview.Image = ((System.Drawing.Image)(resources.GetObject("btnPreview.Image")));
            this.btnPreview.Location = new System.Drawing.Point(994, 541);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(96, 23);
            this.btnPreview.TabIndex = 23;
            this.btnPreview.Text = "&Xem báo cáo";
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLoad.Image = ((System.Drawing.Image)(resources.GetObject("btnLoad.Image")));
            this.btnLoad.Location = new System.Drawing.Point(916, 541);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(72, 23);
            this.btnLoad.TabIndex = 24;
            this.btnLoad.Text = "Load";
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // rItemLookUpEditDoiTuongNghiepVu
            // 
            this.rItemLookUpEditDoiTuongNghiepVu.AutoHeight = false;
            this.rItemLookUpEditDoiTuongNghiepVu.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rItemLookUpEditDoiTuongNghiepVu.DisplayMember = "Ten";
            this.rItemLookUpEditDoiTuongNghiepVu.Name = "rItemLookUpEditDoiTuongNghiepVu";
            this.rItemLookUpEditDoiTuongNghiepVu.ValueMember = "DoiTuongNghiepVuID";
            this.rItemLookUpEditDoiTuongNghiepVu.View = this.repositoryItemGridLookUpEdit1View;
            // 
            // repositoryItemGridLookUpEdit1View
            // 
            this.repositoryItemGridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.repositoryItemGridLookUpEdit1View.Name = "repositoryItemGridLookUpEdit1View";
            this.repositoryItemGridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repositoryItemGridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // rItemGridLookUpEditTienTe
            // 
            this.rItemGridLookUpEditTienTe.AutoHeight = false;
            this.rItemGridLookUpEditTienTe.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rItemGridLookUpEditTienTe.DisplayMember = "Ten";
            this.rItemGridLookUpEditTienTe.Name = "rItemGridLookUpEditTienTe";
            this.rItemGridLookUpEditTienTe.ValueMember = "TienTeID";
            this.rItemGridLookUpEditTienTe.View = this.gridView1;
            // 
            // gridView1
            // 
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // gridView
            // 
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colMa,
            this.colTen,
            this.colHoatChat,
            this.colDonViTinh,
            this.colGiaBia,
            this.colQuyCachDongGoi,
            this.colNhaCungCap,
            this.colTonDauKy,
            this.colSoLuongNhap,
            this.colSoLuongXuat,
            this.colSoLuongTon,
            this.colDonGiaVon,
            this.colThanhTienVon,
            this.colThanhTienGiaBia});
            this.gridView.GridControl = this.gridControl;
            this.gridView.GroupPanelText = "Kéo và thả cột vào đây để nhóm theo cột";
            this.gridView.Name = "gridView";
            this.gridView.OptionsCustomization.AllowGroup = false;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsView.AllowCellMerge = true;
            this.gridView.OptionsView.EnableAppearanceOddRow = true;
            this.gridView.OptionsView.ShowAutoFilterRow = true;
            this.gridView.OptionsView.ShowFooter = true;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.OptionsView.ShowIndicator = false;
            this.gridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colTen, DevExpress.Data.ColumnSortOrder.Descending)});
            // 
            // colMa
            // 
            this.colMa.Caption = "Mã";
            this.colMa.FieldName = "Ma";
            this.colMa.Name = "colMa";
            this.colMa.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.colMa.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Ma", "{0:### ### ### ###}")});
            this.colMa.Visible = true;
            this.colMa.VisibleIndex = 0;
            this.colMa.Width = 89;
            // 
            // colTen
            // 
            this.colTen.Caption = "Tên";
            this.colTen.FieldName = "Ten";
            this.colTen.Name = "colTen";
            this.colTen.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.colTen.Visible = true;
            this.colTen.VisibleIndex = 1;
            this.colTen.Width = 239;
            // 
            // colHoatChat
            // 
            this.colHoatChat.Caption = "Hoạt chất";
            this.colHoatChat.FieldName = "HoatChat";
            this.colHoatChat.Name = "colHoatChat";
            this.colHoatChat.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.colHoatChat.Visible = true;
            this.colHoatChat.VisibleIndex = 2;
            // 
            // colDonViTinh
            // 
            this.colDonViTinh.Caption = "ĐVT";
            this.colDonViTinh.FieldName = "DonViTinh";
            this.colDonViTinh.Name = "colDonViTinh";
            this.colDonViTinh.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.colDonViTinh.Visible = true;
            this.colDonViTinh.VisibleIndex = 3;
            this.colDonViTinh.Width = 60;
            // 
            // colGiaBia
            // 
            this.colGiaBia.Caption = "Giá bán lẻ";
            this.colGiaBia.FieldName = "GiaBia";
            this.colGiaBia.Name = "colGiaBia";
            this.colGiaBia.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.colGiaBia.Visible = true;
            this.colGiaBia.VisibleIndex = 6;
            this.colGiaBia.Width = 69;
            // 
            // colQuyCachDongGoi
            // 
            this.colQuyCachDongGoi.Caption = "Quy cách đóng gói";
            this.colQuyCachDongGoi.FieldName = "QuyCachDongGoi";
            this.colQuyCachDongGoi.Name = "colQuyCachDongGoi";
            this.colQuyCachDongGoi.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.colQuyCachDongGoi.Visible = true;
            this.colQuyCachDongGoi.VisibleIndex = 4;
            this.colQuyCachDongGoi.Width = 74;
            // 
            // colNhaCungCap
            // 
            this.colNhaCungCap.Caption = "Nhà cung cấp";
            this.colNhaCungCap.FieldName = "NguonCungCap";
            this.colNhaCungCap.Name = "colNhaCungCap";
            this.colNhaCungCap.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.colNhaCungCap.Visible = true;
            this.colNhaCungCap.VisibleIndex = 5;
            this.colNhaCungCap.Width = 74;
            // 
            // colTonDauKy
            // 
            this.colTonDauKy.Caption = "Tồn đầu kỳ";
            this.colTonDauKy.FieldName = "TonDau";
            this.colTonDauKy.Name = "colTonDauKy";
            this.colTonDauKy.OptionsColumn.AllowEdit = false;
            this.colTonDauKy.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.colTonDauKy.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "TonDau", "{0:### ### ### ###}")});
            this.colTonDauKy.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colTonDauKy.Visible = true;
            this.colTonDauKy.VisibleIndex = 7;
            this.colTonDauKy.Width = 56;
            // 
            // colSoLuongNhap
            // 
            this.colSoLuongNhap.Caption = "Số lượng nhập";
            this.colSoLuongNhap.FieldName = "SoLuongNhap";
            this.colSoLuongNhap.Name = "colSoLuongNhap";
            this.colSoLuongNhap.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.colSoLuongNhap.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "SoLuongNhap", "{0:### ### ### ###}")});
            this.colSoLuongNhap.Visible = true;
            this.colSoLuongNhap.VisibleIndex = 8;
            this.colSoLuongNhap.Width = 59;
            // 
            // colSoLuongXuat
            // 
            this.colSoLuongXuat.Caption = "Số lượng xuất";
            this.colSoLuongXuat.FieldName = "SoLuongXuat";
            this.colSoLuongXuat.Name = "colSoLuongXuat";
            this.colSoLuongXuat.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.colSoLuongXuat.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "SoLuongXuat", "{0:### ### ### ###}")});
            this.colSoLuongXuat.Visible = true;
            this.colSoLuongXuat.VisibleIndex = 9;
            this.colSoLuongXuat.Width = 54;
            // 
            // colSoLuongTon
            // 
            this.colSoLuongTon.Caption = "Số lượng tồn";
            this.colSoLuongTon.FieldName = "SoLuongTon";
            this.colSoLuongTon.Name = "colSoLuongTon";
            this.colSoLuongTon.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.colSoLuongTon.Visible = true;
            this.colSoLuongTon.VisibleIndex = 10;
            this.colSoLuongTon.Width = 58;
            // 
            // colDonGiaVon
            // 
            this.colDonGiaVon.Caption = "Đ.Giá vốn tồn";
            this.colDonGiaVon.FieldName = "DonGiaVon";
            this.colDonGiaVon.Name = "colDonGiaVon";
            this.colDonGiaVon.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.colDonGiaVon.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "DonGiaVon", "{0:### ### ### ###}")});
            this.colDonGiaVon.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colDonGiaVon.Visible = true;
            this.colDonGiaVon.VisibleIndex = 11;
            this.colDonGiaVon.Width = 63;
            // 
            // colThanhTienVon
            // 
            this.colThanhTienVon.Caption = "T.T vốn tồn";
            this.colThanhTienVon.FieldName = "ThanhTienVon";
            this.colThanhTienVon.Name = "colThanhTienVon";
            this.colThanhTienVon.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.colThanhTienVon.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "ThanhTienVon", "{0:### ### ### ###}")});
            this.colThanhTienVon.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            this.colThanhTienVon.Visible = true;
            this.colThanhTienVon.VisibleIndex = 12;
            this.colThanhTienVon.Width = 87;
            // 
            // colThanhTienGiaBia
            // 
            this.colThanhTienGiaBia.Caption = "T.T giá lẻ";
            this.colThanhTienGiaBia.FieldName = "ThanhTienGiaBia";
            this.colThanhTienGiaBia.Name = "colThanhTienGiaBia";
            this.colThanhTienGiaBia.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.colThanhTienGiaBia.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "ThanhTienGiaBia", "{0:### ### ### ###}")});
            this.colThanhTienGiaBia.Visible = true;
            this.colThanhTienGiaBia.VisibleIndex = 13;
            // 
            // gridControl
            // 
            this.gridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl.DataSource = this.detailBindingSource;
            this.gridControl.Location = new System.Drawing.Point(12, 12);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rItemLookUpEditDoiTuongNghiepVu,
            this.rItemGridLookUpEditTienTe});
            this.gridControl.Size = new System.Drawing.Size(1160, 497);
            this.gridControl.TabIndex = 28;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            // 
            // detailBindingSource
            // 
            this.detailBindingSource.DataMember = "Detail";
            this.detailBindingSource.DataSource = this.dsThongKeNhapXuatTon;
            // 
            // nmrGioiHanTon
            // 
            this.nmrGioiHanTon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.nmrGioiHanTon.EditValue = "1";
            this.nmrGioiHanTon.InputType = CustomControls.NumericTextEdit.NumEditType.Integer;
            this.nmrGioiHanTon.Location = new System.Drawing.Point(1106, 515);
            this.nmrGioiHanTon.Max = 0;
            this.nmrGioiHanTon.Min = 0;
            this.nmrGioiHanTon.Name = "nmrGioiHanTon";
            this.nmrGioiHanTon.Properties.Appearance.Options.UseTextOptions = true;
            this.nmrGioiHanTon.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.nmrGioiHanTon.ShowErrorMessage = false;
            this.nmrGioiHanTon.Size = new System.Drawing.Size(66, 20);
            this.nmrGioiHanTon.TabIndex = 2028;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Crimson;
            this.label1.Location = new System.Drawing.Point(696, 518);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(46, 13);
            this.label1.TabIndex = 2027;
            this.label1.Text = "Tính tồn";
            // 
            // nmrSoNgayTinhTon
            // 
            this.nmrSoNgayTinhTon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.nmrSoNgayTinhTon.EditValue = "1";
            this.nmrSoNgayTinhTon.InputType = CustomControls.NumericTextEdit.NumEditType.Integer;
            this.nmrSoNgayTinhTon.Location = new System.Drawing.Point(747, 515);
            this.nmrSoNgayTinhTon.Max = 0;
            this.nmrSoNgayTinhTon.Min = 0;
            this.nmrSoNgayTinhTon.Name = "nmrSoNgayTinhTon";
            this.nmrSoNgayTinhTon.Properties.Appearance.Options.UseTextOptions = true;
            this.nmrSoNgayTinhTon.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.nmrSoNgayTinhTon.ShowErrorMessage = false;
            this.nmrSoNgayTinhTon.Size = new System.Drawing.Size(66, 20);
            this.nmrSoNgayTinhTon.TabIndex = 2028;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Crimson;
            this.label3.Location = new System.Drawing.Point(819, 518);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 13);
            this.label3.TabIndex = 2029;
            this.label3.Text = "ngày gần nhất";
            // 
            // FrmThongKeCanhBaoTonHangNgay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1184, 576);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.nmrSoNgayTinhTon);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nmrGioiHanTon);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblTheoKho);
            this.Controls.Add(this.cmbKho);
            this.Controls.Add(this.gridControl);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.btnLoad);
            this.Name = "FrmThongKeCanhBaoTonHangNgay";
            this.Text = "Thống kê cảnh báo tồn hàng ngày";
            this.Load += new System.EventHandler(this.FrmThongKeCanhBaoTonHangNgay_Load);
            this.Controls.SetChildIndex(this.btnLoad, 0);
            this.Controls.SetChildIndex(this.btnPreview, 0);
            this.Controls.SetChildIndex(this.gridControl, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.cmbKho, 0);
            this.Controls.SetChildIndex(this.lblTheoKho, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.nmrGioiHanTon, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.nmrSoNgayTinhTon, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            ((System.ComponentModel.ISupportInitialize)(this.printableComponentLink.ImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vatTuHangHoaBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsThongKeNhapXuatTon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemLookUpEditDoiTuongNghiepVu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpEditTienTe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.detailBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrGioiHanTon.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nmrSoNgayTinhTon.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
