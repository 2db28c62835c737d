/*
 * Lists vouchers of the type whose code is "HoaDonBanOnline" and opens them in
 * FrmEditHoaDonBanOnline windows, with the same flow as the internal-sale list. The constructor
 * stores the voucher type on the inherited _DieuKienTimKiem. CreateNew and frm_RequestAddNew
 * create a blank voucher of that type. Edit resolves the selected grid rows into vouchers. Before
 * opening anything, each of these three methods calls CommonLib.CheckFormBanLeDangMo and only
 * shows a message when it returns true. Each edit form that opens has its RequestAddNew event
 * routed back to frm_RequestAddNew.
 */
using System;
using System.Windows.Forms;
using Vouchers;
using Lists;
using GeneralLibs;
using BasicForms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Base;

namespace BanHang
{
    public class FrmDanhSachHoaDonBanOnline : FrmDanhSachChungTu
    {
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private System.ComponentModel.IContainer components = null;

        public FrmDanhSachHoaDonBanOnline()
        {
            InitializeComponent();
            // The type has to be on the search filter before CreateNew or frm_RequestAddNew runs,
            // because both read it from there rather than looking it up again.
            _DieuKienTimKiem.LoaiChungTu = DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanOnline");
        }
        /// <summary>
        /// Handler for RequestAddNew from an open FrmEditHoaDonBanOnline. It opens another blank
        /// online-sale voucher and subscribes itself on that new form too.
        /// </summary>
        private void frm_RequestAddNew()
        {
            if (CommonLib.CheckFormBanLeDangMo())
                MessageBox.Show("Màn hình bán lẻ đang mở, bạn cần tắt đi để có thể mở các phiếu khác");
            else
                try
                {
                    FrmEditHoaDonBanOnline frm = new FrmEditHoaDonBanOnline(_DanhSachChungTu.CreateNew(_DieuKienTimKiem.LoaiChungTu));
                    frm.RequestAddNew += new FrmEditChungTu.OnRequestAddNew(frm_RequestAddNew);
                    CommonLib.ShowToFront(frm);
                }
                catch (Exception ex)
                {
                    // The error is shown and logged here and goes no further, so a failure to
                    // build the form never reaches the form that raised the event.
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
                    FrmEditHoaDonBanOnline frm = new FrmEditHoaDonBanOnline(_DanhSachChungTu.CreateNew(_DieuKienTimKiem.LoaiChungTu));
                    frm.RequestAddNew += new FrmEditChungTu.OnRequestAddNew(frm_RequestAddNew);
                    CommonLib.ShowToFront(frm);
                }
                catch (Exception ex)
                {
                    FrmExceptionNotifier.ShowAndLog(ex);
                }
        }
        /// <summary>
        /// Nothing happens when base.Edit leaves _ChungTuOpend true. Otherwise one
        /// FrmEditHoaDonBanOnline opens for each selected voucher; for example, three selected data
        /// rows open three forms.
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
                    // Negative row handles are DevExpress group rows and are skipped, because
                    // GetDataRow has no data row to return for them.
                    foreach (int rowHandle in gridViewDsChungTu.GetSelectedRows())
                    {
                        if (rowHandle >= 0)
                            arrChungTu.Add(_DanhSachChungTu.GetByDataRow(gridViewDsChungTu.GetDataRow(rowHandle)));
                    }
                    // Repaints of the list grid are held back between BeginUpdate and EndUpdate
                    // while the edit forms are created and brought to the front.
                    gridViewDsChungTu.BeginUpdate();
                    foreach (ChungTu chungTu in arrChungTu)
                    {
                        FrmEditHoaDonBanOnline frmEditChungTu = new FrmEditHoaDonBanOnline(chungTu);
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
            // FrmDanhSachHoaDonBanOnline
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(658, 421);
            this.Name = "FrmDanhSachHoaDonBanOnline";
            this.Text = "Danh sách chứng từ \"hóa đơn bán online\"";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
