/*
 * Backs the retail invoice edit form. The grid's DataTable events keep each row's linked columns
 * consistent after any edit: prices before and after tax, line totals, the percentage below
 * Value12, and the tax rate. They then call FillTongCong to refresh the summary boxes.
 * CheckFullInfo and CheckXuatHangAm validate the form and the stock on hand before a save. The
 * button handlers route every failure to FrmExceptionNotifier. DataTable_ColumnChanged records a
 * rejected row in _DetectedHangTonAm, and DataTable_RowChanged removes that row after the change
 * is committed. _AllowShowMessageXuatHangAm and _AllowSave carry state between the column cases.
 */
using CustomControls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BasicForms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using GeneralLibs;
using Lists;
using Vouchers;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Drawing;
using System.Data.SqlClient;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_MInvoice : FrmBase
    {
        #region Print Foreign Language in Vietnam

        /// <summary>
        /// Delegates to _ChungTu.PrintHĐBL_ForeignLanguge with the given flag. A SqlException
        /// becomes a CustomException carrying the text from GetSqlExceptionMessage. An existing
        /// CustomException is rethrown unchanged, and any other exception is rethrown as a plain
        /// Exception carrying only its message.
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
        #endregion //Print Foreign Language in Vietnam

        /// <summary>
        /// Rebuilds the summary boxes from _GridDataSouce. Each total first multiplies per row with
        /// Field&lt;decimal&gt;, which throws when a cell is DBNull. In that case the total falls
        /// back to summing the stored line-total column that DataTable_ColumnChanged keeps equal to
        /// the same product. Errors are shown and logged here, not passed to the caller, so the row
        /// events that call this never fail because of it.
        /// </summary>
        private void FillTongCong()
        {
            try
            {
                // While this flag is set, every summary box keeps its current value.
                if (_PreventFillTongCong) return;
                decimal tongCK = 0;
                decimal tongCKTien = 0;
                decimal tongGiaBan = 0;
                decimal tongGiaBia = 0;
                // With no grid table or no rows, all four totals stay 0 and their boxes are reset
                // to zero.
                if (_GridDataSouce != null  && _GridDataSouce.Rows.Count > 0)
                {
                    try
                    {
                        // Example: rows (Value1 2, Value12 10) and (Value1 1, Value12 5) give 25.
                        // If any cell is null, the sum of Value13 is used instead.
                        tongGiaBia = _GridDataSouce.AsEnumerable().Sum(r => r.Field<decimal>("Value1") * r.Field<decimal>("Value12"));
                    }
                    catch (Exception ex)
                    {
                        // Compute returns DBNull when no row passes the filter, so that case maps
                        // to 0.
                        object tongValue13 = _GridDataSouce.Compute("SUM(Value13)", "Value13 IS NOT NULL");
                        tongGiaBia = tongValue13 is DBNull ? 0m : Convert.ToDecimal(tongValue13);
                    }
                    try
                    {
                        // The fallback sums Value7, which the Value1 and Value6 cases set to
                        // Value1 × Value6.
                        tongGiaBan = _GridDataSouce.AsEnumerable().Sum(r => r.Field<decimal>("Value1") * r.Field<decimal>("Value6"));
                    }
                    catch (Exception ex)
                    {
                        tongGiaBan = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value7)", "Value7 IS NOT NULL"));
                    }
                    try
                    {
                        // The fallback sums Value5, which the Value1 and Value4 cases set to
                        // Value1 × Value4.
                        tongCKTien = _GridDataSouce.AsEnumerable().Sum(r => r.Field<decimal>("Value1") * r.Field<decimal>("Value4"));
                    }
                    catch (Exception ex)
                    {
                        tongCKTien = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value5)", "Value5 IS NOT NULL"));
                    }
                    try
                    {
                        // Per row this is Value1 × (Value6 − Value4). Example: Value1 2, Value6
                        // 110 and Value4 100 give 20.
                        tongCK = _GridDataSouce.AsEnumerable().Sum(r => r.Field<decimal>("Value1") * (r.Field<decimal>("Value6") - r.Field<decimal>("Value4")));
                    }
                    catch (Exception ex)
                    {
                        tongCK = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value7) - SUM(Value5)", "Value5 IS NOT NULL"));
                    }
                    
                }
                txtTongGiaBia.EditValue = tongGiaBia;
                txtTongSoTien.EditValue = tongGiaBan;
                // This sum of Value1 is read from the item list of the voucher's first dependent
                // voucher, not from the grid. It counts only rows that have a VatTuHangHoa1ID.
                txtTongSoLuong.EditValue = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Compute("SUM (Value1)",
                    "VatTuHangHoa1ID IS NOT NULL");
                // The Value6−Value4 total goes to txtTienThue, and the Value4 total goes to
                // txtTienChuaThue.
                txtTienThue.EditValue = tongCK;
                txtTienChuaThue.EditValue = tongCKTien;

                // giảm doanh thu theo nghị quyết
                if (chkGiamDoanhThuTheoNQ.Checked)
                {
                    // The reduction is tongGiaBan times LocalSettings.TienGiamTheoNghiQuyet.
                    // Example: with a setting of 0.01 and tongGiaBan 1,000,000, the reduction is
                    // 10,000 and the shown total is 990,000.
                    decimal tienGiam = tongGiaBan * GeneralLibs.LocalSettings.TienGiamTheoNghiQuyet;
                    txtTienGiam.EditValue = tienGiam;
                    txtTongSoTien.EditValue = tongGiaBan - tienGiam;
                }
                else
                {
                    txtTienGiam.EditValue = 0;
                    txtTongSoTien.EditValue = tongGiaBan;
                }

                // txtTongChietKhau is replaced only when its rounded value is more than 50 away
                // from the rounded tongGiaBia − tongGiaBan. Example: with a difference of 100,000,
                // an entered 100,040 is kept and 100,060 is overwritten.
                if (Math.Abs(Math.Round((decimal)txtTongChietKhau.EditValue, 0) - Math.Round(tongGiaBia - tongGiaBan, 0)) > 50)
                    txtTongChietKhau.EditValue = tongGiaBia - tongGiaBan;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Validates the form in a fixed order, so the first failing check decides the outcome.
        /// Missing core data throws a CustomException of type InvalidInputInfo after focusing the
        /// offending control. The invoice symbol, payment method and tax-type checks instead show a
        /// message and return false. Callers must therefore handle both an exception and a false
        /// result.
        /// </summary>
        protected bool CheckFullInfo()
        {
            decimal tongck = 0, tonggiabia = 0;
            // An empty or null box counts as 0, so two empty boxes pass the next comparison.
            if (txtTongChietKhau.EditValue != null && txtTongChietKhau.EditValue.ToString().Trim() != "") tongck = Convert.ToDecimal(txtTongChietKhau.EditValue.ToString().Trim());
            if (txtTongGiaBia.EditValue != null && txtTongGiaBia.EditValue.ToString().Trim() != "") tonggiabia = Convert.ToDecimal(txtTongGiaBia.EditValue.ToString().Trim());
            // The discount may equal the Value12-based total but not exceed it.
            if (tongck > tonggiabia)
            {
                txtTongChietKhau.Focus();
                throw new CustomException("Tiền Chiết khấu không được nhiều hơn Tổng tiền giá bán lẻ", ExceptionType.InvalidInputInfo);
            }
            if (txtSo.Text == "")
            {
                txtSo.Focus();
                throw new CustomException("Hãy nhập số", ExceptionType.InvalidInputInfo);
            }
            if (dateNgay.Text == "")
            {
                dateNgay.Focus();
                throw new CustomException("Hãy nhập ngày", ExceptionType.InvalidInputInfo);
            }
            // The value must be a non-empty Guid. A null value or any other type fails.
            if (!(cmbDoiTuong.EditValue is Guid) || (Guid)cmbDoiTuong.EditValue == Guid.Empty)
            {
                cmbDoiTuong.Focus();
                throw new CustomException("Hãy chọn khách hàng", ExceptionType.InvalidInputInfo);
            }
            if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
            {
                cmbKho.Focus();
                throw new CustomException("Hãy chọn kho xuất hàng", ExceptionType.InvalidInputInfo);
            }
            // Fails when the dependent voucher has no item lines, or when the summed Value1 shown
            // in txtTongSoLuong is zero.
            if (_ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.Count == 0 || (decimal)txtTongSoLuong.EditValue == 0)
            {
                cmbMaHang.Focus();
                throw new CustomException("Hãy chọn mặt hàng cho hóa đơn", ExceptionType.InvalidInputInfo);
            }
            {
                // These bare braces only group the check and add no condition.
                if (CommonLib.ConvertToString(cmbKyHieuHoaDonInvoice.EditValue) == "")
                {
                    MessageBox.Show("Cần chọn Ký hiệu hóa đơn.");
                    cmbKyHieuHoaDonInvoice.Focus();
                    return false;
                }
            }
            {
                if (CommonLib.ConvertToString(cmbPTTT.EditValue) == "")
                {
                    MessageBox.Show("Cần chọn Phương thức thanh toán.");
                    cmbPTTT.Focus();
                    return false;
                }
            }
            // Unless several tax types are allowed, the grid's default view is reduced to its
            // distinct Value10 values. More than one distinct value, including an empty one beside
            // a set one, rejects the invoice.
            if (Config.NhieuLoaiThueTren1HoaDon != DuocPhepNhieuLoaiThueTren1HoaDon.DuocPhep)
            {
                DataTable dtDistinct = _GridDataSouce.DefaultView.ToTable(true, new string[] { "Value10" });
                if (dtDistinct != null && dtDistinct.Rows.Count > 1)
                {
                    MessageBox.Show("Không được chọn nhiều loại thuế trong cùng một hóa đơn.");
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// A warehouse must be selected in every configuration, otherwise this throws. When
        /// negative stock is not allowed, each item line of the first dependent voucher is checked
        /// against the stock computed for the selected warehouse. The method returns true or throws
        /// and never returns false.
        /// </summary>
        protected bool CheckXuatHangAm()
        {
            if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
            {
                throw new CustomException("Phải chọn kho trước khi bán hàng.");
            }
            if (Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
            {
                using (SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString))
                {
                    try
                    {
                        cnn.Open();
                        SqlCommand cmd = cnn.CreateCommand();
                        ChungTu ctAct = _ChungTu.DanhSachChungTuPhuThuoc[0];
                        ThoiDiemKhoaSo tdk1 = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(dateNgay.DateTime);
                        foreach (KhoanMucChungTu kmct in ctAct.DanhSachKhoanMuc)
                        {
                            // The stock is computed up to one second before the voucher's date and
                            // time. Example: stock 3 against Value1 5 throws with the item's name,
                            // while stock 5 against Value1 5 passes.
                            TonKho ton = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(cmd, dateNgay.DateTime.AddSeconds(-1), (Guid)cmbKho.EditValue, kmct.VatTuHangHoa1ID);
                            if (ton.SoLuong < kmct.Value1)
                                throw new CustomException(string.Format("Không đủ hàng {0} để xuất", DanhMucVatTuHangHoa.Instance.GetByID(kmct.VatTuHangHoa1ID).Ten), ExceptionType.GeneralUserError);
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
                }
            }


            return true;
        }
        #region Events
        /// <summary>
        /// Each button handler below shows and logs any exception, including validation
        /// CustomExceptions, so none escapes the click event.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                Save();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnSaveAndPrint_Click(object sender, EventArgs e)
        {
            try
            {
                SaveAndPrint();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Two particular store names get the A4 Crystal report, and every other store gets
                // the default layout.
                if (DanhMucStore.CheckStoreName("TTSHN") ||  DanhMucStore.CheckStoreName("HUNGNGUYEN"))
                    PrintQuaCrystalReportA4();
                else PrintQuaCrystalReport();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnSavePrintForeign_Click(object sender, EventArgs e)
        {
            try
            {
                SaveAndPrintForeignLanguage();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnCreateNew_Click(object sender, EventArgs e)
        {
            try
            {
                Reset();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                Edit();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Runs several checks in order before the form closes. If the voucher type lookup fails,
        /// the form closes at once without the later checks. Users who are not admins may need to
        /// pass a password dialog. An unsaved voucher prompts a save. An unsaved invoice with lines
        /// may be written to the usage log. Any exception cancels the close.
        /// </summary>
        private void FrmEditHoaDonBanLe_Invoice_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                string loaiChungTuStr = "";
                try
                {
                    loaiChungTuStr = DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ma;
                }
                catch (Exception)
                {
                    return;
                }

                int dongNhapVatTuHang = 0;
                // Rows.Count includes rows marked Deleted, so a grid whose rows were all deleted
                // still counts as having lines.
                if (customGridKhoanMuc.DataSource is DataTable) dongNhapVatTuHang = (customGridKhoanMuc.DataSource as DataTable).Rows.Count;

                bool option = true;
                if ((_EditState == EditState.CreatingNew || _EditState == EditState.Modifying) && dongNhapVatTuHang > 0)
                {
                    // When goods may not be removed without a card scan, users in the Admin role
                    // or named SupAdmin close freely. Everyone else must confirm
                    // FrmVerifiedPassword, otherwise the close is cancelled.
                    if (Config.MoXoaHangCanQuetThe == DuocPhepMoXoaHangCanQuetThe.KhongDuocPhep)
                    {
                        if (CustomSecurity.User.CurUser.RoleList.Contains("Admin") || CustomSecurity.User.CurUser.UserName == "SupAdmin")
                        {
                            // This empty statement leaves option true, so these users skip the
                            // password dialog.
                            ;
                        }
                        else
                        {
                            FrmVerifiedPassword frmCheckPass = new FrmVerifiedPassword();
                            if (frmCheckPass.ShowDialog() == System.Windows.Forms.DialogResult.OK) option = true;
                            else option = false;
                        }
                    }
                }

                if (!option)
                {
                    e.Cancel = true;
                    return;
                }

                if (_ChungTu.ChungTuID != Guid.Empty)
                {
                    // The save prompt appears only for a voucher with an ID that is not in the
                    // Saved state, has lines, and is not of the PhieuDatHang or PhieuKiemKe type.
                    if (_EditState != EditState.Saved && loaiChungTuStr != "PhieuDatHang" && loaiChungTuStr != "PhieuKiemKe" && dongNhapVatTuHang > 0)
                    {
                        if (MessageBox.Show("Chứng từ này chưa ghi sổ. Bạn có muốn ghi sổ không?", "Cảnh báo", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                        {
                            // A false result from Save keeps the form open. A thrown exception
                            // reaches the outer handler, which also cancels the close.
                            if (!Save()) { e.Cancel = true; return; }
                        }
                    }
                }

                DataTable dtTemp = customGridKhoanMuc.DataSource as DataTable;
                // When this check is enabled and the voucher is not posted (GhiSo) but has lines,
                // the item names are collected and joined with a trailing " | ". They go into a
                // log entry together with the invoice number and the displayed total.
                if (Config.KiemTraHoaDonBanLeKhongLuu == KiemTraHoaDonBanLeKhongLuu.DuocPhep)
                {
                    if (!_ChungTu.GhiSo && dongNhapVatTuHang > 0)
                    {
                        string tenHangHoaBanLe = "";
                        VatTuHangHoa vth;
                        foreach (DataRow dr in dtTemp.Rows)
                        {
                            // Deleted rows are skipped because reading a field of a deleted
                            // DataRow throws. Rows without a Guid item are skipped too.
                            if (dr.RowState == DataRowState.Deleted || !(dr["VatTuHangHoa1ID"] is Guid)) continue;
                            vth = DanhMucVatTuHangHoa.Instance.GetByID((Guid)dr["VatTuHangHoa1ID"]);
                            if (vth != null)
                            {
                                tenHangHoaBanLe += vth.Ten + " | ";
                            }
                        }
                        NhatKySuDung.Insert2DB("Xóa ", string.Format("HĐBL: {0}, Thành tiền = {1} VNĐ (Gồm: {2}) mà không lưu", txtSo.Text.Trim(), txtTongSoTien.Text.Trim(), tenHangHoaBanLe));
                    }
                    
                }

                // The timer is stopped only when the close goes ahead past every check above.
                timer.Stop();
            }
            catch (Exception ex)
            {
                e.Cancel = true;
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion  Events

        #region Private Menthods

        /// <summary>
        /// Copies rows from _DataTableDetailAuToCreate into the grid table. The item is looked up
        /// by the name in Column5, Value1 comes from Column6, and Value6 comes from Column9. A row
        /// whose name matches no item is not added. An exception on a row is swallowed, so that row
        /// is skipped and the loop continues.
        /// </summary>
        private void LoadDataFromDataTale()
        {
            int row = 0;
            DataRow dr;
            VatTuHangHoa vth;
            string tenHangHoa;
            decimal dinhLuong, giaKhuyenMai, triGiaKV;
            foreach (DataRow dtr in _DataTableDetailAuToCreate.Rows)
            {
                try
                {
                    ++row;
                    dr = _GridDataSouce.NewRow();
                    tenHangHoa = CommonLib.ConvertToString(dtr["Column4"]);
                    tenHangHoa = CommonLib.ConvertToString(dtr["Column5"]);
                    dinhLuong = CommonLib.ConvertToDecimal(dtr["Column6"]);
                    giaKhuyenMai = CommonLib.ConvertToDecimal(dtr["Column9"]);
                    triGiaKV = CommonLib.ConvertToDecimal(dtr["Column10"]);

                    vth = DanhMucVatTuHangHoa.GetByTen(tenHangHoa);
                    if (vth != null)
                    {
                        dr["VatTuHangHoa1ID"] = vth.ID;
                        dr["Value1"] = dinhLuong;
                        dr["Value6"] = giaKhuyenMai;

                        _GridDataSouce.Rows.Add(dr);
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        #endregion //Methods

        #region AutoTinhTon
        /// <summary>
        /// After a delete, only the summary totals need refreshing.
        /// </summary>
        private void DataTable_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
            try
            {
                FillTongCong();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Runs after a row change is committed. It first fills a missing Value12 with the item's
        /// GiaBia, ignoring lookup failures. Writing Value12 raises the table's events again, but
        /// on that pass Value12 is already a decimal, so the write is not repeated. The method then
        /// removes the row flagged by DataTable_ColumnChanged and refreshes the totals.
        /// </summary>
        private void DataTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            
            try
            {
                DataRow dr = e.Row;
                try
                {
                    if (dr["VatTuHangHoa1ID"] is Guid && !(dr["Value12"] is decimal)) dr["Value12"] = DanhMucVatTuHangHoa.Instance.GetByID((Guid)dr["VatTuHangHoa1ID"]).GiaBia;
                }
                catch (Exception ex)
                { }

                // With no warehouse selected, the flagged row is removed outside any inner try, so
                // a failure here goes to the notifier.
                if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
                {
                    if (_DetectedHangTonAm != null)
                    {
                        if (customGridKhoanMuc.DataSource is DataTable) (customGridKhoanMuc.DataSource as DataTable).Rows.Remove(_DetectedHangTonAm);
                        _DetectedHangTonAm = null;
                    }

                }
                // When negative stock is not allowed, the flagged row is removed too. A failed
                // removal is ignored and the flag stays set.
                if (Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
                {
                    if (_DetectedHangTonAm != null)
                    {
                        try
                        {
                            if (customGridKhoanMuc.DataSource is DataTable) (customGridKhoanMuc.DataSource as DataTable).Rows.Remove(_DetectedHangTonAm);
                            _DetectedHangTonAm = null;
                        }
                        catch (Exception ex)
                        { }

                    }
                }
                FillTongCong();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        
        /// <summary>
        /// Derives the linked columns of a row from whichever column was edited. The switch uses
        /// e.Column.Caption, so a column's caption must match the names below. Each write to
        /// another column raises this handler again for that column. The inequality checks stop two
        /// cases from rewriting each other endlessly. Any uncaught exception is shown through the
        /// notifier.
        /// </summary>
        private void DataTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            try
            {
                DataRow dr = e.Row;
                switch (e.Column.Caption)
                {
                    case "VatTuHangHoa1ID":
                        if (dr != null)
                        {
                            if (!(dr["VatTuHangHoa1ID"] is Guid))
                            {
                                break;
                            }

                            // With no warehouse, the user is warned and the row is flagged. A Down
                            // key is sent, and DataTable_RowChanged later removes the flagged row.
                            try
                            {
                                if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
                                {
                                    FrmWarning.Show("Thông báo", "Chưa chọn kho.");
                                    _DetectedHangTonAm = dr;
                                    SendKeys.Send("{DOWN}");
                                    return;
                                }
                            }
                            catch(Exception ex)
                            { }

                            try
                            {
                                if (Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
                                {
                                    TonKho tonMax = null, ton = null;
                                    // The stock is cast to int, so a fractional stock such as 0.5
                                    // truncates to 0 and counts as none on hand. Setting
                                    // _AllowShowMessageXuatHangAm to false hides the next stock
                                    // message from the Value1 case once. That case sets the flag
                                    // back to true. Errors in this block are swallowed and the
                                    // line goes on.
                                    TinhToanTon((Guid)cmbKho.EditValue, (Guid)dr["VatTuHangHoa1ID"], ref ton, ref tonMax);
                                    if ((int)ton.SoLuong <= 0)
                                    {
                                        _AllowShowMessageXuatHangAm = false;
                                        MessageBox.Show(string.Format("Không đủ hàng {0} để xuất", DanhMucVatTuHangHoa.Instance.GetByID((Guid)dr["VatTuHangHoa1ID"]).Ten));
                                        _DetectedHangTonAm = dr;
                                        SendKeys.Send("{DOWN}");
                                        return;
                                    }
                                }
                            }
                            catch (Exception ex)
                            { }
                            

                            VatTuHangHoa vth = DanhMucVatTuHangHoa.Instance.GetByID((Guid)dr["VatTuHangHoa1ID"]);
                            // A new line gets Value1 = 1, which runs the Value1 case with its
                            // stock check and line totals. An existing Value1 instead triggers a
                            // cost recalculation. The writes to Value6 and Value12 below run their
                            // own cases in turn.
                            if (!(dr["Value1"] is decimal)) dr["Value1"] = 1;
                            else TinhGiaVonLaiTungDong(dr);
                            dr["Value6"] = (decimal)vth.GiaBia;

                            DoiTuongNghiepVu doiTuongNghiepVu = null;
                            if (cmbDoiTuong.EditValue is Guid && (Guid)cmbDoiTuong.EditValue != Guid.Empty)
                            {
                                doiTuongNghiepVu = DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)cmbDoiTuong.EditValue);
                            }

                            dr["Value12"] = (decimal)vth.GiaBia;


                            // When the item has a PhanTramThue code, it goes to Text1, and the
                            // Text1 case looks up the rate. Otherwise Value10 is set directly from
                            // PhanTramThue1.
                            if (vth.PhanTramThue != "") dr["Text1"] = vth.PhanTramThue;
                            else dr["Value10"] = CommonLib.ConvertToDecimal(vth.PhanTramThue1);
                        }
                        break;
                    case "Value1":
                        // When negative stock is not allowed and the stock is below Value1, saving
                        // is blocked. Value1 is then restored from Value13 ÷ Value12, or cleared.
                        // Example: Value12 10 and Value13 30 with 5 typed and 4 in stock restore
                        // 3, and that write runs this case again with 3.
                        if (dr["Value1"] is decimal)
                        {
                            if (Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
                            {
                                TonKho ton = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(dateNgay.DateTime.AddSeconds(-1), (Guid)cmbKho.EditValue, (Guid)dr["VatTuHangHoa1ID"]);
                                if (ton.SoLuong < (decimal)dr["Value1"])
                                {
                                    if (_AllowShowMessageXuatHangAm)
                                    {
                                        MessageBox.Show(string.Format("Không đủ hàng {0} để xuất", DanhMucVatTuHangHoa.Instance.GetByID((Guid)dr["VatTuHangHoa1ID"]).Ten));
                                    }
                                    _AllowShowMessageXuatHangAm = true;
                                    _AllowSave = false;

                                    if (dr["Value12"] is decimal && dr["Value13"] is decimal && (decimal)dr["Value1"] != (decimal)dr["Value13"] / (decimal)dr["Value12"])
                                    {
                                        dr["Value1"] = (decimal)dr["Value13"] / (decimal)dr["Value12"];
                                    }
                                    else
                                    {
                                        dr["Value1"] = DBNull.Value;
                                    }
                                }
                                else
                                {
                                    // With enough stock, saving is re-enabled. The line totals are
                                    // recomputed as Value1 times Value4, Value6 and Value12,
                                    // giving Value5, Value7 and Value13.
                                    _AllowSave = true;
                                    TinhGiaVonLaiTungDong(dr);

                                    if (dr["Value4"] is decimal) dr["Value5"] = (decimal)dr["Value1"] * (decimal)dr["Value4"];
                                    if (dr["Value6"] is decimal) dr["Value7"] = (decimal)dr["Value1"] * (decimal)dr["Value6"];
                                    if (dr["Value12"] is decimal) dr["Value13"] = (decimal)dr["Value1"] * (decimal)dr["Value12"];
                                }
                            }
                            else
                            {
                                // Without the stock rule, the line totals are always recomputed
                                // from the new Value1.
                                _AllowSave = true;
                                TinhGiaVonLaiTungDong(dr);

                                if (dr["Value4"] is decimal) dr["Value5"] = (decimal)dr["Value1"] * (decimal)dr["Value4"];
                                if (dr["Value6"] is decimal) dr["Value7"] = (decimal)dr["Value1"] * (decimal)dr["Value6"];
                                if (dr["Value12"] is decimal) dr["Value13"] = (decimal)dr["Value1"] * (decimal)dr["Value12"];
                            }
                        }
                        break;
                    case "Value2":
                        if (dr["Value1"] is decimal)
                        {
                            if ((decimal)dr["Value2"] > 0)
                            {
                                // Value3 becomes Value1 × Value2 only when Value2 is positive and
                                // Value3 differs, so the Value3 case does not loop back.
                                if (!(dr["Value3"] is decimal) || (decimal)dr["Value3"] != (decimal)dr["Value1"] * (decimal)dr["Value2"]) dr["Value3"] = (decimal)dr["Value1"] * (decimal)dr["Value2"];
                            }
                        }

                        break;
                    case "Value3":
                        if (dr["Value1"] is decimal)
                        {
                            if ((decimal)dr["Value1"] > 0)
                            {
                                // The reverse of the Value2 case. The Value1 > 0 check avoids
                                // dividing by zero.
                                if (!(dr["Value2"] is decimal) || (decimal)dr["Value2"] != (decimal)dr["Value3"] / (decimal)dr["Value1"]) dr["Value2"] = (decimal)dr["Value3"] / (decimal)dr["Value1"];
                            }
                        }
                        break;
                    case "Value4":
                        // Value10 holds a percentage, so 10 becomes a rate of 0.1. With a positive
                        // rate, Value6 is rebuilt as Value4 × (1 + rate). Example: Value4 100
                        // gives Value6 110. With a zero rate, Value6 is left unchanged.
                        decimal tyLeThueGTGT = CommonLib.ConvertToDecimal(dr["Value10"]) / 100;
                        decimal giaTruocThue = CommonLib.ConvertToDecimal(dr["Value4"]);
                        decimal giaSauThue = CommonLib.ConvertToDecimal(dr["Value6"]);
                        if (tyLeThueGTGT > 0)
                        {
                            if (giaSauThue == 0)
                            {
                                dr["Value6"] = giaTruocThue * (1 + tyLeThueGTGT);
                            }
                            else if (giaTruocThue != giaSauThue / (1 + tyLeThueGTGT)) 
                            {
                                dr["Value6"] = giaTruocThue * (1 + tyLeThueGTGT);
                            }
                        }
                        if (dr["Value1"] is decimal && dr["Value4"] is decimal)
                        {
                            dr["Value5"] = (decimal)dr["Value1"] * (decimal)dr["Value4"];
                        }
                        break;
                    case "Value6":
                        // The reverse of the Value4 case: Value4 = Value6 ÷ (1 + rate), so 110 at
                        // 10 gives 100. Because the guard matches, the Value4 case then writes
                        // nothing back. With a zero rate, Value4 simply copies Value6.
                        tyLeThueGTGT = CommonLib.ConvertToDecimal(dr["Value10"]) / 100;
                        giaTruocThue = CommonLib.ConvertToDecimal(dr["Value4"]);
                        giaSauThue = CommonLib.ConvertToDecimal(dr["Value6"]);
                        if (tyLeThueGTGT > 0)
                        {
                            if (giaTruocThue == 0)
                            {
                                dr["Value4"] = giaSauThue / (1 + tyLeThueGTGT);
                            }
                            else if (giaTruocThue != giaSauThue / (1 + tyLeThueGTGT))
                            {
                                dr["Value4"] = giaSauThue / (1 + tyLeThueGTGT);
                            }
                        }
                        else
                        {
                            dr["Value4"] = (decimal)dr["Value6"];
                        }

                        try
                        {
                            // For every store whose name does not contain one particular string,
                            // Value8 becomes the percentage that Value6 sits below Value12.
                            // Example: Value12 200 and Value6 150 give 25. A zero Value12 throws
                            // here, and the error is ignored.
                            if (!DanhMucStore.CurrentStoreNameUpper().Contains("NINHBINH"))
                            {
                                if (!(dr["Value12"] is decimal) || !(dr["Value6"] is decimal) || !(dr["Value8"] is decimal) || (decimal)dr["Value8"] != 100 - (decimal)dr["Value6"] * 100 / (decimal)dr["Value12"])
                                {
                                    dr["Value8"] = 100 - (decimal)dr["Value6"] * 100 / (decimal)dr["Value12"];
                                }
                            }
                        }
                        catch (Exception ex)
                        { }

                        if (dr["Value1"] is decimal && dr["Value6"] is decimal)
                        {
                            dr["Value7"] = (decimal)dr["Value1"] * (decimal)dr["Value6"];
                            // This case refreshes the totals itself right after setting Value7.
                            FillTongCong();
                        }
                        break;
                    case "Value7":
                        // Value6 is derived as Value7 ÷ Value1 only when Value1 is set and
                        // non-zero. Example: Value7 300 and Value1 3 give 100.
                        if (dr["Value7"] != DBNull.Value)
                        {
                            if (dr["Value1"] != DBNull.Value && (decimal)dr["Value1"] != 0)
                            {
                                if (dr["Value6"] != DBNull.Value)
                                {
                                    if ((decimal)e.Row["Value6"] != (decimal)e.Row["Value7"] / (decimal)e.Row["Value1"]) e.Row["Value6"] = (decimal)e.Row["Value7"] / (decimal)e.Row["Value1"];
                                }
                                else
                                {
                                    e.Row["Value6"] = (decimal)e.Row["Value7"] / (decimal)e.Row["Value1"];
                                }
                            }
                        }

                        break;
                    case "Value8":
                        // Value6 = Value12 × (100 − Value8) ÷ 100, rounded to 2 places. Example:
                        // Value12 200 and Value8 25 give 150.00.
                        if (dr["Value12"] != DBNull.Value && dr["Value8"] != DBNull.Value)
                        {
                            dr["Value6"] = Math.Round((decimal)dr["Value12"] * (100 - (decimal)dr["Value8"]) / 100, 2);
                        }
                        break;
                    case "Text1":
                        string phanTramThue = CommonLib.ConvertToString(dr["Text1"]);
                        // The code in Text1 is looked up by Ma. MucThueSuat times 100 gives the
                        // percentage the other cases divide by 100, so 0.08 becomes 8. An unknown
                        // code sets 0.
                        ThueSuat ts = DanhMucThueSuat.Instance.GetByProperty("Ma", phanTramThue);
                        if (ts != null)
                        {
                            dr["Value10"] = ts.MucThueSuat * 100;
                        }
                        else
                        { dr["Value10"] = 0; }
                        break;
                    case "Value10":
                        // With a new rate, Value4 is rebuilt from Value6 ÷ (1 + rate). Example:
                        // Value6 108 at 8 gives 100. This runs only when Value4 already holds a
                        // decimal.
                        tyLeThueGTGT = CommonLib.ConvertToDecimal(dr["Value10"]) / 100;
                        if(dr["Value4"] is decimal)
                        if ((decimal)dr["Value4"] != (decimal)dr["Value6"] * (1 + tyLeThueGTGT))
                        {
                            dr["Value4"] = (decimal)dr["Value6"] / (1 + tyLeThueGTGT);
                        }
                        break;
                    case "Value12":
                        // A new Value12 re-derives Value6 from Value8 when Value8 is set. It also
                        // updates Value13 = Value1 × Value12.
                        if (dr["Value12"] != DBNull.Value)
                        {
                            if (dr["Value8"] != DBNull.Value)
                            {
                                dr["Value6"] = Math.Round((decimal)dr["Value12"] * (100 - (decimal)dr["Value8"]) / 100, 2);
                            }
                            if (e.Row["Value12"] != DBNull.Value && e.Row["Value1"] != DBNull.Value)
                            {
                                e.Row["Value13"] = (decimal)e.Row["Value1"] * (decimal)e.Row["Value12"];
                            }
                        }
                        break;
                    // Value13 is only written by other cases and triggers nothing, which ends
                    // those chains.
                    case "Value13":
                        break;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion AutoTinhTon
    }
}
