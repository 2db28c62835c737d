/*
 * Handles the events of the retail invoice's line grid and of the form's buttons and closing. Cell
 * edits in _GridDataSouce go through DataTable_ColumnChanged. It derives the dependent cells of
 * that line (line amounts, sale price, price before tax, discount percent, cost) and checks stock
 * for the chosen store. Row changes and deletions then call FillTongCong, which rebuilds the
 * header totals. _DetectedHangTonAm is state shared between the two handlers: ColumnChanged marks
 * a line that failed the store or stock check, and RowChanged removes that line after the edit
 * completes. CheckFullInfo and CheckXuatHangAm validate the form by throwing CustomException or
 * returning false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using Lists;
using Vouchers;
using GeneralLibs;
using DevExpress.XtraBars;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_BkavInvoice : BasicForms.FrmBase
    {     
        /// <summary>
        /// Rebuilds the header totals from the grid lines. Each total is summed per row as Value1
        /// times a price column. DataRow.Field&lt;decimal&gt; throws on a DBNull cell, so that case
        /// falls back to DataTable.Compute over the stored line-amount column.
        /// </summary>
        private void FillTongCong()
        {
            try
            {
                // Lets callers that make many row changes in a row skip the repeated recalculation
                // while _PreventFillTongCong is set.
                if (_PreventFillTongCong) return;
                decimal tongtien = 0;
                decimal tonggiavon = 0;
                decimal tonggiabia = 0;
                decimal tongchietkhau = 0;
                decimal tongtienthue = 0;
                // With no grid table or no rows, every total stays 0 and the text boxes are still
                // reset below.
                if (_GridDataSouce != null  && _GridDataSouce.Rows.Count > 0)
                {
                    try
                    {
                        // Sum of Value1 times Value6, e.g. lines of 2 × 50000 and 1 × 30000 give
                        // 130000. If any cell is DBNull, it falls back to the already stored
                        // Value7 amounts.
                        tongchietkhau = _GridDataSouce.AsEnumerable().Sum(r => r.Field<decimal>("Value1") * r.Field<decimal>("Value6"));
                    }
                    catch (Exception exxx)
                    {
                        tongchietkhau = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value7)", "Value7 IS NOT NULL"));
                    }

                    try
                    {
                        // Sum of Value1 times Value12. The fallback sums Value13, and an empty
                        // result (DBNull) is turned into 0.
                        tonggiabia = _GridDataSouce.AsEnumerable().Sum(r => r.Field<decimal>("Value1") * r.Field<decimal>("Value12"));
                    }
                    catch (Exception exxx)
                    {
                        object tongValue13 = _GridDataSouce.Compute("SUM(Value13)", "Value13 IS NOT NULL");
                        tonggiabia = tongValue13 is DBNull ? 0m : Convert.ToDecimal(tongValue13);
                    }

                    try
                    {
                        // Sum of Value1 times Value4, with the stored Value5 amounts as the
                        // fallback.
                        tonggiavon = _GridDataSouce.AsEnumerable().Sum(r => r.Field<decimal>("Value1") * r.Field<decimal>("Value4"));
                    }
                    catch (Exception exxx)
                    {
                        tonggiavon = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value5)", "Value5 IS NOT NULL"));
                    }
                    try
                    {
                        // Per line, Value1 times the gap between Value6 and Value4. For example, 2
                        // × (110000 − 100000) gives 20000.
                        tongtienthue = _GridDataSouce.AsEnumerable().Sum(r => r.Field<decimal>("Value1") * (r.Field<decimal>("Value6") - r.Field<decimal>("Value4")));
                    }
                    catch (Exception exxx)
                    {
                        tongtienthue = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value7) - SUM(Value5)", "Value5 IS NOT NULL"));
                    }
                }
       
                txtTongGiaBia.EditValue = tonggiabia;                
                txtTongSoTien.EditValue = tongchietkhau;               
                // The quantity total is read from the first dependent voucher's item table rather
                // than from _GridDataSouce, and only counts rows that have an item id.
                txtTongSoLuong.EditValue = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Compute("SUM (Value1)", "VatTuHangHoa1ID IS NOT NULL");
                txtTienThue.EditValue = tongtienthue;
                txtTienChuaThue.EditValue = tonggiavon;

                // Overwrites the header discount only when it differs from (Value12 total − Value6
                // total) by more than 50 after rounding to whole units. For example, with totals
                // 100000 and 95000 the target is 5000: a typed 5030 is kept, while 5100 is
                // replaced by 5000.
                if (Math.Abs(Math.Round((decimal)txtTongChietKhau.EditValue, 0) - Math.Round(tonggiabia - tongchietkhau, 0)) > 50)
                    txtTongChietKhau.EditValue = (tonggiabia - tongchietkhau);
             }
             catch (Exception ex) { BasicForms.FrmExceptionNotifier.ShowAndLog(ex); }
        }

        /// <summary>
        /// Validates the header before saving. The discount, number, date, customer, store and item
        /// checks throw CustomException after focusing the offending control. The invoice symbol,
        /// payment method and tax-mix checks show a message box and return false instead.
        /// </summary>
        protected bool CheckFullInfo()
        {
            decimal tongckkhachhang = 0;
            decimal tonggiabia = 0;
            // Empty or missing text counts as 0, so a blank discount always passes the comparison
            // with the Value12 total.
            if (txtTongChietKhau.EditValue != null && txtTongChietKhau.EditValue.ToString().Trim() != "")
                tongckkhachhang = Convert.ToDecimal(txtTongChietKhau.EditValue.ToString().Trim());
            if (txtTongGiaBia.EditValue != null && txtTongGiaBia.EditValue.ToString().Trim() != "")
                tonggiabia = Convert.ToDecimal(txtTongGiaBia.EditValue.ToString().Trim());
            if (tongckkhachhang > tonggiabia)
            {
                txtTongChietKhau.Focus();
                throw new CustomException("Tiền Chiết khấu không được nhiều hơn Tổng tiền giá bán lẻ", ExceptionType.GeneralUserError);
            } 

            if (txtSo.Text == "")
            {
                txtSo.Focus();
                throw new CustomException("Hãy nhập số", ExceptionType.GeneralUserError);
            }

            if (dateNgay.Text == "")
            {
                dateNgay.Focus();
                throw new CustomException("Hãy nhập ngày", ExceptionType.GeneralUserError);
            }

            // The customer and store pickers must hold a non-empty Guid. Any other value type,
            // including null, fails the check.
            if (!(cmbDoiTuong.EditValue is Guid) || (Guid)cmbDoiTuong.EditValue == Guid.Empty)
            {
                cmbDoiTuong.Focus();
                throw new CustomException("Hãy chọn khách hàng", ExceptionType.GeneralUserError);
            }
            if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
            {
                cmbKho.Focus();
                throw new CustomException("Hãy chọn kho xuất hàng", ExceptionType.GeneralUserError);
            }

            // Rejects a voucher whose item list is empty or whose quantity total shown in
            // txtTongSoLuong is 0.
            if (_ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.Count == 0 || (decimal)txtTongSoLuong.EditValue == 0)
            {
                cmbMaHang.Focus();
                throw new CustomException("Hãy chọn mặt hàng cho hóa đơn", ExceptionType.GeneralUserError);
            }

            if (CommonLib.ConvertToString(txtKyHieuHoaDonInvoice.EditValue) == "")
            {
                MessageBox.Show("Cần chọn Ký hiệu hóa đơn.");
                txtKyHieuHoaDonInvoice.Focus();
                return false;
            }
            if (CommonLib.ConvertToString(cmbPTTT.EditValue) == "")
            {
                MessageBox.Show("Cần chọn Phương thức thanh toán.");
                cmbPTTT.Focus();
                return false;
            }
            // Unless several tax rates per invoice are allowed, the distinct Value10 values across
            // the grid view must fit in one row. For example, lines at 10 and 8 give two rows and
            // the save is refused.
            if (Config.NhieuLoaiThueTren1HoaDon != DuocPhepNhieuLoaiThueTren1HoaDon.DuocPhep)
            {
                DataTable dt = _GridDataSouce.DefaultView.ToTable(true, new string[] { "Value10" });
                if (dt != null && dt.Rows.Count > 1)
                {
                    MessageBox.Show("Không được chọn nhiều loại thuế trong cùng một hóa đơn.");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Checks that every line's Value1 fits within the stock of the selected store. The store
        /// must be chosen even when negative stock is allowed, and the database is only queried
        /// when the setting forbids negative stock.
        /// </summary>
        protected bool CheckXuatHangAm()
        {
            if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
            {
                throw new CustomException("Phải chọn kho trước khi bán hàng.");
            }

            if (Config.DuocPhepXuatHangAm != DuocPhepXuatHangAmHayKhong.KhongDuocPhep) return true;
            // The connection is opened here and closed in the finally block, so it is released
            // whether the loop passes, throws a stock error or hits SqlException.
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                System.Data.SqlClient.SqlCommand cmd = conn.CreateCommand();
                ChungTu ct = _ChungTu.DanhSachChungTuPhuThuoc[0];
                ThoiDiemKhoaSo tdks = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat((DateTime)dateNgay.DateTime);
                TonKho tk;
                foreach (KhoanMucChungTu kmct in ct.DanhSachKhoanMuc)
                {
                    
                    // Stock is computed from the nearest closing point up to one second before the
                    // invoice date. The first line whose Value1 exceeds its stock stops the loop
                    // with an error naming the item.
                    tk = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(cmd, dateNgay.DateTime.AddSeconds(-1), (Guid)cmbKho.EditValue, kmct.VatTuHangHoa1ID);
                    if (tk.SoLuong < kmct.Value1)
                        throw new CustomException(string.Format("Không đủ hàng {0} để xuất", DanhMucVatTuHangHoa.Instance.GetByID(kmct.VatTuHangHoa1ID).Ten), ExceptionType.GeneralUserError);
                }
            }
            catch (SqlException sqlex)
            {
                // SqlException is turned into a CustomException carrying the message from
                // GetSqlExceptionMessage. CustomException is rethrown as is, and any other
                // exception is wrapped in a plain Exception with the same message.
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                conn.Close();
            }
            return true;
        }

        /// <summary>
        /// Each button handler below wraps its action so that an exception from validation or
        /// saving is shown and logged by FrmExceptionNotifier instead of escaping the event.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                Save();
            }
            catch (Exception ex) { BasicForms.FrmExceptionNotifier.ShowAndLog(ex); }
        }

        private void btnSaveAndPrint_Click(object sender, EventArgs e)
        {
            try
            {
                SaveAndPrint();
            }
            catch (Exception ex) { BasicForms.FrmExceptionNotifier.ShowAndLog(ex); }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Stores matching either of these two names print the A4 Crystal Report layout.
                // Every other store uses the default layout.
                if (DanhMucStore.CheckStoreName("TTSHN") || DanhMucStore.CheckStoreName("CUAHANGMAU"))
                    PrintQuaCrystalReportA4();
                else
                    PrintQuaCrystalReport();
            }
            catch (Exception ex) { BasicForms.FrmExceptionNotifier.ShowAndLog(ex); }
        }
      
        private void btnSavePrintForeign_Click(object sender, EventArgs e)
        {
            try
            {
                SaveAndPrintForeignLanguage();
            }
            catch (Exception ex){ BasicForms.FrmExceptionNotifier.ShowAndLog(ex); }
        }

        private void btnCreateNew_Click(object sender, EventArgs e)
        {
            try
            {
                Reset();
            }
            catch (Exception ex) { BasicForms.FrmExceptionNotifier.ShowAndLog(ex); }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                Edit();
            }
            catch (Exception ex) { BasicForms.FrmExceptionNotifier.ShowAndLog(ex); }
        }

        /// <summary>
        /// Decides whether the form may close. It may ask for a password, offer to save an unsaved
        /// voucher and log the discarded lines before stopping the timer. Setting e.Cancel keeps
        /// the form open.
        /// </summary>
        private void FrmEditHoaDonBanLe_Invoice_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                string sLoaiChungTu = "";
                // If the voucher type cannot be resolved, the handler returns without any further
                // checks and the close goes ahead.
                try
                {
                    sLoaiChungTu = DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ma;
                }
                catch (Exception exx)
                {
                    return;
                }
                int socount = 0;
                // socount is the number of grid lines. With no lines, the password, save and log
                // steps are all skipped.
                if (customGridKhoanMuc.DataSource is DataTable)
                    socount = (customGridKhoanMuc.DataSource as DataTable).Rows.Count;
                bool mofrm = true;
                // When a new or modified invoice still has lines and the setting forbids it,
                // closing needs the Admin role, the SupAdmin user name, or a confirmed password
                // dialog.
                if ((_EditState == EditState.Modifying || _EditState == EditState.CreatingNew) && socount > 0)
                {
                    if (Config.MoXoaHangCanQuetThe == DuocPhepMoXoaHangCanQuetThe.KhongDuocPhep)
                    {
                        if (CustomSecurity.User.CurUser.RoleList.Contains("Admin") || CustomSecurity.User.CurUser.UserName == "SupAdmin") mofrm = true;
                        else
                        {
                            CustomControls.FrmVerifiedPassword frmVerifiedPassword = new CustomControls.FrmVerifiedPassword();
                            if (frmVerifiedPassword.ShowDialog() == DialogResult.OK) mofrm = true;
                            else mofrm = false;
                        }
                    }
                    else
                    {
                        mofrm = true;
                    }
                }
                // A refused close ends the handler here, before the save prompt and the log entry.
                if (!mofrm) { e.Cancel = true; return; }
                // Offers to save only for a voucher that has an id, is not saved, is not being
                // modified, is not one of the two excluded voucher types, and has lines. A failed
                // Save keeps the form open.
                if (_ChungTu.ChungTuID != Guid.Empty && _EditState != EditState.Saved && _EditState != EditState.Modifying
                    && sLoaiChungTu != "PhieuDatHang" && sLoaiChungTu != "PhieuKiemKe" && socount > 0)
                {
                    if (MessageBox.Show("Chứng từ này chưa ghi sổ. Bạn có muốn ghi sổ không?", "Cảnh báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        if (!Save()) { e.Cancel = true; return; }
                    }
                }
                DataTable dt = customGridKhoanMuc.DataSource as DataTable;
                // When logging of unsaved invoices is enabled and the voucher is not posted,
                // writes a usage-log entry. The entry lists the item names, each followed by " |
                // ", e.g. "A | B | " for two items.
                if (GeneralLibs.Config.KiemTraHoaDonBanLeKhongLuu == GeneralLibs.KiemTraHoaDonBanLeKhongLuu.DuocPhep
                    && !_ChungTu.GhiSo && socount > 0)
                {
                    string dsmh = "";
                    foreach (System.Data.DataRow kmct in dt.Rows)
                    {
                        VatTuHangHoa vt = DanhMucVatTuHangHoa.Instance.GetByID((Guid)kmct["VatTuHangHoa1ID"]);
                        if (vt != null)
                        {
                            dsmh = dsmh + vt.Ten + " | ";
                        }
                    }
                    NhatKySuDung.Insert2DB("Xóa ", string.Format("HĐBL: {0}, Thành tiền = {1} VNĐ (Gồm: {2}) mà không lưu", txtSo.Text.Trim(), txtTongSoTien.Text.Trim(), dsmh));
                }
                
                timer.Stop();
            }
            catch (Exception ex) 
            { 
                // Any failure while closing cancels the close, so the form stays open with its
                // data after the error is shown.
                e.Cancel = true;
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex); 
            }
        }

        /// <summary>
        /// Copies the rows of _DtDanhSachKM into _GridDataSouce. Only the item id, Value1 and Text1
        /// are carried over, through CommonLib conversions.
        /// </summary>
        private void LoadDataFromDataTale()
        {
            
            int sott = 0;
            foreach (DataRow dr in _DtDanhSachKM.Rows)
            {
                try
                {
                    sott++;
                    
                    DataRow r = _GridDataSouce.NewRow();
                    Guid VatTuHangHoa1ID = CommonLib.ConvertToGuid(dr["VatTuHangHoa1ID"]);
                    r["VatTuHangHoa1ID"] = VatTuHangHoa1ID;

                    r["Value1"] = CommonLib.ConvertToDecimal(dr["Value1"]); // SL

                    r["Text1"] = CommonLib.ConvertToString(dr["Text1"]); // VAT
                    // Adding the row to _GridDataSouce can raise that table's row events, so
                    // totals and derived cells may update during the load.
                    _GridDataSouce.Rows.Add(r);
                }
                catch (SqlException sqlex)
                {
                    throw new CustomException(CustomException.GetSqlExceptionMessage(sqlex));
                }
                catch (Exception ex)
                {
                    if (ex is CustomException) throw ex;
                    throw new Exception(ex.Message);
                }
            }
        }

        /// <summary>
        /// A deleted line changes every total, so the totals are rebuilt.
        /// </summary>
        private void DataTable_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
            try
            {
                FillTongCong();
            }
            catch (Exception ex) { BasicForms.FrmExceptionNotifier.ShowAndLog(ex); }
        }

        /// <summary>
        /// Runs after a line has been committed. It fills a missing Value12 from the item catalog
        /// and drops the line flagged in _DetectedHangTonAm. It then rebuilds the totals.
        /// </summary>
        private void DataTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            try
            {
                DataRow r = e.Row;
                try
                {
                    // Value12 is only filled when it is not already a decimal, so a value the user
                    // typed is kept. Lookup errors are ignored.
                    if ((r["VatTuHangHoa1ID"] is Guid) && (!(r["Value12"] is decimal)))                        
                        r["Value12"] = (DanhMucVatTuHangHoa.Instance.GetByID((Guid)r["VatTuHangHoa1ID"])).GiaBia;
                }
                catch (Exception ex) { }
                // With no store selected, the line flagged by the store check in ColumnChanged is
                // removed here once the row event fires, and the flag is cleared.
                if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
                {
                    if (_DetectedHangTonAm != null)
                    {                        
                        if (customGridKhoanMuc.DataSource is DataTable)
                            (customGridKhoanMuc.DataSource as DataTable).Rows.Remove(_DetectedHangTonAm);
                        _DetectedHangTonAm = null;
                    }
                }
                // When negative stock is not allowed, the line flagged by the stock check is
                // removed as well. A failure to remove it is ignored.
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
                        catch (Exception ex) { }
                    }
                }
                FillTongCong();
            }
            catch (Exception ex) { BasicForms.FrmExceptionNotifier.ShowAndLog(ex); }
        }

        /// <summary>
        /// Keeps the cells of one line consistent after a single cell changes, switching on the
        /// column Caption. Each assignment here raises ColumnChanged for the assigned column, so
        /// one edit can cascade through several cases. The inequality checks before many
        /// assignments stop a case from rewriting a value that already matches.
        /// </summary>
        private void DataTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            try
            {
                DataRow r = e.Row;
                switch (e.Column.Caption)
                {
                    case "VatTuHangHoa1ID":
                        if (r != null && r["VatTuHangHoa1ID"] is Guid)
                        {
                            try
                            {
                                // Without a store, the line is flagged for removal and a Down key
                                // is sent so the grid leaves the row, which lets RowChanged drop
                                // it.
                                if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
                                {
                                    MessageBox.Show("Chưa chọn kho.");
                                    _DetectedHangTonAm = r;
                                    SendKeys.Send("{DOWN}");
                                    return;
                                }
                            }
                            catch (Exception ex) { }

                            try
                            {
                                // When negative stock is not allowed, stock is checked by
                                // TinhToanTon. The result is truncated to int, so 0.5 in stock
                                // counts as 0 and the line is refused.
                                if (Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
                                {
                                    TonKho tonkhoxuat = null, tonkhonhap = null;
                                    TinhToanTon((Guid)cmbKho.EditValue, (Guid)r["VatTuHangHoa1ID"], ref tonkhoxuat, ref tonkhonhap);
                                    if ((int)tonkhoxuat.SoLuong <= 0)
                                    {
                                        // Clearing _AllowShowMessageXuatHangAm suppresses the
                                        // duplicate shortage message that the Value1 case would
                                        // otherwise show.
                                        _AllowShowMessageXuatHangAm = false;
                                        MessageBox.Show(string.Format("Không đủ hàng {0} để xuất", DanhMucVatTuHangHoa.Instance.GetByID((Guid)r["VatTuHangHoa1ID"]).Ten));
                                        _DetectedHangTonAm = r;
                                        SendKeys.Send("{DOWN}");
                                        return;
                                    }
                                }
                            }
                            catch (Exception ex) { }
                            VatTuHangHoa vatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID((Guid)r["VatTuHangHoa1ID"]);
                            // A new line gets Value1 = 1, which runs the Value1 case. Otherwise
                            // the cost is recalculated for the existing Value1.
                            if (!(r["Value1"] is decimal)) r["Value1"] = 1;
                            else TinhGiaVonLaiTungDong(r);
                            r["Value6"] = vatTuHangHoa.GiaBia;
                            DoiTuongNghiepVu doiTuong = null;
                            if (cmbDoiTuong.EditValue is Guid && (Guid)cmbDoiTuong.EditValue != Guid.Empty)
                            {
                                doiTuong = DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)cmbDoiTuong.EditValue);
                            }

                            r["Value12"] = vatTuHangHoa.GiaBia;

                            // A non-empty PhanTramThue is written to Text1, and the Text1 case
                            // then sets Value10 from the rate table. Otherwise Value10 is set
                            // directly from PhanTramThue1.
                            if (vatTuHangHoa.PhanTramThue != "") r["Text1"] = vatTuHangHoa.PhanTramThue;
                            else r["Value10"] = CommonLib.ConvertToDecimal(vatTuHangHoa.PhanTramThue1);
                        }
                        break;
                    case "Value1":
                        if (r["Value1"] is decimal) //So Luong
                        {
                            // Stock for the chosen store is taken up to one second before the
                            // invoice date and compared with the new Value1.
                            TonKho tonkho = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(dateNgay.DateTime.AddSeconds(-1), (Guid)cmbKho.EditValue, (Guid)r["VatTuHangHoa1ID"]);
                            if (tonkho.SoLuong < (decimal)r["Value1"] && Config.DuocPhepXuatHangAm != DuocPhepXuatHangAmHayKhong.DuocPhep)
                            {
                                if (_AllowShowMessageXuatHangAm)
                                {
                                    MessageBox.Show(string.Format("Không đủ hàng {0} để xuất", (DanhMucVatTuHangHoa.Instance.GetByID((Guid)r["VatTuHangHoa1ID"])).Ten));
                                }
                                _AllowShowMessageXuatHangAm = true;
                                _AllowSave = false;
                                // When a line is short, Value1 is restored from Value13 / Value12
                                // if that differs, e.g. 200000 / 50000 gives 4. Otherwise Value1
                                // is cleared to DBNull. _AllowSave stays false until a later
                                // Value1 fits.
                                if(r["Value12"] is decimal && r["Value13"] is decimal && (decimal)r["Value1"] != (decimal)r["Value13"] / (decimal)r["Value12"])
                                { 
                                    r["Value1"] = (decimal)r["Value13"] / (decimal)r["Value12"];
                                }
                                else
                                {
                                    r["Value1"] = DBNull.Value;
                                }
                            }
                            else
                            {
                                _AllowSave = true;
                                
                                // After an accepted Value1, the cost is recalculated and the three
                                // line amounts are rebuilt as Value1 times Value4, Value6 and
                                // Value12, each only where that price is a decimal.
                                TinhGiaVonLaiTungDong(r);
                                if (r["Value4"] is decimal) r["Value5"] = (decimal)r["Value1"] * (decimal)r["Value4"];
                                if (r["Value6"] is decimal) r["Value7"] = (decimal)r["Value1"] * (decimal)r["Value6"];
                                if (r["Value12"] is decimal) r["Value13"] = (decimal)r["Value1"] * (decimal)r["Value12"];
                            }
                        }
                        break;
                    case "Value2": //en don gia
                        if (r["Value1"] is decimal) //So Luong
                        {
                            // Value3 follows Value1 × Value2 when Value3 already holds a decimal,
                            // e.g. 3 × 20000 gives 60000.
                            if (r["Value3"] is decimal && (decimal)r["Value3"] != (decimal)r["Value1"] * (decimal)r["Value2"])
                                r["Value3"] = (decimal)r["Value1"] * (decimal)r["Value2"];
                        }
                        break;
                    case "Value3": // Tien
                        if (r["Value1"] is decimal) //So Luong
                        {
                            // The reverse of the Value2 case: Value2 becomes Value3 / Value1, e.g.
                            // 60000 / 3 gives 20000.
                            if (r["Value2"] is decimal && (decimal)r["Value2"] != (decimal)r["Value3"] / (decimal)r["Value1"])
                                r["Value2"] = (decimal)r["Value3"] / (decimal)r["Value1"];
                        }
                        break;
                    case "Value4":
                        // Value10 holds a percent, so 10 becomes 0.1.
                        decimal vat = CommonLib.ConvertToDecimal(r["Value10"]) / 100;
                        decimal val4 = CommonLib.ConvertToDecimal(r["Value4"]);
                        decimal val6 = CommonLib.ConvertToDecimal(r["Value6"]);
                        if (vat > 0)
                        {
                            // With a rate above zero, Value6 becomes Value4 × (1 + rate), e.g.
                            // 100000 at 10 gives 110000. With a zero rate, Value6 is left alone.
                            if (val6 == 0 || val6 != val4 * (1 + vat)) r["Value6"] = val4 * (1 + vat);
                        }
                        if (r["Value1"] is decimal && r["Value4"] is decimal)
                            r["Value5"] = (decimal)r["Value1"] * (decimal)r["Value4"];
                        break;
                    case "Value6":
                        vat = CommonLib.ConvertToDecimal(r["Value10"]) / 100;
                        val4 = CommonLib.ConvertToDecimal(r["Value4"]);
                        val6 = CommonLib.ConvertToDecimal(r["Value6"]);
                        if (vat > 0)
                        {
                            // The reverse of Value4: Value4 becomes Value6 / (1 + rate), e.g.
                            // 110000 / 1.1 gives 100000. With a zero rate, Value4 simply copies
                            // Value6.
                            if (val4 == 0 || val4 != val6 / (1 + vat)) r["Value4"] = val6 / (1 + vat);
                        }
                        else
                            r["Value4"] = (decimal)val6;
                        try
                        {
                            // Except for stores whose name contains NINHBINH, Value8 becomes the
                            // percent below Value12. For example, Value12 200000 and Value6 150000
                            // give 25. Errors are ignored.
                            if (!Lists.DanhMucStore.CurrentStoreNameUpper().Contains("NINHBINH"))
                            {
                                if ((r["Value12"] is decimal && r["Value6"] is decimal && (decimal)r["Value8"] != 100 - ((decimal)r["Value6"]) * 100 / ((decimal)r["Value12"])))
                                {
                                    decimal test1 = (decimal)r["Value6"];
                                    decimal test2 = (decimal)r["Value12"];
                                    r["Value8"] = 100 - ((decimal)r["Value6"]) * 100 / ((decimal)r["Value12"]);
                                }
                            } 
                        }
                        catch (Exception ex) { }
                        // Value7 and the header totals are refreshed as soon as the sale price
                        // changes, without waiting for the row to be committed.
                        if (r["Value1"] is decimal && r["Value6"] is decimal) // So Luong
                        {
                            r["Value7"] = (decimal)r["Value1"] * (decimal)r["Value6"];
                            FillTongCong();
                        }
                        break;
                    case "Value7"://thanh tien
                        // A DBNull Value7 or a zero or missing Value1 leaves Value6 unchanged.
                        if (r["Value7"] != DBNull.Value && r["Value1"] is decimal && (decimal)r["Value1"] != 0) // Thanh Tien
                        {
                            if (r["Value6"] != DBNull.Value)
                            {
                                // Unit sale price is derived back from the line amount, only for
                                // a quantity that is not zero.
                                if ((decimal)e.Row["Value6"] != (decimal)e.Row["Value7"] / (decimal)e.Row["Value1"]) e.Row["Value6"] = (decimal)e.Row["Value7"] / (decimal)e.Row["Value1"];
                            }
                            else
                            {
                                e.Row["Value6"] = (decimal)e.Row["Value7"] / (decimal)e.Row["Value1"];
                            }
                        }
                        break;
                    case "Value8": //% ck
                        if (r["Value12"] != DBNull.Value)
                        {
                            // Value6 is Value12 reduced by Value8 percent, rounded to 2 places.
                            // For example, 200000 at 25 gives 150000.00, which then runs the
                            // Value6 case.
                            r["Value6"] = Math.Round(((decimal)r["Value12"]) * (100 - (decimal)r["Value8"]) / 100, 2);
                        }
                        break;
                    case "Text1":
                        string makhuonverat = CommonLib.ConvertToString(r["Text1"]);
                        // Text1 holds a tax code looked up by Ma. The rate is stored as a percent
                        // in Value10, e.g. 0.08 gives 8. An unknown code sets 0.
                        ThueSuat  thueSuat = DanhMucThueSuat.Instance.GetByProperty("Ma", makhuonverat);
                        if (thueSuat != null)
                        {
                            r["Value10"] = thueSuat.MucThueSuat * 100;                            
                        }
                        else
                        {
                            r["Value10"] = 0;
                        }

                        break;
                    case "Value10": //vat
                        decimal vatthuyen = CommonLib.ConvertToDecimal(r["Value10"]) / 100;
                        if (r["Value4"] is decimal )
                        {
                            // Value4 is rederived from Value6 at the new rate, and only when
                            // Value4 already holds a decimal.
                            if ((decimal)r["Value4"] != (decimal)r["Value6"] * (1 + vatthuyen)) r["Value4"] = (decimal)r["Value6"] / (1 + vatthuyen);
                        }

                        break;

                    case "Value12": //gia bia
                        if (r["Value12"] != DBNull.Value && r["Value8"] != DBNull.Value) 
                        {
                            // A change to Value12 reapplies the discount percent to Value6 and
                            // rebuilds Value13 as Value1 × Value12, each only when both of its
                            // inputs are present.
                            r["Value6"] = Math.Round(((decimal)r["Value12"]) * (100 - (decimal)r["Value8"]) / 100, 2);
                        }
                        if (r["Value12"] != DBNull.Value && r["Value1"] != DBNull.Value)
                        {
                            e.Row["Value13"] = (decimal)e.Row["Value1"] * (decimal)e.Row["Value12"];
                        }
                        break;
                    case "Value13":
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex) { BasicForms.FrmExceptionNotifier.ShowAndLog(ex); }
        }

        /// <summary>
        ///  CAll lại hàm TinhGiaVonLaiTungDong --> gán lại vào cell  GIA_VON
        /// </summary>
        private void TinhGiaVonLaiTungDong(System.Data.DataRow row)
        {
            // Sets Value2 for the line only when it has an item id, a decimal Value1 and a
            // selected store. With the average purchase price method, Value2 comes from
            // TonKho.GetGiaVon for that store, date and Value1. Otherwise it is a fixed 0.72 of
            // Value12, e.g. 100000 gives 72000.
            ThoiDiemKhoaSo tdks = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(dateNgay.DateTime);
            System.Collections.Generic.List<decimal> listGiavon = new System.Collections.Generic.List<decimal>();
            if (row["VatTuHangHoa1ID"] is Guid && row["Value1"] is decimal && cmbKho.EditValue is Guid)
            {
                Guid vatTuHangHoaId = (Guid)row["VatTuHangHoa1ID"];
                if (LocalSettings.PhuongPhapTinhGiaTonKho == GeneralLibs.PhuongPhapTinhGiaTonKho.BinhQuanGiaNhap)
                {
                    row["Value2"] = TonKho.GetGiaVon((Guid)row["VatTuHangHoa1ID"], (Guid)cmbKho.EditValue, dateNgay.DateTime,
                                      (decimal)row["Value1"]);
                }
                else
                {
                    row["Value2"] = CommonLib.ConvertToDecimal(row["Value12"]) * (decimal) 0.72;
                }
                   
               
             }
        }
    }
}
