/*
 * Handles keyboard shortcuts on the retail invoice form with member card, sets number formats on
 * its fields, and moves invoice lines to and from Excel. ProcessCmdKey routes shortcut keys to
 * focus, save, print and promotion actions, and to ReadFromExcel and ExportExcel. Both export
 * methods walk the rows of _GridDataSouce, look each item up in the goods catalogue and fill a
 * table that ExportToExcel prepares. ReadFromExcel adds a line to the first dependent document's
 * line table for each sheet row whose code matches a catalogue item, then recomputes totals
 * through FillTongCong. Edit checks the editing-day limit, unposts the document and hooks
 * line-table events before switching to Modifying.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using GeneralLibs;
using BasicForms;
using Lists;
using Application = Microsoft.Office.Interop.Excel.Application;
using ApplicationClass = Microsoft.Office.Interop.Excel.ApplicationClass;
using Workbook = Microsoft.Office.Interop.Excel.Workbook;
using Worksheet = Microsoft.Office.Interop.Excel.Worksheet;
using Range = Microsoft.Office.Interop.Excel.Range;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_TheThanhVien : FrmBase
    {
        /// <summary>
        /// Returning true marks the key as handled, so the focused control never sees it; every
        /// path that does not return early ends in the base implementation.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                // The outer switch compares the raw integer of the key and modifier combination,
                // so only the two exact combinations listed match here; everything else drops to
                // the inner switch on the Keys value.
                switch ((int)keyData)
                {
                    case 393291: //Ctrl + Alt + K
                        this.txtSoTienKhachDua.SelectAll();
                        this.txtSoTienKhachDua.Focus();
                        return true;

                    case 393288: //Ctrl + Alt + H
                        this.cmbMaHang.Focus();
                        return true;
                    default:
                        switch (keyData)
                        {
                            case Keys.F1:
                                                {                                    
                                    return true;
                                }

                                // Clears the form for a new entry and puts the cursor on the item
                                // code box; when the plain text code box is shown it takes focus
                                // instead of the combo.
                                case Keys.F2:
                                    Reset();
                                    this.cmbMaHang.Focus();
                                    this.cmbMaHang.Select();
                                    // The text box is emptied before focusing so that a new code
                                    // can be typed at once.
                                    this.txtMaHang.Text = "";
                                    if (this.txtMaHang.Visible)
                                    {
                                        this.txtMaHang.Focus();
                                        this.txtMaHang.SelectAll();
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
                                    // F7 toggles card payment only while the document is being
                                    // created or modified; in any other state the key is swallowed
                                    // without effect.
                                    if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                                        this.chkThanhToanQuaThe.Checked = !this.chkThanhToanQuaThe.Checked;
                                    return true;



                                case Keys.F12:
                                    // Reprinting is allowed only for a document already saved, so
                                    // F12 cannot print unsaved data.
                                    if (_EditState == EditState.Saved)
                                    {
                                        Print();
                                    }
                                    return true;

                                case Keys.F10:
                                    SaveAndPrintForeignLanguage();
                                    return true;

                                case Keys.F5:
                                    this.txtTongChietKhau.SelectAll();
                                    this.txtTongChietKhau.Focus();
                                    return true;

                                case Keys.F6:
                                // F6 and Alt+K do the same as the Ctrl+Alt+K branch above: select
                                // and focus the amount the customer paid.
                                case Keys.Alt | Keys.K:                                    
                                    this.txtSoTienKhachDua.SelectAll();
                                    this.txtSoTienKhachDua.Focus();
                                    return true;

                                case Keys.F9:
                                case Keys.Alt | Keys.H:
                                    this.cmbMaHang.Focus();
                                    this.cmbMaHang.Select();
                                    if (this.txtMaHang.Visible)
                                    {
                                        this.txtMaHang.Focus();
                                        this.txtMaHang.SelectAll();
                                    }
                                    return true;

                                // Both Excel shortcuts need Ctrl, Shift and Alt held together with
                                // the letter, which keeps them out of normal typing.
                                case Keys.R | Keys.Shift | Keys.Control | Keys.Alt:
                                    ReadFromExcel();
                                    return true;


                                case Keys.E | Keys.Shift | Keys.Control | Keys.Alt:
                                    ExportExcel();
                                    return true;

                                case Keys.F | Keys.Control:
                                    this.cmbTheThanhVien.Focus();
                                    this.cmbTheThanhVien.Select();
                                    return true;

                                // F11 reduces a quantity through TruSoLuongBangPhimTat only while
                                // editing; in other states the key is consumed.
                                case Keys.F11:
                                    if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                                        TruSoLuongBangPhimTat();
                                    return true;

                                //Enter
                                case Keys.Enter:
                                    // Enter is intercepted only when the focused control sits
                                    // inside the item code text box, so a typed code is chosen by
                                    // ChooseHangHoaByEnterKey with the Enter key code 13.
                                    Control control1 = FindFocusedControl(this);

                                    if (control1.Parent.Name == this.txtMaHang.Name)
                                    {
                                        ChooseHangHoaByEnterKey(13); //Enter
                                        return true;
                                    }

                                    // In any other control Enter leaves the switch and reaches the
                                    // base handler at the end of the method.
                                    break;

                                default:
                                    return base.ProcessCmdKey(ref msg, keyData);

                        }
                        break;

                }
            }
            catch (Exception exp)
            {
                // Errors from any shortcut action are shown and logged here instead of
                // propagating, and the key is then passed to the base handler.
                FrmExceptionNotifier.ShowAndLog(exp);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }


        /// <summary>
        ///Đưa các contronl chuyển sang Numeric ( fomat ko có dấu phẩy) cho dễ chỉnh sửa, 
        ///phục vụ cho các control như Đơn giá, số tiền, cont, số lượng, vv...
        /// </summary>
        protected void SetNumberDisplayFormat()
        {
            // Money format is applied to every total and payment box so the values can be typed
            // and read without thousands separators.
            try
            {
                BasicForms.FrmBase.FormatTextEdit(txtTongSoLuong, BasicForms.TextFormatType.Money);
                BasicForms.FrmBase.FormatTextEdit(txtSoTienKhachDua, BasicForms.TextFormatType.Money);
                BasicForms.FrmBase.FormatTextEdit(txtTienTruThuong, BasicForms.TextFormatType.Money);// Trừ số tiền
                BasicForms.FrmBase.FormatTextEdit(txtSoTienTraLai, BasicForms.TextFormatType.Money);
                BasicForms.FrmBase.FormatTextEdit(txtTongGiaBia, BasicForms.TextFormatType.Money);
                BasicForms.FrmBase.FormatTextEdit(txtTongSoTien, BasicForms.TextFormatType.Money);
                BasicForms.FrmBase.FormatTextEdit(txtTongChietKhau, BasicForms.TextFormatType.Money);

                // Numbers in the item line grid get the same formatting through the shared helper.
                BasicForms.FrmBase.FormatNumberInGridView(this.customGridKhoanMuc.gridViewKhoanMuc);
                // Totals are derived from the lines, so these boxes are locked against typing.
                this.txtTongSoLuong.Properties.ReadOnly = true;
                txtTongGiaBia.Properties.ReadOnly = true;
                txtTongSoTien.Properties.ReadOnly = true;
                txtSoTienTraLai.Properties.ReadOnly = true;
                // For two particular store names the total discount box is locked as well; for
                // every other store it stays editable.
                if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("MELVEVIO") || DanhMucStore.CurrentStoreNameUpper().Contains("TORSARA"))
                {
                    this.txtTongChietKhau.Properties.ReadOnly = true;
                }
                    
                else
                    this.txtTongChietKhau.Properties.ReadOnly = false;
                // New lines cannot be added directly in the grid; they come from the item code
                // entry or from an Excel import.
                customGridKhoanMuc.gridViewKhoanMuc.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            }
            catch (SqlException exp)
            {
                // SQL errors are turned into a CustomException with a readable message; other
                // errors are rethrown as CustomException or as a plain Exception that keeps only
                // the message.
                throw new CustomException(CustomException.GetSqlExceptionMessage(exp));
            }
            catch (Exception exp)
            {
                if (exp is CustomException)
                    throw exp;
                else
                    throw new Exception(exp.Message);
            }
        }

        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            // The button opens a menu offering the two export layouts: the full line list and the
            // import template.
            this.contextMenuStripExportExcel.Show(this.btnExportToExcel, new Point(0, 0));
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
        /// Builds the software's own import template: one row per line with code, quantity, Value4
        /// and Value8 in that order. Lines whose item is not found in the catalogue are skipped
        /// without notice.
        /// </summary>
        protected void ExportExcel()
        {
            DataSet dataSet = new DataSet();
            // PreparingTableForExportExcel fills the data set with the named tables whose column
            // layout each export expects.
            ExportToExcel.PreparingTableForExportExcel(ref dataSet);
            DataTable tableMaHang = dataSet.Tables["DanhMucHangHoa"];
            DataTable tableDuLieu = dataSet.Tables["MauNhapHoaDon"];

            string maHang = "";
            string maNhom = "";
            string tenHang = "";
            string moTa = "";
            string donViTinh = "";
            string loaiNguyenVatLieu = "";
            string model = "";
            string soKhung = "";
            decimal soLuongNhapNgoai = 0;
            decimal donGiaNgoaiTe = 0;
            decimal chietKhau = 0;
            decimal tyLeChietKhau = 0;

            // Each row of the grid source must hold a Guid in VatTuHangHoa1ID and decimals in
            // Value1, Value4, Value8 and Value12, or the casts throw.
            foreach (DataRow rowIn in this._GridDataSouce.Rows)
            {
                VatTuHangHoa hangHoa = DanhMucVatTuHangHoa.Instance.GetByID((Guid)rowIn["VatTuHangHoa1ID"]);
                if (hangHoa != null)
                {
                    maHang = hangHoa.Ma;
                    maNhom = DanhMucNhomVatTuHangHoa.Instance.GetByID(((DoiTuong)DanhMucVatTuHangHoa.Instance.GetByID((Guid)rowIn["VatTuHangHoa1ID"]).NhomVatTuHangHoa).ID).Ma;
                    tenHang = DanhMucVatTuHangHoa.Instance.GetByID((Guid)rowIn["VatTuHangHoa1ID"]).Ten;
                    tyLeChietKhau = (decimal)rowIn["Value12"];
                    soLuongNhapNgoai = (decimal)rowIn["Value1"]; //So luong
                    chietKhau = (decimal)rowIn["Value4"];
                    donGiaNgoaiTe = (decimal)rowIn["Value8"];

                    try
                    {
                        // Only code, quantity, Value4 and Value8 go into the template row; the
                        // other values read above are not written.
                        tableDuLieu.Rows.Add(new object[] { maHang, soLuongNhapNgoai, chietKhau, donGiaNgoaiTe });
                    }
                    catch (Exception exp)
                    {
                        throw new Exception(exp.Message);
                    }
                }
            }

            // The file name joins document number, business name and partner text, for example
            // number HD01, business A and partner B give "HD01-A-B".
            string fileNameToSave = string.Format("{0}-{1}-{2}", this.txtSo.Text, GeneralLibs.Config.TenDoanhNghiep, this.cmbDoiTuong.Text);

            try
            {
                // The progress bar is closed in the finally block, so it disappears even when
                // writing the file fails.
                FrmProgressBar.StartShowProgress();

                ExportToExcel.ExportDataToExcel(tableDuLieu, fileNameToSave);
            }
            catch (Exception exp)
            {
                throw new Exception(exp.Message);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        protected void ExportExcelFullInfo()
        {
            DataTable tableKhoanMuc = null;

            #region Lấy thông tin khoản mục
            // Most stores get an eight-column layout that includes the unit; the store matched
            // here gets a seven-column table without it.
            if (!DanhMucStore.CurrentStore().Ten.ToUpper().Contains("VELRIDEX"))
            {
                DataSet dataSet = new DataSet();
                ExportToExcel.PreparingTableForExportExcel(ref dataSet);
                tableKhoanMuc = dataSet.Tables["KhoanMucChungTu"];

                string maKhoanMuc;
                string tenKhoanMuc;
                string donViTinh;
                decimal soLuong;
                decimal tyLeChietKhau;
                decimal chietKhau;
                decimal donGiaNgoaiTeSauChietKhau;
                decimal thanhTien;

                foreach (var _row in this._GridDataSouce.Rows)
                {
                    DataRow row = (DataRow)_row;
                    // Any failed lookup or cast on one line stops the whole export, because the
                    // exception is rethrown with only its message.
                    try
                    {
                        VatTuHangHoa vatTu = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);
                        maKhoanMuc = vatTu.Ma;
                        tenKhoanMuc = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten;
                        donViTinh = vatTu.DonViTinh;
                        soLuong = (decimal)row["Value1"]; //Số lượng           
                        tyLeChietKhau = (decimal)row["Value12"]; //Tỉ lệ CK                
                        chietKhau = (decimal)row["Value6"]; //Chiết khấu
                        donGiaNgoaiTeSauChietKhau = (decimal)row["Value8"]; //Đơn giá sau chiết khấu
                        thanhTien = (decimal)row["Value7"]; //Thành tiền

                        // Values are added in the column order of the prepared table, so the
                        // discount amount from Value6 comes after the unit price from Value8.
                        tableKhoanMuc.Rows.Add(new object[] { maKhoanMuc, tenKhoanMuc, donViTinh, soLuong, tyLeChietKhau, donGiaNgoaiTeSauChietKhau, chietKhau, thanhTien });
                    }
                    catch (Exception exp)
                    {
                        throw new Exception(exp.Message);
                    }
                }

                // A closing total row puts the label in the name column and the document's
                // foreign-currency amount in the last column, leaving the others empty.
                tableKhoanMuc.Rows.Add(new object[] { null, "Tổng:", null, null, null, null, null, _ChungTu.SoTienNT });
            }
            else
            {
                DataSet dataSet = new DataSet();
                ExportToExcel.PreparingTableForExportExcel(ref dataSet);
                tableKhoanMuc = dataSet.Tables["KhoanMucChungTuDorriLia"];

                string maKhoanMuc;
                string tenKhoanMuc;
                decimal soLuong;
                decimal tyLeChietKhau;
                decimal chietKhau;
                decimal donGiaNgoaiTeSauChietKhau;
                decimal thanhTien;

                foreach (var _row in this._GridDataSouce.Rows)
                {
                    DataRow row = (DataRow)_row;
                    try
                    {
                        maKhoanMuc = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ma;
                        tenKhoanMuc = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten;
                        soLuong = (decimal)row["Value1"]; //Số lượng           
                        tyLeChietKhau = (decimal)row["Value12"]; //Tỉ lệ     
                        chietKhau = (decimal)row["Value6"]; //Chiết khấu
                        donGiaNgoaiTeSauChietKhau = (decimal)row["Value8"]; //Đơn giá sau chiết khấu
                        thanhTien = (decimal)row["Value7"]; //Thành tiền

                        tableKhoanMuc.Rows.Add(new object[] { maKhoanMuc, tenKhoanMuc, soLuong, tyLeChietKhau, donGiaNgoaiTeSauChietKhau, chietKhau, thanhTien });
                    }
                    catch (Exception exp)
                    {
                        throw new Exception(exp.Message);
                    }
                }

                // The total row here has one column fewer, matching the layout without the unit.
                tableKhoanMuc.Rows.Add(new object[] { null, "Tổng:", null, null, null, null, _ChungTu.SoTienNT });
            }
            #endregion

            DoiTuongNghiepVu doiTuong = DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID);
            // Three title lines go above the table: the document type name in upper case, the
            // number with the date, and the partner name.
            string[] tieuDe = new string[] {
                DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten.ToUpper(),
                string.Format("Số: {0} - Ngày: {1}", _ChungTu.So, _ChungTu.Ngay.ToVnFormat()) ,
                string.Format("Đối tác: {0}", doiTuong.Ten)
            };
            string fileNameToSave = string.Format("{0}-{1}-{2}", this.txtSo.Text, GeneralLibs.Config.TenDoanhNghiep, this.cmbDoiTuong.Text);
            try
            {
                FrmProgressBar.StartShowProgress();
                // This overload takes the title lines as well as the table and file name.
                ExportToExcel.ExportDataToExcel(tieuDe, tableKhoanMuc, fileNameToSave);
            }
            catch (Exception exp)
            {
                throw new Exception(exp.Message);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        private void ReadFromExcel()
        {
            Application oXL = null;
            Workbook oWB = null;
            try
            {
                // Nothing happens, Excel included, unless the user picks a file and confirms.
                OpenFileDialog _openFileDialog1 = new OpenFileDialog();
                _openFileDialog1.Filter = "Excel file|*.xlsx;*.xls";
                if (_openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    FrmProgressBar.StartShowProgress();
                    string szFileName = _openFileDialog1.FileName;
                    // Creat object Excel
                    oXL = new ApplicationClass();
                    // The workbook is opened read-only, so the import never changes the source
                    // file.
                    oWB = oXL.Workbooks.Open(szFileName, 0, true, 5, "", "",
                        true, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0);

                    Worksheet oSheet = (Worksheet)oWB.ActiveSheet;
                    // UsedRange covers only the cells that hold data, and cell indexes below count
                    // from its top-left corner.
                    Range oRng = oSheet.UsedRange;
                    // Sheets with fewer than four used columns are closed without importing
                    // anything.
                    if (oRng.Columns.Count >= 4)
                    {
                        Hashtable _hashtableHangHoaKhongThuocHoaDon = new Hashtable();
                        // Reading starts at index 2, skipping the header row of the used range.
                        for (int i = 2; i <= oRng.Rows.Count; i++)
                        {
                            try
                            {
                                string maHang = "";
                                decimal soLuong = 0;
                                decimal tyLeChietKhau = 0;
                                decimal chietKhau = 0;
                                VatTuHangHoa hh = null;


                                // Each cell is read in its own try block, so an empty or
                                // non-numeric cell leaves that value at its default of empty or 0
                                // instead of failing the row.
                                try
                                {
                                    //Mã hàng
                                    Range r1 = oRng.Cells[i, 2] as Range;
                                    maHang = r1.Text.ToString().Trim();
                                }
                                catch (Exception exp) { }

                                try
                                {
                                    //Số lượng
                                    Range rSL = oRng.Cells[i, 3] as Range;
                                    // Quantity comes from the cell's raw Value2 and is converted
                                    // to decimal; a blank cell has a null Value2, so the
                                    // conversion throws and the quantity stays 0.
                                    soLuong = Convert.ToDecimal(rSL.Value2.ToString().Trim());
                                }
                                catch (Exception exp) { }

                                try
                                {
                                    //Tỷ lệ chiết khấu                                    
                                    Range rCK = oRng.Cells[i, 4] as Range;
                                    // The fourth column is parsed into a variable named as a
                                    // discount rate, but it is stored in Value4 below.
                                    tyLeChietKhau = decimal.Parse(rCK.Value2.ToString().Trim());
                                }
                                catch (Exception exp) { }

                                try
                                {
                                    //Chiết khấu                                  
                                    Range rDGSCK = oRng.Cells[i, 5] as Range;
                                    // The fifth column is read even though only four used columns
                                    // were required; if it is empty the parse fails and the value
                                    // stays 0.
                                    chietKhau = decimal.Parse(rDGSCK.Value2.ToString().Trim());
                                }
                                catch (Exception exp) { }

                                try
                                {
                                    // The catalogue is searched by the code text; a failed lookup
                                    // leaves hh null.
                                    hh = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", maHang);
                                }
                                catch (Exception exp) { }

                                // A row without a code but with a nonzero quantity and
                                // fourth-column value is reported and skipped. The message counts
                                // from the first data row, so sheet index 5 is shown as row 3.
                                if (maHang == "" && soLuong != 0 && tyLeChietKhau != 0)
                                {
                                    MessageBox.Show(string.Format("Mã hàng ở dòng số {0} không hợp lệ", (i - 2)));
                                    continue;
                                }

                                // Only rows with a code found in the catalogue add a line; the
                                // line goes straight into the first dependent document's table,
                                // not into the grid source.
                                if (maHang != "" && hh != null)
                                {
                                    DataRow r = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.NewRow();
                                    r["VatTuHangHoa1ID"] = hh.ID;
                                    r["Value1"] = soLuong;
                                    r["Value4"] = tyLeChietKhau;
                                    r["Value8"] = chietKhau;
                                    // Value12 is filled from the item's cover price, not from the
                                    // sheet.
                                    r["Value12"] = hh.GiaBia;
                                    _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Rows.Add(r);
                                }
                                else
                                {
                                    // Codes not found are collected once each in a hashtable, so a
                                    // code repeated on several rows is reported only once.
                                    if (!_hashtableHangHoaKhongThuocHoaDon.ContainsKey(maHang))
                                        _hashtableHangHoaKhongThuocHoaDon.Add(maHang, null);
                                }
                            }
                            catch (SqlException exp)
                            {
                                throw new CustomException(CustomException.GetSqlExceptionMessage(exp));
                            }
                            catch (Exception exp)
                            {
                                if (exp is CustomException)
                                    throw exp;
                                else
                                    throw new Exception(exp.Message);
                            }

                        }

                        // Empty codes come from blank rows and are left out of the report.
                        ArrayList _maHangKhongHopLe = new ArrayList();
                        foreach (object key in _hashtableHangHoaKhongThuocHoaDon.Keys)
                            if ((string)key != "") _maHangKhongHopLe.Add(key);
                        if (_maHangKhongHopLe.Count > 0)
                            MessageBox.Show(string.Format("Các mã hàng sau không có trong danh mục: {0}", string.Join(", ", (string[])_maHangKhongHopLe.ToArray(typeof(string)))));
                    }
                    // The workbook is closed and set to null here, so the finally block does not
                    // close it a second time.
                    oWB.Close(false, szFileName, true);
                    oWB = null;
                }
            }
            catch (SqlException exp)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exp));
            }
            catch (Exception exp)
            {
                if (exp is CustomException)
                    throw exp;
                else
                    throw new Exception(exp.Message);
            }
            finally
            {
                // Totals are recomputed and Excel is shut down in every case, including a
                // cancelled dialog or an error during import.
                FillTongCong();

                FrmProgressBar.FinishShowProgress();

                if (oWB != null)
                    oWB.Close(false, Type.Missing, Type.Missing);
                if (oXL != null)
                    oXL.Quit();
            }
        }

        #region --- Thiết lập trạng thái các control ---
        private void Edit()
        {
            try
            {   
                // A positive day limit lets users who are not admins edit only recent documents; a
                // negative limit skips both checks, so any document can be edited.
                if (GeneralLibs.Config.SoNgayDuocPhepSuaHoaDon > 0)
                {
                    // The check is skipped for the super-admin user name and for anyone holding
                    // the Admin role as a key or a value in the role list.
                    if (CustomSecurity.User.CurUser.UserName != "SupAdmin" && !CustomSecurity.User.CurUser.RoleList.ContainsKey("Admin") && !CustomSecurity.User.CurUser.RoleList.ContainsValue("Admin"))
                    {
                        // Only the date parts are compared.
                        DateTime theN = this._ChungTu.Ngay.Date;//Chứng Từ
                        DateTime thisDay = DateTime.Now.Date;//Ngày Hiện Zãy

                        // Example with a limit of 3: a document dated the 10th can still be edited
                        // on the 13th, since 10 + 3 is not earlier than 13, but on the 14th it is
                        // blocked.
                        if (theN.AddDays(GeneralLibs.Config.SoNgayDuocPhepSuaHoaDon) < thisDay)
                            throw new CustomException(string.Format("Hạn sửa lại hóa đơn - chứng từ là {0} ngày. Hóa đơn - chứng từ này đã hết hạn. Liên hệ với quản lý để biết thêm thông tin.", GeneralLibs.Config.SoNgayDuocPhepSuaHoaDon), ExceptionType.InvalidInputInfo);
                    }
                }
                else if (GeneralLibs.Config.SoNgayDuocPhepSuaHoaDon == 0)
                {
                    if (CustomSecurity.User.CurUser.UserName != "SupAdmin" && !CustomSecurity.User.CurUser.RoleList.ContainsKey("Admin") && !CustomSecurity.User.CurUser.RoleList.ContainsValue("Admin"))
                    {
                        DateTime theN = this._ChungTu.Ngay.Date;//Chứng Từ
                        DateTime thisDay = DateTime.Now.Date;//Ngày Hiện Zãy

                        // With a limit of 0 only a document dated today or later passes.
                        if (theN.AddDays(GeneralLibs.Config.SoNgayDuocPhepSuaHoaDon) < thisDay)
                            throw new CustomException(string.Format("Hạn sửa lại hóa đơn - chứng từ là {0} ngày. Hóa đơn - chứng từ này đã hết hạn. Liên hệ với quản lý để biết thêm thông tin.", GeneralLibs.Config.SoNgayDuocPhepSuaHoaDon), ExceptionType.InvalidInputInfo);
                    }
                }

                FrmProgressBar.StartShowProgress();

                // The document is unposted first, before the line table is hooked up and the form
                // switches to editing.
                _ChungTu.BoGhiSo();

                // These handlers make later changes to the line table, edits, additions and
                // deletions, run the form's handlers while the document is being modified.
                this._ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.ColumnChanged += new DataColumnChangeEventHandler(DataTable_ColumnChanged);
                this._ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowChanged += new DataRowChangeEventHandler(DataTable_RowChanged);
                this._ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowDeleted += new DataRowChangeEventHandler(DataTable_RowDeleted);
                
                // The item code selector is cleared so that the next item entry starts empty in
                // Modifying state.
                this.cmbMaHang.EditValue = null;
                SetEditState(EditState.Modifying);
            }
            catch (SqlException exp)
            {
                // On any failure the progress bar is still closed by the finally block and the
                // state is not switched to Modifying.
                throw new CustomException(CustomException.GetSqlExceptionMessage(exp));
            }
            catch (Exception exp)
            {
                if (exp is CustomException)
                    throw exp;
                else
                    throw new Exception(exp.Message);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }
        #endregion
    }
}
