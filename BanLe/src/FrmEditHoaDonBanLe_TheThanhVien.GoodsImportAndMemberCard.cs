/*
 * Extends the retail sales invoice form with four jobs: importing goods from a spreadsheet,
 * showing stock and promotion hints in the item search, payment and discount helpers, and member
 * card lookup. The spreadsheet import writes rows into the item table of the invoice's first
 * dependent voucher. It asks once whether repeated items should be overwritten, added up or
 * skipped, and keeps that choice for the rest of the file. Rows it cannot take are collected in
 * the table built by PreparingTable, and FillTongCong then refreshes the totals. Member card
 * lookup reads the card from a separate database and gets sales and a money-per-point rate from a
 * web service; the sales, points and reward amount it stores are later used by chkTruDiemTichLuy
 * and txtTienTruThuong to work out change due. Barcode entry in the card textbox is timed from the
 * first to the thirteenth character, and the lookup runs on Enter only when that timing check
 * passes.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GeneralLibs;
using Lists;
using DevExpress.XtraGrid.Columns;
using BasicForms;
using Vouchers;
using CustomControls;
using System.IO;
using ListForms;
using System.Drawing;
using KhuyenMai;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Data;
using System.ServiceModel;
using Microsoft.Office.Interop.Excel;
using BanHang;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_TheThanhVien : FrmBase
    {
        #region--Hiển thị tồn kho

        /// <summary>
        /// Shows stock and promotion discount for the item picked in the search box. This only
        /// happens when the uppercased name of the configured store contains one of four fixed
        /// substrings; for any other store this handler does nothing.
        /// </summary>
        void cmbTimKiemHangHoa_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            Lists.Store CuaHang= DanhMucStore.Instance.GetByStoreID(Config.StoreID);
            // The name is uppercased, so the substrings below match whatever case the stored name
            // uses.
            string Daily = CuaHang.Ten.ToUpper();
            if (Daily.Contains("MIREVEX")||Daily.Contains("VINH")||Daily.Contains("TALLATO")||Daily.Contains("NORRILOR"))                
            {
                // A chosen warehouse is required because stock is computed per warehouse; with
                // none, or Guid.Empty, the label is left as it was.
                if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty) return;
                try
                {
                    // Writes the stock text into the search label first; the promotion text below
                    // is appended to that same label, so this call must come first.
                    TinhToanVaHienThiTon((Guid)cmbKho.EditValue, vatTuHangHoaID, lblThongTinTonKhoTimKiem);

                    // thông tin chiết khấu khuyến mại
                    string info = " | CK Khuyến mại: ";
                    // The promotion is looked at only when the selected customer is registered as
                    // a target of the active program; otherwise info keeps its prefix and nothing
                    // is appended.
                    DoiTuongKhuyenMai doituongkm = null;
                    if (_ActiveChuongTrinhKhuyenMai != null && cmbDoiTuong.EditValue is Guid)
                        doituongkm = DanhMucDoiTuongKhuyenMai.Instance.GetByIDs(_ActiveChuongTrinhKhuyenMai.ID, (Guid)cmbDoiTuong.EditValue);

                    if (doituongkm != null)
                    {
                        // kiểu là khuyến mại theo thời gian
                        if (_ActiveChuongTrinhKhuyenMai != null && _ActiveChuongTrinhKhuyenMai.KieuKhuyenMai == 0)
                        {
                            // Time-based programs (KieuKhuyenMai 0) store one percentage per item;
                            // a value of 7.5 is cut to "7%" by the int cast.
                            ChiTietKhuyenMaiTheoThoiGian chitietKM = DanhMucChiTietKhuyenMaiTheoThoiGian.Instance.GetByKey(_ActiveChuongTrinhKhuyenMai.ID, vatTuHangHoaID);
                            if (chitietKM != null)
                                info += ((int)chitietKM.ChietKhauKhuyenMai).ToString() + "%";
                        }

                        // khuyến mại theo tổng tiền tích lũy
                        else if (_ActiveChuongTrinhKhuyenMai != null && _ActiveChuongTrinhKhuyenMai.KieuKhuyenMai == 1)
                        {
                            if (cmbDoiTuong.EditValue is Guid)
                            {
                                if (doituongkm != null)
                                {
                                    decimal chietkhau = 0;
                                    decimal tongtien = 0;

                                    // tính tổng tiền tích lũy của khách hàng
                                    tongtien = DanhMucChiTietKhuyenMaiTheoTongTienTichLuy.Instance.CalculateTongTienTichLuyTheoKhachHang((Guid)cmbDoiTuong.EditValue, _ActiveChuongTrinhKhuyenMai.NgayBatDauTinhTongTien, _ActiveChuongTrinhKhuyenMai.NgayKetThucTinhTongTien);

                                    // tìm mức chiết khấu theo tổng tiền tích lũy
                                    foreach (ChiTietKhuyenMaiTheoTongTienTichLuy item in DanhMucChiTietKhuyenMaiTheoTongTienTichLuy.Filter(string.Format("ChuongTrinhKhuyenMaiID = '{0}'", _ActiveChuongTrinhKhuyenMai.ID)))
                                    {
                                        // Tiers are half-open ranges [TongTienTu, TongTienDen),
                                        // and the first matching tier wins. Example: with tiers
                                        // 0–2,000,000 at 5 and 2,000,000–5,000,000 at 10, a total
                                        // of exactly 2,000,000 falls in the second tier and gives
                                        // 10.
                                        if (item.TongTienTu <= tongtien && tongtien < item.TongTienDen)
                                        {
                                            if (item != null) chietkhau = item.ChietKhauKhuyenMai;
                                            break;
                                        }
                                    }

                                    // chietkhau starts at 0, so when no tier matches, the label
                                    // still shows "0%" unless a tier carries a negative value.
                                    if (chietkhau >= 0)
                                        info += ((int)chietkhau).ToString() + "%";
                                }
                            }
                        }
                    }

                    // Comparing with the initial prefix tells whether any percentage was added;
                    // only then is the label extended.
                    if (info != " | CK Khuyến mại: ") lblThongTinTonKhoTimKiem.Text += info;
                }
                catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
            }
        }

        #endregion

        /// <summary>
        /// Builds the empty table that collects spreadsheet rows that could not be imported. It has
        /// the same fields the import reads, so it can be exported back to Excel for correction.
        /// </summary>
        private System.Data.DataTable PreparingTable()
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            try
            {
                dt.Columns.Add("Mã", typeof(string));
                dt.Columns.Add("Số lượng", typeof(decimal));
                dt.Columns.Add("Giá bán", typeof(decimal));
                dt.Columns.Add("Chiết khấu", typeof(int));
                // The note column exists only for stores whose name contains VALRAREL. It matches
                // the note column written during import.
                if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                    dt.Columns.Add("Ghi chú", typeof(string));
            }
            catch (System.Data.SqlClient.SqlException ex) { throw new CustomException(CustomException.GetSqlExceptionMessage(ex)); }
            catch (Exception ex)
            {
                // A CustomException passes through unchanged; any other error is rewrapped as a
                // plain Exception carrying only its message.
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }

            return dt;
        }

        /// <summary>
        /// Imports goods from an Excel file into the current invoice. According to the warning
        /// below, a customer must be chosen first so that remembered prices can be saved.
        /// </summary>
        private void btnCreateHangHoaAndReadFromExcelFile_Click(object sender, EventArgs e)
        {
            if (!(cmbDoiTuong.EditValue is Guid) || (Guid)cmbDoiTuong.EditValue == Guid.Empty)
            {
                FrmWarning.Show("Thông báo", "Cần nhập thông tin khách hàng trước khi nhập hàng để có thể lưu được nhớ giá");
                return;
            }

            bool HasDataError = false;
            // Rows that fail to import go into this table; HasDataError records that it holds at
            // least one row worth offering for export.
            System.Data.DataTable DataToExportExcel = PreparingTable();
            Microsoft.Office.Interop.Excel.ApplicationClass app = null;
            Workbook Workbook = null;

            try
            {
                OpenFileDialog ofdlg = new OpenFileDialog();
                ofdlg.Filter = "Excel file|*.xlsx;*.xls";
                if (ofdlg.ShowDialog() == DialogResult.OK)
                {
                    FrmProgressBar.StartShowProgress();

                    string _fileName = ofdlg.FileName;
                    app = new Microsoft.Office.Interop.Excel.ApplicationClass();
                    // The third argument opens the workbook read-only, so the source file is not
                    // changed.
                    Workbook = app.Workbooks.Open(_fileName, 0, true, 5, "", "", true, XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0);
                    Worksheet Worksheet = (Worksheet)Workbook.ActiveSheet;
                    Range range = Worksheet.UsedRange;

                    // A sheet with fewer than four used columns is skipped entirely, but the
                    // workbook is still closed and totals are still refreshed below.
                    if (range.Columns.Count >= 4)
                    {
                        Hashtable DSMaVTHH = new Hashtable();
                        // These three flags hold the user's choice for an item already on the
                        // invoice. All stay null until the first such item; after that exactly one
                        // is true and the question is not asked again.
                        bool? chophepghedulieu = null, congdongdulieu = null, boquagoidulieu = null;

                        // Row 1 is treated as a header, so data starts at row 2: code in column 2,
                        // quantity in 3, price in 4, discount in 5 and note in 6. Column 1 is not
                        // read.
                        for (int r = 2; r <= range.Rows.Count; r++)
                        {
                            try
                            {
                                string Ma = "";
                                decimal Soluong = 0;
                                decimal Gia = 0;
                                string Ghichu = "";
                                decimal ChietKhau = 0;
                                Lists.VatTuHangHoa vthh = null;

                                // Each cell is read in its own try, so an empty or unparsable cell
                                // leaves its default (empty text or 0) instead of stopping the
                                // row.
                                try { Ma = (((Microsoft.Office.Interop.Excel.Range)range.Cells[r, 2]).Text.ToString().Trim()); }
                                catch (Exception ex) { }

                                try { Soluong = Convert.ToDecimal(((Microsoft.Office.Interop.Excel.Range)range.Cells[r, 3]).Value2.ToString().Trim()); }
                                catch (Exception ex) { }

                                try { Gia = decimal.Parse(((Microsoft.Office.Interop.Excel.Range)range.Cells[r, 4]).Value2.ToString().Trim()); }
                                catch (Exception ex) { }

                                try { ChietKhau = decimal.Parse(((Microsoft.Office.Interop.Excel.Range)range.Cells[r, 5]).Value2.ToString().Trim()); }
                                catch (Exception ex) { }

                                try { Ghichu = (((Microsoft.Office.Interop.Excel.Range)range.Cells[r, 6]).Value2.ToString()); }
                                catch (Exception ex) { }

                                // A row with no code but with a quantity and price is reported and
                                // skipped. A row with no code and a zero quantity or price is
                                // neither imported nor listed as a failure, because both branches
                                // below need a non-empty code.
                                if (Ma == "" && Soluong != 0 && Gia != 0)
                                {
                                    // The number shown is r - 2, so spreadsheet row 5 is reported
                                    // as 3.
                                    System.Windows.Forms.MessageBox.Show(string.Format("Mã hàng ở dòng số {0} không hợp lệ", r - 2));
                                    continue;
                                }
                                    vthh = Lists.DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", Ma);
                                    // Items are written to the item table of the first dependent
                                    // voucher of the current invoice, not to the invoice itself.
                                    Vouchers.ChungTu cthd = _ChungTu.DanhSachChungTuPhuThuoc.GetFirstRow();
                                    if (Ma != "" && vthh != null)
                                    {
                                        // Looks for an existing line for this item, so the import
                                        // adds at most one line per item.
                                        System.Data.DataRow[] rows = cthd.DanhSachKhoanMuc.DataTable.Select(string.Format("VatTuHangHoa1ID = '{0}'", vthh.ID));
                                        if (rows.Length == 0)
                                        {
                                            // A new line takes its list price from the item
                                            // catalogue (GiaBia) into Value12; the price read from
                                            // the file is kept only for the failure table.
                                            System.Data.DataRow row = cthd.DanhSachKhoanMuc.DataTable.NewRow();
                                            row["VatTuHangHoa1ID"] = vthh.ID;
                                            row["Value12"] = vthh.GiaBia;
                                            row["Value1"] = Soluong;
                                            row["Value8"] = ChietKhau;
                                            if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                                row["Text1"] = Ghichu;
                                            cthd.DanhSachKhoanMuc.DataTable.Rows.Add(row);
                                        }
                                        else
                                        {
                                            // set button text
                                            MessageBoxManager.Abort = "Ghi đè";
                                            MessageBoxManager.Retry = "Cộng dồn";
                                            MessageBoxManager.Ignore = "Bỏ qua";
                                            // Changes the captions of the standard Abort, Retry
                                            // and Ignore buttons to overwrite, add up and skip for
                                            // the question below.
                                            MessageBoxManager.Register();

                                            // The question is asked only for the first repeated
                                            // item; its answer applies to every later repeated
                                            // item in the same file.
                                            if (chophepghedulieu == null && congdongdulieu == null && boquagoidulieu == null)
                                            {
                                                // Configured Abort, Retry, and Ignore buttons
                                                // Explicitly configured msg text, caption, and 3 buttons.
                                                switch (System.Windows.Forms.MessageBox.Show(string.Format("File chứa hàng '{0}' đã có trong hóa đơn.\nBạn có muốn ghi đè dữ liệu từ excel vào không?", vthh.Ma), "Tùy chọn", MessageBoxButtons.AbortRetryIgnore))
                                                {
                                                    case DialogResult.Abort:
                                                        chophepghedulieu = true;
                                                        congdongdulieu = false;
                                                        boquagoidulieu = false;
                                                        break;

                                                    case DialogResult.Retry:
                                                        chophepghedulieu = false;
                                                        congdongdulieu = true;
                                                        boquagoidulieu = false;
                                                        break;

                                                    // Ignore, or closing the dialog any other way, means
                                                    // skip.
                                                    default:
                                                        chophepghedulieu = false;
                                                        congdongdulieu = false;
                                                        boquagoidulieu = true;
                                                        break;
                                                }
                                            }

                                            // Overwrite replaces the quantity, the discount and,
                                            // for stores using the note column, the note with the
                                            // file's values.
                                            if (chophepghedulieu == true)
                                            {
                                                rows[0]["VatTuHangHoa1ID"] = vthh.ID;
                                                rows[0]["Value12"] = vthh.GiaBia;
                                                rows[0]["Value1"] = Soluong;
                                                rows[0]["Value8"] = ChietKhau;
                                                if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                                    rows[0]["Text1"] = Ghichu;
                                            }
                                            else if (congdongdulieu == true)
                                            {
                                                rows[0]["VatTuHangHoa1ID"] = vthh.ID;
                                                rows[0]["Value12"] = vthh.GiaBia;
                                                // Adding up sums quantities only when the existing
                                                // value is a decimal: 3 on the invoice plus 2 in the
                                                // file gives 5. A DBNull quantity is replaced by the
                                                // file quantity, and the discount is still
                                                // overwritten.
                                                if (rows[0]["Value1"] is decimal)
                                                    rows[0]["Value1"] = ((decimal)rows[0]["Value1"] + Soluong);
                                                else
                                                    rows[0]["Value1"] = Soluong;
                                                rows[0]["Value8"] = ChietKhau;
                                                if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                                    rows[0]["Text1"] = Ghichu;
                                            }
                                            else
                                            {
                                                // Skipped repeated items are recorded as failures so
                                                // they appear in the optional export.
                                                HasDataError = true;
                                                System.Data.DataRow row = DataToExportExcel.NewRow();
                                                if (Ma != "")
                                                {
                                                    row["Mã"] = Ma;
                                                    row["Số lượng"] = Soluong;
                                                    row["Giá bán"] = Gia;
                                                    row["Chiết khấu"] = ChietKhau;
                                                    if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                                        row["Ghi chú"] = Ghichu;
                                                    DataToExportExcel.Rows.Add(row);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Codes not found in the catalogue are recorded as
                                        // failures; rows with an empty code are not.
                                        if (Ma != "")
                                        {
                                            HasDataError = true;
                                            System.Data.DataRow row = DataToExportExcel.NewRow();
                                            row["Mã"] = Ma;
                                            row["Số lượng"] = Soluong;
                                            row["Giá bán"] = Gia;
                                            row["Chiết khấu"] = ChietKhau;
                                            if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                                row["Ghi chú"] = Ghichu;
                                            DataToExportExcel.Rows.Add(row);
                                        }

                                        if (Ma != "")
                                            DSMaVTHH[Ma] = null;
                                    }
                            }
                            catch (System.Data.SqlClient.SqlException ex)
                            {
                                // Any error in a row is rethrown, which ends the whole loop and
                                // jumps to the outer handler; rows already added to the invoice
                                // stay there.
                                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                            }
                            catch (Exception ex)
                            {
                                if (ex is CustomException) throw ex;
                                else throw new Exception(ex.Message);
                            }
                        }
                    }

                    // Closing here and setting Workbook to null stops the finally block from
                    // closing it a second time.
                    Workbook.Close(false, _fileName, true);
                    Workbook = null;

                    // Recomputes the invoice totals from the lines added or changed above.
                    FillTongCong();

                    FrmProgressBar.FinishShowProgress();

                    // The failure list is exported only when at least one row failed and the user
                    // agrees.
                    if (HasDataError && MessageBox.Show("Bạn có muốn đưa ra excel những hàng không nhập thành công?", "Thống báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        GeneralLibs.ExportToExcel.ExportDataToExcel("Danh sách hàng không nhập thành công", DataToExportExcel);
                    }
                }
            }
            catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
            finally
            {
                // Excel is quit on every path, also after an error, so no hidden Excel stays.
                if (Workbook != null) Workbook.Close(false, Type.Missing, Type.Missing);
                if (app != null) app.Quit();
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// While editing, paying by card fills the amount given with the whole total, and
        /// unchecking sets it to 0.
        /// </summary>
        private void chkThanhToanQuaThe_CheckedChanged(object sender, EventArgs e)
        {
            if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
            {
                // số tiền khách đưa = tổng số tiền
                if (chkThanhToanQuaThe.Checked) txtSoTienKhachDua.EditValue = txtTongSoTien.EditValue;
                else txtSoTienKhachDua.EditValue = 0;
            }

            // On a saved invoice the card-payment flag is stored in TrueFalse1 and written
            // straight to the database; the amounts are left as they are.
            if (_EditState == EditState.Saved)
            {
                _ChungTu.TrueFalse1 = chkThanhToanQuaThe.Checked;
                _ChungTu.Update2DB();
            }
        }

        /// <summary>
        /// Holding Ctrl opens the loyal-customer list instead of the create form. A newly created
        /// customer becomes the selected one. Errors here are logged but not shown.
        /// </summary>
        private void btnThemKhachHang_Click(object sender, EventArgs e)
        {
            try
            {
                if (Control.ModifierKeys == Keys.Control)
                {
                    FrmDanhMucKhachHangThanThiet frmDMNCC = new FrmDanhMucKhachHangThanThiet();
                    frmDMNCC.ShowDialog();
                    return;
                }

                FrmEditKhachHangThanThiet frm = new FrmEditKhachHangThanThiet(null);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    Lists.DoiTuongNghiepVu _dt = ((Lists.DoiTuongNghiepVu)frm.DoiTuong);
                    cmbDoiTuong.EditValue = _dt.ID;
                }
            }
            catch (Exception ex) { FrmExceptionNotifier.Log(ex); }
        }

        private void btnNhanTraLai_Click(object sender, EventArgs e)
        {
            try
            {
                Form form = null;

                // Opens the sales-return form on a new voucher whose type is looked up by the code
                // "HangBanTraLai".
                form = new BanHang.FrmEditHangBanTraLaiBanLe(ChungTu.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("HangBanTraLai").ID));

                #region Hiển thị form
                if (form != null)
                {
                    // The form is shown modeless, so this invoice stays open. If focus did not
                    // move to the new form, this form is sent back and the return form is raised
                    // again.
                    form.Show();
                    form.BringToFront();
                    System.Windows.Forms.Application.OpenForms[form.Name].Focus();
                    if (!form.Focused)
                    {
                        SendToBack();
                        form.BringToFront();
                        form.Focus();
                    }
                }
                #endregion
            }
            catch (Exception ex) { FrmExceptionNotifier.Log(ex); }
        }

        private void cmbDoiTuong_EditValueChanged_1(object sender, EventArgs e)
        {
            try
            {
                // Runs only for a real customer selection; an empty or non-Guid value ends the
                // handler.
                if (!(cmbDoiTuong.EditValue is Guid) || (Guid)cmbDoiTuong.EditValue == Guid.Empty) return;

                Lists.DoiTuongNghiepVu dt = Lists.DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().GetByID((Guid)cmbDoiTuong.EditValue);
                if (dt!=null)
                {
                    // The walk-in customer named "Khách lẻ" is not queried for accumulated sales.
                    if (dt.Ten.Trim()!="Khách lẻ")
                    {
                        decimal tichluy = DanhMucDoiTuongNghiepVu.GetDoanhSoByID(dt.ID);
                        string dsdaco = string.Format("{0:### ### ### ### ###}", tichluy);
                    }
                }
            }
            catch (Exception ex) { FrmExceptionNotifier.Log(ex); }
        }

        /// <summary>
        /// Turns a total discount amount typed by the user into one percentage that is applied to
        /// every line.
        /// </summary>
        private void txtTongChietKhau_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Suppresses the totals recalculation while each row changes. The finally block
                // lifts it and recalculates once, also after an error.
                _PreventFillTongCong = true;
                decimal ChietKhau = 0;
                decimal TongCK = 0;
                decimal TongGiaBia = 0;
                decimal TongSoTien = 0;

                if (txtTongChietKhau.EditValue != null && txtTongChietKhau.EditValue.ToString().Trim() != "")
                   TongCK = Convert.ToDecimal(txtTongChietKhau.EditValue.ToString().Trim());

                if (txtTongGiaBia.EditValue != null && txtTongGiaBia.EditValue.ToString().Trim() != "")
                    TongGiaBia = Convert.ToDecimal(txtTongGiaBia.EditValue.ToString().Trim());

                if (txtTongSoTien.EditValue != null && txtTongSoTien.EditValue.ToString().Trim() != "")
                    TongSoTien = Convert.ToDecimal(txtTongSoTien.EditValue.ToString().Trim());

                // Example: a discount of 50,000 on a total list price of 1,000,000 gives 5,
                // written to Value8 of every row. When the list-price total is 0, the rows are
                // left unchanged.
                if (TongGiaBia != 0)
                {
                    ChietKhau = ((TongCK * 100) / (TongGiaBia));
                    foreach (System.Data.DataRow drv in _GridDataSouce.Rows)
                    {
                        drv["Value8"] = ChietKhau;
                    }
                }
            }
            catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
            finally
            {
                _PreventFillTongCong = false;
                FillTongCong();
            }
        }


        #region--Thẻ thành viên Online

        /// <summary>
        /// Looks up a member card, shows its holder, and works out accumulated sales, points and a
        /// reward amount for this sale.
        /// </summary>
        void TimThongTinTheThanhVien()
        {
            // An empty result means the card server is reachable; any other text is an error
            // message, shown in place of the card code.
            string ketqua = CommonLib.TestServerTheThanhVienOK();
            if (ketqua != "")
            {
                lblMaThe.Text = ketqua;
                return;
            }

            lblMaThe.Text = "";
            lblHoTen.Text = "";
            lblDienThoai.Text = "";
            lblCMND.Text = "";
            lblDiemDaCo.Text = "";
            lblTienDaMua.Text = "";

            chkTruDiemTichLuy.Checked = false;
            chkTruDiemTichLuy.Visible = false;

            // Holds either a card ID or a card code, depending on the mode below.
            string matheIDHoacCodeChu = ""; // phục vụ tìm kiếm, 

            // In combo mode a non-zero integer EditValue is a card ID, and 0 means the user typed
            // a card code. Otherwise the code comes from the barcode textbox.
            if (_ShowTheThanhVienCombo)
            {
                if (cmbTheThanhVien == null || !(cmbTheThanhVien.EditValue is int) || cmbTheThanhVien.Text.Trim() == "") return;

                if (cmbTheThanhVien.EditValue.ToString() != "0")
                    matheIDHoacCodeChu = cmbTheThanhVien.EditValue.ToString();
                else
                    matheIDHoacCodeChu = cmbTheThanhVien.Text.Trim();
            }
            else
            {
                if (txtTheThanhVienPassword.Text == "") return;

                matheIDHoacCodeChu = txtTheThanhVienPassword.Text.Trim();
            }

            // Member cards live in their own database, chosen by the store name; the connection is
            // closed in finally.
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectStringForTheThanhVien(_TenStoreUpper));
            try
            {
                cnn.Open();

                SqlDataAdapter da = new SqlDataAdapter();
                System.Data.DataTable dt = new System.Data.DataTable();

                cmd = cnn.CreateCommand();
                cmd.Parameters.Clear();

                // Searches by ID in combo mode when an ID was picked, and by card code in every
                // other case.
                if (_ShowTheThanhVienCombo)
                {
                    if (cmbTheThanhVien.EditValue.ToString() != "0")
                        cmd.CommandText = string.Format("SELECT * FROM A0_DMThanhVien WHERE ID = {0}", matheIDHoacCodeChu);
                    else
                    {
                        cmd.CommandText = "SELECT * FROM A0_DMThanhVien WHERE MaThe = @MaThe";
                        cmd.Parameters.AddWithValue("@MaThe", matheIDHoacCodeChu);
                    }
                }
                else
                {
                    cmd.CommandText = "SELECT * FROM A0_DMThanhVien WHERE MaThe = @MaThe";
                    cmd.Parameters.AddWithValue("@MaThe", matheIDHoacCodeChu);
                }

                cmd.CommandType = CommandType.Text;
                da.SelectCommand = cmd;
                da.Fill(dt);

                // Only the first matching row is used. A field that is not a string, such as
                // DBNull, leaves its label empty.
                if (dt != null && dt.Rows.Count > 0)
                {
                    DataRow row = dt.Rows[0];

                    #region hiển thị thông tin lên form
                    if (row["MaThe"] is string) lblMaThe.Text = "Mã thẻ: " + (string)row["MaThe"];
                    if (row["HoTen"] is string)lblHoTen.Text = "Họ tên: " + (string)row["HoTen"];
                    if (row["DienThoai"] is string)lblDienThoai.Text = "SĐT: " + (string)row["DienThoai"];
                    if (row["CMND"] is string)lblCMND.Text = "Số CMND: " + (string)row["CMND"];
                    #endregion

                    // Sales and the money-per-point rate come from a web service; the query string
                    // carries the card code and a fixed company code.
                    string domain = "http://203.0.113.20:1239/DesktopModules/A0_Services/WebService.asmx/TinhDiemTheThanhVien?";
                    string mathe = String.Format("mathe={0}&cty=MIREVEX", (string)row["MaThe"]);// Lấy điểm tích lũy qua hệ thống, có mã công ty ở đây
                    string url = domain + mathe;

                    string result = CommonLib.GET(url);
                    // The reply is read as "sales,rate": "2500000,10000" gives sales of 2,500,000
                    // and 250 points. A rate of 0 leaves the previous points value.
                    string[] arr = result.Split(',');
                    _DoanhSo = CommonLib.convertInt(arr[0]);
                    _TiLeTien1Diem = CommonLib.convertInt(arr[1]);
                    if (_TiLeTien1Diem != 0)
                        _DiemTichLuy = _DoanhSo / _TiLeTien1Diem;

                    #region Tính số điểm cộng dồn khi khách hàng mua ngay lần đầu
                    try
                    {
                        // For a new invoice the current total is added before points are computed,
                        // so the current purchase already counts. A failure here is ignored and
                        // the earlier values stay.
                        if (_EditState == EditState.CreatingNew)
                        {
                            _DoanhSo += Convert.ToInt32(txtTongSoTien.EditValue);
                            _DiemTichLuy = _DoanhSo / _TiLeTien1Diem;
                        }
                    }
                    catch (Exception ex) { }
                    #endregion

                    lblTienDaMua.Text = "Tiền mua: " + _DoanhSo.ToString("### ### ### ###") + " vnđ";
                    lblDiemDaCo.Text = "Số điểm: " + _DiemTichLuy.ToString("### ### ### ###");
                    // The points are also stored on the voucher being edited.
                    _ChungTu._SoDiemTheThanhVien = _DiemTichLuy;

                    #region Quy định được trừ 5% cho khách khi cộng dồn mua vượt mức 1, 5 triệu
                    // The reward is 5% of sales rounded down to whole millions: 2,750,000 becomes
                    // 2,000,000 × 0.05 = 100,000. Below 1,000,000 the option is hidden.
                    if (_DoanhSo >= 1000000)
                    {
                        _SoTienDuocTru = Convert.ToInt32(((_DoanhSo - (_DoanhSo % 1000000)) * 0.05));
                        chkTruDiemTichLuy.Text = "Trừ tiền thưởng: " + _SoTienDuocTru.ToString("### ### ### ###") + "vnđ";
                        chkTruDiemTichLuy.Visible = true;
                    }
                    #endregion
                    else
                    {
                        chkTruDiemTichLuy.Text = "";
                        chkTruDiemTichLuy.Visible = false;
                    }
                }
                else
                {
                    lblMaThe.Text = "Không tìm thấy thẻ thành viên nào có thông tin như trên";
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                cnn.Close();
            }       
        }
        /// <summary>
        /// After checking the server, creates a new member card, puts its code into both the combo
        /// and the textbox, and runs the lookup for it.
        /// </summary>
        private void btnNewTheThanhVien_Click(object sender, EventArgs e)
        {
            string ketqua = CommonLib.TestServerTheThanhVienOK();
            if (ketqua != "")
            {
                lblMaThe.Text = ketqua;
                return;
            }

            FrmEditTheThanhVien_Online frmedittvo = new FrmEditTheThanhVien_Online();
            if (frmedittvo.ShowDialog() == DialogResult.OK)
            {
                cmbTheThanhVien.Text = frmedittvo.MaThe;
                txtTheThanhVienPassword.Text = frmedittvo.MaThe;
                btnTimTheThanhVien_Click(null, null);
            }
        }

        /// <summary>
        /// Wraps the lookup so other handlers can run it by calling this with null arguments.
        /// </summary>
        private void btnTimTheThanhVien_Click(object sender, EventArgs e)
        {
            try
            {
                TimThongTinTheThanhVien();
            }

            catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        #endregion

        #region--Combobox thẻ thành viên, mã vạch

        /// <summary>
        /// Empty combo text clears the member details and hides the reward option; any other text
        /// runs the lookup again.
        /// </summary>
        private void cmbTheThanhVien_EditValueChanged(object sender, EventArgs e)
        {
            if (cmbTheThanhVien.Text.Trim() == "")
            {
                lblMaThe.Text = "";
                lblHoTen.Text = "";
                lblDienThoai.Text = "";
                lblCMND.Text = "";
                lblDiemDaCo.Text = "";
                lblTienDaMua.Text = "";

                chkTruDiemTichLuy.Checked = false;
                chkTruDiemTichLuy.Visible = false;
                if (CommonLib.ConvertToDecimal(lblTienDaMua.Text.Trim()) >= 1000000)
                {
                    chkTruDiemTichLuy.Visible = true;
                }
            }
            else
            {
                btnTimTheThanhVien_Click(null, null);
            }
        }

        #endregion

        /// <summary>
        /// The amount comes from the last lookup. Setting the textbox raises
        /// txtTienTruThuong_EditValueChanged, which recomputes the change due.
        /// </summary>
        private void chkTruDiemTichLuy_CheckedChanged(object sender, EventArgs e)
        {
            if (chkTruDiemTichLuy.Checked)
                txtTienTruThuong.EditValue = _SoTienDuocTru;
            else
                txtTienTruThuong.EditValue = 0m;
        }

        /// <summary>
        /// Change due counts the reward deduction as money paid. Example: total 500,000, given
        /// 450,000 and deduction 100,000 gives change of 50,000 in blue; with a deduction of 0 it
        /// shows a shortfall of 50,000 in salmon.
        /// </summary>
        private void txtTienTruThuong_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                decimal tonghoadon =0;
                decimal tienkhachdua=0;
                decimal tienkhachtru=0;

                tonghoadon = CommonLib.ConvertToDecimal(txtTongSoTien.EditValue);
                tienkhachdua = CommonLib.ConvertToDecimal(txtSoTienKhachDua.EditValue);
                tienkhachtru = CommonLib.ConvertToDecimal(txtTienTruThuong.EditValue);

                if (tienkhachdua + tienkhachtru >= tonghoadon)
                {
                    lblTienThua.Text = "Tiền thừa";
                    txtSoTienTraLai.EditValue = tienkhachdua + tienkhachtru - tonghoadon;
                    txtSoTienTraLai.BackColor = Color.SkyBlue;
                }
                else
                {
                    lblTienThua.Text = "Tiền thiếu ";
                    txtSoTienTraLai.EditValue = tonghoadon - (tienkhachdua + tienkhachtru);
                    txtSoTienTraLai.BackColor = Color.LightSalmon;
                }


            }
            catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }

        }

        #region Nội dung khi nhập số thẻ thành viên từ máy đọc mã vạch
        /// <summary>
        /// Times input in the card textbox so a scanned code can be told apart from a typed one.
        /// </summary>
        void txtTheThanhVienPassword_TextChanged(object sender, EventArgs e)
        {//Bắt đầu hàm nhập số thẻ thành viên từ máy đọc mã vạch
            if (txtTheThanhVienPassword.Text.Length == 1)// Nếu số ký tự số thẻ bằng 1 thì lưu lại thời gian bắt đầu nhập số thẻ, 
            {
                _TimeStart = DateTime.Now;
                _Finished = false;
            }
            if (txtTheThanhVienPassword.Text.Length == 13)// Nếu đủ số ký tự số thẻ tức là 13 ký tự 
            {
                _TimeEnd = DateTime.Now;// Lưu lại thời gian kết thúc nhập số thẻ
                // _Finished stays true until the text drops back to one character, which resets it
                // together with the start time.
                _Finished = true;//đặt biến số thẻ là đã hoàn thành
            }

            
            // The clearing depends on the combo's text, not on this textbox.
            if (cmbTheThanhVien.Text.Trim() == "")//Nếu combo box thẻ thành viên ko còn nội dung gì nữa
            {//thì xóa hết nội dung trên form 
                lblMaThe.Text = "";
                lblHoTen.Text = "";
                lblDienThoai.Text = "";
                lblCMND.Text = "";
                lblDiemDaCo.Text = "";
                lblTienDaMua.Text = "";

                chkTruDiemTichLuy.Checked = false;//Không trừ tiền tích lũy nữa
                chkTruDiemTichLuy.Visible = false;
                if (CommonLib.ConvertToDecimal(lblTienDaMua.Text.Trim()) >= 1000000)//Nếu số tiền mua >=1 triệu đồng thì hiện checkbox cho trừ tiền
                {
                    chkTruDiemTichLuy.Visible = true;
                }
                else
                {
                    chkTruDiemTichLuy.Visible = false;
                }
            }
        }// Kết thúc hàm nhập số thẻ thành viên từ máy đọc mã vạch

        /// <summary>
        /// Returns true only when thirteen characters arrived and the Seconds part of the time
        /// between the first and the thirteenth is under 1.
        /// </summary>
        bool CheckNhapPassTuMayQuetMaVach(DateTime timeStart, DateTime timeEnd, bool finished)
        {//Bắt đầu hàm kiểm tra máy đọc mã vạch có đọc đúng không 
            try
            {
                if (!finished)//Nếu máy đọc mã vạch ko hoạt động
                {
                    lblMaThe.Text = "Không tìm thấy thẻ thành viên nào có thông tin như trên";//Thông báo lỗi
                    return false;
                }

                TimeSpan span = timeEnd - timeStart;//Tính khoảng thời gian chênh lệch giữa 2 lần nhập
                if (span.Seconds < 1)//Nếu thời gian nhập <1 giây
                    return true;

                lblMaThe.Text = "Không tìm thấy thẻ thành viên nào có thông tin như trên";//Thông báo lỗi khi quá thời hạn nhập
                return false;
            }
            catch (Exception ex) { return false; }
        }//Kết thúc máy  đọc mã vạch có đọc đúng không 
        #endregion

        #region--Textbox thẻ thành viên, mã vạch

        /// <summary>
        /// Enter runs the lookup only if the timing check passed. The text is selected either way,
        /// so the next scan replaces it.
        /// </summary>
        private void txtTheThanhVienPassword_KeyUp(object sender, KeyEventArgs e)
        {//Bắt đầu hàm nhấn phím bất kỳ trên textbox nhập mã vạch 
            try
            {
                if (e.KeyValue == 13)//nếu nhấn enter
                {
                    if (CheckNhapPassTuMayQuetMaVach(_TimeStart, _TimeEnd, _Finished))//nếu kiểm tra hàm máy đọc mã vạch là đúng
                        TimThongTinTheThanhVien();//gọi hàm tìm thông tin khách hàng thân thiết

                    txtTheThanhVienPassword.SelectAll();
                }
            }
            catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
        }//Kết thúc hàm nhấn phím bất kỳ trên textbox nhập mã vạch 

        #endregion
    }
}
