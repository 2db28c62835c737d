/*
 * Handles item entry, stock display, promotion display and document numbering for the member-card
 * retail invoice form. Pressing Enter in the code box looks up the typed code among items in use:
 * an item already on the invoice gets its quantity raised by one, and a new item gets a new line
 * in the first dependent document's line list. Stock requests pass the selected warehouse and date
 * to TinhToanVaHienThiTonThread, and the hide handlers hide the label again. While the form is
 * editing, timers reload the item catalogue (at most once every three minutes) and match the
 * selected customer against running promotions. The handlers share _EditState, _ChungTu,
 * _TimeReloadLatest and _ActiveChuongTrinhKhuyenMai, and most of them catch exceptions and report
 * them so the form stays open.
 */
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using System.Data.SqlClient;
using BasicForms;
using GeneralLibs;
using CustomControls;
using Lists;
using Vouchers;
using ListForms;
using ListForms.VatTuHangHoa;
using DevExpress.XtraEditors;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_TheThanhVien : FrmBase
    {
        #region Event Handlers
        /// <summary>
        /// Acts only when the combo holds a Guid. If that ID is not in the cached item catalogue,
        /// it warns the user and puts focus back on the code input so the code can be typed again.
        /// </summary>
        private void cmbMaHang_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!(cmbMaHang.EditValue is Guid)) return;

                VatTuHangHoa vatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID((Guid)cmbMaHang.EditValue);
                if (vatTuHangHoa == null)
                {
                    MessageBox.Show("Hàng hóa chưa có trong danh mục");
                    cmbMaHang.Focus();
                    cmbMaHang.Select();
                    // Focus goes to the combo first and then to txtMaHang when it is visible, so
                    // the caret ends up in the text box whenever it is shown.
                    if (txtMaHang.Visible)
                    {
                        txtMaHang.Focus();
                        txtMaHang.SelectAll();
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Adds the typed item to the invoice. It only runs while a document is being created or
        /// modified, only after a warehouse and a tax rate are chosen, and only for KeyChar 13
        /// (Enter); other keys pass through without effect.
        /// </summary>
        private void ChooseHangHoaByEnterKey(int KeyChar)
        {
            try
            {
                if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                {
                    if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
                    {
                        FrmWarning.Show("Thông báo", "Chưa chọn kho.");
                        return;
                    }
                    // With no tax rate chosen, no line is added and the user is taken to the tax
                    // rate box.
                    if (cmbThueSuat.EditValue == null || (Guid)cmbThueSuat.EditValue == Guid.Empty)
                    {
                        FrmWarning.Show("Thông báo", "Chưa chọn thuế suất");
                        cmbThueSuat.Focus();
                        return;
                    }

                    if (KeyChar == 13)
                    {
                        // The lookup uses the raw text of txtMaHang and only considers items
                        // marked as in use, so a retired item's code is handled as an unknown
                        // code.
                        VatTuHangHoa vatTuHangHoa = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(txtMaHang.Text);
                        if (vatTuHangHoa != null && _ChungTu != null)
                        {
                            #region VatTuHangHoa != null, currentKhoanMuc != null
                            // Searches the lines of the first dependent document, the same list
                            // that new lines are added to further down, by matching the item ID as
                            // text.
                            DataRow[] rows = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Select(
                                    "VatTuHangHoa1ID = '" + vatTuHangHoa.ID.ToString() + "'");

                            // When nothing matched, rows[0] throws and the empty catch leaves
                            // rowIndex at -1, so the grid focus step below is skipped.
                            int rowIndex = -1;
                            try
                            {
                                rowIndex = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Rows.IndexOf(rows[0]);
                            }
                            catch (Exception ex)
                            {
                            }

                            if (rows.Length > 0)
                            {
                                // A missing quantity counts as zero. A first scan of such a row
                                // gives 1, and a row holding 2 becomes 3.
                                if (!(rows[0]["Value1"] is decimal)) rows[0]["Value1"] = 0;
                                rows[0]["Value1"] = (decimal)rows[0]["Value1"] + 1;
                                if (rowIndex > -1)
                                {
                                    // The data table index is turned into a grid row handle, so
                                    // the grid highlights the line whose quantity just changed.
                                    customGridKhoanMuc.gridViewKhoanMuc.FocusedRowHandle = customGridKhoanMuc.gridViewKhoanMuc.GetRowHandle(rowIndex);
                                    cmbMaHang.Focus(); cmbMaHang.Select();
                                    if (txtMaHang.Visible)
                                    {
                                        txtMaHang.Focus();
                                        txtMaHang.SelectAll();
                                    }
                                }
                                // Marks the stock label to show the quantity went up. "SL+" also
                                // contains "SL", so the else branch runs only when no marker is
                                // present. "SL- | Tồn kho: 5" becomes "SL+ | Tồn kho: 5", and "
                                // Tồn kho: 5" becomes "SL+ |  Tồn kho: 5".
                                if (lblThongTinTonKho.Text.Contains("SL"))
                                {
                                    lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL-", "SL+");
                                }
                                else if (!lblThongTinTonKho.Text.Contains("SL+"))
                                    lblThongTinTonKho.Text = string.Format("SL+ | {0}", lblThongTinTonKho.Text);
                                // Returning here skips line creation, so scanning the same code
                                // again raises the quantity instead of adding a duplicate line.
                                return;
                            }

                            KhoanMucChungTu newKhoanMuc = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.CreateNew();

                            newKhoanMuc.VatTuHangHoa1ID = vatTuHangHoa.ID;
                            VatTuHangHoa vatTu = DanhMucVatTuHangHoa.Instance.GetByID(newKhoanMuc.VatTuHangHoa1ID);
                            // A new line whose quantity is 0, or is 1 for a kit item, takes its
                            // quantity from updateSlValue for this document and item. Any other
                            // starting quantity is kept.
                            if ((CommonLib.convertInt(newKhoanMuc.Value1) == 0)
                                || (CommonLib.convertInt(newKhoanMuc.Value1) == 1 && vatTu != null && vatTu.ThietLapSanPhamTheoKit))
                            {
                                newKhoanMuc.Value1 = updateSlValue(_ChungTu.ChungTuID, newKhoanMuc.VatTuHangHoa1ID);
                            }


                            // The line is added to the list searched above, so the next Enter on
                            // the same code finds it and takes the increment path.
                            _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.Add(newKhoanMuc);

                            cmbMaHang.Focus(); cmbMaHang.Select();
                            if (txtMaHang.Visible)
                            {
                                txtMaHang.Focus();
                                txtMaHang.SelectAll();
                            }
                            #endregion
                        }
                        else if (vatTuHangHoa == null)
                        {
                            #region VatTuHangHoa == null
                            // Unknown code. Creating an item from this screen is offered only when
                            // the store name, upper-cased, contains the literal tested here and
                            // the configuration allows it. Every other case shows a plain "not in
                            // catalogue" message.
                            Store store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                            if (!store.Ten.ToUpper().Contains("VALRAREL"))
                            {
                                MessageBox.Show("Hàng hóa chưa có trong danh mục.");

                                cmbMaHang.Focus(); cmbMaHang.Select();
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
                                    if (MessageBox.Show("Hàng hóa chưa có trong danh mục.\n Bạn có muốn nhập hàng hóa mới", "Thông báo",
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                    {
                                        // Opens the short item form with the typed code filled in.
                                        // On OK the new item's code is written back into
                                        // txtMaHang, but no invoice line is added in this call. On
                                        // cancel a Tab keystroke is sent to move focus on.
                                        FrmEditHangHoa_RutGonChoBanLe frm = new FrmEditHangHoa_RutGonChoBanLe(txtMaHang.Text, "Nhập tên hàng hóa vào đây");
                                        if (frm.ShowDialog() == DialogResult.OK)
                                        {
                                            VatTuHangHoa _newVatTuHangHoa = (VatTuHangHoa)frm.DoiTuong;
                                            txtMaHang.Text = _newVatTuHangHoa.Ma;
                                        }
                                        else
                                        {
                                            SendKeys.Send("{TAB}");
                                        }
                                    }

                                    cmbMaHang.Focus(); cmbMaHang.Select();
                                    if (txtMaHang.Visible)
                                    {
                                        txtMaHang.Focus();
                                        txtMaHang.SelectAll();
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Hàng hóa chưa có trong danh mục.");

                                    cmbMaHang.Focus(); cmbMaHang.Select();
                                    if (txtMaHang.Visible)
                                    {
                                        txtMaHang.Focus();
                                        txtMaHang.SelectAll();
                                    }
                                }
                            }
                            #endregion
                        }
                        // Runs after every branch, so focus always returns to the code input ready
                        // for the next scan.
                        cmbMaHang.Focus(); cmbMaHang.Select();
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
        /// Stamps _TimeReloadLatest before loading, so the three-minute guard in btnReload_Click
        /// counts from the start of this reload. On the UI thread the catalogue loads on a new
        /// background thread and this method returns at once. From another thread the load is
        /// marshalled onto the UI thread with Invoke and blocks until it finishes.
        /// </summary>
        private void ReloadDanhMuc()
        {
            try
            {
                try
                {
                    _TimeReloadLatest = DateTime.Now;
                    if (this.InvokeRequired)
                    {
                        this.Invoke(new MethodInvoker(delegate()
                        {
                            DanhMucVatTuHangHoa.Instance.LoadFromDB();
                        }));
                    }
                    else
                    {
                        Thread thread = new Thread(DanhMucVatTuHangHoa.Instance.LoadFromDB);
                        thread.Start();
                    }
                }
                catch (Exception)
                {
                    // If the load could not be dispatched, it runs synchronously here behind the
                    // progress bar. The finally block closes the bar on every path.
                    FrmProgressBar.StartShowProgress();
                    DanhMucVatTuHangHoa.Instance.LoadFromDB();
                }
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Both the button and timer_Tick come through this guard, which reads the time that
        /// ReloadDanhMuc records. A click within three minutes of the last reload does nothing.
        /// </summary>
        private void btnReload_Click(object sender, EventArgs e)
        {
            try
            {
                // TimeSpan.TotalMinutes counts the whole elapsed time, so after 1 hour 1 minute or
                // after 4 minutes the list reloads; after 2 minutes no reload happens.
                if ((DateTime.Now - _TimeReloadLatest).TotalMinutes >= 3)
                {
                    ReloadDanhMuc();
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Reloads only while a document is being created or modified. The null sender and
        /// arguments are never read by btnReload_Click.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            try
            {
                if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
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
        /// Every tick resets the interval to 60000 ms, so after the first tick the check repeats
        /// each minute whatever the designer interval was.
        /// </summary>
        private void timerKhuyenMai_Tick(object sender, EventArgs e)
        {
            try
            {
                timerKhuyenMai.Interval = 60000;
                DateTime curTime = CommonLib.GetSystemDateTime();
                #region Tinh chuong trinh khuyen mai cho doi tuong này
                // The first program whose customer list contains the selected customer, and whose
                // window holds the current system time, becomes active. The start is inclusive and
                // the end exclusive: a time exactly equal to NgayKetThuc does not match.
                foreach (KhuyenMai.ChuongTrinhKhuyenMai chuongTrinh in KhuyenMai.DanhMucChuongTrinhKhuyenMai.Instance)
                {
                    bool flag = false;
                    KhuyenMai.DanhMucDoiTuongKhuyenMai dmDoiTuongKhuyenMai =
                        KhuyenMai.DanhMucDoiTuongKhuyenMai.GetByChuongTrinhKhuyenMaiID(chuongTrinh.ID);
                    foreach (DataRow row in dmDoiTuongKhuyenMai.DataTable.Rows)
                    {
                        Guid DoiTuongNghiepVuID = (Guid)row["DoiTuongNghiepVuID"];
                        if (row != null && cmbDoiTuong.EditValue != null
                            && DoiTuongNghiepVuID == (Guid)cmbDoiTuong.EditValue
                            && chuongTrinh.NgayBatDau <= curTime && curTime < chuongTrinh.NgayKetThuc
                            )
                        {
                            _ActiveChuongTrinhKhuyenMai = chuongTrinh;
                            flag = true;
                            break;
                        }
                        // Each non-matching row clears the active program, so a full scan with no
                        // match leaves it null. If no row is visited at all, the value from the
                        // previous tick stays.
                        _ActiveChuongTrinhKhuyenMai = null;
                    }
                    if (flag)
                    {
                        break;
                    }
                }
                #endregion

                // Yeu cau hien thi hoặc cập nhật thông tin
                if (_ActiveChuongTrinhKhuyenMai != null
                    && (_EditState == EditState.CreatingNew 
                        || _EditState == EditState.Modifying)
                   )
                {
                    #region
                    KhuyenMai.DoiTuongKhuyenMai doiTuongKhuyenMai = null;
                    // With no customer selected, the label is hidden. Otherwise the customer's
                    // link to the active program is looked up and the label shows the customer
                    // name, program code, start and end. If no link is found, the label is still
                    // shown but with empty text.
                    if (!(cmbDoiTuong.EditValue is Guid) || (Guid)cmbDoiTuong.EditValue == Guid.Empty)
                    {
                        if (lblKhuyenMai.Visible) lblKhuyenMai.Visible = false;
                    }
                    else
                    {
                        doiTuongKhuyenMai = KhuyenMai.DanhMucDoiTuongKhuyenMai.Instance.GetByIDs(_ActiveChuongTrinhKhuyenMai.ID,
                        (Guid)cmbDoiTuong.EditValue);

                        if (doiTuongKhuyenMai != null)
                        {
                            lblKhuyenMai.Text = string.Format("{0} đang tham gia chương trình khuyến mại: {1}. Thời gian từ {2} đến {3}",
                                doiTuongKhuyenMai.DoiTuongNghiepVu.Ten,
                                _ActiveChuongTrinhKhuyenMai.Ma,
                                _ActiveChuongTrinhKhuyenMai.NgayBatDau,
                                _ActiveChuongTrinhKhuyenMai.NgayKetThuc);
                        }
                        else
                        {
                            lblKhuyenMai.Text = "";
                        }

                        if (!lblKhuyenMai.Visible) lblKhuyenMai.Visible = true;
                    }
                    #endregion
                }
                else
                    if (lblKhuyenMai.Visible) lblKhuyenMai.Visible = false;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// Recomputes the promotion at once when the customer changes, instead of waiting up to a
        /// minute for the timer.
        /// </summary>
        private void cmbDoiTuong_EditValueChanged(object sender, EventArgs e)
        {
            timerKhuyenMai_Tick(null, null);
        }

        /// <summary>
        /// Recomputes the cost price (Value2) of every line whose DataRow is not Unchanged, using
        /// TonKho.GetGiaVon with the selected warehouse, the form date and the line quantity
        /// (Value1). Unchanged lines keep their stored cost.
        /// </summary>
        private void btnTinhGiaXuatKho_Click(object sender, EventArgs e)
        {
            try
            {
                FrmProgressBar.StartShowProgress();
                FrmProgressBar.Status = "Đang tính giá vốn hàng xuất kho";
                ThoiDiemKhoaSo thoiDiemKhoaSo = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoGanNhat(dateNgay.DateTime);
                try
                {
                    int count = 0;
                    foreach (KhoanMucChungTu khoanMuc in _ChungTu.DanhSachKhoanMuc)
                    {
                        if (khoanMuc.DataRow.RowState != DataRowState.Unchanged)
                        {
                            khoanMuc.Value2 = TonKho.GetGiaVon(khoanMuc.VatTuHangHoa1ID, (Guid)cmbKho.EditValue, dateNgay.DateTime,
                                khoanMuc.Value1);
                        }
                        // The counter also counts skipped lines, so the status reads "Đã tính
                        // n/total" against the full line count.
                        count++;
                        FrmProgressBar.Status = string.Format("Đã tính {0}/{1}", count, _ChungTu.DanhSachKhoanMuc.Count);
                    }
                }
                catch (SqlException exSql)
                {
                    // SQL errors become a CustomException carrying the message from
                    // GetSqlExceptionMessage. Other errors are rethrown with their message only,
                    // and the outer handler reports them.
                    throw new CustomException(CustomException.GetSqlExceptionMessage(exSql));
                }
                catch (Exception ex)
                {
                    if (ex is CustomException) throw ex;
                    throw new Exception(ex.Message);
                }
                // The progress bar is closed here on success. An exception skips this line and
                // goes to the outer catch, which closes the bar.
                FrmProgressBar.FinishShowProgress();
            }
            catch (Exception ex)
            {
                FrmProgressBar.FinishShowProgress();
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Maps the configured numbering mode onto the two flags of CommonLib.GetSoChungTuMacDinh.
        /// FixTrongCode passes the caller's flag for both. Per-machine gives (true, true),
        /// system-wide without machine number gives (false, false), and system-wide with machine
        /// number gives (true, false). An unknown mode or a non-SQL failure returns "", so callers
        /// must handle an empty number. SQL errors are rethrown as CustomException.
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
                return "";
            }
            catch (SqlException exSql)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exSql));
            }
            catch (Exception ex)
            {
                return "";
            }
        }

        /// <summary>
        /// Same mode-to-flag mapping as the overload above, with the prefix and digit count passed
        /// through unchanged.
        /// </summary>
        public string GenerateSoChungTuFromConfigInCauHinhKhac(Guid loaiChungTuID, string prefix, int noDigits, 
            bool tangTheoTungSoMay_ChiDungKhiChonFixTrongCode)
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
            catch (SqlException exSql)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exSql));
            }
            catch (Exception ex)
            {
                return "";
            }
        }

        /// <summary>
        /// Returns true when another document in the fiscal year Config.NamTaiChinh already uses
        /// this number without its machine prefix. The document with chungTuID is excluded, so a
        /// record being edited never conflicts with itself.
        /// </summary>
        public bool CheckExistedSoChungTuKhongKemSoMayInDB(string soChungTu, Guid chungTuID)
        {
            SqlConnection connection = new SqlConnection(LocalSettings.ConnectString);
            try
            {
            connection.Open();
            // A number that starts with a machine number is cut down to its bare part, because the
            // comparison is against the SoKhongKemSoMay column.
            if (CommonLib.StartWithSoMay(soChungTu))
                soChungTu = CommonLib.CutSoMayWithOutSoChungTu(soChungTu);
            SqlCommand command = connection.CreateCommand();
            command.CommandText =
                "SELECT * FROM ChungTu WHERE DATEPART(yyyy, Ngay) = @NamTaiChinh AND SoKhongKemSoMay = @SoChungTu AND ChungTuID <> @ChungTuID";
            command.Parameters.AddWithValue("@NamTaiChinh", Config.NamTaiChinh);
            // A null number is compared as an empty string.
            command.Parameters.AddWithValue("@SoChungTu", soChungTu ?? "");
            command.Parameters.AddWithValue("@ChungTuID", chungTuID);
            SqlDataReader reader = command.ExecuteReader();
            // Any single matching row is enough. The finally block closes the connection on both
            // returns.
            if (reader.Read())
                return true;
            return false;
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// Acts only for the original document, giving txtSo a new number made for the
        /// "HoaDonBanLe" type with prefix "BL" from the So column of ChungTu. With showQuestion the
        /// user is asked first, and answering No keeps the conflicting number. Without it the
        /// number is replaced silently.
        /// </summary>
        private void FrmEditRelativeChungTu_ResolveConflictSoChungTu(string soChungTu, 
            bool isChungTuGoc, bool showQuestion)
        {
            try
            {
                if (isChungTuGoc)
                {
                    string soTuDong = CommonLib.TaoTienToSoPhieuTheoChuan("BL");
                    if (showQuestion)
                    {
                        if (MessageBox.Show(string.Format("Đã có chứng từ số {0} cùng năm tài chính tồn tại trong CSDL.\nBạn có muốn tự động tăng số chứng từ lên không?", soChungTu),
                            "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            txtSo.Text = CommonLib.GetSoChungTuMacDinhByYearMonthDayHourMinuteSecond(
                            DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, "BL", "ChungTu", "So");
                        }
                    }
                    else
                    {
                        txtSo.Text = CommonLib.GetSoChungTuMacDinhByYearMonthDayHourMinuteSecond(
                            DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, "BL", "ChungTu", "So");
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        #region Tinh ton kho
        /// <summary>
        /// Needs a selected warehouse and does nothing without one. It passes the warehouse, item,
        /// form date, form size, stock label and 1 to TinhToanVaHienThiTonThread. Errors here are
        /// dropped without a message, whereas the grid's handler reports them.
        /// </summary>
        private void cmbMaHang_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty) return;
            try
            {
                TinhToanVaHienThiTonThread((Guid)cmbKho.EditValue, vatTuHangHoaID, dateNgay.DateTime,
                                          this.Width, this.Height, lblThongTinTonKho, 1);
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
        /// Grid counterpart of the code combo's stock request. It uses the same label and arguments
        /// and reports failures through FrmExceptionNotifier.
        /// </summary>
        private void customGridKhoanMuc_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty) return;
            try
            {
                TinhToanVaHienThiTonThread((Guid)cmbKho.EditValue, vatTuHangHoaID, dateNgay.DateTime,
                                          this.Width, this.Height, lblThongTinTonKho, 1);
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
        /// Shows stock for one warehouse and item, and returns early if either ID is empty. While
        /// creating a new document, the form date is first reset to the current system time, so the
        /// figure reflects the moment of entry.
        /// </summary>
        private void TinhToanVaHienThiTon(Guid khoID, Guid vatTuHangHoaID, LabelControl label)
        {
            if (khoID == Guid.Empty || vatTuHangHoaID == Guid.Empty) return;

            if (_EditState == EditState.CreatingNew)
                dateNgay.EditValue = CommonLib.GetSystemDateTime();

            SqlConnection connection = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                connection.Open();

                SqlCommand command = connection.CreateCommand();

                VatTuHangHoa vatTu = DanhMucVatTuHangHoa.Instance.GetByID(vatTuHangHoaID);
                
                // Stock is computed from the latest period-close point up to one second before the
                // form date, for this warehouse and item only.
                TonKho ton = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(
                                    command, dateNgay.DateTime.AddSeconds(-1), khoID, vatTuHangHoaID);

                // The (int) cast truncates the quantity, so 5.7 shows as 5. On any error the label
                // is left as it was, and the connection is closed in finally.
                label.Text = string.Format(" Tồn kho: {0}", (int)ton.SoLuong);
                label.Visible = true;
            }
            catch (Exception ex)
            {                
            }
            finally
            {
                connection.Close();
            }
        }
        #endregion

        /// <summary>
        /// Writes a usage-log entry before the line is deleted. For a known item the entry holds
        /// its code, GiaBia, quantity and txtSo. For an unknown item it holds the KhoanMucChungTuID
        /// and _ChungTu.So.
        /// </summary>
        private void customGridKhoanMuc_XoaKhoanMuc(object sender, DataRow row)
        {
            try
            {
                Guid vatTuID = Guid.Empty;
                Guid khoID = Guid.Empty;

                // vatTuID stays Guid.Empty when the row has no item ID.
                if (row["VatTuHangHoa1ID"] is Guid) vatTuID = (Guid)row["VatTuHangHoa1ID"];
                if (cmbKho.EditValue != null && cmbKho.EditValue is Guid &&
                    (Guid)cmbKho.EditValue != Guid.Empty) khoID = (Guid)cmbKho.EditValue;

                VatTuHangHoa vatTu = DanhMucVatTuHangHoa.Instance.GetByID(vatTuID);

                string desc = "";
                try
                {
                    if(vatTu != null)
                    {
                        // Convert.ToInt32 rounds a decimal to the nearest even integer, so a
                        // quantity of 2.5 is logged as 2.
                        desc = string.Format(
                         "Khoản mục HĐBL mà chưa lưu: {0}, Giá bán lẻ: {1} đ,SL: {2}, trong chứng từ {3}",
                            vatTu.Ma, vatTu.GiaBia, Convert.ToInt32(row["Value1"]), txtSo.Text);
                    }
                    else
                    {
                        desc = string.Format("Khoản mục HĐBL mà chưa lưu: {0}, trong chứng từ {1}",
                                                   row["KhoanMucChungTuID"], _ChungTu.So);
                    }
                    NhatKySuDung.Insert2DB("Xóa", desc);
                }
                catch (SqlException exSql)
                {
                    throw new CustomException(CustomException.GetSqlExceptionMessage(exSql));
                }
                catch (Exception ex)
                {
                    if (ex is CustomException) throw ex;
                    throw new Exception(ex.Message);
                }

                // The delete runs only after logging succeeds. Any logging error is rethrown to
                // the outer catch and this line is skipped.
                _ChungTu.DanhSachKhoanMuc.DeleteSingleKhoanMucFromDB(row);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Handles the grid's tooltip request the same way as its show request, writing stock into
        /// lblThongTinTonKho.
        /// </summary>
        private void customGridKhoanMuc_RequireShowToolTipTonKho(object sender, Guid vatTuHangHoaID)
        {
            if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty) return;
            try
            {
                TinhToanVaHienThiTonThread((Guid)cmbKho.EditValue, vatTuHangHoaID, dateNgay.DateTime,
                                          this.Width, this.Height, lblThongTinTonKho, 1);
                lblThongTinTonKho.Visible = true;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Code combo tooltip request. Same path as the grid version, including error reporting.
        /// </summary>
        private void cmbMaHang_RequireShowToolTipTonKho(object sender, Guid vatTuHangHoaID)
        {
            if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty) return;
            try
            {
                TinhToanVaHienThiTonThread((Guid)cmbKho.EditValue, vatTuHangHoaID, dateNgay.DateTime,
                                          this.Width, this.Height, lblThongTinTonKho, 1);
                lblThongTinTonKho.Visible = true;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Acts only while the document is being edited and a tax rate Guid is chosen. Each row's
        /// Value8 is parsed from its text as a decimal and written back with the same value. A row
        /// whose text does not parse stops the loop and is only logged, with no message to the
        /// user. The progress bar is closed in finally.
        /// </summary>
        private void cmbThueSuat_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (this._EditState == EditState.Undefined || this._EditState == EditState.Saved) return;

                if (!(cmbThueSuat.EditValue is Guid) || (Guid)cmbThueSuat.EditValue == Guid.Empty) return;

                FrmProgressBar.StartShowProgress("Đang tính lại thuế suất cho từng hàng hóa");

                foreach (DataRow row in _GridDataSouce.Rows)
                {
                    decimal oldThueSuat = Convert.ToDecimal(row["Value8"].ToString());
                    row["Value8"] = oldThueSuat;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.Log(ex);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Hides the search stock label only when the store name, upper-cased, contains one of the
        /// four fragments tested here. For any other store the label stays as it is.
        /// </summary>
        private void cmbTimKiemHangHoa_RequireHideThongTinTonKho(object sender)
        {
            Store stores = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
            string stores_kho = stores.Ten.ToUpper();
            if ((stores_kho.Contains("MIREVEX")) || (stores_kho.Contains("VINH")) || (stores_kho.Contains("TALLATO")) || (stores_kho.Contains("NORRILOR")))
            {
                lblThongTinTonKhoTimKiem.Visible = false;
            }          
        }
        #endregion
    }
}
