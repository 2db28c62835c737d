/*
 * Turns DataTables, Hashtables and DataSets into Excel 97–2003 workbooks through Aspose.Cells,
 * exports Crystal Reports documents to Word, PDF or Excel, and builds empty tables with fixed
 * column sets. Most Excel exports follow one path: optionally number rows with AddSTT, load an
 * Aspose license from an in-memory XML string, ask for a target path with a SaveFileDialog, write
 * an optional header block from Config plus the table, autofit small sheets, save, and offer to
 * open the containing folder. The numbering step adds an STT column to the caller's own DataTable,
 * so the caller sees that change after the export returns. Each public method maps failures the
 * same way: SqlException becomes CustomException, CustomException passes through, and anything
 * else is replaced by a plain Exception that carries only the message.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Windows.Forms;
using Aspose.Cells;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace GeneralLibs
{
    /// <summary>
    /// All members are static, and the class keeps no instance state. The only shared state is the
    /// public license-string fields, which any caller can reassign before an export.
    /// </summary>
    public class ExportToExcel
    {
        public static string _XmlKey2003 = "<?xml version=\"1.0\" encoding=\"utf-8\"?> <License>ASPOSE_LICENSE_2003_PLACEHOLDER</License> ";
        /// <summary>
        /// Every Aspose export below turns this XML into a stream through GenerateStreamFromString
        /// and hands it to License.SetLicense before building its workbook.
        /// </summary>
        public static string _XmlKey2017 = "<?xml version=\"1.0\" encoding=\"utf-8\"?> <License>ASPOSE_LICENSE_2017_PLACEHOLDER</License> \n";

        /// <summary>
        /// ExportReport switches on these three values; any other value, such as
        /// default(ExportType) which is 0, falls through to its default branch.
        /// </summary>
        public enum ExportType
        {
            Word = 1,
            Pdf = 2,
            Excel = 3,
        }

        /// <summary>
        /// Wraps a string in a readable MemoryStream positioned at its start, so stream-based APIs
        /// such as Aspose's SetLicense can take text held in memory.
        /// </summary>
        public static Stream GenerateStreamFromString(string s)
        {
            var stream = new MemoryStream();
            // The writer is flushed but not disposed, because disposing a StreamWriter also closes
            // the MemoryStream it wraps and the caller still needs to read from it.
            var writer = new StreamWriter(stream);
            writer.Write(s);
            // Without Flush the characters can stay in the writer's buffer, and the stream would
            // then reach the caller empty or cut short.
            writer.Flush();
            // Writing leaves the position at the end; resetting it to 0 lets the consumer read the
            // whole content from the first byte.
            stream.Position = 0;
            return stream;
        }

        #region
        /// <summary>
        /// Convert a Hashtable to a DataTable where the Hashtable key is the column name and the Hashtable's value is the only row
        /// </summary>
        /// <param name="hashtable">Hashtable variable</param>
        /// <returns>DataTable result convert from Hashtable</returns>
        public static DataTable ConvertHastTableToDataTable(Hashtable hashtable)
        {
            // The table is named after the runtime type of the argument, for example "Hashtable".
            // A null argument throws NullReferenceException right here.
            DataTable dtResult = new DataTable(hashtable.GetType().Name);
            // Both columns are typed Object so that keys and values of any type can be stored
            // without conversion.
            dtResult.Columns.Add("Key", typeof(Object));
            dtResult.Columns.Add("Value", typeof(Object));

            // Rows follow the enumerator's order, which Hashtable does not tie to insertion order.
            // An empty Hashtable yields a table with the two columns and no rows.
            IDictionaryEnumerator myHashEnumerator = hashtable.GetEnumerator();
            while (myHashEnumerator.MoveNext())
            {
                // Each entry becomes one row holding its key and its value, so three entries give
                // three rows under the columns Key and Value.
                dtResult.Rows.Add(new object[] { myHashEnumerator.Key, myHashEnumerator.Value });
            }

            return dtResult;
        }
        /// <summary>
        /// Mo tu dong folder va 
        /// </summary>
        /// <param name="pathFile"> duong dan file: D:\Test\abctest.xls</param>
        public static void OpenFolderAndSelectFile(string pathFile)
        {
            // Explorer's /select switch opens the parent folder with the file highlighted. The
            // quotes keep a path that contains spaces together as a single argument.
            string argument = "explorer.exe";
            string param = "/select,\"" + pathFile + "\"";
            // Mono: there is no explorer.exe; the desktop's opener shows the folder.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                argument = "xdg-open";
                // xdg-open receives only the directory, so on Unix the folder opens without any
                // file being selected.
                param = "\"" + Path.GetDirectoryName(pathFile) + "\"";
            }
            // The process is started and not awaited, so the method returns while the file manager
            // is still opening.
            System.Diagnostics.Process.Start(argument, param);
        }

        /// <summary>
        /// Tên cột Excel của chỉ số cột tính từ 0 (0 → A, 10 → K, 26 → AA)
        /// </summary>
        public static string ColumnIndexToColumnLetter(int columnIndex)
        {
            // Builds bijective base-26 letters from right to left. For index 27: n = 28 gives (27
            // % 26) = 1, which is "B", then n = 27 / 26 = 1 gives 0, which is "A", so the result
            // is "AB".
            string letters = "";
            // Subtracting 1 before both the modulo and the division is what makes 26 map to "AA"
            // rather than "BA". Any negative index makes n start at 0 or below, and the method
            // returns "".
            for (int n = columnIndex + 1; n > 0; n = (n - 1) / 26)
                letters = (char)('A' + (n - 1) % 26) + letters;
            return letters;
        }

        /// <summary>
        /// Exports a Hashtable as a two-column Key/Value sheet by converting it first and then
        /// reusing the DataTable overload, which also adds STT numbering and asks for the path.
        /// </summary>
        public static bool ExportDataToExcel(Hashtable hashtable)
        {
            DataTable dtTable = new DataTable();
            try
            {
                // The conversion is wrapped in its own try so that a failure here, for example a
                // null Hashtable, is reported before any dialog opens.
                dtTable = ConvertHastTableToDataTable(hashtable);
            }
            catch (SqlException sqlExc)
            {
                // SQL errors are turned into CustomException using the message that
                // CustomException.GetSqlExceptionMessage builds from the SqlException.
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlExc));
            }
            catch (Exception ex)
            {
                // A CustomException is passed on unchanged. Every other exception is replaced by a
                // new Exception that keeps only the text, so its original type and inner details
                // are lost to callers.
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }

            try
            {
                // The DataTable overload owns the whole dialog and save flow and returns false
                // when the user cancels.
                return ExportDataToExcel(dtTable);
            }
            catch (SqlException sqlExc)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlExc));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Writes a four-row header (company name, address and phone from Config, then the given
        /// title) above the table, numbers every data row in a leading STT column, and saves
        /// wherever the user picks.
        /// </summary>
        public static bool ExportDataToExcel(string tieude, DataTable dt)
        {
            try
            {
                // Passing false numbers every row. The STT column is added to the caller's table,
                // which keeps it after this method returns.
                dt = AddSTT(dt, false);

                //Giấy phép
                License license1 = new Aspose.Cells.License();
                // The license is loaded before the workbook is created. A failing SetLicense is
                // swallowed just below, and the export carries on regardless.
                Stream licenseStream = GenerateStreamFromString(_XmlKey2017);
                try
                {
                    license1.SetLicense(licenseStream);
                }
                catch (Exception licenseEx)
                {
                }
                //Giấy phép

                Workbook excel = new Workbook();
                // The Cells handle and the Worksheet both point at the single sheet a new Workbook
                // starts with.
                Cells cells = excel.Worksheets[0].Cells;
                Worksheet worksheet = excel.Worksheets[0];
                // Counted after AddSTT, so colCount includes the STT column and the header merges
                // below span it as well.
                int colCount = dt.Columns.Count;
                int rowCount = dt.Rows.Count;
                // Stays false unless the file is saved, and that single flag chooses between the
                // success prompt and the failure message further down.
                bool exportResult = false;

                SaveFileDialog DialogSave = new SaveFileDialog();
                DialogSave.Filter = "Excel file (*.xls)|*.xls";
                // Everything from styling to saving runs only when the user confirms. Cancelling
                // leaves exportResult false.
                if (DialogSave.ShowDialog() == DialogResult.OK)
                {
                    //Thêm các style
                    Style style = excel.Styles[excel.Styles.Add()];
                    // Two styles are registered with the workbook: style for the plain company
                    // lines and style1 for the title.
                    Style style1 = excel.Styles[excel.Styles.Add()];
                    //Style đơn giản
                    style.Borders.SetStyle(CellBorderType.None);
                    style.Borders.DiagonalStyle = CellBorderType.None;
                    style.IsTextWrapped = true;
                    style.HorizontalAlignment = TextAlignmentType.Left;
                    style.VerticalAlignment = TextAlignmentType.Left;
                    style.Font.IsBold = false;
                    // Company lines use regular 12-point text, left aligned, with wrapping and no
                    // borders.
                    style.Font.Size = 12;
                    //Style cho tiêu đề
                    style1.Borders.SetStyle(CellBorderType.None);
                    style1.Borders.DiagonalStyle = CellBorderType.None;
                    style1.IsTextWrapped = true;
                    style1.HorizontalAlignment = TextAlignmentType.Center;
                    style1.VerticalAlignment = TextAlignmentType.Center;
                    style1.Font.IsBold = true;
                    // The title uses bold 14-point text centred both ways, so it sits in the
                    // middle of the merged row.
                    style1.Font.Size = 14;
                    //Ghi tiêu đề và put style
                    string tenCongTy = Config.TenDoanhNghiep;
                    // Rows 0 to 2 (Excel rows 1 to 3) take the company name, address and phone, in
                    // that order.
                    cells[0, 0].PutValue(Config.TenDoanhNghiep);
                    cells[0, 0].SetStyle(style);
                    cells[1, 0].PutValue(Config.DiaChi);
                    cells[1, 0].SetStyle(style);
                    cells[2, 0].PutValue(Config.DienThoai);
                    cells[2, 0].SetStyle(style);
                    // The caller's title goes in row 3, which is Excel row 4.
                    cells[3, 0].PutValue(tieude);
                    cells[3, 0].SetStyle(style1);
                    // Each header row is merged across the table's width: one row high and
                    // colCount columns wide, starting at column A.
                    cells.Merge(0, 0, 1, colCount);
                    cells.Merge(1, 0, 1, colCount);
                    cells.Merge(2, 0, 1, colCount);
                    cells.Merge(3, 0, 1, colCount);
                    //Ghi bọc data table
                    worksheet.Cells.ImportDataTable(dt, true, "A5");
                    // Autofitting is skipped above 1000 rows, so large exports keep Aspose's
                    // default column widths and row heights.
                    if (rowCount <= 1000)
                    {
                        for (int i = 0; i < colCount; i++)
                        {
                            worksheet.AutoFitColumn(i);
                        }

                        // AutoFitRow is applied to sheet rows 0 through rowCount - 1, counting
                        // from the top of the sheet.
                        for (int i = 0; i < rowCount; i++)
                        {
                            worksheet.AutoFitRow(i);
                        }
                    }
                    // The file is always written in the legacy binary .xls format, which matches
                    // the dialog filter.
                    excel.Save(DialogSave.FileName, SaveFormat.Excel97To2003);

                    exportResult = true;
                }

                if (exportResult)
                {
                    // On success the user is asked whether to open the folder. Answering Yes opens
                    // it with the saved file selected.
                    if (MessageBox.Show("Xuất ra file excel thành công.\nBạn có muốn mở thư mục vừa lưu?", "Thông báo",
                    MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        OpenFolderAndSelectFile(DialogSave.FileName);
                    }
                }
                else
                    MessageBox.Show("Xuất ra file excel thất bại!", "Thông báo");

                // Returns false when the dialog was cancelled; in that case the failure message
                // has already been shown.
                return exportResult;
            }
            catch (SqlException sqlExc)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlExc));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Like the title overload, but it proposes fileName in the dialog and leaves the last row
        /// without an STT number.
        /// </summary>
        public static bool ExportDataToExcel(string tieude, DataTable dt, string fileName)
        {
            try
            {
                // Passing true leaves the final row unnumbered. With 5 rows, STT holds 1 to 4 and
                // the fifth row stays empty.
                dt = AddSTT(dt, true);

                //Giấy phép
                License license1 = new Aspose.Cells.License();
                Stream licenseStream = GenerateStreamFromString(_XmlKey2017);
                try
                {
                    license1.SetLicense(licenseStream);
                }
                catch (Exception licenseEx)
                {
                }
                //Giấy phép

                Workbook excel = new Workbook();
                Cells cells = excel.Worksheets[0].Cells;
                Worksheet worksheet = excel.Worksheets[0];
                int colCount = dt.Columns.Count;
                int rowCount = dt.Rows.Count;
                bool exportResult = false;

                SaveFileDialog DialogSave = new SaveFileDialog();
                DialogSave.Filter = "Excel file (*.xls)|*.xls";
                // Pre-fills the dialog's file name. The user can still change both the name and
                // the folder before saving.
                DialogSave.FileName = fileName;
                if (DialogSave.ShowDialog() == DialogResult.OK)
                {
                    //Thêm các style
                    Style style = excel.Styles[excel.Styles.Add()];
                    Style style1 = excel.Styles[excel.Styles.Add()];
                    //Style đơn giản
                    style.Borders.SetStyle(CellBorderType.None);
                    style.Borders.DiagonalStyle = CellBorderType.None;
                    style.IsTextWrapped = true;
                    style.HorizontalAlignment = TextAlignmentType.Left;
                    style.VerticalAlignment = TextAlignmentType.Left;
                    style.Font.IsBold = false;
                    style.Font.Size = 12;
                    //Style cho tiêu đề
                    style1.Borders.SetStyle(CellBorderType.None);
                    style1.Borders.DiagonalStyle = CellBorderType.None;
                    style1.IsTextWrapped = true;
                    style1.HorizontalAlignment = TextAlignmentType.Center;
                    style1.VerticalAlignment = TextAlignmentType.Center;
                    style1.Font.IsBold = true;
                    style1.Font.Size = 14;
                    //Ghi tiêu đề và put style
                    string tenCongTy = Config.TenDoanhNghiep;
                    cells[0, 0].PutValue(Config.TenDoanhNghiep);
                    cells[0, 0].SetStyle(style);
                    cells[1, 0].PutValue(Config.DiaChi);
                    cells[1, 0].SetStyle(style);
                    cells[2, 0].PutValue(Config.DienThoai);
                    cells[2, 0].SetStyle(style);
                    cells[3, 0].PutValue(tieude);
                    cells[3, 0].SetStyle(style1);
                    cells.Merge(0, 0, 1, colCount);
                    cells.Merge(1, 0, 1, colCount);
                    cells.Merge(2, 0, 1, colCount);
                    cells.Merge(3, 0, 1, colCount);
                    //Ghi bọc data table
                    worksheet.Cells.ImportDataTable(dt, true, "A5");
                    if (rowCount <= 1000)
                    {
                        for (int i = 0; i < colCount; i++)
                        {
                            worksheet.AutoFitColumn(i);
                        }

                        for (int i = 0; i < rowCount; i++)
                        {
                            worksheet.AutoFitRow(i);
                        }
                    }
                    // Saves to whatever path the dialog returned, which may differ from the
                    // fileName that was passed in.
                    excel.Save(DialogSave.FileName, SaveFormat.Excel97To2003);

                    exportResult = true;
                }

                if (exportResult)
                {
                    if (MessageBox.Show("Xuất ra file excel thành công.\nBạn có muốn mở thư mục vừa lưu?", "Thông báo",
                    MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        OpenFolderAndSelectFile(DialogSave.FileName);
                    }
                }
                else
                    MessageBox.Show("Xuất ra file excel thất bại!", "Thông báo");

                return exportResult;
            }
            catch (SqlException sqlExc)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlExc));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Like the single-title overload, but it writes one bold centred row for each entry of
        /// tieude beneath the three company lines, and moves the table down to match.
        /// </summary>
        public static bool ExportDataToExcel(string[] tieude, DataTable dt, string fileName)
        {
            try
            {
                // The last row is again left without an STT number.
                dt = AddSTT(dt, true);
                //Giấy phép
                License license1 = new Aspose.Cells.License();
                Stream licenseStream = GenerateStreamFromString(_XmlKey2017);
                try
                {
                    license1.SetLicense(licenseStream);
                }
                catch (Exception licenseEx)
                {
                }
                //Giấy phép
                Workbook excel = new Workbook();
                Cells cells = excel.Worksheets[0].Cells;
                Worksheet worksheet = excel.Worksheets[0];
                int colCount = dt.Columns.Count;
                int rowCount = dt.Rows.Count;
                // The 1-based Excel row where the column names go. Two titles give 3 + 2 + 1 = 6:
                // titles in rows 3 and 4 (0-based), and the table header at A6. A null array
                // throws NullReferenceException here.
                int rowNumberBefoData = 3 + tieude.Length+1;
                bool exportResult = false;

                SaveFileDialog DialogSave = new SaveFileDialog();
                DialogSave.Filter = "Excel file (*.xls)|*.xls";
                DialogSave.FileName = fileName;
                if (DialogSave.ShowDialog() == DialogResult.OK)
                {
                    //Thêm các style
                    Style style = excel.Styles[excel.Styles.Add()];
                    Style style1 = excel.Styles[excel.Styles.Add()];
                    //Style đơn giản
                    style.Borders.SetStyle(CellBorderType.None);
                    style.Borders.DiagonalStyle = CellBorderType.None;
                    style.IsTextWrapped = true;
                    style.HorizontalAlignment = TextAlignmentType.Left;
                    style.VerticalAlignment = TextAlignmentType.Left;
                    style.Font.IsBold = false;
                    style.Font.Size = 12;
                    //Style cho tiêu đề
                    style1.Borders.SetStyle(CellBorderType.None);
                    style1.Borders.DiagonalStyle = CellBorderType.None;
                    style1.IsTextWrapped = true;
                    style1.HorizontalAlignment = TextAlignmentType.Center;
                    style1.VerticalAlignment = TextAlignmentType.Center;
                    style1.Font.IsBold = true;
                    style1.Font.Size = 14;
                    //Ghi tiêu đề và put style
                    string tenCongTy = Config.TenDoanhNghiep;
                    cells[0, 0].PutValue(Config.TenDoanhNghiep);
                    cells[0, 0].SetStyle(style);
                    cells[1, 0].PutValue(Config.DiaChi);
                    cells[1, 0].SetStyle(style);
                    cells[2, 0].PutValue(Config.DienThoai);
                    cells[2, 0].SetStyle(style);
                    // i runs from 3 up to rowNumberBefoData - 2, so each title lands at row 3 +
                    // its index. An empty array writes no title rows.
                    for (int i = 3; i < rowNumberBefoData-1; i++)
                    {
                        cells[i, 0].PutValue(tieude[i-3]);
                    cells[i, 0].SetStyle(style1);
                    }
                    // Merges every header row, the company lines and all title rows, across
                    // colCount columns.
                    for (int i = 0; i < rowNumberBefoData-1; i++)
                    {
                        cells.Merge(i, 0, 1, colCount);
                    }
                    //Ghi bọc data table
                    worksheet.Cells.ImportDataTable(dt, true, String.Format("A{0}",rowNumberBefoData));
                    // The same 1000-row limit on autofitting applies as in the other overloads.
                    if (rowCount <= 1000)
                    {
                        for (int i = 0; i < colCount; i++)
                        {
                            worksheet.AutoFitColumn(i);
                        }

                        for (int i = 0; i < rowCount; i++)
                        {
                            worksheet.AutoFitRow(i);
                        }
                    }
                    excel.Save(DialogSave.FileName, SaveFormat.Excel97To2003);

                    exportResult = true;
                }

                if (exportResult)
                {
                    if (MessageBox.Show("Xuất ra file excel thành công.\nBạn có muốn mở thư mục vừa lưu?", "Thông báo",
                    MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        OpenFolderAndSelectFile(DialogSave.FileName);
                    }
                }
                else
                    MessageBox.Show("Xuất ra file excel thất bại!", "Thông báo");

                return exportResult;
            }
            catch (SqlException sqlExc)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlExc));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Same layout as the string[] overload, but without calling AddSTT, so the caller's table
        /// is exported and left exactly as it is.
        /// </summary>
        public static bool ExportDataToExcelKhongSTT(string[] tieude, DataTable dt, string fileName)
        {
            try
            {
                //Giấy phép
                License license1 = new Aspose.Cells.License();
                Stream licenseStream = GenerateStreamFromString(_XmlKey2017);
                try
                {
                    license1.SetLicense(licenseStream);
                }
                catch (Exception licenseEx)
                {
                }
                //Giấy phép
                Workbook excel = new Workbook();
                Cells cells = excel.Worksheets[0].Cells;
                Worksheet worksheet = excel.Worksheets[0];
                int colCount = dt.Columns.Count;
                int rowCount = dt.Rows.Count;
                // Works out the header height as 3 + tieude.Length + 1, exactly as the numbered
                // variant does.
                int rowNumberBefoData = 3 + tieude.Length + 1;
                bool exportResult = false;

                SaveFileDialog DialogSave = new SaveFileDialog();
                DialogSave.Filter = "Excel file (*.xls)|*.xls";
                DialogSave.FileName = fileName;
                if (DialogSave.ShowDialog() == DialogResult.OK)
                {
                    //Thêm các style
                    Style style = excel.Styles[excel.Styles.Add()];
                    Style style1 = excel.Styles[excel.Styles.Add()];
                    //Style đơn giản
                    style.Borders.SetStyle(CellBorderType.None);
                    style.Borders.DiagonalStyle = CellBorderType.None;
                    style.IsTextWrapped = true;
                    style.HorizontalAlignment = TextAlignmentType.Left;
                    style.VerticalAlignment = TextAlignmentType.Left;
                    style.Font.IsBold = false;
                    style.Font.Size = 12;
                    //Style cho tiêu đề
                    style1.Borders.SetStyle(CellBorderType.None);
                    style1.Borders.DiagonalStyle = CellBorderType.None;
                    style1.IsTextWrapped = true;
                    style1.HorizontalAlignment = TextAlignmentType.Center;
                    style1.VerticalAlignment = TextAlignmentType.Center;
                    style1.Font.IsBold = true;
                    style1.Font.Size = 14;
                    //Ghi tiêu đề và put style
                    string tenCongTy = Config.TenDoanhNghiep;
                    cells[0, 0].PutValue(Config.TenDoanhNghiep);
                    cells[0, 0].SetStyle(style);
                    cells[1, 0].PutValue(Config.DiaChi);
                    cells[1, 0].SetStyle(style);
                    cells[2, 0].PutValue(Config.DienThoai);
                    cells[2, 0].SetStyle(style);
                    for (int i = 3; i < rowNumberBefoData - 1; i++)
                    {
                        cells[i, 0].PutValue(tieude[i - 3]);
                        cells[i, 0].SetStyle(style1);
                    }
                    for (int i = 0; i < rowNumberBefoData - 1; i++)
                    {
                        cells.Merge(i, 0, 1, colCount);
                    }
                    //Ghi bọc data table
                    worksheet.Cells.ImportDataTable(dt, true, String.Format("A{0}", rowNumberBefoData));
                    if (rowCount <= 1000)
                    {
                        for (int i = 0; i < colCount; i++)
                        {
                            worksheet.AutoFitColumn(i);
                        }

                        for (int i = 0; i < rowCount; i++)
                        {
                            worksheet.AutoFitRow(i);
                        }
                    }
                    excel.Save(DialogSave.FileName, SaveFormat.Excel97To2003);

                    exportResult = true;
                }

                if (exportResult)
                {
                    if (MessageBox.Show("Xuất ra file excel thành công.\nBạn có muốn mở thư mục vừa lưu?", "Thông báo",
                    MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        OpenFolderAndSelectFile(DialogSave.FileName);
                    }
                }
                else
                    MessageBox.Show("Xuất ra file excel thất bại!", "Thông báo");

                return exportResult;
            }
            catch (SqlException sqlExc)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlExc));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Exports a numbered table with no header block. Column names go in row 1 and data starts
        /// in row 2.
        /// </summary>
        public static bool ExportDataToExcel(DataTable dt)
        {
            try
            {
                // Every row gets an STT number, and the caller's table keeps the added column.
                dt = AddSTT(dt, false);

                //Giấy phép
                License license1 = new Aspose.Cells.License();
                Stream licenseStream = GenerateStreamFromString(_XmlKey2017);
                try
                {
                    license1.SetLicense(licenseStream);
                }
                catch (Exception licenseEx)
                {
                }
                //Giấy phép

                Workbook excel = new Workbook();
                Cells cells = excel.Worksheets[0].Cells;
                Worksheet worksheet = excel.Worksheets[0];
                int colCount = dt.Columns.Count;
                int rowCount = dt.Rows.Count;
                bool exportResult = false;

                SaveFileDialog DialogSave = new SaveFileDialog();
                DialogSave.Filter = "Excel file (*.xls)|*.xls";
                // A cancelled dialog skips the import and the save, and goes straight to the
                // failure message.
                if (DialogSave.ShowDialog() == DialogResult.OK)
                {
                    //Ghi bọc data table
                    worksheet.Cells.ImportDataTable(dt, true, "A1");
                    // The import at A1 puts the table flush against the top-left corner of the
                    // sheet.
                    if (rowCount <= 1000)
                    {
                        for (int i = 0; i < colCount; i++)
                        {
                            worksheet.AutoFitColumn(i);
                        }

                        for (int i = 0; i < rowCount; i++)
                        {
                            worksheet.AutoFitRow(i);
                        }
                    }
                    excel.Save(DialogSave.FileName, SaveFormat.Excel97To2003);

                    exportResult = true;
                }

                if (exportResult)
                {
                    if (MessageBox.Show("Xuất ra file excel thành công.\nBạn có muốn mở thư mục vừa lưu?", "Thông báo",
                    MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        OpenFolderAndSelectFile(DialogSave.FileName);
                    }
                }
                else
                    MessageBox.Show("Xuất ra file excel thất bại!", "Thông báo");

                return exportResult;
            }
            catch (SqlException sqlExc)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlExc));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// The bare export: no STT column and no header. The table is written at A1 just as it is
        /// and the caller's table is left untouched.
        /// </summary>
        public static bool ExportDataToExcelKhongSTT(DataTable dt)
        {
            try
            {
                //Giấy phép
                License license1 = new Aspose.Cells.License();
                Stream licenseStream = GenerateStreamFromString(_XmlKey2017);
                try
                {
                    license1.SetLicense(licenseStream);
                }
                catch (Exception licenseEx)
                {
                }
                //Giấy phép

                Workbook excel = new Workbook();
                Cells cells = excel.Worksheets[0].Cells;
                Worksheet worksheet = excel.Worksheets[0];
                int colCount = dt.Columns.Count;
                int rowCount = dt.Rows.Count;
                bool exportResult = false;

                SaveFileDialog DialogSave = new SaveFileDialog();
                DialogSave.Filter = "Excel file (*.xls)|*.xls";
                if (DialogSave.ShowDialog() == DialogResult.OK)
                {
                    //Ghi bọc data table
                    worksheet.Cells.ImportDataTable(dt, true, "A1");
                    if (rowCount <= 1000)
                    {
                        for (int i = 0; i < colCount; i++)
                        {
                            worksheet.AutoFitColumn(i);
                        }

                        for (int i = 0; i < rowCount; i++)
                        {
                            worksheet.AutoFitRow(i);
                        }
                    }
                    excel.Save(DialogSave.FileName, SaveFormat.Excel97To2003);

                    exportResult = true;
                }

                if (exportResult)
                {
                    if (MessageBox.Show("Xuất ra file excel thành công.\nBạn có muốn mở thư mục vừa lưu?", "Thông báo",
                    MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        OpenFolderAndSelectFile(DialogSave.FileName);
                    }
                }
                else
                    MessageBox.Show("Xuất ra file excel thất bại!", "Thông báo");

                return exportResult;
            }
            catch (SqlException sqlExc)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlExc));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Keeps the two-argument call shape and always adds STT by forwarding with coSTT true.
        /// </summary>
        public static bool ExportDataToExcel(DataTable dt, string fileName)
        {
            return ExportDataToExcel(dt, fileName, true);
        }

        /// <summary>
        /// As above; coSTT false leaves out the STT column (files meant for import elsewhere).
        /// </summary>
        public static bool ExportDataToExcel(DataTable dt, string fileName, bool coSTT)
        {
            try
            {
                // When coSTT is true every row is numbered, including the last, because false is
                // passed to AddSTT.
                if (coSTT) dt = AddSTT(dt, false);

                //Giấy phép
                License license1 = new Aspose.Cells.License();
                Stream licenseStream = GenerateStreamFromString(_XmlKey2017);
                try
                {
                    license1.SetLicense(licenseStream);
                }
                catch (Exception licenseEx)
                {
                }
                //Giấy phép

                Workbook excel = new Workbook();
                Cells cells = excel.Worksheets[0].Cells;
                Worksheet worksheet = excel.Worksheets[0];
                int colCount = dt.Columns.Count;
                int rowCount = dt.Rows.Count;
                bool exportResult = false;

                SaveFileDialog DialogSave = new SaveFileDialog();
                DialogSave.Filter = "Excel file (*.xls)|*.xls";
                // The suggested name only pre-fills the dialog. The saved path comes from
                // DialogSave.FileName after the user confirms.
                DialogSave.FileName = fileName;
                if (DialogSave.ShowDialog() == DialogResult.OK)
                {
                    //Ghi bọc data table
                    worksheet.Cells.ImportDataTable(dt, true, "A1");
                    if (rowCount <= 1000)
                    {
                        for (int i = 0; i < colCount; i++)
                        {
                            worksheet.AutoFitColumn(i);
                        }

                        for (int i = 0; i < rowCount; i++)
                        {
                            worksheet.AutoFitRow(i);
                        }
                    }
                    // Header-less sheets are saved in the same Excel97To2003 format as the rest.
                    excel.Save(DialogSave.FileName, SaveFormat.Excel97To2003);

                    exportResult = true;
                }

                if (exportResult)
                {
                    if (MessageBox.Show("Xuất ra file excel thành công.\nBạn có muốn mở thư mục vừa lưu?", "Thông báo",
                    MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        OpenFolderAndSelectFile(DialogSave.FileName);
                    }
                }
                else
                    MessageBox.Show("Xuất ra file excel thất bại!", "Thông báo");

                return exportResult;
            }
            catch (SqlException sqlExc)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlExc));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Writes a numbered table to disk with no dialog or message box, under a dated subfolder
        /// of CommonLib.ThuMucGoc, and returns true once the save succeeds.
        /// </summary>
        public static bool ExportDataToExcelSilent(DataTable dt, string fileName)
        {
            try
            {
                // Every row is numbered, and the STT column is added to the caller's table.
                dt = AddSTT(dt, false);

                //Giấy phép
                License license1 = new Aspose.Cells.License();
                Stream licenseStream = GenerateStreamFromString(_XmlKey2017);
                try
                {
                    license1.SetLicense(licenseStream);
                }
                catch (Exception licenseEx)
                {
                }
                //Giấy phép

                Workbook excel = new Workbook();
                Cells cells = excel.Worksheets[0].Cells;
                Worksheet worksheet = excel.Worksheets[0];
                int colCount = dt.Columns.Count;
                int rowCount = dt.Rows.Count;
                bool exportResult = false;

                SaveFileDialog DialogSave = new SaveFileDialog();
                DialogSave.Filter = "Excel file (*.xls)|*.xls";
                DialogSave.FileName = fileName;
                #region
                //Đây là phần cấp thư mục phục vụ cho chuyện in chiên lược
                //Đây là thư mục mặc định
                string ExportExcelRootDirectory = CommonLib.ThuMucGoc + @"\ExcelExport";
                // The root ExcelExport folder is created on first use. Directory.CreateDirectory
                // also creates any missing parent folders.
                if (!Directory.Exists(ExportExcelRootDirectory))
                {
                    Directory.CreateDirectory(ExportExcelRootDirectory);
                }

                DirectoryInfo xreport = new DirectoryInfo(ExportExcelRootDirectory);
                DirectorySecurity CurrentUserDirSec = xreport.GetAccessControl();

                foreach (FileSystemRights right in Enum.GetValues(typeof(FileSystemRights)))
                {
                    CurrentUserDirSec.AddAccessRule(new FileSystemAccessRule("Everyone", right,
                        InheritanceFlags.ObjectInherit | InheritanceFlags.ContainerInherit,
                        PropagationFlags.None, AccessControlType.Allow));
                }


                //Đây là thư mục riêng cho từng ngày
                string ExportExcelCurrentDayDirectory = CommonLib.ThuMucGoc + @"\ExcelExport" + "\\" + String.Format("{0}-{1}-{2}",
                    DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                // The day folder is named year-month-day from DateTime.Now without zero padding,
                // so single-digit months and days appear as one digit.
                if (!Directory.Exists(ExportExcelCurrentDayDirectory))
                {
                    Directory.CreateDirectory(ExportExcelCurrentDayDirectory);
                }

                xreport = new DirectoryInfo(ExportExcelCurrentDayDirectory);
                CurrentUserDirSec = xreport.GetAccessControl();
                foreach (FileSystemRights right in Enum.GetValues(typeof(FileSystemRights)))
                {
                    CurrentUserDirSec.AddAccessRule(new FileSystemAccessRule("Everyone", right,
                        InheritanceFlags.ObjectInherit | InheritanceFlags.ContainerInherit,
                        PropagationFlags.None, AccessControlType.Allow));
                }
                #endregion

                //Ghi bọc data table
                worksheet.Cells.ImportDataTable(dt, true, "A1");
                // Autofitting follows the same 1000-row limit as the dialog-based exports.
                if (rowCount <= 1000)
                {
                    for (int i = 0; i < colCount; i++)
                    {
                        worksheet.AutoFitColumn(i);
                    }

                    for (int i = 0; i < rowCount; i++)
                    {
                        worksheet.AutoFitRow(i);
                    }
                }
                //Đây là phần cấp thư mục phục vụ cho chuyện in chiên lược
                string strFullPath1 = ExportExcelCurrentDayDirectory + "\\" + fileName + ".xls";
                // fileName is given without an extension, because ".xls" is appended here. A name
                // that already ends in .xls would become name.xls.xls.
                excel.Save(strFullPath1, SaveFormat.Excel97To2003);

                exportResult = true;

                // Reaching this line means the save did not throw, so the method always returns
                // true on this path.
                return exportResult;
            }
            catch (SqlException sqlExc)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlExc));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Writes each non-empty table of the DataSet to its own sheet, with no header block and
        /// STT numbering on every row, into a file the user chooses.
        /// </summary>
        public static bool ExportDataToExcel(DataSet ds, string fileName)
        {
            try
            {
                //xóa bảng trống
                for (int i = ds.Tables.Count - 1; i >= 0; i--)
                {
                    // The loop runs backwards so that removing table i does not shift the tables
                    // not yet visited. CanRemove keeps tables that relations or constraints still
                    // depend on.
                    DataTable _dt = ds.Tables[i];
                    // Removing an empty table changes the caller's DataSet. Tables built by the
                    // PreparingTableForExportExcel methods are empty, so they are dropped here
                    // unless rows were added first.
                    if (_dt.Rows.Count <= 0 && ds.Tables.CanRemove(_dt)) ds.Tables.Remove(_dt);
                }
                foreach (DataTable dt in ds.Tables)
                {
                    // AddSTT numbers the table in place and returns that same instance, which is
                    // then merged back into it.
                    dt.Merge(AddSTT(dt, false));
                }

                bool exportResult = false;
                SaveFileDialog DialogSave = new SaveFileDialog();
                DialogSave.Filter = "Excel file (*.xls)|*.xls";
                DialogSave.FileName = fileName;
                // The dialog is shown only after the tables have been prepared, so the STT columns
                // are added even when the user cancels.
                if (DialogSave.ShowDialog() == DialogResult.OK)
                {
                    // k is both the sheet index and a counter. The first table uses the workbook's
                    // default sheet, and every later table appends a new sheet first.
                    var k = 0;
                    Workbook excel = new Workbook();
                    //Giấy phép
                    License license1 = new Aspose.Cells.License();
                    Stream licenseStream = GenerateStreamFromString(_XmlKey2017);
                    try
                    {
                        license1.SetLicense(licenseStream);
                    }
                    catch (Exception licenseEx)
                    {
                    }
                    //Giấy phép
                    foreach (DataTable dt in ds.Tables)
                    {
                        // Sheets follow the order of ds.Tables. When every table was removed, the
                        // workbook is saved with just its one empty default sheet.
                        if (k >= 1) excel.Worksheets.Add();
                        Cells cells = excel.Worksheets[k].Cells;
                        Worksheet worksheet = excel.Worksheets[k];
                        int colCount = dt.Columns.Count;
                        int rowCount = dt.Rows.Count;
                        //Ghi bọc data table
                        worksheet.Cells.ImportDataTable(dt, true, "A1");
                        if (rowCount <= 1000)
                        {
                            for (int i = 0; i < colCount; i++)
                            {
                                worksheet.AutoFitColumn(i);
                            }

                            for (int i = 0; i < rowCount; i++)
                            {
                                worksheet.AutoFitRow(i);
                            }
                        }
                        k += 1;
                    }
                    // All sheets are written to a single .xls file in one save.
                    excel.Save(DialogSave.FileName, SaveFormat.Excel97To2003);

                    exportResult = true;
                }

                if (exportResult)
                {
                    if (MessageBox.Show("Xuất ra file excel thành công.\nBạn có muốn mở thư mục vừa lưu?", "Thông báo",
                    MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        OpenFolderAndSelectFile(DialogSave.FileName);
                    }
                }
                else
                    MessageBox.Show("Xuất ra file excel thất bại!", "Thông báo");

                return exportResult;
            }
            catch (SqlException sqlExc)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlExc));
            }
            catch (Exception ex)
            {
                // An exception whose message contains this COM/RCW text is reported to the user as
                // a successful export and the method returns true, without rethrowing.
                if (ex.Message.Contains("COM object that has been separated from its underlying RCW cannot be used"))
                {
                    MessageBox.Show("Xuất ra file excel thành công!", "Thông báo");
                    return true;
                }
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Like the DataSet overload, but each sheet can carry the company and title header, and
        /// the last row of every table is left unnumbered.
        /// </summary>
        public static bool ExportDataToExcel(string tieude, DataSet ds, string fileName)
        {
            try
            {
                //xóa bảng trống
                for (int i = ds.Tables.Count - 1; i >= 0; i--)
                {
                    DataTable _dt = ds.Tables[i];
                    if (_dt.Rows.Count <= 0 && ds.Tables.CanRemove(_dt)) ds.Tables.Remove(_dt);
                }
                foreach (DataTable dt in ds.Tables)
                {
                    // Passing true leaves each table's last row without an STT number.
                    dt.Merge(AddSTT(dt, true));
                }

                bool exportResult = false;
                SaveFileDialog DialogSave = new SaveFileDialog();
                DialogSave.Filter = "Excel file (*.xls)|*.xls";
                DialogSave.FileName = fileName;
                if (DialogSave.ShowDialog() == DialogResult.OK)
                {
                    var k = 0;
                    Workbook excel = new Workbook();
                    //Giấy phép
                    License license1 = new Aspose.Cells.License();
                    Stream licenseStream = GenerateStreamFromString(_XmlKey2017);
                    try
                    {
                        license1.SetLicense(licenseStream);
                    }
                    catch (Exception licenseEx)
                    {
                    }
                    //Giấy phép
                    foreach (DataTable dt in ds.Tables)
                    {
                        if (k >= 1) excel.Worksheets.Add();
                        Cells cells = excel.Worksheets[k].Cells;
                        Worksheet worksheet = excel.Worksheets[k];
                        int colCount = dt.Columns.Count;
                        int rowCount = dt.Rows.Count;

                        // The header block is written only for a non-null, non-empty title. The
                        // table still starts at A5 either way, so rows 1 to 4 stay blank when
                        // there is no title.
                        if (tieude != null && tieude != "")
                        {
                            //Thêm các style
                            Style style = excel.Styles[excel.Styles.Add()];
                            // A fresh pair of styles is added to the workbook for every sheet that
                            // gets a header.
                            Style style1 = excel.Styles[excel.Styles.Add()];
                            //Style đơn giản
                            style.Borders.SetStyle(CellBorderType.None);
                            style.Borders.DiagonalStyle = CellBorderType.None;
                            style.IsTextWrapped = true;
                            style.HorizontalAlignment = TextAlignmentType.Left;
                            style.VerticalAlignment = TextAlignmentType.Left;
                            style.Font.IsBold = false;
                            style.Font.Size = 12;
                            //Style cho tiêu đề
                            style1.Borders.SetStyle(CellBorderType.None);
                            style1.Borders.DiagonalStyle = CellBorderType.None;
                            style1.IsTextWrapped = true;
                            style1.HorizontalAlignment = TextAlignmentType.Center;
                            style1.VerticalAlignment = TextAlignmentType.Center;
                            style1.Font.IsBold = true;
                            style1.Font.Size = 14;
                            //Ghi tiêu đề và put style
                            string tenCongTy = Config.TenDoanhNghiep;
                            cells[0, 0].PutValue(Config.TenDoanhNghiep);
                            cells[0, 0].SetStyle(style);
                            cells[1, 0].PutValue(Config.DiaChi);
                            cells[1, 0].SetStyle(style);
                            cells[2, 0].PutValue(Config.DienThoai);
                            cells[2, 0].SetStyle(style);
                            cells[3, 0].PutValue(tieude);
                            cells[3, 0].SetStyle(style1);
                            // Each merge spans the current sheet's own colCount, so sheets with
                            // different widths get headers of different widths.
                            cells.Merge(0, 0, 1, colCount);
                            cells.Merge(1, 0, 1, colCount);
                            cells.Merge(2, 0, 1, colCount);
                            cells.Merge(3, 0, 1, colCount);
                        }
                        //Ghi bọc data table
                        worksheet.Cells.ImportDataTable(dt, true, "A5");
                        // The 1000-row autofit limit is checked per sheet, using that sheet's own
                        // row count.
                        if (rowCount <= 1000)
                        {
                            for (int i = 0; i < colCount; i++)
                            {
                                worksheet.AutoFitColumn(i);
                            }

                            for (int i = 0; i < rowCount; i++)
                            {
                                worksheet.AutoFitRow(i);
                            }
                        }
                        k += 1;
                    }
                    excel.Save(DialogSave.FileName, SaveFormat.Excel97To2003);

                    exportResult = true;
                }

                if (exportResult)
                {
                    if (MessageBox.Show("Xuất ra file excel thành công.\nBạn có muốn mở thư mục vừa lưu?", "Thông báo",
                    MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        OpenFolderAndSelectFile(DialogSave.FileName);
                    }
                }
                else
                    MessageBox.Show("Xuất ra file excel thất bại!", "Thông báo");

                return exportResult;
            }
            catch (SqlException sqlExc)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlExc));
            }
            catch (Exception ex)
            {
                // The same COM/RCW message check as the other DataSet overload turns this
                // exception into a reported success.
                if (ex.Message.Contains("COM object that has been separated from its underlying RCW cannot be used"))
                {
                    MessageBox.Show("Xuất ra file excel thành công!", "Thông báo");
                    return true;
                }
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Releases a COM runtime-callable wrapper through Marshal.ReleaseComObject and then forces
        /// a garbage collection.
        /// </summary>
        public static void ReleaseObject(object obj)
        {
            try
            {
                // ReleaseComObject lowers the wrapper's reference count. Passing an object that is
                // not a COM wrapper throws, and that case is handled by the catch below.
                Marshal.ReleaseComObject(obj);
                obj = null;
            }
            catch (Exception ex)
            {
                obj = null;
                // The new exception's message embeds the full ToString of the original failure,
                // including its stack trace text.
                throw new Exception("Exception Occured while releasing object " + ex.ToString());
            }
            finally
            {
                // Being in finally, GC.Collect runs whether the release succeeded or threw.
                GC.Collect();
            }
        }

        /// <summary>
        /// Exports a Crystal Reports document to Word, PDF or Excel at a path the user picks, and
        /// returns true only when a file was written.
        /// </summary>
        public static bool ExportReport(ExportType type, ReportDocument repd)
        {
            try
            {
                // A single dialog instance is shared by all three cases; each case sets its own
                // filter before showing it.
                SaveFileDialog SaveDialog = new SaveFileDialog();
                bool retValue = false;
                switch (type)
                {
                    case ExportType.Word:
                        SaveDialog.Filter = "Word file(*.doc)|*.doc";
                        if (SaveDialog.ShowDialog() == DialogResult.OK)
                        {
                            // ExportToDisk writes the report at the chosen path in the format that
                            // matches the case, here WordForWindows.
                            repd.ExportToDisk(ExportFormatType.WordForWindows, SaveDialog.FileName);
                            retValue = true;
                        }
                        break;

                    case ExportType.Pdf:
                        SaveDialog.Filter = "Pdf file(*.pdf)|*.pdf";
                        if (SaveDialog.ShowDialog() == DialogResult.OK)
                        {
                            // PortableDocFormat produces the PDF output at the chosen path.
                            repd.ExportToDisk(ExportFormatType.PortableDocFormat, SaveDialog.FileName);

                            retValue = true;
                        }
                        break;

                    case ExportType.Excel:
                        SaveDialog.Filter = "Excel file(*.xls)|*.xls";
                        if (SaveDialog.ShowDialog() == DialogResult.OK)
                        {
                            // Crystal's own Excel export is used here, not Aspose.Cells.
                            repd.ExportToDisk(ExportFormatType.Excel, SaveDialog.FileName);
                            retValue = true;
                        }
                        break;

                    default:
                        // Only values outside Word, Pdf and Excel reach this branch, and it shows
                        // a message and returns false.
                        MessageBox.Show("Khong chon dung loai ");
                        break;
                }
                // false means the dialog was cancelled or the type was not recognised.
                return retValue;
            }
            catch (SqlException sqlExc)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlExc));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        #endregion

        #region
        /// <param name="dt"></param>
        /// <param name="boDongCuoiCung">True là có dòng cuối cùng(dòng chứa các số liệu)</param>
        public static DataTable AddSTT(DataTable dt, bool boDongCuoiCung)
        {
            // Puts an Int32 "STT" column first and fills it 1, 2, 3 and so on. If a column named
            // STT already exists, Add throws, the exception is swallowed, and the existing column
            // is overwritten with the numbers instead.
            try
            {
                DataColumn col = dt.Columns.Add("STT", typeof(Int32));
                // SetOrdinal(0) moves the new column to the far left, so it becomes column A in
                // every export.
                col.SetOrdinal(0);
            }
            catch (Exception)
            {
            }

            // With boDongCuoiCung true the last row is skipped. Three rows give numbers 1 and 2,
            // and the third keeps DBNull. On an empty table the count is -1, and the loop does not
            // run.
            int tongsodong = 0;
            if (boDongCuoiCung)
                tongsodong = dt.Rows.Count - 1;
            else tongsodong = dt.Rows.Count;
            for (int i = 1; i <= tongsodong; i++)
            {
                // Row i - 1 receives i, so numbering is 1-based and follows the table's current
                // row order.
                dt.Rows[i - 1]["STT"] = i;
            }

            // The same DataTable instance is returned, not a copy, which is why callers may use
            // either the argument or the return value.
            return dt;
        }

        /// <param name="dtTable">DataTable cần sắp xếp</param>
        /// <param name="sortColumn">Tên cột sắp xếp</param>
        /// <param name="sortOrder">Kiểu sắp xếp(0: ASC, 1: DESC)</param>
        public static DataTable AlphabeticSortDataTable(System.Data.DataTable dtTable, string sortColumn, int sortOrder)
        {
            // Returns a new table sorted by one column. It works by setting a sort on the input's
            // DefaultView and copying that view into a new table.
            try
            {
                System.Data.DataSet ds = new System.Data.DataSet();
                string sortExpression = sortColumn;
                string sortDirection = "";
                string tempDirection = "{0} {1}";
                // 1 gives descending order; 0 and any other value give ascending.
                switch (sortOrder)
                {
                    case 0:
                        sortDirection = "ASC";
                        break;

                    case 1:
                        sortDirection = "DESC";
                        break;

                    default:
                        sortDirection = "ASC";
                        break;
                }

                // The sort string reads "column ASC" or "column DESC". The input table's
                // DefaultView keeps this sort after the method returns.
                dtTable.DefaultView.Sort = string.Format(tempDirection, sortExpression, sortDirection);
                // A new table is returned whose rows follow the requested order set on the
                // DefaultView; the order of the original Rows collection does not change.
                return dtTable.DefaultView.ToTable();
            }
            catch (SqlException sqlExc)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlExc));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Adds four empty tables with fixed column layouts to ds. These versions include "Ghi chú"
        /// columns and a KhoanMucChungTuCoGiaVon table.
        /// </summary>
        public static void PreparingTableForExportExcelForValraRel(ref DataSet ds)
        {
            DataTable dtMauNhapChungTu = new DataTable();
            dtMauNhapChungTu.TableName = "MauNhapHoaDon";
            DataTable dtMauNhapVatTuChiTiet = new DataTable();
            dtMauNhapVatTuChiTiet.TableName = "KhoanMucChungTu";
            DataTable dtMauNhapVatTuChiTietChoTungMatHang = new DataTable();
            dtMauNhapVatTuChiTietChoTungMatHang.TableName = "KhoanMucChungTuCoGiaVon";
            DataTable dtMauNhapDanhMucHangHoa = new DataTable();
            dtMauNhapDanhMucHangHoa.TableName = "DanhMucHangHoa";
            dtMauNhapDanhMucHangHoa.Columns.Add("Mã", typeof(string));
            dtMauNhapDanhMucHangHoa.Columns.Add("Mã nhóm", typeof(string));
            dtMauNhapDanhMucHangHoa.Columns.Add("Tên", typeof(string));
            dtMauNhapDanhMucHangHoa.Columns.Add("Giá bán lẻ", typeof(decimal));
            dtMauNhapDanhMucHangHoa.Columns.Add("CK bán lẻ (tự nhập)", typeof(int));
            dtMauNhapDanhMucHangHoa.Columns.Add("CK mua (tự nhập)", typeof(int));
            dtMauNhapDanhMucHangHoa.Columns.Add("CK bán buôn (tự nhập)", typeof(int));
            dtMauNhapDanhMucHangHoa.Columns.Add("Đơn vị tính", typeof(string));
            dtMauNhapDanhMucHangHoa.Columns.Add("Tác giả", typeof(string));
            dtMauNhapDanhMucHangHoa.Columns.Add("NXB", typeof(string));
            dtMauNhapDanhMucHangHoa.Columns.Add("Nguồn cung cấp", typeof(string));
            dtMauNhapDanhMucHangHoa.Columns.Add("Ghi chú", typeof(string));
            dtMauNhapChungTu.Columns.Add("Mã", typeof(string));
            dtMauNhapChungTu.Columns.Add("Số lượng", typeof(decimal));
            dtMauNhapChungTu.Columns.Add("Giá nhập", typeof(decimal));
            dtMauNhapChungTu.Columns.Add("Chiết khấu", typeof(decimal));
            dtMauNhapChungTu.Columns.Add("Ghi chú", typeof(string));
            dtMauNhapVatTuChiTiet.Columns.Add("Mã", typeof(string));
            dtMauNhapVatTuChiTiet.Columns.Add("Tên", typeof(string));
            dtMauNhapVatTuChiTiet.Columns.Add("Đơn vị tính", typeof(string));
            dtMauNhapVatTuChiTiet.Columns.Add("Số lượng", typeof(decimal));
            dtMauNhapVatTuChiTiet.Columns.Add("Giá bán lẻ", typeof(decimal));
            dtMauNhapVatTuChiTiet.Columns.Add("Chiết khấu", typeof(decimal));
            dtMauNhapVatTuChiTiet.Columns.Add("Đơn giá thanh toán", typeof(decimal));
            dtMauNhapVatTuChiTiet.Columns.Add("Thành tiền thanh toán", typeof(decimal));
            dtMauNhapVatTuChiTiet.Columns.Add("Ghi chú", typeof(string));
            dtMauNhapVatTuChiTietChoTungMatHang.Columns.Add("Mã", typeof(string));
            dtMauNhapVatTuChiTietChoTungMatHang.Columns.Add("Tên", typeof(string));
            dtMauNhapVatTuChiTietChoTungMatHang.Columns.Add("Đơn vị tính", typeof(string));
            dtMauNhapVatTuChiTietChoTungMatHang.Columns.Add("Số lượng", typeof(decimal));
            dtMauNhapVatTuChiTietChoTungMatHang.Columns.Add("Giá bán lẻ", typeof(decimal));
            dtMauNhapVatTuChiTietChoTungMatHang.Columns.Add("% Vốn", typeof(decimal));
            dtMauNhapVatTuChiTietChoTungMatHang.Columns.Add("Đơn giá vốn", typeof(decimal));
            dtMauNhapVatTuChiTietChoTungMatHang.Columns.Add("Thành tiền vốn", typeof(decimal));
            dtMauNhapVatTuChiTietChoTungMatHang.Columns.Add("Ghi chú", typeof(string));
            // Tables are added in this order, so the sheet order seen in the DataSet exports would
            // follow it. DataTableCollection.Add throws when ds already holds a table with the
            // same name.
            ds.Tables.Add(dtMauNhapChungTu);
            ds.Tables.Add(dtMauNhapVatTuChiTiet);
            ds.Tables.Add(dtMauNhapDanhMucHangHoa);
            ds.Tables.Add(dtMauNhapVatTuChiTietChoTungMatHang);
        }

        /// <summary>
        /// Adds three empty tables whose document and line layouts use cost columns ("Giá vốn
        /// xuất", "Đơn giá vốn xuất") and each end with "Ghi chú".
        /// </summary>
        public static void PreparingTableForExportExcelFornhapXuatChuyenKhoForValraRel(ref DataSet ds)
        {
            DataTable dtMauNhapChungTu = new DataTable();
            dtMauNhapChungTu.TableName = "MauNhapHoaDon";
            DataTable dtMauNhapVatTuChiTiet = new DataTable();
            dtMauNhapVatTuChiTiet.TableName = "KhoanMucChungTu";
            DataTable dtMauNhapDanhMucHangHoa = new DataTable();
            dtMauNhapDanhMucHangHoa.TableName = "DanhMucHangHoa";
            dtMauNhapDanhMucHangHoa.Columns.Add("Mã", typeof(string));
            dtMauNhapDanhMucHangHoa.Columns.Add("Mã nhóm", typeof(string));
            dtMauNhapDanhMucHangHoa.Columns.Add("Tên", typeof(string));
            dtMauNhapDanhMucHangHoa.Columns.Add("Giá bán lẻ", typeof(decimal));
            dtMauNhapDanhMucHangHoa.Columns.Add("CK bán lẻ (tự nhập)", typeof(int));
            dtMauNhapDanhMucHangHoa.Columns.Add("CK mua (tự nhập)", typeof(int));
            dtMauNhapDanhMucHangHoa.Columns.Add("CK bán buôn (tự nhập)", typeof(int));
            dtMauNhapDanhMucHangHoa.Columns.Add("Đơn vị tính", typeof(string));
            dtMauNhapDanhMucHangHoa.Columns.Add("Tác giả", typeof(string));
            dtMauNhapDanhMucHangHoa.Columns.Add("NXB", typeof(string));
            dtMauNhapDanhMucHangHoa.Columns.Add("Nguồn cung cấp", typeof(string));
            dtMauNhapDanhMucHangHoa.Columns.Add("Ghi chú", typeof(string));
            dtMauNhapChungTu.Columns.Add("Mã", typeof(string));
            dtMauNhapChungTu.Columns.Add("Số lượng", typeof(decimal));
            dtMauNhapChungTu.Columns.Add("Giá vốn xuất", typeof(decimal));
            dtMauNhapChungTu.Columns.Add("Ghi chú", typeof(string));
            dtMauNhapVatTuChiTiet.Columns.Add("Mã", typeof(string));
            dtMauNhapVatTuChiTiet.Columns.Add("Tên", typeof(string));
            dtMauNhapVatTuChiTiet.Columns.Add("Đơn vị tính", typeof(string));
            dtMauNhapVatTuChiTiet.Columns.Add("Số lượng", typeof(decimal));
            dtMauNhapVatTuChiTiet.Columns.Add("Đơn giá vốn xuất", typeof(decimal));
            dtMauNhapVatTuChiTiet.Columns.Add("Thành tiền xuất", typeof(decimal));
            dtMauNhapVatTuChiTiet.Columns.Add("Ghi chú", typeof(string));
            // ds must already exist, because ref only lets the method add to it. A null ds throws
            // at the first Add.
            ds.Tables.Add(dtMauNhapChungTu);
            ds.Tables.Add(dtMauNhapVatTuChiTiet);
            ds.Tables.Add(dtMauNhapDanhMucHangHoa);
        }

        /// <summary>
        /// Adds six empty template tables, including a stock receipt layout with a "Giá nhập (NET)"
        /// column and a shorter line layout named KhoanMucChungTuDorriLia. Repeated table names in
        /// the same DataSet make ds.Tables.Add throw.
        /// </summary>
        public static void PreparingTableForExportExcel(ref DataSet ds)
        {
            DataTable dtMauNhapChungTu = new DataTable();
            dtMauNhapChungTu.TableName = "MauNhapHoaDon";
            DataTable dtMauNhapChungTuPhieuNhapKho = new DataTable();
            dtMauNhapChungTuPhieuNhapKho.TableName = "MauNhapPhieuNhapXuatKho";
            DataTable dtMauNhapVatTuChiTiet = new DataTable();
            dtMauNhapVatTuChiTiet.TableName = "KhoanMucChungTu";
            DataTable dtMauNhapVatTuChiTietCoGiaVon = new DataTable();
            dtMauNhapVatTuChiTietCoGiaVon.TableName = "KhoanMucChungTuCoGiaVon";
            DataTable dtMauNhapDanhMucHangHoa = new DataTable();
            dtMauNhapDanhMucHangHoa.TableName = "DanhMucHangHoa";
            DataTable dtMauNhapVatTuChiTietDorriLia = new DataTable();
            dtMauNhapVatTuChiTietDorriLia.TableName = "KhoanMucChungTuDorriLia";
            dtMauNhapDanhMucHangHoa.Columns.Add("Mã", typeof(string));
            dtMauNhapDanhMucHangHoa.Columns.Add("Mã nhóm", typeof(string));
            dtMauNhapDanhMucHangHoa.Columns.Add("Tên", typeof(string));
            dtMauNhapDanhMucHangHoa.Columns.Add("Giá bán lẻ", typeof(decimal));
            dtMauNhapDanhMucHangHoa.Columns.Add("CK bán lẻ (tự nhập)", typeof(int));
            dtMauNhapDanhMucHangHoa.Columns.Add("CK mua (tự nhập)", typeof(int));
            dtMauNhapDanhMucHangHoa.Columns.Add("CK bán buôn (tự nhập)", typeof(int));
            dtMauNhapDanhMucHangHoa.Columns.Add("Đơn vị tính", typeof(string));
            dtMauNhapDanhMucHangHoa.Columns.Add("Tác giả", typeof(string));
            dtMauNhapDanhMucHangHoa.Columns.Add("NXB", typeof(string));
            dtMauNhapDanhMucHangHoa.Columns.Add("Nguồn cung cấp", typeof(string));
            dtMauNhapDanhMucHangHoa.Columns.Add("Ghi chú", typeof(string));
            dtMauNhapChungTu.Columns.Add("Mã", typeof(string));
            dtMauNhapChungTu.Columns.Add("Số lượng", typeof(decimal));
            dtMauNhapChungTu.Columns.Add("Giá nhập", typeof(decimal));
            dtMauNhapChungTu.Columns.Add("Chiết khấu", typeof(decimal));
            dtMauNhapChungTuPhieuNhapKho.Columns.Add("Mã", typeof(string));
            dtMauNhapChungTuPhieuNhapKho.Columns.Add("Số lượng", typeof(decimal));
            dtMauNhapChungTuPhieuNhapKho.Columns.Add("Giá nhập (NET)", typeof(decimal));
            dtMauNhapVatTuChiTiet.Columns.Add("Mã", typeof(string));
            dtMauNhapVatTuChiTiet.Columns.Add("Tên", typeof(string));
            dtMauNhapVatTuChiTiet.Columns.Add("Đơn vị tính", typeof(string));
            dtMauNhapVatTuChiTiet.Columns.Add("Số lượng", typeof(decimal));
            dtMauNhapVatTuChiTiet.Columns.Add("Giá bán lẻ", typeof(decimal));
            dtMauNhapVatTuChiTiet.Columns.Add("Chiết khấu", typeof(decimal));
            dtMauNhapVatTuChiTiet.Columns.Add("Đơn giá thanh toán", typeof(decimal));
            dtMauNhapVatTuChiTiet.Columns.Add("Thành tiền thanh toán", typeof(decimal));
            dtMauNhapVatTuChiTietDorriLia.Columns.Add("Mã", typeof(string));
            dtMauNhapVatTuChiTietDorriLia.Columns.Add("Tên", typeof(string));
            dtMauNhapVatTuChiTietDorriLia.Columns.Add("SL", typeof(decimal));
            dtMauNhapVatTuChiTietDorriLia.Columns.Add("Giá bán lẻ", typeof(decimal));
            dtMauNhapVatTuChiTietDorriLia.Columns.Add("CK", typeof(decimal));
            dtMauNhapVatTuChiTietDorriLia.Columns.Add("Đơn giá", typeof(decimal));
            dtMauNhapVatTuChiTietDorriLia.Columns.Add("Thành tiền", typeof(decimal));
            dtMauNhapVatTuChiTietCoGiaVon.Columns.Add("Mã", typeof(string));
            dtMauNhapVatTuChiTietCoGiaVon.Columns.Add("Tên", typeof(string));
            dtMauNhapVatTuChiTietCoGiaVon.Columns.Add("Đơn vị tính", typeof(string));
            dtMauNhapVatTuChiTietCoGiaVon.Columns.Add("Số lượng", typeof(decimal));
            dtMauNhapVatTuChiTietCoGiaVon.Columns.Add("Giá bán lẻ", typeof(decimal));
            dtMauNhapVatTuChiTietCoGiaVon.Columns.Add("% Vốn", typeof(decimal));
            dtMauNhapVatTuChiTietCoGiaVon.Columns.Add("Đơn giá vốn", typeof(decimal));
            dtMauNhapVatTuChiTietCoGiaVon.Columns.Add("Thành tiền vốn", typeof(decimal));
            dtMauNhapVatTuChiTietCoGiaVon.Columns.Add("Ghi chú", typeof(string));
            // Six tables are added in this order; they stay empty until the caller fills them.
            ds.Tables.Add(dtMauNhapChungTu);
            ds.Tables.Add(dtMauNhapChungTuPhieuNhapKho);
            ds.Tables.Add(dtMauNhapVatTuChiTiet);
            ds.Tables.Add(dtMauNhapDanhMucHangHoa);
            ds.Tables.Add(dtMauNhapVatTuChiTietCoGiaVon);
            ds.Tables.Add(dtMauNhapVatTuChiTietDorriLia);
        }

        /// <summary>
        /// Same three tables as the ValraRel variant of this method, but without the "Ghi chú"
        /// columns on the document and line tables.
        /// </summary>
        public static void PreparingTableForExportExcelFornhapXuatChuyenKho(ref DataSet ds)
        {
            DataTable dtMauNhapChungTu = new DataTable();
            dtMauNhapChungTu.TableName = "MauNhapHoaDon";
            DataTable dtMauNhapVatTuChiTiet = new DataTable();
            dtMauNhapVatTuChiTiet.TableName = "KhoanMucChungTu";
            DataTable dtMauNhapDanhMucHangHoa = new DataTable();
            dtMauNhapDanhMucHangHoa.TableName = "DanhMucHangHoa";
            dtMauNhapDanhMucHangHoa.Columns.Add("Mã", typeof(string));
            dtMauNhapDanhMucHangHoa.Columns.Add("Mã nhóm", typeof(string));
            dtMauNhapDanhMucHangHoa.Columns.Add("Tên", typeof(string));
            dtMauNhapDanhMucHangHoa.Columns.Add("Giá bán lẻ", typeof(decimal));
            dtMauNhapDanhMucHangHoa.Columns.Add("CK bán lẻ (tự nhập)", typeof(int));
            dtMauNhapDanhMucHangHoa.Columns.Add("CK mua (tự nhập)", typeof(int));
            dtMauNhapDanhMucHangHoa.Columns.Add("CK bán buôn (tự nhập)", typeof(int));
            dtMauNhapDanhMucHangHoa.Columns.Add("Đơn vị tính", typeof(string));
            dtMauNhapDanhMucHangHoa.Columns.Add("Tác giả", typeof(string));
            dtMauNhapDanhMucHangHoa.Columns.Add("NXB", typeof(string));
            dtMauNhapDanhMucHangHoa.Columns.Add("Nguồn cung cấp", typeof(string));
            dtMauNhapDanhMucHangHoa.Columns.Add("Ghi chú", typeof(string));
            dtMauNhapChungTu.Columns.Add("Mã", typeof(string));
            dtMauNhapChungTu.Columns.Add("Số lượng", typeof(decimal));
            dtMauNhapChungTu.Columns.Add("Giá vốn xuất", typeof(decimal));
            dtMauNhapVatTuChiTiet.Columns.Add("Mã", typeof(string));
            dtMauNhapVatTuChiTiet.Columns.Add("Tên", typeof(string));
            dtMauNhapVatTuChiTiet.Columns.Add("Đơn vị tính", typeof(string));
            dtMauNhapVatTuChiTiet.Columns.Add("Số lượng", typeof(decimal));
            dtMauNhapVatTuChiTiet.Columns.Add("Đơn giá vốn xuất", typeof(decimal));
            dtMauNhapVatTuChiTiet.Columns.Add("Thành tiền xuất", typeof(decimal));
            // Table names repeat those of the other PreparingTableForExportExcel methods, so
            // calling two of them on the same DataSet throws on the first clashing name.
            ds.Tables.Add(dtMauNhapChungTu);
            ds.Tables.Add(dtMauNhapVatTuChiTiet);
            ds.Tables.Add(dtMauNhapDanhMucHangHoa);
        }
        #endregion
    }
}
