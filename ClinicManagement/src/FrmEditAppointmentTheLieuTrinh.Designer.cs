namespace ClinicManagement
{
    partial class FrmEditAppointmentTheLieuTrinh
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditAppointmentTheLieuTrinh));
            this.lblNgay = new DevExpress.XtraEditors.LabelControl();
            this.deNgay = new DevExpress.XtraEditors.DateEdit();
            this.lblDichVu = new DevExpress.XtraEditors.LabelControl();
            this.lblNguoiThucHien = new DevExpress.XtraEditors.LabelControl();
            this.lblViTri = new DevExpress.XtraEditors.LabelControl();
            this.txtViTri = new DevExpress.XtraEditors.TextEdit();
            this.lblSoPhut = new DevExpress.XtraEditors.LabelControl();
            this.seSoPhut = new DevExpress.XtraEditors.SpinEdit();
            this.lblKtv = new DevExpress.XtraEditors.LabelControl();
            this.txtKtv = new DevExpress.XtraEditors.TextEdit();
            this.lblMucBaoHo1 = new DevExpress.XtraEditors.LabelControl();
            this.seMucBaoHo1 = new DevExpress.XtraEditors.SpinEdit();
            this.lblMucBaoHo2 = new DevExpress.XtraEditors.LabelControl();
            this.seMucBaoHo2 = new DevExpress.XtraEditors.SpinEdit();
            this.lblCsch = new DevExpress.XtraEditors.LabelControl();
            this.seCsch = new DevExpress.XtraEditors.SpinEdit();
            this.lblCsct = new DevExpress.XtraEditors.LabelControl();
            this.seCsct = new DevExpress.XtraEditors.SpinEdit();
            this.lblGhiChu = new DevExpress.XtraEditors.LabelControl();
            this.meGhiChu = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.deNgay.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.deNgay.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtViTri.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seSoPhut.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKtv.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seMucBaoHo1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seMucBaoHo2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seCsch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seCsct.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.meGhiChu.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // divBottom
            // 
            this.divBottom.Location = new System.Drawing.Point(-3, 226);
            this.divBottom.Size = new System.Drawing.Size(464, 15);
            // 
            // btnSave
            // 
            this.btnSave.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.ImageOptions.Image")));
            this.btnSave.Location = new System.Drawing.Point(168, 247);
            // 
            // btnClose
            // 
            this.btnClose.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.ImageOptions.Image")));
            this.btnClose.Location = new System.Drawing.Point(386, 247);
            this.toolTipShortCut.SetToolTip(this.btnClose, "Esc");
            // 
            // btnLuuThem
            // 
            this.btnLuuThem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnLuuThem.ImageOptions.Image")));
            this.btnLuuThem.Location = new System.Drawing.Point(279, 247);
            this.toolTipShortCut.SetToolTip(this.btnLuuThem, "F2");
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitle.Appearance.Options.UseBackColor = true;
            this.lblTitle.Appearance.Options.UseFont = true;
            this.lblTitle.Appearance.Options.UseForeColor = true;
            this.lblTitle.Appearance.Options.UseTextOptions = true;
            this.lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTitle.Size = new System.Drawing.Size(461, 24);
            this.lblTitle.Text = "Chi tiết lượt trị liệu";
            // 
            // lblNgay
            // 
            this.lblNgay.AllowHtmlString = true;
            this.lblNgay.Location = new System.Drawing.Point(15, 48);
            this.lblNgay.Name = "lblNgay";
            this.lblNgay.Size = new System.Drawing.Size(34, 13);
            this.lblNgay.TabIndex = 2000;
            this.lblNgay.Text = "Ngày <color=255, 0, 0>*</color>";
            // 
            // deNgay
            // 
            this.deNgay.EditValue = null;
            this.deNgay.Location = new System.Drawing.Point(86, 45);
            this.deNgay.Name = "deNgay";
            this.deNgay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deNgay.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.deNgay.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.deNgay.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deNgay.Properties.EditFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.deNgay.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.deNgay.Properties.MaskSettings.Set("mask", "dd/MM/yyyy HH:mm");
            this.deNgay.Size = new System.Drawing.Size(128, 20);
            this.deNgay.TabIndex = 1;
            // 
            // lblDichVu
            // 
            this.lblDichVu.Location = new System.Drawing.Point(362, -15);
            this.lblDichVu.Name = "lblDichVu";
            this.lblDichVu.Size = new System.Drawing.Size(35, 13);
            this.lblDichVu.TabIndex = 2002;
            this.lblDichVu.Text = "Dịch vụ";
            // 
            // lblNguoiThucHien
            // 
            this.lblNguoiThucHien.Location = new System.Drawing.Point(362, 9);
            this.lblNguoiThucHien.Name = "lblNguoiThucHien";
            this.lblNguoiThucHien.Size = new System.Drawing.Size(76, 13);
            this.lblNguoiThucHien.TabIndex = 2004;
            this.lblNguoiThucHien.Text = "Người thực hiện";
            // 
            // lblViTri
            // 
            this.lblViTri.AllowHtmlString = true;
            this.lblViTri.Location = new System.Drawing.Point(15, 74);
            this.lblViTri.Name = "lblViTri";
            this.lblViTri.Size = new System.Drawing.Size(65, 13);
            this.lblViTri.TabIndex = 2006;
            this.lblViTri.Text = "Mã huyệt vị <color=255, 0, 0>*</color>";
            // 
            // txtViTri
            // 
            this.txtViTri.Location = new System.Drawing.Point(86, 71);
            this.txtViTri.Name = "txtViTri";
            this.txtViTri.Size = new System.Drawing.Size(128, 20);
            this.txtViTri.TabIndex = 3;
            // 
            // lblSoPhut
            // 
            this.lblSoPhut.AllowHtmlString = true;
            this.lblSoPhut.Location = new System.Drawing.Point(235, 52);
            this.lblSoPhut.Name = "lblSoPhut";
            this.lblSoPhut.Size = new System.Drawing.Size(85, 13);
            this.lblSoPhut.TabIndex = 2008;
            this.lblSoPhut.Text = "Thời gian (phút) <color=255, 0, 0>*</color>";
            // 
            // seSoPhut
            // 
            this.seSoPhut.EditValue = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.seSoPhut.Location = new System.Drawing.Point(325, 49);
            this.seSoPhut.Name = "seSoPhut";
            this.seSoPhut.Properties.IsFloatValue = false;
            this.seSoPhut.Properties.MaxValue = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.seSoPhut.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.seSoPhut.Size = new System.Drawing.Size(122, 20);
            this.seSoPhut.TabIndex = 2;
            // 
            // lblKtv
            // 
            this.lblKtv.AllowHtmlString = true;
            this.lblKtv.Location = new System.Drawing.Point(15, 152);
            this.lblKtv.Name = "lblKtv";
            this.lblKtv.Size = new System.Drawing.Size(27, 13);
            this.lblKtv.TabIndex = 2009;
            this.lblKtv.Text = "KTV <color=255, 0, 0>*</color>";
            // 
            // txtKtv
            // 
            this.txtKtv.Location = new System.Drawing.Point(86, 149);
            this.txtKtv.Name = "txtKtv";
            this.txtKtv.Size = new System.Drawing.Size(128, 20);
            this.txtKtv.TabIndex = 10;
            // 
            // lblMucBaoHo1
            // 
            this.lblMucBaoHo1.Location = new System.Drawing.Point(15, 100);
            this.lblMucBaoHo1.Name = "lblMucBaoHo1";
            this.lblMucBaoHo1.Size = new System.Drawing.Size(65, 13);
            this.lblMucBaoHo1.TabIndex = 2001;
            this.lblMucBaoHo1.Text = "Mức bảo hộ 1";
            // 
            // seMucBaoHo1
            // 
            this.seMucBaoHo1.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.seMucBaoHo1.Location = new System.Drawing.Point(86, 97);
            this.seMucBaoHo1.Name = "seMucBaoHo1";
            this.seMucBaoHo1.Properties.IsFloatValue = false;
            this.seMucBaoHo1.Properties.MaskSettings.Set("mask", "N00");
            this.seMucBaoHo1.Size = new System.Drawing.Size(128, 20);
            this.seMucBaoHo1.TabIndex = 4;
            // 
            // lblMucBaoHo2
            // 
            this.lblMucBaoHo2.Location = new System.Drawing.Point(235, 100);
            this.lblMucBaoHo2.Name = "lblMucBaoHo2";
            this.lblMucBaoHo2.Size = new System.Drawing.Size(65, 13);
            this.lblMucBaoHo2.TabIndex = 2003;
            this.lblMucBaoHo2.Text = "Mức bảo hộ 2";
            // 
            // seMucBaoHo2
            // 
            this.seMucBaoHo2.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.seMucBaoHo2.Location = new System.Drawing.Point(325, 97);
            this.seMucBaoHo2.Name = "seMucBaoHo2";
            this.seMucBaoHo2.Properties.IsFloatValue = false;
            this.seMucBaoHo2.Properties.MaskSettings.Set("mask", "N00");
            this.seMucBaoHo2.Size = new System.Drawing.Size(122, 20);
            this.seMucBaoHo2.TabIndex = 5;
            // 
            // lblCsch
            // 
            this.lblCsch.Location = new System.Drawing.Point(15, 126);
            this.lblCsch.Name = "lblCsch";
            this.lblCsch.Size = new System.Drawing.Size(27, 13);
            this.lblCsch.TabIndex = 2005;
            this.lblCsch.Text = "CSCH";
            // 
            // seCsch
            // 
            this.seCsch.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.seCsch.Location = new System.Drawing.Point(86, 123);
            this.seCsch.Name = "seCsch";
            this.seCsch.Properties.DisplayFormat.FormatString = "### ###.#";
            this.seCsch.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.seCsch.Properties.EditFormat.FormatString = "### ###.#";
            this.seCsch.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.seCsch.Properties.MaskSettings.Set("mask", "### ###.#");
            this.seCsch.Size = new System.Drawing.Size(128, 20);
            this.seCsch.TabIndex = 6;
            // 
            // lblCsct
            // 
            this.lblCsct.Location = new System.Drawing.Point(235, 126);
            this.lblCsct.Name = "lblCsct";
            this.lblCsct.Size = new System.Drawing.Size(26, 13);
            this.lblCsct.TabIndex = 2007;
            this.lblCsct.Text = "CSCT";
            // 
            // seCsct
            // 
            this.seCsct.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.seCsct.Location = new System.Drawing.Point(325, 123);
            this.seCsct.Name = "seCsct";
            this.seCsct.Properties.DisplayFormat.FormatString = "### ###.#";
            this.seCsct.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.seCsct.Properties.EditFormat.FormatString = "### ###.#";
            this.seCsct.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.seCsct.Properties.MaskSettings.Set("mask", "### ###.#");
            this.seCsct.Size = new System.Drawing.Size(122, 20);
            this.seCsct.TabIndex = 8;
            // 
            // lblGhiChu
            // 
            this.lblGhiChu.Location = new System.Drawing.Point(15, 187);
            this.lblGhiChu.Name = "lblGhiChu";
            this.lblGhiChu.Size = new System.Drawing.Size(35, 13);
            this.lblGhiChu.TabIndex = 2010;
            this.lblGhiChu.Text = "Ghi chú";
            // 
            // meGhiChu
            // 
            this.meGhiChu.Location = new System.Drawing.Point(86, 175);
            this.meGhiChu.Name = "meGhiChu";
            this.meGhiChu.Size = new System.Drawing.Size(361, 45);
            this.meGhiChu.TabIndex = 13;
            // 
            // FrmEditAppointmentTheLieuTrinh
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(461, 282);
            this.Controls.Add(this.lblGhiChu);
            this.Controls.Add(this.meGhiChu);
            this.Controls.Add(this.lblNgay);
            this.Controls.Add(this.deNgay);
            this.Controls.Add(this.lblMucBaoHo1);
            this.Controls.Add(this.seMucBaoHo1);
            this.Controls.Add(this.lblDichVu);
            this.Controls.Add(this.lblMucBaoHo2);
            this.Controls.Add(this.seMucBaoHo2);
            this.Controls.Add(this.lblNguoiThucHien);
            this.Controls.Add(this.lblCsch);
            this.Controls.Add(this.seCsch);
            this.Controls.Add(this.lblViTri);
            this.Controls.Add(this.txtViTri);
            this.Controls.Add(this.lblCsct);
            this.Controls.Add(this.seCsct);
            this.Controls.Add(this.lblSoPhut);
            this.Controls.Add(this.seSoPhut);
            this.Controls.Add(this.lblKtv);
            this.Controls.Add(this.txtKtv);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("FrmEditAppointmentTheLieuTrinh.IconOptions.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FrmEditAppointmentTheLieuTrinh";
            this.Text = "Chi tiết lượt trị liệu";
            this.Load += new System.EventHandler(this.FrmEditAppointmentTheLieuTrinh_Load);
            this.Controls.SetChildIndex(this.txtKtv, 0);
            this.Controls.SetChildIndex(this.lblKtv, 0);
            this.Controls.SetChildIndex(this.seSoPhut, 0);
            this.Controls.SetChildIndex(this.lblSoPhut, 0);
            this.Controls.SetChildIndex(this.seCsct, 0);
            this.Controls.SetChildIndex(this.lblCsct, 0);
            this.Controls.SetChildIndex(this.txtViTri, 0);
            this.Controls.SetChildIndex(this.lblViTri, 0);
            this.Controls.SetChildIndex(this.seCsch, 0);
            this.Controls.SetChildIndex(this.lblCsch, 0);
            this.Controls.SetChildIndex(this.lblNguoiThucHien, 0);
            this.Controls.SetChildIndex(this.seMucBaoHo2, 0);
            this.Controls.SetChildIndex(this.lblMucBaoHo2, 0);
            this.Controls.SetChildIndex(this.lblDichVu, 0);
            this.Controls.SetChildIndex(this.seMucBaoHo1, 0);
            this.Controls.SetChildIndex(this.lblMucBaoHo1, 0);
            this.Controls.SetChildIndex(this.deNgay, 0);
            this.Controls.SetChildIndex(this.lblNgay, 0);
            this.Controls.SetChildIndex(this.divBottom, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnLuuThem, 0);
            this.Controls.SetChildIndex(this.meGhiChu, 0);
            this.Controls.SetChildIndex(this.lblGhiChu, 0);
            ((System.ComponentModel.ISupportInitialize)(this.deNgay.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.deNgay.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtViTri.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seSoPhut.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKtv.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seMucBaoHo1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seMucBaoHo2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seCsch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seCsct.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.meGhiChu.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl lblNgay;
        private DevExpress.XtraEditors.DateEdit deNgay;
        private DevExpress.XtraEditors.LabelControl lblDichVu;
        private DevExpress.XtraEditors.LabelControl lblNguoiThucHien;
        private DevExpress.XtraEditors.LabelControl lblViTri;
        private DevExpress.XtraEditors.TextEdit txtViTri;
        private DevExpress.XtraEditors.LabelControl lblSoPhut;
        private DevExpress.XtraEditors.SpinEdit seSoPhut;
        private DevExpress.XtraEditors.LabelControl lblKtv;
        private DevExpress.XtraEditors.TextEdit txtKtv;
        private DevExpress.XtraEditors.LabelControl lblMucBaoHo1;
        private DevExpress.XtraEditors.SpinEdit seMucBaoHo1;
        private DevExpress.XtraEditors.LabelControl lblMucBaoHo2;
        private DevExpress.XtraEditors.SpinEdit seMucBaoHo2;
        private DevExpress.XtraEditors.LabelControl lblCsch;
        private DevExpress.XtraEditors.SpinEdit seCsch;
        private DevExpress.XtraEditors.LabelControl lblCsct;
        private DevExpress.XtraEditors.SpinEdit seCsct;
        private DevExpress.XtraEditors.LabelControl lblGhiChu;
        private DevExpress.XtraEditors.MemoEdit meGhiChu;
    }
}
