/*
 * Partial class of a sales-invoice editing form that handles the button, grid and timer events.
 * They all work on the lines table of the stock-out voucher
 * (_PhieuXuatKho.DanhSachKhoanMuc.DataTable) and on the current voucher (_ChungTu). The Excel
 * import reads each sheet row and looks up the product by code. It then adds a line, or merges
 * with an existing line for the same product, and collects the codes it did not import for an
 * optional export. The other handlers do these jobs: show stock levels, delete lines, keep a
 * promotion banner current, save and re-post, print, copy lines from a chosen stock-in voucher,
 * recompute debt, fill the latest purchase discounts, and fill customer and invoice-series fields.
 */
#region Using directives

using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using GeneralLibs;
using BasicForms;
using Vouchers;
using Lists;
using CustomControls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using System.Data.SqlClient;
using KhuyenMai;
using CustomSecurity;
using ListForms;
using QuanLyKho;

#endregion

namespace BanHang
{
    public partial class FrmEditHoaDonBanHang_KhaiThue_ONline : FrmEditChungTu
    {

        /// <summary>
        /// Nhap du lieu tu excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCreateHangHoaAndReadFromExcelFile_Click(object sender, EventArgs e)
        {
            // A customer must be chosen first, as a non-empty Guid. Without one the import does
            // not start and only a warning is shown.
            if (!(cmbDoiTuong.EditValue is Guid) || ((Guid)cmbDoiTuong.EditValue) == Guid.Empty)
            {
                FrmWarning.Show("Thông báo", "Cần nhập thông tin khách hàng trước khi nhập hàng để có thể lưu được nhớ giá");
            }
            else
            {
                // Set when at least one row is not imported. At the end it decides whether the
                // user is offered an export of the rejected rows.
                bool warning = false;
                // Collects the rejected rows, one row per code with its quantity, in the columns
                // "Mã" and "Số lượng". It is exported only if the user agrees at the end.
                DataTable table = PreparingTable();
                try
                {
                    // A null result or a sheet with no rows stops the import with a message. The
                    // return still runs the finally block, which closes the progress display.
                    DataTable dataTable = ImportFromExcel.ImportExcelToDataTable();
                    if (dataTable == null || dataTable.Rows.Count <= 0) { MessageBox.Show("Không có dữ liệu nào trong file excel"); return; }
                    // The sheet needs at least four columns. With fewer, the import ends without
                    // any message and nothing is added.
                    if (dataTable.Columns.Count >= 4)
                    {
                        FrmProgressBar.StartShowProgress();
                        Hashtable table1 = new Hashtable();

                        // These three tri-state flags hold the user's answer to the
                        // duplicate-product dialog. All stay null until the first duplicate is
                        // met. After that exactly one is true, and that choice applies to every
                        // later duplicate in this import.
                        bool? decideActonToAll_BoQua = null;
                        bool? decideActonToAll = null;
                        bool? decideActonToAll_CongDon = null;
                        // Each sheet row is handled on its own. An exception that is rethrown from
                        // a row ends the whole loop, and the outer catch reports it. Lines added
                        // before that row stay in the table.
                        for (int index = 0; index < dataTable.Rows.Count; index++)
                        {

                            try
                            {

                                #region Nhap du lieu
                                // Per-row defaults. A cell that is missing or fails to convert
                                // keeps its default, so a bad quantity counts as 0 and a bad
                                // expiry date is left unset.
                                string Mã = "";
                                string TenHang = "";
                                string DonViTinh = "";
                                string SoLo = "";
                                string SoDangKy = "";
                                decimal SoLuong = 0;
                                decimal DonGiaNhap = 0;
                                decimal ChietKhau = 0;
                                decimal Thue = 0;
                                DateTime? HanDung = null;
                                VatTuHangHoa vthh = null;
                                // Column 0 is skipped. The columns are read in this order: code,
                                // name, unit, quantity, price, tax, discount, expiry, lot,
                                // registration number. j++ is evaluated before the indexer or the
                                // conversion can throw, so every field keeps its fixed column. For
                                // example, on a four-column sheet only code, name and unit are
                                // read, and quantity (column 4) stays 0.
                                int j = 1;

                                try
                                {
                                    Mã = dataTable.Rows[index][j++].ToString().Trim();
                                }
                                catch (Exception exc)
                                { }
                                try
                                {
                                    TenHang = CommonLib.ConvertToString(dataTable.Rows[index][j++].ToString().Trim());
                                }
                                catch (Exception exc)
                                { }
                                try
                                {
                                    DonViTinh = CommonLib.ConvertToString(dataTable.Rows[index][j++].ToString().Trim());
                                }
                                catch (Exception exc)
                                { }
                                try
                                {
                                    // Quantity comes from column 4. It is converted through its
                                    // trimmed text, so a blank cell stays 0.
                                    SoLuong = CommonLib.ConvertToDecimal(dataTable.Rows[index][j++].ToString().Trim());
                                }
                                catch (Exception exc)
                                { }
                                try
                                {
                                    DonGiaNhap = CommonLib.ConvertToDecimal(dataTable.Rows[index][j++].ToString().Trim());
                                }
                                catch (Exception exc)
                                { }
                                try
                                {
                                    Thue = CommonLib.ConvertToDecimal(dataTable.Rows[index][j++].ToString().Trim());
                                }
                                catch (Exception exc)
                                { }
                                try
                                {
                                    ChietKhau = CommonLib.ConvertToDecimal(dataTable.Rows[index][j++].ToString().Trim());
                                }
                                catch (Exception exc)
                                { }
                                try
                                {
                                    string s = dataTable.Rows[index][j++].ToString().Trim();
                                    // Convert.ToDateTime parses with the current culture. Text it
                                    // cannot parse leaves HanDung null, and then no expiry is
                                    // written to the line.
                                    HanDung = Convert.ToDateTime(s);
                                }
                                catch (Exception exc)
                                { }
                                try
                                {
                                    SoLo = CommonLib.ConvertToString(dataTable.Rows[index][j++].ToString().Trim());
                                }
                                catch (Exception exc)
                                { }
                                try
                                {
                                    SoDangKy = CommonLib.ConvertToString(dataTable.Rows[index][j++].ToString().Trim());
                                }
                                catch (Exception exc)
                                { }
                                //end nhap du lieu 

                                #endregion
                                if (Mã == "" && SoLuong != 0 && Thue != 0)
                                {
                                    // The reported row is index minus 2. For example, the row at
                                    // index 5 is reported as 3. A row with an empty code and a
                                    // zero quantity or zero tax is not reported. It falls through
                                    // and is skipped silently, because every branch below needs a
                                    // non-empty code.
                                    MessageBox.Show(string.Format("Mã hàng ở dòng số {0} không hợp lệ", index - 2));
                                    continue;
                                }
                                // Looks the product up by its code. An unknown code gives null,
                                // and the row goes to the rejected list below.
                                vthh = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", Mã) as VatTuHangHoa;
                                if (Mã != "" && vthh != null)
                                {
                                    // Looks for a line that already holds this product. Only the
                                    // first match is updated in the branches below.
                                    DataRow[] rowFounds = _PhieuXuatKho.DanhSachKhoanMuc.DataTable.Select(string.Format("VatTuHangHoa1ID = '{0}'", vthh.ID));
                                    if (rowFounds.Length == 0)
                                    {
                                        // A product not yet on the invoice becomes a new line.
                                        // Value12 takes the product's GiaBia, Value1 the quantity,
                                        // Value10 the imported price and Value6 the tax.
                                        DataRow row_ = _PhieuXuatKho.DanhSachKhoanMuc.DataTable.NewRow();
                                        row_["VatTuHangHoa1ID"] = vthh.ID;
                                        row_["Value12"] = vthh.GiaBia;
                                        row_["Value1"] = SoLuong;
                                        row_["Value10"] = DonGiaNhap;
                                        row_["Value6"] = Thue;
                                        row_["SoLo"] = SoLo;
                                        row_["SoDangKy"] = SoDangKy;
                                        if (HanDung.HasValue) row_["DateExpire"] = HanDung;
                                        _PhieuXuatKho.DanhSachKhoanMuc.DataTable.Rows.Add(row_);
                                    }
                                    else
                                    {
                                        // Relabels the Abort, Retry and Ignore buttons as
                                        // overwrite, accumulate and skip. Register is called
                                        // before the dialog so that the captions apply to it.
                                        MessageBoxManager.Abort = "Ghi đè";
                                        MessageBoxManager.Retry = "Cộng dồn";
                                        MessageBoxManager.Ignore = "Bỏ qua";
                                        MessageBoxManager.Register();
                                        // The dialog appears only for the first duplicate. Later
                                        // duplicates reuse the answer stored in the flags.
                                        if (decideActonToAll == null && decideActonToAll_CongDon == null && decideActonToAll_BoQua == null)
                                        {
                                            DialogResult dialogResult = MessageBox.Show(string.Format("File chứa hàng '{0}' đã có trong hóa đơn.\nBạn có muốn ghi đè dữ liệu từ excel vào không?", vthh.Ma),
                                                "Tùy chọn"
                                                , MessageBoxButtons.AbortRetryIgnore);
                                            // Abort means overwrite and Retry means accumulate.
                                            // Any other result, such as Ignore or closing the
                                            // dialog, means skip.
                                            switch (dialogResult)
                                            {
                                                case DialogResult.Abort:
                                                    decideActonToAll = true; decideActonToAll_CongDon = false; decideActonToAll_BoQua = false;
                                                    break;
                                                case DialogResult.Retry:
                                                    decideActonToAll = false; decideActonToAll_CongDon = true; decideActonToAll_BoQua = false;
                                                    break;
                                                default:
                                                    decideActonToAll = false; decideActonToAll_CongDon = false; decideActonToAll_BoQua = true;
                                                    break;
                                            }
                                        }
                                        // Overwrite replaces the quantity, price, tax, lot and
                                        // registration number with the sheet values. The expiry is
                                        // replaced only when one was parsed.
                                        if (decideActonToAll.HasValue && decideActonToAll.Value)
                                        {
                                            rowFounds[0]["VatTuHangHoa1ID"] = vthh.ID;
                                            rowFounds[0]["Value12"] = vthh.GiaBia;
                                            rowFounds[0]["Value1"] = SoLuong;
                                            rowFounds[0]["Value10"] = DonGiaNhap;
                                            rowFounds[0]["Value6"] = Thue;
                                            rowFounds[0]["SoLo"] = SoLo;
                                            rowFounds[0]["SoDangKy"] = SoDangKy;
                                            if (HanDung.HasValue)
                                                rowFounds[0]["DateExpire"] = HanDung;
                                        }
                                        else if (decideActonToAll_CongDon.HasValue && decideActonToAll_CongDon.Value)
                                        {
                                            // Accumulate adds the sheet quantity to the existing
                                            // one when that is a decimal, so 5 already on the line
                                            // plus 3 from the sheet gives 8. A non-decimal
                                            // existing value (for example DBNull) is replaced by
                                            // the sheet quantity. Price, tax, lot and registration
                                            // are overwritten, and the expiry is left unchanged.
                                            rowFounds[0]["VatTuHangHoa1ID"] = vthh.ID;
                                            rowFounds[0]["Value12"] = vthh.GiaBia;
                                            if (rowFounds[0]["Value1"] is Decimal)
                                                rowFounds[0]["Value1"] = (decimal)rowFounds[0]["Value1"] + SoLuong;
                                            else
                                                rowFounds[0]["Value1"] = SoLuong;
                                            rowFounds[0]["Value10"] = DonGiaNhap;
                                            rowFounds[0]["Value6"] = Thue;
                                            rowFounds[0]["SoLo"] = SoLo;
                                            rowFounds[0]["SoDangKy"] = SoDangKy;
                                        }
                                        else
                                        {
                                            // Skip leaves the existing line untouched and records
                                            // the code with its quantity as not imported.
                                            warning = true;
                                            DataRow drow = table.NewRow();
                                            if (Mã != "")
                                            {
                                                drow["Mã"] = Mã;
                                                drow["Số lượng"] = SoLuong;
                                                table.Rows.Add(drow);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    if (Mã != "")
                                    {
                                        // A non-empty code that matched no product is recorded as
                                        // not imported.
                                        warning = true;
                                        DataRow drow = table.NewRow();
                                        drow["Mã"] = Mã;
                                        drow["Số lượng"] = SoLuong;
                                        table.Rows.Add(drow);
                                    }
                                    // Setting by key keeps a single entry per code, so an unknown
                                    // code that appears twice is recorded once.
                                    if (Mã != "")
                                        table1[Mã] = null;
                                }
                            }
                            catch (SqlException ex)
                            {
                                // SQL errors are turned into a CustomException with a readable
                                // message. A CustomException is rethrown as is, and other errors
                                // are rethrown as a plain Exception with the same message.
                                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                            }
                            catch (Exception ex)
                            {
                                if (ex is CustomException) throw ex;
                                throw new Exception(ex.Message);
                            }
                        }
                        // Totals are recalculated once, after all rows have been applied.
                        FillTongCong();
                        // The progress display is closed before the question so the dialog is not
                        // hidden behind it. The finally block closes it again.
                        FrmProgressBar.FinishShowProgress();
                        if (warning && MessageBox.Show("Bạn có muốn đưa ra excel những hàng không nhập thành công?", "Thống báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            ExportToExcel.ExportDataToExcel("Danh sách hàng không nhập thành công", table);
                        }
                    }

                }
                catch (Exception exc)
                {
                    // Any error that escapes, including those rethrown from a row, is shown and
                    // logged here. Lines already added stay on the invoice.
                    FrmExceptionNotifier.ShowAndLog(exc);
                }
                finally
                {
                    FrmProgressBar.FinishShowProgress();
                }
            }
        }

        /// <summary>
        /// Shows stock information for the product chosen in the product combo. Nothing happens
        /// until a warehouse is chosen. The warehouse, the product, the voucher date, the form size
        /// and the target label are passed along, and the label is made visible after the call.
        /// </summary>
        private void cmbMaHang_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {

            if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
            {
                return;
            }
            try
            {
                TinhToanVaHienThiTonThread((Guid)cmbKho.EditValue, vatTuHangHoaID, dateNgay.DateTime, Width, Height, lblThongTinTonKho, 0);
                lblThongTinTonKho.Visible = true;
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        /// <summary>
        /// Hides the stock label when the product combo asks for it.
        /// </summary>
        private void cmbMaHang_RequireHideThongTinTonKho(object sender)
        {
            lblThongTinTonKho.Visible = false;
        }

        /// <summary>
        /// Same stock display as for the product combo, triggered from the lines grid. It also
        /// needs a warehouse to be chosen.
        /// </summary>
        private void customGridKhoanMuc_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
                return;

            try
            {
                TinhToanVaHienThiTonThread((Guid)cmbKho.EditValue, vatTuHangHoaID, dateNgay.DateTime, Width, Height, lblThongTinTonKho, 0);
                lblThongTinTonKho.Visible = true;
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        private void customGridKhoanMuc_RequireHideThongTinTonKho(object sender)
        {
            lblThongTinTonKho.Visible = false;
        }

        /// <summary>
        /// Deletes one invoice line. The deletion is logged first with the voucher numbers and the
        /// voucher type code, and only then is the line removed from the database.
        /// </summary>
        private void customGridKhoanMuc_XoaKhoanMuc(object sender, DataRow row)
        {
            try
            {
                LogXoaKhoanMuc(row, txtSo.Text, txtSoPhieu.Text, DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ma);
                // The product ID is read before the delete so it is still available for the price
                // refresh afterwards.
                object hangHoaID = row["VatTuHangHoa1ID"];
                _PhieuXuatKho.DanhSachKhoanMuc.DeleteSingleKhoanMucFromDB(row);
                // The remembered buy/sell price for this customer and product is recomputed from
                // history after the line is deleted from the database. This only happens when the
                // voucher type has that option enabled.
                if (DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat)
                {
                    // The remembered price is refreshed only when the line held a product Guid. A
                    // blank line needs no refresh.
                    if (hangHoaID is Guid)
                        DanhMucNhoGiaMuaBanNhapXuat.Instance.AutoUpdateTheoLichSuMuaBan(_ChungTu.DoiTuongNghiepVu1ID, (Guid)hangHoaID);
                }
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        #region event khuyen mai

        /// <summary>
        /// Refreshes the promotion banner above the lines. The interval is set to 60000 on every
        /// tick, so after the first tick the timer runs at that fixed interval whatever it started
        /// with.
        /// </summary>
        private void timerKhuyenMai_Tick(object sender, EventArgs e)
        {
            timerKhuyenMai.Interval = 60000;
            DateTime now = DateTime.Now;
            //Tim ra cac chuong trinh khuyen mai hien tai dang duoc diem
            foreach (ChuongTrinhKhuyenMai ctkm in DanhMucChuongTrinhKhuyenMai.Instance)
            {
                // A program counts as running when its start is at or before now and its end is
                // after now. The first running program found wins. When programs exist but none is
                // running, a non-matching one clears the field, so it ends null.
                if (ctkm.NgayBatDau <= now && now < ctkm.NgayKetThuc)
                {
                    _ActiveChuongTrinhKhuyenMai = ctkm;
                    break;
                }
                else if (_ActiveChuongTrinhKhuyenMai != null)
                {
                    _ActiveChuongTrinhKhuyenMai = null;
                }
            }
            // The promotion text is shown only while a voucher is being created or modified. In
            // any other state the default label is shown.
            if (_ActiveChuongTrinhKhuyenMai != null && (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying))
            {
                DoiTuongKhuyenMai doiTuongKhuyenMai = null;
                // With no customer chosen, the default text is shown, in the highlight colour on a
                // fully transparent background (alpha 0).
                if (cmbDoiTuong.EditValue == null || !(cmbDoiTuong.EditValue is Guid) || (Guid)cmbDoiTuong.EditValue == Guid.Empty)
                {
                    divider3.DisplayText = "Chọn thuốc cho các khoản mục";
                    divider3.TextColour = System.Drawing.SystemColors.Highlight;
                    divider3.BackColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
                }
                else
                {
                    // Checks whether the chosen customer takes part in the running program, looked
                    // up by program ID and customer ID. If it does, the banner shows the
                    // customer's name, the program code and its period in dark red on light
                    // yellow.
                    doiTuongKhuyenMai = (DoiTuongKhuyenMai)DanhMucDoiTuongKhuyenMai.Instance.GetByIDs(_ActiveChuongTrinhKhuyenMai.ID, (Guid)cmbDoiTuong.EditValue);
                    if (doiTuongKhuyenMai != null)
                    {
                        divider3.DisplayText = string.Format("{0} đang tham gia chương trình khuyến mại: {1}. Thời gian từ {2} dến {3}", doiTuongKhuyenMai.DoiTuongNghiepVu.Ten,
                            _ActiveChuongTrinhKhuyenMai.Ma, _ActiveChuongTrinhKhuyenMai.NgayBatDau, _ActiveChuongTrinhKhuyenMai.NgayKetThuc);
                        divider3.TextColour = System.Drawing.Color.DarkRed;
                        divider3.BackColor = Color.FromArgb(255, 255, 192);
                    }
                    else
                    {
                        divider3.DisplayText = "Chọn thuốc cho các khoản mục";
                        divider3.TextColour = System.Drawing.SystemColors.Highlight;
                        divider3.BackColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
                    }

                }
            }
            else
            {
                divider3.DisplayText = "Chọn thuốc cho các khoản mục";
                divider3.TextColour = System.Drawing.SystemColors.Highlight;
                divider3.BackColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            }
        }
        #endregion

        private void timer_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The grid's current DataTable is copied into the voucher's lines before the base save
        /// runs. The save then stores what the grid shows even if the grid was bound to another
        /// table object.
        /// </summary>
        protected override void btnSaveLedger_Click(object sender, EventArgs e)
        {
            if (customGridKhoanMuc.DataSource is DataTable)
            {
                _PhieuXuatKho.DanhSachKhoanMuc.DataTable = customGridKhoanMuc.DataSource as DataTable;
            }

            base.btnSaveLedger_Click(sender, e);

        }

        /// <summary>
        /// Prints each voucher in the dependent list, in list order. The invoice itself is not
        /// printed by this button.
        /// </summary>
        private void btnPrintPhieu_Click(object sender, EventArgs e)
        {
            foreach (ChungTu ct in _ChungTu.DanhSachChungTuPhuThuoc)
            {
                ct.PrintChungTu();
            }
        }

        /// <summary>
        /// Copies the lines of a stock-in voucher the user picks, passing "PhieuNhapKho" to the
        /// picker. Each source line is appended as a new line and never merged, so a product
        /// already on the invoice can appear twice.
        /// </summary>
        private void btnGetDataFromPhieuNhap_Click(object sender, EventArgs e)
        {
            try
            {
                FrmChonPhieuNhapXuatNhanhChoCacNghiepVuDacBiet frm = new FrmChonPhieuNhapXuatNhanhChoCacNghiepVuDacBiet("PhieuNhapKho");
                if (frm.ShowDialog() == DialogResult.OK && frm.SelectedChungTu != null)
                {
                    frm.SelectedChungTu.LoadKhoanMuc();
                    foreach (KhoanMucChungTu kmct in frm.SelectedChungTu.DanhSachKhoanMuc)
                    {
                        DataRow row = _PhieuXuatKho.DanhSachKhoanMuc.DataTable.NewRow();
                        row["VatTuHangHoa1ID"] = kmct.VatTuHangHoa1ID;
                        row["Value1"] = kmct.Value1;
                        row["Value2"] = kmct.Value2;
                        // Value4 and Value5 are copied only when set on the source line. Otherwise
                        // the new row keeps its column defaults.
                        if (kmct.Value4 != null)
                            row["Value4"] = kmct.Value4;
                        if (kmct.Value5 != null)
                            row["Value5"] = kmct.Value5;
                        row["Value12"] = DanhMucVatTuHangHoa.Instance.GetByID(kmct.VatTuHangHoa1ID).GiaBia;

                        // Value13 is quantity times the product's GiaBia, so 4 × 25000 gives
                        // 100000. Both cells must hold decimals for the casts to work. A failure
                        // stops the copy and is shown, and lines added before it stay.
                        row["Value13"] = (decimal)row["Value1"] * (decimal)row["Value12"];
                        _PhieuXuatKho.DanhSachKhoanMuc.DataTable.Rows.Add(row);
                    }
                }
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        /// <summary>
        /// Re-posts the voucher through a second, hidden instance of this form. The instance has
        /// zero size, sits far off screen and has no taskbar entry. It is shown and then made
        /// invisible, ReSaveLedger is called on it, and it is closed.
        /// </summary>
        protected override void GhiSoLaiChungTu()
        {
            FrmProgressBar.StartShowProgress();
            // The connection is closed in the finally block, whatever happens.
            SqlConnection sqlConnection = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                sqlConnection.Open();

                SqlCommand sqlCommand = sqlConnection.CreateCommand();

                FrmEditHoaDonBanHang_KhaiThue_ONline frm = new FrmEditHoaDonBanHang_KhaiThue_ONline(_ChungTu);
                if (frm != null)
                {
                    frm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                    frm.WindowState = FormWindowState.Normal;
                    frm.ShowInTaskbar = false;
                    frm.Width = 0;
                    frm.Height = 0;
                    frm.Location = new System.Drawing.Point(-10000, -10000);
                    frm.Show();
                    frm.Visible = false;
                    try
                    {
                        // Starts the progress display again if it is no longer showing before the
                        // re-save runs.
                        if (!FrmProgressBar.ShowProgressBar)
                            FrmProgressBar.StartShowProgress();
                        frm.ReSaveLedger();
                    }
                    catch (Exception e)
                    {
                        // A failed re-save is reported in a message box that is given the value
                        // 4000. The hidden form is still closed afterwards.
                        MessageBoxEx.Show(e.Message, 4000);
                    }
                    frm.Close();
                }
                else
                {
                    _ChungTu.LoadKhoanMuc(sqlCommand);
                    _ChungTu.LoadDanhSachChungTuPhuThuoc(sqlCommand);
                    _ChungTu.DinhKhoanButToan(sqlCommand);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                sqlConnection.Close();
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Reloads the product list. Any failure is shown and logged rather than thrown.
        /// </summary>
        private void btnReload_Click(object sender, EventArgs e)
        {
            try
            {
                DoReloadDanhMucHangHoa();
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        /// <summary>
        /// A change to the old debt recomputes the new debt.
        /// </summary>
        private void txtSoNoCu_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                TinhToanSoNoMoi();
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        /// <summary>
        /// A change to the prepaid amount recomputes the new debt.
        /// </summary>
        private void txtTienTraTruoc_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                TinhToanSoNoMoi();
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }
        /// <summary>
        /// New debt = old debt + invoice total − prepaid. For example 1000 + 500 − 200 gives 1300.
        /// Blank or non-numeric fields are converted through ConvertToDecimal. The field is written
        /// only when its value differs, so the edit event does not fire needlessly.
        /// </summary>
        private void TinhToanSoNoMoi()
        {
            try
            {
                decimal oldValue = 0;
                decimal newValue = 0;
                decimal paid = 0;
                decimal total = 0;

                oldValue = CommonLib.ConvertToDecimal(txtSoNoCu.EditValue);
                newValue = CommonLib.ConvertToDecimal(txtSoNoMoi.EditValue);
                paid = CommonLib.ConvertToDecimal(txtTienTraTruoc.EditValue);
                total = CommonLib.ConvertToDecimal(txtSoTienNT.EditValue);

                if (newValue != (oldValue + total - paid))
                {
                    newValue = (oldValue + total - paid);
                    txtSoNoMoi.EditValue = newValue;
                }
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        /// <summary>
        /// For each line with a product, fills Value8 and Value6 from that product's most recent
        /// line on a purchase invoice (type code 'HoaDonMuaHang'). Lines are ordered by voucher
        /// date, newest first.
        /// </summary>
        private void btnCalculateChietKhau_Click(object sender, EventArgs e)
        {
            SqlConnection sqlConnection = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                sqlConnection.Open();

                SqlCommand sqlCommand = sqlConnection.CreateCommand();
                Guid doiTuongNghiepVu1 = _ChungTu.DoiTuongNghiepVu1ID;
                FrmProgressBar.StartShowProgress();
                int i = 0;
                foreach (DataRow row in _PhieuXuatKho.DanhSachKhoanMuc.DataTable.Rows)
                {
                    // Rows without a product Guid are skipped, but they still count in the
                    // progress text below.
                    if (row["VatTuHangHoa1ID"] is Guid)
                    {
                        // One command is reused for every row, so its parameters are cleared
                        // before each row's values are added.
                        sqlCommand.Parameters.Clear();
                        sqlCommand.Parameters.AddWithValue("@DoiTuongNghiepVu1ID", doiTuongNghiepVu1);
                        sqlCommand.Parameters.AddWithValue("@VatTuHangHoa1ID", row["VatTuHangHoa1ID"]);
                        sqlCommand.CommandText =
                              @"SELECT TOP 1 B.Value8, B.Value6 
FROM ChungTu A INNER JOIN KhoanMucChungTu B ON A.ChungTuID = B.ChungTuLienQuanID 
WHERE A.DoiTuongNghiepVu1ID = @DoiTuongNghiepVu1ID AND  B.VatTuHangHoa1ID = @VatTuHangHoa1ID 
       AND LoaiChungTuID IN (SELECT ID FROM LoaiChungTu WHERE Ma = 'HoaDonMuaHang') 
ORDER BY A.Ngay DESC";
                        // The first query looks only at this customer's purchases. The reader is
                        // closed before the next query, because the connection allows only one
                        // open reader at a time by default.
                        SqlDataReader reader = sqlCommand.ExecuteReader();
                        if (reader.Read())
                        {
                            row["Value8"] = reader["Value8"];
                            row["Value6"] = reader["Value6"];
                            reader.Close();
                        }
                        else
                        {
                            reader.Close();
                            // If this customer has no purchase of the product, the query is
                            // widened to every customer's purchases. If there is still no match,
                            // the line keeps its values.
                            sqlCommand.CommandText =
                             @"SELECT TOP 1 B.Value8, B.Value6 
FROM ChungTu A INNER JOIN KhoanMucChungTu B ON A.ChungTuID = B.ChungTuLienQuanID 
WHERE B.VatTuHangHoa1ID = @VatTuHangHoa1ID 
       AND LoaiChungTuID IN (SELECT ID FROM LoaiChungTu WHERE Ma = 'HoaDonMuaHang') 
ORDER BY A.Ngay DESC";
                            reader = sqlCommand.ExecuteReader();
                            if (reader.Read())
                            {
                                row["Value8"] = reader["Value8"];
                                row["Value6"] = reader["Value6"];
                                reader.Close();
                            }
                            reader.Close();
                        }
                    }
                    // Shows how many lines have been handled out of the total, for example 3/10.
                    FrmProgressBar.Status = string.Format("Đã tính và điền chiết khấu mua gần nhất được cho {0}/{1} thuốc", ++i, _PhieuXuatKho.DanhSachKhoanMuc.Count);
                }
            }
            catch (SqlException exc)
            {
            }
            catch (Exception exc)
            {
            }
            finally
            {
                // Errors end the loop without a message. Lines filled before the error keep their
                // new values, and the connection and the progress display are closed here.
                sqlConnection.Close();
                FrmProgressBar.FinishShowProgress();
            }
        }
        /// <summary>
        /// Prints the retail invoice through Crystal Reports. This happens only for a saved voucher
        /// with a non-empty ID.
        /// </summary>
        private void btnPrintMauBL_Click(object sender, EventArgs e)
        {
            try
            {
                if (_ChungTu != null && _ChungTu.ChungTuID != Guid.Empty)
                {
                    _ChungTu.PrintHĐBLQuaCrystalReport();
                }
            }
            catch (SqlException ex)
            {
                // SQL errors are rethrown as a CustomException with a readable message. Other
                // errors are rethrown as a plain Exception with the same message.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Fills the customer fields from a string whose parts are separated by " |;| ". Parts 0–3
        /// are address, account number, bank and email, part 4 is the invoice series, and part 6,
        /// when present, is the ID card. Company name and tax code come from the parameters.
        /// </summary>
        private void SetThongTinKH(string thongTinHoaDon, string cty, string mst, bool changeKyHieu)
        {
            try
            {
                // StringSplitOptions.None keeps empty parts, so blank fields still hold their
                // positions.
                string[] strHoaDons = thongTinHoaDon.Split(new string[] { " |;| " }, StringSplitOptions.None);
                // At least six parts are needed. For example, "A |;| B |;| C |;| D |;| K |;| X"
                // splits into six parts and fills everything except the ID card.
                if (strHoaDons.Length >= 6)
                {
                    int index = 0;
                    txtDiaChi.EditValue = strHoaDons[index++];
                    txtSTK.EditValue = strHoaDons[index++];
                    txtNganHang.EditValue = strHoaDons[index++];
                    txtEmail.EditValue = strHoaDons[index++];
                    if (changeKyHieu)
                    {
                        // The series is applied only when changeKyHieu is set. The series and the
                        // field after it are skipped either way, so the ID card is read from index 6.
                        cmbKyHieuHoaDonInvoice.EditValue = strHoaDons[index];
                    }
                    index += 2;
                    try {
                        // With only six parts, index 6 does not exist. The error is caught and the
                        // ID card field keeps its current text.
                        txtCCCD.Text = strHoaDons[index++];
                    }
                    catch(Exception ex) { }
                    txtCty.EditValue = cty;
                    txtMST.EditValue = mst;
                }
                else
                {
                    // When there are fewer than six parts, the fields are cleared only for a new
                    // voucher. An existing voucher keeps what is shown.
                    if (_EditState == EditState.CreatingNew)
                    {
                        txtDiaChi.EditValue = "";
                        txtSTK.EditValue = "";
                        txtNganHang.EditValue = "";
                        txtEmail.EditValue = "";
                        if (changeKyHieu)
                        {
                            cmbKyHieuHoaDonInvoice.EditValue = "";
                        }
                        txtCCCD.Text = "";
                        txtCty.EditValue = null;
                        txtMST.EditValue = null;
                    }
                }
            }
            catch (Exception ex)
            {
                // A bare throw rethrows the error with its original stack to the caller.
                throw;
            }
        }

        /// <summary>
        /// Binds the invoice-series combo to the series table, using the "khhdon" column as both
        /// display and value. If the table is null, the combo is left as it is.
        /// </summary>
        private void FillDataKyHieuHoaDon()
        {
            try
            {
                if (LocalSettings.KyHieuHoaDonTable != null)
                {
                    cmbKyHieuHoaDonInvoice.DataSource = LocalSettings.KyHieuHoaDonTable.DefaultView;
                    cmbKyHieuHoaDonInvoice.DisplayColumn = "khhdon";
                    cmbKyHieuHoaDonInvoice.ValueColumn = "khhdon";
                    cmbKyHieuHoaDonInvoice.AddVisibleColumn("khhdon", "Ký hiệu");
                    //filter default
                    try
                    {
                        // A configured default series is used first. Otherwise the first series
                        // whose code contains the current two-digit year is chosen, and if none
                        // matches, no series is preselected.
                        if (LocalSettings.KyHieuHoaDonMacDinh != "")
                        {
                            cmbKyHieuHoaDonInvoice.EditValue = LocalSettings.KyHieuHoaDonMacDinh;
                        }
                        else
                        {
                            string nam = DateTime.Now.ToString("yy");
                            // The year is matched anywhere in the code through LIKE with wildcards
                            // on both sides.
                            string filter = string.Format("khhdon LIKE '%{0}%'", nam);
                            DataRow[] rowFounds = LocalSettings.KyHieuHoaDonTable.Select(filter);
                            if (rowFounds.Length > 0)
                            {
                                string khhdon = rowFounds[0]["khhdon"].ToString();
                                cmbKyHieuHoaDonInvoice.EditValue = khhdon;
                            }
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                }
            }
            catch (Exception ex)
            {
                // Errors in binding are shown and logged. Errors in choosing the default series
                // are ignored, and the combo stays bound.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

    }
}
