/*
 * Backs a retail sales-invoice form with event handlers for stock lookup, Excel import of invoice
 * lines, payment and customer buttons, discount spreading and member-card lookup. The Excel import
 * reads item rows from a sheet into the first dependent document's line-item table. Codes that are
 * unknown, or duplicates the user chooses to skip, go into a side table that can be exported
 * afterwards. Member-card lookup queries a card database, then asks a web service for turnover and
 * the money-per-point rate, and stores the resulting points on the document. Several handlers
 * share form fields such as _ChungTu, _EditState and the card-scan timing fields, and they end by
 * recomputing totals through FillTongCong.
 */
#region

using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BasicForms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using GeneralLibs;
using KhuyenMai;
using Lists;
using Vouchers;
using ListForms;
using BanHang;
using Excel = Microsoft.Office.Interop.Excel;

#endregion

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_HoiChoSG : FrmBase
    {
        #region Ham xu ly su kien

        /// <summary>
        /// Runs when the search combo asks for stock information on an item. It writes the stock
        /// figure into lblThongTinTonKhoTimKiem and may append the promotional discount percent
        /// that would apply to the selected customer.
        /// </summary>
        private void cmbTimKiemHangHoa_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            #region CheckTenStore

            // The stock lookup is only offered when the upper-cased store name contains one of
            // four fixed fragments. Any other store returns at once and the label is left as it
            // was.
            Store store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
            string tenstore = store.Ten.ToUpper();
            if (!tenstore.Contains("MIREVEX") && !tenstore.Contains("VINH") && !tenstore.Contains("TALLATO") &&
                !tenstore.Contains("CPIN"))
            {
                return;
            }

            #endregion

            // A warehouse must be chosen, because stock is computed per warehouse. A null,
            // non-Guid or empty value skips the lookup.
            if (!(cmbKho.EditValue is Guid) || (Guid) cmbKho.EditValue == Guid.Empty)
            {
                return;
            }

            try
            {
                #region Thong tin ton kho

                // TinhToanVaHienThiTon fills the label first. The promotion text built below is
                // appended to whatever it wrote.
                TinhToanVaHienThiTon((Guid) cmbKho.EditValue, vatTuHangHoaID, lblThongTinTonKhoTimKiem);
                // sText starts as a fixed prefix. It is compared with that same prefix at the end
                // to tell whether any percentage was added.
                string sText = " | CK Khuyến mại: ";

                #region Tinh toan phan chiet khau, khuyen mai

                DoiTuongKhuyenMai dtkm = null;
                // The customer must be registered in the active promotion program. dtkm is used
                // only as that gate, so without an active program or a selected customer no
                // discount is shown.
                if (_ActiveChuongTrinhKhuyenMai != null && cmbDoiTuong.EditValue is Guid)
                {
                    dtkm =
                        DanhMucDoiTuongKhuyenMai.Instance.GetByIDs(_ActiveChuongTrinhKhuyenMai.ID,
                                                                   (Guid) cmbDoiTuong.EditValue);
                }

                if (dtkm != null)
                {
                    // Promotion type 0 looks up a per-item discount for this program and item.
                    // When the item has no entry, nothing is appended.
                    if (_ActiveChuongTrinhKhuyenMai != null && _ActiveChuongTrinhKhuyenMai.KieuKhuyenMai == 0)
                    {
                        ChiTietKhuyenMaiTheoThoiGian ctkmtg =
                            DanhMucChiTietKhuyenMaiTheoThoiGian.Instance.GetByKey(
                                _ActiveChuongTrinhKhuyenMai.ID, vatTuHangHoaID);
                        if (ctkmtg != null)
                        {
                            // The cast to int truncates the percent, so 7.5 is shown as "7%".
                            sText += (int)ctkmtg.ChietKhauKhuyenMai + "%";
                        }
                    }
                    else if (_ActiveChuongTrinhKhuyenMai != null && _ActiveChuongTrinhKhuyenMai.KieuKhuyenMai == 1)
                    {
                        if (cmbDoiTuong.EditValue is Guid)
                        {
                            if (dtkm != null)
                            {
                                decimal chietkhau = 0;
                                decimal tongTien = 0;
                                tongTien =
                                    DanhMucChiTietKhuyenMaiTheoTongTienTichLuy.Instance.
                                        CalculateTongTienTichLuyTheoKhachHang((Guid) cmbDoiTuong.EditValue,
                                                                              _ActiveChuongTrinhKhuyenMai.
                                                                                  NgayBatDauTinhTongTien,
                                                                              _ActiveChuongTrinhKhuyenMai.
                                                                                  NgayKetThucTinhTongTien);


                                foreach (ChiTietKhuyenMaiTheoTongTienTichLuy ctkm in
                                    DanhMucChiTietKhuyenMaiTheoTongTienTichLuy.Filter(
                                        String.Format("ChuongTrinhKhuyenMaiID = '{0}'",
                                                      _ActiveChuongTrinhKhuyenMai.ID)))
                                {
                                    // Tiers are half-open ranges [TongTienTu, TongTienDen). With a
                                    // total of 5,000,000 a tier of 5,000,000 to 10,000,000
                                    // matches, while a total of exactly 10,000,000 falls into the
                                    // next tier. The first match wins because of the break.
                                    if (ctkm.TongTienTu <= tongTien && tongTien < ctkm.TongTienDen)
                                    {
                                        if (ctkm != null)
                                            chietkhau = ctkm.ChietKhauKhuyenMai;
                                        break;
                                    }
                                }
                                // If no tier contains the total, chietkhau stays 0 and "0%" is
                                // appended.
                                if (chietkhau >= 0)
                                    sText += (int)chietkhau + "%";
                            }
                        }
                    }
                }

                // Only append when a percentage was actually added to the prefix.
                if (sText != " | CK Khuyến mại: ")
                    lblThongTinTonKhoTimKiem.Text += sText;

                #endregion

                #endregion
            }
            catch (Exception ex)
            {
                // Errors are shown and logged. The label keeps whatever stock text was already
                // written.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        //Thêm cột Ghi Chú của hàng hóa trong chứng từ
        private DataTable PreparingTable()
        {
            // Builds the side table that collects Excel rows which were not placed on the invoice,
            // so they can be exported for the user.
            DataTable table = new DataTable();
            try
            {
                table.Columns.Add("Mã", typeof(string));
                table.Columns.Add("Số lượng", typeof(decimal));
                table.Columns.Add("Giá bán", typeof(decimal));
                table.Columns.Add("Chiết khấu", typeof(int));
                // The note column exists only for stores whose name contains VALRAREL; every write
                // to "Ghi chú" is guarded by the same test so the column is never missing when
                // written.
                if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                {
                    table.Columns.Add("Ghi chú", typeof(string));
                }
            }
            catch (SqlException ex)
            {
                // SQL errors are turned into a CustomException carrying a readable message. A
                // CustomException is rethrown as is, and any other error is rewrapped with only
                // its message.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }

            return table;
        }

        #region Hàm nhập hàng từ excel theo form chuẩn
        //Thêm cột Ghi Chú của hàng hóa trong chứng từ
        private void btnCreateHangHoaAndReadFromExcelFile_Click(object sender, EventArgs e)
        {
            #region check
            // A customer must be chosen first, as the warning says, so that saved prices can be
            // remembered for them.
            object partnerID = cmbDoiTuong.EditValue;
            if (!(partnerID is Guid) || (Guid)partnerID == Guid.Empty)
            {
                FrmWarning.Show("Thông báo", "Cần nhập thông tin khách hàng trước khi nhập hàng để có thể lưu được nhớ giá");
                return;
            }
            #endregion
            // Set when at least one row lands in the side table. It decides whether the export
            // prompt is offered at the end.
            bool readSuccess = false;
            DataTable table = PreparingTable();
            // Declared outside the try so the finally block can quit and release Excel even when
            // reading fails.
            Excel.ApplicationClass exlApp = null;

            try
            {
                var openDiaLog = new OpenFileDialog();
                openDiaLog.Filter = @"Excel file|*.xlsx;*.xls";
                if (openDiaLog.ShowDialog() == DialogResult.OK)
                {
                    FrmProgressBar.StartShowProgress();

                    //Read file excel
                    string fileString = openDiaLog.FileName;
                    exlApp = new Excel.ApplicationClass();

                    // The workbook is opened read-only; the third argument is true.
                    Excel.Workbook excelWorkbook =
                        exlApp.Workbooks.Open(fileString, 0, true, 5, "", "", true, Excel.XlPlatform.xlWindows, "\t",
                                              false, false, 0, true, 1, 0);

                    var workSheet = (Excel.Worksheet)excelWorkbook.ActiveSheet;
                    // UsedRange bounds the loop to the rows and columns that contain data.
                    Excel.Range workSheetRange = workSheet.UsedRange;


                    // Sheets with fewer than four used columns are not read at all. The workbook
                    // is still closed and the totals recomputed below.
                    if (workSheetRange.Columns.Count >= 4)
                    {
                        var listHangHoa = new Hashtable();

                        #region Coppy data

                        //dong thu nhat co 52/18 bien ban giao nhan la tieu de khong can lay

                        bool? allowGhiDe = null;
                        // These three nullable flags hold the user's answer to the duplicate-item
                        // prompt. They stay null until the first duplicate and are then fixed for
                        // the rest of the import.
                        bool? allowCongDon = null;
                        bool? khongXetNua = null;

                        // Starts at row 2 because row 1 is the header. The loop runs through the
                        // last used row.
                        for (int iRow = 2; iRow <= workSheetRange.Rows.Count; iRow++)
                        {
                            try
                            {
                                #region Dat gia tri mac dinh
                                // Each row starts from these defaults. Any cell that is empty or
                                // fails to parse leaves its default because each read below
                                // swallows its own exception.
                                string maHang = "";
                                decimal soLuong = 0;
                                decimal giaBan = 0;
                                string ghiChu = "";
                                decimal ChietKhau = 0;
                                VatTuHangHoa dataRow = null;
                                #endregion

                                try
                                {
                                    // The item code comes from the cell's displayed Text, while
                                    // the numeric columns below use the raw Value2.
                                    maHang = ((Excel.Range)workSheetRange.Cells[iRow, 2]).Text.ToString().Trim();
                                }
                                catch (Exception)
                                {
                                }

                                try
                                {
                                    soLuong = Convert.ToDecimal(((Excel.Range)workSheetRange.Cells[iRow, 3]).Value2.ToString().Trim());
                                }
                                catch (Exception)
                                {
                                }

                                try
                                {
                                    giaBan = decimal.Parse(((Excel.Range)workSheetRange.Cells[iRow, 4]).Value2.ToString().Trim());
                                }
                                catch (Exception)
                                {
                                }
                                try
                                {
                                    ChietKhau = decimal.Parse(((Excel.Range)workSheetRange.Cells[iRow, 5]).Value2.ToString().Trim());
                                }
                                catch (Exception)
                                {
                                }
                                try
                                {
                                    ghiChu = ((Excel.Range)workSheetRange.Cells[iRow, 6]).Value2.ToString();
                                }
                                catch (Exception)
                                {
                                }

                                // A row with a price and quantity but no code is reported and
                                // skipped. A fully empty row falls through and adds nothing,
                                // because every later branch needs a non-empty code.
                                if (maHang == "" && soLuong != 0 && giaBan != 0)
                                {
                                    MessageBox.Show(String.Format("Mã hàng ở dòng số {0} không hợp lệ", iRow - 2));
                                    continue;
                                }

                                // Looks up the catalogue item by its code. New lines go to the
                                // first dependent document of the current invoice.
                                dataRow = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", maHang);
                                ChungTu _chungTu = _ChungTu.DanhSachChungTuPhuThuoc.GetFirstRow();

                                if (maHang != "" && dataRow != null)
                                {
                                    // Checks whether this item already has a line on the invoice.
                                    DataRow[] result = _chungTu.DanhSachKhoanMuc.DataTable.Select(
                                             String.Format("VatTuHangHoa1ID = '{0}'", dataRow.ID));

                                    // A new item gets a fresh line. The price column Value12 takes
                                    // the catalogue's GiaBia, not the Excel price, which is only
                                    // kept in the side table.
                                    if (result.Length == 0)
                                    {
                                        DataRow re = _chungTu.DanhSachKhoanMuc.DataTable.NewRow();
                                        re["VatTuHangHoa1ID"] = dataRow.ID;
                                        // For example, an item whose GiaBia is 120,000 gets
                                        // Value12 = 120,000 even if the sheet says 100,000.
                                        re["Value12"] = dataRow.GiaBia;
                                        re["Value1"] = soLuong;
                                        re["Value8"] = ChietKhau;
                                        // The note goes to Text1 only for the same store-name test
                                        // used when building the side table.
                                        if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                        {
                                            re["Text1"] = ghiChu;
                                        }
                                        _chungTu.DanhSachKhoanMuc.DataTable.Rows.Add(re);
                                    }
                                    else
                                    {
                                        // Relabels the Abort/Retry/Ignore buttons as overwrite,
                                        // accumulate and skip. The switch below relies on that
                                        // mapping of dialog results.
                                        MessageBoxManager.Abort = "Ghi đè";
                                        MessageBoxManager.Retry = "Cộng dồn";
                                        MessageBoxManager.Ignore = "Bỏ qua";
                                        MessageBoxManager.Register();

                                        //Neu chua hien thong bao truoc do
                                        if (allowGhiDe == null && allowCongDon == null && khongXetNua == null)
                                        {
                                            switch (MessageBox.Show(String.Format("File chứa hàng '{0}' đã có trong hóa đơn.\nBạn có muốn ghi đè dữ liệu từ excel vào không?", dataRow.Ma),
                                                @"Tùy chọn", MessageBoxButtons.AbortRetryIgnore))
                                            {
                                                case DialogResult.Abort:
                                                    allowGhiDe = true;
                                                    allowCongDon = false;
                                                    khongXetNua = false;
                                                    break;
                                                case DialogResult.Retry:
                                                    allowGhiDe = false;
                                                    allowCongDon = true;
                                                    khongXetNua = false;
                                                    break;
                                                default:
                                                    allowGhiDe = false;
                                                    allowCongDon = false;
                                                    khongXetNua = true;
                                                    break;
                                            }
                                        }

                                        //cap nhat gia tri gia ban
                                        if (allowGhiDe == true)
                                        {
                                            result[0]["VatTuHangHoa1ID"] = dataRow.ID;
                                            result[0]["Value12"] = dataRow.GiaBia;
                                            result[0]["Value1"] = soLuong;
                                            result[0]["Value8"] = ChietKhau;
                                            if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                            {
                                                result[0]["Text1"] = ghiChu;
                                            }
                                        }

                                        else if (allowCongDon == true)
                                        {
                                            result[0]["VatTuHangHoa1ID"] = dataRow.ID;
                                            result[0]["Value12"] = dataRow.GiaBia;
                                            // A line whose quantity is not a decimal, such as
                                            // DBNull, simply takes the sheet quantity.
                                            if (result[0]["Value1"] is decimal)
                                                result[0]["Value1"] = (decimal)result[0]["Value1"] + soLuong;
                                            else
                                                result[0]["Value1"] = soLuong;

                                            result[0]["Value8"] = ChietKhau;
                                            if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                            {
                                                result[0]["Text1"] = ghiChu;
                                            }
                                        }

                                        else
                                        {
                                            readSuccess = true;

                                            DataRow re = table.NewRow();
                                            if (maHang != "")
                                            {
                                                re["Mã"] = maHang;
                                                re["Số lượng"] = soLuong;
                                                re["Giá bán"] = giaBan;
                                                re["Chiết khấu"] = ChietKhau;
                                                if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                                {
                                                    re["Ghi chú"] = ghiChu;
                                                }
                                                table.Rows.Add(re);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    if (maHang != "")
                                    {
                                        readSuccess = true;

                                        DataRow re = table.NewRow();
                                        re["Mã"] = maHang;
                                        re["Số lượng"] = soLuong;
                                        re["Giá bán"] = giaBan;
                                        re["Chiết khấu"] = ChietKhau;
                                        if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                        {
                                            re["Ghi chú"] = ghiChu;
                                        }
                                        table.Rows.Add(re);
                                    }

                                    // listHangHoa collects each unknown code once; the ContainsKey
                                    // check prevents a duplicate-key exception from Hashtable.Add.
                                    if (maHang != "" && !listHangHoa.ContainsKey(maHang))
                                    {
                                        listHangHoa.Add(maHang, null);
                                    }
                                }
                            }
                            catch (SqlException ex)
                            {
                                // Any error in a row stops the whole import. It is rewrapped here
                                // and handled by the outer catch, and rows already added stay on
                                // the invoice.
                                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                            }
                            catch (Exception ex)
                            {
                                if (ex is CustomException) throw ex;
                                throw new Exception(ex.Message);
                            }
                        }
                        #endregion
                    }

                    // Closes the workbook without saving changes.
                    excelWorkbook.Close(false, fileString, true);

                    // Recomputes the invoice totals once after all rows have been added.
                    FillTongCong();
                    FrmProgressBar.FinishShowProgress();

                    // The export offer appears only when the side table received rows.
                    if (readSuccess)
                    {
                        if (MessageBox.Show(@"Bạn có muốn đưa ra excel những hàng không nhập thành công?", @"Thống báo",
                                            MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            ExportToExcel.ExportDataToExcel("Danh sách hàng không nhập thành công", table);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // Also runs on the error path, so the progress display is closed however the
                // import ends.
                FrmProgressBar.FinishShowProgress();
                if (exlApp != null)
                {
                    // Quits Excel and releases the COM object so no background Excel process is
                    // left running after the import.
                    exlApp.Quit();
                    if (Marshal.IsComObject(exlApp)) Marshal.ReleaseComObject(exlApp);
                }
            }
        }
        #endregion

        /// <summary>
        /// On a new document, checking card payment sets the amount the customer gave equal to the
        /// total, and unchecking resets it to 0.
        /// </summary>
        private void chkThanhToanQuaThe_CheckedChanged(object sender, EventArgs e)
        {
            if (_EditState == EditState.CreatingNew)
            {
                if (chkThanhToanQuaThe.Checked) txtSoTienKhachDua.EditValue = txtTongSoTien.EditValue;
                else
                {
                    txtSoTienKhachDua.EditValue = 0;
                }
            }

            // For a saved document the card-payment flag is written to TrueFalse1 and saved to the
            // database at once.
            if ((_EditState == EditState.Saved) || (_EditState == EditState.Saved) || (_EditState == EditState.Saved))
            {
                _ChungTu.TrueFalse1 = chkThanhToanQuaThe.Checked;
                _ChungTu.Update2DB();
            }
        }

        private void btnThemKhachHang_Click(object sender, EventArgs e)
        {
            try
            {
                // Holding Ctrl while clicking opens the loyal-customer list. A plain click creates
                // a new customer and selects it on the invoice when the dialog returns OK.
                if (ModifierKeys == Keys.Control)
                {
                    FrmDanhMucKhachHangThanThiet frm = new ListForms.FrmDanhMucKhachHangThanThiet();
                    frm.ShowDialog();
                }
                else
                {
                    FrmEditKhachHangThanThiet editform = new FrmEditKhachHangThanThiet(null);
                    if (editform.ShowDialog() == DialogResult.OK)
                    {
                        DoiTuongNghiepVu _DoiTuongNghiepVu = (DoiTuongNghiepVu)editform.DoiTuong;
                        cmbDoiTuong.EditValue = _DoiTuongNghiepVu.ID;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors here are only logged, not shown to the user.
                FrmExceptionNotifier.Log(ex);
            }
        }


        private void btnNhanTraLai_Click(object sender, EventArgs e)
        {
            try
            {
                Form frm = null;
                // Opens a sales-return form for a new document whose type is found by the code
                // "HangBanTraLai". The form is shown modeless.
                frm = new FrmEditHangBanTraLaiBanLe(ChungTu.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("HangBanTraLai").ID));
                if (frm != null)
                {
                    frm.Show();
                    frm.BringToFront();
                    // Looks the form up again by name among open forms to focus it. If focus still
                    // fails, this form is sent back so the return form ends up on top.
                    Application.OpenForms[frm.Name].Focus();

                    if (!frm.Focused)
                    {
                        SendToBack();
                        frm.BringToFront();
                        frm.Focus();
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.Log(ex);
            }
        }

        private void cmbDoiTuong_EditValueChanged_1(object sender, EventArgs e)
        {
            try
            {
                // Does nothing until a real customer Guid is selected.
                if (!(cmbDoiTuong.EditValue is Guid) || (Guid)cmbDoiTuong.EditValue == Guid.Empty)
                    return;
                DoiTuongNghiepVu dt = DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().GetByID((Guid)cmbDoiTuong.EditValue);
                if (dt != null)
                {
                    // The turnover lookup is skipped for the walk-in customer entry.
                    if (dt.Ten.Trim() != "Khách lẻ")
                    {
                        decimal _doanhSo = DanhMucDoiTuongNghiepVu.GetDoanhSoByID(dt.ID);
                        string doanhso = string.Format("{0:### ### ### ### ###}", _doanhSo);
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.Log(ex);
            }
        }

        /// <summary>
        /// Spreads a total discount amount across all lines as one percentage. For example, a
        /// discount of 50,000 on a cover-price total of 500,000 gives 10, and Value8 is set to 10
        /// on every row.
        /// </summary>
        private void txtTongChietKhau_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Stops totals from being recomputed for each row change while Value8 is
                // rewritten. The finally block clears the flag and recomputes once.
                _PreventFillTongCong = true;
                #region Tinh Chiet Khau
                decimal chietkhau = 0;
                decimal tongchietkhau = 0;
                decimal tonggiabia = 0;
                decimal tongtien = 0;

                // Each total is read only when it is non-blank. Blank fields count as 0.
                if (txtTongChietKhau.EditValue != null &&
                     txtTongChietKhau.EditValue.ToString().Trim() != "")
                    tongchietkhau = Convert.ToDecimal(txtTongChietKhau.EditValue.ToString().Trim());
                if (txtTongGiaBia.EditValue != null &&
                     txtTongGiaBia.EditValue.ToString().Trim() != "")
                    tonggiabia = Convert.ToDecimal(txtTongGiaBia.EditValue.ToString().Trim());
                if (txtTongSoTien.EditValue != null &&
                     txtTongSoTien.EditValue.ToString().Trim() != "")
                    tongtien = Convert.ToDecimal(txtTongSoTien.EditValue.ToString().Trim());

                // A zero cover-price total would make the percentage undefined, so the rows are
                // left unchanged in that case.
                if (tonggiabia != 0)
                {
                    chietkhau = tongchietkhau * 100 / tonggiabia;
                    foreach (DataRow dataRow in _GridDataSouce.Rows)
                    {
                        dataRow["Value8"] = chietkhau;
                    }
                }
                #endregion                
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

        /// <summary>
        /// Looks up the member card from either the combo or the scanned text box, shows the
        /// holder's details, then fetches turnover and points and decides whether a reward
        /// deduction is offered.
        /// </summary>
        private void TimThongTinTheThanhVien()
        {
            // A non-empty result is an error message about the card server. It is shown in place
            // of the card code and nothing else is done.
            string error = CommonLib.TestServerTheThanhVienOK();
            if (error != "")
            {
                lblMaThe.Text = error;
            }
            else
            {
                // Clears the previous card's details and hides the reward option before the new
                // lookup.
                lblMaThe.Text = "";
                lblHoTen.Text = "";
                lblDienThoai.Text = "";
                lblCMND.Text = "";
                lblDiemDaCo.Text = "";
                lblTienDaMua.Text = "";
                chkTruDiemTichLuy.Checked = false;
                chkTruDiemTichLuy.Visible = false;
                string TheThanhVien = "";
                // In combo mode a non-zero integer EditValue is treated as the member ID. A value
                // of 0 means the user typed a card code, which is then taken from the text.
                if (_ShowTheThanhVienCombo)
                {
                    if (cmbTheThanhVien == null || !(cmbTheThanhVien.EditValue is int) ||
                        cmbTheThanhVien.Text.Trim() == "")
                        return;

                    if (cmbTheThanhVien.EditValue.ToString() != "0")
                        TheThanhVien = cmbTheThanhVien.EditValue.ToString();
                    else
                        TheThanhVien = cmbTheThanhVien.Text.Trim();
                }
                else
                {
                    // In text-box mode an empty box stops the lookup.
                    if (txtTheThanhVienPassword.Text == "")
                        return;
                    TheThanhVien = txtTheThanhVienPassword.Text.Trim();
                }

                // The connection string depends on the upper-cased store name. The connection is
                // closed in the finally block whatever happens.
                SqlConnection conn = new SqlConnection(LocalSettings.ConnectStringForTheThanhVien(_TenStoreUpper));
                try
                {
                    //mo ket noi
                    conn.Open();

                    //tao gan cac cau lenh sql
                    SqlDataAdapter adap = new SqlDataAdapter();
                    DataTable tbl = new DataTable();
                    // cmd is a form field that is reused, so its parameters are cleared before new
                    // ones are added.
                    cmd = conn.CreateCommand();
                    cmd.Parameters.Clear();

                    // The query branches mirror the choice above: by ID for a selected combo item,
                    // otherwise by card code. Both are parameterized.
                    if (_ShowTheThanhVienCombo)
                    {
                        if (cmbTheThanhVien.EditValue.ToString() != "0")
                        {
                            cmd.CommandText = "SELECT * FROM A0_DMThanhVien WHERE ID = @ID";
                            cmd.Parameters.AddWithValue("@ID", cmbTheThanhVien.EditValue);
                        }
                        else
                        {
                            cmd.CommandText = "SELECT * FROM A0_DMThanhVien WHERE MaThe = @MaThe";
                            cmd.Parameters.AddWithValue("@MaThe", TheThanhVien);
                        }
                    }
                    else
                    {
                        cmd.CommandText = "SELECT * FROM A0_DMThanhVien WHERE MaThe = @MaThe";
                        cmd.Parameters.AddWithValue("@MaThe", TheThanhVien);
                    }

                    cmd.CommandType = CommandType.Text;
                    adap.SelectCommand = cmd;
                    adap.Fill(tbl);

                    if (tbl != null && tbl.Rows.Count > 0)
                    {
                        DataRow dr1 = tbl.Rows[0];
                        // Each "is string" test skips DBNull columns, so missing details leave
                        // their label blank.
                        if (dr1["MaThe"] is string)
                            lblMaThe.Text = "Mã thẻ: " + (string)dr1["MaThe"];
                        if (dr1["HoTen"] is string)
                            lblHoTen.Text = "Họ tên: " + (string)dr1["HoTen"];
                        if (dr1["DienThoai"] is string)
                            lblDienThoai.Text = "SĐT: " + (string)dr1["DienThoai"];
                        if (dr1["CMND"] is string)
                            lblCMND.Text = "Số CMND: " + (string)dr1["CMND"];

                        string urlTinhDiem = "http://203.0.113.20:1239/DesktopModules/A0_Services/WebService.asmx/TinhDiemTheThanhVien?";
                        string param = String.Format("mathe={0}&cty=MIREVEX", (string)dr1["MaThe"]);
                        string urlGetTinhDiem = urlTinhDiem + param;

                        // The service reply is comma-separated, with turnover first and money per
                        // point second. For example "2350000,10000" gives 235 points.
                        string[] S = CommonLib.GET(urlGetTinhDiem).Split(new char[] { ',' });
                        _DoanhSo = CommonLib.convertInt(S[0]);
                        _TiLeTien1Diem = CommonLib.convertInt(S[1]);
                        // Points are only computed when the rate is non-zero. Otherwise
                        // _DiemTichLuy keeps its earlier value.
                        if (_TiLeTien1Diem != 0)
                            _DiemTichLuy = _DoanhSo / _TiLeTien1Diem;
                        //Neu la chung tu moi
                        try
                        {
                            // For a document still being created, the current invoice total is
                            // added to the turnover before points are recalculated.
                            if (_EditState == EditState.CreatingNew)
                            {
                                _DoanhSo += Convert.ToInt32(txtTongSoTien.EditValue);
                                _DiemTichLuy = _DoanhSo / _TiLeTien1Diem;
                            }
                        }
                        catch (Exception) { }

                        lblTienDaMua.Text = "Tiền mua: " + _DoanhSo.ToString("### ### ### ###") + " vnđ";
                        lblDiemDaCo.Text = "Số điểm: " + _DiemTichLuy.ToString("### ### ### ###");

                        // The points are stored on the document object so they travel with the
                        // invoice.
                        _ChungTu._SoDiemTheThanhVien = _DiemTichLuy;

                        // The reward is 5% of turnover rounded down to whole millions. For example
                        // 2,350,000 becomes 2,000,000, which gives a deduction of 100,000.
                        if (_DoanhSo >= (1000000))
                        {
                            _SoTienDuocTru = Convert.ToInt32((_DoanhSo - _DoanhSo % 1000000) * 0.05);
                            chkTruDiemTichLuy.Text = "Trừ tiền thưởng: " + _SoTienDuocTru.ToString("### ### ### ###") + "vnđ";
                            chkTruDiemTichLuy.Visible = true;
                        }
                        else
                        {
                            chkTruDiemTichLuy.Text = "";
                            chkTruDiemTichLuy.Visible = false;
                        }
                    }
                    else
                    {
                        // No matching card: the message replaces the card code and the other
                        // labels stay cleared.
                        lblMaThe.Text = "Không tìm thấy thẻ thành viên nào có thông tin như trên";
                    }
                }
                catch (Exception ex)
                {
                    FrmExceptionNotifier.ShowAndLog(ex);
                }
                finally
                {
                    conn.Close();
                }
            }
        }


        /// <summary>
        /// Creates a new member card online. On OK its code is put into both inputs and the normal
        /// lookup runs, so the details appear at once.
        /// </summary>
        private void btnNewTheThanhVien_Click(object sender, EventArgs e)
        {
            string error = CommonLib.TestServerTheThanhVienOK();
            if (error != "")
            {
                lblMaThe.Text = error;
            }
            else
            {
                FrmEditTheThanhVien_Online frm = new ListForms.FrmEditTheThanhVien_Online();
                if (frm.ShowDialog() == DialogResult.OK)
                {

                    cmbTheThanhVien.Text = frm.MaThe;
                    txtTheThanhVienPassword.Text = frm.MaThe;
                    btnTimTheThanhVien_Click(null, null);
                }
            }
        }

        private void btnTimTheThanhVien_Click(object sender, EventArgs e)
        {
            try
            {
                TimThongTinTheThanhVien();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Clearing the combo clears all card details. Any other value triggers a fresh lookup.
        /// </summary>
        private void cmbTheThanhVien_EditValueChanged(object sender, EventArgs e)
        {
            if (cmbTheThanhVien.Text.Trim() == "")
            {
                lblMaThe.Text = "";
                lblHoTen.Text = "";
                lblDienThoai.Text = "";
                lblCMND.Text = "";
                lblDiemDaCo.Text = "";
                lblTienDaMua.Text = "";
                chkTruDiemTichLuy.Checked = false;
                chkTruDiemTichLuy.Visible = false;
                if (CommonLib.ConvertToDecimal(lblTienDaMua.Text.Trim()) >= 1000000)
                {
                    chkTruDiemTichLuy.Visible = true;
                }
            }
            else
            {
                btnTimTheThanhVien_Click(null, null);
            }
        }

        private void chkTruDiemTichLuy_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the reward box applies the deduction computed during the last card lookup,
            // and unchecking sets it back to 0.
            if (chkTruDiemTichLuy.Checked)
                txtTienTruThuong.EditValue = _SoTienDuocTru;
            else
                txtTienTruThuong.EditValue = 0m;
        }

        /// <summary>
        /// Recomputes change or shortfall whenever the reward deduction changes. For example, with
        /// a total of 500,000, 450,000 given and a 100,000 deduction, the customer gets 50,000 back
        /// and the field turns blue; below the total the shortfall is shown on a salmon background.
        /// </summary>
        private void txtTienTruThuong_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                decimal tongsotien = 0;
                decimal sotienkhachdua = 0;
                decimal sotientru = 0;
                tongsotien = CommonLib.ConvertToDecimal(txtTongSoTien.EditValue);
                sotienkhachdua = CommonLib.ConvertToDecimal(txtSoTienKhachDua.EditValue);
                sotientru = CommonLib.ConvertToDecimal(txtTienTruThuong.EditValue);
                if (sotienkhachdua + sotientru >= tongsotien)
                {
                    lblTienThua.Text = "Tiền thừa";
                    txtSoTienTraLai.EditValue = sotienkhachdua + sotientru - tongsotien;
                    txtSoTienTraLai.BackColor = Color.SkyBlue;
                }
                else
                {
                    lblTienThua.Text = "Tiền thiếu ";
                    txtSoTienTraLai.EditValue = tongsotien - (sotienkhachdua + sotientru);
                    txtSoTienTraLai.BackColor = Color.LightSalmon;
                }
            }
            catch(Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Times how long the card code takes to enter. The first character records the start and
        /// the 13th the end, so CheckNhapPassTuMayQuetMaVach can tell a scanner from typing.
        /// </summary>
        private void txtTheThanhVienPassword_TextChanged(object sender, EventArgs e)
        {
            if (txtTheThanhVienPassword.Text.Length == 1)
            {
                _TimeStart = DateTime.Now;
                _Finished = false;
            }

            //Last character
            if (txtTheThanhVienPassword.Text.Length == 13)
            {
                _TimeEnd = DateTime.Now;
                _Finished = true;
            }

            // The card details are cleared only when the combo is empty.
            if (cmbTheThanhVien.Text.Trim() == "")
            {
                lblMaThe.Text = "";
                lblHoTen.Text = "";
                lblDienThoai.Text = "";
                lblCMND.Text = "";
                lblDiemDaCo.Text = "";
                lblTienDaMua.Text = "";
                chkTruDiemTichLuy.Checked = false;
                chkTruDiemTichLuy.Visible = false;
                if (CommonLib.ConvertToDecimal(lblTienDaMua.Text.Trim()) >= 1000000)
                {
                    chkTruDiemTichLuy.Visible = true;
                }
                else
                {
                    chkTruDiemTichLuy.Visible = false;
                }
            }
        }

        /// <summary>
        /// Accepts the input only when all 13 characters arrived and the seconds part of the
        /// elapsed time is below 1. A span of 1.5 s gives Seconds = 1 and is rejected with the
        /// not-found message.
        /// </summary>
        private bool CheckNhapPassTuMayQuetMaVach(DateTime timeStart, DateTime timeEnd, bool finished)
        {
            try
            {
                // Fewer than 13 characters since the first one means the code is incomplete.
                if (finished == false)
                {
                    lblMaThe.Text = "Không tìm thấy thẻ thành viên nào có thông tin như trên";
                    return false;
                }

                TimeSpan span = timeEnd - timeStart;
                if (span.Seconds >= 1)
                {
                    lblMaThe.Text = "Không tìm thấy thẻ thành viên nào có thông tin như trên";
                    return false;
                }

                return true;
            }
            catch (Exception)
            {
                // Any error counts as a rejected scan.
                return false;
            }
        }

        private void txtTheThanhVienPassword_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Key value 13 is Enter. The lookup runs only for input that passed the scanner
                // timing check.
                if (e.KeyValue == 13)
                {
                    if (CheckNhapPassTuMayQuetMaVach(_TimeStart, _TimeEnd, _Finished) == true)
                        TimThongTinTheThanhVien();
                    // Selecting the text lets the next scan overwrite it instead of appending.
                    txtTheThanhVienPassword.SelectAll();
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Runs the same sort-and-total routine used elsewhere, on demand.
        /// </summary>
        private void btnTamTinh_Click(object sender, EventArgs e)
        {
            SapXepVaTinhTien();
        }
        #endregion
    }

}
