/*
 * Lists vouchers of the same "HangBanTraLai" type as FrmDanhSachHangBanTraLai, under its own
 * title, but opens them in FrmEditHangBanTraLaiBanLe editors. Each entry point is refused with a
 * message while CommonLib.CheckFormBanLeDangMo reports true. Editors opened from here, whether for
 * a new voucher or for selected rows, get their RequestAddNew event wired to frm_RequestAddNew,
 * which opens a further blank editor wired the same way.
 */
using System;
using System.Windows.Forms;

using GeneralLibs;
using Lists;
using Vouchers;
using BasicForms;

namespace BanHang
{
	public class FrmDanhSachHangBanTraLaiBanLe : FrmDanhSachChungTu
	{
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ColumnHeader columnHeader5;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FrmDanhSachHangBanTraLaiBanLe()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Looks the type up by code. Both new-voucher paths hand this value to
			// _DanhSachChungTu.CreateNew, so new vouchers here get the type held in the search
			// conditions.
			_DieuKienTimKiem.LoaiChungTu = DanhMucLoaiChungTu.Instance.GetByMa("HangBanTraLai");
		}

		private void frm_RequestAddNew()
		{
            if (GeneralLibs.CommonLib.CheckFormBanLeDangMo())
                MessageBox.Show("Màn hình bán lẻ đang mở, bạn cần tắt đi để có thể mở các phiếu khác");
            else
            {
                try
                {
                    // A blank voucher of that type goes straight into a new editor, which
                    // CommonLib.ShowToFront displays.
                    FrmEditHangBanTraLaiBanLe frm = new FrmEditHangBanTraLaiBanLe(_DanhSachChungTu.CreateNew(_DieuKienTimKiem.LoaiChungTu));
                    frm.RequestAddNew += new FrmEditChungTu.OnRequestAddNew(frm_RequestAddNew);
                    CommonLib.ShowToFront(frm);
                }
                catch (Exception ex)
                {
                    FrmExceptionNotifier.ShowAndLog(ex);
                }
            }
		}

		public override void CreateNew()
		{
            if (GeneralLibs.CommonLib.CheckFormBanLeDangMo())
                MessageBox.Show("Màn hình bán lẻ đang mở, bạn cần tắt đi để có thể mở các phiếu khác");
            else
            {
                try
                {
                    FrmEditHangBanTraLaiBanLe frm = new FrmEditHangBanTraLaiBanLe(_DanhSachChungTu.CreateNew(_DieuKienTimKiem.LoaiChungTu));
                    frm.RequestAddNew += new FrmEditChungTu.OnRequestAddNew(frm_RequestAddNew);
                    CommonLib.ShowToFront(frm);
                }
                catch (Exception ex)
                {
                    FrmExceptionNotifier.ShowAndLog(ex);
                }
            }
		}

		protected override void Edit()
		{
            if (GeneralLibs.CommonLib.CheckFormBanLeDangMo())
                MessageBox.Show("Màn hình bán lẻ đang mở, bạn cần tắt đi để có thể mở các phiếu khác");
            else
            {
                try
                {
                    base.Edit();

                    // _ChungTuOpend, set by base.Edit, stops here when the base call has already
                    // opened the voucher.
                    if (_ChungTuOpend) return;

                    // Each selected row gets its own editor, and handles below 0 are group rows
                    // without data, so they are skipped.
                    int[] selectedRowHandles = gridViewDsChungTu.GetSelectedRows();
                    for (int i = 0; i < selectedRowHandles.Length; i++)
                    {
                        int selectedRowHandle = selectedRowHandles[i];
                        if (selectedRowHandle >= 0)
                        {
                            FrmEditHangBanTraLaiBanLe frm = new FrmEditHangBanTraLaiBanLe(_DanhSachChungTu.GetByDataRow(gridViewDsChungTu.GetDataRow(selectedRowHandle)));
                            frm.RequestAddNew += new FrmEditChungTu.OnRequestAddNew(frm_RequestAddNew);
                            GeneralLibs.CommonLib.ShowToFront(frm);
                        }
                    }


                    
                }
                catch (Exception ex)
                {
                    // A disposed-object message is swallowed silently, while other errors reach
                    // FrmExceptionNotifier. Editors the loop already opened stay open.
                    if (!ex.Message.Contains("Cannot access a disposed object."))
                        FrmExceptionNotifier.ShowAndLog(ex);
                }
            }
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The designer container is released before the base form disposes itself.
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
            // FrmDanhSachHangBanTraLaiBanLe
            // 
            this.Name = "FrmDanhSachHangBanTraLaiBanLe";
            this.Text = "Danh sách chứng từ \"nhận lại hàng bán lẻ\"";
            this.ResumeLayout(false);

		}
		#endregion
	}
}
