/*
 * Fills a stock-card Excel workbook from two DataTables, and also offers helpers that turn a
 * string into a readable stream and open Explorer on a file. The export copies a template workbook
 * over the target path and opens the copy with EPPlus. It writes header cells from the first
 * master row and the company lines, then inserts one worksheet row per detail row after the first,
 * and writes totals below them. The first detail row only supplies the opening balance. Failures
 * leave the method as exceptions rather than as a false result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using OfficeOpenXml.DataValidation;
using OfficeOpenXml.FormulaParsing.Excel.Functions.DateTime;
using OfficeOpenXml.Table;

namespace GeneralLibs
{
    public class ExportToExcelEPPlus
    {
        #region ConvertStringToStream
        /// <summary>
        /// The caller owns the returned stream and should dispose it. The writer is left
        /// undisposed, because disposing it would also close the MemoryStream.
        /// </summary>
        public static Stream GenerateStreamFromString(string s)
        {
            MemoryStream stream = new MemoryStream();
            StreamWriter writer = new StreamWriter(stream);
            writer.Write(s);
            writer.Flush();
            // Rewinds after writing so that a reader starts at the first byte instead of at the
            // end.
            stream.Position = 0;
            return stream;
        }
        #endregion

        #region OpenFolderAndSelectFile
        public static void OpenFolderAndSelectFile(string pathFile)
        {
            //Open the Explorer with the file selected.
            string systemExplorer = "explorer.exe";
            // With the /select switch, Explorer opens the containing folder with this file
            // highlighted rather than opening the file itself.
            string explorerFolderPara = "/select," + pathFile;
            Process.Start(systemExplorer, explorerFolderPara);
        }
        #endregion



        #region THẺ KHO

        #region ExportDataTableDataToFileExcelTheKho
        /// <summary>
        /// Needs at least one row in dtMaster and at least two items in thongtinDN, otherwise the
        /// indexing below throws. Any existing file at fileName is overwritten by the template.
        /// </summary>
        public static bool ExportDataToExcelTheKho(DataTable dtMaster, DataTable dtDetail, List<string> thongtinDN, string fileName)
        {
            try
            {
                string pathTemplateFile = CommonLib.ThuMucGoc + @"\MauExcelTheKho.xlsx";
                bool isExportToExcelDone = true;
                System.IO.File.Copy(pathTemplateFile, fileName, true);
                System.IO.FileInfo fi1 = new System.IO.FileInfo(fileName);
                // EPPlus requires a license context to be set before a package is opened.
                ExcelPackage.LicenseContext = LicenseContext.Commercial;
                using (ExcelPackage xlPackage = new ExcelPackage(fileName))
                {
                    // lấy thông tin
                    string kyBaoCao = CommonLib.ConvertToString(dtMaster.Rows[0]["KyBaoCao"]);
                    string tenMaHang = CommonLib.ConvertToString(dtMaster.Rows[0]["TenVTHH"] + "-" + dtMaster.Rows[0]["MaVTHH"]);
                    string dvt = CommonLib.ConvertToString(dtMaster.Rows[0]["DonViTinh"]);
                    string tenKho = CommonLib.ConvertToString(dtMaster.Rows[0]["TenKho"]);
                    decimal giaBan = CommonLib.ConvertToDecimal(dtMaster.Rows[0]["GiaBia"]);
                    decimal tongTonCuoi = CommonLib.ConvertToDecimal(dtMaster.Rows[0]["TongTonCuoi"]);


                    var worksheet = xlPackage.Workbook.Worksheets[0];
                    worksheet.Cells["A1"].Value = thongtinDN[0];
                    worksheet.Cells["A2"].Value = thongtinDN[1];
                    worksheet.Cells["D2"].Value = kyBaoCao;
                    worksheet.Cells["A3"].Value = "Hàng: " + tenMaHang;
                    worksheet.Cells["G3"].Value = "ĐVT: " + dvt;

                    // set row tồn đầu 
                    decimal tonDau;
                    if (dtDetail.Rows.Count > 0)
                    {
                        // Detail row 0 is the opening balance, so only its stock quantity is used
                        // and it is written to G6.
                        tonDau = CommonLib.ConvertToDecimal(dtDetail.Rows[0]["SoLuongTon"]);
                        worksheet.Cells["G6"].Value = tonDau;
                    }

                    // Tạo các dòng
                    int startRow = 7;
                    // This is the sheet row of the last inserted movement. For example, 4 detail
                    // rows put rows 1 to 3 at sheet rows 7, 8 and 9, so endRow = 7 + 4 - 2 = 9.
                    int endRow = startRow + dtDetail.Rows.Count - 2;
                    if (dtDetail.Rows.Count > 1)
                    {
                        for (int i = 1; i < dtDetail.Rows.Count; i++)
                        {
                            DataRow dr = dtDetail.Rows[i];
                            bool isNhapKho = CommonLib.ConvertToBool(dr["NhapKho"]);
                            string soPhieu = CommonLib.ConvertToString(dr["SoPhieu"]);
                            string ngayCtu = CommonLib.ConvertToDateTime(dr["NgayChungTu"]).ToString("dd/MM/yyyy HH:mm");
                            string ghiChu = CommonLib.ConvertToString(dr["DienGiai"]).Replace("Nhập mua: ", "");
                            decimal slNhap = CommonLib.ConvertToDecimal(dr["SoLuongNhap"]);
                            decimal slXuat = CommonLib.ConvertToDecimal(dr["SoLuongXuat"]);
                            decimal slTon = CommonLib.ConvertToDecimal(dr["SoLuongTon"]);
                            // Inserting at startRow pushes the template rows below it, including
                            // the totals row, down by one. Writing into the new row and then
                            // advancing keeps the rows in DataTable order.
                            worksheet.InsertRow(startRow, 1);
                            worksheet.Cells[startRow, 1].Value = ngayCtu;
                            // Receipts put the document number in column B and issues put it in
                            // column C.
                            if (isNhapKho) worksheet.Cells[startRow, 2].Value = soPhieu;
                            else worksheet.Cells[startRow, 3].Value = soPhieu;
                            worksheet.Cells[startRow, 4].Value = ghiChu;
                            worksheet.Cells[startRow, 5].Value = slNhap;
                            worksheet.Cells[startRow, 6].Value = slXuat;
                            worksheet.Cells[startRow, 7].Value = slTon;
                            startRow++;
                        }
                    }

                    // Dòng Cộng
                    if (endRow >= 7)
                    {
                        // The cell just below the inserted rows is the pushed-down template totals
                        // row. Its styles are applied to the inserted rows so they match the
                        // template formatting.
                        string range1 = string.Format("A7:D{0}", endRow);
                        string range2 = string.Format("H7:H{0}", endRow);
                        string cellSum = string.Format("A{0}", endRow + 1);
                        string range3 = string.Format("E7:G{0}", endRow);
                        string cellSum1 = string.Format("E{0}", endRow + 1);

                        worksheet.Cells[cellSum].CopyStyles(worksheet.Cells[range1]);
                        worksheet.Cells[cellSum].CopyStyles(worksheet.Cells[range2]);
                        worksheet.Cells[cellSum1].CopyStyles(worksheet.Cells[range3]);
                    }

                    //set value tổng cộng
                    string celltotal1 = string.Format("E{0}", endRow + 1);
                    string celltotal2 = string.Format("F{0}", endRow + 1);
                    // The closing balance goes one row below the receipt and issue totals. With
                    // endRow = 9, the sums land in E10 and F10 and the balance in G11.
                    string celltotal3 = string.Format("G{0}", endRow + 2);
                    if (endRow >= 7)
                    {
                        worksheet.Cells[celltotal1].Formula = string.Format("=SUM(E7:E{0})", endRow);
                        worksheet.Cells[celltotal2].Formula = string.Format("=SUM(F7:F{0})", endRow);
                    }
                    else
                    {
                        // With one or no movement rows, endRow is 6 or 5, so zero totals are
                        // written at E7/F7 or E6/F6 instead of formulas.
                        worksheet.Cells[celltotal1].Value = 0m;
                        worksheet.Cells[celltotal2].Value = 0m;
                    }
                    // The closing balance comes from the master row and is not computed from the
                    // detail rows.
                    worksheet.Cells[celltotal3].Value = tongTonCuoi;

                    xlPackage.Save();
                }
                return isExportToExcelDone;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                // A CustomException propagates with its message intact. Any other exception
                // reaches the caller as a plain Exception that carries only the message text.
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }
        #endregion


        #endregion




        /// <summary>
        /// The values start at 1, so default(ExportType), which is 0, matches no named member.
        /// </summary>
        public enum ExportType
        {
            Word = 1,
            Pdf = 2,
            Excel = 3

        }

    }
}
