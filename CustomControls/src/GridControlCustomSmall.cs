/*
 * A user control filled by one read-only DevExpress grid. Its view hides the group panel and the
 * focused-cell highlight, and it numbers each data row in the row indicator. The grid and view
 * fields are public, so the host sets data and columns on them directly.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace CustomControls
{
	public class GridControlCustomSmall : DevExpress.XtraEditors.XtraUserControl
	{
		public DevExpress.XtraGrid.GridControl gridControlKhoanMucSmall;
		public DevExpress.XtraGrid.Views.Grid.GridView gridViewKhoanMucSmall;
		private System.ComponentModel.IContainer components = null;

		public GridControlCustomSmall()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// RowHandle is zero-based for data rows, so handle 0 shows "1". Negative handles keep
		/// their default indicator text.
		/// </summary>
		private void gridViewKhoanMucSmall_CustomDrawRowIndicator(object sender, DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventArgs e)
		{
			try
			{
				if (e.RowHandle >= 0) e.Info.DisplayText = (e.RowHandle + 1).ToString();
			}
			catch (System.Exception)
			{
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.gridControlKhoanMucSmall = new DevExpress.XtraGrid.GridControl();
			this.gridViewKhoanMucSmall = new DevExpress.XtraGrid.Views.Grid.GridView();
			((System.ComponentModel.ISupportInitialize)(this.gridControlKhoanMucSmall)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewKhoanMucSmall)).BeginInit();
			this.SuspendLayout();
			// 
			// gridControlKhoanMucSmall
			// 
			this.gridControlKhoanMucSmall.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridControlKhoanMucSmall.Location = new System.Drawing.Point(0, 0);
			this.gridControlKhoanMucSmall.MainView = this.gridViewKhoanMucSmall;
			this.gridControlKhoanMucSmall.Name = "gridControlKhoanMucSmall";
			this.gridControlKhoanMucSmall.Size = new System.Drawing.Size(703, 369);
			this.gridControlKhoanMucSmall.TabIndex = 2096;
			this.gridControlKhoanMucSmall.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
																													this.gridViewKhoanMucSmall});
			// 
			// gridViewKhoanMucSmall
			// 
			this.gridViewKhoanMucSmall.GridControl = this.gridControlKhoanMucSmall;
			this.gridViewKhoanMucSmall.Name = "gridViewKhoanMucSmall";
			this.gridViewKhoanMucSmall.OptionsBehavior.Editable = false;
			this.gridViewKhoanMucSmall.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridViewKhoanMucSmall.OptionsView.ShowGroupPanel = false;
			this.gridViewKhoanMucSmall.CustomDrawRowIndicator += new DevExpress.XtraGrid.Views.Grid.RowIndicatorCustomDrawEventHandler(this.gridViewKhoanMucSmall_CustomDrawRowIndicator);
			// 
			// GridControlCustomSmall
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gridControlKhoanMucSmall);
			this.Name = "GridControlCustomSmall";
			this.Size = new System.Drawing.Size(703, 369);
			((System.ComponentModel.ISupportInitialize)(this.gridControlKhoanMucSmall)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewKhoanMucSmall)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
