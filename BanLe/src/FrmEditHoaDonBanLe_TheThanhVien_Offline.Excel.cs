/*
 * Moves invoice item lines between the grid and Excel workbooks, and runs the invoice's edit,
 * reset, save-and-print, payment-check and total-based discount steps. The export methods read the
 * rows of _GridDataSouce and look up each item in DanhMucVatTuHangHoa. They fill a table prepared
 * by ExportToExcel and pass it back to ExportToExcel with a file name built from the invoice
 * number, business name and customer text. The import reads the active sheet through Excel interop
 * and appends rows to the item table of the first dependent document in
 * _ChungTu.DanhSachChungTuPhuThuoc. Reset builds a fresh invoice and its dependent document, wires
 * the item table's change events and puts the form in CreatingNew; Edit wires the same events and
 * switches to Modifying.
 */
#pragma warning disable 108

namespace BanLe
{

    using System;
	using BasicForms;
	using System.Windows.Forms;
    using System.Collections;
	using System.Data;
	using CustomControls;
    using GeneralLibs;
    using Vouchers;
	using Lists;
	using CustomSecurity;

    public partial class FrmEditHoaDonBanLe_TheThanhVien_Offline : FrmBase
    {
        /// <summary>
        /// Writes a row into the "MauNhapHoaDon" table for each grid line whose item is found in
        /// DanhMucVatTuHangHoa: item code, quantity (Value1), unit price (Value4) and the Value8
        /// column. Lines whose item ID has no match are skipped without notice. The finally block
        /// closes the progress bar even when the loop throws before the bar was opened.
        /// </summary>
        protected void ExportExcel()
        {
            DataSet ds = new DataSet();
            ExportToExcel.PreparingTableForExportExcel(ref ds); DataTable dt = ds.Tables["DanhMucHangHoa"];
            DataTable dt2 = ds.Tables["MauNhapHoaDon"];

            string ma = "";
            string ma_nhom = "";
            string ten = "";
            string dravetix = "";
            string don_vi_tinh = "";
            string han_muc_ton = "";
            string han_muc_ton_max = "";
            string mo_ta = "";
            decimal so_luong = 0;
            decimal don_gia= 0;
            decimal gia_ban_ra = 0;
            decimal gia_ban_ra_tf = 0;
            decimal gia_ban_ra_tf_2 = 0;
            decimal gia_ban_ra_tf_3 = 0;
            decimal gia_ban_ra_tf_4 = 0;
            try
            {
                // A line whose VatTuHangHoa1ID cell is DBNull makes the (Guid) cast throw, which
                // ends the export.
                foreach (DataRow dr in _GridDataSouce.Rows)
                {
                    if (DanhMucVatTuHangHoa.Instance.GetByID((Guid)dr["VatTuHangHoa1ID"]) != null)
                    {
                        ma = DanhMucVatTuHangHoa.Instance.GetByID((Guid)dr["VatTuHangHoa1ID"]).Ma;
                        ma_nhom = DanhMucNhomVatTuHangHoa.Instance.GetByID(DanhMucVatTuHangHoa.Instance.GetByID((Guid)dr["VatTuHangHoa1ID"]).NhomVatTuHangHoa.ID).Ma;
                        ten = DanhMucVatTuHangHoa.Instance.GetByID((Guid)dr["VatTuHangHoa1ID"]).Ten;
                        gia_ban_ra = (decimal)dr["Value12"];
                        so_luong = (decimal)dr["Value1"];
                        don_gia =(decimal)dr["Value4"];
                        gia_ban_ra_tf = (decimal)dr["Value8"];
                        try
                        {
                            dt2.Rows.Add(new object[] { ma, so_luong, don_gia, gia_ban_ra_tf});
                        }
                        catch (Exception ex)
                        {
                            // A failed row add is rethrown as a plain Exception that keeps only
                            // the original message.
                            throw new Exception(ex.Message);
                        }
                    }
                }
                // The file name joins the invoice number, Config.TenDoanhNghiep and the customer
                // combo text with hyphens. For example, number "BL0001", business "ABC" and
                // customer "Khách lẻ" give "BL0001-ABC-Khách lẻ".
                string filename =string.Format("{0}-{1}-{2}",txtSo.Text, Config.TenDoanhNghiep, cmbDoiTuong.Text);

                try
                {
                    BasicForms.FrmProgressBar.StartShowProgress();
                    ExportToExcel.ExportDataToExcel(dt2, filename);
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }
            finally
            {
                BasicForms.FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Builds a full item listing with a total row and three header lines, then exports it. The
        /// current store's upper-cased name chooses the layout. When the name lacks the literal
        /// tested below, the "KhoanMucChungTu" table with a unit column is used; otherwise
        /// "KhoanMucChungTuDorriLia" without one is used. A lookup or cast failure in any row stops
        /// the export and is rethrown with only its message.
        /// </summary>
        protected void ExportExcelFullInfo()
        {
            DataTable dtTable = null;
            if (!Lists.DanhMucStore.CurrentStore().Ten.ToUpper().Contains("VELRIDEX"))
            {
                DataSet ds = new DataSet();
                ExportToExcel.PreparingTableForExportExcel(ref ds);
                dtTable = ds.Tables["KhoanMucChungTu"];

                string ma = "";
                string ten = "";
                string dvt = "";
                decimal so_luong = 0;
                decimal don_gia = 0;
                decimal gia_ban_ra = 0;
                decimal CK = 0;
                decimal thanhtien = 0;
                foreach (DataRow dr in _GridDataSouce.Rows)
                {
                    try
                    {
                        // Unlike ExportExcel, an unmatched item is not skipped here: HH is null,
                        // so reading HH.Ma throws and the export ends.
                        VatTuHangHoa HH = DanhMucVatTuHangHoa.Instance.GetByID((Guid)dr["VatTuHangHoa1ID"]);
                        ma = HH.Ma;
                        ten = DanhMucVatTuHangHoa.Instance.GetByID((Guid)dr["VatTuHangHoa1ID"]).Ten;
                        dvt = HH.DonViTinh;
                        so_luong = (decimal)dr["Value1"];
                        // Column mapping: Value12 goes to the unit-price column, Value8 to
                        // discount, Value6 to sale price and Value7 to the line amount.
                        // ExportExcel reads Value4 for the unit price instead.
                        don_gia = (decimal)dr["Value12"];
                        CK = (decimal)dr["Value8"];
                        gia_ban_ra = (decimal)dr["Value6"];
                        thanhtien = (decimal)dr["Value7"];
                        dtTable.Rows.Add(new object[] { ma, ten, dvt, so_luong, don_gia, CK, gia_ban_ra, thanhtien });
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
                // In the total row only the name column ("Tổng:") and the last column are filled.
                // The total is taken from _ChungTu.SoTienNT, not summed from the exported Value7
                // cells.
                dtTable.Rows.Add(new object[] { null, "Tổng:", null, null, null, null, null, _ChungTu.SoTienNT });
            }
            else
            {
                DataSet ds = new DataSet();
                ExportToExcel.PreparingTableForExportExcel(ref ds);
                dtTable = ds.Tables["KhoanMucChungTuDorriLia"];

                string ma = "";
                string ten = "";
                string dvt = "";
                decimal so_luong = 0;
                decimal don_gia = 0;
                decimal gia_ban_ra = 0;
                decimal CK = 0;
                decimal thanhtien = 0;
                foreach (DataRow dr in _GridDataSouce.Rows)
                {
                    try
                    {
                        VatTuHangHoa HH = DanhMucVatTuHangHoa.Instance.GetByID((Guid)dr["VatTuHangHoa1ID"]);
                        ma = HH.Ma;
                        ten = DanhMucVatTuHangHoa.Instance.GetByID((Guid)dr["VatTuHangHoa1ID"]).Ten;
                        so_luong = (decimal)dr["Value1"];
                        don_gia = (decimal)dr["Value12"];
                        CK = (decimal)dr["Value8"];
                        gia_ban_ra = (decimal)dr["Value6"];
                        thanhtien = (decimal)dr["Value7"];
                        dtTable.Rows.Add(new object[] { ma, ten, so_luong, don_gia, CK, gia_ban_ra, thanhtien });
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
                // This row has seven values, against eight in the other layout, because this
                // layout has no unit column.
                dtTable.Rows.Add(new object[] { null, "Tổng:", null, null, null, null, _ChungTu.SoTienNT });
            }
            

            DoiTuongNghiepVu DoiTac = DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID);

            // The three header lines are the document type's name in upper case, then "Số: number
            // - Ngày: date" with the date formatted by ToVnFormat, then "Đối tác: partner name".
            string[] headers = new string[] { 
                        DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten.ToUpper(),
                        string.Format("Số: {0} - Ngày: {1}", _ChungTu.So, _ChungTu.Ngay.ToVnFormat()),
                        string.Format("Đối tác: {0}", DoiTac.Ten)
                    };
            string filename = string.Format("{0}-{1}-{2}", txtSo.Text, Config.TenDoanhNghiep, cmbDoiTuong.Text);

            try
            {
                BasicForms.FrmProgressBar.StartShowProgress();
                ExportToExcel.ExportDataToExcel(headers, dtTable,filename);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                BasicForms.FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Lets the user pick an .xlsx or .xls file and appends its rows as items of the invoice.
        /// Sheets with fewer than four used columns are ignored. FillTongCong and
        /// FinishShowProgress sit in the outer finally, so they run even when the dialog is
        /// cancelled or reading fails.
        /// </summary>
        private void ReadFromExcel()
        {
            try
            {
                    OpenFileDialog OFD = new OpenFileDialog();
                    OFD.Filter = "Excel file|*.xlsx;*.xls";
                    if (OFD.ShowDialog() == DialogResult.OK)
                    {

                        BasicForms.FrmProgressBar.StartShowProgress();

                        string filename = OFD.FileName;

                        #region Đoc file excel

                        // Starts an Excel instance through COM interop. The inner finally shuts
                        // this instance down after both success and failure.
                        Microsoft.Office.Interop.Excel.ApplicationClass exApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
                        Microsoft.Office.Interop.Excel.Workbook exBook = null;
                        try
                        {
                        // The third argument opens the file read-only. The sheet read is whichever
                        // sheet was active when the workbook was last saved.
                        exBook = exApp.Workbooks.Open(filename,
                            0, true, 5, "", "", true, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0);

                        Microsoft.Office.Interop.Excel.Worksheet ws = (Microsoft.Office.Interop.Excel.Worksheet)exBook.ActiveSheet;
                        Microsoft.Office.Interop.Excel.Range ur = ws.UsedRange;

                        // With fewer than four used columns the price column cannot be present, so
                        // nothing is imported and no message is shown.
                        if (ur.Columns.Count < 4)
                        {
                            //Do Nothing
                        }
                        else
                        {
                            #endregion

                            Hashtable htListOfErrorItems = new Hashtable();
                            // Row 1 of the used range is treated as a header. Cells are addressed
                            // relative to the used range: column 2 is the item code, 3 the
                            // quantity, 4 the sale price and 5 the discount. Column 1 is never
                            // read.
                            for (int i = 2; i <= ur.Rows.Count; i++)
                            {
                                try
                                {
                                    string ma = "";
                                    decimal so_luong = 0;
                                    decimal gia_ban_ra = 0;
                                    decimal CK = 0;
                                    VatTuHangHoa VTHH = null;
                                    try
                                    {
                                        // Each cell read has its own empty catch, so an empty or
                                        // non-numeric cell keeps the default ("" or 0) instead of
                                        // failing the row. For example, "abc" in the quantity
                                        // column or an empty cell whose Value2 is null gives a
                                        // quantity of 0.
                                        ma = (((ur.Cells[i, 2] as Microsoft.Office.Interop.Excel.Range).Text).ToString().Trim());
                                    }
                                    catch (Exception ex) { }
                                    try
                                    {
                                        // Convert.ToDecimal here and decimal.Parse below both
                                        // convert the cell's string form using the current
                                        // culture's number format.
                                        so_luong = Convert.ToDecimal(((ur.Cells[i, 3] as Microsoft.Office.Interop.Excel.Range).Value2).ToString().Trim());
                                    }
                                    catch (Exception ex) { }
                                    try
                                    {
                                        gia_ban_ra = (decimal.Parse(((ur.Cells[i, 4] as Microsoft.Office.Interop.Excel.Range).Value2).ToString().Trim()));
                                    }
                                    catch (Exception ex) { }
                                    try
                                    {
                                        CK = (decimal.Parse(((ur.Cells[i, 5] as Microsoft.Office.Interop.Excel.Range).Value2).ToString().Trim()));
                                    }
                                    catch (Exception ex) { }
                                    try
                                    {
                                        // Items are matched by exact code through
                                        // GetByProperty("Ma", ...). A failed lookup leaves VTHH
                                        // null, and the row then goes to the error list.
                                        VTHH = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", ma);
                                    }
                                    catch (Exception ex) { }

                                    // A row with no code but a non-zero quantity and price gets a
                                    // message that shows i - 2; for example, used-range row 5 is
                                    // reported as row 3. A row with no code and a zero quantity or
                                    // price goes to the error list instead.
                                    if (ma == "" && so_luong != 0 && gia_ban_ra != 0)
                                    {
                                        MessageBox.Show(string.Format("Mã hàng ở dòng số {0} không hợp lệ", i - 2));
                                        continue;
                                    }

                                    if (ma != "" && VTHH != null)
                                    {
                                        // The new row is created from the item table of the first
                                        // dependent document, so Reset must have created that
                                        // document first. Adding the row raises the table's
                                        // RowChanged event, which reaches the handler wired in
                                        // Edit or Reset.
                                        DataRow rowNew = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.NewRow();

                                        rowNew["VatTuHangHoa1ID"] = VTHH.ID;
                                        rowNew["Value1"] = so_luong;
                                        rowNew["Value4"] = gia_ban_ra;
                                        rowNew["Value8"] = CK;
                                        // Value4 takes the sheet's price and Value12 takes the
                                        // item's catalogue GiaBia, so the entered price and the
                                        // list price are kept apart.
                                        rowNew["Value12"] = VTHH.GiaBia;

                                        _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Rows.Add(rowNew);
                                    }
                                    else
                                    {
                                        // Codes that were blank or not found are stored once each
                                        // as keys of htListOfErrorItems; a repeated code is not
                                        // added twice.
                                        if (!htListOfErrorItems.ContainsKey(ma))
                                            htListOfErrorItems.Add(ma, null);
                                    }
                                }
                                catch (System.Data.SqlClient.SqlException ex)
                                {
                                    // A SqlException becomes a CustomException with the text from
                                    // GetSqlExceptionMessage. A CustomException is rethrown as is,
                                    // and any other exception is replaced by a plain Exception
                                    // carrying only its message; the later methods follow the same
                                    // pattern.
                                    throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                                }
                                catch (Exception ex)
                                {
                                    if (ex is CustomException) throw ex;
                                    else throw new Exception(ex.Message);
                                }
                            }

                            #region Đóng file excel

                        }
                        }
                        finally
                        {
                            // Closes without saving, also when reading fails, and quits Excel.
                            if (exBook != null) exBook.Close(false, filename, true);
                            // Quit runs even when the workbook never opened, because only the
                            // Close call is guarded by the null check.
                            exApp.Quit();
                            if (System.Runtime.InteropServices.Marshal.IsComObject(exApp))
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(exApp);
                        }

                        #endregion

                    }
                
            }
            catch (System.Data.SqlClient.SqlException ex)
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
                FillTongCong();
                BasicForms.FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Moves a saved invoice into Modifying state after a time-limit check. The check applies
        /// to users other than SupAdmin who have no "Admin" role key or value: they must be within
        /// Config.SoNgayDuocPhepSuaHoaDon days of the invoice date. The method then calls
        /// _ChungTu.BoGhiSo, wires the item table's change events, clears the item code box and
        /// sets the state.
        /// </summary>
        private void Edit()
        {
            try
            {
                #region Kiểm tra giới hạn thời gian sửa chứng từ hóa đơn

                if (GeneralLibs.Config.SoNgayDuocPhepSuaHoaDon > 0)
                {
                    if (User.CurUser.UserName != "SupAdmin" && !User.CurUser.RoleList.ContainsKey("Admin") && !User.CurUser.RoleList.ContainsValue("Admin"))
                    {
                        DateTime dtNgayChungTu = _ChungTu.Ngay.Date;
                        DateTime dtNgayHienTai = DateTime.Now.Date;
                        // Example: with a limit of 3 and an invoice dated the 1st, editing is
                        // allowed up to the 4th (1st + 3) and refused from the 5th. Taking .Date
                        // drops the time of day, so only calendar days count.
                        if (dtNgayChungTu.AddDays(Config.SoNgayDuocPhepSuaHoaDon) < dtNgayHienTai)
                            throw new CustomException(string.Format("Hạn sửa lại hóa đơn - chứng từ là {0} ngày. Hóa đơn - chứng từ này đã hết hạn. Liên hệ với quản lý để biết thêm thông tin.", Config.SoNgayDuocPhepSuaHoaDon), ExceptionType.GeneralUserError);
                    }
                }
                else if (GeneralLibs.Config.SoNgayDuocPhepSuaHoaDon == 0)
                {
                    // When the limit is 0, a non-admin can edit an invoice on its own date only.
                    // A negative limit skips both checks, which means there is no limit.
                    if (User.CurUser.UserName != "SupAdmin" && !User.CurUser.RoleList.ContainsKey("Admin") && !User.CurUser.RoleList.ContainsValue("Admin"))
                    {
                        DateTime dtNgayChungTu = _ChungTu.Ngay.Date;
                        DateTime dtNgayHienTai = DateTime.Now.Date;
                        if (dtNgayChungTu.AddDays(Config.SoNgayDuocPhepSuaHoaDon) < dtNgayHienTai)
                            throw new CustomException(string.Format("Hạn sửa lại hóa đơn - chứng từ là {0} ngày. Hóa đơn - chứng từ này đã hết hạn. Liên hệ với quản lý để biết thêm thông tin.", Config.SoNgayDuocPhepSuaHoaDon), ExceptionType.GeneralUserError);
                    }
                }

                #endregion

                BasicForms.FrmProgressBar.StartShowProgress();

                _ChungTu.BoGhiSo();

                // These subscriptions route column, row and delete changes made to the item table
                // during editing to this form's handlers.
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.ColumnChanged += new DataColumnChangeEventHandler(DataTable_ColumnChanged);
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowChanged += new DataRowChangeEventHandler(DataTable_RowChanged);
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowDeleted += new DataRowChangeEventHandler(DataTable_RowDeleted);

                cmbMaHang.EditValue = null;

                SetEditState(EditState.Modifying);
            }
            catch (System.Data.SqlClient.SqlException ex)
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
                BasicForms.FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Starts a new retail invoice after first guarding the current one. If the form is
        /// creating or modifying and the grid has rows, a setting can require a password check for
        /// non-admin users; a failed or cancelled check leaves everything as it was. Then, when
        /// another setting is on and the invoice's GhiSo flag is false, the user can either save it
        /// or discard it, and a discard is logged.
        /// </summary>
        private void Reset()
        {
            try
            {
                int iSoDong = 0;
                // The row count comes from the grid's bound DataTable. Any other data source
                // counts as zero rows, which skips both guards.
                if (customGridKhoanMuc.DataSource is DataTable) iSoDong = (customGridKhoanMuc.DataSource as DataTable).Rows.Count;

                bool blnPassWordVaild = true;
                if ((_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                    && iSoDong > 0)
                {
                    if (Config.MoXoaHangCanQuetThe == DuocPhepMoXoaHangCanQuetThe.DuocPhep)
                    {
                        if (User.CurUser.RoleList.Contains("Admin") || User.CurUser.UserName == "SupAdmin")
                        {
                            blnPassWordVaild = true;
                        }
                        else
                        {
                            CustomControls.FrmVerifiedPassword frmVPW = new CustomControls.FrmVerifiedPassword();
                            // Any result other than OK from the password dialog blocks the reset.
                            if (frmVPW.ShowDialog() == DialogResult.OK)
                                blnPassWordVaild = true;
                            else
                                blnPassWordVaild = false;
                        }
                    }
                    else
                    {
                        blnPassWordVaild = true;
                    }
                }
                if (!blnPassWordVaild) return;

                if (Config.KiemTraHoaDonBanLeKhongLuu == KiemTraHoaDonBanLeKhongLuu.DuocPhep && !_ChungTu.GhiSo && iSoDong > 0)
                {
                    if (MessageBox.Show("Chứng từ này chưa ghi sổ. Bạn có muốn ghi sổ không?", "Cảnh báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // If Save returns false the reset stops, so the unsaved invoice stays on
                        // screen.
                        if (!this.Save())
                        {
                            return;
                        }
                    }
                    else
                    {

                        ChungTu ctgoc = _ChungTu.DanhSachChungTuPhuThuoc[0];
                        string gom = "";
                        foreach (KhoanMucChungTu item in ctgoc.DanhSachKhoanMuc)
                        {
                            VatTuHangHoa hh1 = DanhMucVatTuHangHoa.Instance.GetByID(item.VatTuHangHoa1ID);
                            if (hh1 != null)
                            {
                                gom = gom + hh1.Ten + " | ";
                            }
                        }
                        // The log lists the item names joined with " | ", together with the
                        // invoice number and the total as shown in the text boxes. For example,
                        // items A and B give "(Gồm: A | B | )". Items missing from the catalogue
                        // are left out.
                        NhatKySuDung.Insert2DB("Xóa ", string.Format("HĐBL: {0}, Thành tiền = {1} VNĐ (Gồm: {2}) mà không lưu", txtSo.Text.Trim(), txtTongSoTien.Text.Trim(), gom));
                    }
                }

                BasicForms.FrmProgressBar.StartShowProgress();

                // The default customer is the one named "Khách lẻ" in the customer list. If no
                // customer has that name, the customer box keeps its current value.
                DoiTuongNghiepVu _DoiTac = DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().GetByTen("Khách lẻ");
                if (_DoiTac != null)
                {
                    cmbDoiTuong.EditValue = _DoiTac.ID;
                }

                cmbMaHang.Focus();

                // The new invoice gets the "HoaDonBanLe" type. Its dependent list is loaded before
                // a "PhieuXuatKho" document is created and added to it. The grid is then bound to
                // CT's item table, while the events are wired through DanhSachChungTuPhuThuoc[0].
                _ChungTu = _DanhSachChungTu.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe"));
                _ChungTu.LoadDanhSachChungTuPhuThuoc();

                ChungTu CT = _ChungTu.DanhSachChungTuPhuThuoc.CreateNew(
                    DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho"));
                chkThanhToanQuaThe.Checked = false;

                Store store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                Kho kho = null;
                // CT.So is set only when a warehouse is selected, meaning EditValue is a Guid. The
                // nested ifs bind as indented: each inner else pairs with the kho != null test and
                // the outer else with the store-name test. For example, warehouse code "K1" gives
                // the prefix "K1PXBL" under the store-name match and "K1/XL/" otherwise.
                if (cmbKho.EditValue is Guid)
                {
                    kho = DanhMucKho.Instance.GetByID((Guid)cmbKho.EditValue);
                if (store.Ten.ToUpper().Contains("VALRAREL"))
                    if (kho != null)
                        CT.So = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho").ID, kho.Ma + "PXBL", 7, true);
                    else
                        CT.So = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho").ID, "PNBL", 7, true);
                else
                    if (kho != null)
                        CT.So = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho").ID, kho.Ma + "/XL/", 7, true);
                    else
                        CT.So = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho").ID, "XL", 7, true);
                }
                _ChungTu.DanhSachChungTuPhuThuoc.Add(CT);
                CT.LoadKhoanMuc();

                customGridKhoanMuc.DataSource = CT.DanhSachKhoanMuc.DataTable;

                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.ColumnChanged += new DataColumnChangeEventHandler(DataTable_ColumnChanged);
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowChanged += new DataRowChangeEventHandler(DataTable_RowChanged);
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowDeleted += new DataRowChangeEventHandler(DataTable_RowDeleted);

                cmbMaHang.EditValue = null;

                #region Khởi tạo các thông tin mặc định
                string tentien = CommonLib.TaoTienToSoPhieuTheoChuan("BL");
                // Under the store-name match, a found warehouse gives a number prefix of its code
                // plus "BL"; every other case uses the overload without a prefix.
                if (store.Ten.ToUpper().Contains("VALRAREL"))
                {
                    if (kho != null)
                        txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, kho.Ma + "BL", 7, true);
                    else
                        txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);
                }
                else
                    txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);
                dateNgay.EditValue = CommonLib.GetSystemDateTime();
                
                // The totals and payment boxes are set to decimal zero (0m), so the later "is
                // decimal" checks in CheckTienThuaThieu and KhuyenMaiTheoTongTienHoaDon succeed.
                txtTongSoLuong.EditValue = 0m;
                txtTongChietKhau.EditValue = 0m;
                txtTongGiaBia.EditValue = 0m;
                txtTongSoTien.EditValue = 0m;
                txtSoTienKhachDua.EditValue = 0m;
                txtTienTruThuong.EditValue = 0m;
                txtSoTienTraLai.EditValue = 0m;
                _ChungTu.GhiSo = false;

                // The member card fields and the point-deduction option are cleared and hidden, so
                // no card carries over to the new invoice.
                txtTheThanhVienPassword.Text = "";
                cmbTheThanhVien.EditValue = null;
                cmbTheThanhVien.Text = "";
                lblMaThe.Text = "";
                lblHoTen.Text = "";
                lblDienThoai.Text = "";
                lblCMND.Text = "";
                chkTruDiemTichLuy.Checked = false;
                chkTruDiemTichLuy.Visible = false;
                #endregion
                SetEditState(EditState.CreatingNew);

                BasicForms.FrmProgressBar.FinishShowProgress();
            }
            catch (System.Data.SqlClient.SqlException ex)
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
        /// Saves and prints only in CreatingNew or Modifying, and prints only when Save reports
        /// success. In any other state it does nothing.
        /// </summary>
        protected void SaveAndPrint()
        {
            try
            {
                if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                {
                    if (this.Save()) this.Print();
                }

            }
            catch (System.Data.SqlClient.SqlException ex)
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
        /// Works like SaveAndPrint but prints with PrintForeignLanguage(false). For stores whose
        /// name passes the test it prints two copies after a successful save, or two copies without
        /// saving when the form is not being edited. Other stores print one copy, and only after a
        /// successful save while editing.
        /// </summary>
        protected void SaveAndPrintForeignLanguage()
        {
            try
            {
                if (Lists.DanhMucStore.CurrentStore().Ten.ToUpper().Contains("VALRAREL"))
                {
                    if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                    {
                        if (this.Save())
                        {
                            PrintForeignLanguage(false);
                            PrintForeignLanguage(false);
                        }
                    }
                    else
                    {
                        PrintForeignLanguage(false);
                        PrintForeignLanguage(false);
                    }
                }
                else
                {
                    if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                    {
                        if (this.Save()) this.PrintForeignLanguage(false);
                    }
                }

            }
            catch (System.Data.SqlClient.SqlException ex)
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
        /// Returns whether the cash given plus the bonus deduction covers the invoice total. Both
        /// sides are rounded to whole units with Math.Round, which rounds halves to even. For
        /// example, a total of 150.5 rounds to 150, so 150 given is enough; a total of 151.5 rounds
        /// to 152, so 151 given is not.
        /// </summary>
        protected bool CheckTienThuaThieu()
        {
            decimal tongsotien = 0;
            decimal sotienkhachdua = 0;
            decimal tientruthuong = 0;

            try
            {
                #region Quy tròn sau dấu phẩy
                tongsotien = 0;
                sotienkhachdua = 0;
                tientruthuong = 0;

                // If a conversion throws, the error is shown and logged, and control falls through
                // to the second block.
                tongsotien = GeneralLibs.CommonLib.ConvertToDecimal(txtTongSoTien.EditValue);
                sotienkhachdua = GeneralLibs.CommonLib.ConvertToDecimal(txtSoTienKhachDua.EditValue);
                tientruthuong = GeneralLibs.CommonLib.ConvertToDecimal(txtTienTruThuong.EditValue);
                if (Math.Round(sotienkhachdua + tientruthuong, 0) >= Math.Round(tongsotien, 0))
                {
                    return true;
                }
                else
                {
                    return false;
                }
                #endregion
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
            // This block is reached only when the first one threw. It compares the cash given with
            // the total and ignores the bonus deduction. It returns false unless both boxes hold
            // decimals.
            try
            {
                #region Not Quy tròn sau dấu phẩy
                if ((txtSoTienKhachDua.EditValue is decimal) && (txtTongSoTien.EditValue is decimal))
                {
                    if (Math.Round((decimal)txtSoTienKhachDua.EditValue, 0) >= Math.Round((decimal)txtTongSoTien.EditValue, 0))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
                #endregion
            }
            catch (System.Data.SqlClient.SqlException ex)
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
        /// Applies a total-based discount, only while creating a new invoice and when
        /// Config.MoChietKhauTheoTongTienHoaDon allows it. Each item line of the first dependent
        /// document gets Value8 set to 5 for totals from 500000 to 1000000 inclusive, and to 10 for
        /// totals above 1000000 up to 3000000. Totals outside these ranges leave Value8 unchanged.
        /// For example, 1000000 gives 5, 1000001 gives 10 and 3000001 changes nothing.
        /// </summary>
        private void KhuyenMaiTheoTongTienHoaDon()
        {
            try
            {

                Store store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                string storename = store.Ten.ToUpper();

                if (!(_EditState == EditState.CreatingNew)) return;

                #region Khuyến mại theo tổng tiền hóa đơn
                if (Config.MoChietKhauTheoTongTienHoaDon == DuocPhepMoChietKhauTheoTongTienHoaDon.DuocPhep)
                {
                    decimal tongtienhoadon = 0;

                    // A missing or non-decimal total counts as 0, which is below every threshold,
                    // so no discount is set.
                    if ((txtTongSoTien.EditValue != null) && (txtTongSoTien.EditValue is decimal)) tongtienhoadon = (decimal)txtTongSoTien.EditValue;

                    if (500000 <= tongtienhoadon && tongtienhoadon <= 1000000)
                    {
                        foreach (KhoanMucChungTu item in _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                        {
                            item.Value8 = 5;
                        }
                    }
                    else if (1000000 < tongtienhoadon && tongtienhoadon <= 3000000)
                    {
                        foreach (KhoanMucChungTu item in _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                        {
                            item.Value8 = 10;
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
