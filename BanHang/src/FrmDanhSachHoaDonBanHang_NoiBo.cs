/*
 * Lists vouchers of the type whose code is "PhieuBanNoiBo" and opens them in
 * FrmEditHoaDonBanHang_NoiBo windows. The constructor sets the voucher type on the inherited
 * search filter, and every later path reads it from there. CreateNew, Edit and frm_RequestAddNew
 * all first call CommonLib.CheckFormBanLeDangMo; when it returns true they show a message and open
 * nothing. Every edit form they open has its RequestAddNew event wired back to frm_RequestAddNew.
 * Exceptions raised while building or showing a form are passed to FrmExceptionNotifier.ShowAndLog
 * instead of propagating.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using BasicForms;
using Vouchers;
using Lists;
using GeneralLibs;

namespace BanHang
{
	public class FrmDanhSachHoaDonBanHang_NoiBo : FrmDanhSachChungTu
    {
     private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}

			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// FrmDanhSachHoaDonBanHang_NoiBo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(658, 421);
			this.Name = "FrmDanhSachHoaDonBanHang_NoiBo";
			this.Text = "Danh sách chứng từ \"Phiếu bán nội bộ (không phát sinh doanh thu)\"";
			this.ResumeLayout(false);

		}
		#endregion
				private System.ComponentModel.IContainer components = null;
        
		public FrmDanhSachHoaDonBanHang_NoiBo()
		{
			InitializeComponent();

           
            // This runs after InitializeComponent and is the only place the type is set; CreateNew
            // and frm_RequestAddNew pass it to _DanhSachChungTu.CreateNew, so a new voucher always
            // gets this type.
            _DieuKienTimKiem.LoaiChungTu = DanhMucLoaiChungTu.Instance.GetByMa("PhieuBanNoiBo");
		}

		

        /// <summary>
        /// Runs when an open edit form raises RequestAddNew, and opens a blank voucher of the same
        /// type. Its body is the same as CreateNew.
        /// </summary>
        private void frm_RequestAddNew()
        {
            if (CommonLib.CheckFormBanLeDangMo())
                MessageBox.Show("Màn hình bán lẻ đang mở, bạn cần tắt đi để có thể mở các phiếu khác");
            else
                try
                {
                    FrmEditHoaDonBanHang_NoiBo frm = new FrmEditHoaDonBanHang_NoiBo(_DanhSachChungTu.CreateNew(_DieuKienTimKiem.LoaiChungTu));
                    // The new form subscribes this same handler, so an "add new" request from that
                    // form opens yet another blank voucher.
                    frm.RequestAddNew += new FrmEditChungTu.OnRequestAddNew(frm_RequestAddNew);
                    CommonLib.ShowToFront(frm);
                }
                catch (Exception ex)
                {
                    FrmExceptionNotifier.ShowAndLog(ex);
                }
        }
        public override void CreateNew()
        {
            if (CommonLib.CheckFormBanLeDangMo())
                MessageBox.Show("Màn hình bán lẻ đang mở, bạn cần tắt đi để có thể mở các phiếu khác");
            else
                try
                {
                    FrmEditHoaDonBanHang_NoiBo frm = new FrmEditHoaDonBanHang_NoiBo(_DanhSachChungTu.CreateNew(_DieuKienTimKiem.LoaiChungTu));
                    frm.RequestAddNew += new FrmEditChungTu.OnRequestAddNew(frm_RequestAddNew);
                    CommonLib.ShowToFront(frm);
                }
                catch (Exception ex)
                {
                    FrmExceptionNotifier.ShowAndLog(ex);
                }
        }
        /// <summary>
        /// base.Edit runs first, and if it sets _ChungTuOpend this override opens nothing more.
        /// Otherwise it opens one edit form for each selected grid row.
        /// </summary>
        protected override void Edit()
        {
            if (CommonLib.CheckFormBanLeDangMo())
                MessageBox.Show("Màn hình bán lẻ đang mở, bạn cần tắt đi để có thể mở các phiếu khác");
            else
                try
                {
                    base.Edit();
                    if (_ChungTuOpend)
                        return;
                    System.Collections.ArrayList arrChungTu = new System.Collections.ArrayList();
                    // DevExpress gives group rows negative handles; those rows have no data row,
                    // so only handles of 0 or more are turned into vouchers.
                    foreach (int rowHandle in gridViewDsChungTu.GetSelectedRows())
                    {
                        if (rowHandle >= 0)
                            arrChungTu.Add(_DanhSachChungTu.GetByDataRow(gridViewDsChungTu.GetDataRow(rowHandle)));
                    }
                    // Every selected voucher is collected before any form is shown, and grid
                    // repainting is suspended until the last form is open.
                    gridViewDsChungTu.BeginUpdate();
                    foreach (ChungTu chungTu in arrChungTu)
                    {
                        FrmEditHoaDonBanHang_NoiBo frmEditChungTu = new FrmEditHoaDonBanHang_NoiBo(chungTu);
                        frmEditChungTu.RequestAddNew += new FrmEditChungTu.OnRequestAddNew(frm_RequestAddNew);
                        CommonLib.ShowToFront(frmEditChungTu);
                    }
                    gridViewDsChungTu.EndUpdate();
                }
                catch (Exception ex)
                {
                    FrmExceptionNotifier.ShowAndLog(ex);
                }
        }
    }
}
