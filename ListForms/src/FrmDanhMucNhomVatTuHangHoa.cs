/*
 * Shows material and goods groups as a read-only tree and drives their create, edit, delete, Excel
 * import and Excel export. The tree is bound to the shared DanhMucNhomVatTuHangHoa catalog,
 * filtered to groups with LienQuanDenKho = 1, and nested through the NhomVatTuHangHoaChaID parent
 * field. Create and edit open FrmEditNhomVatTuHangHoa as a modal dialog. Delete asks the user
 * before removing a group from the database. Import reads the spreadsheet row by row and inserts
 * new groups or updates existing ones by code.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using BasicForms;
using Lists;
using GeneralLibs;

namespace ListForms
{
	public class FrmDanhMucNhomVatTuHangHoa : FrmBaseListForm
	{
		private DevExpress.XtraTreeList.TreeList tlvDanhMucNhomVatTuHangHoa;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FrmDanhMucNhomVatTuHangHoa()
		{
			InitializeComponent();

			// Makes the Excel import button visible on this list, so the ImportFromExcel override
			// can be reached.
			this.barButtonImportFromExcel.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
		}


		#region Các Event handle
		private void FrmDanhMucNhomVatTuHangHoa_Load(object sender, EventArgs e)
		{
			if (this.DesignMode)
				return;
			//1. Không cho hiển thị lưới đối tượng
			this.gridDSDoiTuong.Visible = false;
			// Editing happens only through the dialog that Edit opens, never directly in the tree
			// cells.
			this.tlvDanhMucNhomVatTuHangHoa.OptionsBehavior.Editable = false;
		}

		private void Instance_Change()
		{
			// Reloads the catalog from the database and rebinds the tree.
			this.LoadData();
		}
		#endregion


		#region Các hàm tự định nghĩa

		public override void LoadData()
		{
			try
			{
				((Lists.DanhMucDoiTuong)DanhMucNhomVatTuHangHoa.Instance).LoadFromDB();
				// Filter narrows the catalog to stock-related groups, and its DataView becomes the
				// tree source; the tree builds the hierarchy from the ParentFieldName set in
				// InitializeComponent.
				this.tlvDanhMucNhomVatTuHangHoa.DataSource = ((Lists.DanhMucDoiTuong)DanhMucNhomVatTuHangHoa.Filter("LienQuanDenKho = 1")).DataView;
				// Runs after each rebind so that only the code and name columns remain visible.
				this.InitGridColumnNews();
			}
			catch
			{
				// Không load được dữ liệu
			}
		}


		public void InitGridColumnNews()
		{
			foreach (TreeListColumn col in tlvDanhMucNhomVatTuHangHoa.Columns)
			{
				col.Visible = false;
			}
			this.tlvDanhMucNhomVatTuHangHoa.Columns["Ma"].Caption = "Mã";
			this.tlvDanhMucNhomVatTuHangHoa.Columns["Ma"].Visible = true;
			this.tlvDanhMucNhomVatTuHangHoa.Columns["Ten"].Caption = "Tên";
			this.tlvDanhMucNhomVatTuHangHoa.Columns["Ten"].Visible = true;
		}

		private void TlvDanhMucNhomVatTuHangHoa_DoubleClick(object sender, EventArgs e)
		{
			this.Edit();
		}

		public override void CreateNew()
		{
			try
			{
			// A null group is passed because no existing group is being edited.
			FrmEditNhomVatTuHangHoa frm = new FrmEditNhomVatTuHangHoa(null);
			frm.ShowDialog();
			}
			catch (Exception)
			{
			}

		}


		protected override void Edit()
		{
			//Sửa thông tin
			try
			{
				// Takes the ID of the first selected node; with no selection this throws and
				// surfaces through the generic catch below.
				Guid id = (Guid)this.tlvDanhMucNhomVatTuHangHoa.Selection[0]["ID"];
				FrmEditNhomVatTuHangHoa frm = new FrmEditNhomVatTuHangHoa(Lists.DanhMucNhomVatTuHangHoa.Instance.GetByID(id));
				frm.ShowDialog();
			}
			catch (SqlException ex)
			{
				// Turns a database error into a CustomException that carries a user-readable
				// message.
				throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
			}
			catch (Exception ex)
			{
				// A CustomException is rethrown as is; any other exception is rethrown as a plain
				// Exception with the same message.
				if (ex is CustomException)
					throw ex;
				throw new Exception(ex.Message);
			}
		}


		protected override void Delete()
		{
			//Nếu đối tượng != null thì xóa thông tin
			try
			{
				Guid id = (Guid)this.tlvDanhMucNhomVatTuHangHoa.Selection[0]["ID"];
				NhomVatTuHangHoa nhomsp = Lists.DanhMucNhomVatTuHangHoa.Instance.GetByProperty("ID", id);
				// When the ID matches no group, nothing is deleted and no message is shown.
				if (nhomsp != null)
				{

					//1. Nếu người dùng không đồng ý xóa thì kết thúc hàm
					if (MessageBox.Show("Bạn có thực sự muốn xóa NhomVatTuHangHoa", "Xác nhận", MessageBoxButtons.YesNo) ==
						DialogResult.No)
						return;

					//2. Thực hiện xóa nhóm vật tư hàng hóa khỏi cơ sở dữ liệu
					nhomsp.DeleteFromDB();
				}
			}
			catch (SqlException ex)
			{
				throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
			}
			catch (Exception ex)
			{
				if (ex is CustomException)
					throw ex;
				throw new Exception(ex.Message);
			}
		}



		protected override void ImportFromExcel()
		{

			try
			{
				DataTable ExcelDataTable = GeneralLibs.ImportFromExcel.ImportExcelToDataTable();
				// A missing or empty sheet stops the import before any database work.
				if (ExcelDataTable == null || ExcelDataTable.Rows.Count <= 0)
				{
					MessageBox.Show("Không có dữ liệu nào trong file excel");
					return;
				}

				// With fewer than 3 columns, nothing is imported and no message is shown.
				if (ExcelDataTable.Columns.Count >= 3)
				{
					int index = 1;

					for (int i = 0; i < ExcelDataTable.Rows.Count; i++)
					{
						try
						{
							string ma = "";
							string ten = "";
							string taikhoanKho = "";
							string taikhoanGiaVon = "";
							string taikhoanHang = "";
							string maNhomVTHHCha = "";

							NhomVatTuHangHoa nhomVTHH = null;
							NhomVatTuHangHoa nhomChaVTHH = null;


							// Column 0 is skipped; columns 1 to 6 are read in order as code, name,
							// goods account, stock account, cost account and parent code.
							int j = 1;
							try
							{
								ma = ExcelDataTable.Rows[i][j++].ToString().Trim();
							}
							catch (Exception) { }

							// A missing column stops reading at that point and leaves the later
							// values empty; with 4 columns, for example, the stock account, cost
							// account and parent code stay empty.
							try
							{
								ten = ExcelDataTable.Rows[i][j++].ToString().Trim();
								taikhoanHang = ExcelDataTable.Rows[i][j++].ToString().Trim();
								taikhoanKho = ExcelDataTable.Rows[i][j++].ToString().Trim();
								taikhoanGiaVon = ExcelDataTable.Rows[i][j++].ToString().Trim();
								maNhomVTHHCha = ExcelDataTable.Rows[i][j++].ToString().Trim();
							}
							catch (Exception) { }


							// The code decides between insert and update: a match in the catalog
							// means update.
							nhomVTHH = DanhMucNhomVatTuHangHoa.Instance.GetByProperty("Ma", ma) as NhomVatTuHangHoa;
							nhomChaVTHH = DanhMucNhomVatTuHangHoa.Instance.GetByProperty("Ma", maNhomVTHHCha) as NhomVatTuHangHoa;


							// A new group is created only when the code, the name and all three
							// account numbers are present.
							if ((ma != "")
									 && (ten != "")
									 && (taikhoanKho != "")
									 && (taikhoanHang != "")
									 && (taikhoanGiaVon != "")
									 && nhomVTHH == null)
							{
                                nhomVTHH = (NhomVatTuHangHoa)DanhMucNhomVatTuHangHoa.Instance.NewDoiTuong();

                                nhomVTHH.Ma = ma;
								nhomVTHH.Ten = ten;

								// Accounts are matched by their SoHieu; a number with no match
								// leaves the property null.
								nhomVTHH.TaiKhoanKho = DanhMucTaiKhoan.Instance.GetByProperty("SoHieu", taikhoanKho) as Lists.TaiKhoan;
								nhomVTHH.TaiKhoanGiaVon = DanhMucTaiKhoan.Instance.GetByProperty("SoHieu", taikhoanGiaVon) as Lists.TaiKhoan;
								nhomVTHH.NhomVatTuHangHoaCha = nhomChaVTHH;
								// The flag keeps the group inside the LienQuanDenKho = 1 filter
								// used by LoadData.
								nhomVTHH.LienQuanDenKho = true;

								nhomVTHH.InsertToDB();
								// The counter counts only rows that were inserted or updated;
								// skipped rows do not advance it.
								FrmProgressBar.Status = "Đã xử lý " + index + " nhóm hàng ";
								index++;


							}

							else if (nhomVTHH != null)
							{
								nhomVTHH.Ma = ma;
								nhomVTHH.Ten = ten;

								nhomVTHH.TaiKhoanKho = DanhMucTaiKhoan.Instance.GetByProperty("SoHieu", taikhoanKho) as Lists.TaiKhoan;
								nhomVTHH.TaiKhoanGiaVon = DanhMucTaiKhoan.Instance.GetByProperty("SoHieu", taikhoanGiaVon) as Lists.TaiKhoan;
								nhomVTHH.NhomVatTuHangHoaCha = nhomChaVTHH;
								nhomVTHH.LienQuanDenKho = true;

								nhomVTHH.UpdateToDB();
								FrmProgressBar.Status = "Đã xử lý " + index + " nhóm hàng ";
								index++;

							}
						}
						catch (SqlException ex)
						{
							// A failure on one row ends the whole loop; rows saved before it stay
							// in the database.
							throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
						}
						catch (Exception ex)
						{
							if (ex is CustomException)
								throw ex;
							throw new Exception(ex.Message);
						}

					}
				}
			}
			catch (Exception ex)
			{
				// Shows and logs the error that stopped the import.
				FrmExceptionNotifier.ShowAndLog(ex);
			}
			// Reached after both a completed import and a handled failure.
			FrmProgressBar.FinishShowProgress();
		}

		#endregion

		#region Các hàm xử lý sự kiện

		/// <summary>
		/// Runs on the base form's ExportExcel event, which InitializeComponent wires up.
		/// </summary>
		private void FrmDanhMucNhomVatTuHangHoa_ExportExcel()
		{
			SaveFileDialog saveFileDialog1 = new SaveFileDialog();
			saveFileDialog1.Title = "Chọn tên file excel để xuất (*.xls)...";

			saveFileDialog1.Filter = "Excel file|*.xls";
			if (saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				FrmProgressBar.StartShowProgress();
				// Writes the tree as it is currently displayed, which includes only the visible
				// columns.
				this.tlvDanhMucNhomVatTuHangHoa.ExportToXls(saveFileDialog1.FileName);
		}
		}
		#endregion

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.tlvDanhMucNhomVatTuHangHoa = new DevExpress.XtraTreeList.TreeList();
			((System.ComponentModel.ISupportInitialize)(this.tlvDanhMucNhomVatTuHangHoa)).BeginInit();
			this.SuspendLayout();
			// 
			// tlvDanhMucNhomVatTuHangHoa
			// 
			this.tlvDanhMucNhomVatTuHangHoa.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlvDanhMucNhomVatTuHangHoa.Location = new System.Drawing.Point(0, 31);
			this.tlvDanhMucNhomVatTuHangHoa.Name = "tlvDanhMucNhomVatTuHangHoa";
			this.tlvDanhMucNhomVatTuHangHoa.OptionsPrint.UsePrintStyles = true;
			this.tlvDanhMucNhomVatTuHangHoa.ParentFieldName = "NhomVatTuHangHoaChaID";
			this.tlvDanhMucNhomVatTuHangHoa.Size = new System.Drawing.Size(592, 385);
			this.tlvDanhMucNhomVatTuHangHoa.TabIndex = 23;
			this.tlvDanhMucNhomVatTuHangHoa.DoubleClick += new System.EventHandler(this.TlvDanhMucNhomVatTuHangHoa_DoubleClick);
			this.ExportExcel += new FrmBaseListForm.OnExportExcel(this.FrmDanhMucNhomVatTuHangHoa_ExportExcel);
			// 
			// FrmDanhMucNhomVatTuHangHoa
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(592, 416);
			this.Controls.Add(this.tlvDanhMucNhomVatTuHangHoa);
			this.Name = "FrmDanhMucNhomVatTuHangHoa";
			this.Load += new System.EventHandler(this.FrmDanhMucNhomVatTuHangHoa_Load);
			this.Controls.SetChildIndex(this.tlvDanhMucNhomVatTuHangHoa, 0);
			((System.ComponentModel.ISupportInitialize)(this.tlvDanhMucNhomVatTuHangHoa)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
