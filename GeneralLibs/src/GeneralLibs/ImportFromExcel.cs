/*
 * Reads the active worksheet of an Excel workbook into a DataTable of strings with Aspose.Cells,
 * from a given path or from a file picked in an open dialog. Each public entry point first
 * registers the Aspose license from ExportToExcel's key stream. Each then delegates to one of two
 * ImportExcel_ToDataTable loaders, which open the file with sharing, unmerge cells and export a
 * fixed range. The addSTT overloads pass the result once through ExportToExcel.AddSTT. The outer
 * wrappers replace a file-in-use error with a Vietnamese message asking the user to close the
 * workbook.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using System.IO.Compression;
using Aspose.Cells;
using System.Drawing.Imaging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GeneralLibs
{
    public class ImportFromExcel
    {
        #region ImportExcelToDataTable 

        public static DataTable ImportExcelToDataTable()
        {
            DataTable dt = new DataTable();
            try
            {
                // The license is set on every call, and any failure from SetLicense is swallowed,
                // so reading goes on either way.
                var license = new License();
                var xmlKeyStream = ExportToExcel.GenerateStreamFromString(ExportToExcel._XmlKey2017);
                try
                {
                    license.SetLicense(xmlKeyStream);
                }
                catch (Exception ex)
                {
                }
                OpenFileDialog theDialog = new OpenFileDialog();
                theDialog.Filter = "Excel Files|*.xls;*.xlsx";
                // If the dialog is cancelled, the empty table created above is returned.
                if (theDialog.ShowDialog() == DialogResult.OK)
                {
                    dt = ImportExcel_ToDataTable(theDialog.FileName);
                }
                return dt;
            }
            catch (Exception ex)
            {
                // A locked file is detected by its message text and reported with a user-facing
                // message; every other error is rethrown unchanged.
                if (ex.Message.Contains("because it is being used by another process"))
                    throw new Exception("File excel đang mở, cần tắt file trước khi đọc");
                throw;
            }
        }
        /// <summary>
        /// Path overload: no dialog, just the same license step and loader.
        /// </summary>
        public static DataTable ImportExcelToDataTable(string path)
        {
            DataTable dt = new DataTable();
            try
            {
                var license = new License();
                var xmlKeyStream = ExportToExcel.GenerateStreamFromString(ExportToExcel._XmlKey2017);
                try
                {
                    license.SetLicense(xmlKeyStream);
                }
                catch (Exception ex)
                {
                }
                string ext = System.IO.Path.GetExtension(path);
                dt = ImportExcel_ToDataTable(path);
                return dt;
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("because it is being used by another process"))
                    throw new Exception("File excel đang mở, cần tắt file trước khi đọc");
                throw;
            }
        }

        public static DataTable ImportExcel_ToDataTable(string pathFile)
        {
            DataTable dt = new DataTable();
            try
            {
                var license = new License();
                var xmlKeyStream = ExportToExcel.GenerateStreamFromString(ExportToExcel._XmlKey2017);
                try
                {
                    license.SetLicense(xmlKeyStream);
                }
                catch (Exception ex)
                {
                }
                // The file is opened read-only with ReadWrite sharing so it can coexist with other
                // open handles. A holder that denies sharing still makes Open fail, which the
                // wrappers detect.
                using (FileStream fstream = File.Open(pathFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    Workbook wbook = new Workbook(fstream);

                    // Only the sheet marked active in the workbook is read.
                    Aspose.Cells.Cells cells = wbook.Worksheets[wbook.Worksheets.ActiveSheetIndex].Cells;
                    Worksheet workSheetAccount = wbook.Worksheets[wbook.Worksheets.ActiveSheetIndex];
                    // The range starts at row index 1 and column 0 and runs to MaxRow and
                    // MaxDataColumn, so row 0 is left out. For example, MaxRow 10 and
                    // MaxDataColumn 4 give CreateRange(1, 0, 10, 5), covering rows 1 to 10 and
                    // columns 0 to 4.
                    int fRow = 1;
                    int fColumn = 0;
                    int maxrow = workSheetAccount.Cells.MaxRow;

                    int lastCol = workSheetAccount.Cells.MaxDataColumn;
                    Aspose.Cells.Range rangeData = workSheetAccount.Cells.CreateRange(fRow, fColumn, maxrow - fRow + 1, lastCol - fColumn + 1);
                    // Merged regions in the range are split before export, so the exported range
                    // has none.
                    rangeData.UnMerge();
                    // Every exported cell value comes out as a string.
                    dt = rangeData.ExportDataTableAsString();
                    return dt;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }


        /// <summary>
        /// With addSTT the table goes through AddSTT once, and this also happens on the empty table
        /// when the dialog is cancelled.
        /// </summary>
        public static DataTable ImportExcelToDataTable(bool addSTT)
        {
            DataTable dt = new DataTable();
            try
            {
                var license = new License();
                var xmlKeyStream = ExportToExcel.GenerateStreamFromString(ExportToExcel._XmlKey2017);
                try
                {
                    license.SetLicense(xmlKeyStream);
                }
                catch (Exception ex)
                {
                }
                OpenFileDialog theDialog = new OpenFileDialog();
                theDialog.Filter = "Excel Files|*.xls;*.xlsx";
                if (theDialog.ShowDialog() == DialogResult.OK)
                {
                    dt = ImportExcel_ToDataTable(theDialog.FileName, false);
                }
                // The numbering is added here, once, after the inner loader has read the file.
                if (addSTT)
                    dt = ExportToExcel.AddSTT(dt, false);
                return dt;
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("because it is being used by another process"))
                    throw new Exception("File excel đang mở, cần tắt file trước khi đọc");
                throw;
            }
        }
        public static DataTable ImportExcelToDataTable(string path,bool addSTT)
        {
            DataTable dt = new DataTable();
            try
            {
                var license = new License();
                var xmlKeyStream = ExportToExcel.GenerateStreamFromString(ExportToExcel._XmlKey2017);
                try
                {
                    license.SetLicense(xmlKeyStream);
                }
                catch (Exception ex)
                {
                }
                string ext = System.IO.Path.GetExtension(path);
                dt = ImportExcel_ToDataTable(path, false);
                // The inner loader adds no numbering here; it is added once below for addSTT.
                if (addSTT)
                    dt = ExportToExcel.AddSTT(dt, false);
                return dt;
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("because it is being used by another process"))
                    throw new Exception("File excel đang mở, cần tắt file trước khi đọc");
                throw;
            }
        }

        /// <summary>
        /// Reads the same range as the single-argument loader and can apply AddSTT itself. The
        /// outer overloads pass false so the pass is not done twice.
        /// </summary>
        public static DataTable ImportExcel_ToDataTable(string pathFile, bool addSTT)
        {
            DataTable dt = new DataTable();
            try
            {
                var license = new License();
                var xmlKeyStream = ExportToExcel.GenerateStreamFromString(ExportToExcel._XmlKey2017);
                try
                {
                    license.SetLicense(xmlKeyStream);
                }
                catch (Exception ex)
                {
                }
                using (FileStream fstream = File.Open(pathFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    Workbook wbook = new Workbook(fstream);

                    Aspose.Cells.Cells cells = wbook.Worksheets[wbook.Worksheets.ActiveSheetIndex].Cells;
                    Worksheet workSheetAccount = wbook.Worksheets[wbook.Worksheets.ActiveSheetIndex];
                    int fRow = 1;
                    int fColumn = 0;
                    int maxrow = workSheetAccount.Cells.MaxRow;

                    int lastCol = workSheetAccount.Cells.MaxDataColumn;
                    Aspose.Cells.Range rangeData = workSheetAccount.Cells.CreateRange(fRow, fColumn, maxrow - fRow + 1, lastCol - fColumn + 1);
                    rangeData.UnMerge();
                    dt = rangeData.ExportDataTableAsString();
                    if (addSTT)
                        dt = ExportToExcel.AddSTT(dt, false);
                    return dt;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        #endregion
    }
}
