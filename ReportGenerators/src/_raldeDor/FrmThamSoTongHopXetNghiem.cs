/*
 * Builds a spreadsheet summarising lab tests for a report period. The template builder loads a
 * base workbook and writes one header column per top-level lab service, starting at column 10,
 * with its name, its column number and a count formula. It saves the result as the working
 * template. The report first rebuilds that template, then reloads it and queries the database for
 * patient-day rows and per-test results. It fills blank parent results from their child tests and
 * writes one sheet row per patient-date pair before asking where to save. Both methods assign
 * columns with the same query and loop, so result columns line up with the headers.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using BasicForms;
using GeneralLibs;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace ReportGenerators._raldeDor
{
	public class FrmThamSoTongHopXetNghiem : FrmThamSoBaoCaoXuatExcel
	{
		/// <summary>
		/// Wired in InitializeComponent to btnSinhFileMau_Click, which regenerates the working
		/// template.
		/// </summary>
		protected DevExpress.XtraEditors.SimpleButton btnSinhFileMau;

		private System.ComponentModel.IContainer components = null;

		public FrmThamSoTongHopXetNghiem()
		{
			InitializeComponent();
		}

		/// <summary>
		/// At run time this shows the preview button; in the designer it returns early.
		/// </summary>
		private void FrmThamSoTongHopXetNghiem_Load(object sender, EventArgs e)
		{
			if (DesignMode)
				return;
			btnPreview.Visible = true;
		}

		protected override void PrepareDataForReport()
		{
			// The template is regenerated first so its columns match the current list of tests.
			// The handler catches its own errors, so the report still goes on and opens whatever
			// template file exists.
			btnSinhFileMau_Click(null, null);
			SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
			DataSet ds = new DataSet();
			try
			{
				
				if (conn.State == ConnectionState.Closed) conn.Open();
				
				SqlCommand cmd = conn.CreateCommand();
				cmd.CommandTimeout = Config.TimeOut;
				SqlDataAdapter da = new SqlDataAdapter();
				string fileName = CommonLib.ThuMucGoc + @"\FileExcelMau\BaoCaoXetNghiem.xls";
				FileStream fFile = new FileStream(fileName, FileMode.Open, FileAccess.Read);
				HSSFWorkbook wb = new HSSFWorkbook(fFile);
				fFile.Close();
				ISheet sheet = wb.GetSheet("A0");
				// The sheet that gets written is the first sheet in the workbook, whatever its
				// name.
				sheet = wb.GetSheetAt(0);
				HSSFRow row;
				ICell c, cStyle1, cStyle2;

				// SQL fragment inserted into every query through {0}. It stays "1=1", which
				// filters nothing, when both boxes or neither box is checked. With only the
				// insured box checked it keeps rows whose CoBHYT is 1.
				string strCheckBHYT = "1=1";
				if(chkCoBHYT.Checked && chkKhongBHYT.Checked)
				{
					strCheckBHYT = "1=1";
				}
				else if(chkCoBHYT.Checked && !chkKhongBHYT.Checked)
				{
					strCheckBHYT = "(D.CoBHYT IS NOT NULL AND D.CoBHYT = 1)";
				} else if(!chkCoBHYT.Checked && chkKhongBHYT.Checked)
				{
					strCheckBHYT = "(D.CoBHYT IS NULL OR D.CoBHYT = 0)";
				}

				Hashtable ht = new Hashtable();

				// Row 3, column 5 gets the report period name; a missing cell is skipped.
				c = sheet.GetRow(3).GetCell(5); if (c != null) c.SetCellValue(this._KyBaoCao.Ten);

				// Lists the lab services that the query treats as having no parent service. Their
				// names become the result columns.
				string strSQLTS = "SELECT A.Ma, A.Ten \nFROM Clinic_DichVu A INNER JOIN Clinic_NhomDichVu B ON A.NhomDichVuID = B.ID AND (B.Ma = 'XN' OR B.Ten = N'XÉT NGHIỆM') " +
					"\nWHERE A.DichVuChaID IS NULL OR A.DichVuChaID = '00000000-0000-0000-0000-000000000000'";
				DataTable TSXN = CommonLib.GetDataBySql(strSQLTS);

				// Result columns start at 10 and row 5 is the header row, so the first test maps
				// to column 10 and the second to 11. A duplicate name keeps its first column, but
				// j still advances.
				int j = 10;
				int i = 5;
				cStyle1 = sheet.GetRow(i).GetCell(10);
				cStyle2 = sheet.GetRow(i+1).GetCell(0);
				foreach (DataRow dr in TSXN.Rows)
				{
					c = sheet.GetRow(i).GetCell(j);
					if (!ht.ContainsKey(dr["Ten"].ToString())) ht.Add(dr["Ten"].ToString(), j);
					j += 1;
				}

				// One past the last test column; every data row gets styled cells from 0 up to
				// this bound.
				int columnLast = j;

				//Lấy dữ liệu dịch vụ
				DataTable tbl = new DataTable();
				try
				{
					if (conn.State == ConnectionState.Closed) conn.Open();
					
					// Defines the output rows: distinct patient and date pairs with a lab result
					// in the period, ordered by date.
					cmd.CommandText = string.Format("SELECT DISTINCT Convert(date, C.Ngay) 'Date', E.Ma MaBN, E.Ten TenBN, D.SoTheBHYT  " +
						"\nFROM Clinic_DichVu A INNER JOIN Clinic_NhomDichVu B ON A.NhomDichVuID = B.ID AND (B.Ma = 'XN' OR B.Ten = N'XÉT NGHIỆM') " +
						"\n\tINNER JOIN Clinic_KhoanMucCanLamSang KM ON A.ID = KM.DichVuID " +
						"\n\tINNER JOIN Clinic_PhieuCanLamSang C ON C.ID = KM.PhieuCanLamSangID " +
						"\n\tINNER JOIN Clinic_Phieu D ON C.PhieuDangKiID = D.ID  " +
						"\n\tINNER JOIN Clinic_BenhNhan E ON E.ID = D.BenhNhanID " +
						"\n\tINNER JOIN [User] F ON F.ID = C.BacSiThucHienID " +
						"\nWHERE  @NgayBatDau<= C.Ngay AND C.Ngay<=@NgayKetThuc " +
						"\n   AND {0}  " +
						"\nORDER BY 'Date' " +
						"\n", strCheckBHYT);

					cmd.CommandType = CommandType.Text;
					cmd.Parameters.Clear();
					// Both period bounds are inclusive.
					cmd.Parameters.AddWithValue("NgayBatDau", this._KyBaoCao.ThoiDiemDau);
					cmd.Parameters.AddWithValue("NgayKetThuc", this._KyBaoCao.ThoiDiemCuoi);
					da.SelectCommand = cmd;
					da.Fill(tbl);
				}
				catch (Exception)
				{
					throw;
				}
				finally
				{
					// Each query block closes the connection, and the next block reopens it.
					conn.Close();
				}

				DataTable tbl1 = new DataTable();
				try
				{
					if (conn.State == ConnectionState.Closed) conn.Open();

					// One row per top-level test result, carrying the patient details, the doctor,
					// and the service and slip IDs needed to look up child tests.
					cmd.CommandText = string.Format("SELECT  C.Ngay, Convert(date, C.Ngay) 'Date', E.Ma MaBN, E.Ten TenBN, E.Tuoi, E.GioiTinh, D.SoTheBHYT, E.DiaChi, E.NgheNghiep, E.DanToc, " +
						"\n\tA.Ma MaTS, A.Ten TenTS, KM.KetQua, F.FullName BacSi, D.SoTheBHYT, A.ID DichVuID, C.ID PhieuCLSID " +
						"\nFROM Clinic_DichVu A INNER JOIN Clinic_NhomDichVu B ON A.NhomDichVuID = B.ID AND (B.Ma = 'XN' OR B.Ten = N'XÉT NGHIỆM') " +
						"\n\tINNER JOIN Clinic_KhoanMucCanLamSang KM ON A.ID = KM.DichVuID " +
						"\n\tINNER JOIN Clinic_PhieuCanLamSang C ON C.ID = KM.PhieuCanLamSangID " +
						"\n\tINNER JOIN Clinic_Phieu D ON C.PhieuDangKiID = D.ID  " +
						"\n\tINNER JOIN Clinic_BenhNhan E ON E.ID = D.BenhNhanID " +
						"\n\tINNER JOIN [User] F ON F.ID = C.BacSiThucHienID " +
						"\nWHERE  @NgayBatDau<= C.Ngay AND C.Ngay<=@NgayKetThuc " +
						"\n   AND (A.DichVuChaID IS NULL OR A.DichVuChaID = '00000000-0000-0000-0000-000000000000') " +
						"\n   AND {0}  \n" , strCheckBHYT);

					cmd.CommandType = CommandType.Text;
					cmd.Parameters.Clear();
					cmd.Parameters.AddWithValue("NgayBatDau", this._KyBaoCao.ThoiDiemDau);
					cmd.Parameters.AddWithValue("NgayKetThuc", this._KyBaoCao.ThoiDiemCuoi);
					da.SelectCommand = cmd;
					da.Fill(tbl1);
				}
				catch (Exception)
				{
					throw;
				}
				finally
				{
					conn.Close();
				}

				//lay gop nhom
				try
				{
					if (conn.State == ConnectionState.Closed) conn.Open();


					// Only results with a blank value are rebuilt from their child services on the
					// same lab slip.
					foreach (DataRow dr in tbl1.Rows)
					{
						if (CommonLib.ConvertToString(dr["KetQua"]) == "")
						{
							Guid dvID = CommonLib.ConvertToGuid(dr["DichVuID"]);
							Guid pid = CommonLib.ConvertToGuid(dr["PhieuCLSID"]);

							// Concatenates "code:result; " for each child row. Two children HC and
							// BC with results 4.5 and 7 give "HC:4.5; BC:7; ". With no children
							// the text stays empty because @Txt1 starts as ''.
							cmd.CommandText = string.Format("DECLARE @Txt1 NVARCHAR(MAX) \nSET @Txt1='' \nSELECT  @Txt1 = @Txt1 + MaTS+ ':'+ISNULL(KetQua, '') +'; ' \n" +
								"FROM    ( \nSELECT  C.Ngay, Convert(date, C.Ngay) 'Date', E.Ma MaBN, E.Ten TenBN, E.Tuoi, E.GioiTinh, E.DiaChi, E.NgheNghiep, E.DanToc,  " +
								"\n\tA.Ma MaTS, A.Ten TenTS, KM.KetQua, F.FullName BacSi, D.SoTheBHYT, A.DichVuChaID , C.ID PhieuCLSID " +
								"\nFROM Clinic_DichVu A INNER JOIN Clinic_NhomDichVu B ON A.NhomDichVuID = B.ID AND (B.Ma = 'XN' OR B.Ten = N'XÉT NGHIỆM')  " +
								"\n\tINNER JOIN Clinic_KhoanMucCanLamSang KM ON A.ID = KM.DichVuID " +
								"\n\tINNER JOIN Clinic_PhieuCanLamSang C ON C.ID = KM.PhieuCanLamSangID " +
								"\n\tINNER JOIN Clinic_Phieu D ON C.PhieuDangKiID = D.ID   " +
								"\n\tINNER JOIN Clinic_BenhNhan E ON E.ID = D.BenhNhanID  " +
								"\n\tINNER JOIN [User] F ON F.ID = C.BacSiThucHienID  " +
								"\nWHERE  @NgayBatDau<= C.Ngay AND C.Ngay<=@NgayKetThuc " +
								"\n    AND A.DichVuChaID IS NOT NULL AND A.DichVuChaID != '00000000-0000-0000-0000-000000000000' " +
								"\n    AND A.DichVuChaID = @DichVuChaID AND C.ID = @PhieuCLSID " +
								"\n    AND {0}  \n) as TBl " +
								"\nSELECT  @Txt1 AS Txt \n", strCheckBHYT);

							cmd.CommandType = CommandType.Text;
							cmd.Parameters.Clear();
							cmd.Parameters.AddWithValue("NgayBatDau", this._KyBaoCao.ThoiDiemDau);
							cmd.Parameters.AddWithValue("NgayKetThuc", this._KyBaoCao.ThoiDiemCuoi);
							cmd.Parameters.AddWithValue("DichVuChaID", dvID);
							cmd.Parameters.AddWithValue("PhieuCLSID", pid);
							da.SelectCommand = cmd;
							string KetQua = (string)cmd.ExecuteScalar();
							// Only non-empty text replaces the blank. The change lives in tbl1 in
							// memory and is never written back.
							if (KetQua != "") dr["KetQua"] = KetQua;
						}
					}

				}
				catch (Exception)
				{
					throw;
				}
				finally
				{
					conn.Close();
				}
				
				// Data rows start at zero-based row 8, which is sheet row 9, where the template's
				// count formulas begin. stt numbers only rows that find a match.
				i = 8; int stt = 1;
				foreach (DataRow dr in tbl.Rows)
				{
					// Creates a fresh row at i and gives every cell up to columnLast the style of
					// row 6, column 0.
					row = (HSSFRow)sheet.CreateRow(i);
					for (int cCount = 0; cCount < columnLast; cCount++)
					{
						row.CreateCell(cCount); row.Cells[cCount].CellStyle = cStyle2.CellStyle;
					}

					string strFilter="MaBN = '" +dr["MaBN"].ToString() + "' AND Date = '" + dr["Date"].ToString() +"'";
					DataRow[] dra= tbl1.Select(strFilter);
					// When no top-level result matches, the row stays styled but empty, and stt
					// does not advance.
					if (dra.Length == 0) { i++; continue; }

					// The first match supplies the patient fields; all matches share the same
					// patient and date.
					DataRow drTT = dra[0];

					// Columns 0 to 9 hold sequence, date, name, age, sex, card number, address,
					// occupation, ethnicity and doctor. That leaves j at 10, where the test
					// columns start.
					j = 0;
					row.Cells[j++].SetCellValue(stt++);
					row.Cells[j++].SetCellValue(CommonLib.DateTimeVNToString(CommonLib.convertNgay(drTT["Date"])));

					c = sheet.GetRow(i).GetCell(j++); if (c != null) c.SetCellValue(drTT["TenBN"].ToString());
					c = sheet.GetRow(i).GetCell(j++); if (c != null) c.SetCellValue(drTT["Tuoi"].ToString());
					c = sheet.GetRow(i).GetCell(j++); if (c != null) c.SetCellValue(drTT["GioiTinh"].ToString());
					c = sheet.GetRow(i).GetCell(j++); if (c != null) c.SetCellValue(drTT["SoTheBHYT"].ToString());
					c = sheet.GetRow(i).GetCell(j++); if (c != null) c.SetCellValue(drTT["DiaChi"].ToString());
					c = sheet.GetRow(i).GetCell(j++); if (c != null) c.SetCellValue(drTT["NgheNghiep"].ToString());
					c = sheet.GetRow(i).GetCell(j++); if (c != null) c.SetCellValue(drTT["DanToc"].ToString());
					c = sheet.GetRow(i).GetCell(j++); if (c != null) c.SetCellValue(drTT["BacSi"].ToString());
					// Each result is placed in the column mapped to its trimmed test name. A
					// second result for the same test overwrites the first, and names not in the
					// map are dropped.
					for (int count = 0; count < dra.Length; count++)
					{
						foreach (DictionaryEntry de in ht)
						{
							if (dra[count]["TenTS"].ToString().Trim() == de.Key.ToString())
							{
								int value = CommonLib.convertInt(de.Value);
								if (value > 0)
								{
									row.Cells[value].SetCellValue(dra[count]["KetQua"].ToString());
								}
							}
						}
					}
					i++;
				}

				SaveFileDialog saveFileDialog = new SaveFileDialog();
				saveFileDialog.Filter = "Excel file (*.xls)|*.xls";

				DateTime dtNow = DateTime.Now;
				// Day, month, year, hour, minute and second go into the suggested file name.
				string time = string.Format("Thống kê ngày {0}_{1}_{2} {3}h{4}p{5}",
					dtNow.Day, dtNow.Month, dtNow.Year, dtNow.Hour,
					dtNow.Minute, dtNow.Second, dtNow.Millisecond);
				// The suggested name combines the period name and the timestamp.
				saveFileDialog.FileName += @"\BaoCaoTongHopXetNghiem_" + this._KyBaoCao.Ten + @" " + time + @".xls";
				if (saveFileDialog.ShowDialog() == DialogResult.OK)
				{
					// FileMode.Create overwrites an existing file of that name.
					FileStream taofile = new FileStream(saveFileDialog.FileName, FileMode.Create);
					wb.Write(taofile);
					taofile.Close();
					
					if (MessageBox.Show("Xuất ra file excel thành công.\nBạn có muốn mở thư mục vừa lưu?"
							, "Thông báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
					{
						GeneralLibs.CommonLib.OpenFolderAndSelectFile(saveFileDialog.FileName);
					}
				}
			}
			catch (Exception ex)
			{
				// Any failure above ends here and is shown as a warning that suggests regenerating
				// the template.
				FrmWarning.Show("Thông báo", "Hãy ấn thử nút Sinh file mẫu để sửa lỗi. Lỗi đang gặp phải: " + ex.Message);
			}
			finally
			{
				conn.Close();
			}
		}

		/// <summary>
		/// Reads the base template, writes the test header columns, and saves the result as
		/// BaoCaoXetNghiem.xls, the file PrepareDataForReport opens. Errors are shown and logged,
		/// not rethrown.
		/// </summary>
		private void btnSinhFileMau_Click(object sender, EventArgs e)
		{
			// The progress display is closed in the finally block whether or not this succeeds.
			FrmProgressBar.StartShowProgress("Đang tạo file");
			try
			{
				string fileName = CommonLib.ThuMucGoc + @"\FileExcelMau\1MauGocBaoCaoXetNghiem.xls";
				FileStream fFile = new FileStream(fileName, FileMode.Open, FileAccess.Read);
				HSSFWorkbook wb = new HSSFWorkbook(fFile);
				fFile.Close();
				ISheet sheet = wb.GetSheet("A0");
				sheet = wb.GetSheetAt(0);
				ICell c, cStyle1, cStyle2, cStyle3;
				Hashtable ht = new Hashtable();

				c = sheet.GetRow(3).GetCell(5); if (c != null) c.SetCellValue(this._KyBaoCao.Ten);

				string strSQLTS = "SELECT A.Ma, A.Ten \nFROM Clinic_DichVu A INNER JOIN Clinic_NhomDichVu B ON A.NhomDichVuID = B.ID AND (B.Ma = 'XN' OR B.Ten = N'XÉT NGHIỆM') " +
					"\nWHERE A.DichVuChaID IS NULL OR A.DichVuChaID = '00000000-0000-0000-0000-000000000000'";
				DataTable TSXN = CommonLib.GetDataBySql(strSQLTS);

				int j = 10;
				int i = 5;
				cStyle1 = sheet.GetRow(i).GetCell(10);
				cStyle2 = sheet.GetRow(i + 1).GetCell(0);
				// The second assignment is the one used: row 6, column 10 supplies the number-row
				// style.
				cStyle2 = sheet.GetRow(i + 1).GetCell(10);
				cStyle3 = sheet.GetRow(i + 2).GetCell(10);
				foreach (DataRow dr in TSXN.Rows)
				{
					c = sheet.GetRow(i).GetCell(j);

					// If the template lacks this cell, c is null, and setting CellStyle throws.
					// The empty catch swallows that, so missing cells are skipped silently.
					try
					{
						if (!ht.ContainsKey(dr["Ten"].ToString())) ht.Add(dr["Ten"].ToString(), j);
						if (c != null) c.SetCellValue(dr["Ten"].ToString());
						c.CellStyle = cStyle1.CellStyle;
					}
					catch (Exception)
					{
					}
					c = sheet.GetRow(i + 1).GetCell(j);
					try
					{
						// Writes the 1-based column number, so column 10 shows 11.
						if (c != null) c.SetCellValue(j + 1);
						c.CellStyle = cStyle2.CellStyle;
					}
					catch (Exception)
					{
					}
					c = sheet.GetRow(i + 2).GetCell(j);
					try
					{
						// Counts cells holding text in rows 9 to 60000 of this column. Results are
						// written as strings, so each filled result adds one.
						if (c != null) c.CellFormula = string.Format("COUNTIF({0}9:{0}60000, \"*\")", ExportToExcel.ColumnIndexToColumnLetter(j));
						c.CellStyle = cStyle3.CellStyle;
					}
					catch (Exception)
					{
					}
					j += 1;
				}

				string filename= CommonLib.ThuMucGoc + @"\FileExcelMau\BaoCaoXetNghiem.xls";
				// Overwrites the working template on every run.
				FileStream taofile = new FileStream(filename, FileMode.Create);
				wb.Write(taofile);
				taofile.Close();
			}
			catch(Exception ex)
			{
				FrmExceptionNotifier.ShowAndLog(ex);
			}
			finally
			{
				FrmProgressBar.FinishShowProgress();
			}
		}

		#region Code VS generated

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// Disposes designer-created components only when called from Dispose, not from a
			// finalizer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.btnSinhFileMau = new DevExpress.XtraEditors.SimpleButton();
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
            this.btnClose.Location = new System.Drawing.Point(313, 135);
            // 
            // cmbKyBaoCao
            // 
            this.cmbKyBaoCao.EditValue = "Tùy chọn";
            this.cmbKyBaoCao.Location = new System.Drawing.Point(93, 5);
            this.cmbKyBaoCao.Size = new System.Drawing.Size(268, 20);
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
            this.dtNgayBatDau.Size = new System.Drawing.Size(268, 20);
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
            this.dtNgayKetThuc.Size = new System.Drawing.Size(268, 20);
            // 
            // panel1
            // 
            this.panel1.Size = new System.Drawing.Size(366, 117);
            // 
            // btnPreview
            // 
            this.btnPreview.Location = new System.Drawing.Point(12, 135);
            // 
            // btnSinhFileMau
            // 
            this.btnSinhFileMau.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSinhFileMau.Location = new System.Drawing.Point(152, 135);
            this.btnSinhFileMau.Name = "btnSinhFileMau";
            this.btnSinhFileMau.Size = new System.Drawing.Size(122, 23);
            this.btnSinhFileMau.TabIndex = 2007;
            this.btnSinhFileMau.TabStop = false;
            this.btnSinhFileMau.Text = "Sinh file mẫu";
            this.btnSinhFileMau.Click += new System.EventHandler(this.btnSinhFileMau_Click);
            // 
            // FrmThamSoTongHopXetNghiem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(390, 170);
            this.Controls.Add(this.btnSinhFileMau);
            this.Name = "FrmThamSoTongHopXetNghiem";
            this.Text = "Tham số báo cáo tổng hợp xét nghiệm";
            this.Load += new System.EventHandler(this.FrmThamSoTongHopXetNghiem_Load);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.btnPreview, 0);
            this.Controls.SetChildIndex(this.btnSinhFileMau, 0);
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
		#endregion
	}
}
