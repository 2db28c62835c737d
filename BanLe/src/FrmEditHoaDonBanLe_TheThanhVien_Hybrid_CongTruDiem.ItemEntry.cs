/*
 * Handles item entry, catalog refresh, promotion display, cost pricing, voucher numbering and
 * stock display for the retail invoice form. A scanned or typed item code is looked up among items
 * in use and either raises the quantity of the matching line or adds a new line with quantity 1 in
 * the first dependent voucher's item list. If the code is unknown, the user is warned, and in
 * stores whose name holds a fixed substring they may also create the item. Timers reload the item
 * catalog, at most once per three minutes, and recheck which promotion applies to the chosen
 * customer. All item entry is blocked unless the form is creating or modifying a voucher and both
 * a warehouse and a tax rate are chosen.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using GeneralLibs;
using Vouchers;
using DevExpress.XtraEditors;
using Lists;
using DevExpress.XtraEditors.Filtering;
using CustomControls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.DXErrorProvider;
using BasicForms;
using ListForms;
using ListForms.VatTuHangHoa;
using KhuyenMai;


namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_TheThanhVien_Hybrid_CongTruDiem : FrmBase
    {
        #region Events
        /// <summary>
        /// Runs on every key press in the item combo, so the warehouse and tax-rate checks below
        /// fire even for ordinary characters; only Enter (code 13) goes on to look up the item.
        /// </summary>
        private void cmbMaHang_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                {
                    // A non-Guid value, such as null or text, counts as no warehouse, the same as
                    // an empty Guid.
                    if (cmbKho.EditValue is Guid == false || (Guid)cmbKho.EditValue == Guid.Empty)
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

                    if (e.KeyChar == 13)
                    {
                        // The lookup uses the text typed in the combo, not its selected value, so
                        // a scanned code works before any item is picked from the list.
                        VatTuHangHoa vatTuHangHoa = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);

                        if (vatTuHangHoa != null && _ChungTu != null)
                        {
                            // Lines are matched by item ID in the first dependent voucher's item
                            // table; the code uses only the first matching row, so an item keeps a
                            // single line whose quantity grows.
                            DataRow[] searchRow = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Select("VatTuHangHoa1ID = '" + vatTuHangHoa.ID.ToString() + "'");
                            if (searchRow.Length > 0)
                            {
                                //nếu có rồi thì tăng số lượng ở dòng có tồn tại lên 1
                                if (searchRow[0]["Value1"] is decimal == false) searchRow[0]["Value1"] = 0;
                                // A non-decimal quantity, for example DBNull, is reset to 0 first,
                                // so a first scan of such a row gives 1 rather than a cast
                                // failure.
                                searchRow[0]["Value1"] = (decimal)searchRow[0]["Value1"] + 1;

                                // Marks the stock label as raised. "SL- | Tồn kho: 5" becomes "SL+
                                // | Tồn kho: 5", and a label with no "SL" at all, such as " Tồn
                                // kho: 5", becomes "SL+ | Tồn kho: 5". Because "SL+" contains
                                // "SL", the else branch is reached only when the label has no
                                // "SL".
                                if (lblThongTinTonKho.Text.Contains("SL"))
                                    lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL-", "SL+");
                                else
                                    if (lblThongTinTonKho.Text.Contains("SL+") == false)
                                        lblThongTinTonKho.Text = string.Format("SL+ | {0}", lblThongTinTonKho.Text);
                            }
                            else
                            {
                                //nếu không có thì thêm vào một khoản mục mới và set số lượng = 1
                                KhoanMucChungTu newKhoanMuc = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.CreateNew();
                                newKhoanMuc.VatTuHangHoa1ID = vatTuHangHoa.ID;
                                // A fresh line whose quantity converts to 0 gets quantity 1; any
                                // nonzero default from CreateNew is kept.
                                if (CommonLib.convertInt(newKhoanMuc.Value1) == 0) newKhoanMuc.Value1 = 1;
                                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.Add(newKhoanMuc);
                            }
                        }
                        else if (vatTuHangHoa == null)
                        {
                            // The store is found by the configured store ID; only when its
                            // upper-cased name contains the fixed substring can an unknown item be
                            // created here.
                            Lists.Store STORE = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                            if (!STORE.Ten.ToUpper().Contains("VALRAREL"))
                            {
                                #region NAV
                                MessageBox.Show("Hàng hóa chưa có trong danh mục.");
                                cmbMaHang.Focus();
                                cmbMaHang.Select();
                                if (txtMaHang.Visible)
                                {
                                    txtMaHang.Focus();
                                    txtMaHang.SelectAll();
                                }
                                #endregion
                            }
                            else
                                if (Config.DuocPhepTaoHangMoiBanLe == 0)
                                {
                                    // In that store, creation is offered only when
                                    // DuocPhepTaoHangMoiBanLe is 0; any other value just shows the
                                    // not-found message.
                                    if (MessageBox.Show("Hàng hóa chưa có trong danh mục.\n Bạn có muốn nhập hàng hóa mới", "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                                    {
                                        // The short item form is prefilled with the typed code and
                                        // a placeholder name for the user to replace.
                                        ListForms.VatTuHangHoa.FrmEditHangHoa_RutGonChoBanLe frm = new ListForms.VatTuHangHoa.FrmEditHangHoa_RutGonChoBanLe(cmbMaHang.Text, "Nhập tên hàng hóa vào đây");
                                        if (frm.ShowDialog() == DialogResult.OK)
                                        {
                                            VatTuHangHoa newVatTuHangHoa = (VatTuHangHoa)frm.DoiTuong;
                                            // Setting the combo's value to the new item's ID
                                            // raises cmbMaHang_EditValueChanged, which checks that
                                            // the ID is in the catalog.
                                            cmbMaHang.EditValue = newVatTuHangHoa.ID;
                                        }
                                        else
                                        {
                                            // On cancel, a Tab keystroke moves focus out of the
                                            // combo to the next control.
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

                        // Leaves the combo selected after every Enter, whether a line was changed,
                        // added or not found.
                        cmbMaHang.Select();
                    }
                }
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Checks only Guid values against the catalog; null or text is ignored, so an ID missing
        /// from the loaded catalog warns the user and returns focus to the code entry.
        /// </summary>
        private void cmbMaHang_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbMaHang.EditValue is Guid)
                {
                    VatTuHangHoa vatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID((Guid)cmbMaHang.EditValue);
                    if (vatTuHangHoa == null)
                    {
                        MessageBox.Show("Hàng hóa chưa có trong danh mục");
                        cmbMaHang.Focus();
                        cmbMaHang.Select();
                        // When the separate code box is shown it takes focus last, with its text
                        // selected, so the next scan replaces it.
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
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Does the same work as the combo's Enter handling but reads the code from txtMaHang and
        /// takes the key code as an int. It also focuses the grid row it changed and sends focus
        /// back to the code box after every outcome.
        /// </summary>
        private void ChooseHangHoaByEnterKey(int KeyChar)
        {
            try
            {
                if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                {
                    if (cmbKho.EditValue is Guid == false || (Guid)cmbKho.EditValue == Guid.Empty)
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

                    // Only 13, the Enter key code, does any work; other codes return after the
                    // checks above.
                    if (KeyChar == 13)
                    {
                        VatTuHangHoa vatTuHangHoa = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(txtMaHang.Text);

                        if (vatTuHangHoa != null && _ChungTu != null)
                        {
                            DataRow[] searchRow = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Select("VatTuHangHoa1ID = '" + vatTuHangHoa.ID.ToString() + "'");
                            int index = -1;
                            try
                            {
                                // When nothing matched, searchRow[0] throws; the empty catch
                                // absorbs it and index stays -1, so the grid focus step below is
                                // skipped.
                                index = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Rows.IndexOf(searchRow[0]);
                            }
                            catch (Exception)
                            { }

                            if (searchRow.Length > 0)
                            {
                                //nếu có rồi thì tăng số lượng ở dòng có tồn tại lên 1
                                if (searchRow[0]["Value1"] is decimal == false) searchRow[0]["Value1"] = 0;
                                // With the quantity stored as 2, one more scan makes it 3; a
                                // non-decimal value becomes 0 and then 1.
                                searchRow[0]["Value1"] = (decimal)searchRow[0]["Value1"] + 1;

                                if (index > -1)
                                {
                                    // IndexOf gives the position in the data table, and
                                    // GetRowHandle maps that data source index to the grid's row
                                    // handle, so the right row is focused even if the grid is
                                    // sorted.
                                    customGridKhoanMuc.gridViewKhoanMuc.FocusedRowHandle = customGridKhoanMuc.gridViewKhoanMuc.GetRowHandle(index);
                                    cmbMaHang.Focus();
                                    cmbMaHang.Select();
                                    if (txtMaHang.Visible)
                                    {
                                        txtMaHang.Focus();
                                        txtMaHang.SelectAll();
                                    }
                                }

                                // The same SL+ marking as in the combo handler: "SL-" is swapped
                                // for "SL+", and a label with no "SL" gets "SL+ | " in front.
                                if (lblThongTinTonKho.Text.Contains("SL"))
                                {
                                    lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL-", "SL+");
                                }
                                else
                                    if (lblThongTinTonKho.Text.Contains("SL+") == false)
                                        lblThongTinTonKho.Text = string.Format("SL+ | {0}", lblThongTinTonKho.Text);
                            }
                            else
                            {
                                //nếu không có thì thêm vào một khoản mục mới và set số lượng = 1
                                KhoanMucChungTu newKhoanMuc = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.CreateNew();
                                newKhoanMuc.VatTuHangHoa1ID = vatTuHangHoa.ID;
                                // The new line gets quantity 1 only when its default quantity
                                // converts to 0.
                                if (CommonLib.convertInt(newKhoanMuc.Value1) == 0) newKhoanMuc.Value1 = 1;
                                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.Add(newKhoanMuc);

                                cmbMaHang.Focus();
                                cmbMaHang.Select();
                                if (txtMaHang.Visible)
                                {
                                    txtMaHang.Focus();
                                    txtMaHang.SelectAll();
                                }
                            }
                        }
                        else if (vatTuHangHoa == null)
                        {
                            Lists.Store STORE = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                            // The store name check, the creation flag and the dialog follow the
                            // same rules as in the combo handler.
                            if (!STORE.Ten.ToUpper().Contains("VALRAREL"))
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
                                if (Config.DuocPhepTaoHangMoiBanLe == 0)
                                {
                                    if (MessageBox.Show("Hàng hóa chưa có trong danh mục.\n Bạn có muốn nhập hàng hóa mới", "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                                    {
                                        ListForms.VatTuHangHoa.FrmEditHangHoa_RutGonChoBanLe frm = new ListForms.VatTuHangHoa.FrmEditHangHoa_RutGonChoBanLe(txtMaHang.Text, "Nhập tên hàng hóa vào đây");
                                        if (frm.ShowDialog() == DialogResult.OK)
                                        {
                                            VatTuHangHoa newVatTuHangHoa = (VatTuHangHoa)frm.DoiTuong;
                                            // The new item's code goes to the code box, as
                                            // when it is typed there.
                                            txtMaHang.Text = newVatTuHangHoa.Ma;
                                        }
                                        else
                                        {
                                            // A Tab keystroke is sent when the user cancels the
                                            // short item form.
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

                        // This final focus step runs for every Enter, so after a scan the code box
                        // is ready, with its text selected, for the next one.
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
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Rechecks promotions at once when the customer changes instead of waiting for the next
        /// timer tick.
        /// </summary>
        private void cmbDoiTuong_EditValueChanged(object sender, EventArgs e)
        {
            // The null sender and args are not read by the tick handler.
            timerKhuyenMai_Tick(null, null);
        }

        /// <summary>
        /// Stamps the reload time first, so btnReload_Click throttles later calls even if the load
        /// fails.
        /// </summary>
        private void ReloadDanhMuc()
        {
            try
            {
                _TimeReloadLatest = DateTime.Now;

                // Called off the UI thread, the load is marshalled onto the UI thread and runs
                // there synchronously. On the UI thread it is started on a new background thread
                // so the form stays responsive.
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate()
                    {
                        DanhMucVatTuHangHoa.Instance.LoadFromDB();
                    }));
                    return;
                }
                else
                {
                    System.Threading.Thread T = new System.Threading.Thread(DanhMucVatTuHangHoa.Instance.LoadFromDB);
                    T.Start();
                }
            }
            catch (Exception)
            {
                // If starting the load fails, it runs again synchronously behind a progress bar,
                // and the finally block always closes the bar.
                try
                {
                    FrmProgressBar.StartShowProgress();
                    DanhMucVatTuHangHoa.Instance.LoadFromDB();
                }
                finally
                {
                    FrmProgressBar.FinishShowProgress();
                }
            }
        }

        private void btnReload_Click(object sender, EventArgs e)
        {
            try
            {
                // Skips the reload if the last one began under three minutes ago: after 2.5
                // minutes it returns, after 3 it reloads.
                if (((DateTime.Now - _TimeReloadLatest).TotalMinutes) < 3) return;
                ReloadDanhMuc();
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// The periodic timer reloads the catalog only while a voucher is being created or
        /// modified, and the throttle in btnReload_Click still applies.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            try
            {
                if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                {
                    this.btnReload_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Finds the first promotion that lists the chosen customer and whose period covers now,
        /// start inclusive and end exclusive, then shows or hides the promotion label.
        /// </summary>
        private void timerKhuyenMai_Tick(object sender, EventArgs e)
        {
            try
            {

                // After the first tick, the timer runs every 60000 ms, that is once a minute.
                timerKhuyenMai.Interval = 60000;//Bắt đầu khoảng thời gian check chuương trình khuyến mại

                DateTime timeNow = CommonLib.GetSystemDateTime();
                foreach (ChuongTrinhKhuyenMai cr in DanhMucChuongTrinhKhuyenMai.Instance)
                {
                    bool hasKhuyenMai = false;
                    // Gets the customers enrolled in this promotion; each row holds one customer
                    // ID.
                    DanhMucDoiTuongKhuyenMai danhsachDoiTuongKhuyenMai = DanhMucDoiTuongKhuyenMai.GetByChuongTrinhKhuyenMaiID(cr.ID);
                    foreach (DataRow row in danhsachDoiTuongKhuyenMai.DataTable.Rows)
                    {
                        Guid doiTuongNghiepVuID = (Guid)row["DoiTuongNghiepVuID"];
                        // A row matches only when its customer equals the chosen one and timeNow
                        // is at or after NgayBatDau and before NgayKetThuc.
                        if (row != null && cmbDoiTuong.EditValue != null &&
                            doiTuongNghiepVuID == (Guid)cmbDoiTuong.EditValue && cr.NgayBatDau <= timeNow && timeNow < cr.NgayKetThuc)
                        {
                            _ActiveChuongTrinhKhuyenMai = cr;
                            hasKhuyenMai = true;
                            break;
                        }
                        else
                        {
                            // Each row that does not match clears the active promotion, so after
                            // the loops it holds the first match. It is null if the last row
                            // checked did not match, and a promotion with no enrolled rows leaves
                            // it unchanged.
                            _ActiveChuongTrinhKhuyenMai = null;
                        }
                    }
                    // Stops scanning promotions at the first match, so earlier promotions in the
                    // catalog take precedence.
                    if (hasKhuyenMai == true)
                    {
                        break;
                    }
                }

                if (_ActiveChuongTrinhKhuyenMai != null && (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying))
                {
                    DoiTuongKhuyenMai doiTuongKhuyenMai = null;

                    // With no customer chosen, the label is hidden even when a promotion was
                    // found.
                    if (cmbDoiTuong.EditValue is Guid == false || (Guid)cmbDoiTuong.EditValue == Guid.Empty)
                    {
                        if (lblKhuyenMai.Visible)
                            lblKhuyenMai.Visible = false;
                    }
                    else
                    {
                        // Reads the enrollment row for this promotion and customer to get the
                        // customer's name for the label.
                        doiTuongKhuyenMai = DanhMucDoiTuongKhuyenMai.Instance.GetByIDs(_ActiveChuongTrinhKhuyenMai.ID,(Guid)cmbDoiTuong.EditValue);
                        if (doiTuongKhuyenMai!=null)
                        {
                            lblKhuyenMai.Text = string.Format("{0} đang tham gia chương trình khuyến mại: {1}. Thời gian từ {2} đến {3}", doiTuongKhuyenMai.DoiTuongNghiepVu.Ten, _ActiveChuongTrinhKhuyenMai.Ma, _ActiveChuongTrinhKhuyenMai.NgayBatDau, _ActiveChuongTrinhKhuyenMai.NgayKetThuc);
                        }
                        else
                        {
                            // If no enrollment row is found, the label is blanked but still shown.
                            lblKhuyenMai.Text = "";
                        }
                        if (lblKhuyenMai.Visible == false)
                            lblKhuyenMai.Visible = true;
                    }
                }
                else
                {
                    if (lblKhuyenMai.Visible)
                        lblKhuyenMai.Visible = false;
                }

            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion

        /// <summary>
        /// Fills in the cost price (Value2) of each line from stock data, using the chosen
        /// warehouse, the voucher date and the line quantity (Value1).
        /// </summary>
        private void btnTinhGiaXuatKho_Click(object sender, EventArgs e)
        {
            try
            {
                FrmProgressBar.StartShowProgress();
                FrmProgressBar.Status = "Đang tính giá vốn hàng xuất kho";

                ThoiDiemKhoaSo thoiDiemKhoaSoGanNhatTruocNgayNhap = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoGanNhat(dateNgay.DateTime);

                try
                {
                    int countProcess = 0;
                    foreach (KhoanMucChungTu row in _ChungTu.DanhSachKhoanMuc)
                    {
                        // Only lines added or edited since the last accept are priced; unchanged
                        // lines keep their stored cost but still count toward the progress.
                        if (row.DataRow.RowState != DataRowState.Unchanged)
                        {
                            // Casting the warehouse value throws when no warehouse is chosen, and
                            // casting Value1 throws when the quantity is not a decimal; both reach
                            // the catch blocks below.
                            row.Value2 = TonKho.GetGiaVon(row.VatTuHangHoa1ID, (Guid)cmbKho.EditValue, dateNgay.DateTime, (decimal)row.Value1);
                        }
                        countProcess++;
                        // With 4 lines, the status runs "Đã tính 1/4" through "Đã tính 4/4".
                        FrmProgressBar.Status = string.Format("Đã tính {0}/{1}", countProcess, _ChungTu.DanhSachKhoanMuc.Count);
                    }
                }
                catch (SqlException ex)
                {
                    // SQL errors are turned into a CustomException carrying the message built from
                    // the SqlException. Other non-custom errors are rethrown as a plain Exception
                    // with the same message, and the outer catch closes the progress bar and shows
                    // them.
                    throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                }
                catch (Exception ex)
                {
                    if (ex is CustomException)
                        throw ex;
                    else
                        throw new Exception(ex.Message);
                }
                FrmProgressBar.FinishShowProgress();
            }
            catch (Exception ex)
            {
                FrmProgressBar.FinishShowProgress();
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        #region Private Functions
        /// <summary>
        /// Turns the configured numbering mode into the two flags passed to GetSoChungTuMacDinh.
        /// FixTrongCode passes the caller's flag as both, TangTheoTungSoMay passes true, true, the
        /// system-wide mode without machine number passes false, false, and the one with it passes
        /// true, false.
        /// </summary>
        public string GenerateSoChungTuFromConfigInCauHinhKhac(Guid loaiChungTuID, bool tangTheoTungSoMay_ChiDungKhiChonFixTrongCode)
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
                // A numbering mode that none of the branches handles gives an empty string.
                return "";
            }
            catch (SqlException ex)
            {
                // SQL failures come out as a CustomException; any other failure is swallowed and
                // gives an empty string.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Same mapping of the numbering mode as the overload above, with the caller's prefix and
        /// digit count also passed to GetSoChungTuMacDinh.
        /// </summary>
        public string GenerateSoChungTuFromConfigInCauHinhKhac(Guid loaiChungTuID, string prefix, int noDigits, bool tangTheoTungSoMay_ChiDungKhiChonFixTrongCode)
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
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception)
            {
                // Non-SQL failures give an empty string, as in the other overload.
                return "";
            }
        }

        /// <summary>
        /// Returns true if another voucher in the configured fiscal year already uses this number,
        /// compared without its machine-number prefix. The voucher with the given ID is excluded,
        /// so an edited voucher does not clash with itself.
        /// </summary>
        public bool CheckExistedSoChungTuKhongKemSoMayInDB(string soChungTu, Guid chungTuID)
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                // A number that starts with a machine number is cut to the part stored in
                // SoKhongKemSoMay, so the comparison is made on the same form as the stored value.
                if (CommonLib.StartWithSoMay(soChungTu)) soChungTu = CommonLib.CutSoMayWithOutSoChungTu(soChungTu);

                SqlCommand command = conn.CreateCommand();
                command.CommandText = "SELECT * FROM ChungTu WHERE DATEPART(yyyy, Ngay) = @NamTaiChinh AND SoKhongKemSoMay = @SoKhongKemSoMay AND ChungTuID <> @ChungTuID";
                command.Parameters.AddWithValue("@NamTaiChinh", Config.NamTaiChinh);
                // A null number is sent as an empty string, since a null parameter value would not
                // be sent as SQL NULL.
                command.Parameters.AddWithValue("@SoKhongKemSoMay", (object)soChungTu ?? string.Empty);
                command.Parameters.AddWithValue("@ChungTuID", chungTuID);

                SqlDataReader reader = command.ExecuteReader();
                // Any single row is enough to report a clash; the reader is not read further.
                if (reader.Read())
                {
                    return true;
                }
                return false;
            }
            finally
            {
                // Closing the connection in finally releases it on every path, including the early
                // return true.
                conn.Close();
            }
        }

        /// <summary>
        /// Only a main voucher is renumbered. With showQuestion the user is asked first and the
        /// number changes only on Yes; without it, the number is replaced at once.
        /// </summary>
        private void FrmEditRelativeChungTu_ResolveConflictSoChungTu(string soChungTu, bool isChungTuGoc, bool showQuestion)
        {
            try
            {
                if (isChungTuGoc)
                {
                    string preffix = CommonLib.TaoTienToSoPhieuTheoChuan("BL");
                    if (showQuestion)
                    {
                        if (MessageBox.Show(string.Format("Đã có chứng từ số {0} cùng năm tài chính tồn tại trong CSDL.\nBạn có muốn tự động tăng số chứng từ lên không?", soChungTu),
                        "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            // The new number comes from the generator for the HoaDonBanLe voucher
                            // type, using the BL prefix and the So column of the ChungTu table.
                            txtSo.Text = CommonLib.GetSoChungTuMacDinhByYearMonthDayHourMinuteSecond(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, "BL", "ChungTu", "So");
                        }
                    }
                    else
                    {
                        txtSo.Text = CommonLib.GetSoChungTuMacDinhByYearMonthDayHourMinuteSecond(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, "BL", "ChungTu", "So");
                    }
                }
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Shows stock for the item the combo asks about, but only once a warehouse is chosen; with
        /// no valid warehouse it returns silently.
        /// </summary>
        private void cmbMaHang_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            if (cmbKho.EditValue is Guid == false || (Guid)cmbKho.EditValue == Guid.Empty)
            {
                return;
            }
            try
            {
                // The stock work is passed the form's size, the target label and 0; the label is
                // made visible once the call returns.
                TinhToanVaHienThiTonThread((Guid)cmbKho.EditValue, vatTuHangHoaID, dateNgay.DateTime, this.Width, this.Height, lblThongTinTonKho, 0);
                lblThongTinTonKho.Visible = true;
            }
            catch (Exception)
            { 
            
            }
        }

        private void cmbMaHang_RequireHideThongTinTonKho(object sender)
        {
            lblThongTinTonKho.Visible = false;
        }

        /// <summary>
        /// Hien thi ton kho
        /// </summary>
        private void customGridKhoanMuc_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            if (cmbKho.EditValue is Guid == false || (Guid)cmbKho.EditValue == Guid.Empty)
            {
                return;
            }
            try
            {
                TinhToanVaHienThiTonThread((Guid)cmbKho.EditValue, vatTuHangHoaID, dateNgay.DateTime, this.Width, this.Height, lblThongTinTonKho, 0);
                lblThongTinTonKho.Visible = true;
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void customGridKhoanMuc_RequireHideThongTinTonKho(object sender)
        {
            lblThongTinTonKho.Visible = false;
        }

        /// <summary>
        /// Tinh va hien thi ton
        /// </summary>
        private void TinhToanVaHienThiTon(Guid khoID, Guid vatTuHangHoaID, LabelControl label)
        {
            // Returns with no change when either ID is empty.
            if (khoID == Guid.Empty || vatTuHangHoaID == Guid.Empty) return;

            // A new voucher's date is first reset to the system time, so the stock reflects the
            // moment of sale.
            if (_EditState == EditState.CreatingNew) dateNgay.EditValue = CommonLib.GetSystemDateTime();

            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);

            try
            {
                conn.Open();

                SqlCommand comm = conn.CreateCommand();
                VatTuHangHoa vthh = DanhMucVatTuHangHoa.Instance.GetByID(vatTuHangHoaID);

                // Stock is summed from the latest period-close point up to one second before the
                // voucher date, so a movement dated at that exact moment is not counted.
                TonKho tonKho = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(comm, dateNgay.DateTime.AddSeconds(-1), khoID, vatTuHangHoaID);
                // The cast to int truncates, so a quantity of 12.7 shows as 12 and -0.5 shows as
                // 0.
                label.Text = string.Format(" Tồn kho: {0}", (int)tonKho.SoLuong);
                label.Visible = true;
            }
            catch (Exception)
            {
            }
            finally
            {
                conn.Close();
            }
        }
        #endregion
    }
}
