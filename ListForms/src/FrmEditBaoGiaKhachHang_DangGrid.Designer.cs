namespace ListForms
{
    partial class FrmEditBaoGiaKhachHang_DangGrid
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditBaoGiaKhachHang_DangGrid));
            this.tonKhoBindingSource = new System.Windows.Forms.BindingSource();
            this.ngayBatDau = new DevExpress.XtraEditors.DateEdit();
            this.ngayKetthuc = new DevExpress.XtraEditors.DateEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtDienGiai = new DevExpress.XtraEditors.TextEdit();
            this.divider1 = new DividerPanel.Divider();
            this.vatTuHangHoaBindingSource = new System.Windows.Forms.BindingSource();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.ngayTao = new DevExpress.XtraEditors.DateEdit();
            this.btnXemBaoCao = new DevExpress.XtraEditors.SimpleButton();
            this.customGridKhoanMuc = new CustomControls.CustomGridBaoGia();
            this.txtTimTenHang = new DevExpress.XtraEditors.TextEdit();
            this.btnTimTenHang = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this._DsBaoGia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tonKhoBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayBatDau.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayBatDau.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayKetthuc.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayKetthuc.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDienGiai.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vatTuHangHoaBindingSource)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ngayTao.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayTao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimTenHang.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // divBottom
            // 
            this.divBottom.Location = new System.Drawing.Point(9, 506);
            this.divBottom.Size = new System.Drawing.Size(797, 15);
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTitle.Size = new System.Drawing.Size(820, 22);
            this.lblTitle.Text = "BÁO GIÁ CHO KHÁCH HÀNG";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(676, 527);
            this.toolTipShortCut.SetToolTip(this.btnSave, "Phím tắt: F5");
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(745, 527);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(9, 527);
            this.toolTipShortCut.SetToolTip(this.btnPrint, "Phím tắt:  Ctrl + P");
            // 
            // btnExportToExcel
            // 
            this.btnExportToExcel.Location = new System.Drawing.Point(234, 527);
            this.btnExportToExcel.Size = new System.Drawing.Size(103, 23);
            this.btnExportToExcel.Visible = true;
            // 
            // btnReadFromExcelFile
            // 
            this.btnReadFromExcelFile.Location = new System.Drawing.Point(10, 527);
            this.btnReadFromExcelFile.Size = new System.Drawing.Size(129, 23);
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(607, 527);
            this.toolTipShortCut.SetToolTip(this.btnEdit, "Phím tắt F4");
            // 
            // tonKhoBindingSource
            // 
            this.tonKhoBindingSource.DataMember = "TonKho";
            // 
            // ngayBatDau
            // 
            this.ngayBatDau.EditValue = null;
            this.ngayBatDau.EnterMoveNextControl = true;
            this.ngayBatDau.Location = new System.Drawing.Point(329, 40);
            this.ngayBatDau.Name = "ngayBatDau";
            this.ngayBatDau.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ngayBatDau.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.ngayBatDau.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ngayBatDau.Size = new System.Drawing.Size(168, 20);
            this.ngayBatDau.TabIndex = 151;
            // 
            // ngayKetthuc
            // 
            this.ngayKetthuc.EditValue = null;
            this.ngayKetthuc.EnterMoveNextControl = true;
            this.ngayKetthuc.Location = new System.Drawing.Point(610, 40);
            this.ngayKetthuc.Name = "ngayKetthuc";
            this.ngayKetthuc.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ngayKetthuc.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.ngayKetthuc.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ngayKetthuc.Size = new System.Drawing.Size(140, 20);
            this.ngayKetthuc.TabIndex = 152;
            this.ngayKetthuc.QueryCloseUp += new System.ComponentModel.CancelEventHandler(this.ngayKetthuc_QueryCloseUp);
            this.ngayKetthuc.EditValueChanged += new System.EventHandler(this.ngayKetthuc_EditValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(251, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 13);
            this.label2.TabIndex = 153;
            this.label2.Text = "Ngày bắt đầu";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(515, 43);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 13);
            this.label3.TabIndex = 154;
            this.label3.Text = "Ngày kết thúc";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 13);
            this.label5.TabIndex = 156;
            this.label5.Text = "Diễn giải";
            // 
            // txtDienGiai
            // 
            this.txtDienGiai.EnterMoveNextControl = true;
            this.txtDienGiai.Location = new System.Drawing.Point(77, 14);
            this.txtDienGiai.Name = "txtDienGiai";
            this.txtDienGiai.Size = new System.Drawing.Size(673, 20);
            this.txtDienGiai.TabIndex = 158;
            // 
            // divider1
            // 
            this.divider1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.divider1.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
            this.divider1.DisplayText = "Chi tiết báo giá";
            this.divider1.Location = new System.Drawing.Point(10, 101);
            this.divider1.Name = "divider1";
            this.divider1.Size = new System.Drawing.Size(798, 19);
            this.divider1.TabIndex = 160;
            this.divider1.TextColour = System.Drawing.SystemColors.Highlight;
            this.divider1.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.divider1.TextSide = System.Windows.Forms.DockStyle.Left;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.ngayTao);
            this.panel1.Controls.Add(this.txtDienGiai);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.ngayBatDau);
            this.panel1.Controls.Add(this.ngayKetthuc);
            this.panel1.Location = new System.Drawing.Point(14, 28);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(794, 70);
            this.panel1.TabIndex = 2008;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 13);
            this.label1.TabIndex = 160;
            this.label1.Text = "Ngày tạo";
            // 
            // ngayTao
            // 
            this.ngayTao.EditValue = null;
            this.ngayTao.EnterMoveNextControl = true;
            this.ngayTao.Location = new System.Drawing.Point(77, 40);
            this.ngayTao.Name = "ngayTao";
            this.ngayTao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ngayTao.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
            this.ngayTao.Properties.ReadOnly = true;
            this.ngayTao.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.ngayTao.Size = new System.Drawing.Size(161, 20);
            this.ngayTao.TabIndex = 159;
            // 
            // btnXemBaoCao
            // 
            this.btnXemBaoCao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnXemBaoCao.Location = new System.Drawing.Point(145, 527);
            this.btnXemBaoCao.Name = "btnXemBaoCao";
            this.btnXemBaoCao.Size = new System.Drawing.Size(79, 23);
            this.btnXemBaoCao.TabIndex = 2033;
            this.btnXemBaoCao.TabStop = false;
            this.btnXemBaoCao.Text = "Xem và In";
            this.toolTipShortCut.SetToolTip(this.btnXemBaoCao, "Phím tắt:  Ctrl + P");
            this.btnXemBaoCao.Click += new System.EventHandler(this.btnXemBaoCao_Click);
            // 
            // customGridKhoanMuc
            // 
            this.customGridKhoanMuc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.customGridKhoanMuc.DataSource = null;
            this.customGridKhoanMuc.HtDataForGrid = ((System.Collections.Hashtable)(resources.GetObject("customGridKhoanMuc.HtDataForGrid")));
            this.customGridKhoanMuc.Location = new System.Drawing.Point(14, 152);
            this.customGridKhoanMuc.Name = "customGridKhoanMuc";
            this.customGridKhoanMuc.PopupHeight = 207;
            this.customGridKhoanMuc.PopupWidth = 337;
            this.customGridKhoanMuc.ShowFooter = false;
            this.customGridKhoanMuc.Size = new System.Drawing.Size(794, 348);
            this.customGridKhoanMuc.TabIndex = 2111;
            this.customGridKhoanMuc.XoaKhoanMuc += new CustomControls.CustomGridBaoGia.OnXoaKhoanMucHandler(this.customGridKhoanMuc_XoaKhoanMuc);
            // 
            // txtTimTenHang
            // 
            this.txtTimTenHang.EnterMoveNextControl = true;
            this.txtTimTenHang.Location = new System.Drawing.Point(14, 126);
            this.txtTimTenHang.Name = "txtTimTenHang";
            this.txtTimTenHang.Size = new System.Drawing.Size(238, 20);
            this.txtTimTenHang.TabIndex = 2112;
            // 
            // btnTimTenHang
            // 
            this.btnTimTenHang.Location = new System.Drawing.Point(258, 123);
            this.btnTimTenHang.Name = "btnTimTenHang";
            this.btnTimTenHang.Size = new System.Drawing.Size(79, 23);
            this.btnTimTenHang.TabIndex = 2113;
            this.btnTimTenHang.TabStop = false;
            this.btnTimTenHang.Text = "Tìm tên hàng";
            this.btnTimTenHang.Click += new System.EventHandler(this.btnTimTenHang_Click);
            // 
            // FrmEditBaoGiaKhachHang_DangGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(820, 562);
            this.Controls.Add(this.txtTimTenHang);
            this.Controls.Add(this.btnTimTenHang);
            this.Controls.Add(this.customGridKhoanMuc);
            this.Controls.Add(this.btnXemBaoCao);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.divider1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmEditBaoGiaKhachHang_DangGrid";
            this.Text = "Thông tin báo giá cho khách hàng";
            this.Load += new System.EventHandler(this.FrmEditBaoGia_Load);
            this.Controls.SetChildIndex(this.divider1, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.btnXemBaoCao, 0);
            this.Controls.SetChildIndex(this.btnEdit, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.divBottom, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnPrint, 0);
            this.Controls.SetChildIndex(this.btnExportToExcel, 0);
            this.Controls.SetChildIndex(this.btnReadFromExcelFile, 0);
            this.Controls.SetChildIndex(this.customGridKhoanMuc, 0);
            this.Controls.SetChildIndex(this.btnTimTenHang, 0);
            this.Controls.SetChildIndex(this.txtTimTenHang, 0);
            ((System.ComponentModel.ISupportInitialize)(this._DsBaoGia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tonKhoBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayBatDau.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayBatDau.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayKetthuc.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayKetthuc.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDienGiai.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vatTuHangHoaBindingSource)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ngayTao.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ngayTao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTimTenHang.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.BindingSource tonKhoBindingSource;
        private DevExpress.XtraEditors.DateEdit ngayBatDau;
        private DevExpress.XtraEditors.DateEdit ngayKetthuc;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraEditors.TextEdit txtDienGiai;
        private DividerPanel.Divider divider1;
        private System.Windows.Forms.BindingSource vatTuHangHoaBindingSource;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.DateEdit ngayTao;
        protected DevExpress.XtraEditors.SimpleButton btnXemBaoCao;
        public CustomControls.CustomGridBaoGia customGridKhoanMuc;
        private DevExpress.XtraEditors.TextEdit txtTimTenHang;
        protected DevExpress.XtraEditors.SimpleButton btnTimTenHang;
    }
}
