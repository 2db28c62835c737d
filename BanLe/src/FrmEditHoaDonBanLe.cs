/*
 * Handles a retail sale invoice form: it enables and disables buttons by edit state, formats the
 * money fields, maps keyboard shortcuts to actions, exports the line items to Excel, imports them
 * from Excel, and reopens a saved invoice for changes. SetEditState is the shared switch: Edit
 * calls it with Modifying after unposting the invoice, and ProcessCmdKey reads the stored
 * _EditState to decide whether F7, F11 and F12 act. Export reads the grid's data source rows,
 * while import writes new rows into the item table of the first dependent voucher and then
 * recalculates totals through FillTongCong. Most methods share one error pattern: SQL errors
 * become a CustomException with a readable message, a CustomException passes through unchanged,
 * and any other error is rethrown as a plain Exception that keeps only the message.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GeneralLibs;
using Vouchers;
using BasicForms;
using System.ServiceModel;
using System.Collections;
using CustomSecurity;
using DevExpress.XtraEditors;
using CustomControls;
using DevExpress.XtraEditors.Repository;
using Lists;
using Microsoft.Office.Interop.Excel;
using ListForms;
using System.Linq;
using DevExpress.XtraGrid.Columns;
using KhuyenMai;
using Control = System.Windows.Forms.Control;
using DataTable = System.Data.DataTable;
using Point = System.Drawing.Point;
using DevExpress.Data.Filtering;
using System.Dynamic;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe : FrmBase
    {
        /// <summary>
        /// Stores the new state, passes it on to the base form, then sets the buttons for either
        /// the editing group (CreatingNew, Modifying) or the saved group (Saved, SavedInLedger);
        /// any other state changes no button.
        /// </summary>
        protected void SetEditState(EditState editState)
        {
            try
            {
               // The print flag is turned on only when a new invoice starts; the other states
               // leave it as it was.
               if (editState==EditState.CreatingNew) _PrintVoucher=true;
                _EditState = editState;
                base.SetEditState(EditState);
                switch(editState)
                {
                    case EditState.CreatingNew:
                    case EditState.Modifying:
                        // While an invoice is being edited it can be saved, but it cannot be
                        // printed until it has been saved.
                        btnSave.Enabled = true;
                        btnSaveAndPrint.Enabled = true;
                        btnSavePrintForeign.Enabled = true;
                        btnPrint.Enabled = false;
                        // The user's right on this form is a bit mask, and a non-zero AND with the
                        // edit bit means edit is allowed. In editing states the button is shown
                        // but disabled, because the invoice is already open for changes.
                        if (((int)User.CurUser.GetRight(this.Name.ToString()) & (int)CButtonRight.rightEdit) > 0)
                        {
                            btnEdit.Visible = true;
                            btnEdit.Enabled = false;
                        }
                        else
                            btnEdit.Visible = false;
                        // The date field is first made read-only by the DuocPhepSuaNgayHoaDon
                        // setting. SupAdmin and Admin users may always change the date, others
                        // only when the setting allows it.
                        if (Config.DuocPhepSuaNgayHoaDon != DuocPhepSuaNgayHoaDonHayKhong.DuocPhep)
                        dateNgay.Properties.ReadOnly = true;
                        // The user name or Admin role check runs last, so its assignment decides
                        // the final read-only state of the date.
                        if (User.CurUser.UserName == "SupAdmin" || User.CurUser.RoleList.Contains("Admin"))
                            dateNgay.Properties.ReadOnly = false;
                        else
                            dateNgay.Properties.ReadOnly = Config.DuocPhepSuaNgayHoaDon != DuocPhepSuaNgayHoaDonHayKhong.DuocPhep;
                        break;
                    // A saved invoice can be printed and reopened but not saved again. The
                    // foreign-language save and print button stays enabled in both groups.
                    case EditState.SavedInLedger:
                    case EditState.Saved:
                        btnSave.Enabled = false;
                        btnSaveAndPrint.Enabled = false;
                        btnSavePrintForeign.Enabled = true;
                        btnPrint.Enabled = true;
                        if (((int)User.CurUser.GetRight(this.Name.ToString()) & (int)CButtonRight.rightEdit) > 0)
                        {
                            btnEdit.Visible = true;
                            btnEdit.Enabled = true;
                        }
                        else
                            btnEdit.Visible = false;
                        break;
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // The SQL error is turned into a CustomException whose text comes from
                // GetSqlExceptionMessage, so the caller gets a readable message.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                // A CustomException is rethrown as it is, so callers still see its type; any other
                // error is rewrapped with its message only.
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
            }
        }
        /// <summary>
        /// Applies the money format to the seven amount boxes and to the item grid. It also locks
        /// the boxes that hold worked-out values and stops the grid from adding rows by itself.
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

                FormatNumberInGridView(customGridKhoanMuc.gridViewKhoanMuc);

                // Quantity total, cover-price total, amount total and change due are computed
                // values, so they cannot be typed. The customer-paid box and shipping fee stay
                // editable.
                txtTongSoLuong.Properties.ReadOnly = true;
                txtTongGiaBia.Properties.ReadOnly = true;
                txtTongSoTien.Properties.ReadOnly = true;
                txtSoTienTraLai.Properties.ReadOnly = true;

                //Không cho thay đổi tổng chiết khấu
                if (DanhMucStore.CurrentStoreNameUpper().Contains("MELVEVIO"))
                    txtTongChietKhau.Properties.ReadOnly = true;
                else
                    txtTongChietKhau.Properties.ReadOnly = false;
                // New rows cannot be added from the grid's new-row line, so items get in through
                // the item-code boxes or the Excel import.
                customGridKhoanMuc.gridViewKhoanMuc.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// The outer switch compares the key as an integer and catches the Ctrl+Alt pairs first;
        /// every other key falls to the inner switch. A handled key returns true, so the form does
        /// not process it again. Keys that are not matched break out and reach the base call at the
        /// end.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                switch ((int)keyData)
                {
                    //Nhập trong textbox số tiền khách đưa Ctrl+Alt+K
                    case (int)(System.Windows.Forms.Keys.K | System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt):
                        // Selecting the text before focusing means the next number typed replaces
                        // the old amount. F6 and Alt+K below do the same.
                        txtSoTienKhachDua.SelectAll();
                        txtSoTienKhachDua.Focus();
                        return true;
                    // Chuyển con trỏ lên mã hàng Ctrl+Alt+H
                    case (int)(System.Windows.Forms.Keys.H | System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt):
                        cmbMaHang.Focus();
                        return true;
                    default:
                        switch (keyData)
                        {
                            case System.Windows.Forms.Keys.F1:
                                #region F1
                                // F1 is taken here and does nothing, so no other F1 handling runs
                                // on this form.
                                return true;
                            #endregion
                            case System.Windows.Forms.Keys.F2:
                                #region F2
                                // F2 clears the form for the next invoice, then puts the cursor on
                                // the item code. The text box gets focus and its text selected
                                // only when it is visible; otherwise the combo keeps focus.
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
                            #endregion
                            case System.Windows.Forms.Keys.F4:
                                #region F4
                                Save();
                                return true;
                            #endregion
                            case System.Windows.Forms.Keys.F3:
                                #region F3
                                // F3 applies the promotion that is based on the invoice total.
                                KhuyenMaiTheoTongTienHoaDon();
                                return true;
                            #endregion
                            case System.Windows.Forms.Keys.F8:
                                #region F8
                                SaveAndPrint();
                                return true;
                            #endregion
                            case System.Windows.Forms.Keys.F7:
                                #region F7
                                // F7 flips card payment only while the invoice is being created or
                                // modified; in other states the key is swallowed with no effect.
                                if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                                    chkThanhToanQuaThe.Checked = !chkThanhToanQuaThe.Checked;

                                return true;
                            #endregion

                            case System.Windows.Forms.Keys.F12:
                                #region F12
                                // F12 prints only a saved or posted invoice, but returns true in
                                // every state, so the key never reaches the base form.
                                if (_EditState == EditState.Saved | _EditState == EditState.SavedInLedger | _EditState == EditState.Saved)
                                {
                                    Print();
                                }
                           
                                return true;
                            #endregion
                            case System.Windows.Forms.Keys.F10:
                                #region F10
                                // F10 saves and prints in the foreign-language layout.
                                SaveAndPrintForeignLanguage();
                                return true;
                            #endregion
                            case System.Windows.Forms.Keys.F5:
                                #region F5
                                //Nhập trong textbox txtCK
                                txtTongChietKhau.SelectAll();
                                // F5 moves to the discount total with its text selected. On a
                                // store where that box is read-only, this only places the cursor
                                // there.
                                txtTongChietKhau.Focus();
                                return true;


                            #endregion
                            case (System.Windows.Forms.Keys.F6):
                            case (System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.K):
                                #region F6 hoac Alt K
                                //Nhập trong textbox số tiền K đưa
                                txtSoTienKhachDua.SelectAll();
                                txtSoTienKhachDua.Focus();
                                return true;

                            #endregion
                            case (System.Windows.Forms.Keys.F9):
                            case (System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.H):
                                #region F9 hoac Alt H
                                // F9 and Alt+H go to the item code like F2 does, but without
                                // resetting the form or clearing the typed code.
                                cmbMaHang.Focus();
                                cmbMaHang.Select();
                                if (txtMaHang.Visible)
                                {
                                    txtMaHang.Focus();
                                    txtMaHang.SelectAll();
                                }
                                return true;
                            #endregion
                            case (System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.R):
                                #region Ctrl+Alt+Shift+R
                                // Ctrl+Alt+Shift+R imports items from an Excel file, and
                                // Ctrl+Alt+Shift+E exports the import template.
                                ReadFromExcel();
                                return true;
                            #endregion
                            case (System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.E):
                                #region Ctrl+Alt+Shift+E
                                ExportExcel();
                                return true;
                            #endregion
                            case System.Windows.Forms.Keys.F11:
                                // F11 lowers a quantity only while editing; in other states it is
                                // swallowed.
                                if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                                    TruSoLuongBangPhimTat();
                                return true;
                            case Keys.Enter:
                                Control focusedControl = FindFocusedControl(this);
                                // Enter is taken over only when the focused control sits directly
                                // inside the control named like txtMaHang; every other Enter goes
                                // straight to the base form.
                                if (focusedControl.Parent.Name.Equals(txtMaHang.Name))
                                {
                                    // The lookup by printed code among items in use runs before
                                    // ChooseHangHoaByEnterKey, and its result decides where focus
                                    // goes next. When nothing is found, focus moves to the item
                                    // column of the grid so the item can be picked there.
                                    bool isFound = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(txtMaHang.Text) != null;
                                    ChooseHangHoaByEnterKey((int)Keys.Enter);
                                    // false thì chuyển focus xuống hàng hóa
                                    if (!isFound)
                                    {
                                        customGridKhoanMuc.gridViewKhoanMuc.Focus();
                                        customGridKhoanMuc.gridViewKhoanMuc.FocusedColumn = customGridKhoanMuc.gridViewKhoanMuc.Columns["VatTuHangHoa1ID"];
                                    }
                                    return true;
                                }
                                return base.ProcessCmdKey(ref msg, keyData);
                        }
                        // Keys with no case reach this break and then the base call after the try
                        // block.
                        break;
                }
            }
            catch (Exception ex)
            {
                // Errors are shown and logged, not rethrown, and the key is then passed to the
                // base form.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }

        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            // Opens the export menu at the button's top-left corner. Its two items call the two
            // export methods below.
            contextMenuStripExportExcel.Show(btnExportToExcel, new Point(0, 0));
        }

        private void danhSáchTrongHoaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Full list with names, prices and a total row.
            ExportExcelFullInfo();
        }

        private void mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Template that the Excel import can read back.
            ExportExcel();
        }

        /// <summary>
        /// Builds the import template. For each grid row it looks up the item and writes its code
        /// with Value1, Value4 and Value8; these are the same three fields ReadFromExcel fills, in
        /// the same order. The file is named from invoice number, business name and partner, so
        /// number "HD01", business "ABC" and partner "Khach le" give "HD01-ABC-Khach le".
        /// </summary>
        protected void ExportExcel()
        {
            DataSet _myDataSet = new DataSet();
            ExportToExcel.PreparingTableForExportExcel(ref _myDataSet);
            DataTable khoanMucChungTuTable = _myDataSet.Tables["DanhMucHangHoa"];
            DataTable schemaTable = _myDataSet.Tables["MauNhapHoaDon"];

            string maHang = "";
            string maNhomHang = "";
            string tenHang = "";
            string sl = "";
            string dg = "";
            string dgBia = "";
            string ck = "";
            string cl = "";
            decimal tong1 = 0;
            decimal tong2 = 0;
            decimal tong = 0;
            decimal tong4 = 0;
            decimal tong5 = 0;
            decimal tong6 = 0;
            decimal tong7 = 0;

            foreach (DataRow dr in this._GridDataSouce.Rows)
            {
                {

                    // The cast needs a Guid in the item column, and a DBNull there would throw. A
                    // row whose item is not in the catalog is skipped with no message.
                    VatTuHangHoa hh = DanhMucVatTuHangHoa.Instance.GetByID((Guid)dr["VatTuHangHoa1ID"]);
                    if (hh != null)
                    {
                        maHang = hh.Ma;
                        // The group code is found through the item's group ID.
                        maNhomHang = DanhMucNhomVatTuHangHoa.Instance.GetByID(DanhMucVatTuHangHoa.Instance.GetByID((Guid)dr["VatTuHangHoa1ID"]).NhomVatTuHangHoa.ID).Ma;
                        tenHang = DanhMucVatTuHangHoa.Instance.GetByID((Guid)dr["VatTuHangHoa1ID"]).Ten;
                        dgBia = ((decimal)dr["Value12"]).ToString("n0");
                        tong1 = (Decimal)dr["Value1"];
                        tong4 = (Decimal)dr["Value4"];
                        tong5 = (Decimal)dr["Value8"];

                        try
                        {
                            // The import template gets four columns in this order: item code,
                            // quantity (Value1), Value4 and discount (Value8). Other values worked
                            // out above are not written.
                            schemaTable.Rows.Add(new object[] { maHang, tong1, tong4, tong5 });
                        }
                        catch (Exception ex)
                        {
                            throw new Exception(ex.Message);
                        }
                    }
                    else //Xử lý khi ko tìm được mã hàng từ dong đó trong grid
                    {
                    }
                }
            }
            string fileName = string.Format("{0}-{1}-{2}", txtSo.Text, Config.TenDoanhNghiep, cmbDoiTuong.Text);
            try
            {
                // The progress bar is closed in finally, so it goes away even when the export
                // fails.
                FrmProgressBar.StartShowProgress();
                ExportToExcel.ExportDataToExcel(schemaTable, fileName);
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
        /// Exports the full item list: code, name, unit, quantity, cover price (Value12), discount
        /// (Value8), Value6 and Value7 for each row, then a total row. Three heading lines go above
        /// the table: the upper-cased voucher type name, number and date, and the partner name.
        /// </summary>
        protected void ExportExcelFullInfo()
        {
            DataTable khoanMucChungTuTable = null;
            // The VELRIDEX store uses a table with no unit column, so its rows have seven values
            // where others have eight. The value order must match each table's columns.
            if (!DanhMucStore.CheckStoreName("VELRIDEX"))
            {
                DataSet _myDataSet = new DataSet();

                ExportToExcel.PreparingTableForExportExcel(ref _myDataSet);
                khoanMucChungTuTable = _myDataSet.Tables["KhoanMucChungTu"];
                string maHang = "";
                string tenHang = "";
                string dvt = "";
                decimal sl = 0;
                decimal dg = 0;
                decimal ck = 0;
                decimal cl = 0;
                decimal tt = 0;
                foreach (DataRow dr in this._GridDataSouce.Rows)
                {
                    try
                    {
                        // An item ID not found in the catalog makes item null, and the next line
                        // throws. The error is rethrown with its message and stops the whole
                        // export, where ExportExcel skips such a row.
                        var item = DanhMucVatTuHangHoa.Instance.GetByID((Guid)dr["VatTuHangHoa1ID"]);
                        maHang = item.Ma;
                        tenHang = DanhMucVatTuHangHoa.Instance.GetByID((Guid)dr["VatTuHangHoa1ID"]).Ten;
                        dvt = item.DonViTinh;
                        sl = (Decimal)dr["Value1"];
                        dg = (decimal)dr["Value12"];
                        ck = (Decimal)dr["Value8"];
                        cl = (Decimal)dr["Value6"];
                        tt = (Decimal)dr["Value7"];
                        khoanMucChungTuTable.Rows.Add(maHang, tenHang, dvt, sl, dg, ck, cl, tt);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
                // The total row puts the label in the name column and the invoice amount SoTienNT
                // in the eighth column, the one that holds Value7 above; the other cells stay
                // empty.
                khoanMucChungTuTable.Rows.Add(null, "Tổng:", null, null, null, null, null, this._ChungTu.SoTienNT);
            }
            else
            {
                DataSet _myDataSet = new DataSet();

                ExportToExcel.PreparingTableForExportExcel(ref _myDataSet);
                khoanMucChungTuTable = _myDataSet.Tables["KhoanMucChungTuDorriLia"];
                string maHang = "";
                string tenHang = "";
                string dvt = "";
                decimal sl = 0;
                decimal dg = 0;
                decimal ck = 0;
                decimal cl = 0;
                decimal tt = 0;
                foreach (DataRow dr in this._GridDataSouce.Rows)
                {
                    try
                    {
                        var item = DanhMucVatTuHangHoa.Instance.GetByID((Guid)dr["VatTuHangHoa1ID"]);
                        maHang = item.Ma;
                        tenHang = DanhMucVatTuHangHoa.Instance.GetByID((Guid)dr["VatTuHangHoa1ID"]).Ten;
                        sl = (Decimal)dr["Value1"];
                        dg = (decimal)dr["Value12"];
                        ck = (Decimal)dr["Value8"];
                        cl = (Decimal)dr["Value6"];
                        tt = (Decimal)dr["Value7"];
                        // Same order as the other branch, but without the unit, so Value7 is the
                        // seventh value.
                        khoanMucChungTuTable.Rows.Add(maHang, tenHang, sl, dg, ck, cl, tt);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
                // Seven values here, so the amount lands in the seventh column, under Value7.
                khoanMucChungTuTable.Rows.Add(null, "Tổng:", null, null, null, null, this._ChungTu.SoTienNT);
            }
            var dtDt = DanhMucDoiTuongNghiepVu.Instance.GetByID(this._ChungTu.DoiTuongNghiepVu1ID);
            // The heading lines are, in order: voucher type in upper case, number with date, and
            // partner.
            string[] extraInfo = { DanhMucLoaiChungTu.Instance.GetByID(this._ChungTu.LoaiChungTuID).Ten.ToUpper(), $"Số: { this._ChungTu.So } - Ngày: { this._ChungTu.Ngay.ToVnFormat() }", $"Đối tác: { dtDt.Ten }" };

            string fileName = string.Format("{0}-{1}-{2}", txtSo.Text, Config.TenDoanhNghiep, cmbDoiTuong.Text);
            try
            {
                FrmProgressBar.StartShowProgress();
                ExportToExcel.ExportDataToExcel(extraInfo, khoanMucChungTuTable, fileName);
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
        /// Reads items from an Excel file through Excel automation. The sheet's used range needs at
        /// least four columns. From its second row on, column 2 is the item code, column 3 the
        /// quantity, column 4 goes to Value4 and column 5 is the discount. Every row whose code
        /// matches a catalog item becomes a new row in the first dependent voucher's item table,
        /// and the missing codes are reported together at the end.
        /// </summary>
        private void ReadFromExcel()
        {
            ApplicationClass xlApp = null;
            try
            {
                OpenFileDialog dialog = new OpenFileDialog();
                dialog.Filter = "Excel file|*.xlsx;*.xls";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    FrmProgressBar.StartShowProgress();
                    string fileName = dialog.FileName;
                    xlApp = new ApplicationClass();
                    Workbooks workbooks = xlApp.Workbooks;

                    // The third argument opens the workbook read-only, so the import never changes
                    // the file.
                    Workbook workbook = workbooks.Open(fileName, 0, true, 5, "", "", true, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "\t",
                        false, false, 0, true, 1, 0);
                    Worksheet worksheet = (Worksheet)workbook.ActiveSheet;
                    // Cell indexes below count from the used range's top-left cell, and row 1 of
                    // the range is treated as a header.
                    Range excelRange = worksheet.UsedRange;
                    if (excelRange.Columns.Count >= 4)
                    {
                        Hashtable notFoundMaHhInDb = new Hashtable();
                        #region Đọc nội dung trong file
                        for (int rowInd = 2; rowInd <= excelRange.Rows.Count; rowInd++)
                        {
                            try
                            {
                                string maHang = "";
                                decimal soLuong = 0;
                                decimal tiente = 0;
                                decimal ck = 0;


                                VatTuHangHoa vt = null;
                                //Đọc giá trị từng ô
                                try
                                {
                                    // The code is read as the cell's displayed text; the numbers
                                    // are read from the raw value. A cell that fails to read or
                                    // parse, such as an empty one, leaves "" or 0 with no message.
                                    maHang = ((Range)excelRange.Cells[rowInd, 2]).Text.ToString().Trim();
                                }
                                catch (Exception ex)
                                {
                                }
                                try
                                {
                                    soLuong = Convert.ToDecimal(((Range)excelRange.Cells[rowInd, 3]).Value2.ToString().Trim());
                                }
                                catch (Exception ex)
                                {
                                }
                                try
                                {
                                    tiente = decimal.Parse(((Range)excelRange.Cells[rowInd, 4]).Value2.ToString().Trim());
                                }
                                catch (Exception ex)
                                {
                                }
                                try
                                {
                                    ck = decimal.Parse(((Range)excelRange.Cells[rowInd, 5]).Value2.ToString().Trim());
                                }
                                catch (Exception ex)
                                {
                                }

                                try
                                {
                                    vt = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", maHang);
                                }
                                catch (Exception ex)
                                {
                                }
                                // A row with no code but with non-zero quantity and amount is
                                // reported and skipped. The number shown is the range row minus 2,
                                // so range row 5 is reported as row 3.
                                if (maHang == "" && soLuong != 0 && tiente != 0)
                                {
                                    MessageBox.Show(string.Format("Mã hàng ở dòng số {0} không hợp lệ", rowInd - 2));
                                    continue;
                                }

                                // Only rows whose code is found in the catalog are added; an empty
                                // code gives no item and goes to the not-found table.
                                if (maHang != "" && vt != null)
                                {
                                    DataTable _KhoanMucChungTuTable = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable;
                                    DataRow row = _KhoanMucChungTuTable.NewRow();
                                    row["VatTuHangHoa1ID"] = vt.ID;
                                    row["Value1"] = soLuong;
                                    row["Value4"] = tiente;
                                    row["Value8"] = ck;
                                    // The cover price comes from the catalog, not from the sheet.
                                    row["Value12"] = vt.GiaBia;
                                    _KhoanMucChungTuTable.Rows.Add(row);
                                }
                                else
                                {
                                    // Unknown codes, including empty ones, are collected only once
                                    // each in this table. The non-empty ones are listed after the loop.
                                    if (!notFoundMaHhInDb.ContainsKey(maHang))
                                        notFoundMaHhInDb.Add(maHang, null);
                                }
                            }
                            catch (System.Data.SqlClient.SqlException ex)
                            {
                                // Any error inside one row ends the whole import; rows added
                                // before it stay in the table.
                                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                            }
                            catch (Exception ex)
                            {
                                if (ex is CustomException) throw ex;
                                throw new Exception(ex.Message);
                            }

                        }
                        // Empty codes are dropped from the message, so collected codes "" and "A1"
                        // report only "A1".
                        var maKhongTimThay = notFoundMaHhInDb.Keys.Cast<string>().Where(m => m != "").ToList();
                        if (maKhongTimThay.Count > 0)
                            MessageBox.Show(string.Format("Không tìm thấy mã hàng: {0}", string.Join(", ", maKhongTimThay)));
                        #endregion
                    }
                    // The workbook is closed without saving.
                    workbook.Close(false, fileName, true);
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                // Totals are worked out again even after a failure, so the rows added before the
                // error are counted. Excel is quit on every path, which also closes the workbook.
                FillTongCong();
                FrmProgressBar.FinishShowProgress();
                if (xlApp != null) xlApp.Quit();
            }
        }
        /// <summary>
        /// Reopens a saved invoice. Users other than SupAdmin and Admin are first held to the day
        /// limit. The invoice is then unposted, handlers for column, row and delete changes are
        /// attached to its item table, the item combo is cleared and the form moves to the
        /// Modifying state.
        /// </summary>
        private void Edit()
        {
            try
            {
                #region Hạn chế số ngày sửa hóa đơn

                if (Config.SoNgayDuocPhepSuaHoaDon > 0)
                {
                    // Admin is matched by either key or value in the role list.
                    if (User.CurUser.UserName != "SupAdmin" && !User.CurUser.RoleList.ContainsKey("Admin")
                        && !User.CurUser.RoleList.ContainsValue("Admin"))
                    {
                        // Only the date parts are compared.
                        DateTime ngayBaoCao = _ChungTu.Ngay.Date;
                        DateTime now = DateTime.Now.Date;
                        // With a limit of 3 days, an invoice from 4 days ago gives its date + 3 =
                        // yesterday, which is before today, so it is refused; one from 3 days ago
                        // gives today and is allowed.
                        if (ngayBaoCao.AddDays(Config.SoNgayDuocPhepSuaHoaDon) < now)
                            throw new CustomException(string.Format("Hạn sửa lại hóa đơn - chứng từ là {0} ngày. Hóa đơn - chứng từ này đã hết hạn. Liên hệ với quản lý để biết thêm thông tin.", Config.SoNgayDuocPhepSuaHoaDon), ExceptionType.InvalidInputInfo);
                    }
                }
                else if (Config.SoNgayDuocPhepSuaHoaDon == 0)
                {
                    if (User.CurUser.UserName != "SupAdmin" && !User.CurUser.RoleList.ContainsKey("Admin")
                        && !User.CurUser.RoleList.ContainsValue("Admin"))
                    {
                        DateTime ngayBaoCao = _ChungTu.Ngay.Date;
                        DateTime now = DateTime.Now.Date;
                        // With a limit of zero an invoice can be reopened on its own date only.
                        // Only SupAdmin and Admin users can reopen any invoice. A negative limit
                        // matches neither branch, so no day check runs.
                        if (ngayBaoCao.AddDays(Config.SoNgayDuocPhepSuaHoaDon) < now)
                            throw new CustomException(string.Format("Hạn sửa lại hóa đơn - chứng từ là {0} ngày. Hóa đơn - chứng từ này đã hết hạn. Liên hệ với quản lý để biết thêm thông tin.", Config.SoNgayDuocPhepSuaHoaDon), ExceptionType.InvalidInputInfo);
                    }
                }
                #endregion

                BasicForms.FrmProgressBar.StartShowProgress();
                // The invoice is unposted before the table handlers are attached and before the
                // state becomes Modifying.
                _ChungTu.BoGhiSo();
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.ColumnChanged += new
                    DataColumnChangeEventHandler(DataTable_ColumnChanged);
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowChanged += new DataRowChangeEventHandler(DataTable_RowChanged);
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowDeleted += new DataRowChangeEventHandler(DataTable_RowDeleted);
                // Clears the item chooser so no item picked earlier carries into the edit.
                cmbMaHang.EditValue = null;
                // A reopened invoice is modified: Save updates it, and Save and the F7 and F11
                // keys work on it as they do on a new invoice.
                SetEditState(EditState.Modifying);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                // The progress bar is closed on every path, including when the day check throws
                // before the bar was started.
                BasicForms.FrmProgressBar.FinishShowProgress();
            }
        }
    }
}
