/*
 * Handles the item-entry side of the retail invoice form. The cashier types or scans a code. On
 * Enter it either adds one to the matching line's quantity or appends a new line, and
 * stock-on-hand for the warehouse is shown in a label. Two timers run alongside this. One reloads
 * the goods catalogue, at most once every three minutes. The other checks each minute whether the
 * selected customer or partner is in a running promotion. The form also computes cost prices for
 * changed lines, builds and checks voucher numbers against the database, and logs line deletions
 * before removing them.
 */
namespace BanLe
{
    using BasicForms;
    using DevExpress.Utils;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Registrator;
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Threading;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid.Repository;
    using BanHang;
    using CustomControls;
    using Lists;
    using GeneralLibs;
    using Vouchers;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using DevExpress.XtraGrid.Columns;
    using Microsoft.Office.Interop.Excel;
    using ListForms;
    using KhuyenMai;
    using System.Timers;
    using System.Resources;
    using BanLe;

    public partial class FrmEditHoaDonBanLe_HoiChoSG : FrmBase
    {
        #region Các hàm xử lý sự kiện control

        /// <summary>
        /// Fires whenever the code combo's value changes. It only acts when the value is a Guid
        /// that the in-memory goods catalogue cannot resolve. In that case it warns and puts focus
        /// back on the entry box, with the text selected so the next scan overwrites it.
        /// </summary>
        private void cmbMaHang_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // A non-Guid value, such as null while the combo is cleared, is ignored silently.
                if (this.cmbMaHang.EditValue is Guid)
                {
                    VatTuHangHoa item = DanhMucVatTuHangHoa.Instance.GetByID((Guid)this.cmbMaHang.EditValue);
                    if (item == null)
                    {
                        MessageBox.Show("Hàng hóa chưa có trong danh mục");
                        this.cmbMaHang.Focus();
                        this.cmbMaHang.Select();
                        // When the text box is visible it takes focus after the combo, so it ends
                        // up as the active entry field.
                        if (txtMaHang.Visible)
                        {
                            this.txtMaHang.Focus();
                            this.txtMaHang.SelectAll();
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        /// <summary>
        /// Core of barcode/code entry, called with the pressed key's character code. It runs only
        /// while the voucher is being created or modified. It needs a warehouse and a tax rate to
        /// be chosen before any key is handled. Only Enter (13) goes on to the lookup, so other
        /// keys just trigger the two checks. It works on the line list of the first dependent
        /// voucher, not on the voucher's own line list.
        /// </summary>
        private void ChooseHangHoaByEnterKey(int KeyChar)
        {
            try
            {
                if (this._EditState == EditState.CreatingNew || this._EditState == EditState.Modifying)
                {
                    // A warehouse is needed because stock and cost are later computed per
                    // warehouse.
                    if ((this.cmbKho.EditValue is Guid == false) || ((Guid)this.cmbKho.EditValue) == Guid.Empty)
                    {
                        FrmWarning.Show("Thông báo", "Chưa chọn kho.");
                        return;
                    }

                    // This cast assumes that any non-null tax value is a Guid.
                    if (this.cmbThueSuat.EditValue == null || ((Guid)this.cmbThueSuat.EditValue) == Guid.Empty)
                    {
                        FrmWarning.Show("Thông báo", "Chưa chọn thuế suất");

                        this.cmbThueSuat.Focus();
                        return;
                    }

                    if (KeyChar == 13)
                    {
                        // Looks up the goods item by the code typed in the text box, among items
                        // currently in use. A null result means the code is unknown.
                        VatTuHangHoa item = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(this.txtMaHang.Text);
                        if (item != null && this._ChungTu != null)
                        {
                            // Finds any existing line for the same item, so scanning one item
                            // twice raises its quantity instead of adding a duplicate line.
                            DataRow[] dataRows = this._ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Select("VatTuHangHoa1ID = '" + item.ID.ToString() + "'");
                            int positionOfKhoanMuc = -1;
                            try
                            {
                                // When no line matched, dataRows is empty and indexing it throws.
                                // The empty catch leaves the position at -1, so the focus step
                                // below is skipped.
                                positionOfKhoanMuc = this._ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Rows.IndexOf(dataRows[0]);
                            }
                            catch (Exception)
                            {
                            }

                            if (dataRows.Length > 0)
                            {
                                // A DBNull or non-decimal quantity is first reset to 0, so the
                                // increment below works. For example, an empty quantity becomes 1,
                                // and a quantity of 2 becomes 3.
                                if ((dataRows[0]["Value1"] is decimal) == false)
                                    dataRows[0]["Value1"] = 0;

                                dataRows[0]["Value1"] = ((decimal)dataRows[0]["Value1"]) + 1;

                                if (positionOfKhoanMuc > -1)
                                {
                                    // Moves the grid's focused row to the line just incremented,
                                    // turning the DataTable index into a grid row handle.
                                    this.customGridKhoanMuc.gridViewKhoanMuc.FocusedRowHandle = this.customGridKhoanMuc.gridViewKhoanMuc.GetRowHandle(positionOfKhoanMuc);

                                    this.cmbMaHang.Focus();
                                    this.cmbMaHang.Select();
                                    if (txtMaHang.Visible)
                                    {
                                        this.txtMaHang.Focus();
                                        this.txtMaHang.SelectAll();
                                    }
                                }

                                // Marks the stock label to show the quantity went up. Any text
                                // containing "SL" has "SL-" switched to "SL+". Text without "SL"
                                // gets an "SL+ | " prefix, so repeated scans never stack prefixes.
                                if (this.lblThongTinTonKho.Text.Contains("SL"))
                                {
                                    this.lblThongTinTonKho.Text = this.lblThongTinTonKho.Text.Replace("SL-", "SL+");
                                }
                                else if (this.lblThongTinTonKho.Text.Contains("SL+") == false)
                                    this.lblThongTinTonKho.Text = string.Format("SL+ | {0}", this.lblThongTinTonKho.Text);

                                // Returning here skips both adding a new line and the final
                                // refocus block.
                                return;
                            }

                            // First scan of this item: a new line is created for it and added to
                            // the dependent voucher's list.
                            KhoanMucChungTu newKhoanMuc = this._ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.CreateNew();
                            newKhoanMuc.VatTuHangHoa1ID = item.ID;
                            // A new line starts at quantity 1 whenever CreateNew left its quantity
                            // at zero or unconvertible.
                            if (CommonLib.convertInt(newKhoanMuc.Value1) == 0)
                                newKhoanMuc.Value1 = 1;
                            this._ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.Add(newKhoanMuc);

                            this.cmbMaHang.Focus();
                            this.cmbMaHang.Select();
                            if (txtMaHang.Visible)
                            {
                                this.txtMaHang.Focus();
                                this.txtMaHang.SelectAll();
                            }

                        }
                        else if (item == null)
                        {
                            // Unknown code: what happens depends on the current store. Stores
                            // whose name lacks a particular token just get a "not in catalogue"
                            // message. For the other stores, a configuration switch may allow
                            // creating the item on the spot.
                            Store currentStore = DanhMucStore.Instance.GetByStoreID(Config.StoreID);

                            // The store is looked up by the configured store ID, and its name is
                            // compared in upper case.
                            if (currentStore.Ten.ToUpper().Contains("VALRAREL") == false)
                            {
                                MessageBox.Show("Hàng hóa chưa có trong danh mục.");
                                
                                this.cmbMaHang.Focus();
                                this.cmbMaHang.Select();
                                if (txtMaHang.Visible)
                                {
                                    this.txtMaHang.Focus();
                                    this.txtMaHang.SelectAll();
                                }
                            }
                            else
                            {
                                if (Config.DuocPhepTaoHangMoiBanLe == DuocPhepTaoMoiHangHoaTrongManHinhBanLeHayKhong.DuocPhep)
                                {
                                    // The cashier must answer Yes to open the short item-entry
                                    // form. The form opens with the typed code and a placeholder
                                    // name already filled in.
                                    if (MessageBox.Show("Hàng hóa chưa có trong danh mục.\n Bạn có muốn nhập hàng hóa mới", "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
                                    {
                                        ListForms.VatTuHangHoa.FrmEditHangHoa_RutGonChoBanLe frm = new ListForms.VatTuHangHoa.FrmEditHangHoa_RutGonChoBanLe(this.txtMaHang.Text, "Nhập tên hàng hóa vào đây");
                                        if (frm.ShowDialog() == DialogResult.OK)
                                        {
                                            VatTuHangHoa vt = (VatTuHangHoa)frm.DoiTuong;
                                            // Putting the new item's code in the code box passes the
                                            // freshly created item back into the entry flow.
                                            this.txtMaHang.Text = vt.Ma;
                                        }
                                        else
                                        {
                                            // When the short form is cancelled, a Tab keystroke is
                                            // queued for the focused control.
                                            SendKeys.Send("{TAB}");
                                        }
                                    }

                                    this.cmbMaHang.Focus();
                                    this.cmbMaHang.Select();
                                    if (txtMaHang.Visible)
                                    {
                                        this.txtMaHang.Focus();
                                        this.txtMaHang.SelectAll();
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Hàng hóa chưa có trong danh mục.");

                                    this.cmbMaHang.Focus();
                                    this.cmbMaHang.Select();
                                    if (txtMaHang.Visible)
                                    {
                                        this.txtMaHang.Focus();
                                        this.txtMaHang.SelectAll();
                                    }
                                }
                            }
                        }

                        // Shared refocus step for every path that does not return early. It also
                        // covers an item found while _ChungTu is null, where nothing else happens.
                        this.cmbMaHang.Focus();
                        this.cmbMaHang.Select();
                        if (txtMaHang.Visible)
                        {
                            this.txtMaHang.Focus();
                            this.txtMaHang.SelectAll();
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        /// <summary>
        /// Reloads the goods catalogue from the database. The time is stamped first, so
        /// btnReload_Click's three-minute throttle counts from the start of the reload. Called from
        /// the UI thread, the load runs on a new background thread so the form stays responsive.
        /// Called from another thread, the load is marshalled onto the UI thread and runs there
        /// synchronously.
        /// </summary>
        private void ReloadDanhMuc()
        {
            try
            {
                this._TimeReloadLatest = DateTime.Now;
                if (this.InvokeRequired)
                {
                    this.Invoke((System.Windows.Forms.MethodInvoker) delegate { Lists.DanhMucVatTuHangHoa.Instance.LoadFromDB(); });
                    return;
                }

                Thread thr = new Thread(new ThreadStart(DanhMucVatTuHangHoa.Instance.LoadFromDB));
                thr.Start();
            }
            catch (Exception)
            {
                // This fallback runs only if setting up the thread or invoke throws. It loads
                // synchronously on the calling thread behind a progress bar.
                FrmProgressBar.StartShowProgress();
                DanhMucVatTuHangHoa.Instance.LoadFromDB();
                FrmProgressBar.FinishShowProgress();
            }
        }
       
        private void btnReload_Click(object sender, EventArgs e)
        {
            try
            {
                // Throttle: a click within three minutes of the last reload is ignored. With the
                // default minimum DateTime, the first click always reloads.
                if ((DateTime.Now - this._TimeReloadLatest).TotalMinutes < 3)
                {
                    return;
                }
                this.ReloadDanhMuc();
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }
        /// <summary>
        /// Periodic catalogue refresh while a voucher is open for editing. It goes through
        /// btnReload_Click, so the three-minute throttle also bounds the timer.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            try
            {
                if (this._EditState == EditState.CreatingNew || this._EditState == EditState.Modifying)
                {
                    this.btnReload_Click(null, null);
                }
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        /// <summary>
        /// Works out which promotion applies to the selected customer or partner and shows or hides
        /// the promotion label. Each tick resets the interval to 60000 ms, so whatever the first
        /// interval was, later checks happen once a minute. cmbDoiTuong_EditValueChanged also calls
        /// it directly, so the label updates at once when the selection changes.
        /// </summary>
        private void timerKhuyenMai_Tick(object sender, EventArgs e)
        {
            try
            {
                this.timerKhuyenMai.Interval = 60000;
                DateTime now = CommonLib.GetSystemDateTime();

                // Promotions are scanned in catalogue order, and the first one that matches wins.
                // A program matches when one of its target rows names the selected party and the
                // current system time is within [NgayBatDau, NgayKetThuc).
                foreach (ChuongTrinhKhuyenMai ctkm in DanhMucChuongTrinhKhuyenMai.Instance)
                {
                    bool found = false;
                    DanhMucDoiTuongKhuyenMai danhmucDoiTuongKhuyenMai = DanhMucDoiTuongKhuyenMai.GetByChuongTrinhKhuyenMaiID(ctkm.ID);
                    foreach (DataRow row in danhmucDoiTuongKhuyenMai.DataTable.Rows)
                    {
                        Guid doiTuongNghiepVuID = (Guid)row["DoiTuongNghiepVuID"];
                        if (row != null && this.cmbDoiTuong.EditValue != null && doiTuongNghiepVuID == (Guid)this.cmbDoiTuong.EditValue && ctkm.NgayBatDau <= now && now < ctkm.NgayKetThuc)
                        {
                            this._ActiveChuongTrinhKhuyenMai = ctkm;
                            found = true;
                            break;
                        }
                        // Each row that does not match clears the active program. So the active
                        // program stays set only if a match was found. A program with no target
                        // rows leaves the value as it was.
                        this._ActiveChuongTrinhKhuyenMai = null;
                    }

                    // Stops the outer loop once an inner match was found, so a later program
                    // cannot override it.
                    if (found)
                    {
                        break;
                    }
                }

                // The label is shown only while editing. Otherwise it is hidden whenever a program
                // applies or not.
                if (this._ActiveChuongTrinhKhuyenMai != null && (this._EditState == EditState.CreatingNew || this._EditState == EditState.Modifying))
                {
                    DoiTuongKhuyenMai dtkm = null;
                    // With no party chosen, the label is hidden even though a program may be
                    // active.
                    if ((this.cmbDoiTuong.EditValue is Guid) == false || ((Guid)this.cmbDoiTuong.EditValue) == Guid.Empty)
                    {
                        if (this.lblKhuyenMai.Visible)
                            this.lblKhuyenMai.Visible = false;
                    }
                    else
                    {
                        // Looks up the program/party pairing again to get the party's name for the
                        // message. If the pairing is missing, the label is shown empty.
                        dtkm = DanhMucDoiTuongKhuyenMai.Instance.GetByIDs(this._ActiveChuongTrinhKhuyenMai.ID, (Guid)this.cmbDoiTuong.EditValue);

                        if (dtkm != null)
                        {
                            this.lblKhuyenMai.Text = string.Format("{0} đang tham gia chương trình khuyến mại: {1}. Thời gian từ {2} đến {3}", dtkm.DoiTuongNghiepVu.Ten, this._ActiveChuongTrinhKhuyenMai.Ma, this._ActiveChuongTrinhKhuyenMai.NgayBatDau, this._ActiveChuongTrinhKhuyenMai.NgayKetThuc);
                        }
                        else
                        {
                            this.lblKhuyenMai.Text = "";
                        }

                        if (!this.lblKhuyenMai.Visible)
                            this.lblKhuyenMai.Visible = true;
                    }
                }
                else if (this.lblKhuyenMai.Visible)
                    this.lblKhuyenMai.Visible = false;
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }
        /// <summary>
        /// Makes the promotion label follow the newly selected party without waiting for the next
        /// timer tick.
        /// </summary>
        private void cmbDoiTuong_EditValueChanged(object sender, EventArgs e)
        {
            this.timerKhuyenMai_Tick(null, null);
        }
        #endregion

        #region Các hàm xử lý nghiệp vụ của chương trình
        /// <summary>
        /// Dựa vào số lượng và ngày tháng tính lại giá vốn
        /// </summary>
        private void btnTinhGiaXuatKho_Click(object sender, EventArgs e)
        {
            // For each line whose DataRow is added or modified, sets Value2 (cost) from the stock
            // module's cost price for that item, warehouse and voucher date, at quantity Value1.
            // Unchanged rows keep their stored cost.
            try
            {
                FrmProgressBar.StartShowProgress();
                FrmProgressBar.Status = "Đang tính giá vốn hàng xuất kho";

                ThoiDiemKhoaSo latestThoiDiemKhoaSo = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoGanNhat(dateNgay.DateTime);

                try
                {
                    // The counter covers every line, changed or not, so the status "Đã tính n/N"
                    // reaches N/N. For example, with 5 lines of which 2 changed, it still ends at
                    // 5/5.
                    int countSoThuTu = 0;
                    foreach (KhoanMucChungTu khoanmucChungTu in this._ChungTu.DanhSachKhoanMuc)
                    {
                        if (khoanmucChungTu.DataRow.RowState != DataRowState.Unchanged)
                        {
                            // This cast assumes a warehouse is selected, and throws if it is not.
                            khoanmucChungTu.Value2 = TonKho.GetGiaVon(khoanmucChungTu.VatTuHangHoa1ID, (Guid)this.cmbKho.EditValue, this.dateNgay.DateTime, khoanmucChungTu.Value1);
                        }
                        countSoThuTu++;

                        FrmProgressBar.Status = string.Format("Đã tính {0}/{1}", countSoThuTu, this._ChungTu.DanhSachKhoanMuc.Count);
                    }
                    
                }
                catch (SqlException exc)
                {
                    // SQL errors become CustomException with a readable message. Other non-custom
                    // exceptions are rewrapped with just their message. The outer catch then
                    // closes the progress bar and reports the error.
                    throw new CustomException(CustomException.GetSqlExceptionMessage(exc));
                }
                catch (Exception exc)
                {
                    if (exc is CustomException)
                        throw exc;
                    else
                        throw new Exception(exc.Message);
                }

                FrmProgressBar.FinishShowProgress();
            }
            catch (Exception exc)
            {
                // Closes the progress bar on failure too, because the call on the success path is
                // skipped when an exception is thrown.
                FrmProgressBar.FinishShowProgress();
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        #endregion

        #region Các hàm tiện ích dùng chung

        /// <summary>
        /// Builds a default voucher number for the given voucher type by turning the configured
        /// numbering mode into the two boolean flags of CommonLib.GetSoChungTuMacDinh. The two
        /// flags are (true, true), (false, false) and (true, false) for the fixed modes. In
        /// FixTrongCode mode both flags come from the caller's argument.
        /// </summary>
        public string GenerateSoChungTuFromConfigInCauHinhKhac(Guid loaiChungTuID, bool tangTheoTungSoMay_ChiDungKhiChonFixTrongCode)
        {
            try
            {
                // An unrecognised mode returns an empty string instead of a number.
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
                else
                    return "";
            }
            catch (SqlException exc)
            {
                // Database errors reach the caller as CustomException. Any other failure gives an
                // empty string, so callers must handle "".
                throw new CustomException(CustomException.GetSqlExceptionMessage(exc));
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Same mode-to-flags mapping as the overload above, but the prefix and digit count are
        /// passed through to number generation. Failure behaves the same way: SQL errors are thrown
        /// as CustomException, and other errors give "".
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
                else
                    return "";
            }
            catch (SqlException exc)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exc));
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Returns true when another voucher in the configured fiscal year already has the same
        /// number without its machine part. The voucher with ID chungTuID is excluded, so re-saving
        /// a voucher does not clash with itself.
        /// </summary>
        public bool CheckExistedSoChungTuKhongKemSoMayInDB(string soChungTu, Guid chungTuID)
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                // A machine prefix is cut off first, because the query compares against the
                // SoKhongKemSoMay column. That column stores numbers without the machine part.
                if (CommonLib.StartWithSoMay(soChungTu))
                    soChungTu = CommonLib.CutSoMayWithOutSoChungTu(soChungTu);
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandText = "SELECT * FROM ChungTu WHERE DATEPART(yyyy, Ngay) = @namTaiChinh AND SoKhongKemSoMay = @soKhongKemSoMay AND ChungTuID <> @chungTuID";
                cmd.Parameters.AddWithValue("@namTaiChinh", Config.NamTaiChinh);
                // A null number is sent as an empty string, because AddWithValue with null would
                // not give a usable parameter value.
                cmd.Parameters.AddWithValue("@soKhongKemSoMay", soChungTu ?? string.Empty);
                cmd.Parameters.AddWithValue("@chungTuID", chungTuID);

                SqlDataReader reader = cmd.ExecuteReader();
                // A single row is enough to prove a duplicate, so only the first Read is checked.
                if (reader.Read())
                    return true;
                else return false;
            }
            finally
            {
                // Closing the connection in finally also ends the open reader, even on the early
                // returns above.
                conn.Close();
            }
        }


        /// <summary>
        /// Handles a duplicate voucher number found on save. Only the original voucher gets a new
        /// number, and dependent vouchers are left alone. The new number comes from the current
        /// date and time with the "BL" prefix, for the type whose code is "HoaDonBanLe", and is
        /// written into txtSo.
        /// </summary>
        private void FrmEditRelativeChungTu_ResolveConflictSoChungTu(string soChungTu, bool isChungTuGoc, bool showQuestion)
        {
            try
            {
                if (isChungTuGoc)
                {
                    string tienTo = CommonLib.TaoTienToSoPhieuTheoChuan("BL");

                    // With showQuestion, the user must agree first. Answering No keeps the
                    // clashing number in txtSo.
                    if (showQuestion)
                    {
                        if (MessageBox.Show(string.Format("Đã có chứng từ số {0} cùng năm tài chính tồn tại trong CSDL.\nBạn có muốn tự động tăng số chứng từ lên không?", soChungTu), "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                        {
                            this.txtSo.Text = CommonLib.GetSoChungTuMacDinhByYearMonthDayHourMinuteSecond(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, "BL", "ChungTu", "So");
                        }
                    }
                    else
                    {
                        this.txtSo.Text = CommonLib.GetSoChungTuMacDinhByYearMonthDayHourMinuteSecond(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, "BL", "ChungTu", "So");
                    }
                }
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }
        #endregion

        /// <summary>
        /// Shows stock for the item under the code combo. It delegates to the base form's threaded
        /// stock routine, passing the form size and the stock label. It does nothing without a
        /// chosen warehouse, and errors here are ignored rather than reported.
        /// </summary>
        private void cmbMaHang_RequireShowThongTinTonKho(object sender, System.Guid vatTuHangHoaID)
        {
            if (cmbKho.EditValue is Guid == false || ((Guid)cmbKho.EditValue) == Guid.Empty)
            {
                return;
            }
            try
            {
                base.TinhToanVaHienThiTonThread((Guid)cmbKho.EditValue, vatTuHangHoaID, this.dateNgay.DateTime, this.Width, this.Height, this.lblThongTinTonKho, 0);
                this.lblThongTinTonKho.Visible = true;
            }
            catch (Exception)
            {
            }
        }

        private void cmbMaHang_RequireHideThongTinTonKho(object sender)
        {
            this.lblThongTinTonKho.Visible = false;
        }

        /// <summary>
        /// Grid version of the stock display. Unlike the combo version, it reports errors through
        /// the exception notifier.
        /// </summary>
        private void customGridKhoanMuc_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            if (cmbKho.EditValue is Guid == false || ((Guid)cmbKho.EditValue) == Guid.Empty)
            {
                return;
            }
            try
            {
                base.TinhToanVaHienThiTonThread((Guid)cmbKho.EditValue, vatTuHangHoaID, this.dateNgay.DateTime, this.Width, this.Height, this.lblThongTinTonKho, 0);
                this.lblThongTinTonKho.Visible = true;
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        private void customGridKhoanMuc_RequireHideThongTinTonKho(object sender)
        {
            this.lblThongTinTonKho.Visible = false;
        }

        /// <summary>
        /// Synchronous stock display: on-hand quantity in the given warehouse, computed from the
        /// latest period-close point up to one second before the voucher date. It returns at once
        /// if either ID is empty.
        /// </summary>
        private void TinhToanVaHienThiTon(Guid khoID, Guid vatTuHangHoaID, LabelControl label)
        {
            if (khoID == Guid.Empty || vatTuHangHoaID == Guid.Empty)
                return;

            // For a new voucher the date is first moved to the current system time, so the stock
            // reflects the moment of sale.
            if (this._EditState == EditState.CreatingNew) this.dateNgay.EditValue = CommonLib.GetSystemDateTime();
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();
                VatTuHangHoa hangHoa = DanhMucVatTuHangHoa.Instance.GetByID(vatTuHangHoaID);
                // Taking one second off the date leaves out movements stamped at exactly the
                // voucher time.
                TonKho tonKho = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(cmd, dateNgay.DateTime.AddSeconds(-1), khoID, vatTuHangHoaID);
                // The quantity is cast to int, which truncates any fraction. For example, 12.7 is
                // shown as 12.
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

        /// <summary>
        /// Deletes one line from the database after writing an audit log entry. If logging throws,
        /// the exception escapes to the outer catch before the delete line, so the row is not
        /// deleted.
        /// </summary>
        private void customGridKhoanMuc_XoaKhoanMuc(object sender, DataRow row)
        {
            try
            {
                Guid vatTuHangHoa1ID = Guid.Empty, khoID = Guid.Empty;
                if (row["VatTuHangHoa1ID"] is Guid) vatTuHangHoa1ID = (Guid)row["VatTuHangHoa1ID"];
                if (cmbKho.EditValue != null && cmbKho.EditValue is Guid && (Guid)cmbKho.EditValue != Guid.Empty)
                    khoID = (Guid)cmbKho.EditValue;

                VatTuHangHoa vatTu = DanhMucVatTuHangHoa.Instance.GetByID(vatTuHangHoa1ID);

                string noiDungNhatKySuDung = "";
                try
                {
                    if (vatTu != null)
                    {
                        // For a known item the log records its code, retail price, quantity and
                        // the number in txtSo. Otherwise it records the row's ID and the voucher's
                        // stored number.
                        noiDungNhatKySuDung = string.Format("Khoản mục HĐBL mà chưa lưu: {0}, Giá bán lẻ: {1} đ,SL: {2}, trong chứng từ {3}", vatTu.Ma, vatTu.GiaBia, Convert.ToInt32(row["Value1"]), this.txtSo.Text);
                    }
                    else
                    {
                        noiDungNhatKySuDung = string.Format("Khoản mục HĐBL mà chưa lưu: {0}, trong chứng từ {1}", row["KhoanMucChungTuID"], this._ChungTu.So);
                    }
                    NhatKySuDung.Insert2DB("Xóa", noiDungNhatKySuDung);
                }
                catch (SqlException exc)
                {
                    throw new CustomException(CustomException.GetSqlExceptionMessage(exc));
                }
                catch (Exception exc)
                {
                    if (exc is CustomException)
                        throw exc;
                    else
                        throw new Exception(exc.Message);
                }
                this._ChungTu.DanhSachKhoanMuc.DeleteSingleKhoanMucFromDB(row);

            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        /// <summary>
        /// Tooltip request from the grid. It shows the same stock label as the other handlers and
        /// needs a chosen warehouse.
        /// </summary>
        private void customGridKhoanMuc_RequireShowToolTipTonKho(object sender, Guid vatTuHangHoaID)
        {
            if (cmbKho.EditValue is Guid == false || ((Guid)cmbKho.EditValue) == Guid.Empty)
            {
                return;
            }
            try
            {
                base.TinhToanVaHienThiTonThread((Guid)cmbKho.EditValue, vatTuHangHoaID, this.dateNgay.DateTime, this.Width, this.Height, this.lblThongTinTonKho, 0);
                this.lblThongTinTonKho.Visible = true;
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        /// <summary>
        /// Tooltip request from the code combo. It behaves like the grid version.
        /// </summary>
        private void cmbMaHang_RequireShowToolTipTonKho(object sender, Guid vatTuHangHoaID)
        {
            if (cmbKho.EditValue is Guid == false || ((Guid)cmbKho.EditValue) == Guid.Empty)
            {
                return;
            }
            try
            {
                base.TinhToanVaHienThiTonThread((Guid)cmbKho.EditValue, vatTuHangHoaID, this.dateNgay.DateTime, this.Width, this.Height, this.lblThongTinTonKho, 0);
                this.lblThongTinTonKho.Visible = true;
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        /// <summary>
        /// Runs only in states other than Saved, Modifying and Undefined, and only when a real tax
        /// rate is selected. It rewrites each grid row's Value8 with its own value parsed as
        /// decimal. Setting a DataRow column raises the table's column-change events even when the
        /// value is the same.
        /// </summary>
        private void cmbThueSuat_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (this._EditState == EditState.Saved || this._EditState == EditState.Modifying || this._EditState == EditState.Undefined)
                    return;

                if (this.cmbThueSuat.EditValue is Guid == false || ((Guid)this.cmbThueSuat.EditValue) == Guid.Empty)
                    return;

                FrmProgressBar.StartShowProgress("Đang tính lại thuế suất cho từng hàng hóa");

                decimal soluong;

                foreach (DataRow row in this._GridDataSouce.Rows)
                {
                    // DBNull turns into an empty string, and Convert.ToDecimal then throws. That
                    // error is only logged, not shown, and the loop stops at that row.
                    soluong = Convert.ToDecimal(row["Value8"].ToString());
                    row["Value8"] = soluong;
                }
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.Log(exc);
            }
            finally
            {
                // The progress bar is closed in finally, because the loop can end early on a parse
                // error.
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Hides the search stock label only for stores whose upper-cased name contains one of
        /// several tokens. For other stores the label stays as it is.
        /// </summary>
        private void cmbTimKiemHangHoa_RequireHideThongTinTonKho(object sender)
        {
            Store currentStore = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
            string tempStoreTen = currentStore.Ten.ToUpper();
            if (tempStoreTen.Contains("MIREVEX") || tempStoreTen.Contains("VINH") || tempStoreTen.Contains("TALLATO") || tempStoreTen.Contains("NORRILOR"))
            {
                this.lblThongTinTonKhoTimKiem.Visible = false;
            }
        }
    }
}
