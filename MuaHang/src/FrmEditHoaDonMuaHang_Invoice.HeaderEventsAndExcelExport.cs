/*
 * Keeps the header editors of a purchase-invoice form in step with each other and turns the line
 * grid into Excel exports. Changing the tax rate, currency, credit account or date updates the
 * header fields that depend on it. A tax-rate change also rewrites each line's Value8 in
 * _GridDataSouce and then calls FillTongCong, which sums the grid into the total boxes. Each
 * export method reads _GridDataSouce, looks up each line's product in the DanhMucVatTuHangHoa
 * catalog, fills a table prepared by ExportToExcel and passes it on with a file name built from
 * header controls. CheckFullInfo checks the header, the warehouse-receipt fields and the grid,
 * throwing a CustomException at the first gap it finds.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BasicForms;
using GeneralLibs;
using CustomControls;
using ListForms;
using DevExpress.XtraEditors.Repository;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Lists;
using DevExpress.Data;
using DevExpress.Utils;
using CrystalDecisions.CrystalReports.Engine;


namespace MuaHang
{
    public partial class FrmEditHoaDonMuaHang_Invoice:FrmEditChungTu
    {
        /// <summary>
        /// Runs when the tax-rate combo changes. It shows the chosen rate as a whole percent,
        /// stores its ID on _ChungTu, touches each line's tax column and then recomputes the
        /// totals. Any exception is logged rather than shown.
        /// </summary>
        private void cmbThueSuat_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // No recalculation happens while the document is saved, saved in the ledger or in
                // an undefined state, so loading or viewing a finished voucher leaves its lines
                // untouched.
                if (_EditState == EditState.SavedInLedger || _EditState == EditState.Undefined || _EditState == EditState.Saved)
                {
                    return;
                }
                // A cleared combo or a non-Guid value ends the handler here, before any lookup or
                // grid work.
                if (!(cmbThueSuat.EditValue is Guid) || (Guid)cmbThueSuat.EditValue == Guid.Empty)
                {
                    return;
                }
                Lists.ThueSuat muc = Lists.DanhMucThueSuat.Instance.GetByID((Guid)cmbThueSuat.EditValue);
                // MucThueSuat is stored as a fraction and shown as a rounded percent: a rate of
                // 0.1 gives 10, shown as "10 %", and 0.05 gives "5 %".
                txtMucThueSuat.Text = Math.Round(muc.MucThueSuat * 100).ToString() + " %";
                _ChungTu.ThueSuat1ID = muc.ID;

                // The progress bar stays up while every line is rewritten. The finally block
                // closes it even when the loop throws.
                FrmProgressBar.StartShowProgress("Đang tính lại thuế suất cho từng hàng hóa");

                // Writing each line's Value8 back to itself is an assignment, so the DataTable
                // raises its column-changing and column-changed events for every row that has a
                // value. Any recalculation hooked to those events runs for each line before the
                // totals are summed.
                foreach (DataRow r in _GridDataSouce.Rows)
                {
                    // The value goes through ToString before conversion. A deleted row or a DBNull
                    // cell is skipped, so an empty line does not stop the loop.
                    if (r.RowState == DataRowState.Deleted || r["Value8"] == DBNull.Value)
                        continue;
                    decimal value6 = Convert.ToDecimal(r["Value8"].ToString());
                    r["Value8"] = value6;
                }

                if (_GridDataSouce == null) return;
                // Totals are summed only after all lines have been rewritten, so they reflect each
                // line's updated values.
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
        /// Copies the chosen currency's exchange rate into txtTyGia. It also switches which fields
        /// are visible, depending on whether the currency is the accounting currency
        /// (LaTienHoachToan).
        /// </summary>
        private void cmbTienTe_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!(cmbTienTe.EditValue is Guid) || (Guid)cmbTienTe.EditValue == Guid.Empty)
                {
                    return;
                }
                Lists.TienTe tienTe = Lists.DanhMucTienTe.Instance.GetByID((Guid)cmbTienTe.EditValue);
                // The rate box is filled before the visibility changes, so it already holds the
                // catalog rate for a foreign currency when it appears.
                txtTyGia.EditValue = tienTe.TyGia;
                // With the accounting currency, the rate box and its label are hidden and the
                // SoTienNT label and box are shown. A foreign currency reverses all four.
                txtTyGia.Visible = !tienTe.LaTienHoachToan;
                lblTyGia.Visible = !tienTe.LaTienHoachToan;
                lblTienVat.Text = string.Format("Tiền VAT", Lists.DanhMucTienTe.Instance.GetTienHoachToan().Ma);
                lblSoTienNT.Visible = tienTe.LaTienHoachToan;
                txtSoTienNT.Visible = tienTe.LaTienHoachToan;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.Log(ex);
            }
        }

        /// <summary>
        /// Finds the purchase payment method whose TaiKhoanThanhToanMacDinhID matches the chosen
        /// credit account and selects it in cmbPhuongThucThanhToan. A combo value that is not a
        /// Guid fails the cast, and that error is only logged.
        /// </summary>
        private void cmbTaiKhoanCo_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                Lists.PhuongThucThanhToanMuaHang rServicePaymentForInvoice = Lists.DanhMucPhuongThucThanhToanMuaHang.Instance.
                GetByProperty("TaiKhoanThanhToanMacDinhID", (Guid)cmbTaiKhoanCo.EditValue);
                // Together with the next check, this always leaves the payment combo on the
                // matched method's ID. It is assigned only when empty or different, so the combo's
                // own change event does not fire when it already matches.
                if (cmbPhuongThucThanhToan.EditValue == null)
                    cmbPhuongThucThanhToan.EditValue = rServicePaymentForInvoice.ID;
                if (!cmbPhuongThucThanhToan.EditValue.Equals(rServicePaymentForInvoice.ID))
                    cmbPhuongThucThanhToan.EditValue = rServicePaymentForInvoice.ID;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.Log(ex);
            }
        }

        /// <summary>
        /// Keeps the receipt date (dateNgayPhieu) equal to the invoice date. This is skipped when
        /// the current store's upper-cased name contains the marker string tested below, and then
        /// the two dates are edited separately.
        /// </summary>
        private void dateNgay_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!DanhMucStore.CurrentStoreNameUpper().Contains("3BRIVEDEX"))
                    dateNgayPhieu.DateTime = dateNgay.DateTime;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Runs before the invoice date changes and can veto it through e.Cancel. The rules apply
        /// only when the current store's name contains a given marker, only to users who are
        /// neither the SupAdmin account nor in the Admin role, and only while creating or
        /// modifying. Any exception is swallowed, which leaves the change allowed.
        /// </summary>
        private void dateNgay_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            try
            {
                if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("MIREVEX"))
                {
                    if ((CustomSecurity.User.CurUser.UserName != "SupAdmin") && !CustomSecurity.User.CurUser.RoleList.Contains("Admin"))
                    {
                        if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                        {
                            // Both start as DateTime.MinValue. If parsing fails and neither value
                            // is a DateTime, they stay equal and no limit below is triggered.
                            DateTime oldTime = new DateTime();
                            DateTime newTime = new DateTime();
                            try
                            {
                                // Both values are parsed in the "dd/MM/yyyy HH:mm:ss" text form. If
                                // parsing fails, the catch takes the values directly as dates, and
                                // an empty old value is treated as equal to the new one.
                                oldTime = DateTime.ParseExact(e.OldValue.ToString(), "dd/MM/yyyy HH:mm:ss", null);
                                newTime = DateTime.ParseExact(e.NewValue.ToString(), "dd/MM/yyyy HH:mm:ss", null);
                            }
                            catch (Exception ex)
                            {
                                if (e.OldValue is DateTime) oldTime = (DateTime)e.OldValue;
                                if (e.NewValue is DateTime) newTime = (DateTime)e.NewValue;
                                if (!(e.OldValue is DateTime)) oldTime = newTime;
                            }
                            // oldTime minus newTime is positive when the date moves backwards. For
                            // example, moving from the 10th to the 7th gives 3 days, which is over
                            // the limit of 2 and cancels the change. Moving forward gives a
                            // negative span, which is never rejected here.
                            TimeSpan dt = oldTime - newTime;
                            if (dt.TotalDays > 2)
                            {
                                MessageBox.Show(
                                    String.Format("Không được sửa lùi về quá 2 ngày so với ngày cũ. HIện bạn đã sửa quá {0} ngày", dt.Days));
                                e.Cancel = true;
                            }
                            // A new date more than one day after the system clock is rejected: 1.5
                            // days ahead gives -1.5, which is below -1. Up to one day ahead is
                            // accepted.
                            if ((GeneralLibs.CommonLib.GetSystemDateTime() - newTime).TotalDays < -1)
                            {
                                MessageBox.Show(
                                   String.Format("Không được điền ngày vượt quá ngày hiện tại"));
                                e.Cancel = true;
                            }

                            if (CustomSecurity.User.CurUser.UserName != "SupAdmin")
                            {
                                // When an existing voucher is modified, the old and new dates are
                                // written to the usage log (NhatKySuDung) with the voucher number.
                                // This happens whether or not a check above set e.Cancel.
                                if (_EditState == EditState.Modifying)
                                {
                                    NhatKySuDung.Insert2DB("Sửa", String.Format("ngày chứng từ {0} từ {1} thành {2}", _ChungTu.So, oldTime, newTime));
                                }
                            }
                        }


                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Builds the short invoice layout ("MauNhapHoaDon") and writes it through
        /// ExportDataToExcelSilent. Errors from adding rows or from the export are swallowed, so
        /// the caller gets no signal.
        /// </summary>
        protected void ExportExcelSilent()
        {
            DataSet ds = new DataSet();
            ExportToExcel.PreparingTableForExportExcel(ref ds);

            DataTable tblKhoanMuc = ds.Tables["MauNhapHoaDon"];

            string maHH = "";
            string maLoai = "";
            string tenHH = "";

            decimal donGia = 0;
            decimal soLuong = 0;
            decimal thanhTien = 0;
            decimal thue = 0;

            Lists.VatTuHangHoa vt;

            // Lines whose product is not found in the catalog are left out. A DBNull or deleted
            // VatTuHangHoa1ID makes the Guid cast throw, and that error is not caught inside this
            // method.
            foreach (DataRow row in _GridDataSouce.Rows)
            {
                vt = Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)(row["VatTuHangHoa1ID"]));
                if (vt != null)
                {
                    maHH = vt.Ma;
                    maLoai = Lists.DanhMucNhomVatTuHangHoa.Instance.GetByID(Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).NhomVatTuHangHoa.ID).Ma;
                    tenHH = Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten;
                    donGia = (decimal)row["Value12"];
                    soLuong = (decimal)row["Value1"];
                    thanhTien = (decimal)row["Value6"];
                    thue = (decimal)row["Value8"];

                    try
                    {
                        // Only four values go into each row: product code, quantity (Value1),
                        // Value6 and Value8. The order must match the column order that
                        // PreparingTableForExportExcel gives the table.
                        tblKhoanMuc.Rows.Add(
                            maHH,
                            soLuong,
                                                          thanhTien, thue
                            );

                    }
                    catch (Exception ex)
                    {

                    }
                }
            }



            // The date parts are not zero-padded, so 9:05 gives "9h5". The file name then joins
            // the voucher number, this date text, the supplier, the payment method, the tax rate
            // and the reason, with underscores between them.
            string ngayThang = String.Format("{0}-{1}-{2}_{3}h{4}", dateNgay.DateTime.Day, dateNgay.DateTime.Month, dateNgay.DateTime.Year, dateNgay.DateTime.Hour, dateNgay.DateTime.Minute);
            string fileName = String.Format("{0}_{1}_{2}_{3}_{4}_{5}", txtSo.Text.Trim(), ngayThang, cmbDoiTuong.Text.Trim(), cmbPhuongThucThanhToan.Text.Trim(), cmbThueSuat.Text.Trim(), txtLyDo.Text.Trim());
            try
            {
                ExportToExcel.ExportDataToExcelSilent(tblKhoanMuc, fileName);
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Does the same row-building as ExportExcelSilent, but surfaces errors. A failure while
        /// adding a row or exporting is rethrown as a plain Exception carrying only the original
        /// message, so the original exception type and stack are lost.
        /// </summary>
        protected override void ExportExcel()
        {
            DataSet ds = new DataSet();
            ExportToExcel.PreparingTableForExportExcel(ref ds);

            DataTable tblKhoanMuc = ds.Tables["MauNhapHoaDon"];

            string maHH = "";
            string maLoai = "";
            string tenHH = "";

            decimal donGia = 0;
            decimal soLuong = 0;
            decimal thanhTien = 0;
            decimal thue = 0;

            Lists.VatTuHangHoa vt;

            foreach (DataRow row in _GridDataSouce.Rows)
            {
                vt = Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)(row["VatTuHangHoa1ID"]));
                if (vt != null)
                {
                    maHH = vt.Ma;
                    maLoai = Lists.DanhMucNhomVatTuHangHoa.Instance.GetByID(Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).NhomVatTuHangHoa.ID).Ma;
                    tenHH = Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten;
                    donGia = (decimal)row["Value12"];
                    soLuong = (decimal)row["Value1"];
                    thanhTien = (decimal)row["Value6"];
                    thue = (decimal)row["Value8"];

                    try
                    {
                        tblKhoanMuc.Rows.Add(
                            maHH,
                            soLuong,
                                                          thanhTien, thue
                            );

                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
            }

            // The file name is the voucher number, the company name from Config and the supplier
            // text, joined by hyphens.
            string fileName = String.Format("{0}-{1}-{2}", txtSo.Text, GeneralLibs.Config.TenDoanhNghiep, cmbDoiTuong.Text);

            try
            {
                try
                {
                    // The progress bar opens just before the export, and the outer finally always
                    // closes it, including when the export throws.
                    FrmProgressBar.StartShowProgress();
                    ExportToExcel.ExportDataToExcel(tblKhoanMuc, fileName);
                }

                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Exports every grid line with code, name, unit, quantity, price and three value columns
        /// into the "KhoanMucChungTu" table. It then adds a total row and three heading lines, and
        /// exports them with a progress bar.
        /// </summary>
        protected override void ExportExcelFullInfo()
        {
            #region
            DataSet ds = new DataSet();
            ExportToExcel.PreparingTableForExportExcel(ref ds);

            DataTable tblHangHoa = ds.Tables["KhoanMucChungTu"];

            string maVatTu = "";
            string tenVatTu = "";
            string dvt = "";
            decimal soLuong = 0;
            decimal donGia = 0;
            decimal thanhTien = 0;
            decimal ck = 0;
            decimal donGiaSauCk = 0;

            // Unlike the short export, there is no null check on the product. A line without a
            // catalog match, or any bad cast, throws, and the error is rethrown, so the export
            // stops at the first bad line.
            foreach (DataRow row in _GridDataSouce.Rows)
            {
                try
                {
                    Lists.VatTuHangHoa vt = Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);

                    maVatTu = vt.Ma;
                    tenVatTu = Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten;
                    dvt = vt.DonViTinh;
                    soLuong = (decimal)row["Value1"];
                    donGia = (decimal)row["Value12"];
                    // Column use follows the code, not the variable names: the sixth column gets
                    // Value8, the seventh Value6 and the eighth Value7. The row arguments must
                    // stay in the table's column order.
                    thanhTien = (decimal)row["Value8"];
                    ck = (decimal)row["Value6"];
                    donGiaSauCk = (decimal)row["Value7"];

                    tblHangHoa.Rows.Add(
                        maVatTu, tenVatTu, dvt, soLuong, donGia, thanhTien,
                        ck, donGiaSauCk
                    );
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }

            // The total row puts "Tổng:" in the name column and _ChungTu.SoTienNT in the sixth
            // column, and leaves the rest null. Its eight values match the eight line columns.
            tblHangHoa.Rows.Add(null, "Tổng:", null
                                    , null, null, _ChungTu.SoTienNT, null, null
            );

            // The voucher needs a DoiTuongNghiepVu1ID and a LoaiChungTuID. Both are cast to Guid,
            // so a null value throws here.
            DoiTuongNghiepVu dt = Lists.DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)_ChungTu.DoiTuongNghiepVu1ID);
            // The three heading lines are the voucher type name in upper case, the number with the
            // date in ToVnFormat form, and the partner name.
            string[] headers = new string[] { Lists.DanhMucLoaiChungTu.Instance.GetByID((Guid)_ChungTu.LoaiChungTuID).Ten.ToUpper(),
                                              string.Format("Số: {0} - Ngày: {1}", _ChungTu.So, _ChungTu.Ngay.ToVnFormat()),
                                              string.Format("Đối tác: {0}", dt.Ten)};

            string fileName = String.Format("{0}-{1}-{2}", txtSo.Text, GeneralLibs.Config.TenDoanhNghiep, cmbDoiTuong.Text);

            try
            {
                FrmProgressBar.StartShowProgress();
                ExportToExcel.ExportDataToExcel(headers, tblHangHoa, fileName);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
            #endregion
        }

        /// <summary>
        /// Same as ExportExcel, but uses the ValraRel table layout with an extra note column.
        /// </summary>
        protected override void ExportExcelForValraRel()
        {
            DataSet ds = new DataSet();
            // The ValraRel preparation gives "MauNhapHoaDon" a fifth column, which receives the
            // note from Text1.
            ExportToExcel.PreparingTableForExportExcelForValraRel(ref ds);

            DataTable tblKhoanMuc = ds.Tables["MauNhapHoaDon"];

            string maHH = "";
            string maLoai = "";
            string tenHH = "";

            decimal donGia = 0;
            decimal soLuong = 0;
            decimal thanhTien = 0;
            decimal thue = 0;

            string ghiChu = "";

            Lists.VatTuHangHoa vt;

            // As in ExportExcel, lines whose product is not found are skipped, and any error while
            // adding a row is rethrown with its message only.
            foreach (DataRow row in _GridDataSouce.Rows)
            {
                vt = Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)(row["VatTuHangHoa1ID"]));
                if (vt != null)
                {
                    maHH = vt.Ma;
                    maLoai = Lists.DanhMucNhomVatTuHangHoa.Instance.GetByID(Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).NhomVatTuHangHoa.ID).Ma;
                    tenHH = Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten;
                    donGia = (decimal)row["Value12"];
                    soLuong = (decimal)row["Value1"];
                    thanhTien = (decimal)row["Value6"];
                    thue = (decimal)row["Value8"];

                    // ghiChu takes Text1 when it holds a string. A line with a null note exports
                    // an empty note.
                    ghiChu = row["Text1"] is string ? row["Text1"].ToString() : "";

                    try
                    {
                        tblKhoanMuc.Rows.Add(
                            maHH,
                            soLuong,
                                                          thanhTien, thue
                            , ghiChu);

                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
            }

            // The file name and the progress-bar handling are the same as in ExportExcel.
            string fileName = String.Format("{0}-{1}-{2}", txtSo.Text, GeneralLibs.Config.TenDoanhNghiep, cmbDoiTuong.Text);

            try
            {
                try
                {
                    FrmProgressBar.StartShowProgress();
                    ExportToExcel.ExportDataToExcel(tblKhoanMuc, fileName);
                }

                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }

        }

        /// <summary>
        /// ValraRel form of the full-info export, with a ninth note column. The total row passes ""
        /// for the note to fill that column.
        /// </summary>
        protected override void ExportExcelFullInfoForValraRel()
        {
            #region
            DataSet ds = new DataSet();
            // The ValraRel preparation is used here too, so "KhoanMucChungTu" has nine columns and
            // every row added to it must pass nine values.
            ExportToExcel.PreparingTableForExportExcelForValraRel(ref ds);

            DataTable tblHangHoa = ds.Tables["KhoanMucChungTu"];

            string maVatTu = "";
            string tenVatTu = "";
            string dvt = "";
            decimal soLuong = 0;
            decimal donGia = 0;
            decimal thanhTien = 0;
            decimal ck = 0;
            decimal donGiaSauCk = 0;

            string ghiChu = "";

            // Each line must have a catalog product. A missing one makes vt.Ma throw, and the
            // error is rethrown, stopping the export.
            foreach (DataRow row in _GridDataSouce.Rows)
            {
                try
                {

                    Lists.VatTuHangHoa vt = Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);
                    maVatTu = vt.Ma;
                    tenVatTu = Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten;
                    dvt = vt.DonViTinh;
                    soLuong = (decimal)row["Value1"];
                    donGia = (decimal)row["Value12"];
                    thanhTien = (decimal)row["Value8"];
                    ck = (decimal)row["Value6"];
                    donGiaSauCk = (decimal)row["Value7"];

                    // As in the short ValraRel export, a line without a string note exports an
                    // empty note.
                    ghiChu = row["Text1"] is string ? row["Text1"].ToString() : "";

                    tblHangHoa.Rows.Add(
                        maVatTu, tenVatTu, dvt, soLuong, donGia, thanhTien,
                      ck, donGiaSauCk, ghiChu
                    );
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }

            tblHangHoa.Rows.Add(null, "Tổng:", null
                                    , null, null, _ChungTu.SoTienNT, null, null, ""
                                    );

            // The headers and the file name are built the same way as in ExportExcelFullInfo.
            DoiTuongNghiepVu dt = Lists.DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)_ChungTu.DoiTuongNghiepVu1ID);
            string[] headers = new string[] { Lists.DanhMucLoaiChungTu.Instance.GetByID((Guid)_ChungTu.LoaiChungTuID).Ten.ToUpper(),
                                              string.Format("Số: {0} - Ngày: {1}", _ChungTu.So, _ChungTu.Ngay.ToVnFormat()),
                                              string.Format("Đối tác: {0}", dt.Ten)};

            string fileName = String.Format("{0}-{1}-{2}", txtSo.Text, GeneralLibs.Config.TenDoanhNghiep, cmbDoiTuong.Text);

            try
            {
                FrmProgressBar.StartShowProgress();
                ExportToExcel.ExportDataToExcel(headers, tblHangHoa, fileName);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
            #endregion
        }







        /// <summary>
        /// Sums the grid into the header total boxes using three line products: Value1×Value6,
        /// Value1×Value12 and Value1×Value4. VAT is the difference between the first and the third.
        /// For one line with Value1=2, Value6=110, Value4=100 and Value12=120, the sums are 220,
        /// 240 and 200. That gives VAT 20, goods 200, discount 240−220=20 and amount 220.
        /// </summary>
        protected override void FillTongCong()
        {
            try
            {
                decimal tienVatNguyenTe = 0;
                decimal tongTienTheoGiaBia = 0;
                decimal tongTienTheoGiaSauChietKhau = 0;
                decimal tongTheoGiaSauChietKhau6 = 0;
                decimal tongSoLuong = 0;


                // These three running totals are reset to zero on every call. This method does not
                // recompute them.
                _TongTienBanLe = 0;
                _TongTienThanhToan = 0;
                _TongTienVon = 0;
                // With no rows, every sum stays 0, so all total boxes show 0.
                if (_GridDataSouce.Rows.Count > 0)
                {
                    try
                    {
                        // Field<decimal> throws on a DBNull cell or a deleted row. The catch then
                        // falls back to summing a stored column (Value7 here) over the non-null
                        // rows.
                        tongTienTheoGiaSauChietKhau = _GridDataSouce.AsEnumerable().Sum(r => r.Field<decimal>("Value1") * r.Field<decimal>("Value6"));

                    }
                    catch (Exception ex)
                    {
                        // If the fallback also fails, for example because no row has a non-null
                        // Value7, the error reaches the outer catch and none of the boxes is
                        // updated.
                        tongTienTheoGiaSauChietKhau = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value7)", "Value7 IS NOT NULL"));
                    }

                    try
                    {
                        tongTienTheoGiaBia = _GridDataSouce.AsEnumerable().Sum(r => r.Field<decimal>("Value1") * r.Field<decimal>("Value12"));
                    }
                    catch (Exception ex)
                    {
                        tongTienTheoGiaBia = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value13)", "Value13 IS NOT NULL"));
                    }

                    try
                    {
                        // A failing quantity sum is ignored, and the quantity total stays 0 while
                        // the other totals are still filled.
                        tongSoLuong = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value1)", "Value1 IS NOT NULL"));
                    }
                    catch (Exception ex)
                    {

                    }

                    try
                    {
                        // The fallback for Value1×Value4 is the stored column Value5.
                        tongTheoGiaSauChietKhau6 = _GridDataSouce.AsEnumerable().Sum(r => r.Field<decimal>("Value1") * r.Field<decimal>("Value4"));
                    }
                    catch (Exception ex)
                    {
                        tongTheoGiaSauChietKhau6 = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value5)", "Value5 IS NOT NULL"));
                    }
                }

                tienVatNguyenTe = tongTienTheoGiaSauChietKhau - tongTheoGiaSauChietKhau6;

                // Subtracting VAT from the total gives back exactly the Value1×Value4 sum, so the
                // goods amount equals that sum.
                txtTienHangNT.EditValue = tongTienTheoGiaSauChietKhau - tienVatNguyenTe;
                txtTienChietKhauNT.EditValue = tongTienTheoGiaBia - tongTienTheoGiaSauChietKhau;
                txtTienVatNT.EditValue = tienVatNguyenTe;
                txtSoTienNT.EditValue = tongTienTheoGiaSauChietKhau;
                txtTongSoLuong.EditValue = tongSoLuong;
                txtTienTheoGiaBiaNT.EditValue = tongTienTheoGiaBia;
                // The receipt amount copies the goods amount, not the amount including VAT.
                txtSoTienNTPhieu.EditValue = (decimal)txtTienHangNT.EditValue;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// Returns true only when a supplier is selected with a non-empty Guid. A non-null value
        /// that is not a Guid makes the cast throw to the caller.
        /// </summary>
        public Boolean CheckNeedInfoForNhoGia()
        {
            if (this.cmbDoiTuong.EditValue == null || (Guid)this.cmbDoiTuong.EditValue == Guid.Empty)
            {
                return false;
            }
            else return true;
        }
        /// <summary>
        /// Checks the header fields in a fixed order and throws a CustomException with
        /// ExceptionType.InvalidInputInfo at the first missing one, so the user sees one message at
        /// a time. It returns true when every check passes and never returns false.
        /// </summary>
        protected override Boolean CheckFullInfo()
        {

            // Before the blank check, a number already stored for another voucher is handed to
            // FrmEditRelativeChungTu_ResolveConflictSoChungTu. This happens only under the two
            // CachSinhSoChungTu modes listed.
            if (CheckExistedSoChungTuKhongKemSoMayInDB(txtSo.Text, _ChungTu.ChungTuID) && (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoTungSoMay ||
Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay))
                this.FrmEditRelativeChungTu_ResolveConflictSoChungTu(txtSo.Text, true, false);


            if (txtSo.Text == "")
            {
                throw new CustomException("Hãy nhập số của hóa đơn", ExceptionType.InvalidInputInfo);
            }


            if (dateNgay.Text == "")
            {
                throw new CustomException("Hãy nhập ngày của hóa đơn", ExceptionType.InvalidInputInfo);
            }
            if (cmbDoiTuong.EditValue == null || (Guid)cmbDoiTuong.EditValue == Guid.Empty)
            {
                throw new CustomException("Hãy chọn nhà cung cấp", ExceptionType.InvalidInputInfo);
            }
            if (cmbTaiKhoanCo.EditValue == null || (Guid)cmbTaiKhoanCo.EditValue == Guid.Empty)
            {
                throw new CustomException("Hãy chọn tài khoản nợ", ExceptionType.InvalidInputInfo);
            }
            if (cmbTaiKhoanVat.EditValue == null || (Guid)cmbTaiKhoanVat.EditValue == Guid.Empty)
            {
                throw new CustomException("Hãy chọn tài khoản VAT", ExceptionType.InvalidInputInfo);
            }
            // When the tax-rate combo is disabled, no choice is demanded. The combo is set to the
            // catalog rate whose Ma is "V00", which also runs the tax-rate change handler.
            if (cmbThueSuat.Enabled)
            {
                if (cmbThueSuat.EditValue == null || (Guid)cmbThueSuat.EditValue == Guid.Empty)
                {
                    cmbThueSuat.Focus();
                    throw new CustomException("Hãy chọn thuế suất hàng", ExceptionType.InvalidInputInfo);
                }
            }
            else
                cmbThueSuat.EditValue = Lists.DanhMucThueSuat.Instance.GetByProperty("Ma", "V00").ID;

            if (cmbTienTe.EditValue == null || (Guid)cmbTienTe.EditValue == Guid.Empty)
            {
                throw new CustomException("Hãy chọn tiền tệ", ExceptionType.InvalidInputInfo);
            }
            // This compares display text, so it only catches an amount shown exactly as "0".
            if (txtSoTienNT.Text == "0")
            {
                throw new CustomException("Hóa đơn phải có giá trị lớn hơn 0, hãy chọn ít nhất một khoản mục", ExceptionType.InvalidInputInfo);
            }
            if (cmbPhuongThucThanhToan.EditValue == null)
            {
                throw new CustomException("Hãy chọn phương thức thanh toán", ExceptionType.InvalidInputInfo);
            }



            // The receipt number is checked against the ChungTuID of the first dependent voucher.
            // DanhSachChungTuPhuThuoc must hold at least one row, or this index throws.
            if (CheckExistedSoChungTuKhongKemSoMayInDB(txtSoPhieu.Text, (Guid)_ChungTu.DanhSachChungTuPhuThuoc.DataTable.Rows[0]["ChungTuID"]) && (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoTungSoMay ||
Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay))
                this.FrmEditRelativeChungTu_ResolveConflictSoChungTu(txtSoPhieu.Text, false, false);

            if (txtSoPhieu.Text == "")
            {
                throw new CustomException("Phải điền số của tất cả các phiếu nhập kho", ExceptionType.InvalidInputInfo);
            }

            if (dateNgayPhieu.EditValue == null)
            {
                throw new CustomException("Phải nhập ngày tất cả các phiếu nhập kho", ExceptionType.InvalidInputInfo);
            }
            if (!(this.cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
            {
                throw new CustomException("Phải chọn kho xuất tất cả các phiếu nhập kho", ExceptionType.InvalidInputInfo);
            }
            // The warehouse account only has to be a Guid. Unlike the other combos, an empty Guid
            // passes.
            if (!(this.cmbTaiKhoanKho.EditValue is Guid))
            {
                throw new CustomException("Phải chọn tài khoản nhập kho", ExceptionType.InvalidInputInfo);
            }
            // The grid's own CheckDetailKhoanMuc decides whether any detail line is blank.
            if (!customGridKhoanMuc.CheckDetailKhoanMuc())
            {
                throw new CustomException("Không được để dòng trắng trong Phiếu chi tiết", ExceptionType.InvalidInputInfo);
            }

            // A reason is required only when the current store's upper-cased name contains the
            // marker tested here. The box is focused and its text selected before the exception is
            // thrown.
            if (txtLyDo.Text.Trim() == "")
            {
                if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("DRAVETIX"))
                {
                    txtLyDo.Focus();
                    txtLyDo.SelectAll();
                    throw new CustomException("Bắt buộc phải điền diễn giải - lý do", ExceptionType.InvalidInputInfo);
                }
            }
            return true;
        }
    }

}
