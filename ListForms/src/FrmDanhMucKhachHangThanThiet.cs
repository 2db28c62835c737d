/*
 * Shows a list of business entities in a DevExpress grid and lets the user create, edit, delete,
 * import and export them. The constructor subscribes to the shared
 * DanhMucDoiTuongNghiepVu.Instance Change event, so every change the singleton reports triggers
 * LoadData. Dispose removes that subscription. Create and Edit open FrmEditKhachHangThanThiet as a
 * modal dialog, and Delete confirms before calling DeleteFromDB. Import drives Excel through COM:
 * it validates the sheet name and eight header cells, then upserts one record per row. Export
 * fills an eight-column DataTable from SQL and passes it to ExportToExcel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Lists;
using System.Data.SqlClient;
using BasicForms;
using GeneralLibs;
using System.Reflection;
using System.Data;
using Microsoft.Office.Interop.Excel;
using System.Collections;
using System.Runtime.InteropServices;

namespace ListForms
{
    public class FrmDanhMucKhachHangThanThiet : FrmBaseListFormKhachHangThanThiet
    {
        private System.ComponentModel.IContainer components = null;

        private ImageList imageList1;
        private ImageList imageList2;

        public FrmDanhMucKhachHangThanThiet()
        {
            InitializeComponent();
            // The singleton holds this handler, and through it this form, until Dispose removes
            // it, so the form stays reachable while subscribed.
            DanhMucDoiTuongNghiepVu.Instance.Change += new DanhMucDoiTuong.ChangeHandler(Instance_Change);
        }

        private void Instance_Change()
        {
            LoadData();
        }

        public override void InitGridColumns()
        {
            // The "Facebook" caption is bound to the Website field, and the "Điện thoại" column to
            // DienThoaiCoDinh.
            gridViewDsDoiTuong.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            new DevExpress.XtraGrid.Columns.GridColumn() { Caption = "Mã", FieldName = "Ma", Name = "colMa", Visible = true, VisibleIndex = 0 },
            new DevExpress.XtraGrid.Columns.GridColumn() { Caption = "Tên", FieldName = "Ten", Name = "colTen", Visible = true, VisibleIndex = 1 },
            new DevExpress.XtraGrid.Columns.GridColumn() { Caption = "Địa chỉ", FieldName = "DiaChi", Name = "colDiaChi", Visible = true, VisibleIndex = 2 },
            new DevExpress.XtraGrid.Columns.GridColumn() { Caption = "Điện thoại", FieldName = "DienThoaiCoDinh", Name = "colDienThoai", Visible = true, VisibleIndex = 3 },
            new DevExpress.XtraGrid.Columns.GridColumn() { Caption = "Facebook", FieldName = "Website", Name = "colFacebook", Visible = true, VisibleIndex = 4 },
            new DevExpress.XtraGrid.Columns.GridColumn() { Caption = "Email", FieldName = "Email", Name = "colEmail", Visible = true, VisibleIndex = 5 }});
        }

        public override void LoadData()
        {
            try
            {
                // The grid binds to the DataView of the returned list; any exception is swallowed,
                // leaving the previous DataSource displayed.
                gridDSDoiTuong.DataSource = ((DanhMucDoiTuong)DanhMucDoiTuongNghiepVu.GetAllDanhMucKhachHangVip()).DataView;
            }
            catch
            {
            }
        }

        public override void CreateNew()
        {
            try
            {
                // Passing null opens the editor for a new record; nothing reloads here after the
                // dialog closes, so the grid updates only through the Change subscription.
                FrmEditKhachHangThanThiet frm = new FrmEditKhachHangThanThiet(null);
                frm.ShowDialog();
            }
            catch (Exception)
            {
            }
        }

        protected override void Edit()
        {
            try
            {
                // Only the first selected handle is used; with three rows selected, only
                // rowhandle[0] is edited.
                int[] rowhandle = gridViewDsDoiTuong.GetSelectedRows();
                if (rowhandle != null && rowhandle.Length > 0)
                {
                    int selectedRowIndex = rowhandle[0];
                    object r = gridViewDsDoiTuong.GetRow(selectedRowIndex);
                    if (r != null && r is System.Data.DataRowView)
                    {
                        // Column 0 of the row view must hold the entity's Guid; any other type
                        // throws an InvalidCastException, which the catch below reports.
                        Guid ID = (Guid)((System.Data.DataRowView)r)[0];
                        FrmEditKhachHangThanThiet frm = new FrmEditKhachHangThanThiet(DanhMucDoiTuongNghiepVu.Instance.GetByID(ID));
                        frm.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        protected override void Delete()
        {
            try
            {
                int[] rowhandle = gridViewDsDoiTuong.GetSelectedRows();
                if (rowhandle != null && rowhandle.Length > 0)
                {
                    int selectedRowIndex = rowhandle[0];
                    object r = gridViewDsDoiTuong.GetRow(selectedRowIndex);
                    if (r != null && r is System.Data.DataRowView)
                    {
                        Guid ID = (Guid)((System.Data.DataRowView)r)[0];
                        // A null lookup result skips the prompt and deletes nothing, without any
                        // message.
                        DoiTuongNghiepVu doituongNCC = DanhMucDoiTuongNghiepVu.Instance.GetByID(ID);

                        if (doituongNCC != null)
                        {
                            // Answering No returns before DeleteFromDB, so nothing is removed.
                            if (MessageBox.Show("Bạn có thực sự muốn xóa khách hàng thân thiết", "Xác nhận", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                                return;

                            doituongNCC.DeleteFromDB();
                        }
                    }
                }
            }
            catch (SqlException sqlex)
            {
                // SQL errors are turned into a CustomException with a readable message and
                // rethrown to the caller instead of being shown here.
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlex));
            }
            catch (Exception ex)
            {
                // A CustomException passes through as is; any other exception is rethrown as a
                // plain Exception carrying only its message.
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
        }

        protected override void ImportFromExcel()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Excel file(*.xls)|*.xls|All files (*.*)|*.*";
            dlg.Multiselect = false;
            if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return;

            string strFileName = dlg.FileName;
            if (strFileName == null)
            {
                MessageBox.Show("Không lấy được tên file!", "Lỗi dữ liệu", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // Starts an Excel instance through COM automation; every exit path below must close
            // the workbook and call Quit.
            ApplicationClass xlApp = new ApplicationClass();
            if (xlApp == null)
            {
                MessageBox.Show("Không có ứng dụng Excel được cài đặt trên máy tính!", "Lỗi cài đặt", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            Workbook wbData = xlApp.Workbooks.Open(strFileName, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
            // Excel collections are 1-based, so this is the first sheet; any other sheets in the
            // workbook are never read.
            Worksheet wsData = (Worksheet)wbData.Worksheets[1];            
            Range excelRange = wsData.UsedRange;

            //check format
            if (wsData.Name != "Khach hang - Doi tac")
            {
                MessageBox.Show("Sai cấu trúc file excel. Tên sheet phải là \"Khach hang - Doi tac\"", "Cấu trúc file excel sai", MessageBoxButtons.OK, MessageBoxIcon.Error);
                wbData.Close(false, Missing.Value, Missing.Value);
                xlApp.Quit();
                return;
            }
 

            // Headers are lowercased and trimmed, so "  MÃ " in A1 passes as "mã"; column B is
            // expected to read "tên nhóm".
            string data_c1 = GeneralLibs.CommonLib.ConvertToString(wsData.Range["A1", "A1"].Value2).ToLower().Trim();//Mã
            string data_c2 = GeneralLibs.CommonLib.ConvertToString(wsData.Range["B1", "B1"].Value2).ToLower().Trim();//Tên nhóm
            string data_c3 = GeneralLibs.CommonLib.ConvertToString(wsData.Range["C1", "C1"].Value2).ToLower().Trim();//Địa chỉ
            string data_c4 = GeneralLibs.CommonLib.ConvertToString(wsData.Range["D1", "D1"].Value2).ToLower().Trim();//Điện thoại
            string data_c5 = GeneralLibs.CommonLib.ConvertToString(wsData.Range["E1", "E1"].Value2).ToLower().Trim();//Người giao dịch
            string data_c6 = GeneralLibs.CommonLib.ConvertToString(wsData.Range["F1", "F1"].Value2).ToLower().Trim();//Email
            string data_c7 = GeneralLibs.CommonLib.ConvertToString(wsData.Range["G1", "G1"].Value2).ToLower().Trim();//Là khách hàng
            string data_c8 = GeneralLibs.CommonLib.ConvertToString(wsData.Range["H1", "H1"].Value2).ToLower().Trim();//Là Nhà cung cấp

            // All eight headers must match in order A through H; one mismatch closes the workbook
            // without saving and aborts the import.
            if (data_c1 != "mã" || data_c2 != "tên nhóm" || data_c3 != "địa chỉ" || data_c4 != "điện thoại" || data_c5 != "người giao dịch" || data_c6 != "email" || data_c7 != "là khách hàng" || data_c8 != "là nhà cung cấp")
            {
                MessageBox.Show("Sai cấu trúc file excel hoặc tên header", "Cấu trúc file excel sai", MessageBoxButtons.OK, MessageBoxIcon.Error);
                wbData.Close(false, Missing.Value, Missing.Value);
                xlApp.Quit();
                return;
            }

            // Existing records are keyed by code; this table decides update versus create and is
            // extended as new codes are created.
            Hashtable dmKhachHangNhaCungCap = DanhMucDoiTuongNghiepVu.GetDanhMucKhachHangNhaCungCap();

            string Ma = "";
            // Row 1 holds the headers, so data starts at row 2.
            int j = 2;//start at row 2 to get data
            while(true)
            {
                // The loop stops at the first row whose column A is blank after trimming; with
                // rows 2–5 filled, row 6 empty and row 7 filled, row 7 is never read.
                Ma = GeneralLibs.CommonLib.ConvertToString(wsData.Range["A" + j.ToString(), "A" + j.ToString()].Value2).Trim();

                if (Ma == "")
                    break;

                try
                {
                    DoiTuongNghiepVu doiTuongNghiepVu = null;

                    string Ten = GeneralLibs.CommonLib.ConvertToString(wsData.Range["B" + j.ToString(), "B" + j.ToString()].Value2).Trim();
                    string DiaChi = GeneralLibs.CommonLib.ConvertToString(wsData.Range["C" + j.ToString(), "C" + j.ToString()].Value2).Trim();
                    string DienThoai = GeneralLibs.CommonLib.ConvertToString(wsData.Range["D" + j.ToString(), "D" + j.ToString()].Value2).Trim();
                    string NguoiGiaoDich = GeneralLibs.CommonLib.ConvertToString(wsData.Range["E" + j.ToString(), "E" + j.ToString()].Value2).Trim();
                    string Email = GeneralLibs.CommonLib.ConvertToString(wsData.Range["F" + j.ToString(), "F" + j.ToString()].Value2).Trim();
                    // Columns G and H go through ConvertToBoolean to set the customer and supplier
                    // flags.
                    bool isKhachHang = GeneralLibs.CommonLib.ConvertToBoolean(wsData.Range["G" + j.ToString(), "G" + j.ToString()].Value2);
                    bool isNhaCungCap = GeneralLibs.CommonLib.ConvertToBoolean(wsData.Range["H" + j.ToString(), "H" + j.ToString()].Value2);

                    if (Ma == "")
                        throw new CustomException("Thiếu thông tin mã");

                    // For a known code, Ma is kept and only the name and the fields below are
                    // overwritten.
                    if (dmKhachHangNhaCungCap.ContainsKey(Ma))
                    {
                        //update            
                        doiTuongNghiepVu = dmKhachHangNhaCungCap[Ma] as DoiTuongNghiepVu;
                        doiTuongNghiepVu.Ten = Ten;
                    }
                    else
                    {
                        doiTuongNghiepVu = DanhMucDoiTuongNghiepVu.Instance.NewDoiTuong();
                        doiTuongNghiepVu.Ma = Ma;
                        doiTuongNghiepVu.Ten = Ten;
                        // Adding the new object to the table makes a later row with the same code
                        // in this file update that object instead of creating another.
                        dmKhachHangNhaCungCap.Add(Ma, doiTuongNghiepVu);
                    }
                    doiTuongNghiepVu.DiaChi = DiaChi;
                    doiTuongNghiepVu.DienThoaiCoDinh = DienThoai;
                    doiTuongNghiepVu.NguoiGiaoDich = NguoiGiaoDich;
                    doiTuongNghiepVu.Email = Email;
                    doiTuongNghiepVu.LaKhachHang = isKhachHang;
                    doiTuongNghiepVu.LaNhaCungCap = isNhaCungCap; 
                                       
                    // Whichever branch built the object, the database check decides between
                    // UpdateToDB and InsertToDB.
                    if (DanhMucDoiTuong.CheckExistInDB(doiTuongNghiepVu, "DoiTuongNghiepVu")) doiTuongNghiepVu.UpdateToDB(); else doiTuongNghiepVu.InsertToDB();
                }
                catch (CustomException cus)
                {
                    // A row's error is shown and the loop goes on; j is incremented after the
                    // catch, so a failing row is skipped, not retried.
                    cus.Show();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Lỗi");
                }
                j++;
            }
            // Closes without saving, since the workbook is only read.
            wbData.Close(false, Missing.Value, Missing.Value);
            xlApp.Quit();
        }

        protected override void ExportFromExcel()
        {
            // Export always uses the fixed eight-column format below.
            ExportFromExcelTheoFormat();
        }

        /// <summary>
        /// Builds an empty table whose name and column captions are the targets of the adapter
        /// mappings in ExportFromExcelTheoFormat.
        /// </summary>
        private void PreparingTableForExportExcel(ref DataSet ds)
        {
            try
            {
                DataTable dataTable = new DataTable();
                // This name must equal the mapping target and the table lookup before export, or
                // Fill would create a separate table.
                dataTable.TableName = "Danh muc Khach hang - Doi tac";
                dataTable.Columns.Add("Mã", typeof(string));
                dataTable.Columns.Add("Tên nhóm", typeof(string));
                dataTable.Columns.Add("Địa chỉ", typeof(string));
                dataTable.Columns.Add("Điện thoại", typeof(string));
                dataTable.Columns.Add("Người giao dịch", typeof(string));
                dataTable.Columns.Add("Email", typeof(string));
                // The flags are int columns because the query emits the constants 1 and 0.
                dataTable.Columns.Add("Là khách hàng", typeof(int));
                dataTable.Columns.Add("Là Nhà cung cấp", typeof(int));
                ds.Tables.Add(dataTable);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        protected void ExportFromExcelTheoFormat()
        {
            try
            {
                DataSet ds = new DataSet();
                // ds.Tables[0] is the table just prepared, provided no exception was swallowed
                // inside PreparingTableForExportExcel.
                PreparingTableForExportExcel(ref ds);
                DataTable tableDanHSachKhach = ds.Tables[0];

                SqlConnection conn = GeneralLibs.CommonLib.GetSqlConnection();
                // Selects entities whose group code starts with '02KH', excluding the
                // DoiTuong.NO_ID record; every row is exported with customer = 1 and supplier = 0.
                string sqL = "SELECT a0_doituongnghiepvu.ma, a0_doituongnghiepvu.ten, a0_doituongnghiepvu.DiaChi, a0_doituongnghiepvu.DienThoaiCoDinh,a0_doituongnghiepvu.NguoiGiaoDich, a0_doituongnghiepvu.email, 1 AS Expr1, 0 AS Expr2 FROM  a0_doituongnghiepvu INNER JOIN a0_nhomdoituong ON a0_doituongnghiepvu.nhomdoituongid = a0_nhomdoituong.id AND a0_nhomdoituong.mac LIKE '02KH%' WHERE DoiTuongID <> @NoID";
                SqlCommand comm = new SqlCommand(sqL, conn);
                comm.Parameters.AddWithValue("@NoID", DoiTuong.NO_ID);

                SqlDataAdapter adapter = new SqlDataAdapter(comm);
                // "Table" is the default source name Fill uses, so results land in the prepared
                // table under the same headers the import checks after lowercasing.
                System.Data.Common.DataTableMapping mapping = adapter.TableMappings.Add("Table", "Danh muc Khach hang - Doi tac");
                mapping.ColumnMappings.Add("ma", "Mã");
                mapping.ColumnMappings.Add("ten", "Tên nhóm");
                mapping.ColumnMappings.Add("DiaChi", "Địa chỉ");
                mapping.ColumnMappings.Add("DienThoaiCoDinh", "Điện thoại");
                mapping.ColumnMappings.Add("NguoiGiaoDich", "Người giao dịch");
                mapping.ColumnMappings.Add("email", "Email");
                mapping.ColumnMappings.Add("Expr1", "Là khách hàng");
                mapping.ColumnMappings.Add("Expr2", "Là Nhà cung cấp");
                // Fill appends the rows into the existing mapped table instead of adding a new
                // one.
                adapter.Fill(ds);                

                GeneralLibs.ExportToExcel.ExportDataToExcel(ds.Tables["Danh muc Khach hang - Doi tac"]);
            }
            catch(Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removing a fresh delegate works because delegates compare equal by target and
                // method.
                DanhMucDoiTuongNghiepVu.Instance.Change -= new DanhMucDoiTuong.ChangeHandler(Instance_Change);
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Called once from the constructor; the image streams are read from the resources of
        /// FrmDanhMucDoiTuongNghiepVu, and Name is set to that string.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDanhMucDoiTuongNghiepVu));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "");
            this.imageList1.Images.SetKeyName(4, "");
            this.imageList1.Images.SetKeyName(5, "");
            this.imageList1.Images.SetKeyName(6, "");
            this.imageList1.Images.SetKeyName(7, "");
            this.imageList1.Images.SetKeyName(8, "");
            this.imageList1.Images.SetKeyName(9, "Nhanvien");
            this.imageList1.Images.SetKeyName(10, "XP-dollar.png");
            this.imageList1.Images.SetKeyName(11, "XP-house.png");
            this.imageList1.Images.SetKeyName(12, "XP-meeting.png");
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Magenta;
            this.imageList2.Images.SetKeyName(0, "");
            this.imageList2.Images.SetKeyName(1, "");
            this.imageList2.Images.SetKeyName(2, "");
            this.imageList2.Images.SetKeyName(3, "");
            this.imageList2.Images.SetKeyName(4, "");
            this.imageList2.Images.SetKeyName(5, "");
            this.imageList2.Images.SetKeyName(6, "");
            this.imageList2.Images.SetKeyName(7, "");
            this.imageList2.Images.SetKeyName(8, "");
            this.imageList2.Images.SetKeyName(9, "NV");
            this.imageList2.Images.SetKeyName(10, "XP-dollar.png");
            this.imageList2.Images.SetKeyName(11, "XP-house.png");
            this.imageList2.Images.SetKeyName(12, "XP-meeting.png");
            // 
            // FrmDanhMucKhachHangThanThiet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(719, 472);
            this.Name = "FrmDanhMucDoiTuongNghiepVu";
            this.Text = "Danh mục đối tượng nghiệp vụ";
            this.ResumeLayout(false);
        }
    }
}
