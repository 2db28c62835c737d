/*
 * Adds behaviour to the retail invoice edit form: switching buttons by edit state, formatting the
 * total fields, keyboard shortcuts, Excel export and import of invoice lines, and reopening a
 * saved invoice for editing. _EditState, set through SetEditState, controls which buttons are
 * enabled and which shortcuts act. Both exports read their lines from _GridDataSouce. The import
 * adds rows to the item table of the first dependent voucher of _ChungTu and then refreshes the
 * totals. Edit checks a configured day limit before it calls _ChungTu.BoGhiSo, subscribes to the
 * item table's events and moves the form into Modifying.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using CustomControls;
using CustomSecurity;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using BasicForms;
using GeneralLibs;
using Lists;
using Vouchers;
using Excel = Microsoft.Office.Interop.Excel;
using System.Data.SqlTypes;
using System.ServiceModel;
using BanHang;
using ListForms;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_BkavInvoice : FrmBase
    {
        /// <summary>
        /// Stores the new state and sets buttons to match it. CreatingNew also sets _PrintVoucher.
        /// Any state other than CreatingNew, Modifying or Saved leaves the buttons as they were.
        /// SQL errors are rethrown as CustomException with a readable message, and a
        /// CustomException passes through. Any other exception is rethrown as a plain Exception
        /// that keeps only its message.
        /// </summary>
        protected void SetEditState(EditState editState)
        {
            try
            {
                // The print flag is set only for a new invoice; Modifying leaves it unchanged.
                if (editState == EditState.CreatingNew)
                    _PrintVoucher = true;
                _EditState = editState;
                base.SetEditState(EditState);
                switch (editState)
                {
                    case EditState.CreatingNew:
                    case EditState.Modifying:
                        // While editing, Save and Save-and-Print are on and plain Print is off,
                        // because an unsaved invoice can't be printed as it stands.
                        btnSave.Enabled = true;
                        btnSaveAndPrint.Enabled = true;
                        btnSavePrintForeign.Enabled = true;
                        btnPrint.Enabled = false;
                        btnEdit.Visible = true;
                        if (Config.DuocPhepSuaNgayHoaDon != DuocPhepSuaNgayHoaDonHayKhong.DuocPhep)
                            dateNgay.Properties.ReadOnly = true;
                        // The date field is always editable for SupAdmin or a user whose role
                        // list contains "Admin"; for others the configured date setting decides.
                        if (User.CurUser.UserName == "SupAdmin" || User.CurUser.RoleList.Contains("Admin"))
                            dateNgay.Properties.ReadOnly = false;
                        else dateNgay.Properties.ReadOnly = Config.DuocPhepSuaNgayHoaDon != DuocPhepSuaNgayHoaDonHayKhong.DuocPhep;
                        // The invoice buttons stay disabled until the invoice is saved.
                        btnCapNhatInvioce.Enabled = btnSaveInvoice.Enabled = false;
                        break;
                    // Once saved, the save buttons are off and Print and the invoice buttons are
                    // on. The foreign-language print stays enabled in both groups of states.
                    case EditState.Saved:
                        btnSave.Enabled = false;
                        btnSaveAndPrint.Enabled = false;
                        btnSavePrintForeign.Enabled = true;
                        btnPrint.Enabled = true;
                        btnEdit.Visible = true;
                        btnEdit.Enabled = true;
                        btnCapNhatInvioce.Enabled = btnSaveInvoice.Enabled = true;
                        break;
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
            }
        }
        /// <summary>
        /// Applies money formatting to the total and payment fields and to the item grid. Fields
        /// the form computes (totals, amount before tax, tax and change) are read-only. Errors are
        /// wrapped the same way as in SetEditState.
        /// </summary>
        protected void SetNumberDisplayFormat()
        {
            try
            {
                FormatTextEdit(txtTongSoLuong, TextFormatType.Money);
                FormatTextEdit(txtSoTienKhachDua, TextFormatType.Money);
                FormatTextEdit(txtSoTienTraLai, TextFormatType.Money);
                FormatTextEdit(txtTongGiaBia, TextFormatType.Money);
                FormatTextEdit(txtTongSoTien, TextFormatType.Money);
                FormatTextEdit(txtTongChietKhau, TextFormatType.Money);
                FormatTextEdit(txtPhiShip, TextFormatType.Money);
                FormatTextEdit(txtTienChuaThue, TextFormatType.Money);
                FormatTextEdit(txtTienThue, TextFormatType.Money);
                FormatNumberInGridView(customGridKhoanMuc.gridViewKhoanMuc);
                txtTienChuaThue.Properties.ReadOnly = true;
                txtTienThue.Properties.ReadOnly = true;
                txtTongSoLuong.Properties.ReadOnly = true;
                txtTongGiaBia.Properties.ReadOnly = true;
                txtTongSoTien.Properties.ReadOnly = true;
                txtSoTienTraLai.Properties.ReadOnly = true;
                // The total discount can be typed in unless the upper-cased store name contains
                // "MELVEVIO".
                if (DanhMucStore.CurrentStoreNameUpper().Contains("MELVEVIO"))
                {
                    txtTongChietKhau.Properties.ReadOnly = true;
                }
                else txtTongChietKhau.Properties.ReadOnly = false;
                // Users can't add rows directly in the grid. Lines come from product selection or
                // the Excel import instead.
                customGridKhoanMuc.gridViewKhoanMuc.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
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
        /// Form-wide shortcuts. A handled key returns true, so the focused control never sees it.
        /// Function keys that depend on state (F7, F11, F12) are still consumed when they do
        /// nothing. Any exception is shown and logged, and the key then goes to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                // These raw key values are checked before the named keys and move focus the same
                // way as F6 and F9.
                switch ((int)keyData)
                {
                case 0x6004B:
                    txtSoTienKhachDua.SelectAll();
                    txtSoTienKhachDua.Focus();
                    return true;
                case 0x60048:
                    cmbMaHang.Focus();
                    return true;
                }
                switch (keyData)
                {
                    case Keys.F1:
                        return true;
                    case Keys.F2:
                        // F2 starts a new invoice with Reset and puts the cursor in the product
                        // code box, or in the text code box when that one is visible.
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
                        // Card payment is toggled only while the invoice can still be edited.
                        if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                            chkThanhToanQuaThe.Checked = !chkThanhToanQuaThe.Checked;
                        return true;
                    case Keys.F12:
                        // Printing is offered only for a saved invoice.
                        if (_EditState == EditState.Saved)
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
                    case Keys.K | Keys.Alt:
                        txtSoTienKhachDua.SelectAll();
                        txtSoTienKhachDua.Focus();
                        return true;
                    case Keys.F9:
                    case Keys.H | Keys.Alt:
                        cmbMaHang.Focus();
                        cmbMaHang.Select();
                        if (txtMaHang.Visible)
                        {
                            txtMaHang.Focus();
                            txtMaHang.SelectAll();
                        }
                        return true;
                    case Keys.R | Keys.Shift | Keys.Control | Keys.Alt:
                        ReadFromExcel();
                        return true;
                    case Keys.E | Keys.Shift | Keys.Control | Keys.Alt:
                        ExportExcel();
                        return true;
                    // F11 reduces a quantity by shortcut, and only in the editing states.
                    case Keys.F11:
                        if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                            TruSoLuongBangPhimTat();
                        return true;
                    // Enter chooses a product only when the focused control sits inside txtMaHang.
                    // Otherwise the break passes Enter to the base handler at the end.
                    case Keys.Enter:
                        Control ctrlFocus = FindFocusedControl(this);
                        if (ctrlFocus.Parent.Name == "txtMaHang")
                        {
                            ChooseHangHoaByEnterKey(13);
                            return true;
                        }
                        break;
                    default:
                        return base.ProcessCmdKey(ref msg, keyData);

                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            contextMenuStripExportExcel.Show(btnExportToExcel, new Point(0, 0));
        }
        private void danhSáchTrongHoaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportExcelFullInfo();
        }
        private void mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportExcel();
        }
        /// <summary>
        /// Builds the software's own import sheet from the grid lines and writes it to Excel. Each
        /// row holds the product code and the Value1, Value4 and Value8 fields, which are the same
        /// fields ReadFromExcel fills. A line whose product ID isn't found in the product list is
        /// skipped. Errors are rethrown with their message only.
        /// </summary>
        protected void ExportExcel()
        {
            DataSet ret = new DataSet();
            // The shared helper supplies the empty tables. Only "MauNhapHoaDon" is filled here.
            ExportToExcel.PreparingTableForExportExcel(ref ret);
            DataTable dataTableDanhMucHangHoa = ret.Tables["DanhMucHangHoa"];
            DataTable dataTable = ret.Tables["MauNhapHoaDon"];
            string ma = "";
            string maNhomHang = "";
            string ten = "";
            decimal iSoLuong = new decimal(0);
            decimal iGiaNhap = new decimal(0);
            decimal iThanhTien = new decimal(0);
            decimal iThueVAT = new decimal(0);
            foreach (DataRow dataRow in _GridDataSouce.Rows)
            {
                VatTuHangHoa vatTu = DanhMucVatTuHangHoa.Instance.GetByID((Guid)dataRow["VatTuHangHoa1ID"]);
                if (vatTu != null)
                {
                    ma = vatTu.Ma;
                    maNhomHang = DanhMucNhomVatTuHangHoa.Instance.GetByID(DanhMucVatTuHangHoa.Instance.GetByID((Guid)dataRow["VatTuHangHoa1ID"]).NhomVatTuHangHoa.ID).Ma;
                    ten = DanhMucVatTuHangHoa.Instance.GetByID((Guid)dataRow["VatTuHangHoa1ID"]).Ten;
                    iGiaNhap = (decimal)dataRow["Value12"]; //don gia
                    iSoLuong = (decimal)dataRow["Value1"]; //so luong
                    iThanhTien = (decimal)dataRow["Value4"]; //don gia chua thue
                    iThueVAT = (decimal)dataRow["Value8"]; //thue VAT
                    try
                    {
                        // The array has four values, so the row's column order must match the
                        // layout of the "MauNhapHoaDon" table.
                        dataTable.Rows.Add(new object[] {
                            ma, iSoLuong, iThanhTien, iThueVAT
                        });
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
            }
            // The export name joins invoice number, company and partner with hyphens. For example,
            // "0012", "Shop" and "Guest" give "0012-Shop-Guest".
            string str19 = string.Format("{0}-{1}-{2}", txtSo.Text, Config.TenDoanhNghiep, cmbDoiTuong.Text);
            try
            {
                FrmProgressBar.StartShowProgress();
                ExportToExcel.ExportDataToExcel(dataTable, str19);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                // The progress bar is closed whether the export succeeds or fails.
                FrmProgressBar.FinishShowProgress();
            }
        }
        /// <summary>
        /// Exports every line with full detail plus a total row. The layout used depends on whether
        /// the current store is VELRIDEX.
        /// </summary>
        protected void ExportExcelFullInfo()
        {
            DataTable dataTable = null;
            // A store other than VELRIDEX uses the invoice layout. In that layout a line that
            // fails is shown and logged and then skipped, so the rest of the lines are still
            // exported.
            if (!DanhMucStore.CheckStoreName("VELRIDEX"))
            {
                DataSet ret = new DataSet();
                ExportToExcel.PreparingTableForExportExcel(ref ret);
                dataTable = ret.Tables["KhoanMucChungTuInvoice"];
                string ma = "";
                string ten = "";
                string donVitinh = "";
                decimal soLuong = new decimal(0);
                decimal tonKho = new decimal(0);
                decimal chietKhau = new decimal(0);
                decimal thanhTien = new decimal(0);
                decimal giaBan = new decimal(0);
                decimal donGia = new decimal(0);
                decimal tsChietKhau = new decimal(0);
                foreach (DataRow _dataRow in _GridDataSouce.Rows)
                {
                    try
                    {
                        VatTuHangHoa vt = DanhMucVatTuHangHoa.Instance.GetByID((Guid)_dataRow["VatTuHangHoa1ID"]);
                        ma = vt.Ma;
                        ten = DanhMucVatTuHangHoa.Instance.GetByID((Guid)_dataRow["VatTuHangHoa1ID"]).Ten;
                        donVitinh = vt.DonViTinh;
                        soLuong = (decimal)_dataRow["Value1"];
                        tonKho = (decimal)_dataRow["Value12"];
                        donGia = (decimal)_dataRow["Value10"];
                        tsChietKhau = (decimal)_dataRow["Value4"];
                        chietKhau = (decimal)_dataRow["Value5"];
                        thanhTien = (decimal)_dataRow["Value6"];
                        giaBan = (decimal)_dataRow["Value7"];

                        dataTable.Rows.Add(new object[] {
                                    ma,
                                    ten,
                                    donVitinh,
                                    soLuong,
                                    tonKho,
                                    donGia,
                                    tsChietKhau,
                                    chietKhau,
                                    thanhTien,
                                    giaBan});
                    }
                    catch (Exception ex)
                    {
                        FrmExceptionNotifier.ShowAndLog(ex);
                    }
                }
                // The total row places _ChungTu.SoTienNT at the eighth position, with "Tổng:" in
                // the name column.
                dataTable.Rows.Add(new object[] { null, "Tổng:", null, null, null, null, null, _ChungTu.SoTienNT });
            }
            else
            {
                DataSet ret = new DataSet();
                ExportToExcel.PreparingTableForExportExcel(ref ret);
                // The VELRIDEX layout. Here a line that fails stops the whole export, because the
                // exception is rethrown.
                dataTable = ret.Tables["KhoanMucChungTuDorriLia"];
                string ma = "";
                string ten = "";
                string donVitinh = "";
                decimal soLuong = new decimal(0);
                decimal tonKho = new decimal(0);
                decimal chietKhau = new decimal(0);
                decimal thanhTien = new decimal(0);
                decimal giaBan = new decimal(0);
                decimal donGia = new decimal(0);
                decimal tsChietKhau = new decimal(0);
                foreach (DataRow _dataRow in _GridDataSouce.Rows)
                {
                    try
                    {
                        // This branch reads no unit and no Value10, so those positions keep their
                        // initial empty string and zero.
                        VatTuHangHoa vt = DanhMucVatTuHangHoa.Instance.GetByID((Guid)_dataRow["VatTuHangHoa1ID"]);
                        ma = vt.Ma;
                        ten = DanhMucVatTuHangHoa.Instance.GetByID((Guid)_dataRow["VatTuHangHoa1ID"]).Ten;
                        soLuong = (decimal)_dataRow["Value1"];
                        tonKho = (decimal)_dataRow["Value12"];
                        tsChietKhau = (decimal)_dataRow["Value4"];
                        chietKhau = (decimal)_dataRow["Value5"];
                        thanhTien = (decimal)_dataRow["Value6"];
                        giaBan = (decimal)_dataRow["Value7"];

                        dataTable.Rows.Add(new object[] {
                                    ma,
                                    ten,
                                    donVitinh,
                                    soLuong,
                                    tonKho,
                                    donGia,
                                    tsChietKhau,
                                    chietKhau,
                                    thanhTien,
                                    giaBan});
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
                // In this layout the total row places SoTienNT at the seventh position.
                dataTable.Rows.Add(new object[] { null, "Tổng:", null, null, null, null, _ChungTu.SoTienNT });
            }
            // The three header lines are the upper-cased voucher type name, the number with its
            // date in Vietnamese format, and the partner name.
            DoiTuongNghiepVu doiTuong = DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID);
            string[] programAndBranchNames = {
                DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten.ToUpper(),
                string.Format("Số: {0} - Ngày: {1}", _ChungTu.So, _ChungTu.Ngay.ToVnFormat()),
                string.Format("Đối tác: {0}", doiTuong.Ten)
            };

            string str19 = string.Format("{0}-{1}-{2}", txtSo.Text, Config.TenDoanhNghiep, cmbDoiTuong.Text);
            try
            {
                FrmProgressBar.StartShowProgress();
                ExportToExcel.ExportDataToExcel(programAndBranchNames, dataTable, str19);
            }
            catch (Exception ex)
            {
                // Unlike ExportExcel, an export failure here is shown and logged rather than
                // rethrown.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Imports invoice lines from a workbook the user picks. Row 1 is treated as a header. From
        /// row 2 on, column 2 is the product code, 3 the quantity, 4 the price and 5 the discount.
        /// Each found product becomes a new row in the first dependent voucher's item table. Codes
        /// that aren't found are collected and reported once at the end.
        /// </summary>
        private void ReadFromExcel()
        {
            Excel.ApplicationClass xlApp = null;
            try
            {
                var openFileDialog1 = new OpenFileDialog();
                openFileDialog1.Filter = "Excel file|*.xlsx;*.xls";
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    FrmProgressBar.StartShowProgress();
                    string filePath = openFileDialog1.FileName;
                    xlApp = new Excel.ApplicationClass();
                    // The third argument opens the workbook read-only, so the import never changes
                    // the file.
                    Excel.Workbook workBook = xlApp.Workbooks.Open(filePath, 0, true, 5, "", "", true, Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0);
                    var xlSheets = (Excel.Worksheet)workBook.ActiveSheet;

                    var xlRange = xlSheets.UsedRange;
                    //Kiểm tra tính hợp lệ của tap Excel
                    if (xlRange.Columns.Count < 4)
                    {
                        // A used range of fewer than four columns is rejected without a message.
                        // The finally block still refreshes the totals and quits Excel.
                        workBook.Close(false, filePath, true);
                        return;
                    }
                    //lưu tạm các dòng lỗi
                    var dicMaHangLoi = new Hashtable();
                    // The loop starts at 2 to skip the header row and runs to the last used row.
                    for (var k = 2; k <= xlRange.Rows.Count; k++)
                    {
                        try
                        {
                            string maHang = "";
                            decimal soLuong = 0;
                            decimal donGia = 0;
                            decimal chietKhau = 0;
                            VatTuHangHoa vtHangHoa = null;
                            #region Get Giá trị từ Excel
                            // Each cell is read in its own try. A cell that is missing or can't be
                            // parsed leaves its default: an empty code or zero.
                            try
                            {
                            maHang = (xlRange.Cells[k, 2] as Microsoft.Office.Interop.Excel.Range).Text.ToString().Trim();
                            }
                            catch (Exception ex)
                            {

                            }
                            try
                            {
                                soLuong = Convert.ToDecimal((xlRange.Cells[k, 3] as Microsoft.Office.Interop.Excel.Range).Value2.ToString().Trim());
                            }
                            catch (Exception ex)
                            {

                            }

                            try
                            {
                                donGia = decimal.Parse((xlRange.Cells[k, 4] as Microsoft.Office.Interop.Excel.Range).Value2.ToString().Trim());
                            }
                            catch (Exception ex)
                            {

                            }
                            try
                            {
                                chietKhau = decimal.Parse((xlRange.Cells[k, 5] as Microsoft.Office.Interop.Excel.Range).Value2.ToString().Trim());
                            }
                            catch (Exception ex)
                            {

                            }
                            try
                            {
                                vtHangHoa = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", maHang);
                            }
                            catch (Exception ex)
                            {

                            }
                            #endregion
                            //Nếu ô mã hàng bỏ trống thì báo lỗi dòng đó
                            if (maHang == "" && soLuong != 0 && donGia != 0)
                            {
                                MessageBox.Show(string.Format("Mã hàng ở dòng số {0} không hợp lệ", k - 2));
                                continue;
                            }
                            //Tìm thấy hàng hóa theo mã hàng thì thêm dòng
                            if (maHang != "" && vtHangHoa != null)
                            {
                                // A found product is added with the quantity in Value1, the price
                                // in Value4 and the discount in Value8. Value12 is filled from the
                                // product's GiaBia, not from the sheet.
                                DataRow dataRow = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.NewRow();
                                dataRow["VatTuHangHoa1ID"] = vtHangHoa.ID;
                                dataRow["Value1"] = soLuong;
                                dataRow["Value4"] = donGia;
                                dataRow["Value8"] = chietKhau;
                                dataRow["Value12"] = vtHangHoa.GiaBia;
                                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Rows.Add(dataRow);
                            }
                            else
                            {
                                // An unknown code is kept once in the Hashtable. A blank row also
                                // lands here with an empty key, which the report later filters
                                // out.
                                if (!dicMaHangLoi.ContainsKey(maHang))
                                    dicMaHangLoi.Add(maHang, null);
                                continue;
                            }

                        }
                        catch (SqlException ex)
                        {
                            // A failure outside the cell reads ends the whole import. The outer
                            // catch shows it, and in that case the workbook is not closed here.
                            // The finally block still quits Excel.
                            throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                        }
                        catch (Exception ex)
                        {
                            if (ex is CustomException)
                                throw ex;
                            throw new Exception(ex.Message);
                        }
                    }
                    // The workbook is closed without saving before the missing codes are reported.
                    workBook.Close(false, filePath, true);
                    string dsMaHangLoi = "";
                    // Builds the message from non-empty keys, each followed by "; ". Missing codes
                    // A1, A1 and B2 therefore give "A1; B2; ", in the Hashtable's enumeration
                    // order.
                    foreach (DictionaryEntry item in dicMaHangLoi)
                        if (item.Key.ToString() != "")
                            dsMaHangLoi += item.Key + "; ";
                    if (dsMaHangLoi != "")
                        MessageBox.Show(string.Format("Không tìm thấy mã hàng: {0}", dsMaHangLoi));
                }
            }
            catch (Exception ex)
            {
               FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // Totals are recomputed after every path, including a cancelled dialog or a failed
                // read. Excel is then quit, and released where it is a COM object.
                FillTongCong();
                FrmProgressBar.FinishShowProgress();
                if (xlApp != null)
                {
                    xlApp.Quit();
                    if (System.Runtime.InteropServices.Marshal.IsComObject(xlApp))
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(xlApp);
                }
            }
        }
        /// <summary>
        /// Reopens a saved invoice for changes. Users other than SupAdmin or an Admin role are held
        /// to a day limit, and the check runs before BoGhiSo, so a rejected edit leaves the voucher
        /// untouched. After the check, the item table's column, row-change and row-delete events
        /// are wired to the form's handlers, the product picker is cleared and the state becomes
        /// Modifying.
        /// </summary>
        private void Edit()
        {
            try
            {
                // With a positive limit N, editing is allowed through the voucher date plus N
                // days. For example, with N = 3 a voucher dated day 10 can be edited through day
                // 13 and is refused on day 14. A negative limit skips the check.
                if (Config.SoNgayDuocPhepSuaHoaDon > 0)
                {
                    // Admin rights are recognised when "Admin" is either a key or a value in
                    // RoleList.
                    if (User.CurUser.UserName != "SupAdmin" && !User.CurUser.RoleList.ContainsKey("Admin") && !User.CurUser.RoleList.ContainsValue("Admin"))
                    {
                        // Only the date parts are kept, so the comparison is between whole days.
                        DateTime ngayCT = _ChungTu.Ngay.Date;
                        DateTime ngayBH = DateTime.Now.Date;
                        if (ngayCT.AddDays(Config.SoNgayDuocPhepSuaHoaDon) < ngayBH)
                            throw new CustomException(
                                string.Format(
                                    @"Hạn sửa lại hóa đơn - chứng từ là {0} ngày. Hóa đơn - chứng từ này đã hết hạn. Liên hệ với quản lý để biết thêm thông tin.",
                                    Config.SoNgayDuocPhepSuaHoaDon), ExceptionType.GeneralUserError);
                    }
                }
                else if (Config.SoNgayDuocPhepSuaHoaDon == 0)
                {
                    if (User.CurUser.UserName != "SupAdmin" && !User.CurUser.RoleList.ContainsKey("Admin") && !User.CurUser.RoleList.ContainsValue("Admin"))
                    {
                        DateTime ngayCT = _ChungTu.Ngay.Date;
                        DateTime ngayBH = DateTime.Now.Date;
                        if (ngayCT.AddDays(Config.SoNgayDuocPhepSuaHoaDon) < ngayBH)
                            throw new CustomException(
                                string.Format(
                                    @"Hạn sửa lại hóa đơn - chứng từ là {0} ngày. Hóa đơn - chứng từ này đã hết hạn. Liên hệ với quản lý để biết thêm thông tin.",
                                    Config.SoNgayDuocPhepSuaHoaDon), ExceptionType.GeneralUserError);
                    }
                }
                FrmProgressBar.StartShowProgress();
                // The voucher is only put into editing through BoGhiSo after the day check has
                // passed.
                _ChungTu.BoGhiSo();
                // The handlers are attached here, so changes made while editing raise the form's
                // column, row and delete events.
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.ColumnChanged += DataTable_ColumnChanged;
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowChanged += DataTable_RowChanged;
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowDeleted += DataTable_RowDeleted;
                cmbMaHang.EditValue = null;
                SetEditState(EditState.Modifying);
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
                // The progress bar is closed even when the day check throws.
                FrmProgressBar.FinishShowProgress();
            }
        }
    }
}
