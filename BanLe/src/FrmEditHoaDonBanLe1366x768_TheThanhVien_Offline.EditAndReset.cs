/*
 * Handles the keyboard shortcuts and the main editing actions of a retail sale invoice form:
 * starting a fresh invoice, opening a saved one for modification, importing line items from an
 * Excel sheet, saving then printing, and checking whether the customer paid enough. The actions
 * work on the form's current document in _ChungTu, whose first dependent document holds the
 * line-item DataTable shown in the grid. Reset and Edit both attach that table's column-change,
 * row-change and row-delete handlers before switching the edit state. Apart from ProcessCmdKey,
 * which shows and logs errors, the methods turn a SqlException into a CustomException, rethrow a
 * CustomException, and rewrap anything else as a plain Exception with the same message.
 */
namespace BanLe
{
    using BasicForms;
    using CustomControls;
    using CustomSecurity;
    using DevExpress.XtraEditors;
    using GeneralLibs;
    using Lists;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Windows.Forms;
    using Vouchers;

    public partial class FrmEditHoaDonBanLe1366x768_TheThanhVien_Offline : FrmBase
    {
        /// <summary>
        /// Keys handled here return true, so they never reach the base handling. F3 uses break
        /// instead, so after the patient combo gets focus the key still goes on to
        /// base.ProcessCmdKey. If an action throws, the error is shown and logged, and the key then
        /// also falls through to the base.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                switch (keyData)
                {
                    case Keys.F2:
                        // For a store whose name contains this text, the invoice number box is
                        // cleared first. Reset(false) does not touch txtSo, so for any other store
                        // the previous number stays in it.
                        if (this._Store.Ten.ToUpper().Contains("QUAMEVIA"))
                        {
                            this.txtSo.Text = "";
                        }
                        this.Reset(false);
                        return true;

                    case Keys.F3:
                        this.cmbHoTenBenhNhan.Select();
                        this.cmbHoTenBenhNhan.Focus();
                        break;

                    case Keys.F4:
                        // For the store matched here F4 does nothing, but it still returns true,
                        // so the key is consumed.
                        if (!DanhMucStore.CurrentStoreNameUpper().Equals("EVDERA"))
                        {
                            this.Save();
                        }
                        return true;

                    case Keys.F5:
                        // The timer is stopped while the goods catalogue reloads and started again
                        // afterwards. If the reload throws, the catch below reports the error and
                        // the timer stays disabled.
                        this.timer.Enabled = false;
                        FrmProgressBar.StartShowProgress("Đang cập nhật lại danh mục");
                        base.DoReloadDanhMucHangHoa();
                        FrmProgressBar.FinishShowProgress();
                        this.timer.Enabled = true;
                        this.timer.Start();
                        return true;

                    case Keys.F6:
                        // Totals are recomputed before focus moves to the amount-paid box, so the
                        // figures there reflect the current lines.
                        this.FillTongCong();
                        this.txtSoTienKhachDua.SelectAll();
                        this.txtSoTienKhachDua.Focus();
                        return true;

                    case Keys.F8:
                        this.SaveAndPrint();
                        return true;

                    case Keys.F12:
                        // Printing is allowed only while a new invoice is being created or an
                        // existing one is being modified. In any other state F12 is still
                        // consumed.
                        if ((this._EditState == EditState.CreatingNew) || (this._EditState == EditState.Modifying))
                        {
                            this.Print();
                        }
                        return true;

                    case (Keys.K | Keys.Alt):
                        this.txtSoTienKhachDua.SelectAll();
                        this.txtSoTienKhachDua.Focus();
                        return true;

                    case Keys.F7:
                        this.cmbMaHang.Focus();
                        return true;

                    case (Keys.E | Keys.Shift | Keys.Control | Keys.Alt):
                        this.ReadFromExcel();
                        return true;

                    case (Keys.F | Keys.Control):
                        this.cmbTheThanhVien.Focus();
                        this.cmbTheThanhVien.Select();
                        return true;

                    case Keys.F11:
                        this.TruSoLuongBangPhimTat();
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
        /// Reads the active sheet of a workbook the user picks and appends one line item per row
        /// whose column-2 code matches a goods catalogue entry. Columns 3, 4 and 5 are parsed into
        /// Value1, Value4 and Value8, and Value12 takes the catalogue GiaBia. A cell that cannot be
        /// read or parsed keeps its default of empty or zero instead of stopping the import. Codes
        /// that are not in the catalogue are reported together at the end.
        /// </summary>
        private void ReadFromExcel()
        {
            try
            {
                OpenFileDialog dialog = new OpenFileDialog
                {
                    Filter = "Excel file|*.xlsx;*.xls"
                };
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    FrmProgressBar.StartShowProgress();
                    string str = dialog.FileName;
                    Microsoft.Office.Interop.Excel.Application application = new Microsoft.Office.Interop.Excel.ApplicationClass();
                    Microsoft.Office.Interop.Excel.Workbook workbook = application.Workbooks.Open(str, 0, true, 5, "", "", true, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0);
                    Microsoft.Office.Interop.Excel.Worksheet activeSheet = (Microsoft.Office.Interop.Excel.Worksheet)workbook.ActiveSheet;
                    Microsoft.Office.Interop.Excel.Range usedRange = activeSheet.UsedRange;
                    // With fewer than four used columns nothing is imported, but the workbook is
                    // still closed and Excel is quit.
                    if (usedRange.Columns.Count >= 4)
                    {
                        Hashtable hashtable = new Hashtable();
                        // Excel cell indices are 1-based and row 1 is skipped as a header, so data
                        // rows run from 2 up to and including the used-range row count.
                        for (int i = 2; i <= usedRange.Rows.Count; i++)
                        {
                            try
                            {
                                string str2 = "";
                                decimal num2 = new decimal(0);
                                decimal num3 = new decimal(0);
                                decimal num4 = new decimal(0);
                                VatTuHangHoa hh = null;
                                try
                                {
                                    str2 = (usedRange.Cells[i, 2] as Microsoft.Office.Interop.Excel.Range).Text.ToString().Trim();
                                }
                                catch (Exception)
                                {
                                }
                                try
                                {
                                    num2 = Convert.ToDecimal((usedRange.Cells[i, 3] as Microsoft.Office.Interop.Excel.Range).Value2.ToString().Trim());
                                }
                                catch (Exception)
                                {
                                }
                                try
                                {
                                    num3 = decimal.Parse((usedRange.Cells[i, 4] as Microsoft.Office.Interop.Excel.Range).Value2.ToString().Trim());
                                }
                                catch (Exception)
                                {
                                }
                                try
                                {
                                    // Column 5 is read even though only four columns are required.
                                    // When it is missing or cannot be parsed, num4 stays zero.
                                    num4 = decimal.Parse((usedRange.Cells[i, 5] as Microsoft.Office.Interop.Excel.Range).Value2.ToString().Trim());
                                }
                                catch (Exception)
                                {
                                }
                                try
                                {
                                    hh = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", str2);
                                }
                                catch (Exception)
                                {
                                }
                                // A row with no code but nonzero values in columns 3 and 4
                                // triggers its own message box. A row with no code and zero values
                                // is skipped without a message.
                                if ((str2 == "") && ((num2 != new decimal(0)) && (num3 != new decimal(0))))
                                {
                                    MessageBox.Show(string.Format("Mã thuốc ở dòng số {0} không hợp lệ", i - 2));
                                }
                                else if ((str2 != "") && (hh != null))
                                {
                                    // Rows go into the first dependent document's table, the one
                                    // bound to the grid, so each Rows.Add raises the row-change
                                    // handler attached in Reset or Edit.
                                    DataRow row = this._ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.NewRow();
                                    row["VatTuHangHoa1ID"] = hh.ID;
                                    row["Value1"] = num2;
                                    row["Value4"] = num3;
                                    row["Value8"] = num4;
                                    row["Value12"] = hh.GiaBia;
                                    this._ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Rows.Add(row);
                                }
                                else if ((str2 != "") && !hashtable.ContainsKey(str2))
                                {
                                    // Unknown codes are kept as Hashtable keys so that each is
                                    // listed once. For example, a code that appears on three rows
                                    // is named only once in the final message.
                                    hashtable.Add(str2, null);
                                }
                            }
                            catch (SqlException exception6)
                            {
                                // An exception from any single row ends the whole import and is
                                // passed on to the outer catch.
                                throw new CustomException(CustomException.GetSqlExceptionMessage(exception6));
                            }
                            catch (Exception exception7)
                            {
                                if (exception7 is CustomException)
                                {
                                    throw exception7;
                                }
                                throw new Exception(exception7.Message);
                            }
                        }
                        if (hashtable.Count > 0)
                        {
                            string[] array = new string[hashtable.Count];
                            // The codes are listed in Hashtable key order, which is not
                            // necessarily their order in the sheet.
                            hashtable.Keys.CopyTo(array, 0);
                            MessageBox.Show(string.Format("Các mã thuốc sau không có trong danh mục: {0}", string.Join(", ", array)));
                        }
                    }
                    // The workbook is opened read-only, and false here closes it without saving.
                    // The Excel application is then quit and released.
                    workbook.Close(false, str, true);
                    application.Quit();
                    if (System.Runtime.InteropServices.Marshal.IsComObject(application))
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(application);
                }
            }
            catch (SqlException exception)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exception));
            }
            catch (Exception exception2)
            {
                if (exception2 is CustomException)
                {
                    throw exception2;
                }
                throw new Exception(exception2.Message);
            }
            finally
            {
                // This runs whether the dialog was cancelled, the import finished or it threw, so
                // totals are always recomputed and the progress display is always closed.
                this.FillTongCong();
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Checks whether the current user may still change this invoice given its date, calls the
        /// document's BoGhiSo, logs the edit, hooks the grid table's handlers and switches the form
        /// to Modifying. The date checks are skipped for the user named SupAdmin and for any user
        /// with Admin as a role key or value. A failed check throws a CustomException before
        /// anything is changed.
        /// </summary>
        private void Edit()
        {
            try
            {
                this.FillTongCong();
                // For this store there is a 22:00 cutoff. At 22:30 on day D the cutoff is D 22:00,
                // so an invoice dated D, whose date part is midnight, is already locked. At 21:00
                // on day D the cutoff is D 00:00, so an invoice dated D is still editable but one
                // dated D-1 is not.
                if (DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN"))
                {
                    if (((User.CurUser.UserName != "SupAdmin") && !User.CurUser.RoleList.ContainsKey("Admin")) && !User.CurUser.RoleList.ContainsValue("Admin"))
                    {
                        int num = 22;
                        DateTime dateTime = Convert.ToDateTime(this._ChungTu.Ngay.Date);
                        DateTime systemDateTime = CommonLib.GetSystemDateTime();
                        DateTime d = DateTime.MinValue;
                        if (systemDateTime.Hour >= num)
                        {
                            d = new DateTime(systemDateTime.Year, systemDateTime.Month, systemDateTime.Day, num, 0, 0);
                        }
                        else
                        {
                            d = new DateTime(systemDateTime.Year, systemDateTime.Month, systemDateTime.Day, 0, 0, 0);
                        }
                        if (dateTime < d)
                        {
                            throw new CustomException(string.Format("Sau 22h, các hóa đơn sẽ không sửa được. Liên hệ với quản lý để biết thêm thông tin.", Config.NgayKhoaSuaHĐThangTruoc), ExceptionType.GeneralUserError);
                        }
                    }
                }
                else if (Config.SoNgayDuocPhepSuaHoaDon > 0)
                {
                    // With N allowed days, the invoice date plus N is compared to today. For N =
                    // 3, an invoice dated the 10th can be edited through the 13th and is locked
                    // from the 14th on.
                    if (((User.CurUser.UserName != "SupAdmin") && !User.CurUser.RoleList.ContainsKey("Admin")) && !User.CurUser.RoleList.ContainsValue("Admin"))
                    {
                        // Only the date parts are compared.
                        DateTime time = this._ChungTu.Ngay.Date;
                        DateTime time3 = DateTime.Now.Date;
                        if (time.AddDays((double)Config.SoNgayDuocPhepSuaHoaDon) < time3)
                        {
                            throw new CustomException(string.Format("Hạn sửa lại hóa đơn - chứng từ là {0} ngày. Hóa đơn - chứng từ này đã hết hạn. Liên hệ với quản lý để biết thêm thông tin.", Config.SoNgayDuocPhepSuaHoaDon), ExceptionType.GeneralUserError);
                        }
                    }
                }
                else if (Config.SoNgayDuocPhepSuaHoaDon == 0)
                {
                    if (((User.CurUser.UserName != "SupAdmin") && !User.CurUser.RoleList.ContainsKey("Admin")) && !User.CurUser.RoleList.ContainsValue("Admin"))
                    {
                        DateTime time4 = this._ChungTu.Ngay.Date;
                        DateTime time5 = DateTime.Now.Date;
                        // With zero days allowed, only an invoice dated today stays open to
                        // non-admins.
                        if (time4.AddDays((double)Config.SoNgayDuocPhepSuaHoaDon) < time5)
                        {
                            throw new CustomException(string.Format("Hạn sửa lại hóa đơn - chứng từ là {0} ngày. Hóa đơn - chứng từ này đã hết hạn. Liên hệ với quản lý để biết thêm thông tin.", Config.SoNgayDuocPhepSuaHoaDon), ExceptionType.GeneralUserError);
                        }
                    }
                }
                // A negative day limit matches none of the branches above, so no date check is
                // made for anyone.
                FrmProgressBar.StartShowProgress();
                // BoGhiSo runs before the log entry and the handler hookup, so if it fails nothing
                // is logged and the edit state does not change.
                this._ChungTu.BoGhiSo();
                // The log text is the document type name, its number and its date. Because .Date
                // is used, the time part is always 00:00:00.
                NhatKySuDung.Insert2DB("Sửa", this._ChungTu.ChungTuID, DanhMucLoaiChungTu.Instance.GetByID(this._ChungTu.LoaiChungTuID).Ten + " " + this._ChungTu.So + " ngày " + this._ChungTu.Ngay.Date.ToString("dd/MM/yyyy HH:mm:ss"));
                // From here on, grid edits raise the form's column-change, row-change and
                // row-delete handlers.
                this._ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.ColumnChanged += new DataColumnChangeEventHandler(this.DataTable_ColumnChanged);
                this._ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowChanged += new DataRowChangeEventHandler(this.DataTable_RowChanged);
                this._ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowDeleted += new DataRowChangeEventHandler(this.DataTable_RowDeleted);
                this.cmbMaHang.EditValue = null;
                this.SetEditState(EditState.Modifying);
            }
            catch (SqlException exception)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exception));
            }
            catch (Exception exception2)
            {
                if (exception2 is CustomException)
                {
                    throw exception2;
                }
                throw new Exception(exception2.Message);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Builds a fresh HoaDonBanLe document with one new PhieuXuatKho dependent whose line-item
        /// table is bound to the grid, then clears every entry field and switches the form to
        /// CreatingNew. changeSoPhieu decides whether the invoice number box gets a new number.
        /// When it is false, the box keeps whatever it held.
        /// </summary>
        private void Reset(bool changeSoPhieu)
        {
            try
            {
                this.SetReadOnlyThongTinPhieu(false);
                int num = 0;
                if (this.customGridKhoanMuc.DataSource is DataTable)
                {
                    num = (this.customGridKhoanMuc.DataSource as DataTable).Rows.Count;
                }
                // The customer combo is set to this default customer only when the lookup finds
                // it. Otherwise it keeps its previous value.
                DoiTuongNghiepVu curOtherInfo = DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().GetByTen("Khách lẻ");
                if (curOtherInfo != null)
                {
                    this.cmbDoiTuong.EditValue = curOtherInfo.ID;
                }
                this.cmbSoHoSokhamBenh.EditValue = null;
                FrmProgressBar.StartShowProgress();
                this.cmbMaHang.Focus();
                // The new document's dependents are loaded before the new issue document is added.
                // The code below reaches that document through index 0, so it relies on it being
                // the first entry in the list.
                this._ChungTu = this._DanhSachChungTu.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe"));
                this._ChungTu.LoadDanhSachChungTuPhuThuoc();
                ChungTu item = this._ChungTu.DanhSachChungTuPhuThuoc.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho"));
                Kho kho = null;
                // The dependent number is built from the selected warehouse's code followed by
                // "/XL/". If the combo holds a Guid with no matching warehouse, the PhieuNhapKho
                // type and a plain "XL" prefix are used instead. If the combo holds no Guid at
                // all, item.So is left unset.
                if (this.cmbKho.EditValue is Guid)
                {
                    kho = DanhMucKho.Instance.GetByID((Guid)this.cmbKho.EditValue);
                    if (kho != null)
                    {
                        item.So = this.GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho").ID, kho.Ma + "/XL/", 7, true);
                    }
                    else
                    {
                        item.So = this.GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho").ID, "XL", 7, true);
                    }
                }
                this._ChungTu.DanhSachChungTuPhuThuoc.Add(item);
                item.LoadKhoanMuc();
                // The grid is bound to the new table before the handlers are attached, so binding
                // itself does not raise them.
                this.customGridKhoanMuc.DataSource = item.DanhSachKhoanMuc.DataTable;
                this._ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.ColumnChanged += new DataColumnChangeEventHandler(this.DataTable_ColumnChanged);
                this._ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowChanged += new DataRowChangeEventHandler(this.DataTable_RowChanged);
                this._ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowDeleted += new DataRowChangeEventHandler(this.DataTable_RowDeleted);
                this.cmbMaHang.EditValue = null;
                if (changeSoPhieu)
                {
                    // The store matched here gets an empty number for the user to fill in. Every
                    // other store gets a generated number for the HoaDonBanLe type.
                    if (!this._Store.Ten.ToUpper().Contains("QUAMEVIA"))
                    {
                        this.txtSo.Text = this.GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);
                    }
                    else
                    {
                        this.txtSo.Text = "";
                    }
                }
                // The invoice date comes from CommonLib.GetSystemDateTime, the same source Edit
                // uses for its cutoff.
                this.dateNgay.EditValue = CommonLib.GetSystemDateTime();
                this.txtTongDauHang.EditValue = 0M;
                this.txtTongChietKhau.EditValue = 0M;
                this.txtTongGiaBia.EditValue = 0M;
                this.txtTongSoTien.EditValue = 0M;
                this.txtSoTienKhachDua.EditValue = 0M;
                this.txtSoTienTraLai.EditValue = 0M;
                this.txtSoTienTraLai.EditValue = 0M;
                this.SetDatasourceToCmbBenhNhan();
                this.cmbHoTenBenhNhan.EditValue = null;
                this.nmrTuoi.Text = "";
                this.txtDiaChi_SDT.Text = "";
                this.txtNguoiGiamHo.Text = "";
                this.txtChuanDoanBacSy.Text = "";
                this.txtGioiTinhBN.Text = "";
                this.txtHoTenBacSy.Text = "";
                this.txtDiaChiDienThoaiBacSy.Text = "";
                this.dateEditNgayKeDon.EditValue = null;
                try
                {
                    // Each open customer display form of type FrmEditHoaDonBanLe_ForShow receives
                    // the zeroed totals and an empty table through the static TranferData. Any
                    // failure while doing this is ignored, so it cannot block the reset.
                    FormCollection openForms = Application.OpenForms;
                    foreach (Form form in openForms)
                    {
                        if (form is FrmEditHoaDonBanLe_ForShow)
                        {
                            FrmEditHoaDonBanLe_ForShow.TranferData(new List<object> { this.txtTongDauHang.EditValue, this.txtTongSoTien.EditValue, this.txtSoTienKhachDua.EditValue, this.txtSoTienTraLai.EditValue }, new DataTable());
                        }
                    }
                }
                catch (Exception)
                {
                }
                this.txtTheThanhVienPassword.Text = "";
                this.cmbTheThanhVien.EditValue = null;
                this.cmbTheThanhVien.Text = "";
                this.lblMaThe.Text = "";
                this.lblHoTen.Text = "";
                this.lblDienThoai.Text = "";
                this.lblCMND.Text = "";
                // The edit state is set only after all fields are cleared. Focus then returns to
                // the item code combo so the next sale can start by scanning or typing a code.
                this.SetEditState(EditState.CreatingNew);
                FrmProgressBar.FinishShowProgress();
                this.cmbMaHang.Focus();
                this.cmbMaHang.Select();
                this.SetNumberDisplayFormat();
            }
            catch (SqlException exception3)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exception3));
            }
            catch (Exception exception4)
            {
                Exception exception5 = exception4;
                if (exception5 is CustomException)
                {
                    throw exception5;
                }
                throw new Exception(exception5.Message);
            }
        }

        /// <summary>
        /// Prints only when Save returns true. Outside the CreatingNew and Modifying states nothing
        /// happens and no error is raised.
        /// </summary>
        protected void SaveAndPrint()
        {
            try
            {
                if ((this._EditState == EditState.CreatingNew) || (this._EditState == EditState.Modifying))
                {
                    if (this.Save())
                    {
                        this.Print();
                    }
                }
            }
            catch (SqlException exception)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exception));
            }
            catch (Exception exception2)
            {
                if (exception2 is CustomException)
                {
                    throw exception2;
                }
                throw new Exception(exception2.Message);
            }
        }
        
        /// <summary>
        /// Returns true when the amount paid plus txtTienTruThuong, both rounded to whole units,
        /// covers the total rounded the same way. For example, a total of 150,000 with 100,000 paid
        /// and 50,000 in the second box gives true. Decimal Math.Round rounds halves to even, so
        /// 100,000.5 becomes 100,000 and 99,999.5 becomes 100,000.
        /// </summary>
        protected bool CheckTienThuaThieu()
        {
            try
            {
                decimal num = new decimal(0);
                decimal num2 = new decimal(0);
                decimal num3 = new decimal(0);
                num = CommonLib.ConvertToDecimal(this.txtTongSoTien.EditValue);
                num2 = CommonLib.ConvertToDecimal(this.txtSoTienKhachDua.EditValue);
                num3 = CommonLib.ConvertToDecimal(this.txtTienTruThuong.EditValue);
                if (Math.Round((decimal)(num2 + num3), 0) >= Math.Round(num, 0))
                {
                    return true;
                }
                return false;
            }
            catch (Exception exception)
            {
                FrmExceptionNotifier.ShowAndLog(exception);
            }
            // This block is reached only when the first one threw. It compares the raw editor
            // values without txtTienTruThuong, and returns false unless both values are already
            // decimals.
            try
            {
                if ((this.txtSoTienKhachDua.EditValue is decimal) && (this.txtTongSoTien.EditValue is decimal))
                {
                    if (((decimal)this.txtSoTienKhachDua.EditValue) >= ((decimal)this.txtTongSoTien.EditValue))
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            }
            catch (SqlException exception2)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exception2));
            }
            catch (Exception exception3)
            {
                if (exception3 is CustomException)
                {
                    throw exception3;
                }
                throw new Exception(exception3.Message);
            }
        }
    }
}
