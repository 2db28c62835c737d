/*
 * Backs part of the retail invoice editing form: stock display for the chosen warehouse and item,
 * logging and deleting invoice lines, importing lines from Excel, card payment and discount entry,
 * and filling customer invoice details from earlier invoices. The stock handlers share one guard,
 * that cmbKho holds a non-empty Guid, and all write to lblThongTinTonKho. The Excel import writes
 * into the first dependent voucher's line table and then calls FillTongCong to recompute totals.
 * The customer lookups read the newest retail invoice that matches the picked value and pass its
 * stored info string to SetThongTinKH. The direct SQL methods here each open their own connection
 * from LocalSettings.ConnectString and close it in finally.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Lists;
using System.IO;
using Vouchers;
using DevExpress.Utils;
using ListForms;
using GeneralLibs;
using DevExpress.XtraEditors;
using BasicForms;
using System.ServiceModel;
using CustomControls;
using DevExpress.XtraEditors.Repository;
using BanHang;
using KhuyenMai;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_MInvoice : FrmBase
    {
        /// <summary>
        /// Returns true when another voucher in the fiscal year already uses this number without
        /// its machine prefix, and false otherwise. Connection and query errors are not caught
        /// here, so they reach the caller.
        /// </summary>
        public bool CheckExistedSoChungTuKhongKemSoMayInDB(string soChungTu, Guid chungTuID)
        {
            SqlConnection con = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                con.Open();
                // Strips the machine-number prefix so the value can be compared with the
                // SoKhongKemSoMay column.
                if(CommonLib.StartWithSoMay(soChungTu))
                    soChungTu = CommonLib.CutSoMayWithOutSoChungTu(soChungTu);
                SqlCommand cmdd = con.CreateCommand();
                // The year comes from DATEPART on Ngay compared with Config.NamTaiChinh. Excluding
                // the voucher's own ChungTuID keeps an edited voucher from matching its own stored
                // number.
                cmdd.CommandText = "SELECT * FROM ChungTu WHERE DATEPART(yyyy, Ngay) = @NamTaiChinh AND SoKhongKemSoMay = @SoChungTu AND ChungTuID <> @ChungTuID";
                cmdd.Parameters.AddWithValue("@NamTaiChinh", Config.NamTaiChinh);
                // A null number is sent as DBNull. The equality test in SQL is then never true, so
                // the method returns false.
                cmdd.Parameters.AddWithValue("@SoChungTu", (object)soChungTu ?? DBNull.Value);
                cmdd.Parameters.AddWithValue("@ChungTuID", chungTuID);
                SqlDataReader reader = cmdd.ExecuteReader();
                // Any single matching row is enough to report a conflict.
                if (reader.Read())
                    return true;
                return false;
            }
            finally
            {
                con.Close();
            }
        }

        void FrmEditRelativeChungTu_ResolveConflictSoChungTu(string soChungTu, bool isChungTuGoc, bool showQuestion)
        {

        }

        void cmbMaHang_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            // Stock is only shown once a warehouse is chosen. Without one, the label is left as it
            // was.
            if (cmbKho.EditValue is Guid == false || (Guid)cmbKho.EditValue == Guid.Empty)
                return;

            try
            {
                // One specific store name skips the stock display for the item-code combo.
                if (DanhMucStore.CurrentStoreNameUpper().Contains("MIREVEXSG"))
                    return;
                // Hands the warehouse, item, voucher date, form size, target label and 0 to the
                // threaded stock routine, then makes the label visible.
                TinhToanVaHienThiTonThread((Guid)cmbKho.EditValue, vatTuHangHoaID, dateNgay.DateTime, this.Width, this.Height, lblThongTinTonKho, 0);
                lblThongTinTonKho.Visible = true;
            }
            catch (Exception)
            {
            }
        }

        void cmbMaHang_RequireHideThongTinTonKho(object sender)
        {
            lblThongTinTonKho.Visible = false;
        }

        /// <summary>
        /// Same guard and call as the item-code combo handler, but without the store-name skip.
        /// Errors are shown and logged instead of being dropped silently.
        /// </summary>
        void customGridKhoanMuc_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            if (cmbKho.EditValue is Guid == false || (Guid)cmbKho.EditValue == Guid.Empty)
                return;

            try
            {
                TinhToanVaHienThiTonThread((Guid)cmbKho.EditValue, vatTuHangHoaID, dateNgay.DateTime, this.Width, this.Height, lblThongTinTonKho, 0);
                lblThongTinTonKho.Visible = true;
            }
            catch (Exception exxx)
            {
                FrmExceptionNotifier.ShowAndLog(exxx);
            }
        }

        void customGridKhoanMuc_RequireHideThongTinTonKho(object sender)
        { 
            lblThongTinTonKho.Visible = false;
        }

        /// <summary>
        /// Computes stock synchronously and writes it into the given label. Any error is swallowed,
        /// so the label keeps its earlier text.
        /// </summary>
        void TinhToanVaHienThiTon(Guid khoID, Guid vatTuHangHoaID, LabelControl label)
        {
            if (khoID == Guid.Empty || vatTuHangHoaID == Guid.Empty)
                return;
            // For a new voucher the date is first reset to the system time, so the stock reflects
            // the moment of entry.
            if (_EditState == EditState.CreatingNew)
                dateNgay.EditValue = CommonLib.GetSystemDateTime();
            SqlConnection con = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                con.Open();
                SqlCommand cmd = con.CreateCommand();

                VatTuHangHoa vatTu = DanhMucVatTuHangHoa.Instance.GetByID(vatTuHangHoaID);

                //tồn số lượng
                TonKho ton = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(cmd, dateNgay.DateTime.AddSeconds(-1), khoID, vatTuHangHoaID);

                // The cast to int truncates. A quantity of 12.7 shows as "Tồn kho: 12".
                label.Text = string.Format(" Tồn kho: {0}", (int)ton.SoLuong);

                label.Visible = true;
            }
            catch (Exception)
            {
            }
            finally
            {
                con.Close();
            }
        }

        /// <summary>
        /// Writes a usage-log entry describing the removed line, then deletes that line from the
        /// database. If the log step throws, the delete is skipped and the error is shown.
        /// </summary>
        void customGridKhoanMuc_XoaKhoanMuc(object sender, DataRow row)
        {
            try
            {
                Guid vatTuID = Guid.Empty;
                Guid khoGiaoID = Guid.Empty;
                // When the row has no item Guid, vatTuID stays Guid.Empty and the lookup below
                // takes the fallback description.
                if (row["VatTuHangHoa1ID"] is Guid)
                    vatTuID = (Guid)row["VatTuHangHoa1ID"];
                if (cmbKho.EditValue != null && cmbKho.EditValue is Guid && (Guid)cmbKho.EditValue != Guid.Empty)
                    khoGiaoID = (Guid)cmbKho.EditValue;
                
                VatTuHangHoa vatTu = DanhMucVatTuHangHoa.Instance.GetByID(vatTuID);
                string strDescription = "";
                try //Show thông tin ra log
                {
                    if (vatTu != null)
                    {
                        // For a known item the text records its code, cover price, quantity
                        // converted to int and the voucher number from txtSo. A Value1 that cannot
                        // convert makes this step throw, so nothing is deleted.
                        strDescription = string.Format("Khoản mục HĐBL mà chưa lưu: {0}, Giá bán lẻ: {1} đ,SL: {2}, trong chứng từ {3}", vatTu.Ma, vatTu.GiaBia,
                                                        Convert.ToInt32(row["Value1"]), txtSo.Text);
                    }
                    else
                    {
                        // For an unknown item it falls back to the line's KhoanMucChungTuID and
                        // the stored voucher number.
                        strDescription = string.Format("Khoản mục HĐBL mà chưa lưu: {0}, trong chứng từ {1}", row["KhoanMucChungTuID"], _ChungTu.So);
                    }
                    NhatKySuDung.Insert2DB("Xóa", strDescription);
                }
                catch (SqlException sqlex)
                {
                    // SQL errors are turned into a CustomException carrying a readable message.
                    // The outer catch then reports it.
                    throw new CustomException(CustomException.GetSqlExceptionMessage(sqlex));
                }
                catch (Exception exx)
                {
                    if (exx is CustomException)
                        throw exx;
                    throw new Exception(exx.Message);
                }
                _ChungTu.DanhSachKhoanMuc.DeleteSingleKhoanMucFromDB(row);
            }
            catch (Exception exx)
            {
                FrmExceptionNotifier.ShowAndLog(exx);
            }
        }

        /// <summary>
        /// Same behaviour as the grid's show-stock handler: the warehouse guard, the threaded stock
        /// call, then showing the label.
        /// </summary>
        void customGridKhoanMuc_RequireShowToolTipTonKho(object sender, Guid vatTuHangHoaID)
        {
            if (cmbKho.EditValue is Guid == false || (Guid)cmbKho.EditValue == Guid.Empty)
                return;

            try
            {
                TinhToanVaHienThiTonThread((Guid)cmbKho.EditValue, vatTuHangHoaID, dateNgay.DateTime, this.Width, this.Height, lblThongTinTonKho, 0);
                lblThongTinTonKho.Visible = true;
            }
            catch (Exception exxx)
            {
                FrmExceptionNotifier.ShowAndLog(exxx);
            }


        }

        void cmbMaHang_RequireShowToolTipTonKho(object sender, Guid vatTuHangHoaID)
        {
            if (cmbKho.EditValue is Guid == false || (Guid)cmbKho.EditValue == Guid.Empty)
                return;

            try
            {
                TinhToanVaHienThiTonThread((Guid)cmbKho.EditValue, vatTuHangHoaID, dateNgay.DateTime, this.Width, this.Height, lblThongTinTonKho, 0);
                lblThongTinTonKho.Visible = true;
            }
            catch (Exception exxx)
            {
                FrmExceptionNotifier.ShowAndLog(exxx);
            }
        }

        /// <summary>
        /// Builds the empty table that collects the Excel rows which could not be imported. It is
        /// exported later if the user asks. An extra note column is added only for one specific
        /// store name.
        /// </summary>
        DataTable PreparingTable()
        {
            DataTable dt = new DataTable();
            try
            {
                dt.Columns.Add("Mã", typeof(string));
                dt.Columns.Add("Số lượng", typeof(decimal));
                dt.Columns.Add("Giá bán", typeof(decimal));
                dt.Columns.Add("Chiết khấu", typeof(int));
                if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                    dt.Columns.Add("Ghi chú", typeof(string));
                return dt;
            }
            catch (SqlException sqlex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlex));
            }
            catch (Exception exx)
            {
                if (exx is CustomException)
                    throw exx;
                throw new Exception(exx.Message);
            }
        }

        /// <summary>
        /// Imports invoice lines from an Excel sheet. An invoice symbol must be chosen first. Lines
        /// with known item codes go into the first dependent voucher's line table. Rows with
        /// unknown codes, or with duplicates the user chose to skip, are gathered in dtMatXichKd
        /// for optional export.
        /// </summary>
        void btnCreateHangHoaAndReadFromExcelFile_Click(object sender, EventArgs e)
        {
            if (CommonLib.ConvertToString(cmbKyHieuHoaDonInvoice.EditValue) == "")
            {
                MessageBox.Show("Cần chọn Ký hiệu hóa đơn.");
                cmbKyHieuHoaDonInvoice.Focus();
                return;
            }

            bool present = false;
            // present becomes true as soon as any row lands in this table. It decides whether the
            // export question is asked at the end.
            DataTable dtMatXichKd = PreparingTable();
            try
            {
                OpenFileDialog dlgInOut = new OpenFileDialog();
                dlgInOut.Filter = "Excel file|*.xlsx;*.xls";
                DataTable dt = ImportFromExcel.ImportExcelToDataTable();
                // A null or empty result, for example when no file was picked, stops here with a
                // message.
                if (dt == null || dt.Rows.Count <= 0)
                {
                    MessageBox.Show("Không có dữ liệu nào trong file excel");
                    return;
                }
                // Sheets with fewer than six columns are ignored without any message.
                if (dt.Columns.Count >= 6)
                {
                    // Records unknown codes. A code that appears twice among unknown rows makes
                    // Add throw, and that throw ends the whole import through the outer handler.
                    Hashtable hs = new Hashtable();
                    // These three flags hold the user's single answer about duplicate items. Once
                    // set, they apply to every later duplicate in the same import.
                    bool? talkToMeWhenOverWriting = null;
                    bool? isOverWrite = null;
                    bool? isAddMore = null;

                    // Reading starts at row index 11. The message below reports the row as i - 2,
                    // so index 15 shows as row 13.
                    for (int i = 11; i <= dt.Rows.Count; i++)
                    {
                        try
                        {
                            string ma = "";
                            string tenMatXich = "";
                            string donViTinh = "";
                            string thueSuat = "";
                            decimal soLuong = new decimal(0);
                            decimal giaBan = new decimal(0);
                            string ghiChu = "";

                            decimal chietKhau = 0;
                            VatTuHangHoa vatTuH = null;
                            int j = 0;
                            // Columns are read by position: code, name, unit, quantity, price,
                            // discount, tax code. Each read has its own try, so a bad cell leaves
                            // that value at its default and the next cells are still read.
                            try { ma = dt.Rows[i][j++].ToString().Trim(); }
                            catch (Exception exx) { }
                            try { tenMatXich = dt.Rows[i][j++].ToString().Trim(); }
                            catch (Exception exx) { }
                            try { donViTinh = dt.Rows[i][j++].ToString().Trim(); }
                            catch (Exception exx) { }
                            try { soLuong = decimal.Parse(dt.Rows[i][j++].ToString().Trim()); }
                            catch (Exception exx) { }
                            try { giaBan = CommonLib.ConvertToDecimal(dt.Rows[i][j++].ToString().Trim()); }
                            catch (Exception exx) { }
                            try { chietKhau = decimal.Parse(dt.Rows[i][j++].ToString().Trim()); }
                            catch (Exception exx) { }
                            try { thueSuat = dt.Rows[i][j++].ToString().Trim(); }
                            catch (Exception exx) { }
                            // A blank code with a non-zero quantity is reported and skipped. A
                            // blank code with zero quantity falls through to the lookup, and is
                            // then neither added nor listed.
                            if (ma == "" && soLuong != new decimal(0))
                            {
                                MessageBox.Show(string.Format("Mã hàng ở dòng số {0} không hợp lệ", i - 2));
                                continue;
                            }
                            else
                                vatTuH = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", ma);

                            // Lines are written to the first dependent voucher, not to _ChungTu
                            // directly.
                            ChungTu chungTu = _ChungTu.DanhSachChungTuPhuThuoc.GetFirstRow();

                            if (ma != "" && vatTuH != null)
                            {
                                // Finds lines that already hold this item. Only the first match is
                                // updated below.
                                DataRow[] rowsSame = chungTu.DanhSachKhoanMuc.DataTable.Select(string.Format("VatTuHangHoa1ID = '{0}'", vatTuH.ID));
                                if (rowsSame.Length == 0)
                                {
                                    DataRow row = chungTu.DanhSachKhoanMuc.DataTable.NewRow();
                                    row["VatTuHangHoa1ID"] = vatTuH.ID;
                                    row["Value1"] = soLuong;
                                    // Text1 is set only when the tax code exists in the tax
                                    // catalogue. An unknown code leaves it empty.
                                    var thueSuatObj = DanhMucThueSuat.Instance.GetByProperty("Ma", thueSuat);
                                    if (thueSuatObj != null)
                                        row["Text1"] = thueSuatObj.Ma;

                                    row["Value4"] = giaBan;
                                    row["Value5"] = chietKhau;
                                    chungTu.DanhSachKhoanMuc.DataTable.Rows.Add(row);
                                }
                                else
                                {
                                    // Renames the Abort, Retry and Ignore buttons to overwrite,
                                    // add up and skip before the question is shown.
                                    MessageBoxManager.Abort = "Ghi đè";
                                    MessageBoxManager.Retry = "Cộng dồn";
                                    MessageBoxManager.Ignore = "Bỏ qua";
                                    MessageBoxManager.Register();

                                    // The question is asked only for the first duplicate, because
                                    // all three flags are still null at that point.
                                    if (isOverWrite == null && isAddMore == null && talkToMeWhenOverWriting == null)
                                    {
                                        switch (MessageBox.Show(string.Format("File chứa hàng '{0}' đã có trong hóa đơn.\nBạn có muốn ghi đè dữ liệu từ excel vào không?",
                                                                              vatTuH.Ma), "Tùy chọn", MessageBoxButtons.AbortRetryIgnore))
                                        {
                                            case DialogResult.Abort:
                                                isOverWrite = true;
                                                isAddMore = false;
                                                talkToMeWhenOverWriting = false;
                                                break;
                                            case DialogResult.Retry:
                                                isOverWrite = false;
                                                isAddMore = true;
                                                talkToMeWhenOverWriting = false;
                                                break;
                                            // Ignore, or any other result, means skip. Skipped
                                            // duplicates are listed for export.
                                            default:
                                                isOverWrite = false;
                                                isAddMore = false;
                                                talkToMeWhenOverWriting = true;
                                                break;
                                        }
                                    }
                                    // Overwrite replaces the quantity with the file value,
                                    // refreshes Value12 from the item's cover price and writes the
                                    // discount to Value8.
                                    if (isOverWrite != null && (bool)isOverWrite == true)
                                    {
                                        rowsSame[0]["VatTuHangHoa1ID"] = vatTuH.ID;
                                        rowsSame[0]["Value12"] = vatTuH.GiaBia;
                                        rowsSame[0]["Value1"] = soLuong;
                                        rowsSame[0]["Value8"] = chietKhau;

                                        if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                            rowsSame[0]["Text1"] = ghiChu;
                                    }
                                    else if (isAddMore != null && (bool)isAddMore == true)
                                    {
                                        rowsSame[0]["VatTuHangHoa1ID"] = vatTuH.ID;
                                        rowsSame[0]["Value12"] = vatTuH.GiaBia;
                                        // Add-up sums quantities. An existing 3 plus a file value
                                        // of 2 gives 5. A non-decimal existing value is replaced
                                        // by the file quantity.
                                        if (rowsSame[0]["Value1"] is decimal)
                                            rowsSame[0]["Value1"] = (decimal)rowsSame[0]["Value1"] + soLuong;
                                        else
                                            rowsSame[0]["Value1"] = soLuong;
                                        rowsSame[0]["Value8"] = chietKhau;

                                        if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                            rowsSame[0]["Text1"] = ghiChu;
                                    }
                                    else
                                    {
                                        present = true;
                                        DataRow row = dtMatXichKd.NewRow();
                                        if (ma != "")
                                        {
                                            row["Mã"] = ma;
                                            row["Số lượng"] = soLuong;
                                            row["Giá bán"] = giaBan;
                                            row["Chiết khấu"] = chietKhau;
                                            if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                                row["Ghi chú"] = ghiChu;
                                            dtMatXichKd.Rows.Add(row);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // The code is unknown to the catalogue, so the row goes to the
                                // failure list and its code is recorded.
                                if (ma != "")
                                {
                                    present = true;
                                    DataRow row = dtMatXichKd.NewRow();
                                    row["Mã"] = ma;
                                    row["Số lượng"] = soLuong;
                                    row["Giá bán"] = giaBan;
                                    row["Chiết khấu"] = chietKhau;
                                    if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                        row["Ghi chú"] = ghiChu;
                                    dtMatXichKd.Rows.Add(row);
                                }
                                if (ma != "")
                                    hs.Add(ma, null);
                            }
                        }
                        catch (SqlException sqlex)
                        {
                            // Any row-level error is rethrown as a CustomException or a plain
                            // Exception. This stops the loop, and the outer catch shows and logs
                            // it.
                            throw new CustomException(CustomException.GetSqlExceptionMessage(sqlex));
                        }
                        catch (Exception exx)
                        {
                            if (exx is CustomException)
                                throw exx;
                            throw new Exception(exx.Message);
                        }
                    }
                    // Recomputes totals once, after all rows have been applied.
                    FillTongCong();

                    FrmProgressBar.FinishShowProgress();

                    if (present && MessageBox.Show("Bạn có muốn đưa ra excel những hàng không nhập thành công?", "Thống báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        ExportToExcel.ExportDataToExcel("Danh sách hàng không nhập thành công", dtMatXichKd);
                    }
                }
            }
            catch (Exception exx)
            {
                FrmExceptionNotifier.ShowAndLog(exx);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// While the voucher is being created or edited, ticking card payment sets the
        /// customer-paid amount to the invoice total, and unticking sets it to 0. On a saved
        /// voucher the flag is written to TrueFalse1 and stored to the database at once.
        /// </summary>
        void chkThanhToanQuaThe_CheckedChanged(object sender, EventArgs e)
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

        private void btnThemKhachHang_Click(object sender, EventArgs e)
        {
            try
            {
                // Holding Ctrl opens the loyal-customer list. Otherwise a blank customer editor
                // opens, and a customer confirmed with OK is selected in cmbDoiTuong.
                if (Control.ModifierKeys == Keys.Control)
                {
                    var frm = new ListForms.FrmDanhMucKhachHangThanThiet();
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
            catch (Exception exxx)
            {
                FrmExceptionNotifier.ShowAndLog(exxx);
            }
        }

        private void btnNhanTraLai_Click(object sender, EventArgs e)
        {
            try
            {
                Form frm = null;
                // Opens a new, non-modal returned-goods voucher of the type with code
                // "HangBanTraLai".
                frm = new FrmEditHangBanTraLaiBanLe(ChungTu.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("HangBanTraLai").ID));
                if (frm != null)
                {
                    frm.Show();
                    frm.BringToFront();
                    Application.OpenForms[frm.Name].Focus();
                    // If the new form did not take focus, this form is sent back and the new one
                    // is raised and focused again.
                    if (!frm.Focused)
                    {
                        this.SendToBack();
                        frm.BringToFront();
                        frm.Focus();
                    }
                }
            }
            catch (Exception exxx)
            {
                FrmExceptionNotifier.ShowAndLog(exxx);
            }
        }

        private void cmbDoiTuong_EditValueChanged_1(object sender, EventArgs e)
        {
            try
            {
                // Nothing is looked up until a non-empty customer Guid is selected.
                if (cmbDoiTuong.EditValue is Guid == false || (Guid)cmbDoiTuong.EditValue == Guid.Empty)
                    return;
                DoiTuongNghiepVu dt = DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().GetByID((Guid)cmbDoiTuong.EditValue);
                if (dt != null)
                {
                    // The sales total is read and formatted only for customers whose name is not
                    // "Khách lẻ".
                    if (dt.Ten.Trim() != "Khách lẻ")
                    {
                        decimal doanhSo = DanhMucDoiTuongNghiepVu.GetDoanhSoByID(dt.ID);
                        string strDoanhSo = string.Format("{0:### ### ### ### ###}", doanhSo);
                    }
                }
            }
            catch (Exception exxx)
            {
                FrmExceptionNotifier.ShowAndLog(exxx);
            }
        }

        /// <summary>
        /// Turns a total discount amount into a percentage and writes it to every grid row. For
        /// example, 50,000 against a cover total of 1,000,000 gives 5. When the cover total is 0,
        /// no row is changed.
        /// </summary>
        void txtTongChietKhau_KeyUp(object sender, KeyEventArgs e)
        {
            // Does nothing for one specific store name.
            if (_TenStoreUpper.Contains("QUARATIA"))
                return;
            try
            {
                // The flag is raised while rows change and cleared in finally, right before a
                // single FillTongCong call.
                _PreventFillTongCong = true;
                decimal giaBan = 0;
                decimal chietkhau = 0;
                decimal tongGiaBia = 0;
                decimal tongThanhToan = 0;
                if (txtTongChietKhau.EditValue != null && txtTongChietKhau.EditValue.ToString().Trim() != "")
                    chietkhau = Convert.ToDecimal(txtTongChietKhau.EditValue.ToString().Trim());
                if (txtTongGiaBia.EditValue != null && txtTongGiaBia.EditValue.ToString().Trim() != "")
                    tongGiaBia = Convert.ToDecimal(txtTongGiaBia.EditValue.ToString().Trim());
                if (txtTongSoTien.EditValue != null && txtTongSoTien.EditValue.ToString().Trim() != "")
                    tongThanhToan = Convert.ToDecimal(txtTongSoTien.EditValue.ToString().Trim());

                if (tongGiaBia != 0)
                {
                    giaBan = (chietkhau * 100 / tongGiaBia);
                    foreach (DataRow row in _GridDataSouce.Rows)
                    {
                        row["Value8"] = giaBan;
                    }
                }
            }
            catch (Exception exx)
            {
                FrmExceptionNotifier.ShowAndLog(exx);
            }
            finally
            {
                _PreventFillTongCong = false;
                FillTongCong();
            }
        }

        /// <summary>
        /// Re-posts a voucher. With a form, the form is shown off-screen at zero size and hidden,
        /// then its edit and save handlers run in that order. Without a form, the voucher's lines
        /// and dependent vouchers are loaded through cmd before its accounting entries are built.
        /// </summary>
        public void GhiSoLaiChungTu(FrmEditHoaDonBanLe_MInvoice frm, SqlCommand cmd)
        {
            FrmProgressBar.StartShowProgress();
            try
            {
                if (frm != null)
                {
                    frm.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
                    frm.WindowState = System.Windows.Forms.FormWindowState.Normal;
                    frm.ShowInTaskbar = false;
                    frm.Width = 0;
                    frm.Height = 0;
                    // The form is placed far off-screen and then hidden, so the user never sees it
                    // while edit and save run.
                    frm.Location = new Point(-10000, -10000);
                    frm.Show();
                    frm.Visible = false;
                    try
                    {
                        frm.btnEdit_Click(null, null);
                        frm.btnSave_Click(null, null);
                    }
                    catch (Exception exx)
                    {
                        // Errors from edit or save are shown in a timed message box, and the form
                        // is still closed afterwards.
                        MessageBoxEx.Show(exx.Message, 4000);
                    }
                    frm.Close();
                }
                else
                {
                    // Lines and dependent vouchers are loaded before DinhKhoanButToan, which
                    // builds entries from them.
                    _ChungTu.LoadKhoanMuc(cmd);
                    _ChungTu.LoadDanhSachChungTuPhuThuoc(cmd);
                    _ChungTu.DinhKhoanButToan(cmd);
                }
            }
            catch (Exception exx)
            {
                FrmExceptionNotifier.ShowAndLog(exx);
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
        /// Fills the company, tax code, address, account, bank and email from the newest retail
        /// invoice of the picked customer. It then takes the phone from the part after the first
        /// '|'. All errors are swallowed.
        /// </summary>
        private void cmbTenKH_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbTenKH.Text.Trim() == "")
                    return;

                string[] spl = CommonLib.ConvertToString(cmbTenKH.EditValue).Split('|');
                string sdt = "";

                // Matches the two customer fields joined with " | " against the picked value. Only
                // invoices whose type code is 'HoaDonBanLe' count, and the latest by date wins.
                string sql = @"SELECT TOP 1 ThongTinHoaDon, Text1 Cty, Text2 MST 
 FROM ChungTu A INNER JOIN LoaiChungTu B ON A.LoaiChungTuID = B.ID AND B.Ma = 'HoaDonBanLe' 
 WHERE MaDoiTuongNghiepVu1 + ' | ' + MaDoiTuongNghiepVu2 = N'{0}'
 ORDER BY A.Ngay DESC ";
                // Single quotes are doubled, so the value stays inside the N'...' literal.
                sql = string.Format(sql, CommonLib.ConvertToString(cmbTenKH.EditValue).Replace("'", "''"));
                DataTable dtt = CommonLib.GetDataBySql(sql);
                if (dtt != null && dtt.Rows.Count > 0)
                {
                    var thongTinHoaDon = CommonLib.ConvertToString(dtt.Rows[0]["ThongTinHoaDon"]);
                    var cty = CommonLib.ConvertToString(dtt.Rows[0]["Cty"]);
                    var mst = CommonLib.ConvertToString(dtt.Rows[0]["MST"]);
                    // Passing false keeps the current invoice symbol and payment method.
                    SetThongTinKH(thongTinHoaDon, cty, mst, false);
                }

                try {
                    // For a value "X | Y" this gives "Y". Without a '|', the phone is cleared.
                    sdt = spl[1].Trim();
                } catch (Exception ex) { }
                txtSDT.EditValue = sdt;
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Looks up the newest retail invoice whose Text1 and Text2, joined with " | ", equal the
        /// search value. It then selects that invoice's customer in cmbTenKH, or clears it when the
        /// stored name is empty, and fills the invoice details.
        /// </summary>
        private void cmbTimKiem_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbTimKiem.Text.Trim() == "")
                    return;
                string[] spl = CommonLib.ConvertToString(cmbTenKH.EditValue).Split('|');

                string sql = @"SELECT TOP 1 ThongTinHoaDon, Text1 Cty, Text2 MST, MaDoiTuongNghiepVu1 + ' | ' + MaDoiTuongNghiepVu2 TenKH 
 FROM ChungTu A INNER JOIN LoaiChungTu B ON A.LoaiChungTuID = B.ID AND B.Ma = 'HoaDonBanLe' 
 WHERE Text1 + ' | ' + Text2 = N'{0}'
 ORDER BY A.Ngay DESC ";
                sql = string.Format(sql, CommonLib.ConvertToString(cmbTimKiem.EditValue).Replace("'", "''"));
                DataTable dtt = CommonLib.GetDataBySql(sql);
                if (dtt != null && dtt.Rows.Count > 0)
                {
                    var tenKh = CommonLib.ConvertToString(dtt.Rows[0]["TenKH"]);
                    if (tenKh != "")
                        cmbTenKH.EditValue = tenKh;
                    else
                        cmbTenKH.EditValue = null;

                    var thongTinHoaDon = CommonLib.ConvertToString(dtt.Rows[0]["ThongTinHoaDon"]);
                    var cty = CommonLib.ConvertToString(dtt.Rows[0]["Cty"]);
                    var mst = CommonLib.ConvertToString(dtt.Rows[0]["MST"]);
                    SetThongTinKH(thongTinHoaDon, cty, mst, false);
                }
            }
            catch (Exception ex) { }
        }

        /// <summary>
        /// Splits the stored info on " |;| ". At least six parts are needed: address, account
        /// number, bank, email, invoice symbol, payment method. The last two are applied only when
        /// changeKyHieu is true. Company and tax code always come from the separate arguments.
        /// </summary>
        void SetThongTinKH(string thongTinHoaDon, string cty, string mst, bool changeKyHieu = true)
        {
            try
            {
                string[] spl = thongTinHoaDon.Split(new[] { " |;| " }, StringSplitOptions.None);
                if (spl.Length >= 6)
                {
                    int i = 0;
                    txtDiaChi.EditValue = spl[i++];
                    txtSTK.EditValue = spl[i++];
                    txtNganHang.EditValue = spl[i++];
                    txtEmail.EditValue = spl[i++];
                    if (changeKyHieu)
                    {
                        cmbKyHieuHoaDonInvoice.EditValue = spl[i++];
                        cmbPTTT.EditValue = spl[i++];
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
                        cmbKyHieuHoaDonInvoice.EditValue = _KyHieuHoaDonSelected;
                        cmbPTTT.EditValue = "TM/CK";
                    }
                    txtCty.EditValue = null;
                    txtMST.EditValue = null;
                }
            }
            catch (Exception ex) { throw; }
        }

        /// <summary>
        /// Reloads the data sources of both customer combos, the name list and the search list.
        /// </summary>
        private void btnReloadKH_Click(object sender, EventArgs e)
        {
            try
            {
                SetDatasourceToCmbTenKH();
                SetDatasourceToCmbTimKiem();
            }
            catch (Exception exx) { FrmExceptionNotifier.ShowAndLog(exx); }
        }
    }
}
