/*
 * Validates, stores and recalculates a purchase voucher edited on this form, together with its
 * linked slip held in _PhieuBangKeMuaHang. CheckFullInfo gates saving by throwing a
 * CustomException at the first missing field. SetChungTuProperties then copies the header controls
 * into _ChungTu and, when the grid has rows, into the slip, and orders the slip's line items by
 * grid position. While the user edits lines, DataTable_ColumnChanged derives columns from one
 * another, and GetChietKhauMua supplies the starting discount or price. DataTable_RowChanged
 * stores remembered prices per supplier and item and refreshes totals through FillTongCong, and
 * the form-closing handler can remove remembered prices for changed lines.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using BasicForms;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using GeneralLibs;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using Vouchers;
using CustomControls;
using Lists;

namespace MuaHang
{
    /// <summary>
    /// Hóa đơn mua hàng
    /// </summary>
    public partial class FrmEditBangKeThuMua : FrmEditChungTu
    {
        #region protected Methods


        /// <summary>
        /// Kiểm tra thông tin
        /// </summary>
        /// <returns></returns>
        protected override bool CheckFullInfo()
        {
            // If CheckExistedSoChungTuKhongKemSoMayInDB reports the entered number, passed with
            // this voucher's ID, as existing and CachSinhSoChungTu is TangTheoTungSoMay,
            // FrmEditRelativeChungTu_ResolveConflictSoChungTu runs before any field is checked, so
            // the checks below read txtSo after that call.
            if (CheckExistedSoChungTuKhongKemSoMayInDB(txtSo.Text, _ChungTu.ChungTuID)
                && (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoTungSoMay
                || Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoTungSoMay))
                FrmEditRelativeChungTu_ResolveConflictSoChungTu(txtSo.Text, true, false);
            // From here each check throws a CustomException of type InvalidInputInfo at the first
            // failing field, so the user hears of one problem at a time, and the method returns
            // only true or throws.
            if (txtSo.Text == "")
            {
                throw new CustomException("Hãy nhập số của hóa đơn", ExceptionType.InvalidInputInfo);

            }

            if (dateNgay.Text == "")
            {
                throw new CustomException("Hãy nhập ngày của hóa đơn", ExceptionType.InvalidInputInfo);
            }


            // Null and Guid.Empty both count as no supplier selected; the same pair of tests
            // guards the account, tax rate and currency combos below.
            if (cmbDoiTuong.EditValue == null || (Guid)cmbDoiTuong.EditValue == Guid.Empty)
            {
                throw new CustomException("Hãy chọn nhà cung cấp", ExceptionType.InvalidInputInfo);
            }

     



            if (cmbTaiKhoanCo.EditValue == null || (Guid)cmbTaiKhoanCo.EditValue == Guid.Empty)
            {
                throw new CustomException("Hãy chọn tài khoản nợ", ExceptionType.InvalidInputInfo);
            }

            if (cmbTaiKhoanVat.EditValue == null || (Guid)cmbTaiKhoanVat.EditValue == Guid.Empty)
            {
                throw new CustomException("Hãy chọn tài khoản VAT", ExceptionType.InvalidInputInfo);
            }

            if (cmbThueSuat.EditValue == null || (Guid)cmbThueSuat.EditValue == Guid.Empty)
            {
                throw new CustomException("Hãy chọn thuế suất", ExceptionType.InvalidInputInfo);
            }


            if (cmbTienTe.EditValue == null || (Guid)cmbTienTe.EditValue == Guid.Empty)
            {
                throw new CustomException("Hãy chọn tiền tệ", ExceptionType.InvalidInputInfo);
            }



            if (txtSoTienNT.Text == "0")
            {
                throw new CustomException("Hóa đơn phải có giá trị lớn hơn 0, hãy chọn ít nhất một khoản mục", ExceptionType.InvalidInputInfo);
            }

            // Only null counts as missing for the payment method; SetChungTuProperties later
            // unboxes this value to Guid.
            if (cmbPhuongThucThanhToan.EditValue == null)
            {
                throw new CustomException("Hãy chọn phương thức thanh toán", ExceptionType.InvalidInputInfo);
            }

            // Check Chung tu phu thuoc
            if (this.CheckExistedSoChungTuKhongKemSoMayInDB(txtSoPhieu.Text, (Guid)_ChungTu.DanhSachChungTuPhuThuoc.DataTable.Rows[0]["ChungTuID"])
                && (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoTungSoMay
                || Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoTungSoMay))
                FrmEditRelativeChungTu_ResolveConflictSoChungTu(txtSoPhieu.Text, false, false);
            // Just above, the slip number was checked against the database using the ChungTuID of
            // the first row of DanhSachChungTuPhuThuoc, so that list must hold at least one row
            // when this method runs.
            if (txtSoPhieu.Text == "")
            {
                throw new CustomException("Phải điền số của tất cả các phiếu nhập kho", ExceptionType.InvalidInputInfo);
            }

            if (dateNgayPhieu.EditValue == null)
            {
                throw new CustomException("Phải nhập ngày tất cả các phiếu nhập kho", ExceptionType.InvalidInputInfo);
            }

            // The warehouse test uses an is-Guid check, so any value that is not a Guid, null
            // included, is reported as missing rather than failing a cast.
            if (!(cmbKho.EditValue is Guid) || ((Guid)cmbKho.EditValue == Guid.Empty))
            {
                throw new CustomException("Phải chọn kho xuất tất cả các phiếu nhập kho", ExceptionType.InvalidInputInfo);
            }

            // A false result from the grid's CheckDetailKhoanMuc is reported to the user as a
            // blank detail line.
            if (!customGridKhoanMuc.CheckDetailKhoanMuc())
            {
                throw new CustomException("Không được để dòng trắng trong Phiếu chi tiết", ExceptionType.InvalidInputInfo);
            }

            return true;
        }

        /// <summary>
        /// Gán thông tin vào chứng từ
        /// </summary>
        protected override void SetChungTuProperties()
        {
            // The base class fills its part of _ChungTu first, and every assignment below comes
            // after it, so for any property both of them set, the value from this form wins.
            base.SetChungTuProperties();

            // The connection stays open for the whole method and is closed in the finally block,
            // on success or on any exception.
            SqlConnection sqlConnection = new SqlConnection(LocalSettings.ConnectString);

            try
            {
                sqlConnection.Open();
                SqlCommand sqlCommand = sqlConnection.CreateCommand();

                // DinhKhoan is set to true only in the create and modify states; the slip gets
                // false further down.
                if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                    _ChungTu.DinhKhoan = true;

                // SoKhongKemSoMay keeps the number with the prefix detected by StartWithSoMay cut
                // off by CutSoMayWithOutSoChungTu; a number without that prefix is stored
                // unchanged, while So always keeps the full text.
                if (CommonLib.StartWithSoMay(txtSo.Text))
                    _ChungTu.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(txtSo.Text);
                else
                    _ChungTu.SoKhongKemSoMay = txtSo.Text;
                _ChungTu.So = txtSo.Text;
                _ChungTu.Text1 = txtSoChungTuGo.Text;

                _ChungTu.Ngay = new NullableDate(dateNgay.DateTime);
                _ChungTu.SoChungTuGoc = txtSoChungTuGo.Text;


                _ChungTu.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;
                


                _ChungTu.TenNguoiThucHien = txtTenDoiTuong.Text;


                _ChungTu.DienGiai = txtLyDo.Text;

                _ChungTu.Kho1ID = (Guid) cmbKho.EditValue;
                _ChungTu.TaiKhoan1ID = (Guid)cmbTaiKhoanCo.EditValue;
                _ChungTu.TaiKhoan2ID = (Guid)cmbTaiKhoanVat.EditValue;
                _ChungTu.ThueSuat1ID = (Guid)cmbThueSuat.EditValue;
                _ChungTu.TienTeID = (Guid)cmbTienTe.EditValue;
                // The unboxing casts expect each editor to hold exactly that type; a null or
                // mismatched value throws here and reaches the outer handler, which rethrows it as
                // a plain Exception.
                _ChungTu.TyGiaThucTe = (decimal)txtTyGia.EditValue;
                _ChungTu.TaiKhoan1ID = (Guid)cmbTaiKhoanCo.EditValue;
                _ChungTu.TaiKhoan2ID = (Guid)cmbTaiKhoanVat.EditValue;

                // TaiKhoan3ID and TaiKhoan4ID come from the default-account configuration, looked
                // up by the names "ChietKhauThuongMai" and "GiaMuaHangHoa", not from any control
                // on the form.
                _ChungTu.TaiKhoan3ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("ChietKhauThuongMai");
                _ChungTu.TaiKhoan4ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("GiaMuaHangHoa");
                _ChungTu.Value1 = (decimal)txtTienHangNT.EditValue;
                _ChungTu.Value5 = (decimal)txtTienVatNT.EditValue;
                _ChungTu.Value8 = (decimal)txtTienChietKhauNT.EditValue;
                _ChungTu.Value11 = (decimal)txtTongSoLuong.EditValue;
                _ChungTu.Value13 = (decimal)txtTienTheoGiaBiaNT.EditValue;
                _ChungTu.SoTienNT = (decimal)txtSoTienNT.EditValue;
                _ChungTu.PhuongThucThanhToanMuaBanHangID = (Guid)cmbPhuongThucThanhToan.EditValue;
                // Text2 is reset here and, when the grid has rows, receives the slip number
                // followed by a space, e.g. "PN001 "; with an empty grid it stays empty.
                _ChungTu.Text2 = "";

                // An empty day count leaves SoNgayThanhToan as it was; non-numeric text makes
                // Convert.ToInt32 throw, and the outer handler rethrows that as a plain Exception.
                if (nmrSoNgayThanhToan.Text != "")
                    _ChungTu.SoNgayThanhToan = Convert.ToInt32(nmrSoNgayThanhToan.Text);
                
                try
                {
                    // All slip fields, its payment status included, are filled only when the grid
                    // data source has at least one row; otherwise _PhieuBangKeMuaHang keeps
                    // whatever it already held.
                    if (_GridDataSouce.Rows.Count != 0)
                    {
                        PhuongThucThanhToanMuaHang phuongThucThanhToanMuaHang =
                            DanhMucPhuongThucThanhToanMuaHang.Instance.GetByID((Guid)cmbPhuongThucThanhToan.EditValue);
                        // When the chosen payment method's code, upper-cased, equals "TIENMAT",
                        // the voucher is marked paid with itself as ChungTuThanhToanID and the
                        // slip copies both values; for any other method neither flag is touched
                        // here.
                        if (phuongThucThanhToanMuaHang != null &&
                            phuongThucThanhToanMuaHang.Ma.ToUpper() == "TIENMAT")
                        {
                            _ChungTu.DaThanhToan = true;
                            _ChungTu.ChungTuThanhToanID = _ChungTu.ChungTuID;
                            _PhieuBangKeMuaHang.DaThanhToan = _ChungTu.DaThanhToan;
                            _PhieuBangKeMuaHang.ChungTuThanhToanID = _ChungTu.ChungTuThanhToanID;
                        }
                        _PhieuBangKeMuaHang.LoaiChungTuID = ((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("PhieuBangKeMuaHang")).ID;
                        _PhieuBangKeMuaHang.DinhKhoan = false;
                        // The slip carries its own number from txtSoPhieu, split the same way as
                        // the voucher number above, and stores the voucher number txtSo as its
                        // SoChungTuGoc.
                        _PhieuBangKeMuaHang.So = txtSoPhieu.Text;
                        if (CommonLib.StartWithSoMay(txtSoPhieu.Text))
                            _PhieuBangKeMuaHang.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(txtSoPhieu.Text);
                        else
                            _PhieuBangKeMuaHang.SoKhongKemSoMay = txtSoPhieu.Text;



                        // The slip date comes from dateNgayPhieu, which is separate from the
                        // voucher date.
                        _PhieuBangKeMuaHang.Ngay = new NullableDate(dateNgayPhieu.DateTime);
                        _PhieuBangKeMuaHang.Ngay.Date.AddHours(DateTime.Now.Hour);
                        _PhieuBangKeMuaHang.Ngay.Date.AddMinutes(DateTime.Now.Minute);

                        _PhieuBangKeMuaHang.SoChungTuGoc = txtSo.Text;
                        _PhieuBangKeMuaHang.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;


                        _PhieuBangKeMuaHang.TenNguoiThucHien = txtTenDoiTuong.Text;



                        _PhieuBangKeMuaHang.DienGiai = txtLyDo.Text;
                        _PhieuBangKeMuaHang.TienTeID = (Guid)cmbTienTe.EditValue;
                        _PhieuBangKeMuaHang.TyGiaThucTe = (decimal)txtTyGia.EditValue;
                        // Both slip amounts are written straight into its DataRow: SoTienNT from
                        // txtSoTienNTPhieu, and SoTienQD as that amount times the exchange rate,
                        // e.g. 1,000 × 23,000 = 23,000,000.
                        _PhieuBangKeMuaHang.DataRow["SoTienNT"] = (decimal)txtSoTienNTPhieu.EditValue;
                        _PhieuBangKeMuaHang.DataRow["SoTienQD"] = (decimal)txtSoTienNTPhieu.EditValue * (decimal)txtTyGia.EditValue;


                        _PhieuBangKeMuaHang.Kho1ID = (Guid)cmbKho.EditValue;

                        _PhieuBangKeMuaHang.Value13 = (decimal)txtTienTheoGiaBiaNT.EditValue;
                        // The slip takes the tax rate already copied onto _ChungTu, so the two
                        // always share ThueSuat1ID.
                        _PhieuBangKeMuaHang.ThueSuat1ID = _ChungTu.ThueSuat1ID;
                        // Lấy số ngày thanh toán
                        if (nmrSoNgayThanhToan.Text != "")
                            _PhieuBangKeMuaHang.SoNgayThanhToan = Convert.ToInt32(nmrSoNgayThanhToan.Text);


                        // When the current store's name, upper-cased, contains the given marker,
                        // the slip description is taken from _ChungTu.DienGiai.
                        Store store = DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID);
                        if (store.Ten.ToUpper().Contains("VALRAREL"))
                        {
                            _PhieuBangKeMuaHang.DienGiai = _ChungTu.DienGiai;
                        }
                        // DangNhapID is set only when an entry with Ma "NKMH" exists; the
                        // catalogue is queried a second time to read its ID.
                        if (DanhMucDangNhap.Instance.GetByProperty("Ma", "NKMH") != null)
                            _PhieuBangKeMuaHang.DangNhapID =
                                ((DoiTuong)DanhMucDangNhap.Instance.GetByProperty("Ma", "NKMH")).ID;
                        _ChungTu.Text2 += txtSoPhieu.Text + " ";
                    }
                }
                catch (SqlException ex)
                {
                    // In each block a SqlException becomes a CustomException carrying the text
                    // from GetSqlExceptionMessage, a CustomException passes through unchanged, and
                    // anything else is rethrown as a new plain Exception with only its message;
                    // the outer handlers apply the same rule.
                    throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                }
                catch (Exception ex)
                {
                    if (ex is CustomException) throw ex;
                    else
                        throw new System.Exception(ex.Message);
                }


                try
                {
                    // Under KhongDuocPhep, each slip line whose row is not Unchanged has its item
                    // looked up, and an item with no DoiTuongNghiepVu gets the selected supplier
                    // and is written to the database with UpdateToDB; items that already have a
                    // supplier are left alone.
                    if (Config.KiemTraMaHangTheoNCC == KiemTraMaHangTheoNCC.KhongDuocPhep)
                    {
                        DoiTuongNghiepVu doiTuongNghiepVu = (DoiTuongNghiepVu)DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)cmbDoiTuong.EditValue);
                        if (doiTuongNghiepVu != null)
                        {
                            foreach (KhoanMucChungTu subItem in _PhieuBangKeMuaHang.DanhSachKhoanMuc)
                            {
                                if (subItem.DataRow.RowState != DataRowState.Unchanged)
                                {
                                    VatTuHangHoa vth = (VatTuHangHoa)DanhMucVatTuHangHoa.Instance.GetByID(subItem.VatTuHangHoa1ID);
                                    if (vth != null && vth.DoiTuongNghiepVu == null)
                                    {
                                        vth.DoiTuongNghiepVu = doiTuongNghiepVu;
                                        vth.UpdateToDB();
                                    }
                                }
                            }
                        }
                    }
                }

                catch (SqlException exx)
                {
                    throw new CustomException(CustomException.GetSqlExceptionMessage(exx));
                }
                catch (Exception exx)
                {
                    if (exx is CustomException) throw exx;
                    else
                        throw new System.Exception(exx.Message);
                }

                try
                {
                    // Each slip line gets ThuTuKhoanMucTrongChungTu equal to the index of the grid
                    // row holding the same item, so the stored line order follows the order shown
                    // in the grid.
                    for (int i = 0; i < customGridKhoanMuc.gridViewKhoanMuc.DataRowCount; i++)
                    {
                        DataRow _Row =
                            (DataRow)customGridKhoanMuc.gridViewKhoanMuc.GetDataRow(i);
                        foreach (KhoanMucChungTu ct in _PhieuBangKeMuaHang.DanhSachKhoanMuc)
                        {
                            // If one item appears on several grid rows, every matching line ends
                            // up with the index of the last such row; e.g. item A on rows 0 and 2
                            // gives both of its lines the order 2.
                            if (ct.VatTuHangHoa1ID == (Guid)_Row["VatTuHangHoa1ID"] && ct.ThuTuKhoanMucTrongChungTu != i)
                                ct.ThuTuKhoanMucTrongChungTu = i;
                        }

                    }
                }
                catch (SqlException ex)
                {
                    throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                }
                catch (Exception ex)
                {
                    if (ex is CustomException) throw ex;
                    else
                        throw new System.Exception(ex.Message);
                }
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else
                    throw new System.Exception(ex.Message);
            }
            finally
            {
                sqlConnection.Close();
            }
        }

        /// <summary>
        /// Runs only when the document type remembers prices and the form is creating or modifying;
        /// each slip line whose row is not Unchanged has the remembered entry for the current
        /// supplier and its item removed through DeleteFromDB.
        /// </summary>
        private void FrmEditHoaDonMuaHang_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat)
                {
                    if ((_EditState == EditState.CreatingNew || _EditState == EditState.Modifying))
                    {
                        Hashtable ht = new Hashtable();
                        foreach (KhoanMucChungTu subItem in _PhieuBangKeMuaHang.DanhSachKhoanMuc)
                        {
                            if (subItem.DataRow.RowState != DataRowState.Unchanged)
                            {
                                // The key is always the same supplier ID, so without the Clear the
                                // second Add would throw ArgumentException; each DeleteFromDB call
                                // therefore receives exactly one supplier-to-item pair.
                                ht.Clear();
                                ht.Add(_ChungTu.DoiTuongNghiepVu1ID, subItem.VatTuHangHoa1ID);
                                DanhMucNhoGiaMuaBanNhapXuat.Instance.DeleteFromDB(ht, false);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure is shown and logged rather than thrown, so it doesn't stop the form
                // from closing.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Printing happens only once the voucher has an ID other than Guid.Empty, and it
                // is the slip, not the voucher, that gets printed.
                if (_ChungTu.ChungTuID != Guid.Empty)
                {
                    _PhieuBangKeMuaHang.PrintChungTu();
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Sets the default discount and price through the ref parameters according to
        /// Config.CachTinhGiaMuaBanBuon; a value that the chosen branch doesn't assign keeps what
        /// the caller passed in.
        /// </summary>
        private void GetChietKhauMua(VatTuHangHoa vatTuHangHoa, ref decimal chietKhau, ref decimal gia)
        {
            try
            {
                NhoGiaMuaBanNhapXuat nho;
                switch (Config.CachTinhGiaMuaBanBuon)
                {
                    case CachTinhGiaMuaBanBuon.ChietKhauTheoKhachHang:
                        nho = DanhMucNhoGiaMuaBanNhapXuat.Instance.GetByIDsForNhoGia(_ChungTu.DoiTuongNghiepVu1ID, vatTuHangHoa.ID);
                        // With ChietKhauTheoKhachHang, the discount comes from the remembered
                        // entry for this supplier and item, or 0 when none exists, but only when
                        // the document type remembers prices; otherwise chietKhau is left as
                        // passed.
                        if (DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat)
                        {
                            if (nho != null)
                            {
                                chietKhau = nho.ChietKhauMua;
                            }
                            else
                            {
                                chietKhau = 0;
                            }
                        }
                        break;
                    case CachTinhGiaMuaBanBuon.GiaTheoKhachHang:
                        // With GiaTheoKhachHang the remembered entry supplies gia instead, and
                        // chietKhau is not touched.
                        nho = DanhMucNhoGiaMuaBanNhapXuat.Instance.GetByIDsForNhoGia(_ChungTu.DoiTuongNghiepVu1ID, vatTuHangHoa.ID);
                        // Chỉ lấy giá mua đã nhớ khi loại chứng từ có nhớ giá
                        if (DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat)
                        {
                            if (nho != null)
                            {
                                gia = nho.GiaMua;
                            }
                            else
                            {
                                gia = 0;
                            }
                        }
                        break;
                    // Taking values directly from the item catalogue, as well as any other
                    // setting, uses the item's own ChietKhauMua and leaves gia unchanged.
                    case CachTinhGiaMuaBanBuon.LayTrucTiepTuDanhMucHang:
                        chietKhau = vatTuHangHoa.ChietKhauMua;
                        break;
                    default:
                        chietKhau = vatTuHangHoa.ChietKhauMua;
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a null vatTuHangHoa, resets only the discount to 0; gia
                // keeps whatever was set before the failure.
                chietKhau = 0;
            }
        }


        /// <summary>
        /// Xử lý khi một dòng khoản mục thay đổi.
        /// </summary>
        /// <param name="sender">Đối tượng gửi sự kiện.</param>
        /// <param name="e">Tham số sự kiện.</param>
        private void DataTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            DataRow _DataRow = e.Row;
            try
            {
                // A row flagged by the VatTuHangHoa1ID case of DataTable_ColumnChanged is removed
                // on the next row change; the flag is cleared whether or not the data source was a
                // DataTable, so each flagged row is handled once.
                if (_RowNeedDelete != null)
                {
                    if (customGridKhoanMuc.DataSource is DataTable)
                        (customGridKhoanMuc.DataSource as DataTable).Rows.Remove(_RowNeedDelete);
                    _RowNeedDelete = null;
                }

                // Reading the current values of a deleted row throws, so deleted and detached rows
                // skip the price saving and go straight to the totals.
                if (_DataRow.RowState != DataRowState.Deleted && _DataRow.RowState != DataRowState.Detached)
                {
                    // Lưu nhớ giá vào data table.
                    if (cmbDoiTuong.EditValue is Guid
                        && _DataRow["VatTuHangHoa1ID"] is Guid
                        && customGridKhoanMuc.gridViewKhoanMuc.FocusedRowHandle >= 0)
                    {
                        // Value8 and Value6 of the line are saved as the remembered values for the
                        // selected supplier and item, only when both are set, the grid has a
                        // focused data row and the document type remembers prices.
                        if (DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat)
                            DanhMucNhoGiaMuaBanNhapXuat.Instance.SaveSingleRow((Guid)cmbDoiTuong.EditValue, (Guid)_DataRow["VatTuHangHoa1ID"], true, (decimal)_DataRow["Value8"], (decimal)_DataRow["Value6"]);
                    }
                }
                // Totals are refreshed on every row change; any exception in this handler is
                // swallowed, so a failed save or refresh shows no message.
                FillTongCong();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Xử lý khi giá trị một cột khoản mục thay đổi.
        /// </summary>
        /// <param name="sender">Đối tượng gửi sự kiện.</param>
        /// <param name="e">Tham số sự kiện.</param>
        private void DataTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // Each case derives related columns of the same row, and every assignment raises this
            // handler again for that column, so one edit can cascade; the inequality checks stop
            // the cascade once values agree. The switch reads Column.Caption, so the captions must
            // match these names, and any exception is swallowed, which can leave a row partly
            // updated.
            try
            {
                DataRow _Row = e.Row;
                switch (e.Column.Caption)
                {
                    case "VatTuHangHoa1ID":
                        if (_Row["VatTuHangHoa1ID"] is Guid)
                        {
                            // Without the supplier details, and only when the document type
                            // remembers prices, the user is warned, the row is flagged for removal
                            // by DataTable_RowChanged, a Down key press is sent and no defaults
                            // are filled in.
                            if (!this.CheckNeedInfoForNhoGia())
                            {
                                if (DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat)
                                {
                                    FrmWarning.Show("Thông báo", "Cần nhập thông tin khách hàng trước khi nhập hàng để có thể lưu được nhớ giá");
                                    _RowNeedDelete = e.Row;
                                    SendKeys.Send("{DOWN}");
                                    return;
                                }
                            }
                            // Tự động gán vào cột đơn giá khi change cột mặt hàng.
                            // Chú ý bên dưới, đơn giá khi được gán thì sau đó cột đơn giá vẫn bị gọi
                            // lại columnchanged, và giá trị ngoại tệ sẽ được fill theo tỉ giá.
                            decimal chietKhauMua = 0;
                            decimal gia = 0;
                            // GetChietKhauMua starts from 0 for both values, so the defaults stay
                            // 0 unless the configured pricing mode sets them.
                            VatTuHangHoa vatTuHangHoa = (VatTuHangHoa)DanhMucVatTuHangHoa.Instance.GetByID((Guid)_Row["VatTuHangHoa1ID"]);
                            GetChietKhauMua(vatTuHangHoa, ref chietKhauMua, ref gia);

                            // Value1 defaults to 1 when it holds no decimal; setting it raises the
                            // Value1 case, which multiplies it into the amount columns whose rates
                            // are already filled.
                            if (!(_Row["Value1"] is decimal)) _Row["Value1"] = 1;

                            // Sửa hóa đơn thì cứ lấy chiết khấu ra, coi như đó là chiết khấu chung
                            if (_EditState == EditState.Modifying || _EditState == EditState.CreatingNew)
                            {
                                // Value12 always takes the item's GiaBia, and each assignment
                                // raises its own case, so Value6 is derived from GiaBia and the
                                // discount right away.
                                _Row["Value12"] = (decimal)vatTuHangHoa.GiaBia;
                                _Row["Value8"] = (decimal)chietKhauMua;
                            }
                            else
                            {
                                // Sửa hóa đơn thì lấy chiết khấu ra, nếu đó là nhớ giá theo hàng thì lấy ở chứng từ.
                                string filter = string.Format("VatTuHangHoa1ID = '{0}' AND ChungTuLienQuanID = '{1}'",
                                    vatTuHangHoa.ID, _ChungTu.ChungTuID);
                                // In any other edit state the discount is read from this voucher's
                                // saved line item for the same item, found by a filter on
                                // VatTuHangHoa1ID and ChungTuLienQuanID.
                                KhoanMucChungTu khoanMuc = DanhMucKhoanMucChungTu.Filter(filter);
                                _Row["Value12"] = (decimal)vatTuHangHoa.GiaBia;
                                _Row["Value8"] = (decimal)khoanMuc.Value8; // Nhớ giá theo chứng từ thì lấy chứng từ ra.
                            }

                            // Fill nhớ giá giao giám đốc về đại lý,
                            // phần này phải đặt cuối.
                            if (Config.CachTinhGiaMuaBanBuon == CachTinhGiaMuaBanBuon.GiaTheoKhachHang)
                                _Row["Value6"] = gia;
                        }

                        break;

                    case "Value1":
                        // The stock-history check runs only when not creating new, when both
                        // Value1 and the item are set, and when DuocPhepXuatHangAm is not its
                        // default value.
                        if (_EditState != EditState.CreatingNew
                            && _Row["Value1"] is decimal
                            && _Row["VatTuHangHoa1ID"] is Guid
                            && TonKho.CheckCoXuatAmTrongLichSuMuaBan(dateNgay.DateTime,
                                                                       (Guid)_Row["VatTuHangHoa1ID"],
                                                                       (decimal)_Row["Value1"])
                            && (Config.DuocPhepXuatHangAm != default(DuocPhepXuatHangAmHayKhong)))
                        {
                            // If the new Value1 differs from Value3 / Value2, the user is warned
                            // and Value1 is put back to that quotient; e.g. Value3 = 150 and
                            // Value2 = 50 restore 3 after 5 was typed. The reassignment raises
                            // this case again with matching values, so no second warning follows.
                            if (_Row["Value2"] is decimal && _Row["Value3"] is decimal
                                && (decimal)_Row["Value1"] != (decimal)_Row["Value3"] / (decimal)_Row["Value2"])
                            {
                                FrmWarning.Show("Cảnh báo",
                                    "Số lượng vừa nhập vào sẽ gây xuất hàng âm cho một số hóa đơn khác.");
                                _Row["Value1"] = (decimal)_Row["Value3"] / (decimal)_Row["Value2"];
                            }
                        }
                        else
                        {
                            // Otherwise each amount is recomputed as Value1 times its rate when
                            // that rate is set: Value13 from Value12, Value3 from Value2, Value5
                            // from Value4 and Value7 from Value6; e.g. Value1 = 3 and Value6 = 50
                            // give Value7 = 150.
                            if (_Row["Value1"] is decimal)
                            {
                                if (_Row["Value12"] is decimal)
                                    _Row["Value13"] = (decimal)_Row["Value1"] * (decimal)_Row["Value12"];

                                if (_Row["Value2"] is decimal)
                                    _Row["Value3"] = (decimal)_Row["Value1"] * (decimal)_Row["Value2"];

                                if (_Row["Value4"] is decimal)
                                    _Row["Value5"] = (decimal)_Row["Value1"] * (decimal)_Row["Value4"];

                                if (_Row["Value6"] is decimal)
                                    _Row["Value7"] = (decimal)_Row["Value1"] * (decimal)_Row["Value6"];
                            }
                        }
                        break;

                    case "Value2":
                        // Value3 is rewritten only for a positive Value2 and only when it differs,
                        // e.g. 3 × 50 = 150, so the Value3 case raised next finds Value2 already
                        // equal to 150 / 3 and stops.
                        if (_Row["Value1"] is decimal && (decimal)_Row["Value2"] > 0)
                        {
                            if (!(_Row["Value3"] is decimal) ||
                                (decimal)_Row["Value3"] != (decimal)_Row["Value1"] * (decimal)_Row["Value2"])
                                _Row["Value3"] = (decimal)_Row["Value1"] * (decimal)_Row["Value2"];
                        }

                        break;

                    case "Value3":
                        // Value2 is derived as Value3 / Value1 only for a positive Value1, which
                        // also keeps the division away from zero; e.g. 150 / 3 = 50.
                        if (_Row["Value1"] is decimal && (decimal)_Row["Value1"] > 0)
                        {
                            if (!(_Row["Value2"] is decimal) ||
                                (decimal)_Row["Value2"] != (decimal)_Row["Value3"] / (decimal)_Row["Value1"])
                                _Row["Value2"] = (decimal)_Row["Value3"] / (decimal)_Row["Value1"];
                        }

                        break;
                    // Phần giá, thuế, thành tiền gồm cả thuế có thể tự động cập nhập khi người dùng thay đổi dữ
                    // liệu ở giá nè, hay ở số tiền ở đây
                    case "Value4":
                        // Value6 = Value4 / (1 - MucThueSuat): with a rate of 0.1, Value4 = 90
                        // gives 100, and the Value6 case then computes 100 - 100 × 0.1 = 90, which
                        // equals Value4, so it doesn't write back. A null tax-rate combo makes
                        // this cast throw, so nothing in this case runs.
                        if ((Guid)cmbThueSuat.EditValue != Guid.Empty)
                        {
                            Guid valueColumn = (Guid)cmbThueSuat.EditValue;
                            if (!(_Row["Value6"] is decimal) ||
                                (decimal)_Row["Value6"] !=
                                (decimal)_Row["Value4"] / (1 - DanhMucThueSuat.Instance.GetByID(valueColumn).MucThueSuat))
                            {
                                _Row["Value6"] = (decimal)_Row["Value4"] / (1 - (DanhMucThueSuat.Instance.GetByID(valueColumn).MucThueSuat));
                            }
                        }

                        if (_Row["Value1"] is decimal && _Row["Value4"] is decimal)
                        {
                            _Row["Value5"] = (decimal)_Row["Value1"] * (decimal)_Row["Value4"];
                        }

                        // Value2 always follows Value4, and that assignment raises the Value2
                        // case, which recomputes Value3.
                        _Row["Value2"] = (decimal)_Row["Value4"];

                        break;
                    case "Value6":
                        // Value4 is derived as Value6 minus its tax share, the inverse of the
                        // Value4 case, and is rewritten only when it differs.
                        if (cmbThueSuat.EditValue != null && (Guid)cmbThueSuat.EditValue != Guid.Empty)
                        {
                            if ((Guid)cmbThueSuat.EditValue != Guid.Empty)
                            {
                                Guid valueColumn = (Guid)cmbThueSuat.EditValue;
                                if (!(_Row["Value4"] is decimal) ||
                                    (decimal)_Row["Value4"] !=
                                    (decimal)_Row["Value6"] - (decimal)_Row["Value6"] * DanhMucThueSuat.Instance.GetByID(valueColumn).MucThueSuat)
                                {
                                    _Row["Value4"] = (decimal)_Row["Value6"] - (decimal)_Row["Value6"] *
                                                              (DanhMucThueSuat.Instance.GetByID(valueColumn).MucThueSuat);
                                }
                            }

                            if (_Row["Value1"] is decimal && _Row["Value6"] is decimal)
                            {
                                // Setting Value7 raises the Value7 case, which refreshes the
                                // totals and may trigger an automatic save.
                                _Row["Value7"] = (decimal)_Row["Value1"] * (decimal)_Row["Value6"];
                            }

                            if (_Row["Value12"] is decimal && _Row["Value6"] is decimal)
                            {
                                // Value8 is derived as 100 - Value6 × 100 / Value12 when Value12
                                // is non-zero; e.g. Value6 = 170,000 and Value12 = 200,000 give
                                // 15.
                                if ((decimal)_Row["Value12"] != 0 &&
                                    (decimal)_Row["Value8"] != 100 - (decimal)_Row["Value6"] * 100 / (decimal)_Row["Value12"])
                                {
                                    _Row["Value8"] = 100 - ((decimal)_Row["Value6"] * 100) / (decimal)_Row["Value12"];
                                }
                            }
                        }
                        break;
                    case "Value7":
                        // Totals are refreshed whenever Value7 changes, and SaveAutomatically runs
                        // only for document types with AutoSave set.
                        FillTongCong();

                        // Tự động lưu
                        if (DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).AutoSave)
                            SaveAutomatically();
                        break;
                    case "Value8":
                        if (_Row["Value12"] != DBNull.Value && _Row["Value8"] != DBNull.Value
                            || (decimal)_Row["Value6"] != (decimal)_Row["Value12"] * (100 - (decimal)_Row["Value8"]) / 100)
                        {
                            // Value6 = Value12 × (100 - Value8) / 100, rounded to a whole number;
                            // e.g. 200,000 × 85 / 100 = 170,000, and the Value6 case then derives
                            // 15 again for Value8, which already matches.
                            _Row["Value6"] = Math.Round((decimal)_Row["Value12"] * (100 - (decimal)_Row["Value8"]) / 100);
                        }
                        break;
                    case "Value12":
                        if (_Row["Value12"] != DBNull.Value && _Row["Value8"] != DBNull.Value)
                        {
                            // A new Value12 recomputes Value6 from the current discount with the
                            // same rounding, and Value13 as Value1 × Value12 when Value1 is set.
                            _Row["Value6"] = Math.Round((decimal)_Row["Value12"] * (100 - (decimal)_Row["Value8"]) / 100);
                        }
                        if (_Row["Value12"] != DBNull.Value && _Row["Value1"] != DBNull.Value)
                        {
                            e.Row["Value13"] =
                            (decimal)e.Row["Value1"] *
                            (decimal)e.Row["Value12"];
                        }
                        break;
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Cập nhật tổng cộng khi xóa dòng.
        /// </summary>
        /// <param name="sender">Đối tượng gửi sự kiện.</param>
        /// <param name="e">Tham số sự kiện.</param>
        private void DataTable_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
            try
            {
                // Deleting a line refreshes the totals; failures are shown and logged instead of
                // being thrown.
                FillTongCong();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion
    }
}
