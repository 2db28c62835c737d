/*
 * Imports item rows from an Excel sheet into the _PhieuXuatKho item table, and shows or hides
 * stock information for an item picked in the item combo. The click handler needs a patient to be
 * selected, opens the chosen workbook read-only through Excel Interop, and reads each data row's
 * code, quantity, price, discount and lot. It looks each code up in DanhMucVatTuHangHoa and either
 * adds a new item row or settles a clash with an existing row by one overwrite, accumulate or skip
 * choice that holds for the rest of the file. Rows that cannot be placed go into a separate table,
 * which the user may export to Excel at the end. The stock handlers compute figures only when a
 * warehouse is selected.
 */
using BasicForms;
using DevExpress.XtraEditors;
using GeneralLibs;
using Lists;
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Vouchers;

namespace BanHang
{
    public partial class FrmEditHoaDonBanHangClinic : FrmEditChungTu
    {
        private void btnCreateHangHoaAndReadFromExcelFile_Click(object sender, EventArgs e)
        {
            // EditValue is read as dynamic, so the check accepts only a boxed non-empty Guid; null
            // or any other type stops the handler before a file dialog opens.
            dynamic value = cmbBenhNhan.EditValue;
            if(!(value is Guid) || ((Guid)value) == Guid.Empty)
            {
                FrmWarning.Show("Thông báo", "Cần nhập thông tin bệnh nhân trước khi xuất hàng");
                return;
            }
            bool hasRecordsAcceptNotDeal = false;
            // The failed-rows table is built before the loop so that each branch can add to it;
            // later code writes its columns by the names Mã, Số lượng, Giá bán and Chiết khấu.
            DataTable dataTableAccepetNotDeal = PreparingTable();
            try
            {

                OpenFileDialog openFileDialog1 = new OpenFileDialog();
                openFileDialog1.Filter = "Excel file|*.xlsx;*.xls";
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    FrmProgressBar.StartShowProgress();
                    string path = openFileDialog1.FileName;
                    Microsoft.Office.Interop.Excel.Application oXL = new Microsoft.Office.Interop.Excel.Application(); //Open Excel
                    // The third argument opens the workbook read-only, so the import leaves the
                    // source file unchanged.
                    Microsoft.Office.Interop.Excel.Workbook oWB = oXL.Workbooks.Open(path, 0, true, 5, "", "", true, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0); //Open Excel file  
                    Microsoft.Office.Interop.Excel.Worksheet oSheet = oWB.ActiveSheet;

                    // Cell indices below are relative to the used range, and the loop starts at
                    // row 2, so the first used row is skipped as a header.
                    Microsoft.Office.Interop.Excel.Range excelRange = oSheet.UsedRange;
                    // With fewer than four used columns no row is read, but the workbook is still
                    // closed, totals are refreshed and the failed-rows prompt still runs.
                    if (excelRange.Columns.Count >= 4)
                    {
                    Hashtable hashtable = new Hashtable();
                    // All three flags stay null until the first duplicate item is met; the prompt
                    // then sets exactly one of them to true.
                    bool? overrideToAll = null;
                    bool? autoIncrease = null;
                    bool? skip = null;

                    for (int rowIndex = 2; rowIndex <= excelRange.Rows.Count; rowIndex++)
                    {
                        try
                        {
                            string ma = "";
                            decimal soLuong = 0;
                            decimal giaBan = 0;                           
                            string lot = "";
                            decimal ckChiTiet = 0;
                       

                            VatTuHangHoa vatTuHangHoa = null;
                            try
                            {
                                // The code is taken from the cell's displayed Text, while the
                                // numbers below come from the raw Value2, so sheet formatting
                                // affects only the code.
                                ma = (excelRange.Cells[rowIndex, 2] as Microsoft.Office.Interop.Excel.Range).Text.ToString().Trim();
                            }
                            catch (Exception)
                            {
                            }
                            // Each cell is read in its own try, so a blank or non-numeric cell
                            // leaves its default: a blank quantity cell throws on
                            // Value2.ToString(), which is swallowed, and soLuong stays 0.
                            try
                            {
                                soLuong = Convert.ToDecimal((excelRange.Cells[rowIndex, 3] as Microsoft.Office.Interop.Excel.Range).Value2.ToString().Trim());
                            }
                            catch (Exception)
                            {
                            }
                            try
                            {
                                giaBan = Decimal.Parse((excelRange.Cells[rowIndex, 4] as Microsoft.Office.Interop.Excel.Range).Value2.ToString().Trim());
                            }
                            catch (Exception)
                            {
                            }
                            try
                            {
                                ckChiTiet = Convert.ToDecimal((excelRange.Cells[rowIndex, 5] as Microsoft.Office.Interop.Excel.Range).Value2.ToString().Trim());
                            }
                            catch (Exception)
                            {
                            }
                        
                        
                            try
                            {
                                lot = (excelRange.Cells[rowIndex, 6] as Microsoft.Office.Interop.Excel.Range).Value2.ToString();
                            }
                            catch (Exception)
                            {
                            }
                            // Only a row with no code but a nonzero quantity and a nonzero price
                            // gets this message. A wholly blank row passes on with ma empty and is
                            // dropped by the later branches without notice. The shown number is
                            // rowIndex minus 2, so the used-range row 5 is reported as 3.
                            if (ma == "" && soLuong != 0 && giaBan != 0)
                            {
                                MessageBox.Show(String.Format("Mã hàng ở dòng số {0} không hợp lệ", rowIndex - 2));
                                continue;
                            }
                            // A null result, or an empty code, sends the row to the not-found
                            // branch.
                            vatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", ma);
                            if (ma != "" && vatTuHangHoa !=null)
                            {
                                //kiem tra vat tu hang hoa da co trong chung tu 
                                DataRow[] dataRows = _PhieuXuatKho.DanhSachKhoanMuc.DataTable.Select(String.Format("VatTuHangHoa1ID = '{0}'", vatTuHangHoa.ID));
                              
                                // Only the first matching item row, dataRows[0], is ever updated.
                                if (dataRows.Length == 0)
                                {
                                    // Value12 takes the goods record's GiaBia rather than the
                                    // price read from the file. Value1 holds the quantity and
                                    // Value8 the discount.
                                    DataRow dataRow = _PhieuXuatKho.DanhSachKhoanMuc.DataTable.NewRow();
                                    dataRow["VatTuHangHoa1ID"] = vatTuHangHoa.ID;
                                    dataRow["Value12"] = vatTuHangHoa.GiaBia;
                                    dataRow["Value1"] = soLuong;
                                    dataRow["Value8"] = ckChiTiet;                                  
                                    _PhieuXuatKho.DanhSachKhoanMuc.DataTable.Rows.Add(dataRow);
                                }
                                else
                                {
                                    // These captions relabel the Abort, Retry and Ignore buttons
                                    // as Overwrite, Accumulate and Skip. Register is called before
                                    // the MessageBox.Show below, so the relabelled captions are
                                    // set up first.
                                    MessageBoxManager.Abort = "Ghi đè";
                                    MessageBoxManager.Retry = "Cộng dồn";
                                    MessageBoxManager.Ignore = "Bỏ qua";
                                    MessageBoxManager.Register();
                                    // The user is asked only at the first duplicate, and that
                                    // answer is reused for every later duplicate in the same file.
                                    if (overrideToAll == null && autoIncrease == null && skip == null)
                                    {
                                        DialogResult dlr = MessageBox.Show(String.Format("File chứa hàng '{0}' đã có trong hóa đơn.\nBạn có muốn ghi đè dữ liệu từ excel vào không?", vatTuHangHoa.Ma), "Tùy chọn", MessageBoxButtons.AbortRetryIgnore);

                                        switch (dlr)
                                        {
                                            case DialogResult.Abort:
                                                overrideToAll = true;
                                                autoIncrease = false;
                                                skip = false;
                                                break;
                                            case DialogResult.Retry:
                                                overrideToAll = false;
                                                autoIncrease = true;
                                                skip = false;
                                                break;
                                            // Ignore, and any other result such as closing the
                                            // dialog, means skip.
                                            default:
                                                overrideToAll = false;
                                                autoIncrease = false;
                                                skip = true;
                                                break;
                                        }
                                    }
                                    // Overwrite replaces the existing quantity and discount with
                                    // the values from the file.
                                    if (overrideToAll != null && (bool)overrideToAll)
                                    {
                                        dataRows[0]["VatTuHangHoa1ID"] = vatTuHangHoa.ID;
                                        dataRows[0]["Value12"] = vatTuHangHoa.GiaBia;                                    
                                        dataRows[0]["Value1"] = soLuong;
                                        dataRows[0]["Value8"] = ckChiTiet;
                                    }
                                    else if (autoIncrease != null && (bool)autoIncrease)
                                    {
                                        dataRows[0]["VatTuHangHoa1ID"] = vatTuHangHoa.ID;
                                        dataRows[0]["Value12"] = vatTuHangHoa.GiaBia;
                                        // Accumulate adds the file quantity to the existing one
                                        // when the cell holds a decimal, so 3 plus 2 gives 5. A
                                        // DBNull or other value is replaced by the file quantity.
                                        // The discount is still overwritten.
                                        if (dataRows[0]["Value1"] is decimal)
                                            dataRows[0]["Value1"] = (decimal)dataRows[0]["Value1"] + soLuong;
                                        else
                                            dataRows[0]["Value1"] = soLuong;
                                        dataRows[0]["Value8"] = ckChiTiet;
                                    }
                                    else
                                    {
                                        // A skipped duplicate is recorded as not imported, so it
                                        // can be exported at the end.
                                        hasRecordsAcceptNotDeal = true;
                                        DataRow dataRow = dataTableAccepetNotDeal.NewRow();
                                        if (ma != "")
                                        {
                                            dataRow["Mã"] = ma;
                                            dataRow["Số lượng"] = soLuong;
                                            dataRow["Giá bán"] = giaBan;
                                            dataRow["Chiết khấu"] = ckChiTiet;                                          
                                            dataTableAccepetNotDeal.Rows.Add(dataRow);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // A code that is not in the goods list is recorded as not
                                // imported.
                                if (ma != "")
                                {
                                    hasRecordsAcceptNotDeal = true;
                                    DataRow dataRow = dataTableAccepetNotDeal.NewRow();
                                    dataRow["Mã"] = ma;
                                    dataRow["Số lượng"] = soLuong;
                                    dataRow["Giá bán"] = giaBan;
                                    dataRow["Chiết khấu"] = ckChiTiet;
                                    dataTableAccepetNotDeal.Rows.Add(dataRow);
                                }
                                // Each unknown code is recorded once, so the same code appearing
                                // twice does not stop the import.
                                if (ma != "")
                                    hashtable[ma] = null;
                            }
                        }
                        catch (System.Data.SqlClient.SqlException ex)
                        {
                            // An SQL error is rewrapped as a CustomException with a readable
                            // message. It stops the whole loop and is shown by the outer catch,
                            // but rows added before it stay in the item table.
                            throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                        }
                        catch (Exception ex)
                        {
                            // A CustomException passes through as it is, while any other error is
                            // rewrapped so that only its message is kept.
                            if (ex is CustomException)
                            {
                                throw ex;
                            }
                            throw new Exception(ex.Message);
                        }
                    }
                    }
                    // The workbook is closed without saving.
                    oWB.Close(false, path, true); //close excel file
                    // Totals are refreshed once, after every row has been added or updated.
                    FillTongCong();
                    FrmProgressBar.FinishShowProgress();
                    // Export is offered only when at least one row was recorded as not imported.
                    if (hasRecordsAcceptNotDeal)
                        if (MessageBox.Show("Bạn có muốn đưa ra excel những hàng không nhập thành công?", "Thống báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            ExportToExcel.ExportDataToExcel("Danh sách hàng không nhập thành công", dataTableAccepetNotDeal);
                        }
                }

            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // The finally block also closes the progress display when the dialog is cancelled
                // or an error escapes the loop.
                FrmProgressBar.FinishShowProgress();
            }
        }

        private void cmbMaHang_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            // Without a selected warehouse the handler returns and leaves the label unchanged.
            if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty) return;
            try
            {
                // The stock text is computed from the selected warehouse, the item, the voucher
                // date and the form's current Width and Height.
                lblThongTinTonKho.Text = TonKho.TinhToanVaHienThiMuaBanTon((Guid)cmbKho.EditValue, vatTuHangHoaID, dateNgay.DateTime, Width, Height);
                lblThongTinTonKho.Visible = true;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void cmbMaHang_RequireHideThongTinTonKho(object sender)
        {
            // Hiding only sets the label invisible and keeps its last text.
            lblThongTinTonKho.Visible = false;
        }
    }
}
