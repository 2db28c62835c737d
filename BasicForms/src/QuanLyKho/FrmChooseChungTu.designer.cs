namespace QuanLyKho
{
    partial class FrmChooseChungTu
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

        #region Windows Form Controls

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            gridControlDsChungTu = new DevExpress.XtraGrid.GridControl();
            gridViewDsChungTu = new DevExpress.XtraGrid.Views.Grid.GridView();
            rItemLookUpEditDoiTuongNghiepVu = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            repositoryItemGridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            rItemGridLookUpEditTienTe = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            rItemGridLookUpEditKho1 = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            rItemGridLookUpEditKho2 = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            repositoryItemGridLookUpEdit2View = new DevExpress.XtraGrid.Views.Grid.GridView();
            rItemGridLookUpEditNguoiTaoPhieu = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
            repositoryItemGridLookUpEdit3View = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(gridControlDsChungTu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridViewDsChungTu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(rItemLookUpEditDoiTuongNghiepVu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemGridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(rItemGridLookUpEditTienTe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(rItemGridLookUpEditKho1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(rItemGridLookUpEditKho2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemGridLookUpEdit2View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(rItemGridLookUpEditNguoiTaoPhieu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemGridLookUpEdit3View)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(502, 391);
            this.btnOK.Text = "&Chọn";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click_1);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(574, 391);
            // 
            // gridControlDsChungTu
            // 
            this.gridControlDsChungTu.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.gridControlDsChungTu.Location = new System.Drawing.Point(12, 12);
            this.gridControlDsChungTu.MainView = this.gridViewDsChungTu;
            this.gridControlDsChungTu.Name = "gridControlDsChungTu";
            this.gridControlDsChungTu.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rItemLookUpEditDoiTuongNghiepVu,
            this.rItemGridLookUpEditTienTe,
            this.rItemGridLookUpEditKho1,
            this.rItemGridLookUpEditKho2,
            this.rItemGridLookUpEditNguoiTaoPhieu});
            this.gridControlDsChungTu.Size = new System.Drawing.Size(628, 373);
            this.gridControlDsChungTu.TabIndex = 18;
            this.gridControlDsChungTu.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewDsChungTu});
            this.gridControlDsChungTu.DoubleClick += new System.EventHandler(this.gridControlDsChungTu_DoubleClick);
            // 
            // gridViewDsChungTu
            // 
            this.gridViewDsChungTu.GridControl = this.gridControlDsChungTu;
            this.gridViewDsChungTu.GroupPanelText = "Kéo và thả cột vào đây để nhóm theo cột";
            this.gridViewDsChungTu.Name = "gridViewDsChungTu";
            this.gridViewDsChungTu.OptionsBehavior.Editable = false;
            this.gridViewDsChungTu.OptionsCustomization.AllowGroup = false;
            this.gridViewDsChungTu.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewDsChungTu.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewDsChungTu.OptionsView.ShowAutoFilterRow = true;
            this.gridViewDsChungTu.OptionsView.ShowGroupPanel = false;
            this.gridViewDsChungTu.OptionsView.ShowIndicator = false;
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
            this.rItemGridLookUpEditTienTe.NullText = "";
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
            // rItemGridLookUpEditKho1
            // 
            this.rItemGridLookUpEditKho1.AutoHeight = false;
            this.rItemGridLookUpEditKho1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rItemGridLookUpEditKho1.DisplayMember = "Ten";
            this.rItemGridLookUpEditKho1.Name = "rItemGridLookUpEditKho1";
            this.rItemGridLookUpEditKho1.NullText = "";
            this.rItemGridLookUpEditKho1.ValueMember = "KhoID";
            this.rItemGridLookUpEditKho1.View = this.gridView2;
            // 
            // gridView2
            // 
            this.gridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            // 
            // rItemGridLookUpEditKho2
            // 
            this.rItemGridLookUpEditKho2.AutoHeight = false;
            this.rItemGridLookUpEditKho2.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rItemGridLookUpEditKho2.DisplayMember = "Ten";
            this.rItemGridLookUpEditKho2.Name = "rItemGridLookUpEditKho2";
            this.rItemGridLookUpEditKho2.NullText = "";
            this.rItemGridLookUpEditKho2.ValueMember = "KhoID";
            this.rItemGridLookUpEditKho2.View = this.repositoryItemGridLookUpEdit2View;
            // 
            // repositoryItemGridLookUpEdit2View
            // 
            this.repositoryItemGridLookUpEdit2View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.repositoryItemGridLookUpEdit2View.Name = "repositoryItemGridLookUpEdit2View";
            this.repositoryItemGridLookUpEdit2View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repositoryItemGridLookUpEdit2View.OptionsView.ShowGroupPanel = false;
            // 
            // rItemGridLookUpEditNguoiTaoPhieu
            // 
            this.rItemGridLookUpEditNguoiTaoPhieu.AutoHeight = false;
            this.rItemGridLookUpEditNguoiTaoPhieu.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rItemGridLookUpEditNguoiTaoPhieu.DisplayMember = "UserName";
            this.rItemGridLookUpEditNguoiTaoPhieu.Name = "rItemGridLookUpEditNguoiTaoPhieu";
            this.rItemGridLookUpEditNguoiTaoPhieu.NullText = "";
            this.rItemGridLookUpEditNguoiTaoPhieu.ValueMember = "UserID";
            this.rItemGridLookUpEditNguoiTaoPhieu.View = this.repositoryItemGridLookUpEdit3View;
            // 
            // repositoryItemGridLookUpEdit3View
            // 
            this.repositoryItemGridLookUpEdit3View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.repositoryItemGridLookUpEdit3View.Name = "repositoryItemGridLookUpEdit3View";
            this.repositoryItemGridLookUpEdit3View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.repositoryItemGridLookUpEdit3View.OptionsView.ShowGroupPanel = false;
            // 
            // FrmChooseChungTu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(652, 426);
            this.Controls.Add(this.gridControlDsChungTu);
            this.Name = "FrmChooseChungTu";
            this.Text = "Chọn chứng từ";
            this.Load += new System.EventHandler(this.FrmChooseChungTu_Load);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.gridControlDsChungTu, 0);
            ((System.ComponentModel.ISupportInitialize)(gridControlDsChungTu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridViewDsChungTu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(rItemLookUpEditDoiTuongNghiepVu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemGridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(rItemGridLookUpEditTienTe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(rItemGridLookUpEditKho1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(rItemGridLookUpEditKho2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemGridLookUpEdit2View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(rItemGridLookUpEditNguoiTaoPhieu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemGridLookUpEdit3View)).EndInit();
            this.ResumeLayout(false);

        }

        protected DevExpress.XtraGrid.GridControl gridControlDsChungTu;
        protected DevExpress.XtraGrid.Views.Grid.GridView gridViewDsChungTu;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemLookUpEditDoiTuongNghiepVu;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit1View;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemGridLookUpEditTienTe;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemGridLookUpEditKho1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemGridLookUpEditKho2;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit2View;
        private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemGridLookUpEditNguoiTaoPhieu;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit3View;

        #endregion

    }
}
