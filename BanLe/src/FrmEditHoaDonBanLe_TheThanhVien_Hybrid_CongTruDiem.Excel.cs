/*
 * Runs the retail sale invoice edit form's edit-state switching, number formatting, keyboard
 * shortcuts, Excel export and import, and the reopening of a saved invoice. ExportExcel writes
 * each grid line's item code, quantity, Value4 and Value8 into a template table, and ReadFromExcel
 * reads the same four values back from sheet columns 2 to 5. It appends them as new rows to the
 * item table of the first dependent voucher in _ChungTu. Edit checks the date limit, calls
 * BoGhiSo, attaches the item table's event handlers and only then calls SetEditState(Modifying),
 * which unlocks saving and the member card controls. Most methods turn a SqlException into a
 * CustomException, rethrow a CustomException and rewrap anything else in a plain Exception that
 * keeps only its message.
 */
#region

using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using BasicForms;
using CustomControls;
using CustomSecurity;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GeneralLibs;
using Lists;
using Microsoft.Office.Interop.Excel;
using Vouchers;
using MessageBox = System.Windows.Forms.MessageBox;
using DataTable = System.Data.DataTable;
using Point = System.Drawing.Point;

#endregion

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_TheThanhVien_Hybrid_CongTruDiem : FrmBase
    {
        /// <summary>
        /// Stores the new state, passes it to the base form, then enables or disables controls for
        /// it. CreatingNew and Modifying unlock saving and card entry, while Saved and Undefined
        /// unlock printing and editing. Any other EditState value changes no control here.
        /// </summary>
        protected void SetEditState(GeneralLibs.EditState editState)
        {
            try
            {
                // _PrintVoucher is set only for a new invoice; the other states leave its current
                // value untouched.
                if (editState == GeneralLibs.EditState.CreatingNew)
                    _PrintVoucher = true;
                _EditState = editState;

                base.SetEditState(EditState);

                switch (editState)
                {
                    case GeneralLibs.EditState.CreatingNew:
                    case GeneralLibs.EditState.Modifying:
                        btnSave.Enabled = true;
                        btnSaveAndPrint.Enabled = true;
                        btnSavePrintForeign.Enabled = true;
                        btnPrint.Enabled = false;
                        // GetRight returns a bit set, and the AND keeps only the Edit bit. For
                        // example, a right holding View and Edit gives a nonzero result, so the
                        // button is shown, though it stays disabled while the invoice is being
                        // edited.
                        if (((int)CustomSecurity.User.CurUser.GetRight("FrmEditHoaDonBanLe") & (int)RightType.Edit) > 0)
                        {
                            btnEdit.Visible = true;
                            btnEdit.Enabled = false;
                        }
                        else
                        {
                            btnEdit.Visible = false;
                        }
                        if (GeneralLibs.Config.DuocPhepSuaNgayHoaDon == DuocPhepSuaNgayHoaDonHayKhong.KhongDuocPhep)
                            dateNgay.Properties.ReadOnly = true;

                        // The date is always editable for "SupAdmin" or a user whose role list
                        // contains "Admin"; for others DuocPhepSuaNgayHoaDon decides.
                        if (User.CurUser.UserName == "SupAdmin" ||
                            User.CurUser.RoleList.Contains("Admin"))
                            dateNgay.Properties.ReadOnly = false;
                        else
                            dateNgay.Properties.ReadOnly = Config.DuocPhepSuaNgayHoaDon != DuocPhepSuaNgayHoaDonHayKhong.DuocPhep;
                        // The member card and its password can be changed only while editing; the
                        // Saved branch below locks both again.
                        txtTheThanhVienPassword.Enabled = true;
                        cmbTheThanhVien.Enabled = true;

                        break;
                    case GeneralLibs.EditState.Saved:
                    case GeneralLibs.EditState.Undefined:
                        btnSave.Enabled = false;
                        btnSaveAndPrint.Enabled = false;
                        // The foreign-language save and print button stays enabled in both
                        // branches, unlike the plain save buttons.
                        btnSavePrintForeign.Enabled = true;
                        btnPrint.Enabled = true;
                        if (((int)CustomSecurity.User.CurUser.GetRight("FrmEditHoaDonBanLe") & (int)RightType.Edit) > 0)
                        {
                            btnEdit.Visible = true;
                            btnEdit.Enabled = true;
                        }
                        else
                        {
                            btnEdit.Visible = false;
                        }

                        txtTheThanhVienPassword.Enabled = false;
                        cmbTheThanhVien.Enabled = false;

                        break;
                }
            }
            catch (SqlException ex)
            {
                // Database errors become a CustomException that carries the message built from the
                // SqlException.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                // Other exceptions are rewrapped with only their message, so the original type and
                // stack trace are not kept.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Applies money formatting to the total, payment and discount boxes and to the item grid.
        /// It also makes the computed totals read-only, so only code sets them.
        /// </summary>
        protected void SetNumberDisplayFormat()
        {
            try
            {
                FormatTextEdit(txtTongSoLuong, TextFormatType.Money);
                FormatTextEdit(txtSoTienKhachDua, TextFormatType.Money);
                FormatTextEdit(txtTienTruThuong, TextFormatType.Money);
                FormatTextEdit(txtSoTienTraLai, TextFormatType.Money);
                FormatTextEdit(txtTongGiaBia, TextFormatType.Money);
                FormatTextEdit(txtTongSoTien, TextFormatType.Money);
                FormatTextEdit(txtTongChietKhau, TextFormatType.Money);
                FormatNumberInGridView(customGridKhoanMuc.gridViewKhoanMuc);

                txtTongSoLuong.Properties.ReadOnly = true;
                txtTongGiaBia.Properties.ReadOnly = true;
                txtTongSoTien.Properties.ReadOnly = true;
                txtSoTienTraLai.Properties.ReadOnly = true;
                // The store name is upper-cased before the search, so a name holding "PHOSACHHN"
                // in any letter case locks manual discount entry; every other store can type a
                // discount.
                if (Lists.DanhMucStore.CurrentStore().Ten.ToUpper().Contains("PHOSACHHN"))
                {
                    txtTongChietKhau.Properties.ReadOnly = true;
                }
                else
                    txtTongChietKhau.Properties.ReadOnly = false;

                // Turns off the grid's new-row line, so lines enter the grid only through code
                // such as item selection or ReadFromExcel.
                customGridKhoanMuc.gridViewKhoanMuc.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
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
        }

        /// <summary>
        /// Maps shortcut keys to form actions, and returning true marks a key as handled.
        /// Ctrl+Alt+K and Ctrl+Alt+H are matched first on the integer value. Everything else goes
        /// to the inner switch, where unmatched keys go straight to the base form.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                switch ((int)keyData)
                {
                    case (int)(Keys.Control | Keys.Alt | Keys.K):
                        txtSoTienKhachDua.SelectAll();
                        txtSoTienKhachDua.Focus();
                        return true;
                    case (int)(Keys.Control | Keys.Alt | Keys.H):
                        cmbMaHang.Focus();
                        return true;
                    default:
                        switch (keyData)
                        {
                            // F1 is swallowed with no action, so the base form never sees it.
                            case Keys.F1:
                                return true;
                            case Keys.F2:
                                // F2 resets the form for a new entry, then moves focus to item
                                // entry. When the item code text box is visible it is cleared and
                                // focused, so the next scan or typed code goes there.
                                Reset();

                                cmbMaHang.Focus();
                                cmbMaHang.Select();
                                txtMaHang.Text = "";
                                if (txtMaHang.Visible)
                                {
                                    txtMaHang.Focus();
                                    txtMaHang.SelectAll();
                                }
                                return true;
                            case Keys.F4:
                                Save();
                                return true;
                            case Keys.F3:
                                KhuyenMaiTheoTongTienHoaDon();
                                return true;
                            case Keys.F8:
                                SaveAndPrint();
                                return true;
                            case Keys.F7:
                                // F7 toggles card payment only in an editing state; in other
                                // states the key is still consumed.
                                if (_EditState == GeneralLibs.EditState.CreatingNew || _EditState == GeneralLibs.EditState.Modifying)
                                    chkThanhToanQuaThe.Checked =
                                        !chkThanhToanQuaThe.Checked;
                                return true;
                            case Keys.F12:
                                // F12 prints only when the invoice is Saved or Undefined, the same
                                // states in which btnPrint is enabled.
                                if (_EditState == GeneralLibs.EditState.Saved ||
                                    _EditState == GeneralLibs.EditState.Undefined)
                                {
                                    Print();
                                }
                                return true;
                            case Keys.F10:
                                SaveAndPrintForeignLanguage();
                                return true;
                            case Keys.F5:
                                txtTongChietKhau.SelectAll();
                                txtTongChietKhau.Focus();
                                return true;
                            case Keys.F6:
                            case Keys.Alt | Keys.K:
                                txtSoTienKhachDua.SelectAll();
                                txtSoTienKhachDua.Focus();
                                return true;
                            case Keys.F9:
                            case Keys.Alt | Keys.H:
                                cmbMaHang.Focus();
                                cmbMaHang.Select();
                                if (txtMaHang.Visible)
                                {
                                    txtMaHang.Focus();
                                    txtMaHang.SelectAll();
                                }
                                return true;
                            // The Excel import and export shortcuts need Shift, Ctrl and Alt
                            // together, so they are hard to press by accident.
                            case Keys.Shift | Keys.Control | Keys.Alt | Keys.R:
                                ReadFromExcel();
                                return true;
                            case Keys.Shift | Keys.Control | Keys.Alt | Keys.E:
                                ExportExcel();
                                return true;
                            case Keys.Control | Keys.F:
                                cmbTheThanhVien.Focus();
                                cmbTheThanhVien.Select();
                                return true;
                            case Keys.F11:
                                // F11 reduces a quantity only while the invoice is being edited.
                                if (_EditState == GeneralLibs.EditState.CreatingNew || _EditState == GeneralLibs.EditState.Modifying)
                                    TruSoLuongBangPhimTat();
                                return true;
                            case Keys.Enter:
                                // Enter is handled here only when the focused control sits inside
                                // the item code box. It then picks an item; in any other control
                                // Enter falls through to the base handling.
                                var d = FindFocusedControl(this);
                                if (d.Parent.Name == txtMaHang.Name)
                                {

                                    ChooseHangHoaByEnterKey((int)Keys.Enter);
                                    return true;
                                }

                                // Leaves the switch, so Enter reaches the base ProcessCmdKey call
                                // at the end.
                                break;
                            default:
                                return base.ProcessCmdKey(ref msg, keyData);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // After the error is shown and logged, the key is still passed on to the base
                // form.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            // Opens the export menu at the button's top-left corner, which lets the user pick
            // between the full list and the import template.
            contextMenuStripExportExcel.Show(btnExportToExcel, new Point(0, 0));
        }

        /// <summary>
        /// Exports the invoice lines with names, prices, amounts and a total row.
        /// </summary>
        private void danhSáchTrongHoaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportExcelFullInfo();
        }

        /// <summary>
        /// Exports the template whose columns ReadFromExcel can read back.
        /// </summary>
        private void mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportExcel();
        }

        /// <summary>
        /// Fills the "MauNhapHoaDon" table from the grid rows and exports it under a title made
        /// from the invoice number, company and partner. Each grid row needs a Guid in
        /// VatTuHangHoa1ID and decimals in the Value columns, or a cast throws and the export
        /// stops.
        /// </summary>
        protected void ExportExcel()
        {
            DataSet ds = new DataSet();
            ExportToExcel.PreparingTableForExportExcel(ref ds);
            DataTable dtDanhMucHang = ds.Tables["DanhMucHangHoa"];

            DataTable dtExport = ds.Tables["MauNhapHoaDon"];

            string ma, ma1, ma2, ten, donViTinh;
            ma = ma1 = ma2 = ten = donViTinh = "";
            decimal giaNhap, giaBan, soLuong, soLuongQuyDoi, thuocTinhSoLuong1, thuocTinhSoLuong2;
            giaBan = giaNhap = soLuong =
                     soLuongQuyDoi =
                     thuocTinhSoLuong1 =
                     thuocTinhSoLuong2 = 0;

            foreach (DataRow dataRow in _GridDataSouce.Rows)
            {
                var vthh = DanhMucVatTuHangHoa.Instance.GetByID((Guid)dataRow["VatTuHangHoa1ID"]);
                // A row whose item ID is not found in the item list is skipped and left out of the
                // file.
                if (vthh != null)
                {
                    ma = vthh.Ma;
                    ma1 =
                        DanhMucNhomVatTuHangHoa.Instance.GetByID(
                            DanhMucVatTuHangHoa.Instance.GetByID((Guid)dataRow["VatTuHangHoa1ID"]).NhomVatTuHangHoa.ID).Ma;

                    ten = DanhMucVatTuHangHoa.Instance.GetByID((Guid)dataRow["VatTuHangHoa1ID"]).Ten;
                    thuocTinhSoLuong2 = (decimal)dataRow["Value12"];
                    soLuong = (decimal)dataRow["Value1"];
                    giaNhap = (decimal)dataRow["Value4"];
                    giaBan = (decimal)dataRow["Value8"];
                    try
                    {
                        // The column order here must match the "MauNhapHoaDon" table: code,
                        // quantity, Value4 and Value8. ReadFromExcel reads code, quantity,
                        // purchase price and sale price from sheet columns 2 to 5.
                        dtExport.Rows.Add(ma, soLuong, giaNhap, giaBan);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
            }
            // The three parts are joined by hyphens; for example, number 0005, company A and
            // partner B give "0005-A-B".
            string title = string.Format("{0}-{1}-{2}", txtSo.Text, Config.TenDoanhNghiep, cmbDoiTuong.Text);
            try
            {
                // The progress form is closed in finally, so it also closes when the export
                // throws.
                FrmProgressBar.StartShowProgress();
                ExportToExcel.ExportDataToExcel(dtExport, title);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Exports the full line list in one of two layouts, chosen by whether the store name
        /// contains "TTSHN". The TTSHN layout leaves out the unit column. Value12 goes out as the
        /// unit price, Value8 as the purchase price, Value6 as the amount and Value7 as the rate.
        /// Unlike ExportExcel, a row whose item is not found is not skipped: reading vthh.Ma throws
        /// and the export stops.
        /// </summary>
        protected void ExportExcelFullInfo()
        {
            DataTable dt = null;
            DataSet ds;
            string ma, ten, donViTinh;
            ma = ten = donViTinh = "";
            decimal soLuong, donGia, giaNhap, thanhTien, tyGia;
            soLuong = donGia = giaNhap = thanhTien = tyGia = 0;
            if (!Lists.DanhMucStore.CurrentStore().Ten.ToUpper().Contains("TTSHN"))
            {
                ds = new DataSet();
                ExportToExcel.PreparingTableForExportExcel(ref ds);
                dt = ds.Tables["KhoanMucChungTu"];
                foreach (DataRow dataRow in _GridDataSouce.Rows)
                {
                    try
                    {
                        var vthh = DanhMucVatTuHangHoa.Instance.GetByID((Guid)dataRow["VatTuHangHoa1ID"]);
                        ma = vthh.Ma;
                        ten = DanhMucVatTuHangHoa.Instance.GetByID((Guid)dataRow["VatTuHangHoa1ID"]).Ten;
                        donViTinh = vthh.DonViTinh;
                        soLuong = (decimal)dataRow["Value1"];
                        donGia = (decimal)dataRow["Value12"];
                        giaNhap = (decimal)dataRow["Value8"];
                        thanhTien = (decimal)dataRow["Value6"];
                        tyGia = (decimal)dataRow["Value7"];

                        dt.Rows.Add(ma, ten, donViTinh, soLuong, donGia, giaNhap, thanhTien, tyGia);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
                // The total row needs one value per column, eight here, so that SoTienNT lands in
                // the last column under the rate heading.
                dt.Rows.Add(null, "Tổng:", null, null, null, null, null, _ChungTu.SoTienNT);
            }
            else
            {
                ds = new DataSet();
                ExportToExcel.PreparingTableForExportExcel(ref ds);
                dt = ds.Tables["KhoanMucChungTuVanViet"];
                foreach (DataRow dataRow in _GridDataSouce.Rows)
                {
                    try
                    {
                        var vthh = DanhMucVatTuHangHoa.Instance.GetByID((Guid)dataRow["VatTuHangHoa1ID"]);
                        ma = vthh.Ma;
                        ten = DanhMucVatTuHangHoa.Instance.GetByID((Guid)dataRow["VatTuHangHoa1ID"]).Ten;
                        soLuong = (decimal)dataRow["Value1"];
                        donGia = (decimal)dataRow["Value12"];
                        giaNhap = (decimal)dataRow["Value8"];
                        thanhTien = (decimal)dataRow["Value6"];
                        tyGia = (decimal)dataRow["Value7"];

                        dt.Rows.Add(ma, ten, soLuong, donGia, giaNhap, thanhTien, tyGia);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
                // The TTSHN layout has seven columns, so it takes one null fewer than the other
                // total row.
                dt.Rows.Add(null, "Tổng:", null, null, null, null, _ChungTu.SoTienNT);
            }
            // The sub-titles hold the voucher type name in upper case, the number with the date in
            // Vietnamese format, and the partner name. A partner ID that is not found makes the
            // Ten read throw before any export starts.
            DoiTuongNghiepVu doiTuongNghiepVu = DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID);
            string[] subTitles = new string[]
                                     {
                                         DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten.ToUpper(),
                                         string.Format("Số: {0} - Ngày: {1}", _ChungTu.So, _ChungTu.Ngay.ToVnFormat()),
                                         string.Format("Đối tác: {0}", doiTuongNghiepVu.Ten)
                                     };
            string title = string.Format("{0}-{1}-{2}", txtSo.Text, Config.TenDoanhNghiep, cmbDoiTuong.Text);
            try
            {
                FrmProgressBar.StartShowProgress();
                ExportToExcel.ExportDataToExcel(subTitles, dt, title);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Reads lines from an Excel workbook through Office Interop and appends them to the
        /// invoice's item table. Row 1 is a header, and each later row supplies a code in column 2,
        /// quantity in 3, purchase price in 4 and sale price in 5. Rows with a known code are
        /// added, and unknown codes are collected.
        /// </summary>
        private void ReadFromExcel()
        {
            ApplicationClass myExcel = null;
            Workbook myBook = null;
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "Excel file|*.xlsx;*.xls";
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    FrmProgressBar.StartShowProgress();

                    string filePath = openFileDialog.FileName;
                    myExcel = new ApplicationClass();
                    // The third argument opens the workbook read-only, so the import never changes
                    // the file.
                    myBook = myExcel.Workbooks.Open(filePath, 0, true, 5, "", "", true,
                                                             XlPlatform.xlWindows, "\t", false,
                                                             false, 0, true, 1, 0);
                    Worksheet mySheet = (Worksheet)myBook.ActiveSheet;
                    Range range = mySheet.UsedRange;
                    // The used range needs at least four columns, or nothing is imported, though
                    // the workbook is still closed. Column 5 is read even when only four exist;
                    // its empty cells leave the sale price at 0.
                    if (range.Columns.Count >= 4)
                    {
                        Hashtable hatTableDanhMucThuocTinh = new Hashtable();

                        // Cells are indexed within UsedRange. When the sheet's data starts at A1,
                        // index 2 is the second sheet row and the first line after the header.
                        for (int i = 2; i <= range.Rows.Count; i++)
                        {
                            try
                            {
                                string ma = "";
                                decimal soLuong = 0, giaNhap = 0, giaBan = 0;
                                VatTuHangHoa vatTuHangHoa = null;
                                try
                                {
                                    // Each cell is read in its own try, so a failed read leaves
                                    // that field at its default. An empty code is "", and an empty
                                    // number cell is 0 because Value2 is null and ToString throws.
                                    ma = ((Range)range.Cells[i, 2]).Text.ToString().Trim();
                                }
                                catch (Exception ex)
                                {

                                }
                                try
                                {
                                    // Both Convert.ToDecimal and Decimal.Parse read the text with
                                    // the current culture's number format, so decimal and
                                    // thousands separators must match the machine's settings.
                                    soLuong = Convert.ToDecimal(((Range)range.Cells[i, 3]).Value2.ToString().Trim());
                                }
                                catch (Exception ex)
                                {

                                }
                                try
                                {
                                    giaNhap = Decimal.Parse(((Range)range.Cells[i, 4]).Value2.ToString().Trim());
                                }
                                catch (Exception ex)
                                {

                                }
                                try
                                {
                                    giaBan = Decimal.Parse(((Range)range.Cells[i, 5]).Value2.ToString().Trim());
                                }
                                catch (Exception ex)
                                {

                                }
                                try
                                {
                                    vatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", ma);
                                }
                                catch (Exception ex)
                                {

                                }

                                // A row with no code but a nonzero quantity and purchase price
                                // gets a message and is skipped. The number shown is i - 2, so
                                // sheet row 5 is reported as row 3.
                                if (ma == "" && soLuong != 0 && giaNhap != 0)
                                {
                                    MessageBox.Show(string.Format("Mã hàng ở dòng số {0} không hợp lệ", i - 2));
                                    continue;
                                }
                                // Only rows with a code that matches an item are added. Value12
                                // comes from the item's GiaBia, not from the sheet.
                                if (ma != "" && vatTuHangHoa != null)
                                {
                                    DataRow newRow = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.NewRow();

                                    newRow["VatTuHangHoa1ID"] = vatTuHangHoa.ID;
                                    newRow["Value1"] = soLuong;
                                    newRow["Value4"] = giaNhap;
                                    newRow["Value8"] = giaBan;
                                    newRow["Value12"] = vatTuHangHoa.GiaBia;
                                    _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Rows.Add(newRow);
                                }
                                else
                                {
                                    // Codes that match no item, including the empty code of blank
                                    // rows, are recorded once each; ContainsKey ignores repeats.
                                    if (!hatTableDanhMucThuocTinh.ContainsKey(ma))
                                        hatTableDanhMucThuocTinh.Add(ma, null);
                                }
                            }
                            catch (SqlException ex)
                            {
                                // An error escaping one row is rethrown, which ends the loop, so
                                // rows after it are not imported.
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
                    // Closes without saving and clears myBook, so the finally block does not close
                    // it a second time.
                    myBook.Close(false, filePath, true);
                    myBook = null;
                }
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
            finally
            {
                // Totals are recomputed in finally, so they match the table even after a failed
                // import or a cancelled dialog.
                FillTongCong();
                FrmProgressBar.FinishShowProgress();
                // Excel is quit on every path, also after an error, so no hidden Excel stays.
                if (myBook != null) myBook.Close(false, Type.Missing, Type.Missing);
                // Quitting is limited to an Excel instance this call created; when the dialog is
                // cancelled myExcel is still null.
                if (myExcel != null) myExcel.Quit();
            }
        }

        /// <summary>
        /// Reopens a saved invoice for editing. Users other than "SupAdmin" and those without
        /// "Admin" as a key or value in their role list must be within the configured day limit.
        /// After the check it calls BoGhiSo, attaches the item table's change handlers, clears the
        /// item picker and switches to Modifying.
        /// </summary>
        private void Edit()
        {
            try
            {
                if (Config.SoNgayDuocPhepSuaHoaDon > 0)
                {
                    // The limit is skipped for "SupAdmin" and for any role list that holds "Admin"
                    // either as a key or as a value.
                    if (
                        User.CurUser.UserName != "SupAdmin" &&
                        !User.CurUser.RoleList.ContainsKey("Admin") &&
                        !User.CurUser.RoleList.ContainsValue("Admin"))
                    {
                        // Only the calendar days are compared; the time of day is dropped. Example: with a
                        // limit of 3 days, an invoice dated the 1st gives 1st + 3 = 4th. On the
                        // 4th that is not earlier than today, so editing is allowed. On the 5th it
                        // is earlier, so editing is refused.
                        DateTime temp1 = _ChungTu.Ngay.Date;
                        DateTime temp2 = System.DateTime.Now.Date;
                        if (temp1.AddDays(Config.SoNgayDuocPhepSuaHoaDon) < temp2)
                            throw
                                new CustomException(
                                    string.Format(
                                        "Hạn sửa lại hóa đơn - chứng từ là {0} ngày. Hóa đơn - chứng từ này đã hết hạn. Liên hệ với quản lý để biết thêm thông tin.",
                                        Config.SoNgayDuocPhepSuaHoaDon),
                                    ExceptionType.GeneralUserError);
                    }
                }
                else
                    if (Config.SoNgayDuocPhepSuaHoaDon == 0)
                    {
                        if (
                            User.CurUser.UserName != "SupAdmin" &&
                            !User.CurUser.RoleList.ContainsKey("Admin") &&
                            !User.CurUser.RoleList.ContainsValue("Admin"))
                        {
                            DateTime temp1 = _ChungTu.Ngay.Date;
                            DateTime temp2 = System.DateTime.Now.Date;
                            // With a limit of zero the invoice can be edited on its own date
                            // and is refused from the next day. A negative setting skips both
                            // branches, so it applies no limit.
                            if (temp1.AddDays(Config.SoNgayDuocPhepSuaHoaDon) < temp2)
                                throw
                                    new CustomException(
                                        string.Format(
                                            "Hạn sửa lại hóa đơn - chứng từ là {0} ngày. Hóa đơn - chứng từ này đã hết hạn. Liên hệ với quản lý để biết thêm thông tin.",
                                            Config.SoNgayDuocPhepSuaHoaDon),
                                        ExceptionType.GeneralUserError);
                        }
                    }
                // A refused edit throws before this point, so BoGhiSo and the handler changes run
                // only once the date check has passed.
                FrmProgressBar.StartShowProgress();
                _ChungTu.BoGhiSo();
                // The column, row and delete handlers are attached after BoGhiSo, so changes made
                // to the item table from here on reach the form's handlers.
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.ColumnChanged +=
                    DataTable_ColumnChanged;
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowChanged += DataTable_RowChanged;
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowDeleted += DataTable_RowDeleted;
                cmbMaHang.EditValue = null;
                // The state change comes last; it enables saving and the member card controls for
                // the reopened invoice.
                SetEditState(GeneralLibs.EditState.Modifying);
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
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }
    }
}
