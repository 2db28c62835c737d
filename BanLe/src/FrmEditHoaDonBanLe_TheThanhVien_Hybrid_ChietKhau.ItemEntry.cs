/*
 * Handles item entry on a retail invoice form. Pressing Enter with an item code either adds 1 to
 * the quantity of that item's existing line or adds a new line to the first dependent voucher, and
 * then recalculates totals through FillTongCong. A reload button and a timer refresh the product
 * catalogue at most once every three minutes. A promotion timer matches the selected customer
 * against promotion programs to show a banner. Other members compute cost prices for changed
 * lines, generate and de-duplicate document numbers according to the configured numbering mode,
 * and show stock on hand for the focused item.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_TheThanhVien_Hybrid_ChietKhau : BasicForms.FrmBase
    {
        /// <summary>
        /// Every key press in the item combo is forwarded, but only Enter (character code 13)
        /// causes any work inside ChooseHangHoaByEnterKey.
        /// </summary>
        private void cmbMaHang_KeyPress(object sender, KeyPressEventArgs e)
        {
            ChooseHangHoaByEnterKey(e.KeyChar);
        }
        /// <summary>
        /// Runs only when the combo's value is a Guid, so null or free-text values are ignored. If
        /// that ID is not in the in-memory catalogue, the user is warned and focus returns to the
        /// entry box so the code can be retyped.
        /// </summary>
        private void cmbMaHang_EditValueChanged(object sender, EventArgs e)  
        {
            try
            {
                if (cmbMaHang.EditValue is Guid)
                {
                    Lists.VatTuHangHoa vatTuHangHoa = Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)cmbMaHang.EditValue);
                    if (vatTuHangHoa == null)
                    {
                        MessageBox.Show("Hàng hóa chưa có trong danh mục");
                        cmbMaHang.Focus();
                        cmbMaHang.Select();
                        // When txtMaHang is visible it is the active code entry box instead of the
                        // combo, so focus and selection move to it last. The same focus pattern
                        // recurs throughout this file.
                        if (txtMaHang.Visible)
                        {
                            txtMaHang.Focus();
                            txtMaHang.SelectAll();
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(exc);
            }
        }
        /// <summary>
        /// Acts only while the form is creating or modifying an invoice, and only after a warehouse
        /// and a tax rate are chosen. The item is found by code through GetByMaInHangHoaDangSuDung,
        /// reading txtMaHang when it is visible and the combo text otherwise.
        /// </summary>
        private void ChooseHangHoaByEnterKey(int KeyChar)
        {
            try
            {
                if (_EditState == GeneralLibs.EditState.CreatingNew || _EditState == GeneralLibs.EditState.Modifying)
                {
                    // The warehouse must be a non-empty Guid, because cost and stock elsewhere in
                    // this file are computed per warehouse.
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
                    if (KeyChar == 13)
                    {
                        Lists.VatTuHangHoa vatTuHangHoa;
                        vatTuHangHoa = Lists.DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(txtMaHang.Visible ? txtMaHang.Text : cmbMaHang.Text);
                        if (vatTuHangHoa != null && _ChungTu != null)
                        {
                            // Searches the line table of the first dependent voucher for lines of
                            // the same item, using a DataTable.Select filter on the item ID text.
                            // Only the first match is used.
                            DataRow[] rows = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Select("VatTuHangHoa1ID = '" + vatTuHangHoa.ID.ToString() + "'");
                            int row = -1;
                            // When nothing matches, IndexOf on rows[0] throws; the empty catch
                            // leaves row at -1, and the new-line branch below then runs.
                            try { row = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Rows.IndexOf(rows[0]); }
                            catch (Exception) { }
                            if (rows.Length > 0)
                            {
                                // Value1 holds the quantity. A DBNull or non-decimal value is
                                // treated as 0 before adding 1, so a quantity of 2 becomes 3 and
                                // an empty one becomes 1.
                                if ((rows[0]["Value1"] is decimal) == false)
                                    rows[0]["Value1"] = 0;
                                rows[0]["Value1"] = ((decimal)rows[0]["Value1"]) + 1;
                                if (row > -1)
                                {
                                    // The DataTable index is converted to the grid's own row
                                    // handle, so the grid highlights the incremented line.
                                    customGridKhoanMuc.gridViewKhoanMuc.FocusedRowHandle = customGridKhoanMuc.gridViewKhoanMuc.GetRowHandle(row);
                                    cmbMaHang.Focus();
                                    cmbMaHang.Select();
                                    if (txtMaHang.Visible)
                                    {
                                        txtMaHang.Focus();
                                        txtMaHang.SelectAll();
                                    }
                                }
                                // Marks the stock label with "SL+". A label containing "SL" has
                                // "SL-" replaced by "SL+", which leaves an existing "SL+"
                                // untouched. A label with no "SL" at all gets "SL+ | " prefixed.
                                if (lblThongTinTonKho.Text.Contains("SL"))
                                {
                                    lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL-", "SL+");
                                }
                                else if (lblThongTinTonKho.Text.Contains("SL+") == false)
                                    lblThongTinTonKho.Text = "SL+ | " + lblThongTinTonKho.Text;
                                // Totals are recomputed before the early return, which also skips
                                // the shared refocus block at the end of the Enter branch.
                                FillTongCong();
                                return;
                            }
                            else
                            {
                                // No line exists yet for this item, so a new line is created for
                                // it. Its quantity is set to 1 when CreateNew left it empty or
                                // zero, and then the line is added to the collection.
                                Vouchers.KhoanMucChungTu khoanMucBanHang = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.CreateNew();
                                khoanMucBanHang.VatTuHangHoa1ID = vatTuHangHoa.ID;
                                if (GeneralLibs.CommonLib.convertInt(khoanMucBanHang.Value1) == 0)
                                    khoanMucBanHang.Value1 = 1;
                                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.Add(khoanMucBanHang);

                                cmbMaHang.Focus();
                                cmbMaHang.Select();
                                if (txtMaHang.Visible)
                                {
                                    txtMaHang.Focus();
                                    txtMaHang.SelectAll();
                                }
                                FillTongCong();
                            }
                        } // end if (vatTuHangHoa != null && _ChungTu != null) {
                        else if (vatTuHangHoa == null)
                        {
                            // The item is not in the catalogue. Only a store whose upper-cased
                            // name contains the literal fragment may offer to create the item; any
                            // other store just sees a message.
                            Lists.Store store = Lists.DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID);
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
                                // Creating an item from the retail screen additionally requires
                                // the DuocPhepTaoHangMoiBanLe setting to allow it.
                                if (GeneralLibs.Config.DuocPhepTaoHangMoiBanLe == GeneralLibs.DuocPhepTaoMoiHangHoaTrongManHinhBanLeHayKhong.DuocPhep)
                                {
                                    if (MessageBox.Show("Hàng hóa chưa có trong danh mục.\n Bạn có muốn nhập hàng hóa mới", "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Stop) == System.Windows.Forms.DialogResult.Yes)
                                    {
                                        ListForms.VatTuHangHoa.FrmEditHangHoa_RutGonChoBanLe frm;
                                        // The quick-create dialog is prefilled with the combo text
                                        // as the code and placeholder text for the name.
                                        frm = new ListForms.VatTuHangHoa.FrmEditHangHoa_RutGonChoBanLe(cmbMaHang.Text, "Nhập tên hàng hóa vào đây");
                                        if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                        {
                                            // After OK, the new item's code or ID is written back
                                            // into whichever entry control is in use. Setting the
                                            // combo's EditValue triggers
                                            // cmbMaHang_EditValueChanged, and this method adds no
                                            // invoice line here.
                                            Lists.VatTuHangHoa vtHH = (Lists.VatTuHangHoa)frm.DoiTuong;
                                            if (txtMaHang.Visible) txtMaHang.Text = vtHH.Ma;
                                            else cmbMaHang.EditValue = vtHH.ID;
                                        }
                                        else
                                        {
                                            // When the dialog is cancelled, a Tab keystroke moves
                                            // focus on from the entry control.
                                            SendKeys.Send("{TAB}");
                                        }
                                    }
                                    // SET lại focus
                                    cmbMaHang.Focus();
                                    cmbMaHang.Select();
                                    if (txtMaHang.Visible)
                                    {
                                        txtMaHang.Focus();
                                        txtMaHang.SelectAll();
                                    }
                                }   // end if (GeneralLibs.Config.DuocPhepTaoHangMoiBanLe == GeneralLibs.DuocPhepTaoMoiHangHoaTrongManHinhBanLeHayKhong.DuocPhep)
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
                        } // end else if (vatTuHangHoa == null) {
                        // Final refocus for every Enter path that reaches this point; only the
                        // quantity-increment path returns before it.
                        cmbMaHang.Focus();
                        cmbMaHang.Select();
                        if (txtMaHang.Visible)
                        {
                            txtMaHang.Focus();
                            txtMaHang.SelectAll();
                        }
                    }//end if (KeyChar == 13) {
                }// end if (_EditState == GeneralLibs.EditState.Create || _EditState == GeneralLibs.EditState.Edit) {
            }
            catch (Exception exc)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        /// <summary>
        /// Stamps _TimeReloadLatest first, so the three-minute throttle in btnReload_Click counts
        /// from the start of this reload. On the UI thread, LoadFromDB runs on a new thread so the
        /// form stays usable. When called from another thread, the load is marshalled to the UI
        /// thread through Invoke and runs synchronously there.
        /// </summary>
        private void ReloadDanhMuc()
        {
            try {
                _TimeReloadLatest = DateTime.Now;
                if (this.InvokeRequired)
                {
                    this.Invoke(new MethodInvoker(delegate()
                    {
                        Lists.DanhMucVatTuHangHoa.Instance.LoadFromDB();
                    }));
                }
                else
                {
                    System.Threading.Thread t = new System.Threading.Thread(Lists.DanhMucVatTuHangHoa.Instance.LoadFromDB);
                    t.Start();
                }
            }
            catch (Exception)
            {
                // If scheduling the reload throws, the catalogue is loaded synchronously behind
                // the progress window; the finally block closes that window.
                BasicForms.FrmProgressBar.StartShowProgress();
                Lists.DanhMucVatTuHangHoa.Instance.LoadFromDB();
            }
            finally { BasicForms.FrmProgressBar.FinishShowProgress(); }
        }
        /// <summary>
        /// Reloads only when at least 3 minutes have passed since the last reload. For example,
        /// after a reload at 10:00, a click at 10:02 does nothing and a click at 10:03 reloads.
        /// </summary>
        private void btnReload_Click(object sender, EventArgs e)
        {
            try
            {
                if ((DateTime.Now - _TimeReloadLatest).TotalMinutes >= 3)
                {
                    ReloadDanhMuc();
                }
            }
            catch (Exception exc)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        /// <summary>
        /// While a new invoice is being created the periodic reload is skipped entirely; in every
        /// other state it still goes through the three-minute throttle.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            try
            {
                if (_EditState != GeneralLibs.EditState.CreatingNew)
                {
                    btnReload_Click(null, null);
                }
            }
            catch (Exception exc)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        /// <summary>
        /// Sets the interval to 60000 ms, so after this tick the check repeats once a minute. It is
        /// also called directly when the customer changes.
        /// </summary>
        private void timerKhuyenMai_Tick(object sender, EventArgs e)
        {
            try
            {
                timerKhuyenMai.Interval = 60000;
                DateTime now = GeneralLibs.CommonLib.GetSystemDateTime();

                // Takes the first program whose target rows contain the selected customer and
                // whose period includes now as the active program. Every non-matching row clears
                // the field, so a previous match does not survive a scan that checks rows and
                // finds none.
                foreach (KhuyenMai.ChuongTrinhKhuyenMai cTKM in KhuyenMai.DanhMucChuongTrinhKhuyenMai.Instance)
                {
                    bool isFound = false;
                    KhuyenMai.DanhMucDoiTuongKhuyenMai dMDoiTuongKhuyenMai = KhuyenMai.DanhMucDoiTuongKhuyenMai.GetByChuongTrinhKhuyenMaiID(cTKM.ID);
                    foreach (DataRow row in dMDoiTuongKhuyenMai.DataTable.Rows)
                    {
                        Guid doiTuongNghiepVuID = (Guid)row["DoiTuongNghiepVuID"];
                        // The period is start-inclusive and end-exclusive: a program ending at
                        // 12:00 is active at 11:59 but not at 12:00.
                        if (row != null && cmbDoiTuong.EditValue != null && doiTuongNghiepVuID == (Guid)cmbDoiTuong.EditValue && cTKM.NgayBatDau <= now && now < cTKM.NgayKetThuc)
                        {
                            _ActiveChuongTrinhKhuyenMai = cTKM;
                            isFound = true;
                            break;
                        }
                        else
                            _ActiveChuongTrinhKhuyenMai = null;
                    }
                    if (isFound)
                        break;
                }
                // The banner is shown only when a program is active and the form is editable;
                // otherwise it is hidden.
                if (_ActiveChuongTrinhKhuyenMai != null && (_EditState == GeneralLibs.EditState.CreatingNew || _EditState == GeneralLibs.EditState.Modifying))
                {
                    KhuyenMai.DoiTuongKhuyenMai dOTKM = null;

                    if (cmbDoiTuong.EditValue is Guid == false || (Guid)cmbDoiTuong.EditValue == Guid.Empty)
                    {
                        if (lblKhuyenMai.Visible == true)
                            lblKhuyenMai.Visible = false;
                    }
                    else
                    {
                        // Looks up the target record by program and customer to build the banner
                        // text; if none is found, the label is shown with empty text.
                        dOTKM = KhuyenMai.DanhMucDoiTuongKhuyenMai.Instance.GetByIDs(_ActiveChuongTrinhKhuyenMai.ID, (Guid)cmbDoiTuong.EditValue);
                        if (dOTKM != null)
                        {
                            lblKhuyenMai.Text = string.Format("{0} đang tham gia chương trình khuyến mại: {1}. Thời gian từ {2} đến {3}", dOTKM.DoiTuongNghiepVu.Ten, _ActiveChuongTrinhKhuyenMai.Ma, _ActiveChuongTrinhKhuyenMai.NgayBatDau, _ActiveChuongTrinhKhuyenMai.NgayKetThuc);
                        }
                        else
                        {
                            lblKhuyenMai.Text = "";
                        }
                        if (lblKhuyenMai.Visible == false)
                            lblKhuyenMai.Visible = true;
                    }
                }
                else if (lblKhuyenMai.Visible)
                    lblKhuyenMai.Visible = false;
            }
            catch (Exception exc)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        /// <summary>
        /// A customer change re-evaluates the promotion immediately instead of waiting up to a
        /// minute for the timer.
        /// </summary>
        private void cmbDoiTuong_EditValueChanged(object sender, EventArgs e)
        {
            timerKhuyenMai_Tick(null, null);
        }

        /// <summary>
        /// Writes a cost price into Value2 for each line whose DataRow is added or modified, from
        /// the item, warehouse, invoice date and quantity in Value1. Unchanged lines keep their
        /// stored cost, and the progress text shows a count such as "Đã tính 3/10".
        /// </summary>
        private void btnTinhGiaXuatKho_Click(object sender, EventArgs e)
        {
            try
            {
                BasicForms.FrmProgressBar.StartShowProgress();
                BasicForms.FrmProgressBar.Status = "Đang tính giá vốn hàng xuất kho";

                Lists.ThoiDiemKhoaSo THOIDIEMKHOASO = Lists.DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoGanNhat(dateNgay.DateTime);
                try
                {
                    int i = 0;
                    foreach (Vouchers.KhoanMucChungTu kMChungTu in _ChungTu.DanhSachKhoanMuc)
                    {
                        if (kMChungTu.DataRow.RowState != DataRowState.Unchanged)
                            kMChungTu.Value2 = Lists.TonKho.GetGiaVon(kMChungTu.VatTuHangHoa1ID, (Guid)cmbKho.EditValue, dateNgay.DateTime, kMChungTu.Value1);
 
                        i++;
                        BasicForms.FrmProgressBar.Status = string.Format("Đã tính {0}/{1}", i, _ChungTu.DanhSachKhoanMuc.Count);
                    }
                }
                catch (System.Data.SqlClient.SqlException sqlExc)
                {
                    // SQL errors become a CustomException with a readable message, and other
                    // non-custom errors are rewrapped with only their message; the outer catch
                    // then shows and logs the error.
                    throw new GeneralLibs.CustomException(GeneralLibs.CustomException.GetSqlExceptionMessage(sqlExc));
                }
                catch (Exception exc)
                {
                    if (exc is GeneralLibs.CustomException)
                        throw exc;
                    else
                        throw new Exception(exc.Message);
                }
            }
            catch (Exception exc)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(exc);
            }
            finally
            {
                // The progress bar is closed on every path.
                BasicForms.FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Maps the configured numbering mode to the two flags passed to GetSoChungTuMacDinh; in
        /// FixTrongCode mode the caller's flag is used for both. An unknown mode or any non-SQL
        /// error returns an empty string, while SQL errors become a CustomException.
        /// </summary>
        public string GenerateSoChungTuFromConfigInCauHinhKhac(Guid loaiChungTuID, bool tangTheoTungSoMay_ChiDungKhiChonFixTrongCode)
        {
            try
            {
                if (GeneralLibs.Config.CachSinhSoChungTu == GeneralLibs.CachSinhSoChungTu.FixTrongCode)
                {
                    return GeneralLibs.CommonLib.GetSoChungTuMacDinh(loaiChungTuID, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode);
                }
                else if (GeneralLibs.Config.CachSinhSoChungTu == GeneralLibs.CachSinhSoChungTu.TangTheoTungSoMay)
                {
                    return GeneralLibs.CommonLib.GetSoChungTuMacDinh(loaiChungTuID, true, true);   //Theo năm số máy số chứng từ
                }
                else if (GeneralLibs.Config.CachSinhSoChungTu == GeneralLibs.CachSinhSoChungTu.TangTheoToanBoHeThong_KhongCoSoMay)
                {
                    return GeneralLibs.CommonLib.GetSoChungTuMacDinh(loaiChungTuID, false, false);   //Chỉ dùng số chứng từ
                }
                else if (GeneralLibs.Config.CachSinhSoChungTu == GeneralLibs.CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay)
                {
                    return GeneralLibs.CommonLib.GetSoChungTuMacDinh(loaiChungTuID, true, false);   //Số máy số chứng từ
                }
                return "";
            }
            catch (System.Data.SqlClient.SqlException sqlExc)
            {
                throw new GeneralLibs.CustomException(GeneralLibs.CustomException.GetSqlExceptionMessage(sqlExc));
            }
            catch (Exception)
            {
                return "";
            }
        }
        /// <summary>
        /// Same mode-to-flag mapping as the overload above, additionally passing the number prefix
        /// and digit count through to the generator.
        /// </summary>
        public string GenerateSoChungTuFromConfigInCauHinhKhac(Guid loaiChungTuID, string prefix, int noDigits, bool tangTheoTungSoMay_ChiDungKhiChonFixTrongCode)
        {
            try
            {
                if (GeneralLibs.Config.CachSinhSoChungTu == GeneralLibs.CachSinhSoChungTu.FixTrongCode)
                {
                    return GeneralLibs.CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode);
                }
                else if (GeneralLibs.Config.CachSinhSoChungTu == GeneralLibs.CachSinhSoChungTu.TangTheoTungSoMay)
                {
                    return GeneralLibs.CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, true, true);   //Theo năm số máy số chứng từ
                }
                else if (GeneralLibs.Config.CachSinhSoChungTu == GeneralLibs.CachSinhSoChungTu.TangTheoToanBoHeThong_KhongCoSoMay)
                {
                    return GeneralLibs.CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, false, false);   //Chỉ dùng số chứng từ
                }
                else if (GeneralLibs.Config.CachSinhSoChungTu == GeneralLibs.CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay)
                {
                    return GeneralLibs.CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, true, false);   //Số máy số chứng từ
                }
                return "";
            }
            catch (System.Data.SqlClient.SqlException sqlExc)
            {
                throw new GeneralLibs.CustomException(GeneralLibs.CustomException.GetSqlExceptionMessage(sqlExc));
            }
            catch (Exception)
            {
                return "";
            }
        }
        /// <summary>
        /// Returns true when a different document dated in the configured fiscal year already uses
        /// the same number without the machine prefix. Any machine prefix is stripped from the
        /// input first, so the comparison runs against the SoKhongKemSoMay column. A null number is
        /// sent as an empty string.
        /// </summary>
        public bool CheckExistedSoChungTuKhongKemSoMayInDB(string soChungTu, Guid chungTuID)
        {
            System.Data.SqlClient.SqlConnection cnn = new System.Data.SqlClient.SqlConnection(GeneralLibs.LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                if (GeneralLibs.CommonLib.StartWithSoMay(soChungTu))
                    soChungTu = GeneralLibs.CommonLib.CutSoMayWithOutSoChungTu(soChungTu);
                System.Data.SqlClient.SqlCommand cmd = cnn.CreateCommand();
                // Excluding the document's own ChungTuID means that saving the same document again
                // does not count as a duplicate.
                cmd.CommandText = "SELECT * FROM ChungTu WHERE DATEPART(yyyy, Ngay) = @NamTaiChinh AND SoKhongKemSoMay = @SoChungTu AND ChungTuID <> @ChungTuID";
                cmd.Parameters.AddWithValue("@NamTaiChinh", GeneralLibs.Config.NamTaiChinh);
                cmd.Parameters.AddWithValue("@SoChungTu", soChungTu ?? string.Empty);
                cmd.Parameters.AddWithValue("@ChungTuID", chungTuID);
                System.Data.SqlClient.SqlDataReader reader = cmd.ExecuteReader();
                if (reader.Read())
                    return true;
                else
                    return false;
            }
            finally
            {
                cnn.Close();
            }
        }
        /// <summary>
        /// Acts only for the root document. If showQuestion is set, the user is asked first; on
        /// Yes, or when no question is asked, txtSo is replaced with a new "BL" number built from
        /// date and time parts for the "HoaDonBanLe" voucher type, against ChungTu.So.
        /// </summary>
        private void FrmEditRelativeChungTu_ResolveConflictSoChungTu(string soChungTu, bool isChungTuGoc, bool showQuestion)
        {
            try
            {
                if (isChungTuGoc)
                {
                    string sochungtu1 = GeneralLibs.CommonLib.TaoTienToSoPhieuTheoChuan("BL");
                    if (showQuestion)
                    {
                        if (MessageBox.Show(string.Format("Đã có chứng từ số {0} cùng năm tài chính tồn tại trong CSDL.\nBạn có muốn tự động tăng số chứng từ lên không?", soChungTu), "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                        {
                            txtSo.Text = GeneralLibs.CommonLib.GetSoChungTuMacDinhByYearMonthDayHourMinuteSecond(Lists.DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, "BL", "ChungTu", "So");
                        }
                    }
                    else
                    {
                        txtSo.Text = GeneralLibs.CommonLib.GetSoChungTuMacDinhByYearMonthDayHourMinuteSecond(Lists.DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, "BL", "ChungTu", "So");
                    }
                }
            }
            catch (Exception exc)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        /// <summary>
        /// Needs a chosen warehouse. It hands the stock calculation to the base class with the form
        /// size and the label, then shows the label; any error here is silently ignored.
        /// </summary>
        private void cmbMaHang_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            if (cmbKho.EditValue is Guid == false || (Guid)cmbKho.EditValue == Guid.Empty)
                return;
            try
            {
                base.TinhToanVaHienThiTonThread((Guid)cmbKho.EditValue, vatTuHangHoaID, dateNgay.DateTime, this.Width, this.Height, lblThongTinTonKho, 0);
                lblThongTinTonKho.Visible = true;
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Hides the stock label when the item combo asks for it.
        /// </summary>
        private void cmbMaHang_RequireHideThongTinTonKho(object sender)
        {
            lblThongTinTonKho.Visible = false;
        }

        /// <summary>
        /// Same as the combo version, except that errors are shown and logged instead of ignored.
        /// </summary>
        private void customGridKhoanMuc_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            if (cmbKho.EditValue is Guid == false || (Guid)cmbKho.EditValue == Guid.Empty) return;
            try
            {
                base.TinhToanVaHienThiTonThread((Guid)cmbKho.EditValue, vatTuHangHoaID, dateNgay.DateTime, this.Width, this.Height, lblThongTinTonKho, 0);
                lblThongTinTonKho.Visible = true;
            }
            catch (Exception exc)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(exc);
            }
        }
        /// <summary>
        /// Hides the stock label when the line grid asks for it.
        /// </summary>
        private void customGridKhoanMuc_RequireHideThongTinTonKho(object sender)
        {
            lblThongTinTonKho.Visible = false;
        }
        //Code trước khi cải tiến tính toán trên background
        private void TinhToanVaHienThiTon(Guid khoID, Guid vatTuHangHoaID, DevExpress.XtraEditors.LabelControl label)
        {
            // Does nothing unless both IDs are set. In create mode the invoice date is first reset
            // to the current system time, so stock is measured up to now.
            if (khoID == Guid.Empty || vatTuHangHoaID == Guid.Empty)
                return;
            if (_EditState == GeneralLibs.EditState.CreatingNew)
                dateNgay.EditValue = GeneralLibs.CommonLib.GetSystemDateTime();
            System.Data.SqlClient.SqlConnection cnn = new System.Data.SqlClient.SqlConnection(GeneralLibs.LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                System.Data.SqlClient.SqlCommand cmd = cnn.CreateCommand();
                Lists.VatTuHangHoa vTHH = Lists.DanhMucVatTuHangHoa.Instance.GetByID(vatTuHangHoaID);
                // Computes stock from the latest closing point up to one second before the invoice
                // date and time. The quantity is cast to int, which truncates, so 12.7 shows as
                // 12.
                Lists.TonKho tK = Lists.TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(cmd, dateNgay.DateTime.AddSeconds(-1), khoID, vatTuHangHoaID);
                label.Text = " Tồn kho: " + ((int)tK.SoLuong).ToString();
                label.Visible = true;
            }
            catch (Exception) { } finally { cnn.Close(); }
        }
    }
}
