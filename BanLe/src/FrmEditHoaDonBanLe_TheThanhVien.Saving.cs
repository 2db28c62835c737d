/*
 * Manages one retail sales invoice with member-card data on this form: Reset starts a new invoice,
 * Save checks and writes it, and the print methods output it. Reset creates _ChungTu as a
 * HoaDonBanLe voucher with one dependent PhieuXuatKho voucher at index 0 of
 * DanhSachChungTuPhuThuoc. It binds that dependent voucher's line table to the grid and hooks its
 * change events. Save and KhuyenMaiTheoTongTienHoaDon later reach the lines through that same
 * index 0. The shared fields _EditState, _AllowChangeCK and _AllowSave gate user actions: Reset
 * and the grid focus handler may require an Admin role or a password dialog, and Save ignores one
 * call while _AllowSave is false.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GeneralLibs;

namespace BanLe
{
    partial class FrmEditHoaDonBanLe_TheThanhVien
    {
        /// <summary>
        /// Replaces the current invoice with a new, empty one. If the user is refused, nothing is
        /// cleared and the current invoice stays on screen.
        /// </summary>
        private void Reset()
        {
            try
            {
                // n is the number of lines now in the grid. It stays 0 when the grid is not bound
                // to a DataTable, so an empty or unbound invoice skips both the permission gate
                // and the unsaved-invoice prompt.
                int n = 0;
                if (customGridKhoanMuc.DataSource is DataTable)
                    n = (customGridKhoanMuc.DataSource as DataTable).Rows.Count;

                bool allowTaoMoiHoaDon = true;

                // Clearing _AllowChangeCK here means permission to edit the per-line discount
                // column has to be granted again for each new invoice.
                _AllowChangeCK = false;
                #region Chi tao moi khi hoa don hien tai da luu
                // The gate applies only while a non-empty invoice is being created or modified.
                // For one store, detected by a marker in its upper-cased name, starting over is
                // refused outright. Elsewhere, when the MoXoaHangCanQuetThe setting is
                // KhongDuocPhep, the user needs the Admin role, the fixed super-user name, or a
                // confirmed FrmVerifiedPassword dialog.
                if ((_EditState == EditState.CreatingNew || _EditState == EditState.Modifying) && n > 0)
                {
                    if (Lists.DanhMucStore.CurrentStoreNameUpper().Contains("TORSARA"))
                    {
                        MessageBox.Show("Cần Lưu hóa đơn hiện tại mới có thể Tạo mới.");
                        allowTaoMoiHoaDon = false;
                    }
                    else
                    {
                        if (GeneralLibs.Config.MoXoaHangCanQuetThe == GeneralLibs.DuocPhepMoXoaHangCanQuetThe.KhongDuocPhep)
                        {
                            if (CustomSecurity.User.CurUser.RoleList.Contains("Admin") || CustomSecurity.User.CurUser.UserName == "SupAdmin")
                            {
                                allowTaoMoiHoaDon = true;
                            }
                            else
                            {
                                CustomControls.FrmVerifiedPassword frm = new CustomControls.FrmVerifiedPassword();
                                if (frm.ShowDialog() == DialogResult.OK)
                                    allowTaoMoiHoaDon = true;
                                else
                                    allowTaoMoiHoaDon = false;
                            }

                        }
                        else
                        {
                            allowTaoMoiHoaDon = true;
                        }
                    }
                }
                #endregion

                if (!allowTaoMoiHoaDon)
                    return;

                // This prompt appears only when the setting allows it, the invoice is not yet
                // posted (GhiSo false) and it has lines. Answering Yes saves the invoice, and a
                // failed Save aborts the reset. Answering No writes a usage-log entry that records
                // the invoice number, the total and the item names of the discarded lines.
                if (GeneralLibs.Config.KiemTraHoaDonBanLeKhongLuu == GeneralLibs.KiemTraHoaDonBanLeKhongLuu.DuocPhep && _ChungTu.GhiSo == false && n > 0)
                {
                    if (MessageBox.Show("Chứng từ này chưa ghi sổ. Bạn có muốn ghi sổ không?", "Cảnh báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        if (!Save())
                        {
                            return;
                        }
                    }
                    else
                    {
                        Vouchers.ChungTu chungTu = _ChungTu.DanhSachChungTuPhuThuoc[0] as Vouchers.ChungTu;
                        string s = "";
                        // Builds the item-name list by appending "name | " for each line whose
                        // item ID is found in the catalog. Lines whose item lookup returns null
                        // are left out.
                        foreach (Vouchers.KhoanMucChungTu khoanMuc in chungTu.DanhSachKhoanMuc)
                        {
                            Lists.VatTuHangHoa vth = Lists.DanhMucVatTuHangHoa.Instance.GetByID(khoanMuc.VatTuHangHoa1ID);
                            if (vth != null)
                            {
                                s += vth.Ten + " | ";
                            }
                        }
                        Lists.NhatKySuDung.Insert2DB("Xóa ", string.Format("HĐBL: {0}, Thành tiền = {1} VNĐ (Gồm: {2}) mà không lưu", txtSo.Text.Trim(), txtTongSoTien.Text.Trim(), s));
                    }
                }
                BasicForms.FrmProgressBar.StartShowProgress();
                // The customer is reset to the catalog entry found by that fixed name. If no entry
                // is found, the combo keeps its previous value.
                Lists.DoiTuongNghiepVu doiTuong = Lists.DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().GetByTen("Khách lẻ");
                if (doiTuong != null)
                {
                    cmbDoiTuong.EditValue = doiTuong.ID;
                }
                cmbMaHang.Focus();
                // Creates the new invoice voucher and a dependent stock-issue voucher. The
                // stock-issue voucher is added as the only dependent, so the code below and Save
                // can reach it as DanhSachChungTuPhuThuoc[0].
                _ChungTu = _DanhSachChungTu.CreateNew(Lists.DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe"));
                _ChungTu.LoadDanhSachChungTuPhuThuoc();
                Vouchers.ChungTu chungTu1 = _ChungTu.DanhSachChungTuPhuThuoc.CreateNew(Lists.DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho")) as Vouchers.ChungTu;
                chkThanhToanQuaThe.Checked = false;
                Lists.Store store = Lists.DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID) as Lists.Store;
                Lists.Kho kho = null;
                // The stock-issue number is generated only when a warehouse is selected. Its
                // prefix is built from the warehouse code and depends on whether the store name
                // contains a marker. If the selected ID has no warehouse record, a
                // PhieuNhapKho-based number with a fixed prefix is used instead. When no warehouse
                // value is selected, chungTu1.So is not set here.
                if (cmbKho.EditValue is Guid)
                {
                    kho = Lists.DanhMucKho.Instance.GetByID((Guid)cmbKho.EditValue);
                    if (store.Ten.ToUpper().Contains("VALRAREL"))
                    {
                        if (kho != null)
                            chungTu1.So = GenerateSoChungTuFromConfigInCauHinhKhac(Lists.DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho").ID, kho.Ma + "PXBL", 7, true);
                        else chungTu1.So = GenerateSoChungTuFromConfigInCauHinhKhac(Lists.DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho").ID, "PNBL", 7, true);
                    }
                    else
                    {
                        if (kho != null)
                            chungTu1.So = GenerateSoChungTuFromConfigInCauHinhKhac(Lists.DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho").ID, kho.Ma + "/XL/", 7, true);
                        else chungTu1.So = GenerateSoChungTuFromConfigInCauHinhKhac(Lists.DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho").ID, "XL", 7, true);
                    }
                }

                _ChungTu.DanhSachChungTuPhuThuoc.Add(chungTu1);
                chungTu1.LoadKhoanMuc();
                // The grid is bound to the new line table before the handlers are attached. The
                // table is new, so each handler is attached once to it.
                customGridKhoanMuc.DataSource = chungTu1.DanhSachKhoanMuc.DataTable;
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.ColumnChanged += new System.Data.DataColumnChangeEventHandler(this.DataTable_ColumnChanged);
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowChanged += new System.Data.DataRowChangeEventHandler(this.DataTable_RowChanged);
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowDeleted += new System.Data.DataRowChangeEventHandler(this.DataTable_RowDeleted);
                // Removing the handler before adding it keeps FocusedColumnChanged attached only
                // once, even though Reset runs for every new invoice on the same grid view.
                customGridKhoanMuc.gridViewKhoanMuc.FocusedColumnChanged -= new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(gridViewKhoanMuc_FocusedColumnChanged);
                customGridKhoanMuc.gridViewKhoanMuc.FocusedColumnChanged += new DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventHandler(gridViewKhoanMuc_FocusedColumnChanged);

                cmbMaHang.EditValue = null;


                string so1 = GeneralLibs.CommonLib.TaoTienToSoPhieuTheoChuan("BL");


                // The invoice number uses a warehouse-based prefix only for the marked store with
                // a warehouse selected. In every other case the default generator for HoaDonBanLe
                // is used.
                if (store.Ten.ToUpper().Contains("VALRAREL"))
                {
                    if (kho != null)
                        txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(Lists.DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, kho.Ma + "BL", 7, true);
                    else txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(Lists.DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);
                }
                else txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(Lists.DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);

                dateNgay.EditValue = GeneralLibs.CommonLib.GetSystemDateTime();
                // All totals and payment fields restart at decimal zero. Save and
                // CheckTienThuaThieu cast or convert these values as decimals.
                txtTongSoLuong.EditValue = 0m;
                txtTongChietKhau.EditValue = 0m;
                txtTongGiaBia.EditValue = 0m;
                txtTongSoTien.EditValue = 0m;
                txtSoTienKhachDua.EditValue = 0m;
                txtTienTruThuong.EditValue = 0m;
                txtSoTienTraLai.EditValue = 0m;

                _ChungTu.GhiSo = false;
                txtTheThanhVienPassword.Text = "";
                // Clears every trace of the previous member card, including the loyalty-point
                // deduction checkbox, which is also hidden. Save then sees an empty lblMaThe and
                // leaves MaTheThanhVien unset.
                cmbTheThanhVien.EditValue = 0;
                cmbTheThanhVien.Text = "";
                lblMaThe.Text = "";
                lblHoTen.Text = "";
                lblDienThoai.Text = "";
                lblCMND.Text = "";
                chkTruDiemTichLuy.Checked = false;
                chkTruDiemTichLuy.Visible = false;
                SetEditState(EditState.CreatingNew);
                BasicForms.FrmProgressBar.FinishShowProgress();
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw new GeneralLibs.CustomException(GeneralLibs.CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Guards editing of the per-line discount column colValue8, and only for the store whose
        /// name carries the marker. If the user is not authorized, the grid's focused column is
        /// cleared so the cell cannot be edited. Once granted, _AllowChangeCK stays true until
        /// Reset clears it.
        /// </summary>
        void gridViewKhoanMuc_FocusedColumnChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedColumnChangedEventArgs e)
        {
            if (e.FocusedColumn != null)
                if (Lists.DanhMucStore.CurrentStoreNameUpper().Contains("TORSARA"))
                {
                    if(e.FocusedColumn.Name == "colValue8")
                    { 
                    #region Cho phep sua chiet khau tai o cua dong
                    if (!_AllowChangeCK)
                    {
                        // Authorization is asked only while creating or modifying an invoice that
                        // has rows in _GridDataSouce. It follows the same rule as Reset: either
                        // the setting is not KhongDuocPhep, or the user is an admin, or the
                        // password dialog succeeds. Otherwise _AllowChangeCK stays false and focus
                        // is removed.
                        if ((_EditState == EditState.CreatingNew || _EditState == EditState.Modifying) && _GridDataSouce.Rows.Count > 0)
                        { 
                            if (GeneralLibs.Config.MoXoaHangCanQuetThe == GeneralLibs.DuocPhepMoXoaHangCanQuetThe.KhongDuocPhep)
                            {
                                if (CustomSecurity.User.CurUser.RoleList.Contains("Admin") || CustomSecurity.User.CurUser.UserName == "SupAdmin")
                                {
                                    _AllowChangeCK = true;
                                }
                                else
                                {
                                    CustomControls.FrmVerifiedPassword frm = new CustomControls.FrmVerifiedPassword();
                                    if (frm.ShowDialog() == DialogResult.OK)
                                        _AllowChangeCK = true;
                                    else
                                        _AllowChangeCK = false;
                                }

                            }
                            else
                            {
                                _AllowChangeCK = true;
                            }
                        }
                    }
                    if (_AllowChangeCK == false)
                        customGridKhoanMuc.gridViewKhoanMuc.FocusedColumn = null;
                    else
                        return;
                    #endregion
                    }
                }
        }
        

        /// <summary>
        /// Prints only when Save returns true. Outside the creating or modifying states it does
        /// nothing.
        /// </summary>
        protected void SaveAndPrint()
        {
            try
            {
                if (_EditState == EditState.Modifying || _EditState == EditState.CreatingNew)
                {
                    if (Save())
                        Print();
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw new GeneralLibs.CustomException(GeneralLibs.CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// For the marked store, the foreign-language form is printed twice. When the invoice is
        /// not being edited, it is printed twice without saving first. For other stores it is
        /// printed once, and only after a successful Save while editing.
        /// </summary>
        protected void SaveAndPrintForeignLanguage()
        {
            try
            {
                if (Lists.DanhMucStore.CurrentStore().Ten.ToUpper().Contains("VALRAREL"))
                {
                    if (_EditState == EditState.Modifying || _EditState == EditState.CreatingNew)
                    {
                        if (Save())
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
                else if (_EditState == EditState.Modifying || _EditState == EditState.CreatingNew)
                {
                    if (Save())
                        PrintForeignLanguage(false);
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw new GeneralLibs.CustomException(GeneralLibs.CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Kiem tra tien khach dua va tong so tien phai thu
        /// </summary>
        /// <returns></returns>
        protected Boolean CheckTienThuaThieu()
        {
            // Returns whether the cash given plus the loyalty deduction covers the invoice total.
            // All three values are compared after rounding to whole units. Example: given
            // 149999.6, deduction 0, total 150000.4. Both sides round to 150000, so the result is
            // true.
            decimal tongSoTienDaoTron = 0, soTienKhachDua = 0, soTienTruTichLuy = 0;
            try
            {
                tongSoTienDaoTron = GeneralLibs.CommonLib.ConvertToDecimal(txtTongSoTien.EditValue);
                soTienKhachDua = GeneralLibs.CommonLib.ConvertToDecimal(txtSoTienKhachDua.EditValue);
                soTienTruTichLuy = GeneralLibs.CommonLib.ConvertToDecimal(txtTienTruThuong.EditValue);
                // Math.Round on a decimal with no mode uses banker's rounding, so 0.5 rounds
                // toward the even neighbour.
                if (Math.Round(soTienKhachDua + soTienTruTichLuy, 0) >= Math.Round(tongSoTienDaoTron, 0))
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
            // This second block runs only when the first block threw and the error was shown and
            // logged. It compares the cash given with the total directly, without the loyalty
            // deduction. It returns false unless both editor values are decimals.
            try
            {
                if (txtSoTienKhachDua.EditValue is decimal && txtTongSoTien.EditValue is decimal)
                {
                    if (Math.Round((decimal)txtSoTienKhachDua.EditValue) >= Math.Round((decimal)txtTongSoTien.EditValue))
                        return true;
                    else
                        return false;
                }
                else return false;
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw new GeneralLibs.CustomException(GeneralLibs.CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Chuong trinh khuyen mai giam gia theo tong tien hoa don ban le
        /// </summary>
        private void KhuyenMaiTheoTongTienHoaDon()
        {
            try
            {
                Lists.Store store = Lists.DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID) as Lists.Store;
                string storeTenIn = store.Ten.ToUpper();
                if (_EditState != EditState.CreatingNew)
                    return;
                if (GeneralLibs.Config.MoChietKhauTheoTongTienHoaDon == GeneralLibs.DuocPhepMoChietKhauTheoTongTienHoaDon.KhongDuocPhep)
                {
                    decimal tongSoTien = 0;
                    if (txtTongSoTien.EditValue != null && txtTongSoTien.EditValue is decimal)
                        tongSoTien = (decimal)txtTongSoTien.EditValue;
                    if (500000 <= tongSoTien && tongSoTien <= 1000000)
                    {
                        foreach (Vouchers.KhoanMucChungTu km in _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                        {
                            km.Value8 = 5;
                        }
                    }
                    else if (1000000 < tongSoTien && tongSoTien <= 3000000)
                    {
                        foreach (Vouchers.KhoanMucChungTu km in _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                        {
                            km.Value8 = 10; //chiết khấu 
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Ham Save hoa don ban le
        /// </summary>
        /// <returns></returns>
        public bool Save()
        {
            try
            {
                // Closes any progress window left open, such as the one from Reset, before dialogs
                // may appear.
                BasicForms.FrmProgressBar.FinishShowProgress();
                btnSave.Focus();

                // _AllowSave works as a one-shot block: a call made while it is false only re-arms
                // it, returns focus to the item code box and reports failure, so the next call
                // saves normally.
                if (!_AllowSave)
                {
                    _AllowSave = true;
                    cmbMaHang.Focus();
                    return false;
                }

                // Totals are recalculated first, so the payment check and the amounts copied below
                // use current line values.
                FillTongCong();

                // When the setting forbids saving with underpayment, a short payment stops the
                // save and selects the cash-given box for correction.
                if (GeneralLibs.Config.DuocLuuHDBLKhiKhahDuaThieuTien == GeneralLibs.DuocLuuHDBLKhiKhahDuaThieuTienHayKhong.KhongDuocPhep && !CheckTienThuaThieu())
                {
                    MessageBox.Show("Tiền khách đưa chưa đủ.\nCần thu thêm tiền.");
                    txtSoTienKhachDua.SelectAll();
                    txtSoTienKhachDua.Focus();
                    return false;
                }
                try
                {
                    Lists.DoiTuongNghiepVu doiTuong1 = Lists.DanhMucDoiTuongNghiepVu.Instance.GetByID(CommonLib.ConvertToGuid(cmbDoiTuong.EditValue)) as Lists.DoiTuongNghiepVu;
                    Lists.DoiTuongNghiepVu doiTuong2 = Lists.DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu2ID) as Lists.DoiTuongNghiepVu;
                    if (doiTuong1 != null && doiTuong1.Ma != null)
                        _ChungTu.MaDoiTuongNghiepVu1 = doiTuong1.Ma;
                    if (doiTuong2 != null && doiTuong2.Ma != null)
                        _ChungTu.MaDoiTuongNghiepVu2 = doiTuong2.Ma;
                    // CheckFullInfo runs after the partner codes are copied and before any other
                    // field is written. A failed check returns false and leaves the remaining
                    // fields unchanged.
                    if (!CheckFullInfo())
                        return false;
                    _ChungTu.So = txtSo.Text;
                    // SoKhongKemSoMay holds the number with the SoMay part removed when
                    // StartWithSoMay recognizes one. Otherwise it holds the number unchanged.
                    if (GeneralLibs.CommonLib.StartWithSoMay(txtSo.Text))
                        _ChungTu.SoKhongKemSoMay = GeneralLibs.CommonLib.CutSoMayWithOutSoChungTu(txtSo.Text);
                    else _ChungTu.SoKhongKemSoMay = txtSo.Text;
                    _ChungTu.Ngay = new GeneralLibs.NullableDate(dateNgay.DateTime);
                    // These direct Guid and decimal casts throw if an editor holds another type.
                    // The inner catch then shows and logs the error, and Save returns false.
                    _ChungTu.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;
                    _ChungTu.TenNguoiThucHien = Lists.DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID).Ten;
                    _ChungTu.TaiKhoan1ID = (Guid)Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_NoTienThuVe");
                    _ChungTu.TaiKhoan2ID = (Guid)Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("VatDauRa");
                    _ChungTu.TaiKhoan4ID = (Guid)Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_CoDoanhThu");
                    _ChungTu.ThueSuat1ID = (Guid)cmbThueSuat.EditValue;
                    _ChungTu.TienTeID = ((Lists.TienTe)Lists.DanhMucTienTe.Instance.GetTienHoachToan()).ID;
                    _ChungTu.TyGiaThucTe = 1;
                    _ChungTu.Kho1ID = (Guid)cmbKho.EditValue;
                    _ChungTu.TrueFalse1 = chkThanhToanQuaThe.Checked;
                    _ChungTu.DienGiai = txtDienGiai.Text.Trim();
                    _ChungTu.SoTienNT = _ChungTu.SoTienQD = (decimal)txtTongSoTien.EditValue;
                    _ChungTu.Value2 = GeneralLibs.CommonLib.ConvertToDecimal(txtSoTienKhachDua.EditValue);
                    _ChungTu.SoTienTruTichLuy = GeneralLibs.CommonLib.ConvertToDecimal(txtTienTruThuong.EditValue);
                    // Value3 is the change due: cash given minus the total. Example: 200000 given
                    // on a 185000 total gives 15000. Underpayment gives a negative value.
                    _ChungTu.Value3 = _ChungTu.Value2 - _ChungTu.SoTienNT; ;
                    decimal ts = Lists.DanhMucThueSuat.Instance.GetByID(_ChungTu.ThueSuat1ID).MucThueSuat;
                    // Splits the tax-inclusive total into a pre-tax part (Value6) and a tax part
                    // (Value5) that always add back up to SoTienQD. Example: with a rate stored as
                    // 0.1, a total of 110000 gives 100000 and 10000.
                    _ChungTu.Value6 = _ChungTu.SoTienQD / (1 + ts);
                    _ChungTu.Value5 = _ChungTu.SoTienQD * ts / (1 + ts);
                    _ChungTu.Value13 = (decimal)txtTongGiaBia.EditValue;
                    _ChungTu.Value11 = (decimal)txtTongSoLuong.EditValue;
                    _ChungTu.Value8 = (decimal)txtTongChietKhau.EditValue;
                    // The card code is taken from the label by removing its caption prefix. It is
                    // skipped when the label is empty or shows the card-not-found message.
                    if (lblMaThe.Text.Trim() != "" && lblMaThe.Text.Trim() != "Không tìm thấy thẻ thành viên nào có thông tin như trên")
                    {
                        string ma = lblMaThe.Text.Trim().Replace("Mã thẻ: ", "");
                        _ChungTu.MaTheThanhVien = ma;
                    }
                    _ChungTu.GhiSo = true;

                    // Index 0 is the stock-issue voucher created in Reset. Its type is set to
                    // PhieuXuatKho again, and it is marked as not generating its own accounting
                    // entries.
                    Vouchers.ChungTu chungTu = _ChungTu.DanhSachChungTuPhuThuoc[0] as Vouchers.ChungTu;
                    chungTu.LoaiChungTuID = Lists.DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho").ID;
                    chungTu.DinhKhoan = false;

                    BasicForms.FrmProgressBar.StartShowProgress();
                    BasicForms.FrmProgressBar.Status = "Đang tính giá vốn hàng xuất kho";
                    try
                    {
                        foreach (Vouchers.KhoanMucChungTu km in chungTu.DanhSachKhoanMuc)
                        {
                            if (Lists.DanhMucStore.CurrentStore().Ten.ToUpper().Contains("VELRIDEX")
                                || Lists.DanhMucStore.CurrentStore().Ten.ToUpper().Contains("ZALTEBEX"))
                            {
                                decimal thuesuat = 0;
                                Lists.VatTuHangHoa.CalculateThueNhapKhoByHangHoa(km.VatTuHangHoa1ID, (Guid)cmbKho.EditValue);
                                km.Value4 = km.Value6 / (1 + thuesuat);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    BasicForms.FrmProgressBar.FinishShowProgress();

                    if (doiTuong1 != null && doiTuong1.Ma != null)
                        chungTu.MaDoiTuongNghiepVu1 = doiTuong1.Ma;
                    if (doiTuong2 != null && doiTuong2.Ma != null)
                        chungTu.MaDoiTuongNghiepVu2 = doiTuong2.Ma;
                    chungTu.Ngay = _ChungTu.Ngay;
                    chungTu.SoChungTuGoc = txtSo.Text;
                    chungTu.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;
                    chungTu.TenNguoiThucHien = cmbDoiTuong.Text;
                    chungTu.DienGiai = "Xuất kho bán lẻ";
                    chungTu.TaiKhoan1ID = (Guid)Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_NoGiaVon");
                    chungTu.TaiKhoan2ID = (Guid)Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_CoXuatKho");
                    chungTu.TienTeID = _ChungTu.TienTeID;
                    chungTu.TyGiaThucTe = _ChungTu.TyGiaThucTe;
                    chungTu.TrueFalse1 = chkThanhToanQuaThe.Checked;
                    chungTu.Kho1ID = (Guid)cmbKho.EditValue;
                    chungTu.DangXuatID = ((Lists.DoiTuong)Lists.DanhMucDangXuat.Instance.GetByProperty("IsBuildInRecord", true)).ID;
                    if (GeneralLibs.CommonLib.StartWithSoMay(chungTu.So))
                        chungTu.SoKhongKemSoMay = GeneralLibs.CommonLib.CutSoMayWithOutSoChungTu(chungTu.So);
                    else chungTu.SoKhongKemSoMay = chungTu.So;
                    // The stock-issue amount is the sum of the lines' Value3. Rows whose Value3
                    // column is not a decimal, such as DBNull, add nothing.
                    chungTu.SoTienNT = 0; foreach (Vouchers.KhoanMucChungTu item in chungTu.DanhSachKhoanMuc) { if (item.DataRow["Value3"] is decimal) chungTu.SoTienNT += item.Value3; }
                    chungTu.SoTienQD = chungTu.SoTienNT;
                    Lists.Store store = Lists.DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID) as Lists.Store;

                    // For the marked store, the stock-issue voucher copies the invoice's tax rate,
                    // tax amount, Value1, Value13 and description. This overrides the fixed
                    // description set above.
                    if (store.Ten.ToUpper().Contains("VALRAREL"))
                    {
                        chungTu.ThueSuat1ID = _ChungTu.ThueSuat1ID;
                        chungTu.Value5 = _ChungTu.Value5;
                        chungTu.Value1 = _ChungTu.Value1;
                        chungTu.Value13 = _ChungTu.Value13;
                        chungTu.DienGiai = _ChungTu.DienGiai;
                    }
                    try
                    {
                        // Renumbers line order to match the grid's visible row order by matching
                        // item IDs. Every line with the same item gets the index of the last grid
                        // row holding it. Example: grid rows A, B, A set both A lines to 2 and B
                        // to 1. An error here only shows a message, and saving continues.
                        for (int h = 0; h < customGridKhoanMuc.gridViewKhoanMuc.DataRowCount; h++)
                        {
                            DataRow row = customGridKhoanMuc.gridViewKhoanMuc.GetDataRow(h);
                            foreach (Vouchers.KhoanMucChungTu khoanMuc in chungTu.DanhSachKhoanMuc)
                            {
                                if (khoanMuc.VatTuHangHoa1ID == (Guid)row["VatTuHangHoa1ID"])
                                    if (khoanMuc.ThuTuKhoanMucTrongChungTu != h)
                                        khoanMuc.ThuTuKhoanMucTrongChungTu = h;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Phát hiện lỗi khi thay đổi xuất hàng từ trên xuống: " + ex.Message + ". Vì ERP không phát hiện ra lỗi của chính nó. Xin hãy báo cho người code để trừ lương");
                    }

                    BasicForms.FrmProgressBar.StartShowProgress("Đang lưu");
                    // A new invoice is inserted and a modified one is updated. Both calls also
                    // post the voucher, which is why GhiSo was set to true above.
                    if (_EditState == EditState.CreatingNew)
                        _ChungTu.InsertAndGhiSo();
                    else if (_EditState == EditState.Modifying)
                        _ChungTu.UpdateAndGhiSo();

                    SetEditState(EditState.Saved);

                    return true;
                }
                catch (Exception ex)
                {
                    // On a duplicate-number error, the code checks which number the message
                    // mentions. If it names the invoice number, a new date-time-based HoaDonBanLe
                    // number is generated. If it names the stock-issue number, TangSoChungTuTuDong
                    // is applied to that number with 1. Any other duplicate is shown and logged
                    // and returns false. The recursive Save repeats this for each further
                    // duplicate it can match.
                    if (ex is GeneralLibs.CustomException && (ex as GeneralLibs.CustomException).ExceptionType == GeneralLibs.ExceptionType.SoChungTuDaCo)
                    {
                        Vouchers.ChungTu chungTu = _ChungTu.DanhSachChungTuPhuThuoc[0] as Vouchers.ChungTu;
                        string so1 = GeneralLibs.CommonLib.TaoTienToSoPhieuTheoChuan("BL");

                        if (ex.Message.Contains(txtSo.Text))
                            txtSo.Text = GeneralLibs.CommonLib.GetSoChungTuMacDinhByYearMonthDayHourMinuteSecond(Lists.DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, "BL", "ChungTu", "So");
                        else if (ex.Message.Contains(chungTu.So) && _ChungTu.DanhSachChungTuPhuThuoc.Count >= 1)
                            chungTu.So = GeneralLibs.CommonLib.TangSoChungTuTuDong(chungTu.So, 1);
                        else
                        {
                            BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
                            return false;
                        }
                        //Kiem tra lan nua tranh trung so chung tu luc luu
                        return Save();
                    }
                    else
                        BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw new GeneralLibs.CustomException(GeneralLibs.CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
            finally
            {
                // Runs on every exit path, including the early returns and the recursive retry, so
                // the progress window started for cost calculation or saving is closed.
                BasicForms.FrmProgressBar.FinishShowProgress();
            }

            // Reached only when the inner catch has shown and logged a non-duplicate error.
            return false;
        }

        /// <summary>
        /// Prints through the report only for a voucher with a non-empty ChungTuID. A new, unsaved
        /// invoice prints nothing.
        /// </summary>
        protected void PrintQuaCrystalReport()
        {
            try
            {
                if (_ChungTu != null && _ChungTu.ChungTuID != Guid.Empty)
                {
                    _ChungTu.PrintHĐBLQuaCrystalReport();
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw new GeneralLibs.CustomException(GeneralLibs.CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Same guard as PrintQuaCrystalReport, but calls the A4 report method on the voucher.
        /// </summary>
        protected void PrintQuaCrystalReportA4()
        {
            try
            {
                if (_ChungTu != null && _ChungTu.ChungTuID != Guid.Empty)
                {
                    _ChungTu.PrintHĐBLQuaCrystalReportA4();
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw new GeneralLibs.CustomException(GeneralLibs.CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Prints the voucher's standard form when it exists and has a non-empty ChungTuID.
        /// </summary>
        protected void Print()
        {
            try
            {
                int heso = 0;
                heso = (int)_ChungTu.SoTienNT / 200000;
                if (_ChungTu != null && _ChungTu.ChungTuID != Guid.Empty)
                {
                    _ChungTu.PrintChungTu();
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw new GeneralLibs.CustomException(GeneralLibs.CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }
    }
}
