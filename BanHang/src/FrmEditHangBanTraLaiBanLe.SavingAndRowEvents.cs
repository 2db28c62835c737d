/*
 * Copies the return voucher's header fields from the form editors into _ChungTu. When the grid has
 * rows, it also fills the dependent voucher _PhieuNhapKho, links the two by number and payment
 * state, and adds it to _ChungTu.DanhSachChungTuPhuThuoc. Grid column-change events recalculate
 * each line's quantity, prices, tax, discount and amounts, and row events refresh the totals. Two
 * combo handlers keep the payment method and the payment account in step. Keypress and shortcut
 * helpers change line quantities by goods code. The methods share _ChungTu, _PhieuNhapKho,
 * _EditState and the grid's DataTable.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BasicForms;
using Lists;
using GeneralLibs;
using Vouchers;
using System.Linq;
using DevExpress.XtraGrid.Views.Base;

namespace BanHang
{
    public partial class FrmEditHangBanTraLaiBanLe : FrmEditChungTu
    {
        /// <summary>
        /// The base class fills its part of _ChungTu first, then this method overwrites the fields
        /// below. EditValues are unboxed with direct casts, so an empty Guid or decimal editor
        /// throws. The outer catch then turns it into a plain Exception carrying only the message;
        /// a CustomException passes through unchanged.
        /// </summary>
        protected override void SetChungTuProperties()
        {
            base.SetChungTuProperties();

            try
            {
                // DinhKhoan is forced to true only while creating or modifying; in any other state
                // it keeps its earlier value.
                if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                    _ChungTu.DinhKhoan = true;
                _ChungTu.So = txtSo.Text;

                // When the number starts with the prefix that CommonLib.StartWithSoMay detects,
                // SoKhongKemSoMay stores the trimmed result of CutSoMayWithOutSoChungTu; otherwise
                // it stores the full text unchanged.
                if (CommonLib.StartWithSoMay(txtSo.Text))
                    _ChungTu.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(txtSo.Text);
                else
                    _ChungTu.SoKhongKemSoMay = txtSo.Text;

                // Text1 and SoChungTuGoc both receive the same original-document number.
                _ChungTu.Text1 = txtSoChungTuGo.Text;
                _ChungTu.Ngay = new NullableDate(dateNgay.DateTime);
                _ChungTu.SoChungTuGoc = txtSoChungTuGo.Text;
                _ChungTu.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;
                _ChungTu.TenNguoiThucHien = txtTenDoiTuong.Text;
                _ChungTu.DienGiai = txtLyDo.Text;
                _ChungTu.Kho1ID = (Guid)cmbKho.EditValue;

                _ChungTu.TaiKhoan1ID = (Guid)cmbTaiKhoanThanhToan.EditValue;
                _ChungTu.TaiKhoan2ID = (Guid)cmbTaiKhoanVat.EditValue;
                // TaiKhoan3ID and TaiKhoan4ID come from the default-account configuration by
                // property key, not from the form; a missing configuration entry makes the Guid
                // cast throw.
                _ChungTu.TaiKhoan3ID = (Guid)Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("HangBanBiTraLai");
                _ChungTu.TaiKhoan4ID = (Guid)Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("DoanhThuBanHangVaCungCapDichVu");

                _ChungTu.ThueSuat1ID = (Guid)cmbThueSuat.EditValue;
                _ChungTu.TienTeID = (Guid)cmbTienTe.EditValue;
                _ChungTu.TyGiaThucTe = (decimal)txtTyGia.EditValue;

                // Value1 takes the total amount when the selected tax rate exists and is zero;
                // otherwise, including when the rate is not found, it takes the goods amount.
                var thueSuat = DanhMucThueSuat.Instance.GetByID((Guid)cmbThueSuat.EditValue);
                if (thueSuat != null && thueSuat.MucThueSuat == 0)
                    _ChungTu.Value1 = (decimal)txtSoTienNT.EditValue;
                else
                    _ChungTu.Value1 = (decimal)txtTienHangNT.EditValue;

                // Value5 and Value6 both receive the same VAT amount. Value8 is converted with
                // ConvertToDecimal instead of a cast, so a non-decimal discount editor does not
                // throw here.
                _ChungTu.Value2 = (decimal)txtTienHangNT.EditValue;
                _ChungTu.Value5 = (decimal)txtTienVatNT.EditValue;
                _ChungTu.Value6 = (decimal)txtTienVatNT.EditValue;
                _ChungTu.Value8 = CommonLib.ConvertToDecimal(txtTienChietKhauNT.EditValue);
                _ChungTu.Value13 = (decimal)txtTienTheoGiaBiaNT.EditValue;
                _ChungTu.Value11 = (decimal)txtTongSoLuong.EditValue;
                _ChungTu.DataRow["SoTienNT"] = (decimal)txtSoTienNT.EditValue;
                // The converted amount is the foreign amount times the exchange rate, e.g. 100 ×
                // 25 = 2500.
                _ChungTu.DataRow["SoTienQD"] = (decimal)txtSoTienNT.EditValue * (decimal)txtTyGia.EditValue;
                _ChungTu.PhuongThucThanhToanMuaBanHangID = (Guid)cmbPhuongThucThanhToan.EditValue;

                // The dependent voucher is filled and attached only when the grid has at least one
                // row; with an empty grid, _PhieuNhapKho is not added by this method.
                _ChungTu.DanhSachKhoanMuc.Clear();
                if (_GridDataSouce.Rows.Count != 0)
                {
                    // A payment method counts as settled on the spot when its trimmed, upper-cased
                    // code or name equals one of the listed values. The voucher then points to
                    // itself as its own payment voucher, and the receipt copies both fields.
                    var ptttmb = Lists.DanhMucPhuongThucThanhToanBanHang.Instance.GetByID((Guid)cmbPhuongThucThanhToan.EditValue);
                    if (ptttmb != null && (ptttmb.Ma.Trim().ToUpper() == "TIENMAT" ||
                                        ptttmb.Ma.Trim().ToUpper() == "TM" || ptttmb.Ten.Trim().ToUpper() == "TIỀN MẶT" ||
                                        ptttmb.Ma.Trim().ToUpper() == "CHUYENKHOAN" || ptttmb.Ma.Trim().ToUpper() == "CK" || ptttmb.Ten.Trim().ToUpper() == "CHUYỂN KHOẢN"))
                    {
                        _ChungTu.DaThanhToan = true;
                        _ChungTu.ChungTuThanhToanID = _ChungTu.ChungTuID;

                        _PhieuNhapKho.DaThanhToan = _ChungTu.DaThanhToan;
                        _PhieuNhapKho.ChungTuThanhToanID = _ChungTu.ChungTuThanhToanID;
                    }
                    else
                    {
                        // For other methods, only a self-referencing payment link is cleared; a
                        // link to a different payment voucher is left as it is.
                        if (_ChungTu.ChungTuThanhToanID == _ChungTu.ChungTuID)
                        {
                            _ChungTu.DaThanhToan = false;
                            _ChungTu.ChungTuThanhToanID = Guid.Empty;

                            _PhieuNhapKho.DaThanhToan = _ChungTu.DaThanhToan;
                            _PhieuNhapKho.ChungTuThanhToanID = Guid.Empty;
                        }
                    }

                    // The receipt's object codes are copied only when the object is found and has
                    // a code; otherwise the earlier values remain.
                    DoiTuongNghiepVu dtnv1 = Lists.DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID);
                    DoiTuongNghiepVu dtnv2 = Lists.DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu2ID);
                    if (dtnv1 != null)
                        if (dtnv1.Ma != null)
                            _PhieuNhapKho.MaDoiTuongNghiepVu1 = dtnv1.Ma;
                    if (dtnv2 != null)
                        if (dtnv2.Ma != null)
                            _PhieuNhapKho.MaDoiTuongNghiepVu2 = dtnv2.Ma;
                    
                    // The receipt gets its voucher type by code lookup and DinhKhoan false. The
                    // cast throws if that type is missing from the list.
                    _PhieuNhapKho.LoaiChungTuID = ((DoiTuong)Lists.DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho")).ID;
                    _PhieuNhapKho.DinhKhoan = false;
                    _PhieuNhapKho.So = txtSoPhieu.Text;

                    if (CommonLib.StartWithSoMay(txtSoPhieu.Text))
                        _PhieuNhapKho.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(txtSoPhieu.Text);
                    else
                        _PhieuNhapKho.SoKhongKemSoMay = txtSoPhieu.Text;

                    _PhieuNhapKho.Ngay = new NullableDate(dateNgayPhieu.DateTime);
                    // The receipt's SoChungTuGoc holds this voucher's number, and Text2 below
                    // holds the receipt's number, so each voucher records the other's number.
                    _PhieuNhapKho.SoChungTuGoc = txtSo.Text;
                    _PhieuNhapKho.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;
                    _PhieuNhapKho.TenNguoiThucHien = txtTenDoiTuong.Text;
                    _PhieuNhapKho.DienGiai = txtLyDo.Text;
                    _PhieuNhapKho.TienTeID = (Guid)cmbTienTe.EditValue;
                    _PhieuNhapKho.TyGiaThucTe = (decimal)txtTyGia.EditValue;
                    
                    // A failed cast of the receipt amount is ignored here, so the DataRow keeps
                    // its previous SoTienNT.
                    try
                    {
                        _PhieuNhapKho.DataRow["SoTienNT"] = (decimal)txtSoTienNTPhieu.EditValue;
                    }
                    catch (Exception) { }

                    // The same applies to the converted amount: on failure, the earlier SoTienQD
                    // stays.
                    try
                    {
                        _PhieuNhapKho.DataRow["SoTienQD"] = (decimal)txtSoTienNTPhieu.EditValue * (decimal)txtTyGia.EditValue;
                    }
                    catch (Exception) { }

                    _PhieuNhapKho.Kho1ID = (Guid)cmbKho.EditValue;

                    // The receipt's two accounts come from the cost and stock account combos, and
                    // its tax rate is copied from the voucher.
                    _PhieuNhapKho.TaiKhoan1ID = (Guid)cmbTaiKhoanGiaVon.EditValue;
                    _PhieuNhapKho.TaiKhoan2ID = (Guid)cmbTaiKhoanKho.EditValue;
                    _PhieuNhapKho.Value13 = (decimal)txtTienTheoGiaBiaNT.EditValue;
                    _PhieuNhapKho.ThueSuat1ID = _ChungTu.ThueSuat1ID;
                    _ChungTu.Text2 = _PhieuNhapKho.So;

                    // DangNhapID is assigned only when an entry with that code exists; otherwise
                    // the receipt keeps its current value.
                    if (Lists.DanhMucDangNhap.Instance.GetByProperty("Ma", "NKMH") != null)
                        _PhieuNhapKho.DangNhapID = ((DoiTuong)Lists.DanhMucDangNhap.Instance.GetByProperty("Ma", "NKMH")).ID;

                    _ChungTu.DanhSachChungTuPhuThuoc.Add(_PhieuNhapKho);
                }

                try
                {
                    // Receipt lines are renumbered to the grid's visible row order: every line
                    // whose goods ID matches visible row i gets ThuTuKhoanMucTrongChungTu = i. If
                    // two rows hold the same goods, the larger index wins because it is assigned
                    // last.
                    for (int i = 0; i < customGridKhoanMuc.gridViewKhoanMuc.DataRowCount; i++)
                    {
                        DataRow drData = (DataRow)customGridKhoanMuc.gridViewKhoanMuc.GetDataRow(i);

                        foreach (KhoanMucChungTu item in _PhieuNhapKho.DanhSachKhoanMuc)
                            if (item.VatTuHangHoa1ID == (Guid)drData["VatTuHangHoa1ID"] && item.ThuTuKhoanMucTrongChungTu != i)
                                item.ThuTuKhoanMucTrongChungTu = i;
                    }
                }
                catch (System.Data.SqlClient.SqlException sqlException)
                {
                    // SQL errors become a CustomException with a formatted message; other errors
                    // are re-raised as a new Exception with only the original message.
                    throw new CustomException(CustomException.GetSqlExceptionMessage(sqlException));
                }
                catch (Exception ex)
                {
                    if (ex is CustomException)
                        throw ex;
                    else
                        throw new Exception(ex.Message);
                }
            }
            catch (System.Data.SqlClient.SqlException sqlException)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlException));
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
        /// Picking a payment method sets the payment account to that method's default account. An
        /// unknown method or a missing default account throws, and the error is shown through
        /// FrmExceptionNotifier.
        /// </summary>
        private void cmbPhuongThucThanhToan_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbPhuongThucThanhToan.EditValue is Guid)
                {
                    cmbTaiKhoanThanhToan.EditValue =
                        Lists.DanhMucPhuongThucThanhToanBanHang.Instance.GetByID((Guid)cmbPhuongThucThanhToan.EditValue).
                            TaiKhoanThanhToanMacDinh.ID;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// This works in the other direction: it finds the payment method whose default account is
        /// the chosen one. It reassigns the method combo only when the combo is empty or holds a
        /// different method, so a matching choice is not set again.
        /// </summary>
        private void cmbTaiKhoanThanhToan_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbTaiKhoanThanhToan.EditValue is Guid &&
                    ((Guid)cmbTaiKhoanThanhToan.EditValue) != Guid.Empty)
                {
                    try
                    {
                        var pt =
                            Lists.DanhMucPhuongThucThanhToanBanHang.Instance.GetByProperty(
                                "TaiKhoanThanhToanMacDinhID", (Guid)cmbTaiKhoanThanhToan.EditValue);

                        // When the combo is empty this assigns pt.ID, so the next check finds them
                        // equal and does nothing. When pt is null, both checks short-circuit
                        // before EditValue is read.
                        if (cmbPhuongThucThanhToan.EditValue == null && pt != null)
                            cmbPhuongThucThanhToan.EditValue = pt.ID;

                        if (pt != null && !cmbPhuongThucThanhToan.EditValue.Equals(pt.ID))
                            cmbPhuongThucThanhToan.EditValue = pt.ID;
                    }
                    catch (Exception exc)
                    {
                        FrmExceptionNotifier.ShowAndLog(exc);
                    }
                }
            }
            catch (System.Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// The receipt is printed only once its ChungTuID is non-empty; otherwise the click does
        /// nothing.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                if (_PhieuNhapKho.ChungTuID != Guid.Empty)
                {
                    _PhieuNhapKho.PrintChungTu();
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Printing uses the special template key and is skipped while the voucher's ID is still
        /// empty.
        /// </summary>
        private void btnPrintMauBanLe_Click(object sender, EventArgs e)
        {
            try
            {
                if (_ChungTu.ChungTuID != Guid.Empty)
                {
                    _ChungTu.PrintNhungChungTuDacBiet("HangBanTraLaiMauBanLe");
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Returns the line discount and price through the ref arguments; the caller sets both to 0
        /// first. If the current store's name contains the checked text, the discount is 0 and the
        /// price is left untouched. Otherwise the configured pricing mode decides. Any exception
        /// sets the discount to 0 and leaves the price as it was.
        /// </summary>
        private void GetChietKhauBan(VatTuHangHoa vatTuHangHoa, ref decimal chietKhau, ref decimal gia)
        {
            if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("RENVATIX"))
            {
                chietKhau = 0;
            }
            else
            {
                try
                {
                    switch (Config.CachTinhGiaMuaBanBuon)
                    {
                        case CachTinhGiaMuaBanBuon.ChietKhauTheoKhachHang:
                            // The remembered price entry is looked up by customer and goods. It is
                            // used only when the voucher type has NhoGiaMuaBanNhapXuat set;
                            // otherwise the caller's values are not changed.
                            var g1 = DanhMucNhoGiaMuaBanNhapXuat.Instance.GetByIDsForNhoGia(_ChungTu.DoiTuongNghiepVu1ID, vatTuHangHoa.ID);
                            if (DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat)
                            {
                                if (g1 != null)
                                {
                                    chietKhau = g1.ChietKhauBan;
                                }
                                else
                                {
                                    chietKhau = 0;
                                }
                            }
                            break;
                        // In this mode the remembered selling price replaces the price, or 0 if no
                        // entry exists, and the discount is left unchanged.
                        case CachTinhGiaMuaBanBuon.GiaTheoKhachHang:
                            var g2 = DanhMucNhoGiaMuaBanNhapXuat.Instance.GetByIDsForNhoGia(_ChungTu.DoiTuongNghiepVu1ID, vatTuHangHoa.ID);
                            if (DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat)
                            {
                                if (g2 != null)
                                {
                                    gia = g2.GiaBan;
                                }
                                else
                                {
                                    gia = 0;
                                }
                            }
                            break;
                        case CachTinhGiaMuaBanBuon.LayTrucTiepTuDanhMucHang:
                            // In this mode the discount comes straight from the goods record.
                            chietKhau = vatTuHangHoa.ChietKhauBan;
                            break;
                        case CachTinhGiaMuaBanBuon.TheoChietKhauMuaGanNhat:
                            // In this mode the discount is the one from the goods' most recent
                            // purchase.
                            chietKhau = DanhMucVatTuHangHoa.GetCKMuaMuaGanNhat(vatTuHangHoa.ID);
                            break;
                        default:
                            chietKhau = 0;
                            break;
                    }
                }
                catch (Exception)
                {
                    chietKhau = 0;
                }
            }
        }

        /// <summary>
        /// A deleted row changes the totals, so FillTongCong recomputes them; errors are shown, not
        /// rethrown.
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
        /// Any committed row change also recomputes the totals.
        /// </summary>
        private void DataTable_RowChanged(object sender, DataRowChangeEventArgs e)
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
        /// Central line calculation. Each write to drData raises ColumnChanged again for that
        /// column, so cases chain into each other, e.g. Value2 writes Value3, which re-enters the
        /// Value3 case. The inequality guards stop the chain once the values agree. The switch uses
        /// the column caption, so captions must equal the column names. All exceptions are
        /// swallowed, so a failed step can leave a row half updated.
        /// </summary>
        private void DataTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            try
            {
                DataRow drData = e.Row;
                // The goods and warehouse are looked up up front for the Value4 case; each stays
                // null when its ID is not a Guid.
                VatTuHangHoa vatTuHangHoa = null;
                Kho kho = null;
                if (drData["VatTuHangHoa1ID"] is Guid)
                    vatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID((Guid)drData["VatTuHangHoa1ID"]);
                if (cmbKho.EditValue != null && cmbKho.EditValue is Guid)
                    kho = DanhMucKho.Instance.GetByID((Guid)cmbKho.EditValue);

                switch (e.Column.Caption)
                {
                    case "VatTuHangHoa1ID":
                        if (drData["VatTuHangHoa1ID"] is Guid)
                        {
                            decimal chietKhau = 0;
                            decimal gia = 0;
                            // A line without a quantity defaults to 1.
                            if (!(drData["Value1"] is decimal)) drData["Value1"] = 1;
                            vatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID((Guid)drData["VatTuHangHoa1ID"]);
                            GetChietKhauBan(vatTuHangHoa, ref chietKhau, ref gia);
                            if (!(drData["Value1"] is decimal)) drData["Value1"] = 1;

                            // While creating or modifying, the cover price comes from the goods
                            // and the discount from GetChietKhauBan. In other states the discount
                            // is read from this voucher's stored line for the same goods.
                            if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                            {
                                drData["Value12"] = vatTuHangHoa.GiaBia;
                                drData["Value8"] = chietKhau;
                            }
                            else
                            {
                                string filter = String.Format("VatTuHangHoa1ID = '{0}' AND ChungTuLienQuanID = '{1}'", vatTuHangHoa.ID,
                                    _ChungTu.ChungTuID);

                                KhoanMucChungTu khoanMuc = DanhMucKhoanMucChungTu.Filter(filter);
                                drData["Value12"] = vatTuHangHoa.GiaBia;
                                drData["Value8"] = khoanMuc.Value8;
                            }
                            // Value12 and Value8 are set first, and each of their cases recomputes
                            // Value6. This line then overwrites Value6 with the per-customer
                            // price, which is 0 when none is remembered.
                            if (Config.CachTinhGiaMuaBanBuon == CachTinhGiaMuaBanBuon.GiaTheoKhachHang) drData["Value6"] = gia;
                        }
                        break;
                    // Quantity change. The history check runs only when not creating new, and only
                    // when the row has both a quantity and a goods ID.
                    case "Value1":
                        bool smartCheck;
                        if (_EditState != EditState.CreatingNew && drData["Value1"] is decimal && drData["VatTuHangHoa1ID"] is Guid &&
                            TonKho.CheckCoXuatAmTrongLichSuMuaBan(dateNgay.DateTime, (Guid)drData["VatTuHangHoa1ID"], (decimal)drData["Value1"]))
                            smartCheck = Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.DuocPhep;
                        else
                            smartCheck = true;
                        // The quantity is reverted only when the history check reports negative
                        // stock and configuration forbids it. It is reverted to Value3 / Value2,
                        // e.g. 80 / 40 = 2, with a warning, and only if the typed value differs
                        // from that.
                        if (!smartCheck)
                        {
                            if (drData["Value2"] is decimal && drData["Value3"] is decimal && (decimal) drData["Value1"] != (decimal) drData["Value3"]/(decimal) drData["Value2"])
                            {
                                FrmWarning.Show("Cảnh báo", "Số lượng vừa nhập vào sẽ gây xuất hàng âm cho một số hóa đơn khác.");
                                drData["Value1"] = (decimal)drData["Value3"]/(decimal)drData["Value2"];
                            }
                        }
                        else
                        {
                            // Otherwise each amount present is derived from quantity times its
                            // unit value, e.g. quantity 3 with Value6 = 50 gives Value7 = 150.
                            if (drData["Value1"] is decimal)
                            {
                                if (drData["Value12"] is decimal)//GiaBia
                                    drData["Value13"] = (decimal)drData["Value1"] * (decimal)drData["Value12"];

                                if (drData["Value2"] is decimal)
                                    drData["Value3"] = (decimal)drData["Value1"] * (decimal)drData["Value2"];

                                if (drData["Value4"] is decimal)
                                    drData["Value5"] = (decimal)drData["Value1"] * (decimal)drData["Value4"];

                                if (drData["Value6"] is decimal)
                                    drData["Value7"] = (decimal)drData["Value1"] * (decimal)drData["Value6"];
                            }
                            
                        }
                        break;
                    case "Value2":
                        // Example: quantity 2 and Value2 = 40 set Value3 to 80 unless it already
                        // equals 80.
                        if (drData["Value1"] is decimal && drData["Value2"] is decimal &&
                             (!(drData["Value3"] is decimal) || (decimal)drData["Value3"] != (decimal)drData["Value1"] * (decimal)drData["Value2"]))
                            drData["Value3"] = (decimal)drData["Value1"] * (decimal)drData["Value2"];

                        break;
                    case "Value3":
                        // The unit value is back-derived as Value3 / quantity. A zero quantity
                        // throws DivideByZeroException, which the outer catch swallows.
                        if (drData["Value1"] is decimal && (!(drData["Value2"] is decimal) || (decimal)drData["Value2"] != (decimal)drData["Value3"]/(decimal)drData["Value1"]))
                            drData["Value2"] = (decimal)drData["Value3"] / (decimal)drData["Value1"];

                        break;
                    case "Value4":
                        // Value6 = Value4 × (1 + rate); with the rate stored as 0.1, 100 becomes
                        // 110. This step is skipped when no tax rate is selected.
                        if ((Guid)cmbThueSuat.EditValue != Guid.Empty && (!(drData["Value6"] is decimal) || (decimal)drData["Value6"] != (decimal)drData["Value4"] * ( 1 + DanhMucThueSuat.Instance.GetByID((Guid)cmbThueSuat.EditValue).MucThueSuat)))
                        {
                            drData["Value6"] = (decimal)drData["Value4"] *
                                               (1 + DanhMucThueSuat.Instance.GetByID((Guid)cmbThueSuat.EditValue).
                                                   MucThueSuat);
                        }

                        if (drData["Value1"] is decimal && drData["Value4"] is decimal)
                        {
                            drData["Value5"] = (decimal)drData["Value1"] * (decimal)drData["Value4"];
                        }

                        // Value2 is reset to the latest cost for this goods, warehouse and date. A
                        // null goods or warehouse throws here, ending the case silently.
                        drData["Value2"] =
                            VatTuHangHoa.GetGiaVonBanRaGanNhatByID(vatTuHangHoa.ID, kho.ID, dateNgay.DateTime);
                        break;
                    case "Value5":
                        break;
                    case "Value6":
                        // This mirrors the Value4 case: Value4 = Value6 / (1 + rate), e.g. 110 /
                        // 1.1 = 100.
                        if (cmbThueSuat.EditValue != null &&
                            ((Guid)cmbThueSuat.EditValue != Guid.Empty &&
                             (!(drData["Value4"] is decimal) ||
                              (decimal)drData["Value4"] !=
                              (decimal)drData["Value6"]/
                              (1 + DanhMucThueSuat.Instance.GetByID((Guid)cmbThueSuat.EditValue).MucThueSuat))))
                        {
                            drData["Value4"] = (decimal)drData["Value6"] /
                            (1 + DanhMucThueSuat.Instance.GetByID((Guid)cmbThueSuat.EditValue).MucThueSuat);
                        }

                        if (drData["Value1"] is decimal && drData["Value6"] is decimal)
                            drData["Value7"] = (decimal)drData["Value1"] * (decimal)drData["Value6"];

                        // The discount percent is derived from the cover price: 100 − Value6 × 100
                        // / Value12, e.g. Value12 = 200 and Value6 = 150 give 25. A missing or
                        // zero Value12 makes this throw, and the error is swallowed.
                        if (!(drData["Value12"] is decimal) || !(drData["Value6"] is decimal) || !(drData["Value8"] is decimal) || (decimal)drData["Value8"] != 100 - (decimal)drData["Value6"] *100/ (decimal)drData["Value12"])
                            drData["Value8"] = 100 - (decimal)drData["Value6"] *100/ (decimal)drData["Value12"];
                        break;
                    case "Value7":
                        // A change to the line total saves the voucher automatically when its
                        // voucher type has AutoSave set, then refreshes the totals.
                        if (DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).AutoSave)
                            this.SaveAutomatically();

                        FillTongCong();

                        break;
                    case "Value8":
                        // Because && binds tighter than ||, this recomputes whenever both values
                        // are decimal. Math.Round on a decimal rounds to a whole number, midpoint
                        // to even: Value12 = 200 and Value8 = 25 give 150, and 12.5 would become
                        // 12.
                        if (drData["Value12"] is decimal && drData["Value8"] is decimal || (decimal)drData["Value6"] != (decimal)drData["Value12"] * (100 - (decimal)drData["Value8"]) / 100.0m)
                            drData["Value6"] = System.Math.Round((decimal)drData["Value12"] * (100 - (decimal)drData["Value8"]) / 100.0m);

                        // When the store's name contains the checked text, Value2 is derived from
                        // the cover price and discount in the same way.
                        if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                        {
                            if (drData["Value12"] is decimal && drData["Value8"] is decimal || (decimal)drData["Value2"] != (decimal)drData["Value12"] * (100 - (decimal)drData["Value8"]) / 100.0m)
                                drData["Value2"] = System.Math.Round((decimal)drData["Value12"] * (100 - (decimal)drData["Value8"]) / 100.0m);
                        }
                        break;
                    case "Value12":
                        // A new cover price re-derives Value6 from the current discount, and
                        // Value13 from the quantity.
                        if (drData["Value12"] is decimal && drData["Value8"] is decimal)
                        {
                            drData["Value6"] = System.Math.Round((decimal)drData["Value12"] * (100 - (decimal)drData["Value8"]) / 100.0m);
                        }

                        if (e.Row["Value12"] != DBNull.Value && e.Row["Value1"] != DBNull.Value)
                        {
                            e.Row["Value13"] = (decimal)e.Row["Value1"] * (decimal)e.Row["Value12"];

                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception)
            {
                // Unexpected Error
            }
        }

        /// <summary>
        /// Changing the warehouse regenerates the receipt number from the document-number
        /// configuration, using a prefix built from the warehouse code. For one store-name match it
        /// also regenerates this voucher's number, with separate prefixes. Any failure leaves the
        /// numbers as they were.
        /// </summary>
        private void cmbKho_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbKho.EditValue == null) return;
                Kho kho = DanhMucKho.Instance.GetByID((Guid)cmbKho.EditValue);
                if (kho == null) return;
                Store store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                if (store.Ten.ToUpper().Contains("VALRAREL"))
                {
                    this.txtSoPhieu.Text =GenerateSoChungTuFromConfigInCauHinhKhac(((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho")).ID, kho.Ma + "PN", 4, true);
                    this.txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("HangBanTraLai")).ID, kho.Ma + "HBTL", 4, true);
                }
                else
                this.txtSoPhieu.Text = GenerateSoChungTuFromConfigInCauHinhKhac(((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho")).ID, "HBTL/" + kho.Ma, 7, true);
            }
            catch (Exception)
            {
                return;
            }
        }

        /// <summary>
        /// Lowers by one the quantity of the first line, in the first dependent document, whose
        /// goods match the typed code. A quantity of 1 is never lowered. Unknown codes and missing
        /// lines change nothing.
        /// </summary>
        private void TruSoLuongBangPhimTat()
        {
            VatTuHangHoa item = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);
            if (item != null)
            {
                foreach (KhoanMucChungTu kmct in _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                {
                    if (kmct.VatTuHangHoa1ID == item.ID)
                    {
                        if (kmct.Value1 > 1)
                        {
                            kmct.Value1--;
                            // The stock label gets a minus marker: "SL+ | x" becomes "SL- | x",
                            // and a label without "SL" gets "SL- | " prepended.
                            if (lblThongTinTonKho.Text.Contains("SL"))
                                lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL+", "SL-");
                            else if (!lblThongTinTonKho.Text.Contains("SL-"))
                                lblThongTinTonKho.Text = String.Format("SL- | {0}", lblThongTinTonKho.Text);
                        }
                        break;
                    }
                }
            }
        }

        private void cmbMaHang_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Enter confirms the typed goods code; other keys are ignored.
                if (e.KeyChar == '\r')
                {
                    VatTuHangHoa item = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);
                    if (item != null)
                    {
                        // An existing line for the goods in the first dependent document gets one
                        // more unit, and the label gets a plus marker. Only the first matching
                        // line changes.
                        foreach (KhoanMucChungTu kmct in _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                        {
                            if (kmct.VatTuHangHoa1ID == item.ID)
                            {
                                kmct.Value1++;
                                if (lblThongTinTonKho.Text.Contains("SL"))
                                    lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL-", "SL+");
                                else if (!lblThongTinTonKho.Text.Contains("SL+"))
                                    lblThongTinTonKho.Text = String.Format("SL+ | {0}", lblThongTinTonKho.Text);
                                return;
                            }
                        }
                        // With no matching line, a new line for the goods is added to
                        // _PhieuNhapKho, with its other fields left at whatever CreateNew gives.
                        KhoanMucChungTu kmctNew = _PhieuNhapKho.DanhSachKhoanMuc.CreateNew();
                        kmctNew.VatTuHangHoa1ID = item.ID;
                        _PhieuNhapKho.DanhSachKhoanMuc.Add(kmctNew);
                    }
                    else
                    {
                        // A code found only among goods that are not in use produces a message
                        // instead of a line; an entirely unknown code does nothing.
                        VatTuHangHoa vtItem = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", cmbMaHang.Text);
                        if (vtItem != null)
                        {
                            MessageBox.Show("Hàng này đã có trong danh mục nhưng ở trạng thái không dùng");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
    }
}
