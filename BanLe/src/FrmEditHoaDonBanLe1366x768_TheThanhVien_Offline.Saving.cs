/*
 * Saves a retail sales invoice that may carry a membership card. Save validates the input,
 * recomputes totals through FillTongCong and copies the form fields into _ChungTu and into its
 * first dependent document, a stock issue voucher. It then inserts or updates the invoice
 * depending on _EditState, writes a usage log entry and keeps the card's point-tracking record in
 * step. CheckFullInfo either returns true or throws a CustomException, which Save's catch shows,
 * except a duplicate-number error, which makes Save bump the number and retry. The print methods
 * act only on a document that already has an ID.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using BasicForms;
using CustomControls;
using CustomSecurity;
using GeneralLibs;
using KhuyenMai;
using Lists;
using Vouchers;
namespace BanLe
{
    public partial class FrmEditHoaDonBanLe1366x768_TheThanhVien_Offline : FrmBase
    {
        #region Save
        /// <summary>
        /// Returns true only after the invoice is stored and the state is set to Saved. Returns
        /// false when a guard stops the save or when a non-duplicate exception is caught. It reads
        /// _ChungTu.DanhSachChungTuPhuThuoc[0] as the stock issue voucher, so _ChungTu must already
        /// hold at least one dependent document.
        /// </summary>
        protected bool Save()
        {
            try
            {
                // Focus moves to the save button before any control value is read, so the control
                // being edited loses focus first.
                btnSave.Focus();

                // _AllowSave works as a one-shot block: when it is false, this call refuses, sets
                // it back to true so the next call can go ahead, and returns focus to the item
                // code box.
                if (!_AllowSave)
                {
                    _AllowSave = true;
                    cmbMaHang.Focus();
                    return false;
                }

                // Totals are recomputed before the payment check. They are computed again after
                // CheckFullInfo, so the values copied into the document match the grid at save
                // time.
                FillTongCong();

                // The tendered amount is checked only when the configuration forbids saving a bill
                // that is underpaid; under any other setting, a short payment is accepted.
                if (Config.DuocLuuHDBLKhiKhahDuaThieuTien == DuocLuuHDBLKhiKhahDuaThieuTienHayKhong.KhongDuocPhep
                    && !CheckTienThuaThieu())
                {
                    MessageBox.Show("Tiền khách đưa chưa đủ.\nCần thu thêm tiền.");
                    txtSoTienKhachDua.SelectAll();
                    txtSoTienKhachDua.Focus();
                    return false;
                }

                // CheckFullInfo never returns false; a failed check throws into the catch below,
                // which shows and logs the exception.
                if (!CheckFullInfo()) return false;

                FillTongCong();

                // The number without the machine prefix is cut out only when the text starts with
                // a machine number; otherwise the whole text is stored.
                _ChungTu.So = txtSo.Text;

                if (CommonLib.StartWithSoMay(txtSo.Text))
                    _ChungTu.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(txtSo.Text);
                else
                    _ChungTu.SoKhongKemSoMay = txtSo.Text;

                _ChungTu.Ngay = new NullableDate(dateNgay.DateTime);

                // The Guid casts rely on CheckFullInfo having confirmed that the customer,
                // warehouse and tax combos hold non-empty Guids.
                _ChungTu.DoiTuongNghiepVu1ID = (Guid) cmbDoiTuong.EditValue;
                _ChungTu.TenNguoiThucHien =
                    (DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID)).Ten;
                // The posting accounts are looked up in the default account configuration by their
                // property key; the cast to Guid fails if a key has no account configured.
                _ChungTu.TaiKhoan1ID = (System.Guid)
                    DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat(
                        "BanLe_NoTienThuVe");
                _ChungTu.TaiKhoan2ID = (System.Guid)
                    DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat(
                        "VatDauRa");
                _ChungTu.TaiKhoan4ID = (System.Guid)
                    DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat(
                        "BanLe_CoDoanhThu");

                _ChungTu.ThueSuat1ID = (Guid) cmbThueSuat.EditValue;
                _ChungTu.TienTeID = DanhMucTienTe.Instance.GetTienHoachToan().ID;
                // The amount is in the accounting currency at rate 1, so SoTienNT and SoTienQD are
                // the same value.
                _ChungTu.TyGiaThucTe = 1;
                _ChungTu.Kho1ID = (Guid) cmbKho.EditValue;
                _ChungTu.SoTienNT = _ChungTu.SoTienQD = (decimal) txtTongSoTien.EditValue;
                // Value2 holds the amount tendered. It is assigned only when the box holds a
                // decimal; otherwise the document keeps its earlier value.
                if (txtSoTienKhachDua.EditValue is decimal)
                    _ChungTu.Value2 = (decimal) txtSoTienKhachDua.EditValue;

                // Value3 is tendered minus total, for example 200000 - 185000 = 15000. Value4 is
                // written only when that difference is zero or negative, so it holds the shortfall
                // as a negative amount.
                _ChungTu.Value3 = _ChungTu.Value2 - _ChungTu.SoTienNT;
                if (_ChungTu.Value2 - _ChungTu.SoTienNT <= 0) _ChungTu.Value4 = _ChungTu.Value2 - _ChungTu.SoTienNT;
                _ChungTu.SoTienTruTichLuy = CommonLib.ConvertToDecimal(txtTienTruThuong.EditValue);

                /// Tinh thuế suất
                decimal vPhanTramThueSuat = DanhMucThueSuat.Instance.GetByID(_ChungTu.ThueSuat1ID).MucThueSuat;
                // The code treats MucThueSuat as a fraction included in the total. With a rate of
                // 0.1 and a total of 110000, Value6 = 100000 net and Value5 = 10000 tax.
                _ChungTu.Value6 = _ChungTu.SoTienNT/(vPhanTramThueSuat + 1);
                _ChungTu.Value5 = _ChungTu.SoTienNT*vPhanTramThueSuat/(vPhanTramThueSuat + 1);
                _ChungTu.Value13 = (decimal) txtTongGiaBia.EditValue;
                _ChungTu.Value1 = _TongSoLuong;
                _ChungTu.Value11 = (decimal) txtTongDauHang.EditValue;
                _ChungTu.Value8 = (decimal) txtTongChietKhau.EditValue;

                //Update thẻ thành viên
                decimal vSoTienThuongCuaTheThanhVien = 0;
                // The reward deduction is kept in a local variable so that it can be passed to the
                // point-tracking calls after the insert or update.
                decimal vTruThuong = CommonLib.ConvertToDecimal(txtTienTruThuong.EditValue);
            

                // A card code is used only when the label is non-empty and does not show the
                // not-found message; the "Mã thẻ: " prefix is stripped. The reward is the total
                // times the card tier's PhanTramCK / 100, so 2 percent of 500000 gives 10000. It
                // stays 0 when the member or the tier is not found.
                if (lblMaThe.Text.Trim() != "" && lblMaThe.Text.Trim() != "Không tìm thấy thẻ thành viên nào có thông tin như trên")
                {
                    string vMaThe = lblMaThe.Text.Trim().Replace("Mã thẻ: ", "");
                    _ChungTu.MaTheThanhVien = vMaThe;
                    ThanhVien vThanhVien = DanhMucThanhVien.Instance.GetByMaThe(vMaThe);
                    if (vThanhVien != null)
                    {
                        HangThe vHangThe = DanhMucHangThe.Instance.GetByID(vThanhVien.HangTheID);
                        if (vHangThe != null)
                            vSoTienThuongCuaTheThanhVien = _ChungTu.SoTienNT * (vHangThe.PhanTramCK / (decimal)100);


                    }
                }
                _ChungTu.SoTienThuong = vSoTienThuongCuaTheThanhVien;

                // An empty patient name is stored as "Khách lẻ".
                if (CommonLib.ConvertToString(cmbHoTenBenhNhan.Text) != "")
                    _ChungTu.HoTenBenhNhan = CommonLib.ConvertToString(cmbHoTenBenhNhan.Text);
                else
                    _ChungTu.HoTenBenhNhan = "Khách lẻ";


                // An empty age is stored as 0; non-numeric text makes Convert.ToInt32 throw.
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

                // A prescription date before year 1975, such as an unset default date, is stored
                // as null.
                if (dateEditNgayKeDon.DateTime.Year >= 1975)
                    _ChungTu.NgayKeDonBacSy = dateEditNgayKeDon.DateTime;
                else
                    _ChungTu.NgayKeDonBacSy = null;

                ///Hack for a specific store
                if (DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN"))
                {
                    // For one particular store name, the first two characters of a
                    // machine-prefixed number select a computer, and that computer's name
                    // overwrites the guardian field. Without a prefix, an empty string is looked
                    // up. Any failure is ignored and leaves the field as it was typed.
                    try
                    {
                        string vPrefixOfSo = "";
                        if (CommonLib.StartWithSoMay(_ChungTu.So))
                        {
                            vPrefixOfSo = txtSo.Text.Substring(0, 2);
                        }
                        MayTinh vMayTinh = DanhMucMayTinh.Instance.GetByOrderNumber(vPrefixOfSo);
                        if(vMayTinh!=null)
                            _ChungTu.NguoiGiamHoBenhNhan = vMayTinh.Ten;
                    }
                    catch (Exception ex) { }
                }

                // GhiSo is set on every save, so the document is always posted.
                _ChungTu.IsETC = chkIsETC.Checked;
                _ChungTu.GhiSo = true;
                // The first dependent document becomes the stock issue voucher; its type is forced
                // to PhieuXuatKho and DinhKhoan is turned off.
                ChungTu vChungTu = _ChungTu.DanhSachChungTuPhuThuoc[0];
                vChungTu.LoaiChungTuID = DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho").ID;
                vChungTu.DinhKhoan = false;

                FrmProgressBar.StartShowProgress();

                FrmProgressBar.FinishShowProgress();

                //Save phiếu XK
                vChungTu.Ngay = _ChungTu.Ngay;
                // The voucher records the invoice number as its source number and keeps its own
                // So, which the catch below may increment separately.
                vChungTu.SoChungTuGoc = txtSo.Text;
                vChungTu.DoiTuongNghiepVu1ID = (Guid) cmbDoiTuong.EditValue;
                vChungTu.TenNguoiThucHien = cmbDoiTuong.Text;
                vChungTu.DienGiai = "Xuất kho bán lẻ";
                
                vChungTu.TaiKhoan1ID = (System.Guid)
                    DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat(
                        "BanLe_NoGiaVon");
                vChungTu.TaiKhoan2ID = (System.Guid)
                    DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat(
                        "BanLe_CoXuatKho");
                vChungTu.TienTeID = _ChungTu.TienTeID;
                vChungTu.TyGiaThucTe = _ChungTu.TyGiaThucTe;
                vChungTu.Kho1ID = (Guid) cmbKho.EditValue;
                // The issue type is the record flagged IsBuildInRecord; the cast fails if none is
                // found.
                vChungTu.DangXuatID = ((DoiTuong) DanhMucDangXuat.Instance.GetByProperty("IsBuildInRecord", true)).ID;

                // The voucher's own number gets the same machine-prefix stripping as the invoice.
                if (CommonLib.StartWithSoMay(vChungTu.So))
                    vChungTu.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(vChungTu.So);
                else
                    vChungTu.SoKhongKemSoMay = vChungTu.So;
                //thêm hack for CP phieu xuat kho = CP phieu thu ban le
                vChungTu.SoTienNT = 0;

                // The voucher amount is the sum of Value3 over its lines, skipping rows whose
                // Value3 is not decimal (for example DBNull). Lines of 30000 and 45000 give 75000.
                foreach (KhoanMucChungTu vKhoanMucChungTu in vChungTu.DanhSachKhoanMuc)
                {
                    if (vKhoanMucChungTu.DataRow["Value3"] is decimal)
                        vChungTu.SoTienNT += vKhoanMucChungTu.Value3;
                }

                vChungTu.SoTienNT = vChungTu.SoTienNT;

                #region update ThuTuKhoanMucTrongChungTu: tránh lỗi sắp xếp do lệch ThuTu

                // Each line's order is set to the grid row index of the row with the same
                // VatTuHangHoa1ID, so the stored order follows the grid. If one item fills several
                // rows, every matching line ends with the index of the last such row.
                for (int i = 0; i < customGridKhoanMuc.gridViewKhoanMuc.DataRowCount; i++)
                {
                    DataRow vDataRow = customGridKhoanMuc.gridViewKhoanMuc.GetDataRow(i);
                    foreach (KhoanMucChungTu vKhoanMucChungTu in vChungTu.DanhSachKhoanMuc)
                    {
                        if (vKhoanMucChungTu.VatTuHangHoa1ID == (Guid) vDataRow["VatTuHangHoa1ID"])
                            if (vKhoanMucChungTu.ThuTuKhoanMucTrongChungTu != i)
                                vKhoanMucChungTu.ThuTuKhoanMucTrongChungTu = i;
                    }
                }

                #endregion

                // For a new invoice, the current user is refreshed from the stored local
                // credentials when both are set, and its ID is stamped on the document before it
                // is inserted and posted.
                if (_EditState == EditState.CreatingNew)
                {
                    if (LocalSettings.HeThong.TenTruyCapHienTai != "" && LocalSettings.HeThong.PasswordHienTai != "")
                        User.CurUser = User.Login(LocalSettings.HeThong.TenTruyCapHienTai,
                                                  LocalSettings.HeThong.PasswordHienTai);

                    _ChungTu.UserID = User.CurUser.ID;

                    _ChungTu.InsertAndGhiSo();

                    NhatKySuDung.Insert2DB("Lưu",
                                            _ChungTu.ChungTuID,
                                            DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten + " " +
                                            _ChungTu.So + " ngày " +
                                            _ChungTu.Ngay.Date.ToString("dd/MM/yyyy HH:mm:ss"));

                    // A point record is inserted only when the card combo has text, using the
                    // total, the earned reward and the deduction. Any error here is swallowed, so
                    // Save still returns true.
                    try
                    {
                        Guid vTheThanhVienId = CommonLib.ConvertToGuid(cmbTheThanhVien.EditValue);
                        if (cmbTheThanhVien.Text.Trim() != "")
                            A0_TheoDoiDiemLib.InsertToDB(CommonLib.ConvertToGuid(cmbTheThanhVien.EditValue), _ChungTu.ChungTuID, _ChungTu.So, _ChungTu.SoTienNT, vSoTienThuongCuaTheThanhVien, vTruThuong, 0);
                    }
                    catch (Exception ex) { }

                }
                else if (_EditState == EditState.Modifying)
                {
                    // When editing, a user ID is filled in only if the document has none, so an
                    // existing owner is kept.
                    if (_ChungTu.UserID == Guid.Empty)
                    {
                        if (LocalSettings.HeThong.TenTruyCapHienTai != "" && LocalSettings.HeThong.PasswordHienTai != "")
                            User.CurUser = User.Login(LocalSettings.HeThong.TenTruyCapHienTai,
                                                      LocalSettings.HeThong.PasswordHienTai);
                        _ChungTu.UserID = User.CurUser.ID;
                    }

                    _ChungTu.UpdateAndGhiSo();

                    // The log mentions the quantity change only when the old and new totals are
                    // both positive and differ, for example "từ 12 thành 15"; otherwise the plain
                    // message is written.
                    if (_TongSoLuong > 0 && _SoLuongOld > 0 && _SoLuongOld != _TongSoLuong)
                    {
                        string vChiTiet = DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten + " " +
                                          _ChungTu.So + " ngày " + _ChungTu.Ngay.Date.ToString("dd/MM/yyyy HH:mm:ss") + " - ";

                        vChiTiet += string.Format("tổng số lượng từ {0} thành {1}", _SoLuongOld.ToString("### ###"),
                                                  _TongSoLuong.ToString("### ###"));
                        NhatKySuDung.Insert2DB("Lưu (sửa)",
                                                _ChungTu.ChungTuID,
                                                vChiTiet);
                    }
                    else
                        NhatKySuDung.Insert2DB("Lưu (sửa)",
                                                _ChungTu.ChungTuID,
                                                DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten + " " +
                                                _ChungTu.So + " ngày " +
                                                _ChungTu.Ngay.Date.ToString("dd/MM/yyyy HH:mm:ss"));

                    // Point sync: with no record yet, one is inserted if a card is chosen. With a
                    // record and the card cleared, the record is deleted; otherwise it is updated
                    // with the current amounts and the document date.
                    if (A0_TheoDoiDiemLib.CheckExistChungTuInDB(_ChungTu.ChungTuID) == false)
                    {
                        try
                        {
                            Guid vTheThanhVienId = CommonLib.ConvertToGuid(cmbTheThanhVien.EditValue);
                            if (cmbTheThanhVien.Text.Trim() != "")
                                A0_TheoDoiDiemLib.InsertToDB(CommonLib.ConvertToGuid(cmbTheThanhVien.EditValue), _ChungTu.ChungTuID, _ChungTu.So, _ChungTu.SoTienNT, vSoTienThuongCuaTheThanhVien, vTruThuong, 0);
                        }
                        catch (Exception ex) { }
                    }
                    else
                    {
                        if (CommonLib.ConvertToGuid(cmbTheThanhVien.EditValue) == Guid.Empty)
                        {
                            A0_TheoDoiDiemLib.DeleteToDBByChungTuID(_ChungTu.ChungTuID);
                        }
                        else
                        {
                            A0_TheoDoiDiemLib.UpdateToDBByChungTuID(CommonLib.ConvertToGuid(cmbTheThanhVien.EditValue), _ChungTu.ChungTuID, _ChungTu.So, _ChungTu.SoTienNT, vSoTienThuongCuaTheThanhVien, vTruThuong, 0, _ChungTu.Ngay.Date);
                        }
                    }
                }

                // Reached only after the store and log calls have succeeded without throwing.
                SetEditState(EditState.Saved);

                return true;
            }
            catch (Exception ex)
            {
                // On a duplicated-number error, whichever number appears in the message is
                // incremented by 1 and the save is retried recursively. This call returns whatever
                // the retry returns.
                if (ex is CustomException && (ex as CustomException).ExceptionType == ExceptionType.SoChungTuDaCo)
                {
                    // The invoice number is tested before the voucher number. If the message
                    // contains neither, the whole Save, validation included, runs again with the
                    // numbers unchanged.
                    ChungTu vChungTu = _ChungTu.DanhSachChungTuPhuThuoc[0];
                    if (ex.Message.Contains(txtSo.Text))
                        txtSo.Text = CommonLib.TangSoChungTuTuDong(txtSo.Text, 1);
                    else if (ex.Message.Contains(vChungTu.So))
                    {
                        if (_ChungTu.DanhSachChungTuPhuThuoc.Count >= 1)
                        {
                            vChungTu.So = CommonLib.TangSoChungTuTuDong(vChungTu.So, 1);
                        }
                    }
                    return Save();
                }
                else
                    FrmExceptionNotifier.ShowAndLog(ex);
                return false;
            }
        }
        #endregion

        #region Print

        /// <summary>
        /// Prints through the invoice's report routine only when a document with a non-empty
        /// ChungTuID exists. A SqlException becomes a CustomException with a readable message; any
        /// other non-custom exception is rethrown as a plain Exception with the same message.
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
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Same guard and exception mapping as PrintQuaCrystalReport, but prints through
        /// PrintChungTu.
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
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
        #endregion Print

        #region FillTongCong

        /// <summary>
        /// Recomputes totals from the grid rows and writes them to the total boxes, which Save and
        /// CheckFullInfo read back. Setting _PreventFillTongCong skips the whole update, and any
        /// uncaught error is shown rather than thrown.
        /// </summary>
        private void FillTongCong()
        {
            try
            {
                if (_PreventFillTongCong) return;

                decimal vTongSoTien = 0;
                decimal vPhanTramThueSuat = 0;
                decimal vSoTienThueSuat = 0;
                decimal vTongGiaBan = 0;
                decimal vTongGiaBia = 0;
                decimal vTongGiaBan_KhongVAT = 0;

                #region SoTien

                if (_GridDataSouce != null && _GridDataSouce.Rows.Count > 0)
                {
                    try
                    {
                        // Total is the sum of Value1 × Value6 per row, so rows (2, 15000) and (1,
                        // 30000) give 60000. Field<decimal> throws on a null cell, and then the
                        // total falls back to SUM(Value7).
                        vTongSoTien =
                            _GridDataSouce.AsEnumerable()
                                          .Sum(r => r.Field<decimal>("Value1") * r.Field<decimal>("Value6"));

                    }
                    catch (Exception ex)
                    {
                        vTongSoTien = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value7)", "Value7 IS NOT NULL"));

                    }

                    // The cover total is normally the sum of Value1 × Value12. For one store name,
                    // or when that sum throws, it is SUM(Value13), or 0 when every Value13 is
                    // null.
                    object tongValue13 = _GridDataSouce.Compute("SUM(Value13)", "Value13 IS NOT NULL");
                    try
                    {
                        if (!_TenStoreUpper.Contains("QUARATIA"))
                            vTongGiaBia =
                            _GridDataSouce.AsEnumerable()
                                          .Sum(r => r.Field<decimal>("Value1") * r.Field<decimal>("Value12"));
                        else
                            vTongGiaBia = tongValue13 is DBNull ? 0m : Convert.ToDecimal(tongValue13);
                    }
                    catch (Exception ex)
                    {
                        vTongGiaBia = tongValue13 is DBNull ? 0m : Convert.ToDecimal(tongValue13);

                    }

                    vTongGiaBan_KhongVAT = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value5)", "Value5 IS NOT NULL"));
                    vSoTienThueSuat = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value5)", "Value5 IS NOT NULL"));
                }

                #endregion SoTien

                if (!cmbThueSuat.Enabled)
                    vTongGiaBan = vSoTienThueSuat;
                else if (cmbThueSuat.EditValue is Guid && (Guid) cmbThueSuat.EditValue != Guid.Empty)
                {
                    vPhanTramThueSuat = DanhMucThueSuat.Instance.GetByID((Guid) cmbThueSuat.EditValue).MucThueSuat;
                    if (vPhanTramThueSuat > 0)
                        vTongGiaBan = vTongSoTien*vPhanTramThueSuat;
                }

                #region SoLuong         

                // Save later reads these two boxes as Value13 and as SoTienNT.
                txtTongGiaBia.EditValue = vTongGiaBia;
                txtTongSoTien.EditValue = vTongSoTien;

                try
                {
                    // Sums Value1 over the voucher lines that have an item. With no such line,
                    // Compute gives DBNull, whose empty text fails to convert, so _TongSoLuong
                    // keeps its previous value.
                    _TongSoLuong = Convert.ToDecimal(_ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Compute("SUM (Value1)", "VatTuHangHoa1ID IS NOT NULL").ToString().Trim());
                }
                catch (Exception ex)
                {
                }

                try
                {
                    // Counts the lines that have an item and a non-null Value1; CheckFullInfo
                    // treats a count of 0 as an invoice with no goods.
                    txtTongDauHang.EditValue = Convert.ToDecimal(_ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Compute("COUNT (Value1)", "VatTuHangHoa1ID IS NOT NULL").ToString().Trim());
                }
                catch (Exception ex)
                {

                }

                // The discount is overwritten only when its rounded value differs from cover total
                // minus total by more than 50. Stored 10000 against a computed 10040 is kept;
                // against 10100 it is replaced by 10100.
                if (Math.Abs(Math.Round((decimal) txtTongChietKhau.EditValue, 0) -
                             (Math.Round(vTongGiaBia - vTongSoTien, 0))) > 50)
                    txtTongChietKhau.EditValue = (vTongGiaBia - vTongSoTien);
                #endregion

                try
                {
                    // The reward label is refreshed only when a card code or a card password has
                    // been entered.
                    if (cmbTheThanhVien.Text != "" || txtTheThanhVienPassword.Text != "")
                    {
                        lblDiemDaCo.Text = "Số tiền thưởng: " + _DiemTichLuy.ToString("### ### ### ###") + " vnđ";
                    }
                }
                catch (Exception ex)
                {
                }

            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex); 
            }
        }

   
        #endregion

        #region CheckFullInfo

        /// <summary>
        /// Returns true or throws a CustomException of type LackOfInputInfo after focusing the
        /// offending control. The checks run in a fixed order, so only the first failure is
        /// reported. Under system-wide numbering, a number already used by a different document
        /// (this ChungTuID is excluded) opens the conflict resolver, except for one store name.
        /// </summary>
        protected bool CheckFullInfo()
        {
            if (CheckExistedSoChungTuKhongKemSoMayInDB(txtSo.Text,_ChungTu.ChungTuID) == true &&    (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_KhongCoSoMay || Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay))
            {
                if (!_Store.Ten.ToUpper().Contains("QUAMEVIA"))
                    FrmEditRelativeChungTu_ResolveConflictSoChungTu(txtSo.Text, true, false);
            }


            // Gender may be empty, or "Nam" or "Nữ" in any case, since the comparison uses
            // ToUpper.
            if (txtGioiTinhBN.Text.ToUpper() != "" && txtGioiTinhBN.Text.ToUpper() != "NAM" && txtGioiTinhBN.Text.ToUpper() != "NỮ")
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
            if (!(cmbDoiTuong.EditValue is Guid) || (Guid) cmbDoiTuong.EditValue == Guid.Empty)
            {
                cmbDoiTuong.Focus();
                throw new CustomException("Hãy chọn khách hàng", ExceptionType.LackOfInputInfo);
            }

            if (!(cmbKho.EditValue is Guid) || (Guid) cmbKho.EditValue == Guid.Empty)
            {
                cmbKho.Focus();
                throw new CustomException("Hãy chọn kho xuất", ExceptionType.LackOfInputInfo);
            }

            if (!(cmbThueSuat.EditValue is Guid) || (Guid)cmbThueSuat.EditValue == Guid.Empty)
            {
                cmbThueSuat.Focus();
                throw new CustomException("Hãy chọn thuế suất", ExceptionType.LackOfInputInfo);
            }

            // The cast relies on FillTongCong having put a decimal in the line count box.
            if ((decimal) txtTongDauHang.EditValue == 0)
            {
                cmbMaHang.Focus();
                throw new CustomException("Hãy chọn thuốc cho hóa đơn", ExceptionType.LackOfInputInfo);
            }

            // A prescription-drug (ETC) sale additionally needs the patient's name, contact, age
            // and guardian when young, plus the doctor's name, contact, diagnosis and the
            // prescription date.
            if (chkIsETC.Checked)
            {
                if (CommonLib.ConvertToString(cmbHoTenBenhNhan.Text) == "")
                {
                    cmbHoTenBenhNhan.Focus();
                    throw new CustomException("Bạn đang chọn nhập thuốc cần kê đơn (ETC). Hãy nhập họ tên bệnh nhân",
                                              ExceptionType.LackOfInputInfo);
                }

                if (txtDiaChi_SDT.Text == "")
                {
                    txtDiaChi_SDT.Focus();
                    throw new CustomException(
                        "Bạn đang chọn nhập thuốc cần kê đơn (ETC). Hãy nhập họ địa chỉ - điện thoại của bệnh nhân",
                        ExceptionType.LackOfInputInfo);
                }

                if (nmrTuoi.Text == "")
                {
                    nmrTuoi.Focus();
                    throw new CustomException("Bạn đang chọn nhập thuốc cần kê đơn (ETC). Hãy nhập tuổi bệnh nhân",
                                              ExceptionType.LackOfInputInfo);
                }

                // An age under 6 (under 72 months) requires a guardian. Convert.ToInt32 throws on
                // non-numeric text.
                if (Convert.ToInt32(nmrTuoi.Text) < 6 && txtNguoiGiamHo.Text == "")
                {
                    txtNguoiGiamHo.Focus();
                    throw new CustomException(
                        "Bạn đang chọn nhập thuốc cần kê đơn (ETC). Bệnh nhân dưới 72 tháng tuổi cần nhập thông tin người giám hộ",
                        ExceptionType.LackOfInputInfo);
                }

                if (txtHoTenBacSy.Text == "")
                {
                    txtHoTenBacSy.Focus();
                    throw new CustomException("Bạn đang chọn nhập thuốc cần kê đơn (ETC). Hãy nhập họ tên bác sỹ",
                                              ExceptionType.LackOfInputInfo);
                }

                if (txtDiaChiDienThoaiBacSy.Text == "")
                {
                    txtDiaChiDienThoaiBacSy.Focus();
                    throw new CustomException(
                        "Bạn đang chọn nhập thuốc cần kê đơn (ETC). Hãy nhập họ địa chỉ - điện thoại của bác sỹ",
                        ExceptionType.LackOfInputInfo);
                }
                if (txtChuanDoanBacSy.Text == "")
                {
                    txtChuanDoanBacSy.Focus();
                    throw new CustomException(
                        "Bạn đang chọn nhập thuốc cần kê đơn (ETC). Hãy nhập chuẩn đoán của bác sỹ",
                        ExceptionType.LackOfInputInfo);
                }
                if (dateEditNgayKeDon.Text == "")
                {
                    dateEditNgayKeDon.Focus();
                    throw new CustomException(
                        "Bạn đang chọn nhập thuốc cần kê đơn (ETC). Hãy nhập ngày kê đơn",
                        ExceptionType.LackOfInputInfo);
                }
            }

            return true;
        }

        #endregion

    }
}
