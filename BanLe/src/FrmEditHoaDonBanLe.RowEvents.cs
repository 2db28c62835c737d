/*
 * Validates a retail sales invoice and keeps its line grid consistent while the user edits it.
 * CheckFullInfo and CheckXuatHangAm check the header fields and, when negative stock is not
 * allowed, the warehouse stock for each line; both report failure by throwing a CustomException.
 * The button handlers pass save, print, edit and new actions to form methods and show any
 * exception through FrmExceptionNotifier. The closing handler may ask for a password, offer to
 * post the invoice and log an unsaved one. The DataTable row and column handlers recompute each
 * line's quantity, cost, price, discount and amount columns from one another, share state through
 * _DetectedHangTonAm and _AllowShowMessageXuatHangAm, and refresh totals through FillTongCong.
 */
namespace BanLe
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.ServiceModel;
    using System.Windows.Forms;
    using BanHang;
    using BasicForms;
    using CustomControls;
    using CustomSecurity;
    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors;
    using GeneralLibs;
    using KhuyenMai;
    using Lists;
    using ListForms;
    using Vouchers;

    public partial class FrmEditHoaDonBanLe : FrmBase
    {
        /// <summary>
        /// Checks the header in a fixed order: discount total, number, date, customer, warehouse,
        /// tax rate, then lines. At the first failure it moves focus to that editor and throws a
        /// GeneralUserError CustomException, so the user lands on the field to fix. It returns true
        /// only when every check passes and never returns false.
        /// </summary>
        protected bool CheckFullInfo()
        {
            // Both totals default to 0 when their editors are null or blank, so an empty discount
            // always passes the first check.
            decimal tongTienChietKhau = 0, tongSoTienGiaBia = 0;
            
            if (this.txtTongChietKhau.EditValue != null && this.txtTongChietKhau.EditValue.ToString().Trim() != "")
                tongTienChietKhau = Convert.ToDecimal(this.txtTongChietKhau.EditValue.ToString().Trim());
            if (this.txtTongGiaBia.EditValue != null && this.txtTongGiaBia.EditValue.ToString().Trim() != "")
                tongSoTienGiaBia = Convert.ToDecimal(this.txtTongGiaBia.EditValue.ToString().Trim());
            // The test is strictly greater. Example: a discount of 150,000 against a list-price
            // total of 100,000 fails, while 100,000 against 100,000 passes.
            if (tongTienChietKhau > tongSoTienGiaBia)
            {
                this.txtTongChietKhau.Focus();
                throw new CustomException("Tiền Chiết khấu không được nhiều hơn Tổng tiền giá bán lẻ", ExceptionType.GeneralUserError);
            }
            
            if (this.txtSo.Text == "")
            {
                this.txtSo.Focus();
                throw new CustomException("Hãy nhập số", ExceptionType.GeneralUserError);
            }
            
            if (this.dateNgay.Text == "")
            {
                this.dateNgay.Focus();
                throw new CustomException("Hãy nhập ngày", ExceptionType.GeneralUserError);
            }
            // EditValue must be a boxed Guid other than Guid.Empty; null or a value of any other
            // type fails the same way.
            if (!(this.cmbDoiTuong.EditValue is Guid) || (Guid)this.cmbDoiTuong.EditValue == Guid.Empty)
            {
                this.cmbDoiTuong.Focus();
                throw new CustomException("Hãy chọn khách hàng", ExceptionType.GeneralUserError);
            }
            if (!(this.cmbKho.EditValue is Guid) || (Guid)this.cmbKho.EditValue == Guid.Empty)
            {
                this.cmbKho.Focus();
                throw new CustomException("Hãy chọn kho xuất hàng", ExceptionType.GeneralUserError);
            }
            // A disabled tax combo is not validated. Instead it is set to the rate whose Ma is
            // "V00" in DanhMucThueSuat, so the header has a tax rate once this method returns.
            if (this.cmbThueSuat.Enabled)
            {
                if (this.cmbThueSuat.EditValue == null || (Guid) this.cmbThueSuat.EditValue == Guid.Empty)
                {
                    this.cmbThueSuat.Focus();
                    throw new CustomException("Hãy chọn thuế suất", ExceptionType.GeneralUserError);
                }
            }
            else
                this.cmbThueSuat.EditValue = ((DoiTuong)DanhMucThueSuat.Instance.GetByProperty("Ma", "V00")).ID;
            
            // Only the first dependent document's line list is counted. Lines whose quantities
            // total zero fail as well, even when the list is not empty.
            if (_ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.Count == 0 ||
                (decimal)this.txtTongSoLuong.EditValue == 0)
            {
                this.cmbMaHang.Focus();
                throw new CustomException("Hãy chọn mặt hàng cho hóa đơn", ExceptionType.GeneralUserError);
            }
            
            return true;
        }

        /// <summary>
        /// Hàm này kiểm tra coi có đủ hàng tồn để xuất không. Nếu ko đủ thì xác định xem mình có cho phép xuất hàng dư ðo hay không.
        /// </summary>
        /// <returns></returns>
        protected bool CheckXuatHangAm()
        {
            // The warehouse is required even when negative stock is allowed, because this test
            // runs before the configuration check.
            if (!(this.cmbKho.EditValue is Guid) || (Guid)this.cmbKho.EditValue == Guid.Empty)
            {
                throw new CustomException("Phải chọn kho trước khi bán hàng.");
            }
            // Nếu không cho phép xuất hàng dư, hàm này kiểm tra coi liệu có đủ hàng tồn để xuất không
            if (Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
            {
                #region Kiểm tra hàng tồn
                // Kiem tra xuat hang am hay ko
                SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
                // One connection is opened and one SqlCommand is reused for every stock query in
                // the loop. The finally block closes the connection on success, on a shortage and
                // on any error.
                try
                {
                    conn.Open();
                    SqlCommand cmd = conn.CreateCommand();

                    ChungTu chungTu = _ChungTu.DanhSachChungTuPhuThuoc[0];
                    ThoiDiemKhoaSo thoiDiemChotSoGanNhat = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(dateNgay.DateTime);

                    // Keeps a running quantity per item, so an item split across several lines is
                    // checked against its combined quantity. Example: lines of 3 and 4 of the same
                    // item with 5 in stock; the first line passes (5 ≥ 3), the second compares 5
                    // with 7 and throws.
                    Dictionary<Guid, decimal> tongSoLuongTheoHang = new Dictionary<Guid, decimal>();
                    foreach (KhoanMucChungTu khoanMuc in chungTu.DanhSachKhoanMuc)
                    {
                        decimal soLuongCanXuat = Convert.ToDecimal(khoanMuc.Value1);
                        if (tongSoLuongTheoHang.ContainsKey(khoanMuc.VatTuHangHoa1ID))
                            soLuongCanXuat += tongSoLuongTheoHang[khoanMuc.VatTuHangHoa1ID];
                        tongSoLuongTheoHang[khoanMuc.VatTuHangHoa1ID] = soLuongCanXuat;
                        // Stock for this item in the chosen warehouse is taken with a cutoff one
                        // second before the invoice date-time, so movements at exactly that moment
                        // are excluded.
                        TonKho tonKho = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(
                                cmd, dateNgay.DateTime.AddSeconds(-1), (Guid)cmbKho.EditValue, khoanMuc.VatTuHangHoa1ID);
                        // A line fails when the warehouse holds less than the total quantity
                        // (Value1) of that item so far. The first short item stops the loop and
                        // names that item.
                        if (tonKho.SoLuong < soLuongCanXuat)
                            throw new CustomException(String.Format("Không đủ hàng {0} để xuất", DanhMucVatTuHangHoa.Instance.GetByID(khoanMuc.VatTuHangHoa1ID).Ten), ExceptionType.GeneralUserError);
                    }
                }
                catch (SqlException ex)
                {
                    // SQL errors become a CustomException whose text comes from
                    // CustomException.GetSqlExceptionMessage.
                    throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                }
                catch (System.Exception ex)
                {
                    // A CustomException, including the shortage error thrown in the loop, is
                    // rethrown as it is, so its user-error type reaches the caller. Any other
                    // exception is rewrapped as a plain Exception that carries only the message.
                    if (ex is CustomException)
                        throw ex;
                    else
                        throw new System.Exception(ex.Message);
                }
                finally
                {
                    conn.Close();
                }
                #endregion Kiểm tra hàng tồn
                return true;
            }
            // Reached when negative stock is allowed; no stock query is made. The method never
            // returns false, so callers see failure only as an exception.
            return true;
        }
        #region Events
        #region Event Handlers
        /// <summary>
        /// This and the other action handlers below catch every exception from the form method they
        /// call and show and log it through FrmExceptionNotifier. A user error such as a
        /// CustomException is therefore shown as a message instead of escaping the event.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                this.Save();
            }
            catch (Exception exc) { FrmExceptionNotifier.ShowAndLog(exc); }
        }
        private void btnSaveAndPrint_Click(object sender, EventArgs e)
        {
            try
            {
                this.SaveAndPrint();
            }
            catch (Exception exc) { FrmExceptionNotifier.ShowAndLog(exc); }
        }
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Two specific store names use the A4 Crystal Report layout; every other store
                // uses the default layout.
                if (DanhMucStore.CheckStoreName("VELRIDEX") || DanhMucStore.CheckStoreName("NORVONIX"))
                    this.PrintQuaCrystalReportA4();
                else
                    this.PrintQuaCrystalReport();
            }
            catch (Exception exc) { FrmExceptionNotifier.ShowAndLog(exc); }
        }
        private void btnSavePrintForeign_Click(object sender, EventArgs e)
        {
            try
            {
                this.SaveAndPrintForeignLanguage();
            }
            catch (Exception exc) { FrmExceptionNotifier.ShowAndLog(exc); }
        }
        private void btnCreateNew_Click(object sender, EventArgs e)
        {
            try
            {
                this.Reset();
            }
            catch (Exception exc) { FrmExceptionNotifier.ShowAndLog(exc); }
        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // The usage-log entry is written only after Edit returns without throwing.
                this.Edit();
                // Edits made under one fixed super-admin user name are not logged. Every other
                // user gets a "Sửa" entry with the invoice number and its date-time.
                if (User.CurUser.UserName != "SupAdmin")
                {
                    string ChuThich = string.Format("Hóa đơn bán lẻ số: {0} - ngày {1}",
                        this.txtSo.Text,
                        CommonLib.DateTimeHourVNToString(this.dateNgay.DateTime));
                    NhatKySuDung.Insert2DB("Sửa", ChuThich);
                }
            }
            catch (Exception exc) { FrmExceptionNotifier.ShowAndLog(exc); }
        }
        /// <summary>
        /// Decides whether the form may close. It may demand a password for an open invoice that
        /// has lines, offers to post a saved but unposted invoice, logs an invoice closed with
        /// lines but not posted, and stops the timer. Any exception cancels the close and is shown
        /// to the user.
        /// </summary>
        private void FrmEditHoaDonBanLe_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                string ma = "";
                // If the document type cannot be resolved, the handler returns at once with none
                // of the checks below, and the form closes.
                try
                {
                    ma = DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ma;
                }
                catch (Exception)
                {
                    return;
                }
                int count = 0;
                // count stays 0 when the grid is not bound to a DataTable, and a count of 0 skips
                // the password, post-prompt and logging steps.
                if (customGridKhoanMuc.DataSource is DataTable)
                    count = (customGridKhoanMuc.DataSource as DataTable).Rows.Count;
                // The name reads backwards: true lets the form close and false blocks it.
                bool cancel = true;
                if ((_EditState == EditState.CreatingNew || _EditState == EditState.Modifying) && count > 0)
                {
                    // The password is asked only while creating or modifying an invoice with
                    // lines, and only when this setting disallows it. Users in the Admin role and
                    // the fixed super-admin name are exempt.
                    if (Config.MoXoaHangCanQuetThe == DuocPhepMoXoaHangCanQuetThe.KhongDuocPhep)
                    {
                        if (User.CurUser.RoleList.Contains("Admin") ||
                        User.CurUser.UserName == "SupAdmin")
                        {
                            cancel = true;
                        }
                        else
                        {
                            // Any dialog result other than OK keeps the form open.
                            FrmVerifiedPassword frmVerifyPassword = new FrmVerifiedPassword();
                            if (frmVerifyPassword.ShowDialog() == DialogResult.OK)
                                cancel = true;
                            else
                                cancel = false;
                        }
                    }
                    else
                    {
                        cancel = true;
                    }
                }
                if (cancel == false)
                {
                    e.Cancel = true;
                    return;
                }
                    
                // A ChungTuID of Guid.Empty skips the post prompt.
                if (_ChungTu.ChungTuID != Guid.Empty)
                {
                    // The save prompt appears for a saved invoice that was not just posted here
                    // (reopened, or unposted by "Sửa"). Order and stocktake documents and empty
                    // grids are never prompted.
                    if (_EditState != EditState.CreatingNew && _EditState != EditState.SavedInLedger 
                        && _EditState != EditState.Undefined 
                        && ma != "PhieuDatHang" && ma != "PhieuKiemKe" && count > 0)
                    {
                        // Yes runs Save, and a false result cancels the close. No lets the close
                        // go on without saving.
                        if (MessageBox.Show("Chứng từ này chưa ghi sổ. Bạn có muốn ghi sổ không?", "Cảnh báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            if (!this.Save())
                            {
                                e.Cancel = true;
                                return;
                            }
                        }
                    }
                }
                // tempTable is non-null whenever count > 0, because count is only taken from a
                // bound DataTable.
                DataTable tempTable = customGridKhoanMuc.DataSource as DataTable;
                
                // With this setting on, closing an unposted invoice (GhiSo false) that has lines
                // writes a "Xóa" log entry. The entry holds the number, the total text and the
                // item names, each followed by " | ", so items A and B give "A | B | ". Rows whose
                // item id is not found are left out.
                if (Config.KiemTraHoaDonBanLeKhongLuu == KiemTraHoaDonBanLeKhongLuu.DuocPhep)
                { 
                    if (!_ChungTu.GhiSo && count > 0)
                    {
                        string chuoiMatHangThanhTien = "";
                        VatTuHangHoa vatTuHangHoa;
                        foreach (DataRow row in tempTable.Rows)
                        {
                            vatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);
                            if (vatTuHangHoa != null)
                            {
                                chuoiMatHangThanhTien += vatTuHangHoa.Ten + " | ";
                            }
                        }
                        NhatKySuDung.Insert2DB("Xóa ", String.Format("HĐBL: {0}, Thành tiền = {1} VNĐ (Gồm: {2}) mà không lưu", this.txtSo.Text.Trim(), this.txtTongSoTien.Text.Trim(), chuoiMatHangThanhTien));
                    }
                }
                // The early return for an unknown document type and every return that cancels the
                // close all skip this stop.
                this.timer.Stop();
            }
            catch (Exception ex)
            { e.Cancel = true; FrmExceptionNotifier.ShowAndLog(ex); }
        }
        private void DataTable_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
            try
            {
                // Recomputes the footer totals after a line is removed.
                this.FillTongCong();
            }
            catch (Exception exc) { FrmExceptionNotifier.ShowAndLog(exc); }
        }
        /// <summary>
        /// Runs after any row change. It fills a missing list price, removes a row that the column
        /// handler flagged in _DetectedHangTonAm, and refreshes totals.
        /// </summary>
        private void DataTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            try
            {
                DataRow row = e.Row;
                try
                {
                    // Value12 is filled only when an item is set and Value12 is not yet a decimal,
                    // so a list price already on the row is kept. A lookup failure on a
                    // half-entered new row is ignored.
                    if (row["VatTuHangHoa1ID"] is Guid && !(row["Value12"] is Decimal))
                        row["Value12"] = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).GiaBia;
                }
                catch (Exception)
                {
                    // Nếu mà có lỗi khi dòng mới dc add thì bỏ qua, chờ cho ngta chọn hàng đã
                }
                // The flagged row is removed here, in a later event, rather than inside
                // ColumnChanged. With no warehouse chosen, a flagged row is dropped and the flag
                // cleared.
                if (!(this.cmbKho.EditValue is Guid) || (Guid)this.cmbKho.EditValue == Guid.Empty)
                {
                    if (_DetectedHangTonAm != null)
                    {
                        if (customGridKhoanMuc.DataSource is DataTable)
                            (customGridKhoanMuc.DataSource as DataTable).Rows.Remove(_DetectedHangTonAm);
                        _DetectedHangTonAm = null;
                    }
                }
                // With negative stock disallowed, a row flagged for having no stock is dropped
                // too, even when a warehouse is chosen. Errors from the removal are ignored.
                if (Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
                {
                    if (_DetectedHangTonAm != null)
                    {
                        try
                        {
                            if (customGridKhoanMuc.DataSource is DataTable)
                                (customGridKhoanMuc.DataSource as DataTable).Rows.Remove(_DetectedHangTonAm);
                            _DetectedHangTonAm = null;
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                // Totals are refreshed after every row change, including changes where nothing
                // above applied.
                this.FillTongCong();
            }
            catch (Exception exc) { FrmExceptionNotifier.ShowAndLog(exc); }
        }
        /// <summary>
        /// Switches on the caption of the changed column and recomputes dependent columns of the
        /// same row. A write inside a case can raise this event again for the written column; the
        /// comparisons before several writes skip a write whose value already matches. Exceptions
        /// are shown and logged, so one bad edit does not end the grid session.
        /// </summary>
        private void DataTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            DataRow row = e.Row;
            try
            {
            switch (e.Column.Caption)
            {
                case "VatTuHangHoa1ID":
                    // A cleared item id needs no work.
                    if (row == null || !(row["VatTuHangHoa1ID"] is Guid))
                        return;
                    try
                    {
                        // With no warehouse chosen, the user is warned, the row is flagged for the
                        // row handler to remove, and a Down key is sent to move off the row; the
                        // item is not priced.
                        if (!(this.cmbKho.EditValue is Guid) || (Guid)this.cmbKho.EditValue == Guid.Empty)
                        {
                            BasicForms.FrmWarning.Show("Thông báo", "Chưa chọn kho.");
                            _DetectedHangTonAm = row;
                            System.Windows.Forms.SendKeys.Send("{DOWN}");
                            return;
                        }
                    }
                    catch (Exception)
                    {
                    }
                    
                    try
                    {
                        // With negative stock disallowed, an item is refused the same way when its
                        // stock, truncated to int, is 0 or less. Example: 0.5 in stock truncates
                        // to 0 and is refused. Clearing _AllowShowMessageXuatHangAm skips the
                        // Value1 handler's next shortage message once.
                        if (Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
                        {
                            TonKho tonKho = null, tonKhoNgayHienTai = null;
                            TinhToanTon((Guid)this.cmbKho.EditValue, (Guid)row["VatTuHangHoa1ID"], ref tonKho, ref tonKhoNgayHienTai);
                            if ((int)tonKho.SoLuong <= 0)
                            {
                                _AllowShowMessageXuatHangAm = false;
                                MessageBox.Show(String.Format("Không đủ hàng {0} để xuất", DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten));
                                _DetectedHangTonAm = row;
                                System.Windows.Forms.SendKeys.Send("{DOWN}");
                                return;
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                    
                    VatTuHangHoa vatTu = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);
                    // A new line gets quantity 1. When a quantity is already present, the cost
                    // (Value2) is recalculated for the new item.
                    if (!(row["Value1"] is Decimal))
                        row["Value1"] = 1;  // Default Value - Số lượng là 1
                    else
                        TinhGiaVonLaiTungDong(row);
                    // The unit price starts at the item's list price before a discount is chosen.
                    row["Value6"] = vatTu.GiaBia;  // Default Value - Đơn giá là Giá bán lẻ
                    DoiTuongNghiepVu loaiKhach = null;
                    if (cmbDoiTuong.EditValue is Guid && (Guid)cmbDoiTuong.EditValue != Guid.Empty)
                    {
                        loaiKhach = DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)cmbDoiTuong.EditValue);
                    }
                    // Discount (Value8) precedence: an active promotion that lists this customer,
                    // then the customer's VIP card discount when it is above 0, then the item's
                    // retail discount.
                    DoiTuongKhuyenMai doiTuong = null;
                    if (_ActiveChuongTrinhKhuyenMai != null && cmbDoiTuong.EditValue is Guid)
                        doiTuong = DanhMucDoiTuongKhuyenMai.Instance.GetByIDs(_ActiveChuongTrinhKhuyenMai.ID, (Guid)cmbDoiTuong.EditValue);

                    if (doiTuong != null)
                    {
                        // KieuKhuyenMai 0 looks up a discount per item and 2 looks one up per item
                        // group. Each falls back to the item's retail discount when the promotion
                        // has no entry, and only a found entry stamps ChuongTrinhKhuyenMaiID on
                        // the row.
                        if (_ActiveChuongTrinhKhuyenMai != null && _ActiveChuongTrinhKhuyenMai.KieuKhuyenMai == 0)
                        {
                            ChiTietKhuyenMaiTheoThoiGian chiTietKhuyenMaiHangHoa = DanhMucChiTietKhuyenMaiTheoThoiGian.Instance.GetByKey(_ActiveChuongTrinhKhuyenMai.ID, vatTu.ID);
                            if (chiTietKhuyenMaiHangHoa != null)
                            {
                                row["Value8"] = chiTietKhuyenMaiHangHoa.ChietKhauKhuyenMai;
                                row["ChuongTrinhKhuyenMaiID"] = _ActiveChuongTrinhKhuyenMai.ID;
                            }
                            else
                                row["Value8"] = vatTu.ChietKhauBanLe;
                        }
                        else if (_ActiveChuongTrinhKhuyenMai != null && _ActiveChuongTrinhKhuyenMai.KieuKhuyenMai == 2)
                        {
                            ChiTietKhuyenMaiTheoThoiGianNhomHang chiTietKhuyenMaiNhomHang = 
                                DanhMucChiTietKhuyenMaiTheoThoiGianNhomHang.Instance.GetByKey(_ActiveChuongTrinhKhuyenMai.ID, vatTu.NhomVatTuHangHoa.ID);
                            if (chiTietKhuyenMaiNhomHang != null)
                            {
                                row["Value8"] = chiTietKhuyenMaiNhomHang.ChietKhauKhuyenMai;
                                row["ChuongTrinhKhuyenMaiID"] = _ActiveChuongTrinhKhuyenMai.ID;
                            }
                            else
                                row["Value8"] = vatTu.ChietKhauBanLe;
                        }
                        else if (_ActiveChuongTrinhKhuyenMai != null && _ActiveChuongTrinhKhuyenMai.KieuKhuyenMai == 1)
                        {
                            // KieuKhuyenMai 1 sums the customer's spending over the promotion's
                            // date range and takes the first tier where TongTienTu ≤ total <
                            // TongTienDen. Example: tiers 0–1,000,000 at 2 and 1,000,000–5,000,000
                            // at 5 with a total of 1,000,000 give 5, because the upper bound is
                            // exclusive.
                            if (cmbDoiTuong.EditValue is Guid)
                            {
                                if (doiTuong != null)
                                {
                                    decimal chietKhauKhuyenMai = 0, tongTienTichLuy = 0;
                                    tongTienTichLuy = DanhMucChiTietKhuyenMaiTheoTongTienTichLuy.Instance.CalculateTongTienTichLuyTheoKhachHang(
                                        (Guid)cmbDoiTuong.EditValue, _ActiveChuongTrinhKhuyenMai.NgayBatDauTinhTongTien, _ActiveChuongTrinhKhuyenMai.NgayKetThucTinhTongTien);
                                    foreach (ChiTietKhuyenMaiTheoTongTienTichLuy ctkm in DanhMucChiTietKhuyenMaiTheoTongTienTichLuy.Filter(
                                        String.Format("ChuongTrinhKhuyenMaiID = '{0}'", _ActiveChuongTrinhKhuyenMai.ID)))
                                    {
                                        if (ctkm.TongTienTu <= tongTienTichLuy && tongTienTichLuy < ctkm.TongTienDen)
                                        {
                                            if (ctkm != null)
                                                chietKhauKhuyenMai = ctkm.ChietKhauKhuyenMai;
                                            break;
                                        }
                                    }
                                    // When no tier matches, the discount stays 0, and the
                                    // promotion id is still stamped on the row.
                                    if (chietKhauKhuyenMai >= 0)
                                    {
                                        row["Value8"] = chietKhauKhuyenMai;
                                        row["ChuongTrinhKhuyenMaiID"] = _ActiveChuongTrinhKhuyenMai.ID;
                                    }
                                    else
                                        row["Value8"] = 0;
                                }
                                else
                                    row["Value8"] = 0;
                            }
                        }
                        else if (loaiKhach != null && loaiKhach.ChietKhauTheVIP > 0)
                        {
                            // Reached for a promotion type other than 0, 1 or 2.
                            row["Value8"] = loaiKhach.ChietKhauTheVIP;
                        }
                        else
                        {
                            row["Value8"] = vatTu.ChietKhauBanLe;
                        }
                    }
                    else if (loaiKhach != null && loaiKhach.ChietKhauTheVIP > 0)
                    {
                        row["Value8"] = loaiKhach.ChietKhauTheVIP;
                    }
                    else
                    {
                        row["Value8"] = vatTu.ChietKhauBanLe;
                    }
                    // The list price is reset to the item's value on every item change, replacing
                    // any earlier value.
                    row["Value12"] = vatTu.GiaBia;
                    break;
                #region Value1 column handler
                // Quantity changed. If negative stock is disallowed and stock is below the
                // quantity, it shows the shortage message unless suppressed once, sets _AllowSave
                // to false and reverts the quantity. Otherwise it sets _AllowSave to true and
                // recalculates the cost and the three line amounts.
                case "Value1":
                    {
                        if (row["Value1"] is Decimal)
                        {
                            // Stock is taken one second before the invoice date-time, as in
                            // CheckXuatHangAm, through the overload without a SqlCommand.
                            TonKho tonKho = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(
                                dateNgay.DateTime.AddSeconds(-1), (Guid)cmbKho.EditValue, (Guid)row["VatTuHangHoa1ID"]);
                            if (tonKho.SoLuong < (decimal)row["Value1"] &&
                                Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
                            {
                                if (_AllowShowMessageXuatHangAm)
                                {
                                    MessageBox.Show(String.Format("Không đủ hàng {0} để xuất", DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten));
                                }
                                _AllowShowMessageXuatHangAm = true;
                                _AllowSave = false;
                                // The quantity reverts to Value13 / Value12. Example: 50,000 /
                                // 10,000 gives 5. When that ratio already equals the entered
                                // quantity, or either column is missing, the quantity is cleared
                                // to DBNull instead.
                                if (row["Value12"] is Decimal &&
                                    row["Value13"] is Decimal && (decimal)row["Value1"] != (decimal)row["Value13"] / (decimal)row["Value12"])
                                {
                                    row["Value1"] = (decimal)row["Value13"] / (decimal)row["Value12"];
                                }
                                else
                                {
                                    row["Value1"] = DBNull.Value;
                                }
                            }
                            else
                            {
                                // The amounts are Value5 = Value1 × Value4, Value7 = Value1 ×
                                // Value6 and Value13 = Value1 × Value12. Example: 3 × 20,000 gives
                                // 60,000.
                                _AllowSave = true;
                                TinhGiaVonLaiTungDong(row);
                                if (row["Value4"] is Decimal)
                                    row["Value5"] = (decimal)row["Value1"] * (decimal)row["Value4"];
                                if (row["Value6"] is Decimal)
                                    row["Value7"] = (decimal)row["Value1"] * (decimal)row["Value6"];
                                if (row["Value12"] is Decimal)
                                    row["Value13"] = (decimal)row["Value1"] * (decimal)row["Value12"];
                                
                            }
                        }
                        break;
                    }
                #endregion Value1 column handler
                #region Value2 column handler
                // Value3 = Value1 × Value2, only when Value2 is positive. Example: 4 × 12,500
                // gives 50,000.
                case "Value2":
                    {
                        if (row["Value1"] is Decimal && (decimal)row["Value2"] > 0)
                        {
                            if (!(row["Value3"] is Decimal) || (decimal)row["Value3"] != (decimal)row["Value1"] * (decimal)row["Value2"])
                                row["Value3"] = (decimal)row["Value1"] * (decimal)row["Value2"];
                        }
                        break;
                    }
                #endregion Value2 column handler
                #region Value3 column handler
                // The inverse of the Value2 case: Value2 = Value3 / Value1 for a positive
                // quantity. Example: 50,000 / 4 gives 12,500. A quantity of 0 is skipped, so there
                // is no division by zero.
                case "Value3":
                    {
                        if (row["Value1"] is Decimal && (decimal)row["Value1"] > 0)
                        {
                            if (!(row["Value2"] is Decimal) || (decimal)row["Value2"] != (decimal)row["Value3"] / (decimal)row["Value1"])
                                row["Value2"] = (decimal)row["Value3"] / (decimal)row["Value1"];
                        }
                        break;
                    }
                #endregion Value3 column handler
                #region Value4 column handler
                // Value6 = Value4 × (1 + rate). With the tax combo disabled, the rate comes from
                // CalculateThueNhapKhoByHangHoa for this item and warehouse; otherwise it is the
                // selected ThueSuat's MucThueSuat. Example: 100,000 at 0.1 gives 110,000.
                case "Value4":
                    {
                        if (!this.cmbThueSuat.Enabled)
                        {
                            decimal thueSuat = 0;
                            thueSuat = VatTuHangHoa.CalculateThueNhapKhoByHangHoa((Guid)row["VatTuHangHoa1ID"], (Guid)(this.cmbKho.EditValue)) ;
                            if ((Guid) this.cmbThueSuat.EditValue != Guid.Empty)
                            { 
                                if (!(row["Value6"] is Decimal) ||
                                    (decimal)row["Value6"] != (decimal)row["Value4"] * (1 + thueSuat))
                                    row["Value6"] = (decimal)row["Value4"] * (1 + thueSuat);
                            }
                        }
                        else
                        {
                            if ((Guid)this.cmbThueSuat.EditValue != Guid.Empty)
                            {
                                Guid thueSuatID = (Guid)this.cmbThueSuat.EditValue;
                                if (!(row["Value6"] is Decimal) ||
                                    (decimal)row["Value6"] != (decimal)row["Value4"] * (1 + DanhMucThueSuat.Instance.GetByID(thueSuatID).MucThueSuat))
                                {
                                    row["Value6"] = (decimal)row["Value4"] * (1 + DanhMucThueSuat.Instance.GetByID(thueSuatID).MucThueSuat);
                                }
                            }
                        }

                        // Value5 is recomputed even when the price above was not changed.
                        if (row["Value1"] is Decimal && row["Value4"] is Decimal)
                        {
                            row["Value5"] = (decimal)row["Value1"] * (decimal)row["Value4"];
                        }
                        break;
                    }
                #endregion Value4 column handler
                #region Value6 column handler
                // The reverse of the Value4 case: Value4 = Value6 / (1 + rate). Example: 110,000
                // at 0.1 gives 100,000. With the combo enabled but no rate selected, Value4 simply
                // equals Value6.
                case "Value6":
                    {
                        if (!this.cmbThueSuat.Enabled)
                        {
                            decimal thueSuat = 0;
                            thueSuat = VatTuHangHoa.CalculateThueNhapKhoByHangHoa((Guid)row["VatTuHangHoa1ID"], (Guid)(this.cmbKho.EditValue));
                            if (!(row["Value4"] is Decimal) ||
                                (decimal)row["Value4"] != (decimal)row["Value6"] / (1 + thueSuat))
                                row["Value4"] = (decimal)row["Value6"] / (1 + thueSuat);
                        }
                        else
                        {
                            if ((Guid)this.cmbThueSuat.EditValue != Guid.Empty)
                            {
                                Guid thueSuatID = (Guid)this.cmbThueSuat.EditValue;
                                ThueSuat thueSuat = DanhMucThueSuat.Instance.GetByID(thueSuatID);
                                if (thueSuat != null)
                                if (!(row["Value4"] is Decimal) ||
                                    (decimal)row["Value4"] != (decimal)row["Value6"] / (1 + DanhMucThueSuat.Instance.GetByID(thueSuatID).MucThueSuat))
                                    row["Value4"] = (decimal)row["Value6"] / (1 + DanhMucThueSuat.Instance.GetByID(thueSuatID).MucThueSuat);
                            }
                            else
                            {
                                row["Value4"] = (decimal)row["Value6"];
                            }
                        }
                        try
                        {
                        // Discount percent from the prices: Value8 = 100 − Value6 × 100 / Value12.
                        // Example: 90,000 against 100,000 gives 10. A missing or zero list price
                        // makes the cast or the division throw, and that exception is ignored.
                        if (!(row["Value12"] is Decimal) || !(row["Value6"] is Decimal) ||
                            (decimal)row["Value8"] != 100 - (decimal)row["Value6"] * 100 / (decimal)row["Value12"])
                        {
                            decimal giaBan = (decimal)row["Value6"], giaBia = (decimal)row["Value12"];
                            row["Value8"] = 100 - (decimal)row["Value6"] * 100 / (decimal)row["Value12"];
                        }
                        }
                        catch (Exception ex)
                        {

                        }
                        // Value7 = Value1 × Value6, and totals are refreshed right away.
                        if (row["Value1"] is Decimal && row["Value6"] is Decimal)
                        {
                            row["Value7"] = (decimal)row["Value1"] * (decimal)row["Value6"];
                            FillTongCong();
                        }
                        break;
                    }
                #endregion Value6 column handler
                #region Value7 column handler
                // Unit price from the line amount: Value6 = Value7 / Value1 when the quantity is
                // non-zero. Example: 60,000 / 3 gives 20,000.
                case "Value7":
                    { 
                        if (row["Value7"] != DBNull.Value && row["Value1"] != DBNull.Value && (decimal)row["Value1"] != 0)
                        {
                            if (row["Value6"] != DBNull.Value)
                            {
                                if ((decimal)e.Row["Value6"] != (decimal)e.Row["Value7"] / (decimal)e.Row["Value1"])
                                    e.Row["Value6"] = (decimal)e.Row["Value7"] / (decimal)e.Row["Value1"];
                            }
                            else
                            {
                                e.Row["Value6"] = (decimal)e.Row["Value7"] / (decimal)e.Row["Value1"];
                            }
                        }
                        break;
                    }
                #endregion Value7 column handler                    
                #region Value8 column handler
                // Price from the discount, rounded to 2 decimals: Value6 = Value12 × (100 −
                // Value8) / 100. Example: 100,000 at 15 gives 85,000.00.
                case "Value8":
                    {
                        if (row["Value12"] != DBNull.Value && row["Value8"] != DBNull.Value)
                            row["Value6"] = Math.Round((decimal)row["Value12"] * (100 - (decimal)row["Value8"]) / 100, 2);
                        break;
                    }
                #endregion Value8 column handler                    
                #region Value12 column handler
                // A new list price re-derives the price with the current discount, then Value13 =
                // Value1 × Value12.
                case "Value12":
                    {
                        if (row["Value12"] != DBNull.Value && row["Value8"] != DBNull.Value)
                            row["Value6"] = Math.Round((decimal)row["Value12"] * (100 - (decimal)row["Value8"]) / 100, 2);
                        if (row["Value12"] != DBNull.Value && row["Value1"] != DBNull.Value)
                        {
                            e.Row["Value13"] = (decimal)e.Row["Value1"] * (decimal)e.Row["Value12"];
                        }

                        break;
                    }
                #endregion Value12 column handler
                #region Value13 column handler
                // A Value13 change needs no follow-up here; the Value1 handler reads Value13 when
                // it reverts a quantity.
                case "Value13":
                    {
                        break;
                    }
                #endregion Value13 column handler
                default:
                    break;
            }
            }
            catch (Exception exc) { FrmExceptionNotifier.ShowAndLog(exc); }
        }
        /// <summary>
        /// Sets the line cost (Value2) only when an item, a decimal quantity and a warehouse are
        /// all present; otherwise the row is unchanged. Under BinhQuanGiaNhap it asks
        /// TonKho.GetGiaVon for this item, warehouse, date and quantity. Any other method uses 72%
        /// of the list price, so 100,000 gives 72,000. Writing Value2 can raise the Value2 column
        /// case, which updates Value3.
        /// </summary>
        void TinhGiaVonLaiTungDong(DataRow row)
        {
            ThoiDiemKhoaSo thoiDiemChotSoGanNhat = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(dateNgay.DateTime);

            List<decimal> listGiaTri = new List<decimal>();

            if (row["VatTuHangHoa1ID"] is Guid && row["Value1"] is Decimal && cmbKho.EditValue is Guid)
            {
                Guid vatTuHangHoaID = (Guid)row["VatTuHangHoa1ID"];
                if (LocalSettings.PhuongPhapTinhGiaTonKho == GeneralLibs.PhuongPhapTinhGiaTonKho.BinhQuanGiaNhap)
                {
                    row["Value2"] = TonKho.GetGiaVon(
                        (Guid)row["VatTuHangHoa1ID"], (Guid)cmbKho.EditValue, dateNgay.DateTime, (decimal)row["Value1"]);
                }
                else
                {
                    // LowPrice
                    row["Value2"] = CommonLib.ConvertToDecimal(row["Value12"]) * .72M;
                }
            }
        }
        #endregion
        #endregion
    }
}
