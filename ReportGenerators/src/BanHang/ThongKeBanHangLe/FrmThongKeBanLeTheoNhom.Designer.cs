namespace ReportGenerators.BanHang.ThongKeBanHangLe
{
    partial class FrmThongKeBanLeTheoNhom
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmThongKeBanLeTheoNhom));
            this.selectDetailKhoanMucThongKeBanLeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dsThongKeBanLe = new ReportGenerators.BanHang.ThongKeBanHangLe.DsThongKeBanLe();
            this.gridControlThongKeBanLe = new DevExpress.XtraGrid.GridControl();
            this.gridViewThongKeBanLe = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colMa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTen = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSoLuong = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGiaThanhToan = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colThanhTien = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rItemLookUpEditDoiTuongNghiepVu = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.rItemGridLookUpEditTienTe = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.printableComponentLink.ImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectDetailKhoanMucThongKeBanLeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsThongKeBanLe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlThongKeBanLe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewThongKeBanLe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemLookUpEditDoiTuongNghiepVu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpEditTienTe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // printableComponentLink
            // 
            this.printableComponentLink.ImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("printableComponentLink.ImageCollection.ImageStream")));
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(734, 378);
            this.btnClose.Size = new System.Drawing.Size(96, 23);
            // 
            // selectDetailKhoanMucThongKeBanLeBindingSource
            // 
            this.selectDetailKhoanMucThongKeBanLeBindingSource.DataMember = "Select_Detail_KhoanMucThongKeBanLe";
            this.selectDetailKhoanMucThongKeBanLeBindingSource.DataSource = this.dsThongKeBanLe;
            // 
            // dsThongKeBanLe
            // 
            this.dsThongKeBanLe.DataSetName = "DsThongKeBanLe";
            this.dsThongKeBanLe.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gridControlThongKeBanLe
            // 
            this.gridControlThongKeBanLe.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlThongKeBanLe.DataSource = this.selectDetailKhoanMucThongKeBanLeBindingSource;
            this.gridControlThongKeBanLe.Location = new System.Drawing.Point(12, 12);
            this.gridControlThongKeBanLe.MainView = this.gridViewThongKeBanLe;
            this.gridControlThongKeBanLe.Name = "gridControlThongKeBanLe";
            this.gridControlThongKeBanLe.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rItemLookUpEditDoiTuongNghiepVu,
            this.rItemGridLookUpEditTienTe});
            this.gridControlThongKeBanLe.Size = new System.Drawing.Size(818, 360);
            this.gridControlThongKeBanLe.TabIndex = 2005;
            this.gridControlThongKeBanLe.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewThongKeBanLe});
            // 
            // gridViewThongKeBanLe
            // 
            this.gridViewThongKeBanLe.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colMa,
            this.colTen,
            this.colSoLuong,
            this.colGiaThanhToan,
            this.colThanhTien});
            this.gridViewThongKeBanLe.GridControl = this.gridControlThongKeBanLe;
            this.gridViewThongKeBanLe.GroupPanelText = "Kéo và thả cột vào đây để nhóm theo cột";
            this.gridViewThongKeBanLe.Name = "gridViewThongKeBanLe";
            this.gridViewThongKeBanLe.OptionsBehavior.Editable = false;
            this.gridViewThongKeBanLe.OptionsCustomization.AllowGroup = false;
            this.gridViewThongKeBanLe.OptionsMenu.EnableFooterMenu = false;
            this.gridViewThongKeBanLe.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewThongKeBanLe.OptionsView.AllowCellMerge = true;
            this.gridViewThongKeBanLe.OptionsView.EnableAppearanceOddRow = true;
            this.gridViewThongKeBanLe.OptionsView.ShowAutoFilterRow = true;
            this.gridViewThongKeBanLe.OptionsView.ShowFooter = true;
            this.gridViewThongKeBanLe.OptionsView.ShowGroupPanel = false;
            this.gridViewThongKeBanLe.OptionsView.ShowIndicator = false;
            // 
            // colMa
            // 
            this.colMa.Caption = "Mã";
            this.colMa.FieldName = "MaHangHoa";
            this.colMa.Name = "colMa";
            this.colMa.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colMa.Visible = true;
            this.colMa.VisibleIndex = 0;
            // 
            // colTen
            // 
            this.colTen.Caption = "Tên hàng";
            this.colTen.FieldName = "TenHangHoa";
            this.colTen.Name = "colTen";
            this.colTen.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colTen.Visible = true;
            this.colTen.VisibleIndex = 1;
            // 
            // colSoLuong
            // 
            this.colSoLuong.Caption = "Số lượng";
            this.colSoLuong.FieldName = "SoLuong";
            this.colSoLuong.Name = "colSoLuong";
            this.colSoLuong.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colSoLuong.Visible = true;
            this.colSoLuong.VisibleIndex = 2;
            // 
            // colGiaThanhToan
            // 
            this.colGiaThanhToan.Caption = "Giá thanh toán";
            this.colGiaThanhToan.FieldName = "GiaThanhToan";
            this.colGiaThanhToan.Name = "colGiaThanhToan";
            this.colGiaThanhToan.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colGiaThanhToan.Visible = true;
            this.colGiaThanhToan.VisibleIndex = 3;
            // 
            // colThanhTien
            // 
            this.colThanhTien.Caption = "Thành tiền";
            this.colThanhTien.FieldName = "ThanhTien";
            this.colThanhTien.Name = "colThanhTien";
            this.colThanhTien.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colThanhTien.Visible = true;
            this.colThanhTien.VisibleIndex = 4;
            // 
            // rItemLookUpEditDoiTuongNghiepVu
            // 
            this.rItemLookUpEditDoiTuongNghiepVu.AutoHeight = false;
            this.rItemLookUpEditDoiTuongNghiepVu.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rItemLookUpEditDoiTuongNghiepVu.DisplayMember = "Ten";
            this.rItemLookUpEditDoiTuongNghiepVu.Name = "rItemLookUpEditDoiTuongNghiepVu";
            this.rItemLookUpEditDoiTuongNghiepVu.ValueMember = "DoiTuongNghiepVuID";
            this.rItemLookUpEditDoiTuongNghiepVu.View = this.repositoryItemGridLookUpEdit1View;
            // 
            // repositoryItemGridLookUpEdit1View
            // 
            this.repositoryItemGridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.repositoryItemGridLookUpEdit1View.Name = "repositoryItemGridLookUpEdit1View";
            this.repositoryItemGridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repositoryItemGridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // rItemGridLookUpEditTienTe
            // 
            this.rItemGridLookUpEditTienTe.AutoHeight = false;
            this.rItemGridLookUpEditTienTe.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rItemGridLookUpEditTienTe.DisplayMember = "Ten";
            this.rItemGridLookUpEditTienTe.Name = "rItemGridLookUpEditTienTe";
            this.rItemGridLookUpEditTienTe.ValueMember = "TienTeID";
            this.rItemGridLookUpEditTienTe.View = this.gridView1;
            // 
            // gridView1
            // 
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // FrmThongKeBanLeTheoNhom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(842, 413);
            this.Controls.Add(this.gridControlThongKeBanLe);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmThongKeBanLeTheoNhom";
            this.Text = "Thống kê bán lẻ chi tiết";
            this.WindowState = System.Windows.Forms.FormWindowState.Normal;
            this.Load += new System.EventHandler(this.FrmThongKeBanLeTheoNhom_Load);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.gridControlThongKeBanLe, 0);
            ((System.ComponentModel.ISupportInitialize)(this.printableComponentLink.ImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectDetailKhoanMucThongKeBanLeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsThongKeBanLe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlThongKeBanLe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewThongKeBanLe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemLookUpEditDoiTuongNghiepVu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpEditTienTe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        protected DevExpress.XtraGrid.GridControl gridControlThongKeBanLe;
        protected DevExpress.XtraGrid.Views.Grid.GridView gridViewThongKeBanLe;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemLookUpEditDoiTuongNghiepVu;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit1View;
        private System.Windows.Forms.BindingSource selectDetailKhoanMucThongKeBanLeBindingSource;
        private DsThongKeBanLe dsThongKeBanLe;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemGridLookUpEditTienTe;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colMa;
        private DevExpress.XtraGrid.Columns.GridColumn colTen;
        private DevExpress.XtraGrid.Columns.GridColumn colSoLuong;
        private DevExpress.XtraGrid.Columns.GridColumn colGiaThanhToan;
        private DevExpress.XtraGrid.Columns.GridColumn colThanhTien;

    }
}
