/*
 * Handles the editing of a purchase-return document whose goods lines sit in a stock-issue slip
 * (_PhieuXuatKho). It also holds the list screen that opens such documents. Items reach that line
 * table in several ways: typing a code and pressing Enter, an Excel import, copying a chosen
 * receipt slip, and later cost and discount fills; each reads from or writes to the line rows
 * directly. Warehouse choice (cmbKho) and document date feed the numbering, cost and stock-info
 * lookups, so most actions need a warehouse picked first. Reposting deletes extra dependent slips
 * and then re-saves the ledger through a hidden copy of the form.
 */
using System;
using System.Collections;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

using CustomControls;

using GeneralLibs;
using Lists;
using Vouchers;
using BasicForms;

namespace MuaHang
{
    public partial class FrmEditHangMuaTraLai : FrmEditChungTu
    {
        #region "Sự kiện của các control nhập xuất cũ"

        /// <summary>
        /// Regenerates the document numbers each time the warehouse changes, built from that
        /// warehouse's code. A null or unknown warehouse leaves the numbers untouched, and any
        /// exception is swallowed, so the fields then keep their previous text.
        /// </summary>
        private void cmbKho_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbKho.EditValue == null) return;
                Kho k = DanhMucKho.Instance.GetByID((Guid)cmbKho.EditValue);
                if (k == null) return;

