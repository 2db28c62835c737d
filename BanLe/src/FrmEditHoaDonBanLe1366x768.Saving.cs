/*
 * Turns the retail sales invoice form's contents into a saved voucher, recomputes its totals,
 * validates input, checks stock and prints. Save drives the flow: it recomputes totals with
 * FillTongCong, validates with CheckFullInfo, copies form values into _ChungTu and into its first
 * dependent voucher (the stock issue), then inserts or updates and writes a usage-log entry.
 * FillTongCong reads the grid's DataTable and the stock-issue lines, and it writes the total boxes
 * that Save and CheckFullInfo later read back, so it must run before them. Errors are wrapped as
 * CustomException and shown by the button handlers.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Linq;

using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraTab.ViewInfo;
using DevExpress.XtraTabbedMdi;
using DevExpress.XtraTab;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Printing;


using BasicForms;
using GeneralLibs;
using CustomControls;
using Lists;
using ListForms;
using Vouchers;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe1366x768 : FrmBase
    {
        /// <summary>
        /// Returns true only when the voucher was inserted or updated. It returns false when a
        /// one-shot guard, the payment check or validation stops it, and when a duplicate number
        /// forces a retry. Validation failures from CheckFullInfo are caught by the inner handler
        /// and shown there, so they do not reach the caller.
        /// </summary>
        protected bool Save()
        {
            try
            {
                // Moving focus onto the button first makes any editor the user is still typing in
                // give up focus before the totals and fields are read.
                btnSave.Focus();

                // _AllowSave acts as a one-shot block: a blocked call re-arms the flag and returns
                // to the product box, so the next Save proceeds.
                if (!_AllowSave)
                {
                    _AllowSave = true;
                    this.cmbMaHang.Focus();
                    return false;
                }

                // Totals must be fresh before the payment check, because CheckTienThuaThieu
                // compares the customer's payment with them.
                FillTongCong();

                // The shortfall check only runs when the configuration forbids saving an invoice
                // the customer underpaid; otherwise an underpaid invoice is saved.
                if (Config.DuocLuuHDBLKhiKhahDuaThieuTien == DuocLuuHDBLKhiKhahDuaThieuTienHayKhong.KhongDuocPhep)
                {
                    if (CheckTienThuaThieu() == false)
                    {
                        MessageBox.Show("Tiền khách đưa chưa đủ.\nCần thu thêm tiền.");
                        this.txtSoTienKhachDua.SelectAll();
                        this.txtSoTienKhachDua.Focus();
                        return false;
                    }
                }

                Vouchers.ChungTu _ctxk;
                try
                {
                    // CheckFullInfo either returns true or throws, so the false branch does not
                    // occur; its exceptions land in the catch below.
                    if (this.CheckFullInfo() == false) return false;
                    // Recomputed after validation, which may already have opened the
                    // number-conflict resolver.
                    FillTongCong();

                    this._ChungTu.So = this.txtSo.Text;
                    // A number that starts with a machine prefix is stored both whole and with the
                    // prefix cut off; otherwise both fields hold the same text.
                    if (CommonLib.StartWithSoMay(this.txtSo.Text))
                        _ChungTu.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(this.txtSo.Text);
                    else
                        _ChungTu.SoKhongKemSoMay = this.txtSo.Text;

                    this._ChungTu.Ngay = new NullableDate(this.dateNgay.DateTime);

                    this._ChungTu.DoiTuongNghiepVu1ID = (Guid)this.cmbDoiTuong.EditValue;
                    this._ChungTu.TenNguoiThucHien = DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID).Ten;

                    // Debit cash, credit VAT and credit revenue accounts are looked up by role key
                    // from the default-account configuration rather than taken from the form.
                    this._ChungTu.TaiKhoan1ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_NoTienThuVe");
                    this._ChungTu.TaiKhoan2ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("VatDauRa");
                    this._ChungTu.TaiKhoan4ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_CoDoanhThu");

                    this._ChungTu.ThueSuat1ID = (Guid)this.cmbThueSuat.EditValue;
                    // Amounts are always in the accounting currency, so the exchange rate is fixed
                    // at 1 and the foreign and converted totals are equal.
                    this._ChungTu.TienTeID = ((DoiTuong)DanhMucTienTe.Instance.GetTienHoachToan()).ID;
                    this._ChungTu.TyGiaThucTe = 1;
                    this._ChungTu.Kho1ID = (Guid)this.cmbKho.EditValue;

                    _ChungTu.SoTienNT = _ChungTu.SoTienQD = (decimal)this.txtTongSoTien.EditValue;

                    // Value2 keeps its earlier value when the paid box does not hold a decimal.
                    if (this.txtSoTienKhachDua.EditValue is decimal)
                        _ChungTu.Value2 = (decimal)this.txtSoTienKhachDua.EditValue;


                    // Value3 is the change: paid minus total, e.g. 200,000 paid on 185,000 gives
                    // 15,000; it goes negative when underpaid.
                    _ChungTu.Value3 = _ChungTu.Value2 - _ChungTu.SoTienNT;
                    
                    // Value4 is only set when paid does not exceed total, so it holds the
                    // shortfall as zero or a negative number; after an overpayment it keeps
                    // whatever it held before.
                    if (_ChungTu.Value2 - _ChungTu.SoTienNT <= 0)
                        _ChungTu.Value4 = _ChungTu.Value2 - _ChungTu.SoTienNT;
                    
                    var _muc_thue_suat = DanhMucThueSuat.Instance.GetByID(_ChungTu.ThueSuat1ID).MucThueSuat;
                    // The total is treated as tax-inclusive and split: at rate 0.1 a total of
                    // 110,000 gives Value6 = 100,000 net and Value5 = 10,000 tax.
                    _ChungTu.Value6 = _ChungTu.SoTienNT / (1 + _muc_thue_suat);
                    _ChungTu.Value5 = _ChungTu.SoTienNT * _muc_thue_suat / (1 + _muc_thue_suat);
                    // These casts assume FillTongCong has already put decimals into the total
                    // boxes.
                    _ChungTu.Value13 = (decimal)this.txtTongGiaBia.EditValue;
                    
                    _ChungTu.Value1 = _TongSoLuong;
                    _ChungTu.Value11 = (decimal)this.txtTongDauHang.EditValue;
                    _ChungTu.Value8 = (decimal)this.txtTongChietKhau.EditValue;

                    // An empty patient name is saved as the walk-in customer label, and an empty
                    // age as 0.
                    if (CommonLib.ConvertToString(cmbHoTenBenhNhan.Text) != "") _ChungTu.HoTenBenhNhan = CommonLib.ConvertToString(cmbHoTenBenhNhan.Text);
                    else _ChungTu.HoTenBenhNhan = "Khách lẻ";
                    // Convert.ToInt32 throws here when the age text is not a whole number.
                    if (nmrTuoi.Text != "") _ChungTu.TuoiBenhNhan = Convert.ToInt32(nmrTuoi.Text);
                    else _ChungTu.TuoiBenhNhan = 0;
                    _ChungTu.DiaChi_DienThoaiBenhNhan = txtDiaChi_SDT.Text;
                    _ChungTu.NguoiGiamHoBenhNhan = txtNguoiGiamHo.Text;
                    _ChungTu.ChuanDoanBacSy = txtChuanDoanBacSy.Text;
                    _ChungTu.GioiTinh = txtGioiTinhBN.Text;                    

                    _ChungTu.HoTenBacSy = txtHoTenBacSy.Text;
                    _ChungTu.DiaChi_DienThoaiBacSy = txtDiaChiDienThoaiBacSy.Text;
                    // A prescription date before 1975 is treated as unset and saved as null, which
                    // covers an editor left at its minimum date.
                    if (dateEditNgayKeDon.DateTime.Year >= 1975)
                        _ChungTu.NgayKeDonBacSy = dateEditNgayKeDon.DateTime;
                    else _ChungTu.NgayKeDonBacSy = null;

                    // For this store only, the first two characters of a machine-prefixed number
                    // select a machine record, and that record's name replaces the guardian field.
                    // Any error in the lookup is swallowed, so the guardian typed on the form
                    // stays.
                    if (DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN"))
                    {
                        try
                        {
                            string prefixMayTinh = "";
                            if (CommonLib.StartWithSoMay(_ChungTu.So))
                            {
                                prefixMayTinh = this.txtSo.Text.Substring(0, 2);
                            }
                            MayTinh _mt = DanhMucMayTinh.Instance.GetByOrderNumber(prefixMayTinh);
                            if (_mt != null)
                                _ChungTu.NguoiGiamHoBenhNhan = _mt.Ten;
                        }
                        catch (Exception ex2) { }
                    }

                    _ChungTu.IsETC = chkIsETC.Checked;

                    _ChungTu.GhiSo = true;

                    // The first dependent voucher is the stock issue that accompanies the sale.
                    // The index assumes the list has at least one entry.
                    _ctxk = _ChungTu.DanhSachChungTuPhuThuoc[0];
                    _ctxk.LoaiChungTuID = ((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho")).ID;

                    // DinhKhoan is set to false for the stock issue.
                    _ctxk.DinhKhoan = false;

                    FrmProgressBar.StartShowProgress();
                    FrmProgressBar.FinishShowProgress();

                    _ctxk.Ngay = _ChungTu.Ngay;
                    // The stock issue points back to the invoice through SoChungTuGoc and shares
                    // its date, currency and rate.
                    _ctxk.SoChungTuGoc = this.txtSo.Text;

                    _ctxk.DoiTuongNghiepVu1ID = (Guid)this.cmbDoiTuong.EditValue;
                    _ctxk.TenNguoiThucHien = this.cmbDoiTuong.Text;
                    _ctxk.DienGiai = "Xuất kho bán lẻ";

                    // Cost-of-goods debit and inventory credit accounts also come from the
                    // default-account configuration by role key.
                    _ctxk.TaiKhoan1ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_NoGiaVon");
                    _ctxk.TaiKhoan2ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_CoXuatKho");

                    _ctxk.TienTeID = _ChungTu.TienTeID;
                    _ctxk.TyGiaThucTe = _ChungTu.TyGiaThucTe;

                    _ctxk.Kho1ID = (Guid)this.cmbKho.EditValue;
                    // The issue type is whichever record is flagged as the built-in one; the cast
                    // fails if none is found.
                    _ctxk.DangXuatID = ((DoiTuong)DanhMucDangXuat.Instance.GetByProperty("IsBuildInRecord", true)).ID;

                    // The same prefix rule as for the invoice is applied, this time to the stock
                    // issue's own number.
                    if (CommonLib.StartWithSoMay(_ctxk.So))
                        _ctxk.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(_ctxk.So);
                    else
                        _ctxk.SoKhongKemSoMay = _ctxk.So;

                    // The issue amount is the sum of Value3 over its lines; a line whose Value3
                    // cell is null is skipped rather than counted as zero.
                    _ctxk.SoTienNT = 0;
                    foreach (KhoanMucChungTu kmct in _ctxk.DanhSachKhoanMuc)
                    {
                        if (kmct.DataRow["Value3"] is decimal)
                            _ctxk.SoTienNT += kmct.Value3;
                    }
                    _ctxk.SoTienNT = _ctxk.SoTienNT;
                    
                    // Each stock-issue line takes the index of the grid row showing its product.
                    // When one product sits on several rows, all its lines end with the last such
                    // row's index.
                    for (int i = 0; i < this.customGridKhoanMuc.gridViewKhoanMuc.DataRowCount; i++)
                    {
                        DataRow dr = this.customGridKhoanMuc.gridViewKhoanMuc.GetDataRow(i);
                        foreach (KhoanMucChungTu kmct in _ctxk.DanhSachKhoanMuc)
                        {
                            if (kmct.VatTuHangHoa1ID == (Guid)dr["VatTuHangHoa1ID"]
                                && kmct.ThuTuKhoanMucTrongChungTu != i)
                                kmct.ThuTuKhoanMucTrongChungTu = i;
                        }
                    }
                    
                    // A new invoice always takes the current user's ID; an edited one only takes
                    // it when none was stored.
                    if (_EditState == EditState.CreatingNew)
                    {
                        // The user is logged in again only when both a stored user name and
                        // password are non-empty; otherwise the current user is kept.
                        if (LocalSettings.HeThong.TenTruyCapHienTai != ""
                            && LocalSettings.HeThong.PasswordHienTai != "")
                            CustomSecurity.User.CurUser = CustomSecurity.User.Login(LocalSettings.HeThong.TenTruyCapHienTai,
                                                                LocalSettings.HeThong.PasswordHienTai);
                        _ChungTu.UserID = CustomSecurity.User.CurUser.ID;
                        
                        // InsertAndGhiSo writes the invoice, with GhiSo set to true above; the log
                        // entry records the voucher type name, number and date.
                        _ChungTu.InsertAndGhiSo();
                        NhatKySuDung.Insert2DB("Lưu", _ChungTu.ChungTuID, DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten + " " + _ChungTu.So + " ngày " + _ChungTu.Ngay.Date.ToString("dd/MM/yyyy HH:mm:ss"));
                    }
                    else if (_EditState == EditState.Modifying)
                    {
                        if (_ChungTu.UserID == Guid.Empty)
                        {
                            if (LocalSettings.HeThong.TenTruyCapHienTai != ""
                            && LocalSettings.HeThong.PasswordHienTai != "")
                                CustomSecurity.User.CurUser = CustomSecurity.User.Login(LocalSettings.HeThong.TenTruyCapHienTai,
                                                                    LocalSettings.HeThong.PasswordHienTai);
                            _ChungTu.UserID = CustomSecurity.User.CurUser.ID;
                        }

                        _ChungTu.UpdateAndGhiSo();

                        // The change in total quantity is logged only when both old and new totals
                        // are positive and differ. Otherwise a plain edit entry is written.
                        if (_TongSoLuong > 0 && _SoLuongOld > 0 && _SoLuongOld != _TongSoLuong)
                        {
                            string _s = DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten + " " + _ChungTu.So + " ngày " + _ChungTu.Ngay.Date.ToString("dd/MM/yyyy HH:mm:ss") + " - ";
                            _s += string.Format("tổng số lượng từ {0} thành {1}", this._SoLuongOld.ToString("### ###"), this._TongSoLuong.ToString("### ###"));
                            NhatKySuDung.Insert2DB("Lưu (sửa)", _ChungTu.ChungTuID, _s);
                        }
                        else
                            NhatKySuDung.Insert2DB("Lưu (sửa)", _ChungTu.ChungTuID, DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten + " " + _ChungTu.So + " ngày " + _ChungTu.Ngay.Date.ToString("dd/MM/yyyy HH:mm:ss"));
                    }

                    // The state switches to Saved only after the database call returned without an
                    // exception.
                    this.SetEditState(EditState.Saved);
                    return true;
                }
                catch (Exception ex)
                {
                    // A duplicate-number error is resolved by incrementing whichever number the
                    // message names, invoice first, then the stock issue. Save is then called
                    // again, which repeats the whole validation and build.
                    if (ex is CustomException && (ex as CustomException).ExceptionType == ExceptionType.SoChungTuDaCo)
                    {
                        _ctxk = _ChungTu.DanhSachChungTuPhuThuoc[0];

                        // TangSoChungTuTuDong steps the number by 1 and keeps its text form, and
                        // the new value goes back into the box the next Save reads.
                        if (ex.Message.Contains(this.txtSo.Text))
                            this.txtSo.Text = CommonLib.TangSoChungTuTuDong(this.txtSo.Text, 1);
                        else if (ex.Message.Contains(_ctxk.So))
                        {
                            if (_ChungTu.DanhSachChungTuPhuThuoc.Count >= 1)
                            {

                                _ctxk.So = CommonLib.TangSoChungTuTuDong(_ctxk.So, 1);
                            }
                        }

                        // If neither number appears in the message nothing is changed before the
                        // retry.
                        Save();
                    }
                    else
                        FrmExceptionNotifier.ShowAndLog(ex);
                    return false;
                }
            }

            catch (SqlException sqlex)
            {
                // SQL errors become CustomException with a readable message; other non-custom
                // errors are rethrown carrying only their message.
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Prints the invoice through the Crystal Reports path; nothing happens for a voucher that
        /// has no ID yet, such as one never saved.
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
            catch (SqlException sqlex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Same guard as the Crystal Reports path, but prints through the voucher's general
        /// printing routine.
        /// </summary>
        protected void Print()
        {
            try
            {
                if (_ChungTu != null && _ChungTu.ChungTuID != Guid.Empty)
                {
                    _ChungTu.PrintChungTu();
                }
            }
            catch (SqlException sqlex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Recomputes the footer totals from the grid and stock-issue lines and writes them into
        /// the total, list-price, quantity, line-count and discount boxes. Failures are shown to
        /// the user rather than thrown.
        /// </summary>
        private void FillTongCong()
        {
            try
            {
                // Callers set _PreventFillTongCong to suppress recalculation, for example during
                // bulk updates of the grid.
                if (_PreventFillTongCong == true) return;

                decimal _TongThuePhatSinh = 0;
                decimal _ThueSuat = 0;

                decimal _TongSoTien = 0;
                decimal _TongGiaBia = 0;

                decimal _TongThanhTienChuaCoThue = 0;
                decimal _Tong_ThanhTienChuaThue_GiaBia = 0;

                // With no grid table or no rows, all totals stay 0.
                if (_GridDataSouce != null && _GridDataSouce.Rows.Count > 0)
                {
                    #region Dieu kien tren gridKhoanMuc
                    try
                    {
                        // The amount is quantity Value1 times unit price Value6 per row.
                        // Field<decimal> throws on a null cell or a missing column, and the
                        // fallback then sums the line totals in Value7.
                        _TongSoTien = _GridDataSouce.AsEnumerable().Sum(r => r.Field<decimal>("Value1") * r.Field<decimal>("Value6"));
                    }
                    catch (Exception ex)
                    {
                        //neu thanh phan gia Value6 lai nam hoan toan ngoai gridKhoanMuc ==> Chuyen thanh cach tinh cu
                        _TongSoTien = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value7)", "Value7 IS NOT NULL"));
                    }
                    #endregion

                    // The Value13 sum is taken up front because both the QUARATIA branch and the
                    // failure fallback use it; a sum over no non-null values is DBNull and maps to
                    // 0.
                    object tongValue13 = _GridDataSouce.Compute("SUM(Value13)", "Value13 IS NOT NULL");
                    try
                    {
                        // The list-price total is normally the sum of quantity times Value12. For
                        // the QUARATIA store, or when that calculation fails, it is the sum of
                        // Value13.
                        if (_TenStoreUpper.Contains("QUARATIA") == false)
                            _Tong_ThanhTienChuaThue_GiaBia = _GridDataSouce.AsEnumerable().Sum(r => r.Field<decimal>("Value1") * r.Field<decimal>("Value12"));
                        else
                            _Tong_ThanhTienChuaThue_GiaBia = tongValue13 is DBNull ? 0m : Convert.ToDecimal(tongValue13);
                    }
                    catch (Exception ex)
                    {
                        _Tong_ThanhTienChuaThue_GiaBia = tongValue13 is DBNull ? 0m : Convert.ToDecimal(tongValue13);
                    }


                    // Convert.ToDecimal throws when every Value5 cell is null, and the outer catch
                    // then shows the error and skips the remaining boxes.
                    _TongThanhTienChuaCoThue = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value5)",
                                                                             "Value5 IS NOT NULL"));

                    _TongGiaBia = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value5)",
                                                                             "Value5 IS NOT NULL"));
                }


                // With the tax box disabled the tax figure takes the Value5 sum; otherwise it is
                // total times rate, and it stays 0 for a zero rate or an empty selection.
                if (!cmbThueSuat.Enabled)
                {
                    _TongThuePhatSinh = _TongGiaBia;
                }
                else
                {
                    if (cmbThueSuat.EditValue is Guid
                        && (Guid)cmbThueSuat.EditValue != Guid.Empty)
                    {
                        _ThueSuat = DanhMucThueSuat.Instance.GetByID((Guid)cmbThueSuat.EditValue).MucThueSuat;

                        if (_ThueSuat > 0)
                            _TongThuePhatSinh = _TongSoTien * _ThueSuat;
                    }
                }

                // The list-price and amount boxes always get fresh values, even when the grid is
                // empty.
                this.txtTongGiaBia.EditValue = (decimal)_Tong_ThanhTienChuaThue_GiaBia;
                this.txtTongSoTien.EditValue = (decimal)_TongSoTien;

                try
                {
                    // The quantity comes from the stock-issue lines, not the grid. For a table
                    // with no product lines, Compute yields DBNull, whose text is empty, so the
                    // conversion throws; the error is swallowed and _TongSoLuong keeps its
                    // previous value.
                    _TongSoLuong = Convert.ToDecimal(_ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Compute("SUM (Value1)", "VatTuHangHoa1ID IS NOT NULL").ToString().Trim());
                }
                catch (Exception ex)
                {
                }
                try
                {
                    // Line count counts lines with a product; CheckFullInfo relies on this box to
                    // reject an invoice with no items.
                    this.txtTongDauHang.EditValue = Convert.ToDecimal(_ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Compute("COUNT (Value1)", "VatTuHangHoa1ID IS NOT NULL").ToString().Trim());
                }
                catch (Exception ex)
                {
                }

                // The discount box is only overwritten when it differs from list price minus
                // amount by more than 50 after rounding. For example, list 1,000,000 and amount
                // 950,000 give 50,000: a typed 49,980 is kept (difference 20), but 0 is replaced.
                if (Math.Abs(Math.Round((decimal)this.txtTongChietKhau.EditValue, 0)
                    - Math.Round(_Tong_ThanhTienChuaThue_GiaBia - _TongSoTien, 0)) > 50)
                    this.txtTongChietKhau.EditValue = _Tong_ThanhTienChuaThue_GiaBia - _TongSoTien;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Validates the form, focusing the first offending control and throwing CustomException
        /// with InvalidInputInfo; it returns true when all checks pass. It reads txtTongDauHang, so
        /// FillTongCong must have run first.
        /// </summary>
        protected bool CheckFullInfo()
        {
            // A duplicate number is resolved here only in the number modes where the user types
            // the number, and never for the QUAMEVIA store.
            if (CheckExistedSoChungTuKhongKemSoMayInDB(this.txtSo.Text, _ChungTu.ChungTuID) == true
                && (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_KhongCoSoMay
                || Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay)
                && _Store.Ten.ToUpper().Contains("QUAMEVIA") == false)
            {
                // The resolver is given the typed number; any new number it settles on is read
                // from txtSo by Save afterwards.
                FrmEditRelativeChungTu_ResolveConflictSoChungTu(this.txtSo.Text, true, false);
            }

            // Gender may be empty or, ignoring case, Nam or Nữ; anything else is rejected.
            if (txtGioiTinhBN.Text.ToUpper() != "" && txtGioiTinhBN.Text.ToUpper() != "NAM" && txtGioiTinhBN.Text.ToUpper() != "NỮ")
            {
                txtGioiTinhBN.Focus();
                throw new CustomException("Giới tính chỉ được phép nhập Nam hoặc Nữ", ExceptionType.InvalidInputInfo);
            }

            if (this.txtSo.Text == "")
            {
                this.txtSo.Focus();
                throw new CustomException("Hãy nhập số", ExceptionType.InvalidInputInfo);
            }
            if (this.dateNgay.Text == "")
            {
                this.dateNgay.Focus();
                throw new CustomException("Hãy nhập ngày", ExceptionType.InvalidInputInfo);
            }
            if (!(this.cmbDoiTuong.EditValue is Guid)
                || (Guid)this.cmbDoiTuong.EditValue == System.Guid.Empty)
            {
                this.cmbDoiTuong.Focus();
                throw new CustomException("Hãy chọn khách hàng", ExceptionType.InvalidInputInfo);
            }
            if (!(this.cmbKho.EditValue is Guid)
                || (Guid)this.cmbKho.EditValue == System.Guid.Empty)
            {
                this.cmbKho.Focus();
                throw new CustomException("Hãy chọn kho xuất", ExceptionType.InvalidInputInfo);
            }
            if (!(this.cmbThueSuat.EditValue is Guid)
                || (Guid)this.cmbThueSuat.EditValue == System.Guid.Empty)
            {
                this.cmbThueSuat.Focus();
                throw new CustomException("Hãy chọn thuế suất", ExceptionType.InvalidInputInfo);
            }
            // A zero line count means no product has been added, so focus goes back to the product
            // box.
            if ((decimal)this.txtTongDauHang.EditValue == 0)
            {
                this.cmbMaHang.Focus();
                throw new CustomException("Hãy chọn thuốc cho hóa đơn", ExceptionType.InvalidInputInfo);
            }


            // Prescription (ETC) sales additionally require full patient and doctor details plus
            // the prescription date, checked in this order.
            if (chkIsETC.Checked)
            {
                if (CommonLib.ConvertToString(cmbHoTenBenhNhan.Text) == "")
                {
                    cmbHoTenBenhNhan.Focus();
                    throw new CustomException("Bạn đang chọn nhập thuốc cần kê đơn (ETC). Hãy nhập họ tên bệnh nhân", ExceptionType.InvalidInputInfo);
                }
                if (txtDiaChi_SDT.Text == "")
                {
                    txtDiaChi_SDT.Focus();
                    throw new CustomException("Bạn đang chọn nhập thuốc cần kê đơn (ETC). Hãy nhập họ địa chỉ - điện thoại của bệnh nhân", ExceptionType.InvalidInputInfo);
                }
                if (nmrTuoi.Text == "")
                {
                    nmrTuoi.Focus();
                    throw new CustomException("Bạn đang chọn nhập thuốc cần kê đơn (ETC). Hãy nhập tuổi bệnh nhân", ExceptionType.InvalidInputInfo);
                }

                // A patient under 72 months (under 6 years) must have a guardian. Convert.ToInt32
                // throws if the age text is not a whole number.
                if (Convert.ToInt32(nmrTuoi.Text) < 6 && txtNguoiGiamHo.Text == "")
                {
                    txtNguoiGiamHo.Focus();
                    throw new CustomException("Bạn đang chọn nhập thuốc cần kê đơn (ETC). Bệnh nhân dưới 72 tháng tuổi cần nhập thông tin người giám hộ", ExceptionType.InvalidInputInfo);
                }

                if (txtHoTenBacSy.Text == "")
                {
                    txtHoTenBacSy.Focus();
                    throw new CustomException("Bạn đang chọn nhập thuốc cần kê đơn (ETC). Hãy nhập họ tên bác sỹ", ExceptionType.InvalidInputInfo);
                }
                if (txtDiaChiDienThoaiBacSy.Text == "")
                {
                    txtDiaChiDienThoaiBacSy.Focus();
                    throw new CustomException("Bạn đang chọn nhập thuốc cần kê đơn (ETC). Hãy nhập họ địa chỉ - điện thoại của bác sỹ", ExceptionType.InvalidInputInfo);
                }
                if (txtChuanDoanBacSy.Text == "")
                {
                    txtChuanDoanBacSy.Focus();
                    throw new CustomException("Bạn đang chọn nhập thuốc cần kê đơn (ETC). Hãy nhập chuẩn đoán của bác sỹ", ExceptionType.InvalidInputInfo);
                }
                if (dateEditNgayKeDon.Text == "")
                {
                    dateEditNgayKeDon.Focus();
                    throw new CustomException("Bạn đang chọn nhập thuốc cần kê đơn (ETC). Hãy nhập ngày kê đơn", ExceptionType.InvalidInputInfo);
                }
            }
            return true;
        }

        /// <summary>
        /// Throws when the invoice would take any product below zero stock in the chosen warehouse,
        /// and returns true otherwise. Without a warehouse it always throws; with negative stock
        /// allowed by configuration it skips the stock query.
        /// </summary>
        protected bool CheckXuatHangAm()
        {
            if (!(this.cmbKho.EditValue is Guid)
                || (Guid)this.cmbKho.EditValue == System.Guid.Empty)
            {
                throw new CustomException("Phải chọn kho trước khi bán thuốc.");
            }

            if (Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
            {
                // One connection and command are shared by every stock lookup in the loop, and the
                // finally block closes the connection.
                SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
                try
                {
                    conn.Open();

                    SqlCommand cmd = conn.CreateCommand();

                    var _ctxk = _ChungTu.DanhSachChungTuPhuThuoc[0];

                    ThoiDiemKhoaSo _tdks = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(this.dateNgay.DateTime);
                    foreach (KhoanMucChungTu kmct in _ctxk.DanhSachKhoanMuc)
                    {
                        // Stock is taken one second before the invoice date, so stock movements
                        // stamped at that same moment are not counted. The lookup runs from the
                        // latest closing point for this warehouse and product.
                        TonKho _ton = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(cmd,
                            dateNgay.DateTime.AddSeconds(-1), (Guid)this.cmbKho.EditValue, kmct.VatTuHangHoa1ID);

                        // All lines of the same product are summed before comparing with stock.
                        decimal _tongXuat = 0;
                        foreach (KhoanMucChungTu kmct2 in _ctxk.DanhSachKhoanMuc)
                        {
                            if (kmct2.VatTuHangHoa1ID == kmct.VatTuHangHoa1ID)
                                _tongXuat += kmct2.Value1;
                        }

                        // Because lines are totaled per product, stock of 10 with lines of 6 and 5
                        // fails (11 > 10) even though each line alone fits. A product on several
                        // lines is checked once per line.
                        if (_ton.SoLuong < _tongXuat)
                        {
                            // The progress window is closed before throwing, so it is not left
                            // open behind the error message.
                            FrmProgressBar.FinishShowProgress();
                            throw new CustomException(string.Format("Không đủ thuốc {0} để xuất", DanhMucVatTuHangHoa.Instance.GetByID(kmct.VatTuHangHoa1ID).Ten),
                                ExceptionType.XuatHangAm);
                        }
                    }
                }
                catch (SqlException sqlex)
                {
                    FrmProgressBar.FinishShowProgress();
                    throw new CustomException(CustomException.GetSqlExceptionMessage(sqlex));
                }
                catch (Exception ex)
                {
                    FrmProgressBar.FinishShowProgress();
                    if (ex is CustomException) throw ex;
                    throw new Exception(ex.Message);
                }
                finally
                {
                    conn.Close();
                }
            }

            return true;
        }

        #region Event Handling

        /// <summary>
        /// The click handlers share one pattern: run the action and show and log any exception
        /// instead of letting it escape the event.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                this.Save();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// SaveAndPrint is defined elsewhere in the class.
        /// </summary>
        private void btnSaveAndPrint_Click(object sender, EventArgs e)
        {
            try
            {
                SaveAndPrint();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// The print button uses the Crystal Reports path rather than Print.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                this.PrintQuaCrystalReport();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Reset(true) is asked to clear the form for a new invoice.
        /// </summary>
        private void btnCreateNew_Click(object sender, EventArgs e)
        {
            try
            {
                this.Reset(true);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The number display format is reapplied after switching to edit mode.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                Edit();
                SetNumberDisplayFormat();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion
    }
}
