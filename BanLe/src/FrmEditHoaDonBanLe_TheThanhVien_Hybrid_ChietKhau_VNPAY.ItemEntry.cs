/*
 * Handles product entry, stock hints, catalog reloads, promotion detection and document numbering
 * for the retail invoice edit form. Pressing Enter in cmbMaHang or txtMaHang looks up a product
 * code. A match either adds 1 to Value1 on the existing line for that product in
 * DanhSachChungTuPhuThuoc[0] or appends a new line with Value1 1. An unknown code shows a message
 * or, for some stores and settings, opens a quick-create dialog. Timers and buttons reload
 * DanhMucVatTuHangHoa no more than once every three minutes and re-check promotions for the
 * selected cmbDoiTuong; shared state lives in _EditState, _ChungTu, _TimeReloadLatest and
 * _ActiveChuongTrinhKhuyenMai.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BasicForms;
using Vouchers;
using GeneralLibs;
using Lists;
using System.Linq;
using DevExpress.XtraGrid;
using ListForms;
using ListForms.VatTuHangHoa;
using CustomSecurity;
using CustomControls;
using KhuyenMai;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;
using System.Threading;

namespace BanLe
{
    /// <summary>
    /// Popup thêm mới, sửa hóa đơn bán lẻ
    /// </summary>
    public partial class FrmEditHoaDonBanLe_TheThanhVien_Hybrid_ChietKhau_VNPAY : FrmBase
    {
        /// <summary>
        /// Tìm hàng hóa
        /// </summary>
        private void cmbMaHang_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any exception from lookup, line edits or dialogs is shown and logged here, so it
            // never escapes the key handler.
            try
            {
                // Chỉ có tác dụng ở trạng thái sửa mới có
                if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                {
                    // This guard runs on every key press in the two edit states, not only on
                    // Enter, so typing with no warehouse chosen shows the warning for each key.
                    if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
                    {
                        FrmWarning.Show("Thông báo", "Chưa chọn kho.");
                        return;
                    }

                    // The same per-key guard applies to the tax rate, and focus moves to
                    // cmbThueSuat so the user can pick one before scanning.
                    if (cmbThueSuat.EditValue == null || (Guid)cmbThueSuat.EditValue == Guid.Empty)
                    {
                        FrmWarning.Show("Thông báo", "Chưa chọn thuế suất");
                        cmbThueSuat.Focus();
                        return;
                    }

                    // Only character 13 (Enter) starts the lookup; other keys pass through once
                    // both guards succeed.
                    if (e.KeyChar == 13)
                    {
                        // The lookup uses the typed combo text as a code among products in use;
                        // null means there is no match.
                        VatTuHangHoa vatTu = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);
                        if (vatTu != null && _ChungTu != null)
                        {
                            // Lines for the same product are found by filtering the line table on
                            // VatTuHangHoa1ID with the product ID quoted as text, so scanning one
                            // code twice gives one line with Value1 2, not two lines.
                            DataRow[] khoanMucs = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Select("VatTuHangHoa1ID = '" + vatTu.ID + "'");
                            if (khoanMucs.Length > 0)
                            {
                                // A missing or non-decimal quantity is reset to 0 before adding,
                                // so a DBNull Value1 ends up as 1.
                                if (!(khoanMucs[0]["Value1"] is Decimal))
                                    khoanMucs[0]["Value1"] = 0;

                                // Only the first matching row is incremented; any other rows for
                                // the same product keep their quantity.
                                khoanMucs[0]["Value1"] = (Decimal)khoanMucs[0]["Value1"] + 1;

                                // Cập nhật lại giá trị Tồn kho
                                if (lblThongTinTonKho.Text.Contains("SL"))
                                    lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL-", "SL+");
                                else
                                {
                                    // The stock label is marked with SL+ to show the quantity
                                    // changed: "SL-" is replaced by "SL+" when the text has "SL",
                                    // otherwise a prefix is added, so " Tồn kho: 5" becomes "SL+ |
                                    // Tồn kho: 5".
                                    if (!lblThongTinTonKho.Text.Contains("SL+"))
                                        lblThongTinTonKho.Text = string.Format("SL+ | {0}", lblThongTinTonKho.Text);
                                }

                                // Returning here stops a second line from being created for a
                                // product already on the invoice.
                                return;
                            }

                            // No line exists yet for this product, so a new one is built through
                            // the collection's CreateNew.
                            KhoanMucChungTu khoanMuc = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.CreateNew();
                            khoanMuc.VatTuHangHoa1ID = vatTu.ID;
                            // A fresh line whose quantity converts to 0 (empty or zero) starts at
                            // quantity 1.
                            if (CommonLib.convertInt(khoanMuc.Value1) == 0)
                                khoanMuc.Value1 = 1;

                            // The line is appended to the first dependent document; unlike
                            // ChooseHangHoaByEnterKey, this path does not move grid focus to the
                            // new row.
                            _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.Add(khoanMuc);
                        }
                        else if (vatTu== null)
                        {
                            // For an unknown code, what happens next depends on the current
                            // store's name taken from Config.StoreID.
                            Store store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                            // Uppercasing the name makes the match on the fixed name fragment
                            // case-insensitive; stores without it only get the message.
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
                                // Even for matching stores, creating a product here also needs the
                                // DuocPhepTaoHangMoiBanLe setting to be DuocPhep.
                                if (Config.DuocPhepTaoHangMoiBanLe == DuocPhepTaoMoiHangHoaTrongManHinhBanLeHayKhong.DuocPhep)
                                {
                                    if (MessageBox.Show("Hàng hóa chưa có trong danh mục.\n Bạn có muốn nhập hàng hóa mới",
                                        "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
                                    {
                                        // The quick-create dialog is seeded with the typed code
                                        // and a placeholder name for the user to overwrite.
                                        FrmEditHangHoa_RutGonChoBanLe frm = new FrmEditHangHoa_RutGonChoBanLe(cmbMaHang.Text,"Nhập tên hàng hóa vào đây");
                                        if (frm.ShowDialog() == DialogResult.OK)
                                        {
                                            VatTuHangHoa vt = (VatTuHangHoa)frm.DoiTuong;
                                            // The new product is selected in the combo by ID; no
                                            // invoice line is added in this branch.
                                            cmbMaHang.EditValue = vt.ID;
                                        }
                                        else
                                        {
                                            // On cancel, a TAB keystroke moves focus on to the
                                            // next control.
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
                        // The combo is reselected after every Enter outcome so the next code can
                        // be typed at once.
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
        /// Xử lý sự kiện chọn HangHoa trong cmbMaHang chắc chắn sẽ bắt lỗi
        /// vì sự kiện này kích hoạt xảy ra khi người dùng gõ bất kỳ trên cmbMaHang
        /// </summary>
        private void cmbMaHang_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Only Guid values are checked; free text typed into the combo is not a Guid and
                // is ignored here.
                if (cmbMaHang.EditValue is Guid)
                {
                    // An ID missing from the cached catalog, for example a product added elsewhere
                    // since the last reload, shows the message and returns focus to the entry
                    // field.
                    VatTuHangHoa vt = DanhMucVatTuHangHoa.Instance.GetByID((Guid)cmbMaHang.EditValue);
                    if (vt == null)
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
        /// Tìm hàng hóa, xổ ra dòng mới và Focus đến dòng mới
        /// </summary>
        private void ChooseHangHoaByEnterKey(int KeyChar)
        {
            // This is the same flow as cmbMaHang_KeyPress, except that the code comes from
            // txtMaHang, the key code is passed in by the caller, and the grid focuses the
            // affected row.
            try
            {
                // Chỉ có tác dụng ở trạng thái sửa mới có
                if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                {
                    if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
                    {
                        FrmWarning.Show("Thông báo", "Chưa chọn kho.");
                        return;
                    }

                    if (cmbThueSuat.EditValue == null || (Guid)cmbThueSuat.EditValue == Guid.Empty)
                    {
                        FrmWarning.Show("Thông báo", "Chưa chọn thuế suất");
                        cmbThueSuat.Focus();
                        return;
                    }

                    if (KeyChar == 13)
                    {
                        // The lookup reads txtMaHang, not the combo text, so callers must fill
                        // txtMaHang before passing 13.
                        VatTuHangHoa vatTu = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(txtMaHang.Text);
                        if (vatTu != null && _ChungTu != null)
                        {
                            DataRow[] khoanMucs = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Select("VatTuHangHoa1ID = '" + vatTu.ID + "'");
                            // -1 means no row index is known, and in that case grid focus is left
                            // alone.
                            int index = -1;
                            try
                            {
                                // When nothing matched, khoanMucs[0] throws; the empty catch
                                // swallows it and index stays -1.
                                index = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Rows.IndexOf(khoanMucs[0]);
                            }
                            catch (Exception)
                            { }
                            
                            // An existing line gets its quantity raised by 1, as in the combo
                            // handler.
                            if (khoanMucs.Length > 0)
                            {
                                if (!(khoanMucs[0]["Value1"] is Decimal))
                                    khoanMucs[0]["Value1"] = 0;

                                khoanMucs[0]["Value1"] = (Decimal)khoanMucs[0]["Value1"] + 1;

                                // GetRowHandle turns the data-table index into a grid row handle,
                                // so the focused row follows the incremented line even when the
                                // grid is sorted.
                                if (index > -1)
                                {
                                    customGridKhoanMuc.gridViewKhoanMuc.FocusedRowHandle = customGridKhoanMuc.gridViewKhoanMuc.GetRowHandle(index);
                                    // Focus returns to the entry field, with txtMaHang fully
                                    // selected when visible, so the next scan replaces the old
                                    // code.
                                    cmbMaHang.Focus();
                                    cmbMaHang.Select();
                                    if (txtMaHang.Visible)
                                    {
                                        txtMaHang.Focus();
                                        txtMaHang.SelectAll();
                                    }
                                }

                                // Cập nhật lại giá trị Tồn kho
                                if (lblThongTinTonKho.Text.Contains("SL"))
                                {
                                    // The stock label is marked SL+ the same way as in
                                    // cmbMaHang_KeyPress.
                                    lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL-", "SL+");
                                }
                                else
                                {
                                    if (!lblThongTinTonKho.Text.Contains("SL+"))
                                        lblThongTinTonKho.Text = string.Format("SL+ | {0}", lblThongTinTonKho.Text);
                                }

                                // Returning early keeps a duplicate line from being added.
                                return;
                            }

                            // No existing line: a new one is created with quantity 1 when its
                            // Value1 converts to 0.
                            KhoanMucChungTu khoanMuc = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.CreateNew();
                            khoanMuc.VatTuHangHoa1ID = vatTu.ID;
                            if (CommonLib.convertInt(khoanMuc.Value1) == 0)
                                khoanMuc.Value1 = 1;

                            // The line is appended to DanhSachKhoanMuc of
                            // DanhSachChungTuPhuThuoc[0], the same list searched above.
                            _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.Add(khoanMuc);

                            cmbMaHang.Focus();
                            cmbMaHang.Select();
                            if (txtMaHang.Visible)
                            {
                                txtMaHang.Focus();
                                txtMaHang.SelectAll();
                            }
                        }
                        else if (vatTu == null)
                        {
                            // Unknown code: the store-name fragment and the
                            // DuocPhepTaoHangMoiBanLe setting decide between a plain message and
                            // the create prompt.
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
                                    if (MessageBox.Show("Hàng hóa chưa có trong danh mục.\n Bạn có muốn nhập hàng hóa mới",
                                        "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
                                    {
                                        // The quick-create dialog is seeded from txtMaHang.
                                        FrmEditHangHoa_RutGonChoBanLe frm = new FrmEditHangHoa_RutGonChoBanLe(txtMaHang.Text, "Nhập tên hàng hóa vào đây");
                                        if (frm.ShowDialog() == DialogResult.OK)
                                        {
                                            VatTuHangHoa vt = (VatTuHangHoa)frm.DoiTuong;
                                            // After a product is created, its code is written back
                                            // into txtMaHang and no line is added; the user can
                                            // press Enter again to add it.
                                            txtMaHang.Text = vt.Ma;
                                        }
                                        else
                                        {
                                            SendKeys.Send("{TAB}");
                                        }
                                    }
                                    // Focus returns to the entry field whether the prompt was
                                    // answered Yes or No.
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
                        // This final refocus runs after every branch of an Enter press except the
                        // early returns.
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
        /// Reloads the product catalog used for code lookup; the thread the caller runs on decides
        /// whether the load blocks.
        /// </summary>
        private void ReloadDanhMuc()
        {
            try
            {
                // The timestamp is set before the load starts, so btnReload_Click's throttle
                // counts from this attempt even if the load fails.
                _TimeReloadLatest = DateTime.Now;
                // reload danh muc thực hiện trên tầng UI, 
                // do đó bắt buộc Invoke trên luồng chính,
                // tránh cross thread
                if (this.InvokeRequired)
                {
                    // From a background thread, the load runs synchronously on the UI thread
                    // through Invoke, and this method waits for it.
                    this.Invoke(new MethodInvoker(() =>
                    {
                        // Reload lại danh mục Vật tư hàng hóa để phục vụ tìm hàng hóa Barcode
                        // bán hàng
                        DanhMucVatTuHangHoa.Instance.LoadFromDB();
                    }));
                }
                else
                {
                    // From the UI thread, the load runs on a new thread so the form stays
                    // responsive, and this method returns at once.
                    var thread = new Thread(DanhMucVatTuHangHoa.Instance.LoadFromDB);
                    thread.Start();
                }
            }
            catch (Exception)
            {
                // If starting the reload fails, the catalog is loaded synchronously with the
                // progress bar shown.
                FrmProgressBar.StartShowProgress();
                DanhMucVatTuHangHoa.Instance.LoadFromDB();
            }
            finally
            {
                // The progress bar is closed on every path, including ones that never started it.
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Reload lại giá trị cho cmbMaHang
        /// </summary>
        private void btnReload_Click(object sender, EventArgs e)
        {
            try
            {
                // Throttle: a request two minutes after the last reload is ignored, and one three
                // or more minutes after it reloads.
                if ((DateTime.Now - _TimeReloadLatest).TotalMinutes < 3)
                    return;
                ReloadDanhMuc();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Reload lại tất cả các danh mục cần thiết trong Thread đơn trong trạng thái "Không làm gì cả"
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Ticks are skipped while a new invoice is being created, so the catalog is not
                // swapped during entry; the three-minute throttle still applies otherwise.
                if (_EditState != EditState.CreatingNew)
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
        /// Hàm này checkcondition trong danh mục chương trình khuyến mại 
        /// để kích hoạt chuong trình khuyến mại đối với đối tượng hiện tại.
        /// Người gọi là thành viên thực hiện sự kiện bán hàng
        /// </summary>
        private void timerKhuyenMai_Tick(object sender, EventArgs e)
        {
            try
            {
                // The first tick sets the interval to 60000 ms (one minute), and later ticks keep
                // it.
                timerKhuyenMai.Interval = 60000;
                // The system time from CommonLib is compared with each program's start and end.
                DateTime now = CommonLib.GetSystemDateTime();
                // Programs are scanned in catalog order, and the first one whose object list
                // contains the selected cmbDoiTuong within [NgayBatDau, NgayKetThuc) wins.
                foreach (ChuongTrinhKhuyenMai ctkm in DanhMucChuongTrinhKhuyenMai.Instance)
                {
                    bool isFind = false;
                    DanhMucDoiTuongKhuyenMai dm = DanhMucDoiTuongKhuyenMai.GetByChuongTrinhKhuyenMaiID(ctkm.ID);
                    foreach (DataRow dr in dm.DataTable.Rows)
                    {
                        // DoiTuongNghiepVuID is cast to Guid for comparison with the selected
                        // object.
                        Guid ID = (Guid)dr["DoiTuongNghiepVuID"];
                        if (dr != null && cmbDoiTuong.EditValue != null &&
                            ID == (Guid)cmbDoiTuong.EditValue &&
                            ctkm.NgayBatDau <= now && now < ctkm.NgayKetThuc)
                        {
                            // The match is stored for use outside this method, and both loops
                            // stop.
                            _ActiveChuongTrinhKhuyenMai = ctkm;
                            isFind = true;
                            break;
                        }
                        else
                            _ActiveChuongTrinhKhuyenMai = null;
                    }
                    // Stops scanning programs once a match is found; otherwise each non-matching
                    // row has cleared _ActiveChuongTrinhKhuyenMai.
                    if (isFind)
                        break;
                }

                // The promotion label is shown only in the two edit states and only when a program
                // matched.
                if (_ActiveChuongTrinhKhuyenMai != null && (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying))
                {
                    DoiTuongKhuyenMai doiTuongKM = null;
                    // With no object selected the label is hidden, even if a program is active.
                    if (!(cmbDoiTuong.EditValue is Guid) || (Guid)cmbDoiTuong.EditValue == Guid.Empty)
                    {
                        if (lblKhuyenMai.Visible)
                            lblKhuyenMai.Visible = false;
                    }
                    else
                    {
                        // The object–program pair is fetched to get the object's name for the
                        // message.
                        doiTuongKM = DanhMucDoiTuongKhuyenMai.Instance.GetByIDs(_ActiveChuongTrinhKhuyenMai.ID, (Guid)cmbDoiTuong.EditValue);
                        if (doiTuongKM != null)
                        {
                            // The message lists the object name, the program code and its start
                            // and end times.
                            lblKhuyenMai.Text = string.Format("{0} đang tham gia chương trình khuyến mại: {1}. Thời gian từ {2} đến {3}",
                               doiTuongKM.DoiTuongNghiepVu.Ten, _ActiveChuongTrinhKhuyenMai.Ma, _ActiveChuongTrinhKhuyenMai.NgayBatDau,
                               _ActiveChuongTrinhKhuyenMai.NgayKetThuc);
                        
                        }
                        else
                        {
                            // If the pair is not found, the label stays visible but empty.
                            lblKhuyenMai.Text = "";
                        }

                        if (!lblKhuyenMai.Visible)
                            lblKhuyenMai.Visible = true;
                    }
                }
                else if (lblKhuyenMai.Visible)
                    lblKhuyenMai.Visible = false;

            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Phục vụ kiểm tra chương trình khuyến mại
        /// </summary>
        private void cmbDoiTuong_EditValueChanged(object sender, EventArgs e)
        {
            // Changing the customer re-runs the promotion check at once instead of waiting up to a
            // minute for the timer.
            timerKhuyenMai_Tick(null, null);
        }

        /// <summary>
        /// Thực hiện tính giá xuất kho theo số lượng trên dòng mới
        /// </summary>
        private void btnTinhGiaXuatKho_Click(object sender, EventArgs e)
        {
            try
            {
                // The progress bar stays open until the finally below, whatever happens in the
                // loop.
                FrmProgressBar.StartShowProgress();
                FrmProgressBar.Status = "Đang tính giá vốn hàng xuất kho";
                ThoiDiemKhoaSo thoiDiemKhoaSo = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoGanNhat(dateNgay.DateTime);
                try
                {
                    int i = 0;
                    // Cost is recomputed over _ChungTu.DanhSachKhoanMuc, and progress is reported
                    // per line.
                    foreach (KhoanMucChungTu kmct in _ChungTu.DanhSachKhoanMuc)
                    {
                        // Only added or modified rows are recalculated; Unchanged rows keep their
                        // stored Value2.
                        if (kmct.DataRow.RowState != DataRowState.Unchanged)
                        {
                            // Value2 is the cost from TonKho.GetGiaVon for the product, warehouse,
                            // invoice date and quantity; both IDs must hold Guids or the cast
                            // throws.
                            kmct.Value2 = TonKho.GetGiaVon((Guid)kmct.VatTuHangHoa1ID, (Guid)cmbKho.EditValue, dateNgay.DateTime, kmct.Value1);
                        }
                        i++;
                        // Shows progress such as "Đã tính 3/10" after the third of ten lines.
                        FrmProgressBar.Status = string.Format("Đã tính {0}/{1}", i, _ChungTu.DanhSachKhoanMuc.Count);
                    }

                }
                catch (SqlException sqlEx)
                {
                    // SQL errors are wrapped in CustomException with a message from
                    // GetSqlExceptionMessage.
                    throw new CustomException(CustomException.GetSqlExceptionMessage(sqlEx));
                }
                catch (Exception ex)
                {
                    // A CustomException is rethrown unchanged, while other errors become a plain
                    // Exception carrying only the message; the outer catch shows both.
                    if (ex is CustomException)
                        throw ex;
                    throw new Exception(ex.Message);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Maps Config.CachSinhSoChungTu to the two flags for GetSoChungTuMacDinh: FixTrongCode
        /// passes the argument as both, TangTheoTungSoMay passes (true, true),
        /// TangTheoToanBoHeThong_KhongCoSoMay (false, false) and TangTheoToanBoHeThong_CoSoMay
        /// (true, false).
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

                // Any other setting yields an empty number.
                return "";
            }
            catch (SqlException ex)
            {
                // SQL failures reach the caller as CustomException, while any other failure
                // returns an empty string.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// This overload uses the same mapping, with an explicit prefix and digit count passed to
        /// GetSoChungTuMacDinh.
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
                return "";
            }
        }

        /// <summary>
        /// Kiểm tra xem so chứng từ đã có trong danh sách chứng từ nào chưa
        /// </summary>
        /// <param name="soChungTu">so chung từ</param>
        /// <param name="chungTuID">không tính ChungTuID này</param>
        /// <returns></returns>
        public bool CheckExistedSoChungTuKhongKemSoMayInDB(string soChungTu, Guid chungTuID)
        {
            // Returns true when another document in the same financial year already uses this
            // number without its machine part.
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                // A leading machine number is cut off so the value can be compared with the
                // SoKhongKemSoMay column.
                if (CommonLib.StartWithSoMay(soChungTu))
                    soChungTu = CommonLib.CutSoMayWithOutSoChungTu(soChungTu);
                SqlCommand command = conn.CreateCommand();
                // The document with chungTuID is excluded, so a saved document does not conflict
                // with itself; the year of Ngay must equal Config.NamTaiChinh.
                command.CommandText = "SELECT * FROM ChungTu WHERE DATEPART(yyyy, Ngay) = @NamTaiChinh AND SoKhongKemSoMay = @SoKhongKemSoMay AND ChungTuID <> @ChungTuID";
                command.Parameters.AddWithValue("@NamTaiChinh", Config.NamTaiChinh);
                // A null number is compared as an empty string.
                command.Parameters.AddWithValue("@SoKhongKemSoMay", soChungTu ?? string.Empty);
                command.Parameters.AddWithValue("@ChungTuID", chungTuID);
                SqlDataReader reader = command.ExecuteReader();
                // One row is enough to report a duplicate.
                if (reader.Read())
                    return true;
                else
                    return false;
            }
            finally
            {
                // The connection is closed even when the query throws, and also after the return
                // inside try.
                conn.Close();
            }
        }

        /// <summary>
        /// Resolves a clashing document number: only the original document (isChungTuGoc) gets a
        /// new number, and other documents are left unchanged.
        /// </summary>
        private void FrmEditRelativeChungTu_ResolveConflictSoChungTu(string soChungTu, bool isChungTuGoc, bool showQuestion)
        {
            try
            {
                // Nếu là chứng từ gốc thì phải tự tăng lên
                if (isChungTuGoc)
                {
                    string prefix = CommonLib.TaoTienToSoPhieuTheoChuan("BL");
                    if (showQuestion)
                    {
                        // With showQuestion, the user chooses; answering No leaves txtSo
                        // unchanged.
                        if (MessageBox.Show(string.Format("Đã có chứng từ số {0} cùng năm tài chính tồn tại trong CSDL.\nBạn có muốn tự động tăng số chứng từ lên không?", soChungTu),
                            "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            // The new number comes from the HoaDonBanLe document type with "BL",
                            // built by GetSoChungTuMacDinhByYearMonthDayHourMinuteSecond against
                            // ChungTu.So.
                            txtSo.Text = CommonLib.GetSoChungTuMacDinhByYearMonthDayHourMinuteSecond(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, "BL", "ChungTu", "So");
                        }
                    }
                    else
                    {
                        // Without a question, txtSo is replaced directly.
                        txtSo.Text = CommonLib.GetSoChungTuMacDinhByYearMonthDayHourMinuteSecond(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, "BL", "ChungTu", "So");
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Shows stock for the product the combo asks about; without a chosen warehouse nothing is
        /// shown.
        /// </summary>
        private void cmbMaHang_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
                return;
            try
            {
                // The form size and target label are passed along with warehouse, product and
                // invoice date.
                TinhToanVaHienThiTonThread((Guid)cmbKho.EditValue, vatTuHangHoaID, dateNgay.DateTime, this.Width, this.Height, lblThongTinTonKho, 0);
                // The label is made visible after the call; any exception here is ignored
                // silently.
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
        /// Same as the combo handler, but failures are shown and logged instead of ignored.
        /// </summary>
        private void customGridKhoanMuc_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
                return;
            try
            {
                TinhToanVaHienThiTonThread((Guid)cmbKho.EditValue, vatTuHangHoaID, dateNgay.DateTime, this.Width, this.Height, lblThongTinTonKho, 0);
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
        /// Writes the stock quantity of a product in a warehouse into the given label; empty IDs
        /// make it return without changes.
        /// </summary>
        private void TinhToanVaHienThiTon(Guid khoID, Guid vatTuHangHoaID, LabelControl label)
        {
            if (khoID == Guid.Empty || vatTuHangHoaID == Guid.Empty)
                return;

            // While creating, the invoice date is reset to the current system time first, so stock
            // is computed as of now.
            if (_EditState == EditState.CreatingNew)
                dateNgay.EditValue = CommonLib.GetSystemDateTime();

            using (SqlConnection conn = new SqlConnection(LocalSettings.ConnectString))
            {
                try
                {
                    conn.Open();
                    // Tính tồn
                    SqlCommand command = conn.CreateCommand();
                    VatTuHangHoa vt = DanhMucVatTuHangHoa.Instance.GetByID(vatTuHangHoaID);

                    // Stock is computed from the latest book-closing point up to one second before
                    // the invoice date, for the one warehouse.
                    TonKho tonKho = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(command, dateNgay.DateTime.AddSeconds(-1), khoID, vatTuHangHoaID);

                    // The quantity is cast to int, so a fractional stock such as 7.6 shows as 7.
                    label.Text = string.Format(" Tồn kho: {0}", (int)tonKho.SoLuong);
                    label.Visible = true;
                }
                catch (Exception)
                {
                }
                finally
                {
                    // The connection is closed here and also disposed by the using block;
                    // calculation errors leave the label untouched.
                    conn.Close();
                }
            }
        }
    }
}
