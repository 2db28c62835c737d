namespace BasicForms
{
    partial class DefaultLocalSettings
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
            this.gridControlThongSo = new DevExpress.XtraGrid.GridControl();
            this.gridViewThongSo = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlThongSo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewThongSo)).BeginInit();
            this.SuspendLayout();
            // 
            // gridControlThongSo
            // 
            this.gridControlThongSo.Location = new System.Drawing.Point(12, 12);
            this.gridControlThongSo.Name = "gridControlThongSo";
            this.gridControlThongSo.Size = new System.Drawing.Size(596, 400);
            this.gridControlThongSo.TabIndex = 0;
            this.gridControlThongSo.MainView = this.gridViewThongSo;
            this.gridViewThongSo.Name = "gridViewThongSo";
            this.gridViewThongSo.OptionsView.ShowGroupPanel = false;
            this.gridControlThongSo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(446, 426);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(533, 426);
            // 
            // DefaultLocalSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(620, 461);
            this.Controls.Add(this.gridControlThongSo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DefaultLocalSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Thông số cục bộ của máy";
            this.Load += new System.EventHandler(this.DefaultLocalSettings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlThongSo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewThongSo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraGrid.GridControl gridControlThongSo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewThongSo;
    }
}
