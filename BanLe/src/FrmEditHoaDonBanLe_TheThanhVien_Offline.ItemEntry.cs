/*
 * Handles item entry and supporting lookups for a retail invoice form. A typed or scanned item
 * code is resolved against the catalog and either raises the quantity on an existing line of the
 * first dependent document or adds a new line with quantity 1; unknown codes can open a quick
 * item-creation dialog. Timers reload the item catalog, throttled to once per three minutes, and
 * refresh which promotion applies to the chosen customer. Other methods compute issue cost per
 * changed line, build and check document numbers by the configured numbering mode, and show stock
 * on hand for the selected warehouse.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ListForms;
using Vouchers;
using BasicForms;
using GeneralLibs;
using Lists;
using CustomControls;
using KhuyenMai;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_TheThanhVien_Offline : FrmBase
    {
        /// <summary>
        /// Runs on every key press in the item combo, so the warehouse and tax-rate warnings can
        /// appear before any Enter key is pressed.
        /// </summary>
        private void cmbMaHang_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Outside the creating or modifying states, key presses are ignored entirely.
                if (_EditState == GeneralLibs.EditState.CreatingNew || _EditState == GeneralLibs.EditState.Modifying)
                {
                    // A warehouse must be chosen first, because stock and line entry depend on it.
                    if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
                    {
                        BasicForms.FrmWarning.Show("Thông báo", "Chưa chọn kho.");
                        return;
                    }
                    // The direct Guid cast throws if EditValue holds a non-Guid value, and the
                    // outer catch then reports the exception.
                    if (cmbThueSuat.EditValue == null || (Guid)cmbThueSuat.EditValue == Guid.Empty)
                    {
                        BasicForms.FrmWarning.Show("Thông báo", "Chưa chọn thuế suất");
                        cmbThueSuat.Focus();
                        return;
                    }
                    // Character 13 is carriage return, so the lookup runs only on Enter.
                    if (e.KeyChar == 13)
                    {
                        // Resolves the typed text to an in-use catalog item by its code.
                        VatTuHangHoa vthh = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);
                        if (vthh != null && _ChungTu != null)
                        {
                            // Lines are searched in the first dependent document's line table,
                            // matched by item ID, so repeated scans of one code land on a single
                            // line.
                            DataRow[] drs = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Select("VatTuHangHoa1ID = '" + vthh.ID.ToString() + "'");
                            if (drs.Length > 0)
                            {
                                // A DBNull quantity is set to 0 first, so the decimal cast below
                                // cannot fail; 2 becomes 3, and an empty cell becomes 1.
                                if (!(drs[0]["Value1"] is decimal))
                                    drs[0]["Value1"] = 0;
                                drs[0]["Value1"] = ((decimal)drs[0]["Value1"]) + 1;

                                // The stock label gains a quantity-increased marker: an existing
                                // "SL-" becomes "SL+", and text holding no "SL" gets "SL+ | " in
                                // front.
                                if (lblThongTinTonKho.Text.Contains("SL"))
                                    lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL-", "SL+");
                                else if (!lblThongTinTonKho.Text.Contains("SL+")) lblThongTinTonKho.Text = string.Format("SL+ | {0}", lblThongTinTonKho.Text);
                                // Returns early, skipping the final Select, because the line
                                // already exists.
                                return;
                            }
                            else
                            {
                                // New line for an item not yet on the document; its quantity
                                // defaults to 1 when it converts to 0.
                                var khmucCT = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.CreateNew();
                                khmucCT.VatTuHangHoa1ID = vthh.ID;
                                if (CommonLib.convertInt(khmucCT.Value1) == 0) khmucCT.Value1 = 1;
                                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.Add(khmucCT);
                            }
                        }
                        else if (vthh == null)
                        {
                            // Unknown code: the current store's name decides whether quick item
                            // creation is offered at all.
                            Store store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                            // Stores whose upper-cased name lacks this marker only get a warning
                            // and have focus returned to the code box.
                            if (!store.Ten.ToUpper().Contains("VALRAREL"))
                            {
                                MessageBox.Show("Hàng hóa chưa có trong danh mục.");
                                cmbMaHang.Focus();
                                cmbMaHang.Select();
                                if (txtMaHang.Visible)
                                {
                                    txtMaHang.Focus();
                                    txtMaHang.SelectAll();
                                }
                            }
                            else
                            {
                                // Quick creation also requires the configuration setting that
                                // permits creating items from the retail screen.
                                if (Config.DuocPhepTaoHangMoiBanLe == DuocPhepTaoMoiHangHoaTrongManHinhBanLeHayKhong.DuocPhep)
                                {
                                    if (MessageBox.Show("Hàng hóa chưa có trong danh mục.\n Bạn có muốn nhập hàng hóa mới", "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                    {
                                        // The quick-create dialog is pre-filled with the typed
                                        // code.
                                        var frmAdd = new ListForms.VatTuHangHoa.FrmEditHangHoa_RutGonChoBanLe(cmbMaHang.Text, "Nhập tên hàng hóa vào đây");
                                        if (frmAdd.ShowDialog() == DialogResult.OK)
                                        {
                                            var newItem = (VatTuHangHoa)frmAdd.DoiTuong;
                                            // Setting EditValue to the new item's ID raises
                                            // cmbMaHang_EditValueChanged, which verifies the item
                                            // exists in the catalog.
                                            cmbMaHang.EditValue = newItem.ID;
                                        }
                                        else
                                        {
                                            // On cancel, a Tab keystroke moves focus off the
                                            // combo.
                                            SendKeys.Send("{TAB}");
                                        }
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Hàng hóa chưa có trong danh mục.");
                                    cmbMaHang.Focus();
                                    cmbMaHang.Select();
                                    if (txtMaHang.Visible)
                                    {
                                        txtMaHang.Focus();
                                        txtMaHang.SelectAll();
                                    }
                                }
                            }
                        }
                        // Reached on every Enter path except the increment path; also reached when
                        // an item is found but no document exists, which adds nothing.
                        cmbMaHang.Select();
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// When the combo's value is an ID, this checks that the ID still resolves in the in-memory
        /// catalog and sends focus back to the code entry if not.
        /// </summary>
        private void cmbMaHang_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Non-Guid values, such as free text being typed, are skipped.
                if (cmbMaHang.EditValue is Guid)
                {

                    VatTuHangHoa vthh = DanhMucVatTuHangHoa.Instance.GetByID((Guid)cmbMaHang.EditValue);
                    if (vthh == null)
                    {
                        MessageBox.Show("Hàng hóa chưa có trong danh mục");
                        cmbMaHang.Focus();
                        cmbMaHang.Select();
                        if (txtMaHang.Visible)
                        {
                            txtMaHang.Focus();
                            txtMaHang.SelectAll();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Does the same work as cmbMaHang_KeyPress but reads the code from txtMaHang, takes the
        /// key as an int, moves the grid focus to the affected line and returns focus to the code
        /// box with its text selected, so the next scan replaces it.
        /// </summary>
        private void ChooseHangHoaByEnterKey(int KeyChar)
        {
            try
            {
                if (_EditState == GeneralLibs.EditState.CreatingNew || _EditState == GeneralLibs.EditState.Modifying)
                {
                    if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
                    {
                        BasicForms.FrmWarning.Show("Thông báo", "Chưa chọn kho.");
                        return;
                    }
                    if (cmbThueSuat.EditValue == null || (Guid)cmbThueSuat.EditValue == Guid.Empty)
                    {
                        BasicForms.FrmWarning.Show("Thông báo", "Chưa chọn thuế suất");
                        cmbThueSuat.Focus();
                        return;
                    }
                    // Only 13, carriage return, triggers the lookup; other values fall through
                    // after the warehouse and tax checks.
                    if (KeyChar == 13)
                    {
                        VatTuHangHoa vthh = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(txtMaHang.Text);
                        if (vthh != null && _ChungTu != null)
                        {
                            // Finds any existing line for the item in the first dependent
                            // document.
                            DataRow[] drs = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Select("VatTuHangHoa1ID = '" + vthh.ID.ToString() + "'");
                            int index = -1;
                            // When no row matched, drs[0] throws and the empty catch leaves index
                            // at -1; otherwise index is the row's position in the data table.
                            try { index = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Rows.IndexOf(drs[0]); } catch(Exception ex) { }
                            if (drs.Length > 0)
                            {
                                if (!(drs[0]["Value1"] is decimal))
                                    drs[0]["Value1"] = 0;
                                // Quantity is incremented in place, with DBNull treated as 0, so 4
                                // becomes 5.
                                drs[0]["Value1"] = ((decimal)drs[0]["Value1"]) + 1;

                                if (index > -1)
                                {
                                    // GetRowHandle maps the data-source position to the grid's row
                                    // handle, so the grid highlights the line that was just
                                    // incremented.
                                    customGridKhoanMuc.gridViewKhoanMuc.FocusedRowHandle = (customGridKhoanMuc.gridViewKhoanMuc.GetRowHandle(index));
                                    cmbMaHang.Focus();
                                    cmbMaHang.Select();
                                    if (txtMaHang.Visible)
                                    {
                                        txtMaHang.Focus();
                                        txtMaHang.SelectAll();
                                    }
                                }
                                // Same "SL+" marker update as in the key-press handler.
                                if (lblThongTinTonKho.Text.Contains("SL"))
                                {
                                    lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL-", "SL+");
                                }
                                else if (!lblThongTinTonKho.Text.Contains("SL+")) lblThongTinTonKho.Text = string.Format("SL+ | {0}", lblThongTinTonKho.Text);
                                return;
                            }
                            else
                            {
                                var khmucCT = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.CreateNew();
                                khmucCT.VatTuHangHoa1ID = vthh.ID;
                                // A new line starts at quantity 1 when the created line's quantity
                                // converts to 0.
                                if (CommonLib.convertInt(khmucCT.Value1) == 0) khmucCT.Value1 = 1;
                                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.Add(khmucCT);
                                cmbMaHang.Focus();
                                cmbMaHang.Select();
                                if (txtMaHang.Visible)
                                {
                                    txtMaHang.Focus();
                                    txtMaHang.SelectAll();
                                }
                            }
                        }
                        else if (vthh == null)
                        {
                            // Unknown code: the store-name marker and the creation setting decide
                            // between a plain warning and the quick-create dialog.
                            Store store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                            if (!store.Ten.ToUpper().Contains("VALRAREL"))
                            {
                                MessageBox.Show("Hàng hóa chưa có trong danh mục.");
                                cmbMaHang.Focus();
                                cmbMaHang.Select();
                                if (txtMaHang.Visible)
                                {
                                    txtMaHang.Focus();
                                    txtMaHang.SelectAll();
                                }
                            }
                            else
                            {
                                if (Config.DuocPhepTaoHangMoiBanLe == DuocPhepTaoMoiHangHoaTrongManHinhBanLeHayKhong.DuocPhep)
                                {
                                    if (MessageBox.Show("Hàng hóa chưa có trong danh mục.\n Bạn có muốn nhập hàng hóa mới", "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                    {
                                        // The dialog is pre-filled with the code from the text
                                        // box.
                                        var frmAdd = new ListForms.VatTuHangHoa.FrmEditHangHoa_RutGonChoBanLe(txtMaHang.Text, "Nhập tên hàng hóa vào đây");
                                        if (frmAdd.ShowDialog() == DialogResult.OK)
                                        {
                                            // After creation the code goes back into the box, but
                                            // no line is added in this call.
                                            var newItem = (VatTuHangHoa)frmAdd.DoiTuong;
                                            // A newly created item's code is written to the code box.
                                            txtMaHang.Text = newItem.Ma;
                                        }
                                        else
                                        {
                                            SendKeys.Send("{TAB}");
                                        }
                                    }
                                    cmbMaHang.Focus();
                                    cmbMaHang.Select();
                                    if (txtMaHang.Visible)
                                    {
                                        txtMaHang.Focus();
                                        txtMaHang.SelectAll();
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Hàng hóa chưa có trong danh mục.");
                                    cmbMaHang.Focus();
                                    cmbMaHang.Select();
                                    if (txtMaHang.Visible)
                                    {
                                        txtMaHang.Focus();
                                        txtMaHang.SelectAll();
                                    }
                                }
                            }
                        }
                        // Final refocus for every path that did not return early, so the cursor
                        // stays in the code entry after each scan.
                        cmbMaHang.Focus();
                        cmbMaHang.Select();
                        if (txtMaHang.Visible)
                        {
                            txtMaHang.Focus();
                            txtMaHang.SelectAll();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Reloads the item catalog from the database and stamps the reload time that
        /// btnReload_Click uses to throttle.
        /// </summary>
        private void ReloadDanhMuc()
        {
            try
            {
                // The time is stamped before loading, so a failed load still counts toward the
                // three-minute throttle.
                _TimeReloadLatest = DateTime.Now;
                // When called off the UI thread, the load runs synchronously on the UI thread
                // through Invoke and the method returns.
                if (InvokeRequired)
                {
                    Invoke((MethodInvoker)delegate()
                    {
                        DanhMucVatTuHangHoa.Instance.LoadFromDB();
                    });
                    return;
                }

                // On the UI thread the load runs on a new background thread, so the form stays
                // responsive; the method returns without waiting for it.
                Thread thread = new Thread(new ThreadStart(DanhMucVatTuHangHoa.Instance.LoadFromDB));
                thread.Start();
            }
            catch (Exception ex)
            {
                // If starting the load fails, the catalog is loaded synchronously on this thread
                // with the progress display shown.
                FrmProgressBar.StartShowProgress();
                DanhMucVatTuHangHoa.Instance.LoadFromDB();                
            }
            finally
            {
                // The progress display is closed on every path, including those that never opened
                // it.
                FrmProgressBar.FinishShowProgress();
            }
        }
        /// <summary>
        /// Reloads the catalog at most once per three minutes: with a reload stamped at minute 0, a
        /// click at minute 2 (2 &lt; 3) does nothing and a click at minute 3 reloads.
        /// </summary>
        private void btnReload_Click(object sender, EventArgs e)
        {
            try
            {
                if (((DateTime.Now - this._TimeReloadLatest).TotalMinutes < 3)) return;
                
                ReloadDanhMuc();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// Periodic tick that requests a catalog reload only while the invoice is being created or
        /// edited; the three-minute throttle in btnReload_Click still applies.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            try
            {

                if (_EditState == GeneralLibs.EditState.CreatingNew || _EditState == GeneralLibs.EditState.Modifying)
                {
                    btnReload_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Finds the first promotion program that targets the selected customer and is running now,
        /// stores it in _ActiveChuongTrinhKhuyenMai and updates the promotion label.
        /// </summary>
        private void timerKhuyenMai_Tick(object sender, EventArgs e)
        {
            try
            {
                // After the first tick, the interval is set to one minute, so later checks run
                // every 60 seconds.
                timerKhuyenMai.Interval = 60 * 1000;
                // System time from CommonLib, not the local clock, is the time compared against
                // each program's date range.
                DateTime now = CommonLib.GetSystemDateTime();
                // Programs are scanned in catalog order and the first match wins, because break1
                // ends the outer loop.
                foreach (ChuongTrinhKhuyenMai cout in DanhMucChuongTrinhKhuyenMai.Instance)
                {
                    bool break1 = false;
                    DanhMucDoiTuongKhuyenMai dmDoiTuongKM = DanhMucDoiTuongKhuyenMai.GetByChuongTrinhKhuyenMaiID(cout.ID);
                    // Each row links a program to one business party through DoiTuongNghiepVuID.
                    foreach (DataRow c in dmDoiTuongKM.DataTable.Rows)
                    {
                        Guid doiTuongKhmaiID = (Guid)c["DoiTuongNghiepVuID"];
                        // The range is half-open: a program ending at 17:00 is active at 16:59 but
                        // not at 17:00.
                        if (c != null && cmbDoiTuong.EditValue != null && doiTuongKhmaiID == (Guid)cmbDoiTuong.EditValue && cout.NgayBatDau <= now && now < cout.NgayKetThuc)
                        {
                            _ActiveChuongTrinhKhuyenMai = cout;
                            break1 = true;
                            break;
                        }
                        else
                        {
                            // Every non-matching row clears the active program, so with no match
                            // the field is null unless the last programs scanned had no target
                            // rows.
                            _ActiveChuongTrinhKhuyenMai = null;
                        }
                    }
                    if (break1) break;
                }
                // The label is shown only while editing and when a program is active; otherwise it
                // is hidden.
                if (_ActiveChuongTrinhKhuyenMai != null && (_EditState == EditState.Modifying || _EditState == EditState.CreatingNew))
                {
                    DoiTuongKhuyenMai doiTuongKhuyenMai = null;
                    // With no customer selected, the label is hidden.
                    if (!(cmbDoiTuong.EditValue is Guid) || (Guid)cmbDoiTuong.EditValue == Guid.Empty)
                    {
                        if (lblKhuyenMai.Visible) lblKhuyenMai.Visible = false;
                    }
                    else
                    {
                        // Fetches the customer's participation record for the active program to
                        // get the customer's name for the message.
                        doiTuongKhuyenMai = DanhMucDoiTuongKhuyenMai.Instance.GetByIDs(_ActiveChuongTrinhKhuyenMai.ID, (Guid)cmbDoiTuong.EditValue);
                        if (doiTuongKhuyenMai != null)
                        {
                            lblKhuyenMai.Text = string.Format("{0} đang tham gia chương trình khuyến mại: {1}. Thời gian từ {2} đến {3}"
                                , doiTuongKhuyenMai.DoiTuongNghiepVu.Ten
                                , _ActiveChuongTrinhKhuyenMai.Ma
                                , _ActiveChuongTrinhKhuyenMai.NgayBatDau
                                , _ActiveChuongTrinhKhuyenMai.NgayKetThuc);
                        }
                        else
                        {
                            // No participation record leaves the label visible but empty.
                            lblKhuyenMai.Text = "";
                        }
                        if (!lblKhuyenMai.Visible) lblKhuyenMai.Visible = true;
                    }
                }
                else if (lblKhuyenMai.Visible) lblKhuyenMai.Visible = false;

            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Re-evaluates the promotion as soon as the customer changes, instead of waiting up to a
        /// minute for the next tick.
        /// </summary>
        private void cmbDoiTuong_EditValueChanged(object sender, EventArgs e)
        {
            timerKhuyenMai_Tick(null, null);
        }

        /// <summary>
        /// Fills Value2 with the issue cost of each line whose row was added or changed, based on
        /// line item, selected warehouse, document date and quantity Value1.
        /// </summary>
        private void btnTinhGiaXuatKho_Click(object sender, EventArgs e)
        {
            try
            {
                FrmProgressBar.StartShowProgress();
                FrmProgressBar.Status = "Đang tính giá vốn hàng xuất kho";
                ThoiDiemKhoaSo tdkhoaso = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoGanNhat(dateNgay.DateTime);
                try
                {
                    int kmchungtu = 0;
                    // Iterates the document's own line list, not the first dependent document used
                    // by item entry.
                    foreach (KhoanMucChungTu khmucCT in _ChungTu.DanhSachKhoanMuc)
                    {
                        // Rows in the Unchanged state keep their stored cost, so only added or
                        // changed lines are recomputed.
                        if (khmucCT.DataRow.RowState != DataRowState.Unchanged)
                        {
                            khmucCT.Value2 =
                                TonKho.GetGiaVon(khmucCT.VatTuHangHoa1ID, (Guid)cmbKho.EditValue, dateNgay.DateTime,
                                khmucCT.Value1);
                        }
                        // The counter includes skipped rows, so the progress text reaches "n/n"
                        // for n lines.
                        kmchungtu = kmchungtu + 1;
                        FrmProgressBar.Status = String.Format("Đã tính {0}/{1}", kmchungtu, _ChungTu.DanhSachKhoanMuc.Count);
                    }
                }
                catch (SqlException se1)
                {
                    // SQL errors become a CustomException with a readable message for the outer
                    // catch to show.
                    throw new CustomException(CustomException.GetSqlExceptionMessage(se1));
                }
                catch (Exception ex1)
                {
                    // A CustomException passes through as is; any other exception is replaced by a
                    // plain Exception carrying only its message.
                    if (ex1 is CustomException) throw ex1;
                    throw new Exception(ex1.Message);
                }

                FrmProgressBar.FinishShowProgress();
            }
            catch (Exception ex)
            {
                FrmProgressBar.FinishShowProgress();
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Builds a document number according to the configured numbering mode. Each mode fixes the
        /// two flags passed on. Only FixTrongCode passes the caller's flag for both.
        /// </summary>
        public String GenerateSoChungTuFromConfigInCauHinhKhac(Guid loaiChungTuID, bool tangTheoTungSoMay_ChiDungKhiChonFixTrongCode)
        {
            try
            {
                if (Config.CachSinhSoChungTu == CachSinhSoChungTu.FixTrongCode)
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode);
                }
                else if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoTungSoMay)
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, true, true);
                }
                else if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_KhongCoSoMay)
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, false, false);
                }
                else if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay)
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, true, false);
                }
                // An unrecognised numbering mode yields an empty string.
                return "";
            }
            catch (SqlException se)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(se));
            }
            catch (Exception ex)
            {
                // Errors other than SQL errors also produce an empty string rather than an
                // exception.
                return "";
            }
        }
        /// <summary>
        /// Same mode-to-flags mapping as the overload above, also passing an explicit prefix and
        /// digit count to the number generator.
        /// </summary>
        public String GenerateSoChungTuFromConfigInCauHinhKhac(Guid loaiChungTuID, string prefix, int noDigits, bool tangTheoTungSoMay_ChiDungKhiChonFixTrongCode)
        {
            try
            {
                if (Config.CachSinhSoChungTu == CachSinhSoChungTu.FixTrongCode)
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode);
                }
                else if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoTungSoMay)
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, true, true);
                }
                else if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_KhongCoSoMay)
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, false, false);
                }
                else if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay)
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, true, false);
                }
                return "";
            }
            catch (SqlException se)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(se));
            }
            catch (Exception ex)
            {
                return "";
            }
        }
        /// <summary>
        /// Returns true when another document in the configured fiscal year already uses this
        /// number once the machine-number part is removed.
        /// </summary>
        public bool CheckExistedSoChungTuKhongKemSoMayInDB(string soChungTu, Guid chungTuID)
        {
            SqlConnection sqlConnection = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                sqlConnection.Open();
                // A leading machine-number part is stripped so the number is compared against the
                // SoKhongKemSoMay column.
                if (CommonLib.StartWithSoMay(soChungTu)) soChungTu = CommonLib.CutSoMayWithOutSoChungTu(soChungTu);
                SqlCommand cmd = sqlConnection.CreateCommand();
                // Matching on the year part of Ngay limits the check to one fiscal year, so a
                // number may repeat across years.
                cmd.CommandText = "SELECT * FROM ChungTu WHERE DATEPART(yyyy, Ngay) = @NamTaiChinh AND SoKhongKemSoMay = @SoChungTu AND ChungTuID <> @ChungTuID";
                cmd.Parameters.AddWithValue("@NamTaiChinh", Config.NamTaiChinh);
                cmd.Parameters.AddWithValue("@SoChungTu", (object)soChungTu ?? string.Empty);
                // Excluding the document's own ID means a saved document being edited does not
                // conflict with itself.
                cmd.Parameters.AddWithValue("@ChungTuID", chungTuID);
                SqlDataReader read = cmd.ExecuteReader();
                // One row is enough to prove a conflict, so only the first read is checked.
                if (read.Read()) return true;

                return false;
            }
            finally
            {
                // Closing the connection in finally also ends the open reader, whether the method
                // returns true or false.
                sqlConnection.Close();
            }
        }

        /// <summary>
        /// Resolves a duplicate number on the source document by replacing txtSo with a new number
        /// derived from the current date and time; dependent documents are left unchanged.
        /// </summary>
        private void FrmEditRelativeChungTu_ResolveConflictSoChungTu(string soChungTu, bool isChungTuGoc, bool showQuestion)
        {
            try
            {
                if (isChungTuGoc)
                {
                    string prefix = CommonLib.TaoTienToSoPhieuTheoChuan("BL");
                    // With showQuestion, the user must confirm; answering No keeps the conflicting
                    // number in txtSo.
                    if (showQuestion)
                    {
                        if (MessageBox.Show(string.Format("Đã có chứng từ số {0} cùng năm tài chính tồn tại trong CSDL.\nBạn có muốn tự động tăng số chứng từ lên không?", soChungTu), "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            // Generates a time-based number for the "HoaDonBanLe" document type,
                            // passing prefix "BL" and table and column names for the generator.
                            txtSo.Text =
                                CommonLib.GetSoChungTuMacDinhByYearMonthDayHourMinuteSecond(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID,
                                "BL", "ChungTu", "So");
                        }
                    }
                    else
                    {
                        // Without the question, the number is replaced silently.
                        txtSo.Text =
                                CommonLib.GetSoChungTuMacDinhByYearMonthDayHourMinuteSecond(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID,
                                "BL", "ChungTu", "So");
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Shows stock on hand for the item selected in the combo; nothing happens until a
        /// warehouse is chosen.
        /// </summary>
        private void cmbMaHang_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
            {
                return;
            }
            try
            {                
                // The stock calculation is passed the form's size and the label to update, with 0
                // as the last argument.
                TinhToanVaHienThiTonThread((Guid)cmbKho.EditValue, vatTuHangHoaID, dateNgay.DateTime, Width, Height, lblThongTinTonKho,0);
                // Errors from the calculation are dropped here without notice, and the label stays
                // hidden.
                lblThongTinTonKho.Visible = true;
            }
            catch (Exception ex)
            {
            }
        }

        private void cmbMaHang_RequireHideThongTinTonKho(object sender)
        {
            lblThongTinTonKho.Visible = false;
        }

        /// <summary>
        /// Same as the combo variant, but for the grid, and failures are reported and logged.
        /// </summary>
        private void customGridKhoanMuc_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
            {
                return;
            }
            try
            {                
                TinhToanVaHienThiTonThread((Guid)cmbKho.EditValue, vatTuHangHoaID, dateNgay.DateTime, Width, Height, lblThongTinTonKho, 0);
                lblThongTinTonKho.Visible = true;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void customGridKhoanMuc_RequireHideThongTinTonKho(object sender)
        {
            lblThongTinTonKho.Visible = false;
        }
        /// <summary>
        /// Writes the whole-number stock quantity of one item in one warehouse into the given
        /// label.
        /// </summary>
        private void TinhToanVaHienThiTon(Guid khoID, Guid vatTuHangHoaID, DevExpress.XtraEditors.LabelControl label)
        {
            // Either ID being empty leaves the label unchanged.
            if (khoID == Guid.Empty || vatTuHangHoaID == Guid.Empty) return;
            // For a new document, the date is reset to the current system time first, so stock
            // reflects the moment of entry.
            if (_EditState == EditState.CreatingNew) dateNgay.EditValue = CommonLib.GetSystemDateTime();
            SqlConnection sqlConnect = new SqlConnection(LocalSettings.ConnectString);            
            try
            {
                sqlConnect.Open();
                SqlCommand cmd = sqlConnect.CreateCommand();
                VatTuHangHoa vt = DanhMucVatTuHangHoa.Instance.GetByID(vatTuHangHoaID);
                // Stock runs from the latest closing point to one second before the document time,
                // so movements stamped at that exact instant are not counted.
                TonKho ton = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(cmd, dateNgay.DateTime.AddSeconds(-1), khoID, vatTuHangHoaID);
                // The quantity is truncated toward zero: 12.7 is shown as 12 and -0.5 as 0.
                label.Text = string.Format(" Tồn kho: {0}", (int)ton.SoLuong);
                label.Visible = true;
            }
            catch (Exception ex) 
            {

            }
            finally
            {
                sqlConnect.Close();
            }
        }
    }
}
