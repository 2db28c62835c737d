/*
 * Creates the grid, its view, and the Close and preview buttons. The view is read-only, shows an
 * auto-filter row and disallows grouping. The grid is anchored to all four sides, while both
 * buttons stay at the bottom right.
 */
namespace ListForms {
    using System;
    
    
    /// <summary>
    ///Represents a Windows form
    ///</summary>
    public partial class FrmDanhSachTangQua : BasicForms.FrmBase {
        
        /// <summary>
        ///Clean up any resources being used.
        ///</summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        ///Required method for Designer support - do not modify
        ///the contents of this method with the code editor.
        ///</summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDanhSachTangQua));
            this.gridDSDoiTuong = new DevExpress.XtraGrid.GridControl();
            this.gridViewDsDoiTuong = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnPreview = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridDSDoiTuong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDsDoiTuong)).BeginInit();
            this.SuspendLayout();
            // 
            // gridDSDoiTuong
            // 
            this.gridDSDoiTuong.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridDSDoiTuong.Location = new System.Drawing.Point(0, 0);
            this.gridDSDoiTuong.MainView = this.gridViewDsDoiTuong;
            this.gridDSDoiTuong.Name = "gridDSDoiTuong";
            this.gridDSDoiTuong.Size = new System.Drawing.Size(1008, 426);
            this.gridDSDoiTuong.TabIndex = 19;
            this.gridDSDoiTuong.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                        this.gridViewDsDoiTuong});
            // 
            // gridViewDsDoiTuong
            // 
            this.gridViewDsDoiTuong.GridControl = this.gridDSDoiTuong;
            this.gridViewDsDoiTuong.GroupPanelText = "Kéo và thả cột vào đây để nhóm theo cột";
            this.gridViewDsDoiTuong.Name = "gridViewDsDoiTuong";
            this.gridViewDsDoiTuong.OptionsBehavior.Editable = false;
            this.gridViewDsDoiTuong.OptionsCustomization.AllowGroup = false;
            this.gridViewDsDoiTuong.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewDsDoiTuong.OptionsView.ShowAutoFilterRow = true;
            this.gridViewDsDoiTuong.OptionsView.ShowGroupPanel = false;
            this.gridViewDsDoiTuong.OptionsView.ShowIndicator = false;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new System.Drawing.Point(933, 432);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(63, 23);
            this.btnClose.TabIndex = 2005;
            this.btnClose.Text = "&Đóng";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreview.Image = ((System.Drawing.Image)(resources.GetObject("btnPreview.Image")));
            this.btnPreview.Location = new System.Drawing.Point(831, 432);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(96, 23);
            this.btnPreview.TabIndex = 2007;
            this.btnPreview.Text = "&Xem báo cáo";
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // FrmDanhSachTangQua
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1008, 462);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.gridDSDoiTuong);
            this.Name = "FrmDanhSachTangQua";
            this.Text = "Danh sách khách hàng đã tặng quà";
            this.Load += new System.EventHandler(this.FrmDanhSachTangQua_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridDSDoiTuong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDsDoiTuong)).EndInit();
            this.ResumeLayout(false);            
        }
    }
}
