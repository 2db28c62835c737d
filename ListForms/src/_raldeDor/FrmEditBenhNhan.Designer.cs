namespace ListForms._raldeDor
{
    partial class FrmEditBenhNhan
    {
        /// <summary>
        /// Biến cục bộ trình thiết kế.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Dọn dẹp mọi tài nguyên đang được sử dụng.
        /// </summary>
        /// <param name="disposing">true nếu tài nguyên được quản lý nên được vứt bỏ; false nếu không thì.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Mã do Trình thiết kế Windows Form tạo

        /// <summary>
        /// Phương thức hỗ trợ cho Trình thiết kế - không sửa đổi
        /// nội dung của phương thức này bằng trình chỉnh sửa mã.
        /// </summary>
        private void InitializeComponent()
        {
            this.ucBenhNhanInfo1 = new ListForms._raldeDor.UcBenhNhanInfo();
            this.lblQRCodeBHYT = new DevExpress.XtraEditors.LabelControl();
            this.txtQRCodeBHYT = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQRCodeBHYT.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // divBottom
            // 
            this.divBottom.Location = new System.Drawing.Point(-3, 289);
            this.divBottom.Size = new System.Drawing.Size(593, 15);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(408, 310);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(515, 310);
            this.toolTipShortCut.SetToolTip(this.btnClose, "Esc");
            // 
            // btnLuuThem
            // 
            this.btnLuuThem.Location = new System.Drawing.Point(828, 636);
            this.toolTipShortCut.SetToolTip(this.btnLuuThem, "F2");
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTitle.Size = new System.Drawing.Size(590, 24);
            this.lblTitle.Text = "Bệnh nhân";
            // 
            // ucBenhNhanInfo1
            // 
            this.ucBenhNhanInfo1.Location = new System.Drawing.Point(12, 56);
            this.ucBenhNhanInfo1.Name = "ucBenhNhanInfo1";
            this.ucBenhNhanInfo1.Size = new System.Drawing.Size(565, 241);
            this.ucBenhNhanInfo1.TabIndex = 2007;
            // 
            // lblQRCodeBHYT
            // 
            this.lblQRCodeBHYT.AutoSize = true;
            this.lblQRCodeBHYT.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQRCodeBHYT.ForeColor = System.Drawing.Color.Red;
            this.lblQRCodeBHYT.Location = new System.Drawing.Point(12, 29);
            this.lblQRCodeBHYT.Name = "lblQRCodeBHYT";
            this.lblQRCodeBHYT.Size = new System.Drawing.Size(117, 18);
            this.lblQRCodeBHYT.TabIndex = 10025;
            this.lblQRCodeBHYT.Text = "Quét thẻ BHYT";
            // 
            // txtQRCodeBHYT
            // 
            this.txtQRCodeBHYT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.txtQRCodeBHYT.Location = new System.Drawing.Point(135, 30);
            this.txtQRCodeBHYT.Name = "txtQRCodeBHYT";
            this.txtQRCodeBHYT.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtQRCodeBHYT.Properties.Appearance.Options.UseBackColor = true;
            this.txtQRCodeBHYT.Size = new System.Drawing.Size(443, 20);
            this.txtQRCodeBHYT.TabIndex = 10024;
            this.txtQRCodeBHYT.EditValueChanged += new System.EventHandler(this.txtQRCodeBHYT_EditValueChanged);
            // 
            // FrmEditBenhNhan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(590, 345);
            this.Controls.Add(this.lblQRCodeBHYT);
            this.Controls.Add(this.txtQRCodeBHYT);
            this.Controls.Add(this.ucBenhNhanInfo1);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FrmEditBenhNhan";
            this.Text = "Bệnh nhân";
            this.Controls.SetChildIndex(this.ucBenhNhanInfo1, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnLuuThem, 0);
            this.Controls.SetChildIndex(this.divBottom, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.txtQRCodeBHYT, 0);
            this.Controls.SetChildIndex(this.lblQRCodeBHYT, 0);
            ((System.ComponentModel.ISupportInitialize)(this.txtQRCodeBHYT.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private UcBenhNhanInfo ucBenhNhanInfo1;
        public DevExpress.XtraEditors.LabelControl lblQRCodeBHYT;
        public DevExpress.XtraEditors.TextEdit txtQRCodeBHYT;

    }
}
