/*
 * Part of the sales invoice edit form: it exports the invoice lines to Excel and handles events on
 * the lines and on the payment fields. Each export method fills a DataSet through ExportToExcel,
 * takes one named table from it and walks the rows of _GridDataSouce. For each row it looks the
 * item up in DanhMucVatTuHangHoa, adds values to the table by position, then hands the table to
 * ExportToExcel under a name built from the form's fields. The "full info" variants also add a
 * total row and three header lines. The event handlers keep the payment method and debit account
 * in step, clear remembered prices for changed lines when the form closes, and recompute totals
 * whenever a detail row changes or is deleted.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using BasicForms;
using CustomControls;
using CustomSecurity;
using DevExpress.XtraGrid;
using GeneralLibs;
using Lists;
using Vouchers;
using XtraEditors = DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace BanHang
{
    /// <summary>
    /// HoaDonBanHang
    /// </summary>   
    public partial class FrmEditHoaDonBanHang : FrmEditChungTu
    {
        /// <summary>
        /// Builds the same item-code table as ExportExcel but shows no progress bar and uses a
        /// longer name for the file. An exception while adding a row or while exporting is caught
        /// and dropped, so the caller never sees it. An exception thrown by the casts in the loop
        /// is outside those try blocks and still reaches the caller.
        /// </summary>
        protected void ExportExcelSilent()
        {
            DataSet dataSetExcel = new DataSet();
            // PreparingTableForExportExcel fills the DataSet through ref, so the named table must
            // exist only after this call. A missing name gives a null table, and that fails at the
            // first Rows.Add.
            ExportToExcel.PreparingTableForExportExcel(ref dataSetExcel);
            DataTable tableMauNhapHoaDon = dataSetExcel.Tables["MauNhapHoaDon"] as DataTable;

            string MaHangHoa = "",
                   MaNhomHangHoa = "",
                   TenHang = "",
                   DonViTinh = "";

            decimal Value1 = 0,
                    Value5 = 0,
                    Value6 = 0,
                    Value7 = 0,
                    Value8 = 0,
                    Value9 = 0,
                    ThueSuat = 0;

            // Each row must hold a Guid in VatTuHangHoa1ID and decimals in Value1, Value6, Value8
            // and Value12. A DBNull in any of them fails its cast here, before the inner try.
            foreach (DataRow row in _GridDataSouce.Rows)
            {
                // GetByID is called again below for the name. An item with no group gets an
                // empty group code.
                var vatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID((System.Guid)row["VatTuHangHoa1ID"]);
                if (vatTuHangHoa != null)
                {
                    MaHangHoa = vatTuHangHoa.Ma;
                    MaNhomHangHoa = vatTuHangHoa.NhomVatTuHangHoa is DoiTuong ? DanhMucNhomVatTuHangHoa.Instance.GetByID((vatTuHangHoa.NhomVatTuHangHoa as DoiTuong).ID).Ma : "";
                    TenHang = DanhMucVatTuHangHoa.Instance.GetByID((System.Guid)row["VatTuHangHoa1ID"]).Ten;
                    ThueSuat = (decimal)row["Value12"];

                    Value1 = (decimal)row["Value1"];
                    Value6 = (decimal)row["Value6"];
                    Value8 = (decimal)row["Value8"];

                    try
                    {
                        // Values are added by position, so their order must match the columns of
                        // the MauNhapHoaDon table: item code, Value1, Value6, Value8.
                        tableMauNhapHoaDon.Rows.Add(new object[]
                                                        {
                                                            MaHangHoa,
                                                            Value1,
                                                            Value6,
                                                            Value8
                                                        });
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }

            // The date parts are not zero-padded, so a time nine minutes past the hour ends in
            // "h9" rather than "h09", and the day and month can each be one or two digits.
            string fileName = String.Format("{0}-{1}-{2}_{3}h{4}", dateNgay.DateTime.Day,
                                            dateNgay.DateTime.Month,
                                            dateNgay.DateTime.Year,
                                            dateNgay.DateTime.Hour,
                                            dateNgay.DateTime.Minute);

            // Six parts are joined by underscores after trimming. An empty combo or reason still
            // adds its separator, which gives runs such as "__" in the name.
            string DisplayName = String.Format("{0}_{1}_{2}_{3}_{4}_{5}", txtSo.Text.Trim(),
                                                                          fileName,
                                                                          cmbDoiTuong.Text.Trim(),
                                                                          cmbPhuongThucThanhToan.Text.Trim(),
                                                                          cmbThueSuat.Text.Trim(),
                                                                          txtLyDo.Text.Trim());
            try
            {
                ExportToExcel.ExportDataToExcelSilent(tableMauNhapHoaDon, DisplayName);
            }
            catch (Exception ex)
            {
            }
            finally
            {
            }
        }

        /// <summary>
        /// Gives the same rows as ExportExcelSilent, but a failure is rethrown as a new Exception
        /// that carries only the message. The original exception type and stack trace are lost to
        /// the caller.
        /// </summary>
        protected override void ExportExcel()
        {
            DataSet dataSetExcel = new DataSet();
            ExportToExcel.PreparingTableForExportExcel(ref dataSetExcel);
            DataTable tableMauNhapHoaDon = dataSetExcel.Tables["MauNhapHoaDon"] as DataTable;

            string MaHangHoa = "",
                   MaNhomHangHoa = "",
                   TenHang = "",
                   DonViTinh = "";

            decimal Value1 = 0,
                    Value5 = 0,
                    Value6 = 0,
                    Value7 = 0,
                    Value8 = 0,
                    Value9 = 0,
                    ThueSuat = 0;

            foreach (DataRow row in _GridDataSouce.Rows)
            {
                var vatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID((System.Guid)row["VatTuHangHoa1ID"]);
                if (vatTuHangHoa != null)
                {
                    MaHangHoa = vatTuHangHoa.Ma;
                    MaNhomHangHoa = vatTuHangHoa.NhomVatTuHangHoa is DoiTuong ? DanhMucNhomVatTuHangHoa.Instance.GetByID((vatTuHangHoa.NhomVatTuHangHoa as DoiTuong).ID).Ma : "";
                    TenHang = DanhMucVatTuHangHoa.Instance.GetByID((System.Guid)row["VatTuHangHoa1ID"]).Ten;
                    ThueSuat = (decimal)row["Value12"];

                    Value1 = (decimal)row["Value1"];
                    Value6 = (decimal)row["Value6"];
                    Value8 = (decimal)row["Value8"];

                    try
                    {
                        tableMauNhapHoaDon.Rows.Add(new object[]
                                                        {
                                                            MaHangHoa,
                                                            Value1,
                                                            Value6,
                                                            Value8
                                                        });
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
            }

            // The export name is the voucher number, the company name from Config and the customer
            // text, joined by hyphens and not trimmed.
            string DisplayName = String.Format("{0}-{1}-{2}", txtSo.Text,
                                             Config.TenDoanhNghiep,
                                             cmbDoiTuong.Text);
            try
            {
                // The progress form is opened before the export. FinishShowProgress is in the
                // finally block, so the form closes whether the export succeeds or throws.
                FrmProgressBar.StartShowProgress();
                ExportToExcel.ExportDataToExcel(tableMauNhapHoaDon,
                                             DisplayName);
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
        /// Exports every line with code, name, unit and four values into the KhoanMucChungTu table,
        /// then adds a total row and header lines. Unlike the item-code exports there is no null
        /// check: an item missing from the catalogue throws inside the try, which rethrows it and
        /// stops the whole export.
        /// </summary>
        protected override void ExportExcelFullInfo()
        {
            DataSet dataSetExcel = new DataSet();
            ExportToExcel.PreparingTableForExportExcel(ref dataSetExcel);
            DataTable tableMauNhapHoaDon = dataSetExcel.Tables["KhoanMucChungTu"] as DataTable;

            string MaHangHoa = "",
                   TenHang = "",
                   DonViTinh = "";

            decimal Value1 = 0,
                    Value6 = 0,
                    Value7 = 0,
                    Value8 = 0,
                    Value9 = 0;

            foreach (DataRow row in _GridDataSouce.Rows)
            {
                try
                {
                    var vatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID((System.Guid)row["VatTuHangHoa1ID"]);
                    MaHangHoa = vatTuHangHoa.Ma;
                    TenHang = DanhMucVatTuHangHoa.Instance.GetByID((System.Guid)row["VatTuHangHoa1ID"]).Ten;
                    DonViTinh = vatTuHangHoa.DonViTinh;

                    Value1 = (decimal)row["Value1"];
                    Value6 = (decimal)row["Value6"];
                    Value7 = (decimal)row["Value7"];
                    Value8 = (decimal)row["Value8"];

                    // Seven values in column order: code, name, unit, Value1, Value6, Value7,
                    // Value8.
                    tableMauNhapHoaDon.Rows.Add(new object[]
                                                    {
                                                        MaHangHoa,
                                                        TenHang,
                                                        DonViTinh,
                                                        Value1,
                                                        Value6,
                                                        Value7,
                                                        Value8
                                                    });
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }

            // The total row puts the label under the name column and _ChungTu.SoTienNT under the
            // last (Value8) column. The figure is the voucher's stored amount, not a sum of the
            // rows added above.
            tableMauNhapHoaDon.Rows.Add(new object[]
                                                    {
                                                        null,
                                                        "Tổng:",
                                                        null,
                                                        null,
                                                        null,
                                                        null,
                                                        _ChungTu.SoTienNT
                                                    });

            // DTNV is not checked for null, so a voucher whose partner ID is not in the catalogue
            // fails when DTNV.Ten is read below.
            DoiTuongNghiepVu DTNV = DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID);
            // Three header lines go above the table: the voucher type name in upper case, the
            // number with the date in ToVnFormat, and the partner name.
            string[] headerInfos = new string[]
                                    {
                                        DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten.ToUpper(),
                                        string.Format("Số: {0} - Ngày: {1}", _ChungTu.So, _ChungTu.Ngay.ToVnFormat()),
                                        string.Format("Đối tác: {0}", DTNV.Ten)
                                    };

            string DisplayName = String.Format("{0}-{1}-{2}", txtSo.Text,
                                             Config.TenDoanhNghiep,
                                             cmbDoiTuong.Text);
            try
            {
                FrmProgressBar.StartShowProgress();
                // This overload takes the header lines as well as the table and name; the plain
                // exports call the two-argument form.
                ExportToExcel.ExportDataToExcel(headerInfos,
                                             tableMauNhapHoaDon,
                                             DisplayName);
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
        /// Same flow as ExportExcel, but the DataSet is built by
        /// PreparingTableForExportExcelForValraRel and the table is DanhMucHangHoa. Each row gains
        /// a fifth column taken from the line's Text1.
        /// </summary>
        protected override void ExportExcelForValraRel()
        {
            DataSet dataSetExcel = new DataSet();
            ExportToExcel.PreparingTableForExportExcelForValraRel(ref dataSetExcel);
            DataTable tableMauNhapHoaDon = dataSetExcel.Tables["DanhMucHangHoa"] as DataTable;

            string MaHangHoa = "",
                   MaNhomHangHoa = "",
                   TenHang = "",
                   DonViTinh = "";

            decimal Value1 = 0,
                    Value5 = 0,
                    Value6 = 0,
                    Value7 = 0,
                    Value8 = 0,
                    Value9 = 0,
                    ThueSuat = 0;

            string cachXuatTonKho = "";

            foreach (DataRow row in _GridDataSouce.Rows)
            {
                var vatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID((System.Guid)row["VatTuHangHoa1ID"]);
                if (vatTuHangHoa != null)
                {
                    MaHangHoa = vatTuHangHoa.Ma;
                    MaNhomHangHoa = vatTuHangHoa.NhomVatTuHangHoa is DoiTuong ? DanhMucNhomVatTuHangHoa.Instance.GetByID((vatTuHangHoa.NhomVatTuHangHoa as DoiTuong).ID).Ma : "";
                    TenHang = DanhMucVatTuHangHoa.Instance.GetByID((System.Guid)row["VatTuHangHoa1ID"]).Ten;
                    ThueSuat = (decimal)row["Value12"];

                    Value1 = (decimal)row["Value1"];
                    Value6 = (decimal)row["Value6"];
                    Value8 = (decimal)row["Value8"];

                    // Text1 is copied only when it holds a string; otherwise the cell is empty.
                    cachXuatTonKho = row["Text1"] is string ? row["Text1"].ToString() : "";

                    try
                    {
                        // Five values in column order: code, Value1, Value6, Value8, then the
                        // Text1 value.
                        tableMauNhapHoaDon.Rows.Add(new object[]
                                                        {
                                                            MaHangHoa,
                                                            Value1,
                                                            Value6,
                                                            Value8,
                                                            cachXuatTonKho
                                                        });
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
            }

            string DisplayName = String.Format("{0}-{1}-{2}", txtSo.Text,
                                             Config.TenDoanhNghiep,
                                             cmbDoiTuong.Text);
            try
            {
                FrmProgressBar.StartShowProgress();
                ExportToExcel.ExportDataToExcel(tableMauNhapHoaDon,
                                             DisplayName);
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
        /// Full-info export for the ValraRel table layout: the same seven columns as
        /// ExportExcelFullInfo plus the Text1 value as an eighth.
        /// </summary>
        protected override void ExportExcelFullInfoForValraRel()
        {
            DataSet dataSetExcel = new DataSet();
            ExportToExcel.PreparingTableForExportExcelForValraRel(ref dataSetExcel);
            DataTable tableMauNhapHoaDon = dataSetExcel.Tables["KhoanMucChungTu"] as DataTable;

            string MaHangHoa = "",
                   TenHang = "",
                   DonViTinh = "";

            decimal Value1 = 0,
                    Value5 = 0,
                    Value6 = 0,
                    Value7 = 0,
                    Value8 = 0,
                    Value9 = 0;
            string cachXuatTonKho = "";

            foreach (DataRow row in _GridDataSouce.Rows)
            {
                try
                {
                    var vatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID((System.Guid)row["VatTuHangHoa1ID"]);
                    MaHangHoa = vatTuHangHoa.Ma;
                    TenHang = DanhMucVatTuHangHoa.Instance.GetByID((System.Guid)row["VatTuHangHoa1ID"]).Ten;
                    DonViTinh = vatTuHangHoa.DonViTinh;

                    Value1 = (decimal)row["Value1"];
                    Value6 = (decimal)row["Value6"];
                    Value7 = (decimal)row["Value7"];
                    Value8 = (decimal)row["Value8"];

                    // The same applies here: a row without a string in Text1 gets an empty cell.
                    cachXuatTonKho = row["Text1"] is string ? row["Text1"].ToString() : "";

                    tableMauNhapHoaDon.Rows.Add(new object[]
                                                    {
                                                        MaHangHoa,
                                                        TenHang,
                                                        DonViTinh,
                                                        Value1,
                                                        Value6,
                                                        Value7,
                                                        Value8,
                                                        cachXuatTonKho
                                                    });
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }

            // The total row needs eight cells to match the extra column, so it ends with an empty
            // string under the Text1 column.
            tableMauNhapHoaDon.Rows.Add(new object[]
                                                    {
                                                        null,
                                                        "Tổng:",
                                                        null,
                                                        null,
                                                        null,
                                                        null,
                                                        _ChungTu.SoTienNT,
                                                        ""
                                                    });

            DoiTuongNghiepVu DTNV = DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID);
            string[] headerInfos = new string[]
                                    {
                                        DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten.ToUpper(),
                                        string.Format("Số: {0} - Ngày: {1}", _ChungTu.So, _ChungTu.Ngay.ToVnFormat()),
                                        string.Format("Đối tác: {0}", DTNV.Ten)
                                    };

            string DisplayName = String.Format("{0}-{1}-{2}", txtSo.Text,
                                             Config.TenDoanhNghiep,
                                             cmbDoiTuong.Text);
            try
            {
                FrmProgressBar.StartShowProgress();
                ExportToExcel.ExportDataToExcel(headerInfos,
                                             tableMauNhapHoaDon,
                                             DisplayName);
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
        /// Choosing a non-empty payment method sets the debit account to that method's default
        /// account. If the default account is not a TaiKhoan, the `as` cast gives null, and reading
        /// ID throws. The exception is caught and shown to the user.
        /// </summary>
        private void cmbPhuongThucThanhToan_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbPhuongThucThanhToan.EditValue is Guid && (Guid)cmbPhuongThucThanhToan.EditValue != Guid.Empty)
                {
                    // Setting the account raises cmbTaiKhoanNo_EditValueChanged, which looks the
                    // method up again by this account. That handler writes the method back only
                    // when it differs, so the two handlers do not keep calling each other.
                    cmbTaiKhoanNo.EditValue = (DanhMucPhuongThucThanhToanBanHang.Instance.GetByID((Guid)cmbPhuongThucThanhToan.EditValue).TaiKhoanThanhToanMacDinh as TaiKhoan).ID;
                }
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
                // This is the reverse lookup, from account to payment method. If no method has
                // this account as its default, or the field is empty, the method is left as it is.
                if (!(cmbTaiKhoanNo.EditValue is Guid))
                    return;
                // GetByProperty looks for a payment method whose TaiKhoanThanhToanMacDinhID equals
                // the chosen account.
                PhuongThucThanhToanBanHang pttt = DanhMucPhuongThucThanhToanBanHang.Instance.GetByProperty("TaiKhoanThanhToanMacDinhID", (Guid)cmbTaiKhoanNo.EditValue);
                if (pttt == null)
                    return;
                // A null method is filled first, so the Equals call on the next check never runs
                // on null. After that fill the values are equal and the second assignment is
                // skipped.
                if (cmbPhuongThucThanhToan.EditValue == null)
                    cmbPhuongThucThanhToan.EditValue = pttt.ID;
                if (!cmbPhuongThucThanhToan.EditValue.Equals(pttt.ID))
                    cmbPhuongThucThanhToan.EditValue = pttt.ID;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnPrintHoaDonMauPhu_Click(object sender, EventArgs e)
        {
           // Prints the voucher with the special report layout named by this key.
           _ChungTu.PrintNhungChungTuDacBiet("PrintChungTuHoaDonBanHangMauPhu");
        }

        /// <summary>
        /// Runs the export-price calculation before every save the user asks for. The click handler
        /// is called with null sender and args, so it must not depend on them.
        /// </summary>
        private void FrmEditHoaDonBanHang_ReceivedSaveCommandFromUser()
        {
            btnTinhGiaXuatKho_Click(null, null);
        }

        private void FrmEditHoaDonBanHang_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Khi có thao tác từ user : lưu, thêm sửa chứng từ
            //thì kiểm tra lại cờ nhớ giá có cần xóa hay không
            try
            {
                // Prices are only cleared when the voucher type remembers purchase and sale prices
                // and the form is in a new or modify state. Viewing an existing voucher closes
                // without touching the price table.
                if (
                DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat
                && (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                    )
                {
                    // The table is keyed by customer, so it is refilled and passed on for the
                    // item of each changed line in turn.
                    Hashtable table = new Hashtable();
                    foreach (KhoanMucChungTu item in _PhieuXuatKho.DanhSachKhoanMuc)
                    {
                        // Every line whose DataRow is added, modified or deleted counts as
                        // changed. Only lines still Unchanged keep their remembered price.
                        if (item.DataRow.RowState != DataRowState.Unchanged)
                        {
                            table.Clear();
                            table.Add(_ChungTu.DoiTuongNghiepVu1ID, item.VatTuHangHoa1ID);
                            // The table holds one pair, customer ID to item ID, and is passed with
                            // false as the second argument.
                            DanhMucNhoGiaMuaBanNhapXuat.Instance.DeleteFromDB(table, false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        #region FillBanGia And GiaVonLaiLo

        /// <summary>
        /// Writes the cost price of one line into Value2. It calls TonKho.GetGiaVon with the item,
        /// the chosen warehouse, the form date and the line's Value1. The row is left unchanged
        /// unless the item is a Guid, Value1 is a decimal and a warehouse Guid is selected.
        /// </summary>
        private void TinhGiaVonLaiTungDong(DataRow row)
        {
            var thoiDiemKhoaSo = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(dateNgay.DateTime);

            var danhSachGV = new List<decimal>();
            if (row["VatTuHangHoa1ID"] is Guid && row["Value1"] is decimal && cmbKho.EditValue is Guid)
            {
                Guid id = (Guid)row["VatTuHangHoa1ID"];
                row["Value2"] = TonKho.GetGiaVon((Guid)row["VatTuHangHoa1ID"], (Guid)cmbKho.EditValue, dateNgay.DateTime, row["Value1"] as decimal? ?? 0);
            }
        }

        /// <summary>
        /// Fills the sale discount or the sale price for an item, depending on
        /// Config.CachTinhGiaMuaBanBuon. Both are passed by ref, and each path writes at most one
        /// of them, so the other keeps the value the caller passed in. Any exception sets chietKhau
        /// to 0 and leaves gia as it was.
        /// </summary>
        private void GetChietKhauBan(VatTuHangHoa vatTuHangHoa, ref decimal chietKhau, ref decimal gia)
        {
            try
            {
                var expression = "";
                DataTable result = new DataTable();
                // Finds the newest line for this item on a voucher B whose parent voucher A is a
                // HoaDonBanHang, where B belongs to this invoice's partner. Sorting by A.Ngay
                // descending with TOP 1 returns the line from the latest parent invoice. The Guids
                // are placed straight into the SQL text.
                string localQuery = string.Format(@"SELECT TOP 1 C.VatTuHangHoa1ID, C.Value6, C.Value8 
FROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID 
	INNER JOIN LoaiChungTu LCT ON LCT.ID = A.LoaiChungTuID AND LCT.Ma IN ('HoaDonBanHang') 
	INNER JOIN KhoanMucChungTu C ON C.ChungTuID = B.ChungTuID 
WHERE C.VatTuHangHoa1ID = '{0}' 
  AND B.DoiTuongNghiepVu1ID = '{1}' 
ORDER BY A.Ngay DESC 
", vatTuHangHoa.ID, _ChungTu.DoiTuongNghiepVu1ID);
                switch (Config.CachTinhGiaMuaBanBuon)
                {
                    case CachTinhGiaMuaBanBuon.ChietKhauTheoKhachHang:
                        // When the "DRAVETIX" store exists, the last invoice is used and nothing
                        // is written if no row is found. Otherwise the remembered-price table is
                        // used, and a missing row resets the value to 0.
                        if (DanhMucStore.CheckStoreName("DRAVETIX"))
                        {
                            // Here Value8 of the latest line is read as the discount. The
                            // GiaTheoKhachHang branch reads Value6 of the same line as the price.
                            result = CommonLib.GetDataBySql(localQuery);
                            if (result != null && result.Rows.Count > 0)
                            {
                                chietKhau = CommonLib.ConvertToDecimal(result.Rows[0]["Value8"]);
                            }
                        }
                        else
                        {
                            expression = string.Format("VatTuHangHoaID = '{0}' AND DoiTuongNghiepVuID = '{1}'", vatTuHangHoa.ID, _ChungTu.DoiTuongNghiepVu1ID);
                            result = CommonLib.GetDataBySql(string.Format("SELECT * FROM NhoGiaMuaBanNhapXuat WHERE {0}", expression));

                            // The remembered-price row is applied only when the voucher type has
                            // NhoGiaMuaBanNhapXuat set. Without that flag the query result is
                            // ignored and chietKhau keeps its incoming value.
                            if (DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat)
                            {
                                if (result != null && result.Rows.Count > 0)
                                {
                                    chietKhau = CommonLib.ConvertToDecimal(result.Rows[0]["ChietKhauBan"]);
                                }
                                else
                                {
                                    chietKhau = 0;
                                }
                            }
                        }
                        break;
                    case CachTinhGiaMuaBanBuon.GiaTheoKhachHang:
                        if (DanhMucStore.CheckStoreName("DRAVETIX"))
                        {
                            result = CommonLib.GetDataBySql(localQuery);
                            if (result != null && result.Rows.Count > 0)
                            {
                                gia = CommonLib.ConvertToDecimal(result.Rows[0]["Value6"]);
                            }
                        }
                        else
                        {
                            expression = string.Format("VatTuHangHoaID = '{0}' AND DoiTuongNghiepVuID = '{1}'", vatTuHangHoa.ID, _ChungTu.DoiTuongNghiepVu1ID);
                            result = CommonLib.GetDataBySql(string.Format("SELECT * FROM NhoGiaMuaBanNhapXuat WHERE {0}", expression));

                            // Same rule for the price: with the flag set, a missing remembered row
                            // gives 0; without the flag, gia is left untouched.
                            if (DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat)
                            {
                                if (result != null && result.Rows.Count > 0)
                                {
                                    gia = CommonLib.ConvertToDecimal(result.Rows[0]["GiaBan"]);
                                }
                                else
                                {
                                    gia = 0;
                                }
                            }
                        }
                        break;
                    case CachTinhGiaMuaBanBuon.LayTrucTiepTuDanhMucHang:
                        // In this mode the discount comes straight from the item's own
                        // ChietKhauBan, with no lookup by customer.
                        chietKhau = vatTuHangHoa.ChietKhauBan;
                        break;
                    case CachTinhGiaMuaBanBuon.TheoChietKhauMuaGanNhat:
                        // In this mode the discount is the one returned by GetCKMuaMuaGanNhat for
                        // this item.
                        chietKhau = DanhMucVatTuHangHoa.GetCKMuaMuaGanNhat(vatTuHangHoa.ID);
                        break;
                    default:
                        // Any other mode sets the discount to 0 and leaves the price as passed in.
                        chietKhau = 0;
                        break;
                }
            }
            catch (Exception)
            {
                chietKhau = 0;
            }
        }
        #endregion

        #region Xử lý dataTable
        /// <summary>
        /// Totals are recomputed after every row deletion, and a failure is shown to the user.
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
        /// Runs after any change to a detail row. It first removes a row held in _RowNeedDelete,
        /// then may save the remembered price for this row, and finally recomputes the totals. Any
        /// exception ends the handler before FillTongCong runs, and nothing is shown to the user.
        /// </summary>
        private void DataTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            var row = e.Row;
            try
            {
                // The pending row is taken out of the line table and the field is cleared, so each
                // pending row is removed at most once.
                if (_RowNeedDelete != null)
                { _PhieuXuatKho.DanhSachKhoanMuc.DataTable.Rows.Remove(_RowNeedDelete); _RowNeedDelete = null; }

                // Deleted and detached rows cannot be read by column, so they skip the price save
                // and go straight to the totals.
                if (row.RowState != DataRowState.Deleted && row.RowState != DataRowState.Detached)
                {
                    if (_AllowUpdateNhoGia)
                    {
                        // Prices are remembered only when a customer is chosen, the row has an
                        // item and the grid's focused row handle is 0 or above, which excludes
                        // negative handles. The voucher type must also have NhoGiaMuaBanNhapXuat
                        // set. _AllowUpdateNhoGia lets the form turn the save off.
                        if (cmbDoiTuong.EditValue is Guid && row["VatTuHangHoa1ID"] is Guid && customGridKhoanMuc.gridViewKhoanMuc.FocusedRowHandle >= 0 &&
                        DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat)
                        {
                            // Value8 and Value6 are passed in that order, the same pairing
                            // GetChietKhauBan reads back as discount and price. A DBNull in either
                            // fails the cast and also skips FillTongCong.
                            DanhMucNhoGiaMuaBanNhapXuat.Instance.SaveSingleRow((Guid)cmbDoiTuong.EditValue, (Guid)row["VatTuHangHoa1ID"], false, (decimal)row["Value8"], (decimal)row["Value6"]);
                        }
                    }
                }
                FillTongCong();
            }
            catch (Exception ex)
            {
            }
        }

        #endregion

    }
}
