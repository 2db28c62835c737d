/*
 * Handles item entry, payment display, costing, stock lookups, voucher numbering and background
 * refreshes for the retail invoice editing form. Scanning or typing an item code and pressing
 * Enter adds a line to the first dependent voucher's item list, or adds one to the quantity of an
 * existing line. The amount and cash fields recompute change or shortfall and push the totals to
 * any open customer display form. The warehouse selection is saved to local settings and drives
 * the generated voucher number. Two timers refresh the item catalog and the promotion banner for
 * the selected customer.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.IO; // StreamWriter,...
using System.Data.OleDb;
using System.Drawing;
using System.Text; // StringBuilder
using System.Windows.Forms;

using CustomControls;
using DevExpress.XtraEditors; //FormControl
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using GeneralLibs;
using Lists;
using Vouchers;
using BasicForms;

using System.Threading;
using KhuyenMai;
using System.Data.SqlClient;
#endregion

namespace BanLe
{
    /// <summary>
    /// This class is derived from BasicForms.FrmBase that provides a base form to edit Vouchers.ChungTu object.
    /// </summary>
    public partial class FrmEditHoaDonBanLe1366x768_TheThanhVien_Offline : FrmBase
    {
        #region Private Methods

        /// <summary>
        /// Fills the patient-name lookup from two sources: names stored on earlier retail invoices,
        /// plus the clinic patient table when a clinic connection string is configured. Both
        /// queries alias their columns to the same names so that Merge lines up the clinic rows
        /// with the invoice rows. DISTINCT works within each query only. The lookup value is the ID
        /// column, built as name + " | " + address/phone, so two patients with the same name but
        /// different contacts stay separate entries.
        /// </summary>
        private void SetDatasourceToCmbBenhNhan()
        {
            try
            {
                string sql = string.Format("SELECT DISTINCT HoTenBenhNhan, TuoiBenhNhan, DiaChi_DienThoaiBenhNhan, HoTenBenhNhan + ' | ' + DiaChi_DienThoaiBenhNhan ID \nFROM ChungTu A INNER JOIN LoaiChungTu B ON A.LoaiChungTuID = B.ID AND B.Ma = 'HoaDonBanLe' \nWHERE HoTenBenhNhan IS NOT NULL AND HoTenBenhNhan <> '' \n");

                DataTable dtOffline = CommonLib.GetDataBySql(sql);

                // An empty clinic connection string means no clinic database is used, and only the
                // invoice history is listed.
                if (Config.ConnectionStringPMPhongKham != "")
                {
                    string sqlPhongKham = string.Format("SELECT DISTINCT Ten HoTenBenhNhan, Tuoi TuoiBenhNhan, DiaChi + ' - ' + DienThoai DiaChi_DienThoaiBenhNhan, Ten + ' | ' + DiaChi + ' - ' + DienThoai ID FROM Clinic_BenhNhan");
                    DataTable dtClinic = CommonLib.GetDataBySql(sqlPhongKham, Config.ConnectionStringPMPhongKham);

                    dtOffline.Merge(dtClinic);
                }

                cmbHoTenBenhNhan.DataSource=dtOffline.DefaultView;
                cmbHoTenBenhNhan.DisplayColumn = "HoTenBenhNhan";
                cmbHoTenBenhNhan.ValueColumn = "ID";
                cmbHoTenBenhNhan.PopupWidth = 550;
                cmbHoTenBenhNhan.PopupHeight = 297;
                cmbHoTenBenhNhan.AddVisibleColumn("HoTenBenhNhan", "Họ tên");
                cmbHoTenBenhNhan.AddVisibleColumn("DiaChi_DienThoaiBenhNhan", "Địa chỉ-SĐT");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Recomputes the cost price of one grid row and writes it to Value2. Rows whose
        /// VatTuHangHoa1ID is not a Guid, such as a blank new row, are left unchanged. The cost is
        /// averaged across all warehouses, from the most recent closing period up to the voucher
        /// date.
        /// </summary>
        private void TinhGiaVonLaiTungDong(DataRow row)
        {
            try
            {
                ThoiDiemKhoaSo thoiDiemChotSo = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(dateNgay.DateTime);

                if (row["VatTuHangHoa1ID"] is Guid)
                {
                    Guid vatTuHangHoaID = (Guid)row["VatTuHangHoa1ID"];

                    decimal giaVon = 0;
                    // FIFO uses the average import cost. Any other method uses the average
                    // purchase cost, and falls back to the import cost when that result is zero or
                    // negative, for example an item that was never purchased but was received by
                    // transfer.
                    if (Config.PhuongPhapTinhGiaTonKho == GeneralLibs.PhuongPhapTinhGiaTonKho.FIFO)
                    {
                        giaVon = DanhMucVatTuHangHoa.Instance.GetGiaVonNhapTrungBinhToanBoCacKhoByID(vatTuHangHoaID, thoiDiemChotSo.ID, thoiDiemChotSo.ThoiDiem, dateNgay.DateTime);
                    }
                    else
                    {
                        giaVon = DanhMucVatTuHangHoa.Instance.GetGiaVonMuaTrungBinhToanBoCacKhoByID(vatTuHangHoaID, thoiDiemChotSo.ID, thoiDiemChotSo.ThoiDiem, dateNgay.DateTime);
                        if (giaVon <= 0)
                        {
                            giaVon = DanhMucVatTuHangHoa.Instance.GetGiaVonNhapTrungBinhToanBoCacKhoByID(vatTuHangHoaID, thoiDiemChotSo.ID, thoiDiemChotSo.ThoiDiem, dateNgay.DateTime);
                        }
                    }

                    row["Value2"] = giaVon;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Computes the stock of one item in one warehouse, from the most recent closing point up
        /// to the voucher date, and returns it through tonTaiKhoNay. Nothing is queried when either
        /// ID is Guid.Empty, and the ref arguments then keep the values the caller passed in.
        /// </summary>
        private void TinhToanTon(Guid khoID, Guid vatTuHangHoaID, ref TonKho tonTaiKhoNay, ref TonKho tonToanBo)
        {
            SqlConnection cn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                if (khoID != Guid.Empty && vatTuHangHoaID != Guid.Empty)
                {
                    cn.Open();
                    SqlCommand cm = cn.CreateCommand();

                    VatTuHangHoa vttt = DanhMucVatTuHangHoa.Instance.GetByID(vatTuHangHoaID);
                    tonTaiKhoNay = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(cm, dateNgay.DateTime, khoID, vatTuHangHoaID);
                }
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
            finally
            {
                // Closing runs on every path, including the one where the connection was never
                // opened.
                cn.Close();
            }
        }


        /// <summary>
        /// Runs when the invoice total changes. It first resets the cash received to 0, so the
        /// customer has to enter the payment again for the new total. It then recomputes the change
        /// in the same way as the cash-received handler below.
        /// </summary>
        private void txtTongSoTien_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (CommonLib.ConvertToDecimal(txtSoTienKhachDua.EditValue) != 0)
                {
                    txtSoTienKhachDua.EditValue = 0;
                }

                decimal tongSoTien = 0;
                decimal soTienKhachDua = 0;
                decimal tienTruThuong = 0;
                tongSoTien = CommonLib.ConvertToDecimal(txtTongSoTien.EditValue);
                soTienKhachDua = CommonLib.ConvertToDecimal(txtSoTienKhachDua.EditValue);
                tienTruThuong = CommonLib.ConvertToDecimal(txtTienTruThuong.EditValue);

                if ((soTienKhachDua + tienTruThuong) >= tongSoTien)
                {
                    lblTienThua.Text = "Tiền thừa";
                    txtSoTienTraLai.EditValue = (soTienKhachDua + tienTruThuong - tongSoTien);
                    txtSoTienTraLai.BackColor = Color.SkyBlue;
                }
                else
                {
                    lblTienThua.Text = "Tiền thiếu ";
                    txtSoTienTraLai.EditValue = tongSoTien - (soTienKhachDua + tienTruThuong);
                    txtSoTienTraLai.BackColor = Color.LightSalmon;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Recomputes the change from total, cash received and reward deduction. Example: total
        /// 150000, cash 100000 and reward 20000 give 120000 &lt; 150000, so the field shows a 30000
        /// shortfall in salmon. With cash 200000 it shows 70000 change in sky blue. An exact
        /// payment counts as change of 0.
        /// </summary>
        private void txtSoTienKhachDua_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                decimal tongSoTien = 0;
                decimal soTienKhachDua = 0;
                decimal tienTruThuong = 0;
                tongSoTien = CommonLib.ConvertToDecimal(txtTongSoTien.EditValue);
                soTienKhachDua = CommonLib.ConvertToDecimal(txtSoTienKhachDua.EditValue);
                tienTruThuong = CommonLib.ConvertToDecimal(txtTienTruThuong.EditValue);


                if ((soTienKhachDua + tienTruThuong) >= tongSoTien)
                {
                    lblTienThua.Text = "Tiền thừa";
                    txtSoTienTraLai.EditValue = (soTienKhachDua + tienTruThuong - tongSoTien);
                    txtSoTienTraLai.BackColor = Color.SkyBlue;
                }
                else
                {
                    lblTienThua.Text = "Tiền thiếu ";
                    txtSoTienTraLai.EditValue = tongSoTien - (soTienKhachDua + tienTruThuong);
                    txtSoTienTraLai.BackColor = Color.LightSalmon;
                }

                // Sends item count, total, cash and change to the customer-facing display form
                // through its static TranferData, once for each open instance found. Errors here
                // are swallowed so that a display problem never interrupts the sale.
                try
                {
                    FormCollection fc = Application.OpenForms;
                    foreach (Form frm in fc)
                    {
                        if (frm is FrmEditHoaDonBanLe_ForShow)
                        {
                            FrmEditHoaDonBanLe_ForShow.TranferData(new List<object>() { txtTongDauHang.EditValue, txtTongSoTien.EditValue, txtSoTienKhachDua.EditValue, txtSoTienTraLai.EditValue });
                        }
                    }
                }
                catch (Exception)
                {
                }
             
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }

        }

        /// <summary>
        /// Pressing Enter in the customer box moves focus to the next control, as Tab would.
        /// </summary>
        private void cmbDoiTuong_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Saves a newly chosen, non-empty warehouse to the local settings file so that the next
        /// session starts with it, then regenerates the voucher number.
        /// </summary>
        private void cmbKho_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbKho.EditValue is Guid && (Guid)cmbKho.EditValue != Guid.Empty && (Guid)cmbKho.EditValue != LocalSettings.HeThong.KhoID)
                {
                    LocalSettings.HeThong.KhoID = (Guid)cmbKho.EditValue;
                    LocalSettings.HeThong.Save2File();
                }    

                // An empty selection is turned into Guid.Empty so that the cast on the next line
                // does not fail on null.
                if(cmbKho.Text=="" && cmbKho.EditValue==null) cmbKho.EditValue = Guid.Empty;
                Kho kho = DanhMucKho.Instance.GetByID((Guid)cmbKho.EditValue);

                // For one store-name marker the voucher number is left untouched. For another, the
                // number is prefixed with the warehouse code plus "BL" and has 7 digits; warehouse
                // code K01, for example, gives the prefix "K01BL". Every other store uses the
                // default numbering without a prefix.
                if (_Store.Ten.ToUpper().Contains("QUAMEVIA")) return;
                if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                {
                    if (kho != null)
                        txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, kho.Ma+"BL", 7, true);
                    else    
                        txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);
                }
                else txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Shortcut-key counterpart of the Enter handling in cmbMaHang_KeyPress: it takes one off
        /// the quantity of the line matching the typed code. It never lowers a quantity below 1,
        /// and it stops at the first matching line either way.
        /// </summary>
        private void TruSoLuongBangPhimTat()
        {
            VatTuHangHoa vttt = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);
            if (vttt != null)
            {
                foreach (KhoanMucChungTu kmct in _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                {
                    if (kmct.VatTuHangHoa1ID == vttt.ID)
                    {
                        if (kmct.Value1 > 1)
                        {
                            kmct.Value1 -= 1;
                            // The stock label carries an "SL-" marker: an existing "SL+" is
                            // switched to it, and a label with no marker gets "SL- | " added in
                            // front.
                            if (lblThongTinTonKho.Text.Contains("SL"))
                                lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL+", "SL-");
                            else if (!lblThongTinTonKho.Text.Contains("SL-"))
                                lblThongTinTonKho.Text = string.Format("SL- | {0}", lblThongTinTonKho.Text);
                        }
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// The warehouse and tax-rate checks run on every key press, not only on Enter, so no item
        /// entry is possible until both are chosen.
        /// </summary>
        private void cmbMaHang_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
                {
                    FrmWarning.Show("Thông báo", "Chưa chọn kho.");
                    return;
                }

                if(cmbThueSuat.EditValue == null || (Guid)cmbThueSuat.EditValue == Guid.Empty)
                {
                    FrmWarning.Show("Thông báo", "Chưa chọn thuế suất");
                    cmbThueSuat.Focus();
                    return;
                }

                // Only Enter, and only while the voucher is being created or modified, adds the
                // item. The code is looked up among items currently in use.
                if (e.KeyChar == 13 && (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying))
                {
                    VatTuHangHoa vttt = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);
                    if (vttt != null && _ChungTu != null)
                    {
                        // If the item already has a line, its quantity goes up by one instead of
                        // adding a duplicate line. A non-decimal quantity such as DBNull is first
                        // treated as 0, so it becomes 1. The label marker becomes "SL+".
                        DataRow[] rows = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Select(string.Format("VatTuHangHoa1ID = '{0}'", vttt.ID));
                        if (rows.Length > 0)
                        {
                            if (!(rows[0]["Value1"] is decimal)) rows[0]["Value1"] = 0;
                            rows[0]["Value1"] = (decimal)rows[0]["Value1"] + 1;
                            if (lblThongTinTonKho.Text.Contains("SL"))
                                lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL-", "SL+");
                            else if (!lblThongTinTonKho.Text.Contains("SL+"))
                                lblThongTinTonKho.Text = string.Format("SL+ | {0}", lblThongTinTonKho.Text);
                            return;
                        }

                        // A new line starts with quantity 1 unless a quantity was already set.
                        KhoanMucChungTu kmct = (KhoanMucChungTu)_ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.CreateNew();
                        kmct.VatTuHangHoa1ID = vttt.ID;
                        if (CommonLib.convertInt(kmct.Value1) == 0)
                            kmct.Value1 = 1;    // bằng 0 là khi người dùng chưa nhập số lượng tay, tự động = 1.
                        _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.Add(kmct);
                    }
                    else if (vttt == null)
                    {
                        // Unknown codes raise a message, except for one store-name marker, where
                        // they are silently ignored.
                        if (!_Store.Ten.ToUpper().Contains("VALRAREL"))
                        {
                            MessageBox.Show("thuốc chưa có trong danh mục.");
                        }
                    }
                    // Focus returns to the code box so that the next scan can follow at once.
                    cmbMaHang.Select();
                    cmbMaHang.Focus();
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Warns when the selected item ID is not found in the loaded catalog, which can happen
        /// after the catalog has changed in the database and before the next reload.
        /// </summary>
        private void cmbMaHang_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbMaHang.EditValue is Guid)
                {
                    VatTuHangHoa vttt = DanhMucVatTuHangHoa.Instance.GetByID((Guid)cmbMaHang.EditValue);
                    if (vttt == null)
                    {
                        MessageBox.Show("thuốc chưa có trong danh mục");
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Reloads the item catalog from the database and records the reload time in
        /// _TimeReloadLatest. When called off the UI thread, the load is marshalled onto the UI
        /// thread with a blocking Invoke. On the UI thread it is started on a new background
        /// thread, so the form stays responsive.
        /// </summary>
        private void ReloadDanhMuc()
        {
            try
            {
                _TimeReloadLatest = DateTime.Now;
                if (InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(() =>
                    {
                        DanhMucVatTuHangHoa.Instance.LoadFromDB();
                    }));
                    return;
                }

                Thread thread = new Thread(new ThreadStart(DanhMucVatTuHangHoa.Instance.LoadFromDB));
                thread.Start();
            }
            catch (Exception) // nếu loadDanhMuc theo kiểu thread lỗi thì load tuần tự.
            {
                FrmProgressBar.StartShowProgress();
                DanhMucVatTuHangHoa.Instance.LoadFromDB();
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Manual catalog reload; errors are shown and logged rather than thrown.
        /// </summary>
        private void btnReload_Click(object sender, EventArgs e)
        {
            try
            {
                DoReloadDanhMucHangHoa();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Periodic catalog reload that goes through the same path as the reload button. Stores
        /// whose name contains one particular marker skip it.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            try
            {
                if (DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN")) return;
               
                btnReload_Click(null, null);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Checks once a minute which promotion is active and updates the banner for the selected
        /// customer. The interval is reset to 60000 ms on every tick.
        /// </summary>
        private void timerKhuyenMai_Tick(object sender, EventArgs e)
        {
            try
            {
                timerKhuyenMai.Interval = 60000;
                DateTime tNow = CommonLib.GetSystemDateTime();

                // The first programme with start <= now < end wins: the start is inclusive, the
                // end exclusive. If none matches, the active programme ends up null.
                foreach (ChuongTrinhKhuyenMai ctkm in DanhMucChuongTrinhKhuyenMai.Instance)
                {
                    if (ctkm.NgayBatDau <= tNow && tNow < ctkm.NgayKetThuc)
                    {
                        _ActiveChuongTrinhKhuyenMai = ctkm;
                        break;
                    }
                    _ActiveChuongTrinhKhuyenMai = null;
                }

                // The banner is shown only while editing, with an active programme and a chosen
                // customer. It carries text only when that customer is enrolled in the programme;
                // otherwise it stays visible but blank.
                if (_ActiveChuongTrinhKhuyenMai != null && (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying))
                {
                    DoiTuongKhuyenMai dtkm = null;
                    if (!(cmbDoiTuong.EditValue is Guid) || (Guid)cmbDoiTuong.EditValue == Guid.Empty)
                    {
                        if (lblKhuyenMai.Visible)
                            lblKhuyenMai.Visible = false;
                    }
                    else
                    {
                        dtkm = DanhMucDoiTuongKhuyenMai.Instance.GetByIDs(_ActiveChuongTrinhKhuyenMai.ID, (Guid)cmbDoiTuong.EditValue);
                        if (dtkm != null)
                        {
                            lblKhuyenMai.Text = string.Format("{0} đang tham gia chương trình khuyến mại: {1}. Thời gian từ {2} dến {3}", dtkm.DoiTuongNghiepVu.Ten, _ActiveChuongTrinhKhuyenMai.Ma, _ActiveChuongTrinhKhuyenMai.NgayBatDau, _ActiveChuongTrinhKhuyenMai.NgayKetThuc);
                        }
                        else
                        {
                            lblKhuyenMai.Text = "";
                        }
                        if (!lblKhuyenMai.Visible)
                            lblKhuyenMai.Visible = true;
                    }
                }
                else if (lblKhuyenMai.Visible)
                    lblKhuyenMai.Visible = false;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs the promotion check at once when the customer changes, instead of waiting for the
        /// next tick.
        /// </summary>
        private void cmbDoiTuong_EditValueChanged(object sender, EventArgs e)
        {
            timerKhuyenMai_Tick(null, null);
        }

#endregion // Private Methods

        /// <summary>
        /// Recomputes the cost price (Value2) of every line of the voucher, with the same
        /// FIFO/average rule and fallback as TinhGiaVonLaiTungDong. A progress status such as "Đã
        /// tính 3/10" shows the count of lines done against the total.
        /// </summary>
        private void btnTinhGiaXuatKho_Click(object sender, EventArgs e)
        {
            try
            {
                FrmProgressBar.StartShowProgress();
                FrmProgressBar.Status = "Đang tính giá vốn thuốc xuất kho";
                try
                {
                    int count = 0;
                    foreach (KhoanMucChungTu kmct in _ChungTu.DanhSachKhoanMuc)
                    {
                        ThoiDiemKhoaSo thoiDiemChotSo = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(dateNgay.DateTime);

                        decimal giaVon = 0;
                        if (Config.PhuongPhapTinhGiaTonKho == GeneralLibs.PhuongPhapTinhGiaTonKho.FIFO)
                        {
                            giaVon = DanhMucVatTuHangHoa.Instance.GetGiaVonNhapTrungBinhToanBoCacKhoByID(kmct.VatTuHangHoa1ID, thoiDiemChotSo.ID, thoiDiemChotSo.ThoiDiem, dateNgay.DateTime);
                        }
                        else
                        {
                            giaVon = DanhMucVatTuHangHoa.Instance.GetGiaVonMuaTrungBinhToanBoCacKhoByID(kmct.VatTuHangHoa1ID, thoiDiemChotSo.ID, thoiDiemChotSo.ThoiDiem, dateNgay.DateTime);
                            if (giaVon <= 0)
                            {
                                giaVon = DanhMucVatTuHangHoa.Instance.GetGiaVonNhapTrungBinhToanBoCacKhoByID(kmct.VatTuHangHoa1ID, thoiDiemChotSo.ID, thoiDiemChotSo.ThoiDiem, dateNgay.DateTime);
                            }
                        }

                        kmct.Value2 = giaVon;
                        count++;
                        FrmProgressBar.Status = string.Format("Đã tính {0}/{1}", count, _ChungTu.DanhSachKhoanMuc.Count);
                    }
                }
                catch (SqlException ex) 
                {
                    throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                }
                catch (Exception ex)
                {
                    if (ex is GeneralLibs.CustomException)
                        throw ex;
                    else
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
        /// Builds the default voucher number from the configured numbering mode by choosing the two
        /// flags passed to GetSoChungTuMacDinh. FixTrongCode passes the caller's flag as both
        /// arguments. Per-machine mode passes (true, true), system-wide without machine number
        /// passes (false, false), and system-wide with machine number or an unrecognised mode
        /// passes (true, false).
        /// </summary>
        public string GenerateSoChungTuFromConfigInCauHinhKhac(Guid loaiChungTuID, bool tangTheoTungSoMay_ChiDungKhiChonFixTrongCode)
        {
            try
            {
                if (Config.CachSinhSoChungTu == CachSinhSoChungTu.FixTrongCode) // sinh swer bên code ko dùng setting số tăng theo từng máy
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
                else// cái default này theo chính sách của client
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, true, false);
                }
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
        /// Same mode-to-flags mapping as the overload above, with an added prefix and a digit count
        /// passed on to GetSoChungTuMacDinh; cmbKho_EditValueChanged, for example, passes the
        /// warehouse code + "BL" and 7 digits.
        /// </summary>
        public string GenerateSoChungTuFromConfigInCauHinhKhac(Guid loaiChungTuID, string prefix, int noDigits, bool tangTheoTungSoMay_ChiDungKhiChonFixTrongCode)
        {
            try
            {
                if (Config.CachSinhSoChungTu == CachSinhSoChungTu.FixTrongCode) // sinh swer bên code ko dùng setting số tăng theo từng máy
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
                else // cái default này theo chính sách của client
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, true, false);
                }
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
        /// Returns true when another voucher in the configured fiscal year already uses this number
        /// without its machine-number part. Excluding the voucher's own ID means that re-saving an
        /// existing voucher does not count as a conflict with itself.
        /// </summary>
        public bool CheckExistedSoChungTuKhongKemSoMayInDB(string soChungTu, Guid chungTuID)
        {
            SqlConnection cn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cn.Open();
                // A machine-number prefix is cut off first, so numbers that differ only in that
                // prefix are treated as the same. A null number is compared as an empty string.
                if (CommonLib.StartWithSoMay(soChungTu))
                    soChungTu = CommonLib.CutSoMayWithOutSoChungTu(soChungTu);

                SqlCommand cm = cn.CreateCommand();
                cm.CommandText = string.Format("SELECT * FROM ChungTu WHERE DATEPART(yyyy, Ngay) = {0} AND SoKhongKemSoMay = @SoKhongKemSoMay AND ChungTuID <> @ChungTuID", Config.NamTaiChinh);
                cm.Parameters.AddWithValue("@SoKhongKemSoMay", soChungTu ?? "");
                cm.Parameters.AddWithValue("@ChungTuID", chungTuID);

                SqlDataReader reader = cm.ExecuteReader();
                if (reader.Read())
                    return true;
                return false;
            }
            finally
            {
                cn.Close();
            }
        }

        /// <summary>
        /// Resolves a duplicate voucher number by generating a new default one. This is done only
        /// for the main voucher, either after a Yes/No question or directly when showQuestion is
        /// false. The new number uses the overload without a warehouse prefix.
        /// </summary>
        private void FrmEditRelativeChungTu_ResolveConflictSoChungTu(string soChungTu, bool isChungTuGoc, bool showQuestion)
        {
            try
            {
                if (isChungTuGoc)
                {
                    if (showQuestion)
                    {
                        if (MessageBox.Show(string.Format("Đã có chứng từ số {0} cùng năm tài chính tồn tại trong CSDL.\nBạn có muốn tự động tăng số chứng từ lên không?", soChungTu), "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                        {
                            txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);
                        }
                    }
                    else
                    {
                        txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Shows stock information for the item highlighted in the code box, but only once a
        /// warehouse is chosen. The selected warehouse and the item ID are passed to
        /// TinhToanVaHienThiTon.
        /// </summary>
        private void cmbMaHang_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
            {
            }
            else
            {
                try
                {
                    TinhToanVaHienThiTon((Guid)cmbKho.EditValue, vatTuHangHoaID);
                }
                catch (Exception ex)
                {
                    FrmExceptionNotifier.ShowAndLog(ex);
                }
            }
        }

        /// <summary>
        /// Hides the stock label when the code box no longer requests it.
        /// </summary>
        private void cmbMaHang_RequireHideThongTinTonKho(object sender)
        {
            lblThongTinTonKho.Visible = false;
        }

        /// <summary>
        /// Grid counterpart of the code-box handler: it shows the stock of the item on the focused
        /// grid line, again only once a warehouse is chosen.
        /// </summary>
        private void customGridKhoanMuc_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
            {
            }
            else
            {
                try
                {
                    TinhToanVaHienThiTon((Guid)cmbKho.EditValue, vatTuHangHoaID);
                }
                catch (Exception ex)
                {
                    FrmExceptionNotifier.ShowAndLog(ex);
                }
            }
        }

        /// <summary>
        /// Hides the stock label when the grid no longer requests it.
        /// </summary>
        private void customGridKhoanMuc_RequireHideThongTinTonKho(object sender)
        {
            lblThongTinTonKho.Visible = false;
        }
    }
}
