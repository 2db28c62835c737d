/*
 * Handles the sale-invoice editor's import, button, menu and timer actions, most of them reading
 * or writing the voucher's line table `_PhieuXuatKho.DanhSachKhoanMuc.DataTable`, where the item
 * Guid sits in VatTuHangHoa1ID and the code writes quantity to Value1, selling price to Value6,
 * discount to Value8 and list price to Value12. Lines reach that table by Excel import, by copying
 * from a chosen warehouse receipt, or by the grid, and the discount and retail-price menus rewrite
 * columns on every existing row. Long operations are wrapped in FrmProgressBar start/finish pairs,
 * with the finish in a finally block. A timer polls promotion programs and repaints the divider
 * banner for the selected customer. Saving copies the grid's table back into the line list before
 * the base form saves, and re-posting uses a hidden second copy of this form.
 */
using System;
using System.Collections;

using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;

using GeneralLibs;
using Lists;
using Vouchers;
using CustomSecurity;
using BasicForms;
using CustomControls;
using KhuyenMai;

namespace BanHang
{
    public partial class FrmEditHoaDonBanHang : BasicForms.FrmEditChungTu
    {
        /// <summary>
        /// Reads an Excel sheet row by row and either adds a line per known item code or merges
        /// into the existing line for that item, collecting unknown codes and skipped duplicates in
        /// a separate error table that can be exported at the end.
        /// </summary>
        private void btnCreateHangHoaAndReadFromExcelFile_Click(object sender, EventArgs e)
        {
            // EditValue may be null, another type or an empty Guid; in every such case nothing is
            // read from any file.
            if (!(cmbDoiTuong.EditValue is Guid && ((Guid)cmbDoiTuong.EditValue) != Guid.Empty))
            {
                BasicForms.FrmWarning.Show("Thông báo", "Cần nhập thông tin khách hàng trước khi nhập hàng để có thể lưu được nhớ giá");
                return;
            }

            // Flag ghi dấu xem có hàng chưa được nhập thành công thì sẽ báo và cho phép xuất ra excel để xem lại
            bool flagChuaNhapThanhCong = false;

            // Chuẩn bị bảng lỗi cho trường hợp không nhập được
            DataTable excelErrorDetail = PreparingTable();

            try
            {
                // A null or empty table ends the import with a message; the finally below still
                // runs FinishShowProgress even though it was never started on this path.
                DataTable table = GeneralLibs.ImportFromExcel.ImportExcelToDataTable();

                #region Kiểm tra file excel và gán các giá trị từ file excel vào bảng chi tiết
                if (table == null || table.Rows.Count <= 0)
                {
                    MessageBox.Show("Không có dữ liệu nào trong file excel");
                    return;
                }

                // Không có đủ các cột thì không nhập
                if (table.Columns.Count >= 4)
                {
                    // Hiện thanh progress     
                    FrmProgressBar.StartShowProgress();

                    #region Nhập hàng từ file excel vào
                    // The three flags stay null until the first duplicate item is met; the answer
                    // given then is reused for every later duplicate in the same file.
                    Hashtable maHangDaDoc = new Hashtable();
                    bool? allAbort = null; bool? allRetry = null; bool? allIgnore = null;              
                    // Any exception escaping a row is rethrown below and stops the loop, so rows
                    // already added to the line table stay there, but totals are not recomputed on
                    // that path.
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        try
                        {
                            #region Thu thập thông tin từ dòng excel
                            string maHang = ""; decimal quantity = 0; decimal giaBan = 0;
                            decimal chietKhau = 0; string method = "";
                            VatTuHangHoa maMatHang = null;

                            // Columns start at index 1, so column 0 is never read; the order is
                            // code, quantity, price, discount, then the extra text column.
                            int j = 1;
                            // j++ is evaluated before the indexer or the parse can throw, so a bad
                            // cell keeps its field at the default ("" or 0) without shifting later
                            // fields: a text price in column 3 leaves giaBan at 0 while the
                            // discount is still read from column 4.
                            try { maHang = table.Rows[i][j++].ToString().Trim(); }
                            catch (Exception) { }
                            try { quantity = CommonLib.ConvertToDecimal(table.Rows[i][j++].ToString().Trim()); }
                            catch (Exception) { }
                            // Price and discount use decimal.Parse under the current culture,
                            // while quantity goes through CommonLib.ConvertToDecimal, so the two
                            // kinds of cell may accept different number formats.
                            try { giaBan = decimal.Parse(table.Rows[i][j++].ToString().Trim()); }
                            catch (Exception) { }
                            try { chietKhau = decimal.Parse(table.Rows[i][j++].ToString().Trim()); }
                            catch (Exception) { }
                            // Customed
                            try { method = table.Rows[i][j++].ToString().Trim(); }
                            catch (Exception ex) { }
                            #endregion

                            // Dòng excel có số lượng và giá bán nhưng không có mã hàng thì báo lỗi
                            if (maHang == "" && quantity != 0 && giaBan != 0)
                            {
                                MessageBox.Show(String.Format("Mã hàng ở dòng số {0} không hợp lệ", i-2));
                                continue;
                            }
                            // A blank code that did not trigger the message above still reaches
                            // this lookup, then falls through to the else branch where nothing is
                            // recorded, so empty rows are skipped silently.
                            maMatHang = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", maHang) as VatTuHangHoa;

                            // Known codes either add a new line or, if the invoice already has a
                            // line for the same item Guid, go through the
                            // overwrite/accumulate/skip choice.
                            if(maHang!="" && maMatHang!=null)
                            {
                                // Hang da co ma
                                DataRow[] rowBySelect = _PhieuXuatKho.DanhSachKhoanMuc.DataTable.Select(
                                    String.Format("VatTuHangHoa1ID = '{0}'", ((DoiTuong)maMatHang).ID));
                                // The Select filter compares the Guid as text; no match means the
                                // item is not yet on the invoice and a fresh row is appended.
                                if (rowBySelect.Length == 0)
                                {
                                    DataRow newRow = _PhieuXuatKho.DanhSachKhoanMuc.DataTable.NewRow();
                                    newRow["VatTuHangHoa1ID"] = ((DoiTuong)maMatHang).ID;
                                    newRow["Value12"] = maMatHang.GiaBia; // Gia bia
                                    newRow["Value1"] = quantity;
                                    newRow["Value6"] = giaBan; // Gia ban
                                    // Discount is written only when positive, so a zero or
                                    // negative cell leaves the column at its default.
                                    if (chietKhau > 0) newRow["Value8"] = chietKhau;

                                    // The extra text column is copied into Text1 only when the
                                    // store name, upper-cased, contains this text; the same check
                                    // guards every Text1 write in this method.
                                    if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                        newRow["Text1"] = method;

                                    _PhieuXuatKho.DanhSachKhoanMuc.DataTable.Rows.Add(newRow);
                                }
                                else
                                {
                                    // Relabels the Abort/Retry/Ignore buttons before the prompt so
                                    // they read as overwrite, add up and skip; this runs on every
                                    // duplicate row even when no prompt is shown.
                                    System.Windows.Forms.MessageBoxManager.Abort = "Ghi đè";
                                    System.Windows.Forms.MessageBoxManager.Retry = "Cộng dồn";
                                    System.Windows.Forms.MessageBoxManager.Ignore = "Bỏ qua";
                                    System.Windows.Forms.MessageBoxManager.Register();
                                    // Only the first duplicate shows the prompt; afterwards the
                                    // flags are set and all later duplicates follow the same
                                    // choice without asking.
                                    if (allAbort == null && allRetry == null && allIgnore == null)
                                    {
                                        DialogResult result = MessageBox.Show(String.Format("File chứa hàng '{0}' đã có trong hóa đơn.\nBạn có muốn ghi đè dữ liệu từ excel vào không?", maMatHang.Ma), "Tùy chọn", MessageBoxButtons.AbortRetryIgnore);
                                        switch (result)
                                        {
                                            case DialogResult.Abort:
                                                allAbort = true; allRetry = false; allIgnore = false;
                                                break;
                                            case DialogResult.Retry:
                                                allAbort = false; allRetry = true; allIgnore = false;
                                                break;
                                            case DialogResult.Ignore:
                                            // Any result other than Abort or Retry is treated as
                                            // skip.
                                            default:
                                                allAbort = false; allRetry = false; allIgnore = true;
                                                break;
                                        }
                                    }

                                    // Overwrite replaces quantity, price and (if positive)
                                    // discount with the Excel values and refreshes the list price
                                    // from the catalogue.
                                    if (allAbort == true)
                                    {
                                        rowBySelect[0]["VatTuHangHoa1ID"] = ((DoiTuong)maMatHang).ID;
                                        rowBySelect[0]["Value12"] = maMatHang.GiaBia; // Gia bia
                                        rowBySelect[0]["Value1"] = quantity;
                                        rowBySelect[0]["Value6"] = giaBan;
                                        if (chietKhau > 0) rowBySelect[0]["Value8"] = chietKhau;

                                        if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                            rowBySelect[0]["Text1"] = method;
                                    }
                                    else if (allRetry == true)
                                    {
                                        rowBySelect[0]["VatTuHangHoa1ID"] = ((DoiTuong)maMatHang).ID;
                                        rowBySelect[0]["Value12"] = maMatHang.GiaBia; // Gia bia
                                        // Accumulate adds the Excel quantity to the stored one
                                        // only when the stored value is a decimal: existing 5 plus
                                        // Excel 3 gives 8, while a DBNull quantity simply becomes
                                        // 3; price is replaced, not averaged.
                                        if (rowBySelect[0]["Value1"] is decimal) rowBySelect[0]["Value1"] = ((decimal)rowBySelect[0]["Value1"]) + quantity;
                                        else rowBySelect[0]["Value1"] = quantity;
                                        rowBySelect[0]["Value6"] = giaBan;
                                        if (chietKhau > 0) rowBySelect[0]["Value8"] = chietKhau;

                                        if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                            rowBySelect[0]["Text1"] = method;
                                    }
                                    else
                                    {
                                        // Skipped duplicates are not lost: they go into the error
                                        // table and set the flag that offers the export at the
                                        // end.
                                        flagChuaNhapThanhCong = true;

                                        DataRow drError = excelErrorDetail.NewRow();
                                        if (maHang != "")
                                        {
                                            drError["Mã"] = maHang;
                                            drError["Số lượng"] = quantity;
                                            drError["Giá bán"] = giaBan;
                                            drError["Chiết khấu"] = chietKhau;

                                            if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                                drError["Text1"] = method;

                                            excelErrorDetail.Rows.Add(drError);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Hang ko co ma, ghi nhan lai, sau do xuat ra file excel cho user xem lai.
                                if (maHang != "")
                                {
                                    // An unknown non-blank code is never added to the invoice; it
                                    // is logged in the error table instead.
                                    flagChuaNhapThanhCong = true;
                                    DataRow drError = excelErrorDetail.NewRow();
                                    drError["Mã"] = maHang;
                                    drError["Số lượng"] = quantity;
                                    drError["Giá bán"] = giaBan;
                                    drError["Chiết khấu"] = chietKhau;

                                    if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                        drError["Text1"] = method;

                                    excelErrorDetail.Rows.Add(drError);
                                }
                                // Hashtable.Add throws on a repeated key, and the empty catch
                                // keeps a second occurrence of the same unknown code from aborting
                                // the import.
                                try
                                {
                                    if (maHang != "")
                                        maHangDaDoc.Add(maHang, null);
                                }
                                catch (Exception ex) { }
                            }

                        }
                        catch (SqlException exp)
                        {
                            // SQL errors are turned into a CustomException carrying the message
                            // from GetSqlExceptionMessage; the outer catch then shows and logs it.
                            throw new CustomException(CustomException.GetSqlExceptionMessage(exp));
                        }
                        catch (Exception exp)
                        {
                            // A CustomException is rethrown as is, while other exceptions are
                            // rethrown as a new Exception with only the message, dropping the
                            // original type.
                            if (exp is CustomException) throw exp;
                            else
                            {
                                throw new Exception(exp.Message);
                            }
                        }
                    }
                    #endregion
                }
                #endregion

                // Totals are recomputed only after the whole file has been processed, so the
                // summary reflects every row that was added or merged.
                FillTongCong();
                // Kết thúc, ẩn thanh progress     
                FrmProgressBar.FinishShowProgress();

                // The error table is offered for export only when at least one row was skipped or
                // unknown; declining leaves it unused.
                if (flagChuaNhapThanhCong)
                {
                    if (MessageBox.Show("Bạn có muốn đưa ra excel những hàng không nhập thành công?" , "Thống báo",
                        MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        GeneralLibs.ExportToExcel.ExportDataToExcel("Danh sách hàng không nhập thành công", excelErrorDetail); 
                    }
                }

            }
            catch (Exception exp)
            {
                FrmExceptionNotifier.ShowAndLog(exp);
            }
            finally
            {
                // Runs on early returns and exceptions too, so the progress window is closed on
                // every exit path.
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Shows stock information for the item chosen in the code combo box, but only when a
        /// non-empty warehouse Guid is selected.
        /// </summary>
        private void cmbMaHang_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            // Thêm kiểm tra nếu danh mục nhập hàng bị setttiing ko có kho thì cũng không hiện tồn
            if (cmbKho.EditValue == null || !(cmbKho.EditValue is Guid) || ((Guid)cmbKho.EditValue) == Guid.Empty) return;

            try
            {
                // Passes the warehouse, item, voucher date, form size and the target label; the
                // label is made visible only if this call does not throw.
                TinhToanVaHienThiTonThread((Guid)cmbKho.EditValue, vatTuHangHoaID, dateNgay.DateTime, this.Width, this.Height, lblThongTinTonKho,0);
                lblThongTinTonKho.Visible = true;
            }
            catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        /// <summary>
        /// Hides the stock label again when the combo box asks for it.
        /// </summary>
        private void cmbMaHang_RequireHideThongTinTonKho(object sender)
        {
            lblThongTinTonKho.Visible = false;
        }

        /// <summary>
        /// Grid counterpart of the combo box handler; stores whose upper-cased name contains this
        /// text get a label text built by TonKho from the grid's DataView and the selected customer
        /// instead.
        /// </summary>
        private void customGridKhoanMuc_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            // Thêm kiểm tra nếu danh mục nhập hàng bị setttiing ko có kho thì cũng không hiện tồn
            if (cmbKho.EditValue == null || !(cmbKho.EditValue is Guid) || ((Guid)cmbKho.EditValue) == Guid.Empty) return;

            try
            {
                // The store is read through DanhMucStore.CurrentStore() here, while the import
                // uses the _Store field.
                if (!DanhMucStore.CurrentStore().Ten.ToUpper().Contains("DRAVETIX"))
                {
                    TinhToanVaHienThiTonThread((Guid)cmbKho.EditValue, vatTuHangHoaID, dateNgay.DateTime, this.Width, this.Height, lblThongTinTonKho,0);
                }
                else
                    lblThongTinTonKho.Text = TonKho.TinhToanVaHienThiMuaBanTonCoHangMuaBanGanNhat((Guid)cmbKho.EditValue, vatTuHangHoaID, dateNgay.DateTime, this.Width, this.Height, true, customGridKhoanMuc.DataSourceRef as DataView, (Guid)cmbDoiTuong.EditValue);
                lblThongTinTonKho.Visible = true;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Hides the stock label when the grid asks for it.
        /// </summary>
        private void customGridKhoanMuc_RequireHideThongTinTonKho(object sender)
        {
            lblThongTinTonKho.Visible = false;
        }

        /// <summary>
        /// Deletes one line from the database after logging it, and for voucher types that remember
        /// prices refreshes the remembered price for this customer and item.
        /// </summary>
        private void customGridKhoanMuc_XoaKhoanMuc(object sender, DataRow row)
        {
            try
            {
                Guid hangHoaID = Guid.Empty;
                Guid khoID = Guid.Empty;

                // The item Guid is read before deletion because the row's values may no longer be
                // readable once it is deleted.
                if (row["VatTuHangHoa1ID"] is Guid) hangHoaID = (Guid)row["VatTuHangHoa1ID"];
                if ((cmbKho.EditValue != null) && (cmbKho.EditValue is Guid) && ((Guid)cmbKho.EditValue) != Guid.Empty) khoID = (Guid)cmbKho.EditValue;

                // Logging happens before the database delete, so the log entry is written from the
                // row's values while they still exist.
                base.LogXoaKhoanMuc(row,txtSo.Text,txtSoPhieu.Text,DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ma);

                _PhieuXuatKho.DanhSachKhoanMuc.DeleteSingleKhoanMucFromDB(row);

                // Nếu loại chứng từ có nhớ giá mua bán, thì cập nhật lại giá của hàng đó
                // theo lịch sử mua bán (sau khi đã xóa dòng khỏi CSDL)
                if (DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat)
                {
                    Guid doiTuongID = _ChungTu.DoiTuongNghiepVu1ID;
                    // Lines with no item Guid skip the price refresh, since there is no item to
                    // update.
                    if (hangHoaID != Guid.Empty)
                        DanhMucNhoGiaMuaBanNhapXuat.Instance.AutoUpdateTheoLichSuMuaBan(doiTuongID,hangHoaID);
                } 
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        /// <summary>
        /// Each tick scans every promotion program and its customer list to find one that covers
        /// the selected customer at the current server time, then repaints the divider banner.
        /// </summary>
        private void timerKhuyenMai_Tick(object sender, EventArgs e)
        {
            // Sets the interval to 60000 ms on every tick, so only the first tick uses whatever
            // interval the timer started with.
            timerKhuyenMai.Interval = 60000;
            // The clock comes from GetSystemDateTime rather than DateTime.Now, and the window
            // check below is start <= now < end, so the end moment itself is already outside.
            DateTime systemDateTime = GeneralLibs.CommonLib.GetSystemDateTime();
            foreach (ChuongTrinhKhuyenMai chuongTrinhKhuyenMai in DanhMucChuongTrinhKhuyenMai.Instance)
            {
                // A non-matching row sets the active program back to null, and a match breaks both
                // loops, so after scanning the field holds either the first match or null.
                bool foundActKhuyenMai = false;
                DanhMucDoiTuongKhuyenMai danhMucDoiTuongKhuyenMai = DanhMucDoiTuongKhuyenMai.GetByChuongTrinhKhuyenMaiID((chuongTrinhKhuyenMai).ID);
                foreach (DataRow row in danhMucDoiTuongKhuyenMai.DataTable.Rows)
                {
                    // A row whose customer is DBNull or not a Guid gives null here and never
                    // matches.
                    Guid? ID = row["DoiTuongNghiepVuID"] as Guid?;
                    // Doi tuong duoc nhap tren hoa don va nam trong thoi gian khuyen mai
                    if ((row != null) && (cmbDoiTuong.EditValue is Guid) &&
                        (ID == ((Guid)cmbDoiTuong.EditValue))
                        && (chuongTrinhKhuyenMai.NgayBatDau <= systemDateTime)
                        && (systemDateTime < chuongTrinhKhuyenMai.NgayKetThuc))
                    {
                        _ActiveChuongTrinhKhuyenMai = chuongTrinhKhuyenMai;
                        foundActKhuyenMai = true;
                        break;
                    }
                    else _ActiveChuongTrinhKhuyenMai = null;
                }
                if (foundActKhuyenMai) break;
            }
            // The promotion banner is shown only while the invoice is being created or modified;
            // other states get the default banner.
            if (_ActiveChuongTrinhKhuyenMai != null && ((_EditState == EditState.CreatingNew) ||
                (_EditState == EditState.Modifying)))
            {
                DoiTuongKhuyenMai doiTuongKhuyenMai = null;
                if (!(cmbDoiTuong.EditValue is Guid) || ((Guid)cmbDoiTuong.EditValue) == Guid.Empty)
                {
                    divider3.DisplayText = "Chọn hàng hóa cho các khoản mục";
                    divider3.TextColour = SystemColors.Highlight;
                    // An alpha of 0 makes the banner background fully transparent.
                    divider3.BackColor = Color.FromArgb(0, 255, 255, 255);
                }
                else
                {
                    // Membership is checked again with GetByIDs; if the customer is no longer
                    // listed under the active program, the default banner is restored.
                    doiTuongKhuyenMai = DanhMucDoiTuongKhuyenMai.Instance.GetByIDs(_ActiveChuongTrinhKhuyenMai.ID, (Guid)cmbDoiTuong.EditValue);
                    if (doiTuongKhuyenMai != null)
                    {
                        // Banner shows the customer's name, the program code and its start and end
                        // times.
                        divider3.DisplayText = String.Format("{0} đang tham gia chương trình khuyến mại: {1}. Thời gian từ {2} đến {3}",
                            doiTuongKhuyenMai.DoiTuongNghiepVu.Ten,
                            _ActiveChuongTrinhKhuyenMai.Ma,
                            _ActiveChuongTrinhKhuyenMai.NgayBatDau,
                            _ActiveChuongTrinhKhuyenMai.NgayKetThuc);
                        divider3.TextColour = Color.DarkRed;
                        divider3.BackColor = Color.FromArgb(255, 255, 192);
                    }
                    else
                    {
                        divider3.DisplayText = "Chọn hàng hóa cho các khoản mục";
                        divider3.TextColour = SystemColors.Highlight;
                        divider3.BackColor = Color.FromArgb(0, 255, 255, 255);
                    }
                }
            }
            else
            {
                divider3.DisplayText = "Chọn hàng hóa cho các khoản mục";
                divider3.TextColour = SystemColors.Highlight;
                divider3.BackColor = Color.FromArgb(0, 255, 255, 255);
            }
        }

        /// <summary>
        /// Before saving, the grid's own DataTable replaces the line list's table so the base save
        /// writes what the grid holds; a non-DataTable source, such as a DataView, is left
        /// untouched.
        /// </summary>
        protected override void btnSave_Click(object sender, EventArgs e)
        {
            if (customGridKhoanMuc.DataSource is DataTable)
            {
                _PhieuXuatKho.DanhSachKhoanMuc.DataTable = customGridKhoanMuc.DataSource as DataTable;
            }
            base.btnSave_Click(sender, e);
        }

        /// <summary>
        /// Same rebinding as btnSave_Click, done before the save-and-post path of the base form.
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
        /// Prints each dependent voucher in turn, not the invoice itself.
        /// </summary>
        private void btnPrintPhieu_Click(object sender, EventArgs e)
        {
            foreach (ChungTu chungTu in _ChungTu.DanhSachChungTuPhuThuoc)
            {
                chungTu.PrintChungTu();
            }
        }

        /// <summary>
        /// Copies the lines of a warehouse receipt picked in a dialog into this invoice; cancelling
        /// or picking nothing changes nothing.
        /// </summary>
        private void btnGetDataFromPhieuNhap_Click(object sender, EventArgs e)
        {
            try
            {
                QuanLyKho.FrmChonPhieuNhapXuatNhanhChoCacNghiepVuDacBiet frm = new QuanLyKho.FrmChonPhieuNhapXuatNhanhChoCacNghiepVuDacBiet("PhieuNhapKho");
                if (frm.ShowDialog() == DialogResult.OK && frm.SelectedChungTu != null)
                {
                    // The receipt's lines must be loaded before they can be enumerated.
                    frm.SelectedChungTu.LoadKhoanMuc();
                    foreach (KhoanMucChungTu khoanMucChungTu in frm.SelectedChungTu.DanhSachKhoanMuc)
                    {
                        DataRow row = _PhieuXuatKho.DanhSachKhoanMuc.DataTable.NewRow();
                        row["VatTuHangHoa1ID"] = khoanMucChungTu.VatTuHangHoa1ID;
                        row["Value1"] = khoanMucChungTu.Value1;
                        row["Value2"] = khoanMucChungTu.Value2;
                        row["Value6"] = khoanMucChungTu.Value6;
                        row["Value7"] = khoanMucChungTu.Value7;
                        // List price comes from the current catalogue, not from the receipt line.
                        row["Value12"] = Lists.DanhMucVatTuHangHoa.Instance.GetByID(khoanMucChungTu.VatTuHangHoa1ID).GiaBia;
                        // Value13 is quantity times list price: 4 units at 25000 give 100000. A
                        // DBNull in either column, or an item missing from the catalogue, throws,
                        // and rows copied before that stay in the table.
                        row["Value13"] = (decimal)row["Value1"] * (decimal)row["Value12"];

                        _PhieuXuatKho.DanhSachKhoanMuc.DataTable.Rows.Add(row);
                    }
                }
            }
            catch (Exception exp)
            {
                FrmExceptionNotifier.ShowAndLog(exp);
            }
        }

        /// <summary>
        /// Re-posts the voucher to the ledger by opening a second copy of this form invisibly and
        /// asking it to re-save.
        /// </summary>
        protected override void GhiSoLaiChungTu()
        {
            FrmProgressBar.StartShowProgress();
            SqlConnection connection = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                connection.Open();
                SqlCommand cmd = connection.CreateCommand();

                // Bỏ ghi sổ có Transaction khi re-save.
                FrmEditHoaDonBanHang frmEditHoaDonBanHang = new FrmEditHoaDonBanHang(_ChungTu);
                if (frmEditHoaDonBanHang != null)
                {
                    // Borderless, zero-size, off-screen and out of the taskbar, so the user never
                    // sees the helper form.
                    frmEditHoaDonBanHang.FormBorderStyle = FormBorderStyle.None;
                    frmEditHoaDonBanHang.WindowState = FormWindowState.Normal;
                    frmEditHoaDonBanHang.ShowInTaskbar = false;
                    frmEditHoaDonBanHang.Width = 0;
                    frmEditHoaDonBanHang.Height = 0;
                    frmEditHoaDonBanHang.Location = new Point(-10000, -10000);
                    // Show raises the form's Load event before ReSaveLedger runs; the form is
                    // hidden straight after.
                    frmEditHoaDonBanHang.Show();
                    frmEditHoaDonBanHang.Visible = false;
                    try
                    {
                        // Hiện Progress Bar trong lúc lưu sổ
                        if (!FrmProgressBar.ShowProgressBar)
                        {
                            FrmProgressBar.StartShowProgress();
                        }
                        frmEditHoaDonBanHang.ReSaveLedger();
                    }
                    catch (Exception exc)
                    {
                        // A failed re-save is reported in a message box and does not reach the
                        // outer catch, so the helper form is still closed.
                        MessageBoxEx.Show(exc.Message, 4000);
                    }
                    frmEditHoaDonBanHang.Close();
                }
                else
                {
                    _ChungTu.LoadKhoanMuc(cmd);
                    _ChungTu.LoadDanhSachChungTuPhuThuoc(cmd);
                    _ChungTu.DinhKhoanButToan(cmd);
                }
            }
            catch (Exception exp)
            {
                FrmExceptionNotifier.ShowAndLog(exp);
            }
            finally
            {
                connection.Close();
                FrmProgressBar.FinishShowProgress();
            }
        }
        /// <summary>
        /// In hóa đơn 2 liên
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrint2Lien_Click(object sender, EventArgs e)
        {
            // Prints the voucher with the named special template.
            _ChungTu.PrintNhungChungTuDacBiet("HoaDonBanHang_2Lien");
        }

        /// <summary>
        /// In phiếu đặc biệt thay tên doanh nghiệp
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnInDraveTix_Click(object sender, System.EventArgs e)
        {
            // Prints the voucher with the other named special template.
            _ChungTu.PrintNhungChungTuDacBiet("HoaDonBanHang_ThayTenDoanhNghiep");
        }

        /// <summary>
        /// Hàm xử lý khi click chọn menu tính toán chiết khấu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCalculateChietKhau_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the discount context menu at the button's top-left corner; any error is
                // ignored.
                contextMenuStrip1.Show(btnCalculateChietKhau, new Point(0, 0));
            }
            catch (Exception ex)
            {
            }
        }

        //Lay chiet khau mua gan day nhat
        private void điềnLạiCKMuaGầnNhátToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Mode 1 fills each line from the most recent purchase invoice.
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
                // Mode 2 applies one discount, entered in a dialog, to every line.
                DienCK(2);
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// ham xu ly khi click de dien chiet khau
        /// </summary>
        /// <param name="type"> loai tinh chiet khau 1: chiet khau mua gan day nhat, 2 la chiet khau toi da</param>
        private void DienCK(int type)
        {
            // Fills discount, and in mode 1 also price, on every line that has an item Guid; all
            // errors are swallowed, and rows already changed keep their new values.
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();
                Guid doiTuongChungTuID = this._ChungTu.DoiTuongNghiepVu1ID;

                FrmProgressBar.StartShowProgress();
                int currentRow = 0;
                decimal chietKhauNhap = 0;
                // Cancelling the dialog returns at once; the finally still closes the connection
                // and the progress bar.
                if (type == 2)
                {
                    FrmChietKhauToiDa frmCalculateChietKhauToiDa = new FrmChietKhauToiDa();
                    if (frmCalculateChietKhauToiDa.ShowDialog() == DialogResult.OK)
                    {
                        chietKhauNhap = frmCalculateChietKhauToiDa._ChietKhauToiDa;
                    }
                    else
                    {
                        return;
                    }
                }
                // Rows without an item Guid are left alone but still advance the progress counter.
                foreach (DataRow row in _PhieuXuatKho.DanhSachKhoanMuc.DataTable.Rows)
                {
                    if (row["VatTuHangHoa1ID"] is Guid)
                    {
                        //Dien chiet khau moi nhat
                        if (type == 2)
                        {
                            row["Value8"] = chietKhauNhap;

                        }
                        else
                        {
                            cmd.Parameters.Clear();
                            // Mode 1 first looks for the newest purchase-invoice line for this
                            // customer and item, newest by voucher date.
                            cmd.CommandText = @"SELECT TOP 1 B.Value8, B.Value4, B.Value6 
FROM ChungTu A INNER JOIN KhoanMucChungTu B ON A.ChungTuID = B.ChungTuLienQuanID 
WHERE A.DoiTuongNghiepVu1ID = @DoiTuongID AND  B.VatTuHangHoa1ID = @VatTuHangHoaID 
       AND LoaiChungTuID IN (SELECT ID FROM LoaiChungTu WHERE Ma = 'HoaDonMuaHang') 
ORDER BY A.Ngay DESC";
                            cmd.Parameters.AddWithValue("@DoiTuongID", doiTuongChungTuID);
                            cmd.Parameters.AddWithValue("@VatTuHangHoaID", row["VatTuHangHoa1ID"]);

                            SqlDataReader reader = cmd.ExecuteReader();
                            if (reader.Read())
                            {
                                row["Value8"] = reader["Value8"];
                                row["Value6"] = reader["Value6"];
                                // The reader is closed before the next query because a connection
                                // can have only one open reader at a time unless multiple active
                                // result sets are enabled.
                                reader.Close();
                            }
                            else
                            {
                                reader.Close();
                                cmd.Parameters.Clear();
                                // Fallback: the newest purchase-invoice line for this item from
                                // any customer.
                                cmd.CommandText = @"SELECT TOP 1 B.Value8, B.Value4, B.Value6 
FROM ChungTu A INNER JOIN KhoanMucChungTu B ON A.ChungTuID = B.ChungTuLienQuanID 
WHERE B.VatTuHangHoa1ID = @VatTuHangHoaID 
       AND LoaiChungTuID IN (SELECT ID FROM LoaiChungTu WHERE Ma = 'HoaDonMuaHang') 
ORDER BY A.Ngay DESC";
                                cmd.Parameters.AddWithValue("@VatTuHangHoaID", row["VatTuHangHoa1ID"]);

                                reader = cmd.ExecuteReader();
                                if (reader.Read())
                                {
                                    row["Value8"] = reader["Value8"];
                                    row["Value6"] = reader["Value6"];
                                    reader.Close();
                                }
                                else 
                                {
                                    // When no purchase history exists at all, discount becomes 0
                                    // and price falls back to the list price in Value12.
                                    row["Value8"] = 0;
                                    row["Value6"] = CommonLib.ConvertToDecimal(row["Value12"]);
                                }
                                reader.Close();
                            }
                        }
                    }
                    // The denominator is the line list's Count, so the shown total can differ from
                    // the number of table rows visited.
                    FrmProgressBar.Status = string.Format("Đã tính và điền chiết khấu mua gần nhất được cho {0}/{1} hàng", ++currentRow, _PhieuXuatKho.DanhSachKhoanMuc.Count);
                }

            }
            catch (Exception ex)
            {
            }
            finally
            {
                conn.Close();
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Hàm xử lý sự kiện khi click load lại danh mục hàng hóa
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReloadHangHoa_Click(object sender, EventArgs e)
        {
            // Reloads the item catalogue from the database; failures are ignored and the progress
            // bar is always closed.
            FrmProgressBar.StartShowProgress();
            try
            {
                try
                {
                    DanhMucVatTuHangHoa.Instance.LoadFromDB();
                }
                catch (Exception ex)
                {
                }
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Ham xu ly khi click vao dien gia thanh toan bang gia ban le
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void điềnGiáThanhToánBằngGiáBánLẻToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Sets both list price and selling price to the catalogue's GiaBia for every line
                // whose item is found.
                foreach (DataRow row in _PhieuXuatKho.DanhSachKhoanMuc.DataTable.Rows)
                {
                    // A row whose item column is not a Guid makes this cast throw, ending the loop
                    // silently with earlier rows already changed.
                    VatTuHangHoa vatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);
                    if (vatTuHangHoa != null)
                    {
                        row["Value12"] = vatTuHangHoa.GiaBia;
                        row["Value6"] = vatTuHangHoa.GiaBia;
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Disposes the designer's component container when disposing, then lets the base form
        /// release the rest.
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
