namespace KeToanTongHop
{
    partial class FrmEditSoDuTheoDoiTuong
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditSoDuTheoDoiTuong));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtTongDuNo = new DevExpress.XtraEditors.TextEdit();
            this.grdSoDuTheoDoiTuong = new DevExpress.XtraGrid.GridControl();
            this.dsSoDu = new KeToanTongHop.SoDuBanDau.DsSoDu();
            this.gridViewSoDuTheoDoiTuong = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDoiTuongNghiepVuID1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rItemGridLookUpMaDoiTuong = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.repositoryItemGridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDoiTuongNghiepVuID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rItemGridLookUpTenDoiTuong = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDuNo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDuCo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtTongDuCo = new DevExpress.XtraEditors.TextEdit();
            this.btnReadFromExcelFile = new DevExpress.XtraEditors.SimpleButton();
            this.btnPreview = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtTongDuNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSoDuTheoDoiTuong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSoDu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSoDuTheoDoiTuong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpMaDoiTuong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpTenDoiTuong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTongDuCo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(644, 505);
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click_1);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(716, 505);
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControl1.Location = new System.Drawing.Point(12, 508);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(69, 13);
            this.labelControl1.TabIndex = 151;
            this.labelControl1.Text = "Tổng số dư nợ";
            // 
            // txtTongDuNo
            // 
            this.txtTongDuNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtTongDuNo.Location = new System.Drawing.Point(87, 505);
            this.txtTongDuNo.Name = "txtTongDuNo";
            this.txtTongDuNo.Size = new System.Drawing.Size(100, 20);
            this.txtTongDuNo.TabIndex = 150;
            // 
            // grdSoDuTheoDoiTuong
            // 
            this.grdSoDuTheoDoiTuong.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grdSoDuTheoDoiTuong.DataSource = this.dsSoDu;
            this.grdSoDuTheoDoiTuong.Location = new System.Drawing.Point(12, 40);
            this.grdSoDuTheoDoiTuong.MainView = this.gridViewSoDuTheoDoiTuong;
            this.grdSoDuTheoDoiTuong.Name = "grdSoDuTheoDoiTuong";
            this.grdSoDuTheoDoiTuong.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rItemGridLookUpMaDoiTuong,
            this.rItemGridLookUpTenDoiTuong});
            this.grdSoDuTheoDoiTuong.Size = new System.Drawing.Size(770, 460);
            this.grdSoDuTheoDoiTuong.TabIndex = 152;
            this.grdSoDuTheoDoiTuong.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSoDuTheoDoiTuong});
            // 
            // dsSoDu
            // 
            this.dsSoDu.DataSetName = "DsSoDu";
            this.dsSoDu.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gridViewSoDuTheoDoiTuong
            // 
            this.gridViewSoDuTheoDoiTuong.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDoiTuongNghiepVuID1,
            this.colDoiTuongNghiepVuID,
            this.colDuNo,
            this.colDuCo});
            this.gridViewSoDuTheoDoiTuong.GridControl = this.grdSoDuTheoDoiTuong;
            this.gridViewSoDuTheoDoiTuong.Name = "gridViewSoDuTheoDoiTuong";
            this.gridViewSoDuTheoDoiTuong.OptionsSelection.InvertSelection = true;
            this.gridViewSoDuTheoDoiTuong.OptionsView.AllowCellMerge = true;
            this.gridViewSoDuTheoDoiTuong.OptionsView.ShowAutoFilterRow = true;
            this.gridViewSoDuTheoDoiTuong.OptionsView.ShowGroupPanel = false;
            this.gridViewSoDuTheoDoiTuong.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colDoiTuongNghiepVuID1, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // colDoiTuongNghiepVuID1
            // 
            this.colDoiTuongNghiepVuID1.Caption = "Mã đối tượng";
            this.colDoiTuongNghiepVuID1.ColumnEdit = this.rItemGridLookUpMaDoiTuong;
            this.colDoiTuongNghiepVuID1.FieldName = "DoiTuongNghiepVu1ID";
            this.colDoiTuongNghiepVuID1.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colDoiTuongNghiepVuID1.Name = "colDoiTuongNghiepVuID1";
            this.colDoiTuongNghiepVuID1.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.colDoiTuongNghiepVuID1.OptionsColumn.ReadOnly = true;
            this.colDoiTuongNghiepVuID1.Visible = true;
            this.colDoiTuongNghiepVuID1.VisibleIndex = 0;
            // 
            // rItemGridLookUpMaDoiTuong
            // 
            this.rItemGridLookUpMaDoiTuong.AutoHeight = false;
            this.rItemGridLookUpMaDoiTuong.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rItemGridLookUpMaDoiTuong.DisplayMember = "Ma";
            this.rItemGridLookUpMaDoiTuong.Name = "rItemGridLookUpMaDoiTuong";
            this.rItemGridLookUpMaDoiTuong.ValueMember = "ID";
            this.rItemGridLookUpMaDoiTuong.View = this.repositoryItemGridLookUpEdit1View;
            // 
            // repositoryItemGridLookUpEdit1View
            // 
            this.repositoryItemGridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.repositoryItemGridLookUpEdit1View.Name = "repositoryItemGridLookUpEdit1View";
            this.repositoryItemGridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repositoryItemGridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // colDoiTuongNghiepVuID
            // 
            this.colDoiTuongNghiepVuID.Caption = "Tên đối tượng";
            this.colDoiTuongNghiepVuID.ColumnEdit = this.rItemGridLookUpTenDoiTuong;
            this.colDoiTuongNghiepVuID.FieldName = "DoiTuongNghiepVuID";
            this.colDoiTuongNghiepVuID.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colDoiTuongNghiepVuID.Name = "colDoiTuongNghiepVuID";
            this.colDoiTuongNghiepVuID.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.True;
            this.colDoiTuongNghiepVuID.OptionsColumn.ReadOnly = true;
            this.colDoiTuongNghiepVuID.Visible = true;
            this.colDoiTuongNghiepVuID.VisibleIndex = 1;
            // 
            // rItemGridLookUpTenDoiTuong
            // 
            this.rItemGridLookUpTenDoiTuong.AutoHeight = false;
            this.rItemGridLookUpTenDoiTuong.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rItemGridLookUpTenDoiTuong.DisplayMember = "Ten";
            this.rItemGridLookUpTenDoiTuong.Name = "rItemGridLookUpTenDoiTuong";
            this.rItemGridLookUpTenDoiTuong.ValueMember = "ID";
            this.rItemGridLookUpTenDoiTuong.View = this.gridView1;
            // 
            // gridView1
            // 
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // colDuNo
            // 
            this.colDuNo.Caption = "Dư nợ";
            this.colDuNo.FieldName = "DuNo";
            this.colDuNo.Name = "colDuNo";
            this.colDuNo.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colDuNo.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colDuNo.Visible = true;
            this.colDuNo.VisibleIndex = 2;
            // 
            // colDuCo
            // 
            this.colDuCo.Caption = "Dư có";
            this.colDuCo.FieldName = "DuCo";
            this.colDuCo.Name = "colDuCo";
            this.colDuCo.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.colDuCo.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colDuCo.Visible = true;
            this.colDuCo.VisibleIndex = 3;
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControl2.Location = new System.Drawing.Point(214, 508);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(68, 13);
            this.labelControl2.TabIndex = 154;
            this.labelControl2.Text = "Tổng số dư có";
            // 
            // txtTongDuCo
            // 
            this.txtTongDuCo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtTongDuCo.Location = new System.Drawing.Point(289, 506);
            this.txtTongDuCo.Name = "txtTongDuCo";
            this.txtTongDuCo.Size = new System.Drawing.Size(100, 20);
            this.txtTongDuCo.TabIndex = 153;
            // 
            // btnReadFromExcelFile
            // 
            this.btnReadFromExcelFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReadFromExcelFile.Image = ((System.Drawing.Image)(resources.GetObject("btnReadFromExcelFile.Image")));
            this.btnReadFromExcelFile.Location = new System.Drawing.Point(509, 505);
            this.btnReadFromExcelFile.Name = "btnReadFromExcelFile";
            this.btnReadFromExcelFile.Size = new System.Drawing.Size(129, 23);
            this.btnReadFromExcelFile.TabIndex = 155;
            this.btnReadFromExcelFile.TabStop = false;
            this.btnReadFromExcelFile.Text = "Đọc từ file Excel";
            this.btnReadFromExcelFile.Click += new System.EventHandler(this.btnReadFromExcelFile_Click);
            // 
            // btnPreview
            // 
            this.btnPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreview.Image = ((System.Drawing.Image)(resources.GetObject("btnPreview.Image")));
            this.btnPreview.Location = new System.Drawing.Point(407, 505);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(96, 23);
            this.btnPreview.TabIndex = 156;
            this.btnPreview.Text = "&Xem báo cáo";
            this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
            // 
            // FrmEditSoDuTheoDoiTuong
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 538);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.btnReadFromExcelFile);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.txtTongDuCo);
            this.Controls.Add(this.grdSoDuTheoDoiTuong);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.txtTongDuNo);
            this.Name = "FrmEditSoDuTheoDoiTuong";
            this.Text = "Số dư theo từng tổ chức - cá nhân (đối tượng nghiệp vụ)";
            this.Load += new System.EventHandler(this.FrmEditSoDuTheoDoiTuong_Load);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.txtTongDuNo, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.grdSoDuTheoDoiTuong, 0);
            this.Controls.SetChildIndex(this.txtTongDuCo, 0);
            this.Controls.SetChildIndex(this.labelControl2, 0);
            this.Controls.SetChildIndex(this.btnReadFromExcelFile, 0);
            this.Controls.SetChildIndex(this.btnPreview, 0);
            ((System.ComponentModel.ISupportInitialize)(this.txtTongDuNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdSoDuTheoDoiTuong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSoDu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSoDuTheoDoiTuong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpMaDoiTuong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpTenDoiTuong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTongDuCo.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtTongDuNo;
        private DevExpress.XtraGrid.GridControl grdSoDuTheoDoiTuong;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSoDuTheoDoiTuong;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemGridLookUpMaDoiTuong;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit1View;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtTongDuCo;
        private KeToanTongHop.SoDuBanDau.DsSoDu dsSoDu;
        private DevExpress.XtraGrid.Columns.GridColumn colDoiTuongNghiepVuID1;
        private DevExpress.XtraGrid.Columns.GridColumn colDoiTuongNghiepVuID;
        private DevExpress.XtraGrid.Columns.GridColumn colDuNo;
        private DevExpress.XtraGrid.Columns.GridColumn colDuCo;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemGridLookUpTenDoiTuong;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.SimpleButton btnReadFromExcelFile;
        protected DevExpress.XtraEditors.SimpleButton btnPreview;
    }
}
