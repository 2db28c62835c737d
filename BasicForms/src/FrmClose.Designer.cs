namespace BasicForms
{
    partial class FrmClose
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
            this.components = new System.ComponentModel.Container();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.toolTipShortCut = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(335, 245);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 100;
            this.btnClose.Text = "Đóng";
            this.toolTipShortCut.SetToolTip(this.btnClose, "Esc");
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // FrmClose
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(422, 280);
            this.Controls.Add(this.btnClose);
            this.Name = "FrmClose";
            this.Text = "FrmClose";
            this.ResumeLayout(false);
        }

        protected DevExpress.XtraEditors.SimpleButton btnClose;
        protected System.Windows.Forms.ToolTip toolTipShortCut;
    }
}
