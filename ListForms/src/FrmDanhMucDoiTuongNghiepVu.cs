/*
 * Shows one of four lists from the Lists.DanhMucDoiTuongNghiepVu catalogue (PhongBan, NhanVien,
 * DoiTac, NganHang) in the inherited grid, and opens the matching edit form to create or change a
 * record. The field curChoose is the shared state: each nav bar click sets it and then calls
 * LoadData, and LoadData, CreateNew and Edit all branch on the same four string values, so those
 * values must match in every method. The grid reloads whenever the catalogue singleton raises
 * Change. An Excel import inserts or updates records by code, and the export dumps the whole
 * DoiTuongNghiepVu table through a direct SQL query into a freshly built DataTable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using BasicForms;
using Lists;
using GeneralLibs;
using DevExpress.XtraGrid.Columns;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

namespace ListForms
{
    public partial class FrmDanhMucDoiTuongNghiepVu : FrmBaseListForm2
    {
        /// <summary>
        /// Starts as "PhongBan" so the first LoadData shows that list. Any value other than the
        /// four handled strings makes LoadData, CreateNew and Edit do nothing.
        /// </summary>
        private string curChoose = "PhongBan";

        /// <summary>
        /// InitializeComponent must run first because it builds the nav bar whose LinkClicked
        /// handlers change curChoose. The Disposed handler removes an equal delegate (same target
        /// and method), which detaches the subscription made here. Without that removal, the
        /// singleton would keep this form reachable and call LoadData on it after it closes.
        /// </summary>
        public FrmDanhMucDoiTuongNghiepVu()
        {
            InitializeComponent();
            ((Lists.DanhMucDoiTuong)Lists.DanhMucDoiTuongNghiepVu.Instance).Change += new Lists.DanhMucDoiTuong.ChangeHandler(Instance_Change);
            this.Disposed += delegate
            {
                ((Lists.DanhMucDoiTuong)Lists.DanhMucDoiTuongNghiepVu.Instance).Change -= new Lists.DanhMucDoiTuong.ChangeHandler(Instance_Change);
            };
        }
        /// <summary>
        /// Raised by the shared catalogue, so a save made in any edit form refreshes whichever list
        /// is currently chosen.
        /// </summary>
        private void Instance_Change()
        {
            LoadData();
        }
        /// <summary>
        /// Builds eight columns with visible indices 0 to 7, bound by FieldName to the columns of
        /// the loaded DataView. A FieldName absent from the current list's view shows as an empty
        /// column rather than an error. Two columns display fields under other captions:
        /// NgayThanhToanFix appears as "STT phòng" and SoHopDong as "Ký hiệu phòng".
        /// </summary>
        public override void InitGridColumns()
        {
            GridColumn col_Ma = new GridColumn();
            col_Ma.Caption = "Mã";
            col_Ma.FieldName = "Ma";
            col_Ma.Name = "colMa";
            col_Ma.Visible = true;
            col_Ma.VisibleIndex = 0;

            GridColumn col_Ten = new GridColumn();
            col_Ten.Caption = "Tên";
            col_Ten.FieldName = "Ten";
            col_Ten.Name = "colTen";
            col_Ten.Visible = true;
            col_Ten.VisibleIndex = 1;

            GridColumn col_DiaChi = new GridColumn();
            col_DiaChi.Caption = "Địa chỉ";
            col_DiaChi.FieldName = "DiaChi";
            col_DiaChi.Name = "colDiaChi";
            col_DiaChi.Visible = true;
            col_DiaChi.VisibleIndex = 2;

            GridColumn col_DieuThoai = new GridColumn();
            col_DieuThoai.Caption = "Điện thoại";
            col_DieuThoai.FieldName = "DienThoaiCoDinh";
            col_DieuThoai.Name = "colDienThoai";
            col_DieuThoai.Visible = true;
            col_DieuThoai.VisibleIndex = 3;

            GridColumn col_NgayThanhToanFix = new GridColumn();
            col_NgayThanhToanFix.Caption = "STT phòng";
            col_NgayThanhToanFix.FieldName = "NgayThanhToanFix";
            col_NgayThanhToanFix.Name = "colSTT ";
            col_NgayThanhToanFix.Visible = true;
            col_NgayThanhToanFix.VisibleIndex = 4;

            GridColumn col_SoHopDong = new GridColumn();
            col_SoHopDong.Caption = "Ký hiệu phòng";
            col_SoHopDong.FieldName = "SoHopDong";
            col_SoHopDong.Name = "colKyHieuPhong ";
            col_SoHopDong.Visible = true;
            col_SoHopDong.VisibleIndex = 5;

            GridColumn col_XuLyGopBenhNhanByPKQ = new GridColumn();
            col_XuLyGopBenhNhanByPKQ.Caption = "Xử lý gộp các chỉ định bằng 1 phiếu KQ";
            col_XuLyGopBenhNhanByPKQ.FieldName = "XuLyAllByPKQ";
            col_XuLyGopBenhNhanByPKQ.Name = "colXuLyGopBenhNhanByPKQ";
            col_XuLyGopBenhNhanByPKQ.Visible = true;
            col_XuLyGopBenhNhanByPKQ.VisibleIndex = 6;

            GridColumn col_XuLyGopBenhNhanBySKB = new GridColumn();
            col_XuLyGopBenhNhanBySKB.Caption = "Xử lý gộp các CĐ + PĐK bằng 1 Sổ khám";
            col_XuLyGopBenhNhanBySKB.FieldName = "XuLyAllBySKB";
            col_XuLyGopBenhNhanBySKB.Name = "colXuLyGopBenhNhanBySKB";
            col_XuLyGopBenhNhanBySKB.Visible = true;
            col_XuLyGopBenhNhanBySKB.VisibleIndex = 7;

            gridViewDsDoiTuong.Columns.AddRange(new GridColumn[] { col_Ma, col_Ten, col_DiaChi, col_DieuThoai, col_NgayThanhToanFix, col_SoHopDong, col_XuLyGopBenhNhanByPKQ, col_XuLyGopBenhNhanBySKB });

        }
        /// <summary>
        /// Picks the catalogue query from curChoose and binds its DataView. Any exception is
        /// swallowed, so a failed query leaves the grid showing the previous list with no message.
        /// </summary>
        public override void LoadData()
        {
            try
            {
                // The NhanVien item is hidden in the designer, so this branch is reached only if
                // that item is made visible.
                if (curChoose == "NhanVien")
                {
                    gridDSDoiTuong.DataSource = Lists.DanhMucDoiTuongNghiepVu.GetDanhMucNhanVien().DataView;
                }
                else if (curChoose == "DoiTac")
                {
                    gridDSDoiTuong.DataSource = Lists.DanhMucDoiTuongNghiepVu.GetAllDanhMucDoiTac().DataView;
                }
                else if (curChoose == "NganHang")
                {
                    gridDSDoiTuong.DataSource = Lists.DanhMucDoiTuongNghiepVu.GetDanhMucNganHang().DataView;
                }
                else if (curChoose == "PhongBan")
                {
                    gridDSDoiTuong.DataSource = Lists.DanhMucDoiTuongNghiepVu.GetDanhMucPhongBan().DataView;
                }
            }
            catch (Exception)
            {
            	
            }

        }
        /// <summary>
        /// Passes null to each edit form in place of an existing record. Nothing here reloads the
        /// grid; the new row appears only if the Change event subscribed in the constructor fires.
        /// Errors are swallowed silently, unlike Edit, which reports them.
        /// </summary>
        public override void CreateNew()
        {
            try
            {
                if (curChoose == "PhongBan")
                {
                    FrmEditPhongBan f = new FrmEditPhongBan(null);
                    f.ShowDialog();
                }
                else if (curChoose == "NhanVien")
                {
                    FrmEditNhanVien f = new FrmEditNhanVien(null);
                    f.ShowDialog();
                   
                }
                else if (curChoose == "NganHang")
                {
                    FrmEditNganHang f = new FrmEditNganHang(null);
                    f.ShowDialog();
                }
                else if (curChoose == "DoiTac")
                {
                    FrmEditDoiTac f = new FrmEditDoiTac(null);
                    f.ShowDialog();
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Acts on the first selected row only, even when several are selected. No selection, or a
        /// row that is not a DataRowView (such as a group row), does nothing.
        /// </summary>
        protected override void Edit()
        {
            try
            {
                int[] rows = gridViewDsDoiTuong.GetSelectedRows();
                if (rows != null)
                    if (rows.Length > 0)
                    {
                        int iRow = rows[0];
                        object obj = gridViewDsDoiTuong.GetRow(iRow);
                        if (obj != null)
                        {
                            if (obj is System.Data.DataRowView)
                            {
                                // Assumes the first column of the underlying row is the record's
                                // Guid. Any other type throws InvalidCastException, which the
                                // catch below shows and logs.
                                System.Guid recID = (Guid)((System.Data.DataRowView)(obj)).Row.ItemArray[0];
                                if (curChoose == "NhanVien")
                                {
                                    // Whatever GetByID returns is passed on unchecked, so a
                                    // missing ID reaches the form as null, the same argument
                                    // CreateNew uses.
                                    FrmEditNhanVien f = new FrmEditNhanVien(Lists.DanhMucDoiTuongNghiepVu.Instance.GetByID(recID));
                                    f.ShowDialog();
                                }
                                else if (curChoose == "PhongBan")
                                {
                                    FrmEditPhongBan f = new FrmEditPhongBan(Lists.DanhMucDoiTuongNghiepVu.Instance.GetByID(recID));
                                   
                                    f.ShowDialog();
                                }
                                else if (curChoose == "NganHang")
                                {
                                    FrmEditNganHang f = new FrmEditNganHang(Lists.DanhMucDoiTuongNghiepVu.Instance.GetByID(recID));
                                    f.ShowDialog();
                                }
                                else if (curChoose == "DoiTac")
                                {
                                    FrmEditDoiTac f = new FrmEditDoiTac(Lists.DanhMucDoiTuongNghiepVu.Instance.GetByID(recID));
                                    f.ShowDialog();
                                }
                            }
                        }
                    }
            }
            catch (Exception Ex)
            {
                FrmExceptionNotifier.ShowAndLog(Ex);
            }
        }
        /// <summary>
        /// Deletes the record behind the first selected row after a Yes/No confirmation, whichever
        /// list curChoose shows. Unlike Edit, errors are not shown here but rethrown to the caller
        /// in one of two forms.
        /// </summary>
        protected override void Delete()
        {
            try
            {
                int[] rows = gridViewDsDoiTuong.GetSelectedRows();
                if (rows != null)
                    if (rows.Length > 0)
                    {
                        int iRow = rows[0];
                        object obj = gridViewDsDoiTuong.GetRow(iRow);
                        if (obj != null)
                        {
                            if (obj is System.Data.DataRowView)
                            {
                                System.Guid recID = (Guid)((System.Data.DataRowView)(obj)).Row.ItemArray[0];
                                // A Guid with no matching record returns null and skips both the
                                // prompt and the delete.
                                Lists.DoiTuongNghiepVu temp = Lists.DanhMucDoiTuongNghiepVu.Instance.GetByID(recID);
                                if (temp != null)
                                {
                                    if (MessageBox.Show("Bạn có thực sự muốn xóa đối tượng nghiệp vụ", "Xác nhận", MessageBoxButtons.YesNo) == DialogResult.No)
                                        return;
                                    else
                                        temp.DeleteFromDB();
                                }
                            }
                        }
                    }
            }
            catch (System.Data.SqlClient.SqlException e)
            {
                // SQL errors, such as a row still referenced elsewhere, become a CustomException
                // carrying the text built by GetSqlExceptionMessage.
                throw new GeneralLibs.CustomException(GeneralLibs.CustomException.GetSqlExceptionMessage(e));
            }
            catch (Exception ex)
            {
                // A CustomException passes through unchanged. Any other exception is replaced by a
                // plain Exception that keeps only the message.
                if (ex is GeneralLibs.CustomException)
                    throw (GeneralLibs.CustomException)ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// curChoose must be set before LoadData, since LoadData reads it to choose the query. The
        /// other three handlers follow the same order.
        /// </summary>
        private void iNhanVien_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            curChoose = "NhanVien";
            LoadData();
        }

        private void iPhongBan_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            curChoose = "PhongBan";
            LoadData();
        }

        private void iDoiTac_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            curChoose = "DoiTac";
            LoadData();
        }

        private void iNganHang_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            curChoose = "NganHang";
            LoadData();
        }

        /// <summary>
        /// Reads the active sheet of a chosen workbook and inserts or updates one record per row,
        /// matched by the code in column 2. Row 1 is skipped as a header and column 1 is never
        /// read.
        /// </summary>
        protected override void ImportFromExcel()
        {
            try
            {
                System.Windows.Forms.OpenFileDialog dialog1 = new System.Windows.Forms.OpenFileDialog();
                dialog1.Filter = "Excel file|*.xlsx;*.xls";

                if (dialog1.ShowDialog() == DialogResult.OK)
                {
                    string szFileName = dialog1.FileName;

                    // Creates a COM object from a fixed class ID and casts it to an Excel
                    // Application; the file is then opened read-only.
                    Microsoft.Office.Interop.Excel.Application appExcel = (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
                    Microsoft.Office.Interop.Excel.Workbook workbook = appExcel.Workbooks.Open(szFileName, 0, true, 5, "", "",
                                                                    true, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0);
                    Microsoft.Office.Interop.Excel.Worksheet workSheet = (Microsoft.Office.Interop.Excel.Worksheet)workbook.ActiveSheet;
                    Microsoft.Office.Interop.Excel.Range excelRange = (Microsoft.Office.Interop.Excel.Range)workSheet.UsedRange;

                    // A sheet whose used range has fewer than three columns is ignored with no
                    // message.
                    if (excelRange.Columns.Count >= 3)
                    {
                        FrmProgressBar.StartShowProgress();

                        Hashtable temp = new Hashtable();
                        string strfaild = "";

                        int count = 1;
                        // Rows.Count is read from the COM range on every pass; the loop stops at
                        // the last used row.
                        for (int i = 2; i <= excelRange.Rows.Count; i++)
                        {
                            try
                            {
                                Lists.DoiTuongNghiepVu DF = null;
                                string strMa = "";
                                string strTen = "";
                                string strDiaChi = "";
                                string strDienThoai = "";
                                string strNguoiGD = "";
                                string strEmail = "";

                                // Both flags start true, and Convert.ToBoolean only runs when at
                                // least six columns are used. An empty cell gives Value2 null,
                                // which converts to false. Text such as "x" throws, is caught, and
                                // leaves the flag true.
                                bool isKH = true, isNCC = true;

                                // The code comes from the cell's displayed Text, while the other
                                // fields use Value2. A code formatted in the sheet, such as with
                                // leading zeros, is matched as shown.
                                strMa = ((excelRange.Cells[i, 2] as Microsoft.Office.Interop.Excel.Range).Text).ToString();
                                try
                                {
                                    DF = Lists.DanhMucDoiTuongNghiepVu.Instance.GetByMa(strMa);

                                    // An empty name cell has a null Value2, so ToString throws.
                                    // The outer catch then leaves strTen empty and skips the
                                    // optional columns, and the row falls into the rejected
                                    // branch.
                                    strTen = ((excelRange.Cells[i, 3] as Microsoft.Office.Interop.Excel.Range).Value2).ToString();
                                    // Columns 4 to 9 are read only when at least six columns are
                                    // used. Each read has its own catch, so a missing value leaves
                                    // that field empty (or the flag true) without affecting the
                                    // rest.
                                    if (excelRange.Columns.Count >= 6)
                                    {
                                        try
                                        {
                                            strDiaChi = ((excelRange.Cells[i, 4] as Microsoft.Office.Interop.Excel.Range).Value2).ToString();
                                        }
                                        catch (Exception) { }

                                        try
                                        {
                                            strDienThoai = ((excelRange.Cells[i, 5] as Microsoft.Office.Interop.Excel.Range).Value2).ToString();
                                        }
                                        catch (Exception) { }

                                        try
                                        {
                                            strNguoiGD = ((excelRange.Cells[i, 6] as Microsoft.Office.Interop.Excel.Range).Value2).ToString();
                                        }
                                        catch (Exception) { }

                                        try
                                        {
                                            strEmail = ((excelRange.Cells[i, 7] as Microsoft.Office.Interop.Excel.Range).Value2).ToString();
                                        }
                                        catch (Exception) { }

                                        try
                                        {
                                            isKH = Convert.ToBoolean((excelRange.Cells[i, 8] as Microsoft.Office.Interop.Excel.Range).Value2);
                                        }
                                        catch (Exception) { }
                                        try
                                        {
                                            isNCC = Convert.ToBoolean((excelRange.Cells[i, 9] as Microsoft.Office.Interop.Excel.Range).Value2);
                                        }
                                        catch (Exception) { }

                                    }

                                }
                                catch (Exception) { }

                                // Rows need both a code and a name. Otherwise they are listed in
                                // strfaild instead of being written.
                                if (strMa != "" && strTen != "")
                                {
                                    if (DF == null)
                                    {
                                        // Both the insert and update paths set the same fields and
                                        // force the bank, employee and department flags to false.
                                        // An imported row therefore keeps only the customer and
                                        // supplier flags read from the sheet.
                                        DF = Lists.DanhMucDoiTuongNghiepVu.Instance.NewDoiTuong();

                                        DF.LaKhachHang = isKH;
                                        DF.LaNhaCungCap = isNCC;
                                        DF.LaNganHang = false;
                                        DF.LaNhanVien = false;
                                        DF.LaPhongBan = false;

                                        DF.Ma = strMa;
                                        DF.Ten = strTen;
                                        DF.DiaChi = strDiaChi;
                                        DF.DienThoaiCoDinh = strDienThoai;
                                        DF.NguoiGiaoDich = strNguoiGD;
                                        DF.Email = strEmail;

                                        DF.InsertToDB();
                                    }
                                    else
                                    {
                                        DF.LaKhachHang = isKH;
                                        DF.LaNhaCungCap = isNCC;
                                        DF.LaNganHang = false;
                                        DF.LaNhanVien = false;
                                        DF.LaPhongBan = false;

                                        DF.Ma = strMa;
                                        DF.Ten = strTen;
                                        DF.DiaChi = strDiaChi;
                                        DF.DienThoaiCoDinh = strDienThoai;
                                        DF.NguoiGiaoDich = strNguoiGD;
                                        DF.Email = strEmail;

                                        DF.UpdateToDB();
                                    }

                                    // count increases only for written rows, so after three
                                    // written rows the status reads "Đã xử lý 3 đối tác".
                                    FrmProgressBar.Status = "Đã xử lý " + count.ToString() + " đối tác ";
                                    count++;
                                }
                                else
                                {
                                    if (temp.ContainsKey(strMa))
                                        temp.Add(strMa, DF);
                                    // A row with an empty code still appends ", ". For example, a
                                    // nameless row with code "A" followed by a row with no code
                                    // gives "A, , ", which the trim below turns into "A, ".
                                    strfaild = strfaild + strMa + ", ";
                                }
                            }
                            catch (System.Data.SqlClient.SqlException e)
                            {
                                // An error on any row ends the whole import. Rows written before
                                // it stay in the database, and the outer catch reports the error.
                                throw new GeneralLibs.CustomException(GeneralLibs.CustomException.GetSqlExceptionMessage(e));
                            }
                            catch (Exception ex)
                            {
                                if (ex is GeneralLibs.CustomException)
                                    throw (GeneralLibs.CustomException)ex;
                                throw new Exception(ex.Message);
                            }

                        }
                        // Closes the workbook without saving, so the source file is not modified.
                        workbook.Close(false, szFileName, true);

                        FrmProgressBar.FinishShowProgress();
                        // Removes only the one trailing separator left by the last rejected row.
                        if (strfaild.EndsWith(", "))
                            strfaild = strfaild.Substring(0, strfaild.Length - 2);
                        if (strfaild.Length > 0)
                            MessageBox.Show("Các đối tác có mã sau đã cập nhật: " + strfaild, "Các mã trùng");
                        else
                            MessageBox.Show("Đã kết thúc nhập danh sách đối tác từ excel", "Kết thúc nhập đối tác");
                    }
                }
            }
            catch (Exception Ex)
            {
                FrmExceptionNotifier.ShowAndLog(Ex);
            }
        }
        /// <summary>
        /// Exports through ExportFromExcelTheoFormat; the current curChoose list is not used.
        /// </summary>
        protected override void ExportFromExcel()
        {
            ExportFromExcelTheoFormat();
        }
        /// <summary>
        /// Builds the empty target table. Its name must match the lookup in
        /// ExportFromExcelTheoFormat, and its column names must match the SQL aliases so that Fill
        /// maps each result column by name. An error here is shown and leaves ds without the table.
        /// </summary>
        private void PreparingTableForExportExcel(ref DataSet ds)
        {
            try
            {
                DataTable table = new DataTable();
                table.TableName = "Danh muc Khach hang - Doi tac";
                table.Columns.Add("Mã", typeof(string));
                table.Columns.Add("Tên nhóm", typeof(string));
                table.Columns.Add("Địa chỉ", typeof(string));
                table.Columns.Add("Điện thoại", typeof(string));
                table.Columns.Add("Người giao dịch", typeof(string));
                table.Columns.Add("Email", typeof(string));
                table.Columns.Add("Là khách hàng", typeof(int));
                table.Columns.Add("Là Nhà cung cấp", typeof(int));

                ds.Tables.Add(table);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }

        }
        /// <summary>
        /// Fills the prepared table with every DoiTuongNghiepVu row, whatever list is shown, and
        /// hands it to ExportToExcel. A failed query is reported, and the export still runs with
        /// whatever rows the table holds.
        /// </summary>
        protected void ExportFromExcelTheoFormat()
        {
            DataSet ds = new DataSet();
            PreparingTableForExportExcel(ref ds);
            // This name must match the TableName set in PreparingTableForExportExcel; a mismatch
            // or a failed preparation yields null here.
            DataTable table = ds.Tables["Danh muc Khach hang - Doi tac"];

            System.Data.SqlClient.SqlConnection cnn = new System.Data.SqlClient.SqlConnection(GeneralLibs.LocalSettings.ConnectString);

            try
            {
                cnn.Open();

                // Each alias equals a column name in the prepared table, so Fill writes into those
                // typed columns instead of adding new ones.
                string strSQL = "SELECT Ma 'Mã', Ten 'Tên nhóm', DiaChi 'Địa chỉ', DienThoaiCoDinh 'Điện thoại', \n" +
                "NguoiGiaoDich 'Người giao dịch', Email, LaKhachHang 'Là khách hàng', LaNhaCungCap 'Là Nhà cung cấp' \n" +
                "FROM DoiTuongNghiepVu";

                System.Data.SqlClient.SqlCommand cmd = new System.Data.SqlClient.SqlCommand(strSQL, cnn);

                System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter();
                da.SelectCommand = cmd;
                da.Fill(table);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            try
            {
                // Year, month and day come first, and month and day are not zero-padded, so a
                // single-digit month gives one digit. The company name from Config is placed in
                // parentheses at the end.
                string fileName = string.Format("{1}-{2}-{3} Danh mục Khách hàng - Đối tác({0})", Config.TenDoanhNghiep, DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);

                // The progress window opens just before the export and closes after it. If
                // ExportDataToExcel throws, FinishShowProgress is skipped and the catch below
                // reports the error.
                BasicForms.FrmProgressBar.StartShowProgress("Đang xuất dữ liệu ra excel");
                ExportToExcel.ExportDataToExcel(table, fileName);
                BasicForms.FrmProgressBar.FinishShowProgress();
             }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }

        }
    }
}
