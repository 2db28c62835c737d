/*
 * Saves, checks and prints a retail sales invoice edited on this form, along with the stock-issue
 * voucher held as the invoice's first dependent document. Save first fills in the invoice numbers
 * and recomputes the totals through FillTongCong. It then validates through CheckFullInfo, copies
 * form values and derived amounts onto _ChungTu and the stock voucher, writes both, and records
 * member-card points. A duplicate-number error makes Save renumber and call itself again.
 * CheckXuatHangAm compares stock on hand with line quantities when negative stock is disallowed,
 * and the button handlers show any exception through the shared notifier.
 */
#region Using directives

using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using BanHang;
using BasicForms;
using CustomControls;
using GeneralLibs;
using Lists;
using Vouchers;
using ListForms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using KhuyenMai;
using System.Linq;

#endregion
namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_TheThanhVien_Hybrid_ChietKhau_VNPAY : FrmBase
    {
        /// <summary>
        /// Returns true once the invoice and its stock voucher are written. It returns false when
        /// saving is paused, when the customer has paid too little under a strict setting, or when
        /// an error has already been shown. SQL errors are rethrown as CustomException, and the
        /// progress bar is always closed.
        /// </summary>
        protected bool Save()
        {
            try
            {
                // Moving focus onto the button makes the control being edited lose focus, so its
                // validation runs before any form value is read below.
                this.btnSave.Focus();
                // A number without the "BL" prefix is replaced by one generated from the
                // retail-invoice document type's configuration.
                if (!this.txtSo.Text.StartsWith("BL")) this.txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe")).ID, true);
                // A blank payment bill number gets a default number prefixed "BLV" and built from
                // the current date and time; it is stored later in Text1.
                if (this.txtBillNumberVNPAY.Text.Trim() == "") this.txtBillNumberVNPAY.Text = CommonLib.GetSoChungTuMacDinhByYearMonthDayHourMinuteSecond(((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe")).ID, "BLV", "ChungTu", "So");

                // While _AllowSave is false, this call only re-arms the flag, moves focus to the
                // item picker and returns false, so the next Save call goes ahead.
                if (!_AllowSave)
                {
                    _AllowSave = true;
                    this.cmbMaHang.Focus();
                    return false;
                }
                // Totals must be refreshed before the paid-amount check and before the totals are
                // copied onto the document below.
                FillTongCong();
                // The shortfall check applies only when the configuration forbids saving an
                // underpaid invoice; in that case focus returns to the amount-paid box.
                if (Config.DuocLuuHDBLKhiKhahDuaThieuTien == DuocLuuHDBLKhiKhahDuaThieuTienHayKhong.KhongDuocPhep && !CheckTienThuaThieu())
                {
                    MessageBox.Show("Tiền khách đưa chưa đủ.\nCần thu thêm tiền.");
                    this.txtSoTienKhachDua.SelectAll();
                    this.txtSoTienKhachDua.Focus();
                    return false;
                }
                try
                {
                    // The codes of both business parties are copied before validation, so they are
                    // set on the document even if CheckFullInfo throws.
                    DoiTuongNghiepVu doituongnghiepvu1 = DanhMucDoiTuongNghiepVu.Instance.GetByID(CommonLib.ConvertToGuid(this.cmbDoiTuong.EditValue));
                    DoiTuongNghiepVu doituongnghiepvu2 = DanhMucDoiTuongNghiepVu.Instance.GetByID(this._ChungTu.DoiTuongNghiepVu2ID);
                    if (doituongnghiepvu1 != null && doituongnghiepvu1.Ma != null) this._ChungTu.MaDoiTuongNghiepVu1 = doituongnghiepvu1.Ma;
                    if (doituongnghiepvu2 != null && doituongnghiepvu2.Ma != null) this._ChungTu.MaDoiTuongNghiepVu2 = doituongnghiepvu2.Ma;
                    // CheckFullInfo throws a CustomException rather than returning false; the
                    // catch below shows it and Save returns false.
                    if (!CheckFullInfo()) return false;
                    this._ChungTu.So = this.txtSo.Text;
                    // When the number begins with a machine number, SoKhongKemSoMay keeps the
                    // number without that part; otherwise it is the full number.
                    if (CommonLib.StartWithSoMay(this.txtSo.Text))
                        _ChungTu.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(this.txtSo.Text);
                    else
                        _ChungTu.SoKhongKemSoMay = this.txtSo.Text;
                    this._ChungTu.Ngay = new NullableDate(this.dateNgay.DateTime);
                    this._ChungTu.DoiTuongNghiepVu1ID = (Guid)this.cmbDoiTuong.EditValue;
                    this._ChungTu.TenNguoiThucHien = DanhMucDoiTuongNghiepVu.Instance.GetByID(this._ChungTu.DoiTuongNghiepVu1ID).Ten;
                    // Debit, VAT and revenue accounts come from the default-account configuration,
                    // looked up by their property keys.
                    this._ChungTu.TaiKhoan1ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_NoTienThuVe");
                    this._ChungTu.TaiKhoan2ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("VatDauRa");
                    this._ChungTu.TaiKhoan4ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_CoDoanhThu");
                    this._ChungTu.ThueSuat1ID = (Guid)this.cmbThueSuat.EditValue;
                    // The accounting currency is used, so the exchange rate is fixed at 1.
                    this._ChungTu.TienTeID = ((DoiTuong)DanhMucTienTe.Instance.GetTienHoachToan()).ID;
                    this._ChungTu.TyGiaThucTe = 1;
                    this._ChungTu.Kho1ID = (Guid)this.cmbKho.EditValue;
                    this._ChungTu.TrueFalse1 = this.chkThanhToanQuaThe.Checked;
                    this._ChungTu.DienGiai = this.txtDienGiai.Text.Trim();
                    this._ChungTu.Text1 = this.txtBillNumberVNPAY.Text.Trim();

                    // The foreign-currency and converted amounts are the same, both equal to the
                    // invoice total.
                    this._ChungTu.SoTienNT = this._ChungTu.SoTienQD = (decimal)this.txtTongSoTien.EditValue;
                    this._ChungTu.Value2 = CommonLib.ConvertToDecimal(this.txtSoTienKhachDua.EditValue);
                    // Value3 is the change. For example, paid 200000 against a total of 185000
                    // gives 15000; underpayment gives a negative value.
                    this._ChungTu.Value3 = this._ChungTu.Value2 - this._ChungTu.SoTienNT;
                    decimal thueSuat = DanhMucThueSuat.Instance.GetByID(this._ChungTu.ThueSuat1ID).MucThueSuat;
                    // Splits the tax-inclusive total. With a total of 110000 and a rate of 0.1,
                    // Value6 = 110000 / 1.1 = 100000 before tax.
                    this._ChungTu.Value6 = this._ChungTu.SoTienQD / (thueSuat + 1);
                    // With the same numbers, the tax is 110000 × 0.1 / 1.1 = 10000, so Value6 +
                    // Value5 equals the total.
                    this._ChungTu.Value5 = (this._ChungTu.SoTienQD * thueSuat) / (thueSuat + 1);

                    this._ChungTu.Value13 = (decimal)this.txtTongGiaBia.EditValue;
                    this._ChungTu.Value11 = (decimal)this.txtTongSoLuong.EditValue;
                    this._ChungTu.Value8 = (decimal)this.txtTongChietKhau.EditValue;

                    // The label shows either "Mã thẻ: " followed by the card code, or a not-found
                    // message. Only the first case sets a card code.
                    if (lblMaThe.Text.Trim() != "" && lblMaThe.Text.Trim() != "Không tìm thấy thẻ thành viên nào có thông tin như trên")
                    {
                        string maThe = lblMaThe.Text.Trim().Replace("Mã thẻ: ", "");
                        _ChungTu.MaTheThanhVien = maThe;
                        var tv = DanhMucThanhVien.Instance.GetByMaThe(maThe);
                        if (tv != null)
                        {
                            var hangthe = DanhMucHangThe.Instance.GetByID(tv.HangTheID);
                            if (hangthe != null)
                                _ChungTu.SoTienThuong = _ChungTu.SoTienNT * (hangthe.PhanTramCK / 100);
                        }
                    }

                    this._ChungTu.GhiSo = true;
                    // The first dependent document is the stock-issue voucher. It is renumbered on
                    // every save from the warehouse code plus "/XL/", and is not posted to
                    // accounts itself (DinhKhoan false).
                    ChungTu _chungtuXuatKho = this._ChungTu.DanhSachChungTuPhuThuoc[0];
                    Kho khongoc = DanhMucKho.Instance.GetByID(CommonLib.ConvertToGuid(this.cmbKho.EditValue));
                    _chungtuXuatKho.So = GenerateSoChungTuFromConfigInCauHinhKhac(((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho")).ID, khongoc.Ma + "/XL/", 7, true);
                    _chungtuXuatKho.LoaiChungTuID = ((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho")).ID;
                    _chungtuXuatKho.DinhKhoan = false;
                    FrmProgressBar.StartShowProgress(); FrmProgressBar.Status = "Đang tính giá vốn hàng xuất kho";
                    try
                    {
                        // Runs only for stores whose name contains either of two markers. Each
                        // line's Value4 becomes Value6 with the item's inbound tax removed; for
                        // example, 55000 with a 0.1 rate gives 50000.
                        foreach (KhoanMucChungTu kmct in _chungtuXuatKho.DanhSachKhoanMuc)
                        {
                            if (Lists.DanhMucStore.CurrentStore().Ten.ToUpper().Contains("VELRIDEX")
                                || Lists.DanhMucStore.CurrentStore().Ten.ToUpper().Contains("MINH"))
                            {
                                var thNhapKho = 0m;
                                thNhapKho = Lists.VatTuHangHoa.CalculateThueNhapKhoByHangHoa(kmct.VatTuHangHoa1ID, (Guid)this.cmbKho.EditValue);
                                kmct.Value4 = kmct.Value6 / (thNhapKho + 1);
                            }
                        }
                    }
                    catch (SqlException ex) { throw new CustomException(CustomException.GetSqlExceptionMessage(ex)); }
                    catch (Exception ex) { if (ex is CustomException) throw ex; else throw new Exception(ex.Message); }
                    FrmProgressBar.FinishShowProgress();
                    // The voucher takes the invoice's party codes, date, currency and warehouse,
                    // and refers back to the invoice through SoChungTuGoc.
                    if (doituongnghiepvu1 != null && doituongnghiepvu1.Ma != null) _chungtuXuatKho.MaDoiTuongNghiepVu1 = doituongnghiepvu1.Ma;
                    if (doituongnghiepvu2 != null && doituongnghiepvu2.Ma != null) _chungtuXuatKho.MaDoiTuongNghiepVu2 = doituongnghiepvu2.Ma;
                    _chungtuXuatKho.Ngay = this._ChungTu.Ngay;
                    _chungtuXuatKho.SoChungTuGoc = this.txtSo.Text;
                    _chungtuXuatKho.DoiTuongNghiepVu1ID = (Guid)this.cmbDoiTuong.EditValue;
                    _chungtuXuatKho.TenNguoiThucHien = this.cmbDoiTuong.Text;
                    _chungtuXuatKho.DienGiai = "Xuất kho bán lẻ";
                    _chungtuXuatKho.TaiKhoan1ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_NoGiaVon");
                    _chungtuXuatKho.TaiKhoan2ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_CoXuatKho");
                    _chungtuXuatKho.TienTeID = this._ChungTu.TienTeID;
                    _chungtuXuatKho.TyGiaThucTe = this._ChungTu.TyGiaThucTe;
                    _chungtuXuatKho.TrueFalse1 = this.chkThanhToanQuaThe.Checked;
                    _chungtuXuatKho.Kho1ID = (Guid)this.cmbKho.EditValue;
                    // The issue type is the record flagged as built in.
                    _chungtuXuatKho.DangXuatID = ((DoiTuong)DanhMucDangXuat.Instance.GetByProperty("IsBuildInRecord", true)).ID;
                    if (CommonLib.StartWithSoMay(_chungtuXuatKho.So))
                        _chungtuXuatKho.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(_chungtuXuatKho.So);
                    else
                        _chungtuXuatKho.SoKhongKemSoMay = _chungtuXuatKho.So;
                    // The voucher amount is rebuilt from zero as the sum of the lines' Value3.
                    // Cells that do not hold a decimal, such as DBNull, are skipped.
                    _chungtuXuatKho.SoTienNT = 0;
                    foreach (KhoanMucChungTu kmct in _chungtuXuatKho.DanhSachKhoanMuc)
                    {
                        if (kmct.DataRow["Value3"] is decimal)
                            _chungtuXuatKho.SoTienNT += kmct.Value3;
                    }
                    _chungtuXuatKho.SoTienQD = _chungtuXuatKho.SoTienNT;

                    // The store is looked up by Config.StoreID here, while the checks above use
                    // CurrentStore().
                    var store = (DanhMucStore.Instance.GetByStoreID(Config.StoreID));
                    // For stores whose names contain "VALRAREL", the voucher also carries the
                    // invoice's tax rate, tax, totals and description, which replaces "Xuất kho
                    // bán lẻ".
                    if (store.Ten.ToUpper().Contains("VALRAREL"))
                    {
                        _chungtuXuatKho.ThueSuat1ID = _ChungTu.ThueSuat1ID;
                        _chungtuXuatKho.Value5 = _ChungTu.Value5;
                        _chungtuXuatKho.Value1 = _ChungTu.Value1;
                        _chungtuXuatKho.Value13 = _ChungTu.Value13;
                        _chungtuXuatKho.DienGiai = _ChungTu.DienGiai;
                    }

                    // Aligns each voucher line's order number with the grid row showing the same
                    // product. If a product appears on several rows, the last row's index is kept.
                    // Any error here is ignored and saving continues.
                    try
                    {
                        for (int i = 0; i < this.customGridKhoanMuc.gridViewKhoanMuc.DataRowCount; i++)
                        {
                            var row = (DataRow)this.customGridKhoanMuc.gridViewKhoanMuc.GetDataRow(i);
                            foreach (KhoanMucChungTu kmct in _chungtuXuatKho.DanhSachKhoanMuc)
                            {
                                if (kmct.VatTuHangHoa1ID == (Guid)row["VatTuHangHoa1ID"] && kmct.ThuTuKhoanMucTrongChungTu != i)
                                    kmct.ThuTuKhoanMucTrongChungTu = i;
                            }
                        }
                    }
                    catch (Exception ex) { }

                    //insert to SQL==========================================
                    FrmProgressBar.StartShowProgress("Đang lưu");
                    // A new invoice is inserted and posted, then a points record is added when a
                    // member card is chosen. A points failure is swallowed, so the invoice stays
                    // saved.
                    if (_EditState == EditState.CreatingNew)
                    {
                        this._ChungTu.InsertAndGhiSo();
                        try
                        {
                            var tvIDChoInsert = CommonLib.ConvertToGuid(this.cmbTheThanhVien.EditValue);
                            if (this.cmbTheThanhVien.Text.Trim() != "")
                                TheoDoiDiemLib.InsertToDB(tvIDChoInsert, _ChungTu.ChungTuID, _ChungTu.So, _ChungTu.SoTienNT, _PhanTramCK, 0, 0);
                        }
                        catch (Exception ex) { }
                    }
                    else if (_EditState == EditState.Modifying)
                    {
                        // An existing invoice is updated and posted. If it has no points record,
                        // one is inserted as for a new invoice. If it has one, clearing the card
                        // deletes the record, and otherwise the record is updated with the current
                        // amount and date.
                        this._ChungTu.UpdateAndGhiSo();
                        if (!TheoDoiDiemLib.CheckExistChungTuInDB(_ChungTu.ChungTuID))
                        {
                            try
                            {
                                var tvIDChoInsert = CommonLib.ConvertToGuid(this.cmbTheThanhVien.EditValue);
                                if (this.cmbTheThanhVien.Text.Trim() != "")
                                    TheoDoiDiemLib.InsertToDB(tvIDChoInsert, _ChungTu.ChungTuID, _ChungTu.So, _ChungTu.SoTienNT, _PhanTramCK, 0, 0);
                            }
                            catch (Exception ex) { }
                        }
                        else
                        {
                            if (CommonLib.ConvertToGuid(this.cmbTheThanhVien.EditValue) == Guid.Empty)
                            {
                                TheoDoiDiemLib.DeleteToDBByChungTuID(_ChungTu.ChungTuID);
                            }
                            else
                            {
                                TheoDoiDiemLib.UpdateToDBByChungTuID(CommonLib.ConvertToGuid(this.cmbTheThanhVien.EditValue), _ChungTu.ChungTuID, _ChungTu.So, _ChungTu.SoTienNT, _PhanTramCK,0,0, _ChungTu.Ngay.Date);
                            }
                        }
                    }
                    // From here on the form is in editing mode, so saving again updates rather
                    // than inserts.
                    SetEditState(EditState.Modifying);
                    return true;
                }
                catch (Exception ex)
                {
                    // A GIATRIDATO_LOI error is treated as a clash on a document number. If the
                    // message names the invoice number, a fresh time-based "BL" number is made. If
                    // it names the stock-issue number, that number is bumped by one. Save then
                    // runs again recursively, and this call returns the retry's result. A message
                    // naming neither number is reported.
                    if (ex is CustomException && (ex as CustomException).ExceptionType == ExceptionType.SoChungTuDaCo)
                    {
                        // The stock voucher is fetched again because the one declared in the try
                        // block is out of scope here.
                        ChungTu _chungtuXuatKho = this._ChungTu.DanhSachChungTuPhuThuoc[0];

                        string tiensoc = CommonLib.TaoTienToSoPhieuTheoChuan("BL");
                        // If the invoice number is named, a new "BL" number built from the current
                        // date and time replaces it.
                        if (ex.Message.Contains(this.txtSo.Text))
                            this.txtSo.Text = CommonLib.GetSoChungTuMacDinhByYearMonthDayHourMinuteSecond(((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe")).ID, "BL", "ChungTu", "So");
                        else if (ex.Message.Contains(_chungtuXuatKho.So))
                        {
                            if (this._ChungTu.DanhSachChungTuPhuThuoc.Count >= 1)
                            {
                                // If the voucher number is named, it is incremented by one, for
                                // example by the next number in its sequence.
                                _chungtuXuatKho.So = CommonLib.TangSoChungTuTuDong(_chungtuXuatKho.So, 1);
                            }
                        }
                        else
                        {
                            FrmExceptionNotifier.ShowAndLog(ex);
                            return false;
                        }
                        // The whole save runs again with the new number, repeating every step
                        // above, including the stock-cost step.
                        return Save();
                    }
                    else
                        FrmExceptionNotifier.ShowAndLog(ex);
                    return false;
                }
            }
            catch (SqlException ex) { throw new CustomException(CustomException.GetSqlExceptionMessage(ex)); }
            catch (Exception ex) { if (ex is CustomException) throw ex; else throw new Exception(ex.Message); }
            finally { FrmProgressBar.FinishShowProgress(); }
        }
        /// <summary>
        /// Prints the invoice on the receipt layout, but only once it has been saved, that is, when
        /// it has a non-empty ID.
        /// </summary>
        protected void PrintQuaCrystalReport()
        {
            try
            {
                if (this._ChungTu != null && this._ChungTu.ChungTuID != Guid.Empty)
                {
                    _ChungTu.PrintHĐBLQuaCrystalReport();
                }
            }
            catch (SqlException ex) { throw new CustomException(CustomException.GetSqlExceptionMessage(ex)); }
            catch (Exception ex) { if (ex is CustomException) throw ex; else throw new Exception(ex.Message); }
        }
        /// <summary>
        /// Same as PrintQuaCrystalReport, but uses the A4 layout.
        /// </summary>
        protected void PrintQuaCrystalReportA4()
        {
            try
            {
                if (this._ChungTu != null && this._ChungTu.ChungTuID != Guid.Empty)
                {
                    _ChungTu.PrintHĐBLQuaCrystalReportA4();
                }
            }
            catch (SqlException ex) { throw new CustomException(CustomException.GetSqlExceptionMessage(ex)); }
            catch (Exception ex) { if (ex is CustomException) throw ex; else throw new Exception(ex.Message); }
        }

        /// <summary>
        /// Prints the invoice through the document's own print routine, again only after it has
        /// been saved.
        /// </summary>
        protected void Print()
        {
            try
            {
                int numberTimesPrint = 0;
                numberTimesPrint = (int)_ChungTu.SoTienNT / 200000;
                if (this._ChungTu != null && this._ChungTu.ChungTuID != Guid.Empty)
                {
                    _ChungTu.PrintChungTu();
                }
            }
            catch (SqlException ex) { throw new CustomException(CustomException.GetSqlExceptionMessage(ex)); }
            catch (Exception ex) { if (ex is CustomException) throw ex; else throw new Exception(ex.Message); }
        }
        /// <summary>
        /// Unlike the other print methods, this one has no saved-ID guard; the flag is passed
        /// straight to the document's foreign-language print.
        /// </summary>
        protected void PrintForeignLanguage(bool isQuaReport)
        {
            try
            {
                _ChungTu.PrintHĐBL_ForeignLanguge(isQuaReport);
            }
            catch (SqlException ex) { throw new CustomException(CustomException.GetSqlExceptionMessage(ex)); }
            catch (Exception ex) { if (ex is CustomException) throw ex; else throw new Exception(ex.Message); }
        }
        /// <summary>
        /// Recomputes the form's totals from the grid rows. Nothing happens while
        /// _PreventFillTongCong is set. Errors are shown and logged rather than thrown, so Save
        /// goes on with whatever totals the boxes already hold.
        /// </summary>
        private void FillTongCong()
        {
            try
            {
                if (_PreventFillTongCong) return;
                decimal tongTienTruocThue = 0, thueSuat = 0, tongTienThue = 0,
                    tongTienChuaThue = 0, tongTienBan = 0, tongTienHangKM = 0;

                if (this._GridDataSouce != null && this._GridDataSouce.Rows.Count > 0)
                {
                    try
                    {
                        // The sale total is the sum of quantity × Value6. For example, 2 × 50000 +
                        // 1 × 30000 = 130000. Field<decimal> throws on a null cell, which makes
                        // the code fall back to summing Value7.
                        tongTienBan = _GridDataSouce.AsEnumerable().Sum(r => r.Field<decimal>("Value1") * r.Field<decimal>("Value6"));
                    }
                    catch(Exception ex)
                    {
                        tongTienBan = Convert.ToDecimal(this._GridDataSouce.Compute("SUM(Value7)", "Value7 IS NOT NULL"));
                    }

                    try
                    {
                        // The list-price total is the sum of quantity × Value12, with a fallback
                        // to the Value13 column. For example, 2 × 60000 + 1 × 30000 = 150000.
                        tongTienChuaThue = _GridDataSouce.AsEnumerable().Sum(r => r.Field<decimal>("Value1") * r.Field<decimal>("Value12"));
                    }
                    catch(Exception ex)
                    {
                        tongTienChuaThue = Convert.ToDecimal(this._GridDataSouce.Compute("SUM(Value13)", "Value13 IS NOT NULL"));
                    }

                    tongTienHangKM = Convert.ToDecimal(this._GridDataSouce.Compute("SUM(Value5)", "Value5 IS NOT NULL"));

                    tongTienThue = Convert.ToDecimal(this._GridDataSouce.Compute("SUM(Value5)", "Value5 IS NOT NULL"));
                }
                // With the tax-rate box disabled, tax is taken from the summed Value5. Otherwise a
                // chosen positive rate gives the sale total × the rate.
                if (!cmbThueSuat.Enabled)
                {
                    tongTienThue = tongTienHangKM;
                }
                else
                {
                    if (cmbThueSuat.EditValue is Guid && (Guid)cmbThueSuat.EditValue != Guid.Empty)
                    {
                        thueSuat = DanhMucThueSuat.Instance.GetByID((Guid)cmbThueSuat.EditValue).MucThueSuat;
                        if (thueSuat > 0) tongTienThue = tongTienBan * (thueSuat);
                    }
                }

                this.txtTongGiaBia.EditValue = tongTienChuaThue;
                this.txtTongSoTien.EditValue = tongTienBan;
                // The total quantity is read from the stock voucher's line table, counting only
                // lines that have a product.
                this.txtTongSoLuong.EditValue = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Compute("SUM (Value1)",
                    "VatTuHangHoa1ID IS NOT NULL");
                // The discount is list-price total minus sale total, 150000 − 130000 = 20000 in
                // the example. It is overwritten only when it differs after rounding to whole
                // units, so a typed value within rounding is kept.
                if (Math.Round((decimal)this.txtTongChietKhau.EditValue, 0) != Math.Round(tongTienChuaThue - tongTienBan, 0))
                    this.txtTongChietKhau.EditValue = tongTienChuaThue - tongTienBan;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Validates the form in a fixed order and throws a GeneralUserError CustomException, with
        /// focus moved to the offending control, at the first failure. It returns true only when
        /// every check passes.
        /// </summary>
        protected bool CheckFullInfo()
        {
            decimal tongTienCK = 0;
            decimal tongTienHang = 0;

            // Empty or null totals count as zero, so a missing discount never fails the check
            // below.
            if (this.txtTongChietKhau.EditValue != null && this.txtTongChietKhau.EditValue.ToString().Trim() != "")
                tongTienCK = Convert.ToDecimal(this.txtTongChietKhau.EditValue.ToString().Trim());
            if (this.txtTongGiaBia.EditValue != null && this.txtTongGiaBia.EditValue.ToString().Trim() != "")
                tongTienHang = Convert.ToDecimal(this.txtTongGiaBia.EditValue.ToString().Trim());

            if (tongTienCK > tongTienHang)
            {
                this.txtTongChietKhau.Focus();
                throw new CustomException("Tiền Chiết khấu không được nhiều hơn Tổng tiền giá bán lẻ", ExceptionType.GeneralUserError);
            }

            if (this.txtSo.Text == "")
            {
                this.txtSo.Focus();
                throw new CustomException("Hãy nhập số", ExceptionType.GeneralUserError);
            }
            if (this.dateNgay.Text == "")
            {
                this.dateNgay.Focus();
                throw new CustomException("Hãy nhập ngày", ExceptionType.GeneralUserError);
            }
            if (!(this.cmbDoiTuong.EditValue is Guid) || (Guid)this.cmbDoiTuong.EditValue == Guid.Empty)
            {
                this.cmbDoiTuong.Focus();
                throw new CustomException("Hãy chọn khách hàng", ExceptionType.GeneralUserError);
            }
            if (!(this.cmbKho.EditValue is Guid) || (Guid)this.cmbKho.EditValue == Guid.Empty)
            {
                this.cmbKho.Focus();
                throw new CustomException("Hãy chọn kho xuất hàng", ExceptionType.GeneralUserError);
            }
            // When the tax-rate box is disabled, no choice is required; the rate whose code is
            // "V00" is assigned instead.
            if (cmbThueSuat.Enabled)
            {
                if (this.cmbThueSuat.EditValue == null || (Guid)this.cmbThueSuat.EditValue == Guid.Empty)
                {
                    this.cmbThueSuat.Focus();
                    throw new CustomException("Hãy chọn thuế suất", ExceptionType.GeneralUserError);
                }
            }
            else
                this.cmbThueSuat.EditValue = ((DoiTuong)DanhMucThueSuat.Instance.GetByProperty("Ma", "V00")).ID;

            // Fails when the stock voucher has no lines or the total quantity is zero.
            if (_ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.Count == 0 || (decimal)this.txtTongSoLuong.EditValue == 0)
            {
                this.cmbMaHang.Focus();
                throw new CustomException("Hãy chọn mặt hàng cho hóa đơn", ExceptionType.GeneralUserError);
            }

            return true;
        }


        /// <summary>
        /// Throws when no warehouse is chosen, even if negative stock is allowed.
        /// </summary>
        protected bool CheckXuatHangAm()
        {
            if (!(this.cmbKho.EditValue is Guid) || (Guid)this.cmbKho.EditValue == Guid.Empty)
            {
                throw new CustomException("Phải chọn kho trước khi bán hàng.");
            }
            // The stock check runs only when negative stock is not allowed. Any other setting returns
            // true without querying.
            if (Config.DuocPhepXuatHangAm != DuocPhepXuatHangAmHayKhong.KhongDuocPhep) return true;

            // One connection and one command serve the stock queries for every line. The
            // connection is closed in the finally block.
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);

            try
            {
                conn.Open();
                SqlCommand cmdCheck = conn.CreateCommand();

                ChungTu _chungtuXuatKho = this._ChungTu.DanhSachChungTuPhuThuoc[0];

                // The result of this lookup is not passed to the stock query below.
                ThoiDiemKhoaSo tdks = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(dateNgay.DateTime);

                foreach (KhoanMucChungTu kmct in _chungtuXuatKho.DanhSachKhoanMuc)
                {
                    // Stock is computed from the latest closing point up to one second before the
                    // invoice date and time, per warehouse and product. A line whose quantity
                    // exceeds it throws an XuatHangAm error that names the product.
                    TonKho tonKho = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(cmdCheck, dateNgay.DateTime.AddSeconds(-1),
                        (Guid)this.cmbKho.EditValue, kmct.VatTuHangHoa1ID);

                    if (tonKho.SoLuong < kmct.Value1)
                        throw new CustomException(string.Format("Không đủ hàng {0} để xuất", DanhMucVatTuHangHoa.Instance.GetByID(kmct.VatTuHangHoa1ID).Ten), ExceptionType.XuatHangAm);
                }
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex; else throw new Exception(ex.Message);
            }
            finally
            {
                conn.Close();
            }
            return true;
        }

        #region ButtonEvents

        /// <summary>
        /// The result of Save is ignored here; only exceptions are reported.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                Save();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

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
        /// Printing uses the stored document only, so unsaved changes on the form are not printed.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Stores whose names contain "VELRIDEX" print on the A4 layout. All other stores
                // print the receipt layout.
                if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("VELRIDEX"))
                    PrintQuaCrystalReportA4();
                else
                    PrintQuaCrystalReport();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnSavePrintForeign_Click(object sender, EventArgs e)
        {
            try
            {
                SaveAndPrintForeignLanguage();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnCreateNew_Click(object sender, EventArgs e)
        {
            try
            {
                Reset();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Closes the form without saving.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                Edit();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion ButtonEvents
    }
}
