/*
 * Lists purchase-order documents of the "PhieuDatHang" type and opens FrmEditPhieuDatHang editors
 * for new or selected orders. CreateNewRef builds an order prefilled from a detail table and a
 * business party. It parks both in two fields and calls CreateNew, which reads them to pick the
 * prefilled editor, then clears them. Editors opened here are brought to the front and get
 * frm_RequestAddNew attached. Follow-up editors opened by that handler always start blank.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GeneralLibs;
using CustomControls;
using BasicForms;
namespace MuaHang
{
	public class FrmDanhSachPhieuDatHang  : FrmDanhSachChungTu
	{
		/// <summary>
		/// Holds a value only during a CreateNewRef call, and CreateNew checks it to choose the
		/// prefilled editor.
		/// </summary>
		private DataTable _DataTableDetailCongCuDatHang = null;
		Guid _DoiTuongNghiepVuDatHang = Guid.Empty;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.ComponentModel.IContainer components = null;

		public FrmDanhSachPhieuDatHang():base()
		{
			//
			// Required for Windows Form Designer support
			//
			this.Name = "FrmDanhSachPhieuDatHang";
			InitializeComponent();
			
			this._DieuKienTimKiem.LoaiChungTu = Lists.DanhMucLoaiChungTu.Instance.GetByMa("PhieuDatHang");
		}
		private void frm_RequestAddNew()
		{
			try
			{
				FrmEditPhieuDatHang frm = new FrmEditPhieuDatHang(this._DanhSachChungTu.CreateNew(this._DieuKienTimKiem.LoaiChungTu), null, Guid.Empty);
				frm.RequestAddNew +=new FrmEditChungTu.OnRequestAddNew(frm_RequestAddNew);
				CommonLib.ShowToFront(frm);
			}
			catch(Exception ex)
			{
				FrmExceptionNotifier.ShowAndLog(ex);
			}
		}
		/// <summary>
		/// Starts an order prefilled from a detail table and business party. Both are kept in
		/// fields only for this call and are cleared afterwards.
		/// </summary>
		public void CreateNewRef(DataTable dt, Guid doiTuongNghiepVu)
		{
			try
			{
				this._DataTableDetailCongCuDatHang = dt;
				this._DoiTuongNghiepVuDatHang = doiTuongNghiepVu;
				// CreateNew reads both fields, so they must be assigned before this call.
				CreateNew();
				
			}
			catch(Exception ex)
			{
				FrmExceptionNotifier.ShowAndLog(ex);
			}
			finally
			{
				// Cleared even when CreateNew throws, so a later plain CreateNew does not reuse
				// this table and party.
				this._DataTableDetailCongCuDatHang = null;
				this._DoiTuongNghiepVuDatHang = Guid.Empty;
			}
		}
		public override void CreateNew()
		{
			// Reloads the current page of the list, sized by _ItemsPerPage and numbered by
			// _PageNumber, before the new document is made. This call sits outside the try, so a
			// load error is not caught here. It reaches the caller instead, and CreateNewRef
			// catches it.
			this._DanhSachChungTu.LoadFromDB(this._DieuKienTimKiem.BuildSqlStatement(this._ItemsPerPage, this._PageNumber));
			try
			{
				// A null table means a plain new order, so the editor gets null and Guid.Empty
				// instead of the stored detail table and party.
				if(this._DataTableDetailCongCuDatHang == null)
				{
					FrmEditPhieuDatHang frm = new FrmEditPhieuDatHang(this._DanhSachChungTu.CreateNew(this._DieuKienTimKiem.LoaiChungTu), null, Guid.Empty);
					frm.RequestAddNew +=new FrmEditChungTu.OnRequestAddNew(frm_RequestAddNew);
					CommonLib.ShowToFront(frm);
				}
				else
				{
					FrmEditPhieuDatHang frm = new FrmEditPhieuDatHang(this._DanhSachChungTu.CreateNew(this._DieuKienTimKiem.LoaiChungTu), this._DataTableDetailCongCuDatHang, this._DoiTuongNghiepVuDatHang);
					frm.RequestAddNew +=new FrmEditChungTu.OnRequestAddNew(frm_RequestAddNew);
					CommonLib.ShowToFront(frm);
				}
			}
			catch(Exception ex)
			{
				FrmExceptionNotifier.ShowAndLog(ex);
			}
		}

		
		protected override void Edit()
		{
			try
			{
				base.Edit();
				// Stops when base.Edit has set the opened flag. Otherwise one editor opens per
				// selected row, always without prefill.
				if(this._ChungTuOpend) return;
				int i;
				int[] rows = gridViewDsChungTu.GetSelectedRows();
				for(int index = 0; index < rows.Length; index++)
				{
					
					i = rows[index];
					FrmEditPhieuDatHang frm = new FrmEditPhieuDatHang(this._DanhSachChungTu.GetByDataRow(this.gridViewDsChungTu.GetDataRow(i)),null, Guid.Empty);
					frm.RequestAddNew +=new FrmEditChungTu.OnRequestAddNew(frm_RequestAddNew);
					CommonLib.ShowToFront(frm);
				}
			}
			catch(Exception ex)
			{
				FrmExceptionNotifier.ShowAndLog(ex);
			}
			
		}
	
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Số";
			this.columnHeader1.Width = 100;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Ngày";
			this.columnHeader2.Width = 100;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "Cấp cho";
			this.columnHeader3.Width = 200;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "Tổng giá trị";
			this.columnHeader4.Width = 200;
			// 
			// FrmDanhSachPhieuDatHang
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(658, 421);
			this.Name = "FrmDanhSachPhieuDatHang";
			this.Text = "Danh sách phiếu đặt hàng";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
