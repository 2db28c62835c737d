/*
 * Runs the save cycle of a retail invoice form. Reset starts a new invoice with a dependent
 * document of type "PhieuXuatKho" (the slip) whose line table is bound to the grid. Save copies
 * form values onto the invoice and the slip and then inserts or updates them. The print methods
 * output the stored invoice. Save and Reset both treat the first entry of the invoice's dependent
 * list as the slip, and the edit state that Reset sets decides whether Save inserts or updates.
 * Two lookups fill the customer-name and company search boxes from values that earlier saves wrote
 * to retail invoices.
 */
using System;
using BasicForms;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using Vouchers;
using GeneralLibs;
using CustomControls;
using Lists;
using DevExpress.XtraEditors.Controls;
using System.Linq;
using CustomSecurity;
using DevExpress.XtraEditors.Repository;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_MInvoice : BasicForms.FrmBase
    {
        /// <summary>
        /// Replaces the current invoice with a fresh one. A permission check and an optional
        /// posting prompt run first. Either of them can end the method before anything is cleared,
        /// so the old invoice stays on screen.
        /// </summary>
        private void Reset()
        {
            try
            {
                #region "Nếu các thông tin chưa lưu vào cơ sở dữ liệu thì người dùng có muốn làm mới không?"

                // The row count comes from the grid's bound table and stays 0 when the grid is
                // bound to anything other than a DataTable. With a count of 0, both the permission
                // check and the posting prompt are skipped.
                int rowCount = 0;
                if (this.customGridKhoanMuc.DataSource is System.Data.DataTable) rowCount = (customGridKhoanMuc.DataSource as System.Data.DataTable).Rows.Count;

                bool choTraLoi = true;
                // The check applies only while a document is being edited or created and has
                // lines. In any other state, Reset proceeds without asking.
                if ((this._EditState == EditState.Modifying || this._EditState == EditState.CreatingNew) && rowCount > 0)
                {
                    if (Config.MoXoaHangCanQuetThe == DuocPhepMoXoaHangCanQuetThe.KhongDuocPhep)
                    {
                        // Users with the "Admin" role or the user name "SupAdmin" pass straight
                        // through. Every other user has to confirm in the password dialog.
                        if (CustomSecurity.User.CurUser.RoleList.Contains("Admin") || CustomSecurity.User.CurUser.UserName == "SupAdmin")
                        {
                            choTraLoi = true;
                        }
                        else
                        {
                            FrmVerifiedPassword frm = new FrmVerifiedPassword();
                            // Any dialog result other than OK sets the flag to false, and the
                            // return below then leaves the form unchanged.
                            if (frm.ShowDialog() == DialogResult.OK) choTraLoi = true;
                            else choTraLoi = false;
                        }
                    }
                    else
                    {
                        choTraLoi = true;
                    }

                }

                if (!choTraLoi) return;

                #endregion

                #region "Nếu chưa lưu thì có muốn lưu không"
                // The prompt appears only when the config option allows it, the invoice is not yet
                // posted (GhiSo false) and it has lines.
                if (Config.KiemTraHoaDonBanLeKhongLuu == KiemTraHoaDonBanLeKhongLuu.DuocPhep)
                {
                    if (!_ChungTu.GhiSo && rowCount > 0)
                    {
                        if (MessageBox.Show("Chứng từ này chưa ghi sổ. Bạn có muốn ghi sổ không?", "Cảnh báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            // When Save fails, Reset stops here, so the unsaved invoice is kept
                            // instead of being discarded.
                            if (!this.Save())
                            {
                                return;
                            }
                        }
                        else
                        {
                            // When the user declines to post, a usage-log entry records the
                            // discarded invoice. The entry holds the invoice number, the total and
                            // the product names found in the first dependent document.
                            ChungTu hoaDonBL = _ChungTu.DanhSachChungTuPhuThuoc[0];
                            string ngSD = "";
                            foreach (KhoanMucChungTu kmct in hoaDonBL.DanhSachKhoanMuc)
                            {
                                VatTuHangHoa vthh = DanhMucVatTuHangHoa.Instance.GetByID(kmct.VatTuHangHoa1ID);
                                if (vthh != null)
                                {
                                    // Each product found adds its name plus " | ", so the products
                                    // "A" and "B" produce "A | B | ". Product IDs with no matching
                                    // product are skipped.
                                    ngSD += vthh.Ten + " | ";
                                }
                            }
                            NhatKySuDung.Insert2DB("Xóa ", string.Format("HĐBL: {0}, Thành tiền = {1} VNĐ (Gồm: {2}) mà không lưu", this.txtSo.Text.Trim(), this.txtTongSoTien.Text.Trim(), ngSD));
                        }
                    }
                }
                #endregion

                // The checkbox is ticked only for users with the "Admin" role. Save later copies
                // this checkbox into HoaDonDaKiemTra on both documents.
                chkGiamDoanhThuTheoNQ.Checked = User.CurUser.RoleList.Contains("Admin");

                FrmProgressBar.StartShowProgress();
                // The default customer is looked up by the exact name "Khách lẻ". If no such
                // customer exists, cmbDoiTuong keeps whatever value it held before.
                DoiTuongNghiepVu KhachLe = DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().GetByTen("Khách lẻ");
                if (KhachLe != null)
                {
                    this.cmbDoiTuong.EditValue = KhachLe.ID;
                }

                this.cmbTenKH.EditValue = null;
                this.txtSDT.Text = "";

                this.cmbMaHang.Focus();

                // The new invoice gets its type from code "HoaDonBanLe". Its dependent list is
                // loaded before the slip is created in that list and then added to it.
                _ChungTu = _DanhSachChungTu.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe"));
                _ChungTu.LoadDanhSachChungTuPhuThuoc();

                ChungTu ctPXK = _ChungTu.DanhSachChungTuPhuThuoc.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho"));
                chkThanhToanQuaThe.Checked = false;

                Store store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                Kho kho = null;
                // The slip number gets a warehouse-code prefix only when a warehouse is selected.
                // The format differs between "VALRAREL" stores and the others. With no Guid
                // selected, the slip keeps the number given by CreateNew.
                if (cmbKho.EditValue is Guid)
                {
                    kho = DanhMucKho.Instance.GetByID((Guid)cmbKho.EditValue);

                    if (store.Ten.ToUpper().Contains("VALRAREL"))
                        if (kho != null)
                            ctPXK.So = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho").ID, kho.Ma + "PXBL", 7, true);
                        else
                            ctPXK.So = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho").ID, "PNBL", 7, true);
                    else
                        if (kho != null)
                            ctPXK.So = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho").ID, kho.Ma + "/XL/", 7, true);
                        else
                            ctPXK.So = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho").ID, "XL", 7, true);

                }

                _ChungTu.DanhSachChungTuPhuThuoc.Add(ctPXK);
                // The slip's lines are loaded so that its line table exists. That table is bound
                // to the grid below, so items entered in the grid become the slip's lines.
                ctPXK.LoadKhoanMuc();

                customGridKhoanMuc.DataSource = ctPXK.DanhSachKhoanMuc.DataTable;
                // The change handlers are attached to the first dependent document's table. Save
                // and the posting prompt also take that entry as the slip.
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.ColumnChanged += new System.Data.DataColumnChangeEventHandler(DataTable_ColumnChanged);
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowChanged += new System.Data.DataRowChangeEventHandler(DataTable_RowChanged);
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowDeleted += new System.Data.DataRowChangeEventHandler(DataTable_RowDeleted);

                cmbMaHang.EditValue = null;

                // "VALRAREL" stores with a warehouse selected prefix the invoice number with the
                // warehouse code plus "BL". All other cases use the configured default numbering.
                if (store.Ten.ToUpper().Contains("VALRAREL"))
                {
                    if (kho != null)
                        this.txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, kho.Ma + "BL", 7, true);
                    else
                        this.txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);
                }
                else
                    this.txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);

                // The date comes from CommonLib.GetSystemDateTime rather than the local clock.
                // Every total is reset to a decimal 0, because Save and CheckTienThuaThieu unbox
                // these values as decimal.
                this.dateNgay.EditValue = CommonLib.GetSystemDateTime();
                this.txtTongSoLuong.EditValue = (decimal)0;
                this.txtTongChietKhau.EditValue = (decimal)0;
                this.txtTongGiaBia.EditValue = (decimal)0;
                this.txtTongSoTien.EditValue = (decimal)0;
                this.txtSoTienKhachDua.EditValue = (decimal)0;
                this.txtSoTienTraLai.EditValue = (decimal)0;
                this.txtPhiShip.EditValue = (decimal)0;

                this.cmbTimKiem.EditValue = null;
                // The invoice series symbol last chosen is restored only when one was stored.
                // Otherwise the combo keeps its current value.
                if(this._KyHieuHoaDonSelected != "")this.cmbKyHieuHoaDonInvoice.EditValue = this._KyHieuHoaDonSelected;

                // This default company text matches the fallback that Save writes when the field
                // is blank.
                this.txtCty.EditValue = "Bán cho người tiêu dùng.";
                this.txtMST.EditValue = "";
                this.txtDiaChi.EditValue = "";
                this.txtSTK.EditValue = "";
                this.txtNganHang.EditValue = "";
                this.txtEmail.EditValue = "";

                // The new invoice starts unposted, so the next Reset's posting prompt can see that
                // it was never saved.
                _ChungTu.GhiSo = false;

                // CreatingNew makes Save call InsertAndGhiSo rather than UpdateAndGhiSo.
                SetEditState(EditState.CreatingNew);

                FrmProgressBar.FinishShowProgress();
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // SQL errors are turned into a CustomException that carries the message from
                // GetSqlExceptionMessage. A CustomException is rethrown as it is, and any other
                // exception is rethrown as a plain Exception with the same message. The methods
                // below repeat this pattern.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Only acts while creating or modifying. Printing happens only when Save returns true, so
        /// a blocked or failed save prints nothing.
        /// </summary>
        protected void SaveAndPrint()
        {
            try
            {
                if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                {
                    // Save leaves the form in the Saved state, so calling this method again
                    // afterwards does nothing until Reset or another action changes the state.
                    if (Save())
                        Print();
                }

                
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }


        /// <summary>
        /// Outside the creating and modifying states, stores without "VALRAREL" in their name do
        /// nothing.
        /// </summary>
        protected void SaveAndPrintForeignLanguage()
        {
            try
            {
                // "VALRAREL" stores print two foreign-language copies, and they can reprint outside
                // edit mode. Other stores print one copy, only right after a successful save.
                if (DanhMucStore.CheckStoreName("VALRAREL"))
                {
                    if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                    {
                        if (Save())
                        {
                            PrintForeignLanguage(false);
                            PrintForeignLanguage(false);
                        }
                    }
                    else
                    {
                        // Here the current document is printed without saving it first.
                        PrintForeignLanguage(false);
                        PrintForeignLanguage(false);
                    }
                }
                else
                {
                    if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                    {
                        if (Save())
                            PrintForeignLanguage(false);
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
                else
                    throw new Exception(ex.Message);
            }
        }


        /// <summary>
        /// Returns true when the amount paid covers the total after both are rounded to whole
        /// units. For example, 99,999.6 paid against 100,000.4 due compares 100,000 with 100,000
        /// and passes. The method also returns false when either field does not hold a decimal.
        /// </summary>
        protected bool CheckTienThuaThieu()
        {
            try
            {
                if (this.txtSoTienKhachDua.EditValue is decimal && this.txtTongSoTien.EditValue is decimal)
                {
                    // Math.Round with no mode uses banker's rounding, so 100,000.5 rounds to
                    // 100,000 and 99,999.5 rounds to 100,000.
                    if (Math.Round((decimal)this.txtSoTienKhachDua.EditValue, 0) >= Math.Round((decimal)this.txtTongSoTien.EditValue, 0))
                    {
                        return true;
                    }
                    else return false;
                }
                else return false;
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Fills the customer-name combo with each distinct name and phone pair stored on retail
        /// invoices. These are the values Save writes from cmbTenKH and txtSDT.
        /// </summary>
        private void SetDatasourceToCmbTenKH()
        {
            try
            {
                // The value key joins name and phone as "name | phone", so one name with two phone
                // numbers gives two separate entries. Invoices with an empty or null name are left
                // out.
                string s = string.Format(
                    "SELECT DISTINCT MaDoiTuongNghiepVu1, MaDoiTuongNghiepVu2, MaDoiTuongNghiepVu1 + ' | ' + MaDoiTuongNghiepVu2 ID \n" +
                    "FROM ChungTu A INNER JOIN LoaiChungTu B ON A.LoaiChungTuID = B.ID AND B.Ma = 'HoaDonBanLe' \n" +
                    "WHERE ISNULL(MaDoiTuongNghiepVu1, '') <> '' \n");

                System.Data.DataTable dt = CommonLib.GetDataBySql(s);
                cmbTenKH.DataSource = dt.DefaultView;
                cmbTenKH.DisplayColumn = "MaDoiTuongNghiepVu1";
                cmbTenKH.ValueColumn = "ID";
                cmbTenKH.PopupWidth = 550;
                cmbTenKH.PopupHeight = 297;

                cmbTenKH.AddVisibleColumn("MaDoiTuongNghiepVu1", "Họ tên");
                cmbTenKH.AddVisibleColumn("MaDoiTuongNghiepVu2", "SĐT");

            }
            catch (Exception ex)
            {
                // Errors are shown and logged but not rethrown, so the form still opens, with an
                // empty combo.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Fills the company search box with each distinct company and tax-code pair stored on
        /// retail invoices (Text1 and Text2). Save writes these from txtCty and txtMST.
        /// </summary>
        private void SetDatasourceToCmbTimKiem()
        {
            try
            {
                // Save fills an empty company field with a default text, so that text is a
                // non-empty Text1 and appears as an entry in this list.
                string s = string.Format(
                    "SELECT DISTINCT Text1 Cty, Text2 MST, Text1 + ' | ' + Text2 ID \n" +
                    "FROM ChungTu A INNER JOIN LoaiChungTu B ON A.LoaiChungTuID = B.ID AND B.Ma = 'HoaDonBanLe' \n" +
                    "WHERE ISNULL(Text1, '') <> '' \n");

                System.Data.DataTable dt = CommonLib.GetDataBySql(s);
                cmbTimKiem.DataSource = dt.DefaultView;
                cmbTimKiem.DisplayColumn = "Cty";
                cmbTimKiem.ValueColumn = "ID";
                cmbTimKiem.PopupWidth = 550;
                cmbTimKiem.PopupHeight = 297;

                cmbTimKiem.AddVisibleColumn("Cty", "Tên cty");
                cmbTimKiem.AddVisibleColumn("MST", "Mã số thuế");

            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Sets Value8 on every slip line from the invoice total. It applies only to new invoices
        /// and only when the config option MoChietKhauTheoTongTienHoaDon is KhongDuocPhep.
        /// </summary>
        private void KhuyenMaiTheoTongTienHoaDon()
        {
            try
            {
                Store storeCheck = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                string tenStore = storeCheck.Ten.ToUpper();

                if (_EditState == EditState.CreatingNew)
                {
                    if (Config.MoChietKhauTheoTongTienHoaDon == DuocPhepMoChietKhauTheoTongTienHoaDon.KhongDuocPhep)
                    {

                        decimal tongNoTaiThoiDiemHoaDon = 0;
                        // The total counts only when the field holds a decimal. Otherwise it stays
                        // 0 and no line is changed.
                        if (this.txtTongSoTien.EditValue != null && this.txtTongSoTien.EditValue is decimal) tongNoTaiThoiDiemHoaDon = (decimal)this.txtTongSoTien.EditValue;

                        // Both bounds are inclusive. A total of 500,000 or 2,000,000 sets 5 and
                        // 2,000,001 sets 10. A total of 499,999 leaves the lines untouched, so
                        // values from an earlier call remain.
                        if (500000 <= tongNoTaiThoiDiemHoaDon && tongNoTaiThoiDiemHoaDon <= 2000000)
                        {
                            foreach (KhoanMucChungTu kmct in _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                            {
                                kmct.Value8 = 5;
                            }
                        }
                        else if (2000000 < tongNoTaiThoiDiemHoaDon)
                        {
                            foreach (KhoanMucChungTu kmct in _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                            {
                                kmct.Value8 = 10;
                            }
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
        /// Returns true only when the invoice and its slip were inserted or updated. Every
        /// validation stop and every handled error returns false, and callers use that result to
        /// decide whether to print.
        /// </summary>
        public bool Save()
        {
            try
            {
                try
                {
                    // Focus moves to the save button before any editor value is read.
                    this.btnSave.Focus();

                    // A false _AllowSave blocks exactly one save attempt. It resets itself to true
                    // and sends focus back to the product combo.
                    if (!_AllowSave)
                    {
                        _AllowSave = true;
                        this.cmbMaHang.Focus();
                        return false;
                    }

                    // Totals are recalculated before the payment check, so the check sees the
                    // current lines.
                    FillTongCong();


                    // The payment check runs only when the config option
                    // DuocLuuHDBLKhiKhahDuaThieuTien is KhongDuocPhep. When it fails, the payment
                    // field is selected so the user can type over it.
                    if (Config.DuocLuuHDBLKhiKhahDuaThieuTien == DuocLuuHDBLKhiKhahDuaThieuTienHayKhong.KhongDuocPhep && !CheckTienThuaThieu())
                    {
                        MessageBox.Show("Tiền khách đưa chưa đủ.\nCần thu thêm tiền.");
                        this.txtSoTienKhachDua.SelectAll();
                        this.txtSoTienKhachDua.Focus();
                        return false;
                    }

                    if (GeneralLibs.CommonLib.ConvertToString(this.txtCty.EditValue).Trim() == "")
                    {
                        this.txtCty.EditValue = "Bán cho người tiêu dùng.";
                    }

                    try
                    {
                        // Both customer records are looked up before any other field is written.
                        // doiTuong2 comes from the ID already stored on the invoice, not from the
                        // form.
                        DoiTuongNghiepVu doiTuong1 = DanhMucDoiTuongNghiepVu.Instance.GetByID(CommonLib.ConvertToGuid(this.cmbDoiTuong.EditValue));
                        DoiTuongNghiepVu doiTuong2 = DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu2ID);

                        // The name and phone are written before CheckFullInfo runs, so they stay
                        // on _ChungTu even when that check stops the save.
                        _ChungTu.MaDoiTuongNghiepVu1 = this.cmbTenKH.Text.Trim();
                        _ChungTu.MaDoiTuongNghiepVu2 = this.txtSDT.Text.Trim();

                        if (!CheckFullInfo()) return false;

                        _ChungTu.So = this.txtSo.Text;
                        // When the number starts with the machine-number prefix that CommonLib
                        // detects, SoKhongKemSoMay stores the number without it. Otherwise it
                        // stores the whole number.
                        if (CommonLib.StartWithSoMay(txtSo.Text)) _ChungTu.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(txtSo.Text);
                        else _ChungTu.SoKhongKemSoMay = txtSo.Text;

                        _ChungTu.Ngay = new NullableDate(dateNgay.DateTime);

                        // This cast requires a Guid in the customer combo. Any other value throws,
                        // and the inner catch then shows and logs the error and returns false.
                        _ChungTu.DoiTuongNghiepVu1ID = (Guid)this.cmbDoiTuong.EditValue;
                        _ChungTu.TenNguoiThucHien = DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID).Ten;

                        // The debit, output-VAT and revenue accounts come from the default-account
                        // configuration by property key.
                        _ChungTu.TaiKhoan1ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_NoTienThuVe");
                        _ChungTu.TaiKhoan2ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("VatDauRa");
                        _ChungTu.TaiKhoan4ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_CoDoanhThu");
                        _ChungTu.TienTeID = DanhMucTienTe.Instance.GetTienHoachToan().ID;
                        // The amounts are kept in the accounting currency, so the rate is 1 and
                        // SoTienNT equals SoTienQD.
                        _ChungTu.TyGiaThucTe = 1;
                        _ChungTu.Kho1ID = (Guid)this.cmbKho.EditValue;
                        _ChungTu.TrueFalse1 = this.chkThanhToanQuaThe.Checked;

                        //tạm thời lưu thuế suất 1
                        string maThueSuat = CommonLib.ConvertToString(this.cmbThueSuat.EditValue);
                        ThueSuat thueSuat = DanhMucThueSuat.Instance.GetByProperty("Ma", maThueSuat);
                        if (thueSuat != null)
                            _ChungTu.ThueSuat1ID = thueSuat.ID;


                        // Value2 holds the amount paid only when the field is a decimal, and
                        // Value3 is the change. For example, 200,000 paid on a 150,000 total gives
                        // 50,000, and an underpayment gives a negative value.
                        _ChungTu.SoTienNT = _ChungTu.SoTienQD = (decimal)this.txtTongSoTien.EditValue;
                        if (this.txtSoTienKhachDua.EditValue is decimal) _ChungTu.Value2 = (decimal)this.txtSoTienKhachDua.EditValue;
                        _ChungTu.Value3 = _ChungTu.Value2 - _ChungTu.SoTienNT;
                        _ChungTu.Value13 = (decimal)txtTongGiaBia.EditValue;
                        _ChungTu.Value11 = (decimal)txtTongSoLuong.EditValue;

                        _ChungTu.Value8 = (decimal)txtTongChietKhau.EditValue;
                        _ChungTu.Value9 = CommonLib.ConvertToDecimal(txtPhiShip.EditValue);
                        _ChungTu.Value7 = (decimal)txtTienThue.EditValue;
                        _ChungTu.Value10 = (decimal)txtTienChuaThue.EditValue;

                        _ChungTu.Kho1ID = (Guid)cmbKho.EditValue;
                        _ChungTu.Text1 = this.txtCty.Text;
                        _ChungTu.Text2 = this.txtMST.Text;
                        _ChungTu.HoaDonDaKiemTra = chkGiamDoanhThuTheoNQ.Checked;
                        _ChungTu.SoTienTruTichLuy = CommonLib.ConvertToDecimal(txtTienGiam.EditValue);
                        _ChungTu.GhiSo = true;



                        ChungTu ctPXK = _ChungTu.DanhSachChungTuPhuThuoc[0];
                        ctPXK.LoaiChungTuID = (Guid)DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho").ID;
                        ctPXK.DinhKhoan = false;

                        if (doiTuong1 != null && doiTuong1.Ma != null) ctPXK.MaDoiTuongNghiepVu1 = doiTuong1.Ma;
                        if (doiTuong2 != null && doiTuong2.Ma != null) ctPXK.MaDoiTuongNghiepVu2 = doiTuong2.Ma;

                        // The address, account, bank, email, series symbol and payment method are
                        // stored as one string joined by " |;| ", in that order. Code that reads
                        // ThongTinHoaDon has to split it in the same order.
                        string thongTinHoaDon = this.txtDiaChi.EditValue.ToString() + " |;| " + this.txtSTK.EditValue.ToString()
                            + " |;| " + this.txtNganHang.EditValue.ToString() + " |;| " + this.txtEmail.EditValue.ToString()
                            + " |;| " + this.cmbKyHieuHoaDonInvoice.EditValue.ToString() + " |;| " + this.cmbPTTT.EditValue.ToString();
                        _ChungTu.ThongTinHoaDon = thongTinHoaDon;


                        // The slip takes the invoice's date, and its SoChungTuGoc holds the
                        // invoice number.
                        ctPXK.Ngay = _ChungTu.Ngay;
                        ctPXK.SoChungTuGoc = this.txtSo.Text;



                        ctPXK.DoiTuongNghiepVu1ID = (Guid)this.cmbDoiTuong.EditValue;
                        ctPXK.TenNguoiThucHien = this.cmbDoiTuong.Text;
                        ctPXK.DienGiai = "Xuất kho bán lẻ";
                        ctPXK.TaiKhoan1ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_NoGiaVon");
                        ctPXK.TaiKhoan2ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_CoXuatKho");
                        ctPXK.TienTeID = _ChungTu.TienTeID;
                        ctPXK.TyGiaThucTe = _ChungTu.TyGiaThucTe;
                        ctPXK.TrueFalse1 = this.chkThanhToanQuaThe.Checked;

                        ctPXK.Kho1ID = (Guid)this.cmbKho.EditValue;

                        // The export type is the record flagged IsBuildInRecord.
                        ctPXK.DangXuatID = ((DoiTuong)DanhMucDangXuat.Instance.GetByProperty("IsBuildInRecord", true)).ID;
                        if (CommonLib.StartWithSoMay(ctPXK.So)) ctPXK.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(ctPXK.So);
                        else ctPXK.SoKhongKemSoMay = ctPXK.So;

                        // The slip amount is the sum of Value3 over its lines, and lines whose
                        // Value3 is not a decimal are skipped. For example, lines of 100, DBNull
                        // and 50 give 150.
                        ctPXK.SoTienNT = 0;
                        foreach (KhoanMucChungTu kmct in ctPXK.DanhSachKhoanMuc)
                        {
                            if (kmct.DataRow["Value3"] is Decimal) ctPXK.SoTienNT += kmct.Value3;
                        }
                        ctPXK.SoTienQD = ctPXK.SoTienNT;
                        ctPXK.HoaDonDaKiemTra = chkGiamDoanhThuTheoNQ.Checked;
                        ctPXK.SoTienTruTichLuy = CommonLib.ConvertToDecimal(txtTienGiam.EditValue);

                        Store store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                        // Only stores whose name contains "VALRAREL" copy the tax rate, pre-tax
                        // amount, Value1, list-price total and description onto the slip.
                        if (store.Ten.ToUpper().Contains("VALRAREL"))
                        {
                            ctPXK.ThueSuat1ID = _ChungTu.ThueSuat1ID;
                            ctPXK.Value5 = _ChungTu.Value10;                            
                            ctPXK.Value1 = _ChungTu.Value1;
                            ctPXK.Value13 = _ChungTu.Value13;
                            ctPXK.DienGiai = _ChungTu.DienGiai;
                        }

                        
                        System.Data.DataRow dataRow;


                        
                        // Each slip line takes the grid row index of its product as
                        // ThuTuKhoanMucTrongChungTu, so the stored order follows the order shown
                        // in the grid.
                        try
                        {
                            for (int i = 0; i < this.customGridKhoanMuc.gridViewKhoanMuc.DataRowCount; i++)
                            {
                                dataRow = this.customGridKhoanMuc.gridViewKhoanMuc.GetDataRow(i);

                                foreach (KhoanMucChungTu kmct in ctPXK.DanhSachKhoanMuc)
                                {
                                    if (kmct.VatTuHangHoa1ID == (Guid)dataRow["VatTuHangHoa1ID"] && kmct.ThuTuKhoanMucTrongChungTu != i)
                                    {
                                        kmct.ThuTuKhoanMucTrongChungTu = i;
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {


                        }


                        


                        FrmProgressBar.StartShowProgress("Đang lưu");
                        // The edit state picks insert or update. In any other state, nothing is
                        // written, yet the method still marks the form Saved and returns true.
                        if (_EditState == GeneralLibs.EditState.CreatingNew)
                            _ChungTu.InsertAndGhiSo();
                        else if (_EditState == GeneralLibs.EditState.Modifying)
                            _ChungTu.UpdateAndGhiSo();

                        // With the form now Saved, SaveAndPrint and SaveAndPrintForeignLanguage
                        // will not save again.
                        SetEditState(GeneralLibs.EditState.Saved);

                        return true;
                    }

                    catch (Exception ex)
                    {
                        // Only the SoChungTuDaCo error leads to a retry. Which number is
                        // regenerated depends on whether the error message contains the invoice
                        // number or the slip number, and the invoice number is checked first.
                        if (ex is CustomException && (ex as GeneralLibs.CustomException).ExceptionType == ExceptionType.SoChungTuDaCo)
                        {
                            ChungTu hoaDonBL = _ChungTu.DanhSachChungTuPhuThuoc[0];
                            bool doiSo = false;
                            if (ex.Message.Contains(this.txtSo.Text))
                            {
                                string soCu = this.txtSo.Text;
                                // For stores whose upper-case name contains either marker, the
                                // invoice number is increased by 1. All other stores get a number
                                // built from the current date and time with the prefix "BL".
                                if (_TenStoreUpper.Contains("MINH") || _TenStoreUpper.Contains("NINHBINH"))
                                {
                                    this.txtSo.Text = CommonLib.TangSoChungTuTuDong(this.txtSo.Text, 1);
                                }
                                else
                                {
                                    this.txtSo.Text = CommonLib.GetSoChungTuMacDinhByYearMonthDayHourMinuteSecond(
                                            DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID,
                                            "BL",
                                            "ChungTu", "So");
                                }
                                doiSo = this.txtSo.Text != soCu;
                            }
                            else if (ex.Message.Contains(hoaDonBL.So))
                            {
                                string soCu = hoaDonBL.So;
                                if (_ChungTu.DanhSachChungTuPhuThuoc.Count >= 1)
                                {
                                    // The slip (the first dependent document) gets a date-and-time
                                    // number with the prefix "XKBL".
                                    hoaDonBL.So = CommonLib.GetSoChungTuMacDinhByYearMonthDayHourMinuteSecond(
                                            DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho").ID,
                                            "XKBL",
                                            "ChungTu", "So");
                                }
                                doiSo = hoaDonBL.So != soCu;
                            }


                            // On a duplicate-number database check error the number is regenerated
                            // and, when it changed, Save runs again recursively and its result is
                            // returned, so callers such as SaveAndPrint print after a renumbered save.
                            if (doiSo) return Save();
                            else FrmExceptionNotifier.ShowAndLog(ex);
                        }
                        else FrmExceptionNotifier.ShowAndLog(ex);

                        // Errors other than a renumbered duplicate end here after being shown and
                        // logged, and the caller sees false.
                        return false;
                    }
                }
                catch (System.Data.SqlClient.SqlException ex)
                {
                    throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                }
                catch (Exception ex)
                {
                    if (ex is CustomException) throw ex;
                    else
                        throw new Exception(ex.Message);
                }
            } finally
            {
                // The progress bar is closed on every exit, including early returns and each level
                // of a recursive retry.
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Like Print, this prints only when there is a document with a non-empty ChungTuID. It
        /// uses the Crystal Reports layout.
        /// </summary>
        protected void PrintQuaCrystalReport()
        {
            try
            {
                if (_ChungTu != null && _ChungTu.ChungTuID != System.Guid.Empty)
                {         
                        _ChungTu.PrintHĐBLQuaCrystalReport();                    
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Same condition as above, with the A4 Crystal Reports layout.
        /// </summary>
        protected void PrintQuaCrystalReportA4()
        {
            try
            {
                if (_ChungTu != null && _ChungTu.ChungTuID != System.Guid.Empty)
                {
                    _ChungTu.PrintHĐBLQuaCrystalReportA4();
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Prints nothing while the document has no ChungTuID. SaveAndPrint calls it only after a
        /// successful Save.
        /// </summary>
        protected void Print()
        {
            try
            {
                if (_ChungTu != null && _ChungTu.ChungTuID != System.Guid.Empty)
                {
                    _ChungTu.PrintChungTu();
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }
    }
}
