/*
 * Handles the entry-time events of the retail invoice form: payment and change figures, warehouse
 * choice and invoice numbering, adding or changing line items by product code, stock display, the
 * promotion banner, cost pricing and an attached image. Items typed by code go into the line items
 * of `_ChungTu.DanhSachChungTuPhuThuoc[0]`, while cost pricing writes into
 * `_ChungTu.DanhSachKhoanMuc`. Invoice numbers come from the two
 * `GenerateSoChungTuFromConfigInCauHinhKhac` overloads, which turn `Config.CachSinhSoChungTu` into
 * flags for `CommonLib.GetSoChungTuMacDinh`. Most handlers catch exceptions and report them
 * through `FrmExceptionNotifier` so the form stays open. Adding items by code and showing
 * promotions only happen while `_EditState` is CreatingNew or Modifying.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Vouchers;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;
using DevExpress.XtraGrid.Views.Grid;
using System.Data.SqlClient;
using System.Data;
using System.IO;
using System.Reflection;
using System.Threading;
using Lists;
using DevExpress.XtraEditors;
using GeneralLibs;
using KhuyenMai;
using ListForms;
using BasicForms;
using CustomControls;
using CustomSecurity;
namespace BanLe
{
    public partial class FrmEditHoaDonBanLe1366x768 : FrmBase
    {
        #region Form Events
        /// <summary>
        /// Recomputes the amount to return whenever the paid amount changes. This only happens when
        /// both the paid and total editors hold decimals; otherwise the previous figure stays. For
        /// example, paid 200000 against a total of 150000 shows 50000 as change on sky blue. Paid
        /// 100000 against the same total shows a 50000 shortfall on salmon under the "Tiền thiếu"
        /// label.
        /// </summary>
        private void txtSoTienKhachDua_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (txtSoTienKhachDua.EditValue is decimal
                    && txtTongSoTien.EditValue is decimal)
                {
                    if ((decimal)txtSoTienKhachDua.EditValue >= (decimal)txtTongSoTien.EditValue)
                    {
                        lblTienThua.Text = "Tiền thừa";
                        txtSoTienTraLai.EditValue = (decimal)txtSoTienKhachDua.EditValue - (decimal)txtTongSoTien.EditValue;
                        txtSoTienTraLai.BackColor = Color.SkyBlue;
                    }
                    else
                    {
                        lblTienThua.Text = "Tiền thiếu ";
                        txtSoTienTraLai.EditValue = (decimal)txtTongSoTien.EditValue - (decimal)txtSoTienKhachDua.EditValue;
                        txtSoTienTraLai.BackColor = Color.LightSalmon;
                    }
                }

                // Pushes item count, total, paid and returned amounts, in that order, to the
                // static `TranferData` once for each open `FrmEditHoaDonBanLe_ForShow` instance.
                // Errors here are ignored so they never reach the outer handler.
                try
                {
                    FormCollection fc = Application.OpenForms;
                    foreach (Form frm in fc)
                    {
                        if (frm is FrmEditHoaDonBanLe_ForShow)
                        {
                            FrmEditHoaDonBanLe_ForShow.TranferData(new List<object> { txtTongDauHang.EditValue, txtTongSoTien.EditValue, txtSoTienKhachDua.EditValue, txtSoTienTraLai.EditValue });
                        }
                    }
                }
                catch (Exception ex)
                {

                }

            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Enter is turned into a Tab keystroke so focus moves on to the next control.
        /// </summary>
        private void cmbDoiTuong_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Saves a newly chosen, non-empty warehouse to local settings, skipping the write when it
        /// equals the stored one, then regenerates the invoice number.
        /// </summary>
        private void cmbKho_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbKho.EditValue is Guid
                    && (Guid)cmbKho.EditValue != Guid.Empty
                    && (Guid)cmbKho.EditValue != LocalSettings.HeThong.KhoID)
                {
                    LocalSettings.HeThong.KhoID = (Guid)cmbKho.EditValue;
                    LocalSettings.HeThong.Save2File();
                }
                // A cleared combo becomes `Guid.Empty` so the unboxing cast on the next line gets
                // a `Guid`.
                if (cmbKho.Text == "" && cmbKho.EditValue == null)
                    cmbKho.EditValue = Guid.Empty;
                Kho kho = DanhMucKho.Instance.GetByID((Guid)cmbKho.EditValue);

                // For stores whose upper-cased name contains this marker, the invoice number is
                // left untouched.
                if (_Store.Ten.ToUpper().Contains("QUAMEVIA"))
                {
                    return;
                }
                // For this store the number is prefixed with the warehouse code plus "BL" and has
                // 7 digits. For example, warehouse Ma "K01" gives prefix "K01BL". If the warehouse
                // is not found, it falls back to the plain form.
                if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                {
                    if (kho != null)
                        txtSo.Text = this.GenerateSoChungTuFromConfigInCauHinhKhac(((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe")).ID, kho.Ma + "BL", 7, true);
                    else
                        txtSo.Text = this.GenerateSoChungTuFromConfigInCauHinhKhac(((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe")).ID, true);
                }
                else
                    txtSo.Text = this.GenerateSoChungTuFromConfigInCauHinhKhac(((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe")).ID, true);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Lowers by one the quantity of the first line whose product matches the code in
        /// `cmbMaHang`, but never takes it below 1. It returns after that first match. The stock
        /// label is then flagged "SL-", either by replacing "SL+" or by prefixing "SL- | ".
        /// </summary>
        private void TruSoLuongBangPhimTat()
        {
            VatTuHangHoa vt = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);

            if (vt != null)
            {
                foreach (KhoanMucChungTu kmct in _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                {
                    if (kmct.VatTuHangHoa1ID == vt.ID)
                    {
                        if (kmct.Value1 > 1)
                        {
                            kmct.Value1--;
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
        /// Warehouse and tax rate are checked before the key itself, so a missing one raises a
        /// warning on any key press. Only Enter in an editing state adds the product.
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

                if (cmbThueSuat.EditValue == null || (Guid)cmbThueSuat.EditValue == Guid.Empty)
                {
                    FrmWarning.Show("Thông báo", "Chưa chọn thuế suất");
                    cmbThueSuat.Focus();
                    return;
                }
                if (e.KeyChar == '\r' && (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying))
                {
                    VatTuHangHoa vt = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);
                    if (vt != null && _ChungTu != null)
                    {
                        // Looks for an existing line for the same product by filtering the line
                        // items' DataTable on the product ID.
                        DataRow[] rows = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Select("VatTuHangHoa1ID = '" + vt.ID.ToString() + "'");
                        if (rows.Length > 0)
                        {
                            // A missing quantity counts as 0, so the first increment gives 1. An
                            // existing line goes from 2 to 3 rather than getting a second row.
                            if (!(rows[0]["Value1"] is decimal))
                                rows[0]["Value1"] = 0;
                            rows[0]["Value1"] = ((decimal)rows[0]["Value1"]) + 1;
                            // Flags the stock label "SL+" to show the last action raised a
                            // quantity, replacing "SL-" when present.
                            if (lblThongTinTonKho.Text.Contains("SL"))
                                lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL-", "SL+");
                            else if (!lblThongTinTonKho.Text.Contains("SL+"))
                                lblThongTinTonKho.Text = string.Format("SL+ | {0}", lblThongTinTonKho.Text);
                            return;
                        }
                        // A new line gets quantity 1 whenever `CommonLib.convertInt` of its
                        // default quantity is 0.
                        KhoanMucChungTu kmct = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.CreateNew();
                        kmct.VatTuHangHoa1ID = vt.ID;
                        if (CommonLib.convertInt(kmct.Value1) == 0)
                            kmct.Value1 = 1;
                        _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.Add(kmct);
                    }
                    else if (vt == null)
                    {
                        // The "not in catalog" message is suppressed for stores whose name
                        // contains this marker.
                        if (!_Store.Ten.ToUpper().Contains("VALRAREL"))
                        {
                            MessageBox.Show("thuốc chưa có trong danh mục.");
                        }
                    }
                    // Focus returns to the code box so the next code can be typed straight away.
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
        /// Warns when the selected ID does not resolve to a product in the in-memory catalog.
        /// </summary>
        private void cmbMaHang_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbMaHang.EditValue is Guid)
                {
                    VatTuHangHoa vtHH = DanhMucVatTuHangHoa.Instance.GetByID((Guid)cmbMaHang.EditValue);
                    if (vtHH == null)
                    {
                        MessageBox.Show("thuốc chưa có trong danh mục");
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Stamps `_TimeReloadLatest`, then reloads the product catalog. Off the UI thread,
        /// `Invoke` runs the load on the UI thread and waits for it. On the UI thread, the load
        /// runs on a new background thread so the form stays responsive. If starting fails, the
        /// catch loads synchronously behind the progress bar. `finally` closes the progress bar on
        /// every path.
        /// </summary>
        private void ReloadDanhMuc()
        {
            try
            {
                _TimeReloadLatest = DateTime.Now;
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate { DanhMucVatTuHangHoa.Instance.LoadFromDB(); }));
                }
                else
                {
                    Thread threadLoadData = new Thread(new ThreadStart(DanhMucVatTuHangHoa.Instance.LoadFromDB));
                    threadLoadData.Start();
                }
            }
            catch (Exception ex)
            {
                FrmProgressBar.StartShowProgress();
                DanhMucVatTuHangHoa.Instance.LoadFromDB();
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        private void btnReload_Click(object sender, EventArgs e)
        {
            try
            {
                this.DoReloadDanhMucHangHoa();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Periodic catalog reload, skipped for stores whose name contains this marker.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            try
            {
                if (DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN"))
                    return;
                this.btnReload_Click(null, null);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// After the first tick the interval is fixed at 60000 ms. The first program whose window
        /// contains the current system time becomes active. The banner shows only when a program is
        /// active, the form is editing and a customer is selected. Its text is blank when that
        /// customer is not enrolled. Exceptions are ignored, leaving the banner as it was.
        /// </summary>
        private void timerKhuyenMai_Tick(object sender, EventArgs e)
        {
            try
            {
                timerKhuyenMai.Interval = 1000 * 60;
                DateTime now = CommonLib.GetSystemDateTime();
                foreach (ChuongTrinhKhuyenMai ctkm in DanhMucChuongTrinhKhuyenMai.Instance)
                {
                    // Start is inclusive and end exclusive: a program ending at 10:00 no longer
                    // matches at exactly 10:00.
                    if (ctkm.NgayBatDau <= now && now < ctkm.NgayKetThuc)
                    {
                        _ActiveChuongTrinhKhuyenMai = ctkm;
                        break;
                    }
                    else
                        _ActiveChuongTrinhKhuyenMai = null;
                }
                if (_ActiveChuongTrinhKhuyenMai != null && (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying))
                {
                    DoiTuongKhuyenMai dtkm = null;
                    if (cmbDoiTuong.EditValue is Guid
                        && (Guid)cmbDoiTuong.EditValue != Guid.Empty)
                    {
                        dtkm = DanhMucDoiTuongKhuyenMai.Instance.GetByIDs(_ActiveChuongTrinhKhuyenMai.ID, (Guid)cmbDoiTuong.EditValue);
                        if (dtkm != null)
                        {
                            lblKhuyenMai.Text = string.Format("{0} đang tham gia chương trình khuyến mại: {1}. Thời gian từ {2} dến {3}",
                                dtkm.DoiTuongNghiepVu.Ten, _ActiveChuongTrinhKhuyenMai.Ma, _ActiveChuongTrinhKhuyenMai.NgayBatDau, _ActiveChuongTrinhKhuyenMai.NgayKetThuc);
                        }
                        else
                        {
                            lblKhuyenMai.Text = "";
                        }
                        if (!lblKhuyenMai.Visible)
                            lblKhuyenMai.Visible = true;
                    }
                    else
                    {
                        if (lblKhuyenMai.Visible)
                            lblKhuyenMai.Visible = false;
                    }
                }
                else
                {
                    if (lblKhuyenMai.Visible)
                        lblKhuyenMai.Visible = false;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Refreshes the promotion banner as soon as the customer changes, rather than waiting for
        /// the next tick.
        /// </summary>
        private void cmbDoiTuong_EditValueChanged(object sender, EventArgs e)
        {
            timerKhuyenMai_Tick(null, null);
        }

        /// <summary>
        /// Sets `Value2` of each line to an average cost as of the invoice date, measured from the
        /// latest closing point. With `BinhQuanGiaNhap` it uses the average import cost. Otherwise
        /// it uses the average purchase cost, falling back to import cost when that is zero or
        /// negative. Progress reads "Đã tính i/n", for example "Đã tính 3/10".
        /// </summary>
        private void btnTinhGiaXuatKho_Click(object sender, EventArgs e)
        {
            try
            {
                FrmProgressBar.StartShowProgress();
                FrmProgressBar.Status = "Đang tính giá vốn thuốc xuất kho";
                
              
                try
                {
                    int i = 0;
                    foreach (KhoanMucChungTu kmct in _ChungTu.DanhSachKhoanMuc)
                    {
                        // Looked up once per line, although it depends only on the invoice date.
                        ThoiDiemKhoaSo tdks = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(dateNgay.DateTime);
                        decimal gia = 0;
                        if (Config.PhuongPhapTinhGiaTonKho == GeneralLibs.PhuongPhapTinhGiaTonKho.BinhQuanGiaNhap)
                        {
                            gia = DanhMucVatTuHangHoa.Instance.GetGiaVonNhapTrungBinhToanBoCacKhoByID(kmct.VatTuHangHoa1ID, tdks.ID, tdks.ThoiDiem, dateNgay.DateTime);
                        }
                        else
                        {
                            gia = DanhMucVatTuHangHoa.Instance.GetGiaVonMuaTrungBinhToanBoCacKhoByID(kmct.VatTuHangHoa1ID, tdks.ID, tdks.ThoiDiem, dateNgay.DateTime);
                            if (gia <= 0)
                                gia = DanhMucVatTuHangHoa.Instance.GetGiaVonNhapTrungBinhToanBoCacKhoByID(kmct.VatTuHangHoa1ID, tdks.ID, tdks.ThoiDiem, dateNgay.DateTime);
                        }
                        kmct.Value2 = gia;
                        i++;
                        FrmProgressBar.Status = string.Format("Đã tính {0}/{1}", i, _ChungTu.DanhSachKhoanMuc.Count);
                    }
                }
                catch (SqlException sqle)
                {
                    throw new CustomException(CustomException.GetSqlExceptionMessage(sqle));
                }
                catch (Exception exce)
                {
                    if (exce is CustomException)
                        throw exce;
                    else
                        throw new Exception(exce.Message);
                }
                // The progress bar is closed here on success and in the handler below on failure.
                FrmProgressBar.FinishShowProgress();
            }
            catch (Exception ex)
            {
                FrmProgressBar.FinishShowProgress();
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Tạo số ctừ / cls theo cấu hình trong config.cs
        /// </summary>
        /// <param name="loaiChungTuID"></param>
        /// <param name="tangTheoTungSoMay_ChiDungKhiChonFixTrongCode"></param>
        /// <returns></returns>
        public string GenerateSoChungTuFromConfigInCauHinhKhac(Guid loaiChungTuID, bool tangTheoTungSoMay_ChiDungKhiChonFixTrongCode)
        {
            // `FixTrongCode` passes the caller's flag as both flags. `TangTheoTungSoMay` passes
            // (true, true) and `TangTheoToanBoHeThong_KhongCoSoMay` passes (false, false).
            // `TangTheoToanBoHeThong_CoSoMay` and any other setting pass (true, false). SQL errors
            // surface as `CustomException`. Any other error returns "", which leaves `txtSo`
            // blank.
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
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID,false, false );
                }
                else if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay)
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, true, false);
                }
                else
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, true, false);
            }
            catch (SqlException sqle)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqle));
            }
            catch (Exception ex)
            {
                return "";
            }
        }

        /// <summary>
        /// Same setting-to-flag mapping as the overload above, with a caller-given prefix and digit
        /// count passed through.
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
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID , prefix, noDigits, true, false);
            }
            catch (SqlException sqle)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqle));
            }
            catch (Exception ex)
            {
                return "";
            }
        }

        /// <summary>
        /// Kiểm tra đã tồn tại số chứng từ ko kèm số máy trong DB chưa
        /// </summary>
        /// <param name="soChungTu"></param>
        /// <param name="chungTuID"></param>
        /// <returns></returns>
        public bool CheckExistedSoChungTuKhongKemSoMayInDB(string soChungTu, Guid chungTuID)
        {
            // Returns true when another document (a different `ChungTuID`) dated in
            // `Config.NamTaiChinh` already has this number without its machine prefix. A prefixed
            // number is stripped first, so both forms of the same number collide. `finally` closes
            // the connection whether the check returns or throws.
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();

                if (CommonLib.StartWithSoMay(soChungTu))
                    soChungTu = CommonLib.CutSoMayWithOutSoChungTu(soChungTu);

                SqlCommand cmd = conn.CreateCommand();
                // Values go in as parameters. Excluding the document's own ID keeps a document
                // that is being re-saved from matching itself.
                cmd.CommandText = "SELECT * FROM ChungTu WHERE DATEPART(yyyy, Ngay) = @NamTaiChinh AND SoKhongKemSoMay = @SoKhongKemSoMay AND ChungTuID <> @ChungTuID";
                cmd.Parameters.AddWithValue("@NamTaiChinh", Config.NamTaiChinh);
                cmd.Parameters.AddWithValue("@SoKhongKemSoMay", soChungTu ?? "");
                cmd.Parameters.AddWithValue("@ChungTuID", chungTuID);
                SqlDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                    return true;
                return false;
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Only original documents (`isChungTuGoc`) are renumbered. With `showQuestion` the user
        /// confirms with Yes first; without it the number is regenerated silently. Other documents
        /// are left as they are.
        /// </summary>
        private void FrmEditRelativeChungTu_ResolveConflictSoChungTu(string soChungTu, bool isChungTuGoc, bool showQuestion)
        {
            try
            {
                if (isChungTuGoc)
                {
                    if (showQuestion)
                    {
                        if (MessageBox.Show(string.Format("Đã có chứng từ số {0} cùng năm tài chính tồn tại trong CSDL.\nBạn có muốn tự động tăng số chứng từ lên không?"
                        , soChungTu), "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe")).ID, true);
                        }
                    }
                    else
                    {
                        txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe")).ID, true);
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Shows stock of the product in the chosen warehouse, and does nothing until a warehouse
        /// is selected.
        /// </summary>
        private void cmbMaHang_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
            {
                return;
            }
            try
            {
                TinhToanVaHienThiTon((Guid)cmbKho.EditValue, vatTuHangHoaID);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void cmbMaHang_RequireHideThongTinTonKho(object sender)
        {
            lblThongTinTonKho.Visible = false;
        }

        /// <summary>
        /// Same stock display as for the code combo, triggered from the line-item grid.
        /// </summary>
        private void customGridKhoanMuc_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
            {
                return;
            }
            try
            {
                TinhToanVaHienThiTon((Guid)cmbKho.EditValue, vatTuHangHoaID);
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
        /// For a new invoice, the date is first reset to the current system time. Stock is then
        /// computed from the latest closing point up to one second before the invoice date. The
        /// quantity is truncated for display, so 12.7 shows as 12. Replacing the label text also
        /// drops any "SL+"/"SL-" flag.
        /// </summary>
        private void TinhToanVaHienThiTon(Guid khoID, Guid vatTuHangHoaID)
        {
            if (khoID == Guid.Empty || vatTuHangHoaID == Guid.Empty)
                return;
            if (_EditState == EditState.CreatingNew)
                dateNgay.EditValue = CommonLib.GetSystemDateTime();

            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();
                VatTuHangHoa vthh = DanhMucVatTuHangHoa.Instance.GetByID(vatTuHangHoaID);
                TonKho tonKho = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(cmd, dateNgay.DateTime.AddSeconds(-1), khoID, vatTuHangHoaID);
                lblThongTinTonKho.Text = string.Format(" Tồn tại quầy: {0}", (int)tonKho.SoLuong);
                lblThongTinTonKho.Visible = true;
            }
            catch (SqlException sqle)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqle));
            }
            catch (Exception exce)
            {
                if (exce is CustomException)
                    throw exce;
                else
                    throw new Exception(exce.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Deletes the removed grid row from the database immediately, not at save time.
        /// </summary>
        private void customGridKhoanMuc_XoaKhoanMuc(object sender, DataRow row)
        {
            try
            {
                _ChungTu.DanhSachKhoanMuc.DeleteSingleKhoanMucFromDB(row);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion

        /// <summary>
        /// The guardian field is editable for ages 6 and under. A failed parse sets `tuoi` to 0, so
        /// text like "abc" also unlocks it. "7" makes it read-only.
        /// </summary>
        private void nmrTuoi_TextChanged(object sender, EventArgs e)
        {
            try
            {
                int tuoi = -1;
                int.TryParse(nmrTuoi.Text, out tuoi);

                if (tuoi <= 6)
                    txtNguoiGiamHo.Properties.ReadOnly = false;
                else
                    txtNguoiGiamHo.Properties.ReadOnly = true;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Checking the box shows the image buttons and switches both the code combo and the grid's
        /// `VatTuHangHoa1ID` lookup to the non-OTC list. Unchecking switches them to the OTC list.
        /// The lookup shows code, name, active ingredient and price, displays `Ma` and stores `ID`.
        /// Clearing `HtDataForGrid` leaves this as its only lookup.
        /// </summary>
        private void chkIsETC_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                btnLuuAnh.Visible = chkIsETC.Checked;
                btnXemAnh.Visible = chkIsETC.Checked;
                if (!chkIsETC.Checked)
                    cmbMaHang.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaForOTC().DataView;
                else
                    cmbMaHang.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaForNoneOTC().DataView;

                DataForGrid vatTu = null;
                vatTu = new DataForGrid();
                customGridKhoanMuc.PopupHeight = 297;
                customGridKhoanMuc.PopupWidth = 550;
                if (!chkIsETC.Checked)
                    vatTu.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaForOTC().DataView;
                else
                    vatTu.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaForNoneOTC().DataView;
                vatTu.AddVisibleColumn("Ma", "Mã", 100, 1);
                vatTu.AddVisibleColumn("Ten", "Tên", 150, 2);
                vatTu.AddVisibleColumn("HoatChat", "Hoạt chất", 150, 3);
                vatTu.AddVisibleColumn("GiaBia", "Giá bán", 35, 4);

                vatTu.DisplayColumn = "Ma";
                vatTu.ValueColumn = "ID";
                customGridKhoanMuc.HtDataForGrid.Clear();
                customGridKhoanMuc.HtDataForGrid.Add("VatTuHangHoa1ID", vatTu);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Attaches the chosen file to the document unless the dialog is cancelled.
        /// </summary>
        private void btnLuuAnh_Click(object sender, EventArgs e)
        {
            string fileName = "";
            var fileContent = new OpenFileDialog();
            if (fileContent.ShowDialog() != DialogResult.Cancel)
            {
                CreateAttachment(fileContent.FileName);
            }
        }


        private void btnXemAnh_Click(object sender, EventArgs e)
        {
            SaveAttachment();
        }


        /// <summary>
        /// Reads the whole file into `AnhHoaDon` with a single `Read` call. It keeps the text after
        /// the last backslash as `TenAnh`, so "C:\scans\rx.jpg" gives "rx.jpg". A length beyond
        /// `int.MaxValue` makes `Convert.ToInt32` throw, and the catch reports it.
        /// </summary>
        private void CreateAttachment(string strFile)
        {
            try
            {
                FileStream oFileStream;
                oFileStream = new FileStream(strFile, FileMode.Open, FileAccess.Read);
                int fileSize = Convert.ToInt32(oFileStream.Length);
                byte[] fileContent = new byte[fileSize];
                string[] str = strFile.Split(Convert.ToChar("\\"));
                oFileStream.Read(fileContent, 0, fileSize);
                oFileStream.Close();
                _ChungTu.AnhHoaDon = fileContent;
                _ChungTu.TenAnh = str[str.Length - 1];
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }

        }

        /// <summary>
        /// Writes the stored image to an "AnhKemHoaDon" folder under the startup path, creating the
        /// folder if needed. The file is named "{So}-{TenAnh}" with invalid characters replaced,
        /// and an existing file is overwritten. It is then opened with the shell's default program,
        /// and opening failures appear as a plain message box.
        /// </summary>
        private void SaveAttachment()
        {
            try
            {
                // An empty byte array counts as no attachment and only shows a message.
                if (_ChungTu.AnhHoaDon.GetType().ToString() == "System.DBNull" || _ChungTu.AnhHoaDon.Length <= 0)
                {
                    MessageBox.Show("Hóa đơn này không có đơn thuốc lưu kèm");
                    return;
                }
                byte[] fileContent;
                fileContent = _ChungTu.AnhHoaDon;

                string fileName = "";
                fileName = Application.StartupPath + "\\AnhKemHoaDon" + "\\" + ToFileName(string.Format("{0}-{1}", _ChungTu.So, _ChungTu.TenAnh));

                string diskFile = Application.StartupPath + "\\AnhKemHoaDon";
                if (!Directory.Exists(diskFile))
                {
                    Directory.CreateDirectory(diskFile);
                }
                FileStream oFileStream;
                oFileStream = new FileStream(fileName, FileMode.Create, FileAccess.Write);
                oFileStream.Write(fileContent, 0, fileContent.Length);
                oFileStream.Close();

                Process process = new Process();

                try
                {
                    if (fileName != "")
                    {
                        Process.Start(fileName);
                    }
                }
                catch (Exception exc3)
                {
                    MessageBox.Show(exc3.Message);
                }


            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }

        }

        /// <summary>
        /// Replaces each character invalid in Windows file names with '_', so "HD/01-rx.jpg"
        /// becomes "HD_01-rx.jpg".
        /// </summary>
        private static string ToFileName(string name)
        {
            foreach (char c in Path.GetInvalidFileNameChars())
                name = name.Replace(c, '_');
            return name;
        }
    }
}
