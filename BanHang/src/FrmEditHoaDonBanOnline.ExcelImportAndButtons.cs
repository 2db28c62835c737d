/*
 * Adds the sales-invoice form's item actions: merging item rows from an Excel sheet, copying rows
 * from a goods receipt, filling discounts from purchase history, showing stock and promotion
 * banners, printing, and re-posting the ledger. Most actions write straight into
 * _PhieuXuatKho.DanhSachKhoanMuc.DataTable. Before the base save runs, the save overrides put the
 * grid's DataTable in that slot, so grid edits and imported rows are saved together. Item lookups
 * go through the shared DanhMucVatTuHangHoa.Instance catalog, which btnReloadHangHoa_Click
 * refreshes from the database. The chosen customer (cmbDoiTuong) and warehouse (cmbKho) gate
 * several handlers, and a timer rebuilds the promotion banner each minute.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using GeneralLibs;
using Lists;
using Vouchers;
using BasicForms;
using KhuyenMai;
using CustomControls;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using QuanLyKho;
using System.Drawing;

namespace BanHang
{
    public partial class FrmEditHoaDonBanOnline : FrmEditChungTu
    {
        /// <summary>
        /// Reads rows from an Excel sheet and merges them into the voucher's item table by item
        /// code. Rows that cannot be merged are collected in a separate table, which the user may
        /// then export. The chosen overwrite, accumulate or skip action for duplicates is asked
        /// once and then reused for the rest of the import.
        /// </summary>
        private void btnCreateHangHoaAndReadFromExcelFile_Click(object sender, EventArgs e)
        {
            // Requires a non-empty customer Guid before anything is read, because the warning says
            // remembered prices can only be saved against a customer.
            if (!(cmbDoiTuong.EditValue is Guid) || ((Guid)cmbDoiTuong.EditValue) == Guid.Empty)
            {
                FrmWarning.Show("Thông báo",
                    "Cần nhập thông tin khách hàng trước khi nhập hàng để có thể lưu được nhớ giá");
                return;
            }
            // Set to true whenever a row lands in the export table, either because it was skipped
            // as a duplicate or because its code is not in the catalog.
            bool flag = false;
            // PreparingTable supplies the table for rejected rows. The column names written below
            // ("Mã", "Số lượng", "Giá bán", "Chiết khấu", "Text1") must exist in it.
            DataTable fileExportExcel = PreparingTable();
            try
            {
                DataTable dtTemp = ImportFromExcel.ImportExcelToDataTable();
                if (dtTemp == null || dtTemp.Rows.Count <= 0)
                {
                    MessageBox.Show("Không có dữ liệu nào trong file excel");
                    return;
                }

                // Sheets with fewer than four columns skip the loop entirely, but totals and the
                // progress form are still handled below. Text1 needs a sixth column, so with four
                // or five columns it stays empty.
                if (dtTemp.Columns.Count >= 4)
                {
                    FrmProgressBar.StartShowProgress();
                    Hashtable hasFileExcel = new Hashtable();
                    // These three flags stay null until the first duplicate is met, and are then
                    // all set together, so only one of them is ever true.
                    bool? ghiDeAll = null;
                    bool? congDonAll = null;
                    bool? boQuaAll = null;
                    for (int i = 0; i < dtTemp.Rows.Count; i++)
                    {
                        try
                        {
                            string MaHang = "";
                            decimal SoLuong = 0;
                            decimal Gia = 0;
                            string Text1 = "";
                            decimal chietKhau = 0;
                            VatTuHangHoa vtTemp = null;
                            // Column 0 is never read. Columns 1 to 5 hold code, quantity, price,
                            // discount and Text1. Because ci++ is evaluated before the indexer
                            // runs, ci advances even when a read throws, so each field always maps
                            // to its fixed column.
                            int ci = 1;
                            try
                            {
                                // Each field is read in its own try. A missing column or an
                                // unparseable value leaves that field at its default ("" or 0) and
                                // the row is still processed.
                                MaHang = dtTemp.Rows[i][ci++].ToString().Trim();
                            }
                            catch (Exception ex)
                            {
                            }

                            try
                            {
                                SoLuong = CommonLib.ConvertToDecimal(dtTemp.Rows[i][ci++].ToString().Trim());
                            }
                            catch (Exception ex)
                            {
                            }

                            try
                            {
                                // decimal.Parse uses the current culture and throws on blank
                                // cells, which leaves Gia at 0. Quantity, by contrast, goes
                                // through CommonLib.ConvertToDecimal.
                                Gia = decimal.Parse(dtTemp.Rows[i][ci++].ToString().Trim());
                            }
                            catch (Exception ex)
                            {
                            }

                            try
                            {
                                chietKhau = decimal.Parse(dtTemp.Rows[i][ci++].ToString().Trim());
                            }
                            catch (Exception ex)
                            {
                            }

                            try
                            {
                                Text1 = dtTemp.Rows[i][ci++].ToString().Trim();
                            }
                            catch (Exception ex)
                            {
                            }

                            // A row that has quantity and price but no code is reported and
                            // skipped. The row number shown is i - 2, so the row at index 5 is
                            // reported as 3. A blank code with zero quantity or price falls
                            // through and adds nothing.
                            if (MaHang == "" && SoLuong != 0 && Gia != 0)
                            {
                                MessageBox.Show(string.Format("Mã hàng ở dòng số {0} không hợp lệ", i - 2));
                                continue;
                            }

                            vtTemp =
                                DanhMucVatTuHangHoa.Instance.GetByProperty("Ma",
                                                                           MaHang);
                            if (MaHang != "" && vtTemp != null)
                            {
                                // Looks for an existing item row with the same catalog ID. An
                                // unmatched item gets a new row. A match goes through the
                                // duplicate prompt, and only founds[0] is updated.
                                DataRow[] founds = _PhieuXuatKho.DanhSachKhoanMuc.DataTable.Select(
                                    string.Format("VatTuHangHoa1ID = '{0}'", vtTemp.ID));
                                if (founds.Length ==0)
                                {
                                    DataRow row = _PhieuXuatKho.DanhSachKhoanMuc.DataTable.NewRow();
                                    row["VatTuHangHoa1ID"] = vtTemp.ID;
                                    // Value12 takes the catalog GiaBia, Value1 the quantity and
                                    // Value6 the imported price. Value8 is written only when the
                                    // discount is positive, so a zero or blank discount leaves the
                                    // column untouched.
                                    row["Value12"] = vtTemp.GiaBia;
                                    row["Value1"] = SoLuong;
                                    row["Value6"] = Gia;
                                    if (chietKhau > 0)
                                        row["Value8"] = chietKhau;
                                    // Text1 is copied only when the current store's name,
                                    // uppercased, contains this fixed marker.
                                    if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                        row["Text1"] = Text1;
                                    _PhieuXuatKho.DanhSachKhoanMuc.DataTable.Rows.Add(row);
                                }
                                else
                                {

                                    // Relabels the Abort, Retry and Ignore buttons as overwrite,
                                    // accumulate and skip before the duplicate prompt. Abort
                                    // therefore means overwrite here, not cancel.
                                    MessageBoxManager.Abort = "Ghi đè";
                                    MessageBoxManager.Retry = "Cộng dồn";
                                    MessageBoxManager.Ignore = "Bỏ qua";
                                    MessageBoxManager.Register();
                                    // The question is asked only for the first duplicate. Its
                                    // answer then applies to every later duplicate in the same
                                    // import.
                                    if (!ghiDeAll.HasValue && !congDonAll.HasValue && !boQuaAll.HasValue)
                                    {
                                        switch (
                                            MessageBox.Show(
                                                string.Format(
                                                    "File chứa hàng '{0}' đã có trong hóa đơn.\nBạn có muốn ghi đè dữ liệu từ excel vào không?",
                                                    vtTemp.Ma), "Tùy chọn", MessageBoxButtons.AbortRetryIgnore))
                                        {
                                            case DialogResult.Abort:
                                                ghiDeAll = true;
                                                congDonAll = false;
                                                boQuaAll = false;
                                                break;
                                            case DialogResult.Retry:
                                                ghiDeAll = false;
                                                congDonAll = true;
                                                boQuaAll = false;
                                                break;
                                            // Ignore, or closing the dialog, both count as skip.
                                            default:
                                                ghiDeAll = false;
                                                congDonAll = false;
                                                boQuaAll = true;
                                                break;
                                        }
                                    }
                                    // Overwrite replaces quantity, price, catalog price and Text1
                                    // on the existing row. The discount is replaced only when the
                                    // imported value is positive.
                                    if (ghiDeAll == true)
                                    {
                                        founds[0]["VatTuHangHoa1ID"] = vtTemp.ID;
                                        founds[0]["Value12"] = vtTemp.GiaBia;
                                        founds[0]["Value1"] = SoLuong;
                                        founds[0]["Value6"] = Gia;
                                        if (chietKhau > 0) founds[0]["Value8"] = chietKhau;
                                        if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                            founds[0]["Text1"] = Text1;
                                    }
                                    else if (congDonAll == true)
                                    {
                                        founds[0]["VatTuHangHoa1ID"] = vtTemp.ID;
                                        founds[0]["Value12"] = vtTemp.GiaBia;
                                        // Accumulate adds to the existing quantity when it is a
                                        // decimal: an existing 3 plus an imported 2 gives 5. A
                                        // null or non-decimal quantity is replaced by the imported
                                        // one. Price is overwritten, not added.
                                        if (founds[0]["Value1"] is decimal) founds[0]["Value1"] = (decimal)founds[0]["Value1"] + SoLuong;
                                        else founds[0]["Value1"] = SoLuong;
                                        founds[0]["Value6"] = Gia;
                                        if (chietKhau > 0) founds[0]["Value8"] = chietKhau;
                                        if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                            founds[0]["Text1"] = Text1;
                                    }else
                                    {
                                        // A skipped duplicate is not changed in the invoice. It is
                                        // copied to the export table so the user can review it.
                                        flag = true;
                                        DataRow row1 = fileExportExcel.NewRow();

                                        if (MaHang != "")
                                        {
                                            row1["Mã"] = MaHang;
                                            row1["Số lượng"] = SoLuong;
                                            row1["Giá bán"] = Gia;
                                            row1["Chiết khấu"] = chietKhau;
                                            if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                                row1["Text1"] = Text1;
                                            fileExportExcel.Rows.Add(row1);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Reached when the code is empty or not in the catalog. Only
                                // non-empty unknown codes are recorded for export.
                                if (MaHang != "")
                                {
                                    flag = true;
                                    DataRow row1 = fileExportExcel.NewRow();
                                    row1["Mã"] = MaHang;
                                    row1["Số lượng"] = SoLuong;
                                    row1["Giá bán"] = Gia;
                                    row1["Chiết khấu"] = chietKhau;
                                    if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                        row1["Text1"] = Text1;
                                    fileExportExcel.Rows.Add(row1);
                                }
                                try
                                {
                                    if (MaHang != "")
                                        hasFileExcel.Add(MaHang, null);
                                }
                                catch (Exception ex)
                                {
                                }
                            }
                        }
                        catch (SqlException ex)
                        {
                            // Any exception from a row ends the whole loop. Rows already merged
                            // stay in the table, FillTongCong is skipped, and the outer catch
                            // shows and logs the error.
                            throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                        }
                        catch (Exception ex)
                        {
                            // CustomException is rethrown as it is. Any other exception is
                            // rethrown as a plain Exception that keeps only its message.
                            if (ex is CustomException) throw ex;
                            else throw new Exception(ex.Message);
                        }
                    }
                }
                // Runs once after all rows are merged rather than per row, and is reached only
                // when no row threw.
                FillTongCong();
                FrmProgressBar.FinishShowProgress();

                // The export offer appears only if at least one row was rejected, and only if the
                // user answers Yes.
                if (flag)
                {
                    if (MessageBox.Show("Bạn có muốn đưa ra excel những hàng không nhập thành công?", "Thống báo",
                                        MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        ExportToExcel.ExportDataToExcel("Danh sách hàng không nhập thành công", fileExportExcel);
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // Also closes the progress form when an exception ends the import.
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Shows stock information for an item picked in the item combo. It does nothing unless a
        /// non-empty warehouse Guid is selected.
        /// </summary>
        private void cmbMaHang_RequireShowThongTinTonKho(object sender, System.Guid vatTuHangHoaID)
        {
            if (!(cmbKho.EditValue is System.Guid)
                || ((System.Guid)(object)cmbKho.EditValue) == System.Guid.Empty)
            {
                return;
            }

            try
            {
                // Passes the warehouse, item, document date, form size and the label to show
                // results in. Errors are shown and logged, not thrown.
                TinhToanVaHienThiTonThread(
                    (System.Guid)(object)cmbKho.EditValue,
                    vatTuHangHoaID,
                    this.dateNgay.DateTime,
                    this.Width,
                    this.Height,
                    lblThongTinTonKho,
                    0);
                this.lblThongTinTonKho.Visible = true;
            }
            catch (System.Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void cmbMaHang_RequireHideThongTinTonKho(object sender)
        {
            this.lblThongTinTonKho.Visible = false;
        }

        /// <summary>
        /// Grid variant of the stock tooltip. Unlike the combo handler, it silently swallows every
        /// exception, so a failure leaves the label unchanged.
        /// </summary>
        private void customGridKhoanMuc_RequireShowThongTinTonKho(object sender, System.Guid vatTuHangHoaID)
        {
            if (!(cmbKho.EditValue is System.Guid)
                || ((System.Guid)(object)cmbKho.EditValue) == System.Guid.Empty)
            {
                return;
            }

            try
            {
                // Stores whose uppercased name contains this fixed marker get a different summary,
                // computed from the grid's current DataView and the customer.
                if (!DanhMucStore.CurrentStore().Ten.ToUpper().Contains("DRAVETIX"))
                {
                    TinhToanVaHienThiTonThread(
                        (System.Guid)(object)cmbKho.EditValue,
                        vatTuHangHoaID,
                        dateNgay.DateTime,
                        this.Width,
                        this.Height,
                        lblThongTinTonKho,
                        0);
                }
                else
                {
                    // This branch casts cmbDoiTuong.EditValue to Guid. When no customer is chosen,
                    // the cast throws and the catch below hides it, so the label is neither
                    // updated nor shown.
                    lblThongTinTonKho.Text = TonKho.TinhToanVaHienThiMuaBanTonCoHangMuaBanGanNhat(
                        (Guid) cmbKho.EditValue,
                        vatTuHangHoaID,
                        dateNgay.DateTime,
                        Width,
                        Height,
                        true,
                        customGridKhoanMuc.DataSourceRef as DataView,
                        (Guid) cmbDoiTuong.EditValue);
                }
                this.lblThongTinTonKho.Visible = true;
            }
            catch (System.Exception)
            {
            }
        }

        private void customGridKhoanMuc_RequireHideThongTinTonKho(object sender)
        {
            this.lblThongTinTonKho.Visible = false;
        }

        /// <summary>
        /// Handles deletion of one item row from the grid. It logs the deletion with both document
        /// numbers and the voucher type code, deletes the row from the database, and then refreshes
        /// the remembered price.
        /// </summary>
        private void customGridKhoanMuc_XoaKhoanMuc(object sender, System.Data.DataRow row)
        {
            try
            {
                // The item ID stays Guid.Empty when the row has no item, and in that case the
                // remembered-price update below is skipped.
                Guid vtId = Guid.Empty;
                Guid kho = Guid.Empty;
                if (row["VatTuHangHoa1ID"] is System.Guid) vtId = (System.Guid)row["VatTuHangHoa1ID"];
                if (cmbKho.EditValue != null && cmbKho.EditValue is System.Guid && ((System.Guid)(object)cmbKho.EditValue) != System.Guid.Empty)
                    kho = (System.Guid)(object)cmbKho.EditValue;
                // The log entry is written before the database delete, so the row's values are
                // recorded while the row is still intact.
                base.LogXoaKhoanMuc(row, this.txtSo.Text, this.txtSoPhieu.Text, DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ma);
                #region Code mới phục vụ tác vụ xóa khoản mục
                _PhieuXuatKho.DanhSachKhoanMuc.DeleteSingleKhoanMucFromDB(row);
                #region Nhớ lại giá
                // When the voucher type remembers prices, the remembered price for this customer
                // and item is recalculated from purchase history after the row is deleted.
                if (DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat)
                {
                    System.Guid dt1ID = _ChungTu.DoiTuongNghiepVu1ID;
                    if (vtId != System.Guid.Empty)
                        DanhMucNhoGiaMuaBanNhapXuat.Instance.AutoUpdateTheoLichSuMuaBan(
                            dt1ID, vtId);
                }
                #endregion
                #endregion
            }
            catch (System.Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Chooses the active promotion for the selected customer and redraws the banner above the
        /// item grid.
        /// </summary>
        private void timerKhuyenMai_Tick(object sender, EventArgs e)
        {
            // Whatever the designer set, the timer fires every 60000 ms (one minute) after its
            // first tick.
            timerKhuyenMai.Interval = 60000;
            System.DateTime dt = GeneralLibs.CommonLib.GetSystemDateTime();
            // Programs are checked in catalog order and the first match wins. A non-matching row
            // resets the active program to null. If no program has any customer rows, the previous
            // tick's value stays.
            foreach (KhuyenMai.ChuongTrinhKhuyenMai ctkm in KhuyenMai.DanhMucChuongTrinhKhuyenMai.Instance)
            {
                bool found = false;
                KhuyenMai.DanhMucDoiTuongKhuyenMai dmDtKhuyenMai = KhuyenMai.DanhMucDoiTuongKhuyenMai.GetByChuongTrinhKhuyenMaiID(ctkm.ID);
                foreach (DataRow objDTKKhuyenMai in dmDtKhuyenMai.DataTable.Rows)
                {
                    // A DBNull customer id in a promotion row gives null here and never matches.
                    Guid? doiTuongID = objDTKKhuyenMai["DoiTuongNghiepVuID"] as Guid?;
                    // A match needs the customer ID on the row to equal the selected customer and
                    // the time to be in [NgayBatDau, NgayKetThuc): start inclusive, end exclusive.
                    if (objDTKKhuyenMai != null && this.cmbDoiTuong.EditValue is Guid
                        && doiTuongID == (Guid) this.cmbDoiTuong.EditValue
                        && ctkm.NgayBatDau <= dt && dt < ctkm.NgayKetThuc)
                    {
                        _ActiveChuongTrinhKhuyenMai = ctkm;
                        found = true;
                        break;
                    }
                    else _ActiveChuongTrinhKhuyenMai = null;
                }
                // Stops the outer loop too, so a match is not cleared by later programs.
                if (found) break;
            }
            // The promotion banner is shown only while the voucher is being created or modified.
            // Otherwise the default prompt text is restored.
            if (_ActiveChuongTrinhKhuyenMai != null
                && (_EditState == GeneralLibs.EditState.CreatingNew
                || _EditState == GeneralLibs.EditState.Modifying))
            {
                KhuyenMai.DoiTuongKhuyenMai dtKhuyenMai = null;
                if ((!(this.cmbDoiTuong.EditValue is Guid)) || (((Guid)this.cmbDoiTuong.EditValue) == Guid.Empty))
                {
                    divider3.DisplayText = "Chọn hàng hóa cho các khoản mục";
                    this.divider3.TextColour = System.Drawing.SystemColors.Highlight;
                    this.divider3.BackColor = System.Drawing.Color.FromArgb(0, 0xff, 0xff, 0xff);
                }
                else
                {
                    // Looks up the customer's enrolment in the active program, to get the customer
                    // name for the banner.
                    dtKhuyenMai = KhuyenMai.DanhMucDoiTuongKhuyenMai.Instance.GetByIDs(
                        _ActiveChuongTrinhKhuyenMai.ID, (System.Guid)this.cmbDoiTuong.EditValue);
                    if (dtKhuyenMai != null)
                    {
                        // Shows customer name, program code and the start and end times in dark
                        // red on pale yellow.
                        this.divider3.DisplayText = string.Format("{0} đang tham gia chương trình khuyến mại: {1}. Thời gian từ {2} đến {3}"
                            , dtKhuyenMai.DoiTuongNghiepVu.Ten
                            , _ActiveChuongTrinhKhuyenMai.Ma, _ActiveChuongTrinhKhuyenMai.NgayBatDau, _ActiveChuongTrinhKhuyenMai.NgayKetThuc);
                        this.divider3.TextColour = System.Drawing.Color.DarkRed;
                        this.divider3.BackColor = System.Drawing.Color.FromArgb(0xff, 0xff, 0xc0);
                    }
                    else
                    {
                        divider3.DisplayText = "Chọn hàng hóa cho các khoản mục";
                        this.divider3.TextColour = System.Drawing.SystemColors.Highlight;
                        this.divider3.BackColor = System.Drawing.Color.FromArgb(0, 0xff, 0xff, 0xff);
                    }
                }
            }
            else
            {
                // The default look uses the highlight text colour and a fully transparent
                // background (alpha 0).
                divider3.DisplayText = "Chọn hàng hóa cho các khoản mục";
                this.divider3.TextColour = System.Drawing.SystemColors.Highlight;
                this.divider3.BackColor = System.Drawing.Color.FromArgb(0, 0xff, 0xff, 0xff);
            }
        }

        /// <summary>
        /// Puts the grid's DataTable back into the voucher's item list before the base save, so
        /// rows edited in the grid are the ones that get saved. If the grid is not bound to a
        /// DataTable, the existing table is kept.
        /// </summary>
        protected override void btnSave_Click(object sender, EventArgs e)
        {
            if (this.customGridKhoanMuc.DataSource is System.Data.DataTable)
            {
                _PhieuXuatKho.DanhSachKhoanMuc.DataTable = this.customGridKhoanMuc.DataSource as System.Data.DataTable;
            }
            base.btnSave_Click(sender, e);
        }

        /// <summary>
        /// Same handover as btnSave_Click, before the base save-and-post runs.
        /// </summary>
        protected override void btnSaveLedger_Click(object sender, EventArgs e)
        {
            if (this.customGridKhoanMuc.DataSource is System.Data.DataTable)
            {
                _PhieuXuatKho.DanhSachKhoanMuc.DataTable = this.customGridKhoanMuc.DataSource as System.Data.DataTable;
            }
            base.btnSaveLedger_Click(sender, e);
        }
        /// <summary>
        /// Prints each dependent voucher in turn. The invoice itself is not printed here.
        /// </summary>
        private void btnPrintPhieu_Click(object sender, EventArgs e)
        {
            foreach (ChungTu ct in _ChungTu.DanhSachChungTuPhuThuoc)
            {
                ct.PrintChungTu();
            }
        }

        /// <summary>
        /// Lets the user pick a goods receipt and appends all of its item rows to this invoice.
        /// Rows are appended as new rows even when the item is already present.
        /// </summary>
        private void btnGetDataFromPhieuNhap_Click(object sender, EventArgs e)
        {
            try
            {
                QuanLyKho.FrmChonPhieuNhapXuatNhanhChoCacNghiepVuDacBiet frm = new QuanLyKho.FrmChonPhieuNhapXuatNhanhChoCacNghiepVuDacBiet("PhieuNhapKho");
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    if (frm.SelectedChungTu != null)
                    {
                        // The picked voucher's items are loaded on demand before they are
                        // enumerated.
                        frm.SelectedChungTu.LoadKhoanMuc();
                        foreach (KhoanMucChungTu khoanmuc in frm.SelectedChungTu.DanhSachKhoanMuc)
                        {
                            DataRow row = _PhieuXuatKho.DanhSachKhoanMuc.DataTable.NewRow();

                            row["VatTuHangHoa1ID"] = khoanmuc.VatTuHangHoa1ID;
                            row["Value1"] = khoanmuc.Value1;
                            row["Value2"] = khoanmuc.Value2;
                            row["Value6"] = khoanmuc.Value6;
                            row["Value7"] = khoanmuc.Value7;
                            // The catalog price (GiaBia) is taken from this item catalog, not from
                            // the receipt line.
                            row["Value12"] = DanhMucVatTuHangHoa.Instance.GetByID(khoanmuc.VatTuHangHoa1ID).GiaBia;
                            // Line amount is quantity times catalog price: 4 × 25000 = 100000.
                            // Both cells must hold decimals, otherwise the cast throws and the
                            // outer catch reports it.
                            row["Value13"] = (decimal)row["Value1"] * (decimal)row["Value12"];
                            _PhieuXuatKho.DanhSachKhoanMuc.DataTable.Rows.Add(row);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Re-posts the voucher's ledger entries. It opens a second, invisible copy of this form on
        /// the same voucher and calls ReSaveLedger on that copy.
        /// </summary>
        protected override void GhiSoLaiChungTu()
        {
            FrmProgressBar.StartShowProgress();
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();
                // The copy is built from the same _ChungTu object, so it works on the same
                // voucher.
                FrmEditHoaDonBanOnline frmEdit = new FrmEditHoaDonBanOnline(this._ChungTu);
                if (frmEdit != null)
                {
                    // Borderless, zero-sized, kept out of the taskbar and placed at (-10000,
                    // -10000), so the copy never appears on screen.
                    frmEdit.FormBorderStyle = FormBorderStyle.None;
                    frmEdit.WindowState = FormWindowState.Normal;
                    frmEdit.ShowInTaskbar = false;
                    frmEdit.Width = 0;
                    frmEdit.Height = 0;
                    frmEdit.Location = new System.Drawing.Point(-10000, -10000);
                    // Show raises the form's Load before it is hidden, so the copy is initialised
                    // before ReSaveLedger runs.
                    frmEdit.Show();
                    frmEdit.Visible = false;
                    try
                    {
                        if (!FrmProgressBar.ShowProgressBar) FrmProgressBar.StartShowProgress();
                        // Restarts the progress form if something closed it while the copy was
                        // being created.
                        frmEdit.ReSaveLedger();
                    }
                    catch (Exception ex)
                    {
                        // Errors here are shown in a short message box rather than propagated, so
                        // the copy is still closed on the next line.
                        BasicForms.MessageBoxEx.Show(ex.Message, 4000);
                    }
                    // Closed right after posting, whether or not ReSaveLedger succeeded.
                    frmEdit.Close();
                }
                else
                {
                    _ChungTu.LoadKhoanMuc(cmd);
                    _ChungTu.LoadDanhSachChungTuPhuThuoc(cmd);
                    _ChungTu.DinhKhoanButToan(cmd);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // Connection and progress form are released on every path, including when an
                // exception is logged.
                cnn.Close();
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Prints the invoice with a fixed special template key.
        /// </summary>
        private void btnPrint2Lien_Click(object sender, EventArgs e)
        {
            _ChungTu.PrintNhungChungTuDacBiet("HoaDonBanOnline_2Lien");
        }

        /// <summary>
        /// Prints the invoice with another fixed special template key.
        /// </summary>
        private void btnInDraveTix_Click(object sender, EventArgs e)
        {
            _ChungTu.PrintNhungChungTuDacBiet("HoaDonBanOnline_ThayTenDoanhNghiep");
        }

        /// <summary>
        /// Opens the context menu with the two discount-fill options, anchored at the button's
        /// top-left corner.
        /// </summary>
        private void btnCalculateChietKhau_Click(object sender, EventArgs e)
        {
            try
            {
                contextMenuStrip1.Show(this.btnCalculateChietKhau, new Point(0, 0));
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Fills discount and price from the most recent purchase. Any exception is ignored.
        /// </summary>
        private void điềnLạiCKMuaGầnNhátToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                DienCK(1);
            }
            catch (Exception ex)
            {
            }
        }
        private void điềnCKTốiĐaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                DienCK(2);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Fills the discount column (Value8) on every row that has an item. Type 2 writes one
        /// user-entered maximum discount into every such row. Any other type looks up the latest
        /// purchase-invoice line for each item. All exceptions are swallowed, so rows filled before
        /// a failure keep their new values.
        /// </summary>
        void DienCK(int type)
        {
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();
                Guid doiTuongId = _ChungTu.DoiTuongNghiepVu1ID;
                FrmProgressBar.StartShowProgress();
                int i = 0;
                decimal chietKhauToiDa = 0;
                // For type 2, the maximum comes from a dialog. Cancelling returns at once, and the
                // finally block still closes the connection and the progress form.
                if (type == 2)
                {
                    FrmChietKhauToiDa frm = new FrmChietKhauToiDa();
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        chietKhauToiDa = frm._ChietKhauToiDa;
                    }else
                    {
                        return;
                    }
                }
                // Rows without an item Guid are left unchanged but still count toward the progress
                // counter.
                foreach (DataRow khoanMucRow in this._PhieuXuatKho.DanhSachKhoanMuc.DataTable.Rows)
                {
                    if (khoanMucRow["VatTuHangHoa1ID"] is Guid)
                    {
                        if (type == 2)
                        {
                            khoanMucRow["Value8"] = chietKhauToiDa;
                        }else
                        {
                            // Parameters are cleared and added again for each row. The fallback
                            // query reuses the same command and simply does not reference
                            // @DoiTuongID.
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@DoiTuongID", doiTuongId);
                            cmd.Parameters.AddWithValue("@VatTuHangHoaID", khoanMucRow["VatTuHangHoa1ID"]);
                            // First choice: the latest purchase-invoice line (voucher type code
                            // 'HoaDonMuaHang') for this item from the same partner, newest by
                            // voucher date. Only Value8 and Value6 are copied.
                            cmd.CommandText = @"SELECT TOP 1 B.Value8, B.Value4, B.Value6 
FROM ChungTu A INNER JOIN KhoanMucChungTu B ON A.ChungTuID = B.ChungTuLienQuanID 
WHERE A.DoiTuongNghiepVu1ID = @DoiTuongID AND  B.VatTuHangHoa1ID = @VatTuHangHoaID 
       AND LoaiChungTuID IN (SELECT ID FROM LoaiChungTu WHERE Ma = 'HoaDonMuaHang')
ORDER BY A.Ngay DESC";

                            SqlDataReader dr = cmd.ExecuteReader();
                            // The reader is closed before the next row's query, because the
                            // command's connection serves one reader at a time.
                            if (dr.Read())
                            {
                                khoanMucRow["Value8"] = dr["Value8"];
                                khoanMucRow["Value6"] = dr["Value6"];

                                dr.Close();
                            }
                            else
                            {
                                dr.Close();
                                // Fallback: the latest purchase-invoice line for this item from
                                // any partner.
                                cmd.CommandText = @"SELECT TOP 1 B.Value8, B.Value4, B.Value6 
FROM ChungTu A INNER JOIN KhoanMucChungTu B ON A.ChungTuID = B.ChungTuLienQuanID 
WHERE B.VatTuHangHoa1ID = @VatTuHangHoaID 
       AND LoaiChungTuID IN (SELECT ID FROM LoaiChungTu WHERE Ma = 'HoaDonMuaHang')
ORDER BY A.Ngay DESC";

                                dr = cmd.ExecuteReader();
                                if (dr.Read())
                                {
                                    khoanMucRow["Value8"] = dr["Value8"];
                                    khoanMucRow["Value6"] = dr["Value6"];
                                    dr.Close();
                                }
                                else
                                {
                                    // With no purchase history at all, the discount becomes 0 and
                                    // the price falls back to the catalog price in Value12.
                                    khoanMucRow["Value8"] = 0;
                                    khoanMucRow["Value6"] = CommonLib.ConvertToDecimal(khoanMucRow["Value12"]);
                                }
                                dr.Close();
                            }
                        }
                    }
                    // Shows progress as rows processed over the item list's Count.
                    FrmProgressBar.Status
                        = string.Format("Đã tính và điền chiết khấu mua gần nhất được cho {0}/{1} hàng",
                                        ++i, _PhieuXuatKho.DanhSachKhoanMuc.Count);
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
                // Runs even on the early return after the dialog is cancelled.
                cnn.Close();
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Reloads the whole item catalog from the database. Any error is ignored.
        /// </summary>
        private void btnReloadHangHoa_Click(object sender, EventArgs e)
        {
            FrmProgressBar.StartShowProgress();
            try
            {
                // The Excel import and the goods-receipt copy both look items up in this shared
                // catalog, so new items become findable only after a reload.
                DanhMucVatTuHangHoa.Instance.LoadFromDB();
            }catch(Exception ex)
            {
                
            }finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Disposes the designer's component container when disposing explicitly, then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
