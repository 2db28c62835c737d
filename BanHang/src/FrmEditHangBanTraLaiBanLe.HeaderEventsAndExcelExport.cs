/*
 * Handles the header editors and the Excel exports of a voucher edit form. When the partner, tax
 * rate, currency or date editors change, the handlers copy the new value into _ChungTu or into
 * sibling controls. The tax-rate handler then calls FillTongCong, which rebuilds the header total
 * textboxes from the rows of _GridDataSouce. Each export method turns the grid rows into a
 * DataTable, looking each row's goods up in DanhMucVatTuHangHoa, and passes it to ExportToExcel
 * under a file name built from header controls. CheckFullInfo checks the header and
 * dependent-document fields one after another and throws a CustomException at the first missing
 * one.
 */
using System;
using System.Windows.Forms;
using GeneralLibs;
using Vouchers;
using Lists;
using CustomControls;
using BasicForms;
using ListForms;
using QuanLyKho;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using System.Linq;
using System.Data;
using KhuyenMai;
using CustomSecurity;

namespace BanHang
{
    public partial class FrmEditHangBanTraLaiBanLe : FrmEditChungTu
    {
        /// <summary>
        /// Only a non-empty Guid is handled. A cleared or non-Guid value returns at once and leaves
        /// the previous partner ID and name in place.
        /// </summary>
        private void cmbDoiTuong_EditValueChanged(object sender, EventArgs e)
        {
            if (!(cmbDoiTuong.EditValue is Guid) || (Guid)cmbDoiTuong.EditValue == Guid.Empty) return;
            // The ID is stored before the name lookup. If the lookup fails, the voucher already
            // has the new ID, and the error is shown and logged while txtTenDoiTuong keeps its old
            // text.
            _ChungTu.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;
            try
            {
                txtTenDoiTuong.Text = DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)cmbDoiTuong.EditValue).Ten;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Re-assigning Value8 to its own decimal value marks each row changed, so the grid's
        /// row-level recalculation can run before the totals are rebuilt. Deleted rows and empty
        /// Value8 cells are skipped; any other non-numeric Value8 throws, and the exception is
        /// only logged.
        /// </summary>
        private void cmbThueSuat_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // A saved voucher returns before any row is touched, so its stored values are not
                // recalculated.
                if (_EditState == EditState.Saved)
                    return;
                if (!(cmbThueSuat.EditValue is Guid) || (Guid)cmbThueSuat.EditValue == Guid.Empty) return;
                // The progress window opens before the row loop, and the finally block closes it
                // whether the loop succeeds or throws.
                FrmProgressBar.StartShowProgress("Đang tính lại thuế suất cho từng hàng hóa");
                foreach (DataRow r in _GridDataSouce.Rows)
                {
                    // Deleted rows and empty cells are skipped.
                    if (r.RowState == DataRowState.Deleted || r["Value8"] == DBNull.Value)
                        continue;
                    decimal ThanhTien = Convert.ToDecimal(r["Value8"].ToString());
                    r["Value8"] = ThanhTien;
                }
                // Totals are rebuilt only after every row has been rewritten, and FillTongCong
                // reads the rate from cmbThueSuat itself.
                FillTongCong();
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
        /// Copies the selected currency's exchange rate into txtTyGia. The rate box and its label
        /// are hidden when the currency's LaTienHoachToan is true and shown otherwise. A failed
        /// lookup is only logged, and the old rate stays.
        /// </summary>
        private void cmbTienTe_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!(cmbTienTe.EditValue is Guid) || (Guid)cmbTienTe.EditValue == Guid.Empty) return;

