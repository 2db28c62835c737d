/*
 * Drives a retail sale-invoice form: its grid rows are edited through DataTable events, and the
 * form decides whether it may close. A column edit in the line grid recalculates dependent
 * columns, and those writes re-enter DataTable_ColumnChanged for the changed column.
 * Compare-before-write guards, plus values that settle after one round trip, stop these chains
 * from looping. A new item is checked against the warehouse and stock, and a rejected row is
 * stored in _DetectedHangTonAm. DataTable_RowChanged then removes that row once the row event
 * fires. Other handlers keep the change-due field in step with the total, renumber the invoice
 * when the warehouse changes, and lower a line's quantity by one from a shortcut.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using BasicForms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GeneralLibs;
using KhuyenMai;
using Lists;
using Vouchers;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_TheThanhVien_Hybrid_ChietKhau_VNPAY : FrmBase
    {
        #region Form events

        /// <summary>
        /// Decides whether the form may close: a permission check, an optional post prompt, a
        /// deletion log entry, then the timer stop; any exception cancels the close and is shown.
        /// </summary>
        private void FrmEditHoaDonBanLe_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                string LoaiChungTu = "";
                try
                {
                    // If the voucher-type lookup throws, the handler returns without setting
                    // e.Cancel, so the form closes and none of the later steps run, the timer stop
                    // included.
                    LoaiChungTu = DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ma;
                }
                catch (Exception) { return; }

                int ChiTieuKyKeCount = 0;
                // The row count is 0 when the grid source is not a DataTable, and that skips the
                // permission, post and log steps.
                if (customGridKhoanMuc.DataSource is DataTable) ChiTieuKyKeCount = (customGridKhoanMuc.DataSource as DataTable).Rows.Count;

                bool AllowClose = true;
                // The permission check applies only while a voucher with lines is being edited or
                // created, and only when the configuration forbids clearing scanned goods freely.
                if ((_EditState == EditState.Modifying || _EditState == EditState.CreatingNew) && ChiTieuKyKeCount > 0)
                {
                    if (Config.MoXoaHangCanQuetThe == DuocPhepMoXoaHangCanQuetThe.KhongDuocPhep)
                    {
                        // Users with the Admin role or the SupAdmin user name may close without
                        // further checks; everyone else must pass the password dialog, or the
                        // close is cancelled.
                        if (CustomSecurity.User.CurUser.RoleList.Contains("Admin") || CustomSecurity.User.CurUser.UserName == "SupAdmin") AllowClose = true;
                        else
                        {
                            var f = new CustomControls.FrmVerifiedPassword();
                            if (f.ShowDialog() == DialogResult.OK) AllowClose = true;
                            else AllowClose = false;
                        }
                    }
                    else
                    {
                        AllowClose = true;
                    }
                }

                if (!AllowClose)
                {
                    e.Cancel = true;
                    return;
                }

                if (_ChungTu.ChungTuID != Guid.Empty)
                {
                    // The post prompt skips new and already saved vouchers, the two named voucher
                    // types, and vouchers with no lines; a failed Save keeps the form open.
                    if (_EditState != EditState.Saved
                        && _EditState != EditState.CreatingNew
                        && LoaiChungTu != "PhieuDatHang"
                        && LoaiChungTu != "PhieuKiemKe"
                        && ChiTieuKyKeCount > 0)
                    {
                        if (MessageBox.Show("Chứng từ này chưa ghi sổ. Bạn có muốn ghi sổ không?", "Cảnh báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            if (!Save()) { e.Cancel = true; return; }
                        }
                    }
                }

                // Ghi nhật ký Delet
                DataTable _DataTable = customGridKhoanMuc.DataSource as DataTable;
                // ChiTieuKyKeCount above 0 implies the grid source was a DataTable, so _DataTable
                // is not null inside this block.
                if (Config.KiemTraHoaDonBanLeKhongLuu == KiemTraHoaDonBanLeKhongLuu.DuocPhep //Cái này ko phải xóa, đơn giản là để kiểm tra hóa đơn bán lẻ luc nào cũng được lưu
                    && !_ChungTu.GhiSo && ChiTieuKyKeCount > 0)
                {
                    string Ten_Ths = "";
                    foreach (DataRow dr in _DataTable.Rows)
                    {
                        // Item names are joined with " | ", so items A and B give "A | B | "; rows
                        // whose item is not found add nothing, and a row with no item ID makes the
                        // Guid cast throw, which cancels the close.
                        var vt = DanhMucVatTuHangHoa.Instance.GetByID((Guid)dr["VatTuHangHoa1ID"]);
                        if (vt != null)
                        {
                            Ten_Ths += (vt.Ten + " | ");
                        }
                    }
                    // The log entry records the invoice number, the total text and the item names
                    // of an unposted invoice being closed.
                    NhatKySuDung.Insert2DB("Xóa ", String.Format("HĐBL: {0}, Thành tiền = {1} VNĐ (Gồm: {2}) mà không lưu", txtSo.Text.Trim(), txtTongSoTien.Text.Trim(), Ten_Ths));
                }
                timer.Stop();
            }
            catch (Exception ex)
            {
                e.Cancel = true;
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Runs FillTongCong after any row removal, including the removals of flagged rows done in
        /// DataTable_RowChanged; errors are shown, not rethrown.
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
        /// Completes a changed row: it fills a missing Value12 and removes the row that
        /// DataTable_ColumnChanged flagged in _DetectedHangTonAm, then calls FillTongCong.
        /// </summary>
        private void DataTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            try
            {
                DataRow Row = e.Row;
                try
                {
                    // Writing Value12 here raises ColumnChanged and RowChanged again; the nested
                    // RowChanged finds Value12 already a decimal, so the write does not repeat,
                    // and lookup errors are ignored.
                    if (Row["VatTuHangHoa1ID"] is Guid && !(Row["Value12"] is decimal))
                        Row["Value12"] = DanhMucVatTuHangHoa.Instance.GetByID((Guid)Row["VatTuHangHoa1ID"]).GiaBia;
                }
                catch (Exception) { }

                // Xoa hang ton am neu chua chon kho
                if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
                {
                    // _DetectedHangTonAm is set only by the item-ID case of the column handler,
                    // when no warehouse is chosen or the warehouse has no stock; clearing it after
                    // removal prevents a second removal attempt.
                    if (_DetectedHangTonAm != null)
                    {
                        if (customGridKhoanMuc.DataSource is DataTable) (customGridKhoanMuc.DataSource as DataTable).Rows.Remove(_DetectedHangTonAm);
                        _DetectedHangTonAm = null;
                    }
                }
                // The removal also runs when negative stock is not allowed, to drop rows flagged by
                // the zero-stock check.
                if (Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
                {
                    // If the block above already removed the row and cleared the field, this block
                    // does nothing; here removal errors are ignored, so the field stays set if
                    // Remove throws.
                    if (_DetectedHangTonAm != null)
                    {
                        try
                        {
                            if (customGridKhoanMuc.DataSource is DataTable) (customGridKhoanMuc.DataSource as DataTable).Rows.Remove(_DetectedHangTonAm);
                            _DetectedHangTonAm = null;
                        }
                        catch (Exception) { }
                    }
                }
                FillTongCong();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Keeps a line's dependent columns consistent after one column changes; cases are matched
        /// on the column Caption, so a column is handled only when its caption is exactly the case
        /// text.
        /// </summary>
        private void DataTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            DataRow Row = e.Row;
            try
            {
                var r = Row;
                switch (e.Column.Caption)
                {
                    // A newly chosen item is checked, gets Value1, Value6, Value8 and Value12 in
                    // that order, and each write re-enters this handler for that column.
                    case "VatTuHangHoa1ID":
                        if (r != null && r["VatTuHangHoa1ID"] is Guid)
                        {
                            try
                            {
                                // Without a warehouse the item is refused: the row is flagged for
                                // removal in DataTable_RowChanged, and a Down key press is sent to
                                // the focused control.
                                if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
                                {
                                    FrmWarning.Show("Thông báo", "Chưa chọn kho.");

                                    _DetectedHangTonAm = r;
                                    SendKeys.Send("{DOWN}");
                                    return;
                                }
                            }
                            catch (Exception) { }
                            try
                            {
                                // Stock is checked only when negative stock is not allowed; errors
                                // in this block are swallowed, so a failed stock lookup lets the
                                // item through.
                                if (Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
                                {
                                    TonKho TonKhoNayKhoNay = null, TonKhoNayToanBo = null;
                                    TinhToanTon((Guid)cmbKho.EditValue, (Guid)r["VatTuHangHoa1ID"], ref TonKhoNayKhoNay, ref TonKhoNayToanBo);
                                    // The quantity is truncated to int before the test, so a stock
                                    // of 0.6 counts as 0 and the item is refused.
                                    if ((int)TonKhoNayKhoNay.SoLuong <= 0)
                                    {
                                        // Clearing this flag skips one stock-shortfall message in
                                        // the Value1 case, which sets the flag back to true.
                                        _AllowShowMessageXuatHangAm = false;
                                        MessageBox.Show(string.Format("Không đủ hàng {0} để xuất", DanhMucVatTuHangHoa.Instance.GetByID((Guid)r["VatTuHangHoa1ID"]).Ten));
                                        _DetectedHangTonAm = r;
                                        SendKeys.Send("{DOWN}");
                                        return;
                                    }
                                }
                            }
                            catch (Exception) { }

                            VatTuHangHoa vt = DanhMucVatTuHangHoa.Instance.GetByID((Guid)r["VatTuHangHoa1ID"]);
                            // An empty Value1 becomes 1, which runs the Value1 case at once: stock
                            // check, cost and amounts. An existing quantity only gets its cost
                            // recalculated through TinhGiaVonLaiTungDong.
                            if (!(Row["Value1"] is decimal)) Row["Value1"] = 1; else TinhGiaVonLaiTungDong(Row);
                            // Writing Value6 runs the Value6 case, which derives Value4, Value8
                            // (when Value12 is already set) and Value7 before the discount rules
                            // below replace Value8.
                            Row["Value6"] = vt.GiaBia;

                            DoiTuongNghiepVu doiTuong = null;
                            if (cmbDoiTuong.EditValue is Guid && (Guid)cmbDoiTuong.EditValue != Guid.Empty)
                            {
                                doiTuong = DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)cmbDoiTuong.EditValue);
                            }

                            // dtKM is set only when a promotion is active and the selected
                            // customer is linked to it; without it, every promotion branch is
                            // skipped.
                            DoiTuongKhuyenMai dtKM = null;
                            if (_ActiveChuongTrinhKhuyenMai != null && cmbDoiTuong.EditValue is Guid)
                                dtKM = DanhMucDoiTuongKhuyenMai.Instance.GetByIDs(_ActiveChuongTrinhKhuyenMai.ID, (Guid)cmbDoiTuong.EditValue);
                            //TH không có chương trình khuyến mại >> CK mặc định lấy theo hàng hóa (ChietKhauBanLe)
                            //TH có chuonwg trình khuyến mại >> CK theo hàng hóa = CK hàng h2 + CK khuyến mại
                            if (dtKM != null)
                            {
                                // Time-based promotion: the item's own entry supplies the
                                // discount, _PhanTramCK is added and the row is tagged with the
                                // program; with no entry the item's ChietKhauBanLe is used without
                                // _PhanTramCK.
                                if (_ActiveChuongTrinhKhuyenMai != null && _ActiveChuongTrinhKhuyenMai.KieuKhuyenMai == (int)GeneralLibs.KieuKhuyenMai.TheoThoiGian)
                                {
                                    ChiTietKhuyenMaiTheoThoiGian ctKM = DanhMucChiTietKhuyenMaiTheoThoiGian.Instance.GetByKey(_ActiveChuongTrinhKhuyenMai.ID, vt.ID);
                                    if (ctKM != null)
                                    {
                                        Row["Value8"] = ctKM.ChietKhauKhuyenMai + _PhanTramCK;
                                        Row["ChuongTrinhKhuyenMaiID"] = _ActiveChuongTrinhKhuyenMai.ID;
                                    }
                                    else Row["Value8"] = vt.ChietKhauBanLe;
                                }

                                else if (_ActiveChuongTrinhKhuyenMai != null && _ActiveChuongTrinhKhuyenMai.KieuKhuyenMai == (int)GeneralLibs.KieuKhuyenMai.TheoThoiGianNhomHang)
                                {


                                    // Group-based promotion is keyed by the item's group ID, so an
                                    // item without a group throws here and the outer catch shows
                                    // the error.
                                    ChiTietKhuyenMaiTheoThoiGianNhomHang ctKM = DanhMucChiTietKhuyenMaiTheoThoiGianNhomHang.Instance.GetByKey(_ActiveChuongTrinhKhuyenMai.ID, vt.NhomVatTuHangHoa.ID);
                                    if (ctKM != null)
                                    {
                                        Row["Value8"] = ctKM.ChietKhauKhuyenMai + _PhanTramCK;
                                        Row["ChuongTrinhKhuyenMaiID"] = _ActiveChuongTrinhKhuyenMai.ID;
                                    }
                                    else Row["Value8"] = vt.ChietKhauBanLe;
                                }

                                else if (_ActiveChuongTrinhKhuyenMai != null && _ActiveChuongTrinhKhuyenMai.KieuKhuyenMai == (int)GeneralLibs.KieuKhuyenMai.TheoTongTienTichLuy)
                                {
                                    // Spending-tier promotion: the customer's total over the
                                    // program's counting window picks the first tier whose
                                    // half-open range [TongTienTu, TongTienDen) contains it. With
                                    // tiers 0–1,000,000 at 2% and 1,000,000–5,000,000 at 5%, a
                                    // total of 1,000,000 gets 5%.
                                    if (cmbDoiTuong.EditValue is Guid)
                                    {
                                        if (dtKM != null)
                                        {
                                            decimal PhanTramCK = 0;
                                            decimal _TongTien = 0; _TongTien = DanhMucChiTietKhuyenMaiTheoTongTienTichLuy.Instance.CalculateTongTienTichLuyTheoKhachHang((Guid)cmbDoiTuong.EditValue, _ActiveChuongTrinhKhuyenMai.NgayBatDauTinhTongTien, _ActiveChuongTrinhKhuyenMai.NgayKetThucTinhTongTien);
                                            foreach (ChiTietKhuyenMaiTheoTongTienTichLuy ctKM in DanhMucChiTietKhuyenMaiTheoTongTienTichLuy.Filter(string.Format("ChuongTrinhKhuyenMaiID = '{0}'", _ActiveChuongTrinhKhuyenMai.ID)))
                                            {
                                                if (ctKM.TongTienTu <= _TongTien && _TongTien < ctKM.TongTienDen)
                                                {
                                                    if (ctKM != null) PhanTramCK = ctKM.ChietKhauKhuyenMai;
                                                    break;
                                                }
                                            }
                                            // When no tier matches, PhanTramCK stays 0, which
                                            // still passes this test, so Value8 becomes
                                            // _PhanTramCK and the row is tagged; only a negative
                                            // tier discount gives 0.
                                            if (PhanTramCK >= 0)
                                            {
                                                Row["Value8"] = PhanTramCK + _PhanTramCK;
                                                Row["ChuongTrinhKhuyenMaiID"] = _ActiveChuongTrinhKhuyenMai.ID;
                                            }
                                            else Row["Value8"] = 0;
                                        }
                                        else Row["Value8"] = 0;
                                    }
                                }
                                else if (doiTuong != null //Hóa đơn bt
                                    && doiTuong.ChietKhauTheVIP > 0)
                                {
                                    Row["Value8"] = doiTuong.ChietKhauTheVIP;
                                }
                                else
                                { //KHONG PHU HOP -> LẤY MẶC ĐỊNH 
                                    Row["Value8"] = vt.ChietKhauBanLe + _PhanTramCK;
                                }
                            }
                            else
                            { //KHONG PHU HOP -> LẤY MẶC ĐỊNH 
                                Row["Value8"] = vt.ChietKhauBanLe + _PhanTramCK;
                            }

                            // Value12 is written last, so its case recomputes Value6 from Value12
                            // and the final Value8, and sets Value13 from Value1.
                            Row["Value12"] = vt.GiaBia;
                        }
                        break;
                    case "Value1":
                        if (r["Value1"] is decimal)
                        {
                            #region Post data

                            // Stock is counted from the latest closing point up to one second
                            // before the invoice time, for the chosen warehouse; a non-Guid
                            // warehouse value makes the cast throw.
                            TonKho tonKho = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(dateNgay.DateTime.AddSeconds(-1), (Guid)cmbKho.EditValue, (Guid)r["VatTuHangHoa1ID"]);
                            if (tonKho.SoLuong < (decimal)r["Value1"] && !(Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.DuocPhep)) //true => ko đc xuat hàng âm mà lại chọn khác guid.empty
                            {
                                #region Hang ton am
                                if (_AllowShowMessageXuatHangAm)
                                {
                                    MessageBox.Show(string.Format("Không đủ hàng {0} để xuất", DanhMucVatTuHangHoa.Instance.GetByID((Guid)r["VatTuHangHoa1ID"]).Ten));
                                }
                                _AllowShowMessageXuatHangAm = true;
                                // _AllowSave is cleared on a rejected quantity and set again when
                                // a quantity passes the stock check.
                                _AllowSave = false;

                                // A rejected quantity goes back to Value13 / Value12 when that
                                // differs: Value13 200 and Value12 50 give 4. That write re-enters
                                // this case, and if 4 still exceeds stock, 4 now equals 200 / 50,
                                // so Value1 is cleared and the chain stops.
                                if (r["Value12"] is decimal && r["Value13"] is decimal && (decimal)r["Value1"] != (decimal)r["Value13"] / (decimal)r["Value12"])
                                {
                                    r["Value1"] = (decimal)r["Value13"] / (decimal)r["Value12"];
                                }
                                else
                                {
                                    r["Value1"] = DBNull.Value;
                                }
                                #endregion

                                return;
                            }

                            _AllowSave = true;
                            // Cost is recalculated before the amounts; the Value2 write inside it
                            // runs the Value2 case, which updates Value3.
                            TinhGiaVonLaiTungDong(e.Row);

                            // Value5, Value7 and Value13 are each Value1 times their unit column,
                            // written only when that unit column holds a decimal.
                            if (r["Value4"] is decimal) r["Value5"] = (decimal)r["Value1"] * (decimal)r["Value4"];
                            if (r["Value6"] is decimal) r["Value7"] = (decimal)r["Value1"] * (decimal)r["Value6"];
                            if (r["Value12"] is decimal) r["Value13"] = (decimal)r["Value1"] * (decimal)r["Value12"];
                            #endregion
                        }
                        break;
                    case "Value2":
                        // Value3 is written only when it differs, because the Value3 case writes
                        // Value2 back. With Value1 3 and Value2 10, Value3 becomes 30, and 30 / 3
                        // equals Value2, so no further write happens.
                        if (r["Value1"] is decimal && (decimal)r["Value2"] > 0)
                        {
                            if (!(r["Value3"] is decimal) || ((decimal)r["Value3"] != (decimal)r["Value1"] * (decimal)r["Value2"]))
                                r["Value3"] = (decimal)r["Value1"] * (decimal)r["Value2"];
                        }
                        break;
                    case "Value3":
                        // A quantity of 0 or less leaves Value2 unchanged, which avoids dividing
                        // by zero.
                        if (r["Value1"] is decimal && (decimal)r["Value1"] > 0)
                        {
                            if (!(r["Value2"] is decimal) || ((decimal)r["Value2"] != (decimal)r["Value3"] / (decimal)r["Value1"]))
                                r["Value2"] = (decimal)r["Value3"] / (decimal)r["Value1"];
                        }
                        break;
                    case "Value4":
                        #region Tinh toan
                        // With the tax combo disabled, the item's import tax for the warehouse is
                        // used, but Value6 is written only when the combo still holds a non-empty
                        // ID.
                        if (!cmbThueSuat.Enabled)
                        {
                            decimal _ThueNhap = 0;
                            _ThueNhap = VatTuHangHoa.CalculateThueNhapKhoByHangHoa((Guid)r["VatTuHangHoa1ID"], (Guid)cmbKho.EditValue);
                            if ((Guid)cmbThueSuat.EditValue != Guid.Empty)
                            {
                                // With Value4 100 and a rate of 0.1, Value6 becomes 110; the
                                // Value6 case then gets 110 / 1.1 = 100 for Value4, finds it equal
                                // and writes nothing.
                                if (!(r["Value6"] is decimal) || (decimal)r["Value6"] != (decimal)r["Value4"] * (1 + _ThueNhap)) r["Value6"] = (decimal)r["Value4"] * (1 + _ThueNhap);
                            }
                        }
                        else if ((Guid)cmbThueSuat.EditValue != Guid.Empty)
                        {
                            Guid ThueSuatID = (Guid)cmbThueSuat.EditValue;
                            // The guard compares against the same product the write stores, so
                            // the write runs only when the sale price differs.
                            if (!(r["Value6"] is decimal) || (decimal)r["Value6"] != (decimal)r["Value4"] * (1 + DanhMucThueSuat.Instance.GetByID(ThueSuatID).MucThueSuat))
                            {
                                r["Value6"] = (decimal)r["Value4"] * (1 + DanhMucThueSuat.Instance.GetByID(ThueSuatID).MucThueSuat);
                            }
                        }

                        if (r["Value1"] is decimal && r["Value4"] is decimal)
                        {
                            r["Value5"] = (decimal)r["Value1"] * (decimal)r["Value4"];
                        }
                        #endregion
                        break;
                    case "Value6":
                        #region tinh toan
                        // This is the reverse of the Value4 case: Value4 is Value6 divided by (1 +
                        // rate).
                        if (!cmbThueSuat.Enabled)
                        {
                            decimal _ThueNhap = 0;
                            _ThueNhap = VatTuHangHoa.CalculateThueNhapKhoByHangHoa((Guid)r["VatTuHangHoa1ID"], (Guid)cmbKho.EditValue);
                            if (!(r["Value4"] is decimal) || (decimal)r["Value4"] != (decimal)r["Value6"] / (1 + _ThueNhap)) r["Value4"] = (decimal)r["Value6"] / (1 + _ThueNhap);
                        }
                        else if ((Guid)cmbThueSuat.EditValue != Guid.Empty)
                        {
                            Guid ThueSuatID = (Guid)cmbThueSuat.EditValue;
                            ThueSuat thSuat = DanhMucThueSuat.Instance.GetByID(ThueSuatID);
                            if (thSuat != null)
                                if (!(r["Value4"] is decimal) || (decimal)r["Value4"] != (decimal)r["Value6"] / (1 + DanhMucThueSuat.Instance.GetByID(ThueSuatID).MucThueSuat))
                                {
                                    r["Value4"] = (decimal)r["Value6"] / (1 + DanhMucThueSuat.Instance.GetByID(ThueSuatID).MucThueSuat);
                                }
                        }
                        else
                        {
                            // With the combo enabled but empty, Value4 simply copies Value6; the
                            // Value4 case then writes no Value6, so the chain ends.
                            r["Value4"] = (decimal)r["Value6"];
                        }
                        #endregion
                        try
                        {
                            // Stores whose upper-cased name contains the checked text keep Value8
                            // as entered; otherwise Value8 is the percentage Value6 lies below
                            // Value12, so Value12 200 and Value6 150 give 25.
                            if (!DanhMucStore.CurrentStoreNameUpper().Contains("NINHBINH"))
                            {
                                if (!(r["Value12"] is decimal) || !(r["Value6"] is decimal)
                                    || ((decimal)r["Value8"] != 100 - (((decimal)r["Value6"] * 100) / (decimal)r["Value12"])))
                                {
                                    r["Value8"] = 100 - (((decimal)r["Value6"] * 100) / (decimal)r["Value12"]);
                                }
                            }
                        }
                        catch (Exception) { }

                        if (r["Value1"] is decimal && r["Value6"] is decimal)
                        {
                            r["Value7"] = (decimal)r["Value1"] * (decimal)r["Value6"];

                            FillTongCong();
                        }
                        break;
                    case "Value7":
                        // The checks exclude DBNull and a quantity of 0 before any division.
                        if (r["Value7"] != DBNull.Value && r["Value1"] != DBNull.Value && (decimal)r["Value1"] != 0)
                        {
                            if (r["Value6"] == DBNull.Value)
                            {
                                // The unit price is derived from the line amount: an amount of 500
                                // for a quantity of 4 gives 125. A quantity of 0 leaves the unit
                                // price as it is.
                                e.Row["Value6"] = (decimal)e.Row["Value7"] / (decimal)e.Row["Value1"];
                            }
                            else
                            {
                                if ((decimal)e.Row["Value6"] != (decimal)e.Row["Value7"] / (decimal)e.Row["Value1"])
                                    e.Row["Value6"] = (decimal)e.Row["Value7"] / (decimal)e.Row["Value1"];
                            }
                        }
                        break;
                    case "Value8":
                        if (r["Value12"] != DBNull.Value && r["Value8"] != DBNull.Value)
                            r["Value6"] = Math.Round(((decimal)r["Value12"] * (100 - (decimal)r["Value8"]) / 100), 2);
                        break;
                    case "Value12":
                        // A list-price change reprices the line through Value8, and Value13 is
                        // then updated from the quantity.
                        if (r["Value12"] != DBNull.Value && r["Value8"] != DBNull.Value)
                            r["Value6"] = Math.Round(((decimal)r["Value12"] * (100 - (decimal)r["Value8"]) / 100), 2);
                        if (r["Value12"] != DBNull.Value && r["Value1"] != DBNull.Value)
                        {
                            e.Row["Value13"] = (decimal)e.Row["Value1"] * (decimal)e.Row["Value12"];
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Writes the cost returned by TonKho.GetGiaVon into Value2 for the row's item, warehouse,
        /// invoice date and quantity. Nothing is written unless all three values are present, and
        /// the write runs the Value2 case, which updates Value3.
        /// </summary>
        private void TinhGiaVonLaiTungDong(DataRow row)
        {
            ThoiDiemKhoaSo tdChotSoDuGanNhat = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(dateNgay.DateTime);
            List<decimal> GiaVonTrungBinh = new List<decimal>();
            if (row["VatTuHangHoa1ID"] is Guid
                    && row["Value1"] is decimal && cmbKho.EditValue is Guid)
            {
                Guid vatTuHangHoaID = ((Guid)row["VatTuHangHoa1ID"]);
                row["Value2"] = TonKho.GetGiaVon((Guid)row["VatTuHangHoa1ID"], (Guid)cmbKho.EditValue, dateNgay.DateTime, (decimal)row["Value1"]);
            }
        }

        /// <summary>
        /// Tinh toan ton kho - kho nay va toan bo
        /// </summary>
        private void TinhToanTon(Guid khoID, Guid vatTuHangHoaID, ref TonKho tonTaiKhoNay, ref TonKho tonToanBo)
        {
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                if (khoID != Guid.Empty && vatTuHangHoaID != Guid.Empty)
                {
                    cnn.Open();
                    SqlCommand cmd = cnn.CreateCommand();

                    VatTuHangHoa thang = DanhMucVatTuHangHoa.Instance.GetByID(vatTuHangHoaID);

                    // The stock lookup runs on a command from the connection opened here, and the
                    // finally block closes that connection on every path.
                    tonTaiKhoNay = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(cmd, dateNgay.DateTime, khoID, vatTuHangHoaID);
                }
            }
            catch (SqlException ex)
            {
                // SQL errors become a CustomException carrying a message from
                // GetSqlExceptionMessage; a CustomException is rethrown, and any other error is
                // rethrown as a plain Exception with only its message.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                cnn.Close();
            }
        }
        #endregion

        /// <summary>
        /// A new total clears the amount the customer paid; that clear raises
        /// txtSoTienKhachDua_EditValueChanged, and the change field is then filled again here.
        /// </summary>
        private void txtTongSoTien_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (CommonLib.ConvertToDecimal(txtSoTienKhachDua.EditValue) != 0)
                {
                    txtSoTienKhachDua.EditValue = 0;
                }

                decimal TongSoTien = 0, SoTienKhachDua = 0;
                TongSoTien = CommonLib.ConvertToDecimal(txtTongSoTien.EditValue);
                SoTienKhachDua = CommonLib.ConvertToDecimal(txtSoTienKhachDua.EditValue);

                // The field holds paid minus total when paid covers the total, and total minus
                // paid otherwise: a total of 250,000 with 300,000 paid shows 50,000 as change.
                // Right after the reset, a positive total shows a shortfall equal to the total.
                if (SoTienKhachDua >= TongSoTien)
                {
                    lblTienThua.Text = "Tiền thừa";
                    txtSoTienTraLai.EditValue = SoTienKhachDua - TongSoTien;
                    txtSoTienTraLai.BackColor = Color.SkyBlue;
                }
                else
                {
                    lblTienThua.Text = "Tiền thiếu ";
                    txtSoTienTraLai.EditValue = TongSoTien - SoTienKhachDua;
                    txtSoTienTraLai.BackColor = Color.LightSalmon;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Recalculates the change or shortfall from the current total and the amount paid; equal
        /// amounts count as change, with a value of 0.
        /// </summary>
        private void txtSoTienKhachDua_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                decimal TongSoTien = 0, SoTienKhachDua = 0, SoTienThua = 0;
                TongSoTien = CommonLib.ConvertToDecimal(txtTongSoTien.EditValue);
                SoTienKhachDua = CommonLib.ConvertToDecimal(txtSoTienKhachDua.EditValue);
                if (SoTienKhachDua >= TongSoTien)
                {
                    lblTienThua.Text = "Tiền thừa";
                    txtSoTienTraLai.EditValue = SoTienKhachDua - TongSoTien;
                    txtSoTienTraLai.BackColor = Color.SkyBlue;
                }
                else
                {
                    lblTienThua.Text = "Tiền thiếu ";
                    txtSoTienTraLai.EditValue = TongSoTien - SoTienKhachDua;
                    txtSoTienTraLai.BackColor = Color.LightSalmon;
                }

            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }


        /// <summary>
        /// Opens the sales statistics form without blocking this form.
        /// </summary>
        private void btnThongKe_Click(object sender, EventArgs e)
        {
            try
            {
                BanLe.ThongKeBanHangLe.FrmThongKeBanLeVB frm = new ThongKeBanHangLe.FrmThongKeBanLeVB();
                frm.Show();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }

        }

        /// <summary>
        /// Enter moves focus to the next control, as Tab does.
        /// </summary>
        private void cmbDoiTuong_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Stores a newly chosen warehouse in the local settings file, then regenerates the invoice
        /// number; errors are shown, not rethrown.
        /// </summary>
        private void cmbKho_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The settings file is written only when the value is a non-empty Guid that
                // differs from the stored warehouse.
                if (cmbKho.EditValue is Guid && (Guid)cmbKho.EditValue != Guid.Empty
                    && (Guid)cmbKho.EditValue != LocalSettings.HeThong.KhoID)
                {
                    LocalSettings.HeThong.KhoID = (Guid)cmbKho.EditValue;
                    LocalSettings.HeThong.Save2File();
                }

                // An empty text with a null value is turned into Guid.Empty, which raises this
                // handler again before the rest of this call runs; a null value with text left in
                // the combo makes the cast below throw.
                if (cmbKho.Text == "" && cmbKho.EditValue == null) cmbKho.EditValue = Guid.Empty;

                Kho kho = DanhMucKho.Instance.GetByID((Guid)cmbKho.EditValue);
                Store st = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                string formatteTienTo = CommonLib.TaoTienToSoPhieuTheoChuan("BL");

                // For a store whose upper-cased name contains the checked text and a warehouse
                // that is found, the warehouse code plus "BL" goes into the number generator; all
                // other cases use the default numbering for the HoaDonBanLe type.
                if (st.Ten.ToUpper().Contains("VALRAREL"))
                {
                    if (kho != null)
                        txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, kho.Ma + "BL", 7, true);
                    else
                        txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);
                }
                else
                {
                    txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Lowers by one the quantity of the first line whose item matches the typed code, and
        /// marks the stock label with "SL-"; the voucher must have at least one dependent voucher
        /// at index 0.
        /// </summary>
        private void TruSoLuongBangPhimTat()
        {
            VatTuHangHoa vt = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);

            // For stores whose upper-cased name contains either checked text, the code is read
            // from txtMaHang instead of cmbMaHang.
            if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("THENAME")
                    || DanhMucStore.CurrentStoreNameUpper().Contains("TTSHN"))
            {
                vt = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(txtMaHang.Text);
            }

            if (vt != null)
            {
                foreach (KhoanMucChungTu kmDaNhap in _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                {
                    if (kmDaNhap.VatTuHangHoa1ID == vt.ID)
                    {
                        // The quantity never drops below 1: 3 becomes 2, while 1 stays 1, and the
                        // method still returns after the first matching line.
                        if (kmDaNhap.Value1 > 1)
                        {
                            kmDaNhap.Value1--;

                            // A label with an "SL+" marker gets it flipped to "SL-"; a label with
                            // no "SL" marker gets "SL- | " put in front.
                            if (lblThongTinTonKho.Text.Contains("SL"))
                                lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL+", "SL-");
                            else if (!lblThongTinTonKho.Text.Contains("SL-"))
                                lblThongTinTonKho.Text = "SL- | " + lblThongTinTonKho.Text;
                        }
                        return;
                    }
                }
            }
        }
    }
}
