/*
 * Handles the retail invoice form's totals, its member-card reward display, the checks made before
 * saving, the button handlers and the close logic. Row changes and deletions in the item grid's
 * DataTable call FillTongCong, which writes the list-price, payable, quantity and discount totals
 * into text boxes. CheckFullInfo later reads those same boxes back. The methods share the form
 * state _GridDataSouce, _ChungTu, _EditState and _DetectedHangTonAm. Button handlers pass any
 * exception to FrmExceptionNotifier.ShowAndLog, so a failed action shows a notice instead of
 * ending the program.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BanHang;
using BasicForms;
using CustomControls;
using CustomSecurity;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using GeneralLibs;
using Lists;
using Vouchers;
using System.Linq;
using System.Collections.Generic;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_TheThanhVien : FrmBase
    {
        /// <summary>
        /// Prints the foreign-language invoice through _ChungTu. A SqlException is turned into a
        /// CustomException carrying GetSqlExceptionMessage's text. A CustomException is thrown
        /// again as it is, and any other error is raised again as a plain Exception that keeps only
        /// the message.
        /// </summary>
        protected void PrintForeignLanguage(bool isQuaReport)
        {
            try
            {
                _ChungTu.PrintHĐBL_ForeignLanguge(isQuaReport);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Works out the grid totals and the member-card figures. Any error is shown and logged
        /// instead of being thrown. It does nothing while _PreventFillTongCong is set, so a caller
        /// can set that flag during bulk row edits to hold off these recalculations.
        /// </summary>
        private void FillTongCong()
        {
            try
            {
                if (_PreventFillTongCong)
                    return;

                decimal TongTien, PhanTramThue;
                TongTien = 0;
                PhanTramThue = 0;
                decimal TongSoTienPhaiTraCuaDanhSachHang = 0;
                decimal TongGiaBia = 0;
                decimal Gia5 = 0;
                decimal Gia7 = 0;
                decimal TongThanhTienSauChietKhau = 0;
                if (_GridDataSouce != null && _GridDataSouce.Rows.Count > 0)
                {
                    try
                    {
                        TongSoTienPhaiTraCuaDanhSachHang = _GridDataSouce.AsEnumerable().Sum(r => r.Field<decimal>("Value1") * r.Field<decimal>("Value6"));
                    }
                    catch (Exception ex)
                    {
                        TongSoTienPhaiTraCuaDanhSachHang = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value7)", "Value7 IS NOT NULL"));
                    }
                    try
                    {
                        TongGiaBia = _GridDataSouce.AsEnumerable().Sum(r => r.Field<decimal>("Value1") * r.Field<decimal>("Value12"));
                    }
                    catch (Exception ex)
                    {
                        TongGiaBia = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value13)", "Value13 IS NOT NULL"));
                    }
                    Gia5 = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value5)", "Value5 IS NOT NULL"));
                    TongThanhTienSauChietKhau = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value5)", "Value5 IS NOT NULL"));
                }
                // When the tax combo is disabled, TongTien is the Value5 sum. Otherwise it is the
                // payable sum times MucThueSuat, and it stays 0 for a rate of 0 or for no selected
                // rate.
                if (cmbThueSuat.Enabled == false) TongTien = TongThanhTienSauChietKhau;
                else if (cmbThueSuat.EditValue is Guid && (Guid)cmbThueSuat.EditValue != Guid.Empty)
                {
                    PhanTramThue = DanhMucThueSuat.Instance.GetByID((Guid)cmbThueSuat.EditValue).MucThueSuat;
                    if (PhanTramThue > 0) TongTien = TongSoTienPhaiTraCuaDanhSachHang * PhanTramThue;
                }

                txtTongGiaBia.EditValue = TongGiaBia;
                txtTongSoTien.EditValue = TongSoTienPhaiTraCuaDanhSachHang;
                // The quantity comes from the first dependent voucher's line table, not from
                // _GridDataSouce, and counts only rows that have an item ID.
                txtTongSoLuong.EditValue = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Compute("SUM (Value1)", "VatTuHangHoa1ID IS NOT NULL");
                // The discount is only rewritten when the whole-number rounding differs, so small
                // fractional differences do not overwrite the box. For example, with a list total
                // of 500000 and a payable total of 450000, a box holding 50000.3 is left alone,
                // while a box holding 40000 becomes 50000.
                if (Math.Round((decimal)txtTongChietKhau.EditValue, 0) != Math.Round(TongGiaBia - TongSoTienPhaiTraCuaDanhSachHang, 0))
                    txtTongChietKhau.EditValue = TongGiaBia - TongSoTienPhaiTraCuaDanhSachHang;
                  #region THE THANH VIEN

                try
                    {
                        // Member figures are refreshed only when a card or password has been
                        // entered. Any error in this block is ignored, so the totals above stay in
                        // place.
                        if (cmbTheThanhVien.Text != "" || txtTheThanhVienPassword.Text != "")
                        {
                            int _TongTienTuLuc1TrieuDen2Trieu, _DiemHienTai;
                            _TongTienTuLuc1TrieuDen2Trieu = _DoanhSo;
                            // Points use integer division, so they truncate. For example, with
                            // _DoanhSo 2500000 and _TiLeTien1Diem 1000, this gives 2500 points. If
                            // _TiLeTien1Diem is 0, the division throws and the block is skipped
                            // silently.
                            _DiemHienTai = _TongTienTuLuc1TrieuDen2Trieu / _TiLeTien1Diem;
                            if (_EditState == EditState.CreatingNew)
                            {
                                // For a new invoice, the current payable total is added to the
                                // prior sales before points are counted. Convert.ToInt32 rounds
                                // the decimal to the nearest whole number, choosing the even one
                                // on ties.
                                _TongTienTuLuc1TrieuDen2Trieu = _DoanhSo + Convert.ToInt32(TongSoTienPhaiTraCuaDanhSachHang);
                                _DiemHienTai = _TongTienTuLuc1TrieuDen2Trieu / _TiLeTien1Diem;
                            }
                            lblTienDaMua.Text = "Tiền mua: " + _TongTienTuLuc1TrieuDen2Trieu.ToString("### ### ### ###") + " vnđ";
                            lblDiemDaCo.Text = "Số điểm: " + _DiemHienTai.ToString("### ### ### ###");
                            if (_TongTienTuLuc1TrieuDen2Trieu >= 1000000)
                            {
                                // The reward is 5% of the spend rounded down to whole millions.
                                // For example, 2750000 minus its remainder 750000 gives 2000000,
                                // and 5% of that is 100000.
                                _SoTienDuocTru = Convert.ToInt32(((_TongTienTuLuc1TrieuDen2Trieu - (_TongTienTuLuc1TrieuDen2Trieu%1000000))*0.05));
                                chkTruDiemTichLuy.Text = "Trừ tiền thưởng: " + _SoTienDuocTru.ToString("### ### ### ###") + "vnđ";
                                chkTruDiemTichLuy.Visible = true;
                            }
                            else
                            {
                                chkTruDiemTichLuy.Text = "";
                                chkTruDiemTichLuy.Visible = false;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                    }

                #endregion
            }
            catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
        }
        /// <summary>
        /// Checks the form fields in a fixed order. The first failing rule focuses its control and
        /// throws a LackOfInputInfo CustomException, so the method returns true only when every
        /// rule passes.
        /// </summary>
        protected bool CheckFullInfo()
        {
            decimal Value4, TongGiaBia;
            Value4 = 0;
            TongGiaBia = 0;
            if (txtTongChietKhau.EditValue != null && txtTongChietKhau.EditValue.ToString().Trim() != "")
                Value4 = Convert.ToDecimal(txtTongChietKhau.EditValue.ToString().Trim());
            if (txtTongGiaBia.EditValue != null && txtTongGiaBia.EditValue.ToString().Trim() != "")
                TongGiaBia = Convert.ToDecimal(txtTongGiaBia.EditValue.ToString().Trim());
            // Blank boxes count as 0, so an empty discount never fails this comparison.
            if (Value4 > TongGiaBia)
            {
                txtTongChietKhau.Focus();
                throw new CustomException("Tiền Chiết khấu không được nhiều hơn Tổng tiền giá bán lẻ", ExceptionType.LackOfInputInfo);
            }

            if (txtSo.Text == "")
            {
                txtSo.Focus();
                throw new CustomException("Hãy nhập số", ExceptionType.LackOfInputInfo);
            }
            if (dateNgay.Text == "")
            {
                dateNgay.Focus();
                throw new CustomException("Hãy nhập ngày", ExceptionType.LackOfInputInfo);
            }
            if ((cmbDoiTuong.EditValue is Guid) == false || (Guid)cmbDoiTuong.EditValue == Guid.Empty)
            {
                cmbDoiTuong.Focus();
                throw new CustomException("Hãy chọn khách hàng", ExceptionType.LackOfInputInfo);
            }
            if ((cmbKho.EditValue is Guid) == false || (Guid)cmbKho.EditValue == Guid.Empty)
            {
                cmbKho.Focus();
                throw new CustomException("Hãy chọn kho xuất hàng", ExceptionType.LackOfInputInfo);
            }
            if (cmbThueSuat.Enabled == true)
            {
                if (cmbThueSuat.EditValue == null || (Guid)cmbThueSuat.EditValue == Guid.Empty)
                {
                    cmbThueSuat.Focus();
                    throw new CustomException("Hãy chọn thuế suất", ExceptionType.LackOfInputInfo);
                }
            }
            else
                cmbThueSuat.EditValue = ((DoiTuong)Lists.DanhMucThueSuat.Instance.GetByProperty("Ma", "V00")).ID;
                
            // Rejects an invoice with no lines, and also one whose lines add up to a quantity of
            // 0.
            if (_ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.Count == 0 || (decimal)txtTongSoLuong.EditValue == 0)
            {
                cmbMaHang.Focus();
                throw new CustomException("Hãy chọn mặt hàng cho hóa đơn", ExceptionType.LackOfInputInfo);
            }

            return true;
        }

        /// <summary>
        /// Always requires a warehouse. A stock check runs only when the config forbids negative
        /// stock. The method either returns true or throws.
        /// </summary>
        protected bool CheckXuatHangAm()
        {
            if ((cmbKho.EditValue is Guid) == false || (Guid)cmbKho.EditValue == Guid.Empty)
            {
                throw new CustomException("Phải chọn kho trước khi bán hàng.");
            }

            if (Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
            {
                // The using block and the finally both release the connection, whether the loop
                // ends normally or throws.
                using (System.Data.SqlClient.SqlConnection cnn = new System.Data.SqlClient.SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        cnn.Open();
                        System.Data.SqlClient.SqlCommand command = cnn.CreateCommand();
                        Vouchers.ChungTu TheChungTu = _ChungTu.DanhSachChungTuPhuThuoc[0];
                        ThoiDiemKhoaSo ThoiDiemBatDauTinh = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(dateNgay.DateTime);
                        foreach (KhoanMucChungTu kmct in TheChungTu.DanhSachKhoanMuc)
                        {
                            // Each line's stock for the chosen warehouse is computed as of one
                            // second before the invoice date and time. Each line is compared on
                            // its own, and the first short item stops the check with its name in
                            // the message.
                            TonKho ton = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(command, dateNgay.DateTime.AddSeconds(-1), (Guid)cmbKho.EditValue, kmct.VatTuHangHoa1ID);
                            if (ton.SoLuong < kmct.Value1)
                                throw new CustomException(String.Format("Không đủ hàng {0} để xuất", DanhMucVatTuHangHoa.Instance.GetByID(kmct.VatTuHangHoa1ID).Ten), ExceptionType.GeneralUserError);
                        }
                    }
                    catch (System.Data.SqlClient.SqlException ex)
                    {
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
                    return true;
                }
            }

            return true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try { Save(); }
            catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        private void btnSaveAndPrint_Click(object sender, EventArgs e)
        {
            try { SaveAndPrint(); }
            catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // The store name is checked case-insensitively by upper-casing it. A store whose
                // name contains this marker gets the A4 report, and every other store gets the
                // standard report.
                if (Lists.DanhMucStore.CurrentStore().Ten.ToUpper().Contains("VELRIDEX"))
                    PrintQuaCrystalReportA4();
                else PrintQuaCrystalReport();
            }
            catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        private void btnSavePrintForeign_Click(object sender, EventArgs e)
        {
            try { SaveAndPrintForeignLanguage(); }
            catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        private void btnCreateNew_Click(object sender, EventArgs e)
        {
            try { Reset(); }
            catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            try { Edit(); }
            catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        /// <summary>
        /// Decides whether the form may close. It can ask for a password, offer to post the
        /// voucher, and log an unsaved invoice. Any exception cancels the close and is shown.
        /// </summary>
        private void FrmEditHoaDonBanLe_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                string ChungTu_Ma = "";
                // If the voucher type cannot be resolved, the close goes ahead with no checks, no
                // log entry and no timer stop.
                try { ChungTu_Ma = Lists.DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ma; }
                catch (Exception ex) { return; }

                int rowCount = 0;
                if (customGridKhoanMuc.DataSource is DataTable)
                    rowCount = (customGridKhoanMuc.DataSource as DataTable).Rows.Count;
                
                bool chheck_Pass = true;
                // These close guards apply only to an invoice that is new or being edited and that
                // has at least one grid row.
                if ((_EditState == EditState.Modifying || _EditState == EditState.CreatingNew) && rowCount > 0)
                {
                    // For a store whose name contains this marker, an unsaved invoice with items
                    // can never be closed from here.
                    if (Lists.DanhMucStore.CurrentStoreNameUpper().Contains("MIREVEXSG"))
                    {
						System.Windows.Forms.MessageBox.Show("Cần Lưu hóa đơn hiện tại mới có thể Đóng.");
						chheck_Pass = false; 
					}
					else
					{
						if (Config.MoXoaHangCanQuetThe == DuocPhepMoXoaHangCanQuetThe.KhongDuocPhep)
						{
							// When the config requires card verification, users with the Admin
							// role or the named account pass straight through. Everyone else must
							// get an OK from the password dialog, and a cancel blocks the close.
							if (CustomSecurity.User.CurUser.RoleList.Contains("Admin") == true ||
								CustomSecurity.User.CurUser.UserName == "SupAdmin" )
							{
								chheck_Pass = true;
							}
							else
							{
								CustomControls.FrmVerifiedPassword frmVerifiedPassword = new CustomControls.FrmVerifiedPassword();

								if (frmVerifiedPassword.ShowDialog() == DialogResult.OK)
									chheck_Pass = true;
								else chheck_Pass = false;
							}
						}
						else
						{
							chheck_Pass = true;
						}
					}
				}

                if (chheck_Pass == false)
                {
                    // A refused close ends the handler here, before the posting prompt.
                    e.Cancel = true;
                    return;
                }

                if (_ChungTu.ChungTuID != Guid.Empty)
                {
                    // The posting prompt is skipped for saved or brand-new invoices, for the two
                    // excluded voucher codes, and for an empty grid.
                    if (_EditState != EditState.Saved && _EditState != EditState.CreatingNew &&
                        ChungTu_Ma != "PhieuDatHang" && ChungTu_Ma != "PhieuKiemKe" &&
                        rowCount > 0)
                    {
                        // Answering yes saves in place; a failed save cancels the close.
                        if (MessageBox.Show("Chứng từ này chưa ghi sổ. Bạn có muốn ghi sổ không?", "Cảnh báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            if (!Save()) { e.Cancel = true; return; }
                        }
                    }
                }

                #region Kiem tra chung tu chua Save

                DataTable dt_item = customGridKhoanMuc.DataSource as DataTable;

                // When the config enables this check, closing an unposted invoice that has rows
                // writes a usage log entry. The entry lists its number, its total text and the
                // item names.
                if (Config.KiemTraHoaDonBanLeKhongLuu == KiemTraHoaDonBanLeKhongLuu.DuocPhep && _ChungTu.GhiSo == false && rowCount > 0 && chheck_Pass == true)
                {
                    string str_NameItem = "";
                    VatTuHangHoa _vatTuHangHoa;
                    foreach (DataRow item in dt_item.Rows)
                    {
                        // Rows without a Guid item ID add nothing to the name list. Each name that
                        // is found is followed by " | ".
                        _vatTuHangHoa = item["VatTuHangHoa1ID"] is Guid ? DanhMucVatTuHangHoa.Instance.GetByID((Guid)item["VatTuHangHoa1ID"]) : null;
                        if (_vatTuHangHoa != null)
                        {
                            str_NameItem = str_NameItem + _vatTuHangHoa.Ten +
                                           " | ";
                        }

                    }
                    NhatKySuDung.Insert2DB("Xóa ", $"HĐBL: {txtSo.Text.Trim()}, Thành tiền = {txtTongSoTien.Text.Trim()} VNĐ (Gồm: {str_NameItem}) mà không lưu");
                }
                #endregion

                // The timer is stopped only when the handler reaches this point, that is, when the
                // close is not refused.
                timer.Stop();

            }
            catch (Exception ex) { e.Cancel = true; FrmExceptionNotifier.ShowAndLog(ex); }
        }

        /// <summary>
        /// Deleting a grid row recomputes the totals, with any error shown and logged.
        /// </summary>
        private void DataTable_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
            try
            {
                FillTongCong();
            }
            catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }

        }

        /// <summary>
        /// Keeps each changed row complete, removes a row flagged as short on stock, and then
        /// recomputes the totals.
        /// </summary>
        private void DataTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            try
            {
                DataRow row = e.Row;
                try
                {
                    // A row with an item but no Value12 gets the item's GiaBia. Writing the cell
                    // raises RowChanged again, but by then Value12 is a decimal, so the second
                    // pass does not repeat the write. Lookup errors are ignored.
                    if (row["VatTuHangHoa1ID"] is Guid && row["Value12"] is decimal == false)
                    {
                        row["Value12"] = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).GiaBia;
                    }
                }
                catch (Exception ex)
                {

                }

                // Without a chosen warehouse, a row flagged in _DetectedHangTonAm is removed and
                // the flag is cleared.
                if ((cmbKho.EditValue is Guid) == false || (Guid)cmbKho.EditValue == Guid.Empty)
                {
                    if (_DetectedHangTonAm != null)
                    {
                        if (customGridKhoanMuc.DataSource is DataTable)
                            (customGridKhoanMuc.DataSource as DataTable).Rows.Remove(_DetectedHangTonAm);
                        _DetectedHangTonAm = null;
                    }
                }

                // Outside the store whose name contains this marker, a flagged row is also removed
                // when negative stock is not allowed. Removal errors are ignored here.
                if (!Lists.DanhMucStore.CurrentStoreNameUpper().Contains("MIREVEXSG"))
                {
                    if (Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
                    {
                        if (_DetectedHangTonAm != null)
                        {
                            try
                            {
                                if (customGridKhoanMuc.DataSource is DataTable)
                                    (customGridKhoanMuc.DataSource as DataTable).Rows.Remove(_DetectedHangTonAm);
                                _DetectedHangTonAm = null;
                            }
                            catch (Exception ex)
                            {
                            }
                        }
                    }
                }

                // Totals are recomputed last, so they reflect any Value12 fill or row removal made
                // above.
                FillTongCong();
            }
            catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
        }
    }
}
