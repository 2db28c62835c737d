/*
 * Copies the purchase-invoice form into two linked vouchers before saving: the invoice (_ChungTu)
 * and its goods receipt (_PhieuNhapKho), which is filled only when the line grid has rows.
 * SetChungTuProperties moves header values across, sets or clears the invoice's paid state from
 * the payment method, and reprices new or changed grid lines whose list price moved, with
 * GetChietKhauMua supplying the discount or remembered price. It then gives unassigned goods the
 * selected supplier and renumbers receipt lines in grid order. The closing, print and row-changed
 * handlers keep remembered prices and totals in step with the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using GeneralLibs;
using DevExpress.XtraEditors;
using Vouchers;
using Lists;
using System.Collections;
using BasicForms;

namespace MuaHang {
    public partial class FrmEditHoaDonMuaHang_NoiBo : FrmEditChungTu {

        #region IEditForm Members

        /// <summary>
        /// Overrides the base copy so the base fields are set first and this form's fields then
        /// overwrite or add to them. SqlException becomes a CustomException with a readable
        /// message, a CustomException passes through, and any other error is rethrown as a plain
        /// Exception carrying only its message.
        /// </summary>
        protected override void SetChungTuProperties() {
            base.SetChungTuProperties();

            SqlConnection sqlCon = new SqlConnection(LocalSettings.ConnectString);
            SqlCommand sqlCmd;
            try {
                sqlCon.Open();
                sqlCmd = sqlCon.CreateCommand();

                // In any other edit state DinhKhoan keeps whatever value it already had.
                if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                    this._ChungTu.DinhKhoan = true;

                // When the number starts with a SoMay prefix, as CommonLib.StartWithSoMay tests,
                // SoKhongKemSoMay stores the number cut by CutSoMayWithOutSoChungTu; otherwise it
                // stores the full text, while So always keeps the full text.
                if (CommonLib.StartWithSoMay(this.txtSo.Text))
                    _ChungTu.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(this.txtSo.Text);
                else
                    _ChungTu.SoKhongKemSoMay = this.txtSo.Text;
                _ChungTu.So = this.txtSo.Text;


                _ChungTu.Text1 = this.txtSoChungTuGo.Text;
                _ChungTu.Ngay = new NullableDate(this.dateNgay.DateTime);
                _ChungTu.SoChungTuGoc = this.txtSoChungTuGo.Text;
                // Each (Guid) and (decimal) cast needs the editor to hold a boxed value of exactly
                // that type; an empty combo throws here and surfaces through the outer catch as a
                // plain Exception.
                _ChungTu.DoiTuongNghiepVu1ID = (Guid) cmbDoiTuong.EditValue;
                _ChungTu.TenNguoiThucHien = this.txtTenDoiTuong.Text;
                _ChungTu.DienGiai = this.txtLyDo.Text;
                _ChungTu.Kho1ID = (Guid) cmbKho.EditValue;
                _ChungTu.TaiKhoan1ID = (Guid) cmbTaiKhoanCo.EditValue;
                _ChungTu.TaiKhoan2ID = (Guid) cmbTaiKhoanVat.EditValue;
                _ChungTu.ThueSuat1ID = (Guid) cmbThueSuat.EditValue;
                _ChungTu.TienTeID = (Guid) cmbTienTe.EditValue;
                _ChungTu.TyGiaThucTe = (decimal) txtTyGia.EditValue;
                _ChungTu.TaiKhoan1ID = (Guid) this.cmbTaiKhoanCo.EditValue;
                _ChungTu.TaiKhoan2ID = (Guid) this.cmbTaiKhoanVat.EditValue;
                // The commercial-discount and purchase-price accounts come from the default
                // account configuration, looked up by property, not from the form.
                _ChungTu.TaiKhoan3ID = (Guid) DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("ChietKhauThuongMai");
                _ChungTu.TaiKhoan4ID = (Guid) DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("GiaMuaHangHoa");
                ThueSuat thueSuat = DanhMucThueSuat.Instance.GetByID((Guid) this.cmbThueSuat.EditValue);
                // Value1 is the total amount when the selected tax rate is zero and the pre-tax
                // goods amount otherwise; an unknown tax rate id also takes the goods amount.
                if (thueSuat != null && thueSuat.MucThueSuat == 0) 
                    _ChungTu.Value1 = (decimal) txtSoTienNT.EditValue;
                else
                    _ChungTu.Value1 = (decimal) txtTienHangNT.EditValue;
                _ChungTu.Value5 = (decimal) txtTienVatNT.EditValue;
                _ChungTu.Value8 = (decimal) txtTienChietKhauNT.EditValue;
                _ChungTu.Value11 = (decimal) txtTongSoLuong.EditValue;
                _ChungTu.Value13 = (decimal) this.txtTienTheoGiaBiaNT.EditValue;
                _ChungTu.SoTienNT = (decimal) this.txtSoTienNT.EditValue;
                _ChungTu.PhuongThucThanhToanMuaBanHangID = (Guid) cmbPhuongThucThanhToan.EditValue;
                // Text2 is cleared on every save and, when the grid has rows, ends up as the
                // receipt number plus a trailing space.
                _ChungTu.Text2 = "";

                // An empty field leaves SoNgayThanhToan unchanged; non-numeric text makes
                // Convert.ToInt32 throw.
                if (this.nmrSoNgayThanhToan.Text != "")
                    _ChungTu.SoNgayThanhToan = Convert.ToInt32(this.nmrSoNgayThanhToan.Text);

                try {
                    // With no grid lines the receipt is left untouched, the paid state is not
                    // recalculated and Text2 stays empty.
                    if (_GridDataSouce.Rows.Count != 0) {
                        #region Cập nhật lại thông tin thanh toán trên chứng từ mua hàng

                        PhuongThucThanhToanMuaHang phuongThucThanhToan =
                            DanhMucPhuongThucThanhToanMuaHang.Instance.GetByID((Guid) cmbPhuongThucThanhToan.EditValue);

                        // Codes and names are trimmed and upper-cased before comparing, so a code
                        // of "tm " counts as cash. Cash and transfer both mean the invoice is paid
                        // at once.
                        if (phuongThucThanhToan != null &&
                            (phuongThucThanhToan.Ma.Trim().ToUpper() == "TIENMAT" || phuongThucThanhToan.Ma.Trim().ToUpper() == "TM" || phuongThucThanhToan.Ten.Trim().ToUpper() == "TIỀN MẶT"
                            || phuongThucThanhToan.Ma.Trim().ToUpper() == "CHUYENKHOAN" || phuongThucThanhToan.Ma.Trim().ToUpper() == "CK" || phuongThucThanhToan.Ten.Trim().ToUpper() == "CHUYỂN KHOẢN")) {
                            _ChungTu.DaThanhToan = true;
                            // Pointing ChungTuThanhToanID at the invoice's own id marks it as
                            // paying itself, and the receipt copies the same link.
                            _ChungTu.ChungTuThanhToanID = _ChungTu.ChungTuID;
                            _PhieuNhapKho.DaThanhToan = _ChungTu.DaThanhToan;
                            _PhieuNhapKho.ChungTuThanhToanID = _ChungTu.ChungTuThanhToanID;
                        } else {
                            // Only a self-payment link is undone; an invoice paid by some other
                            // voucher keeps that link when the method changes to a credit one.
                            if (_ChungTu.ChungTuThanhToanID == _ChungTu.ChungTuID) {
                                _ChungTu.DaThanhToan = false;
                                _ChungTu.ChungTuThanhToanID = Guid.Empty;
                                _PhieuNhapKho.DaThanhToan = _ChungTu.DaThanhToan;
                                _PhieuNhapKho.ChungTuThanhToanID = Guid.Empty;

                            }
                        }

                        #endregion

                        #region Cập nhật lại thông thanh thông Đối tượng nhóm 1, nhóm 2

                        // A missing object or one with no code leaves the receipt's previous code
                        // in place rather than clearing it.
                        DoiTuongNghiepVu doiTuongNghiepVuNhom1 =
                            DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID);
                        DoiTuongNghiepVu doiTuongNghiepVuNhom2 =
                            DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu2ID);
                        if (doiTuongNghiepVuNhom1 != null && doiTuongNghiepVuNhom1.Ma != null)
                            _PhieuNhapKho.MaDoiTuongNghiepVu1 = doiTuongNghiepVuNhom1.Ma;
                        if (doiTuongNghiepVuNhom2 != null && doiTuongNghiepVuNhom2.Ma != null)
                            _PhieuNhapKho.MaDoiTuongNghiepVu2 = doiTuongNghiepVuNhom2.Ma;

                        #endregion

                        // If no voucher type has the code "PhieuNhapKho", GetByMa's result is
                        // dereferenced and the save fails.
                        _PhieuNhapKho.LoaiChungTuID =
                            DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho").ID;
                        // The receipt itself gets no accounting entry, while the invoice does.
                        _PhieuNhapKho.DinhKhoan = false;
                        _PhieuNhapKho.So = this.txtSoPhieu.Text;
                        if (CommonLib.StartWithSoMay(this.txtSoPhieu.Text))
                            _PhieuNhapKho.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(this.txtSoPhieu.Text);
                        else
                            _PhieuNhapKho.SoKhongKemSoMay = this.txtSoPhieu.Text;
                        _PhieuNhapKho.Ngay = new NullableDate(this.dateNgayPhieu.DateTime);
                        _PhieuNhapKho.Ngay.Date.AddHours(DateTime.Now.Hour);
                        _PhieuNhapKho.Ngay.Date.AddMinutes(DateTime.Now.Minute);
                        // The receipt records the invoice number as its source document number,
                        // which ties the two vouchers together.
                        _PhieuNhapKho.SoChungTuGoc = this.txtSo.Text;
                        _PhieuNhapKho.DoiTuongNghiepVu1ID = (Guid) cmbDoiTuong.EditValue;
                        _PhieuNhapKho.TenNguoiThucHien = this.txtTenDoiTuong.Text;
                        _PhieuNhapKho.DienGiai = this.txtLyDo.Text;
                        _PhieuNhapKho.TienTeID = (Guid) cmbTienTe.EditValue;
                        _PhieuNhapKho.TyGiaThucTe = (decimal) txtTyGia.EditValue;
                        // Both amounts go straight into the receipt's DataRow columns; with 100 in
                        // SoTienNTPhieu and a rate of 25,000, SoTienNT is 100 and SoTienQD is
                        // 2,500,000.
                        _PhieuNhapKho.DataRow["SoTienNT"] = (decimal) this.txtSoTienNTPhieu.EditValue;
                        // SoTienQD is the same foreign-currency amount as SoTienNT, converted at
                        // the exchange rate.
                        _PhieuNhapKho.DataRow["SoTienQD"] = (decimal) this.txtSoTienNTPhieu.EditValue * (decimal) txtTyGia.EditValue;
                        _PhieuNhapKho.Kho1ID = (Guid) cmbKho.EditValue;
                        // The receipt debits the stock account chosen on the form and credits the
                        // same account as the invoice's TaiKhoan1ID.
                        _PhieuNhapKho.TaiKhoan1ID = (Guid) this.cmbTaiKhoanKho.EditValue;
                        _PhieuNhapKho.TaiKhoan2ID = (Guid) this.cmbTaiKhoanCo.EditValue;
                        _PhieuNhapKho.Value13 = (decimal) txtTienTheoGiaBiaNT.EditValue;
                        _PhieuNhapKho.ThueSuat1ID = _ChungTu.ThueSuat1ID;
                        if (this.nmrSoNgayThanhToan.Text != "")
                            _PhieuNhapKho.SoNgayThanhToan = Convert.ToInt32(this.nmrSoNgayThanhToan.Text);

                        if (_Store.Ten.ToUpper().Contains("VALRAREL")) {
                            _PhieuNhapKho.DienGiai = this._ChungTu.DienGiai;
                        }

                        // The login with code "NKMH" is looked up twice; when none exists,
                        // DangNhapID keeps its earlier value.
                        if (DanhMucDangNhap.Instance.GetByProperty("Ma", "NKMH") != null)
                            _PhieuNhapKho.DangNhapID = ((DoiTuong)DanhMucDangNhap.Instance.GetByProperty("Ma", "NKMH")).ID;
                        _ChungTu.Text2 += this.txtSoPhieu.Text + " ";
                    }
                }
                catch (SqlException ex) {
                    throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                }
                catch (Exception ex) {
                    if (ex is CustomException)
                        throw ex;
                    else
                        throw new Exception(ex.Message);
                }

                #region Cập nhật lại giá cho các khoản mục nếu thay đổi giá bia so với ban đầu

                // Cập nhật lại các khoản mục nếu có thay đổi đơn giá gá bia

                foreach (DataRow rowKhoanMuc in _GridDataSouce.Rows) {
                    // Both values start at zero for each row, so any GetChietKhauMua branch that
                    // leaves them untouched leaves zero.
                    decimal chietKhau = 0;
                    decimal gia = 0;
                    if (rowKhoanMuc.RowState == DataRowState.Added) {
                        try {
                            VatTuHangHoa vatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID((Guid)rowKhoanMuc["VatTuHangHoa1ID"]);
                            // If the goods list price differs from the line, the line takes the
                            // current list price and the purchase discount is looked up again, or
                            // under wholesale pricing the supplier's remembered price. In
                            // any other edit state, both values are read back from the line saved
                            // for this goods and invoice.
                            if (CommonLib.ConvertToDecimal(rowKhoanMuc["Value12"]) != vatTuHangHoa.GiaBia) {
                                GetChietKhauMua(vatTuHangHoa, ref chietKhau, ref gia);
                                rowKhoanMuc["Value12"] = vatTuHangHoa.GiaBia;

                                // The else branch reads the saved line; if Filter finds none, the
                                // exception is swallowed and the row keeps the new list price
                                // written just above.
                                if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying) {
                                    rowKhoanMuc["Value8"] = chietKhau;
                                    if (Config.CachTinhGiaMuaBanBuon == CachTinhGiaMuaBanBuon.GiaTheoKhachHang)
                                        rowKhoanMuc["Value6"] = gia;
                                } else {
                                    // Lay thong tin cua CK thuong mai trong data ra
                                    string filter = string.Format("VatTuHangHoa1ID = '{0}' AND ChungTuLienQuanID = '{1}'",
                                        vatTuHangHoa.ID, _ChungTu.ChungTuID);
                                    KhoanMucChungTu khoanMucChungTu = DanhMucKhoanMucChungTu.Filter(filter);
                                    rowKhoanMuc["Value12"] = khoanMucChungTu.Value12;
                                    rowKhoanMuc["Value8"] = khoanMucChungTu.Value8;
                                }

                            }
                        } catch (Exception ex) {
                        }


                    } else if (rowKhoanMuc.RowState == DataRowState.Modified && _ListKhoanMucVTHHIDChanged.Contains((Guid)rowKhoanMuc["KhoanMucChungTuID"])) {
                        try {
                            VatTuHangHoa vatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID((Guid)rowKhoanMuc["VatTuHangHoa1ID"]);
                            if (CommonLib.ConvertToDecimal(rowKhoanMuc["Value12"]) != vatTuHangHoa.GiaBia) {
                                GetChietKhauMua(vatTuHangHoa, ref chietKhau, ref gia);
                                rowKhoanMuc["Value12"] = vatTuHangHoa.GiaBia;
                                if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying) {
                                    rowKhoanMuc["Value8"] = chietKhau;
                                    if (Config.CachTinhGiaMuaBanBuon == CachTinhGiaMuaBanBuon.GiaTheoKhachHang)
                                        rowKhoanMuc["Value6"] = gia;
                                } else {
                                    // Lay thong tin cua CK thuong mai trong data ra
                                    string filter = string.Format("VatTuHangHoa1ID = '{0}' AND ChungTuLienQuanID = '{1}'",
                                        vatTuHangHoa.ID, _ChungTu.ChungTuID);
                                    KhoanMucChungTu khoanMucChungTu = DanhMucKhoanMucChungTu.Filter(filter);
                                    rowKhoanMuc["Value12"] = khoanMucChungTu.Value12;
                                    rowKhoanMuc["Value8"] = khoanMucChungTu.Value8;
                                }
                            }
                        } catch (Exception ex) {
                        }

                    }
                }
                // Clearing the list means a later save reprices only lines changed after this one.
                _ListKhoanMucVTHHIDChanged.Clear();

                #endregion

                #region Cập nhật lại Đối tượng theo nhóm 1

                // Runs only when the configuration allows checking goods codes by supplier.
                if (Config.KiemTraMaHangTheoNCC == KiemTraMaHangTheoNCC.DuocPhep) {

                    try {
                        DoiTuongNghiepVu doiTuongNhom1 =
                            DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)cmbDoiTuong.EditValue);

                        if (doiTuongNhom1 != null) {

                            foreach (KhoanMucChungTu khoanMucChungTu in _PhieuNhapKho.DanhSachKhoanMuc) {
                                // Only added or modified receipt lines are considered. Goods that
                                // already have an object are left alone; goods with none get the
                                // selected supplier and are written at once with UpdateToDB.
                                if (khoanMucChungTu.DataRow.RowState != DataRowState.Unchanged) {
                                    VatTuHangHoa vthh = DanhMucVatTuHangHoa.Instance.GetByID(khoanMucChungTu.VatTuHangHoa1ID);
                                    if (vthh != null && vthh.DoiTuongNghiepVu == null) {
                                        vthh.DoiTuongNghiepVu = doiTuongNhom1;
                                        vthh.UpdateToDB();
                                    }
                                }
                            }
                        }
                    } catch (SqlException ex) {
                        throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                    } catch (Exception ex) {
                        if (ex is CustomException)
                            throw ex;
                        else
                            throw new Exception(ex.Message);
                    }
                }

                #endregion

                #region Cap nhat lai thu tu cac khoan muc

                try {
                    // Grid rows are read in view order, and every receipt line with the same goods
                    // takes that row's index. With grid rows A, B, A, the A lines end with order 2
                    // and B with 1.
                    for (int i = 0; i < customGridKhoanMuc.gridViewKhoanMuc.DataRowCount; i++) {
                        DataRow rowVTHH = customGridKhoanMuc.gridViewKhoanMuc.GetDataRow(i);

                        foreach (KhoanMucChungTu khoanMucChungTu in _PhieuNhapKho.DanhSachKhoanMuc) {
                            if (khoanMucChungTu.VatTuHangHoa1ID == (Guid)rowVTHH["VatTuHangHoa1ID"] && khoanMucChungTu.ThuTuKhoanMucTrongChungTu != i)
                                khoanMucChungTu.ThuTuKhoanMucTrongChungTu = i;
                        }
                    }
                } catch (SqlException ex) {
                    throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                } catch (Exception ex) {
                    if (ex is CustomException)
                        throw ex;
                    else
                        throw new Exception(ex.Message);
                }


                #endregion
            } catch (SqlException ex) {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            } catch (Exception ex) {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            } finally {
                // The connection is disposed whether the copy succeeds or throws.
                sqlCon.Dispose();
            }

        }

        #endregion

        /// <summary>
        /// Errors are shown and logged but never cancel the close.
        /// </summary>
        private void FrmEditHoaDonMuaHang_NoiBo_FormClosing(object sender, FormClosingEventArgs e) {
            try {
                // On closing after an insert or update, for voucher types that remember purchase
                // prices, the remembered price of every changed line's goods is rebuilt.
                if (DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat &&
                        (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)) {
                    // The table is cleared before each Add, so it holds a single supplier→goods
                    // pair per call; without clearing, a second Add with the same supplier key
                    // would throw.
                    Hashtable hasDoiTuong_VTHH = new Hashtable();
                    foreach (KhoanMucChungTu khoanMuc in _PhieuNhapKho.DanhSachKhoanMuc) {
                        if (khoanMuc.DataRow.RowState != DataRowState.Unchanged) {
                            hasDoiTuong_VTHH.Clear();
                            hasDoiTuong_VTHH.Add(_ChungTu.DoiTuongNghiepVu1ID, khoanMuc.VatTuHangHoa1ID);
                            DanhMucNhoGiaMuaBanNhapXuat.Instance.DeleteFromDB(hasDoiTuong_VTHH, false);
                        }
                    }
                }
            } catch (Exception ex) {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Only a voucher with a non-empty id is printed, and what prints is the goods receipt, not
        /// the invoice.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e) {
            try {
                if (this._ChungTu.ChungTuID != Guid.Empty) {
                    this._PhieuNhapKho.PrintChungTu();
                }
            } catch (Exception ex) {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        #region Nho gia mua

        /// <summary>
        /// Fills chietKhau or gia according to the configured wholesale pricing method, and
        /// SetChungTuProperties writes them back to grid lines. Any exception sets chietKhau to
        /// zero and leaves gia unchanged.
        /// </summary>
        private void GetChietKhauMua(VatTuHangHoa vatTuHangHoa, ref decimal chietKhau, ref decimal gia) {
            try {
                switch (Config.CachTinhGiaMuaBanBuon) {
                    case CachTinhGiaMuaBanBuon.ChietKhauTheoKhachHang:
                        // The remembered table is queried by goods and the invoice's first object.
                        // If the voucher type does not remember prices, the result is ignored and
                        // chietKhau keeps the caller's value.
                        string filter = string.Format("VatTuHangHoaID = '{0}' AND DoiTuongNghiepVuID = '{1}'",
                            vatTuHangHoa.ID, _ChungTu.DoiTuongNghiepVu1ID);
                        DataTable table = CommonLib.GetDataBySql(string.Format("SELECT * FROM NhoGiaMuaBanNhapXuat WHERE {0}", filter));
                        if (DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat) {
                            if (table != null && table.Rows.Count > 0) {
                                chietKhau = CommonLib.ConvertToDecimal(table.Rows[0]["ChietKhauMua"]);
                            } else {
                                chietKhau = 0;
                            }
                        }
                        break;

                    case CachTinhGiaMuaBanBuon.GiaTheoKhachHang:
                        // filter and table reuse the variables declared in the previous case,
                        // since a switch shares one scope. Only the first matching row's GiaMua is
                        // used, and zero when none match.
                        filter = string.Format("VatTuHangHoaID = '{0}' AND DoiTuongNghiepVuID = '{1}'",
                            vatTuHangHoa.ID, _ChungTu.DoiTuongNghiepVu1ID);
                        table = CommonLib.GetDataBySql(string.Format("SELECT * FROM NhoGiaMuaBanNhapXuat WHERE {0}", filter));
                        if (DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat) {
                            if (table != null && table.Rows.Count > 0) {
                                gia = CommonLib.ConvertToDecimal(table.Rows[0]["GiaMua"]);
                            } else {
                                gia = 0;
                            }
                        }
                        break;
                    // Takes the discount stored on the goods record itself.
                    case CachTinhGiaMuaBanBuon.LayTrucTiepTuDanhMucHang:
                        chietKhau = vatTuHangHoa.ChietKhauMua;
                        break;
                    case CachTinhGiaMuaBanBuon.TheoChietKhauMuaGanNhat:
                        // Takes the goods' most recent purchase discount from DanhMucVatTuHangHoa.
                        chietKhau = DanhMucVatTuHangHoa.GetCKMuaMuaGanNhat(vatTuHangHoa.ID);
                        break;
                    default:
                        // Unhandled pricing methods give no discount; gia keeps the caller's
                        // value.
                        chietKhau = 0;
                        break;
                }
            } catch (Exception) {
                chietKhau = 0;
            }
        }

        #endregion



        #region DataTable Event

        /// <summary>
        /// Runs on each change to a grid line, removing any row queued for deletion, remembering
        /// the line's discount and price for the supplier, and recomputing totals.
        /// </summary>
        private void DataTable_RowChanged(object sender, System.Data.DataRowChangeEventArgs e) {
            DataRow dataRowKhanMuc = e.Row;
            try {
                #region Xử lý

                // The queued row is removed here and the field reset, so each queued row is
                // removed once.
                if (this._RowNeedDelete != null) {
                    if (this.customGridKhoanMuc.DataSource is DataTable)
                        (this.customGridKhoanMuc.DataSource as DataTable).Rows.Remove(this._RowNeedDelete);
                    this._RowNeedDelete = null;
                }
                if (dataRowKhanMuc.RowState != DataRowState.Deleted && dataRowKhanMuc.RowState != DataRowState.Detached) {
                    // Remembering needs a selected supplier, goods on the line, a focused grid row
                    // and a voucher type that remembers prices; the true argument and Value8 and
                    // Value6 are then stored for that supplier and goods.
                    if (this.cmbDoiTuong.EditValue is Guid && dataRowKhanMuc["VatTuHangHoa1ID"] is Guid &&
                        customGridKhoanMuc.gridViewKhoanMuc.FocusedRowHandle >= 0 &&
                        DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat) {
                        DanhMucNhoGiaMuaBanNhapXuat.Instance.SaveSingleRow((Guid)this.cmbDoiTuong.EditValue, (Guid)dataRowKhanMuc["VatTuHangHoa1ID"], true,
                            (decimal)dataRowKhanMuc["Value8"], (decimal)dataRowKhanMuc["Value6"]);
                    }
                }

                #endregion


                #region Tính lại số tiền



                // Value8 and Value6 must hold decimals above; otherwise the empty catch ends the
                // handler before FillTongCong recomputes the totals.
                this.FillTongCong();

                #endregion
            } catch (Exception ex) {
            }
        }

        #endregion
    }
}
