/*
 * Handles the item grid of an internal sales invoice form: importing goods lines from an Excel
 * sheet, showing stock info, deleting lines, a promotion banner, save and print buttons, and batch
 * fills of discount, price and cost. Most handlers read or change the rows of
 * `_PhieuXuatKho.DanhSachKhoanMuc.DataTable`, which the grid shows. Customer, warehouse and date
 * come from `cmbDoiTuong`, `cmbKho` and `dateNgay`. Several handlers need a customer or warehouse
 * chosen first and silently do nothing without one. The save overrides copy the grid's table back
 * into the voucher before the base save runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using BasicForms;
using CustomControls;
using CustomSecurity;
using GeneralLibs;
using ListForms;
using Lists;
using QuanLyKho;
using Vouchers;
using KhuyenMai;

namespace BanHang
{
    public partial class FrmEditHoaDonBanHang_NoiBo : FrmEditChungTu
    {
        #region private void btnCreateHangHoaAndReadFromExcelFile_Click(object sender, EventArgs e)
        /// <summary>
        /// Each Excel row is looked up by goods code and merged into the voucher's item table. A
        /// code already present is replaced, added to or skipped, following one choice the user
        /// makes for the whole file. Unknown codes and skipped rows are gathered into an error
        /// table that can be exported.
        /// </summary>
        private void btnCreateHangHoaAndReadFromExcelFile_Click(object sender, EventArgs e)
        {
            object objDoiTuongID = cmbDoiTuong.EditValue;
            // A customer must be chosen first, because the warning says remembered prices cannot
            // be saved without one; an empty Guid counts as not chosen.
            if (!(objDoiTuongID is Guid) || (Guid)objDoiTuongID == Guid.Empty)
            {
                FrmWarning.Show("Thông báo", "Cần nhập thông tin khách hàng trước khi nhập hàng để có thể lưu được nhớ giá");
            }
            else
            {
                bool hasError = false;
                // Collects rows that were not imported. Every row added later must use columns
                // this table has, including Text1 when the store-name test passes.
                DataTable dtError = PreparingTable();
                try
                {
                    DataTable dt = ImportFromExcel.ImportExcelToDataTable();
                    if (dt == null || dt.Rows.Count <= 0)
                    {
                        MessageBox.Show("Không có dữ liệu nào trong file excel");
                        return;
                    }
                    // A sheet with fewer than four columns skips the whole loop, but totals are
                    // still recomputed and nothing is reported.
                    if (dt.Columns.Count >= 4)
                    {
                        FrmProgressBar.StartShowProgress();
                        Hashtable _hashTable = new Hashtable();
                        // These three flags stay null until the first duplicate code is met, so
                        // the question is asked at most once per file. Later duplicates reuse the
                        // same answer.
                        bool? replaceAll = null;
                        bool? sumAll = null;
                        bool? skipAll = null;
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            try
                            {
                                string ma = "";
                                decimal soLuong = 0, giaBan = 0;
                                string batch = "";
                                decimal chietKhau = 0;
                                VatTuHangHoa vth = null;
                                // Reading starts at column 1, so column 0 is ignored. Columns 1 to
                                // 5 are code, quantity, sale price, discount and batch. Each read
                                // has its own try, so a missing or unparsable cell leaves "" or 0
                                // and the row still goes on.
                                int k = 1;
                                try { ma = dt.Rows[i][k++].ToString().Trim(); }
                                catch (Exception ex) { }
                                try { soLuong = CommonLib.ConvertToDecimal(dt.Rows[i][k++].ToString().Trim()); }
                                catch (Exception ex) { }
                                try { giaBan = decimal.Parse(dt.Rows[i][k++].ToString().Trim()); }
                                catch (Exception ex) { }
                                try { chietKhau = decimal.Parse(dt.Rows[i][k++].ToString().Trim()); }
                                catch (Exception ex) { }
                                try { batch = dt.Rows[i][k++].ToString().Trim(); }
                                catch (Exception ex) { }

                                // A blank code with nonzero quantity and price is reported and
                                // skipped. A blank code otherwise falls through and adds nothing,
                                // so empty rows pass without a message.
                                if (ma == "" && soLuong != 0 && giaBan != 0)
                                {
                                    MessageBox.Show(string.Format("Mã hàng ở dòng số {0} không hợp lệ", i - 2));
                                    continue;
                                }
                                else
                                {
                                    // The lookup goes to the in-memory goods catalog. A code
                                    // created after the catalog was loaded is not found until the
                                    // reload command is run.
                                    vth = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", ma);
                                    if (ma != "" && vth != null)
                                    {
                                        #region Tìm trong DanhSachKhoanMuc của Phieu xuat kho có hàng hóa nào đã có chưa có chưa thì thêm vào, có rồi thì cộng dồn
                                        // The match is on the goods ID, not the code, so at most
                                        // the first matching line (`foundRows[0]`) is touched by
                                        // the replace and sum branches.
                                        DataRow[] foundRows = _PhieuXuatKho.DanhSachKhoanMuc.DataTable.Select(
                                            string.Format("VatTuHangHoa1ID = '{0}'", vth.ID));
                                        if (foundRows.Length == 0)
                                        {
                                            DataRow rowKhoanMuc = _PhieuXuatKho.DanhSachKhoanMuc.DataTable.NewRow();
                                            rowKhoanMuc["VatTuHangHoa1ID"] = vth.ID;
                                            // A new line takes the catalog's GiaBia into Value12,
                                            // the file quantity into Value1 and the file price
                                            // into Value6. The discount goes into Value8 only when
                                            // positive, so 0 leaves the column at its default.
                                            rowKhoanMuc["Value12"] = vth.GiaBia;
                                            rowKhoanMuc["Value1"] = soLuong;
                                            rowKhoanMuc["Value6"] = giaBan;
                                            if (chietKhau > 0) rowKhoanMuc["Value8"] = chietKhau;
                                            // The batch text goes into Text1 only when the current
                                            // store's name contains "VALRAREL". Every other store
                                            // ignores the batch column.
                                            if(_Store.Ten.ToUpper().Contains("VALRAREL"))
                                                rowKhoanMuc["Text1"] = batch;
                                            _PhieuXuatKho.DanhSachKhoanMuc.DataTable.Rows.Add(rowKhoanMuc);
                                        }
                                        else
                                        {
                                            // The AbortRetryIgnore buttons are relabelled as
                                            // overwrite, add up and skip before the question
                                            // below. Abort, Retry and Ignore therefore map to
                                            // those three choices.
                                            MessageBoxManager.Abort = "Ghi đè";
                                            MessageBoxManager.Retry = "Cộng dồn";
                                            MessageBoxManager.Ignore = "Bỏ qua";
                                            MessageBoxManager.Register();

                                            #region Message box hỏi tác vụ
                                            if (replaceAll == null && sumAll == null && skipAll == null)
                                            {
                                                switch (MessageBox.Show(string.Format("File chứa hàng '{0}' đã có trong hóa đơn.\nBạn có muốn ghi đè dữ liệu từ excel vào không?" , vth.Ma),
                                                                                        "Tùy chọn", MessageBoxButtons.AbortRetryIgnore))
                                                {
                                                    case DialogResult.Abort: //chọn thay thế
                                                        replaceAll = true;
                                                        sumAll = false;
                                                        skipAll = false;
                                                        break;
                                                    case DialogResult.Retry: //chọn cộng dồn
                                                        replaceAll = false;
                                                        sumAll = true;
                                                        skipAll = false;
                                                        break;
                                                    // Closing the box or pressing Ignore both end here
                                                    // and skip every later duplicate.
                                                    default: //chọn skip
                                                        replaceAll = false;
                                                        sumAll = false;
                                                        skipAll = true;
                                                        break;
                                                }
                                            }
                                            #endregion

                                            if (replaceAll == true)
                                            {
                                                foundRows[0]["VatTuHangHoa1ID"] = vth.ID;
                                                foundRows[0]["Value12"] = vth.GiaBia;
                                                foundRows[0]["Value1"] = soLuong;
                                                foundRows[0]["Value6"] = giaBan;
                                                // A zero discount in the file keeps whatever
                                                // discount the existing line already had.
                                                if (chietKhau > 0) foundRows[0]["Value8"] = chietKhau;
                                                if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                                    foundRows[0]["Text1"] = batch;
                                            }
                                            else if (sumAll == true)
                                            {
                                                foundRows[0]["VatTuHangHoa1ID"] = vth.ID;
                                                foundRows[0]["Value12"] = vth.GiaBia;
                                                // Adds the file quantity to the existing one when
                                                // the cell holds a decimal. For example, 5 on the
                                                // line plus 3 in the file gives 8. A DBNull cell is
                                                // replaced by the file quantity alone.
                                                foundRows[0]["Value1"] = ((foundRows[0]["Value1"]) is decimal) ? (decimal)foundRows[0]["Value1"] + soLuong : soLuong;
                                                foundRows[0]["Value6"] = giaBan;
                                                if (chietKhau > 0) foundRows[0]["Value8"] = chietKhau;
                                                if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                                    foundRows[0]["Text1"] = batch;
                                            }
                                            else //skip it
                                            {
                                                // A skipped duplicate is recorded as an error row so
                                                // it can be exported, and the voucher line is left
                                                // as it was.
                                                hasError = true;
                                                DataRow row = dtError.NewRow();
                                                if (ma != "")
                                                {
                                                    row["Mã"] = ma;
                                                    row["Số lượng"] = soLuong;
                                                    row["Giá bán"] = giaBan;
                                                    row["Chiết khấu"] = chietKhau;
                                                    if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                                        row["Text1"] = batch;
                                                    dtError.Rows.Add(row);
                                                }
                                                continue;
                                            }
                                        }
                                        #endregion Kết thúc tìm và cộng dồn
                                    }
                                    else
                                    {
                                        // A code that is not in the catalog goes to the error
                                        // list. A blank code reaches here too but is not recorded.
                                        if (ma != "")
                                        {
                                            hasError = true;
                                            DataRow row = dtError.NewRow();
                                            row["Mã"] = ma;
                                            row["Số lượng"] = soLuong;
                                            row["Giá bán"] = giaBan;
                                            row["Chiết khấu"] = chietKhau;
                                            if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                                row["Text1"] = batch;
                                            dtError.Rows.Add(row);
                                        }
                                        #region bỏ qua mã đã có trong phiếu nhập ,vì đã có trường hợp khách hàng nhập nhầm 2 mặt hàng chung  một xuất xứ nhưng hàng ngoài mã giống nhau.
                                        try
                                        {
                                            // Hashtable.Add throws on a key it already holds. The
                                            // catch turns a repeated unknown code into a plain
                                            // continue.
                                            if (ma != "") _hashTable.Add(ma, null);
                                        }
                                        catch (Exception)
                                        {
                                            continue;
                                        }
                                        #endregion
                                    }
                                }
                            }
                            #region Exceptions
                            catch (System.Data.SqlClient.SqlException ex)
                            {
                                // Any exception from a row ends the whole import at the outer
                                // catch. Lines already merged stay in the table, and the error
                                // export question is not asked.
                                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                            }
                            catch (Exception ex)
                            {
                                if (ex is CustomException) throw ex;
                                throw new Exception(ex.Message);
                            }
                            #endregion
                        }
                    }
                    // Runs after all rows are merged, so it works on the final item list,
                    // including when the loop was skipped.
                    FillTongCong();
                    // The progress form is closed before the Yes/No question. The finally block
                    // below also closes it when the method returns early or throws.
                    FrmProgressBar.FinishShowProgress();
                    if (hasError && MessageBox.Show("Bạn có muốn đưa ra excel những hàng không nhập thành công?", "Thống báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        ExportToExcel.ExportDataToExcel("Danh sách hàng không nhập thành công", dtError);
                    }
                }
                catch (Exception ex)
                {
                    FrmExceptionNotifier.ShowAndLog(ex);
                }
                finally
                {
                    FrmProgressBar.FinishShowProgress();
                }
            }
        }
        #endregion


        #region private void cmbMaHang_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        /// <summary>
        /// Shows stock info for the goods chosen in the code combo, but only when a warehouse is
        /// selected. The position of the stock date comes from `dateNgay`.
        /// </summary>
        private void cmbMaHang_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            #region kiểm tra điều kiện
            if (!(cmbKho.EditValue is Guid) || ((Guid)cmbKho.EditValue == Guid.Empty))
            {
                return;
            }
            #endregion
            try
            {
                // The base call gets the warehouse, goods, voucher date and the form's size
                // together with the label to fill. Here the label is only made visible after that
                // call returns without error.
                base.TinhToanVaHienThiTonThread((Guid)cmbKho.EditValue, vatTuHangHoaID, dateNgay.DateTime, this.Width, this.Height, lblThongTinTonKho, 0);
                lblThongTinTonKho.Visible = true;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion

        #region private void cmbMaHang_RequireHideThongTinTonKho(object sender)
        /// <summary>
        /// Pairs with the show handler above and only hides the label.
        /// </summary>
        private void cmbMaHang_RequireHideThongTinTonKho(object sender)
        {
            lblThongTinTonKho.Visible = false;
        }
        #endregion

        #region private void customGridKhoanMuc_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        /// <summary>
        /// Same as the combo version, except that a store whose name contains "DRAVETIX" gets the
        /// purchase, sale and stock text with the most recent dealings. For that, it passes the
        /// grid rows and the selected customer.
        /// </summary>
        private void customGridKhoanMuc_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            #region kiểm tra điều kiện
            // Without a warehouse, nothing is shown, and the label keeps its current visibility.
            if (!(cmbKho.EditValue is Guid) || ((Guid)cmbKho.EditValue == Guid.Empty))
            {
                return;
            }
            #endregion
            try
            {
                // Reads the current store from `DanhMucStore` here, while the import uses the
                // `_Store` field.
                if (!DanhMucStore.CurrentStore().Ten.ToUpper().Contains("DRAVETIX"))
                {
                    base.TinhToanVaHienThiTonThread((Guid)cmbKho.EditValue, vatTuHangHoaID, dateNgay.DateTime, this.Width, this.Height, lblThongTinTonKho, 0);
                }
                else
                {
                    // The grid rows go in as a DataView, and the customer combo is cast to Guid.
                    // Any failure, such as no customer chosen, falls into the empty catch, and the
                    // label is not shown.
                    lblThongTinTonKho.Text = Lists.TonKho.TinhToanVaHienThiMuaBanTonCoHangMuaBanGanNhat(
                            (Guid)cmbKho.EditValue, vatTuHangHoaID, dateNgay.DateTime, this.Width,
                            this.Height, true, customGridKhoanMuc.DataSourceRef as DataView, (Guid)cmbDoiTuong.EditValue);
                }
                lblThongTinTonKho.Visible = true;
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region private void customGridKhoanMuc_RequireHideThongTinTonKho(object sender)
        private void customGridKhoanMuc_RequireHideThongTinTonKho(object sender)
        {
            lblThongTinTonKho.Visible = false;
        }
        #endregion

        #region customGridKhoanMuc_XoaKhoanMuc

        /// <summary>
        /// Deleting a grid line writes a log entry, removes the line from the database and, for
        /// voucher types that remember prices, rebuilds the customer's remembered price. The log
        /// comes first, so it is written while the row still holds its values.
        /// </summary>
        private void customGridKhoanMuc_XoaKhoanMuc(object sender, DataRow row)
        {
            try
            {
                // The goods ID stays empty when the row has no goods. That skips the price rebuild
                // further down.
                Guid hangHoaID = Guid.Empty;
                Guid khoHangID = Guid.Empty;
                if (row["VatTuHangHoa1ID"] is Guid)
                    hangHoaID = (Guid)row["VatTuHangHoa1ID"];
                if (cmbKho.EditValue != null && cmbKho.EditValue is Guid && (Guid)cmbKho.EditValue != Guid.Empty)
                    khoHangID = (Guid)cmbKho.EditValue;
                #region ghi sổ khoản mục xóa
                base.LogXoaKhoanMuc(row, txtSo.Text, txtSoPhieu.Text, DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ma);
                #endregion
                // Deletes the line from the database right away, not on save.
                _PhieuXuatKho.DanhSachKhoanMuc.DeleteSingleKhoanMucFromDB(row);
                #region cập nhật lại giá bỏ trắng
                // For voucher types that remember prices, the customer's remembered price for this
                // goods is rebuilt from the remaining purchase and sale history instead of being
                // left blank.
                if (DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat)
                {
                    //cập nhật lại dữ liệu dùng lịch sử mua bán, không bỏ trắng
                    Guid khachHangID = _ChungTu.DoiTuongNghiepVu1ID;
                    // The customer used is the one saved on the voucher
                    // (`_ChungTu.DoiTuongNghiepVu1ID`), not the one currently in the combo.
                    if (hangHoaID != Guid.Empty)
                        DanhMucNhoGiaMuaBanNhapXuat.Instance.AutoUpdateTheoLichSuMuaBan(khachHangID, hangHoaID);
                }
                #endregion
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion
        #region private void timerKhuyenMai_Tick(object sender, EventArgs e)
        /// <summary>
        /// Finds a running promotion for the selected customer and updates the banner above the
        /// item grid.
        /// </summary>
        private void timerKhuyenMai_Tick(object sender, EventArgs e)
        {
            // From the second tick on, the timer runs once a minute whatever its starting interval
            // was.
            timerKhuyenMai.Interval = 60000;
            DateTime sysDate = CommonLib.GetSystemDateTime();
            // Programs are checked in catalog order, and the first one that lists the customer and
            // is running wins. A program is running from NgayBatDau included until NgayKetThuc
            // excluded.
            foreach (ChuongTrinhKhuyenMai ctkm in DanhMucChuongTrinhKhuyenMai.Instance)
            {
                bool foundKH = false;
                DanhMucDoiTuongKhuyenMai doituong = DanhMucDoiTuongKhuyenMai.GetByChuongTrinhKhuyenMaiID(ctkm.ID);
                foreach (DataRow row in doituong.DataTable.Rows)
                {
                    Guid? khachhangID = row["DoiTuongNghiepVuID"] as Guid?;
                    if (row != null && cmbDoiTuong.EditValue is Guid && khachhangID == (Guid)cmbDoiTuong.EditValue && ctkm.NgayBatDau <= sysDate && sysDate < ctkm.NgayKetThuc)
                    {
                        _ActiveChuongTrinhKhuyenMai = ctkm;
                        foundKH = true;
                        break;
                    }
                    else
                        _ActiveChuongTrinhKhuyenMai = null;
                }
                if (foundKH)
                {
                    break;
                }
            }

            // The promotion text is shown only while the voucher is being created or modified.
            // Viewing always shows the default banner.
            if (_ActiveChuongTrinhKhuyenMai != null && (_EditState == GeneralLibs.EditState.CreatingNew || _EditState == GeneralLibs.EditState.Modifying))
            {
                DoiTuongKhuyenMai doiTuongKhuyenMai = null;
                if (!(cmbDoiTuong.EditValue is Guid) || ((Guid)cmbDoiTuong.EditValue == Guid.Empty))
                {
                    divider3.DisplayText = "Chọn hàng hóa cho các khoản mục";
                    divider3.TextColour = SystemColors.Highlight;
                    // Alpha 0 makes the background fully transparent, which is the plain look used
                    // for the default text.
                    divider3.BackColor = Color.FromArgb(0, 255, 255, 255);
                }
                else
                {
                    // Looks the customer up again for this program. If that finds nothing, the
                    // default banner is shown even though a program is active.
                    doiTuongKhuyenMai = DanhMucDoiTuongKhuyenMai.Instance.GetByIDs(_ActiveChuongTrinhKhuyenMai.ID, (Guid)cmbDoiTuong.EditValue);
                    if (doiTuongKhuyenMai != null)
                    {
                        divider3.DisplayText = string.Format(
                            "{0} đang tham gia chương trình khuyến mại: {1}. Thời gian từ {2} đến {3}",
                            doiTuongKhuyenMai.DoiTuongNghiepVu.Ten, _ActiveChuongTrinhKhuyenMai.Ma,
                            _ActiveChuongTrinhKhuyenMai.NgayBatDau, _ActiveChuongTrinhKhuyenMai.NgayKetThuc);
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
        #endregion
        #region protected override void btnSave_Click(object sender, EventArgs e)
        /// <summary>
        /// The grid may hold a table other than the voucher's own. Assigning it back makes the base
        /// save write what the user sees. If the grid's source is not a DataTable, the voucher
        /// keeps its current table.
        /// </summary>
        protected override void btnSave_Click(object sender, EventArgs e)
        {
            if (customGridKhoanMuc.DataSource is System.Data.DataTable)
            {
                _PhieuXuatKho.DanhSachKhoanMuc.DataTable = customGridKhoanMuc.DataSource as System.Data.DataTable;
            }
            base.btnSave_Click(sender, e);
        }
        #endregion

        #region protected override void btnSaveLedger_Click(object sender, EventArgs e)
        /// <summary>
        /// Same hand-over as the save button, done before the base ledger save.
        /// </summary>
        protected override void btnSaveLedger_Click(object sender, EventArgs e)
        {
            if (this.customGridKhoanMuc.DataSource is System.Data.DataTable)
            {
                this._PhieuXuatKho.DanhSachKhoanMuc.DataTable = customGridKhoanMuc.DataSource as System.Data.DataTable;
            }
            base.btnSaveLedger_Click(sender, e);
        }
        #endregion

        #region private void btnPrintPhieu_Click(object sender, EventArgs e)
        /// <summary>
        /// Prints every dependent voucher of this invoice, one after another. An empty list prints
        /// nothing.
        /// </summary>
        private void btnPrintPhieu_Click(object sender, EventArgs e)
        {
            foreach (ChungTu phieu in _ChungTu.DanhSachChungTuPhuThuoc)
            {
                phieu.PrintChungTu();
            }
        }
        #endregion

        #region private void btnGetDataFromPhieuNhap_Click(object sender, EventArgs e)
        /// <summary>
        /// Copies all lines of a chosen stock receipt into this invoice. Lines are added to the end
        /// without merging with goods already present.
        /// </summary>
        private void btnGetDataFromPhieuNhap_Click(object sender, EventArgs e)
        {
            try
            {
                FrmChonPhieuNhapXuatNhanhChoCacNghiepVuDacBiet f = new FrmChonPhieuNhapXuatNhanhChoCacNghiepVuDacBiet("PhieuNhapKho");
                // Nothing is copied unless the dialog returns OK and a voucher was picked.
                if (f.ShowDialog() == DialogResult.OK && f.SelectedChungTu != null)
                {
                    // The receipt's lines are loaded only now, before they are read.
                    f.SelectedChungTu.LoadKhoanMuc();
                    foreach (KhoanMucChungTu khoanMucChungTu in f.SelectedChungTu.DanhSachKhoanMuc)
                    {
                        DataRow row = _PhieuXuatKho.DanhSachKhoanMuc.DataTable.NewRow();
                        row["VatTuHangHoa1ID"] = khoanMucChungTu.VatTuHangHoa1ID;
                        row["Value1"] = khoanMucChungTu.Value1;
                        row["Value2"] = khoanMucChungTu.Value2;
                        row["Value6"] = khoanMucChungTu.Value6;
                        row["Value7"] = khoanMucChungTu.Value7;
                        // Value12 comes from the current catalog GiaBia, not from the receipt.
                        row["Value12"] = DanhMucVatTuHangHoa.Instance.GetByID(khoanMucChungTu.VatTuHangHoa1ID).GiaBia;
                        // Value13 is quantity times GiaBia. For example, 3 × 50,000 gives 150,000.
                        // Both cells must hold decimals. Otherwise the cast throws, copying stops,
                        // and the lines added so far stay.
                        row["Value13"] = (decimal)row["Value1"] * (decimal)row["Value12"];
                        _PhieuXuatKho.DanhSachKhoanMuc.DataTable.Rows.Add(row);
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion
        #region protected override void GhiSoLaiChungTu()
        /// <summary>
        /// Re-posts this voucher's ledger through a hidden second instance of this form opened on
        /// the same voucher.
        /// </summary>
        protected override void GhiSoLaiChungTu()
        {
            FrmProgressBar.StartShowProgress();
            SqlConnection conn = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
            try
            {
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();
                // Setting a zero size, hiding it from the taskbar and placing it far off screen
                // keeps the form out of sight. It is still shown once so its normal loading runs
                // before `ReSaveLedger`.
                FrmEditHoaDonBanHang_NoiBo frm = new FrmEditHoaDonBanHang_NoiBo(_ChungTu);
                if (frm != null)
                {
                    frm.FormBorderStyle = FormBorderStyle.None;
                    frm.WindowState = FormWindowState.Normal;
                    frm.ShowInTaskbar = false;
                    frm.Width = 0;
                    frm.Height = 0;
                    frm.Location = new Point(-10000, -10000);
                    frm.Show();
                    frm.Visible = false;
                    try
                    {
                        // The progress form is restarted here only if it is no longer showing by
                        // this point.
                        if (!FrmProgressBar.ShowProgressBar)
                            FrmProgressBar.StartShowProgress();
                        frm.ReSaveLedger();
                    }
                    catch (Exception ex)
                    {
                        // A failed re-post is shown in a message box that receives the value 4000,
                        // and the method still goes on to close the hidden form.
                        MessageBoxEx.Show(ex.Message, 4000);
                    }
                    frm.Close();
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
                // The connection and progress form are closed whether or not the re-post
                // succeeded.
                conn.Close();
                FrmProgressBar.FinishShowProgress();
            }
        }
        #endregion

        #region private void btnPrint2Lien_Click(object sender, EventArgs e)
        private void btnPrint2Lien_Click(object sender, EventArgs e)
        {
            // Prints the two-copy invoice layout selected by this key.
            _ChungTu.PrintNhungChungTuDacBiet("HoaDonBanHang_2Lien");
        }
        #endregion

        #region private void btnInDraveTix_Click(object sender, EventArgs e)
        private void btnInDraveTix_Click(object sender, EventArgs e)
        {
            // Prints the layout selected by this key through the same special-print call.
            _ChungTu.PrintNhungChungTuDacBiet("HoaDonBanHang_ThayTenDoanhNghiep");
        }
        #endregion

        #region cmd convert: lam cho chiet khau vao xuat kho
        /// <summary>
        /// For each goods line, copies Value8 and Value6 from the latest purchase invoice line of
        /// that goods. The purchase is first looked for from this voucher's customer, then from any
        /// party.
        /// </summary>
        private void btnCalculateChietKhau_Click(object sender, EventArgs e)
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();
                // The party filter uses the customer saved on the voucher, not the one in the
                // combo.
                Guid doiTuongID = _ChungTu.DoiTuongNghiepVu1ID;
                FrmProgressBar.StartShowProgress();
                int k = 0;
                foreach (DataRow row in _PhieuXuatKho.DanhSachKhoanMuc.DataTable.Rows)
                {
                    #region Chỉ tính chiết khấu:
                    if (row["VatTuHangHoa1ID"] is Guid)
                    {
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("@DoiTuongID", doiTuongID);
                        cmd.Parameters.AddWithValue("@VatTuHangHoaID", row["VatTuHangHoa1ID"]);
                        // Purchase invoices are picked by the voucher type whose Ma is
                        // HoaDonMuaHang. They are ordered by date, newest first, and TOP 1 keeps
                        // the latest.
                        cmd.CommandText =
@"SELECT TOP 1 B.Value8, B.Value4, B.Value6 
FROM ChungTu A INNER JOIN KhoanMucChungTu B ON A.ChungTuID = B.ChungTuLienQuanID 
WHERE A.DoiTuongNghiepVu1ID = @DoiTuongID AND  B.VatTuHangHoa1ID = @VatTuHangHoaID 
       AND LoaiChungTuID IN (SELECT ID FROM LoaiChungTu WHERE Ma = 'HoaDonMuaHang') 
ORDER BY A.Ngay DESC";
                        SqlDataReader reader = cmd.ExecuteReader();
                        if (reader.Read())
                        {
                            row["Value8"] = reader["Value8"];
                            row["Value6"] = reader["Value6"];
                            // Each reader is closed before the next ExecuteReader on the same
                            // command, since the connection can serve only one open reader at a
                            // time.
                            reader.Close();
                        }
                        else// neu ko co mua ban voi NCC cu the thi tim cung loai hang voi NCC khac
                        {
                            reader.Close();
                            // Fallback query, the same as above without the party filter.
                            cmd.CommandText =
@"SELECT TOP 1 B.Value8, B.Value4, B.Value6 
FROM ChungTu A INNER JOIN KhoanMucChungTu B ON A.ChungTuID = B.ChungTuLienQuanID 
WHERE B.VatTuHangHoa1ID = @VatTuHangHoaID 
       AND LoaiChungTuID IN (SELECT ID FROM LoaiChungTu WHERE Ma = 'HoaDonMuaHang') 
ORDER BY A.Ngay DESC";
                            reader = cmd.ExecuteReader();
                            if (reader.Read())
                            {
                                row["Value8"] = reader["Value8"];
                                row["Value6"] = reader["Value6"];
                                reader.Close();
                            }
                            reader.Close();
                        }
                    }
                    #endregion

                    // Counts every row, including rows without goods. For example, after the third
                    // of ten rows it shows 3/10.
                    FrmProgressBar.Status = string.Format(
                        "Đã tính và điền chiết khấu mua gần nhất được cho {0}/{1} hàng",
                        ++k, _PhieuXuatKho.DanhSachKhoanMuc.Count);
                }
            }
            catch (SqlException)
            {
            }
            catch (Exception)
            {
            }
            finally
            {
                conn.Close();
                FrmProgressBar.FinishShowProgress();
            }
        }
        #endregion
        #region cmd: menu Reload hang hoa
        /// <summary>
        /// Reloads the goods catalog from the database, so codes added elsewhere can be found by
        /// the Excel import. Failures are ignored.
        /// </summary>
        private void btnReloadHangHoa_Click(object sender, EventArgs e)
        {
            FrmProgressBar.StartShowProgress();
            try
            {
                DanhMucVatTuHangHoa.Instance.LoadFromDB();
            }
            catch (Exception)
            {
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }
        #endregion
        #region cmd: Dien gia von vao thanh toan
        /// <summary>
        /// Writes each line's cost price for the voucher date into its price column (Value6).
        /// </summary>
        private void btnDienGiaVonVaoThanhToan_Click(object sender, EventArgs e)
        {
            FrmProgressBar.StartShowProgress();
            try
            {
                ThoiDiemKhoaSo thoiDiemKhoaSo = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(dateNgay.DateTime);
                // Works on `_GridDataSouce`, the grid's table, not on `_PhieuXuatKho`'s table.
                foreach (DataRow row in _GridDataSouce.Rows)
                {
                    List<decimal> sumGiaVon = new List<decimal>();
                    
                    // A line is changed only when it has a goods ID, a decimal quantity and a
                    // warehouse is selected. Other lines keep their price.
                    if (row["VatTuHangHoa1ID"]is Guid && row["Value1"] is decimal && cmbKho.EditValue is Guid)
                    {
                        Guid vatTuHangHoaID = (Guid)row["VatTuHangHoa1ID"];
                        // The cost is asked for that goods, warehouse, date and quantity. Any
                        // exception stops the loop silently, and earlier lines keep their new
                        // values.
                        decimal giaVon = TonKho.GetGiaVon((Guid)row["VatTuHangHoa1ID"], (Guid)cmbKho.EditValue, dateNgay.DateTime, (decimal)row["Value1"]);
                        row["Value6"] = giaVon;
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }
        #endregion

        #region protected override void Dispose(bool disposing)
        /// <summary>
        /// Releases the designer's components before the base form disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

    }
}
