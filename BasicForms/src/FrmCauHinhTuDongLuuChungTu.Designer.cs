namespace BasicForms
{
    partial class FrmCauHinhTuDongLuuChungTu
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
            this.gridControlLoaiChungTu = new DevExpress.XtraGrid.GridControl();
            this.gridViewLoaiChungTu = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlLoaiChungTu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewLoaiChungTu)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControlLoaiChungTu
            // 
            this.gridControlLoaiChungTu.Location = new System.Drawing.Point(12, 12);
            this.gridControlLoaiChungTu.Name = "gridControlLoaiChungTu";
            this.gridControlLoaiChungTu.Size = new System.Drawing.Size(456, 360);
            this.gridControlLoaiChungTu.TabIndex = 0;
            this.gridControlLoaiChungTu.MainView = this.gridViewLoaiChungTu;
            this.gridViewLoaiChungTu.Name = "gridViewLoaiChungTu";
            this.gridViewLoaiChungTu.OptionsView.ShowGroupPanel = false;
            this.gridControlLoaiChungTu.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(306, 386);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(393, 386);
            // 
            // FrmCauHinhTuDongLuuChungTu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(480, 421);
            this.Controls.Add(this.gridControlLoaiChungTu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmCauHinhTuDongLuuChungTu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cấu hình tự động lưu chứng từ";
            this.Load += new System.EventHandler(this.FrmCauHinhTuDongLuuChungTu_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlLoaiChungTu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewLoaiChungTu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraGrid.GridControl gridControlLoaiChungTu;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewLoaiChungTu;
    }
}
