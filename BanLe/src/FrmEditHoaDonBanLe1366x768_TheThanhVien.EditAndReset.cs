/*
 * Runs the edit and reset side of the retail sales invoice form. The form's state is _EditState
 * plus the current _ChungTu invoice, whose first dependent document holds the item lines bound to
 * the grid. Reset builds a fresh invoice with its stock issue document, Edit reopens a saved one,
 * SetEditState switches buttons and read-only flags to match, and the function keys in
 * ProcessCmdKey call these together with save, print and Excel import. Most methods turn a
 * SqlException into a CustomException carrying its message, pass CustomException on, and rethrow
 * other errors as a plain Exception with only the message.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using GeneralLibs;
using CustomSecurity;
using Lists;
using ListForms;
using CustomControls;
using BasicForms;
using Vouchers;
using System.Linq;
using System.Drawing.Printing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;


namespace BanLe
{
    public partial class FrmEditHoaDonBanLe1366x768_TheThanhVien : FrmBase
    {
        /// <summary>
        /// The new state goes into _EditState before base.SetEditState is called, and base is
        /// passed the EditState property rather than the argument. Only CreatingNew, Modifying and
        /// Saved change the buttons. The steps after the switch run for every state.
        /// </summary>
        protected void SetEditState(EditState editState)
        {
            try
            {
                _EditState = editState;
                base.SetEditState(this.EditState);
                switch (editState)
                {
                    case EditState.CreatingNew:
                    case EditState.Modifying:
                        {
                            // A user counts as an administrator when the name is SupAdmin or
                            // RoleList holds "Admin" as a key or a value. For anyone else Save is
                            // disabled while editing, so the invoice can only be stored through
                            // Save and Print.
                            if ((User.CurUser.UserName != "SupAdmin") && (!User.CurUser.RoleList.ContainsKey("Admin")) && (!User.CurUser.RoleList.ContainsValue("Admin")))
                                btnSave.Enabled = false;
                            else
                                btnSave.Enabled = true;
                            // For this one store, non-administrators also cannot change the
                            // number, customer, tax rate or warehouse. Administrators get these
                            // fields unlocked again.
                            if (DanhMucStore.CheckStoreName("WELLEREN"))
                            {
                                if ((User.CurUser.UserName != "SupAdmin") && (!User.CurUser.RoleList.ContainsKey("Admin")) && (!User.CurUser.RoleList.ContainsValue("Admin")))
                                {
                                    this.txtSo.Properties.ReadOnly =
                                    this.cmbDoiTuong.popupList.Properties.ReadOnly =
                                    this.cmbThueSuat.popupList.Properties.ReadOnly =
                                    this.cmbKho.popupList.Properties.ReadOnly = true;
                                }
                                else
                                {
                                    this.txtSo.Properties.ReadOnly =
                                    this.cmbDoiTuong.popupList.Properties.ReadOnly =
                                    this.cmbThueSuat.popupList.Properties.ReadOnly =
                                    this.cmbKho.popupList.Properties.ReadOnly = false;
                                }
                            }
                            // In an editing state Save and Print and the customer buttons are
                            // enabled, while Print and Edit are disabled until the invoice is
                            // saved.
                            btnSaveAndPrint.Enabled = true;
                            btnPrint.Enabled = false;
                            btnBoChon.Enabled = btnTimKH.Enabled = btnThemKH.Enabled = btnDSDaTangQua.Enabled = true;
                            btnEdit.Enabled = false;
                            // The date is locked unless the configuration allows invoice dates to
                            // be changed. This method only ever sets ReadOnly to true here and
                            // never clears it.
                            if (GeneralLibs.Config.DuocPhepSuaNgayHoaDon != GeneralLibs.DuocPhepSuaNgayHoaDonHayKhong.DuocPhep) dateNgay.Properties.ReadOnly = true;
                            break;
                        }
                    // A saved invoice can be printed or reopened through Edit, but not saved again
                    // or have its customer changed.
                    case EditState.Saved:
                        {
                            btnSave.Enabled = false;
                            btnSaveAndPrint.Enabled = false;
                            btnPrint.Enabled = true;
                            btnBoChon.Enabled = btnTimKH.Enabled = btnThemKH.Enabled = btnDSDaTangQua.Enabled = false;
                            btnEdit.Enabled = true;
                            break;
                        }
                }
                dateEditNgaySinh.Visible = true;
                // Save is hidden entirely for stores whose upper-cased name contains this text,
                // whatever the user's role.
                if (DanhMucStore.CurrentStoreNameUpper().Contains("EVDERA"))
                {
                    btnSave.Visible = false;
                }
                else
                {
                    btnSave.Visible = true;
                }
                // Customer group, name, address and birth date are always read-only here. They are
                // display fields filled from the selected customer, not typed in.
                txtNhom.Properties.ReadOnly = txtHoTenKH.Properties.ReadOnly = txtDiaChi.Properties.ReadOnly = dateEditNgaySinh.Properties.ReadOnly = true;
            }

            catch (SqlException sqle)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqle));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Applies money formatting to the total, payment, change and points boxes and number
        /// formatting to the item grid. The computed totals are then made read-only.
        /// </summary>
        protected void SetNumberDisplayFormat()
        {
            try
            {
                FrmBase.FormatTextEdit(this.txtTongDauHang, TextFormatType.Money);
                FrmBase.FormatTextEdit(this.txtSoTienKhachDua, TextFormatType.Money);
                FrmBase.FormatTextEdit(this.txtSoTienTraLai, TextFormatType.Money);
                FrmBase.FormatTextEdit(this.txtTongGiaBia, TextFormatType.Money);
                FrmBase.FormatTextEdit(this.txtTongSoTien, TextFormatType.Money);
                FrmBase.FormatTextEdit(this.txtTongChietKhau, TextFormatType.Money);
                FrmBase.FormatTextEdit(this.txtDiemTruThuong, TextFormatType.Money);

                FrmBase.FormatNumberInGridView(this.customGridKhoanMuc.gridViewKhoanMuc);

                txtTongDauHang.Properties.ReadOnly = true;
                txtTongGiaBia.Properties.ReadOnly = true;
                txtTongSoTien.Properties.ReadOnly = true;
                txtSoTienTraLai.Properties.ReadOnly = true;
                txtTongChietKhau.Properties.ReadOnly = true;
                txtTongChietKhau.Properties.ReadOnly = true;
                // The grid's own new-row line is turned off, so item lines can only be added by
                // code such as the product combo or the Excel import.
                customGridKhoanMuc.gridViewKhoanMuc.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;

            }
            catch (SqlException sqle)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqle));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Returning true marks a key as handled, so the base form never sees it. F3 uses break, so
        /// after moving focus it still goes on to base.ProcessCmdKey, as do keys not listed. An
        /// exception is shown and logged, then the key also goes to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                switch (keyData)
                {

                    // F2 starts a new invoice through Reset(false), which keeps the current
                    // number. For one store the number box is cleared first, so it comes up empty.
                    case Keys.F2:
                        if (_Store.Ten.ToUpper().Contains("QUAMEVIA"))
                        {
                            txtSo.Text = "";
                        }
                        Reset(false); ;
                        return true;
                    case Keys.F3:
                        txtHoTenKH.Select();
                        txtHoTenKH.Focus();
                        break;
                    case Keys.F4:
                        // For the two matched stores F4 is swallowed without saving, which matches
                        // Save being hidden or disabled for them in SetEditState.
                        if (DanhMucStore.CheckStoreName("EVDERA") || DanhMucStore.CheckStoreName("WELLEREN"))
                        {
                            return true;
                        }
                        Save();
                        return true;
                    case Keys.F5:
                        {
                            // The timer is stopped while the product catalogue reloads under a
                            // progress window, then enabled and started again afterwards.
                            timer.Enabled = false;

                            BasicForms.FrmProgressBar.StartShowProgress("Đang cập nhật lại danh mục");
                            this.DoReloadDanhMucHangHoa();
                            BasicForms.FrmProgressBar.FinishShowProgress();
                            timer.Enabled = true;
                            timer.Start();
                            return true;
                        }
                    // F6 recalculates the totals before putting focus on the amount the customer
                    // hands over, so the change figure starts from current lines.
                    case Keys.F6:
                        FillTongCong();
                        this.txtSoTienKhachDua.SelectAll();
                        this.txtSoTienKhachDua.Focus();
                        return true;
                    case Keys.F8:
                        SaveAndPrint();
                        return true;
                    case Keys.F9:
                        btnShowTonCacCSKhac_Click(null, null);
                        return true;
                    case Keys.F12:
                        // F12 prints only a saved invoice. In other states the key is still
                        // consumed and nothing happens.
                        if (_EditState == EditState.Saved)
                        {
                            Print();
                        }
                        return true;
                    case Keys.Alt | Keys.K:
                        this.txtSoTienKhachDua.SelectAll();
                        this.txtSoTienKhachDua.Focus();
                        return true;
                    case Keys.F7:
                        cmbMaHang.Focus();
                        return true;
                    // Ctrl+Shift+Alt+E starts the Excel import of item lines.
                    case Keys.E | Keys.Control | Keys.Shift | Keys.Alt:
                        ReadFromExcel();
                        return true;
                    case Keys.F11:
                        TruSoLuongBangPhimTat();
                        return true;
                    // Ctrl+F is swallowed so it does nothing on this form.
                    case Keys.Control | Keys.F:
                        return true;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Reads item lines from the active sheet of a chosen workbook and appends them to the
        /// current invoice's line table. Row 1 is skipped as a header, and column 2 holds the
        /// product code, column 3 the quantity, column 4 the base price and column 5 the discount.
        /// </summary>
        private void ReadFromExcel()
        {
            try
            {
                OpenFileDialog flg = new OpenFileDialog();
                flg.Filter = "Excel file|*.xlsx;*.xls";
                if (flg.ShowDialog() == DialogResult.OK)
                {
                    FrmProgressBar.StartShowProgress();
                    string file = flg.FileName;
                    Microsoft.Office.Interop.Excel.ApplicationClass excel = new Microsoft.Office.Interop.Excel.ApplicationClass();
                    // The workbook is opened read-only, so the import never writes back to the
                    // file.
                    Microsoft.Office.Interop.Excel.Workbook wb = excel.Workbooks.Open(file, 0, true, 5, "", "", true, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0);
                    Microsoft.Office.Interop.Excel.Worksheet sheets = (Microsoft.Office.Interop.Excel.Worksheet)wb.ActiveSheet;
                    Microsoft.Office.Interop.Excel.Range range = sheets.UsedRange;
                    // Sheets whose used range has fewer than four columns are ignored without any
                    // message, though the workbook is still closed.
                    if (range.Columns.Count >= 4)
                    {
                        // Holds product codes not found in the catalogue, keyed by code so each is
                        // reported once however many rows repeat it.
                        Hashtable ackTable = new Hashtable();
                        for (int i = 2; i <= range.Rows.Count; i++)
                        {
                            try
                            {
                                string MaThuoc = "";
                                decimal SoLuong = 0;
                                decimal GiaGoc = 0;
                                decimal ChietKhau = 0;
                                VatTuHangHoa vt = null;
                                // Each cell is read in its own try block. A blank or unparsable
                                // cell leaves that value at its default of empty or zero, and the
                                // row is still processed.
                                try
                                {
                                    MaThuoc = ((range.Cells[i, 2] as Microsoft.Office.Interop.Excel.Range).Text).ToString().Trim();
                                }
                                catch (Exception ex) { }
                                try
                                {
                                    SoLuong = Convert.ToDecimal(((range.Cells[i, 3] as Microsoft.Office.Interop.Excel.Range).Value2).ToString().Trim());
                                }
                                catch (Exception ex) { }
                                try
                                {
                                    GiaGoc = decimal.Parse(((range.Cells[i, 4] as Microsoft.Office.Interop.Excel.Range).Value2).ToString().Trim());
                                }
                                catch (Exception ex) { }
                                try
                                {
                                    ChietKhau = decimal.Parse(((range.Cells[i, 5] as Microsoft.Office.Interop.Excel.Range).Value2).ToString().Trim());
                                }
                                catch (Exception ex) { }

                                try
                                {
                                    vt = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", MaThuoc);
                                }
                                catch (Exception ex) { }
                                // A row with no code but a non-zero quantity and price is reported
                                // and skipped. The message shows i - 2, so sheet row 5 is reported
                                // as row 3.
                                if (MaThuoc == "" && SoLuong != 0 && GiaGoc != 0)
                                {
                                    MessageBox.Show(string.Format("Mã thuốc ở dòng số {0} không hợp lệ", i - 2));
                                    continue;
                                }
                                else if ((MaThuoc != "") && (vt != null))
                                {
                                    // Known products become new rows in the first dependent
                                    // document's table. The list price comes from the catalogue,
                                    // not the sheet. Adding a row raises the table's change
                                    // events, which the form's handlers receive if they are
                                    // subscribed.
                                    DataRow row = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.NewRow();
                                    row["VatTuHangHoa1ID"] = vt.ID;
                                    row["Value1"] = SoLuong;
                                    row["Value4"] = GiaGoc;
                                    row["Value8"] = ChietKhau;
                                    row["Value12"] = vt.GiaBia;
                                    _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Rows.Add(row);
                                }
                                else
                                {
                                    // Rows with a code the catalogue cannot resolve are collected
                                    // for one message. Rows with no code and a zero quantity or
                                    // price are skipped with no message.
                                    if ((MaThuoc != "") && !ackTable.ContainsKey(MaThuoc))
                                        ackTable.Add(MaThuoc, null);
                                }

                            }
                            catch (SqlException sqle)
                            {
                                throw new CustomException(CustomException.GetSqlExceptionMessage(sqle));
                            }
                            catch (Exception ex)
                            {
                                if (ex is CustomException)
                                    throw ex;
                                else
                                    throw new Exception(ex.Message);
                            }
                        }
                        if (ackTable.Count > 0)
                        {
                            string[] array = new string[ackTable.Count];
                            ackTable.Keys.CopyTo(array, 0);
                            MessageBox.Show(string.Format("Các mã thuốc sau không có trong danh mục: {0}", string.Join(", ", array)));
                        }
                    }
                    // Excel is closed without saving and the COM object released, so no Excel
                    // process is left running after a successful import.
                    wb.Close(false, file, true);
                    excel.Quit();
                    if (System.Runtime.InteropServices.Marshal.IsComObject(excel))
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(excel);
                }
            }
            catch (SqlException sqle)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqle));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
            finally
            {
                // Totals are recalculated and the progress window closed on every exit, including
                // a cancelled dialog or a failed import.
                FillTongCong();
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Reopens the current saved invoice for changes. Users without the Edit right get a
        /// message and nothing changes. A failed time-limit check throws a CustomException before
        /// anything is unposted.
        /// </summary>
        private void Edit()
        {
            try
            {
                if (!User.CurUser.CheckPrivilege("FrmEditHoaDonBanLe", CustomSecurity.Right.Edit))
                {
                    MessageBox.Show("Tài khoản này không có quyền sửa hóa đơn bán lẻ");
                    return;
                }

                FillTongCong();
                // At this store one specific user name may never edit a saved invoice, whatever
                // the invoice date.
                if (DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN") && User.CurUser.UserName.ToUpper() == "THUNGAN01")
                {
                    throw new CustomException("Không được phép sửa hóa đơn sau khi lưu.");
                }

                // This store uses a fixed 22:00 cutoff for non-administrators, measured against
                // the server clock from CommonLib.GetSystemDateTime rather than the local PC
                // clock.
                if (DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN"))
                {
                    if (User.CurUser.UserName != "SupAdmin" && (!User.CurUser.RoleList.ContainsKey("Admin")) && (!User.CurUser.RoleList.ContainsValue("Admin")))
                    {
                        int gioSua = 22;
                        DateTime pNgayLam = Convert.ToDateTime(_ChungTu.Ngay.Date);
                        DateTime sysTime = CommonLib.GetSystemDateTime();
                        DateTime sysTime_NgayDem = DateTime.MinValue;
                        if (sysTime.Hour >= gioSua)
                            sysTime_NgayDem = new DateTime(sysTime.Year, sysTime.Month, sysTime.Day, gioSua, 0, 0);
                        else
                            sysTime_NgayDem = new DateTime(sysTime.Year, sysTime.Month, sysTime.Day, 0, 0, 0);
                        // Editing is refused for any invoice dated before the cutoff. Before
                        // 22:00 the cutoff is today's midnight, so only invoices dated today stay
                        // editable. From 22:00 the cutoff is 22:00 today, and today's invoice,
                        // whose date is at midnight, falls before it, so nothing is editable.
                        if (pNgayLam < sysTime_NgayDem)
                            throw new CustomException(string.Format("Sau 22h, các hóa đơn sẽ không sửa được. Liên hệ với quản lý để biết thêm thông tin.", Config.NgayKhoaSuaHĐThangTruoc), ExceptionType.GeneralUserError);
                    }

                }
                else
                {
                    // Other stores use a configured number of days. Example: with a limit of 3, an
                    // invoice dated the 10th gives 10 + 3 = 13, so it stays editable through the
                    // 13th and is refused from the 14th. Administrators are never limited.
                    if (Config.SoNgayDuocPhepSuaHoaDon > 0)
                    {
                        if (User.CurUser.UserName != "SupAdmin" && (!User.CurUser.RoleList.ContainsKey("Admin")) && (!User.CurUser.RoleList.ContainsValue("Admin")))
                        {
                            // Only the date parts are compared.
                            DateTime pNgayLam = _ChungTu.Ngay.Date;
                            // Unlike the 22:00 rule, this check uses the local PC date from
                            // DateTime.Now.
                            DateTime sysTime = DateTime.Now.Date;
                            if (pNgayLam.AddDays(Config.SoNgayDuocPhepSuaHoaDon) < sysTime)
                                throw new CustomException(string.Format("Hạn sửa lại hóa đơn - chứng từ là {0} ngày. Hóa đơn - chứng từ này đã hết hạn. Liên hệ với quản lý để biết thêm thông tin.", Config.SoNgayDuocPhepSuaHoaDon), ExceptionType.GeneralUserError);
                        }
                    }

                    else if (Config.SoNgayDuocPhepSuaHoaDon == 0)
                    {
                        if (User.CurUser.UserName != "SupAdmin" && (!User.CurUser.RoleList.ContainsKey("Admin")) && (!User.CurUser.RoleList.ContainsValue("Admin")))
                        {
                            DateTime pNgayLam = _ChungTu.Ngay.Date;
                            DateTime sysTime = DateTime.Now.Date;
                            // With a limit of zero an invoice dated today can still be edited and
                            // one dated earlier counts as expired. Admin and SupAdmin users skip
                            // this check.
                            if (pNgayLam.AddDays(Config.SoNgayDuocPhepSuaHoaDon) < sysTime)
                                throw new CustomException(string.Format("Hạn sửa lại hóa đơn - chứng từ là {0} ngày. Hóa đơn - chứng từ này đã hết hạn. Liên hệ với quản lý để biết thêm thông tin.", Config.SoNgayDuocPhepSuaHoaDon), ExceptionType.GeneralUserError);
                        }
                    }
                }
                BasicForms.FrmProgressBar.StartShowProgress();


                // The invoice is unposted before it can be changed, and the reopening is written
                // to the usage log with the document type, number and date.
                this._ChungTu.BoGhiSo();
                NhatKySuDung.Insert2DB("Sửa", _ChungTu.ChungTuID, DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten + " " + _ChungTu.So + " ngày " + _ChungTu.Ngay.Date.ToString("dd/MM/yyyy HH:mm:ss"));
                // The line table's change events are wired to the form's handlers so that edits to
                // the lines reach DataTable_ColumnChanged, DataTable_RowChanged and
                // DataTable_RowDeleted.
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.ColumnChanged += new DataColumnChangeEventHandler(DataTable_ColumnChanged);
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowChanged += new DataRowChangeEventHandler(DataTable_RowChanged);
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowDeleted += new DataRowChangeEventHandler(DataTable_RowDeleted);

                // The product combo is cleared so the next scan starts empty, then the state
                // switch re-enables the save buttons.
                cmbMaHang.EditValue = null;
                SetEditState(EditState.Modifying);


            }
            catch (SqlException sqle)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqle));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
            finally
            {
                // Runs on every exit, so the progress window also closes when a check throws
                // before it was shown.
                BasicForms.FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Discards the current invoice and starts a new blank one. changeSoPhieu decides whether a
        /// new invoice number is generated. F2 passes false, so the previous number stays in the
        /// box.
        /// </summary>
        private void Reset(bool changeSoPhieu)
        {
            try
            {
                if (!User.CurUser.CheckPrivilege("FrmEditHoaDonBanLe", CustomSecurity.Right.Edit))
                {
                    MessageBox.Show("Tài khoản này không có quyền thêm hóa đơn bán lẻ");
                    return;
                }
                // The invoice header fields are unlocked first, so the new invoice can be filled
                // in.
                SetReadOnlyThongTinPhieu(false);
                try
                {
                    // A failure to read the user's full name is ignored and leaves the label
                    // unchanged.
                    lblNguoiBan.Text = User.CurUser.FullName;
                }
                catch (Exception ex) { }
                int slKhoanMuc = 0;
                if (customGridKhoanMuc.DataSource is DataTable)
                    slKhoanMuc = (customGridKhoanMuc.DataSource as DataTable).Rows.Count;

                // When the configuration asks for it and an invoice with at least one line is
                // still being edited, the user chooses between saving it and dropping it.
                if ((GeneralLibs.Config.KiemTraHoaDonBanLeKhongLuu == KiemTraHoaDonBanLeKhongLuu.DuocPhep) && ((_EditState == EditState.CreatingNew || _EditState == EditState.Modifying) && slKhoanMuc > 0))
                {
                    if (MessageBox.Show("Chứng từ này chưa ghi sổ. Bạn có muốn ghi sổ không?", "Cảnh báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // If Save and Print fails, Reset stops and the current invoice stays on
                        // screen, so unsaved lines are not lost.
                        if (!SaveAndPrint())
                        {
                            return;
                        }
                    }
                    else
                    {
                        // A dropped invoice is written to the usage log with its number, total and
                        // item names joined by " | ". Lines whose product is no longer in the
                        // catalogue are left out of the list.
                        ChungTu ct = _ChungTu.DanhSachChungTuPhuThuoc[0];
                        string string_KhoanMuc = "";
                        foreach (KhoanMucChungTu khoanMuc in ct.DanhSachKhoanMuc)
                        {
                            VatTuHangHoa vt = DanhMucVatTuHangHoa.Instance.GetByID(khoanMuc.VatTuHangHoa1ID);
                            if (vt != null)
                            {
                                string_KhoanMuc += vt.Ten + " | ";
                            }
                        }
                        NhatKySuDung.Insert2DB("Xóa ", string.Format("HĐBL: {0}, Thành tiền = {1} VNĐ (Gồm: {2}) mà không lưu", txtSo.Text.Trim(), txtTongSoTien.Text.Trim(), string_KhoanMuc));
                    }
                }

                //Load customer lẻ mặc định

                DoiTuongNghiepVu customerMacDinh = DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().GetByTen("Khách lẻ");
                // The default walk-in customer is looked up by name. If that customer is missing,
                // the previous customer stays selected.
                if (customerMacDinh != null)
                {
                    cmbDoiTuong.EditValue = customerMacDinh.ID;
                }

                BasicForms.FrmProgressBar.StartShowProgress();
                cmbMaHang.Focus();
                // The new invoice gets one dependent stock issue document, and its lines are what
                // the grid shows and what the rest of the form reads at index 0.
                _ChungTu = _DanhSachChungTu.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe"));
                _ChungTu.LoadDanhSachChungTuPhuThuoc();
                ChungTu pChungTuPhuThuoc = _ChungTu.DanhSachChungTuPhuThuoc.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho"));
                Kho pKho = null;
                // For this store an empty warehouse choice is filled with a fixed default
                // warehouse, but only if that ID exists in the warehouse list.
                if (DanhMucStore.CheckStoreName("WELLEREN") && CommonLib.ConvertToGuid(this.cmbKho.EditValue) == Guid.Empty)
                {
                    Kho khoMacDinh = DanhMucKho.Instance.GetByID(new Guid("EFC8F23B-F818-E611-96A0-E859D43FA338"));
                    if (khoMacDinh != null)
                        this.cmbKho.EditValue = khoMacDinh.ID;
                }

                // The stock issue number is prefixed with the warehouse code and "/XL/", using 7
                // digits. Example: warehouse code K1 gives a number beginning "K1/XL/". If the
                // selected ID has no warehouse, the numbering of the stock receipt type is used
                // with prefix "XL". If the combo holds no Guid, no number is set.
                if (this.cmbKho.EditValue is Guid)
                {
                    pKho = DanhMucKho.Instance.GetByID((Guid)this.cmbKho.EditValue);
                    if (pKho != null)
                        pChungTuPhuThuoc.So = this.GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho").ID, string.Format("{0}/XL/", pKho.Ma), 7, true);
                    else
                        pChungTuPhuThuoc.So = this.GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho").ID, "XL", 7, true);
                }
                _ChungTu.DanhSachChungTuPhuThuoc.Add(pChungTuPhuThuoc);
                pChungTuPhuThuoc.LoadKhoanMuc();
                // The grid is bound to the new line table before the change handlers are attached
                // to that same table.
                customGridKhoanMuc.DataSource = pChungTuPhuThuoc.DanhSachKhoanMuc.DataTable;
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.ColumnChanged += new DataColumnChangeEventHandler(DataTable_ColumnChanged);
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowChanged += new DataRowChangeEventHandler(DataTable_RowChanged);
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowDeleted += new DataRowChangeEventHandler(DataTable_RowDeleted);

                cmbMaHang.EditValue = null;

                // One store gets a blank invoice number so it can be typed by hand. Other stores
                // get a number generated from the configuration for the retail invoice type.
                if (changeSoPhieu)
                {
                    if (!_Store.Ten.ToUpper().Contains("QUAMEVIA"))
                        this.txtSo.Text = this.GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);
                    else
                    {
                        this.txtSo.Text = "";
                    }
                }
                dateNgay.EditValue = GeneralLibs.CommonLib.GetSystemDateTime();
                // The totals are reset with decimal zeros (0m) to match the money values the form
                // computes.
                txtTongDauHang.EditValue = 0m;
                txtTongChietKhau.EditValue = 0m;
                txtTongGiaBia.EditValue = 0m;
                txtTongSoTien.EditValue = 0m;
                txtSoTienKhachDua.EditValue = 0m;
                txtSoTienTraLai.EditValue = 0m;
                txtDiemTruThuong.EditValue = 0m;

                txtTongChietKhau.Properties.ReadOnly = true;
                txtHoTenKH.EditValue = null; txtGhiChu.Text = "";
                dateEditNgaySinh.EditValue = null;
                // The loyalty controls are hidden and cleared until a member customer is chosen
                // again.
                lblDiemDaCo.Visible = false;
                chkTangQua.Checked = false;
                chkTangQua.Visible = false;
                chkIsETC.Checked = false;
                chkTruDiem.Checked = false;
                chkTruDiem.Visible = false;
                chkChuyenKhoan.Checked = chkQuetThe.Checked = chkVNPay.Checked = false;
                // The state is switched only after all fields are cleared, so the buttons enabled
                // for CreatingNew match an empty invoice.
                SetEditState(EditState.CreatingNew);


                BasicForms.FrmProgressBar.FinishShowProgress();

                // Accumulated points and the points for this invoice are cleared so they cannot
                // carry over from the previous customer.
                _DiemTichLuy = 0;
                _DiemTichLuyChungTuHienTai = 0;
                lblDiemCuaHoaDonNay.Text = "";
                this.cmbMaHang.Focus();
                this.cmbMaHang.Select();
            }
            catch (SqlException sqle)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqle));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Saves and then prints, but only while an invoice is being created or modified. If Save
        /// returns false it returns false without printing, which Reset relies on to abort. In any
        /// other state, such as Saved, it does nothing and returns true.
        /// </summary>
        protected bool SaveAndPrint()
        {
            try
            {
                if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                {
                    if (Save())
                        Print();
                    else
                        return false;
                }
                return true;
            }
            catch (SqlException sqle)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqle));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }
    }
}
