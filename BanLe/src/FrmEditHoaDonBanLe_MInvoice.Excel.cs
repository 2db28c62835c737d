/*
 * Handles the retail invoice form's state switching, number formatting, keyboard shortcuts, Excel
 * import and export, and the step into editing a saved invoice. SetEditState sets the save, print,
 * edit and invoice buttons and the date field according to the state, the user's rights and the
 * store name. Edit checks the edit time limit, subscribes to the item table's change events, then
 * moves the form to Modifying. ProcessCmdKey and the export menu call the same save, print and
 * Excel methods as the buttons. The exports read rows from _GridDataSouce, while ReadFromExcel and
 * Edit work on the item table of _ChungTu's first dependent voucher, where Value1, Value4, Value8
 * and Value12 carry the line values.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using BasicForms;
using CustomSecurity;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using CustomControls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Drawing;
using GeneralLibs;
using Lists;
using Microsoft.Office.Interop.Excel;
using Vouchers;
using DataTable = System.Data.DataTable;
using ListForms;
using KhuyenMai;
using Application = Microsoft.Office.Interop.Excel.Application;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_MInvoice : FrmBase
    {
        #region Thông tin định danh

        #region Edit State

        /// <summary>
        /// Moves the form into a state and sets which buttons work in it. CreatingNew and Modifying
        /// share one branch and Saved has its own; any other state only updates the stored and base
        /// state.
        /// </summary>
        protected void SetEditState(EditState editState)
        {
            try
            {
                // Every new invoice starts with the print flag turned back on.
                if (editState == EditState.CreatingNew) _PrintVoucher = true;
                _EditState = editState;
                base.SetEditState(EditState);
                switch (editState)
                {
                    #region Adding State
                    case EditState.CreatingNew:
                    case EditState.Modifying:
                        {
                            btnSave.Enabled = true;
                            btnSaveAndPrint.Enabled = true;
                            btnSavePrintForeign.Enabled = true;
                            btnPrint.Enabled = false;
                            // GetRight returns a bit mask, and ANDing it with the Edit flag is
                            // nonzero only when the user holds that right. While the invoice is
                            // being edited, the Edit button stays visible but disabled.
                            if (((int)User.CurUser.GetRight("FrmEditHoaDonBanLe") & (int)RightType.Edit) > 0)
                            {
                                btnEdit.Visible = true;
                                btnEdit.Enabled = false;
                            }
                            else
                            {
                                btnEdit.Visible = false;
                            }

                            // The SupAdmin/Admin test right after it lets those users always
                            // edit the date; for others this setting decides.
                            if (Config.DuocPhepSuaNgayHoaDon != default(DuocPhepSuaNgayHoaDonHayKhong))
                            dateNgay.Properties.ReadOnly = true;

                            if (User.CurUser.UserName == "SupAdmin" || User.CurUser.RoleList.Contains("Admin"))
                                dateNgay.Properties.ReadOnly = false;
                            else dateNgay.Properties.ReadOnly = Config.DuocPhepSuaNgayHoaDon != DuocPhepSuaNgayHoaDonHayKhong.DuocPhep;
                            // The invoice update and invoice save buttons stay off until the
                            // voucher is saved.
                            btnCapNhatInvioce.Enabled = btnSaveInvoice.Enabled = false;
                        }
                        break;
                    #endregion

                    #region View state
                    case EditState.Saved:
                        {
                            btnSave.Enabled = false;
                            btnSaveAndPrint.Enabled =false;
                            btnSavePrintForeign.Enabled = true;
                            btnPrint.Enabled = true;
                            // In the Saved state, a user with the Edit right gets a visible and
                            // enabled Edit button, which leads to Edit below.
                            if (((int)User.CurUser.GetRight("FrmEditHoaDonBanLe") & (int)RightType.Edit) > 0)
                            {
                                btnEdit.Visible = true;
                                btnEdit.Enabled = true;
                            }
                            else
                            {
                                btnEdit.Visible = false;
                            }
                            // For one particular store name, only the SupAdmin account or a user
                            // named ADMIN, in any letter case, gets the invoice buttons. For every
                            // other store they are always enabled in this state.
                            if (DanhMucStore.CheckStoreName("THENAME"))
                            {
                                if (User.CurUser.UserName == "SupAdmin" || User.CurUser.UserName.ToUpper() == "ADMIN")
                                {
                                    btnCapNhatInvioce.Enabled = btnSaveInvoice.Enabled = true;
                                }
                                else btnCapNhatInvioce.Enabled = btnSaveInvoice.Enabled = false;
                            }
                            else btnCapNhatInvioce.Enabled = btnSaveInvoice.Enabled = true;
                        }
                        break;
                        #endregion

                }
            }
            catch (SqlException ex)
            {
                // A database error becomes a CustomException with a message from
                // GetSqlExceptionMessage. A CustomException passes through unchanged, and anything
                // else is rethrown as a plain Exception that carries only its message. Several
                // methods below repeat this pattern.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
            finally
            { }
        }
        /// <summary>
        /// Set định dạng hiển thị cho cac kiểu text boxt
        /// </summary>
        protected void SetNumberDisplayFormat()
        {
            try
            {
                // Applies money formatting to every amount box. The tax base, tax, quantity, cover
                // price, total, change and reduction boxes then become read-only. The
                // customer-paid and shipping boxes, and for most stores the discount box, stay
                // editable.
                FormatTextEdit(txtTongSoLuong, TextFormatType.Money);
                FormatTextEdit(txtSoTienKhachDua, TextFormatType.Money);
                FormatTextEdit(txtSoTienTraLai, TextFormatType.Money);
                FormatTextEdit(txtTongGiaBia, TextFormatType.Money);
                FormatTextEdit(txtTongSoTien, TextFormatType.Money);
                FormatTextEdit(txtTongChietKhau, TextFormatType.Money);
                FormatTextEdit(txtPhiShip, TextFormatType.Money);
                FormatTextEdit(txtTienChuaThue, TextFormatType.Money);
                FormatTextEdit(txtTienThue, TextFormatType.Money);
                FormatTextEdit(txtTienGiam, TextFormatType.Money);
                FormatNumberInGridView(customGridKhoanMuc.gridViewKhoanMuc);
                txtTienChuaThue.Properties.ReadOnly = true;
                txtTienThue.Properties.ReadOnly = true;
                txtTongSoLuong.Properties.ReadOnly = true;
                txtTongGiaBia.Properties.ReadOnly = true;
                txtTongSoTien.Properties.ReadOnly = true;
                txtSoTienTraLai.Properties.ReadOnly = true;
                txtTienGiam.Properties.ReadOnly = true;
                // Stores whose upper-cased name contains a certain text get a read-only discount
                // box; the rest get an editable one. Both branches set the value, so calling this
                // method again resets it.
                if (DanhMucStore.CurrentStoreNameUpper().Contains("MELVEVIO"))
                {
                    txtTongChietKhau.Properties.ReadOnly = true;
                }
                else txtTongChietKhau.Properties.ReadOnly = false;
                // Turns off the grid's new-item row, so a line cannot be added by typing into an
                // empty grid row.
                customGridKhoanMuc.gridViewKhoanMuc.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
        }

        
        /// <summary>
        /// Bắt sự kiện cho menu bar
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                // Keys are first compared as integers to catch the Ctrl+Alt combinations. Any
                // other key drops into the nested switch on the Keys value. Each handled case
                // returns true so the key goes no further.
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
                        #region ...

                        switch (keyData)
                        {
                            // F1 is consumed with no action.
                            case Keys.F1:
                                return true;
                            case Keys.F2:
                                // F2 clears the form for a new entry and puts the cursor in the
                                // item-code box, using txtMaHang when it is visible.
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
                                // F7 flips card payment only while creating or modifying; in other
                                // states the key is still consumed.
                                if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying) chkThanhToanQuaThe.Checked = !chkThanhToanQuaThe.Checked;
                                return true;
                            case Keys.F12:
                                // F12 prints only when the invoice is saved.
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
                            case Keys.Alt | Keys.H:
                                cmbMaHang.Focus();
                                cmbMaHang.Select();
                                if (txtMaHang.Visible)
                                {
                                    txtMaHang.Focus();
                                    txtMaHang.SelectAll();
                                }
                                return true;
                            // Ctrl+Alt+Shift+R is the only route in this code to ReadFromExcel.
                            // Ctrl+Alt+Shift+E runs the same template export as the export menu.
                            case Keys.Control | Keys.Alt | Keys.Shift | Keys.R:
                                ReadFromExcel();
                                return true;
                            case Keys.Control | Keys.Alt | Keys.Shift | Keys.E:
                                ExportExcel();
                                return true;
                            case Keys.F11:
                                // F11 lowers a quantity by shortcut, and only while the invoice
                                // can be edited.
                                if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying) TruSoLuongBangPhimTat();
                                return true;
                            case Keys.Enter:
                                // Enter in the item-code box picks the item, passing 13, the Enter
                                // character code. The check looks at the parent's name because the
                                // focused control sits inside txtMaHang. Enter anywhere else
                                // breaks out and reaches the base handler at the end.
                                Control controlfocus = FindFocusedControl(this);
                                if (controlfocus.Parent.Name == "txtMaHang")
                                {
                                    ChooseHangHoaByEnterKey(13);
                                    return true;
                                }
                                break;

                            default:
                                return base.ProcessCmdKey(ref msg, keyData);
                        }
                        #endregion
                        break;
                }


            }
            catch (Exception ex)
            {
                // An error is shown and logged, and the key is then still passed to the base
                // handler.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #endregion
        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            // Opens the export choice menu at the button's top-left corner. Its two items lead to
            // ExportExcelFullInfo and ExportExcel.
            contextMenuStripExportExcel.Show(btnExportToExcel, new System.Drawing.Point(0, 0));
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
        ///Xuất ra excel theo mẫu của phàn mềm
        /// </summary>
        protected void ExportExcel()
        {
            // PreparingTableForExportExcel fills the DataSet with template tables, and this export
            // uses the MauNhapHoaDon one. A grid row whose item id finds no item is skipped.
            DataSet ds = new DataSet();
            ExportToExcel.PreparingTableForExportExcel(ref ds);
            DataTable tbl = ds.Tables["MauNhapHoaDon"];
            string v1 = "";
            string v2 = "";
            string ten = "";
            decimal v4 = 0;
            decimal v5 = 0;
            decimal giaBia = 0;
            decimal v8 = 0;
            foreach (DataRow row in _GridDataSouce.Rows)
            {
                VatTuHangHoa vt = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);
                if (vt != null)
                {
                    v1 = vt.Ma;
                    v2 = (DanhMucNhomVatTuHangHoa.Instance.GetByID(((DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"])).NhomVatTuHangHoa).ID)).Ma;
                    ten = (DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"])).Ten;
                    giaBia = (decimal)row["Value12"];
                    // Value1, Value4 and Value8 are the same fields that ReadFromExcel fills from
                    // quantity, selling price and purchase price, so this template can be read
                    // back in.
                    v4 = (decimal)row["Value1"];
                    v5 = (decimal)row["Value4"];
                    v8 = (decimal)row["Value8"];
                    try
                    {
                        // Only code, Value1, Value4 and Value8 are written. v2, ten and giaBia are
                        // read but never exported.
                        tbl.Rows.Add(new object[] {v1, v4, v5, v8 });
                    }
                    catch (Exception ex)
                    {
                        // If adding a row fails, the export ends with a plain Exception carrying
                        // only the message, and no file is written.
                        throw new Exception(ex.Message);
                    }
                }
            }
            // The file name is the invoice number, the company name and the customer text joined
            // by dashes. For example, number 0012, company A and customer B give 0012-A-B.
            string fileName = string.Format("{0}-{1}-{2}", txtSo.Text, Config.TenDoanhNghiep,
                cmbDoiTuong.Text);
            try
            {
                // The progress bar is closed in finally, even when the export throws.
                FrmProgressBar.StartShowProgress();
                ExportToExcel.ExportDataToExcel(tbl, fileName);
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
        /// Xuât full thông tin ra excel
        /// </summary>
        protected void ExportExcelFullInfo()
        {
            DataTable tbl = null;
            // VELRIDEX uses a different template table. In that branch donViTinh and giaBia are
            // never assigned, so they stay "" and 0.
            if (!DanhMucStore.CheckStoreName("VELRIDEX"))
            {
                DataSet ds = new DataSet();
                ExportToExcel.PreparingTableForExportExcel(ref ds);
                // In this branch each line is written as code, name, unit, then Value1, Value12,
                // Value10, Value4, Value5, Value6 and Value7, in that order.
                tbl = ds.Tables["KhoanMucChungTuInvoice"];
                string maHangHoa = "";
                string tenHangHoa = "";
                string donViTinh = "";
                decimal sothoigian = 0;
                decimal khoiluong = 0;
                decimal v3 = 0;
                decimal giaBia = 0;;
                decimal v4 = 0;
                decimal v5 = 0;
                decimal thanhTien = 0;
                // Here a failing row is reported and skipped, so the export goes on. In the
                // VELRIDEX loop a failing row aborts the whole export instead.
                foreach(DataRow row in _GridDataSouce.Rows)
                {
                    try
                    {
                        // When no item matches, vt is null and reading vt.Ma throws, so that line
                        // is reported and left out.
                        VatTuHangHoa vt = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);
                        maHangHoa = vt.Ma;
                        tenHangHoa = (DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"])).Ten;
                        donViTinh = vt.DonViTinh;
                        v3 = (decimal)row["Value1"];
                        sothoigian = (decimal)row["Value12"];
                        giaBia = (decimal)row["Value10"];
                        v4 = (decimal)row["Value4"];
                        v5 = (decimal)row["Value5"];
                        thanhTien = (decimal)row["Value6"];
                        khoiluong = (decimal)row["Value7"];
                        tbl.Rows.Add(new object[] {maHangHoa,tenHangHoa,donViTinh, v3, sothoigian,giaBia, v4, v5, thanhTien,khoiluong });
                    }
                    catch (Exception ex)
                    {
                        FrmExceptionNotifier.ShowAndLog(ex);
                    }
                }
                // A closing row puts "Tổng:" in the name column and the voucher's SoTienNT in the
                // eighth column.
                tbl.Rows.Add(new object[] { null, "Tổng:", null, null, null, null, null, _ChungTu.SoTienNT });
            }
            else
            {
                DataSet ds = new DataSet();
                ExportToExcel.PreparingTableForExportExcel(ref ds);
                tbl = ds.Tables["KhoanMucChungTuDorriLia"];
                string maHangHoa = "";
                string tenHangHoa = "";
                string donViTinh = "";
                decimal sothoigian = 0;
                decimal khoiluong = 0;
                decimal v3 = 0;
                decimal giaBia = 0; ;
                decimal v4 = 0;
                decimal v5 = 0;
                decimal thanhTien = 0;
                foreach (DataRow row in _GridDataSouce.Rows)
                {
                    try
                    {
                        // This loop reads the same fields as the other branch except Value10.
                        VatTuHangHoa vt = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);
                        maHangHoa = vt.Ma;
                        tenHangHoa = (DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"])).Ten;
                        v3 = (decimal)row["Value1"];
                        sothoigian = (decimal)row["Value12"];
                        v4 = (decimal)row["Value4"];
                        v5 = (decimal)row["Value5"];
                        thanhTien = (decimal)row["Value6"];
                        khoiluong = (decimal)row["Value7"];
                        
                        tbl.Rows.Add(new object[] { maHangHoa, tenHangHoa, donViTinh, v3, sothoigian, giaBia, v4, v5, thanhTien, khoiluong });
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
                // In this branch the total goes in the seventh column instead of the eighth.
                tbl.Rows.Add(new object[] { null, "Tổng:", null, null, null, null, _ChungTu.SoTienNT });
            }
            
            // Three header lines go above the table: the voucher type name in capitals, the number
            // with the date in Vietnamese format, and the partner's name.
            var doiTuong = DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID);
            string[] header = new string[3];
            header[0] = DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten.ToUpper();
            header[1] = (string.Format("Số: {0} - Ngày: {1}", _ChungTu.So, _ChungTu.Ngay.ToVnFormat()));
            header[2] = (string.Format("Đối tác: {0}", doiTuong.Ten));
                string fileName = string.Format("{0}-{1}-{2}", txtSo.Text,Config.TenDoanhNghiep,
                cmbDoiTuong.Text);
            try
            {
                FrmProgressBar.StartShowProgress();
                ExportToExcel.ExportDataToExcel(header,tbl, fileName);
               
            }
            catch (Exception ex)
            {
                // Unlike ExportExcel, a failure here is shown and logged rather than thrown to the
                // caller.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }

        }
       
        /// <summary>
        /// Đọc từ excel
        /// </summary>
        private void ReadFromExcel()
        {
            try
            {

                // Lets the user pick an .xlsx or .xls file. If the user cancels, nothing is
                // imported, but the outer finally still recalculates the totals and closes the
                // progress bar.
                OpenFileDialog f = new OpenFileDialog();
                f.Filter = "Excel file|*.xlsx;*.xls";
                if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    FrmProgressBar.StartShowProgress();
                    string fileName = f.FileName;
                    // Starts an Excel instance and opens the workbook read-only. The inner finally
                    // closes the workbook without saving and quits Excel, whether or not the read
                    // succeeds.
                    Application app = new Application();
                    Workbook workBook = null;
                    try
                    {
                    workBook = app.Workbooks.Open(fileName, 0, true, 5, "", "", true,
           Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0);
                    var workSheet = (Worksheet)workBook.ActiveSheet;

                    // Reads the active sheet's used range. Row 1 is treated as a header, so data
                    // starts at row 2. Column 2 holds the item code, column 3 the quantity, column
                    // 4 the selling price and column 5 the purchase price.
                    var range = workSheet.UsedRange;
                    // A sheet with fewer than four used columns imports nothing.
                    if (range.Columns.Count >= 4)
                    {
                        Hashtable ht = new Hashtable();
                        for (int i = 2; i <= range.Rows.Count; i++)
                        {
                            try
                            {
                                // Each cell is read in its own try, so an empty or non-numeric
                                // cell just leaves that value at its starting value: an empty code
                                // or zero.
                                string maHang = "";
                                decimal soLuong = 0;
                                decimal giaBan = 0;
                                decimal giaMua = 0;
                                VatTuHangHoa hangHoa = null;
                                try
                                {
                                    // The code comes from the cell's displayed Text, while the
                                    // numbers come from Value2, the raw cell value.
                                    maHang = ((object)(range.Cells[i, 2] as Range).Text).ToString().Trim();
                                }
                                catch (Exception ex)
                                {
                                    ex.ToString();
                                }
                                try
                                {
                                    soLuong = Convert.ToDecimal(((object)(range.Cells[i, 3] as Range).Value2).ToString().Trim());
                                }
                                catch (Exception ex)
                                {
                                    ex.ToString();
                                }
                                try
                                {
                                    giaBan = decimal.Parse(((object)(range.Cells[i, 4] as Range).Value2).ToString().Trim());
                                }
                                catch (Exception ex)
                                {
                                    ex.ToString();
                                } 
                                try
                                {
                                    giaMua = decimal.Parse(((object)(range.Cells[i, 5] as Range).Value2).ToString().Trim());
                                }
                                catch (Exception ex)
                                {
                                    ex.ToString();
                                }
                                try
                                {
                                    // Looks the item up by its Ma code; if nothing matches,
                                    // hangHoa stays null.
                                    hangHoa = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", maHang);
                                }
                                catch (Exception ex)
                                {
                                    ex.ToString();
                                }
                                // A line with no code but with a quantity and a price is reported
                                // and skipped. The row number shown is the worksheet row minus
                                // two, so worksheet row 5 is reported as 3.
                                if (maHang == "" && soLuong != 0 && giaBan != 0)
                                {
                                    MessageBox.Show(String.Format("Mã hàng ở dòng số {0} không hợp lệ",i-2));
                                    continue;
                                }
                                else if (maHang != "" && hangHoa != null)
                                {
                                    // A known code adds a line to the first dependent voucher's
                                    // item table. The cover price comes from the item record, not
                                    // from the sheet.
                                    System.Data.DataRow row =
                                        _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.NewRow();
                                    row["VatTuHangHoa1ID"] = hangHoa.ID;
                                    row["Value1"] = soLuong;
                                    row["Value4"] = giaBan;
                                    row["Value8"] = giaMua;
                                    row["Value12"] = hangHoa.GiaBia;
                                    _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Rows.Add(row);
                                }
                                else
                                {
                                    // Codes that match no item, including an empty code with zero
                                    // values, are collected in ht, each code once.
                                    if (!ht.ContainsKey(maHang)) ht.Add(maHang, null);
                                }
                            }
                            catch (SqlException ex)
                            {
                                // Any other error in a row stops the loop and is shown by the
                                // outer catch. Lines already added stay in the table.
                                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                            }
                            catch (Exception ex)
                            {
                                if (ex is CustomException) throw ex;
                                else throw new Exception(ex.Message);
                            }
                        }
                    }
                    }
                    finally
                    {
                        if (workBook != null) workBook.Close(false, fileName, true);
                        app.Quit();
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // Totals are recalculated on every path, so lines added before a failure are still
                // counted.
                FillTongCong();
                FrmProgressBar.FinishShowProgress();
            }
        }
        /// <summary>
        /// Opens a saved invoice for editing after checking the edit time limit. SupAdmin and users
        /// whose role list holds Admin as a key or a value skip the check. A negative limit skips
        /// it for everyone.
        /// </summary>
        private void Edit()
        {
            try
            {
                if (Config.SoNgayDuocPhepSuaHoaDon> 0)
                {
                    if (User.CurUser.UserName != "SupAdmin" && !User.CurUser.RoleList.ContainsKey("Admin")  && !User.CurUser.RoleList.ContainsValue("Admin")  )
                    {
                       DateTime dt= _ChungTu.Ngay.Date;
                       DateTime dtNow = DateTime.Now.Date;
                       // Both dates drop the time of day. For example, an invoice dated day 10
                       // with a limit of 3 can be edited through day 13 and is refused from day
                       // 14.
                       if (dt.AddDays(Config.SoNgayDuocPhepSuaHoaDon) < dtNow)
                           throw new CustomException(String.Format("Hạn sửa lại hóa đơn - chứng từ là {0} ngày. Hóa đơn - chứng từ này đã hết hạn. Liên hệ với quản lý để biết thêm thông tin.", Config.SoNgayDuocPhepSuaHoaDon), ExceptionType.GeneralUserError);
                    }
                }
                else if (Config.SoNgayDuocPhepSuaHoaDon== 0)
                {
                    if (User.CurUser.UserName != "SupAdmin" && !User.CurUser.RoleList.ContainsKey("Admin") && !User.CurUser.RoleList.ContainsValue("Admin"))
                    {
                        DateTime dt = _ChungTu.Ngay.Date;
                        DateTime dtNow = DateTime.Now.Date;
                        // With the limit at zero, an invoice can be edited on its own date only.
                        if (dt.AddDays(Config.SoNgayDuocPhepSuaHoaDon) < dtNow)
                            throw new CustomException(String.Format("Hạn sửa lại hóa đơn - chứng từ là {0} ngày. Hóa đơn - chứng từ này đã hết hạn. Liên hệ với quản lý để biết thêm thông tin.", Config.SoNgayDuocPhepSuaHoaDon), ExceptionType.GeneralUserError);
                    }
                }

                FrmProgressBar.StartShowProgress();
                this._ChungTu.BoGhiSo();
                // Attaches handlers to the column-change, row-change and row-delete events of the
                // first dependent voucher's item table before the state switches. Each call to
                // Edit adds one more subscription of each handler.
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.ColumnChanged += new System.Data.DataColumnChangeEventHandler(this.DataTable_ColumnChanged);
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowChanged += new System.Data.DataRowChangeEventHandler(this.DataTable_RowChanged);
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowDeleted += new System.Data.DataRowChangeEventHandler(this.DataTable_RowDeleted);
                // Clears the item picker, then SetEditState turns the save buttons back on.
                cmbMaHang.EditValue = null;
                SetEditState(EditState.Modifying);
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
            finally
            {
                // The progress bar is closed even when the limit check throws before the bar was
                // started.
                FrmProgressBar.FinishShowProgress();
            }
        }

    }
}
