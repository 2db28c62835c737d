/*
 * Handles the header fields of a purchase-return voucher edit form, fills its totals from the
 * grid, exports the grid to Excel and checks stock before goods are issued. Header event handlers
 * write the chosen IDs into _ChungTu and keep linked editors in step: the debit account and the
 * payment method set each other, and the voucher date is mirrored to dateNgayPhieu. FillTongCong
 * sums columns of _GridDataSouce into the total text boxes. Each export method gets a prepared
 * DataSet from ExportToExcel, copies grid rows into one of its tables by position, and passes that
 * table on with a name built from header fields. CheckXuatHangAm opens its own SQL connection and
 * compares each row's Value1 with a quantity that TonKho computes for the chosen warehouse.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using GeneralLibs;
using Lists;
using BasicForms;
using DevExpress.XtraEditors;
using CustomControls;
using CustomSecurity;

namespace MuaHang
{
    /// <summary>
    /// Mua hàng trả lại
    /// </summary>
    public partial class FrmEditHangMuaTraLai : FrmEditChungTu
    {
        #region Event

        /// <summary>
        /// Only a non-empty Guid updates the name box and _ChungTu. A null or Guid.Empty selection
        /// leaves both as they were. If the lookup finds nothing, reading Ten throws, and the error
        /// is shown to the user and logged.
        /// </summary>
        private void cmbDoiTuong_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbDoiTuong.EditValue is Guid && (Guid)cmbDoiTuong.EditValue != Guid.Empty)
                {
                    txtTenDoiTuong.Text = DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)cmbDoiTuong.EditValue).Ten;
                    _ChungTu.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Nothing happens in the Saved, SavedInLedger or Undefined states. Only other states store
        /// the new tax rate and touch the grid rows.
        /// </summary>
        private void cmbThueSuat_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (_EditState == EditState.Saved || _EditState == EditState.SavedInLedger || _EditState == EditState.Undefined)
                    return;

                if (!(cmbThueSuat.EditValue is Guid) || (Guid)cmbThueSuat.EditValue == Guid.Empty)
                    return;

                // The new tax rate is stored on the voucher before any row is rewritten.
                _ChungTu.ThueSuat1ID = (Guid)cmbThueSuat.EditValue;
                FrmProgressBar.StartShowProgress("Đang tính lại thuế suất cho từng hàng hóa");
                // Each row's Value8 is written back with its own value, so every row raises its
                // column-change events. Deleted rows and empty cells are skipped.
                foreach (DataRow row in _GridDataSouce.Rows)
                {
                    if (row.RowState == DataRowState.Deleted || row["Value8"] == DBNull.Value)
                        continue;
                    // The cell is converted through its text. Text that does not parse throws, the
                    // catch below only logs it, and rows after that one are not rewritten.
                    decimal value8 = Convert.ToDecimal(row["Value8"].ToString());
                    row["Value8"] = value8;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.Log(ex);
            }
            finally
            {
                // This also runs after the early returns above, where StartShowProgress was never
                // called.
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// The cast throws when EditValue is not a Guid, for example null. The error is only
        /// logged, and the rate box keeps its old value.
        /// </summary>
        private void cmbTienTe_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                TienTe tienTe = DanhMucTienTe.Instance.GetByID((Guid)cmbTienTe.EditValue);
                txtTyGia.EditValue = tienTe.TyGia;
                // The rate box and its label are hidden when the currency's LaTienHoachToan is
                // true and shown otherwise.
                txtTyGia.Visible = !tienTe.LaTienHoachToan;
                lblTyGia.Visible = !tienTe.LaTienHoachToan;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.Log(ex);
            }
        }

        /// <summary>
        /// The date rules apply only when all of these hold: the current store's name, in upper
        /// case, contains the marker in the code; the user is neither SupAdmin nor in the Admin
        /// role; and the form is creating or modifying. In every other case any date is accepted.
        /// </summary>
        private void dateNgay_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            try
            {
                if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("MIREVEX"))
                {
                    if (User.CurUser.UserName != "SupAdmin" && !User.CurUser.RoleList.Contains("Admin"))
                    {
                        if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                        {
                            DateTime dtOld = default(DateTime);
                            DateTime dtNew = default(DateTime);
                            try
                            {
                                // Both values are parsed in this exact pattern. If parsing fails,
                                // the catch takes the values directly as dates, and an empty old
                                // value is treated as equal to the new one.
                                dtOld = DateTime.ParseExact(e.OldValue.ToString(), "dd/MM/yyyy HH:mm:ss", null);
                                dtNew = DateTime.ParseExact(e.NewValue.ToString(), "dd/MM/yyyy HH:mm:ss", null);
                            }
                            catch (Exception)
                            {
                                if (e.OldValue is DateTime) dtOld = (DateTime)e.OldValue;
                                if (e.NewValue is DateTime) dtNew = (DateTime)e.NewValue;
                                if (!(e.OldValue is DateTime)) dtOld = dtNew;
                            }

                            // Old minus new is positive when the date is moved back. From the 10th
                            // at 12:00 to the 8th at 00:00 gives 2.5 days, which is cancelled.
                            // From the 10th to the 8th at the same hour gives exactly 2 days,
                            // which passes.
                            TimeSpan diff = (dtOld - dtNew);
                            if (diff.TotalDays > 2)
                            {
                                // diff.Days drops the fraction, so the 2.5-day case above reports
                                // 2.
                                MessageBox.Show(string.Format("Không được sửa lùi về quá 2 ngày so với ngày cũ. HIện bạn đã sửa quá {0} ngày", diff.Days));
                                e.Cancel = true;
                            }
                            // A new date more than one day after the system time is rejected. With
                            // the system at 09:00 on the 10th, a new value of 10:00 on the 11th
                            // gives about -1.04 days and is cancelled. Both checks can show a
                            // message for the same change.
                            if ((CommonLib.GetSystemDateTime() - dtNew).TotalDays < -1)
                            {
                                MessageBox.Show(string.Format("Không được điền ngày vượt quá ngày hiện tại"));
                                e.Cancel = true;
                            }
                            if (User.CurUser.UserName != "SupAdmin")
                            {
                                // The change is logged only while modifying, and it is logged even
                                // when a check above has set e.Cancel.
                                if (_EditState == EditState.Modifying)
                                {
                                    NhatKySuDung.Insert2DB("Sửa", string.Format("ngày chứng từ {0} từ {1} thành {2}", _ChungTu.So, dtOld, dtNew));
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception) { }
        }

        private void dateNgay_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The second date editor always follows the voucher date.
                dateNgayPhieu.DateTime = dateNgay.DateTime;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void cmbTaiKhoanNo_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!(cmbTaiKhoanNo.EditValue is Guid) || (Guid)cmbTaiKhoanNo.EditValue == Guid.Empty)
                    return;
                // Finds the purchase payment method whose default payment account is the chosen
                // account. If none is found, PP.ID throws and the error is only logged.
                PhuongThucThanhToanMuaHang PP = DanhMucPhuongThucThanhToanMuaHang.Instance.GetByProperty("TaiKhoanThanhToanMacDinhID", (Guid)cmbTaiKhoanNo.EditValue);
                // The null check comes first because calling Equals on a null EditValue would
                // throw.
                if (cmbPhuongThucThanhToan.EditValue == null)
                    cmbPhuongThucThanhToan.EditValue = PP.ID;

                if (!cmbPhuongThucThanhToan.EditValue.Equals(PP.ID))
                    cmbPhuongThucThanhToan.EditValue = PP.ID;

            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.Log(ex);
            }
        }

        private void cmbPhuongThucThanhToan_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!(cmbPhuongThucThanhToan.EditValue is Guid) || (Guid)cmbPhuongThucThanhToan.EditValue == Guid.Empty)
                    return;
                // Reverse link: choosing a payment method selects its default payment account.
                cmbTaiKhoanNo.EditValue = DanhMucPhuongThucThanhToanMuaHang.Instance.GetByID((Guid)cmbPhuongThucThanhToan.EditValue).TaiKhoanThanhToanMacDinh.ID;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.Log(ex);
            }
        }

        #endregion

        #region Business

        /// <summary>
        /// Reads every column total from the grid, including rows whose state the grid still holds,
        /// and writes the results only to text boxes. SqlExceptions become CustomException
        /// messages, CustomException passes through, and any other error is rethrown as a plain
        /// Exception with the same message.
        /// </summary>
        protected override void FillTongCong()
        {
            try
            {
                decimal value = 0;

                decimal value7 = 0;
                decimal value13 = 0;
                decimal value1 = 0;
                _TongTienBanLe = 0;
                _TongTienThanhToan = 0;
                _TongTienVon = 0;
                decimal value5 = 0;
                // The sums are skipped when the grid has no rows, which leaves all of them at 0.
                if (_GridDataSouce.Rows.Count > 0)
                {
                    value7 = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value7)", "Value7 IS NOT NULL"));
                    value13 = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value13)", "Value13 IS NOT NULL"));
                    value1 = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value1)", "Value1 IS NOT NULL"));
                    value5 = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value5)", "Value5 IS NOT NULL"));
                }
                // value is the tax amount. With the tax combo disabled, it is Value7 minus Value5.
                // Otherwise it is taken out of a tax-inclusive total: with Value7 = 110 and a rate
                // of 0.1, 110 - 110/1.1 = 10. If no rate is chosen or the rate is not above zero,
                // the tax stays 0.
                if (!cmbThueSuat.Enabled)
                {
                    value = value7 - value5;
                }
                else if (cmbThueSuat.EditValue is Guid && (Guid)cmbThueSuat.EditValue != Guid.Empty)
                {
                    decimal MucThueSUat = DanhMucThueSuat.Instance.GetByID((Guid)cmbThueSuat.EditValue).MucThueSuat;
                    if (MucThueSUat > 0)
                        value = value7 - value7 / (decimal)(1 + MucThueSUat);
                }

                // Using the example above, the goods amount is 110 - 10 = 100 and the total is
                // 110. The discount box shows the Value13 sum minus the Value7 sum.
                txtTienHangNT.EditValue = value7 - value;
                txtTienChietKhauNT.EditValue = value13 - value7;
                txtTienVatNT.EditValue = value;
                txtSoTienNT.EditValue = value7;
                txtTongSoLuong.EditValue = value1;
                txtTienTheoGiaBiaNT.EditValue = value13;
                // A failure in this part is shown and logged but does not undo the header totals
                // already written.
                try
                {

                    txtSoTienNTPhieu.EditValue = (decimal)0;
                    // The slip box is set to 0 first. It receives the grid's Value3 sum only when
                    // _PhieuXuatKho has item lines.
                    if (_PhieuXuatKho.DanhSachKhoanMuc.DataTable.Rows.Count > 0)
                    {
                        decimal TongTienSLXuat = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value3)", "Value3 IS NOT NULL"));
                        txtSoTienNTPhieu.EditValue = TongTienSLXuat;
                    }
                }
                catch (Exception ex)
                {
                    FrmExceptionNotifier.ShowAndLog(ex);
                }
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Builds the same rows as ExportExcel but shows no progress bar and ignores errors from
        /// adding rows and from the export itself. Errors from casts and lookups before those steps
        /// still reach the caller.
        /// </summary>
        protected void ExportExcelSilent()
        {
            DataSet ds = new DataSet();
            ExportToExcel.PreparingTableForExportExcel(ref ds);

            DataTable DanhMucHangHoa = ds.Tables["DanhMucHangHoa"];
            DataTable MauNhapHoaDon = ds.Tables["MauNhapHoaDon"];

            string Ma = "";
            string MaLoaiHang = "";
            string TenHang = "";
            string MaCOLoai3 = "";
            string DonGia = "";
            string SoLuong = "";
            string SoHoaDon = "";
            string NgayHoaDon = "";

            decimal ThanhTien = 0;
            decimal Value1 = 0;
            decimal Value8 = 0;
            decimal Value5 = 0;
            decimal Value13 = 0;
            decimal Value9 = 0;
            decimal Value12 = 0;

            foreach (DataRow row in _GridDataSouce.Rows)
            {
                // The cast throws when a row's VatTuHangHoa1ID is DBNull. Rows whose item lookup
                // returns null are skipped.
                VatTuHangHoa a = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);

                if (a != null)
                {
                    Ma = a.Ma;
                    MaLoaiHang = DanhMucNhomVatTuHangHoa.Instance.GetByID(DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).NhomVatTuHangHoa.ID).Ma;
                    TenHang = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten;
                    // The Value6 cell goes into the Value5 variable and the Value8 cell into
                    // Value9. Each cast needs a non-null decimal in the cell.
                    Value12 = (decimal)row["Value12"];
                    Value1 = (decimal)row["Value1"];
                    Value5 = (decimal)row["Value6"];
                    Value9 = (decimal)row["Value8"];                    

                    try
                    {
                        // Rows.Add fills columns by position, so this order must match the
                        // MauNhapHoaDon columns that PreparingTableForExportExcel creates: code,
                        // Value1, Value6, Value8.
                        MauNhapHoaDon.Rows.Add(new object[] { Ma, Value1, Value5, Value9 });
                    }
                    catch (Exception ex)
                    { }
                }
                else
                {
                }
            }

            // Parts are not zero-padded. Day 5, month 3, hour 14 and minute 7 give
            // "5-3-<year>_14h7". The export name then joins the number, this stamp, the partner,
            // the payment method, the tax rate and the reason with underscores.
            string day = string.Format("{0}-{1}-{2}_{3}h{4}", dateNgay.DateTime.Day, dateNgay.DateTime.Month, dateNgay.DateTime.Year, dateNgay.DateTime.Hour, dateNgay.DateTime.Minute);
            string date = string.Format("{0}_{1}_{2}_{3}_{4}_{5}", txtSo.Text.Trim(), day, cmbDoiTuong.Text.Trim(), cmbPhuongThucThanhToan.Text.Trim(), cmbThueSuat.Text.Trim(), txtLyDo.Text.Trim());
            try
            {
                ExportToExcel.ExportDataToExcelSilent(MauNhapHoaDon, date);
            }
            catch (Exception ex)
            {
            }
            finally
            {
            }
        }

        /// <summary>
        /// Fills MauNhapHoaDon the same way as ExportExcelSilent. Here a failure to add a row or to
        /// export is rethrown as a plain Exception with the original message. The progress bar is
        /// closed in finally.
        /// </summary>
        protected override void ExportExcel()
        {
            DataSet ds = new DataSet();
            ExportToExcel.PreparingTableForExportExcel(ref ds);

            DataTable DanhMucHangHoa = ds.Tables["DanhMucHangHoa"];
            DataTable MauNhapHoaDon = ds.Tables["MauNhapHoaDon"];

            string Ma = "";
            string MaLoaiHang = "";
            string TenHang = "";
            string MaCOLoai3 = "";
            string DonGia = "";
            string SoLuong = "";
            string SoHoaDon = "";
            string NgayHoaDon = "";

            decimal ThanhTien = 0;
            decimal Value1 = 0;
            decimal Value8 = 0;
            decimal Value5 = 0;
            decimal Value13 = 0;
            decimal Value9 = 0;
            decimal Value12 = 0;

            foreach (DataRow row in _GridDataSouce.Rows)
            {
                VatTuHangHoa a = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);

                if (a != null)
                {
                    Ma = a.Ma;
                    MaLoaiHang = DanhMucNhomVatTuHangHoa.Instance.GetByID(DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).NhomVatTuHangHoa.ID).Ma;
                    TenHang = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten;
                    Value12 = (decimal)row["Value12"];
                    Value1 = (decimal)row["Value1"];
                    Value5 = (decimal)row["Value6"];
                    Value9 = (decimal)row["Value8"];                    

                    try
                    {
                        // Positional row: item code, Value1, Value6, Value8.
                        MauNhapHoaDon.Rows.Add(new object[] { Ma, Value1, Value5, Value9 });
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
                else
                {
                }
            }

            // The export name is the voucher number, the company name from Config and the partner
            // text, joined by hyphens.
            string date = string.Format("{0}-{1}-{2}", txtSo.Text, Config.TenDoanhNghiep, cmbDoiTuong.Text);
            try
            {
                FrmProgressBar.StartShowProgress();
                ExportToExcel.ExportDataToExcel(MauNhapHoaDon, date);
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
        /// Writes one KhoanMucChungTu row per grid row, then a total row, and exports them under a
        /// three-line title.
        /// </summary>
        protected override void ExportExcelFullInfo()
        {
            DataSet ds = new System.Data.DataSet();
            ExportToExcel.PreparingTableForExportExcel(ref ds);
            DataTable data = ds.Tables["KhoanMucChungTu"];

            string ma = "";
            string ten = "";
            string donvitinh = "";
            decimal soluong = 0;
            decimal dongiankbvat = 0;
            decimal dvat = 0;
            decimal dongiavat = 0;
            decimal thanhtienvat = 0;
            foreach (DataRow row in _GridDataSouce.Rows)
            {
                try
                {
                    // Unlike the other exports, a null item is not skipped. a.Ma throws, and the
                    // error is rethrown as a plain Exception, so the export stops.
                    VatTuHangHoa a = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);
                    ma = a.Ma;
                    ten = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten;
                    donvitinh = a.DonViTinh;
                    soluong = (decimal)row["Value1"];
                    dongiankbvat = (decimal)row["Value12"];
                    dvat = (decimal)row["Value8"];
                    dongiavat = (decimal)row["Value6"];
                    thanhtienvat = (decimal)row["Value7"];
                    // Eight positional columns: code, name, unit, Value1, Value12, Value8, Value6,
                    // Value7.
                    data.Rows.Add(
                        new object[]{ ma,ten,donvitinh,soluong,dongiankbvat,dvat,dongiavat,thanhtienvat}
                        );                    
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }                
            }
            // The total row takes the voucher's SoTienNT, not a sum of the rows above it.
            data.Rows.Add(
                new object[] { null, "Tổng:", null, null, null, null, null, _ChungTu.SoTienNT }
                );
            // Title lines are the voucher type name in upper case, the number with the date in
            // ToVnFormat, and the partner name. A failed partner lookup throws before any progress
            // bar is shown.
            DoiTuongNghiepVu dtnv = DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID);
            string[] title = new string[]{
                DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten.ToUpper(),
                string.Format("Số: {0} - Ngày: {1}", _ChungTu.So, _ChungTu.Ngay.ToVnFormat()),
                string.Format("Đối tác: {0}", dtnv.Ten)
            };
            string date = string.Format("{0}-{1}-{2}", txtSo.Text, Config.TenDoanhNghiep, cmbDoiTuong.Text);
            try
            {
                FrmProgressBar.StartShowProgress();
                ExportToExcel.ExportDataToExcel(title,data, date);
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
        /// Same as ExportExcel, but the tables come from PreparingTableForExportExcelForValraRel
        /// and each row gets a fifth column taken from Text1.
        /// </summary>
        protected override void ExportExcelForValraRel()
        {
            DataSet ds = new DataSet();
            ExportToExcel.PreparingTableForExportExcelForValraRel(ref ds);

            DataTable DanhMucHangHoa = ds.Tables["DanhMucHangHoa"];
            DataTable MauNhapHoaDon = ds.Tables["MauNhapHoaDon"];

            string Ma = "";
            string MaLoaiHang = "";
            string TenHang = "";
            string MaCOLoai3 = "";
            string DonGia = "";
            string SoLuong = "";
            string SoHoaDon = "";
            string NgayHoaDon = "";

            decimal ThanhTien = 0;
            decimal Value1 = 0;
            decimal Value8 = 0;
            decimal Value5 = 0;
            decimal Value13 = 0;
            decimal Value9 = 0;
            decimal Value12 = 0;
            string So = "";

            foreach (DataRow row in _GridDataSouce.Rows)
            {
                VatTuHangHoa a = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);

                if (a != null)
                {
                    Ma = a.Ma;
                    MaLoaiHang = DanhMucNhomVatTuHangHoa.Instance.GetByID(DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).NhomVatTuHangHoa.ID).Ma;
                    TenHang = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten;
                    Value12 = (decimal)row["Value12"];
                    Value1 = (decimal)row["Value1"];
                    Value5 = (decimal)row["Value6"];
                    Value9 = (decimal)row["Value8"];
                    // A row whose Text1 is not a string exports an empty value.
                    So = row["Text1"] is string ? row["Text1"].ToString() : "";

                    try
                    {
                        // The fifth position must match the extra column in the tables prepared
                        // for this variant.
                        MauNhapHoaDon.Rows.Add(new object[] { Ma, Value1, Value5, Value9, So});
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
                else
                {
                }
            }

            string date = string.Format("{0}-{1}-{2}", txtSo.Text, Config.TenDoanhNghiep, cmbDoiTuong.Text);
            try
            {
                FrmProgressBar.StartShowProgress();
                ExportToExcel.ExportDataToExcel(MauNhapHoaDon, date);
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
        /// Same as ExportExcelFullInfo, with a ninth column from Text1. The total row fills that
        /// column with an empty string so its width still matches.
        /// </summary>
        protected override void ExportExcelFullInfoForValraRel()
        {
            DataSet ds = new System.Data.DataSet();
            ExportToExcel.PreparingTableForExportExcelForValraRel(ref ds);
            DataTable data = ds.Tables["KhoanMucChungTu"];

            string ma = "";
            string ten = "";
            string donvitinh = "";
            decimal soluong = 0;
            decimal dongiankbvat = 0;
            decimal dvat = 0;
            decimal dongiavat = 0;
            decimal thanhtienvat = 0;
            string so = "";
            foreach (DataRow row in _GridDataSouce.Rows)
            {
                try
                {
                    VatTuHangHoa a = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);
                    ma = a.Ma;
                    ten = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten;
                    donvitinh = a.DonViTinh;
                    soluong = (decimal)row["Value1"];
                    dongiankbvat = (decimal)row["Value12"];
                    dvat = (decimal)row["Value8"];
                    dongiavat = (decimal)row["Value6"];
                    thanhtienvat = (decimal)row["Value7"];
                    // As above, so is empty when Text1 is not a string.
                    so = row["Text1"] is string ? row["Text1"].ToString() : "";
                    // Nine positional columns: the eight of ExportExcelFullInfo followed by the
                    // Text1 value.
                    data.Rows.Add(
                        new object[] { ma, ten, donvitinh, soluong, dongiankbvat, dvat, dongiavat, thanhtienvat, so }
                    );
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }
            data.Rows.Add(
                new object[] { null, "Tổng:", null, null, null, null, null, _ChungTu.SoTienNT, "" }
                );
            DoiTuongNghiepVu dtnv = DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID);
            string[] title = new string[]{
                DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten.ToUpper(),
                string.Format("Số: {0} - Ngày: {1}", _ChungTu.So, _ChungTu.Ngay.ToVnFormat()),
                string.Format("Đối tác: {0}", dtnv.Ten)
            };
            string date = string.Format("{0}-{1}-{2}", txtSo.Text, Config.TenDoanhNghiep, cmbDoiTuong.Text);
            try
            {
                FrmProgressBar.StartShowProgress();
                ExportToExcel.ExportDataToExcel(title, data, date);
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
        /// Returns true at once unless Config.DuocPhepXuatHangAm equals KhongDuocPhep. Otherwise it
        /// returns true only when every row passes the check. A shortfall or a missing warehouse
        /// throws a CustomException instead of returning false.
        /// </summary>
        protected override bool CheckXuatHangAm()
        {
            if (Config.DuocPhepXuatHangAm != DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
                return true;
            // The connection is opened for this check alone and is closed in finally on every path
            // after it is created.
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();
                // The warehouse is checked after the connection is opened, so the finally block
                // still closes it.
                if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
                    throw new CustomException("Chưa chọn kho xuất", ExceptionType.GeneralUserError);
                string st = "Không đủ hàng để xuất:\r\n";
                foreach (DataRow row in _GridDataSouce.Rows)
                {
                    // Rows whose item is not a Guid are not checked. For checked rows, one command
                    // object is reused for each stock calculation.
                    if (row["VatTuHangHoa1ID"] is Guid)
                    {
                        // The quantity is computed for the chosen warehouse at one second before
                        // the voucher date.
                        decimal slton =
                            TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(cmd, dateNgay.DateTime.AddSeconds(-1), (Guid)cmbKho.EditValue, (Guid)row["VatTuHangHoa1ID"]).SoLuong;
                        // Each row whose Value1 exceeds that quantity adds a line with the item
                        // name and the quantity in "0.#" format, so 3.24 shows as "3.2" and 5
                        // shows as "5".
                        if (slton < (decimal)row["Value1"]) st += string.Format(" '{0}'. SL tồn: {1}\r\n", DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten, slton.ToString("0.#"));
                    }
                }
                // Throws only if at least one line was added after the fixed heading, so all short
                // items are reported together.
                if (st != "Không đủ hàng để xuất:\r\n" && st != "") throw new CustomException(st, ExceptionType.GeneralUserError);
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                // The CustomExceptions thrown above pass through unchanged. Any other non-SQL
                // error becomes a plain Exception with the same message.
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                cnn.Close();
            }
            return true;
        }

        #endregion
    }
}
