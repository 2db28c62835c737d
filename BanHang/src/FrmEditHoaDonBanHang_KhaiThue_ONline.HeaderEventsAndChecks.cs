/*
 * Handles the header events of a sales invoice form that also carries a stock-issue voucher, and
 * totals and checks it before saving. Picking a customer fills the contact boxes, the payment-day
 * count and the net balance, and may store per-customer item prices. Date, tax-rate and
 * tax-before-discount changes recompute the old balance or each line's tax column. FillTongCong
 * sums grid columns into the total boxes and then calls TinhToanSoNoMoi. CheckFullInfo and
 * CheckXuatHangAm stop a save by throwing CustomException, and they share _ChungTu,
 * _GridDataSouce, _PhieuXuatKho and _EditState with the handlers.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BasicForms;
using CustomControls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using GeneralLibs;
using Lists;
using Vouchers;
using System.Data.SqlClient;
using ListForms;
using System.Collections;
namespace BanHang
{
    public partial class FrmEditHoaDonBanHang_KhaiThue_ONline : FrmEditChungTu
    {
        private void cmbDoiTuong_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                Guid oldID = _ChungTu.DoiTuongNghiepVu1ID;
                // A non-Guid or empty selection leaves every box and the voucher's customer
                // unchanged.
                if (!(cmbDoiTuong.EditValue is Guid) || ((Guid)cmbDoiTuong.EditValue) == Guid.Empty) return;
                DoiTuongNghiepVu doituong = DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)cmbDoiTuong.EditValue);
                txtMST.Text = doituong.MaSoThue;
                // A customer with a tax code goes into the company box, and one without goes into
                // the buyer-name box, so only one of the two is filled.
                if (CommonLib.ConvertToString(doituong.MaSoThue).Trim() != "")
                {
                    txtCty.Text = doituong.Ten;
                    txtHoTenBN.Text = "";
                }
                else
                {
                    txtCty.Text = "";
                    txtHoTenBN.Text = doituong.Ten;
                }
                _ChungTu.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;
                int ngaythanhtoan = 0;
                // Days until the customer's fixed payment day. With day 5 and NgayThanhToanFix 20
                // the result is 15. On or after that day it rolls to next month: day 25 of a
                // 31-day month gives day 20 next month, which is 26 days. A fix of 0 or less
                // leaves 0.
                if (doituong.NgayThanhToanFix > 0)
                    if (dateNgay.DateTime.Day < doituong.NgayThanhToanFix) ngaythanhtoan = doituong.NgayThanhToanFix - dateNgay.DateTime.Day;
                    else
                    {
                        DateTime htNext = new DateTime(dateNgay.DateTime.Year, dateNgay.DateTime.Month, 1).AddMonths(1);
                        // The payment day is clamped to the next month's length, so a fix of 31
                        // before a 30-day month lands on day 30.
                        htNext = htNext.AddDays(Math.Min(doituong.NgayThanhToanFix, DateTime.DaysInMonth(htNext.Year, htNext.Month)) - 1);
                        ngaythanhtoan = (htNext - dateNgay.DateTime.Date).Days;
                    }
                this.nmrSoNgayThanhToan.Text = ngaythanhtoan.ToString();
                // Balances for this customer at the invoice date, on the accounts with codes 131
                // and 331.
                SoDuTheoDoiTuong duNoPhaiThu = SoDuTheoDoiTuong.CalculateFromDB(dateNgay.DateTime, DanhMucTaiKhoan.Instance.GetBySoHieu("131").ID, doituong.ID);
                SoDuTheoDoiTuong duCoPhaiTra = SoDuTheoDoiTuong.CalculateFromDB(dateNgay.DateTime, DanhMucTaiKhoan.Instance.GetBySoHieu("331").ID, doituong.ID);
                decimal giatri = duNoPhaiThu.DuNo - duNoPhaiThu.DuCo;
                decimal uploadct = duCoPhaiTra.DuCo - duCoPhaiTra.DuNo;
                // Net balance is the debit side of 131 less the credit side of 331. For example,
                // DuNo 500 and DuCo 200 on 131 give 300, and DuCo 100 on 331 gives 100, so 200 is
                // shown. The txtCongNo handler copies this into txtSoNoCu.
                txtCongNo.EditValue = giatri - uploadct;
                // Prices are re-stored only when the voucher type has NhoGiaMuaBanNhapXuat set,
                // the form is being created or modified, and the customer is being switched from
                // an earlier one.
                if (DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat && (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying) && oldID != Guid.Empty)
                {
                    Hashtable ht = new Hashtable();
                    foreach (KhoanMucChungTu khoanmuc in _PhieuXuatKho.DanhSachKhoanMuc)
                    {
                        // Lines not edited since loading are skipped, so only new or changed lines
                        // move their remembered price.
                        if (khoanmuc.DataRow.RowState == DataRowState.Unchanged) continue;
                        // The hashtable holds at most one entry, keyed by the old customer with
                        // the item of the first changed line.
                        if (!ht.ContainsKey(oldID)) ht.Add(oldID, khoanmuc.VatTuHangHoa1ID);
                        // Each changed line's Value8 is saved as the remembered price for the new
                        // customer and that line's item.
                        Lists.DanhMucNhoGiaMuaBanNhapXuat.Instance.SaveSingleRow((Guid)cmbDoiTuong.EditValue, khoanmuc.VatTuHangHoa1ID, false, khoanmuc.Value8);
                    }
                    Lists.DanhMucNhoGiaMuaBanNhapXuat.Instance.DeleteFromDB(ht, false);
                }
                // The promotion tick is run at once with null arguments rather than waiting for
                // the timer.
                timerKhuyenMai_Tick(null, null);
                // The name and tax-code boxes are filled again after the tick, so these are the
                // values left on screen.
                if (CommonLib.ConvertToString(doituong.MaSoThue).Trim() != "")
                {
                    txtCty.Text = doituong.Ten;
                    txtHoTenBN.Text = "";
                }
                else
                {
                    txtCty.Text = "";
                    txtHoTenBN.Text = doituong.Ten;
                }
                txtMST.Text = doituong.MaSoThue;
                txtDiaChi.Text = doituong.DiaChi;
                // Mobile and landline are joined with " - " even when one of them is empty.
                txtSDTBN.Text = doituong.DienThoaiDiDong + " - " + doituong.DienThoaiCoDinh;
                txtEmail.Text = doituong.Email;
                txtSTK.Text = doituong.SoTaiKhoan;
                txtNganHang.Text = doituong.QuanHuyen;
                txtCCCD.Text = doituong.SoCMND;
            }
            catch (Exception ex)//cmbDoiTuong_EditValueChanged
            {
                // Errors here are only logged; no message is shown.
                FrmExceptionNotifier.Log(ex);
            }

        }
        /// <summary>
        /// Opens the partner editor for a new record and, on OK, selects the created partner in the
        /// customer combo.
        /// </summary>
        private void cmbDoiTuong_RequestAddNewItem(CustomControls.MultiSearchDropDown sender, EventArgs e)
        {
            try
            {
                FrmEditDoiTac frmdoituong = new FrmEditDoiTac(null);
                if (frmdoituong.ShowDialog() == DialogResult.OK)
                {
                    DoiTuongNghiepVu doituong = (DoiTuongNghiepVu)frmdoituong.DoiTuong;
                    cmbDoiTuong.EditValue = doituong.ID;

                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        private void txtCongNo_EditValueChanged(object sender, EventArgs e)
        {
            // The old-debt box mirrors the net balance computed when a customer is picked.
            txtSoNoCu.EditValue = txtCongNo.EditValue;
        }
        private void cmbThueSuat_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Saved or undefined states return before any work, so loading a voucher does not
                // rewrite the lines.
                if (_EditState == EditState.Saved || _EditState == EditState.Undefined) return;
                if (!(cmbThueSuat.EditValue is Guid) || (Guid)cmbThueSuat.EditValue == Guid.Empty) return;
                FrmProgressBar.StartShowProgress("Đang tính lại thuế suất cho từng hàng hóa");
                // Each row's Value8 is read and written back as a decimal. The write raises the
                // DataTable's column-change events for every row, and totals are then recomputed.
                foreach (DataRow row in _GridDataSouce.Rows)
                {
                    decimal giamgia = CommonLib.ConvertToDecimal(row["Value8"].ToString());
                    row["Value8"] = giamgia;
                }
                FillTongCong();
            }
            catch (Exception ex)// from cmbThueSuat_EditValueChanged (FrmEditHoaDonBanHang)
            {
                FrmExceptionNotifier.Log(ex);
            }
            finally
            {
                // This also runs after the early returns above, which happen before the progress
                // bar is started.
                FrmProgressBar.FinishShowProgress();
            }
        }
        private void cmbTienTe_EditValueChanged(object sender, EventArgs e)
        {
            try
            {

            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.Log(ex);
            }
        }
        private void txtTyGia_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Whatever is typed, the voucher's actual exchange rate is set to 1.
                _ChungTu.TyGiaThucTe = 1;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        private void dateNgay_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // ngay phieu = ngay mua hang
                dateNgayPhieu.DateTime = dateNgay.DateTime;
                if (!(cmbDoiTuong.EditValue is Guid) || (Guid)cmbDoiTuong.EditValue == Guid.Empty) return;
                Guid iddoituong = (Guid)cmbDoiTuong.EditValue;

                // Balances are taken one minute before the invoice time, so the figure is the
                // balance carried in before this invoice.
                SoDuTheoDoiTuong currentduNoPhaiThu = SoDuTheoDoiTuong.CalculateFromDB(dateNgay.DateTime.AddMinutes(-1),
                                                                              DanhMucTaiKhoan.Instance.GetBySoHieu("131").ID, iddoituong);

                SoDuTheoDoiTuong currentduCoPhaiTra = SoDuTheoDoiTuong.CalculateFromDB(dateNgay.DateTime.AddMinutes(-1),
                                                                                DanhMucTaiKhoan.Instance.GetBySoHieu("331").ID, iddoituong);

                decimal cgCu1 = currentduNoPhaiThu.DuNo - currentduNoPhaiThu.DuCo;
                decimal cgCu2 = currentduCoPhaiTra.DuCo - currentduCoPhaiTra.DuNo;
                // Same netting as in the customer handler: a 131 balance of 300 less a 331 balance
                // of 100 gives an old debt of 200.
                decimal cgity = cgCu1 - cgCu2;

                SoDuTheoDoiTuong duNoPhaiThu = SoDuTheoDoiTuong.CalculateFromDB(dateNgay.DateTime.AddMinutes(1),
                                                                           DanhMucTaiKhoan.Instance.GetBySoHieu("131").ID,
                                                                           iddoituong);

                SoDuTheoDoiTuong duCoPhaiTra = SoDuTheoDoiTuong.CalculateFromDB(dateNgay.DateTime.AddMinutes(1),
                                                                               DanhMucTaiKhoan.Instance.GetBySoHieu("331").ID, iddoituong);

                decimal giatri = duNoPhaiThu.DuNo - duNoPhaiThu.DuCo;
                decimal uploadct = duCoPhaiTra.DuCo - duCoPhaiTra.DuNo;
                // Only the before-invoice figure is shown in the old-debt box.
                txtSoNoCu.EditValue = cgity;
            }
            catch (Exception ex)// from dateNgay_EditValueChanged (phiếu bán hàng)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// Rewrites each line's tax in Value11 from Value4, with or without first taking off the
        /// discount in Value9, at the selected rate.
        /// </summary>
        private void chkTinhThueTruocChietKhau_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbThueSuat.EditValue is Guid && (Guid)cmbThueSuat.EditValue != Guid.Empty)
                {
                    decimal thuesuat = DanhMucThueSuat.Instance.GetByID((Guid)cmbThueSuat.EditValue).MucThueSuat;
                    if (chkTinhThueTruocChietKhau.Checked)
                    {
                        foreach (DataRow row in _GridDataSouce.Rows)
                        {

                            // Deleted rows are skipped because reading their values throws.
                            if (row.RowState == DataRowState.Deleted) continue;
                            // With the box checked, tax is taken on the full amount. Value4
                            // 1,000,000 at MucThueSuat 0.1 gives 100,000.
                            if (row["Value4"] is decimal)
                                row["Value11"] = ((decimal)row["Value4"])*thuesuat;

                        }
                    }
                    else
                    {
                        foreach (DataRow row in _GridDataSouce.Rows)
                        {

                            if (row.RowState == DataRowState.Deleted) continue;
                            // With the box cleared, the discount comes off first: (1,000,000 −
                            // 100,000) × 0.1 gives 90,000. Rows where either value is not a
                            // decimal keep their old tax.
                            if (row["Value4"] is decimal && row["Value9"] is decimal)
                                row["Value11"] = ((decimal)row["Value4"] - (decimal)row["Value9"]) * thuesuat;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        protected override void FillTongCong()
        {
            try
            {
                decimal tongTienVAT = 0, soTienVon = 0, tienBanLe = 0;
                decimal SoTienVon = 0;
                decimal tongTienNguyenTe = 0;
                _TongTienBanLe = 0;
                _TongTienThanhToan = 0;
                _TongTienVon = 0;
                // With an empty grid every total stays 0.
                if (_GridDataSouce.Rows.Count > 0)
                {
                    tongTienNguyenTe = CommonLib.ConvertToDecimal(_GridDataSouce.Compute("SUM(Value5)", "Value5 IS NOT NULL"));
                    tienBanLe = CommonLib.ConvertToDecimal(_GridDataSouce.Compute("SUM(Value13)", "Value13 IS NOT NULL"));
                    SoTienVon = CommonLib.ConvertToDecimal(_GridDataSouce.Compute("SUM(Value1)", "Value1 IS NOT NULL"));
                    tongTienVAT = tongTienNguyenTe - CommonLib.ConvertToDecimal(_GridDataSouce.Compute("SUM(Value7)", "Value7 IS NOT NULL"));
                }
                txtTienHangNT.EditValue = tongTienNguyenTe - tongTienVAT;
                // Discount is the list-price total in Value13 less the gross total. For example,
                // 1,200 − 1,100 gives 100.
                txtTienChietKhauNT.EditValue = tienBanLe - tongTienNguyenTe;
                txtTienVatNT.EditValue = tongTienVAT;
                txtSoTienNT.EditValue = tongTienNguyenTe;
                // The quantity field shows the sum of quantities over the lines left in the grid.
                txtTongSoLuong.EditValue = SoTienVon;
                txtTienTheoGiaBiaNT.EditValue = tienBanLe;
                // The new debt is recalculated only after every total box is set.
                TinhToanSoNoMoi();
            }
            catch (Exception ex)// FillTongCong
            {
                // A failure in the first block is reported, and the stock-voucher total below is
                // still computed.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            //tính tổng tiền bán theo phiếu xuất kho
            try
            {
                txtSoTienNTPhieu.EditValue = 0;
                // The stock voucher's line table decides whether to sum, but the sum of Value3 is
                // taken from the grid.
                if (_PhieuXuatKho.DanhSachKhoanMuc.DataTable.Rows.Count > 0)
                {
                    decimal tongTienNguyenTe = CommonLib.ConvertToDecimal(_GridDataSouce.Compute("SUM(Value3)", "Value3 IS NOT NULL"));
                    txtSoTienNTPhieu.EditValue = tongTienNguyenTe; 
                }
            }
            catch (Exception ex)//FillTongCong
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        protected override bool CheckFullInfo()
        {
            // A duplicate invoice number is resolved before the other checks, and only under the
            // two numbering modes that include a machine number.
            if (base.CheckExistedSoChungTuKhongKemSoMayInDB(txtSo.Text, _ChungTu.ChungTuID) && (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoTungSoMay || Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay))
                FrmEditRelativeChungTu_ResolveConflictSoChungTu(txtSo.Text, true, false);

            if (txtSo.Text == "")
            {
                throw new CustomException("Hãy nhập số của hóa đơn");
            }
            if (dateNgay.Text == "")
            {
                throw new CustomException("Hãy nhập ngày của hóa đơn");
            }
            // A non-null value that is not a Guid fails the cast here instead of raising the
            // message.
            if (cmbDoiTuong.EditValue == null || (Guid)cmbDoiTuong.EditValue == Guid.Empty)
            {
                throw new CustomException("Hãy chọn đối tượng", ExceptionType.InvalidInputInfo);
            }
            if (cmbTaiKhoanNo.EditValue == null || (Guid)cmbTaiKhoanNo.EditValue == Guid.Empty)
            {
                throw new CustomException("Hãy chọn tài khoản nợ", ExceptionType.InvalidInputInfo);
            }
            if(CommonLib.ConvertToGuid(cmbTaiKhoanNo.EditValue) == Guid.Empty)
            {
                throw new CustomException("Hãy chọn phương thức thanh toán", ExceptionType.InvalidInputInfo);
            }
            if (CommonLib.ConvertToGuid(cmbKyHieuHoaDonInvoice.EditValue) != Guid.Empty || cmbKyHieuHoaDonInvoice.Text.Trim() == "")
            {
                cmbKyHieuHoaDonInvoice.Focus();
                throw new CustomException("Hãy chọn kỹ hiệu hóa đơn", ExceptionType.InvalidInputInfo);
            }
            if (txtSoTienNT.Text == "0")
            {
                throw new CustomException("Hóa đơn phải có giá trị lớn hơn 0, hãy chọn ít nhất một khoản mục", ExceptionType.InvalidInputInfo);
            }
            // The stock voucher's ID is read from the first dependent-voucher row, so at least one
            // such row must exist before this check.
            if (base.CheckExistedSoChungTuKhongKemSoMayInDB(txtSoPhieu.Text, (Guid)_ChungTu.DanhSachChungTuPhuThuoc.DataTable.Rows[0]["ChungTuID"]) && (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoTungSoMay || Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay))
                FrmEditRelativeChungTu_ResolveConflictSoChungTu(txtSoPhieu.Text, false, false);

            if (txtSoPhieu.Text == "")
            {
                throw new CustomException("Phải điền số của tất cả các phiếu xuất kho", ExceptionType.InvalidInputInfo);
            }
            if (dateNgayPhieu.EditValue == null)
            {
                throw new CustomException("Phải nhập ngày tất cả các phiếu xuất kho", ExceptionType.InvalidInputInfo);
            }
            if (cmbKho.EditValue == null)
            {
                cmbKho.Focus();
                throw new CustomException("Phải chọn kho xuất tất cả các phiếu xuất kho", ExceptionType.InvalidInputInfo);
            }
            if (!(cmbTaiKhoanKho.EditValue is Guid))
            {
                cmbTaiKhoanKho.Focus();
                throw new CustomException("Phải chọn tài khoản xuất kho", ExceptionType.InvalidInputInfo);
            }
            // The grid must have no blank detail lines, and this check runs last, after all header
            // fields have passed.
            if (!customGridKhoanMuc.CheckDetailKhoanMuc())
            {
                throw new CustomException("Không được để dòng trắng trong Phiếu chi tiết", ExceptionType.InvalidInputInfo);
            }
            return true;
        }
        protected override bool CheckXuatHangAm()
        {
            // The stock check is done only when configuration forbids issuing into negative stock;
            // otherwise it passes at once.
            if (Config.DuocPhepXuatHangAm != DuocPhepXuatHangAmHayKhong.KhongDuocPhep) return true;

            // The connection is closed in the finally block on every path, including a thrown
            // check.
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                SqlCommand comm = conn.CreateCommand();
                // The warehouse check sits inside the try, so its CustomException is passed up
                // unchanged by the handler below.
                if (!(cmbKho.EditValue is Guid) || ((Guid)cmbKho.EditValue) == Guid.Empty)
                    throw new CustomException("Chưa chọn kho xuất", ExceptionType.InvalidInputInfo);
                foreach (DataRow khoanmuc in _GridDataSouce.Rows)
                {
                    // Lines without an item ID are not checked.
                    if (khoanmuc["VatTuHangHoa1ID"] is Guid)
                    {
                        // Stock is taken from the last closing up to one second before the invoice
                        // time, for the chosen warehouse and item, and is compared with the line's
                        // Value1. For example, stock 5 against 8 throws, showing the stock
                        // formatted with "0.#".
                        decimal soLuong = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(comm, dateNgay.DateTime.AddSeconds(-1),(Guid)cmbKho.EditValue, (Guid)khoanmuc["VatTuHangHoa1ID"]).SoLuong;
                        if (soLuong < (decimal)khoanmuc["Value1"])
                            throw new CustomException(string.Format("Không đủ thuốc {0} để xuất. Số lượng tồn của kho này là: {1}."
                                                                        , DanhMucVatTuHangHoa.Instance.GetByID((Guid)khoanmuc["VatTuHangHoa1ID"]).Ten
                                                                        , soLuong.ToString("0.#")), ExceptionType.XuatHangAm);
                    }
                }
            }
            catch (SqlException ex)
            {
                // SQL errors are turned into a CustomException carrying the message built from the
                // SqlException.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                // Check failures pass up as CustomException, and any other error is rethrown as a
                // plain Exception with the same message.
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
            finally
            {
                conn.Close();
            }
            return true;


        }
    }
}
