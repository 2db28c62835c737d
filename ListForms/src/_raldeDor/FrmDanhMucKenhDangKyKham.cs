/*
 * Shows the DanhMucKenhDangKyKham list in the base list form's grid and passes create, edit and
 * delete on to FrmEditKenhDangKyKham or to the selected KenhDangKyKham. The grid is bound to the
 * singleton's DataView. The form subscribes to the singleton's Change event in the constructor and
 * unsubscribes in Dispose, so while the form lives, each raised Change reloads the grid.
 */
using System;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;
using BasicForms;
using Lists;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using GeneralLibs;
using EditStates = GeneralLibs.EditState;

namespace ListForms._raldeDor
{
	public class FrmDanhMucKenhDangKyKham : FrmBaseListForm
	{
		#region Private members

		private System.ComponentModel.IContainer components = null;

		#endregion

		#region Constructor

		/// <summary>
		/// Create an instance of the form and reload it when the list changes
		/// </summary>
		public FrmDanhMucKenhDangKyKham()
		{
			InitializeComponent();

			// The event source holds a reference to this form until Dispose removes the handler,
			// so the two must stay paired.
			DanhMucKenhDangKyKham.Instance.Change += new DanhMucDoiTuong.ChangeHandler(Instance_Change);
		}

		#endregion

		#region Other events
		private void Instance_Change()
		{
			LoadData();
		}

		#endregion

		#region IBaseForm members


		/// <summary>
		/// Adds a single column bound to Ten with a row-count footer; i gives the visible order, so
		/// any column added after it would come next.
		/// </summary>
		public override void InitGridColumns()
		{
			int i = 0;

			GridColumn col = new GridColumn();

			col.Caption = "Tên kênh tư vấn";
			col.FieldName = "Ten";
			col.Name = "colTen";
			col.Visible = true;
			col.VisibleIndex = i++;
			col.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
			// Each # is an optional digit, so a count of zero shows no digits at all.
			col.SummaryItem.DisplayFormat = "Tổng số = {0:### ### ### ###}";
			gridViewDsDoiTuong.Columns.Add(col);
		}

		public override void LoadData()
		{
			try
			{
				// Any failure while rebinding is swallowed, and the grid keeps its previous
				// source.
				gridDSDoiTuong.DataSource = DanhMucKenhDangKyKham.Instance.DataView;
			}
			catch
			{
			}
		}

		public override void CreateNew()
		{
			try
			{
				FrmEditKenhDangKyKham frm = new FrmEditKenhDangKyKham(null);
				if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					// The list is reloaded from the database only on an OK result; a cancelled
					// dialog leaves it untouched.
					DanhMucKenhDangKyKham.Instance.LoadFromDB();
				}
			}
			catch
			{
			}
		}
		#endregion

		protected override void Edit()
		{
			try
			{
				int[] selectedRows = gridViewDsDoiTuong.GetSelectedRows();
				if (selectedRows != null && selectedRows.Length > 0)
				{
					// Only the first selected row is used, even when several are selected.
					int row = selectedRows[0];
					object obj = gridViewDsDoiTuong.GetRow(row);
					if (obj != null && obj is DataRowView)
					{
						// Column 0 is taken as the Guid key; if it holds another type the cast
						// throws and the catch below drops it.
						Guid doiTuongId = (Guid)((DataRowView)obj)[0];
						FrmEditKenhDangKyKham frm = new FrmEditKenhDangKyKham(Lists.DanhMucKenhDangKyKham.Instance.GetByID(doiTuongId));
						frm.ShowDialog();
					}
				}
			}
			catch (Exception)
			{
			}
		}

		protected override void Delete()
		{
			try
			{
				int[] selectedRows = gridViewDsDoiTuong.GetSelectedRows();
				if (selectedRows != null && selectedRows.Length > 0)
				{
					int row = selectedRows[0];
					object obj = gridViewDsDoiTuong.GetRow(row);
					if (obj != null && obj is DataRowView)
					{
						Guid doiTuongId = (Guid)((DataRowView)obj)[0];
						KenhDangKyKham doiTuong = Lists.DanhMucKenhDangKyKham.Instance.GetByID(doiTuongId);
						if (doiTuong != null)
						{
							// Answering No returns before anything is deleted.
							if (MessageBox.Show("Bạn có thực sự muốn xóa nhật ký tư vấn", "Xác nhận", MessageBoxButtons.YesNo) == DialogResult.No) return;
							doiTuong.DeleteFromDB();
						}
					}
				}
			}
			catch (SqlException exc)
			{
				// SQL errors become a CustomException with the message from
				// GetSqlExceptionMessage; a CustomException passes through as is, and any other
				// error is rethrown with only its message.
				throw new CustomException(CustomException.GetSqlExceptionMessage(exc));
			}
			catch (Exception exc)
			{
				if (exc is CustomException) throw exc;
				throw new Exception(exc.Message);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				DanhMucKenhDangKyKham.Instance.Change -= new DanhMucDoiTuong.ChangeHandler(Instance_Change);
			}
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// FrmDanhMucKenhDangKyKham
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(784, 462);
			this.Name = "FrmDanhMucKenhDangKyKham";
			this.Text = "Danh mục kênh đăng ký khám";
			this.ResumeLayout(false);
			this.WindowState = FormWindowState.Maximized;
		}
	}
}
