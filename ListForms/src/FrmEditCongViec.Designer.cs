namespace ListForms
{
    partial class FrmEditCongViec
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditCongViec));
            this.txtTen = new DevExpress.XtraEditors.TextEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.cmbCongViecCha = new CustomControls.MultiSearchDropDown();
            this.btnLuuDongLocal = new DevExpress.XtraEditors.SimpleButton();
            this.rdoKhongSuDung = new System.Windows.Forms.RadioButton();
            this.rdoSuDung = new System.Windows.Forms.RadioButton();
            this.label18 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.txtTen.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // divBottom
            // 
            this.divBottom.Location = new System.Drawing.Point(-3, 133);
            this.divBottom.Size = new System.Drawing.Size(544, 15);
            // 
            // btnSave
            // 
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(366, 154);
            this.btnSave.Size = new System.Drawing.Size(94, 23);
            this.btnSave.Visible = false;
            // 
            // btnClose
            // 
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new System.Drawing.Point(466, 154);
            this.toolTipShortCut.SetToolTip(this.btnClose, "Esc");
            // 
            // btnLuuThem
            // 
            this.btnLuuThem.Image = ((System.Drawing.Image)(resources.GetObject("btnLuuThem.Image")));
            this.btnLuuThem.Location = new System.Drawing.Point(613, 432);
            this.toolTipShortCut.SetToolTip(this.btnLuuThem, "F2");
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTitle.Size = new System.Drawing.Size(541, 24);
            this.lblTitle.Text = "Công việc";
            // 
            // txtTen
            // 
            this.txtTen.EnterMoveNextControl = true;
            this.txtTen.Location = new System.Drawing.Point(105, 46);
            this.txtTen.Name = "txtTen";
            this.txtTen.Size = new System.Drawing.Size(427, 20);
            this.txtTen.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(8, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 13);
            this.label1.TabIndex = 2009;
            this.label1.Text = "Tên công việc";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label13.Location = new System.Drawing.Point(8, 75);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(85, 13);
            this.label13.TabIndex = 2062;
            this.label13.Text = "Công việc Cha";
            // 
            // cmbCongViecCha
            // 
            this.cmbCongViecCha.DataSource = null;
            this.cmbCongViecCha.DisplayColumn = null;
            this.cmbCongViecCha.EditValue = null;
            this.cmbCongViecCha.Location = new System.Drawing.Point(105, 72);
            this.cmbCongViecCha.Name = "cmbCongViecCha";
            this.cmbCongViecCha.PopupHeight = 293;
            this.cmbCongViecCha.PopupWidth = 328;
            this.cmbCongViecCha.SearchWithNumber = true;
            this.cmbCongViecCha.ShouldSkipChangingEnterToTab = false;
            this.cmbCongViecCha.ShowAddButton = false;
            this.cmbCongViecCha.Size = new System.Drawing.Size(427, 20);
            this.cmbCongViecCha.SortColumn = "";
            this.cmbCongViecCha.TabIndex = 20;
            this.cmbCongViecCha.ValueColumn = null;
            this.cmbCongViecCha.EditValueChanged += new CustomControls.MultiSearchDropDown.OnEditValueChanged(this.cmbCongViecCha_EditValueChanged);
            // 
            // btnLuuDongLocal
            // 
            this.btnLuuDongLocal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLuuDongLocal.Image = ((System.Drawing.Image)(resources.GetObject("btnLuuDongLocal.Image")));
            this.btnLuuDongLocal.Location = new System.Drawing.Point(359, 154);
            this.btnLuuDongLocal.Name = "btnLuuDongLocal";
            this.btnLuuDongLocal.Size = new System.Drawing.Size(101, 23);
            this.btnLuuDongLocal.TabIndex = 2125;
            this.btnLuuDongLocal.Text = "Lưu && Đóng";
            this.btnLuuDongLocal.Click += new System.EventHandler(this.btnLuuDongLocal_Click);
            // 
            // rdoKhongSuDung
            // 
            this.rdoKhongSuDung.AutoSize = true;
            this.rdoKhongSuDung.Location = new System.Drawing.Point(200, 104);
            this.rdoKhongSuDung.Name = "rdoKhongSuDung";
            this.rdoKhongSuDung.Size = new System.Drawing.Size(97, 17);
            this.rdoKhongSuDung.TabIndex = 41;
            this.rdoKhongSuDung.Text = "Không sử dụng";
            this.rdoKhongSuDung.UseVisualStyleBackColor = true;
            this.rdoKhongSuDung.Visible = false;
            // 
            // rdoSuDung
            // 
            this.rdoSuDung.AutoSize = true;
            this.rdoSuDung.Checked = true;
            this.rdoSuDung.Location = new System.Drawing.Point(105, 104);
            this.rdoSuDung.Name = "rdoSuDung";
            this.rdoSuDung.Size = new System.Drawing.Size(65, 17);
            this.rdoSuDung.TabIndex = 40;
            this.rdoSuDung.TabStop = true;
            this.rdoSuDung.Text = "Sử dụng";
            this.rdoSuDung.UseVisualStyleBackColor = true;
            this.rdoSuDung.Visible = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(8, 106);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(56, 13);
            this.label18.TabIndex = 2130;
            this.label18.Text = "Trạng thái";
            this.label18.Visible = false;
            // 
            // FrmEditCongViec
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(541, 189);
            this.Controls.Add(this.rdoKhongSuDung);
            this.Controls.Add(this.rdoSuDung);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.btnLuuDongLocal);
            this.Controls.Add(this.cmbCongViecCha);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtTen);
            this.Controls.Add(this.label1);
            this.Name = "FrmEditCongViec";
            this.Text = "Thông tin công việc";
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.txtTen, 0);
            this.Controls.SetChildIndex(this.label13, 0);
            this.Controls.SetChildIndex(this.cmbCongViecCha, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnLuuThem, 0);
            this.Controls.SetChildIndex(this.divBottom, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnLuuDongLocal, 0);
            this.Controls.SetChildIndex(this.label18, 0);
            this.Controls.SetChildIndex(this.rdoSuDung, 0);
            this.Controls.SetChildIndex(this.rdoKhongSuDung, 0);
            ((System.ComponentModel.ISupportInitialize)(this.txtTen.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.TextEdit txtTen;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label13;
        private CustomControls.MultiSearchDropDown cmbCongViecCha;
        protected DevExpress.XtraEditors.SimpleButton btnLuuDongLocal;
        private System.Windows.Forms.RadioButton rdoKhongSuDung;
        private System.Windows.Forms.RadioButton rdoSuDung;
        private System.Windows.Forms.Label label18;
    }
}
