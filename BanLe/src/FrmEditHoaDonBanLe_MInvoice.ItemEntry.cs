/*
 * Handles item entry on the retail invoice form. It adds or raises quantities on lines found by
 * item code, works out change due or shortfall, regenerates the voucher number when the warehouse
 * changes, reloads the item catalog on a throttled timer, and computes cost prices. The key
 * handlers act only while _EditState is CreatingNew or Modifying, and they require a warehouse in
 * cmbKho. Lines live in the first dependent voucher of _ChungTu. Quantity changes tag
 * lblThongTinTonKho with an "SL+" or "SL-" marker, and _TimeReloadLatest limits how often the
 * catalog is reloaded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using BasicForms;
using GeneralLibs;
using Lists;
using ListForms.VatTuHangHoa;
using Vouchers;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_MInvoice : FrmBase
    {
        #region Function


        /// <summary>
        /// Fills Value2 of one line with a cost price and leaves the row unchanged unless it has a
        /// Guid item ID, a decimal Value1 and a Guid warehouse in cmbKho.
        /// </summary>
        private void TinhGiaVonLaiTungDong(DataRow row)
        {
            ThoiDiemKhoaSo tdks = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat((DateTime)dateNgay.DateTime);
            var deltaSLs = new List<decimal>();

            if (row["VatTuHangHoa1ID"] is Guid && row["Value1"] is decimal &&
                cmbKho.EditValue is Guid)
            {
                Guid vathhID = (Guid)row["VatTuHangHoa1ID"];
                
                // Under the BinhQuanGiaNhap stock method, the price comes from TonKho.GetGiaVon
                // for this item, warehouse, form date and quantity Value1.
                if (LocalSettings.PhuongPhapTinhGiaTonKho ==
                    GeneralLibs.PhuongPhapTinhGiaTonKho.BinhQuanGiaNhap)
                {

                    row["Value2"] = TonKho.GetGiaVon((Guid)row["VatTuHangHoa1ID"],
                                                     (Guid)cmbKho.EditValue, dateNgay.DateTime, (decimal)row["Value1"]);
                }
                else
                {
                    // Under any other method, Value2 is Value12 times 0.72. Example: a Value12 of
                    // 50,000 gives a Value2 of 36,000.
                    row["Value2"] = CommonLib.ConvertToDecimal(row["Value12"]) * 0.72m;
                }
            }
        }
        /// <summary>
        /// Sets tonTaiKhoNay to the stock figure TonKho computes for the form date, this warehouse
        /// and this item. tonToanBo keeps the value the caller passed in.
        /// </summary>
        private void TinhToanTon(Guid khoID, Guid vatTuHangHoaID, ref TonKho tonTaiKhoNay, ref TonKho tonToanBo)
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                // An empty warehouse or item ID returns early. The finally block still calls Close
                // on the connection, which was never opened.
                if (khoID == Guid.Empty || vatTuHangHoaID == Guid.Empty) return;
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();

                VatTuHangHoa vt = DanhMucVatTuHangHoa.Instance.GetByID(vatTuHangHoaID);

                tonTaiKhoNay = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(
                    cmd, dateNgay.DateTime, khoID, vatTuHangHoaID);
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                // A CustomException is rethrown as it is. Any other non-SQL error is rewrapped as
                // a plain Exception that keeps only its message.
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Runs when the total changes. It recomputes the difference against the amount the
        /// customer gave. Example: a total of 85,000 against 100,000 given shows 15,000 under the
        /// excess label. Against 50,000 given it shows 35,000 under the shortfall label. Unlike the
        /// customer-amount handler, it leaves the box colour as it was.
        /// </summary>
        private void txtTongSoTien_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtSoTienKhachDua.EditValue is decimal && txtTongSoTien.EditValue is decimal)
                {
                    if ((decimal)txtSoTienKhachDua.EditValue >= (decimal)txtTongSoTien.EditValue)
                    {
                        lblTienThua.Text = @"Tiền thừa";
                        txtSoTienTraLai.EditValue = (decimal)txtSoTienKhachDua.EditValue - (decimal)txtTongSoTien.EditValue;
                    }
                    else
                    {
                        lblTienThua.Text = @"Tiền thiếu ";
                        txtSoTienTraLai.EditValue = (decimal)txtTongSoTien.EditValue - (decimal)txtSoTienKhachDua.EditValue;
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Uses the same arithmetic as the total handler. It also colours the result box sky blue
        /// when the amount given covers the total and light salmon when it does not. Both values
        /// must already be decimals, or nothing changes.
        /// </summary>
        private void txtSoTienKhachDua_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtSoTienKhachDua.EditValue is decimal && txtTongSoTien.EditValue is decimal)
                {
                    if ((decimal)txtSoTienKhachDua.EditValue >= (decimal)txtTongSoTien.EditValue)
                    {
                        lblTienThua.Text = @"Tiền thừa";
                        txtSoTienTraLai.EditValue = (decimal)txtSoTienKhachDua.EditValue - (decimal)txtTongSoTien.EditValue;
                        txtSoTienTraLai.BackColor = Color.SkyBlue;
                    }
                    else
                    {
                        lblTienThua.Text = @"Tiền thiếu ";
                        txtSoTienTraLai.EditValue = (decimal)txtTongSoTien.EditValue - (decimal)txtSoTienKhachDua.EditValue;
                        txtSoTienTraLai.BackColor = Color.LightSalmon;
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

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
        /// Pressing Enter in the customer box sends a Tab, so focus moves to the next control.
        /// </summary>
        private void cmbDoiTuong_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Regenerates the voucher number in txtSo each time the warehouse selection changes.
        /// </summary>
        private void cmbKho_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // A new, non-empty warehouse ID is remembered in LocalSettings and saved to file.
                // Re-selecting the saved warehouse does not write the file again.
                if (cmbKho.EditValue is Guid && (Guid)cmbKho.EditValue != Guid.Empty
                    && (Guid)cmbKho.EditValue != LocalSettings.HeThong.KhoID)
                {
                    LocalSettings.HeThong.KhoID = (Guid)cmbKho.EditValue;
                    LocalSettings.HeThong.Save2File();
                }
                // A cleared box is turned into Guid.Empty, so the Guid cast on the next line does
                // not fail on null.
                if (cmbKho.Text == "" && cmbKho.EditValue == null) cmbKho.EditValue = Guid.Empty;
                Kho kho = DanhMucKho.Instance.GetByID((Guid)cmbKho.EditValue);
                Store pStorecurrent = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                // When the current store's name contains a fixed text and the warehouse exists,
                // the number uses the warehouse code plus "BL" as prefix with 7 digits. Example:
                // code K01 gives the prefix K01BL. Otherwise the overload without a prefix is
                // used.
                if (pStorecurrent.Ten.ToUpper().Contains("VALRAREL"))
                {
                    if (kho != null)
                        txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(
                       ((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe")).ID, kho.Ma + "BL", 7, true);
                    else
                        txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(
                       ((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe")).ID, true);

                }
                else
                txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(
                    ((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe")).ID, true);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Lowers by one the quantity of the matching line in the first dependent voucher. The item
        /// code is read from cmbMaHang, or from txtMaHang when the store check passes.
        /// </summary>
        private void TruSoLuongBangPhimTat()
        {
            VatTuHangHoa vt =
                         DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);
            if (DanhMucStore.CheckStoreName("THENAME"))
            {
                vt = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(txtMaHang.Text);
                    
            }
            if (vt != null)
            {

                foreach (KhoanMucChungTu km in _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                {
                    if(km.VatTuHangHoa1ID == vt.ID)
                    {
                        // A quantity of 1 or less is left as it is, so this shortcut never takes a
                        // line below 1.
                        if (km.Value1 > 1)
                        {
                            km.Value1 = km.Value1 - 1;
                            // A label that already carries an SL marker has "SL+" turned into
                            // "SL-". A label with no marker gets "SL- | " in front.
                            if (lblThongTinTonKho.Text.Contains("SL"))
                                lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL+","SL-");
                            else if (!lblThongTinTonKho.Text.Contains("SL-"))
                                lblThongTinTonKho.Text = "SL- | " + lblThongTinTonKho.Text;
                        }
                        // The loop stops at the first line for the item, even when its quantity
                        // was not lowered.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Handles Enter in the item code combo. It adds a line for a known item or raises its
        /// quantity, and it offers to create an unknown item for stores that allow it.
        /// </summary>
        private void cmbMaHang_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                {
                    // The warehouse check runs on every key press, not only on Enter, so any key
                    // shows the warning while no warehouse is chosen.
                    if (!(cmbKho.EditValue is Guid) || (Guid) cmbKho.EditValue == Guid.Empty)
                    {
                        FrmWarning.Show("Thông báo", "Chưa chọn kho.");
                        return;
                    }
                    if (e.KeyChar == '\r')
                    {
                        VatTuHangHoa vt =
                            DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);
                        if (vt != null && _ChungTu != null)
                        {
                            // The line is found by a DataTable filter on the item's Guid. Only the
                            // first match is used.
                            DataRow[] rows =
                                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Select("VatTuHangHoa1ID = '" + vt.ID.ToString() + "'", null);
                            if (rows.Length > 0)
                            {
                                // A non-decimal quantity counts as 0, so an empty quantity becomes
                                // 1 after the increment.
                                if(!(rows[0]["Value1"] is decimal))
                                    rows[0]["Value1"] = 0;
                                rows[0]["Value1"] = (decimal) rows[0]["Value1"] + 1;
                                // Sets the "SL+" marker the same way the decrement shortcut sets
                                // "SL-". The handler then returns without adding a new line.
                                if (lblThongTinTonKho.Text.Contains("SL"))
                                    lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL-", "SL+");
                                else if (!lblThongTinTonKho.Text.Contains("SL+"))
                                    lblThongTinTonKho.Text = "SL+ | " + lblThongTinTonKho.Text;                                return;
                                
                            }
                            KhoanMucChungTu kmct =
                                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.CreateNew();
                            kmct.VatTuHangHoa1ID = vt.ID;
                            // A new line whose quantity converts to 0 starts at 1.
                            if (CommonLib.convertInt(kmct.Value1) == 0)
                                kmct.Value1 = 1;

                            _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.Add(kmct);
                        }
                        else if (vt == null)
                        {
                            // An unknown code only shows a message and refocuses the entry box,
                            // unless the store name contains the fixed text and the configuration
                            // allows creating items here.
                            Store pStorecurrent = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                            if (!pStorecurrent.Ten.ToUpper().Contains("VALRAREL"))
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
                                    if (
                                   MessageBox.Show("Hàng hóa chưa có trong danh mục.\n Bạn có muốn nhập hàng hóa mới", "Thông báo",
                                   MessageBoxButtons.YesNo,
                                   MessageBoxIcon.Hand)
                               == DialogResult.Yes)
                                    {
                                        // Opens the short item form with the typed code filled in.
                                        FrmEditHangHoa_RutGonChoBanLe frm =
                                        new FrmEditHangHoa_RutGonChoBanLe(cmbMaHang.Text, "Nhập tên hàng hóa vào đây");
                                        if (frm.ShowDialog() == DialogResult.OK)
                                        {
                                            VatTuHangHoa vtFrm = (VatTuHangHoa)frm.DoiTuong;
                                            // Putting the new item's ID into the combo raises
                                            // cmbMaHang_EditValueChanged. A line is not added
                                            // here.
                                            cmbMaHang.EditValue = vtFrm.ID;
                                        }
                                        else
                                        {
                                            // A cancelled dialog sends a Tab, so focus moves on.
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
        /// Warns and puts focus back in the entry box when the selected ID is not found in the item
        /// catalog.
        /// </summary>
        private void cmbMaHang_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbMaHang.EditValue is Guid)
                {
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
        /// Does the same job as cmbMaHang_KeyPress, but reads the code from txtMaHang. It also
        /// moves the grid focus to the line that was raised and puts focus back in the code box
        /// after every outcome. 13 is the Enter key code.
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
                    if (KeyChar == 13)
                    {
                        VatTuHangHoa vt =
                            DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(txtMaHang.Text);
                        if (vt != null && _ChungTu != null)
                        {
                            DataRow[] rows = 
                                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Select("VatTuHangHoa1ID = '" + vt.ID.ToString() + "'", null);
                            // If no line matches, rows[0] throws. The empty catch then leaves
                            // index at -1, so the grid focus step is skipped.
                            int index = -1;
                            try
                            {
                                index = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Rows.IndexOf(rows[0]);
                            }
                            catch (Exception)
                            {
                            }
                            
                            if (rows.Length > 0)
                            {
                                if (!(rows[0]["Value1"] is decimal))
                                    rows[0]["Value1"] = 0;
                                rows[0]["Value1"] = (decimal)rows[0]["Value1"] + 1;
                                if (index > -1)
                                {
                                    this.customGridKhoanMuc.gridViewKhoanMuc.FocusedRowHandle =
                                           this.customGridKhoanMuc.gridViewKhoanMuc.GetRowHandle(index);
                                    cmbMaHang.Focus();
                                    cmbMaHang.Select();
                                    if (txtMaHang.Visible)
                                    {
                                        txtMaHang.Focus();
                                        txtMaHang.SelectAll();
                                    }
                                    
                                }
                                if (lblThongTinTonKho.Text.Contains("SL"))
                                {
                                    lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL-", "SL+");
                                }
                                else if (!lblThongTinTonKho.Text.Contains("SL+"))
                                    lblThongTinTonKho.Text = "SL+ | " + lblThongTinTonKho.Text;
                                return;
                            }
                            // A new line starts with quantity 1 when its default converts to 0.
                            // Grid focus is not moved for a newly added line.
                            KhoanMucChungTu kmct =
                                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.CreateNew();
                            kmct.VatTuHangHoa1ID = vt.ID;
                            if (CommonLib.convertInt(kmct.Value1) == 0)
                                kmct.Value1 = 1;

                            _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.Add(kmct);

                            cmbMaHang.Focus();
                            cmbMaHang.Select();
                            if (txtMaHang.Visible)
                            {
                                txtMaHang.Focus();
                                txtMaHang.SelectAll();
                            }
                        }
                        else if (vt == null)
                        {
                            Store pStorecurrent = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                            if (!pStorecurrent.Ten.ToUpper().Contains("VALRAREL"))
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
                                    if (
                                   MessageBox.Show("Hàng hóa chưa có trong danh mục.\n Bạn có muốn nhập hàng hóa mới", "Thông báo",
                                   MessageBoxButtons.YesNo,
                                   MessageBoxIcon.Hand)
                               == DialogResult.Yes)
                                    {
                                        FrmEditHangHoa_RutGonChoBanLe frm =
                                        new FrmEditHangHoa_RutGonChoBanLe(txtMaHang.Text, "Nhập tên hàng hóa vào đây");
                                        if (frm.ShowDialog() == DialogResult.OK)
                                        {
                                            VatTuHangHoa vtFrm = (VatTuHangHoa)frm.DoiTuong;
                                            // After the item is created, its code is put back in
                                            // txtMaHang. The line is added only on the next Enter.
                                            txtMaHang.Text = vtFrm.Ma;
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
        /// Stamps _TimeReloadLatest before loading, so btnReload_Click skips further reloads for
        /// the next 3 minutes.
        /// </summary>
        void ReloadDanhMuc()
        {

            _TimeReloadLatest = DateTime.Now;
            try
            {
                // Called off the UI thread, the load is marshalled with Invoke, which waits until
                // the load finishes, and then the method returns. Called on the UI thread, the
                // load runs on a new thread, so the form does not wait.
                if (InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() => { ((DanhMucDoiTuong)DanhMucVatTuHangHoa.Instance).LoadFromDB(); }));
                    return;
                }


                Thread thr = new Thread(DanhMucVatTuHangHoa.Instance.LoadFromDB);
                thr.Start();
            }
            catch (Exception ex2)
            {
                // If starting the thread throws, the catalog is loaded on this thread with the
                // progress bar shown.
                FrmProgressBar.StartShowProgress();
                ((DanhMucDoiTuong)DanhMucVatTuHangHoa.Instance).LoadFromDB();
            }
            finally
            {
                // The finally block runs on every path, so the bar shown in the fallback path is
                // always closed.
                FrmProgressBar.FinishShowProgress();
            }

        }
        private void btnReload_Click(object sender, EventArgs e)
        {
            try
            {
                // The check reads the whole elapsed time in minutes. Example: after 4 minutes 10
                // seconds or 1 hour 2 minutes the reload runs; after 2 minutes it does not.
                if ((DateTime.Now - _TimeReloadLatest).TotalMinutes >= 3)
                {
                    // A non-empty invoice user name also starts the catalog reload for the invoice
                    // service, with this form passed in.
                    if (LocalSettings.UserNameInvoice != "")
                        DanhMucVatTuHangHoa.ThreadReloadDanhMucInvoice(this);
                    ReloadDanhMuc();
                }
            }
            catch (Exception ex)
            {

                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// The timer triggers the throttled reload only while a voucher is being created or
        /// modified.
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

        private void timerKhuyenMai_Tick(object sender, EventArgs e)
        {
            try
            {
            }
            catch (Exception ex)
            {

                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void cmbDoiTuong_EditValueChanged(object sender, EventArgs e)
        {


            timerKhuyenMai_Tick(null, null);
        }

        /// <summary>
        /// Recomputes Value2 on the voucher's lines and shows progress as it goes.
        /// </summary>
        private void btnTinhGiaXuatKho_Click(object sender, EventArgs e)
        {
            try
            {
                FrmProgressBar.StartShowProgress();
                FrmProgressBar.Status = "Đang tính giá vốn hàng xuất kho";

                ThoiDiemKhoaSo tdks = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoGanNhat((DateTime)dateNgay.DateTime);
                try
                {
                    int count = 0;
                    foreach (KhoanMucChungTu khoanMuc in _ChungTu.DanhSachKhoanMuc)
                    {

                        // Only lines whose DataRow is added or modified since the last accept get
                        // a new cost price. Unchanged lines keep their Value2.
                        if (khoanMuc.DataRow.RowState != DataRowState.Unchanged)
                        {
                            // The warehouse value is cast to Guid. With no warehouse chosen, the
                            // cast throws and the outer catch closes the bar and reports the
                            // error.
                            khoanMuc.Value2 =
                            TonKho.GetGiaVon(khoanMuc.VatTuHangHoa1ID, (Guid)cmbKho.EditValue, dateNgay.DateTime, khoanMuc.Value1);
                        }
                        // The count covers every line, including skipped ones. Example: 3 lines
                        // with 1 changed still end at "Đã tính 3/3".
                        count++;
                        FrmProgressBar.Status = "Đã tính " + count + "/" + _ChungTu.DanhSachKhoanMuc.Count;
                    }
                }
                catch (SqlException ex)
                {
                    throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                }
                catch (Exception ex)
                {
                    if (ex is CustomException) throw ex;
                    else throw new Exception(ex.Message);
                }

                // The progress bar is closed here on success. On error the outer catch closes it
                // and then reports the exception.
                FrmProgressBar.FinishShowProgress();

            }
            catch (Exception ex)
            {
                FrmProgressBar.FinishShowProgress();
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Maps the configured numbering mode to the two flags passed to
        /// CommonLib.GetSoChungTuMacDinh. The caller's flag is used only in FixTrongCode mode,
        /// where it is passed for both arguments.
        /// </summary>
        public string GenerateSoChungTuFromConfigInCauHinhKhac(
                        Guid loaiChungTuID, bool tangTheoTungSoMay_ChiDungKhiChonFixTrongCode)
        {
            try
            {

                if (Config.CachSinhSoChungTu == CachSinhSoChungTu.FixTrongCode)
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID,
                                                         tangTheoTungSoMay_ChiDungKhiChonFixTrongCode,
                                                         tangTheoTungSoMay_ChiDungKhiChonFixTrongCode);
                }
                // The other modes fix the flags: TangTheoTungSoMay gives (true, true),
                // KhongCoSoMay gives (false, false) and CoSoMay gives (true, false).
                if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoTungSoMay)
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, true, true);
                }
                if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_KhongCoSoMay)
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, false, false);
                }
                if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay)
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, true, false);
                }
                // An unrecognised mode returns an empty number.
                return "";
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));

            }
            catch (Exception ex)
            {
                // A non-SQL error also yields an empty number, while SQL errors are rethrown as
                // CustomException.
                return "";
            }
        }
        /// <summary>
        /// Uses the same mode-to-flag mapping as the shorter overload, and passes prefix and
        /// noDigits through unchanged. The warehouse handler calls it with prefix code + "BL" and 7
        /// digits.
        /// </summary>
        public string GenerateSoChungTuFromConfigInCauHinhKhac(
                       Guid loaiChungTuID, string prefix, int noDigits, bool tangTheoTungSoMay_ChiDungKhiChonFixTrongCode)
        {
            try
            {

                if (Config.CachSinhSoChungTu == CachSinhSoChungTu.FixTrongCode)
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID,prefix,noDigits,
                                                         tangTheoTungSoMay_ChiDungKhiChonFixTrongCode,
                                                         tangTheoTungSoMay_ChiDungKhiChonFixTrongCode);
                }
                if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoTungSoMay)
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits,true, true);
                }
                if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_KhongCoSoMay)
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, false, false);
                }
                if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay)
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, true, false);
                }
                return "";
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));

            }
            catch (Exception ex)
            {
                return "";
            }

        }
        #endregion
    }
}
