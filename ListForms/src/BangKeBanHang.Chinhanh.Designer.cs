namespace ListForms
{
    partial class FrmEditPhanQuyenTheoChiNhanh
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gridControlDSStore = new DevExpress.XtraGrid.GridControl();
            this.gridViewDsStore = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colMa1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTen1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControlDsTaiKhoan = new DevExpress.XtraGrid.GridControl();
            this.gridViewDsTaiKhoan = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnSoHieu = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rItemGridLookUpEditTaiKhoanCha = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.chkChooseAllTK = new System.Windows.Forms.CheckBox();
            this.gridControlDsKho = new DevExpress.XtraGrid.GridControl();
            this.gridViewDsKho = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemGridLookUpEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.gridView3 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.chkChooseAllKho = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDSStore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDsStore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDsTaiKhoan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDsTaiKhoan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpEditTaiKhoanCha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDsKho)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDsKho)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(858, 630);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(826, 543);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(930, 630);
            // 
            // gridControlDSStore
            // 
            this.gridControlDSStore.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlDSStore.Location = new System.Drawing.Point(12, 35);
            this.gridControlDSStore.MainView = this.gridViewDsStore;
            this.gridControlDSStore.Name = "gridControlDSStore";
            this.gridControlDSStore.Size = new System.Drawing.Size(229, 591);
            this.gridControlDSStore.TabIndex = 19;
            this.gridControlDSStore.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewDsStore});
            // 
            // gridViewDsStore
            // 
            this.gridViewDsStore.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colMa1,
            this.colTen1});
            this.gridViewDsStore.GridControl = this.gridControlDSStore;
            this.gridViewDsStore.GroupPanelText = "Kéo và thả cột vào đây để nhóm theo cột";
            this.gridViewDsStore.Name = "gridViewDsStore";
            this.gridViewDsStore.OptionsCustomization.AllowGroup = false;
            this.gridViewDsStore.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewDsStore.OptionsSelection.MultiSelect = true;
            this.gridViewDsStore.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewDsStore.OptionsView.ShowAutoFilterRow = true;
            this.gridViewDsStore.OptionsView.ShowGroupPanel = false;
            this.gridViewDsStore.OptionsView.ShowIndicator = false;
            this.gridViewDsStore.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.gridViewDsStore_RowClick);
            // 
            // colMa1
            // 
            this.colMa1.Caption = "ID chi nhánh";
            this.colMa1.FieldName = "StoreID";
            this.colMa1.Name = "colMa1";
            this.colMa1.OptionsColumn.AllowEdit = false;
            this.colMa1.Visible = true;
            this.colMa1.VisibleIndex = 0;
            this.colMa1.Width = 80;
            // 
            // colTen1
            // 
            this.colTen1.Caption = "Tên chi nhánh";
            this.colTen1.FieldName = "Name";
            this.colTen1.Name = "colTen1";
            this.colTen1.OptionsColumn.AllowEdit = false;
            this.colTen1.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.colTen1.Visible = true;
            this.colTen1.VisibleIndex = 1;
            this.colTen1.Width = 255;
            // 
            // gridControlDsTaiKhoan
            // 
            this.gridControlDsTaiKhoan.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlDsTaiKhoan.Location = new System.Drawing.Point(247, 35);
            this.gridControlDsTaiKhoan.MainView = this.gridViewDsTaiKhoan;
            this.gridControlDsTaiKhoan.Name = "gridControlDsTaiKhoan";
            this.gridControlDsTaiKhoan.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rItemGridLookUpEditTaiKhoanCha});
            this.gridControlDsTaiKhoan.Size = new System.Drawing.Size(376, 591);
            this.gridControlDsTaiKhoan.TabIndex = 20;
            this.gridControlDsTaiKhoan.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewDsTaiKhoan});
            // 
            // gridViewDsTaiKhoan
            // 
            this.gridViewDsTaiKhoan.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnSoHieu,
            this.gridColumn2,
            this.gridColumn5});
            this.gridViewDsTaiKhoan.GridControl = this.gridControlDsTaiKhoan;
            this.gridViewDsTaiKhoan.GroupPanelText = "Kéo và thả cột vào đây để nhóm theo cột";
            this.gridViewDsTaiKhoan.Name = "gridViewDsTaiKhoan";
            this.gridViewDsTaiKhoan.OptionsCustomization.AllowGroup = false;
            this.gridViewDsTaiKhoan.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewDsTaiKhoan.OptionsSelection.MultiSelect = true;
            this.gridViewDsTaiKhoan.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewDsTaiKhoan.OptionsView.ShowAutoFilterRow = true;
            this.gridViewDsTaiKhoan.OptionsView.ShowGroupPanel = false;
            this.gridViewDsTaiKhoan.OptionsView.ShowIndicator = false;
            // 
            // gridColumnSoHieu
            // 
            this.gridColumnSoHieu.Caption = "Số hiệu";
            this.gridColumnSoHieu.FieldName = "SoHieu";
            this.gridColumnSoHieu.Name = "gridColumnSoHieu";
            this.gridColumnSoHieu.OptionsColumn.AllowEdit = false;
            this.gridColumnSoHieu.Visible = true;
            this.gridColumnSoHieu.VisibleIndex = 0;
            this.gridColumnSoHieu.Width = 133;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Tên tài khoản";
            this.gridColumn2.FieldName = "Ten";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.AllowEdit = false;
            this.gridColumn2.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 390;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Có quyền sử dụng";
            this.gridColumn5.FieldName = "Choose";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 2;
            this.gridColumn5.Width = 115;
            // 
            // rItemGridLookUpEditTaiKhoanCha
            // 
            this.rItemGridLookUpEditTaiKhoanCha.AutoHeight = false;
            this.rItemGridLookUpEditTaiKhoanCha.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rItemGridLookUpEditTaiKhoanCha.Name = "rItemGridLookUpEditTaiKhoanCha";
            this.rItemGridLookUpEditTaiKhoanCha.View = this.repositoryItemGridLookUpEdit1View;
            // 
            // repositoryItemGridLookUpEdit1View
            // 
            this.repositoryItemGridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.repositoryItemGridLookUpEdit1View.Name = "repositoryItemGridLookUpEdit1View";
            this.repositoryItemGridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repositoryItemGridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // chkChooseAllTK
            // 
            this.chkChooseAllTK.AutoSize = true;
            this.chkChooseAllTK.Location = new System.Drawing.Point(509, 12);
            this.chkChooseAllTK.Name = "chkChooseAllTK";
            this.chkChooseAllTK.Size = new System.Drawing.Size(115, 17);
            this.chkChooseAllTK.TabIndex = 103;
            this.chkChooseAllTK.Text = "Chọn tất tài khoản";
            this.chkChooseAllTK.UseVisualStyleBackColor = true;
            this.chkChooseAllTK.CheckedChanged += new System.EventHandler(this.chkChooseAllTK_CheckedChanged);
            // 
            // gridControlDsKho
            // 
            this.gridControlDsKho.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControlDsKho.Location = new System.Drawing.Point(629, 35);
            this.gridControlDsKho.MainView = this.gridViewDsKho;
            this.gridControlDsKho.Name = "gridControlDsKho";
            this.gridControlDsKho.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemGridLookUpEdit1});
            this.gridControlDsKho.Size = new System.Drawing.Size(375, 591);
            this.gridControlDsKho.TabIndex = 104;
            this.gridControlDsKho.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewDsKho});
            // 
            // gridViewDsKho
            // 
            this.gridViewDsKho.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn3,
            this.gridColumn4});
            this.gridViewDsKho.GridControl = this.gridControlDsKho;
            this.gridViewDsKho.GroupPanelText = "Kéo và thả cột vào đây để nhóm theo cột";
            this.gridViewDsKho.Name = "gridViewDsKho";
            this.gridViewDsKho.OptionsCustomization.AllowGroup = false;
            this.gridViewDsKho.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewDsKho.OptionsSelection.MultiSelect = true;
            this.gridViewDsKho.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewDsKho.OptionsView.ShowAutoFilterRow = true;
            this.gridViewDsKho.OptionsView.ShowGroupPanel = false;
            this.gridViewDsKho.OptionsView.ShowIndicator = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Mã";
            this.gridColumn1.FieldName = "Ma";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.AllowEdit = false;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 100;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Tên kho";
            this.gridColumn3.FieldName = "Ten";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.AllowEdit = false;
            this.gridColumn3.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 1;
            this.gridColumn3.Width = 200;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Có quyền sử dụng";
            this.gridColumn4.FieldName = "Choose";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 2;
            this.gridColumn4.Width = 71;
            // 
            // repositoryItemGridLookUpEdit1
            // 
            this.repositoryItemGridLookUpEdit1.AutoHeight = false;
            this.repositoryItemGridLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemGridLookUpEdit1.Name = "repositoryItemGridLookUpEdit1";
            this.repositoryItemGridLookUpEdit1.View = this.gridView3;
            // 
            // gridView3
            // 
            this.gridView3.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView3.OptionsView.ShowGroupPanel = false;
            // 
            // chkChooseAllKho
            // 
            this.chkChooseAllKho.AutoSize = true;
            this.chkChooseAllKho.Location = new System.Drawing.Point(917, 12);
            this.chkChooseAllKho.Name = "chkChooseAllKho";
            this.chkChooseAllKho.Size = new System.Drawing.Size(88, 17);
            this.chkChooseAllKho.TabIndex = 103;
            this.chkChooseAllKho.Text = "Chọn tất kho";
            this.chkChooseAllKho.UseVisualStyleBackColor = true;
            this.chkChooseAllKho.CheckedChanged += new System.EventHandler(this.chkChooseAllKho_CheckedChanged);
            // 
            // FrmEditPhanQuyenTheoChiNhanh
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 662);
            this.Controls.Add(this.gridControlDsKho);
            this.Controls.Add(this.chkChooseAllKho);
            this.Controls.Add(this.chkChooseAllTK);
            this.Controls.Add(this.gridControlDsTaiKhoan);
            this.Controls.Add(this.gridControlDSStore);
            this.Name = "FrmEditPhanQuyenTheoChiNhanh";
            this.Text = "Phân quyền theo tài khoản";
            this.Load += new System.EventHandler(this.FrmEditPhanQuyenTheoChiNhanh_Load);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.gridControlDSStore, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.gridControlDsTaiKhoan, 0);
            this.Controls.SetChildIndex(this.chkChooseAllTK, 0);
            this.Controls.SetChildIndex(this.chkChooseAllKho, 0);
            this.Controls.SetChildIndex(this.gridControlDsKho, 0);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDSStore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDsStore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDsTaiKhoan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDsTaiKhoan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpEditTaiKhoanCha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlDsKho)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewDsKho)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected DevExpress.XtraGrid.GridControl gridControlDSStore;
        protected DevExpress.XtraGrid.Views.Grid.GridView gridViewDsStore;
        private DevExpress.XtraGrid.Columns.GridColumn colMa1;
        private DevExpress.XtraGrid.Columns.GridColumn colTen1;
        protected DevExpress.XtraGrid.GridControl gridControlDsTaiKhoan;
        protected DevExpress.XtraGrid.Views.Grid.GridView gridViewDsTaiKhoan;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnSoHieu;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemGridLookUpEditTaiKhoanCha;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private System.Windows.Forms.CheckBox chkChooseAllTK;
        protected DevExpress.XtraGrid.GridControl gridControlDsKho;
        protected DevExpress.XtraGrid.Views.Grid.GridView gridViewDsKho;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit repositoryItemGridLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView3;
        private System.Windows.Forms.CheckBox chkChooseAllKho;
    }
}