                // The store name is upper-cased before the Contains test, so the special-store
                // match ignores case; if the lookup returned null the property access would throw
                // into the empty catch.
                Store store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                // The VALRAREL store numbers both the stock issue slip and the return document from
                // the warehouse code with a four-digit counter; other stores number only the slip,
                // with a "HMTL/" prefix and seven digits.
                if (store.Ten.ToUpper().Contains("VALRAREL"))
                {
                    txtSoPhieu.Text = GenerateSoChungTuFromConfigInCauHinhKhac(((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho")).ID, k.Ma+"PX", 4, true);
                    txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("HangMuaTraLai")).ID, k.Ma + "HMTL", 4, true);
                }
                else
                    txtSoPhieu.Text = GenerateSoChungTuFromConfigInCauHinhKhac(((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho")).ID, "HMTL/" + k.Ma, 7, true);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Lowers Value1 by one on the first line whose item matches the code typed in cmbMaHang,
        /// but never below 1: 3 becomes 2 while 1 stays 1. Codes not in the in-use catalog do
        /// nothing.
        /// </summary>
        void TruSoLuongBangPhimTat()
        {
            VatTuHangHoa p = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);
            if (p != null)
            {
                // Only the first dependent document's lines are scanned, so index 0 must exist.
                foreach (KhoanMucChungTu n in _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                {
                    if (n.VatTuHangHoa1ID == p.ID)
                    {
                        if (n.Value1 > 1)
                        {
                            n.Value1--;
                            // Marks the stock label as a decrease: an existing "SL+" tag is
                            // swapped to "SL-", and a label with no "SL" gets "SL- | " prepended.
                            if (lblThongTinTonKho.Text.Contains("SL"))
                                lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL+", "SL-");
                            else if (!lblThongTinTonKho.Text.Contains("SL-"))
                                lblThongTinTonKho.Text = string.Format("SL- | {0}", lblThongTinTonKho.Text);
                        }
                        // Returns after the first match even when the quantity was already 1, so
                        // later lines with the same item are never touched.
                        return;
                    }
                }


            }
        }

        /// <summary>
        /// Enter (character 13) on the code box adds one unit of the typed item: an existing line's
        /// Value1 goes up by one, otherwise a new line is created holding only the item ID.
        /// </summary>
        void cmbMaHang_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Every other key is ignored here and goes through normal editing.
                if (e.KeyChar == 13)
                {

                    VatTuHangHoa p = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);
                    if (p != null)
                    {
                        foreach (KhoanMucChungTu n in _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                        {
                            if (n.VatTuHangHoa1ID == p.ID)
                            {
                                n.Value1++;

                                // Mirror of the decrease tag: "SL-" is turned into "SL+", or "SL+
                                // | " is prepended when no "SL" tag is present.
                                if (lblThongTinTonKho.Text.Contains("SL"))
                                    lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL-", "SL+");
                                else if (!lblThongTinTonKho.Text.Contains("SL+"))
                                    lblThongTinTonKho.Text = string.Format("SL+ | {0}", lblThongTinTonKho.Text);

                                return;
                            }
                        }
                        // The new line is created from the first dependent document's list but
                        // added to _PhieuXuatKho's list; no quantity is set here.
                        KhoanMucChungTu k = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.CreateNew();
                        k.VatTuHangHoa1ID = p.ID;
                        _PhieuXuatKho.DanhSachKhoanMuc.Add(k);
                    }
                    else
                    {
                        // The item was not found among in-use goods, so the full catalog is
                        // checked only to tell the user the code exists but is inactive; unknown
                        // codes get no message.
                        VatTuHangHoa m = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", cmbMaHang.Text);
                        if (m != null)
                        {
                            MessageBox.Show("Hàng này đã có trong danh mục nhưng ở trạng thái không dùng");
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
        /// Recomputes cost for the issue slip's lines with TonKho.GetGiaVon from the chosen
        /// warehouse, document date and the line's Value1 quantity, writing it to Value2.
        /// </summary>
        public void btnTinhGiaXuatKho_Click(object sender, EventArgs e)
        {
            FrmProgressBar.StartShowProgress();
            FrmProgressBar.Status = "Đang tính giá vốn hàng xuất kho";
            try
            {
                int i = 0;
                foreach (KhoanMucChungTu r in _PhieuXuatKho.DanhSachKhoanMuc)
                {
                    // Lines whose DataRow is still Unchanged keep their stored cost; only added or
                    // edited rows are recalculated.
                    if (r.DataRow.RowState != DataRowState.Unchanged)
                        r.Value2 = TonKho.GetGiaVon(r.VatTuHangHoa1ID, (Guid)cmbKho.EditValue, dateNgay.DateTime, r.Value1);

                    // For the second specially named store, Value4 is Value6 with the item's
                    // import tax rate taken out, e.g. Value6 110 with T 0.1 gives 110 / 1.1 = 100.
                    if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("TTSHN"))
                    {
                        decimal T = VatTuHangHoa.CalculateThueNhapKhoByHangHoa(r.VatTuHangHoa1ID, (Guid)cmbKho.EditValue);
                        r.Value4 = r.Value6/(1+ T);
                    }
                    i++;
                    // The total in the status text is _ChungTu.DanhSachKhoanMuc.Count, not the
                    // count of the list being walked.
                    FrmProgressBar.Status = string.Format("Đã tính lại giá vốn {0}/{1} hàng", i, _ChungTu.DanhSachKhoanMuc.Count);
                }
            }
            catch (Exception ex)
            {
                // A missing warehouse makes the Guid cast throw; the remaining lines are skipped,
                // but the progress bar is still closed below.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            FrmProgressBar.FinishShowProgress();
        }

        /// <summary>
        /// Runs when a grid line is deleted: it records the deletion with both document numbers and
        /// the document-type code, then removes the row from the database.
        /// </summary>
        private void customGridKhoanMuc_XoaKhoanMuc(object sender, DataRow row)
        {
            try
            {
                Guid cmbMaHangID = Guid.Empty;
                Guid cmbNhaCungCapID = Guid.Empty;

                if (row["VatTuHangHoa1ID"] is Guid) cmbMaHangID = (Guid)row["VatTuHangHoa1ID"];
                if (cmbKho.EditValue != null && cmbKho.EditValue is Guid && (Guid)cmbKho.EditValue != Guid.Empty) cmbNhaCungCapID = (Guid)cmbKho.EditValue;
                // Logging comes before the delete, so a delete that then fails still leaves a log
                // entry.
                LogXoaKhoanMuc(row, txtSo.Text, txtSoPhieu.Text, DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ma);
                _PhieuXuatKho.DanhSachKhoanMuc.DeleteSingleKhoanMucFromDB(row);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Shows stock information for the item picked in the code box, but only once a non-empty
        /// warehouse is selected; the label is placed using the form's current size.
        /// </summary>
        private void cmbMaHang_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            if (!(cmbKho.EditValue is Guid && (Guid)cmbKho.EditValue != Guid.Empty))
                return;

            try
            {
                TinhToanVaHienThiTonThread((Guid)cmbKho.EditValue, vatTuHangHoaID, dateNgay.DateTime, this.Width, this.Height, lblThongTinTonKho, 0);
                lblThongTinTonKho.Visible = true;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Hides the stock label shown by the handler above.
        /// </summary>
        private void cmbMaHang_RequireHideThongTinTonKho(object sender)
        {
            lblThongTinTonKho.Visible = false;
        }

        /// <summary>
        /// Same as the code-box handler, but triggered from the line grid.
        /// </summary>
        private void customGridKhoanMuc_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            if (!(cmbKho.EditValue is Guid && (Guid)cmbKho.EditValue != Guid.Empty))
                return;

            try
            {
                TinhToanVaHienThiTonThread((Guid)cmbKho.EditValue, vatTuHangHoaID, dateNgay.DateTime, this.Width, this.Height, lblThongTinTonKho, 0);
                lblThongTinTonKho.Visible = true;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Hides the stock label when the grid asks for it.
        /// </summary>
        private void customGridKhoanMuc_RequireHideThongTinTonKho(object sender)
        {
            lblThongTinTonKho.Visible = false;
        }

        #endregion

        #region "Toàn bộ các hàm nhập khẩu excel"

        /// <summary>
        /// Builds the empty rejected-rows table; its column names must match the ones written in
        /// the import loop or the assignments there throw.
        /// </summary>
        private DataTable PreparingTable()
        {
            // chuẩn bị khung table
            DataTable table = new DataTable();
            table.Columns.Add("Mã", typeof(string));
            table.Columns.Add("Số lượng", typeof(decimal));
            table.Columns.Add("Giá nhập", typeof(decimal));
            table.Columns.Add("Chiết khấu", typeof(int));
            // The note column exists only for the VALRAREL store, matching the Text1 note written
            // for that store during import.
            if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                table.Columns.Add("Ghi chú", typeof(string));

            return table;
        }

        // add bằng file excel
        void btnReadFromExcelFile_Click(object sender, EventArgs e)
        {
            // isAdd records whether any row was rejected, which decides whether the export offer
            // is shown at the end.
            bool isAdd = false;
            DataTable tableRejected = PreparingTable();

            try
            {
                DataTable table = ImportFromExcel.ImportExcelToDataTable();

                #region "Kiểm tra file lỗi"

                if (table == null || table.Rows.Count <= 0)
                {
                    MessageBox.Show("Không có dữ liệu nào trong file excel");
                    return;
                }

                #endregion


                // Sheets with fewer than four columns are skipped silently; totals are still
                // refreshed and no rows change.
                if (table.Columns.Count >= 4)
                {
                    FrmProgressBar.StartShowProgress();

                    Hashtable ht = new Hashtable();
                    // Remembers one duplicate-handling choice for the whole import: all three stay
                    // null until the first duplicate, and after that the user is not asked again.
                    bool? isGhiDe = null, isCongDon = null, isBoQua = null;

                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        #region "Import vào danh mục"

                        try
                        {
                            string ma = "";
                            decimal sl = 0, gia = 0;
                            string g = "";
                            decimal ck = 0;
                            VatTuHangHoa vt = null;
                            // Reading starts at column index 1, so column 0 is never used: columns
                            // 1 to 5 are code, quantity, price, discount and note.
                            int j = 1;

                            try
                            {
                                // Each field is parsed on its own and a failed parse leaves its
                                // default ("" or 0), so a bad quantity imports as 0 instead of
                                // rejecting the row.
                                ma = table.Rows[i][j++].ToString().Trim();
                            }
                            catch (Exception ex) { Exception a = ex; }
                            try
                            {
                                sl = Convert.ToDecimal(table.Rows[i][j++].ToString().Trim());
                            }
                            catch (Exception ex) { Exception a = ex; }
                            try
                            {
                                gia = decimal.Parse(table.Rows[i][j++].ToString().Trim());
                            }
                            catch (Exception ex) { Exception a = ex; }
                            try
                            {
                                ck = decimal.Parse(table.Rows[i][j++].ToString().Trim());
                            }
                            catch (Exception ex) { Exception a = ex; }
                            try
                            {
                                g = table.Rows[i][j++].ToString().Trim();
                            }
                            catch (Exception ex) { Exception a = ex; }



                            // nếu đã có trong danh mục
                            vt = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", ma);
                            // The lookup searches the whole catalog, inactive items included;
                            // blank codes fall through to the else branch and are dropped without
                            // a reject entry.
                            if (ma != "" && vt != null)
                            {
                                // Duplicates are found by item ID among rows already in the issue
                                // slip, including rows added earlier in this same import.
                                DataRow[] foundRows = _PhieuXuatKho.DanhSachKhoanMuc.DataTable.Select(string.Format(@"VatTuHangHoa1ID = '{0}'", vt.ID));

                                // A new row takes Value12 from the catalog GiaBia price; the
                                // sheet's price column is only kept for rejected rows.
                                if (foundRows.Length == 0)		// nếu chưa trùng
                                {
                                    DataRow r = _PhieuXuatKho.DanhSachKhoanMuc.DataTable.NewRow();
                                    r["VatTuHangHoa1ID"] = vt.ID;
                                    r["Value12"] = vt.GiaBia;
                                    r["Value1"] = sl;
                                    r["Value8"] = ck;
                                    if (_Store.Ten.ToUpper().Contains("VALRAREL")) r["Text1"] = g;

                                    _PhieuXuatKho.DanhSachKhoanMuc.DataTable.Rows.Add(r);
                                }
                                else // nếu trùng
                                {
                                    // MessageBoxManager relabels the Abort/Retry/Ignore buttons as
                                    // overwrite, add-up and skip before the prompt is shown.
                                    MessageBoxManager.Abort = "Ghi đè";
                                    MessageBoxManager.Retry = "Cộng dồn";
                                    MessageBoxManager.Ignore = "Bỏ qua";
                                    MessageBoxManager.Register();

                                    if (isGhiDe == null && isCongDon == null && isBoQua == null)
                                        switch (MessageBox.Show(string.Format("File chứa hàng '{0}' đã có trong hóa đơn.\nBạn có muốn ghi đè dữ liệu từ excel vào không?", vt.Ma), "Tùy chọn", MessageBoxButtons.AbortRetryIgnore))
                                        {
                                            case DialogResult.Abort:
                                                isGhiDe = true;
                                                isCongDon = false;
                                                isBoQua = false;
                                                break;
                                            case DialogResult.Retry:
                                                isGhiDe = false;
                                                isCongDon = true;
                                                isBoQua = false;
                                                break;
                                            // Any answer other than Abort or Retry, including
                                            // closing the dialog, counts as skip for every later
                                            // duplicate.
                                            default:
                                                isGhiDe = false;
                                                isCongDon = false;
                                                isBoQua = true;
                                                break;
                                        }

                                    // Overwrite replaces the existing row's quantity, discount and
                                    // note with the sheet's values and refreshes Value12 from the
                                    // catalog.
                                    if (isGhiDe != null && (bool)isGhiDe == true)
                                    {
                                        //Ghi đè
                                        foundRows[0]["VatTuHangHoa1ID"] = vt.ID;
                                        foundRows[0]["Value12"] = vt.GiaBia;
                                        foundRows[0]["Value1"] = sl;
                                        foundRows[0]["Value8"] = ck; ;
                                        if (_Store.Ten.ToUpper().Contains("VALRAREL")) foundRows[0]["Text1"] = g;
                                    }
                                    else if (isCongDon != null && (bool)isCongDon == true)
                                    {
                                        foundRows[0]["VatTuHangHoa1ID"] = vt.ID;
                                        foundRows[0]["Value12"] = vt.GiaBia;
                                        // Add-up sums quantities, e.g. existing 5 plus sheet 3
                                        // gives 8; a DBNull quantity is simply replaced by the
                                        // sheet's value. Discount is overwritten, not summed.
                                        if (foundRows[0]["Value1"] is decimal)
                                            foundRows[0]["Value1"] = (decimal)foundRows[0]["Value1"] + sl;
                                        else
                                            foundRows[0]["Value1"] = sl;
                                        foundRows[0]["Value8"] = ck;
                                        if (_Store.Ten.ToUpper().Contains("VALRAREL")) foundRows[0]["Text1"] = g;
                                    }
                                    else
                                    {
                                        // Skipped duplicates go to the rejected list so they can
                                        // be exported afterwards.
                                        isAdd = true;
                                        DataRow r = tableRejected.NewRow();

                                        if (ma != "")
                                        {
                                            // add vào danh sách hàng lỗi
                                            r["Mã"] = ma;
                                            r["Số lượng"] = sl;
                                            r["Giá nhập"] = gia;
                                            r["Chiết khấu"] = ck;
                                            if (_Store.Ten.ToUpper().Contains("VALRAREL")) r["Ghi chú"] = g;

                                            tableRejected.Rows.Add(r);
                                        }
                                    }

                                }
                            }
                            else // nếu chưa có hàng trong danh mục
                            {
                                // Codes missing from the catalog are rejected with whatever was
                                // parsed from the sheet.
                                if (ma != "")
                                {
                                    isAdd = true;
                                    DataRow r = tableRejected.NewRow();

                                    // add vào danh sách hàng lỗi
                                    r["Mã"] = ma;
                                    r["Số lượng"] = sl;
                                    r["Giá nhập"] = gia;
                                    r["Chiết khấu"] = ck;
                                    if (_Store.Ten.ToUpper().Contains("VALRAREL")) r["Ghi chú"] = g;

                                    tableRejected.Rows.Add(r);
                                }

                                // Add hash, thứ gì trong hash, thứ đó được chuyển vào Hàng lỗi
                                if (ma != "")
                                    ht[ma] = null;
                            }
                        }
                        //Báo lỗi chi tiết hơn từng trường hợp
                        catch (SqlException sqlEx)
                        {
                            // Any error stops the whole import loop; rows added before it stay in
                            // the slip. SQL errors are turned into a CustomException with the
                            // readable message.
                            throw new CustomException(GeneralLibs.CustomException.GetSqlExceptionMessage(sqlEx));
                        }
                        catch (Exception ex)
                        {
                            // CustomExceptions pass through unchanged; other errors are rewrapped
                            // keeping only their message, and the outer catch shows them.
                            if (ex is CustomException)
                                throw ex;
                            else
                                throw new Exception(ex.Message);
                        }

                        #endregion
                    }
                }
                // Totals are refreshed after all rows are written, since rows were added straight
                // to the DataTable.
                FillTongCong();
                FrmProgressBar.FinishShowProgress();

                // Only offered when at least one row was rejected.
                if (isAdd && MessageBox.Show("Bạn có muốn đưa ra excel những hàng không nhập thành công?", "Thống báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    ExportToExcel.ExportDataToExcel("Danh sách hàng không nhập thành công", tableRejected);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // Closes the progress bar on the error paths too, including the early return for
                // an empty file.
                FrmProgressBar.FinishShowProgress();
            }
        }

        #endregion

        /// <summary>
        /// Appends every line of a stock-receipt slip picked in a dialog, copying item, Value1 and
        /// Value2; lines are added, never merged with existing ones.
        /// </summary>
        private void btnGetDataFromPhieuNhap_Click(object sender, EventArgs e)
        {
            try
            {
                QuanLyKho.FrmChonPhieuNhapXuatNhanhChoCacNghiepVuDacBiet f = new QuanLyKho.FrmChonPhieuNhapXuatNhanhChoCacNghiepVuDacBiet("PhieuNhapKho");
                // Cancelling, or confirming without a selection, changes nothing.
                if (f.ShowDialog() == DialogResult.OK &&
                    f.SelectedChungTu != null)
                {
                    // The chosen slip's lines are loaded explicitly before they are read.
                    f.SelectedChungTu.LoadKhoanMuc();
                    foreach (KhoanMucChungTu r in f.SelectedChungTu.DanhSachKhoanMuc)
                    {
                        DataRow row = _PhieuXuatKho.DanhSachKhoanMuc.DataTable.NewRow();
                        row["VatTuHangHoa1ID"] = r.VatTuHangHoa1ID;
                        row["Value1"] = r.Value1;
                        row["Value2"] = r.Value2;

                        row["Value12"] = DanhMucVatTuHangHoa.Instance.GetByID(r.VatTuHangHoa1ID).GiaBia;
                        // Value13 is quantity times the catalog GiaBia, e.g. 4 × 25000 = 100000.
                        // An item missing from the catalog throws here; rows copied before it
                        // remain.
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

        /// <summary>
        /// Fills each line's Value8 and Value4 from the most recent purchase-invoice line for the
        /// same item, first for this document's partner and then for any partner.
        /// </summary>
        private void btnCalculateChietKhau_Click(object sender, EventArgs e)
        {
            SqlConnection cnn = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();

                // If the document has no partner the cast throws, and the empty catch ends the
                // action without any message.
                Guid doituong = (Guid)this._ChungTu.DoiTuongNghiepVu1ID;

                FrmProgressBar.StartShowProgress();
                int i = 0;
                foreach (DataRow r in _PhieuXuatKho.DanhSachKhoanMuc.DataTable.Rows)
                {
                    if (r["VatTuHangHoa1ID"] is Guid)
                    {
                        Guid vatTuHangHoaID = (Guid)r["VatTuHangHoa1ID"];

                        // One command object is reused for every row, so its parameters are
                        // cleared before they are added again.
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("@DoiTuongID", doituong);
                        cmd.Parameters.AddWithValue("@VatTuHangHoaID", vatTuHangHoaID);

                        cmd.CommandText =
                            @"SELECT TOP 1 B.Value8, B.Value4 
FROM ChungTu A INNER JOIN KhoanMucChungTu B ON A.ChungTuID = B.ChungTuLienQuanID 
WHERE A.DoiTuongNghiepVu1ID = @DoiTuongID AND  B.VatTuHangHoa1ID = @VatTuHangHoaID 
       AND LoaiChungTuID IN (SELECT ID FROM LoaiChungTu WHERE Ma = 'HoaDonMuaHang')
ORDER BY A.Ngay DESC";
                        // Each reader is closed before the next ExecuteReader on the same
                        // connection, since one connection serves every query here.
                        SqlDataReader reader = cmd.ExecuteReader();
                        if (reader.Read())
                        {
                            r["Value8"] = reader["Value8"];
                            r["Value4"] = reader["Value4"];
                            reader.Close();
                        }
                        else
                        {
                            reader.Close();

                            // Fallback query without the partner filter; when neither query finds
                            // a row, the line keeps its current values.
                            cmd.CommandText =
                                @"SELECT TOP 1 B.Value8, B.Value4 
FROM ChungTu A INNER JOIN KhoanMucChungTu B ON A.ChungTuID = B.ChungTuLienQuanID 
WHERE B.VatTuHangHoa1ID = @VatTuHangHoaID 
       AND LoaiChungTuID IN (SELECT ID FROM LoaiChungTu WHERE Ma = 'HoaDonMuaHang')
ORDER BY A.Ngay DESC";
                            reader = cmd.ExecuteReader();
                            if (reader.Read())
                            {
                                r["Value8"] = reader["Value8"];
                                r["Value4"] = reader["Value4"];
                                reader.Close();
                            }
                            reader.Close();
                        }
                    }

                    // Rows without an item ID are still counted, so the counter reaches the full
                    // line count.
                    FrmProgressBar.Status = string.Format("Đã tính và điền chiết khấu mua gần nhất được cho {0}/{1} hàng",
                        ++i, _PhieuXuatKho.DanhSachKhoanMuc.Count);
                }
            }
            catch (SqlException) { }
            catch (Exception)
            {
            }
            finally
            {
                // The connection is closed in finally, even when an error stops the loop early.
                cnn.Close();
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Prints every dependent document with one fixed special print template.
        /// </summary>
        private void btnPrintPhieu_Click(object sender, EventArgs e)
        {
            foreach (ChungTu r in _ChungTu.DanhSachChungTuPhuThuoc)
            {
               r.PrintNhungChungTuDacBiet("PhieuXuatKho_TralaiHang_ValraRel2013");
            }
        }

        /// <summary>
        /// Reposts the document: only the first dependent slip is kept in the database, then the
        /// ledger is re-saved through a second, hidden instance of this form opened on the same
        /// document.
        /// </summary>
        protected override void GhiSoLaiChungTu()
        {
            FrmProgressBar.StartShowProgress();
            SqlConnection cnn = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
            try
            {
                // Giữ lại phiếu đầu tiên, xóa hết các phiếu còn lại
				if (_ChungTu.DanhSachChungTuPhuThuoc.Count>1)
				{
					// Starts at index 1, so the slip at index 0 is the one kept.
					for (int i = 1; i < _ChungTu.DanhSachChungTuPhuThuoc.Count; i++)
					{
						_ChungTu.DanhSachChungTuPhuThuoc[i].DeleteFromDB(false);
					}
				}

                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();

                // The helper form is shown and then hidden, with no border, zero size, off screen
                // and out of the taskbar, so the user never sees it; it is closed after
                // ReSaveLedger whether or not that succeeds.
                FrmEditHangMuaTraLai frm = new FrmEditHangMuaTraLai(_ChungTu);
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
                        // Reopens the progress bar if the helper form closed it.
                        if (!FrmProgressBar.ShowProgressBar) FrmProgressBar.StartShowProgress();
                        frm.ReSaveLedger();
                    }
                    catch (Exception ex)
                    {
                        // Reposting errors appear in a timed message box instead of the exception
                        // notifier.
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
                cnn.Close();
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Runs the shared cleanup that deletes blank purchase-return slips.
        /// </summary>
        private void btnXoaPhieuTrang_Click(object sender, EventArgs e)
        {
            try
            {
               ChungTu.XoaPhieuTrangHangTraLai();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Reloads the product catalog from the database so code lookups on this form see items
        /// added elsewhere; load errors are ignored.
        /// </summary>
        private void btnReloadHangHoa_Click(object sender, EventArgs e)
        {
            FrmProgressBar.StartShowProgress();
            try
            {
                ((DanhMucDoiTuong)DanhMucVatTuHangHoa.Instance).LoadFromDB();
            }
            catch (Exception ) { }
            FrmProgressBar.FinishShowProgress();
        }
    }

	/// <summary>
	/// List screen limited to purchase-return documents; every way of opening one leads to
	/// FrmEditHangMuaTraLai.
	/// </summary>
	public class FrmDanhSachHangMuaTraLai : FrmDanhSachChungTu
	{
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader5;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FrmDanhSachHangMuaTraLai()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Sets the search filter's document type, so both the list and new documents use the
			// purchase-return type.
			_DieuKienTimKiem.LoaiChungTu = DanhMucLoaiChungTu.Instance.GetByMa("HangMuaTraLai");
		}

		/// <summary>
		/// Handles "add new" raised from inside an edit form; each new form subscribes to it in
		/// turn, so adding can chain from one form to the next.
		/// </summary>
		private void frm_RequestAddNew()
		{
            // All three entry points refuse to open a form while the retail screen is open.
            if (GeneralLibs.CommonLib.CheckFormBanLeDangMo())
                MessageBox.Show("Màn hình bán lẻ đang mở, bạn cần tắt đi để có thể mở các phiếu khác");
            else
            {
                try
                {
                    FrmEditHangMuaTraLai frm = new FrmEditHangMuaTraLai(_DanhSachChungTu.CreateNew(_DieuKienTimKiem.LoaiChungTu));
                    frm.RequestAddNew += new FrmEditChungTu.OnRequestAddNew(frm_RequestAddNew);
                    CommonLib.ShowToFront(frm);
                }
                catch (Exception ex)
                {
                    FrmExceptionNotifier.ShowAndLog(ex);
                }
            }
		}

		/// <summary>
		/// Creates a new purchase-return document and opens it in the edit form, with the same
		/// chained add-new wiring.
		/// </summary>
		public override void CreateNew()
		{
            if (GeneralLibs.CommonLib.CheckFormBanLeDangMo())
                MessageBox.Show("Màn hình bán lẻ đang mở, bạn cần tắt đi để có thể mở các phiếu khác");
            else
            {
                try
                {
                    FrmEditHangMuaTraLai frm = new FrmEditHangMuaTraLai(_DanhSachChungTu.CreateNew(_DieuKienTimKiem.LoaiChungTu));
                    frm.RequestAddNew += new FrmEditChungTu.OnRequestAddNew(frm_RequestAddNew);
                    CommonLib.ShowToFront(frm);
                }
                catch (Exception ex)
                {
                    FrmExceptionNotifier.ShowAndLog(ex);
                }
            }
		}

		/// <summary>
		/// Opens one edit form for each selected list row after the base behaviour; if the base has
		/// already marked the document as opened, nothing more happens.
		/// </summary>
		protected override void Edit()
		{
            if (GeneralLibs.CommonLib.CheckFormBanLeDangMo())
                MessageBox.Show("Màn hình bán lẻ đang mở, bạn cần tắt đi để có thể mở các phiếu khác");
            else
            {
                try
                {
                    base.Edit();

                    if (_ChungTuOpend) return;

                    int[] selectedRowHandles = gridViewDsChungTu.GetSelectedRows();
                    for (int i = 0; i < selectedRowHandles.Length; i++)
                    {
                        int selectedRowHandle = selectedRowHandles[i];
                        // DevExpress gives group rows negative handles, so only real data rows are
                        // opened.
                        if (selectedRowHandle >= 0)
                        {
                            FrmEditHangMuaTraLai frm = new FrmEditHangMuaTraLai(_DanhSachChungTu.GetByDataRow(gridViewDsChungTu.GetDataRow(selectedRowHandle)));
                            frm.RequestAddNew += new FrmEditChungTu.OnRequestAddNew(frm_RequestAddNew);
                            GeneralLibs.CommonLib.ShowToFront(frm);
                        }
                    }


                    
                }
                catch (Exception ex)
                {
                    // Errors whose message mentions a disposed object are suppressed; all others
                    // are shown and logged.
                    if (!ex.Message.Contains("Cannot access a disposed object."))
                        FrmExceptionNotifier.ShowAndLog(ex);
                }
            }
		}

		/// <summary>
		/// Disposes the designer component container before the base form's own disposal.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Designer setup that creates the column headers and sets the form's name and caption.
		/// </summary>
		private void InitializeComponent()
		{
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // FrmDanhSachHangMuaTraLai
            // 
            this.Name = "FrmDanhSachHangMuaTraLai";
            this.Text = "Danh sách chứng từ \"hàng mua trả lại\"";
            this.ResumeLayout(false);

		}
		#endregion
	}

}
