/*
 * Saves a retail sales invoice along with its first dependent stock-issue voucher, recomputes
 * totals and loyalty points, validates the form, and re-saves before printing when needed. Save
 * drives the flow: it refreshes the total boxes through FillTongCong, blocks short payment when
 * config forbids it, and validates through CheckFullInfo. It then copies form values onto _ChungTu
 * and the dependent voucher, and inserts or updates according to _EditState, writing points
 * tracking and usage-log entries. FillTongCong and TinhDiemChungTuHienTaiVaUpdateLabel share state
 * through _GridDataSouce, the total boxes, _TongSoLuong and _DiemTichLuyChungTuHienTai, which Save
 * later copies into the voucher. Print and PrintQuaCrystalReport first call CheckReSave, which
 * saves again when the stored line count no longer matches the grid.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using GeneralLibs;
using BasicForms;
using Lists;
using ListForms;
using Vouchers;
using KhuyenMai;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using CustomSecurity;
using CustomControls;
using DevExpress.XtraGrid;
using System.Data.SqlClient;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Data.Common;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe1366x768_TheThanhVien : FrmBase
    {
        // Dùng biến private này trong trường hợp không muốn fill tổng cộng.
        // Nếu fill tổng cộng thì nó gián tiếp trigger nhiều events làm giảm performance, không cần thiết.
        // Nhưng nếu không fill tổng cộng thì vẫn phải trigger 1 lần ở phần code cuối


        protected bool CheckTienThuaThieu()
        {
            // Payment passes when cash plus redeemed points, converted at Config.SoTienDuoc1Diem
            // and rounded to whole units, reaches the rounded total; e.g. cash 90,000 plus 5
            // points at 1,000 each gives 95,000, which covers a total of 95,000.
            try
            {
                decimal tongCong = 0;
                decimal tienKhachDua = 0;
                decimal diemDaDung = 0;

                tongCong = CommonLib.ConvertToDecimal(txtTongSoTien.EditValue);
                tienKhachDua = CommonLib.ConvertToDecimal(txtSoTienKhachDua.EditValue);
                diemDaDung = CommonLib.ConvertToDecimal(txtDiemTruThuong.EditValue);

                // Math.Round with no mode rounds halves to even, so 94,999.5 becomes 95,000 before
                // the comparison.
                if ((Math.Round(tienKhachDua + diemDaDung * Config.SoTienDuoc1Diem, 0) >= Math.Round(tongCong, 0)))
                {
                    // The method returns true when cash plus points covers the total,
                    // even if the cash alone does not.
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (SqlException ex1)
            {
                // SQL errors are rewrapped as CustomException with a message built from the
                // SqlException; a CustomException passes through, and any other exception is
                // rethrown as a plain Exception carrying only its message.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex1));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Returns true when the invoice was written or was already Saved, false when the save was
        /// refused or failed; user errors thrown by CheckFullInfo are shown and logged inside this
        /// method rather than reaching the caller.
        /// </summary>
        protected bool Save()
        {
            try
            {
                // Moving focus to the save button takes it off whatever editor was active before
                // any value is read.
                btnSave.Focus();
                // A false _AllowSave swallows exactly one save request: the flag is reset to true,
                // focus goes to the item code box, and nothing is saved.
                if (_AllowSave == false)
                {
                    _AllowSave = true;
                    cmbMaHang.Focus();
                    return false;
                }

                // Dùng câu lệnh này trước khi check edit những lý do sau:
                // 1. TienMat thay đổi thì phải fill tổng cộng trước - có thể chưa phát sinh sự kiện GotFocus của TienMat
                FillTongCong();

                // A saved invoice that is only viewed returns success without writing anything.
                if (_EditState == EditState.Saved) return true;

                // Cần check thu thiếu tiền
                if (Config.DuocLuuHDBLKhiKhahDuaThieuTien == DuocLuuHDBLKhiKhahDuaThieuTienHayKhong.KhongDuocPhep && CheckTienThuaThieu() == false)
                {
                    // Focus and selection move to the cash box so the cashier can retype the
                    // amount at once.
                    MessageBox.Show("Tiền khách đưa chưa đủ.\nCần thu thêm tiền.");
                    txtSoTienKhachDua.SelectAll();
                    txtSoTienKhachDua.Focus();
                    return false;
                }

                // ct is declared outside the try so the catch block can reach the dependent
                // voucher when bumping a conflicting number.
                ChungTu ct = null;
                try
                    {
                        // Các bước kiểm tra trước khi update
                        if (CheckFullInfo() == false) return false;

                        // Update những field cần thiết trước khi lưu
                        _ChungTu.So = txtSo.Text;
                        // When the number starts with the machine prefix, SoKhongKemSoMay keeps
                        // only the part after it; otherwise both fields hold the same text.
                        if (CommonLib.StartWithSoMay(txtSo.Text))
                            _ChungTu.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(txtSo.Text);
                        else
                            _ChungTu.SoKhongKemSoMay = txtSo.Text;
                        
                        _ChungTu.Ngay = new GeneralLibs.NullableDate(dateNgay.DateTime);
                        // These Guid casts rely on CheckFullInfo having confirmed that the
                        // customer, tax and warehouse combos hold non-empty Guids.
                        _ChungTu.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;
                        _ChungTu.TenNguoiThucHien = DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID).Ten;
                        // The ledger accounts are looked up in the default-account configuration
                        // by fixed keys; each cast needs its key to be configured.
                        _ChungTu.TaiKhoan1ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_NoTienThuVe");
                        _ChungTu.TaiKhoan2ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("VatDauRa");
                        _ChungTu.TaiKhoan4ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_CoDoanhThu");
                        _ChungTu.ThueSuat1ID = (Guid)cmbThueSuat.EditValue;
                        // The currency is the accounting currency, so the exchange rate is fixed
                        // at 1.
                        _ChungTu.TienTeID = ((DoiTuong)DanhMucTienTe.Instance.GetTienHoachToan()).ID;
                        _ChungTu.TyGiaThucTe = 1;
                        _ChungTu.Kho1ID = (Guid)cmbKho.EditValue;

                        // Only the first checked payment option of the three sets TenAnh; with
                        // none checked, the field keeps whatever it already held.
                        if (chkChuyenKhoan.Checked)
                            _ChungTu.TenAnh = "Chuyển khoản";
                        else if (chkVNPay.Checked)
                            _ChungTu.TenAnh = "VNPay";
                        else if (chkQuetThe.Checked)
                            _ChungTu.TenAnh = "Quẹt thẻ";

                        // dateTime stays null while the birth-date editor holds DateTime.MinValue,
                        // and is passed to the points tracking calls below.
                        DateTime? dateTime = null;
                        if (dateEditNgaySinh.DateTime != DateTime.MinValue)
                            dateTime = dateEditNgaySinh.DateTime;

                        // A blank points box counts as zero redeemed points.
                        decimal soTienTruTichLuy = 0;
                        if (txtDiemTruThuong.Text.Trim() != "")
                            soTienTruTichLuy = CommonLib.ConvertToDecimal(txtDiemTruThuong.EditValue);

                        _ChungTu.SoTienTruTichLuy = soTienTruTichLuy;

                        // SoTienNT and SoTienQD both take the sale total; the direct cast needs
                        // txtTongSoTien to hold a decimal, which FillTongCong sets at the start of
                        // Save.
                        _ChungTu.SoTienNT = _ChungTu.SoTienQD = (decimal)txtTongSoTien.EditValue;

                        // When the cash box does not hold a decimal, Value2 keeps its previous
                        // value and that value still feeds the change calculation below.
                        if (txtSoTienKhachDua.EditValue is decimal)
                            _ChungTu.Value2 = (decimal)txtSoTienKhachDua.EditValue;
                        // Value3 is the signed change and Value4 keeps only a shortfall: cash
                        // 100,000 against a 120,000 total gives Value3 = Value4 = -20,000, while
                        // cash 150,000 gives Value3 = 30,000 and Value4 = 0.
                        _ChungTu.Value3 = _ChungTu.Value2 + _ChungTu.SoTienTruTichLuy * Config.SoTienDuoc1Diem - _ChungTu.SoTienNT;
                        if (_ChungTu.Value2 + _ChungTu.SoTienTruTichLuy * Config.SoTienDuoc1Diem - _ChungTu.SoTienNT <= 0)
                            _ChungTu.Value4 = _ChungTu.Value2 + _ChungTu.SoTienTruTichLuy * Config.SoTienDuoc1Diem - _ChungTu.SoTienNT;
                        else
                            _ChungTu.Value4 = 0;

                        // The total is split as tax-inclusive: with a rate of 0.1 and a total of
                        // 110,000, Value6 is 100,000 before tax and Value5 is 10,000 of tax.
                        decimal thueSuat = Lists.DanhMucThueSuat.Instance.GetByID(_ChungTu.ThueSuat1ID).MucThueSuat;
                        _ChungTu.Value6 = _ChungTu.SoTienNT / (thueSuat + 1);
                        _ChungTu.Value5 = _ChungTu.SoTienNT * thueSuat / (thueSuat + 1);

                        // These totals and the item count were filled by FillTongCong earlier in
                        // Save.
                        _ChungTu.Value13 = (decimal)txtTongGiaBia.EditValue;
                        _ChungTu.Value1 = _TongSoLuong;
                        _ChungTu.Value11 = (decimal)txtTongDauHang.EditValue;
                        _ChungTu.Value8 = (decimal)txtTongChietKhau.EditValue;
                        // Points earned by this invoice, as last computed by
                        // TinhDiemChungTuHienTaiVaUpdateLabel.
                        _ChungTu.SoTienThuong = _DiemTichLuyChungTuHienTai;
                        if (CommonLib.ConvertToString(txtHoTenKH.Text) != "") _ChungTu.HoTenBenhNhan = CommonLib.ConvertToString(txtHoTenKH.Text).Trim();
                        _ChungTu.DiaChi_DienThoaiBenhNhan = txtDiaChi.Text.Trim();
                        try
                        {
                            // MaTheThanhVien receives the birth date formatted as text in the
                            // current culture; any formatting error leaves the field as it was.
                            if (dateEditNgaySinh.EditValue != null)
                                _ChungTu.MaTheThanhVien = dateEditNgaySinh.DateTime.ToString("MMM d yyyy h:mmtt");
                            else
                                _ChungTu.MaTheThanhVien = "";
                        }
                        catch(Exception ex) { }
                        _ChungTu.GhiChu = txtGhiChu.Text.Trim();
                        
                        // For stores whose uppercased name contains the marker, the name of the
                        // machine found by the number's first two characters goes into
                        // NguoiGiamHoBenhNhan; _ChungTu.So was set from txtSo.Text above, so the
                        // prefix test and the substring read the same text. Errors here never stop
                        // the save.
                        if (DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN"))
                        {
                            try
                            {
                                string kyHieuMayTinh = "";
                                if (CommonLib.StartWithSoMay(_ChungTu.So))
                                {
                                    kyHieuMayTinh = txtSo.Text.Substring(0, 2);
                                }
                                Lists.MayTinh mt = Lists.DanhMucMayTinh.Instance.GetByOrderNumber(kyHieuMayTinh);
                                if (mt != null)
                                    _ChungTu.NguoiGiamHoBenhNhan = mt.Ten;
                            }
                            catch(Exception ex)
                            { }
                        }

                        _ChungTu.IsETC = chkIsETC.Checked;
                        _ChungTu.TrueFalse1 = chkTangQua.Checked;
                        _ChungTu.GhiSo = true;

                        // Update những field cần thiết trước khi lưu
                        ct = (ChungTu)_ChungTu.DanhSachChungTuPhuThuoc[0];
                        // The dependent voucher at index 0 becomes a stock-issue voucher sharing
                        // the invoice's date, customer, currency and warehouse, with SoChungTuGoc
                        // pointing back to the invoice number.
                        ct.LoaiChungTuID = ((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho")).ID;
                        ct.DinhKhoan = false;
                        // The progress window opened here is closed in the outer finally, which
                        // runs on every exit from Save.
                        FrmProgressBar.StartShowProgress();
                        ct.Ngay = _ChungTu.Ngay;
                        ct.SoChungTuGoc = txtSo.Text;
                        ct.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;
                        ct.TenNguoiThucHien = cmbDoiTuong.Text;
                        ct.DienGiai = "Xuất kho bán lẻ";
                        ct.TaiKhoan1ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_NoGiaVon");
                        ct.TaiKhoan2ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_CoXuatKho");
                        ct.TienTeID = _ChungTu.TienTeID;
                        ct.TyGiaThucTe = _ChungTu.TyGiaThucTe;
                        ct.Kho1ID = (Guid)cmbKho.EditValue;  
                        // The issue kind is the record flagged IsBuildInRecord.
                        ct.DangXuatID = ((DoiTuong)DanhMucDangXuat.Instance.GetByProperty("IsBuildInRecord", true)).ID;
                        if (CommonLib.StartWithSoMay(ct.So))
                            ct.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(ct.So);
                        else
                            ct.SoKhongKemSoMay = ct.So;
                        // The voucher amount is rebuilt from zero as the sum of line Value3
                        // values; lines whose Value3 is DBNull are skipped.
                        ct.SoTienNT = 0;

                        foreach (KhoanMucChungTu km in ct.DanhSachKhoanMuc)
                        {
                            if (km.DataRow["Value3"] is decimal)
                                ct.SoTienNT = ct.SoTienNT + km.Value3;
                        }
                        ct.SoTienNT = ct.SoTienNT;

                        // Chỉnh sửa thứ tự các KhoanMuc cho đúng với thứ tự trên lưới
                        for (int i = 0; i < customGridKhoanMuc.gridViewKhoanMuc.DataRowCount; i++)
                        {
                            // Each line whose item matches grid row i gets order i; when one item
                            // sits in several grid rows, the last matching row's index wins for
                            // all of its lines.
                            DataRow dataRow = customGridKhoanMuc.gridViewKhoanMuc.GetDataRow(i);
                            foreach (KhoanMucChungTu km in ct.DanhSachKhoanMuc)
                            {
                                if (km.VatTuHangHoa1ID == (Guid)dataRow["VatTuHangHoa1ID"] && km.ThuTuKhoanMucTrongChungTu != i)
                                    km.ThuTuKhoanMucTrongChungTu = i;
                            }
                        }

                        // _SoLuongOld nghĩa là số lượng của hóa đơn bán lẻ hiện tại
                        // Nếu nó khác 0 và _TongSoLuong (hiện tại) khác _SoLuongOld thì insert vào log nhật ký hóa đơn bán lẻ

                        if (_EditState == EditState.CreatingNew)
                        {
                            // When a login name and password are stored locally, the user is
                            // logged in again and User.CurUser refreshed before its ID is stamped
                            // on the new invoice.
                            if (LocalSettings.HeThong.TenTruyCapHienTai != "" && LocalSettings.HeThong.PasswordHienTai != "")
                                User.CurUser = CustomSecurity.User.Login(LocalSettings.HeThong.TenTruyCapHienTai, LocalSettings.HeThong.PasswordHienTai);
                            _ChungTu.UserID = User.CurUser.ID;
                            // The creation time comes from the local clock.
                            _ChungTu.DateTime1 = new NullableDate(DateTime.Now);
                            _ChungTu.InsertAndGhiSo();

                            try
                            {
                                // A points record is written only for a named customer who earned
                                // or redeemed points; any failure is ignored so the already saved
                                // invoice stands.
                                if (txtHoTenKH.Text.Trim() != "" && (_DiemTichLuyChungTuHienTai > 0 || soTienTruTichLuy > 0))
                                    DanhMucTheoDoiDiem.InsertToDB(CommonLib.ConvertToString(txtNhom.EditValue), CommonLib.ConvertToString(txtHoTenKH.EditValue), CommonLib.ConvertToString(txtDiaChi.EditValue), dateTime,
                                        _ChungTu.ChungTuID, _ChungTu.So, 
                                        _DiemTichLuyChungTuHienTai, soTienTruTichLuy, 0, _ChungTu.SoTienNT, 0, LocalSettings.ConnectString);
                            }
                            catch (Exception ex1)
                            { }

                            // The log text is the voucher type name, the number and the date.
                            Lists.NhatKySuDung.Insert2DB("Lưu", _ChungTu.ChungTuID, Lists.DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten + " " + _ChungTu.So + " ngày " + _ChungTu.Ngay.Date.ToString("dd/MM/yyyy HH:mm:ss"));
                        }
                        else if (_EditState == EditState.Modifying)
                        {
                            // An existing owner is kept; only an invoice with no user gets the
                            // current one.
                            if (_ChungTu.UserID == Guid.Empty)
                            {
                                if (LocalSettings.HeThong.TenTruyCapHienTai != "" && LocalSettings.HeThong.PasswordHienTai != "")
                                    User.CurUser = CustomSecurity.User.Login(LocalSettings.HeThong.TenTruyCapHienTai, LocalSettings.HeThong.PasswordHienTai);
                                _ChungTu.UserID = User.CurUser.ID;
                            }
                            _ChungTu.UpdateAndGhiSo();

                            // Update lại điểm khi lưu sửa
                            try
                            {
                                // Points are recomputed from the stored line columns Value7 and
                                // Value10; a failed sum leaves zero.
                                decimal tongSoTien = 0;
                                decimal diemTichTheoHangHoa = 0;
                                try
                                {
                                    tongSoTien = System.Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value7)", "Value7 IS NOT NULL"));
                                }
                                catch (Exception ex1)
                                { }

                                try
                                {
                                    diemTichTheoHangHoa = System.Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value10)", "Value10 IS NOT NULL"));
                                }
                                catch (Exception ex1)
                                { }

                                TinhDiemChungTuHienTaiVaUpdateLabel(tongSoTien, diemTichTheoHangHoa, true);

                                // With no points record for this invoice yet, one is inserted
                                // under the same conditions as on creation; otherwise the existing
                                // record is updated even when points are zero. Any failure in this
                                // block is ignored.
                                if (DanhMucTheoDoiDiem.Instance.CheckExistChungTuInDB(_ChungTu.ChungTuID) == false)
                                {
                                    if (txtHoTenKH.Text.Trim() != "" && (_DiemTichLuyChungTuHienTai > 0 || soTienTruTichLuy > 0))
                                        DanhMucTheoDoiDiem.InsertToDB(CommonLib.ConvertToString(txtNhom.EditValue),
                                            CommonLib.ConvertToString(txtHoTenKH.EditValue), CommonLib.ConvertToString(txtDiaChi.EditValue), dateTime,
                                            _ChungTu.ChungTuID, _ChungTu.So,
                                            _DiemTichLuyChungTuHienTai, soTienTruTichLuy, 0, _ChungTu.SoTienNT, 0, LocalSettings.ConnectString);
                                }
                                else
                                DanhMucTheoDoiDiem.UpdateToDBByChungTuID(CommonLib.ConvertToString(txtNhom.EditValue),
                                    CommonLib.ConvertToString(txtHoTenKH.EditValue), CommonLib.ConvertToString(txtDiaChi.EditValue), dateTime,
                                    _ChungTu.ChungTuID, _ChungTu.So, _DiemTichLuyChungTuHienTai, soTienTruTichLuy, 0, _ChungTu.SoTienNT, 0);
                            }
                            catch (Exception ex1)
                            {
                            }

                            // A quantity change is logged only when both old and new totals are
                            // positive and differ; 1500 appears in the text as "1 500". Other
                            // edits log the plain entry.
                            if (_TongSoLuong > 0 && _SoLuongOld > 0 && _SoLuongOld != _TongSoLuong)
                            {
                                string strNhatKy = Lists.DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten + " " + _ChungTu.So + " ngày " + _ChungTu.Ngay.Date.ToString("dd/MM/yyyy HH:mm:ss") + " - ";
                                strNhatKy += string.Format("tổng số lượng từ {0} thành {1}", _SoLuongOld.ToString("### ###"), _TongSoLuong.ToString("### ###"));
                                Lists.NhatKySuDung.Insert2DB("Lưu (sửa)", _ChungTu.ChungTuID, strNhatKy);
                            }
                            else
                                Lists.NhatKySuDung.Insert2DB("Lưu (sửa)", _ChungTu.ChungTuID, Lists.DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten + " " + _ChungTu.So + " ngày " + _ChungTu.Ngay.Date.ToString("dd/MM/yyyy HH:mm:ss"));
                        }
                        lblDiemDaCo.Visible = false;    // Ẩn đi khi lưu xong

                        // Xóa những theo dõi điểm trùng chứng từ
                        DanhMucTheoDoiDiem.XoaTheoDoiDiemDuplicate(_ChungTu.ChungTuID);

                        // Once Saved, a later Save call returns true at once without writing
                        // anything.
                        SetEditState(EditState.Saved);
                        return true;

                    }
                    catch (Exception ex)
                    {
                        // A number-conflict warning bumps whichever number the message names, the
                        // invoice's or the stock voucher's, by one and calls Save again. This call
                        // returns whatever the retry returns.
                        if (ex is CustomException
                            && (ex as CustomException).ExceptionType == ExceptionType.SoChungTuDaCo)
                        {
                            // The conflicting number is recognised by whether the exception
                            // message contains it, checking the invoice number first.
                            ct = (ChungTu)_ChungTu.DanhSachChungTuPhuThuoc[0];
                            if (ex.Message.Contains(txtSo.Text))
                                txtSo.Text = CommonLib.TangSoChungTuTuDong(txtSo.Text, 1);
                            else if (ex.Message.Contains(ct.So))
                            {
                                if (_ChungTu.DanhSachChungTuPhuThuoc.Count >= 1)
                                    ct.So = CommonLib.TangSoChungTuTuDong(ct.So, 1);
                            }
                            // The retry reruns the whole method, including totals, validation and
                            // field copying, with the bumped number.
                            return Save();
                        }
                        else
                            FrmExceptionNotifier.ShowAndLog(ex);
                        // Any other error, including the user errors thrown by CheckFullInfo, is
                        // shown and logged, and the save reports false.
                        return false;
                    }
            }
            catch (SqlException ex1)
            {
                // Same wrapping as in CheckTienThuaThieu: SQL errors become CustomException, other
                // non-custom errors keep only their message.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex1));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                // Runs on every exit, including early returns and exceptions.
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// When the grid row count differs from the number of lines stored for this invoice, the
        /// form is forced into Modifying and saved again so printing reads current data; all errors
        /// are ignored, so printing goes on regardless.
        /// </summary>
        private void CheckReSave()
        {
            try
            {
                int countInDB = ChungTu.CountKhoanMucChungTuInDB(_ChungTu.ChungTuID, true);

                if (_GridDataSouce.Rows.Count != countInDB)
                {
                    try
                    {
                        // Reset lại _EditState khi gọi hàm Save() lần này
                        SetEditState(EditState.Modifying);
                        Save();
                    }
                    catch (Exception e) { }
                }
            }
            catch (Exception ex) { }
            
        }

        /// <summary>
        /// Prints only an invoice that already has an ID, running CheckReSave first and then the
        /// report-based invoice layout.
        /// </summary>
        protected void PrintQuaCrystalReport()
        {
            try
            {
                // Xử lí câu lệnh in hóa đơn
                if (_ChungTu != null && _ChungTu.ChungTuID != Guid.Empty)
                {
                    // Kiểm tra trước để in chính xác
                    CheckReSave();

                    _ChungTu.PrintHĐBLQuaCrystalReport();
                }

            }
            catch (SqlException ex1)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex1));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Same steps as PrintQuaCrystalReport but ending with the general voucher print.
        /// </summary>
        protected void Print()
        {
            try
            {
                // Xử lí câu lệnh in hóa đơn
                if (_ChungTu != null && _ChungTu.ChungTuID != Guid.Empty)
                {
                    // Kiểm tra trước để in chính xác
                    CheckReSave();

                    _ChungTu.PrintChungTu();
                }

            }
            catch (SqlException ex1)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex1));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Refreshes the total boxes, _TongSoLuong and the points label from the grid table and the
        /// dependent voucher's lines; it does nothing while _PreventFillTongCong is set, and any
        /// error is shown and logged rather than thrown.
        /// </summary>
        private void FillTongCong()
        {
            try
            {
                if (_PreventFillTongCong) return;

                decimal tongCong = 0;
                decimal thueSuat = 0;
                decimal tongSoTien = 0;
                decimal tongGiaBia = 0;
                decimal tongGiaVon = 0;
                decimal tongDiemTichTheoHangHoa = 0;

                if (_GridDataSouce != null && _GridDataSouce.Rows.Count > 0)
                {
                    try
                    {
                        // The sale total is quantity times price per row, e.g. 2 × 30,000 plus 1 ×
                        // 15,000 gives 75,000; Field<decimal> throws on a DBNull cell, and then
                        // the stored Value7 column is summed instead.
                        tongSoTien = _GridDataSouce.AsEnumerable().Sum(r => (r.Field<decimal>("Value1") * r.Field<decimal>("Value6")));      // Value 7 + 1 + 6
                    }
                    catch (Exception ex)
                    {
                        tongSoTien = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value7)", "Value7 IS NOT NULL"));
                    }

                    try
                    {
                        // The list-price total uses Value12 the same way, falling back to summing
                        // Value13, where an all-null column gives zero.
                        tongGiaBia = _GridDataSouce.AsEnumerable().Sum(r => (r.Field<decimal>("Value1") * r.Field<decimal>("Value12")));    // gia bia 13 + 1 + 12
                    }
                    catch (Exception ex)
                    {
                        object tongValue13 = _GridDataSouce.Compute("SUM(Value13)", "Value13 IS NOT NULL");
                        tongGiaBia = tongValue13 is DBNull ? 0m : Convert.ToDecimal(tongValue13);
                    }
                    try
                    {
                        // The cost total uses Value4, falling back to the stored Value5 column.
                        tongGiaVon = _GridDataSouce.AsEnumerable().Sum(r => (r.Field<decimal>("Value1") * r.Field<decimal>("Value4")));    // giá vốn 5 + 1 + 4
                    }
                    catch (Exception ex)
                    {
                        tongGiaVon = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value5)", "Value5 IS NOT NULL"));
                    }

                    // Item points are summed directly from Value10; if the fallback also fails the
                    // total stays zero.
                    try
                    {
                        try
                        {
                            tongDiemTichTheoHangHoa = _GridDataSouce.AsEnumerable().Sum(r => r.Field<decimal>("Value10"));
                        }
                        catch (Exception ex)
                        {
                            tongDiemTichTheoHangHoa = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value10)", "Value10 IS NOT NULL"));
                        }
                    }
                    catch (Exception ex)
                    { }
                }

                if (cmbThueSuat.EditValue is Guid 
                    && (Guid)cmbThueSuat.EditValue != Guid.Empty)
                {
                    thueSuat = DanhMucThueSuat.Instance.GetByID((Guid)cmbThueSuat.EditValue).MucThueSuat;
                    tongCong = tongSoTien * thueSuat;
                }
                
                txtTongGiaBia.EditValue = tongGiaBia;
                txtTongSoTien.EditValue = tongSoTien;
                try
                {
                    // Quantity and item count come from the dependent voucher's lines that have an
                    // item, where COUNT counts only non-null Value1 cells; a failed conversion
                    // leaves the previous value in place.
                    _TongSoLuong = Convert.ToDecimal(_ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Compute("SUM (Value1)",
                    "VatTuHangHoa1ID IS NOT NULL").ToString().Trim());
                }
                catch (Exception ex)
                {

                }

                try
                {
                    txtTongDauHang.EditValue = Convert.ToDecimal(_ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Compute("COUNT (Value1)",
                        "VatTuHangHoa1ID IS NOT NULL").ToString().Trim());
                }
                catch (Exception ex)
                {
                }

                // The discount is list-price total minus sale total, e.g. 80,000 − 75,000 gives
                // 5,000.
                txtTongChietKhau.EditValue = tongGiaBia - tongSoTien;

                // Points are recalculated every time totals are refilled, so the label follows the
                // grid.
                TinhDiemChungTuHienTaiVaUpdateLabel(tongSoTien, tongDiemTichTheoHangHoa, true);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        #region BanLeCommonLibs

        /// <summary>
        /// Recomputes points only for a named customer with a positive total; otherwise the label
        /// is hidden and cleared but _DiemTichLuyChungTuHienTai keeps its last value. With
        /// thayDoiLabel false the label is left alone in both branches.
        /// </summary>
        private void TinhDiemChungTuHienTaiVaUpdateLabel(decimal tongSoTien, decimal diemTichTheoHangHoa, bool thayDoiLabel)
        {
            if (txtHoTenKH.Text.Trim() != "" && tongSoTien > 0)
            {
                _DiemTichLuyChungTuHienTai = DanhMucTheoDoiDiem.Instance.TinhDiemChungTuHienTai(tongSoTien, diemTichTheoHangHoa);
                if (thayDoiLabel)
                {
                    lblDiemCuaHoaDonNay.Visible = true;
                    lblDiemCuaHoaDonNay.Text = string.Format("Điểm sẽ được tích từ đơn này: {0}", _DiemTichLuyChungTuHienTai.ToString("### ### ### ##0.##"));
                }
            }
            else
            {
                if (thayDoiLabel)
                {
                    lblDiemCuaHoaDonNay.Visible = false;
                    lblDiemCuaHoaDonNay.Text = "";
                }
            }
        }

        /// <summary>
        /// Returns true or throws a GeneralUserError CustomException after focusing the offending
        /// control; checks run in the order number, date, customer, warehouse, tax rate, item
        /// count, so only the first failure is reported. Before them, a number already in the
        /// database is sent to conflict resolution.
        /// </summary>
        protected bool CheckFullInfo()
        {
            // The number conflict is resolved only for the Thuan and Nguoc numbering modes, and
            // never for a store whose name contains "QUAMEVIA".
            if (CheckExistedSoChungTuKhongKemSoMayInDB(txtSo.Text, _ChungTu.ChungTuID) && (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_KhongCoSoMay || Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay))
            {
                if (!_Store.Ten.ToUpper().Contains("QUAMEVIA"))
                    FrmEditRelativeChungTu_ResolveConflictSoChungTu(txtSo.Text, true, false);
            }
            if (txtSo.Text == "")
            {
                txtSo.Focus();
                throw new CustomException("Hãy nhập số", ExceptionType.GeneralUserError);
            }
            if (dateNgay.Text == "")
            {
                dateNgay.Focus();
                throw new CustomException("Hãy nhập ngày", ExceptionType.GeneralUserError);
            }
            if (!(cmbDoiTuong.EditValue is Guid) || (Guid)cmbDoiTuong.EditValue == Guid.Empty)
            {
                cmbDoiTuong.Focus();
                throw new CustomException("Hãy chọn khách hàng", ExceptionType.GeneralUserError);
            }
            if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
            {
                cmbKho.Focus();
                throw new CustomException("Hãy chọn kho xuất", ExceptionType.GeneralUserError);
            }
            if (!(cmbThueSuat.EditValue is Guid) || (Guid)cmbThueSuat.EditValue == Guid.Empty)
            {
                cmbThueSuat.Focus();
                throw new CustomException("Hãy chọn thuế suất", ExceptionType.GeneralUserError);
            }
            // txtTongDauHang is filled by FillTongCong, which Save runs before this check, so the
            // count is current.
            if ((decimal)txtTongDauHang.EditValue == 0)
            {
                cmbMaHang.Focus();
                throw new CustomException("Hãy chọn thuốc cho hóa đơn", ExceptionType.GeneralUserError);
            }
            return true;
        }

        #endregion
    }
}
