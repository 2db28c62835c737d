// Lưu, in, tổng cộng, kiểm tra và xử lý dòng của bản màn hình khai thuế VAT.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BasicForms;
using CustomControls;
using CustomSecurity;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using GeneralLibs;
using Lists;
using Oracle.DataAccess.Client;
using System.Data.SqlClient;
using System.Data;
using Vouchers;
using KhuyenMai;
using ListForms;
using System.Data.OleDb;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraBars;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe1366x768_KhaiThueVAT
    {
        /// <summary>
        /// Fills _ChungTu and its first dependent voucher from the form, then inserts or updates
        /// with posting, depending on _EditState. It returns true only after the edit state becomes
        /// Saved. It returns false in these cases: _AllowSave was cleared, the customer underpaid
        /// while the config forbids it, CheckFullInfo refused, or an exception was shown. For a
        /// duplicate-number CustomException it raises the clashing number and calls itself again.
        /// That retry's result is not passed back, so this call still returns false.
        /// </summary>
        protected bool Save()
        {
            try
            {
                // Moves focus off the editor in use before any field value is read.
                btnSave.Focus();
                // _AllowSave works as a one-shot veto. When it is false, this attempt is dropped
                // and the flag is reset to true so the next attempt goes ahead. Focus returns to
                // the item-code box.
                if(!_AllowSave)
                {
                    _AllowSave = true;
                    cmbMaHang.Focus();
                    return false;
                }
                // Totals are brought up to date so the payment check compares against the current
                // txtTongSoTien. They are computed again after validation below.
                FillTongCong();
                // This check applies only when the config forbids saving with an underpayment. If
                // CheckTienThuaThieu returns false, the save stops and the tendered amount is
                // selected for re-entry.
                if (Config.DuocLuuHDBLKhiKhahDuaThieuTien == DuocLuuHDBLKhiKhahDuaThieuTienHayKhong.KhongDuocPhep && CheckTienThuaThieu() == false)
                {
                    MessageBox.Show("Tiền khách đưa chưa đủ.\nCần thu thêm tiền.");
                    txtSoTienKhachDua.SelectAll();
                    txtSoTienKhachDua.Focus();
                    return false;
                }

                // A whitespace-only company name is stored as an empty string, so Text1 below
                // never keeps blanks.
                if (CommonLib.ConvertToString(txtCty.EditValue).Trim() ==  "")
                {
                    txtCty.EditValue = "";
                }
                // pxk is the first dependent voucher, which is filled below as the stock-issue
                // voucher of this sale.
                ChungTu pxk;
                try
                {
                    // CheckFullInfo throws CustomException for missing required fields; the catch
                    // below shows it. It returns false for problems it has already reported in a
                    // message box.
                    if (!CheckFullInfo())
                        return false;

                    FillTongCong();


                    _ChungTu.So = txtSo.Text;
                    // When the number starts with a machine prefix, SoKhongKemSoMay gets the
                    // number with that prefix cut off. Otherwise both fields hold the same text.
                    if (CommonLib.StartWithSoMay(txtSo.Text))
                        _ChungTu.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(txtSo.Text);
                    else
                        _ChungTu.SoKhongKemSoMay = txtSo.Text;

                    _ChungTu.Ngay = new NullableDate( dateNgay.DateTime);

                    // These Guid casts rely on CheckFullInfo having confirmed that cmbDoiTuong and
                    // cmbKho hold non-empty Guids.
                    _ChungTu.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;
                    _ChungTu.TenNguoiThucHien = DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID).Ten;

                    // Three accounts come from the default-account configuration by property key.
                    // The Guid cast throws if a key yields no Guid, and the catch below then shows
                    // the error.
                    _ChungTu.TaiKhoan1ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_NoTienThuVe");
                    _ChungTu.TaiKhoan2ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("VatDauRa");
                    _ChungTu.TaiKhoan4ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_CoDoanhThu");

                    _ChungTu.TienTeID = ((DoiTuong)DanhMucTienTe.Instance.GetTienHoachToan()).ID;
                    _ChungTu.TyGiaThucTe = 1;
                    _ChungTu.Kho1ID = (Guid)cmbKho.EditValue;

                    _ChungTu.HoTenBenhNhan = cmbTenKH.Text.Trim();

                    _ChungTu.DiaChi_DienThoaiBenhNhan = txtSDT.Text.Trim();

                    // Both amount fields take the payable total. The currency is the accounting
                    // currency at a fixed rate of 1.
                    _ChungTu.SoTienNT = _ChungTu.SoTienQD = (decimal)txtTongSoTien.EditValue;
        
                    // Value2 takes the tendered amount only when it is a decimal. Value3 is
                    // tendered minus total. Value4 is set only when that difference is zero or
                    // negative. Example: total 120000 and tendered 100000 give Value3 = Value4 =
                    // -20000. With 150000 tendered, Value3 is 50000 and Value4 keeps its previous
                    // value.
                    if(txtSoTienKhachDua.EditValue is decimal) _ChungTu.Value2 = (decimal)txtSoTienKhachDua.EditValue;
                    _ChungTu.Value3 = _ChungTu.Value2 - _ChungTu.SoTienNT;
                    if (_ChungTu.Value2 - _ChungTu.SoTienNT <= 0) _ChungTu.Value4 = _ChungTu.Value2 - _ChungTu.SoTienNT;
                    // With tygia fixed at 0, the split reduces to Value6 = SoTienNT / 1 (the full
                    // amount) and Value5 = 0.
                    decimal tygia = 0;
                    _ChungTu.Value6 = (_ChungTu.SoTienNT) / (tygia + 1);
                    _ChungTu.Value5 = (_ChungTu.SoTienNT * tygia) / (tygia + 1);

                    // These are direct decimal casts; FillTongCong fills txtTongGiaBia and
                    // txtTongDauHang with decimals before this point.
                    _ChungTu.Value13 = (decimal)txtTongGiaBia.EditValue;
                    _ChungTu.Value8 = (decimal)txtTongChietKhau.EditValue;
                    _ChungTu.Value1 = _TongSoLuong;
                    _ChungTu.Value11 = (decimal)txtTongDauHang.EditValue;

                    // Six invoice fields are joined with " |;| " in a fixed order: address,
                    // account number, bank, email, invoice symbol, payment method. Each uses
                    // EditValue.ToString(), so a null in any of them throws and the catch below
                    // reports it.
                    _ChungTu.ThongTinHoaDon = txtDiaChi.EditValue.ToString() + " |;| " + txtSTK.EditValue.ToString() + " |;| " + txtNganHang.EditValue.ToString() + " |;| " + txtEmail.EditValue.ToString() + " |;| " + cmbKyHieuHoaDonInvoice.EditValue.ToString() + " |;| " + cmbPTTT.EditValue.ToString();

                    _ChungTu.Text1 = txtCty.EditValue.ToString();
                    _ChungTu.Text2 = txtMST.EditValue.ToString();

                    _ChungTu.TrueFalse1 = chkGiamDoanhThuTheoNQ.Checked;
                    _ChungTu.SoTienTruTichLuy = CommonLib.ConvertToDecimal(txtTienGiam.EditValue);

                    // This runs only when the current store's upper-case name contains a fixed
                    // marker. The first two characters of a machine-prefixed number select a
                    // computer record, and its name goes into NguoiGiamHoBenhNhan. Any error here
                    // is swallowed, so it never blocks the save.
                    if (DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN"))
                    {
                        try
                        {
                            string orderSale = "";

                            if (CommonLib.StartWithSoMay(_ChungTu.So))
                            {
                                orderSale = txtSo.Text.Substring(0, 2);
                            }

                            MayTinh mt = DanhMucMayTinh.Instance.GetByOrderNumber(orderSale);
                            if (mt != null) _ChungTu.NguoiGiamHoBenhNhan = mt.Ten;

                        }
                        catch (Exception ex1) { }
                    }

                    _ChungTu.IsETC = chkIsETC.Checked;

                    // Marks the invoice to be posted by the InsertAndGhiSo or UpdateAndGhiSo call
                    // below.
                    _ChungTu.GhiSo = true;

                    #region Sinh phiếu xuất kho cho hoá đơn bán lẻ
                    // Index 0 requires DanhSachChungTuPhuThuoc to already hold at least one
                    // voucher; otherwise the catch below shows the error.
                    pxk = _ChungTu.DanhSachChungTuPhuThuoc[0];

                    pxk.LoaiChungTuID = ((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho")).ID;
                    pxk.DinhKhoan = false;

                    FrmProgressBar.StartShowProgress();
                    FrmProgressBar.FinishShowProgress();

                    pxk.Ngay = _ChungTu.Ngay;

                    // SoChungTuGoc ties the issue voucher back to the invoice number typed on the
                    // form.
                    pxk.SoChungTuGoc = txtSo.Text;

                    pxk.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;
                    pxk.TenNguoiThucHien = cmbDoiTuong.Text;
                    pxk.DienGiai = "Xuất kho bán lẻ";
                    pxk.TaiKhoan1ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_NoGiaVon");
                    pxk.TaiKhoan2ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_CoXuatKho");
                    pxk.TienTeID = _ChungTu.TienTeID;
                    pxk.TyGiaThucTe = _ChungTu.TyGiaThucTe;

                    pxk.HoTenBenhNhan = cmbTenKH.Text.Trim();
                    pxk.DiaChi_DienThoaiBenhNhan = txtSDT.Text.Trim();

                    pxk.Kho1ID = (Guid)cmbKho.EditValue;
                    pxk.DangXuatID = ((DoiTuong)DanhMucDangXuat.Instance.GetByProperty("IsBuildInRecord", true)).ID;

                    // pxk keeps its own number, trimmed of a machine prefix by the same rule as
                    // the invoice.
                    if (CommonLib.StartWithSoMay(pxk.So))
                        pxk.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(pxk.So);
                    else
                        pxk.SoKhongKemSoMay = pxk.So;

                    // The issue total is the sum of the lines' Value3 values, skipping cells that
                    // are not decimal. Example: 50000, DBNull and 30000 give 80000.
                    pxk.SoTienNT = 0;

                    foreach (KhoanMucChungTu kmct in pxk.DanhSachKhoanMuc)
                        if (kmct.DataRow["Value3"] is decimal) pxk.SoTienNT += kmct.Value3;
                    pxk.SoTienNT = pxk.SoTienNT;

                    pxk.TrueFalse1 = chkGiamDoanhThuTheoNQ.Checked;
                    pxk.SoTienTruTichLuy = CommonLib.ConvertToDecimal(txtTienGiam.EditValue);

                    for (int i = 0; i < customGridKhoanMuc.gridViewKhoanMuc.DataRowCount; ++i)
                    {
                        DataRow row = customGridKhoanMuc.gridViewKhoanMuc.GetDataRow(i);
                        foreach (KhoanMucChungTu kmct in pxk.DanhSachKhoanMuc)
                        {
                            if (kmct.VatTuHangHoa1ID == (Guid)row["VatTuHangHoa1ID"] && kmct.ThuTuKhoanMucTrongChungTu != i)
                                kmct.ThuTuKhoanMucTrongChungTu = i;
                        }

                    }
                    #endregion

                    // For a new voucher, User.CurUser is refreshed by logging in again, but only
                    // when both the stored name and password are non-empty. Its ID is then stamped
                    // on the voucher.
                    if (_EditState == EditState.CreatingNew)
                    {
                        if (LocalSettings.HeThong.TenTruyCapHienTai != "" && LocalSettings.HeThong.PasswordHienTai != "")
                            User.CurUser = User.Login(LocalSettings.HeThong.TenTruyCapHienTai, LocalSettings.HeThong.PasswordHienTai);

                        _ChungTu.UserID = User.CurUser.ID;

                        // Inserts and posts, then writes a usage-log entry. The entry holds the
                        // type name, the number, and the date as dd/MM/yyyy HH:mm:ss.
                        _ChungTu.InsertAndGhiSo();

                        //ghi nhat ky
                        Lists.NhatKySuDung.Insert2DB("Lưu", _ChungTu.ChungTuID, Lists.DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten + " " + _ChungTu.So + " ngày " + _ChungTu.Ngay.Date.ToString("dd/MM/yyyy HH:mm:ss"));
                    }
                    else if (_EditState == EditState.Modifying)
                    {
                        // An existing voucher keeps its original UserID. The current user is
                        // stamped only when none was recorded.
                        if (_ChungTu.UserID == Guid.Empty)
                        {
                            if (LocalSettings.HeThong.TenTruyCapHienTai != "" && LocalSettings.HeThong.PasswordHienTai != "")
                                User.CurUser = User.Login(LocalSettings.HeThong.TenTruyCapHienTai, LocalSettings.HeThong.PasswordHienTai);

                            _ChungTu.UserID = User.CurUser.ID;
                        }

                        _ChungTu.UpdateAndGhiSo();

                        // The log mentions the quantity change only when the old and new totals
                        // are both positive and differ. With "### ###" formatting, 1234 becomes 1
                        // 500 is written as "từ 1 234 thành 1 500".
                        if (_TongSoLuong > 0 && _SoLuongOld > 0 && _SoLuongOld != _TongSoLuong)
                        {
                            string dienGiai = Lists.DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten + " " + _ChungTu.So + " ngày " + _ChungTu.Ngay.Date.ToString("dd/MM/yyyy HH:mm:ss") + " - ";
                            dienGiai += string.Format("tổng số lượng từ {0} thành {1}", _SoLuongOld.ToString("### ###"), _TongSoLuong.ToString("### ###"));

                            //ghi nhat ky
                            Lists.NhatKySuDung.Insert2DB("Lưu (sửa)", _ChungTu.ChungTuID, dienGiai);
                        }
                        else {

                            //ghi nhat ky
                            Lists.NhatKySuDung.Insert2DB("Lưu (sửa)", _ChungTu.ChungTuID, Lists.DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten + " " + _ChungTu.So + " ngày " + _ChungTu.Ngay.Date.ToString("dd/MM/yyyy HH:mm:ss"));
                        }

                    }
                    // Only a completed insert or update reaches this line.
                    SetEditState(EditState.Saved);

                    return true;
                }
                catch (Exception ex)
                {
                    // For a duplicate number, the invoice number is raised by 1 if the message
                    // names it. Otherwise the issue voucher's number is raised if the message
                    // names that. Save is then retried, and it keeps retrying for as long as
                    // duplicates recur.
                    if (ex is CustomException && (ex as CustomException).ExceptionType == ExceptionType.SoChungTuDaCo)
                    {
                        pxk = _ChungTu.DanhSachChungTuPhuThuoc[0];
                        if (ex.Message.Contains(txtSo.Text))
                            txtSo.Text = CommonLib.TangSoChungTuTuDong(txtSo.Text, 1);
                        else if (ex.Message.Contains(pxk.So))
                        {
                            if (_ChungTu.DanhSachChungTuPhuThuoc.Count < 1) ;
                            else
                            {
                                pxk.So = CommonLib.TangSoChungTuTuDong(pxk.So, 1);
                            }
                        }

                        Save();
                    }
                    else
                        FrmExceptionNotifier.ShowAndLog(ex);
                    // Any other error, including validation CustomExceptions from CheckFullInfo,
                    // has already been shown and logged, so the caller just sees false.
                    return false;
                }
            }
            catch (SqlException ex)
            {
                // Everything after the first validation steps is caught by the inner handler.
                // These handlers therefore mainly cover the early steps and errors raised inside
                // that handler, such as the retried Save. Other exceptions are rethrown carrying
                // only their message.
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
        /// Prints only a voucher that has been saved, meaning it has a non-empty ChungTuID;
        /// otherwise it does nothing. Errors are translated the same way as in Save.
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
        /// Recomputes the footer totals from _GridDataSouce and the issue voucher's lines. It exits
        /// at once while _PreventFillTongCong is set. Errors are shown and logged, never thrown to
        /// the caller.
        /// </summary>
        private void FillTongCong()
        {
            try
            {
                if (_PreventFillTongCong) return;

                decimal tongTienNo = 0,  tongSoTienChietKhau = 0, tongSoTienAutoThueGTGT = 0, tongNoiDung = 0, tongSoTienGiaBia = 0, tongChoPhepUpDateGhiChu = 0;

                #region Mới
                // When the grid table is null or empty, every total stays 0, so the footer shows
                // zeros.
                if (_GridDataSouce != null && _GridDataSouce.Rows.Count > 0)
                {
                    try
                    {
                        // The net total is the sum of Value1 × Value6 per row. Field<decimal>
                        // throws on a DBNull cell, and that case falls back to summing Value7 over
                        // its non-null rows. Example: 2 × 15000 plus 1 × 40000 gives 70000.
                        tongChoPhepUpDateGhiChu = _GridDataSouce.AsEnumerable().Sum(r => r.Field<decimal>("Value1") * r.Field<decimal>("Value6"));
                    }
                    catch (Exception ex2)
                    {
                        tongChoPhepUpDateGhiChu = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value7)", "Value7 IS NOT NULL"));
                    }
                    // The cover-price total is normally the sum of Value1 × Value12. For stores
                    // whose name contains a fixed marker, or when a cell is null, it is the summed
                    // Value13 instead, or 0 when every Value13 is null.
                    object tongValue13 = _GridDataSouce.Compute("SUM(Value13)", "Value13 IS NOT NULL");
                    try
                    {
                        if (!_TenStoreUpper.Contains("NINHBINH"))
                            tongSoTienGiaBia = _GridDataSouce.AsEnumerable().Sum(r => r.Field<decimal>("Value1") * r.Field<decimal>("Value12"));
                        else
                            tongSoTienGiaBia = tongValue13 is DBNull ? 0m : Convert.ToDecimal(tongValue13);
                    }
                    catch (Exception ex2)
                    {
                        tongSoTienGiaBia = tongValue13 is DBNull ? 0m : Convert.ToDecimal(tongValue13);
                    }
                    tongSoTienAutoThueGTGT = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value5)", "Value5 IS NOT NULL"));
                    tongNoiDung = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value5)", "Value5 IS NOT NULL"));
                }
                #endregion Mới

                tongSoTienChietKhau = 0;
                txtTongGiaBia.EditValue = tongSoTienGiaBia;

                #region Tính toán giảm giá
                decimal tongSoTienSauChietKhau = tongChoPhepUpDateGhiChu;


                // With the reduction box checked, the reduction is the net total ×
                // LocalSettings.TienGiamTheoNghiQuyet, and the payable amount is net minus
                // reduction. Example: 1000000 at a rate of 0.02 gives 20000 off and 980000
                // payable.
                if (chkGiamDoanhThuTheoNQ.Checked)
                {
                    decimal tongSoTienThanhToanS = tongSoTienSauChietKhau * LocalSettings.TienGiamTheoNghiQuyet;
                    txtTienGiam.EditValue = tongSoTienThanhToanS;
                    txtTongSoTien.EditValue = tongSoTienSauChietKhau - tongSoTienThanhToanS;
                }
                else
                {
                    txtTienGiam.EditValue = 0;
                    txtTongSoTien.EditValue = tongSoTienSauChietKhau;
                }
                #endregion

                try
                {
                    // Quantity and line count come from the issue voucher's lines that have an
                    // item ID, not from the grid. A SUM over no rows yields DBNull, whose empty
                    // string fails to convert, so _TongSoLuong keeps its earlier value.
                    _TongSoLuong = Convert.ToDecimal(_ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Compute("SUM (Value1)", "VatTuHangHoa1ID IS NOT NULL").ToString().Trim());
                }
                catch (Exception ex)
                {
                }

                try
                {
                    txtTongDauHang.EditValue = Convert.ToDecimal(_ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Compute("COUNT (Value1)", "VatTuHangHoa1ID IS NOT NULL").ToString().Trim());
                }
                catch (Exception ex)
                {
                }

                //Hơn 50 đồng chênh lệch thì vẫn tính lại chiết khấu theo tổng tiền giá bia trừ đi tổng tiền sau chiết khấu
                if (Math.Abs(Math.Round((decimal)txtTongChietKhau.EditValue, 0) - Math.Round(tongSoTienGiaBia - tongSoTienSauChietKhau, 0)) > 50)
                    txtTongChietKhau.EditValue = tongSoTienGiaBia - tongSoTienSauChietKhau;
            }
            catch (Exception ex)
            {
               FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Deleting a row only needs the totals refreshed.
        /// </summary>
        private void DataTable_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
            try
            {
                FillTongCong();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// When no warehouse is chosen, or the config forbids issuing stock into negative, the row
        /// held in _DetectedHangTonAm is removed from the grid table and the reference cleared.
        /// Totals are then recomputed.
        /// </summary>
        private void DataTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            try
            {
                if (!(cmbKho.EditValue is Guid) || ((Guid)cmbKho.EditValue) == Guid.Empty)
                {
                    if (_DetectedHangTonAm != null)
                    {
                        if (customGridKhoanMuc.DataSource is DataTable) (customGridKhoanMuc.DataSource as DataTable).Rows.Remove(_DetectedHangTonAm);
                        _DetectedHangTonAm = null;
                    }
                }

                if (Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
                {
                    if (_DetectedHangTonAm != null)
                    {
                        if (customGridKhoanMuc.DataSource is DataTable) (customGridKhoanMuc.DataSource as DataTable).Rows.Remove(_DetectedHangTonAm);
                        _DetectedHangTonAm = null;
                    }
                }

                FillTongCong();

                try
                {
                    // The new totals and grid table are pushed through the static TranferData,
                    // once for each open FrmEditHoaDonBanLe_ForShow. Errors here are ignored so
                    // that a display window never blocks editing.
                    FormCollection fc = Application.OpenForms;
                    foreach (Form f in fc)
                    {
                        if (f is FrmEditHoaDonBanLe_ForShow)
                        {
                            FrmEditHoaDonBanLe_ForShow.TranferData(new List<object>() { txtTongDauHang.EditValue, txtTongSoTien.EditValue, txtSoTienKhachDua.EditValue, txtSoTienTraLai.EditValue }, _GridDataSouce);
                        }
                    }
                }
                catch (Exception ex1)
                {
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Required fields are checked in order: number, date, customer, warehouse, at least one
        /// line. A failure focuses the field and throws CustomException. Invoice symbol, payment
        /// method and mixed tax types instead show a message and return false. Only the first
        /// failure is reported.
        /// </summary>
        protected bool CheckFullInfo()
        {
            // When the number already exists and numbering is automatic or system-checked, the
            // conflict is resolved before validation continues. Stores whose name contains QUAMEVIA
            // skip this step.
            if (CheckExistedSoChungTuKhongKemSoMayInDB(txtSo.Text, _ChungTu.ChungTuID) && (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_KhongCoSoMay || Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay))
            {
                if (!_Store.Ten.ToUpper().Contains("QUAMEVIA"))
                    FrmEditRelativeChungTu_ResolveConflictSoChungTu(txtSo.Text, true, false);
            }

            if (txtSo.Text == "")
            {
                txtSo.Focus();

                throw new CustomException("Hãy nhập số", ExceptionType.InvalidInputInfo);
            }

            if (dateNgay.Text == "")
            {
                dateNgay.Focus();

                throw new CustomException("Hãy nhập ngày", ExceptionType.InvalidInputInfo);
            }

            if (!(cmbDoiTuong.EditValue is Guid) || ((Guid)cmbDoiTuong.EditValue) == Guid.Empty)
            {
                cmbDoiTuong.Focus();

                throw new CustomException("Hãy chọn khách hàng", ExceptionType.InvalidInputInfo);
            }

            if (!(cmbKho.EditValue is Guid) || ((Guid)cmbKho.EditValue) == Guid.Empty)
            {
                cmbKho.Focus();

                throw new CustomException("Hãy chọn kho xuất", ExceptionType.InvalidInputInfo);
            }

            // txtTongDauHang holds the line count that FillTongCong took from the issue voucher.
            if ((decimal)txtTongDauHang.EditValue == 0)
            {
                cmbMaHang.Focus();

                throw new CustomException("Hãy chọn thuốc cho hóa đơn", ExceptionType.InvalidInputInfo);
            }

            if (CommonLib.ConvertToString(cmbKyHieuHoaDonInvoice.EditValue) == "")
            {
                MessageBox.Show("Cần chọn Ký hiệu hóa đơn.");
                cmbKyHieuHoaDonInvoice.Focus();
                return false;
            }
            else if (CommonLib.ConvertToString(cmbPTTT.EditValue) == "")
            {
                MessageBox.Show("Cần chọn Phương thức thanh toán.");
                cmbPTTT.Focus();
                return false;
            }
            else
            {
                //xử lý thuế
                if (Config.NhieuLoaiThueTren1HoaDon == DuocPhepNhieuLoaiThueTren1HoaDon.KhongDuocPhep)
                {
                    // ToTable(true, "Value10") keeps one row per distinct Value10 among the
                    // default view's rows. Example: rows taxed 5, 5 and 10 give two rows, so the
                    // invoice is rejected.
                    DataTable dt = _GridDataSouce.DefaultView.ToTable(true, new string[] { "Value10" });
                    if (dt != null && dt.Rows.Count > 1)
                    {
                        MessageBox.Show("Không được chọn nhiều loại thuế trong cùng một hóa đơn.");
                        return false;
                    }
                }
            }

            return true;
        }

    }
}
