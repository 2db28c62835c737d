/*
 * Fills and reacts to the header fields of a purchase invoice form, and exports its goods grid to
 * spreadsheets. Copying an existing voucher writes its header values into the controls and clones
 * the line items of its first dependent voucher into _PhieuNhapKho. Combo handlers keep _ChungTu
 * in step with the selected supplier, tax rate and currency. They also tie the credit account and
 * the payment method to each other, and recompute payment days and the supplier balance. The
 * export methods share one pattern: prepare a DataSet template, copy each row of _GridDataSouce
 * into one of its tables, then pass that table and a built file name to ExportToExcel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Lists;
using GeneralLibs;
using CustomSecurity;
using Vouchers;
using BasicForms;
using CustomControls;

namespace MuaHang
{
    public partial class FrmEditHoaDonMuaHang : FrmEditChungTu
    {
        #region Void

        #region Custom

        /// <summary>
        /// Copies header values from _ChungTuGocCopy into the controls, then appends copies of the
        /// first dependent voucher's line items to _PhieuNhapKho. An exception stops the copy where
        /// it occurs and is shown and logged. Controls already assigned before the failure keep
        /// their new values.
        /// </summary>
        private void CopyChungTu()
        {
            try
            {
                //// Đối tượng, đốitượng nv1
                cmbDoiTuong.EditValue = _ChungTuGocCopy.DoiTuongNghiepVu1ID;
                txtTenDoiTuong.EditValue = _ChungTuGocCopy.TenNguoiThucHien;
                // Tiền tệ
                cmbTienTe.EditValue = _ChungTuGocCopy.TienTeID;
                // Tài Khoản có
                cmbTaiKhoanCo.EditValue = _ChungTuGocCopy.TaiKhoan1ID;
                //tài khoản vat
                cmbTaiKhoanVat.EditValue = _ChungTuGocCopy.TaiKhoan2ID;
                // Thuế Suất
                cmbThueSuat.EditValue = _ChungTuGocCopy.ThueSuat1ID;
                // Số, Số chứng từ gốc, Diễn Giải
                txtSo.Text = _ChungTuGocCopy.So;
                txtSoChungTuGo.Text = _ChungTuGocCopy.Text1;
                txtLyDo.Text = _ChungTuGocCopy.DienGiai;
                // Tỷ Giá
                txtTyGia.EditValue = _ChungTuGocCopy.TyGiaThucTe;
                // Giá Trị
                txtSoTienNT.EditValue = _ChungTuGocCopy.SoTienNT;
                // The generic ValueN fields map to the amount boxes by position: Value1 goes to
                // goods, Value5 to VAT, Value13 to the cover-price amount and Value8 to the
                // discount.
                txtTienHangNT.EditValue = _ChungTuGocCopy.Value1;
                txtTienVatNT.EditValue = _ChungTuGocCopy.Value5;
                txtTienTheoGiaBiaNT.EditValue = _ChungTuGocCopy.Value13;
                txtTienChietKhauNT.EditValue = _ChungTuGocCopy.Value8;
                // Tổng Cộng
                txtTongSoLuong.EditValue = _ChungTuGocCopy.Value11;
                // Số Ngày Thanh toán
                nmrSoNgayThanhToan.EditValue = _ChungTuGocCopy.SoNgayThanhToan;
                // lấy chungtu phụ thuộc 
                ChungTu phieunamkho = _ChungTuGocCopy.DanhSachChungTuPhuThuoc[0];
                // LoadKhoanMuc is called on the dependent voucher before its DanhSachKhoanMuc is
                // iterated below.
                phieunamkho.LoadKhoanMuc();
                // Kho 
                cmbKho.EditValue = phieunamkho.Kho1ID;
                // Tài Khoản kho
                cmbTaiKhoanKho.EditValue = phieunamkho.TaiKhoan1ID;
                // Số tiền ngoại tệ
                txtSoTienNTPhieu.EditValue = phieunamkho.SoTienNT;
                // Khoản Mục
                foreach (KhoanMucChungTu copyrow in phieunamkho.DanhSachKhoanMuc)
                {
                    KhoanMucChungTu hd_row = _PhieuNhapKho.DanhSachKhoanMuc.CreateNew();
                    // After all properties are copied, the ID and the parent voucher ID are
                    // overwritten. The copy therefore gets its own sequential key and belongs to
                    // _PhieuNhapKho, not to the source voucher.
                    DanhMucDoiTuong.SaoChepThuocTinh(copyrow, hd_row);
                    hd_row.KhoanMucChungTuID = CustomGuid.NewSequentialId();
                    hd_row.ChungTuID = _PhieuNhapKho.ChungTuID;
                    _PhieuNhapKho.DanhSachKhoanMuc.Add(hd_row);

                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Resolves a voucher number that already exists in the same fiscal year. isChungTuGoc
        /// chooses whether txtSo or txtSoPhieu receives CommonLib.TangSoChungTuTuDong(soChungTu,
        /// 1). With showQuestion the user must confirm, and answering No leaves the field
        /// unchanged. Without it, the number is raised with no prompt.
        /// </summary>
        private void FrmEditRelativeChungTu_ResolveConflictSoChungTu(string soChungTu, bool isChungTuGoc, bool showQuestion)
        {
            try
            {
                if (isChungTuGoc)
                {
                    if (showQuestion)
                    {
                        if (MessageBox.Show(string.Format("Đã có chứng từ số {0} cùng năm tài chính tồn tại trong CSDL.\nBạn có muốn tự động tăng số chứng từ lên 1 đơn vị không?", soChungTu),
                            "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                            txtSo.EditValue = CommonLib.TangSoChungTuTuDong(soChungTu, 1);
                    }
                    else
                    {
                        txtSo.EditValue = CommonLib.TangSoChungTuTuDong(soChungTu, 1);
                    }
                }
                else
                {
                    // Same decision as above, applied to the stock receipt number field
                    // txtSoPhieu.
                    if (showQuestion)
                    {
                        if (MessageBox.Show(string.Format("Đã có chứng từ số {0} cùng năm tài chính tồn tại trong CSDL.\nBạn có muốn tự động tăng số chứng từ lên 1 đơn vị không?", soChungTu),
                            "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                            txtSoPhieu.EditValue = CommonLib.TangSoChungTuTuDong(soChungTu, 1);
                    }
                    else
                    {
                        txtSoPhieu.EditValue = CommonLib.TangSoChungTuTuDong(soChungTu, 1);
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        #endregion

        #region Event
        /// <summary>
        /// When a key is pressed and the supplier combo holds a non-empty Guid, copies the
        /// supplier's name into txtTenDoiTuong and its ID into _ChungTu. Errors here are only
        /// logged and are not shown to the user.
        /// </summary>
        private void cmbDoiTuong_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if ((!(cmbDoiTuong.EditValue is Guid)) || ((Guid)cmbDoiTuong.EditValue) == Guid.Empty) return;
                txtTenDoiTuong.Text = DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)cmbDoiTuong.EditValue).Ten;
                _ChungTu.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.Log(ex);
            }
        }

        /// <summary>
        /// Sets the credit account to the default payment account of the chosen payment method.
        /// cmbTaiKhoanCo_EditValueChanged maps the account back, but only writes the payment method
        /// when it differs, so a matching pair is left as it is.
        /// </summary>
        private void cmbPhuongThucThanhToan_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if ((!(cmbPhuongThucThanhToan.EditValue is Guid)) || ((Guid)cmbPhuongThucThanhToan.EditValue) == Guid.Empty) return;
                cmbTaiKhoanCo.EditValue = ((DoiTuong)((PhuongThucThanhToanMuaHang)DanhMucPhuongThucThanhToanMuaHang.Instance.GetByID((Guid)cmbPhuongThucThanhToan.EditValue)).TaiKhoanThanhToanMacDinh).ID;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.Log(ex);
            }
        }

        /// <summary>
        /// Handles a supplier change. When the config enables per-supplier item codes, it first
        /// locks the supplier once goods are entered and rebuilds the item lookups. It then updates
        /// the name, ID, payment days and credit balance, and can move remembered prices to the new
        /// supplier. Any failure is logged, and the steps already done stay in effect.
        /// </summary>
        private void cmbDoiTuong_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    // Read before _ChungTu.DoiTuongNghiepVu1ID is overwritten further down, so
                    // this holds the supplier in effect before the change. It is used by the lock
                    // check and by the price-memory block.
                    Guid doituong_truoc = _ChungTu.DoiTuongNghiepVu1ID;
                    if (Config.KiemTraMaHangTheoNCC == KiemTraMaHangTheoNCC.DuocPhep)
                    {
                        // Once the grid has rows, switching to another supplier is refused and the
                        // combo is reset to the stored ID. If that reset raises this handler
                        // again, the value now equals _ChungTu's ID and passes this check.
                        if (_GridDataSouce.Rows.Count > 0 && ((Guid)cmbDoiTuong.EditValue) != _ChungTu.DoiTuongNghiepVu1ID)
                        {
                            FrmWarning.Show("Thông báo", String.Format("Nhà cung cấp này đã được nhập hàng tương ứng. Không thể thay đổi Nhà cung cấp khác khi đã nhập hàng. Nếu cần phải tạo một phiếu mới."));
                            cmbDoiTuong.EditValue = _ChungTu.DoiTuongNghiepVu1ID;
                            return;
                        }
                        // Mặt hàng
                        customGridKhoanMuc.HtDataForGrid.Remove("VatTuHangHoa1ID");

                        DataForGrid vattuhanghoa1 = null;
                        vattuhanghoa1 = new DataForGrid();
                        vattuhanghoa1 = new DataForGrid();
                        customGridKhoanMuc.PopupHeight = 200;
                        customGridKhoanMuc.PopupWidth = 500;

                        vattuhanghoa1 = new DataForGrid();
                        // The grid's item lookup is limited to the goods linked to the selected
                        // supplier. It shows code, name and price, displays the name and stores
                        // the ID.
                        vattuhanghoa1.DataSource = ((DanhMucVatTuHangHoa)DanhMucVatTuHangHoa.GetDanhMucHangHoaByDoiTuongNghiepVuID((Guid)cmbDoiTuong.EditValue)).DataView;
                        vattuhanghoa1.AddVisibleColumn("Ma", "Mã", 100, 1);
                        vattuhanghoa1.AddVisibleColumn("Ten", "Tên", 320, 2);
                        vattuhanghoa1.AddVisibleColumn("GiaBia", "Giá bán", 80, 3, false);
                        vattuhanghoa1.DisplayColumn = "Ten";
                        vattuhanghoa1.ValueColumn = "ID";
                        customGridKhoanMuc.HtDataForGrid.Add("VatTuHangHoa1ID", vattuhanghoa1);

                        // The item-code combo gets the same supplier-filtered list, but it
                        // displays Ma instead of the name.
                        cmbMaHang.DataSource = ((DanhMucVatTuHangHoa)DanhMucVatTuHangHoa.GetDanhMucHangHoaByDoiTuongNghiepVuID((Guid)cmbDoiTuong.EditValue)).DataView;
                        cmbMaHang.PopupWidth = 500;
                        cmbMaHang.PopupHeight = 200;
                        cmbMaHang.DisplayColumn = "Ma";
                        cmbMaHang.ValueColumn = "ID";
                        cmbMaHang.AddVisibleColumn("Ma", "Mã", 100, 1);
                        cmbMaHang.AddVisibleColumn("Ten", "Tên", 320, 2);
                        cmbMaHang.AddVisibleColumn("GiaBia", "Giá bán", 80, 3);

                    }


                    // Every step below needs a non-empty Guid. A cleared combo returns here and
                    // leaves name, payment days and balance as they were.
                    if ((!(cmbDoiTuong.EditValue is Guid)) || ((Guid)cmbDoiTuong.EditValue) == Guid.Empty) return;
                    DoiTuongNghiepVu doituong = DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)cmbDoiTuong.EditValue);
                    txtTenDoiTuong.Text = doituong.Ten;
                    _ChungTu.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;
                    // Số ngày thanh toán
                    int soNgayLai = 0;
                    // Payment days count forward to the supplier's fixed payment day of the month.
                    // Example: fixed day 25 and invoice date on the 10th gives 15. When the date
                    // is on or after that day, it counts to that day in the next month; with no
                    // fixed day set, it is 0.
                    if (doituong.NgayThanhToanFix > 0 && dateNgay.DateTime.Day < doituong.NgayThanhToanFix)
                        soNgayLai = doituong.NgayThanhToanFix - dateNgay.DateTime.Day;
                    else if (doituong.NgayThanhToanFix > 0)
                    {
                        // Takes the first of the next month, then moves forward to the fixed day,
                        // clamped to that month's length. For example, with fixed day 31 and a
                        // date on 28 January, this gives 28 February in a non-leap year, which is
                        // 31 days. With fixed day 25 and a date on 25 January, it gives 25
                        // February, also 31 days.
                        DateTime htNext = new DateTime(dateNgay.DateTime.Year, dateNgay.DateTime.Month, 1).AddMonths(1);
                        htNext = htNext.AddDays(Math.Min(doituong.NgayThanhToanFix, DateTime.DaysInMonth(htNext.Year, htNext.Month)) - 1);
                        soNgayLai = (htNext - dateNgay.DateTime.Date).Days;
                    }
                    nmrSoNgayThanhToan.Text = soNgayLai.ToString();
                    // cập nhật công nợ nhà cung cấp

                    SoDuTheoDoiTuong soDuTheoDoiTuong = SoDuTheoDoiTuong.CalculateFromDB(dateNgay.DateTime,
                                                                                   ((DoiTuong)DanhMucTaiKhoan.Instance.GetBySoHieu("331")).ID,
                                                                                   ((DoiTuong)doituong).ID);
                    // The balance is computed from the database as of the invoice date, for the
                    // account found by code "331" and this supplier. Its credit side, DuCo, is
                    // shown in txtCongNo.
                    txtCongNo.EditValue = soDuTheoDoiTuong.DuCo;


                    // Tên NCC
                    if ((!(cmbDoiTuong.EditValue is Guid)) || ((Guid)cmbDoiTuong.EditValue) == Guid.Empty) return;
                    txtTenDoiTuong.EditValue = DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)cmbDoiTuong.EditValue).Ten;
                    _ChungTu.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;


                    // Nho gia mua nhap xuat
                    if (DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat
                        && (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                        && doituong_truoc != Guid.Empty)
                    {
                        // Runs only when the voucher type has NhoGiaMuaBanNhapXuat set, the form
                        // is creating or modifying, and a previous supplier existed. For each
                        // line, Value8 and Value6 are saved under the new supplier. Afterwards,
                        // the recorded entry for the previous supplier is passed to DeleteFromDB.
                        Hashtable deletedVattuhanghoa = new Hashtable();
                        foreach (KhoanMucChungTu hang in _PhieuNhapKho.DanhSachKhoanMuc)
                        {
                            // Only lines whose RowState is not Unchanged are processed. A voucher
                            // with no added or edited lines therefore saves nothing and passes an
                            // empty table to DeleteFromDB.
                            if (hang.DataRow.RowState == DataRowState.Unchanged) continue;
                            // Hashtable.Add throws on a duplicate key, and the key is always the
                            // previous supplier. This check therefore keeps a single entry,
                            // holding the item of the first changed line.
                            if (!deletedVattuhanghoa.ContainsKey(doituong_truoc))
                                deletedVattuhanghoa.Add(doituong_truoc, hang.VatTuHangHoa1ID);

                            DanhMucNhoGiaMuaBanNhapXuat.Instance.SaveSingleRow((Guid)cmbDoiTuong.EditValue,
                                hang.VatTuHangHoa1ID, false, hang.Value8 /*ck*/, hang.Value6 /*ck nt*/);
                        }
                        DanhMucNhoGiaMuaBanNhapXuat.Instance.DeleteFromDB(deletedVattuhanghoa, false);
                    }
                }
                catch (Exception ex)
                {
                    FrmExceptionNotifier.Log(ex);
                }
            }
            finally
            {
            }


        }

        /// <summary>
        /// Applies a new tax rate while creating or modifying. It shows the rate as a whole
        /// percent, stores its ID on _ChungTu, re-touches every grid amount so the rows
        /// recalculate, and then refreshes the totals.
        /// </summary>
        private void cmbThueSuat_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    if (_EditState != EditState.CreatingNew && _EditState != EditState.Modifying) return;
                    if ((!(cmbThueSuat.EditValue is Guid)) || ((Guid)cmbThueSuat.EditValue) == Guid.Empty) return;
                    // MucThueSuat is a fraction. For example, 0.1 times 100 gives 10, which is
                    // shown as "10 %", and 0.055 rounds to "6 %".
                    txtMucThueSuat.Text = Math.Round(((ThueSuat)DanhMucThueSuat.Instance.GetByID((Guid)cmbThueSuat.EditValue)).MucThueSuat * 100).ToString() + " %";
                    _ChungTu.ThueSuat1ID = ((DoiTuong)DanhMucThueSuat.Instance.GetByID((Guid)cmbThueSuat.EditValue)).ID;
                    FrmProgressBar.StartShowProgress("Đang tính lại thuế suất cho từng hàng hóa");
                    foreach (DataRow datarow in _GridDataSouce.Rows)
                    {
                        // Each Value8 cell is read and written back with the same value. The write
                        // raises the table's change events for that row, and FillTongCong then
                        // totals the grid again under the new tax rate. Deleted rows and empty
                        // cells are skipped.
                        if (datarow.RowState == DataRowState.Deleted || datarow["Value8"] == DBNull.Value)
                            continue;
                        // The cell value goes through its string form to a decimal before being
                        // written back unchanged.
                        System.Decimal vattang = Convert.ToDecimal(datarow["Value8"].ToString());
                        datarow["Value8"] = vattang;

                    }
                    if (_GridDataSouce == null) return;
                    // Recomputes the header totals from the grid after every row has been
                    // re-touched.
                    FillTongCong();
                }
                catch (Exception ex)
                {
                    FrmExceptionNotifier.Log(ex);
                }
            }
            finally
            {
                // Runs on every exit from the handler, including the two early returns that happen
                // before the progress bar was started.
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Loads the selected currency's default rate into txtTyGia. The rate box and its label are
        /// hidden for the accounting currency, and the amount box and its label are shown only for
        /// that currency.
        /// </summary>
        private void cmbTienTe_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if ((!(cmbTienTe.EditValue is Guid)) || ((Guid)cmbTienTe.EditValue) == Guid.Empty) return;
                TienTe tiente = ((TienTe)DanhMucTienTe.Instance.GetByID((Guid)cmbTienTe.EditValue));
                txtTyGia.EditValue = tiente.TyGia;
                txtTyGia.Visible = !tiente.LaTienHoachToan;
                lblTyGia.Visible = !tiente.LaTienHoachToan;
                lblTienVat.Text = string.Format("Tiền VAT", DanhMucTienTe.Instance.GetTienHoachToan().Ma);
                lblSoTienNT.Visible = tiente.LaTienHoachToan;
                txtSoTienNT.Visible = tiente.LaTienHoachToan;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.Log(ex);
            }
        }

        /// <summary>
        /// Finds the purchase payment method whose default payment account is the selected credit
        /// account, and selects it. A null or non-Guid account value makes the cast throw, and the
        /// exception is only logged.
        /// </summary>
        private void cmbTaiKhoanCo_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                ////This phương thức thanh toán macdinh
                PhuongThucThanhToanMuaHang phuongthucthanhtoan = (PhuongThucThanhToanMuaHang)DanhMucPhuongThucThanhToanMuaHang.Instance.GetByProperty("TaiKhoanThanhToanMacDinhID", (Guid)cmbTaiKhoanCo.EditValue);
                if (cmbPhuongThucThanhToan.EditValue == null)
                    cmbPhuongThucThanhToan.EditValue = ((DoiTuong)phuongthucthanhtoan).ID;
                // Nothing is written when the payment method already matches. This handler
                // therefore does not trigger cmbPhuongThucThanhToan_EditValueChanged again for the
                // same pair.
                if (!(cmbPhuongThucThanhToan.EditValue).Equals(((DoiTuong)phuongthucthanhtoan).ID))
                    cmbPhuongThucThanhToan.EditValue = ((DoiTuong)phuongthucthanhtoan).ID;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.Log(ex);
            }
        }
        /// <summary>
        /// Copies the invoice date into the receipt date, unless the current store's upper-cased
        /// name contains the literal tested here. In that case the two dates stay independent.
        /// </summary>
        private void dateNgay_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!DanhMucStore.CurrentStoreNameUpper().Contains("3BRIVEDEX"))
                    dateNgayPhieu.DateTime = dateNgay.DateTime;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Applies only for the store whose name contains the tested literal, and only for users
        /// who are neither the user name nor the Admin role tested here, while creating or
        /// modifying. Setting e.Cancel rejects the new date. Any exception is swallowed, which lets
        /// the change through.
        /// </summary>
        private void dateNgay_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            try
            {
                if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("MIREVEX")
                    && User.CurUser.UserName != "SupAdmin" && !User.CurUser.RoleList.Contains("Admin"))
                {
                    if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                    {
                        DateTime oldVal = DateTime.MinValue, newVal = DateTime.MinValue;
                        try
                        {
                            // The old and new values are parsed as text in exactly this format; if
                            // that fails, the catch takes the values directly as dates, and an
                            // empty old value is treated as equal to the new one.
                            oldVal = DateTime.ParseExact(e.OldValue.ToString(), "dd/MM/yyyy HH:mm:ss", null);
                            newVal = DateTime.ParseExact(e.NewValue.ToString(), "dd/MM/yyyy HH:mm:ss", null);
                        }
                        catch (Exception)
                        {
                            if (e.OldValue is DateTime) oldVal = (DateTime)e.OldValue;
                            if (e.NewValue is DateTime) newVal = (DateTime)e.NewValue;
                            if (!(e.OldValue is DateTime)) oldVal = newVal;
                        }
                        // Ngay moi khong duoc lui qua 2 ngay so voi ngay cu
                        TimeSpan ts = oldVal - newVal;
                        // TotalDays counts hours as well. For example, an old value of the 10th at
                        // 09:00 and a new one of the 8th at 08:00 give 2.04 days, which is
                        // cancelled. The message shows ts.Days, which is 2.
                        if (ts.TotalDays > 2)
                        {
                            MessageBox.Show(String.Format("Không được sửa lùi về quá 2 ngày so với ngày cũ. HIện bạn đã sửa quá {0} ngày", ts.Days));
                            e.Cancel = true;
                        }

                        //phải <= ngày hiện tại
                        if ((CommonLib.GetSystemDateTime() - newVal).TotalDays < -1)
                        {
                            MessageBox.Show(String.Format("Không được điền ngày vượt quá ngày hiện tại"));
                            e.Cancel = true;
                        }

                        // save log lich su
                        if (User.CurUser.UserName != "SupAdmin")
                        {
                            if (_EditState == EditState.Modifying)
                            {
                                // Records the voucher number with the old and new dates. The entry
                                // is written whether or not the checks above set e.Cancel.
                                NhatKySuDung.Insert2DB("Sửa", String.Format("ngày chứng từ {0} từ {1} thành {2}", _ChungTu.So, oldVal, newVal));
                            }
                        }
                    }
                }
            }
            catch (Exception) { }
        }
        #endregion
        #region Custom
        /// <summary>
        /// Writes one MauNhapHoaDon row per grid line, holding the item code, quantity, Value6
        /// price and Value8 amount. It then saves the table under a descriptive name without
        /// showing progress. Lines whose item is not found, rows that fail to add, and export
        /// failures are all skipped silently.
        /// </summary>
        protected void ExportExcelSilent()
        {
            System.Data.DataSet dsExportExcel = new DataSet();
            ExportToExcel.PreparingTableForExportExcel(ref dsExportExcel);
            System.Data.DataTable dtHangHoa = dsExportExcel.Tables["DanhMucHangHoa"];
            System.Data.DataTable dtNhapHoaDon = dsExportExcel.Tables["MauNhapHoaDon"];

            string mahang = "";
            string manhomhang = "";
            string tenhang = "";
            string Dtsd = "";
            string Cote = "";
            string Ma53 = "";
            string Ma3331 = "";
            string Ma133 = "";
            decimal soluong = 0;
            decimal gianhap = 0;
            decimal giamua = 0;
            decimal tiengiamgia = 0;
            decimal thueVAT = 0;
            decimal sotien = 0;
            decimal tienCK = 0;
            foreach (DataRow drHangHoa in this._GridDataSouce.Rows)
            {
                // Every grid row must hold a Guid in VatTuHangHoa1ID, because this cast sits
                // outside any try and a failure ends the export.
                VatTuHangHoa vttt = (VatTuHangHoa)(DanhMucVatTuHangHoa.Instance.GetByID((Guid)drHangHoa["VatTuHangHoa1ID"]));
                if (vttt != null)
                {
                    mahang = vttt.Ma;
                    manhomhang = ((NhomVatTuHangHoa)DanhMucNhomVatTuHangHoa.Instance.GetByID(((DoiTuong)DanhMucVatTuHangHoa.Instance.GetByID((Guid)drHangHoa["VatTuHangHoa1ID"]).NhomVatTuHangHoa).ID)).Ma;
                    tenhang = ((VatTuHangHoa)DanhMucVatTuHangHoa.Instance.GetByID((Guid)drHangHoa["VatTuHangHoa1ID"])).Ten;
                    tienCK = (decimal)drHangHoa["Value12"];
                    soluong = (decimal)drHangHoa["Value1"];
                    giamua = (decimal)drHangHoa["Value6"];
                    sotien = (decimal)drHangHoa["Value8"];

                    try
                    {
                        // The object array is positional, so its order must follow the columns
                        // that PreparingTableForExportExcel gives the MauNhapHoaDon table.
                        dtNhapHoaDon.Rows.Add(new object[] { mahang, soluong, giamua, sotien });
                    }
                    catch (Exception ex)
                    {
                    }
                }
                else
                {
                }
            }
            // Date parts are not zero-padded. For example, day 5, month 3 at 14:07 produces
            // "5-3-{year}_14h7".
            string sDateTime = String.Format("{0}-{1}-{2}_{3}h{4}", dateNgay.DateTime.Day, dateNgay.DateTime.Month, dateNgay.DateTime.Year, dateNgay.DateTime.Hour, dateNgay.DateTime.Minute);
            // The name joins the voucher number, the date stamp, the supplier, the payment method,
            // the tax rate and the reason, each trimmed, with underscores between them.
            string tenFile = String.Format("{0}_{1}_{2}_{3}_{4}_{5}", txtSo.Text.Trim(), sDateTime, cmbDoiTuong.Text.Trim(),
                cmbPhuongThucThanhToan.Text.Trim(), cmbThueSuat.Text.Trim(), txtLyDo.Text.Trim());

            try
            {
                ExportToExcel.ExportDataToExcelSilent(dtNhapHoaDon, tenFile);
            }
            catch (Exception exx)
            { }
            finally
            {
            }
        }
        /// <summary>
        /// Builds the same four-column MauNhapHoaDon rows as the silent export. Here a row that
        /// fails to add, or a failed export, is rethrown as a plain Exception that carries only the
        /// message. The file is named from the voucher number, the company name and the supplier,
        /// with a progress bar shown around the export.
        /// </summary>
        protected override void ExportExcel()
        {
            System.Data.DataSet dsExportExcel = new DataSet();
            ExportToExcel.PreparingTableForExportExcel(ref dsExportExcel);
            System.Data.DataTable dtHangHoa = dsExportExcel.Tables["DanhMucHangHoa"];
            System.Data.DataTable dtNhapHoaDon = dsExportExcel.Tables["MauNhapHoaDon"];

            string mahang = "";
            string manhomhang = "";
            string tenhang = "";
            string Dtsd = "";
            string Cote = "";
            string Ma53 = "";
            string Ma3331 = "";
            string Ma133 = "";
            decimal soluong = 0;
            decimal gianhap = 0;
            decimal giamua = 0;
            decimal tiengiamgia = 0;
            decimal thueVAT = 0;
            decimal sotien = 0;
            decimal tienCK = 0;
            foreach (DataRow drHangHoa in this._GridDataSouce.Rows)
            {
                VatTuHangHoa vttt = (VatTuHangHoa)(DanhMucVatTuHangHoa.Instance.GetByID((Guid)drHangHoa["VatTuHangHoa1ID"]));
                if (vttt != null)
                {
                    mahang = vttt.Ma;
                    manhomhang = ((NhomVatTuHangHoa)DanhMucNhomVatTuHangHoa.Instance.GetByID(((DoiTuong)DanhMucVatTuHangHoa.Instance.GetByID((Guid)drHangHoa["VatTuHangHoa1ID"]).NhomVatTuHangHoa).ID)).Ma;
                    tenhang = ((VatTuHangHoa)DanhMucVatTuHangHoa.Instance.GetByID((Guid)drHangHoa["VatTuHangHoa1ID"])).Ten;
                    tienCK = (decimal)drHangHoa["Value12"];
                    soluong = (decimal)drHangHoa["Value1"];
                    giamua = (decimal)drHangHoa["Value6"];
                    sotien = (decimal)drHangHoa["Value8"];

                    try
                    {
                        dtNhapHoaDon.Rows.Add(new object[] { mahang, soluong, giamua, sotien });
                    }
                    catch (Exception ex)
                    {
                        throw (new Exception(ex.Message));
                    }
                }
                else
                {
                }
            }
            string fileName = string.Format("{0}-{1}-{2}", txtSo.Text, GeneralLibs.Config.TenDoanhNghiep, cmbDoiTuong.Text);

            try
            {
                FrmProgressBar.StartShowProgress();
                ExportToExcel.ExportDataToExcel(dtNhapHoaDon, fileName);
            }
            catch (Exception ex)
            {
                throw (new Exception(ex.Message));
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Fills the KhoanMucChungTu template with eight columns per line: code, name, unit,
        /// quantity, Value12, Value8, Value6 and Value7. It then appends a totals row holding
        /// "Tổng:" and _ChungTu.SoTienNT, and exports it under three title lines. A failure on any
        /// line aborts the whole export.
        /// </summary>
        protected override void ExportExcelFullInfo()
        {
            System.Data.DataSet dsExportExcel = new DataSet();
            ExportToExcel.PreparingTableForExportExcel(ref dsExportExcel);
            System.Data.DataTable dtHangHoa = dsExportExcel.Tables["KhoanMucChungTu"];

            string mahang = "", tenhang = "", donvi = "";
            decimal soluong = 0, giatri_ck = 0, sotien = 0;
            decimal giamua = 0, giamua_ck = 0, tiengiamgia = 0;
            decimal thueVAT = 0;

            foreach (DataRow drHangHoa in this._GridDataSouce.Rows)
            {
                try
                {
                    // Unlike the other exports, this one has no found-item check. Every line's
                    // item must resolve, or the exception is rethrown.
                    VatTuHangHoa vttt = DanhMucVatTuHangHoa.Instance.GetByID((Guid)drHangHoa["VatTuHangHoa1ID"]);
                    mahang = vttt.Ma;
                    tenhang = DanhMucVatTuHangHoa.Instance.GetByID((Guid)drHangHoa["VatTuHangHoa1ID"]).Ten;
                    donvi = vttt.DonViTinh;
                    soluong = (decimal)drHangHoa["Value1"];
                    giatri_ck = (decimal)drHangHoa["Value12"];

                    sotien = (decimal)drHangHoa["Value8"];
                    giamua_ck = (decimal)drHangHoa["Value6"];
                    giamua = (decimal)drHangHoa["Value7"];
                    dtHangHoa.Rows.Add(new object[] { mahang, tenhang, donvi, soluong, giatri_ck, sotien, giamua_ck, giamua });
                }
                catch (Exception ex)
                {
                    throw (new Exception(ex.Message));
                }
            }

            //sum tong
            dtHangHoa.Rows.Add(new object[] { null, "Tổng:", null, null, null, null, null, _ChungTu.SoTienNT });

            DoiTuongNghiepVu dt = Lists.DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID);
            // The title lines are the voucher type name in upper case, the number with the date in
            // Vietnamese format, and the partner's name taken from _ChungTu.
            string[] titleInfo = new string[]{
                Lists.DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten.ToUpper(),
                string.Format("Số: {0} - Ngày: {1}", _ChungTu.So, _ChungTu.Ngay.ToVnFormat()),
                string.Format("Đối tác: {0}", dt.Ten)
            };

            string fileName = string.Format("{0}-{1}-{2}", txtSo.Text, GeneralLibs.Config.TenDoanhNghiep, cmbDoiTuong.Text);
            try
            {
                FrmProgressBar.StartShowProgress();
                ExportToExcel.ExportDataToExcel(titleInfo, dtHangHoa, fileName);
            }
            catch (Exception ex)
            {
                throw (new Exception(ex.Message));
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// This uses the template set up by PreparingTableForExportExcelForValraRel and adds a note
        /// column taken from Text1 when that cell holds a string.
        /// </summary>
        protected override void ExportExcelForValraRel()
        {
            System.Data.DataSet dsExportExcel = new DataSet();
            // Uses the ValraRel template, whose MauNhapHoaDon table takes a fifth column for the
            // note.
            ExportToExcel.PreparingTableForExportExcelForValraRel(ref dsExportExcel);
            System.Data.DataTable dtHangHoa = dsExportExcel.Tables["DanhMucHangHoa"];
            System.Data.DataTable dtNhapHoaDon = dsExportExcel.Tables["MauNhapHoaDon"];

            string mahang = "";
            string manhomhang = "";
            string tenhang = "";
            string Dtsd = "";
            string Cote = "";
            string Ma53 = "";
            string Ma3331 = "";
            string Ma133 = "";
            decimal soluong = 0;
            decimal gianhap = 0;
            decimal giamua = 0;
            decimal tiengiamgia = 0;
            decimal thueVAT = 0;
            decimal sotien = 0;
            decimal tienCK = 0;
            string ghichu = "";
            foreach (DataRow drHangHoa in this._GridDataSouce.Rows)
            {
                VatTuHangHoa vttt = (VatTuHangHoa)(DanhMucVatTuHangHoa.Instance.GetByID((Guid)drHangHoa["VatTuHangHoa1ID"]));
                if (vttt != null)
                {
                    mahang = vttt.Ma;
                    manhomhang = ((NhomVatTuHangHoa)DanhMucNhomVatTuHangHoa.Instance.GetByID(((DoiTuong)DanhMucVatTuHangHoa.Instance.GetByID((Guid)drHangHoa["VatTuHangHoa1ID"]).NhomVatTuHangHoa).ID)).Ma;
                    tenhang = ((VatTuHangHoa)DanhMucVatTuHangHoa.Instance.GetByID((Guid)drHangHoa["VatTuHangHoa1ID"])).Ten;
                    tienCK = (decimal)drHangHoa["Value12"];
                    soluong = (decimal)drHangHoa["Value1"];
                    giamua = (decimal)drHangHoa["Value6"];
                    sotien = (decimal)drHangHoa["Value8"];
                    // The note is reset for each line, so a cell that is not a string, such as
                    // DBNull, gives an empty note instead of the previous line's text.
                    ghichu = "";
                    if (drHangHoa["Text1"] is String)
                        ghichu = drHangHoa["Text1"].ToString();
                    try
                    {
                        dtNhapHoaDon.Rows.Add(new object[] { mahang, soluong, giamua, sotien, ghichu });
                    }
                    catch (Exception ex)
                    {
                        throw (new Exception(ex.Message));
                    }
                }
                else
                {
                }
            }
            string tenFile = string.Format("{0}-{1}-{2}", txtSo.Text, GeneralLibs.Config.TenDoanhNghiep, cmbDoiTuong.Text);
            try
            {
                FrmProgressBar.StartShowProgress();
                ExportToExcel.ExportDataToExcel(dtNhapHoaDon, tenFile);
            }
            catch (Exception ex)
            {
                throw (new Exception(ex.Message));
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }
        #endregion

        #endregion
    }
}
