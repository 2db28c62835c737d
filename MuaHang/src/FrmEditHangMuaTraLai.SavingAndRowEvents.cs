/*
 * Validates and saves a voucher held in _ChungTu, together with a linked _PhieuXuatKho voucher,
 * and keeps the line-item grid's derived amounts consistent while the user edits. CheckFullInfo
 * checks the header fields and the linked voucher's fields, and it can resolve number conflicts
 * before the save. SetChungTuProperties then copies the controls into both vouchers, adds
 * _PhieuXuatKho to _ChungTu's dependent list and writes a remembered payment and tax record. The
 * DataTable event handlers recompute each edited row's quantity, price, tax and discount columns,
 * and they refresh totals through FillTongCong.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Skins;
using GeneralLibs;
using System.Runtime.InteropServices;
using ListForms;
using DevExpress.XtraEditors;
using CustomControls;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Columns;
using BasicForms;
using System.Data;
using System.Data.SqlClient;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using Lists;
using CustomSecurity;
using DevExpress.XtraGrid;
using ReportTemplates;

namespace MuaHang {
    public partial class FrmEditHangMuaTraLai : BasicForms.FrmEditChungTu {

        /// <summary>
        /// Runs the checks in a fixed order and throws a CustomException of type InvalidInputInfo
        /// at the first one that fails. It returns true only when every check passes, so callers
        /// never see false.
        /// </summary>
        protected override bool CheckFullInfo() {
            // A number that already exists in the database is sent to conflict resolution only
            // when numbering runs across the whole system (either TangTheoToanBoHeThong mode). The
            // true flag here is for the main voucher; the dependent voucher's number is checked
            // the same way with false further down.
            if (CheckExistedSoChungTuKhongKemSoMayInDB(txtSo.Text, _ChungTu.ChungTuID) &&
                (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_KhongCoSoMay || Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay))
                FrmEditRelativeChungTu_ResolveConflictSoChungTu(txtSo.Text, true, false);

            if (txtSo.Text == "") {
                throw new CustomException("Hãy nhập số của hóa đơn", ExceptionType.InvalidInputInfo);
            }

            if (dateNgay.Text == "") {
                throw new CustomException("Hãy nhập ngày của hóa đơn", ExceptionType.InvalidInputInfo);
            }

            // Each lookup's EditValue is unboxed to Guid, so a non-null value of another type
            // would raise InvalidCastException instead of the CustomException below.
            if (cmbDoiTuong.EditValue == null || (Guid)cmbDoiTuong.EditValue == Guid.Empty) {
                throw new CustomException("Hãy chọn nhà cung cấp", ExceptionType.InvalidInputInfo);
            }

            if (cmbTaiKhoanNo.EditValue == null || (Guid)cmbTaiKhoanNo.EditValue == Guid.Empty) {
                throw new CustomException("Hãy chọn tài khoản nợ", ExceptionType.InvalidInputInfo);
            }

            if (cmbTaiKhoanVat.EditValue == null || (Guid)cmbTaiKhoanVat.EditValue == Guid.Empty) {
                throw new CustomException("Hãy chọn tài khoản VAT", ExceptionType.InvalidInputInfo);
            }

            // When the rate combo is disabled, it is filled with the ID of the rate whose Ma is
            // "V00". This lets SetChungTuProperties unbox it later without a null.
            if (cmbThueSuat.Enabled) {
                if (cmbThueSuat.EditValue == null || (Guid)cmbThueSuat.EditValue == Guid.Empty) {
                    cmbThueSuat.Focus();
                    throw new CustomException("Hãy chọn kho xuất hàng", ExceptionType.InvalidInputInfo);
                }
            } else
                cmbThueSuat.EditValue = ((Lists.DoiTuong)Lists.DanhMucThueSuat.Instance.GetByProperty("Ma", "V00")).ID;

            if (cmbTienTe.EditValue == null || (Guid)cmbTienTe.EditValue == Guid.Empty) {
                throw new CustomException("Hãy chọn tiền tệ", ExceptionType.InvalidInputInfo);
            }

            // Compares the displayed text with "0", not the numeric value of the editor.
            if (txtSoTienNT.Text == "0") {
                throw new CustomException("Hóa đơn phải có giá trị lớn hơn 0, hãy chọn ít nhất một khoản mục", ExceptionType.InvalidInputInfo);
            }

            // Reads ChungTuID from the first row of the dependent-document table, so at least one
            // dependent row must exist when this runs.
            if (CheckExistedSoChungTuKhongKemSoMayInDB(txtSoPhieu.Text, (Guid)_ChungTu.DanhSachChungTuPhuThuoc.DataTable.Rows[0]["ChungTuID"]) &&
                (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_KhongCoSoMay || Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay))
                FrmEditRelativeChungTu_ResolveConflictSoChungTu(txtSoPhieu.Text, false, false);

            if (txtSoPhieu.Text == "") {
                throw new CustomException("Phải điền số của tất cả các phiếu xuất kho", ExceptionType.InvalidInputInfo);
            }

            if (dateNgayPhieu.EditValue == null) {
                throw new CustomException("Phải nhập ngày tất cả các phiếu xuất kho", ExceptionType.InvalidInputInfo);
            }

            if (cmbKho.EditValue == null || (Guid)cmbKho.EditValue == Guid.Empty) {
                throw new CustomException("Phải chọn kho xuất tất cả các phiếu xuất kho", ExceptionType.InvalidInputInfo);
            }

            if (cmbTaiKhoanKho.EditValue == null || (Guid)cmbTaiKhoanKho.EditValue == Guid.Empty) {
                throw new CustomException("Phải chọn kho tài khoản xuất kho", ExceptionType.InvalidInputInfo);
            }

            // The grid control's own check for blank detail lines is the last gate before
            // returning true.
            if (!customGridKhoanMuc.CheckDetailKhoanMuc()) {
                throw new CustomException("Không được để dòng trắng trong Phiếu chi tiết", ExceptionType.InvalidInputInfo);
            }
            return true;
        }

        /// <summary>
        /// Copies the form's controls into _ChungTu after the base class has set its own
        /// properties. When the grid has rows, it also fills _PhieuXuatKho and attaches it. A
        /// SqlException is rethrown as a CustomException carrying GetSqlExceptionMessage, a
        /// CustomException passes through unchanged, and any other exception becomes a plain
        /// Exception with the same message.
        /// </summary>
        protected override void SetChungTuProperties() {
            base.SetChungTuProperties();

            try {
                DanhMucStore store = DanhMucStore.Instance;
                Store currentStore = store.GetByStoreID(Config.StoreID);
                // DinhKhoan is forced true only for a new voucher; an edited voucher keeps its
                // stored value.
                if (_EditState == EditState.CreatingNew) _ChungTu.DinhKhoan = true;
                // So keeps the full typed number. SoKhongKemSoMay gets the
                // CutSoMayWithOutSoChungTu result when StartWithSoMay matches the text, and the
                // text unchanged otherwise.
                if (GeneralLibs.CommonLib.StartWithSoMay(txtSo.Text))
                    _ChungTu.SoKhongKemSoMay = GeneralLibs.CommonLib.CutSoMayWithOutSoChungTu(txtSo.Text);
                else
                    _ChungTu.SoKhongKemSoMay = txtSo.Text;
                _ChungTu.So = txtSo.Text;
                // Text1 and SoChungTuGoc both take the same txtSoChungTuGo text.
                _ChungTu.Text1 = txtSoChungTuGo.Text;
                _ChungTu.Ngay = new NullableDate(dateNgay.DateTime);
                _ChungTu.SoChungTuGoc = txtSoChungTuGo.Text;
                _ChungTu.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;
                _ChungTu.TenNguoiThucHien = txtTenDoiTuong.Text;
                _ChungTu.DienGiai = txtLyDo.Text;
                _ChungTu.Kho1ID = (Guid)cmbKho.EditValue;
                _ChungTu.TaiKhoan1ID = (Guid)cmbTaiKhoanNo.EditValue;
                _ChungTu.TaiKhoan2ID = (Guid)cmbTaiKhoanVat.EditValue;
                // TaiKhoan3ID and TaiKhoan4ID come from the default-account configuration by
                // property name rather than from any control on the form.
                _ChungTu.TaiKhoan3ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("ChietKhauThuongMai");
                _ChungTu.TaiKhoan4ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("GiaMuaHangHoa");
                _ChungTu.ThueSuat1ID = (Guid)cmbThueSuat.EditValue;
                _ChungTu.TienTeID = (Guid)cmbTienTe.EditValue;
                // Each amount editor's EditValue is unboxed to decimal, so each of them must hold
                // a decimal at this point.
                _ChungTu.TyGiaThucTe = (decimal)txtTyGia.EditValue;
                ThueSuat thueSuatSo0 = DanhMucThueSuat.Instance.GetByID((Guid)cmbThueSuat.EditValue);
                // At a zero tax rate Value1 takes the grand total, except in a store whose name
                // contains VELRIDEX, where it takes the goods amount as at other rates.
                if (thueSuatSo0 != null && thueSuatSo0.MucThueSuat == 0) {
                    if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("VELRIDEX")) _ChungTu.Value1 = (decimal)txtTienHangNT.EditValue;
                    else _ChungTu.Value1 = (decimal)txtSoTienNT.EditValue;
                } else _ChungTu.Value1 = (decimal)txtTienHangNT.EditValue;
                _ChungTu.Value2 = (decimal)txtTienHangNT.EditValue;
                // Value5 and Value6 both receive the same VAT amount.
                _ChungTu.Value5 = (decimal)txtTienVatNT.EditValue;
                _ChungTu.Value6 = (decimal)txtTienVatNT.EditValue;
                _ChungTu.Value8 = (decimal)txtTienChietKhauNT.EditValue;
                _ChungTu.Value11 = (decimal)txtTongSoLuong.EditValue;
                _ChungTu.Value13 = (decimal)txtTienTheoGiaBiaNT.EditValue;
                _ChungTu.SoTienNT = (decimal)txtSoTienNT.EditValue;
                // The converted amount is the foreign amount times the rate, for example 1,000 ×
                // 23,000 = 23,000,000.
                _ChungTu.SoTienQD = (decimal)txtSoTienNT.EditValue * (decimal)txtTyGia.EditValue;
                _ChungTu.PhuongThucThanhToanMuaBanHangID = (Guid)cmbPhuongThucThanhToan.EditValue;

                //tao phieu xuat kho
                if (_GridDataSouce.Rows.Count != 0) {
                    PhuongThucThanhToanMuaHang phuongThucThanhToanMuaHang = DanhMucPhuongThucThanhToanMuaHang.Instance.GetByID((Guid)cmbPhuongThucThanhToan.EditValue);

                    // The payment method counts as settled when its trimmed, upper-cased Ma is
                    // TIENMAT, TM, CHUYENKHOAN or CK, or its Ten matches either of the two names
                    // listed. In that case the voucher is marked paid and points
                    // ChungTuThanhToanID at itself, and _PhieuXuatKho mirrors both values.
                    if (phuongThucThanhToanMuaHang != null && (phuongThucThanhToanMuaHang.Ma.Trim().ToUpper() == "TIENMAT" || phuongThucThanhToanMuaHang.Ma.Trim().ToUpper() == "TM" || phuongThucThanhToanMuaHang.Ten.Trim().ToUpper() == "TIỀN MẶT"
                            || phuongThucThanhToanMuaHang.Ma.Trim().ToUpper() == "CHUYENKHOAN" || phuongThucThanhToanMuaHang.Ma.Trim().ToUpper() == "CK" || phuongThucThanhToanMuaHang.Ten.Trim().ToUpper() == "CHUYỂN KHOẢN")) {
                        _ChungTu.DaThanhToan = true;
                        _ChungTu.ChungTuThanhToanID = _ChungTu.ChungTuID;
                        _PhieuXuatKho.DaThanhToan = _ChungTu.DaThanhToan;
                        _PhieuXuatKho.ChungTuThanhToanID = _ChungTu.ChungTuThanhToanID;
                    } else {
                        // The paid flag is cleared only when the voucher was marked as paying
                        // itself. A ChungTuThanhToanID that points at a different document is left
                        // untouched.
                        if (_ChungTu.ChungTuThanhToanID == _ChungTu.ChungTuID) {
                            _ChungTu.DaThanhToan = false;
                            _ChungTu.ChungTuThanhToanID = Guid.Empty;
                            _PhieuXuatKho.DaThanhToan = _ChungTu.DaThanhToan;
                            _PhieuXuatKho.ChungTuThanhToanID = Guid.Empty;
                        }
                    }

                    // The codes are copied only when the lookup finds the object and its Ma is
                    // non-null; otherwise _PhieuXuatKho keeps whatever code it already had.
                    DoiTuongNghiepVu dtNV1 = DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID);
                    DoiTuongNghiepVu dtNV2 = DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu2ID);
                    if (dtNV1 != null && dtNV1.Ma != null)
                        _PhieuXuatKho.MaDoiTuongNghiepVu1 = dtNV1.Ma;
                    if (dtNV2 != null && dtNV2.Ma != null)
                        _PhieuXuatKho.MaDoiTuongNghiepVu2 = dtNV2.Ma;
                    _PhieuXuatKho.LoaiChungTuID = ((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho")).ID;
                    _PhieuXuatKho.DinhKhoan = false;
                    _PhieuXuatKho.So = txtSoPhieu.Text;
                    if (GeneralLibs.CommonLib.StartWithSoMay(txtSoPhieu.Text))
                        _PhieuXuatKho.SoKhongKemSoMay = GeneralLibs.CommonLib.CutSoMayWithOutSoChungTu(txtSoPhieu.Text);
                    else
                        _PhieuXuatKho.SoKhongKemSoMay = txtSoPhieu.Text;
                    _PhieuXuatKho.Ngay = new NullableDate(dateNgayPhieu.DateTime);
                    // SoChungTuGoc of the linked voucher holds the main voucher's number, which
                    // ties the two documents together.
                    _PhieuXuatKho.SoChungTuGoc = txtSo.Text;
                    _PhieuXuatKho.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;
                    _PhieuXuatKho.TenNguoiThucHien = txtTenDoiTuong.Text;
                    _PhieuXuatKho.DienGiai = txtLyDo.Text;
                    _PhieuXuatKho.TienTeID = (Guid)cmbTienTe.EditValue;
                    _PhieuXuatKho.TyGiaThucTe = (decimal)txtTyGia.EditValue;
                    // The linked voucher's totals use its own txtSoTienNTPhieu amount, converted
                    // with the same rate as the main voucher.
                    _PhieuXuatKho.SoTienNT = (decimal)txtSoTienNTPhieu.EditValue;
                    _PhieuXuatKho.SoTienQD = (decimal)txtSoTienNTPhieu.EditValue * (decimal)txtTyGia.EditValue;

                    // DataTable.Compute sums only rows that have an item and a non-null value.
                    // When no row matches it returns DBNull, and the "is decimal" test then leaves
                    // the previous Value7 in place.
                    object ctValue7Object = _PhieuXuatKho.DanhSachKhoanMuc.DataTable.Compute("SUM (Value7)", "VatTuHangHoa1ID IS NOT NULL AND Value7 IS NOT NULL");
                    if (ctValue7Object is decimal)
                        _PhieuXuatKho.Value7 = (decimal)ctValue7Object;

                    object ctValue5Object = _PhieuXuatKho.DanhSachKhoanMuc.DataTable.Compute("SUM (Value5)", "VatTuHangHoa1ID IS NOT NULL AND Value5 IS NOT NULL");
                    if (ctValue5Object is decimal)
                        _PhieuXuatKho.Value5 = (decimal)ctValue5Object;


                    _PhieuXuatKho.Kho1ID = (Guid)cmbKho.EditValue;
                    _PhieuXuatKho.TaiKhoan1ID = (Guid)cmbTaiKhoanGiaVon.EditValue;
                    _PhieuXuatKho.TaiKhoan2ID = (Guid)cmbTaiKhoanKho.EditValue;
                    _PhieuXuatKho.Value13 = (decimal)txtTienTheoGiaBiaNT.EditValue;
                    // Both vouchers share the tax rate chosen on the header.
                    _PhieuXuatKho.ThueSuat1ID = _ChungTu.ThueSuat1ID;
                    // For a store whose name contains VALRAREL, the issue voucher copies the
                    // invoice's VAT, Value1 and description. These override the sums just
                    // computed.
                    if (currentStore.Ten.ToUpper().Contains("VALRAREL")) {
                        _PhieuXuatKho.ThueSuat1ID = _ChungTu.ThueSuat1ID;
                        _PhieuXuatKho.Value5 = _ChungTu.Value5;
                        _PhieuXuatKho.Value1 = _ChungTu.Value1;
                        _PhieuXuatKho.DienGiai = _ChungTu.DienGiai;
                    }
                    // Text2 of the main voucher stores the linked voucher's number, which gives a
                    // back-reference in the other direction.
                    _ChungTu.Text2 = _PhieuXuatKho.So;
                    // DangXuatID is the ID of the entry whose Ma is "XTL", or Guid.Empty when no
                    // such entry exists.
                    if (Lists.DanhMucDangXuat.Instance.GetByProperty("Ma", "XTL") != null)
                        _PhieuXuatKho.DangXuatID = ((Lists.DoiTuong)Lists.DanhMucDangXuat.Instance.GetByProperty("Ma", "XTL")).ID;
                    else _PhieuXuatKho.DangXuatID = Guid.Empty;
                    _ChungTu.DanhSachChungTuPhuThuoc.Add(_PhieuXuatKho);
                }

                // Looks up the remembered record for this document type and supplier, then inserts
                // it if absent or updates it if found. Both paths set the same fields, stamp the
                // current time, and write to the database directly from inside this method.
                NhoGiaMuaBanNhapXuat danhMucNhoGiaMuaBanNhapXuat = DanhMucNhoGiaMuaBanNhapXuat.Instance.GetByIDsForNhoPhuongThucThanhToan_Thue(_ChungTu.LoaiChungTuID,
                (Guid)cmbDoiTuong.EditValue);
                if (danhMucNhoGiaMuaBanNhapXuat == null) {
                    danhMucNhoGiaMuaBanNhapXuat = DanhMucNhoGiaMuaBanNhapXuat.Instance.NewDoiTuong();
                    danhMucNhoGiaMuaBanNhapXuat.ThoiGian = DateTime.Now;
                    danhMucNhoGiaMuaBanNhapXuat.LoaiChungTuID = _ChungTu.LoaiChungTuID;
                    danhMucNhoGiaMuaBanNhapXuat.DoiTuongNghiepVuID = _ChungTu.DoiTuongNghiepVu1ID;
                    danhMucNhoGiaMuaBanNhapXuat.PhuongThucThanhToanID = (Guid)cmbPhuongThucThanhToan.EditValue;
                    danhMucNhoGiaMuaBanNhapXuat.ThueSuatID = _ChungTu.ThueSuat1ID;
                    danhMucNhoGiaMuaBanNhapXuat.InsertToDB();
                }
                else {
                    danhMucNhoGiaMuaBanNhapXuat.ThoiGian = DateTime.Now;
                    danhMucNhoGiaMuaBanNhapXuat.LoaiChungTuID = _ChungTu.LoaiChungTuID;
                    danhMucNhoGiaMuaBanNhapXuat.DoiTuongNghiepVuID = _ChungTu.DoiTuongNghiepVu1ID;
                    danhMucNhoGiaMuaBanNhapXuat.PhuongThucThanhToanID = (Guid)cmbPhuongThucThanhToan.EditValue;
                    danhMucNhoGiaMuaBanNhapXuat.ThueSuatID = _ChungTu.ThueSuat1ID;
                    danhMucNhoGiaMuaBanNhapXuat.UpdateToDB();
                }

                // Each grid row index i is written as the order of every line item in
                // _PhieuXuatKho that has the same item. If item A sits in grid rows 0 and 2, both
                // matching lines end up with 2, because the later row wins. A row whose item cell
                // is DBNull fails the Guid unbox and is rethrown as a plain Exception.
                try {
                    for (int i = 0; i < customGridKhoanMuc.gridViewKhoanMuc.DataRowCount; i++) {
                        DataRow dr = customGridKhoanMuc.gridViewKhoanMuc.GetDataRow(i);
                        foreach (Vouchers.KhoanMucChungTu ctkm in _PhieuXuatKho.DanhSachKhoanMuc) {
                            if (ctkm.VatTuHangHoa1ID == (Guid)dr["VatTuHangHoa1ID"] && ctkm.ThuTuKhoanMucTrongChungTu != i) ctkm.ThuTuKhoanMucTrongChungTu = i;
                        }
                    }
                } catch (SqlException exSql) {
                    throw new CustomException(CustomException.GetSqlExceptionMessage(exSql));
                } catch (Exception ex) {
                    if (ex is CustomException) throw ex;
                    throw new Exception(ex.Message);
                }

            } catch (SqlException exSql) {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exSql));
            } catch (Exception ex) {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Fills either the discount or the price through its ref arguments, depending on
        /// Config.CachTinhGiaMuaBanBuon, and leaves the other argument untouched. In the two
        /// per-supplier modes it writes only when the document type has NhoGiaMuaBanNhapXuat set,
        /// and it writes 0 when nothing is remembered. Any exception resets only chietKhau to 0.
        /// </summary>
        void GetChietKhauMua(VatTuHangHoa vatTuHangHoa, ref decimal chietKhau, ref decimal gia) {
            try {
                NhoGiaMuaBanNhapXuat danhMucNhoGia;
                switch (Config.CachTinhGiaMuaBanBuon) {
                    case CachTinhGiaMuaBanBuon.ChietKhauTheoKhachHang:
                        danhMucNhoGia = DanhMucNhoGiaMuaBanNhapXuat.Instance.GetByIDsForNhoGia(_ChungTu.DoiTuongNghiepVu1ID, vatTuHangHoa.ID);
                        if (DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat) {
                            if (danhMucNhoGia != null) {
                                chietKhau = danhMucNhoGia.ChietKhauMua;
                            } else {
                                chietKhau = 0;
                            }
                        }
                        break;
                    case CachTinhGiaMuaBanBuon.GiaTheoKhachHang:
                        danhMucNhoGia = DanhMucNhoGiaMuaBanNhapXuat.Instance.GetByIDsForNhoGia(_ChungTu.DoiTuongNghiepVu1ID, vatTuHangHoa.ID);
                        if (DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat) {
                            if (danhMucNhoGia != null) {
                                gia = danhMucNhoGia.GiaMua;
                            } else {
                                gia = 0;
                            }
                        }
                        break;
                    case CachTinhGiaMuaBanBuon.LayTrucTiepTuDanhMucHang:
                        chietKhau = vatTuHangHoa.ChietKhauMua;
                        break;
                    case CachTinhGiaMuaBanBuon.TheoChietKhauMuaGanNhat:
                        // Takes the discount from the item's most recent purchase, through
                        // DanhMucVatTuHangHoa.GetCKMuaMuaGanNhat.
                        chietKhau = Lists.DanhMucVatTuHangHoa.GetCKMuaMuaGanNhat(vatTuHangHoa.ID);
                        break;
                    default:
                        chietKhau = 0;
                        break;
                }
            } catch (Exception) {
                chietKhau = 0;
            }
        }

        /// <summary>
        /// Row deletions and row changes both just refresh the totals. Errors are shown and logged
        /// instead of thrown, so a failed total does not interrupt the grid edit.
        /// </summary>
        private void DataTable_RowDeleted(object sender, System.Data.DataRowChangeEventArgs e) {
            try {
                FillTongCong();
            } catch (Exception ex) {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void DataTable_RowChanged(object sender, System.Data.DataRowChangeEventArgs e) {
            try {

                FillTongCong();
            } catch (Exception ex) {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Dispatches on the column's Caption, not its ColumnName, so the captions must equal these
        /// strings. Writing one column from here raises this handler again for that column, which
        /// is why the cascades below compare before writing. Every exception is swallowed, so a
        /// failed cast or lookup leaves the remaining dependent columns unchanged.
        /// </summary>
        private void DataTable_ColumnChanged(object sender, System.Data.DataColumnChangeEventArgs e) {
            try {
                DataRow row = e.Row;
                switch (e.Column.Caption) {
                    case "VatTuHangHoa1ID":
                        // Runs only when a real item ID is chosen. The quantity defaults to 1 when
                        // it is not yet a decimal, and the cover price comes from the item.
                        if (row["VatTuHangHoa1ID"] is Guid) {
                            decimal chietKhau = 0;
                            decimal gia = 0;
                            VatTuHangHoa vatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);
                            GetChietKhauMua(vatTuHangHoa, ref chietKhau, ref gia);
                            if (!(row["Value1"] is decimal)) row["Value1"] = 1;
                            // A new voucher takes its discount from GetChietKhauMua. An edited
                            // voucher instead reloads Value8 from the stored line item that
                            // matches this item and this voucher's ID.
                            if (_EditState == EditState.CreatingNew) {
                                row["Value12"] = vatTuHangHoa.GiaBia;
                                row["Value8"] = chietKhau;
                            }
                            else {
                                string khoanMuc1FilterString = String.Format("VatTuHangHoa1ID = '{0}' AND ChungTuLienQuanID = '{1}'", vatTuHangHoa.ID,
                                            _ChungTu.ChungTuID);
                                Vouchers.KhoanMucChungTu khoanMuc1 = Vouchers.DanhMucKhoanMucChungTu.Filter(khoanMuc1FilterString);
                                row["Value12"] = vatTuHangHoa.GiaBia;
                                row["Value8"] = khoanMuc1.Value8;
                            }
                            // In price-per-supplier mode the remembered price (0 if none) goes
                            // into Value6, and that write triggers the Value6 case below.
                            if (Config.CachTinhGiaMuaBanBuon == CachTinhGiaMuaBanBuon.GiaTheoKhachHang) row["Value6"] = gia;
                        }
                        break;
                    // On a quantity change, TinhGiaVonLaiTungDong recomputes Value2 first. Every
                    // amount present is then rebuilt as quantity times its unit value: with
                    // quantity 3 and Value6 = 50, Value7 becomes 150.
                    case "Value1":
                        TinhGiaVonLaiTungDong(row);
                        if (row["Value1"] is decimal) {
                            if (row["Value12"] is decimal) row["Value13"] = (decimal)row["Value1"] * (decimal)row["Value12"];
                            if (row["Value2"] is decimal) row["Value3"] = (decimal)row["Value1"] * (decimal)row["Value2"];
                            if (row["Value4"] is decimal) row["Value5"] = (decimal)row["Value1"] * (decimal)row["Value4"];
                            if (row["Value6"] is decimal) row["Value7"] = (decimal)row["Value1"] * (decimal)row["Value6"];
                        }
                        break;
                    // Value3 is rewritten only when it is missing or differs from Value1 × Value2.
                    // This stops the Value3 case from bouncing the value back.
                    case "Value2":
                        if (row["Value1"] is decimal && row["Value2"] is decimal) {
                            if (!(row["Value3"] is decimal) || (decimal)row["Value3"] != (decimal)row["Value1"] * (decimal)row["Value2"])
                                row["Value3"] = (decimal)row["Value1"] * (decimal)row["Value2"];
                        }
                        break;
                    // Derives Value2 as Value3 / Value1, for example 300 / 4 = 75. A zero quantity
                    // throws DivideByZeroException, which is swallowed, so the totals refresh and
                    // the auto-save are then skipped.
                    case "Value3":
                        if (row["Value1"] is decimal)
                            if (!(row["Value2"] is decimal) || (decimal)row["Value2"] != (decimal)row["Value3"] / (decimal)row["Value1"])
                                row["Value2"] = (decimal)row["Value3"] / (decimal)row["Value1"];
                        FillTongCong();
                        // Saves immediately only when the document type has AutoSave set.
                        if (DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).AutoSave) SaveAutomatically();
                        break;
                    // Derives the tax-inclusive unit price from the net one, Value6 = Value4 × (1
                    // + rate); with Value4 = 100 and a rate of 0.1 this gives 110. Value5 is then
                    // rebuilt as quantity × Value4.
                    case "Value4":
                        if (!cmbThueSuat.Enabled) {
                            // With the rate field disabled, the rate of the item's latest
                            // purchase into this store is used.
                            decimal thueSuat = Lists.VatTuHangHoa.CalculateThueNhapKhoByHangHoa((Guid)row["VatTuHangHoa1ID"], (Guid)cmbKho.EditValue);
                            if (!(row["Value6"] is decimal) || (decimal)row["Value6"] != (decimal)row["Value4"] * (1 + thueSuat))
                                row["Value6"] = (decimal)row["Value4"] * (1 + thueSuat);
                        } else {
                            if ((Guid)cmbThueSuat.EditValue != Guid.Empty) {
                                Guid thueSuatID = (Guid)cmbThueSuat.EditValue;
                                if (!(row["Value6"] is decimal) || (decimal)row["Value6"] != (decimal)row["Value4"] * (1 + DanhMucThueSuat.Instance.GetByID(thueSuatID).MucThueSuat))
                                    row["Value6"] = (decimal)row["Value4"] * (1 + DanhMucThueSuat.Instance.GetByID(thueSuatID).MucThueSuat);
                            }
                        }
                        if (row["Value1"] is decimal && row["Value4"] is decimal) {
                            row["Value5"] = (decimal)row["Value1"] * (decimal)row["Value4"];
                        }
                        break;
                    //TINH LAI NEU VAU SUA GIA Nhap
                    case "Value6":
                        // The inverse of the Value4 case: Value4 = Value6 / (1 + rate), so 110 /
                        // 1.1 = 100. Because the write is skipped when the value already matches,
                        // the two cases stop feeding each other once they agree.
                        if (!cmbThueSuat.Enabled) {
                            decimal thueSuat = Lists.VatTuHangHoa.CalculateThueNhapKhoByHangHoa((Guid)row["VatTuHangHoa1ID"], (Guid)cmbKho.EditValue);
                            if (!(row["Value4"] is decimal) || (decimal)row["Value4"] != (decimal)row["Value6"] / (1 + thueSuat))
                                row["Value4"] = (decimal)row["Value6"] / (1 + thueSuat);
                        } else {
                            if (cmbThueSuat.EditValue != null && (Guid)cmbThueSuat.EditValue != Guid.Empty) {
                                Guid thueSuatID = (Guid)cmbThueSuat.EditValue;
                                if (!(row["Value4"] is decimal) || (decimal)row["Value4"] != (decimal)row["Value6"] / (1 + DanhMucThueSuat.Instance.GetByID(thueSuatID).MucThueSuat))
                                    row["Value4"] = (decimal)row["Value6"] / (1 + DanhMucThueSuat.Instance.GetByID(thueSuatID).MucThueSuat);
                            }
                        }
                        if (row["Value1"] is decimal && row["Value6"] is decimal) {
                            row["Value7"] = (decimal)row["Value1"] * (decimal)row["Value6"];
                        }
                        // Recomputes the discount percentage against the cover price, Value8 = 100
                        // − Value6 × 100 / Value12. With Value6 = 80 and Value12 = 100 this gives
                        // 20.
                        if (!(row["Value12"] is decimal) || !(row["Value6"] is decimal) || (decimal)row["Value8"] != 100 - (decimal)row["Value6"] * 100 / (decimal)row["Value12"])
                            row["Value8"] = 100 - (decimal)row["Value6"] * 100 / (decimal)row["Value12"];
                        break;
                    //TINH LAI NEU VAU SUA CHIET KHAU
                    case "Value8":
                        // Since && binds tighter than ||, the write happens whenever both values
                        // are decimals, or whenever Value6 differs. Math.Round with no digit count
                        // rounds to a whole number, with midpoints going to even: Value12 = 125
                        // and Value8 = 10 give 112.5, which rounds to 112.
                        if (row["Value12"] is decimal && row["Value8"] is decimal || (decimal)row["Value6"] != (decimal)row["Value12"] * (100 - (decimal)row["Value8"]) / 100)
                            row["Value6"] = Math.Round((decimal)row["Value12"] * (100 - (decimal)row["Value8"]) / 100);
                        // At an VALRAREL store the discounted price is also written to Value2, with
                        // the same precedence as above.
                        if (_Store.Ten.ToUpper().Contains("VALRAREL")) {
                            if (row["Value12"] is decimal && row["Value8"] is decimal || (decimal)row["Value2"] != (decimal)row["Value12"] * (100 - (decimal)row["Value8"]) / 100)
                                row["Value2"] = Math.Round((decimal)row["Value12"] * (100 - (decimal)row["Value8"]) / 100);
                        }
                        break;
                    // A new cover price re-derives the discounted unit price, rounded the same way
                    // as in the Value8 case. Value13 is rebuilt as quantity × cover price when
                    // neither value is DBNull.
                    case "Value12":
                        if (row["Value12"] is decimal && row["Value8"] is decimal)
                            row["Value6"] = Math.Round((decimal)row["Value12"] * (100 - (decimal)row["Value8"]) / 100);
                        if (row["Value12"] != DBNull.Value && row["Value1"] != DBNull.Value) {
                            e.Row["Value13"] = (decimal)e.Row["Value1"] * (decimal)e.Row["Value12"];
                        }
                        break;
                }
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Writes the stock cost into Value2, taken from TonKho.GetGiaVon for the item, the
        /// selected warehouse, the header date and the row's quantity. It does this only when the
        /// item is a Guid, the quantity a decimal and the warehouse a Guid; otherwise Value2 is
        /// left as it was.
        /// </summary>
        void TinhGiaVonLaiTungDong(DataRow row) {
            ThoiDiemKhoaSo chot = Lists.DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(dateNgay.DateTime);
            if (row["VatTuHangHoa1ID"] is System.Guid && row["Value1"] is decimal && cmbKho.EditValue is System.Guid) {
                row["Value2"] = Lists.TonKho.GetGiaVon((Guid)row["VatTuHangHoa1ID"], (Guid)cmbKho.EditValue, dateNgay.DateTime, (decimal)row["Value1"]);
            }
        }
    }
}
