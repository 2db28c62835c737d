/*
 * Edits one MauDonThuoc master, made of a code, a name and a grid of medicine lines bound to its
 * _DanhSachThuocTheoDon. FillData picks create or modify mode from whether a master was passed in
 * and fills a default code. It also builds the drug lookup for VatTuHangHoa1ID, either from local
 * goods or from a catalog loaded through Config.ConnectionStringPMThuoc. The save button runs
 * CheckFullInfo, then Save writes the master and its changed lines in one transaction and closes
 * with OK. Removing a grid line deletes it from the database at once, outside that transaction.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using BasicForms;
using CustomControls;
using GeneralLibs;
using Lists;
using EditStates = GeneralLibs.EditState;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Columns;
using ReportTemplates.BanHang.HangBanTraLai.DsHangBanTraLaiTableAdapters;
using DevExpress.XtraGrid.Views.Base;

namespace ListForms._raldeDor
{
	public class FrmEditMauDonThuoc : FrmBaseEditForm
	{
		/// <summary>
		/// The master being edited; it stays null until FillData creates one in create mode.
		/// </summary>
		private Lists.MauDonThuoc _MasterMauDonThuoc = null;

		private DevExpress.XtraEditors.LabelControl label3;
		private DevExpress.XtraEditors.TextEdit txtMa;
		private DevExpress.XtraEditors.LabelControl label13;
		private ReportTemplates.BanHang.HangBanTraLai.DsHangBanTraLaiTableAdapters.UserTableAdapter userTableAdapter1;
		private CustomGridKeDon customGridKeDon;
		private DevExpress.XtraEditors.SimpleButton btnThemHangHoa;
		protected DevExpress.XtraEditors.SimpleButton btnLuuDongLocal;
		private DevExpress.XtraEditors.TextEdit txtTen;
		
		private System.ComponentModel.IContainer components = null;

		public FrmEditMauDonThuoc(MauDonThuoc MauDonThuoc)
			: base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			_MasterMauDonThuoc = MauDonThuoc;
		}
        /// <summary>
        /// Opens in create mode with the code and name prefilled; a non-empty code keeps FillData
        /// from generating one.
        /// </summary>
        public FrmEditMauDonThuoc(string ma, string ten) : base()
        {
            try
            {
                InitializeComponent();
                _MasterMauDonThuoc = null;
                txtMa.EditValue = ma;
                txtTen.EditValue = ten;
                txtMa.Focus();
            }
            catch (Exception exc) { FrmExceptionNotifier.ShowAndLog(exc); }
        }
		/// <summary>
		/// Returns the grid's DataTable itself, a copy made by ToTable when the source is a
		/// DataView, or null for any other source.
		/// </summary>
		private DataTable _GridDataSouceKeDon
		{
			get
			{
				if (customGridKeDon.DataSource is DataTable) return customGridKeDon.DataSource as DataTable;

				else if (customGridKeDon.DataSource is DataView) return (customGridKeDon.DataSource as DataView).ToTable();

				else return null;

			}
		}
		protected override void FillData()
		{
			// Tạo mã tự động
			string MaChungTu = "DT";
			// The default code is generated here for every opening unless a code was passed in; in
			// edit mode it is overwritten with the stored code below.
			if (txtMa.Text == "")
				txtMa.Text = CommonLib.GetSoChungTuMacDinhForClinic("Clinic_MauDonThuoc", "MaDon", MaChungTu);

			DataForGridKeDon data = null;
			data = new DataForGridKeDon();
			customGridKeDon.PopupHeight = 200;
			customGridKeDon.PopupWidth = 550;
			data = new DataForGridKeDon();
			// An empty ConnectionStringPMThuoc means the lookup lists local goods in use and the
			// button adds a new drug; otherwise the lookup uses the separately loaded catalog and
			// the button reloads it.
			if (Config.ConnectionStringPMThuoc == "")
			{
				data.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDungKHONGKemVatTu().DataView;
				btnThemHangHoa.Text = "&Thêm thuốc mới";
			}
			else
			{
				data.DataSource = DanhMucVatTuHangHoa.VatTuHangHoaForKerDon.DefaultView;
				btnThemHangHoa.Text = "&Tải lại danh mục thuốc";
			}
			data.AddVisibleColumn("Ma", "Mã", 100, 1);
			data.AddVisibleColumn("Ten", "Tên", 150, 2);
            data.AddVisibleColumn("HoatChat", "Hoạt chất", 150, 3);
			// The popup shows Ten but stores ID in the cell.
			data.DisplayColumn = "Ten";
			data.ValueColumn = "ID";
			// Hashtable.Add throws on a duplicate key, which is why the reload in
			// btnThemHangHoa_Click clears the table before adding again.
			customGridKeDon.HtDataForGridKeDon.Add("VatTuHangHoa1ID", data);

			txtTen.Select();
			// A null master means create mode: a fresh object from DanhMucMauDonThuoc is used and
			// the fields keep their defaults.
			if (_MasterMauDonThuoc == null)
			{
				this.Text = "Thêm mới đơn thuốc";

				_MasterMauDonThuoc = DanhMucMauDonThuoc.Instance.NewDoiTuong() as MauDonThuoc;

				_EditState = EditStates.CreatingNew;
			}
			else
			{
				this.Text = "Sửa thông tin đơn thuốc";
				txtTen.EditValue = _MasterMauDonThuoc.TenDon;
				txtMa.Text = _MasterMauDonThuoc.MaDon;

				_EditState = EditStates.Modifying;
			}
			// The lines are loaded before the grid binds to _DanhSachThuocTheoDon, so the grid
			// shows the stored lines.
			_MasterMauDonThuoc.LoadKhoanMuc();
			customGridKeDon.DataSource = _MasterMauDonThuoc._DanhSachThuocTheoDon;
			customGridKeDon.FormatColumns(GiaoDienKhoanMucClinic.GetGiaoDienGridKeDonForHoSoTheoDanhMuc());
			FrmBase.FormatNumberInGridViewLamTron(customGridKeDon.gridViewKhoanMuc);
		}

		/// <summary>
		/// Checks name, then code, then blank grid lines. On the first failure it moves focus to
		/// that field and throws a CustomException; it returns true only when all three pass.
		/// </summary>
		protected bool CheckFullInfo()
		{
			if (txtTen.Text.Trim() == "")
			{
				txtTen.Focus();
				throw new CustomException("Cần điền tên đơn thuốc mẫu", ExceptionType.GeneralUserError);
			}
			if (txtMa.Text.Trim() == "")
			{
				txtMa.Focus();
				throw new CustomException("Cần điền mã đơn thuốc mẫu", ExceptionType.GeneralUserError);
			}

			if (!customGridKeDon.CheckDetailKhoanMuc())
			{
				throw new CustomException("Không được để dòng trắng trong Thuốc chi tiết", ExceptionType.GeneralUserError);
			}
			return true;
		}

		private void Save()
		{
			SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
			SqlTransaction tran = null;

			try
			{
				conn.Open();
				SqlCommand cmd = conn.CreateCommand();
				tran = conn.BeginTransaction();
				cmd.Transaction = tran;
				#region Khoản mục
				// Đánh lại số thứ tự
				int ii = 0;
				// ThuTuHienThi is renumbered in current row order starting at zero, so three rows
				// get 0, 1 and 2.
				foreach (DataRow dr in _GridDataSouceKeDon.Rows)
				{
					dr["ThuTuHienThi"] = ii++;
				}
				#endregion
				if (_EditState == EditState.CreatingNew)
				{
					_MasterMauDonThuoc = Lists.DanhMucMauDonThuoc.Instance.NewDoiTuong() as MauDonThuoc;
					_MasterMauDonThuoc.TenDon = txtTen.Text.Trim();
					_MasterMauDonThuoc.MaDon = txtMa.Text.Trim();

					// The master is inserted first so that its ID exists before each line is
					// linked to it through MauDonThuocChaID.
					_MasterMauDonThuoc.InsertToDB(cmd);
					_GridDataSouceKeDon.TableName = Lists.DanhMucMauDonThuoc.Instance.TableName;
					foreach (DataRow dr in _GridDataSouceKeDon.Rows)
					{
						// Rows whose state is Unchanged are skipped; the others go through
						// InsertOrUpdate with the same command and transaction.
						if (dr.RowState != DataRowState.Unchanged)
						{
							MauDonThuoc itm = new MauDonThuoc(dr);
							itm.MauDonThuocChaID = _MasterMauDonThuoc.ID;
							itm.InsertOrUpdate(cmd);
						}
					}
				}
				else if (_EditState == EditState.Modifying)
				{
					_MasterMauDonThuoc.TenDon = txtTen.Text.Trim();
					_MasterMauDonThuoc.MaDon = txtMa.Text.Trim();

					_MasterMauDonThuoc.UpdateToDB(cmd);
					_GridDataSouceKeDon.TableName = Lists.DanhMucMauDonThuoc.Instance.TableName;
					foreach (DataRow dr in _GridDataSouceKeDon.Rows)
					{
						if (dr.RowState != DataRowState.Unchanged)
						{
							MauDonThuoc itm = new MauDonThuoc(dr);
							itm.MauDonThuocChaID = _MasterMauDonThuoc.ID;
							itm.InsertOrUpdate(cmd);
						}
					}
				}
				// DialogResult is set to OK only after the commit succeeds, so a caller sees OK
				// only once every write is in.
				tran.Commit();
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
			catch (Exception exc)
			{
				// Rollback undoes the master and every line written so far; the exception then
				// reaches btnLuuDongLocal_Click, which shows and logs it.
				if (tran != null) tran.Rollback();
				throw exc;
			}
			finally
			{
				// The connection is closed whether the save succeeds or fails.
				conn.Close();

			}
		}
		private void btnLuuDongLocal_Click(object sender, EventArgs e)
		{
			try
			{
				CheckFullInfo();
				Save();
			}
			catch (Exception exc) { FrmExceptionNotifier.ShowAndLog(exc); }
		}

		private void btnThemHangHoa_Click(object sender, EventArgs e)
		{
			try
			{
				FrmProgressBar.StartShowProgress("Đang tải lại");
				if (Config.ConnectionStringPMThuoc == "")
				{
					FrmEditHangHoa_Thuoc frmEditHangHoa = new FrmEditHangHoa_Thuoc("", "");
					if (frmEditHangHoa.ShowDialog() == DialogResult.OK)
					{
						Lists.VatTuHangHoa vth = frmEditHangHoa.DoiTuong as Lists.VatTuHangHoa;

						customGridKeDon.gridViewKhoanMuc.AddNewRow();
						// The handle for index DataRowCount is the row just past the data rows;
						// IsNewItemRow confirms it before the first column receives the new item's
						// ID.
						int rowHandle = customGridKeDon.gridViewKhoanMuc.GetRowHandle(customGridKeDon.gridViewKhoanMuc.DataRowCount);
						if (customGridKeDon.gridViewKhoanMuc.IsNewItemRow(rowHandle))
						{
							customGridKeDon.gridViewKhoanMuc.SetRowCellValue(rowHandle, customGridKeDon.gridViewKhoanMuc.Columns[0], vth.ID);
						}
					}
				}
				else
				{
					DanhMucVatTuHangHoa.ReloadVatTuHangHoaForKerDon(Config.ConnectionStringPMThuoc);
					DataForGridKeDon data = null;
					data = new DataForGridKeDon();
					customGridKeDon.PopupHeight = 200;
					customGridKeDon.PopupWidth = 550;
					data = new DataForGridKeDon();
					if (Config.ConnectionStringPMThuoc == "")
					{
						data.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDungKHONGKemVatTu().DataView;
						btnThemHangHoa.Text = "&Thêm thuốc mới";
					}
					else
					{
						data.DataSource = DanhMucVatTuHangHoa.VatTuHangHoaForKerDon.DefaultView;
						btnThemHangHoa.Text = "&Tải lại danh mục thuốc";
					}
					data.AddVisibleColumn("Ma", "Mã", 100, 1);
					data.AddVisibleColumn("Ten", "Tên", 150, 2);
					data.AddVisibleColumn("HoatChat", "Hoạt chất", 150, 3);
					data.DisplayColumn = "Ten";
					data.ValueColumn = "ID";
					customGridKeDon.HtDataForGridKeDon.Clear();
					customGridKeDon.HtDataForGridKeDon.Add("VatTuHangHoa1ID", data);
				}
			}
			catch (Exception exc) { FrmExceptionNotifier.ShowAndLog(exc); }
			finally
			{
				// The progress display is closed even when loading or the dialog throws.
				FrmProgressBar.FinishShowProgress();
			}
		}

		/// <summary>
		/// Runs when the grid removes a line: the row is deleted from the database right away,
		/// outside Save's transaction, so closing without saving does not bring it back.
		/// </summary>
		private void customGridKeDon_XoaKhoanMuc(object sender, DataRow row)
		{
			try
			{
				row.Table.TableName = Lists.DanhMucMauDonThuoc.Instance.TableName;
				MauDonThuoc itm = new MauDonThuoc(row);
				itm.DeleteFromDB();
			}
			catch (Exception exc)
			{
				FrmExceptionNotifier.ShowAndLog(exc);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// btnSave is hidden, leaving btnLuuDongLocal as the save path; HtDataForGridKeDon starts
		/// from a Hashtable in the resources, and FillData adds the drug lookup to it.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditMauDonThuoc));
			this.label3 = new DevExpress.XtraEditors.LabelControl();
			this.txtMa = new DevExpress.XtraEditors.TextEdit();
			this.label13 = new DevExpress.XtraEditors.LabelControl();
			this.userTableAdapter1 = new ReportTemplates.BanHang.HangBanTraLai.DsHangBanTraLaiTableAdapters.UserTableAdapter();
			this.customGridKeDon = new CustomControls.CustomGridKeDon();
			this.btnThemHangHoa = new DevExpress.XtraEditors.SimpleButton();
			this.btnLuuDongLocal = new DevExpress.XtraEditors.SimpleButton();
			this.txtTen = new DevExpress.XtraEditors.TextEdit();
			((System.ComponentModel.ISupportInitialize)(this.txtMa.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTen.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// divBottom
			// 
			this.divBottom.Location = new System.Drawing.Point(-3, 504);
			this.divBottom.Size = new System.Drawing.Size(763, 15);
			//
			// btnSave
			//
			this.btnSave.Location = new System.Drawing.Point(585, 525);
			this.btnSave.Size = new System.Drawing.Size(94, 23);
			this.btnSave.Visible = false;
			//
			// btnClose
			//
			this.btnClose.Location = new System.Drawing.Point(685, 525);
			this.toolTipShortCut.SetToolTip(this.btnClose, "Esc");
			//
			// btnLuuThem
			//
			this.btnLuuThem.Location = new System.Drawing.Point(832, 803);
			this.toolTipShortCut.SetToolTip(this.btnLuuThem, "F2");
			// 
			// lblTitle
			// 
			this.lblTitle.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.lblTitle.Appearance.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTitle.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.lblTitle.Size = new System.Drawing.Size(760, 24);
			this.lblTitle.Text = "Đơn thuốc mẫu";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.ForeColor = System.Drawing.Color.Black;
			this.label3.Location = new System.Drawing.Point(9, 67);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(65, 13);
			this.label3.TabIndex = 2008;
			this.label3.Text = "Mã đơn mẫu <color=255, 0, 0>*</color>";
			this.label3.AllowHtmlString = true;
			//
			// txtMa
			//
			this.txtMa.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
				| AnchorStyles.Right)));
			this.txtMa.EnterMoveNextControl = true;
			this.txtMa.Location = new System.Drawing.Point(95, 64);
			this.txtMa.Name = "txtMa";
			this.txtMa.Size = new System.Drawing.Size(125, 20);
			this.txtMa.TabIndex = 2;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.label13.Location = new System.Drawing.Point(9, 38);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(69, 13);
			this.label13.TabIndex = 2062;
			this.label13.Text = "Tên đơn mẫu <color=255, 0, 0>*</color>";
			this.label13.AllowHtmlString = true;
			//
			// userTableAdapter1
			//
			this.userTableAdapter1.ClearBeforeFill = true;

			//
			// customGridKeDon
			//
			this.customGridKeDon.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.customGridKeDon.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

			this.customGridKeDon.DataSource = null;
			this.customGridKeDon.HtDataForGridKeDon = (System.Collections.Hashtable)resources.GetObject("customGridKeDon.HtDataForGridKeDon");
			this.customGridKeDon.Location = new System.Drawing.Point(12, 119);
			this.customGridKeDon.Name = "customGridKeDon";
			this.customGridKeDon.PopupHeight = 207;
			this.customGridKeDon.PopupWidth = 337;
			this.customGridKeDon.ShowFooter = false;
			this.customGridKeDon.Size = new System.Drawing.Size(736, 379);
			this.customGridKeDon.TabIndex = 2063;
			this.customGridKeDon.XoaKhoanMuc += new CustomControls.CustomGridKeDon.OnXoaKhoanMucHandler(this.customGridKeDon_XoaKhoanMuc);
			// 
			// btnThemHangHoa
			// 
			this.btnThemHangHoa.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
			this.btnThemHangHoa.Image = ((System.Drawing.Image)(resources.GetObject("btnThemHangHoa.Image")));
			this.btnThemHangHoa.Location = new System.Drawing.Point(12, 90);
			this.btnThemHangHoa.Name = "btnThemHangHoa";
			this.btnThemHangHoa.Size = new System.Drawing.Size(199, 23);
			this.btnThemHangHoa.TabIndex = 2123;
			this.btnThemHangHoa.TabStop = false;
			this.btnThemHangHoa.Text = "&Thêm thuốc mới";
			this.btnThemHangHoa.Click += new EventHandler(this.btnThemHangHoa_Click);
			// 
			// btnLuuDongLocal
			//
			this.btnLuuDongLocal.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
			this.btnLuuDongLocal.Image = ((System.Drawing.Image)(resources.GetObject("btnLuuDongLocal.Image")));
			this.btnLuuDongLocal.Location = new System.Drawing.Point(578, 525);
			this.btnLuuDongLocal.Name = "btnLuuDongLocal";
			this.btnLuuDongLocal.Size = new System.Drawing.Size(101, 23);
			this.btnLuuDongLocal.TabIndex = 2124;
			this.btnLuuDongLocal.Text = "Lưu && Đóng";
			this.btnLuuDongLocal.Click += new EventHandler(this.btnLuuDongLocal_Click);
			// 
			// txtTen
			// 
			this.txtTen.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
				| AnchorStyles.Right)));
			this.txtTen.EnterMoveNextControl = true;
			this.txtTen.Location = new System.Drawing.Point(95, 38);
			this.txtTen.Name = "txtTen";
			this.txtTen.Size = new System.Drawing.Size(653, 20);
			this.txtTen.TabIndex = 2125;

			//
			// FrmEditMauDonThuoc
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(760, 560);
			this.Controls.Add(this.txtTen);
			this.Controls.Add(this.btnLuuDongLocal);
			this.Controls.Add(this.btnThemHangHoa);

			this.Controls.Add(this.customGridKeDon);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.txtMa);
			this.Controls.Add(this.label3);

			this.Location = new System.Drawing.Point(0, 0);

			this.Name = "FrmEditMauDonThuoc";
			this.Text = "Thông tin đơn thuốc mẫu";

			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.txtMa, 0);
			this.Controls.SetChildIndex(this.label13, 0);
			this.Controls.SetChildIndex(this.btnSave, 0);
			this.Controls.SetChildIndex(this.btnLuuThem, 0);
			this.Controls.SetChildIndex(this.divBottom, 0);
			this.Controls.SetChildIndex(this.lblTitle, 0);
			this.Controls.SetChildIndex(this.btnClose, 0);

			this.Controls.SetChildIndex(this.customGridKeDon, 0);
			this.Controls.SetChildIndex(this.btnThemHangHoa, 0);
			this.Controls.SetChildIndex(this.btnLuuDongLocal, 0);
			this.Controls.SetChildIndex(this.txtTen, 0);
			
			((System.ComponentModel.ISupportInitialize)(this.txtMa.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTen.Properties)).EndInit();
			
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
