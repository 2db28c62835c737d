/*
 * Lists purchase-statement documents of the "BangKeMuaHang" type and opens an edit form for each
 * new or selected one. Every editor opened here gets frm_RequestAddNew attached. A request for a
 * new document from inside an editor therefore opens another blank editor, wired the same way.
 * Exceptions on these paths are shown and logged rather than thrown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CustomControls;

using GeneralLibs;
using BasicForms;
namespace MuaHang
{
	public class FrmDanhSachBangKeThuMua  : FrmDanhSachChungTu
	{
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.ComponentModel.IContainer components = null;

		public FrmDanhSachBangKeThuMua():base()
		{
			InitializeComponent();
			
			// CreateNew and frm_RequestAddNew pass the type set here when they create a blank
			// document.
			this._DieuKienTimKiem.LoaiChungTu = Lists.DanhMucLoaiChungTu.Instance.GetByMa("BangKeMuaHang");
		}
		private void frm_RequestAddNew()
		{
			try
			{
				FrmEditBangKeThuMua frm = new FrmEditBangKeThuMua(this._DanhSachChungTu.CreateNew(this._DieuKienTimKiem.LoaiChungTu));
				// Each new editor is subscribed to this same handler, so add-new requests can
				// chain from editor to editor without limit.
				frm.RequestAddNew +=new FrmEditChungTu.OnRequestAddNew(frm_RequestAddNew);
				frm.Show();
			}
			catch(Exception ex)
			{
				FrmExceptionNotifier.ShowAndLog(ex);
			}
		}

		public override void CreateNew()
		{
			try
			{
				
				FrmEditBangKeThuMua frm = new FrmEditBangKeThuMua(this._DanhSachChungTu.CreateNew(this._DieuKienTimKiem.LoaiChungTu));
				frm.RequestAddNew +=new FrmEditChungTu.OnRequestAddNew(frm_RequestAddNew);
				frm.Show();
				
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
				// When base.Edit has set the opened flag, no further editors are opened for the
				// selection.
				if (_ChungTuOpend) return;
				int i;
				int[] rows = gridViewDsChungTu.GetSelectedRows();
				for(int index = 0; index < rows.Length; index++)
				{
					
					i = rows[index];
					// Negative row handles in the selection are skipped, and each remaining row
					// opens its own editor, so selecting three rows shows three forms.
					if (i < 0)continue;
					FrmEditBangKeThuMua frm = new FrmEditBangKeThuMua(this._DanhSachChungTu.GetByDataRow(this.gridViewDsChungTu.GetDataRow(i)));
					frm.RequestAddNew +=new FrmEditChungTu.OnRequestAddNew(frm_RequestAddNew);
					frm.Show();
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
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// FrmDanhSachBangKeThuMua
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1008, 470);
			this.Name = "FrmDanhSachBangKeThuMua";
			this.Text = "Danh sách chứng từ \"Bảng kê mua hàng\"";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
