namespace BasicForms
{
    partial class FrmCauHinhFormDanhSachChungTu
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

        private void InitializeComponent()
        {
            this.lblLoaiChungTu = new DevExpress.XtraEditors.LabelControl();
            this.cmbLoaiChungTu = new DevExpress.XtraEditors.LookUpEdit();
            this.gridControlGiaoDien = new DevExpress.XtraGrid.GridControl();
            this.gridViewGiaoDien = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLoaiChungTu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlGiaoDien)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewGiaoDien)).BeginInit();
            this.SuspendLayout();
            // 
            // lblLoaiChungTu
            // 
            this.lblLoaiChungTu.Location = new System.Drawing.Point(12, 15);
            this.lblLoaiChungTu.Name = "lblLoaiChungTu";
            this.lblLoaiChungTu.Text = "Loại chứng từ";
            // 
            // cmbLoaiChungTu
            // 
            this.cmbLoaiChungTu.Location = new System.Drawing.Point(132, 12);
            this.cmbLoaiChungTu.Name = "cmbLoaiChungTu";
            this.cmbLoaiChungTu.Size = new System.Drawing.Size(664, 20);
            this.cmbLoaiChungTu.TabIndex = 0;
            this.cmbLoaiChungTu.EditValueChanged += new System.EventHandler(this.cmbLoaiChungTu_EditValueChanged);
            // 
            // gridControlGiaoDien
            // 
            this.gridControlGiaoDien.Location = new System.Drawing.Point(12, 40);
            this.gridControlGiaoDien.Name = "gridControlGiaoDien";
            this.gridControlGiaoDien.Size = new System.Drawing.Size(796, 380);
            this.gridControlGiaoDien.TabIndex = 1;
            this.gridControlGiaoDien.MainView = this.gridViewGiaoDien;
            this.gridViewGiaoDien.Name = "gridViewGiaoDien";
            this.gridViewGiaoDien.OptionsView.ShowGroupPanel = false;
            this.gridControlGiaoDien.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(646, 434);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(733, 434);
            // 
            // FrmCauHinhFormDanhSachChungTu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(820, 469);
            this.Controls.Add(this.lblLoaiChungTu);
            this.Controls.Add(this.cmbLoaiChungTu);
            this.Controls.Add(this.gridControlGiaoDien);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCauHinhFormDanhSachChungTu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cấu hình giao diện danh sách chứng từ";
            this.Load += new System.EventHandler(this.FrmCauHinhFormDanhSachChungTu_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cmbLoaiChungTu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlGiaoDien)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewGiaoDien)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl lblLoaiChungTu;
        private DevExpress.XtraEditors.LookUpEdit cmbLoaiChungTu;
        private DevExpress.XtraGrid.GridControl gridControlGiaoDien;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewGiaoDien;
    }
}
