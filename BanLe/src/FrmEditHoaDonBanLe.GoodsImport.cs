/*
 * Runs the retail sales invoice editing form: numbering and duplicate checks for voucher numbers,
 * stock-on-hand hints for the selected warehouse and product, importing line items from an Excel
 * sheet, invoice-level discount spread across lines, card-payment toggling, customer shortcuts and
 * a hidden re-post routine. Many handlers read the warehouse, date and customer editors and write
 * into the grid's data table, `_GridDataSouce`, or into the dependent voucher's item table. They
 * then rely on `FillTongCong` to recompute totals. Behaviour changes with `_EditState`: most edits
 * apply only while creating or modifying, while a few write straight to the database once the
 * invoice is saved.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using GeneralLibs;
using Lists;
using Vouchers;
using BasicForms;
using CustomControls;
using BanHang;
using ListForms;
using Timers = System.Threading;
using System.Runtime.InteropServices;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe : FrmBase
    {
        #region Các thuộc tính khởi tạo của frmEdit trên Lists
        /// <summary>
        /// Delegate for notifying listeners that a voucher changed; it carries the affected
        /// `ChungTu`.
        /// </summary>
        public delegate void OnVoucherChanged(ChungTu chungTu);
        /// <summary>
        /// Parameterless delegate for asking the host to start a new voucher.
        /// </summary>
        public delegate void OnRequestAddNew();
        #endregion

        #region Các hàm liên quan đến sinh số chứng từ - dùng chung cho toàn bộ hệ thống
        /// <summary>
        /// Chỉ dùng cho trường hợp mặc định sinh từ cấu hình
        /// </summary>
        public string GenerateSoChungTuFromConfigInCauHinhKhac(Guid loaiChungTuID, bool tangTheoTungSoMay_ChiDungKhiChonFixTrongCode)
        {
            // Maps the configured numbering mode to the two flags passed to
            // `CommonLib.GetSoChungTuMacDinh`: per-machine gives (true, true), system-wide without
            // machine number gives (false, false), system-wide with machine number gives (true,
            // false), and the fixed-in-code mode passes the caller's flag for both.
            try
            {
                if (Config.CachSinhSoChungTu == CachSinhSoChungTu.FixTrongCode)
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode);
                }
                else if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoTungSoMay)
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, true, true);
                }
                else if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_KhongCoSoMay)
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, false, false);
                }
                else if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay)
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, true, false);
                }
                else
                {
                    // An unrecognised numbering mode yields an empty number rather than an
                    // exception.
                    return "";
                }
            }
            catch (SqlException ex)
            {
                // Database errors are rewrapped as `CustomException` with a readable message so
                // callers can show them. Any other error is swallowed and returns an empty string.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                return "";
            }
        }

        /// <summary>
        /// Hàm dùng chung tính năng sinh số chứng từ
        /// </summary>
        public string GenerateSoChungTuFromConfigInCauHinhKhac(Guid loaiChungTuID, string prefix, int noDigits, bool tangTheoTungSoMay_ChiDungKhiChonFixTrongCode)
        {
            // Same mode-to-flags mapping as the overload above, but the prefix and digit count are
            // forwarded so the caller controls the number format.
            try
            {
                if (Config.CachSinhSoChungTu == CachSinhSoChungTu.FixTrongCode)
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode);
                }
                else if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoTungSoMay)
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, true, true);
                }
                else if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_KhongCoSoMay)
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, false, false);
                }
                else if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay)
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, true, false);
                }
                else
                {
                    return "";
                }
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                return "";
            }
        }

        /// <summary>
        /// Returns true when another voucher in the configured financial year already uses this
        /// number once the machine-number part is removed. The voucher's own ID is excluded, so
        /// re-saving an existing voucher does not match itself.
        /// </summary>
        public bool CheckExistedSoChungTuKhongKemSoMayInDB(string soChungTu, Guid chungTuID)
        {
            SqlConnection con = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                con.Open();
                // Numbers that begin with a machine number are compared by their remaining part,
                // because the query matches against the `SoKhongKemSoMay` column.
                if (CommonLib.StartWithSoMay(soChungTu))
                {
                    soChungTu = CommonLib.CutSoMayWithOutSoChungTu(soChungTu);
                }
                SqlCommand cmd = con.CreateCommand();
                cmd.CommandText = "SELECT * FROM ChungTu WHERE DATEPART(yyyy, Ngay) = @NamTaiChinh AND SoKhongKemSoMay = @SoKhongKemSoMay AND ChungTuID <> @ChungTuID";
                cmd.Parameters.AddWithValue("@NamTaiChinh", Config.NamTaiChinh);
                // A null number is sent as DBNull; under SQL equality that matches no row, so the
                // method returns false.
                cmd.Parameters.AddWithValue("@SoKhongKemSoMay", (object)soChungTu ?? DBNull.Value);
                cmd.Parameters.AddWithValue("@ChungTuID", chungTuID);
                SqlDataReader reader = cmd.ExecuteReader();
                // Only the existence of one row matters; no column is read.
                if (reader.Read())
                    return true;
                else
                    return false;
            }
            finally
            {
                // The connection is closed on every path, including when the query throws, and the
                // exception still propagates to the caller.
                con.Close();
            }
        }

        private void FrmEditRelativeChungTu_ResolveConflictSoChungTu(string soChungTu, bool isChungTuGoc, bool showQuestion)
        {
        }
        #endregion

        #region Các hàm liên quan thông báo tồn kho
        /// <summary>
        /// Shows stock on hand for the chosen product only when a non-empty warehouse is selected.
        /// The stock lookup receives the warehouse, the voucher date, the form size and the label
        /// to fill.
        /// </summary>
        private void cmbMaHang_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            if (cmbKho.EditValue is Guid && (Guid)cmbKho.EditValue != Guid.Empty)
            {
                try
                {
                    // For a store whose upper-cased name contains one particular token, the stock
                    // hint is suppressed entirely.
                    if (Lists.DanhMucStore.CurrentStoreNameUpper().Contains("TORSARA"))
                        return;

                    // Any failure here is silently ignored, unlike the grid handlers below, which
                    // show and log the error.
                    TinhToanVaHienThiTonThread((Guid)cmbKho.EditValue, vatTuHangHoaID, dateNgay.DateTime, this.Width, this.Height, lblThongTinTonKho, 0);
                    
                    ((Control)lblThongTinTonKho).Visible = true;
                }
                catch (Exception ex)
                {

                }
            }
        }

        private void cmbMaHang_RequireHideThongTinTonKho(object sender)
        {
            ((Control)lblThongTinTonKho).Visible = false;
        }

        /// <summary>
        /// Grid-side counterpart of the product combo handler: same warehouse check and stock
        /// lookup, but without the store-name exclusion, and errors are shown and logged.
        /// </summary>
        private void customGridKhoanMuc_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            if (cmbKho.EditValue is Guid && (Guid)cmbKho.EditValue != Guid.Empty)
            {
                try
                {
                    TinhToanVaHienThiTonThread((Guid)cmbKho.EditValue, vatTuHangHoaID, dateNgay.DateTime, this.Width, this.Height, lblThongTinTonKho, 0);
                    ((Control)lblThongTinTonKho).Visible = true;
                }
                catch (Exception ex)
                {
                    FrmExceptionNotifier.ShowAndLog(ex);
                }
            }
        }

        private void customGridKhoanMuc_RequireHideThongTinTonKho(object sender)
        {
            ((Control)lblThongTinTonKho).Visible = false;
        }

        #region Tính toán và hiển thị tồn
        /// <summary>
        /// Computes stock synchronously and writes it into the given label. If either ID is empty,
        /// nothing happens and the label keeps its previous text.
        /// </summary>
        private void TinhToanVaHienThiTon(Guid khoID, Guid vatTuHangHoaID, LabelControl label)
        {
            if (khoID == Guid.Empty || vatTuHangHoaID == Guid.Empty)
                return;            

            // When creating a new invoice, the date editor is first reset to the server time, so
            // stock is measured up to the present moment rather than a stale date.
            if (_EditState == EditState.CreatingNew)
                dateNgay.EditValue = CommonLib.GetSystemDateTime();


            SqlConnection con = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                con.Open();

                SqlCommand cmd = con.CreateCommand();

                VatTuHangHoa vatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID(vatTuHangHoaID);
                // Stock is accumulated from the latest period closing up to one second before the
                // voucher date, so a transaction stamped at exactly that instant is excluded.
                TonKho tonKho = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(cmd, dateNgay.DateTime.AddSeconds(-1), khoID, vatTuHangHoaID);
                // The quantity is cast to int, which truncates: 12.7 units is shown as "Tồn kho:
                // 12".
                label.Text = string.Format(" Tồn kho: {0}", (int)tonKho.SoLuong);
                label.Visible = true;
            }
            catch (Exception ex)
            {

            }
            finally
            {
                con.Close();
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Before removing an unsaved line from the database, it writes a "Xóa" entry to the usage
        /// log describing the product code, cover price, quantity and voucher number. Because the
        /// log insert comes first, a failure while logging rethrows and the line is not deleted.
        /// </summary>
        private void customGridKhoanMuc_XoaKhoanMuc(object sender, DataRow row)
        {
            try
            {
                Guid vatTuHangHoaID = Guid.Empty;
                Guid KhoID = Guid.Empty;

                // A row without a product Guid leaves the ID empty, so the catalogue lookup below
                // finds no product and the fallback message is used.
                if (row["VatTuHangHoa1ID"] is Guid)
                    vatTuHangHoaID = (Guid)row["VatTuHangHoa1ID"];

                if (cmbKho.EditValue != null && cmbKho.EditValue is Guid && (Guid)cmbKho.EditValue != Guid.Empty)
                    KhoID = (Guid)cmbKho.EditValue;

                VatTuHangHoa vatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID(vatTuHangHoaID);
                string noidungSua = "";
                
                try
                {
                    if (vatTuHangHoa != null)
                    {
                        // A DBNull quantity is logged as 0. Otherwise `Convert.ToInt32` rounds the
                        // decimal to the nearest even integer, so 2.5 is logged as 2.
                        noidungSua = string.Format("Khoản mục HĐBL mà chưa lưu: {0}, Giá bán lẻ: {1} đ,SL: {2}, trong chứng từ {3}", vatTuHangHoa.Ma, vatTuHangHoa.GiaBia, row["Value1"] is DBNull ? 0 : Convert.ToInt32(row["Value1"]), txtSo.Text);
                    }
                    else
                    {
                        // Without a product, the line's own item ID and the loaded voucher's
                        // number identify what was removed.
                        noidungSua = string.Format("Khoản mục HĐBL mà chưa lưu: {0}, trong chứng từ {1}", row["KhoanMucChungTuID"], _ChungTu.So);
                    }
                    
                    NhatKySuDung.Insert2DB("Xóa", noidungSua);
                }
                catch (SqlException ex)
                {
                    throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                }
                catch (Exception ex)
                {
                    if (ex is CustomException)
                        throw ex;

                    throw new Exception(ex.Message);
                }
                // Deletion goes through the voucher's item list, which receives the grid row
                // itself.
                _ChungTu.DanhSachKhoanMuc.DeleteSingleKhoanMucFromDB(row);

            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        
        /// <summary>
        /// Tooltip request from the grid; it performs the same lookup and label update as the show
        /// handlers above.
        /// </summary>
        private void customGridKhoanMuc_RequireShowToolTipTonKho(object sender, Guid vatTuHangHoaID)
        {
            if (cmbKho.EditValue is Guid && (Guid)cmbKho.EditValue != Guid.Empty)
            {
                try
                {
                    TinhToanVaHienThiTonThread((Guid)cmbKho.EditValue, vatTuHangHoaID, dateNgay.DateTime, this.Width, this.Height, lblThongTinTonKho, 0);
                    ((Control)lblThongTinTonKho).Visible = true;
                }
                catch (Exception ex)
                {
                    FrmExceptionNotifier.ShowAndLog(ex);
                }
            }
        }

        /// <summary>
        /// Tooltip request from the product combo. Unlike the combo's show handler, it has no
        /// store-name exclusion.
        /// </summary>
        private void cmbMaHang_RequireShowToolTipTonKho(object sender, Guid vatTuHangHoaID)
        {
            if (cmbKho.EditValue is Guid && (Guid)cmbKho.EditValue != Guid.Empty)
            {
                try
                {
                    TinhToanVaHienThiTonThread((Guid)cmbKho.EditValue, vatTuHangHoaID, dateNgay.DateTime, this.Width, this.Height, lblThongTinTonKho, 0);
                    ((Control)lblThongTinTonKho).Visible = true;
                }
                catch (Exception ex)
                {
                    FrmExceptionNotifier.ShowAndLog(ex);
                }
            }
        }

        /// <summary>
        /// Reacts to a tax-rate change only on an unsaved invoice with a real tax rate selected. It
        /// walks every grid row while a progress window is shown.
        /// </summary>
        private void cmbThueSuat_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (_EditState == EditState.SavedInLedger || _EditState == EditState.Saved)
                    return;

                if (!(cmbThueSuat.EditValue is Guid) || (Guid)cmbThueSuat.EditValue == Guid.Empty)
                    return;

                FrmProgressBar.StartShowProgress("Đang tính lại thuế suất cho từng hàng hóa");
                foreach (DataRow rw in _GridDataSouce.Rows)
                {
                    // Each row's discount (Value8) is reparsed and written back. Assigning through
                    // the DataRow setter raises the table's column-change events even when the
                    // value is unchanged. An empty or DBNull discount makes
                    // `Convert.ToDecimal("")` throw, which stops the loop at that row and is only
                    // logged.
                    decimal chietKhau = Convert.ToDecimal(rw["Value8"].ToString());
                    rw["Value8"] = chietKhau;
                }

            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.Log(ex);
            }
            finally
            {
                // The progress window is closed on every path, including the early returns above.
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Builds the empty table that collects rows the Excel import could not apply, and that is
        /// later offered for export. One store, matched by name, gets an extra note column,
        /// matching the extra note cell the import reads for that store.
        /// </summary>
        private DataTable PreparingTable()
        {
            DataTable table = new DataTable();
            try
            {
                table.Columns.Add("Mã", typeof(string));
                table.Columns.Add("Số lượng", typeof(decimal));
                table.Columns.Add("Giá bán", typeof(decimal));
                table.Columns.Add("Chiết khấu", typeof(int));
                if (_Store.Ten.ToUpper().Contains("VALRAREL")) table.Columns.Add("Ghi chú", typeof(string));
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;

                throw new Exception(ex.Message);
            }
            return table;
        }

        #region Đọc hàng từ excel
        /// <summary>
        /// Imports line items from the active sheet of a chosen Excel file into the first dependent
        /// voucher's item table. It requires a customer first so that remembered prices can be
        /// saved with the invoice.
        /// </summary>
        private void btnCreateHangHoaAndReadFromExcelFile_Click(object sender, EventArgs e)
        {
            object khachHangID = cmbDoiTuong.EditValue;
            if (!(khachHangID is Guid) || (Guid)khachHangID == Guid.Empty)
            {
                FrmWarning.Show("Thông báo", "Cần nhập thông tin khách hàng trước khi nhập hàng để có thể lưu được nhớ giá");
                return;
            }
            bool existedError = false;
            DataTable table = this.PreparingTable();
            // The Excel application is kept outside the try so the finally block can quit it
            // whatever happens.
            Microsoft.Office.Interop.Excel.ApplicationClass app = null;

            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "Excel file|*.xlsx;*.xls";
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    FrmProgressBar.StartShowProgress();
                    string fileName = openFileDialog.FileName;
                    //Đọc file excel
                    app = new Microsoft.Office.Interop.Excel.ApplicationClass();
                    // The workbook is opened read-only (third argument true), so the source file
                    // is never modified.
                    Microsoft.Office.Interop.Excel.Workbook wb = app.Workbooks.Open(fileName, 0, true, 5, "", "", true, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0);
                    Microsoft.Office.Interop.Excel.Worksheet ws = (Microsoft.Office.Interop.Excel.Worksheet)wb.ActiveSheet;
                    Microsoft.Office.Interop.Excel.Range rng = ws.UsedRange;
                    // Sheets with fewer than four used columns are skipped without a message; the
                    // workbook is still closed and totals refreshed.
                    if (rng.Columns.Count >= 4)
                    {
                        Hashtable referenceHT = new Hashtable();
                        // These three nullable flags stay null until the first duplicate product
                        // is met. After that, the user's single choice applies to every later
                        // duplicate in the file.
                        bool? overwriteToAllRestRow = null;
                        bool? accumulateToAllRestRow = null;
                        bool? ignoreAlltoRestRow = null;
                        // Row 1 is treated as a header. The columns read are: 2 code, 3 quantity,
                        // 4 price, 5 discount and 6 note.
                        for (int i = 2; i <= rng.Rows.Count; i++)
                        {
                            try
                            {
                                string Ma = "";
                                decimal SL = 0, donGia = 0;
                                string ghiChu = "";
                                decimal chietKhau = 0;
                                VatTuHangHoa vatTuHangHoa = null;
                                // Each cell is read in its own try, so an empty or non-numeric
                                // cell just leaves its default (empty string or 0) instead of
                                // rejecting the row.
                                try
                                {
                                    Ma = ((rng.Cells[i, 2] as Microsoft.Office.Interop.Excel.Range).Text).ToString().Trim();
                                }
                                catch (Exception ex)
                                {

                                }
                                try
                                {
                                    SL = Convert.ToDecimal(((rng.Cells[i, 3] as Microsoft.Office.Interop.Excel.Range).Value2).ToString().Trim());
                                }
                                catch (Exception ex) { }
                                try
                                {
                                    donGia = decimal.Parse(((rng.Cells[i, 4] as Microsoft.Office.Interop.Excel.Range).Value2).ToString().Trim());
                                }
                                catch (Exception ex) { }
                                try
                                {
                                    chietKhau = decimal.Parse(((rng.Cells[i, 5] as Microsoft.Office.Interop.Excel.Range).Value2).ToString().Trim());
                                }
                                catch (Exception ex) { }
                                try
                                {
                                    ghiChu = ((rng.Cells[i, 6] as Microsoft.Office.Interop.Excel.Range).Value2).ToString();
                                }
                                catch (Exception ex) { }

                                // A row with no code but a non-zero quantity and price is reported
                                // and skipped. The number shown is the sheet row minus two, so
                                // sheet row 5 is reported as 3.
                                if (Ma == "" && SL != 0 && donGia != 0)
                                {
                                    MessageBox.Show(string.Format("Mã hàng ở dòng số {0} không hợp lệ", i - 2));
                                    continue;
                                }

                                vatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", Ma);

                                // Lines are added to the first dependent voucher's items rather
                                // than to the invoice itself.
                                ChungTu chungTuGoc = _ChungTu.DanhSachChungTuPhuThuoc.GetFirstRow();

                                if (Ma != "" && vatTuHangHoa != null)
                                {
                                    // Duplicates are detected by product ID among lines already in
                                    // that voucher, including lines added earlier from this same
                                    // file.
                                    DataRow[] rows = chungTuGoc.DanhSachKhoanMuc.DataTable.Select(string.Format("VatTuHangHoa1ID = '{0}'", vatTuHangHoa.ID));
                                    if (rows.Length == 0)
                                    {
                                        DataRow newRow = chungTuGoc.DanhSachKhoanMuc.DataTable.NewRow();
                                        newRow["VatTuHangHoa1ID"] = vatTuHangHoa.ID;
                                        // A new line takes its price from the catalogue cover
                                        // price; the file's price column is used only in the
                                        // rejected-rows table.
                                        newRow["Value12"] = vatTuHangHoa.GiaBia;
                                        newRow["Value1"] = SL;
                                        newRow["Value8"] = chietKhau;
                                        if (_Store.Ten.ToUpper().Contains("VALRAREL")) newRow["Text1"] = ghiChu;

                                        chungTuGoc.DanhSachKhoanMuc.DataTable.Rows.Add(newRow);
                                    }
                                    else
                                    {
                                        //Ghi đè hay cộng dồn hay bỏ qua??
                                        MessageBoxManager.Abort = "Ghi đè";
                                        // The standard Abort/Retry/Ignore buttons are relabelled
                                        // as overwrite, accumulate and skip before the question is
                                        // shown.
                                        MessageBoxManager.Retry = "Cộng dồn";
                                        MessageBoxManager.Ignore = "Bỏ qua";
                                        MessageBoxManager.Register();
                                        if (!overwriteToAllRestRow.HasValue && !accumulateToAllRestRow.HasValue && !ignoreAlltoRestRow.HasValue)
                                        {
                                            switch (MessageBox.Show(string.Format("File chứa hàng '{0}' đã có trong hóa đơn.\nBạn có muốn ghi đè dữ liệu từ excel vào không?", vatTuHangHoa.Ma),
                                         "Tùy chọn", MessageBoxButtons.AbortRetryIgnore))
                                            {
                                                // Abort maps to overwrite for all remaining
                                                // duplicates.
                                                case DialogResult.Abort:
                                                    overwriteToAllRestRow = true;
                                                    accumulateToAllRestRow = false;
                                                    ignoreAlltoRestRow = false;
                                                    break;
                                                // Retry maps to accumulate for all remaining
                                                // duplicates.
                                                case DialogResult.Retry:
                                                    overwriteToAllRestRow = false;
                                                    accumulateToAllRestRow = true;
                                                    ignoreAlltoRestRow = false;
                                                    break;
                                                // Ignore, or any other way of closing the dialog,
                                                // maps to skipping all remaining duplicates.
                                                default:
                                                    overwriteToAllRestRow = false;
                                                    accumulateToAllRestRow = false;
                                                    ignoreAlltoRestRow = true;
                                                    break;

                                            }
                                        }

                                        // Overwrite replaces the existing line's quantity and
                                        // discount with the file's values and resets its price to
                                        // the cover price.
                                        if (overwriteToAllRestRow != null && overwriteToAllRestRow == true)
                                        {
                                            rows[0]["VatTuHangHoa1ID"] = vatTuHangHoa.ID;
                                            rows[0]["Value12"] = vatTuHangHoa.GiaBia;
                                            rows[0]["Value1"] = SL;
                                            rows[0]["Value8"] = chietKhau;
                                            if (_Store.Ten.ToUpper().Contains("VALRAREL")) rows[0]["Text1"] = ghiChu;
                                        }
                                        else if (accumulateToAllRestRow != null && accumulateToAllRestRow == true)
                                        {
                                            rows[0]["VatTuHangHoa1ID"] = vatTuHangHoa.ID;
                                            rows[0]["Value12"] = vatTuHangHoa.GiaBia;
                                            // Accumulate adds to the existing quantity when it is
                                            // a decimal, so 3 in the invoice plus 2 from the file
                                            // gives 5. A DBNull quantity is replaced by the file's
                                            // value.
                                            if (rows[0]["Value1"] is decimal) rows[0]["Value1"] = (decimal)rows[0]["Value1"] + SL;
                                            else rows[0]["Value1"] = SL;
                                            
                                            rows[0]["Value8"] = chietKhau;
                                            if (_Store.Ten.ToUpper().Contains("VALRAREL")) rows[0]["Text1"] = ghiChu;
                                        }
                                        else
                                        {
                                            // A skipped duplicate counts as a failed row and is
                                            // copied into the rejected table for optional export.
                                            existedError = true;
                                            DataRow otherRow = table.NewRow();
                                            if (Ma != "")
                                            {
                                                otherRow["Mã"] = Ma;
                                                otherRow["Số lượng"] = SL;
                                                otherRow["Giá bán"] = donGia;
                                                otherRow["Chiết khấu"] = chietKhau;
                                                if (_Store.Ten.ToUpper().Contains("VALRAREL")) otherRow["Ghi chú"] = ghiChu;

                                                table.Rows.Add(otherRow);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Codes that are not found in the catalogue are rejected; each
                                    // is kept once, so the same code appearing twice in the file
                                    // does not abort the import.
                                    if (Ma != "")
                                    {
                                        // A code missing from the catalogue is recorded as a
                                        // failed row with the values read from the sheet.
                                        existedError = true;
                                        DataRow otherRow = table.NewRow();
                                        otherRow["Mã"] = Ma;
                                        otherRow["Số lượng"] = SL;
                                        otherRow["Giá bán"] = donGia;
                                        otherRow["Chiết khấu"] = chietKhau;
                                        if (_Store.Ten.ToUpper().Contains("VALRAREL")) otherRow["Ghi chú"] = ghiChu;
                                        table.Rows.Add(otherRow);
                                    }

                                    // Blank codes reach this branch too but add nothing, so fully
                                    // empty sheet rows are passed over silently.
                                    if (Ma != "")
                                        referenceHT[Ma] = null;
                                }
                            }
                            catch (SqlException ex)
                            {
                                // A database error is rewrapped. Any other per-row error is
                                // rethrown as a new exception, which ends the whole loop and
                                // reaches the outer handler, so later rows are not imported.
                                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                            }
                            catch (Exception ex)
                            {
                                if (ex is CustomException)
                                    throw ex;

                                throw new Exception(ex.Message);
                            }
                        }
                    }
                    // The workbook is closed without saving, and totals are recomputed once for
                    // all imported lines.
                    wb.Close(false, fileName, true);
                    FillTongCong();

                    FrmProgressBar.FinishShowProgress();
                    // The export offer appears only after the progress window is closed, and only
                    // if at least one row failed.
                    if (existedError)
                    {
                        if (MessageBox.Show("Bạn có muốn đưa ra excel những hàng không nhập thành công?", "Thống báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            ExportToExcel.ExportDataToExcel("Danh sách hàng không nhập thành công", table);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
                // Excel is quit on every path, which also closes the workbook after an error.
                if (app != null) app.Quit();
            }
        }
        #endregion
        /// <summary>
        /// While creating or modifying the invoice, ticking card payment sets the amount the
        /// customer paid to the invoice total, and unticking resets it to 0.
        /// </summary>
        private void chkThanhToanQuaThe_CheckedChanged(object sender, EventArgs e)
        {
            if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
            {
                if (chkThanhToanQuaThe.Checked)
                    txtSoTienKhachDua.EditValue = txtTongSoTien.EditValue;
                else
                {
                    txtSoTienKhachDua.EditValue = 0;
                }
            }

            // On a saved invoice, the flag is stored in `TrueFalse1` and written to the database
            // immediately. On other states, such as posted to the ledger, nothing is written.
            if (_EditState == EditState.Saved)
            {
                _ChungTu.TrueFalse1 = chkThanhToanQuaThe.Checked;
                _ChungTu.Update2DB();
            }
        }

        #region thêm khách hàng
        /// <summary>
        /// Ctrl+click opens the loyalty-customer list. A plain click opens an empty customer editor
        /// and, if it returns OK, selects the new customer in the customer combo.
        /// </summary>
        private void btnThemKhachHang_Click(object sender, EventArgs e)
        {
            try
            {
                if (Control.ModifierKeys == Keys.Control)
                {
                    FrmDanhMucKhachHangThanThiet frm = new FrmDanhMucKhachHangThanThiet();
                    frm.ShowDialog();
                }
                else
                {
                    FrmEditKhachHangThanThiet frm = new FrmEditKhachHangThanThiet(null);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        DoiTuongNghiepVu doituong = (DoiTuongNghiepVu)frm.DoiTuong;
                        cmbDoiTuong.EditValue = doituong.ID;
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.Log(ex);
            }
        }
        #endregion

        #region Nhận hàng trả lại
        /// <summary>
        /// Opens a new sales-return voucher of type "HangBanTraLai" as a separate, non-modal
        /// window.
        /// </summary>
        private void btnNhanTraLai_Click(object sender, EventArgs e)
        {
            try
            {
                Form frm = null;
                frm = new FrmEditHangBanTraLaiBanLe(ChungTu.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("HangBanTraLai").ID));
                if (frm != null)
                {
                    frm.Show();
                    frm.BringToFront();
                    Application.OpenForms[frm.Name].Focus();
                    // If the new window did not receive focus, this form is sent back and the
                    // return window is brought forward and focused again.
                    if (!frm.Focused)
                    {
                        SendToBack();
                        frm.BringToFront();
                        frm.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.Log(ex);
            }
        }
        #endregion

        /// <summary>
        /// Looks up the selected customer among customers and, for anyone other than the walk-in
        /// customer "Khách lẻ", reads that customer's sales total.
        /// </summary>
        private void cmbDoiTuong_EditValueChanged_1(object sender, EventArgs e)
        {
            try
            {
                if (!(cmbDoiTuong.EditValue is Guid) || (Guid)cmbDoiTuong.EditValue == Guid.Empty)
                    return;

                DoiTuongNghiepVu doiTuong = DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().GetByID((Guid)cmbDoiTuong.EditValue);

                if (doiTuong != null)
                {

                    if (doiTuong.Ten.Trim() != "Khách lẻ")
                    {
                        decimal doanhSo = DanhMucDoiTuongNghiepVu.GetDoanhSoByID(doiTuong.ID);
                        string nhapdoanhsotheocho = string.Format("{0:### ### ### ### ###}", doanhSo);
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.Log(ex);
            }
        }
        #region Chietkhau
        /// <summary>
        /// Converts the typed invoice-level discount amount into a percentage of the total cover
        /// price and writes it into every line's discount (Value8). For example, 50,000 off a
        /// 200,000 total gives 25. Stores whose upper-cased name contains one particular token skip
        /// this entirely.
        /// </summary>
        private void txtTongChietKhau_KeyUp(object sender, KeyEventArgs e)
        {

            if (_TenStoreUpper.Contains("NINHBINH"))
            {
                return;
            }
            try
            {
                // The flag is held while every row changes and cleared in finally before one
                // `FillTongCong` call, so totals are recomputed once after all rows are updated.
                _PreventFillTongCong = true;
                decimal ti_le_chiet_khau = 0;
                decimal chietKhauTu = 0;
                decimal chietKhauDen = 0;
                decimal tongCong = 0;
                if (txtTongChietKhau.EditValue != null && txtTongChietKhau.EditValue.ToString().Trim() != "")
                    chietKhauTu = Convert.ToDecimal(txtTongChietKhau.EditValue.ToString().Trim());
                if (txtTongGiaBia.EditValue != null && txtTongGiaBia.EditValue.ToString().Trim() != "")
                    chietKhauDen = Convert.ToDecimal(txtTongGiaBia.EditValue.ToString().Trim());
                if (txtTongSoTien.EditValue != null && txtTongSoTien.EditValue.ToString().Trim() != "")
                    tongCong = Convert.ToDecimal(txtTongSoTien.EditValue.ToString().Trim());
                
                // With a zero or empty cover-price total no division is done and the lines keep
                // their discounts, but totals are still refreshed in finally.
                if (chietKhauDen != 0)
                {
                    //% gia tri 
                    ti_le_chiet_khau = chietKhauTu * 100 / chietKhauDen;
                    //// cai nay de chiet khau dung vao danh sach khoan muc
                    foreach (DataRow row in _GridDataSouce.Rows)
                    {
                        row["Value8"] = ti_le_chiet_khau;
                    }

                }

            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                _PreventFillTongCong = false;
                FillTongCong();
            }
        }
        #endregion

        #region Ghi số lại chứng từ
        /// <summary>
        /// Re-saves a voucher. When given a form, it drives that form's own edit-then-save handlers
        /// while it is invisible. Without a form, it reloads this form's voucher items and
        /// dependent vouchers and re-posts its journal entries on the caller's command.
        /// </summary>
        public void GhiSoLaiChungTu(FrmEditHoaDonBanLe frm, SqlCommand cmd)
        {
            FrmProgressBar.StartShowProgress();
            try
            {
                if (frm != null)
                {
                    // The form is shrunk to zero size, moved off-screen and kept out of the
                    // taskbar, then shown so its load logic runs before being hidden.
                    frm.FormBorderStyle = FormBorderStyle.None;
                    frm.WindowState = FormWindowState.Normal;
                    frm.ShowInTaskbar = false;
                    frm.Width = 0;
                    frm.Height = 0;
                    frm.Location = new Point(-10000, -10000);
                    frm.Show();                    
                    frm.Visible = false;
                    
                    try
                    {
                        // Edit must come before save, because the save handler runs on a form in
                        // edit mode. A failure is shown in a timed message box and the form is
                        // still closed.
                        frm.btnEdit_Click(null, null);
                        frm.btnSave_Click(null, null);
                    }
                    catch (Exception ex)
                    {
                        MessageBoxEx.Show(ex.Message, 4000u);
                    }

                    frm.Close();
                    
                }
                else
                {
                    // The order matters: items and dependent vouchers are loaded before the
                    // journal entries are built from them.
                    _ChungTu.LoadKhoanMuc(cmd);
                    _ChungTu.LoadDanhSachChungTuPhuThuoc(cmd);
                    _ChungTu.DinhKhoanButToan(cmd);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                con.Close();
                FrmProgressBar.FinishShowProgress();
            }
        }
        #endregion

        #region in hoa don
        private void btnInA4_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region Tim khach hang
        /// <summary>
        /// The customer combo value is expected as text of the form "name|phone". The part after
        /// the first '|' is trimmed into the phone box, so "A|123" sets "123".
        /// </summary>
        private void cmbTenKH_EditValueChanged(object sender, EventArgs e)
        {

            try
            {
                if (cmbTenKH.Text.Trim() == "")
                    return;

                string text = CommonLib.ConvertToString(cmbTenKH.EditValue);
                string[] lines = text.Split(new char[] { '|' });
                string dienthoai = "";
                try
                {
                    // A value without '|' makes the index fail, which is swallowed; the phone box
                    // is then cleared to an empty string.
                    dienthoai = lines[1].Trim();
                }
                catch (Exception ex)
                {

                }
                txtSDT.EditValue = dienthoai;

            }
            catch (Exception ex)
            {

            }
        }

        #endregion

        /// <summary>
        /// Rebinds the customer-name combo's data source, for example to pick up customers added
        /// elsewhere.
        /// </summary>
        private void btnReloadKH_Click(object sender, EventArgs e)
        {
            SetDatasourceToCmbTenKH();
        }


        /// <summary>
        /// Delegate type matching a parameterless reload routine such as `cp`.
        /// </summary>
        private delegate void dlReloadDanhMuc();
        /// <summary>
        /// Reloads the whole product catalogue singleton from the database, so later code lookups,
        /// such as those in the Excel import, see newly added products.
        /// </summary>
        private static void cp()
        {
            DanhMucVatTuHangHoa.Instance.LoadFromDB();
         
        }



    }
}
