/*
 * Runs the retail-invoice editor's handlers for stock display, deleting and importing item lines,
 * payment, and customer details. The stock handlers read the warehouse from cmbKho, return early
 * unless it holds a non-empty Guid, and pass the warehouse, item and document date to
 * TinhToanVaHienThiTonThread, which fills lblThongTinTonKho. The Excel import writes item lines
 * into the first dependent voucher of _ChungTu and collects rejected rows in a table that the user
 * may export. The customer combos look up the latest earlier retail invoice for the chosen
 * customer and pass its stored details to SetThongTinKH, which splits them on " |;| ". The
 * total-discount handler sets _PreventFillTongCong while it edits rows, then clears it and calls
 * FillTongCong once.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using GeneralLibs;
using Vouchers;
using Lists;
using CustomControls;
using DevExpress.XtraGrid.Columns;
using CustomSecurity;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using BasicForms;
using DevExpress.XtraGrid;
using ListForms;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_BkavInvoice : BasicForms.FrmBase
    {
        /// <summary>
        /// Shows stock on hand for the item picked in the item combo, using the selected warehouse
        /// and the document date; any exception is ignored without a message.
        /// </summary>
        private void cmbMaHang_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            // The `is Guid` test runs before the cast, so a null or non-Guid warehouse value
            // returns here instead of throwing.
            if (cmbKho.EditValue is Guid == false || (Guid)cmbKho.EditValue == Guid.Empty) return;
     
            try
            {
                // Stores whose name contains TORSARA never show the stock label from this editor.
                if (Lists.DanhMucStore.CurrentStoreNameUpper().Contains("TORSARA")) return;


                // The thread helper gets the form's width and height along with the label to fill;
                // the label is made visible right after the call.
                TinhToanVaHienThiTonThread((Guid)cmbKho.EditValue, vatTuHangHoaID, dateNgay.DateTime, this.Width, this.Height, lblThongTinTonKho, 0);
                lblThongTinTonKho.Visible = true;

        
            }
            catch (Exception ex)
            {

            }           
        }

        /// <summary>
        /// Paired with the show handler above; it only hides the label and never clears its text.
        /// </summary>
        private void cmbMaHang_RequireHideThongTinTonKho(object sender)
        {
            lblThongTinTonKho.Visible = false;
        }

        /// <summary>
        /// Does the same as the item-combo version, with two differences: it has no store-name
        /// exclusion, and it reports errors through FrmExceptionNotifier instead of ignoring them.
        /// </summary>
        private void customGridKhoanMuc_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            if (cmbKho.EditValue is Guid == false || (Guid)cmbKho.EditValue == Guid.Empty) return;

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

        private void customGridKhoanMuc_RequireHideThongTinTonKho(object sender)
        {
            lblThongTinTonKho.Visible = false;
        }

        /// <summary>
        /// Synchronous stock lookup: it opens its own connection, computes the quantity from the
        /// latest book closing up to the chosen time, and writes it into the given label; it
        /// returns at once if the warehouse or item is empty.
        /// </summary>
        private void TinhToanVaHienThiTon(Guid khoID, Guid vatTuHangHoaID, DevExpress.XtraEditors.LabelControl label)
        {
            if (khoID == Guid.Empty || vatTuHangHoaID == Guid.Empty) return;

            // On a new document the form's date is first reset to the system time, so the stock
            // shown is current; this also changes dateNgay as a side effect.
            if (_EditState == EditState.CreatingNew)
                dateNgay.EditValue = CommonLib.GetSystemDateTime();

            //Lấy thông tin tồn kho
            SqlConnection con = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                con.Open();
                SqlCommand cmd = con.CreateCommand();
                VatTuHangHoa vatTu = DanhMucVatTuHangHoa.Instance.GetByID(vatTuHangHoaID);

                // The cut-off is one second before the document's date-time, and the command comes
                // from the connection opened just above.
                TonKho ton = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(cmd, dateNgay.DateTime.AddSeconds(-1), khoID, vatTuHangHoaID); //lấy ngày giờ chọn để tính tồn
                // The cast truncates toward zero, so a quantity of 12.7 is shown as " Tồn kho:
                // 12".
                label.Text = String.Format(" Tồn kho: {0}", (int)ton.SoLuong);
                label.Visible = true;
            }
            catch (Exception ex)
            {
            }
            finally
            {
                // Closing in finally releases the connection even when the calculation throws and
                // the catch ignores the error.
                con.Close();
            }
        }

        /// <summary>
        /// Runs when a line is removed from the grid: it writes a "Xóa" usage-log entry describing
        /// the line, then deletes the line's database record through the voucher's line list.
        /// </summary>
        private void customGridKhoanMuc_XoaKhoanMuc(object sender, System.Data.DataRow row)
        {
            try
            {
                Guid vatTuHangHoa1ID = Guid.Empty;
                Guid khoID = Guid.Empty;

                // A missing or DBNull item id keeps Guid.Empty, so the lookup below yields no item
                // and the shorter description is used.
                if (row["VatTuHangHoa1ID"] is Guid) vatTuHangHoa1ID = (Guid)row["VatTuHangHoa1ID"];

                if (cmbKho.EditValue != null && cmbKho.EditValue is Guid && (Guid)cmbKho.EditValue != Guid.Empty) khoID = (Guid)cmbKho.EditValue;

                // Tạo mới nhật ký xóa
                VatTuHangHoa htk = DanhMucVatTuHangHoa.Instance.GetByID(vatTuHangHoa1ID);
                string desc = "";
                // Nếu htk khác NULL
                try
                {
                    // A known item is described by its code, cover price, quantity and the number
                    // typed in txtSo; otherwise the line id and the stored voucher number are
                    // logged.
                    if (htk != null)
                    {
                        desc = String.Format("Khoản mục HĐBL mà chưa lưu: {0}, Giá bán lẻ: {1} đ,SL: {2}, trong chứng từ {3}",
                                                htk.Ma,
                                                htk.GiaBia,
                                                Convert.ToInt32(row["Value1"]),
                                                txtSo.Text
                                               );
                    }
                    else
                    {
                        desc = String.Format("Khoản mục HĐBL mà chưa lưu: {0}, trong chứng từ {1}",
                                                row["KhoanMucChungTuID"],
                                                _ChungTu.So
                                               );
                    }
                    // Logging comes before deletion, so a failed log insert propagates to the
                    // outer catch and the line stays in the database.
                    NhatKySuDung.Insert2DB("Xóa", desc);
                }
                catch (SqlException ex)
                {
                    // SQL errors are turned into a CustomException carrying the message from
                    // GetSqlExceptionMessage.
                    throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                }
                catch (Exception ex)
                {
                    // An existing CustomException is passed on unchanged; any other error is
                    // re-raised as a plain Exception with the same message.
                    if (ex is CustomException) throw ex;
                    else throw new Exception(ex.Message);
                }
                // Reached only after the log entry was written without error.
                _ChungTu.DanhSachKhoanMuc.DeleteSingleKhoanMucFromDB(row);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }

        }

        /// <summary>
        /// The tooltip request for grid lines does the same as the show-label handler: it fills and
        /// shows lblThongTinTonKho.
        /// </summary>
        private void customGridKhoanMuc_RequireShowToolTipTonKho(object sender, Guid vatTuHangHoaID)
        {
            if (cmbKho.EditValue is Guid == false || (Guid)cmbKho.EditValue == Guid.Empty) return;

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
        /// The item combo's tooltip request also fills the label; unlike the item-combo show
        /// handler, it has no store-name exclusion and it reports errors.
        /// </summary>
        private void cmbMaHang_RequireShowToolTipTonKho(object sender, Guid vatTuHangHoaID)
        {
            if (cmbKho.EditValue is Guid == false || (Guid)cmbKho.EditValue == Guid.Empty) return;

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
        /// Builds the empty table of rejected import rows; its column names are the ones the import
        /// loop writes into.
        /// </summary>
        private DataTable PreparingTable()
        {
            DataTable dt = new DataTable();
            try
            {
                dt.Columns.Add("Mã", typeof(string));
                dt.Columns.Add("Số lượng", typeof(decimal));
                dt.Columns.Add("Giá bán", typeof(decimal));
                // The discount column is typed int, while the import writes a decimal ChietKhau
                // into it, and that value stays 0 throughout the loop.
                dt.Columns.Add("Chiết khấu", typeof(int));
                // The note column exists only for VALRAREL stores, and every write to it below uses
                // the same check, so the two must stay in step.
                if (_Store.Ten.ToUpper().Contains("VALRAREL")) dt.Columns.Add("Ghi chú", typeof(string));
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
            return dt;
        }

        /// <summary>
        /// Imports item lines from an Excel sheet into the first dependent voucher, collecting rows
        /// that could not be imported so they can be exported afterwards.
        /// </summary>
        private void btnCreateHangHoaAndReadFromExcelFile_Click(object sender, EventArgs e)
        {
            // An invoice symbol is required first; without one, the handler only shows a message
            // and focuses that field.
            if (CommonLib.ConvertToString(txtKyHieuHoaDonInvoice.EditValue) == "")
            {
                MessageBox.Show("Cần chọn Ký hiệu hóa đơn.");
                txtKyHieuHoaDonInvoice.Focus();
            }
            else
            {
                bool flagCreateFileMessage = false;
                DataTable dtNotImport = PreparingTable();            
                try
                {
                    OpenFileDialog ofd1 = new OpenFileDialog();
                    ofd1.Filter = "Excel file|*.xlsx;*.xls";

                    // The import helper supplies the sheet as a DataTable; a null or empty result
                    // ends the handler after a message.
                    DataTable dt = ImportFromExcel.ImportExcelToDataTable();
                    if (dt == null || dt.Rows.Count <= 0)
                    {
                        MessageBox.Show("Không có dữ liệu nào trong file excel");
                        return;
                    }

                    // A sheet with fewer than 6 columns is skipped without any message.
                    if (dt.Columns.Count >= 6)
                    {
                        Hashtable hashMa = new Hashtable();
                        // These three flags stay null until the first duplicate item is met; that
                        // one answer then applies to every later duplicate in the same file.
                        bool? replace = null;
                        bool? concat = null;
                        bool? Ignore = null;

                        // Reading starts at row index 11, and messages number rows as i - 2, so
                        // index 11 is reported as row 9.
                        for (int i = 11; i <= dt.Rows.Count; i++)
                        {
                            try
                            {
                                string Ma = "";
                                string NhomHang = "";
                                string GiaBia = "";
                                string maThueSuat = "";
                                decimal soLuong = 0;
                                decimal GiaBan = 0;
                                decimal GiaSauChietKhau = 0;
                                string GhiChu = "";
                                decimal ChietKhau = 0;
                                VatTuHangHoa vattu = null;
                                // j advances once per field even when a read throws, so columns
                                // map by position: 0 code, 1 group, 2 cover price, 3 quantity, 4
                                // selling price, 5 price after discount, 6 tax code.
                                int j = 0;

                                // Each field has its own catch, so a missing or unparsable cell
                                // leaves that field at its default ("" or 0) while the rest of the
                                // row is still read.
                                try { Ma = dt.Rows[i][j++].ToString().Trim(); } catch (Exception ex) { }
                                try { NhomHang = dt.Rows[i][j++].ToString().Trim(); } catch (Exception ex) { }
                                try { GiaBia = dt.Rows[i][j++].ToString().Trim(); } catch (Exception ex) { }
                                try { soLuong = decimal.Parse(dt.Rows[i][j++].ToString().Trim()); } catch (Exception ex) { }
                                try { GiaBan = CommonLib.ConvertToDecimal(dt.Rows[i][j++].ToString().Trim()); } catch (Exception ex) { }
                                try { GiaSauChietKhau = decimal.Parse(dt.Rows[i][j++].ToString().Trim()); } catch (Exception ex) { }
                                try { maThueSuat = dt.Rows[i][j++].ToString().Trim(); } catch (Exception ex) { }

                                //Check Mã hàng
                                if (Ma == "" && soLuong != 0)
                                {
                                    MessageBox.Show(String.Format("Mã hàng ở dòng số {0} không hợp lệ", i - 2));
                                    continue;
                                }

                                vattu = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", Ma);

                                //Nếu mã hàng rỗng hoặc mã hàng chưa có trong hệ thống thì đưa vào DataTable dtNotImport
                                    ChungTu ctTTQL = _ChungTu.DanhSachChungTuPhuThuoc.GetFirstRow();
                                if (Ma != "" && vattu != null)
                                {
                                    // Nếu file hóa đơn có chứa hàng đã có trong hóa đơn thì xử lý ghi đè
                                    DataRow[] rows = ctTTQL.DanhSachKhoanMuc.DataTable.Select(String.Format("VatTuHangHoa1ID = '{0}'", vattu.ID));

                                    DataRow row;
                                    if (rows.Length == 0)
                                    {
                                        // A new line receives the quantity in Value1, the selling
                                        // price in Value4 and the price after discount in Value5;
                                        // Text1 gets the tax code only when that code exists in
                                        // the tax list.
                                        row = ctTTQL.DanhSachKhoanMuc.DataTable.NewRow();
                                        row["VatTuHangHoa1ID"] = vattu.ID;
                                        row["Value1"] = soLuong;
                                        ThueSuat thueSuat = Lists.DanhMucThueSuat.Instance.GetByProperty("Ma", maThueSuat);
                                        if (thueSuat != null) row["Text1"] = thueSuat.Ma;
                                        row["Value4"] = GiaBan;
                                        row["Value5"] = GiaSauChietKhau;
                                        ctTTQL.DanhSachKhoanMuc.DataTable.Rows.Add(row);
                                    }
                                    else
                                    {
                                        // The Abort, Retry and Ignore buttons are relabelled as
                                        // overwrite, accumulate and skip; Register runs again for
                                        // every duplicate row.
                                        MessageBoxManager.Abort = "Ghi đè";
                                        MessageBoxManager.Retry = "Cộng dồn";
                                        MessageBoxManager.Ignore = "Bỏ qua";
                                        MessageBoxManager.Register();

                                        if (replace == null && concat == null && Ignore == null)
                                        {
                                            // Abort maps to overwrite and Retry to accumulate;
                                            // closing the box or choosing Ignore means skip.
                                            switch (MessageBox.Show(String.Format("File chứa hàng '{0}' đã có trong hóa đơn.\nBạn có muốn ghi đè dữ liệu từ excel vào không?", vattu.Ma), "Tùy chọn", MessageBoxButtons.AbortRetryIgnore))
                                            {
                                                case DialogResult.Abort: //ghi đè
                                                    replace = true; concat = false; Ignore = false;
                                                    break;
                                                case DialogResult.Retry: //Cộng dồn
                                                    replace = false; concat = true; Ignore = false;
                                                    break;
                                                default://Bỏ qua
                                                    replace = false; concat = false; Ignore = true;
                                                    break;
                                            }
                                        }

                                        // Overwrite replaces the quantity, copies the item's cover
                                        // price into Value12 and sets Value8 from ChietKhau (0);
                                        // Text1 receives GhiChu, which stays empty in this loop.
                                        if (replace == true) // nếu user chọn ghi đè
                                        {
                                            rows[0]["VatTuHangHoa1ID"] = vattu.ID;

                                            rows[0]["Value12"] = vattu.GiaBia;

                                            rows[0]["Value1"] = soLuong;
                                            rows[0]["Value8"] = ChietKhau;
                                            if (_Store.Ten.ToUpper().Contains("VALRAREL")) rows[0]["Text1"] = GhiChu;
                                        }
                                        else if (concat == true)// nếu user chọn cộng dồn
                                        {
                                            rows[0]["VatTuHangHoa1ID"] = vattu.ID;
                                            rows[0]["Value12"] = vattu.GiaBia;

                                            // Accumulate adds to a decimal quantity, so 3 already
                                            // on the line plus 2 from the file gives 5; a
                                            // non-decimal value is replaced by the file quantity.
                                            if (rows[0]["Value1"] is decimal)
                                                rows[0]["Value1"] = (decimal)rows[0]["Value1"] + soLuong;
                                            else
                                                rows[0]["Value1"] = soLuong;
                                            rows[0]["Value8"] = ChietKhau;
                                            if (_Store.Ten.ToUpper().Contains("VALRAREL")) rows[0]["Text1"] = GhiChu;
                                        }
                                        else
                                        {
                                            // When skipping, the row is listed as not imported and
                                            // the export prompt at the end is enabled.
                                            flagCreateFileMessage = true;
                                            DataRow row2 = dtNotImport.NewRow();
                                            if (Ma != "")
                                            {
                                                row2["Mã"] = Ma;
                                                row2["Số lượng"] = soLuong;
                                                row2["Giá bán"] = GiaBan;
                                                row2["Chiết khấu"] = ChietKhau;
                                                if (_Store.Ten.ToUpper().Contains("VALRAREL")) row2["Ghi chú"] = GhiChu;
                                                dtNotImport.Rows.Add(row2);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // A code that is not in the item list is listed as not
                                    // imported.
                                    if (Ma != "")
                                    {
                                        flagCreateFileMessage = true;
                                        DataRow row2 = dtNotImport.NewRow();
                                        row2["Mã"] = Ma;
                                        row2["Số lượng"] = soLuong;
                                        row2["Giá bán"] = GiaBan;
                                        row2["Chiết khấu"] = ChietKhau;
                                        if (_Store.Ten.ToUpper().Contains("VALRAREL")) row2["Ghi chú"] = GhiChu;
                                        dtNotImport.Rows.Add(row2);
                                    }

                                    // Each unknown code is kept once, so the same unknown code
                                    // appearing twice in the file does not end the import at the
                                    // second occurrence.
                                    if (Ma != "") hashMa[Ma] = null;
                                }
                            }
                            catch (SqlException ex)
                            {
                                // An error on any row leaves the loop and aborts the rest of the
                                // import; rows already added stay in the table.
                                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                            }
                            catch (Exception ex)
                            {
                                if (ex is CustomException) throw ex;
                                else throw new Exception(ex.Message);
                            }
                        }
                        // Totals are recomputed once, after all rows are processed.
                        FillTongCong();
                        FrmProgressBar.FinishShowProgress();
                        // The export offer appears only when at least one row was skipped or
                        // unknown.
                        if (flagCreateFileMessage && MessageBox.Show("Bạn có muốn đưa ra excel những hàng không nhập thành công?", "Thống báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            ExportToExcel.ExportDataToExcel("Danh sách hàng không nhập thành công", dtNotImport);
                        }
                    }
                }
                catch (Exception ex)
                {
                    FrmExceptionNotifier.ShowAndLog(ex);
                }
                finally
                {
                    // Also runs when the import stops early, so the progress display is always
                    // closed.
                    FrmProgressBar.FinishShowProgress();
                }
            }
        }

        /// <summary>
        /// While the document is being created or edited, ticking card payment fills the amount
        /// given with the invoice total, and unticking sets it to 0; on a saved document the flag
        /// is stored in TrueFalse1 and written to the database at once.
        /// </summary>
        private void chkThanhToanQuaThe_CheckedChanged(object sender, EventArgs e)
        {
            if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
            {
                if (chkThanhToanQuaThe.Checked)
                    txtSoTienKhachDua.EditValue = txtTongSoTien.EditValue;
                else
                {
                    txtSoTienKhachDua.EditValue = 0;
                }
                
            }

            if (_EditState == EditState.Saved)
            {
                _ChungTu.TrueFalse1 = chkThanhToanQuaThe.Checked;
                _ChungTu.Update2DB();
            }

        }

        /// <summary>
        /// Ctrl+click opens the loyal-customer list; a plain click opens a new-customer editor and
        /// selects the new customer when it closes with OK.
        /// </summary>
        private void btnThemKhachHang_Click(object sender, EventArgs e)
        {
            try
            {

                if (Control.ModifierKeys == Keys.Control)
                {

                    FrmDanhMucKhachHangThanThiet frm = new FrmDanhMucKhachHangThanThiet();
                    frm.ShowDialog();
                }
                else
                {
                    FrmEditKhachHangThanThiet frm = new FrmEditKhachHangThanThiet(null);
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        DoiTuongNghiepVu dt = (DoiTuongNghiepVu)frm.DoiTuong;
                        cmbDoiTuong.EditValue = dt.ID;
                    }
                }

            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Opens a non-modal returned-goods form for a new voucher of type HangBanTraLai.
        /// </summary>
        private void btnNhanTraLai_Click(object sender, EventArgs e)
        {
            try
            {
                Form frmHangBanTraLai = null;
                frmHangBanTraLai = new BanHang.FrmEditHangBanTraLaiBanLe(ChungTu.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("HangBanTraLai").ID));

                if (frmHangBanTraLai != null)
                {
                    frmHangBanTraLai.Show();
                    frmHangBanTraLai.BringToFront();
                    // The open form is found again by its Name; if it still lacks focus, this form
                    // is sent back and the new one is raised and focused.
                    Application.OpenForms[frmHangBanTraLai.Name].Focus();
                    if (!frmHangBanTraLai.Focused)
                    {
                        this.SendToBack();
                        frmHangBanTraLai.BringToFront();
                        frmHangBanTraLai.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }

        }

        /// <summary>
        /// Reacts to a change of customer; it returns early unless the value is a non-empty Guid
        /// that resolves to a customer.
        /// </summary>
        private void cmbDoiTuong_EditValueChanged_1(object sender, EventArgs e)
        {
            try
            {
                if (cmbDoiTuong.EditValue is Guid == false || (Guid)cmbDoiTuong.EditValue == Guid.Empty) return;
                DoiTuongNghiepVu dt = DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().GetByID((Guid)cmbDoiTuong.EditValue);
                if (dt != null)
                {
                    if (dt.Ten.Trim() != "Khách lẻ")
                    {
                        decimal doanhSo = DanhMucDoiTuongNghiepVu.GetDoanhSoByID(dt.ID);
                        string sds = String.Format("{0:### ### ### ### ###}", doanhSo);
                  
                    }
                    else
                    {
                      
                    }


                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        //Hàm tính tổng chiết khấu dựa trên tổng giá bia
        private void txtTongChietKhau_KeyUp(object sender, KeyEventArgs e)
        {
            if (_TenStoreUpper.Contains("NINHBINH"))
            {
            }
            else
            {
                try
                {
                    // The flag stays true while rows change and is cleared in finally, followed by
                    // one FillTongCong call, even after a parse error.
                    _PreventFillTongCong = true;
                    decimal tongChietKhauNew = 0;
                    decimal tongChietKhau = 0;
                    decimal tongGiaBia = 0;
                    decimal tongSoTien = 0;
                    if (txtTongChietKhau.EditValue != null && txtTongChietKhau.EditValue.ToString().Trim() != "")
                        tongChietKhau = Convert.ToDecimal(txtTongChietKhau.EditValue.ToString().Trim());
                    if (txtTongGiaBia.EditValue != null && txtTongGiaBia.EditValue.ToString().Trim() != "")
                        tongGiaBia = Convert.ToDecimal(txtTongGiaBia.EditValue.ToString().Trim());
                    if (txtTongSoTien.EditValue != null && txtTongSoTien.EditValue.ToString().Trim() != "")
                        tongSoTien = Convert.ToDecimal(txtTongSoTien.EditValue.ToString().Trim());


                    if (tongGiaBia != 0)
                    {
                        // For example, a 50,000 discount on a 1,000,000 cover total gives 5; a
                        // zero cover total leaves all rows unchanged.
                        tongChietKhauNew = tongChietKhau * 100 / tongGiaBia;

                        // for duyệt qua tất cả các chiết khấu và thực hiện phép tính
                        foreach (DataRow row in _GridDataSouce.Rows)
                        {
                            row["Value8"] = tongChietKhauNew;
                        }
                    }


                }
                catch (Exception ex)
                {
                    FrmExceptionNotifier.ShowAndLog(ex);
                }
                finally
                {
                    _PreventFillTongCong = false;
                    FillTongCong();
                }
            }
        }

        /// <summary>
        /// Re-posts a voucher. With a form, it shows the form off-screen, runs its edit and save
        /// handlers and closes it; with no form, it reloads _ChungTu's lines and dependent vouchers
        /// and posts its entries on the given command.
        /// </summary>
        public void GhiSoLaiChungTu(FrmEditHoaDonBanLe_BkavInvoice frm, SqlCommand cmd)
        {
            FrmProgressBar.StartShowProgress();
            try
            {
                if (frm != null)
                {
                    frm.FormBorderStyle = FormBorderStyle.None;
                    frm.WindowState = FormWindowState.Normal;
                    frm.ShowInTaskbar = false;
                    frm.Width = 0;
                    frm.Height = 0;
                    frm.Location = new System.Drawing.Point(-10000, -10000);
                    // Show raises the form's Load before the handlers run, and the zero size,
                    // far-off location and Visible = false keep it out of sight.
                    frm.Show();
                    frm.Visible = false;

                    try
                    {
                        frm.btnEdit_Click(null, null);
                        frm.btnSave_Click(null, null);
                    }
                    catch (Exception ex)
                    {
                        // A failed edit or save is only shown as a message; the form is still
                        // closed afterwards.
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
                con.Close();
                FrmProgressBar.FinishShowProgress();
            }
        }

        private void btnInA4_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// When a customer is chosen by name, the latest retail invoice with the same name pair
        /// fills the invoice details, and the text after '|' goes into txtSDT.
        /// </summary>
        private void cmbTenKH_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbTenKH.Text.Trim() == "") return;

                string[] szArr = CommonLib.ConvertToString(cmbTenKH.EditValue).Split('|');

                string email = "";


                // Apostrophes are doubled so the value stays inside the N'' literal, and the
                // newest invoice wins because of ORDER BY Ngay DESC with TOP 1.
                string str = String.Format(@"SELECT TOP 1 ThongTinHoaDon, Text1 Cty, Text2 MST 
 FROM ChungTu A INNER JOIN LoaiChungTu B ON A.LoaiChungTuID = B.ID AND B.Ma = 'HoaDonBanLe' 
 WHERE MaDoiTuongNghiepVu1 + ' | ' + MaDoiTuongNghiepVu2 = N'{0}'
 ORDER BY A.Ngay DESC ", CommonLib.ConvertToString(cmbTenKH.EditValue).Replace("'", "''"));
                DataTable dt = CommonLib.GetDataBySql(str);
                if (dt != null && dt.Rows.Count > 0)
                {
                    string thongTinHoaDon = CommonLib.ConvertToString(dt.Rows[0]["ThongTinHoaDon"]);
                    string tyKH = CommonLib.ConvertToString(dt.Rows[0]["Cty"]);
                    string mst = CommonLib.ConvertToString(dt.Rows[0]["MST"]);
                    // Passing false keeps the current invoice symbol and payment method.
                    SetThongTinKH(thongTinHoaDon, tyKH, mst, false);
                }

                try
                {
                    // For "A | B" this gives "B"; a value without '|' throws here, and txtSDT is
                    // set to "".
                    email = szArr[1].Trim();
                }
                catch (Exception ex)
                {
                }

                txtSDT.EditValue = email;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Searches by company and tax code (Text1 | Text2) on the latest retail invoice, then
        /// selects its customer name pair in cmbTenKH, or clears it, and fills the invoice details;
        /// errors are ignored.
        /// </summary>
        private void cmbTimKiem_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbTimKiem.Text.Trim() == "") return;

                string[] szArr = CommonLib.ConvertToString(cmbTenKH.EditValue).Split('|');

                string str = String.Format(@"SELECT TOP 1 ThongTinHoaDon, Text1 Cty, Text2 MST, MaDoiTuongNghiepVu1 + ' | ' + MaDoiTuongNghiepVu2 TenKH 
 FROM ChungTu A INNER JOIN LoaiChungTu B ON A.LoaiChungTuID = B.ID AND B.Ma = 'HoaDonBanLe' 
 WHERE Text1 + ' | ' + Text2 = N'{0}'
 ORDER BY A.Ngay DESC ", CommonLib.ConvertToString(cmbTimKiem.EditValue).Replace("'", "''"));
                DataTable dt = CommonLib.GetDataBySql(str);
                if (dt != null && dt.Rows.Count > 0)
                {
                    string tenKH = CommonLib.ConvertToString(dt.Rows[0]["TenKH"]);
                    if (tenKH != "")
                        cmbTenKH.EditValue = tenKH;
                    else
                        cmbTenKH.EditValue = null;
                    string thongTinHoaDon = CommonLib.ConvertToString(dt.Rows[0]["ThongTinHoaDon"]);
                    string cty = CommonLib.ConvertToString(dt.Rows[0]["Cty"]);
                    string mst = CommonLib.ConvertToString(dt.Rows[0]["MST"]);
                    SetThongTinKH(thongTinHoaDon, cty, mst, false);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Fills the customer fields from a string whose parts are separated by " |;| ": address,
        /// account number, bank, email, then the invoice symbol and payment method, which are used
        /// only when changeKyHieu is true.
        /// </summary>
        private void SetThongTinKH(string thongTinHoaDon, string cty, string mst, bool changeKyHieu)
        {
            try
            {
                string[] szArr = thongTinHoaDon.Split(new string[] { " |;| " }, StringSplitOptions.None);
                // At least six parts are required; fewer, including a single part for an empty
                // string, clears every field, and company and tax code are set to null.
                if (szArr.Length >= 6)
                {
                    int i = 0;

                    txtDiaChi.EditValue = szArr[i++];
                    txtSTK.EditValue = szArr[i++];
                    txtNganHang.EditValue = szArr[i++];
                    txtEmail.EditValue = szArr[i++];
                    if (changeKyHieu)
                    {
                        txtKyHieuHoaDonInvoice.EditValue = szArr[i++];
                        cmbPTTT.EditValue = szArr[i++];
                    }
                    txtCty.EditValue = cty;
                    txtMST.EditValue = mst;
                }
                else
                {
                    txtDiaChi.EditValue = "";
                    txtSTK.EditValue = "";
                    txtNganHang.EditValue = "";
                    txtEmail.EditValue = "";
                    if (changeKyHieu)
                    {
                        txtKyHieuHoaDonInvoice.EditValue = "";
                        cmbPTTT.EditValue = "";
                    }
                    txtCty.EditValue = null;
                    txtMST.EditValue = null;
                }
            }
            catch (Exception ex)
            {
                // The bare throw rethrows with the original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Reloads the data sources of both customer combos.
        /// </summary>
        private void btnReloadKH_Click(object sender, EventArgs e)
        {
            try
            {
                SetDatasourceToCmbTenKH();
                SetDatasourceToCmbTimKiem();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Loads the fixed payment-method list of three entries, using the same column for display
        /// and value, and preselects "TM/CK".
        /// </summary>
        private void FillDataKyHieuHoaDon()
        {
            try
            {
                // pttt
                DataTable dt2 = new DataTable();
                dt2.Columns.Add("PTTT", typeof(string));               
                dt2.Rows.Add("TM/CK");             
                dt2.Rows.Add("Tiền mặt");                    
                dt2.Rows.Add("Chuyển khoản");                 

                cmbPTTT.DataSource = dt2.DefaultView;
                cmbPTTT.DisplayColumn = "PTTT";
                cmbPTTT.ValueColumn = "PTTT";
                cmbPTTT.AddVisibleColumn("PTTT", "PTTT");
                cmbPTTT.EditValue = "TM/CK";
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
    }
}