                TienTe item = DanhMucTienTe.Instance.GetByID((Guid)cmbTienTe.EditValue);
                txtTyGia.EditValue = item.TyGia;
                txtTyGia.Visible = !item.LaTienHoachToan;
                lblTyGia.Visible = !item.LaTienHoachToan;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.Log(ex);
            }
        }

        private void dateNgay_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Keeps the dependent document's date equal to the voucher date, so each change
                // here overwrites any date typed into dateNgayPhieu.
                dateNgayPhieu.DateTime = dateNgay.DateTime;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Only applies when the current store's name contains "MIREVEX" (case-insensitive), the
        /// user is not "SupAdmin" and has no "Admin" role, and the form is in Add or Edit. Setting
        /// e.Cancel keeps the old date in the editor.
        /// </summary>
        private void dateNgay_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            try
            {
                #region  Cấm sửa ngày đối với MireVex
                // The inner if below has no braces of its own, so the edit-state test runs only
                // when the store, user and role tests all pass.
                if(DanhMucStore.CurrentStore().Ten.ToUpper().Contains("MIREVEX") && User.CurUser.UserName != "SupAdmin" && !User.CurUser.RoleList.Contains("Admin"))
                if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                {
                    DateTime oldTime = new DateTime();
                    DateTime newTime = new DateTime();
                    try
                    {
                        // Values that don't render as "dd/MM/yyyy HH:mm:ss" under the current
                        // culture are read as dates directly below.
                        oldTime = DateTime.ParseExact(e.OldValue.ToString(), "dd/MM/yyyy HH:mm:ss", null);
                        newTime = DateTime.ParseExact(e.NewValue.ToString(), "dd/MM/yyyy HH:mm:ss", null);
                    }
                    catch (Exception ex)
                    {
                        oldTime = Convert.ToDateTime(e.OldValue);
                        newTime = Convert.ToDateTime(e.NewValue);
                    }
                    // The difference is old minus new, so it is positive when the date moves
                    // backwards. Moving from day 10 at 00:00 to day 7 at 12:00 gives 2.5 days,
                    // which is over the limit, so the change is cancelled; the message shows
                    // different.Days, which truncates this to 2.
                    TimeSpan different = oldTime - newTime;
                    if (different.TotalDays > 2)
                    {
                        MessageBox.Show(String.Format("Không được sửa lùi về quá 2 ngày so với ngày cũ. HIện bạn đã sửa quá {0} ngày", different.Days));
                        e.Cancel = true;
                    }
                    // Rejects a new date more than one day past the time from
                    // CommonLib.GetSystemDateTime. With that time at day 10 08:00, day 11 09:00
                    // gives about -1.04 and is cancelled, while day 11 07:00 gives about -0.96 and
                    // passes.
                    if ((CommonLib.GetSystemDateTime() - newTime).TotalDays < -1)
                    {
                        MessageBox.Show(String.Format("Không được điền ngày vượt quá ngày hiện tại"));
                        e.Cancel = true;
                    }
                    if (User.CurUser.UserName != "SupAdmin")
                    {

                        if (_EditState == EditState.Modifying)
                        {
                            // The log entry is written in Modifying state even when e.Cancel was
                            // set above, so rejected date changes are recorded too.
                            NhatKySuDung.Insert2DB("Sửa", String.Format("ngày chứng từ {0} từ {1} thành {2}", _ChungTu.So, oldTime, newTime));
                        }
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Recomputes the header totals from _GridDataSouce and returns at once while
        /// _PreventFillTongCong is set. _TongTienBanLe, _TongTienThanhToan and _TongTienVon are
        /// reset to zero here and not summed again in this method.
        /// </summary>
        protected override void FillTongCong()
        {
            try
            {
                if (_PreventFillTongCong) return;
                decimal TongThueGTGT = 0;
                decimal ThueVATKhauTru = 0;
                decimal ThueVATBan = 0;
                decimal SoTienVon = 0;
                decimal Tong = 0;
                _TongTienBanLe = 0;
                _TongTienThanhToan = 0;
                _TongTienVon = 0;
                if (_GridDataSouce.Rows.Count > 0)
                {
                    try
                    {
                        // Sums Value1 times Value6 over all rows; rows (2, 50000) and (1, 30000)
                        // give 130000. Field<decimal> throws on a DBNull cell, and then the sum
                        // falls back to the stored Value7 column, skipping null cells.
                        Tong = _GridDataSouce.AsEnumerable().Sum(r => r.Field<decimal>("Value1") * r.Field<decimal>("Value6"));
                    }
                    catch (Exception ex)
                    {
                        Tong = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value7)", "Value7 IS NOT NULL"));
                    }
                    try
                    {
                        // Uses the same product-then-fallback pattern as Tong, with Value12 as the
                        // multiplier and Value13 as the stored fallback.
                        ThueVATBan = _GridDataSouce.AsEnumerable().Sum(r => r.Field<decimal>("Value1") * r.Field<decimal>("Value12"));
                    }
                    catch (Exception ex)
                    {
                        ThueVATBan = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value13)", "Value13 IS NOT NULL"));
                    }
                    // The plain sum of Value1 is what later fills txtTongSoLuong.
                    SoTienVon = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value1)", "Value1 IS NOT NULL"));
                }
                if (cmbThueSuat.EditValue is Guid && (Guid)cmbThueSuat.EditValue != Guid.Empty)
                {
                    decimal ti = DanhMucThueSuat.Instance.GetByID((Guid)cmbThueSuat.EditValue).MucThueSuat;
                    if (ti > 0)
                        TongThueGTGT = Tong - Tong / (1 + ti);
                }
                txtTienTheoGiaBiaNT.EditValue = ThueVATBan;
                txtSoTienNT.EditValue = Tong;
                txtTongSoLuong.EditValue = SoTienVon;
                txtTienHangNT.EditValue = Tong - TongThueGTGT;
                txtTienVatNT.EditValue = TongThueGTGT;
                // The discount box is replaced with ThueVATBan - Tong only when its current value
                // exceeds 100 and the two rounded values differ by 10 or more. A current 5000
                // against a computed 4995.4 rounds to a difference of 5 and is kept; against 4980
                // the difference is 20 and it is replaced. A current value of 80 is never
                // replaced.
                if(Math.Abs(decimal.Round(CommonLib.ConvertToDecimal(txtTienChietKhauNT.EditValue),0) -decimal.Round((ThueVATBan - Tong),0))>=10)
                    if (CommonLib.ConvertToDecimal(txtTienChietKhauNT.EditValue) > 100)
                    txtTienChietKhauNT.EditValue = ThueVATBan - Tong;
                
                try
                {
                    // Resets the box to 0 first, so an empty line list on _PhieuNhapKho shows 0.
                    // The sum itself is taken from Value3 of the grid, not from the dependent
                    // document's own table.
                    txtSoTienNTPhieu.EditValue = 0;
                    if (_PhieuNhapKho.DanhSachKhoanMuc.DataTable.Rows.Count > 0)
                    {

                        decimal TongTienNTPhieu = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value3)", "Value3 IS NOT NULL"));
                        txtSoTienNTPhieu.EditValue = TongTienNTPhieu;
                    }
                  

                }
                catch (Exception ex)
                {
                    // Errors in this inner block are shown to the user, while errors anywhere else
                    // in the method are only logged at the outer catch.
                    FrmExceptionNotifier.ShowAndLog(ex);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.Log(ex);
            }
        }

        /// <summary>
        /// Writes the grid as MauNhapHoaDon rows with no progress window and no message. A row that
        /// fails to add and a failed export are both ignored.
        /// </summary>
        protected void ExportExcelSilent()
        {
            DataSet _DataSet = new DataSet();
            ExportToExcel.PreparingTableForExportExcel(ref _DataSet);
            DataTable importGridDataTable = _DataSet.Tables["DanhMucHangHoa"];
            DataTable excelDataTable = _DataSet.Tables["MauNhapHoaDon"];
            string ma = "";
            string nhom = "";
            string ten = "";
            string dvt = "";
            string lo = "";
            string hsd = "";
            string tenvt = "";
            string Unit = "";
            decimal slqd = 0;
            decimal qd = 0;
            decimal q = 0;
            decimal sl = 0;
            decimal dg = 0;
            decimal tt = 0;
            decimal vat = 0;



            // The Guid cast and the goods lookups run outside any try. A row without a Guid in
            // VatTuHangHoa1ID therefore ends the export with an exception that reaches the caller.
            foreach (DataRow r in _GridDataSouce.Rows)
            {
                VatTuHangHoa item = DanhMucVatTuHangHoa.Instance.GetByID((Guid)r["VatTuHangHoa1ID"]);
                if (item != null)
                {
                    ma = item.Ma;
                    nhom = DanhMucNhomVatTuHangHoa.Instance.GetByID(DanhMucVatTuHangHoa.Instance.GetByID((Guid)r["VatTuHangHoa1ID"]).NhomVatTuHangHoa.ID).Ma;
                    ten = DanhMucVatTuHangHoa.Instance.GetByID((Guid)r["VatTuHangHoa1ID"]).Ten;
                    vat = (decimal)r["Value12"];
                    qd = (decimal)r["Value1"];
                    sl = (decimal)r["Value6"];
                 
                    dg = (decimal)r["Value8"];

                    try
                    {
                        // Rows.Add fills columns by position, so these four values must follow the
                        // column order of the MauNhapHoaDon table prepared above.
                        excelDataTable.Rows.Add(ma, qd, sl, dg);
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }

            // Numbers are not zero-padded. Day 5, month 3, hour 14 and minute 7 give "5-3-Y_14h7",
            // where Y is the year.
            string fileName = string.Format("{0}-{1}-{2}_{3}h{4}", dateNgay.DateTime.Day, dateNgay.DateTime.Month, dateNgay.DateTime.Year, dateNgay.DateTime.Hour, dateNgay.DateTime.Minute);
            // Joins the trimmed number, the timestamp, the partner, the payment method, the tax
            // rate text and the reason with underscores.
            string excelFileName = string.Format("{0}_{1}_{2}_{3}_{4}_{5}", txtSo.Text.Trim(), fileName, cmbDoiTuong.Text.Trim(), cmbPhuongThucThanhToan.Text.Trim(), cmbThueSuat.Text.Trim(), txtLyDo.Text.Trim());
            try
            {
                ExportToExcel.ExportDataToExcelSilent(excelDataTable, excelFileName);
            }
            catch (Exception ex)
            {
            }
            finally
            {
            }
        }
        /// <summary>
        /// Builds the same four-column rows as ExportExcelSilent but under a progress window.
        /// Failures are rethrown as a plain Exception that keeps only the message, not the original
        /// type or stack trace.
        /// </summary>
        protected override void ExportExcel()
        {
            DataSet _DataSet = new DataSet();
            ExportToExcel.PreparingTableForExportExcel(ref _DataSet);
            DataTable importGridDataTable = _DataSet.Tables["DanhMucHangHoa"];
            DataTable excelDataTable = _DataSet.Tables["MauNhapHoaDon"];
            string ma = "";
            string nhom = "";
            string ten = "";
            string dvt = "";
            string lo = "";
            string hsd = "";
            string tenvt = "";
            string Unit = "";
            decimal slqd = 0;
            decimal qd = 0;
            decimal q = 0;
            decimal sl = 0;
            decimal dg = 0;
            decimal tt = 0;
            decimal vat = 0;



            foreach (DataRow r in _GridDataSouce.Rows)
            {
                VatTuHangHoa item = DanhMucVatTuHangHoa.Instance.GetByID((Guid)r["VatTuHangHoa1ID"]);
                if (item != null)
                {
                    ma = item.Ma;
                    nhom = DanhMucNhomVatTuHangHoa.Instance.GetByID(DanhMucVatTuHangHoa.Instance.GetByID((Guid)r["VatTuHangHoa1ID"]).NhomVatTuHangHoa.ID).Ma;
                    ten = DanhMucVatTuHangHoa.Instance.GetByID((Guid)r["VatTuHangHoa1ID"]).Ten;
                    vat = (decimal)r["Value12"];
                    qd = (decimal)r["Value1"];
                    sl = (decimal)r["Value6"];
                    
                    dg = (decimal)r["Value8"];

                    try
                    {
                        excelDataTable.Rows.Add(ma, qd, sl, dg);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
            }
            // Unlike the silent export, this name joins the untrimmed number, the company name and
            // the partner text with hyphens, and has no timestamp.
            string excelFileName = string.Format("{0}-{1}-{2}", txtSo.Text, Config.TenDoanhNghiep, cmbDoiTuong.Text);

            try
            {
                // The progress window is opened inside the try, so the finally block closes it
                // even when the export throws.
                FrmProgressBar.StartShowProgress();
                ExportToExcel.ExportDataToExcel(excelDataTable, excelFileName);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Writes every grid row to the KhoanMucChungTu table as eight values, then adds a total
        /// row, and passes three heading lines to the exporter.
        /// </summary>
        protected override void ExportExcelFullInfo()
        {
            DataSet _DataSet = new DataSet();
            ExportToExcel.PreparingTableForExportExcel(ref _DataSet);
            DataTable excelDataTable = _DataSet.Tables["KhoanMucChungTu"];
            string ma = "";
            string ten = "";
            string dvt = "";
            decimal hangTang = 0;
            decimal qd = 0;
            decimal dg = 0;
            decimal sl = 0;
            decimal tt = 0;


            foreach (DataRow r in _GridDataSouce.Rows)
            {
                try
                {
                    // This loop has no null check on item, so a row whose goods are not found
                    // fails on item.Ma, and the error is rethrown.
                    VatTuHangHoa item = DanhMucVatTuHangHoa.Instance.GetByID((Guid)r["VatTuHangHoa1ID"]);
                    ma = item.Ma;
                    ten = DanhMucVatTuHangHoa.Instance.GetByID((Guid)r["VatTuHangHoa1ID"]).Ten;
                    dvt = item.DonViTinh;
                    qd = (decimal)r["Value1"];
                    hangTang = (decimal)r["Value12"];
                    dg = (decimal)r["Value8"];
                    sl = (decimal)r["Value6"];
                    tt = (decimal)r["Value7"];
                    excelDataTable.Rows.Add(ma, ten, dvt, qd, hangTang, dg, sl, tt);
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }
            // The total row shows _ChungTu.SoTienNT, the voucher's own amount, rather than a sum
            // of the Value7 cells written above.
            excelDataTable.Rows.Add(null, "Tổng:", null, null, null, null, null, _ChungTu.SoTienNT);

            DoiTuongNghiepVu doiTuong = DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID);
            // The three heading lines are the voucher type name in upper case, the number with the
            // date in ToVnFormat, and the partner name. A partner that is not found makes
            // doiTuong.Ten throw before any export starts.
            string[] additionalInfo = { DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten.ToUpper(), string.Format("Số: {0} - Ngày: {1}", _ChungTu.So, _ChungTu.Ngay.ToVnFormat()), string.Format("Đối tác: {0}", doiTuong.Ten) };

            string excelFileName = string.Format("{0}-{1}-{2}", txtSo.Text, Config.TenDoanhNghiep, cmbDoiTuong.Text);
            try
            {
                FrmProgressBar.StartShowProgress();
                ExportToExcel.ExportDataToExcel(additionalInfo, excelDataTable, excelFileName);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// The variant for the ValraRel template adds the Text1 name column.
        /// </summary>
        protected override void ExportExcelForValraRel()
        {
            DataSet _DataSet = new DataSet();
            // Uses the ValraRel preparation, so the five values added per row below must fit the
            // MauNhapHoaDon table this call builds.
            ExportToExcel.PreparingTableForExportExcelForValraRel(ref _DataSet);
            DataTable importGridDataTable = _DataSet.Tables["DanhMucHangHoa"];
            DataTable excelDataTable = _DataSet.Tables["MauNhapHoaDon"];
            string ma = "";
            string nhom = "";
            string ten = "";
            string dvt = "";
            string lo = "";
            string hsd = "";
            string tenvt = "";
            string Unit = "";
            decimal slqd = 0;
            decimal qd = 0;
            decimal q = 0;
            decimal sl = 0;
            decimal dg = 0;
            decimal tt = 0;
            decimal vat = 0;
          
            

            foreach (DataRow r in _GridDataSouce.Rows)
            {
                VatTuHangHoa item = DanhMucVatTuHangHoa.Instance.GetByID((Guid)r["VatTuHangHoa1ID"]);
                if (item != null)
                {
                    ma = item.Ma;
                    nhom = DanhMucNhomVatTuHangHoa.Instance.GetByID(DanhMucVatTuHangHoa.Instance.GetByID((Guid)r["VatTuHangHoa1ID"]).NhomVatTuHangHoa.ID).Ma;
                    ten = DanhMucVatTuHangHoa.Instance.GetByID((Guid)r["VatTuHangHoa1ID"]).Ten;
                    vat = (decimal)r["Value12"];
                    qd = (decimal)r["Value1"];
                    sl = (decimal)r["Value6"];
                  
                    dg = (decimal)r["Value8"];
                    // A row with a non-string Text1 gets an empty name.
                    tenvt = r["Text1"] is string ? r["Text1"].ToString() : "";
                    try
                    {
                        excelDataTable.Rows.Add(ma, qd, sl, dg, tenvt);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
            }

            string excelFileName = string.Format("{0}-{1}-{2}", txtSo.Text, Config.TenDoanhNghiep, cmbDoiTuong.Text);

            try
            {
                FrmProgressBar.StartShowProgress();
                ExportToExcel.ExportDataToExcel(excelDataTable, excelFileName);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Works like ExportExcelFullInfo but adds the Text1 name as a ninth value. The total row
        /// passes an empty string for that column.
        /// </summary>
        protected override void ExportExcelFullInfoForValraRel()
        {
            DataSet _DataSet = new DataSet();
            ExportToExcel.PreparingTableForExportExcelForValraRel(ref _DataSet);
            DataTable excelDataTable = _DataSet.Tables["KhoanMucChungTu"];
            string ma = "";
            string ten = "";
            string dvt = "";
            string tenvt = "";
            decimal hangTang = 0;
            decimal qd = 0;
            decimal dg = 0;
            decimal sl = 0;
            decimal tt = 0;


            foreach (DataRow r in _GridDataSouce.Rows)
            {
                try
                {
                    VatTuHangHoa item = DanhMucVatTuHangHoa.Instance.GetByID((Guid)r["VatTuHangHoa1ID"]);
                    ma = item.Ma;
                    ten = DanhMucVatTuHangHoa.Instance.GetByID((Guid)r["VatTuHangHoa1ID"]).Ten;
                    dvt = item.DonViTinh;
                    qd = (decimal)r["Value1"];
                    hangTang = (decimal)r["Value12"];
                    dg = (decimal)r["Value8"];
                    sl = (decimal)r["Value6"];
                    tt = (decimal)r["Value7"];
                    // As in ExportExcelForValraRel, a non-string Text1 gives an empty name.
                    tenvt = r["Text1"] is string ? r["Text1"].ToString() : "";
                    excelDataTable.Rows.Add(ma, ten, dvt, qd, hangTang, dg, sl, tt, tenvt);
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }
            excelDataTable.Rows.Add(null, "Tổng:", null, null, null, null, null, _ChungTu.SoTienNT,"");

            DoiTuongNghiepVu doiTuong = DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID);
            string[] additionalInfo = { DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten.ToUpper(), string.Format("Số: {0} - Ngày: {1}", _ChungTu.So, _ChungTu.Ngay.ToVnFormat()), string.Format("Đối tác: {0}", doiTuong.Ten) };

            string excelFileName = string.Format("{0}-{1}-{2}", txtSo.Text, Config.TenDoanhNghiep, cmbDoiTuong.Text);
            try
            {
                FrmProgressBar.StartShowProgress();
                ExportToExcel.ExportDataToExcel(additionalInfo, excelDataTable, excelFileName);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Runs the checks in a fixed order and throws a CustomException with a message at the
        /// first failure. It returns true only when every check passes.
        /// </summary>
        protected override bool CheckFullInfo()
        {

            // Number-conflict resolution runs only when the number already exists and numbering is
            // either per machine or system-wide with a machine number. It runs before the
            // empty-number check.
            if (CheckExistedSoChungTuKhongKemSoMayInDB(txtSo.Text, _ChungTu.ChungTuID) && (Config.CachSinhSoChungTu == GeneralLibs.CachSinhSoChungTu.TangTheoTungSoMay || Config.CachSinhSoChungTu == GeneralLibs.CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay))
                FrmEditRelativeChungTu_ResolveConflictSoChungTu(txtSo.Text, true, false);

            if (txtSo.Text == "")
            {
                throw new CustomException("Hãy nhập số của hóa đơn", GeneralLibs.ExceptionType.InvalidInputInfo);
            }

            if (dateNgay.Text == "")
            {
                throw new CustomException("Hãy nhập ngày của hóa đơn", GeneralLibs.ExceptionType.InvalidInputInfo);
            }
            if (!(cmbDoiTuong.EditValue is Guid) || (Guid)cmbDoiTuong.EditValue == Guid.Empty)
            {
                throw new CustomException("Hãy chọn đối tượng thu", GeneralLibs.ExceptionType.InvalidInputInfo);
            }
            if (!(cmbTaiKhoanThanhToan.EditValue is Guid) || (Guid)cmbTaiKhoanThanhToan.EditValue == Guid.Empty)
            {
                throw new CustomException("Hãy chọn tài khoản nợ", GeneralLibs.ExceptionType.InvalidInputInfo);
            }
            if (!(cmbTaiKhoanVat.EditValue is Guid) || (Guid)cmbTaiKhoanVat.EditValue == Guid.Empty)
            {
                throw new CustomException("Hãy chọn tài khoản VAT", GeneralLibs.ExceptionType.InvalidInputInfo);
            }
            if (cmbThueSuat.Enabled)
            {
                // A non-Guid value other than null makes the cast throw InvalidCastException
                // instead of the CustomException used by the other checks.
                if (cmbThueSuat.EditValue == null || (Guid)cmbThueSuat.EditValue == Guid.Empty)
                {
                    cmbThueSuat.Focus();
                    throw new CustomException("Hãy chọn kho xuất hàng", GeneralLibs.ExceptionType.InvalidInputInfo);
                }
            }
            else
                cmbThueSuat.EditValue = ((DoiTuong)Lists.DanhMucThueSuat.Instance.GetByProperty("Ma", "V00")).ID;
            if (!(cmbTienTe.EditValue is Guid) || (Guid)cmbTienTe.EditValue == Guid.Empty)
            {
                throw new CustomException("Hãy chọn tiền tệ", GeneralLibs.ExceptionType.InvalidInputInfo);
            }
            // Only the exact text "0" is rejected, so the check depends on how txtSoTienNT renders
            // a zero amount.
            if (txtSoTienNT.Text == "0")
            {
                throw new CustomException("Hóa đơn phải có giá trị lớn hơn 0, hãy chọn ít nhất một khoản mục", GeneralLibs.ExceptionType.InvalidInputInfo);
            }

            // The dependent document's ID comes from the first row of DanhSachChungTuPhuThuoc, so
            // an empty list throws IndexOutOfRangeException. The conflict call passes true for the
            // voucher number and false here for this document's number.
            if (CheckExistedSoChungTuKhongKemSoMayInDB(txtSoPhieu.Text, (Guid)_ChungTu.DanhSachChungTuPhuThuoc.DataTable.Rows[0]["ChungTuID"]) && (Config.CachSinhSoChungTu == GeneralLibs.CachSinhSoChungTu.TangTheoTungSoMay || Config.CachSinhSoChungTu == GeneralLibs.CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay))
                FrmEditRelativeChungTu_ResolveConflictSoChungTu(txtSoPhieu.Text, false, false);

            if (txtSoPhieu.Text == "")
            {
                throw new CustomException("Phải điền số của tất cả các Phiếu nhập kho", GeneralLibs.ExceptionType.InvalidInputInfo);
            }
            if (dateNgayPhieu.EditValue == null)
            {
                throw new CustomException("Phải nhập ngày tất cả các Phiếu nhập kho", GeneralLibs.ExceptionType.InvalidInputInfo);
            }

            if (cmbKho.EditValue == null || (Guid)cmbKho.EditValue == Guid.Empty)
            {
                throw new CustomException("Phải chọn kho xuất tất cả các Phiếu nhập kho", GeneralLibs.ExceptionType.InvalidInputInfo);
            }
            // The last check hands the line-level validation to the grid control's
            // CheckDetailKhoanMuc.
            if (!customGridKhoanMuc.CheckDetailKhoanMuc())
            {
                throw new CustomException("Không được để dòng trắng trong Phiếu chi tiết", GeneralLibs.ExceptionType.InvalidInputInfo);
            }
            return true;
        }
    }
}
