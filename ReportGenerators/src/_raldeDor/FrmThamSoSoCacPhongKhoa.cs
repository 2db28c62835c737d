/*
 * Exports one department's log book for a chosen period into a copy of an .xls template, using one
 * of two layouts. The Load handler fills the department picker. Each of the two buttons calls
 * ExportReport with a flag that picks the template, the SQL query and the column layout.
 * ExportReport checks the department and opens the template with NPOI. It writes the header cells,
 * runs the main query, adds a lookup for each row and then writes one styled sheet row per record.
 * The period, the insurance checkboxes and panel1 are inherited from the base form, and the
 * workbook stays in memory until the user confirms the save dialog.
 */
namespace ReportGenerators._raldeDor
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    using Lists;

    using CustomSecurity;
    using GeneralLibs;
    using DevExpress.XtraReports.UI;
    using BasicForms;
    using DevExpress.XtraEditors;
    using CustomControls;


    using NPOI.SS.UserModel;
    using NPOI.HSSF.UserModel;

    /// <summary>
    /// Report settings form that exports a department's log book into one of two Excel templates:
    /// the examination log with prescribed medicines, or the paraclinical tests log.
    /// </summary>
    public class FrmThamSoSoCacPhongKhoa : FrmThamSoBaoCaoXuatExcel
    {
        /// <summary>
        /// Department picker. Its EditValue is the selected row's ID, and its Text is the displayed
        /// name written into the sheet header.
        /// </summary>
        private CustomControls.MultiSearchDropDown cmbPhongBan;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Second export button, added to the form itself rather than to panel1. Its click runs the
        /// paraclinical export.
        /// </summary>
        protected DevExpress.XtraEditors.SimpleButton btnMauCanLamSang;
        /// <summary>
        /// Disposed in Dispose when present. InitializeComponent never assigns it, so here it stays
        /// null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls. The department list is bound later in the Load handler, so
        /// cmbPhongBan has no data until the form is shown.
        /// </summary>
        public FrmThamSoSoCacPhongKhoa()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Hooked to Load at the end of InitializeComponent. It binds the department list once per
        /// form instance.
        /// </summary>
        private void FrmThamSoSoCacPhongKhoa_Load(object sender, EventArgs e)
        {
            // Skips loading data in the designer, where no database connection exists.
            if (this.DesignMode) return;
            // Forces the inherited preview button to show, because on this form it is the
            // examination-log export button.
            btnPreview.Visible = true;

            // The dropdown shows Ten and returns ID. ExportReport casts that value to Guid.
            cmbPhongBan.DataSource = DanhMucDoiTuongNghiepVu.GetDanhMucPhongBan().DataView;
            cmbPhongBan.DisplayColumn = "Ten";
            cmbPhongBan.ValueColumn = "ID";
            cmbPhongBan.AddVisibleColumn("Ma", "Mã", 100, 1);
            cmbPhongBan.AddVisibleColumn("Ten", "Tên", 320, 2);
        }
        /// <summary>
        /// When mauSoKhamBenh is true, the examination template is filled with 15 styled columns
        /// per row, including the medicine list. When it is false, the paraclinical template is
        /// filled with 14 columns, including the service name. The period comes from _KyBaoCao, and
        /// the insurance filter comes from chkCoBHYT and chkKhongBHYT.
        /// </summary>
        protected void ExportReport(bool mauSoKhamBenh)
        {
            // The main query uses this connection, but the per-row lookups go through
            // CommonLib.GetDataBySql, which is not given it. It is closed in the inner finally
            // after the fill and again in the outer finally, which also covers failures before the
            // query. Calling Close on an already closed SqlConnection does nothing.
            SqlConnection sqlCon = new SqlConnection(LocalSettings.ConnectString);
            DataSet dataSet = new DataSet();
            // A department is required; without one the method only shows a message and focuses
            // the dropdown.
            if (cmbPhongBan.EditValue == null || (Guid)cmbPhongBan.EditValue == Guid.Empty)
            {
                MessageBox.Show("Bạn cần chọn phòng ban");
                cmbPhongBan.Focus();
                cmbPhongBan.Select();
            }
            else
            {
                // The progress window opens only on this branch. The outer finally closes it
                // whether the export succeeds or fails.
                FrmProgressBar.StartShowProgress("Đang xử lý");
                try
                {
                    // Opened before the template is read, so a connection failure skips everything
                    // and lands in the outer catch.
                    if (sqlCon.State == ConnectionState.Closed) sqlCon.Open();
                    SqlCommand command = sqlCon.CreateCommand();
                    command.CommandTimeout = Config.TimeOut;
                    SqlDataAdapter dataAdapter = new SqlDataAdapter();

                    // Both templates live in FileExcelMau under CommonLib.ThuMucGoc. A missing
                    // file throws when the stream opens, and the outer catch shows the message.
                    string path = "";
                    if (mauSoKhamBenh)
                        path = CommonLib.ThuMucGoc + @"\FileExcelMau\BaoCaoSoCacPhongKhoaMauSoKhamBenh.xls";
                    else path = CommonLib.ThuMucGoc + @"\FileExcelMau\BaoCaoSoCacPhongKhoaMauCanLamSang.xls";

                    // The template is opened read-only and the workbook is built in memory from
                    // it. The template on disk is never changed, and the result goes to a new
                    // file.
                    FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read);
                    HSSFWorkbook hssfworkbook = new HSSFWorkbook(file);
                    ISheet sheet1 = hssfworkbook.GetSheet("A0");
                    // The sheet that gets filled is the first one by position, whatever its name.
                    sheet1 = hssfworkbook.GetSheetAt(0);
                    // The cell at row 7, column A (index 6) is the style source copied onto every
                    // data row. The template must contain it, or every row's style becomes null.
                    NPOI.SS.UserModel.ICell cellMau = (NPOI.SS.UserModel.ICell)sheet1.GetRow(6).GetCell(0);

                    // Row 3 of the template receives the department name in Cells[11]. Cells is a
                    // list of existing cells, not a column lookup, so creating columns 0 to 14
                    // first makes position 11 line up with column L.
                    HSSFRow row2 = (HSSFRow)sheet1.GetRow(2);

                    // Each failed CreateCell is swallowed so the loop still covers all 15 indexes.
                    // If row 3 is missing, every attempt fails, and the later Cells[11] access
                    // throws into the outer catch.
                    int j = 0;
                    while (j < 15)
                    {
                        try
                        {
                            row2.CreateCell(j);
                        }
                        catch (Exception) { }
                        j++;
                    }


                    // Both filters are spliced into the WHERE clause as text. "1=1" is the neutral
                    // default that keeps the clause valid when a filter is not applied.
                    string dk1 = "1=1";
                    // This is always true here because of the check above, so dk1 always filters
                    // on the chosen department.
                    if (cmbPhongBan.EditValue != null && (Guid)cmbPhongBan.EditValue != Guid.Empty)
                    {
                        string ten = cmbPhongBan.Text;
                        row2.Cells[11].SetCellValue(ten);

                        // F is the department table in both queries, so this one condition works
                        // for either template.
                        dk1 = string.Format("F.ID = '{0}'", (Guid)cmbPhongBan.EditValue);

                        // The paraclinical template gets a title in row 4, column A, built from
                        // the text after the first '-' in the department name. For example, "K1 -
                        // Xét nghiệm" becomes "SỔ XÉT NGHIỆM". A name without '-' makes array[1]
                        // throw. The outer catch then shows the message and no file is offered.
                        if (!mauSoKhamBenh)
                        {
                            string[] array = ten.Split('-');
                            string noichuyendi = "SỔ " + CommonLib.ConvertToString(array[1].ToUpper()).Trim();
                            row2 = (HSSFRow)sheet1.GetRow(3);
                            row2.Cells[0].SetCellValue(noichuyendi);
                        }
                    }

                    string dk2 = "1=1";
                    // If both boxes or neither box is ticked, there is no insurance filter.
                    if ((chkCoBHYT.Checked && chkKhongBHYT.Checked) || (!chkCoBHYT.Checked && !chkKhongBHYT.Checked))
                    {
                        dk2 = "1=1";
                    }
                    else if (chkCoBHYT.Checked && !chkKhongBHYT.Checked)
                    {
                        // B is Clinic_Phieu in both queries, so the insurance flag is read from
                        // the same table for either template.
                        dk2 = "(B.CoBHYT IS NOT NULL AND B.CoBHYT = 1)";
                    }
                    else if (!chkCoBHYT.Checked && chkKhongBHYT.Checked)
                    {
                        // A NULL CoBHYT counts as "no insurance", matching the IS NOT NULL check
                        // in the opposite branch.
                        dk2 = "(B.CoBHYT IS NULL OR B.CoBHYT = 0)";
                    }

                    // The adapter names the columns after the SELECT aliases, and the row loop
                    // reads them by those names: HoSoID, TenDV, KetLuan and so on.
                    DataTable dt = new DataTable();
                    try
                    {
                        // The connection was opened above, so this only reopens it if something
                        // closed it in between.
                        if (sqlCon.State == ConnectionState.Closed) sqlCon.Open();
                        String sql = ""; ;
                        // The date range is inclusive at both ends. The inner joins to [User] and
                        // DoiTuongNghiepVu drop any record whose doctor, creator or department row
                        // is missing. Rows without a service are excluded.
                        if (mauSoKhamBenh)
                        {
                            // BacSi and DieuDuong are selected as empty strings, so the doctor and
                            // nurse columns come out blank. HoSoID is kept only for the medicine
                            // lookup in the row loop.
                            sql = string.Format(@"SELECT A.ID HoSoID, A.Ngay, B.BenhNhanID, C.Ten, C.Tuoi, C.GioiTinh, B.SoTheBHYT, C.DiaChi, C.NgheNghiep, C.DanToc, B.TinhTrangBenh,  
   DV.Ten TenDV, A.KetLuan, A.PhuongPhapDieuTri, '' BacSi, '' DieuDuong  
FROM Clinic_HoSoKhamBenh A INNER JOIN Clinic_Phieu B ON A.PhieuDangKiID = B.ID  
	LEFT JOIN Clinic_DichVu DV ON DV.ID = B.DichVuID  
	INNER JOIN Clinic_BenhNhan C ON C.ID = B.BenhNhanID  
	INNER JOIN [User] D ON D.ID = A.BacSiKhamID  
	INNER JOIN [User] E ON E.ID =  A.NguoiLamPhieuID  
	INNER JOIN DoiTuongNghiepVu F ON F.ID = A.PhongBanID  
WHERE {0} AND {1} AND B.DichVuID IS NOT NULL
   AND @NgayBatDau <= A.Ngay AND A.Ngay <= @NgayKetThuc 
ORDER BY A.Ngay 
", dk1, dk2);
                        }
                        else
                        {
                            // There is no HoSoID here. KetQua is aliased to KetLuan and
                            // PhuongPhapDieuTri is blank, so both queries share the column names
                            // the row loop reads.
                            sql = string.Format(@"SELECT PCLS.Ngay, B.BenhNhanID, C.Ten, C.Tuoi, C.GioiTinh, B.SoTheBHYT, C.DiaChi, C.NgheNghiep, C.DanToc, B.TinhTrangBenh,  
   DV.Ten TenDV, A.KetQua KetLuan, '' PhuongPhapDieuTri, '' BacSi, '' DieuDuong  
FROM Clinic_KhoanMucCanLamSang A INNER JOIN Clinic_PhieuCanLamSang PCLS ON A.PhieuCanLamSangID = PCLS.ID  
	LEFT JOIN Clinic_DichVu DV ON DV.ID = A.DichVuID  
	INNER JOIN Clinic_Phieu B ON B.ID = PCLS.PhieuDangKiID  
	INNER JOIN Clinic_BenhNhan C ON C.ID = B.BenhNhanID  
	INNER JOIN [User] D ON D.ID = PCLS.BacSiThucHienID  
	INNER JOIN [User] E ON E.ID =  PCLS.NguoiLamPhieuID  
	INNER JOIN DoiTuongNghiepVu F ON F.ID = PCLS.PhongBanID  
WHERE {0} AND {1} AND A.DichVuID IS NOT NULL --Do chỉ định làm xong rồi chạy ra xoá đi --> lỗi dịch vụ
   AND @NgayBatDau <= PCLS.Ngay AND PCLS.Ngay <= @NgayKetThuc 
ORDER BY PCLS.Ngay 
", dk1, dk2);
                        }

                        command.CommandText = sql;
                        command.CommandType = System.Data.CommandType.Text;
                        command.Parameters.Clear();

                        // The bounds are compared with the full date-time value. If ThoiDiemCuoi
                        // is 00:00 of the last day, a record at 17:00 that day falls outside the
                        // range.
                        command.Parameters.AddWithValue("@NgayBatDau", _KyBaoCao.ThoiDiemDau);
                        command.Parameters.AddWithValue("@NgayKetThuc", _KyBaoCao.ThoiDiemCuoi);

                        dataAdapter.SelectCommand = command;
                        // Fill leaves an already open connection open, so it stays open until the
                        // finally below closes it.
                        dataAdapter.Fill(dt);
                    }
                    catch (Exception) { throw; }
                    finally
                    {
                        sqlCon.Close();
                    }

                    // Data starts at row index 7 (Excel row 8), directly below the style row, and
                    // sott is the running serial number in column A.
                    int i = 7;
                    int sott = 1;
                    try
                    {
                        // For paraclinical rows, TinhTrangBenh is replaced with the KetLuan of an
                        // examination record for the same patient on the same calendar day. If
                        // there are several, the first returned row wins. If there are none,
                        // Rows[0] throws, the inner catch swallows it, and the original
                        // TinhTrangBenh stays.
                        if (!mauSoKhamBenh)
                        {
                            // Runs one extra query per test row, so a period with N rows sends N
                            // lookups.
                            foreach (DataRow r in dt.Rows)
                            {
                                DateTime ngaytemp = CommonLib.ConvertToDateTime(r["Ngay"]);
                                Guid benhnhanid = CommonLib.ConvertToGuid(r["BenhNhanID"]);
                                // Compares year, month and day separately, so the time of day of
                                // the test does not matter.
                                string dieukienngay = string.Format(@"DATEPART(YYYY,A.Ngay) = {0} AND DATEPART(MM,A.Ngay) = {1} AND DATEPART(DD,A.Ngay) = {2}", ngaytemp.Year, ngaytemp.Month, ngaytemp.Day);

                                // Matches only on patient and calendar day, with no department or
                                // insurance filter. A conclusion from any department's examination
                                // that day can be used.
                                string sql1 = string.Format(@"SELECT A.KetLuan  
FROM Clinic_HoSoKhamBenh A INNER JOIN Clinic_Phieu B ON A.PhieuDangKiID = B.ID 
	INNER JOIN Clinic_BenhNhan C ON C.ID = B.BenhNhanID AND C.ID = '{0}' 
WHERE {1} 
", benhnhanid, dieukienngay);

                                DataTable dtKetLuan = CommonLib.GetDataBySql(sql1);
                                try
                                {
                                    r["TinhTrangBenh"] = CommonLib.ConvertToString(dtKetLuan.Rows[0]["KetLuan"].ToString());
                                }
                                catch (Exception) { }
                            }
                        }
                    }
                    catch (Exception) { }

                    // Rows are written in query order, which is by date, one sheet row per record,
                    // starting at index i.
                    foreach (DataRow r in dt.Rows)
                    {
                        string gt = CommonLib.ConvertToString(r["GioiTinh"]);
                        // Only the codes "1" and "2" are translated; any other value is written as
                        // it stands.
                        switch (gt)
                        {
                            case "1":
                                gt = "Nam";
                                break;
                            case "2":
                                gt = "Nữ";
                                break;
                        }

                        if (mauSoKhamBenh)
                        {
                            // Stays empty when the lookup throws or returns no row.
                            string loithuoc = "";
                            try
                            {
                                // Builds one "; "-separated string of the medicine names on this
                                // examination record, then cuts the last character. LEN ignores
                                // trailing spaces, so "A; B; " has length 5 and LEFT(...,4) gives
                                // "A; B". With no medicines the string is empty, LEFT gets length
                                // -1 and SQL Server raises an error. The catch below then leaves
                                // loithuoc as "".
                                string sql = string.Format(@"DECLARE @Txt1 NVARCHAR(MAX) 
SET @Txt1='' 
SELECT  @Txt1 = @Txt1 + B.Ten +'; ' 
FROM Clinic_KhoanMucHoSoKhamBenh A INNER JOIN VatTuHangHoa B ON A.VatTuHangHoa1ID = B.ID 
WHERE HoSoKhamBenhID = '{0}' 
SELECT  LEFT(@Txt1,LEN(@Txt1)-1) AS ListThuoc 
", r["HoSoID"]);
                                DataTable dt3 = CommonLib.GetDataBySql(sql);
                                if ((dt3 != null) && (dt3.Rows.Count > 0))
                                {
                                    loithuoc = CommonLib.ConvertToString(dt3.Rows[0]["ListThuoc"]);
                                }
                            }
                            catch (Exception) { }

                            // Each data row is created fresh and all 15 cells are styled before
                            // filling. That is why GetCell below always finds a cell. The order
                            // is: serial, date, name, age, sex, insurance card, address,
                            // occupation, ethnicity, condition, conclusion, medicines, doctor,
                            // nurse. The 15th cell is left styled but empty.
                            row2 = (HSSFRow)sheet1.CreateRow(i);

                            int k = 0;

                            while (k < 15)
                            {
                                row2.CreateCell(k);
                                row2.Cells[k].CellStyle = cellMau.CellStyle;
                                k++;
                            }

                            int cel = 0;

                            // The serial number starts at 1 on each export and counts only the
                            // rows written.
                            row2.Cells[cel++].SetCellValue(sott++);
                            row2.Cells[cel++].SetCellValue(CommonLib.DateTimeVNGioPhutToString(CommonLib.convertNgay(r["Ngay"])));
                            // GetCell finds each cell created just above, so these null checks
                            // pass. Because cel moves forward after each read, adding or removing
                            // a column shifts every later column.
                            NPOI.SS.UserModel.ICell cell = sheet1.GetRow(i).GetCell(cel++);
                            if (cell != null) cell.SetCellValue(r["Ten"].ToString());
                            cell = sheet1.GetRow(i).GetCell(cel++);
                            if (cell != null) cell.SetCellValue(r["Tuoi"].ToString());
                            cell = sheet1.GetRow(i).GetCell(cel++);
                            if (cell != null) cell.SetCellValue(gt.ToString());
                            cell = sheet1.GetRow(i).GetCell(cel++);
                            if (cell != null) cell.SetCellValue(r["SoTheBHYT"].ToString());
                            cell = sheet1.GetRow(i).GetCell(cel++);
                            if (cell != null) cell.SetCellValue(r["DiaChi"].ToString());
                            cell = sheet1.GetRow(i).GetCell(cel++);
                            if (cell != null) cell.SetCellValue(r["NgheNghiep"].ToString());
                            cell = sheet1.GetRow(i).GetCell(cel++);
                            if (cell != null) cell.SetCellValue(r["DanToc"].ToString());
                            cell = sheet1.GetRow(i).GetCell(cel++);
                            if (cell != null) cell.SetCellValue(r["TinhTrangBenh"].ToString());
                            cell = sheet1.GetRow(i).GetCell(cel++);
                            if (cell != null) cell.SetCellValue(r["KetLuan"].ToString());
                            cell = sheet1.GetRow(i).GetCell(cel++);
                            // The medicine list lands in index 11 (column L), right after the
                            // conclusion in index 10.
                            if (cell != null) cell.SetCellValue(loithuoc);
                            cell = sheet1.GetRow(i).GetCell(cel++);
                            if (cell != null) cell.SetCellValue(r["BacSi"].ToString());
                            cell = sheet1.GetRow(i).GetCell(cel++);
                            if (cell != null) cell.SetCellValue(r["DieuDuong"].ToString());

                        }
                        else
                        {
                            // Paraclinical rows have 14 cells. The service name and test result
                            // sit where the examination log has conclusion and medicines.
                            row2 = (HSSFRow)sheet1.CreateRow(i);

                            int k = 0;

                            // Indexes 0 to 13 are created, so the nurse value in index 13 (column
                            // N) is the last styled cell.
                            while (k < 14)
                            {
                                row2.CreateCell(k);
                                row2.Cells[k].CellStyle = cellMau.CellStyle;
                                k++;
                            }

                            int cel = 0;

                            row2.Cells[cel++].SetCellValue(sott++);
                            row2.Cells[cel++].SetCellValue(CommonLib.DateTimeVNGioPhutToString(CommonLib.convertNgay(r["Ngay"])));
                            NPOI.SS.UserModel.ICell cell = sheet1.GetRow(i).GetCell(cel++);
                            if (cell != null) cell.SetCellValue(r["Ten"].ToString());
                            cell = sheet1.GetRow(i).GetCell(cel++);
                            if (cell != null) cell.SetCellValue(r["Tuoi"].ToString());
                            cell = sheet1.GetRow(i).GetCell(cel++);
                            if (cell != null) cell.SetCellValue(gt.ToString());
                            cell = sheet1.GetRow(i).GetCell(cel++);
                            if (cell != null) cell.SetCellValue(r["SoTheBHYT"].ToString());
                            cell = sheet1.GetRow(i).GetCell(cel++);
                            if (cell != null) cell.SetCellValue(r["DiaChi"].ToString());
                            cell = sheet1.GetRow(i).GetCell(cel++);
                            if (cell != null) cell.SetCellValue(r["NgheNghiep"].ToString());
                            cell = sheet1.GetRow(i).GetCell(cel++);
                            if (cell != null) cell.SetCellValue(r["DanToc"].ToString());
                            cell = sheet1.GetRow(i).GetCell(cel++);
                            // For test rows this holds the same-day examination conclusion when
                            // the earlier lookup found one, and the original value otherwise.
                            if (cell != null) cell.SetCellValue(r["TinhTrangBenh"].ToString());
                            cell = sheet1.GetRow(i).GetCell(cel++);
                            // The service name takes index 10 (column K), where the examination
                            // log writes its conclusion. The test result follows in index 11.
                            if (cell != null) cell.SetCellValue(r["TenDV"].ToString());
                            cell = sheet1.GetRow(i).GetCell(cel++);
                            if (cell != null) cell.SetCellValue(r["KetLuan"].ToString());
                            cell = sheet1.GetRow(i).GetCell(cel++);
                            if (cell != null) cell.SetCellValue(r["BacSi"].ToString());
                            cell = sheet1.GetRow(i).GetCell(cel++);
                            if (cell != null) cell.SetCellValue(r["DieuDuong"].ToString());
                        }

                        // Moves to the next row even when fields are blank, so each record takes
                        // exactly one sheet row.
                        i++;
                    }

                    // The file is written only if the user confirms. Cancelling drops the built
                    // workbook without a message.
                    SaveFileDialog f = new SaveFileDialog();
                    f.Filter = "Excel file (*.xls)|*.xls";

                    DateTime dt1 = DateTime.Now;
                    string bienthe = "";
                    if (mauSoKhamBenh)
                        bienthe = "BaoCaoCacPhongKhoaMauSKB";
                    else bienthe = "BaoCaoCacPhongKhoaMauCLS";

                    // For a run at 14:05:09 on day 3 of month 3, this gives "Thống kê ngày
                    // 3_3_<year> 14h5p9". The parts are not zero-padded.
                    string hh = string.Format("Thống kê ngày {0}_{1}_{2} {3}h{4}p{5}", dt1.Day, dt1.Month, dt1.Year, dt1.Hour, dt1.Minute, dt1.Second, dt1.Millisecond);
                    // The suggested name combines the template variant, the period name and the
                    // current time down to the second.
                    f.FileName += "\\" + bienthe + "_" + _KyBaoCao.Ten + " " + hh + ".xls";
                    
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        // FileMode.Create overwrites an existing file with the same name.
                        FileStream file1 = new FileStream(f.FileName, FileMode.Create);
                        // Writes the whole in-memory workbook, including the template rows that
                        // were left unchanged.
                        hssfworkbook.Write(file1);
                        file1.Close();
                        // Answering Yes opens the folder with the saved file selected. Answering
                        // No just ends the export.
                        if (MessageBox.Show("Xuất ra file excel thành công.\nBạn có muốn mở thư mục vừa lưu?", "Thông báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            GeneralLibs.CommonLib.OpenFolderAndSelectFile(f.FileName);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Every failure after the progress window opens ends up here. Examples are a
                    // missing template, an SQL error, or a test-log department name without '-'.
                    FrmWarning.Show("Thông báo", ex.Message);
                }
                finally
                {
                    sqlCon.Close();
                    FrmProgressBar.FinishShowProgress();
                }
            }
        }

        /// <summary>
        /// btnPreview carries the examination-log caption, so it exports the layout with the
        /// medicine column.
        /// </summary>
        private void btnPreview_Click(object sender, EventArgs e)
        {
            ExportReport(true);
        }
        /// <summary>
        /// Exports the paraclinical layout, with the service name and the same-day examination
        /// conclusion.
        /// </summary>
        private void btnMauCanLamSang_Click(object sender, EventArgs e)
        {
            ExportReport(false);
        }

        /// <summary>
        /// Disposes the container when there is one, then lets the base form dispose its own
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Repositions inherited controls, adds the department picker and its label to panel1, and
        /// adds the second button to the form. The click handlers and the Load handler are also
        /// hooked here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmThamSoSoCacPhongKhoa));
            this.cmbPhongBan = new CustomControls.MultiSearchDropDown();
            this.label6 = new System.Windows.Forms.Label();
            this.btnMauCanLamSang = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.cmbKyBaoCao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(301, 182);
            // 
            // cmbKyBaoCao
            // 
            this.cmbKyBaoCao.EditValue = "Tùy chọn";
            this.cmbKyBaoCao.Location = new System.Drawing.Point(93, 5);
            this.cmbKyBaoCao.Size = new System.Drawing.Size(256, 20);
            // 
            // dtNgayBatDau
            // 
            this.dtNgayBatDau.EditValue = null;
            this.dtNgayBatDau.Location = new System.Drawing.Point(93, 31);
            this.dtNgayBatDau.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.dtNgayBatDau.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtNgayBatDau.Properties.EditFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.dtNgayBatDau.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtNgayBatDau.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.dtNgayBatDau.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtNgayBatDau.Size = new System.Drawing.Size(256, 20);
            // 
            // dtNgayKetThuc
            // 
            this.dtNgayKetThuc.EditValue = null;
            this.dtNgayKetThuc.Location = new System.Drawing.Point(93, 57);
            this.dtNgayKetThuc.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.dtNgayKetThuc.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtNgayKetThuc.Properties.EditFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.dtNgayKetThuc.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtNgayKetThuc.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.dtNgayKetThuc.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtNgayKetThuc.Size = new System.Drawing.Size(256, 20);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmbPhongBan);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Size = new System.Drawing.Size(354, 138);
            this.panel1.Controls.SetChildIndex(this.chkCoBHYT, 0);
            this.panel1.Controls.SetChildIndex(this.chkKhongBHYT, 0);
            this.panel1.Controls.SetChildIndex(this.cmbKyBaoCao, 0);
            this.panel1.Controls.SetChildIndex(this.label2, 0);
            this.panel1.Controls.SetChildIndex(this.dtNgayBatDau, 0);
            this.panel1.Controls.SetChildIndex(this.label1, 0);
            this.panel1.Controls.SetChildIndex(this.dtNgayKetThuc, 0);
            this.panel1.Controls.SetChildIndex(this.label4, 0);
            this.panel1.Controls.SetChildIndex(this.label6, 0);
            this.panel1.Controls.SetChildIndex(this.cmbPhongBan, 0);
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new System.Drawing.Point(12, 156);
            this.btnPreview.Size = new System.Drawing.Size(203, 23);
            this.btnPreview.Text = "Xuất Excel mẫu Sổ khám bệnh";
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // chkKhongBHYT
            // 
            this.chkKhongBHYT.Location = new System.Drawing.Point(121, 110);
            // 
            // chkCoBHYT
            // 
            this.chkCoBHYT.Location = new System.Drawing.Point(9, 110);
            // 
            // cmbPhongBan
            // 
            this.cmbPhongBan.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbPhongBan.DataSource = null;
            this.cmbPhongBan.DisplayColumn = null;
            this.cmbPhongBan.EditValue = null;
            this.cmbPhongBan.Location = new System.Drawing.Point(93, 83);
            this.cmbPhongBan.Name = "cmbPhongBan";
            this.cmbPhongBan.PopupHeight = 293;
            this.cmbPhongBan.PopupWidth = 328;
            this.cmbPhongBan.SearchWithNumber = true;
            this.cmbPhongBan.ShouldSkipChangingEnterToTab = false;
            this.cmbPhongBan.ShowAddButton = false;
            this.cmbPhongBan.Size = new System.Drawing.Size(256, 20);
            this.cmbPhongBan.SortColumn = "";
            this.cmbPhongBan.TabIndex = 24;
            this.cmbPhongBan.ValueColumn = null;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(5, 87);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(58, 13);
            this.label6.TabIndex = 25;
            this.label6.Text = "Phòng ban";
            // 
            // btnMauCanLamSang
            // 
            this.btnMauCanLamSang.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnMauCanLamSang.Image = ((System.Drawing.Image)(resources.GetObject("btnMauCanLamSang.Image")));
            this.btnMauCanLamSang.Location = new System.Drawing.Point(12, 185);
            this.btnMauCanLamSang.Name = "btnMauCanLamSang";
            this.btnMauCanLamSang.Size = new System.Drawing.Size(203, 23);
            this.btnMauCanLamSang.TabIndex = 2007;
            this.btnMauCanLamSang.TabStop = false;
            this.btnMauCanLamSang.Text = "Xuất Excel mẫu Cận lâm sàng";
            this.btnMauCanLamSang.Click += new System.EventHandler(this.btnMauCanLamSang_Click);
            // 
            // FrmThamSoSoCacPhongKhoa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(378, 217);
            this.Controls.Add(this.btnMauCanLamSang);
            this.Name = "FrmThamSoSoCacPhongKhoa";
            this.Text = "Tham số báo cáo Sổ các phòng khoa";
            this.Load += new System.EventHandler(this.FrmThamSoSoCacPhongKhoa_Load);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.btnPreview, 0);
            this.Controls.SetChildIndex(this.btnMauCanLamSang, 0);
            ((System.ComponentModel.ISupportInitialize)(this.cmbKyBaoCao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
