/*
 * Keeps the header fields of a purchase-list voucher form in step with one another, recalculates
 * grid totals, and exports the grid lines to Excel. The combo handlers read catalogue singletons
 * and write into sibling editors and into the shared voucher object _ChungTu. Changing the
 * supplier can rebuild the item lookups, payment days, payable balance and remembered prices.
 * Changing the tax rate rewrites every grid row and then calls FillTongCong, which sums
 * _GridDataSouce into the total boxes. Each export method copies rows from the same _GridDataSouce
 * into a table prepared by ExportToExcel, and then hands that table over with a file name built
 * from header fields.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CustomControls;
using BasicForms;
using GeneralLibs;
using Lists;
using DevExpress.XtraGrid.Views.Base;

namespace MuaHang
{
    public partial class FrmEditBangKeThuMua : FrmEditChungTu
    {
        /// <summary>
        /// When a payment method is picked, the credit account is set to that method's default
        /// payment account. cmbTaiKhoanCo_EditValueChanged does the reverse lookup and reassigns
        /// the method only when it differs, so the two handlers do not keep resetting each other.
        /// </summary>
        private void cmbPhuongThucThanhToan_EditValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                // A null value, a non-Guid value or Guid.Empty means nothing is selected, and the
                // credit account is left unchanged.
                if (!(cmbPhuongThucThanhToan.EditValue is Guid) || (Guid)cmbPhuongThucThanhToan.EditValue == Guid.Empty)
                    return;
                cmbTaiKhoanCo.EditValue = ((DanhMucPhuongThucThanhToanMuaHang.Instance.GetByID((Guid)cmbPhuongThucThanhToan.EditValue)).TaiKhoanThanhToanMacDinh).ID;
            }
            catch (Exception ex)
            {
                // Failures are only logged, not shown, and the credit account keeps its previous
                // value.
                FrmExceptionNotifier.Log(ex);
            }
        }

        /// <summary>
        /// Reacts to a supplier change in steps. When Config.KiemTraMaHangTheoNCC allows it, the
        /// item lookups are limited to the supplier's goods. Next the supplier name, payment days
        /// and account 331 balance are filled in. Last, prices are remembered for edited lines when
        /// a supplier had been set before.
        /// </summary>
        private void cmbDoiTuong_EditValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                try
                {
                    // Read before _ChungTu.DoiTuongNghiepVu1ID is overwritten further down. The
                    // remembered-price block needs to know whether an earlier supplier existed.
                    Guid oldDoiTuongNghiepVu1ID = _ChungTu.DoiTuongNghiepVu1ID;

                    #region Tạo DataForGrid cho hàng hóa được thiết kế hiển thị theo nhà cung cấp!
                    if (Config.KiemTraMaHangTheoNCC == KiemTraMaHangTheoNCC.DuocPhep)
                    {
                        // Once the grid has rows, switching to a different supplier is refused and
                        // the combo is put back to the voucher's supplier. If that reset raises
                        // this handler again, the two IDs then match and the check passes.
                        if(_GridDataSouce.Rows.Count > 0 &&  (Guid)this.cmbDoiTuong.EditValue != this._ChungTu.DoiTuongNghiepVu1ID)
                        {
                            FrmWarning.Show("Thông báo", string.Format("Nhà cung cấp này đã được nhập hàng tương ứng. Không thể thay đổi Nhà cung cấp khác khi đã nhập hàng. Nếu cần phải tạo một phiếu mới."));
                            cmbDoiTuong.EditValue = _ChungTu.DoiTuongNghiepVu1ID;
                            return;
                        }
                        // The entry under the VatTuHangHoa1ID key is removed before the new one is
                        // added. Hashtable.Add throws on a key that already exists.
                        customGridKhoanMuc.HtDataForGrid.Remove("VatTuHangHoa1ID");
                        CustomControls.DataForGrid dataForGrid2 = null;
                        dataForGrid2 = new CustomControls.DataForGrid();
                        dataForGrid2 = new CustomControls.DataForGrid();
                        customGridKhoanMuc.PopupHeight = 200;
                        customGridKhoanMuc.PopupWidth = 500;
                        dataForGrid2 = new CustomControls.DataForGrid();
                        // The grid lookup lists only goods linked to the selected supplier. It
                        // shows Ten and stores ID in the cell.
                        dataForGrid2.DataSource = ((DanhMucDoiTuong)DanhMucVatTuHangHoa.GetDanhMucHangHoaByDoiTuongNghiepVuID(((Guid)cmbDoiTuong.EditValue))).DataView;
                        dataForGrid2.AddVisibleColumn("Ma", "Mã", 100, 1);
                        dataForGrid2.AddVisibleColumn("Ten", "Tên", 320, 2);

                        dataForGrid2.AddVisibleColumn("GiaBia", "Giá bán", 80, 3,false);
                        dataForGrid2.DisplayColumn = "Ten";
                        dataForGrid2.ValueColumn = "ID";
                        customGridKhoanMuc.HtDataForGrid.Add("VatTuHangHoa1ID", dataForGrid2);

                        // The header item combo gets the same supplier-filtered list, but shows
                        // the item code (Ma) instead of the name.
                        cmbMaHang.DataSource = ((DanhMucDoiTuong)DanhMucVatTuHangHoa.GetDanhMucHangHoaByDoiTuongNghiepVuID(((Guid)cmbDoiTuong.EditValue))).DataView;
                        cmbMaHang.PopupWidth = 500;
                        cmbMaHang.PopupHeight = 200;
                        cmbMaHang.DisplayColumn = "Ma";
                        cmbMaHang.ValueColumn = "ID";
                        cmbMaHang.AddVisibleColumn("Ma", "Mã", 100, 1);
                        cmbMaHang.AddVisibleColumn("Ten", "Tên", 320, 2);
                        cmbMaHang.AddVisibleColumn("GiaBia", "Giá bán", 80, 3);
                    }
                    #endregion

                    // This check comes after the lookup region above. From here on, only a
                    // non-empty Guid goes further.
                    if (!(cmbDoiTuong.EditValue is Guid) || (Guid)cmbDoiTuong.EditValue == Guid.Empty)
                        return;
                    Lists.DoiTuongNghiepVu dtnv = DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)cmbDoiTuong.EditValue);
                    txtTenDoiTuong.Text = dtnv.Ten;

                    // The voucher now points at the new supplier. oldDoiTuongNghiepVu1ID still
                    // holds the previous one for the remembered-price block.
                    _ChungTu.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;

                    #region Tính ngày thanh toán
                    int NgayThanhToanSauThangMua = 0;

                    // Payment days count up to the supplier's fixed day of the month. Example:
                    // fixed day 25 with a voucher dated the 10th gives 15. On or after the fixed
                    // day, they count to that day in the next month; with no fixed day set, the
                    // result is 0.
                    if (dtnv.NgayThanhToanFix > 0 && dateNgay.DateTime.Day < dtnv.NgayThanhToanFix)
                    {
                        NgayThanhToanSauThangMua = dtnv.NgayThanhToanFix - dateNgay.DateTime.Day;
                    }
                    else if (dtnv.NgayThanhToanFix > 0)
                    {
                        // First day of the month after the voucher date. For a voucher dated 20
                        // January, this is 1 February.
                        DateTime htNext = new DateTime(dateNgay.DateTime.Year, dateNgay.DateTime.Month, 1).AddMonths(1);
                        // The fixed day is capped at the length of that month. Fixed day 31 with a
                        // 28-day February lands on the 28th. Fixed day 10 lands on 10 February.
                        htNext = htNext.AddDays(Math.Min(dtnv.NgayThanhToanFix, DateTime.DaysInMonth(htNext.Year, htNext.Month)) - 1);
                        // Counted from the date part only, so the voucher's time of day does not
                        // change the result. 20 January to 10 February gives 21.
                        NgayThanhToanSauThangMua = (htNext - dateNgay.DateTime.Date).Days;
                    }

                    nmrSoNgayThanhToan.Text = NgayThanhToanSauThangMua.ToString();
                    #endregion

                    #region Tính công nợ
                    // Balance of the account with number "331" for this supplier, taken at the
                    // voucher date. Its credit side (DuCo) is shown as the amount owed.
                    SoDuTheoDoiTuong soduTK33100 = SoDuTheoDoiTuong.CalculateFromDB(dateNgay.DateTime, (((DoiTuong)DanhMucTaiKhoan.Instance.GetBySoHieu("331")).ID), ((DoiTuong)dtnv).ID);
                    txtCongNo.EditValue = soduTK33100.DuCo;
                    #endregion

                    if (!(cmbDoiTuong.EditValue is Guid) || (Guid)cmbDoiTuong.EditValue == Guid.Empty)
                        return;
                    txtTenDoiTuong.EditValue = DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)cmbDoiTuong.EditValue).Ten;

                    _ChungTu.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;

                    #region Code cho Nhớ Giá mua bán/ Nhập xuất

                    // Runs only when the voucher type remembers prices, the form is creating or
                    // modifying, and a supplier was already set before this change.
                    if (DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat && (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                        && oldDoiTuongNghiepVu1ID != Guid.Empty)
                    {
                        // Keyed by the old supplier ID and holding one item ID, the item of the
                        // first changed row. ContainsKey keeps a second Add from throwing.
                        Hashtable ht = new Hashtable();
                        foreach (Vouchers.KhoanMucChungTu khoanMuc in _PhieuBangKeMuaHang.DanhSachKhoanMuc)
                        {
                            // Rows in any state other than Unchanged are taken, so only lines
                            // edited since loading are remembered.
                            if (khoanMuc.DataRow.RowState != DataRowState.Unchanged)
                            {
                                if (!ht.ContainsKey(oldDoiTuongNghiepVu1ID))
                                    ht.Add(oldDoiTuongNghiepVu1ID, khoanMuc.VatTuHangHoa1ID);

                                // Stores each edited line's Value8 and Value6 under the newly
                                // selected supplier and that line's item.
                                DanhMucNhoGiaMuaBanNhapXuat.Instance.SaveSingleRow((Guid)cmbDoiTuong.EditValue, khoanMuc.VatTuHangHoa1ID, false,
                                    khoanMuc.Value8, khoanMuc.Value6);
                            }
                        }
                        // Called once after the loop. With no edited rows, ht is passed empty.
                        DanhMucNhoGiaMuaBanNhapXuat.Instance.DeleteFromDB(ht, false); 

                    }
                    #endregion
                }
                catch (Exception exception)
                {
                    // Errors are logged only, so the user sees no message when a lookup fails.
                    FrmExceptionNotifier.Log(exception);
                }
            }
            finally {
            }
        }

        /// <summary>
        /// Changes that arrive while the form is saved or undefined are ignored, so rows are
        /// rewritten only during creating or modifying.
        /// </summary>
        private void cmbThueSuat_EditValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                try
                {
                    if (_EditState == EditState.SavedInLedger || _EditState == EditState.SavedButNotInLedger || _EditState == EditState.Saved || _EditState == EditState.Undefined)
                        return;
                    if (!(cmbThueSuat.EditValue is Guid) || (Guid)cmbThueSuat.EditValue == Guid.Empty)
                        return;
                    // MucThueSuat is a fraction, so a rate of 0.1 becomes 10 and the box shows "10
                    // %".
                    txtMucThueSuat.Text = Math.Round(DanhMucThueSuat.Instance.GetByID((Guid)cmbThueSuat.EditValue).MucThueSuat * 100).ToString() + " %";

                    _ChungTu.ThueSuat1ID = ((DoiTuong)DanhMucThueSuat.Instance.GetByID((Guid)cmbThueSuat.EditValue)).ID;
                    // The finally block closes this progress bar even when a row conversion
                    // throws.
                    FrmProgressBar.StartShowProgress("Đang tính lại thuế suất cho từng hàng hóa");
                    // Each row's Value8 is written back with its own value so that the grid's
                    // change handling reruns for every line under the new rate. Deleted rows and
                    // empty cells are skipped.
                    foreach (DataRow newdr in _GridDataSouce.Rows)
                    {
                        if (newdr.RowState == DataRowState.Deleted || newdr["Value8"] == DBNull.Value)
                            continue;
                        // The value goes through its string form and is assigned back unchanged.
                        // Writing to the cell counts as an edit of every non-deleted line with a
                        // value, so the grid's change handling reruns under the new rate.
                        decimal temp = Convert.ToDecimal(newdr["Value8"].ToString());
                        newdr["Value8"] = temp;
                    }

                    if (_GridDataSouce == null)
                        return;
                    // Totals are recomputed after the rows, and FillTongCong reads the new rate
                    // from cmbThueSuat.
                    FillTongCong();
                }
                catch (Exception exception)
                {
                    FrmExceptionNotifier.Log(exception);
                }
            }
            finally {
                FrmProgressBar.FinishShowProgress();
            }
            
        }

        /// <summary>
        /// When a currency is picked, the exchange rate is loaded from the currency catalogue. The
        /// rate box is shown only for a currency other than the accounting currency. The
        /// foreign-amount box is shown only for the accounting currency.
        /// </summary>
        private void cmbTienTe_EditValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (!(cmbTienTe.EditValue is Guid) || (Guid)cmbTienTe.EditValue == Guid.Empty)
                    return;
                
                //Cập nhật tỷ giá
                Lists.TienTe tienTeCombox = DanhMucTienTe.Instance.GetByID((Guid)cmbTienTe.EditValue);
                // The catalogue rate replaces any rate typed in earlier.
                txtTyGia.EditValue = tienTeCombox.TyGia;
                
                #region Cập nhật tùy biến cách hiển thị lblTyGia, lblSoTienNT cho tiền tệ hoạch toán
                
                txtTyGia.Visible = !tienTeCombox.LaTienHoachToan;
                lblTyGia.Visible = !tienTeCombox.LaTienHoachToan;

                lblTienVat.Text = string.Format("Tiền VAT", DanhMucTienTe.Instance.GetTienHoachToan().Ma);                
                lblSoTienNT.Visible = tienTeCombox.LaTienHoachToan;
                txtSoTienNT.Visible = tienTeCombox.LaTienHoachToan;
                #endregion
                
            }
            catch (Exception exception)
            {
                FrmExceptionNotifier.Log(exception);
            }
        }

        /// <summary>
        /// Finds the payment method whose default payment account is the chosen credit account,
        /// then selects that method. The method is reassigned only when it is empty or different.
        /// </summary>
        private void cmbTaiKhoanCo_EditValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                PhuongThucThanhToanMuaHang phuongThucThanhToanMuaHang = DanhMucPhuongThucThanhToanMuaHang.Instance.GetByProperty("TaiKhoanThanhToanMacDinhID", (Guid)cmbTaiKhoanCo.EditValue);
                // The empty case is handled first, because calling Equals on a null EditValue
                // would throw.
                if (cmbPhuongThucThanhToan.EditValue == null)
                    cmbPhuongThucThanhToan.EditValue = ((DoiTuong)phuongThucThanhToanMuaHang).ID;
                // Equals compares the boxed Guid values, so choosing the same method again does
                // not raise another change.
                if (!cmbPhuongThucThanhToan.EditValue.Equals(((DoiTuong)phuongThucThanhToanMuaHang).ID))
                    cmbPhuongThucThanhToan.EditValue = ((DoiTuong)phuongThucThanhToanMuaHang).ID;
            }
            catch (Exception exception)
            {
                FrmExceptionNotifier.Log(exception);
            }
        }

        /// <summary>
        /// The voucher date is copied to the second date editor. Unlike the other handlers,
        /// failures here are shown to the user as well as logged.
        /// </summary>
        private void dateNgay_EditValueChanged(object sender, System.EventArgs e)
        {
            try
            {
                dateNgayPhieu.DateTime = dateNgay.DateTime;
            }
            catch (Exception exception)
            {
                FrmExceptionNotifier.ShowAndLog(exception);
            }
        }

        /// <summary>
        /// Writes one line per grid row with an item found in the catalogue: item code, quantity,
        /// Value6 and Value8. The file gets a name built from many header fields, and no progress
        /// bar is shown. Rows are not filtered by state or by the type of their item ID here,
        /// whereas ExportExcel skips deleted rows and rows without a Guid item.
        /// </summary>
        protected void ExportExcelSilent()
        {
            DataSet pData = new DataSet();
            #region Tạo DataSet
            // Fills pData with the named tables. Only the MauNhapHoaDon table (table2) receives
            // rows in this method.
            ExportToExcel.PreparingTableForExportExcel(ref pData);
            DataTable table = pData.Tables["DanhMucHangHoa"];
            DataTable table2 = pData.Tables["MauNhapHoaDon"];
            #endregion

            #region Prepare for export bang nhap hoa don
            string MaHang = "";
            string MaNhom = "";
            string Ten = "";
            string TienTe = "";
            string XuatXu = "";
            string Ghi = "";
            string _khotrung1ID = "";
            decimal DonGia = 0;
            decimal PhanTramCK = 0;
            decimal TienCK = 0;
            decimal SoLuong = 0;
            decimal GiaBanTheoBOM = 0;
            decimal TienTheoGiaBan = 0;
            decimal TyGia = 0;

            foreach (System.Data.DataRow dataRow in this._GridDataSouce.Rows)
            {
                var vatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID((Guid)dataRow["VatTuHangHoa1ID"]);
                if (vatTuHangHoa != null)
                {
                    MaHang = vatTuHangHoa.Ma;
                    MaNhom = DanhMucNhomVatTuHangHoa.Instance.GetByID(((DoiTuong)DanhMucVatTuHangHoa.Instance.GetByID((Guid)dataRow["VatTuHangHoa1ID"]).NhomVatTuHangHoa).ID).Ma;
                    Ten = DanhMucVatTuHangHoa.Instance.GetByID((Guid)dataRow["VatTuHangHoa1ID"]).Ten;


                    TienTheoGiaBan = (decimal)dataRow["Value12"];
                    SoLuong = (decimal)dataRow["Value1"];
                    DonGia = (decimal)dataRow["Value6"];
                    TienCK = (decimal)dataRow["Value8"];

                    try
                    {
                        // The value order must match table2's columns: code, quantity, Value6,
                        // Value8.
                        table2.Rows.Add(new object[] { MaHang, SoLuong, DonGia, TienCK });
                    }
                    catch (Exception exception)
                    {
                        throw exception;
                    }
                }
            }
            #endregion


            // Day, month, year, hour and minute are joined without zero padding, so 14:07 becomes
            // "14h7".
            string strDate = String.Format("{0}-{1}-{2}_{3}h{4}", dateNgay.DateTime.Day, dateNgay.DateTime.Month, dateNgay.DateTime.Year, dateNgay.DateTime.Hour,
                        dateNgay.DateTime.Minute);
            // Voucher number, date text, supplier, payment method, tax rate and reason are joined
            // with underscores. Any empty field leaves two underscores side by side.
            string fileName = String.Format("{0}_{1}_{2}_{3}_{4}_{5}", txtSo.Text.Trim(), strDate,
                cmbDoiTuong.Text.Trim(), cmbPhuongThucThanhToan.Text.Trim(), cmbThueSuat.Text.Trim(), txtLyDo.Text.Trim());

            #region Export excel file for NCC
            try
            {
                // The silent variant takes only the table and the name. Any failure reaches the
                // caller.
                ExportToExcel.ExportDataToExcelSilent(table2, fileName);
            }
            catch (Exception exception)
            {
                throw exception;
            }
            finally { 
            }

            #endregion

        }

        /// <summary>
        /// Exports the same four columns as ExportExcelSilent, but skips deleted rows and rows
        /// whose item is not a Guid. The file is named "number-company-supplier", and a progress
        /// bar is shown.
        /// </summary>
        protected override void ExportExcel()
        {
            DataSet pData = new DataSet();
            #region Tạo DataSet
            ExportToExcel.PreparingTableForExportExcel(ref pData);
            DataTable table = pData.Tables["DanhMucHangHoa"];
            DataTable table2 = pData.Tables["MauNhapHoaDon"];
            #endregion

            #region Prepare for export bang nhap hoa don
            string MaHang = "";
            string MaNhom = "";
            string Ten = "";
            string TienTe = "";
            string XuatXu = "";
            string Ghi = "";
            string _khotrung1ID = "";
            decimal DonGia = 0;
            decimal PhanTramCK = 0;
            decimal TienCK = 0;
            decimal SoLuong = 0;
            decimal GiaBanTheoBOM = 0;
            decimal TienTheoGiaBan = 0;
            decimal TyGia = 0;

            foreach (System.Data.DataRow dataRow in this._GridDataSouce.Rows)
            {
                // The row state is tested first. Reading a field of a deleted DataRow throws, and
                // the || stops before that read.
                if (dataRow.RowState == DataRowState.Deleted || !(dataRow["VatTuHangHoa1ID"] is Guid))
                    continue;
                var vatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID((Guid)dataRow["VatTuHangHoa1ID"]);
                if (vatTuHangHoa != null)
                {
                    MaHang = vatTuHangHoa.Ma;
                    MaNhom = DanhMucNhomVatTuHangHoa.Instance.GetByID(((DoiTuong)DanhMucVatTuHangHoa.Instance.GetByID((Guid)dataRow["VatTuHangHoa1ID"]).NhomVatTuHangHoa).ID).Ma;
                    Ten = DanhMucVatTuHangHoa.Instance.GetByID((Guid)dataRow["VatTuHangHoa1ID"]).Ten;


                    TienTheoGiaBan = (decimal)dataRow["Value12"];
                    SoLuong = (decimal)dataRow["Value1"];
                    DonGia = (decimal)dataRow["Value6"];
                    TienCK = (decimal)dataRow["Value8"];

                    try
                    {
                        table2.Rows.Add(new object[] { MaHang, SoLuong, DonGia, TienCK});
                    }
                    catch (Exception exception)
                    {
                        // Only the message is kept. The new Exception drops the original type and
                        // stack trace.
                        throw new Exception(exception.Message);
                    }
                }
            }
            #endregion

            #region Export excel file for NCC
            // For example, voucher number 15 with company A and supplier B gives "15-A-B".
            string fileName = String.Format("{0}-{1}-{2}", txtSo.Text, Config.TenDoanhNghiep, cmbDoiTuong.Text);
            try
            {
                // The finally block closes the progress bar whether the export succeeds or throws.
                FrmProgressBar.StartShowProgress();
                ExportToExcel.ExportDataToExcel(table2, fileName);
            }
            catch (Exception exception)
            {
                throw new Exception(exception.Message);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }

            #endregion
        }

        /// <summary>
        /// Exports the full line detail: code, name, unit, quantity, Value12, Value8, Value6 and
        /// Value7. A total row carries _ChungTu.SoTienNT in the last column. Three title lines come
        /// before the table: the voucher type in upper case, the number with the date, and the
        /// partner.
        /// </summary>
        protected override void ExportExcelFullInfo()
        {
            DataSet pData = new DataSet();
            #region Tạo DataSet
            ExportToExcel.PreparingTableForExportExcel(ref pData);
            DataTable table = pData.Tables["KhoanMucChungTu"];
            #endregion

            #region Prepare for export bang nhap hoa don
            string MaHang = "";
            string TenVatTuHangHoa = "";
            string _khotrung1ID = "";
            string DVT = "";
            decimal SoLuong = 0;
            decimal GiaBanTheoBOM = 0;
            decimal TienTheoBOM = 0;
            decimal TienCKNT = 0;
            decimal ThanhTienNT = 0;

            foreach (System.Data.DataRow dataRow in this._GridDataSouce.Rows)
            {
                // The try covers each row, so an error on one line stops the whole export with
                // that line's message.
                try
                {
                    if (dataRow.RowState == DataRowState.Deleted || !(dataRow["VatTuHangHoa1ID"] is Guid))
                        continue;
                    var vatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID((Guid)dataRow["VatTuHangHoa1ID"]);

                    // Lines whose item is not found in the catalogue are left out, as in the
                    // shorter export.
                    if (vatTuHangHoa == null)
                        continue;
                    MaHang = vatTuHangHoa.Ma;
                    TenVatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID((Guid)dataRow["VatTuHangHoa1ID"]).Ten;
                    DVT = vatTuHangHoa.DonViTinh;
                    SoLuong = (decimal)dataRow["Value1"];
                    GiaBanTheoBOM = (decimal)dataRow["Value12"];
                    TienCKNT = (decimal)dataRow["Value8"];
                    ThanhTienNT = (decimal)dataRow["Value6"];
                    TienTheoBOM = (decimal)dataRow["Value7"];
                    // The eight values follow the KhoanMucChungTu column order. The total row
                    // added after the loop has eight entries to match.
                    table.Rows.Add(new object[] { MaHang, TenVatTuHangHoa, DVT, SoLuong, GiaBanTheoBOM, TienCKNT, ThanhTienNT, TienTheoBOM
                  });                   
                }
                catch (Exception exception)
                {
                    throw new Exception(exception.Message);
                }

            }

            // Tong ....
            table.Rows.Add(new object[] { "", "Tổng:", "", "", "", "", "",_ChungTu.SoTienNT });

            #endregion

            #region

            // The partner comes from the voucher's stored ID, not from the combo's current text.
            DoiTuongNghiepVu doiTuongNghiepVu = DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID);
            // Three strings passed as title lines: the voucher type name in upper case, "Số: … -
            // Ngày: …" with the date in Vietnamese format, and "Đối tác: …".
            string[] dieuKienSapXep = new string[] { DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten.ToUpper(),
            String.Format("Số: {0} - Ngày: {1}" , _ChungTu.So,_ChungTu.Ngay.ToVnFormat()), 
            String.Format("Đối tác: {0}" , doiTuongNghiepVu.Ten)};

            string fileName = String.Format("{0}-{1}-{2}", txtSo.Text, Config.TenDoanhNghiep, cmbDoiTuong.Text);
            try
            {
                FrmProgressBar.StartShowProgress();
                ExportToExcel.ExportDataToExcel(dieuKienSapXep, table, fileName);
            }
            catch (Exception exception)
            {
                throw new Exception(exception.Message);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }

            #endregion
        }

        #region Export cho ValraRel

        /// <summary>
        /// Same as ExportExcel, but uses the ValraRel table layout and adds Text1 as a fifth
        /// column. Rows are not filtered by state or by the type of their item ID.
        /// </summary>
        protected override void ExportExcelForValraRel()
        {
            DataSet pData = new DataSet();
            #region Tạo DataSet
            // The ValraRel preparation is what supplies the table with the extra column.
            ExportToExcel.PreparingTableForExportExcelForValraRel(ref pData);
            DataTable table = pData.Tables["DanhMucHangHoa"];
            DataTable table2 = pData.Tables["MauNhapHoaDon"];
            #endregion

            #region Prepare for export bang nhap hoa don
            string MaHang = "";
            string MaNhom = "";
            string Ten = "";
            string TienTe = "";
            string XuatXu = "";
            string Ghi = "";
            string _khotrung1ID = "";
            decimal DonGia = 0;
            decimal PhanTramCK = 0;
            decimal TienCK = 0;
            decimal SoLuong = 0;
            decimal GiaBanTheoBOM = 0;
            decimal TienTheoGiaBan = 0;
            decimal TyGia = 0;

            foreach (System.Data.DataRow dataRow in this._GridDataSouce.Rows)
            {
                var vatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID((Guid)dataRow["VatTuHangHoa1ID"]);
                if (vatTuHangHoa != null)
                {
                    MaHang = vatTuHangHoa.Ma;
                    MaNhom = DanhMucNhomVatTuHangHoa.Instance.GetByID(((DoiTuong)DanhMucVatTuHangHoa.Instance.GetByID((Guid)dataRow["VatTuHangHoa1ID"]).NhomVatTuHangHoa).ID).Ma;
                    Ten = DanhMucVatTuHangHoa.Instance.GetByID((Guid)dataRow["VatTuHangHoa1ID"]).Ten;


                    TienTheoGiaBan = (decimal)dataRow["Value12"];
                    SoLuong = (decimal)dataRow["Value1"];
                    DonGia = (decimal)dataRow["Value6"];
                    TienCK = (decimal)dataRow["Value8"];

                    // Text1 is copied only when it holds a string. Otherwise the value is empty.
                    _khotrung1ID = dataRow["Text1"] is string ? (dataRow["Text1"]).ToString() : "";
                    try
                    {
                        // Five values, the last being Text1 or an empty string.
                        table2.Rows.Add(new object[] { MaHang, SoLuong, DonGia, TienCK, _khotrung1ID });
                    }
                    catch (Exception exception)
                    {
                        throw new Exception(exception.Message);
                    }
                }
            }
            #endregion

            #region Export excel file for NCC
            string fileName = String.Format("{0}-{1}-{2}", txtSo.Text, Config.TenDoanhNghiep, cmbDoiTuong.Text);
            try
            {
                FrmProgressBar.StartShowProgress();
                ExportToExcel.ExportDataToExcel(table2, fileName);
            }
            catch (Exception exception)
            {
                throw new Exception(exception.Message);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }

            #endregion
        }

        /// <summary>
        /// ValraRel form of the full export, with Text1 added as a ninth column. The total row
        /// accordingly carries nine entries, with an empty last one. No row is skipped by state or
        /// by the catalogue lookup.
        /// </summary>
        protected override void ExportExcelFullInfoForValraRel()
        {
            DataSet pData = new DataSet();
            #region Tạo DataSet
            ExportToExcel.PreparingTableForExportExcelForValraRel(ref pData);
            DataTable table = pData.Tables["KhoanMucChungTu"];
            #endregion

            #region Prepare for export bang nhap hoa don
            string MaHang = "";
            string TenVatTuHangHoa = "";
            string _khotrung1ID = "";
            string DVT = "";
            decimal SoLuong = 0;
            decimal GiaBanTheoBOM = 0;
            decimal TienTheoBOM = 0;
            decimal TienCKNT = 0;
            decimal ThanhTienNT = 0;

            foreach (System.Data.DataRow dataRow in this._GridDataSouce.Rows)
            {
                try
                {
                    var vatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID((Guid)dataRow["VatTuHangHoa1ID"]);

                    MaHang = vatTuHangHoa.Ma;
                    TenVatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID((Guid)dataRow["VatTuHangHoa1ID"]).Ten;
                    DVT = vatTuHangHoa.DonViTinh;
                    SoLuong = (decimal)dataRow["Value1"];
                    GiaBanTheoBOM = (decimal)dataRow["Value12"];
                    TienCKNT = (decimal)dataRow["Value8"];
                    ThanhTienNT = (decimal)dataRow["Value6"];
                    TienTheoBOM = (decimal)dataRow["Value7"];
                    // Text1 follows the same rule as in the shorter ValraRel export.
                    _khotrung1ID = dataRow["Text1"] is string ? (dataRow["Text1"]).ToString() : "";
                    table.Rows.Add(new object[] { MaHang, TenVatTuHangHoa, DVT, SoLuong, GiaBanTheoBOM, TienCKNT, ThanhTienNT, TienTheoBOM, _khotrung1ID
                  });                   
                }
                catch (Exception exception)
                {
                    throw new Exception(exception.Message);
                }

            }

            // Tong ....
            table.Rows.Add(new object[] { "", "Tổng:", "", "", "", "", "",_ChungTu.SoTienNT, "" });

            #endregion

            #region

            DoiTuongNghiepVu doiTuongNghiepVu = DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID);
            string[] dieuKienSapXep = new string[] { DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten.ToUpper(),
            String.Format("Số: {0} - Ngày: {1}" , _ChungTu.So,_ChungTu.Ngay.ToVnFormat()), 
            String.Format("Đối tác: {0}" , doiTuongNghiepVu.Ten)};

            // Same "number-company-supplier" naming as the other full export.
            string fileName = String.Format("{0}-{1}-{2}", txtSo.Text, Config.TenDoanhNghiep, cmbDoiTuong.Text);
            try
            {
                FrmProgressBar.StartShowProgress();
                ExportToExcel.ExportDataToExcel(dieuKienSapXep, table, fileName);
            }
            catch (Exception exception)
            {
                throw new Exception(exception.Message);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }

            #endregion
        }   

        #endregion

        #region Xử lý sự kiện lưới chứng từ Ctct
        /// <summary>
        /// Sums the non-deleted grid rows into the total boxes. Example: Value12 = 12,345, Value8 =
        /// 10 and Value1 = 3 give 11,110.5 per unit, rounded to the even 11,110, so 33,330 for the
        /// line. A rate of 0.1 then gives VAT 3,333 and goods 29,997.
        /// </summary>
        protected override void FillTongCong()
        {
            try
            {
                decimal phaiTraNgoaiTeVAT = 0;
                decimal thueSuat = 0;
                decimal sumMucCKctNT = 0;

                _TongTienBanLe = 0;
                _TongTienThanhToan = 0;
                _TongTienVon = 0;

                decimal sumTienVon = 0;
              
                decimal sumTongSoLuong = 0;

                foreach (DataRow dr in this._GridDataSouce.Rows)
                {
                    if (dr.RowState != DataRowState.Deleted)
                    {                        
                        // A row adds to the discounted total only when all three cells hold
                        // decimals. DBNull or empty cells leave it out of this sum but not out of
                        // the others.
                        if (dr["Value12"] is decimal && dr["Value8"] is decimal && dr["Value1"] is decimal)
                        {
                            // Math.Round on a decimal rounds to a whole number, and midpoints go
                            // to the even neighbour.
                            decimal tienChietKhauSP = Math.Round((decimal)dr["Value12"] * (100 - (decimal)dr["Value8"])/100 );
                            sumMucCKctNT += Math.Round(tienChietKhauSP * (decimal)dr["Value1"]);
                        }

                        // Value13 totals are shown as the cover-price amount and used for the
                        // discount figure.
                        if (dr["Value13"] is decimal)
                            sumTienVon += Math.Round((decimal)dr["Value13"]);

                        if (dr["Value1"] is decimal)
                            sumTongSoLuong += Math.Round((decimal)dr["Value1"]);
                    }
                }

                // Xử Lý Tính VAT
                if (cmbThueSuat.EditValue is Guid &&  (Guid)cmbThueSuat.EditValue != Guid.Empty)
                {
                    thueSuat = DanhMucThueSuat.Instance.GetByID((Guid)cmbThueSuat.EditValue).MucThueSuat;
                    // A rate of zero or below leaves VAT at 0.
                    if (thueSuat > 0)
                        phaiTraNgoaiTeVAT = sumMucCKctNT * thueSuat;
                }

                // VAT is taken out of the discounted total rather than added to it.
                txtTienHangNT.EditValue = sumMucCKctNT - phaiTraNgoaiTeVAT;
                // The discount shown is the cover-price total minus the discounted total.
                txtTienChietKhauNT.EditValue = sumTienVon - sumMucCKctNT;                
                txtTienVatNT.EditValue = phaiTraNgoaiTeVAT;
                txtSoTienNT.EditValue = sumMucCKctNT;

                txtTongSoLuong.EditValue = sumTongSoLuong;
                txtTienTheoGiaBiaNT.EditValue = sumTienVon;
                // The voucher-level amount repeats the goods amount net of VAT.
                txtSoTienNTPhieu.EditValue = (decimal)txtTienHangNT.EditValue;
            }
            catch (Exception exception)
            {
                // Errors are shown and logged, and boxes not yet assigned keep their old values.
                FrmExceptionNotifier.ShowAndLog(exception);
            }
        }

        #endregion

        /// <summary>
        /// Returns true only when a supplier is chosen. A null value or Guid.Empty returns false.
        /// </summary>
        public bool CheckNeedInfoForNhoGia()
        {
            if (cmbDoiTuong.EditValue == null || (Guid)cmbDoiTuong.EditValue == Guid.Empty)
            {
                return false;
            }
            return true;
        }
    }
}
