/*
 * Validates and saves a clinic sales invoice together with its dependent warehouse issue slip, and
 * keeps the form's totals, tax, currency and default accounts in step as the user edits. Editor
 * events recompute line tax or totals through FillTongCong, which writes the totals boxes;
 * CheckFullInfo and CheckXuatHangAm then reject incomplete input or short stock by throwing
 * CustomException. SetChungTuProperties copies the validated boxes into _ChungTu and
 * _PhieuXuatKho, so it reads the totals FillTongCong last wrote. The two Excel exports read the
 * same grid table, _GridDataSouce.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Lists;
using Vouchers;
using GeneralLibs;
using QuanLyKho;

namespace BanHang
{
    public partial class FrmEditHoaDonBanHangClinic : BasicForms.FrmEditChungTu
    {
        /// <summary>
        /// Resolves a number clash by increasing the given number through
        /// CommonLib.TangSoChungTuTuDong with step 1. It writes the result to txtSo when
        /// isChungTuGoc is true and to txtSoPhieu otherwise. With showQuestion false the change
        /// happens silently; CheckFullInfo calls it this way.
        /// </summary>
        void FrmEditRelativeChungTu_ResolveConflictSoChungTu(string soChungTu, bool isChungTuGoc, bool showQuestion)
        {
            try
            {
                if (isChungTuGoc) {
                    // When the user answers No, the invoice number stays as typed.
                    if (showQuestion) {
                        if (MessageBox.Show(string.Format("Đã có chứng từ số {0} cùng năm tài chính tồn tại trong CSDL.\nBạn có muốn tự động tăng số chứng từ lên 1 đơn vị không?", soChungTu), "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                            txtSo.EditValue = CommonLib.TangSoChungTuTuDong(soChungTu, 1);
                    } else
                        txtSo.EditValue = CommonLib.TangSoChungTuTuDong(soChungTu, 1);
                }
                else //for txtSoPhieu
                {
                    // The slip branch mirrors the invoice branch, targeting txtSoPhieu instead.
                    if (showQuestion) {
                        if (MessageBox.Show(string.Format("Đã có chứng từ số {0} cùng năm tài chính tồn tại trong CSDL.\nBạn có muốn tự động tăng số chứng từ lên 1 đơn vị không?", soChungTu), "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) {
                            txtSoPhieu.EditValue = CommonLib.TangSoChungTuTuDong(soChungTu, 1);
                        }
                    } else {
                        txtSoPhieu.EditValue = CommonLib.TangSoChungTuTuDong(soChungTu, 1);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown and logged but not rethrown, so a caller such as CheckFullInfo
                // carries on with whatever number is in the box.
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// Recomputes totals after the tax rate changes, but only while the form is creating or
        /// modifying a voucher.
        /// </summary>
        private void cmbThueSuat_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                {
                    // A missing or empty tax rate exits before any row is touched.
                    if (cmbThueSuat.EditValue is System.Guid == false ||
                        (Guid)cmbThueSuat.EditValue == System.Guid.Empty) return;
                    BasicForms.FrmProgressBar.StartShowProgress("Đang tính lại thuế suất cho từng hàng hóa");
                    foreach (System.Data.DataRow dr in _GridDataSouce.Rows)
                    {
                        // Deleted rows and rows whose Value8 is not a decimal are skipped.
                        if (dr.RowState == DataRowState.Deleted || !(dr["Value8"] is decimal)) continue;
                        // The value is round-tripped through its string form and written back to
                        // the same cell.
                        decimal temp = Convert.ToDecimal(dr["Value8"].ToString());
                        dr["Value8"] = temp;
                    }

                    // Totals are recomputed from the rows after the loop, using the newly selected
                    // rate.
                    FillTongCong();
                }
            }
            catch(Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // Runs on every exit path, including the early return before the progress display
                // starts.
                BasicForms.FrmProgressBar.FinishShowProgress();
            }
        }
        /// <summary>
        /// Loads the chosen currency's stored exchange rate into txtTyGia and hides the rate box
        /// and its label when the currency is the accounting currency.
        /// </summary>
        private void cmbTienTe_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbTienTe.EditValue is System.Guid == false ||
                    (System.Guid)cmbTienTe.EditValue == System.Guid.Empty) return;
                // This lookup only runs when the combo holds a non-empty Guid.
                TienTe tienTe = DanhMucTienTe.Instance.GetByID((Guid) cmbTienTe.EditValue);
                txtTyGia.EditValue = tienTe.TyGia;
                txtTyGia.Visible = !tienTe.LaTienHoachToan;
                lblTyGia.Visible = !tienTe.LaTienHoachToan;
            }
            catch (Exception ex)
            {
                // Failures here are only logged, not shown to the user.
                BasicForms.FrmExceptionNotifier.Log(ex);
            }
        }

        /// <summary>
        /// Copies the exchange rate into _ChungTu as it is typed; an empty box leaves the stored
        /// rate unchanged.
        /// </summary>
        private void txtTyGia_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtTyGia.Text != "")
                {
                    // The cast throws if EditValue is not a decimal; the catch below shows and
                    // logs that.
                    decimal TyGia =(decimal) txtTyGia.EditValue;
                    _ChungTu.TyGiaThucTe = TyGia;
                }
            }
            catch (Exception ex) {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// Keeps the issue slip dated the same as the invoice, so any change to the invoice date
        /// overwrites a slip date set by hand.
        /// </summary>
        private void dateNgay_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                dateNgayPhieu.DateTime = dateNgay.DateTime;
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Rewrites each row's tax amount Value11 from the rate's MucThueSuat. When checked, tax is
        /// Value6 times the rate; otherwise Value9 is subtracted first. With Value6 200000, Value9
        /// 20000 and a rate of 0.1 this gives 20000 when checked and 18000 when unchecked.
        /// </summary>
        private void chkTinhThueTruocChietKhau_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Without a selected tax rate nothing is recomputed and existing Value11 values
                // stay.
                if (cmbThueSuat.EditValue is System.Guid && (System.Guid)cmbThueSuat.EditValue != System.Guid.Empty)
                {
                    decimal mucThueSuat= DanhMucThueSuat.Instance.GetByID((System.Guid)cmbThueSuat.EditValue).MucThueSuat;
                    if (chkTinhThueTruocChietKhau.Checked == true)
                    {
                        foreach (System.Data.DataRow dr in _GridDataSouce.Rows)
                        {
                            if (dr.RowState == DataRowState.Deleted) continue;
                            // Rows without a decimal Value6 keep their old Value11.
                            if (dr["Value6"] is decimal) dr["Value11"] = (decimal) dr["Value6"]*mucThueSuat;
                        }
                    }
                    else
                    {
                        foreach (System.Data.DataRow dr in _GridDataSouce.Rows)
                        {
                            if (dr.RowState == DataRowState.Deleted) continue;
                            // Both Value6 and Value9 must be decimals, otherwise the row is left
                            // as is.
                            if (dr["Value6"] is decimal && dr["Value9"] is decimal) dr["Value11"] = ((decimal)dr["Value6"] - (decimal)dr["Value9"]) * mucThueSuat;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Recomputes the invoice totals from the grid rows and the slip total from the slip's item
        /// list. Each part has its own try block, so a failure in the first still lets the slip
        /// total be computed.
        /// </summary>
        protected override void FillTongCong()
        {
            try
            {
                // Local accumulators start at zero on each call, so totals never build up across
                // calls.
                decimal VAT = 0, TyLeVAT = 0, TongTienBanLe = 0, TongTienThanhToan = 0, TongSoLuong = 0;
                // These fields are reset here but not summed in this method.
                _TongTienBanLe = 0;
                _TongTienThanhToan = 0;
                _TongTienVon = 0;
                foreach (System.Data.DataRow dr in _GridDataSouce.Rows)
                {
                    if (dr.RowState == DataRowState.Deleted) continue;
                    // Quantity is summed even for rows lacking a price.
                    if (dr["Value1"] is decimal) TongSoLuong += (decimal)dr["Value1"];
                    //Tong giá trị theo giá bán lẻ 
                    if ((dr["Value12"] is decimal) && (dr["Value8"] is decimal) && (dr["Value1"] is decimal))
                    {
                        // Value12 is the unit price and Value8 a discount percentage. Price 10500
                        // with discount 10 gives round(10500 * 90 / 100) = 9450; decimal
                        // Math.Round rounds to whole units, midpoints to even.
                        decimal Thanhtien = System.Math.Round((decimal)dr["Value12"] * ((decimal)100 - (decimal)dr["Value8"]) / 100);
                        //Tong theo gia chiet khau
                        TongTienBanLe += System.Math.Round(Thanhtien * (decimal)dr["Value1"]);
                    }
                    //Tong theo gia bìa
                    if ((dr["Value12"] is decimal) && (dr["Value1"] is decimal))
                        TongTienThanhToan += System.Math.Round((decimal)dr["Value12"] * (decimal)dr["Value1"]);
                }

                // The rate is applied to the discounted total, so VAT is treated as included in
                // it.
                if (cmbThueSuat.EditValue is System.Guid &&
                    (System.Guid)cmbThueSuat.EditValue != System.Guid.Empty)
                {
                    // With TongTienBanLe 28350 and MucThueSuat 0.1, VAT is 2835.
                    TyLeVAT = DanhMucThueSuat.Instance.GetByID((System.Guid)cmbThueSuat.EditValue).MucThueSuat;
                    VAT = TongTienBanLe * TyLeVAT;
                }
                else
                {
                    TyLeVAT = 0;
                    VAT = 0;
                }

                // Goods amount is the discounted total minus its VAT: 28350 - 2835 = 25515 in the
                // example.
                txtTienHangNT.EditValue = TongTienBanLe - VAT;
                // The discount amount is the gap between the undiscounted and discounted totals:
                // 31500 - 28350 = 3150.
                txtTienChietKhauNT.EditValue = TongTienThanhToan - TongTienBanLe;
                txtTienVatNT.EditValue = VAT;
                // The amount due is the discounted total including VAT.
                txtSoTienNT.EditValue = TongTienBanLe;
                // This is the sum of quantities over the rows not marked deleted.
                txtTongSoLuong.EditValue = TongSoLuong;
                txtTienTheoGiaBiaNT.EditValue = TongTienThanhToan;
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }

            #region Tong tien trong Chung Tu Phieu

            try
            {
                // Reset to zero first so the loop can add to it; with no slip lines the total
                // stays zero.
                txtSoTienNTPhieu.EditValue = decimal.Zero;
                if (_PhieuXuatKho.DanhSachKhoanMuc.DataTable.Rows.Count > 0)
                {
                    foreach (System.Data.DataRow dr in _PhieuXuatKho.DanhSachKhoanMuc.DataTable.Rows)
                    {
                        if (dr.RowState == DataRowState.Deleted) continue;
                        // Each non-deleted slip line with a decimal Value3 adds its rounded value
                        // to the box.
                        if (dr["Value3"] is decimal) txtSoTienNTPhieu.EditValue = (decimal) txtSoTienNTPhieu.EditValue +
                                                                                  System.Math.Round(
                                                                                      System.Math.Round((decimal) dr["Value3"]));
                    }
                }
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
            #endregion
        }

        /// <summary>
        /// Validates the form before saving and throws CustomException at the first problem; on
        /// success it returns true. A clashing invoice or slip number may be raised silently before
        /// the emptiness checks.
        /// </summary>
        protected override bool CheckFullInfo()
        {
            // The check passes the voucher's own ID, so the number of the voucher being edited is
            // looked up in the database together with that ID.
            if (CheckExistedSoChungTuKhongKemSoMayInDB(txtSo.Text, _ChungTu.ChungTuID))
            {
                if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoTungSoMay ||
                    Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoTungSoMay)
                {
                    // showQuestion is false here, so the number is raised without asking.
                    FrmEditRelativeChungTu_ResolveConflictSoChungTu(txtSo.Text, true, false);
                }
            }
            // Emptiness is checked after any renumbering.
            if (txtSo.Text == "")
            {
                throw new CustomException("Hãy nhập số của hóa đơn");
            }

            if (dateNgay.Text == "")
            {
                throw new CustomException("Hãy nhập ngày của hóa đơn");
            }
            
            // A null EditValue is caught first; a non-Guid value would make the cast throw instead
            // of raising the message.
            if (cmbBenhNhan.EditValue == null || (Guid)cmbBenhNhan.EditValue == System.Guid.Empty)
            {
                throw new CustomException("Hãy chọn Bệnh nhân", ExceptionType.GeneralUserError);
            }
            if (cmbBenhNhan.EditValue == null || (Guid)cmbBenhNhan.EditValue == System.Guid.Empty)
            {
                throw new CustomException("Hãy chọn Bệnh nhân", ExceptionType.GeneralUserError);
            }

            if (cmbTaiKhoanNo.EditValue == null || (Guid)cmbTaiKhoanNo.EditValue == System.Guid.Empty)
            {
                throw new CustomException("Hãy chọn tài khoản nợ", ExceptionType.GeneralUserError);
            }
            if (cmbPhuongThucThanhToan.EditValue == null || (Guid)cmbPhuongThucThanhToan.EditValue == System.Guid.Empty)
            {
                throw new CustomException("Hãy chọn phương thức thanh toán", ExceptionType.GeneralUserError);
            }
            if (cmbTaiKhoanVat.EditValue == null || (Guid)cmbTaiKhoanVat.EditValue == System.Guid.Empty)
            {
                throw new CustomException("Hãy chọn tài khoản VAT", ExceptionType.GeneralUserError);
            }

            if (cmbThueSuat.EditValue == null || (Guid)cmbThueSuat.EditValue == System.Guid.Empty)
            {
                throw new CustomException("Hãy chọn thuế suất", ExceptionType.GeneralUserError);
            }

            if (cmbTienTe.EditValue == null || (Guid)cmbTienTe.EditValue == System.Guid.Empty)
            {
                throw new CustomException("Hãy chọn tiền tệ", ExceptionType.GeneralUserError);
            }
            // This compares the displayed text of the amount due, so it only matches when the box
            // shows exactly "0".
            if (txtSoTienNT.Text == "0")
            {
                throw new CustomException("Hóa đơn phải có giá trị lớn hơn 0, hãy chọn ít nhất một khoản mục", ExceptionType.GeneralUserError);
            }

            #region Kiem tra phieu xuat kho
            // The slip's ID comes from the first dependent voucher row, so at least one such row
            // must exist or the indexer throws.
            if (CheckExistedSoChungTuKhongKemSoMayInDB(txtSoPhieu.Text, (Guid)_ChungTu.DanhSachChungTuPhuThuoc.DataTable.Rows[0]["ChungTuID"]))
            {
                if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoTungSoMay ||
                    Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoTungSoMay)
                {
                    FrmEditRelativeChungTu_ResolveConflictSoChungTu(txtSoPhieu.Text, false, false);
                }
            }
            if (txtSoPhieu.Text == "")
            {
                throw new CustomException("Phải điền số của tất cả các phiếu xuất kho", ExceptionType.GeneralUserError);
            }
            // Unlike the invoice checks, the slip date, store and store account are checked for
            // presence only.
            if (dateNgayPhieu.EditValue == null)
            {
                throw new CustomException("Phải nhập ngày tất cả các phiếu xuất kho", ExceptionType.GeneralUserError);
            }
            if (cmbKho.EditValue == null)
            {
                // Focus moves to the offending box before throwing so the user lands on it.
                cmbKho.Focus();
                throw new CustomException("Phải chọn kho xuất tất cả các phiếu xuất kho",
                    ExceptionType.GeneralUserError);
            }
            if ((cmbTaiKhoanKho.EditValue is System.Guid) == false)
            {
                cmbTaiKhoanKho.Focus();
                throw new CustomException("Phải chọn tài khoản xuất kho",
                    ExceptionType.GeneralUserError);
            }
            

            // Delegates the blank-line check for the item grid to the grid control.
            if (!customGridKhoanMuc.CheckDetailKhoanMuc())
            {
                throw new CustomException("Không được để dòng trắng trong Phiếu chi tiết",
                    ExceptionType.GeneralUserError);
            }
            #endregion
            return true;
        }

        /// <summary>
        /// Rejects the invoice when stock is short, but only when configuration forbids issuing
        /// into negative stock; otherwise it returns true without touching the database.
        /// </summary>
        protected override bool CheckXuatHangAm()
        {
            if (Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
            {
                System.Data.SqlClient.SqlConnection Db = new SqlConnection(LocalSettings.ConnectString);
                try
                {
                    // The connection is closed in finally whether the check passes or throws.
                    Db.Open();
                    System.Data.SqlClient.SqlCommand Condb = Db.CreateCommand();
                    // The store must be chosen before stock can be computed for it.
                    if (cmbKho.EditValue is System.Guid == false || (Guid) cmbKho.EditValue == System.Guid.Empty)
                        throw new CustomException("Chưa chọn kho xuất", ExceptionType.GeneralUserError);
                    foreach (DataRow dr in _GridDataSouce.Rows)
                    {
                        // Rows whose item column is not a Guid are skipped.
                        if (dr["VatTuHangHoa1ID"] is System.Guid)
                        {
                            // Stock is computed for the selected store up to one second before the
                            // invoice date, so stock moved at the same moment is not counted.
                            decimal ton = Lists.TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(Condb, this.dateNgay.DateTime.AddSeconds(-1), (Guid) cmbKho.EditValue, (Guid) dr["VatTuHangHoa1ID"]).SoLuong;
                            // Value1 is the quantity issued; with 5 in stock and 6 requested the
                            // error reports 5 using format "0.#".
                            if (ton < (decimal) dr["Value1"])
                                throw new CustomException(
                                    string.Format(
                                        "Không đủ thuốc {0} để xuất. Số lượng tồn của kho này là: {1}.",
                                        Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid) dr["VatTuHangHoa1ID"]).Ten,
                                        ton.ToString("0.#")), ExceptionType.GeneralUserError);
                        }
                    }

                }
                catch (SqlException sqlEx)
                {
                    // Database errors are converted to a user-facing message.
                    throw new CustomException(CustomException.GetSqlExceptionMessage(sqlEx));
                }
                catch (Exception ex)
                {
                    // Other exceptions are rethrown as a plain Exception carrying only the
                    // message.
                    if (ex is CustomException) throw ex;
                    else throw new Exception(ex.Message);
                }
                finally
                {
                    Db.Close();
                }
            }

            return true;
        }

        /// <summary>
        /// Copies the form's values into _ChungTu and, when the grid has rows, into the issue slip
        /// _PhieuXuatKho, then aligns the slip lines' order with the grid. Base properties are set
        /// first so the fields below override them.
        /// </summary>
        protected override void SetChungTuProperties()
        {
            // Runs before the form-specific assignments below.
            base.SetChungTuProperties();
            System.Data.SqlClient.SqlConnection Db = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                //Co cung Sua cung ghi.
                if (cmbKho.EditValue is System.Guid && LocalSettings.HeThong.KhoID == System.Guid.Empty)
                    LocalSettings.HeThong.KhoID = (System.Guid) cmbKho.EditValue;
                // Each default in LocalSettings.HeThong is written only while still empty, so the
                // first saved choice becomes the stored default and later saves leave it alone.
                if (cmbThueSuat.EditValue is System.Guid &&
                    LocalSettings.HeThong.ThueSuatID == System.Guid.Empty)
                    LocalSettings.HeThong.ThueSuatID = (System.Guid)cmbThueSuat.EditValue;
                if (cmbPhuongThucThanhToan.EditValue is System.Guid &&
                    LocalSettings.HeThong.PhuongThucThanhToanBanHangID == System.Guid.Empty)
                    LocalSettings.HeThong.PhuongThucThanhToanBanHangID = (System.Guid)cmbPhuongThucThanhToan.EditValue;
                // Defaults are written to the settings file on every save, changed or not.
                LocalSettings.HeThong.Save2File();
                Db.Open();
                System.Data.SqlClient.SqlCommand Condb = Db.CreateCommand();
                // Posting is turned on only while creating or modifying.
                if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying) _ChungTu.DinhKhoan = true;
                
//kiem coi co cai so nao vo tinh ko, neu ko phai the thoi
                if (CommonLib.StartWithSoMay(txtSo.Text)) _ChungTu.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(txtSo.Text);
                else _ChungTu.SoKhongKemSoMay = txtSo.Text;

                // The full number keeps any machine prefix; SoKhongKemSoMay above holds it without
                // the prefix when one is present.
                _ChungTu.So = txtSo.Text;
                _ChungTu.Text1 = txtSoChungTuGo.Text;
                _ChungTu.Ngay = new NullableDate(dateNgay.DateTime);
                _ChungTu.SoChungTuGoc = txtSoChungTuGo.Text;
                _ChungTu.DienGiai = txtLyDo.Text;
                // These casts throw if the combo does not hold a Guid; CheckFullInfo rejects empty
                // values for most of them.
                _ChungTu.TaiKhoan1ID = (System.Guid)cmbTaiKhoanNo.EditValue;
                _ChungTu.TaiKhoan2ID = (System.Guid)cmbTaiKhoanVat.EditValue;
                // The discount and revenue accounts come from the default account configuration by
                // property name, not from the form.
                _ChungTu.TaiKhoan3ID = (System.Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("ChietKhauThuongMai");
                _ChungTu.TaiKhoan4ID = (System.Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("DoanhThuBanHangVaCungCapDichVu");
                _ChungTu.ThueSuat1ID = (System.Guid)cmbThueSuat.EditValue;
                _ChungTu.TienTeID = (System.Guid)cmbTienTe.EditValue;
                _ChungTu.TyGiaThucTe = (decimal)txtTyGia.EditValue;
                // The amounts stored are the ones FillTongCong last wrote to the totals boxes.
                _ChungTu.Value1 = (decimal)txtTienHangNT.EditValue;
                _ChungTu.Value8 = (decimal)txtTienChietKhauNT.EditValue;
                _ChungTu.Value5 = (decimal)txtTienVatNT.EditValue;
                _ChungTu.Value11 = (decimal)txtTongSoLuong.EditValue;

                _ChungTu.Value13 = (decimal)txtTienTheoGiaBiaNT.EditValue;
                _ChungTu.SoTienNT = (decimal)txtSoTienNT.EditValue;
                _ChungTu.PhuongThucThanhToanMuaBanHangID = (Guid)cmbPhuongThucThanhToan.EditValue;
                
                _ChungTu.Clinic_DichVuID = (Guid) cmbDichVu.EditValue;
                _ChungTu.Clinic_BenhNhanNopTienID = (Guid) cmbBenhNhan.EditValue;
                _ChungTu.Clinic_PhieuCanLamSangID = (Guid) cmbSoPhieuKetQuaDichVu.EditValue;

                // Lines are cleared here and not refilled in this method.
                _ChungTu.DanhSachKhoanMuc.Clear();
                // Text2 is rebuilt from scratch each save and ends up holding the slip number
                // followed by a space.
                _ChungTu.Text2 = "";
                // The slip is only filled when the grid has rows.
                if (_GridDataSouce.Rows.Count != 0)
                {
                    _PhieuXuatKho.LoaiChungTuID =
                        ((Lists.DoiTuong) Lists.DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho")).ID;
                    _PhieuXuatKho.DinhKhoan = false;
                    _PhieuXuatKho.So = txtSoPhieu.Text;
                    //kiem coi co cai so nao vo tinh ko, neu ko phai the thoi
                    if (CommonLib.StartWithSoMay(txtSoPhieu.Text)) _PhieuXuatKho.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(txtSoPhieu.Text);
                    else _PhieuXuatKho.SoKhongKemSoMay = txtSoPhieu.Text;
                    _PhieuXuatKho.Ngay = new NullableDate(dateNgayPhieu.DateTime);
                    // The slip records the invoice number as its source document number, linking
                    // the two.
                    _PhieuXuatKho.SoChungTuGoc = txtSo.Text;
                    _PhieuXuatKho.DienGiai = txtLyDo.Text;
                    _PhieuXuatKho.TienTeID = (System.Guid)cmbTienTe.EditValue;
                    _PhieuXuatKho.TyGiaThucTe = (decimal)txtTyGia.EditValue;
                    // The slip's converted amount is its foreign amount times the exchange rate.
                    _PhieuXuatKho.DataRow["SoTienNT"] = (decimal)txtSoTienNTPhieu.EditValue;
                    _PhieuXuatKho.DataRow["SoTienQD"] = (decimal)txtSoTienNTPhieu.EditValue * (decimal)txtTyGia.EditValue;
                    _PhieuXuatKho.Kho1ID = (System.Guid)cmbKho.EditValue;
                    _PhieuXuatKho.TaiKhoan1ID = (System.Guid)cmbTaiKhoanGiaVon.EditValue;
                    _PhieuXuatKho.TaiKhoan2ID = (System.Guid)cmbTaiKhoanKho.EditValue;
                    // The issue type is the record whose IsBuildInRecord property is true.
                    _PhieuXuatKho.DangXuatID = ((DoiTuong)DanhMucDangXuat.Instance.GetByProperty("IsBuildInRecord", true)).ID;
                    _PhieuXuatKho.Value13 =(decimal)txtTienTheoGiaBiaNT.EditValue;
                    // The slip uses the same tax rate as the invoice.
                    _PhieuXuatKho.ThueSuat1ID = _ChungTu.ThueSuat1ID;
                    
                    _PhieuXuatKho.Clinic_DichVuID = (Guid)cmbDichVu.EditValue;
                    _PhieuXuatKho.Clinic_BenhNhanNopTienID = (Guid)cmbBenhNhan.EditValue;

                    _ChungTu.Text2 += txtSoPhieu.Text + " ";
                }

                #region PhanBoThuTuVatTuHangHoa

                try
                {
                    // DataRowCount and GetDataRow walk the rows as the grid view shows them, so
                    // the order follows the on-screen order.
                    for (int i = 0; i < customGridKhoanMuc.gridViewKhoanMuc.DataRowCount; i++)
                    {
                        System.Data.DataRow drDongHoaDon = customGridKhoanMuc.gridViewKhoanMuc.GetDataRow(i);
                        foreach (KhoanMucChungTu khoanMucChungTu in _PhieuXuatKho.DanhSachKhoanMuc)
                        {
                            // Each slip line takes the index of the grid row with the same item.
                            // If one item appears on grid rows 0 and 2, its slip lines end at 2,
                            // since later rows overwrite earlier ones.
                            if (khoanMucChungTu.VatTuHangHoa1ID == (System.Guid)drDongHoaDon["VatTuHangHoa1ID"] && khoanMucChungTu.ThuTuKhoanMucTrongChungTu != i)
                            {
                                khoanMucChungTu.ThuTuKhoanMucTrongChungTu = i;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A CustomException passes through unchanged; any other error is rethrown as a
                    // plain Exception with only its message.
                    if (ex is CustomException) throw ex;
                    else throw new System.Exception(ex.Message);
                }

                #endregion
            }
            catch (SqlException sqlEx)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlEx));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
            finally
            {
                // Closes the connection opened for this save on every exit path.
                Db.Close();
            }
        }

        public bool CheckNeedInfoForNhoGia()
        {
            return true;
        }

        /// <summary>
        /// Exports the grid lines to the "MauNhapHoaDon" table, one row of item code, quantity,
        /// Value6 and Value8 each, and saves it to Excel.
        /// </summary>
        protected override void ExportExcel()
        {
            DataSet ds = new DataSet();
            ExportToExcel.PreparingTableForExportExcel(ref ds);
            DataTable tblHoaDonMua = ds.Tables["MauNhapHoaDon"];
            string maHangHoa = "", maNhomHang = "",  tenHangHoa = "";
            decimal softlg = 0;
            decimal gianhapfobviet = 0;
            decimal giabannt = 0;
            decimal tileCkmh = 0;
            foreach (DataRow dr in _GridDataSouce.Rows)
            {
                Lists.VatTuHangHoa d = Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)dr["VatTuHangHoa1ID"]);
                // Rows whose item is not found in the catalogue are left out of the export.
                if (d != null)
                {
                    maHangHoa = d.Ma;
                    maNhomHang = Lists.DanhMucNhomVatTuHangHoa.Instance.GetByID(((Lists.DoiTuong)Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)dr["VatTuHangHoa1ID"]).NhomVatTuHangHoa).ID).Ma;
                    tenHangHoa = Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)dr["VatTuHangHoa1ID"]).Ten;
                    giabannt = (decimal)dr["Value12"];
                    //Xuất hóa đơn
                    softlg = (decimal)dr["Value1"];
                    gianhapfobviet = (decimal)dr["Value6"];
                    tileCkmh = (decimal)dr["Value8"];

                    try
                    {
                        // The values must match the column order of the prepared table.
                        tblHoaDonMua.Rows.Add(new object[]{
                                            maHangHoa,
                                            softlg,
                                            gianhapfobviet,
                                            tileCkmh
                                            });
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
            }

            // The file name joins the invoice number, company name and patient text with hyphens.
            var exportFileName = string.Format("{0}-{1}-{2}", txtSo.Text, Config.TenDoanhNghiep, cmbBenhNhan.Text);
            try
            {
                BasicForms.FrmProgressBar.StartShowProgress();
                ExportToExcel.ExportDataToExcel(tblHoaDonMua, exportFileName);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                BasicForms.FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Exports every grid line with code, name, unit, quantity, Value12, Value8, Value6 and
        /// Value7, adds a total row, and writes it to Excel under three header lines.
        /// </summary>
        protected override void ExportExcelFullInfo()
        {
            DataSet ds = new DataSet();
            ExportToExcel.PreparingTableForExportExcel(ref ds);
            DataTable tblHangHoa = ds.Tables["KhoanMucChungTu"];
            string maVatTu = "", tenHangHoa = "", donViTinh = "";
            decimal giaBan = 0, giaBanBuon = 0;
            decimal soLuongXuat = 0, donGiaXuat = 0, tyLeCKMH = 0;
            foreach (DataRow dr in _GridDataSouce.Rows)
            {
                try
                {
                    // A missing item makes d null and the next line throws; the catch rethrows
                    // with only the message.
                    Lists.VatTuHangHoa d = Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)dr["VatTuHangHoa1ID"]);
                    maVatTu = d.Ma;
                    tenHangHoa = Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)dr["VatTuHangHoa1ID"]).Ten;
                    donViTinh = d.DonViTinh;
                    soLuongXuat = (decimal)dr["Value1"];
                    giaBan = (decimal)dr["Value12"];
                    tyLeCKMH = (decimal)dr["Value8"];
                    donGiaXuat = (decimal)dr["Value6"];
                    giaBanBuon = (decimal)dr["Value7"];
                    tblHangHoa.Rows.Add(new object[]{
                                            maVatTu,
                                            tenHangHoa,
                                            donViTinh,
                                            soLuongXuat,
                                            giaBan,
                                            tyLeCKMH,
                                            donGiaXuat,
                                            giaBanBuon});
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }

            }
            // The total row puts "Tổng:" in the name column and the invoice amount SoTienNT in the
            // last column.
            tblHangHoa.Rows.Add(new object[]{
                null,
                "Tổng:",
                null,
                null,
                null,
                null,
                null,
                _ChungTu.SoTienNT});
            // The partner shown in the header comes from the voucher's DoiTuongNghiepVu1ID, not
            // from the patient combo.
            DoiTuongNghiepVu benhNhan = Lists.DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)_ChungTu.DoiTuongNghiepVu1ID);
            // Header lines are the voucher type name in upper case, the number with the date
            // formatted by ToVnFormat, and the partner name.
            string[] headInfo = new string[]{
                Lists.DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten.ToUpper(),
                string.Format("Số: {0} - Ngày: {1}", _ChungTu.So, _ChungTu.Ngay.ToVnFormat()),
                string.Format("Đối tác: {0}", benhNhan.Ten)
            };

            var exportFileName = string.Format("{0}-{1}-{2}", txtSo.Text, Config.TenDoanhNghiep, cmbBenhNhan.Text);
            try
            {
                BasicForms.FrmProgressBar.StartShowProgress();
                ExportToExcel.ExportDataToExcel(headInfo, tblHangHoa, exportFileName);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                BasicForms.FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Sets the debit account to the selected payment method's default payment account.
        /// </summary>
        private void cmbPhuongThucThanhToan_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // An empty or non-Guid payment method leaves the debit account unchanged.
                if (cmbPhuongThucThanhToan.EditValue is System.Guid &&
                    (Guid) cmbPhuongThucThanhToan.EditValue != Guid.Empty)
                {
                    cmbTaiKhoanNo.EditValue =
                        ((DoiTuong)DanhMucPhuongThucThanhToanBanHang.Instance.GetByID((Guid) cmbPhuongThucThanhToan.EditValue)
                            .TaiKhoanThanhToanMacDinh).ID;
                }
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
    }
}
