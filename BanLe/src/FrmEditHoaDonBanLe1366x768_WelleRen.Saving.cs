/*
 * Turns the retail sale form into a saved sale voucher (_ChungTu) and its stock issue voucher, the
 * first entry of DanhSachChungTuPhuThuoc. Save refreshes totals with FillTongCong, checks the
 * payment and the required fields with CheckFullInfo, and copies form values into both vouchers.
 * It then inserts or updates them depending on _EditState, writes a usage log entry and sets the
 * state to Saved. The form-level fields _AllowSave, _TongSoLuong, _SoLuongOld and _EditState carry
 * state between these methods and the event handlers. Click handlers, the closing handler and the
 * row-deleted handler call into these methods and show any exception instead of letting it escape.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using GeneralLibs;
using Vouchers;
using Lists;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe1366x768_WelleRen : BasicForms.FrmBase
    {
        #region Methods

        /// <summary>
        /// Returns true only after a successful insert or update. Missing input, too little money,
        /// a failed save and a numbering conflict all return false. Exceptions raised outside the
        /// inner handler reach the caller as CustomException, or as a plain Exception carrying only
        /// the message.
        /// </summary>
        protected bool Save()
        {
            try
            {
                btnSave.Focus();
                // _AllowSave works as a one-shot block: a false value cancels this save, is reset
                // to true and moves focus to the item combo, so the next save attempt goes
                // through.
                if (!_AllowSave)
                {
                    _AllowSave = true;
                    cmbMaHang.Focus();
                    return false;
                }
                
                //check tien thua thieu
                FillTongCong();
                

                // The totals were refreshed just above, so CheckTienThuaThieu compares the amount
                // paid against current totals. The check only runs when the configuration forbids
                // saving a sale the customer has underpaid.
                if (Config.DuocLuuHDBLKhiKhahDuaThieuTien == DuocLuuHDBLKhiKhahDuaThieuTienHayKhong.KhongDuocPhep)
                    if (!CheckTienThuaThieu())
                    {
                        MessageBox.Show("Tiền khách đưa chưa đủ.\nCần thu thêm tiền.");
                        txtSoTienKhachDua.SelectAll();
                        txtSoTienKhachDua.Focus();
                        return false;
                    }

                // The catch of this inner block handles every exception from validation and
                // saving. A duplicate-number CustomException is resolved here. Any other exception
                // is shown and logged, and false is returned.
                try
                {
                    // CheckFullInfo throws a CustomException naming the first missing field, and
                    // that field already has focus when the inner catch shows it.
                    if (!CheckFullInfo()) return false;
                    _ChungTu.So = txtSo.Text;
                    // When the number carries the machine prefix, SoKhongKemSoMay stores it with
                    // the prefix removed. Otherwise both numbers are the same text.
                    if(CommonLib.StartWithSoMay(txtSo.Text)) 
                        _ChungTu.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(txtSo.Text);
                    else
                        _ChungTu.SoKhongKemSoMay = txtSo.Text;

                    _ChungTu.Ngay = new NullableDate(dateNgay.DateTime);
                    _ChungTu.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;
                    _ChungTu.TenNguoiThucHien = DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID).Ten;

                    // The debit, output VAT and revenue accounts come from the default account
                    // configuration, looked up by these property keys, not from the form.
                    _ChungTu.TaiKhoan1ID = (Guid) DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_NoTienThuVe");
                    _ChungTu.TaiKhoan2ID = (Guid) DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("VatDauRa");
                    _ChungTu.TaiKhoan4ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_CoDoanhThu");

                    _ChungTu.ThueSuat1ID = (Guid)cmbThueSuat.EditValue;

                    // The voucher is always in the accounting currency, so the exchange rate is
                    // fixed at 1.
                    _ChungTu.TienTeID = DanhMucTienTe.Instance.GetTienHoachToan().ID;
                    _ChungTu.TyGiaThucTe = 1;
                    _ChungTu.Kho1ID = (Guid) cmbKho.EditValue;

                    // txtTongSoTien holds SUM(Value7) from FillTongCong, so the voucher amount is
                    // the grid's line total.
                    _ChungTu.SoTienNT = _ChungTu.SoTienQD = (decimal)txtTongSoTien.EditValue;
                    // If the amount-paid editor does not hold a decimal, Value2 keeps whatever
                    // value it already had.
                    if (txtSoTienKhachDua.EditValue is decimal)
                        _ChungTu.Value2 = (decimal)txtSoTienKhachDua.EditValue;
                    // Value3 is paid minus total, for example 100000 paid on an 85000 sale gives
                    // 15000.
                    _ChungTu.Value3 = _ChungTu.Value2 - _ChungTu.SoTienNT;
                    // Value4 is written only when the customer paid the total or less, for example
                    // 80000 on 85000 gives -5000. Otherwise Value4 keeps its previous value.
                    if(_ChungTu.Value2-_ChungTu.SoTienNT<=0)
                        _ChungTu.Value4 = _ChungTu.Value2 - _ChungTu.SoTienNT;
                    // The total is treated as tax-inclusive, with the rate as a fraction. At
                    // 110000 and rate 0.1, Value6 is 100000 before tax and Value5 is 10000 tax.
                    decimal mucThue = DanhMucThueSuat.Instance.GetByID(_ChungTu.ThueSuat1ID).MucThueSuat;
                    _ChungTu.Value6 = _ChungTu.SoTienNT / (1 + mucThue);//Thanh tien truoc thue
                    _ChungTu.Value5 = (_ChungTu.SoTienNT * mucThue) / (1 + mucThue);// thue
                    // txtTongGiaBia holds SUM(Value13) and txtTongChietKhau holds that sum minus
                    // SUM(Value7), both set by FillTongCong.
                    _ChungTu.Value13 = (decimal)txtTongGiaBia.EditValue;
                    _ChungTu.Value1 = _TongSoLuong;
                    _ChungTu.Value11 = (decimal)txtTongDauHang.EditValue;
                    _ChungTu.Value8 = (decimal) txtTongChietKhau.EditValue;

                    if (CommonLib.ConvertToString(cmbHoTenBenhNhan.Text) != "")
                        _ChungTu.HoTenBenhNhan = CommonLib.ConvertToString(cmbHoTenBenhNhan.Text);
                    else
                        _ChungTu.HoTenBenhNhan = "Khách lẻ";
                    // Convert.ToInt32 throws on non-numeric age text, and the inner catch then
                    // reports that exception.
                    if (nmrTuoi.Text != "")
                        _ChungTu.TuoiBenhNhan = Convert.ToInt32(nmrTuoi.Text);
                    else
                        _ChungTu.TuoiBenhNhan = 0;

                    _ChungTu.DiaChi_DienThoaiBenhNhan = txtDiaChi_SDT.Text;
                    _ChungTu.NguoiGiamHoBenhNhan = txtNguoiGiamHo.Text;
                    _ChungTu.ChuanDoanBacSy = txtChuanDoanBacSy.Text;
                    _ChungTu.GioiTinh = txtGioiTinhBN.Text;
                    _ChungTu.HoTenBacSy = txtHoTenBacSy.Text;
                    _ChungTu.DiaChi_DienThoaiBacSy = txtDiaChiDienThoaiBacSy.Text;
                    
                    // Dates before 1975 are treated as not entered, so the prescription date is
                    // stored as null.
                    if (dateEditNgayKeDon.DateTime.Year >= 1975)
                        _ChungTu.NgayKeDonBacSy = dateEditNgayKeDon.DateTime;
                    else
                        _ChungTu.NgayKeDonBacSy = null;

                    // For stores whose upper-case name contains WELLEREN, the guardian field set
                    // above is replaced by the name of the machine matched from the first two
                    // characters of the number. With no machine prefix the lookup key is an empty
                    // string. Any error here is swallowed so the save continues.
                    if (DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN"))
                    {
                        try
                        {
                            string temp = "";
                            if (CommonLib.StartWithSoMay(_ChungTu.So)) 
                            {
                                temp = txtSo.Text.Substring(0,2);
                            }
                            MayTinh _mayTinhHienTai = DanhMucMayTinh.Instance.GetByOrderNumber(temp);
                            if(_mayTinhHienTai!=null)
                                _ChungTu.NguoiGiamHoBenhNhan = _mayTinhHienTai.Ten;
                        }
                        catch(Exception ex){}
                    }
                    
                    _ChungTu.IsETC = chkIsETC.Checked;
                    _ChungTu.GhiSo = true;

                    //start khoanmuc
                    ChungTu PXK = _ChungTu.DanhSachChungTuPhuThuoc[0];

                    // The stock issue voucher must already exist at index 0. Its type is set to
                    // PhieuXuatKho and it is not posted as a separate accounting entry.
                    PXK.LoaiChungTuID = (Guid)DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho").ID;
                    PXK.DinhKhoan = false;
                    BasicForms.FrmProgressBar.StartShowProgress();
                    BasicForms.FrmProgressBar.FinishShowProgress();

                    // Date, currency and exchange rate are copied from the sale voucher, and
                    // SoChungTuGoc records the sale number so the issue points back to it.
                    PXK.Ngay = _ChungTu.Ngay;
                    PXK.SoChungTuGoc = txtSo.Text;
                    PXK.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;
                    PXK.TenNguoiThucHien = cmbDoiTuong.Text;
                    PXK.DienGiai = "Xuất kho bán lẻ";
                    PXK.TaiKhoan1ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_NoGiaVon");
                    PXK.TaiKhoan2ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_CoXuatKho");
                    PXK.TienTeID = _ChungTu.TienTeID;
                    PXK.TyGiaThucTe = _ChungTu.TyGiaThucTe;
                    PXK.Kho1ID = (Guid) cmbKho.EditValue;
                    // The issue method is the record flagged IsBuildInRecord.
                    PXK.DangXuatID = (Guid) DanhMucDangXuat.Instance.GetByProperty("IsBuildInRecord", true).ID;
                    if(CommonLib.StartWithSoMay(PXK.So))
                        PXK.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(PXK.So);
                    else
                        PXK.SoKhongKemSoMay = PXK.So;
                    // The issue amount is rebuilt from scratch as the sum of Value3 over lines
                    // whose row value is a decimal, so lines with DBNull add nothing.
                    PXK.SoTienNT = 0;

                    foreach (KhoanMucChungTu kmct in PXK.DanhSachKhoanMuc)
                    {
                        if (kmct.DataRow["Value3"] is decimal)
                            PXK.SoTienNT += kmct.Value3;
                    }
                    PXK.SoTienNT = PXK.SoTienNT;
                    
                    // Each voucher line takes its position from the grid's display order, matched
                    // by item ID. If the same item is on rows 0 and 2, both matching lines end
                    // with position 2.
                    for (int i = 0; i < customGridKhoanMuc.gridViewKhoanMuc.DataRowCount; i++)
                    {
                        DataRow row = customGridKhoanMuc.gridViewKhoanMuc.GetDataRow(i);
                        foreach (KhoanMucChungTu kmct in PXK.DanhSachKhoanMuc)
                        {
                            if (kmct.VatTuHangHoa1ID == (Guid)row["VatTuHangHoa1ID"])
                                if (kmct.ThuTuKhoanMucTrongChungTu != i)
                                    kmct.ThuTuKhoanMucTrongChungTu = i;
                        }
                    }
                    //end khoanmuc

                    if (_EditState == EditState.CreatingNew)
                    {
                        // When a stored user name and password are both present, the user logs in
                        // again so CurUser is current before its ID is stamped on the voucher.
                        if (LocalSettings.HeThong.TenTruyCapHienTai != "" && LocalSettings.HeThong.PasswordHienTai != "")
                            CustomSecurity.User.CurUser = CustomSecurity.User.Login(LocalSettings.HeThong.TenTruyCapHienTai, LocalSettings.HeThong.PasswordHienTai);
                        _ChungTu.UserID = CustomSecurity.User.CurUser.ID;
                        // InsertAndGhiSo writes the voucher and posts it. The log entry that
                        // follows records the voucher type name, number and date.
                        _ChungTu.InsertAndGhiSo();

                        NhatKySuDung.Insert2DB("Lưu", _ChungTu.ChungTuID, Lists.DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten + " " + _ChungTu.So + " ngày " + _ChungTu.Ngay.Date.ToString("dd/MM/yyyy HH:mm:ss"));
                    }
                    else if (_EditState == EditState.Modifying)
                    {
                        // An edited voucher keeps its original user. A user is only filled in when
                        // none is recorded.
                        if (_ChungTu.UserID == null || _ChungTu.UserID == Guid.Empty)
                        {
                            if (LocalSettings.HeThong.TenTruyCapHienTai != "" && LocalSettings.HeThong.PasswordHienTai != "")
                                CustomSecurity.User.CurUser = CustomSecurity.User.Login(LocalSettings.HeThong.TenTruyCapHienTai, LocalSettings.HeThong.PasswordHienTai);
                            _ChungTu.UserID = CustomSecurity.User.CurUser.ID;
                        }
                        _ChungTu.UpdateAndGhiSo();

                        // A change in total quantity is logged with the old and new values only
                        // when both are positive and differ. Otherwise the plain edit entry is
                        // written.
                        if (_TongSoLuong > 0 && _SoLuongOld > 0 && _SoLuongOld != _TongSoLuong)
                        {
                            string msg = Lists.DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten + " " + _ChungTu.So + " ngày " + _ChungTu.Ngay.Date.ToString("dd/MM/yyyy HH:mm:ss") + " - ";
                            msg += string.Format("tổng số lượng từ {0} thành {1}", _SoLuongOld.ToString("### ###"), _TongSoLuong.ToString("### ###"));
                            NhatKySuDung.Insert2DB("Lưu (sửa)", _ChungTu.ChungTuID, msg);
                        }
                        else
                            NhatKySuDung.Insert2DB("Lưu (sửa)", _ChungTu.ChungTuID, Lists.DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten + " " + _ChungTu.So + " ngày " + _ChungTu.Ngay.Date.ToString("dd/MM/yyyy HH:mm:ss"));
                    }
                    // Setting the Saved state is what lets FormClosing skip its prompt.
                    SetEditState(EditState.Saved);
                    return true;
                }
                catch (Exception ex)
                {
                    // On a duplicate-number error, the message is checked for the sale number
                    // first and then for the issue number. Whichever matches is increased by 1,
                    // and Save runs again, so each further conflict bumps the number once more.
                    // This call still returns false whatever the retry does.
                    if (ex is CustomException && (ex as CustomException).ExceptionType == ExceptionType.SoChungTuDaCo)
                    {
                        ChungTu PXK = _ChungTu.DanhSachChungTuPhuThuoc[0];


                        if (ex.Message.Contains(txtSo.Text))
                            txtSo.Text = CommonLib.TangSoChungTuTuDong(txtSo.Text, 1);
                        else if (ex.Message.Contains(PXK.So))
                        {
                            if (1 <= _ChungTu.DanhSachChungTuPhuThuoc.Count)
                            {
                                PXK.So = CommonLib.TangSoChungTuTuDong(PXK.So, 1);
                            }
                        }

                        Save();
                    }
                    else
                        BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
                    return false;
                }
            }
            catch (SqlException ex)
            {
                // SQL errors are rethrown as CustomException with a readable message, and other
                // non-custom exceptions are rewrapped keeping only the message.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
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
        /// Prints the sale through the Crystal Report path, but only for a voucher that has an ID,
        /// that is, one already saved. Otherwise it does nothing.
        /// </summary>
        protected void PrintQuaCrystalReport()
        {
            try
            {
                if (_ChungTu != null && _ChungTu.ChungTuID != Guid.Empty) //If saved
                {
                    _ChungTu.PrintHĐBLQuaCrystalReport();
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
                else
                    throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Same saved-voucher guard and error conversion as PrintQuaCrystalReport, but prints
        /// through PrintChungTu.
        /// </summary>
        protected void Print()
        {
            try
            {
                if (_ChungTu != null && _ChungTu.ChungTuID != Guid.Empty) //If saved
                {
                    _ChungTu.PrintChungTu();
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
                else
                    throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Recomputes the totals editors from the grid's data table and the issue voucher's lines,
        /// and must run before Save reads those editors. Any exception is shown and logged here
        /// rather than thrown.
        /// </summary>
        private void FillTongCong()
        {
            try
            {
                // _PreventFillTongCong suppresses recalculation entirely, leaving the editors as
                // they are.
                if (_PreventFillTongCong) return;
                decimal thue = 0;
                decimal mucThue = 0;
                decimal tongTienHang = 0;
                decimal tongchietkhau = 0;
                decimal tongthanhtien = 0;
                // With no grid rows, the line, Value13 and Value5 totals all stay 0.
                if (_GridDataSouce.Rows.Count > 0)
                {
                    tongTienHang = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value7)", "Value7 IS NOT NULL"));
                    object tongValue13 = _GridDataSouce.Compute("SUM(Value13)", "Value13 IS NOT NULL");
                    // Only the Value13 sum is guarded against DBNull, which Compute returns when
                    // no row has a value.
                    tongchietkhau = tongValue13 is DBNull ? 0m : Convert.ToDecimal(tongValue13);
                    tongthanhtien = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value5)", "Value5 IS NOT NULL"));
                }

                if (cmbThueSuat.EditValue is Guid && (Guid)cmbThueSuat.EditValue != Guid.Empty)
                {
                    mucThue = DanhMucThueSuat.Instance.GetByID((Guid)cmbThueSuat.EditValue).MucThueSuat;
                    thue = tongTienHang * (mucThue);
                }

                //tinh tong
                txtTongGiaBia.EditValue = tongchietkhau;

                txtTongSoTien.EditValue = tongTienHang;
                
                // Total quantity and line count come from the issue voucher's lines that have an
                // item. If either Compute or conversion fails, the previous value is kept.
                try { _TongSoLuong = Convert.ToDecimal(_ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Compute("SUM (Value1)", "VatTuHangHoa1ID IS NOT NULL").ToString().Trim()); }
                catch (Exception ex) { }
                try { txtTongDauHang.EditValue = Convert.ToDecimal(_ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Compute("COUNT (Value1)", "VatTuHangHoa1ID IS NOT NULL").ToString().Trim()); }
                catch (Exception ex) { }
                // For example, a Value13 sum of 120000 and a Value7 sum of 100000 give 20000.
                txtTongChietKhau.EditValue = tongchietkhau - tongTienHang;
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Returns true when every required field is filled and throws a LackOfInputInfo
        /// CustomException, after focusing the field, on the first one missing, checking them in
        /// the order written.
        /// </summary>
        protected bool CheckFullInfo()
        {
            // A duplicate number is auto-resolved only under the local or per-machine numbering
            // modes, and never for stores whose name contains QUAMEVIA.
            if (CheckExistedSoChungTuKhongKemSoMayInDB(txtSo.Text, _ChungTu.ChungTuID) &&
                (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_KhongCoSoMay ||
                Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay))
                if(!_Store.Ten.ToUpper().Contains("QUAMEVIA"))
                    FrmEditRelativeChungTu_ResolveConflictSoChungTu(txtSo.Text, true, false);

            // After upper-casing, gender must be empty, NAM or NỮ, so "nữ" passes and any other
            // text is rejected.
            if(txtGioiTinhBN.Text.ToUpper() != "" && (txtGioiTinhBN.Text.ToUpper() != "NAM" && txtGioiTinhBN.Text.ToUpper() != "NỮ"))
            {
                txtGioiTinhBN.Focus();
                throw new CustomException("Giới tính chỉ được phép nhập Nam hoặc Nữ", ExceptionType.LackOfInputInfo);
            }

            if (txtSo.Text == "")
            {
                txtSo.Focus();
                throw new CustomException("Hãy nhập số", ExceptionType.LackOfInputInfo);
            }
            if (dateNgay.Text == "")
            {
                dateNgay.Focus();
                throw new CustomException("Hãy nhập ngày", ExceptionType.LackOfInputInfo);
            }
            if (!(cmbDoiTuong.EditValue is Guid) || (Guid)cmbDoiTuong.EditValue == Guid.Empty)
            {
                cmbDoiTuong.Focus();
                throw new CustomException("Hãy chọn khách hàng", ExceptionType.LackOfInputInfo);
            }
            if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
            {
                cmbKho.Focus();
                throw new CustomException("Hãy chọn kho xuất", ExceptionType.LackOfInputInfo);
            }
            if (!(cmbThueSuat.EditValue is Guid) || (Guid)cmbThueSuat.EditValue==Guid.Empty)
            {
                cmbThueSuat.Focus();
                throw new CustomException("Hãy chọn thuế suất", ExceptionType.LackOfInputInfo);
            }
            // txtTongDauHang holds the line count from FillTongCong, so an invoice with no item
            // lines is rejected.
            if ((decimal)txtTongDauHang.EditValue == 0)
            {
                cmbMaHang.Focus();
                throw new CustomException("Hãy chọn thuốc cho hóa đơn", ExceptionType.LackOfInputInfo);
            }

            // Prescription-drug sales additionally require patient, doctor, diagnosis and
            // prescription date details.
            if (chkIsETC.Checked)
            {
                if (CommonLib.ConvertToString(cmbHoTenBenhNhan.Text) == "")
                {
                    cmbHoTenBenhNhan.Focus();
                    throw new CustomException("Bạn đang chọn nhập thuốc cần kê đơn (ETC). Hãy nhập họ tên bệnh nhân", ExceptionType.LackOfInputInfo);
                }
                if (txtDiaChi_SDT.Text == "")
                {
                    txtDiaChi_SDT.Focus();
                    throw new CustomException("Bạn đang chọn nhập thuốc cần kê đơn (ETC). Hãy nhập họ địa chỉ - điện thoại của bệnh nhân", ExceptionType.LackOfInputInfo);
                }
                if (nmrTuoi.Text == "")
                {
                    nmrTuoi.Focus();
                    throw new CustomException("Bạn đang chọn nhập thuốc cần kê đơn (ETC). Hãy nhập tuổi bệnh nhân", ExceptionType.LackOfInputInfo);
                }
                // The age is checked in years, so a patient under 6 (under 72 months) must have a
                // guardian entered. A non-numeric age throws at this point.
                if (Convert.ToInt32(nmrTuoi.Text) < 6 &&  txtNguoiGiamHo.Text == "")
                {
                    txtNguoiGiamHo.Focus();
                    throw new CustomException("Bạn đang chọn nhập thuốc cần kê đơn (ETC). Bệnh nhân dưới 72 tháng tuổi cần nhập thông tin người giám hộ", ExceptionType.LackOfInputInfo);
                }
                if (txtHoTenBacSy.Text == "")
                {
                    txtHoTenBacSy.Focus();
                    throw new CustomException("Bạn đang chọn nhập thuốc cần kê đơn (ETC). Hãy nhập họ tên bác sỹ", ExceptionType.LackOfInputInfo);
                }
                if (txtDiaChiDienThoaiBacSy.Text == "")
                {
                    txtDiaChiDienThoaiBacSy.Focus();
                    throw new CustomException("Bạn đang chọn nhập thuốc cần kê đơn (ETC). Hãy nhập họ địa chỉ - điện thoại của bác sỹ", ExceptionType.LackOfInputInfo);
                }
                if (txtChuanDoanBacSy.Text == "")
                {
                    txtChuanDoanBacSy.Focus();
                    throw new CustomException("Bạn đang chọn nhập thuốc cần kê đơn (ETC). Hãy nhập chuẩn đoán của bác sỹ", ExceptionType.LackOfInputInfo);
                }
                // The prescription date is checked by its text being empty, while Save separately
                // maps dates before 1975 to null.
                if (dateEditNgayKeDon.Text == "")
                {
                    dateEditNgayKeDon.Focus();
                    throw new CustomException("Bạn đang chọn nhập thuốc cần kê đơn (ETC). Hãy nhập ngày kê đơn", ExceptionType.LackOfInputInfo);
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true or throws. A warehouse must be selected, and when negative stock is
        /// forbidden, each issue line's quantity is compared with the stock computed for that item
        /// and warehouse one second before the voucher date.
        /// </summary>
        protected bool CheckXuatHangAm()
        {
            if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
            {
                throw new CustomException("Phải chọn kho trước khi bán thuốc.");
            }

            if (Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
            {
                SqlConnection theConnection = new SqlConnection(LocalSettings.ConnectString);
                try
                {
                    theConnection.Open();
                    SqlCommand theCommand = theConnection.CreateCommand();
                    ChungTu theChungTu = _ChungTu.DanhSachChungTuPhuThuoc[0];
                    ThoiDiemKhoaSo tdks = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(dateNgay.DateTime);
                    foreach (KhoanMucChungTu kmct in theChungTu.DanhSachKhoanMuc)
                    {
                        TonKho tonKho = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(theCommand,
                            dateNgay.DateTime.AddSeconds(-1), (Guid)cmbKho.EditValue, kmct.VatTuHangHoa1ID);
                        // A line whose quantity Value1 exceeds the computed stock throws
                        // InvalidInputInfo naming the item.
                        if (tonKho.SoLuong < kmct.Value1)
                            throw new CustomException(string.Format("Không đủ thuốc {0} để xuất", DanhMucVatTuHangHoa.Instance.GetByID(kmct.VatTuHangHoa1ID).Ten), ExceptionType.InvalidInputInfo);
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
                    else
                        throw new Exception(ex.Message);
                }
                finally
                {
                    // The connection is closed in finally, so it is released whether the check
                    // passes or throws.
                    theConnection.Close();
                }
            }
            return true;
        }

        #endregion Methods

        #region Event handlers
        /// <summary>
        /// Save's own return value is ignored here. Any exception it throws is shown and logged.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                Save();
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Errors from saving and printing are shown and logged instead of escaping the click
        /// handler.
        /// </summary>
        private void btnSaveAndPrint_Click(object sender, EventArgs e)
        {
            try
            {
                SaveAndPrint();
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// The print button uses the Crystal Report path, which does nothing for an unsaved
        /// voucher.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                PrintQuaCrystalReport();
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnCreateNew_Click(object sender, EventArgs e)
        {
            try
            {
                Reset(true);
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Closing the form raises FrmEditHoaDonBanLe_FormClosing, which may prompt to save.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                Edit();
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Prompts only for a voucher that has an ID, is not in the Saved state, is not a
        /// PhieuDatHang or PhieuKiemKe, and whose grid has rows. Answering Yes runs Save, and a
        /// false result cancels the close. Any exception also cancels the close.
        /// </summary>
        private void FrmEditHoaDonBanLe_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (_ChungTu != null && _ChungTu.ChungTuID != Guid.Empty)
                {
                    string maLoaiChungTu = DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ma;
                    int demSoRow = 0;
                    if (customGridKhoanMuc.DataSource is DataTable)
                        demSoRow = (customGridKhoanMuc.DataSource as DataTable).Rows.Count;
                    if (_EditState != EditState.Saved && maLoaiChungTu != "PhieuDatHang" && maLoaiChungTu != "PhieuKiemKe" && demSoRow > 0)
                    {
                        if (MessageBox.Show("Chứng từ này chưa Lưu. Bạn có muốn Lưu không?", "Cảnh báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            if (!Save()) e.Cancel = true;
                        }
                    }
                }
                else
                    e.Cancel = false;
            }
            catch (Exception ex)
            {
                e.Cancel = true;
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Deleting a row refreshes the totals so the editors match the remaining lines.
        /// </summary>
        private void DataTable_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
            try
            {
                FillTongCong();
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion
    }
}
