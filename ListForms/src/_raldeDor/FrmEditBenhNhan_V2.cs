/*
 * Loads one patient record into the editors of a UcBenhNhanInfo_V2 control and copies them back,
 * through three overrides of FrmBaseEditForm. FillData picks insert or edit mode from whether
 * _DoiTuong is null. CheckFullInfo hands validation to the control, and SetDoiTuongProperties
 * writes trimmed editor values into _DoiTuong. A scan box fills name, birth date, sex, address and
 * card number from a card code once its text ends with "|$". The _EditState that FillData sets
 * decides whether that fill happens at once or only after a Yes answer.
 */
using System;
using GeneralLibs;
using Lists;
using BasicForms;
namespace ListForms._raldeDor
{
    /// <summary>
    /// Add/edit dialog for one BenhNhan. It can also fill fields from a scanned health-insurance
    /// card code.
    /// </summary>
    public class FrmEditBenhNhan_V2 : FrmBaseEditForm
    {
        /// <summary>
        /// Holds every patient editor. This form reads and writes them by name, so renaming an
        /// editor inside the control breaks FillData, SetDoiTuongProperties and the scan handler.
        /// </summary>
        private UcBenhNhanInfo_V2 ucBenhNhanInfo1;
        public DevExpress.XtraEditors.LabelControl lblQRCodeBHYT;
        /// <summary>
        /// Each change to this box raises txtQRCodeBHYT_EditValueChanged, wired in
        /// InitializeComponent.
        /// </summary>
        public DevExpress.XtraEditors.TextEdit txtQRCodeBHYT;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// A null patient puts FillData in insert mode, with a new object and a generated code.
        /// </summary>
        public FrmEditBenhNhan_V2(BenhNhan BenhNhan)
        {
            // Has to run before the lines below, because it creates ucBenhNhanInfo1, which they
            // use.
            InitializeComponent();
            // Stored in the inherited field. Null here is what later makes FillData create a new
            // object.
            _DoiTuong = BenhNhan;
            // All four rdo radio buttons of the shared control are hidden in this dialog.
            ucBenhNhanInfo1.rdoTaiKham.Visible = false;
            ucBenhNhanInfo1.rdoKhamCapCuu.Visible = false;
            ucBenhNhanInfo1.rdoKhamMoi.Visible = false;
            ucBenhNhanInfo1.rdoKhamTheoHen.Visible = false;
            // The radios end unchecked. The existing comment explains why the true step has to
            // come first.
            ucBenhNhanInfo1.rdoTaiKham.Checked = true;//đoạn này để sửa bug phải check mới thì nó mới visible
            ucBenhNhanInfo1.rdoTaiKham.Checked = false;
        }

        /// <summary>
        /// Reads _DoiTuong and _EditState, both inherited fields, and is the only place in this
        /// form that sets the mode.
        /// </summary>
        override protected void FillData()
        {
            // Focus starts on the code field in both modes.
            this.ucBenhNhanInfo1.txtMa.Select();

            if (_DoiTuong == null)
            {
                this.Text = "Thêm mới bệnh nhân";
                // SetDoiTuongProperties fills this new object later.
                _DoiTuong = DanhMucBenhNhan.NewDoiTuong();
                // The control itself writes the generated code into its editors.
                this.ucBenhNhanInfo1.SinhSo();
                // _EditState decides whether a card scan fills fields directly or asks first.
                _EditState = EditState.CreatingNew;
            }
            else
            {
                this.Text = "Sửa thông tin bệnh nhân";
                // The hard cast throws InvalidCastException if _DoiTuong is not a BenhNhan, so the
                // following as never produces null for a non-null object.
                ucBenhNhanInfo1.txtMa.Text = (((BenhNhan)_DoiTuong) as BenhNhan).Ma;
                ucBenhNhanInfo1.txtTen.Text = (((BenhNhan)_DoiTuong) as BenhNhan).Ten;
                // GioiTinh goes in as EditValue, and SetDoiTuongProperties casts EditValue back to
                // string.
                ucBenhNhanInfo1.cmbGioiTinh.EditValue = (((BenhNhan)_DoiTuong) as BenhNhan).GioiTinh;

                // A null birth date leaves the date editor at its designer value.
                if (!(((BenhNhan)_DoiTuong) as BenhNhan).NgaySinh.IsNull)
                    ucBenhNhanInfo1.dateNgaySinh.EditValue = (((BenhNhan)_DoiTuong) as BenhNhan).NgaySinh.Date;
                // Tuoi is shown even when there is no birth date.
                ucBenhNhanInfo1.nmrTuoi.Text = (((BenhNhan)_DoiTuong) as BenhNhan).Tuoi.ToString();
                ucBenhNhanInfo1.txtNhomMau.Text = (((BenhNhan)_DoiTuong) as BenhNhan).NhomMau;

                // Loaded here, and a card scan can overwrite it later.
                ucBenhNhanInfo1.txtSoTheBHYT.Text = (((BenhNhan)_DoiTuong) as BenhNhan).SoTheBHYT;
                ucBenhNhanInfo1.txtDiaChi.Text = (((BenhNhan)_DoiTuong) as BenhNhan).DiaChi;
                ucBenhNhanInfo1.txtDienTHoai.Text = (((BenhNhan)_DoiTuong) as BenhNhan).DienThoai;
                // The SoCMND property is shown and edited in txtCCCD.
                ucBenhNhanInfo1.txtCCCD.Text = (((BenhNhan)_DoiTuong) as BenhNhan).SoCMND;
                ucBenhNhanInfo1.txtMaSoThue.Text = (((BenhNhan)_DoiTuong) as BenhNhan).MaSoThue;
                ucBenhNhanInfo1.txtZalo.Text = (((BenhNhan)_DoiTuong) as BenhNhan).Zalo;
                ucBenhNhanInfo1.txtEmail.Text = (((BenhNhan)_DoiTuong) as BenhNhan).Email;
                ucBenhNhanInfo1.txtNgheNghiep.Text = (((BenhNhan)_DoiTuong) as BenhNhan).NgheNghiep;
                ucBenhNhanInfo1.txtDanToc.Text = (((BenhNhan)_DoiTuong) as BenhNhan).DanToc;
                ucBenhNhanInfo1.txtTonGiao.Text = (((BenhNhan)_DoiTuong) as BenhNhan).TonGiao;
                ucBenhNhanInfo1.txtNguoiThan.Text = (((BenhNhan)_DoiTuong) as BenhNhan).NguoiThan;
                ucBenhNhanInfo1.txtSDTNguoiThan.Text = (((BenhNhan)_DoiTuong) as BenhNhan).DienThoaiNguoiThan;
                ucBenhNhanInfo1.txtNguoiGioiThieu.Text = (((BenhNhan)_DoiTuong) as BenhNhan).NguoiGioiThieu;
                ucBenhNhanInfo1.txtNguonDen.Text = (((BenhNhan)_DoiTuong) as BenhNhan).NguonDen;

                // Set only after every editor is filled.
                _EditState = EditState.Modifying;
            }
        }

        override protected bool CheckFullInfo()
        {
            // This form adds no rule of its own. The result is whatever the control's
            // CheckFullinfo returns.
            return this.ucBenhNhanInfo1.CheckFullinfo();
        }

        /// <summary>
        /// Copies trimmed editor text into the object. GioiTinh must be a string or null, or the
        /// cast throws.
        /// </summary>
        override protected void SetDoiTuongProperties()
        {
            (((BenhNhan)_DoiTuong) as BenhNhan).Ma = this.ucBenhNhanInfo1.txtMa.Text.Trim();
            (((BenhNhan)_DoiTuong) as BenhNhan).Ten = this.ucBenhNhanInfo1.txtTen.Text.Trim();
            (((BenhNhan)_DoiTuong) as BenhNhan).GioiTinh = (string)this.ucBenhNhanInfo1.cmbGioiTinh.EditValue;
            // An empty date editor does not clear an existing NgaySinh. The previous value is
            // kept.
            try
            {
                // When EditValue is not null, the editor's DateTime is wrapped in a NullableDate.
                if (this.ucBenhNhanInfo1.dateNgaySinh.EditValue != null)
                    (((BenhNhan)_DoiTuong) as BenhNhan).NgaySinh = new GeneralLibs.NullableDate(this.ucBenhNhanInfo1.dateNgaySinh.DateTime);

            }
            catch (System.Exception)
            {
            }
            // Empty or non-numeric age text throws, and the previous Tuoi is kept.
            try
            {
                (((BenhNhan)_DoiTuong) as BenhNhan).Tuoi = Convert.ToInt32(this.ucBenhNhanInfo1.nmrTuoi.Text);
            }
            catch (System.Exception)
            {
            }
            (((BenhNhan)_DoiTuong) as BenhNhan).NhomMau = this.ucBenhNhanInfo1.txtNhomMau.Text.Trim();
            (((BenhNhan)_DoiTuong) as BenhNhan).SoTheBHYT = this.ucBenhNhanInfo1.txtSoTheBHYT.Text.Trim();
            (((BenhNhan)_DoiTuong) as BenhNhan).DiaChi = this.ucBenhNhanInfo1.txtDiaChi.Text.Trim();
            (((BenhNhan)_DoiTuong) as BenhNhan).DienThoai = this.ucBenhNhanInfo1.txtDienTHoai.Text.Trim();
            (((BenhNhan)_DoiTuong) as BenhNhan).SoCMND = this.ucBenhNhanInfo1.txtCCCD.Text.Trim();
            (((BenhNhan)_DoiTuong) as BenhNhan).MaSoThue = this.ucBenhNhanInfo1.txtMaSoThue.Text.Trim();
            (((BenhNhan)_DoiTuong) as BenhNhan).Zalo = this.ucBenhNhanInfo1.txtZalo.Text.Trim();
            (((BenhNhan)_DoiTuong) as BenhNhan).Email = this.ucBenhNhanInfo1.txtEmail.Text.Trim();
            (((BenhNhan)_DoiTuong) as BenhNhan).NgheNghiep = this.ucBenhNhanInfo1.txtNgheNghiep.Text.Trim();
            (((BenhNhan)_DoiTuong) as BenhNhan).DanToc = this.ucBenhNhanInfo1.txtDanToc.Text.Trim();
            (((BenhNhan)_DoiTuong) as BenhNhan).TonGiao = this.ucBenhNhanInfo1.txtTonGiao.Text.Trim();
            (((BenhNhan)_DoiTuong) as BenhNhan).NguoiThan = this.ucBenhNhanInfo1.txtNguoiThan.Text.Trim();
            (((BenhNhan)_DoiTuong) as BenhNhan).DienThoaiNguoiThan = this.ucBenhNhanInfo1.txtSDTNguoiThan.Text.Trim();
            (((BenhNhan)_DoiTuong) as BenhNhan).NguoiGioiThieu = this.ucBenhNhanInfo1.txtNguoiGioiThieu.Text.Trim();
            (((BenhNhan)_DoiTuong) as BenhNhan).NguonDen = this.ucBenhNhanInfo1.txtNguonDen.Text.Trim();
        }
        /// <summary>
        /// Mở thẻ BHYT đoạn này sẽ autofill tự động luôn
        /// 30/05/2022
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtQRCodeBHYT_EditValueChanged(object sender, System.EventArgs e)
        {
            // Runs on every change, so a code still being typed or scanned is ignored until it
            // ends with "|$".
            string maqrcode = this.txtQRCodeBHYT.Text;
            // These defaults are replaced only inside the "|$" branch.
            string sothebh = "";
            string hoten = "";
            string ngaysinh = "";
            string gioitinh = "";
            string diachi = "";

            // MinValue marks a date that was not set. A code whose date field is "01010001" parses
            // to MinValue, so the date editor is left unchanged.
            System.DateTime dt = DateTime.MinValue;
            try
            {
                // Trim drops trailing spaces first, so "…|$ " still counts as complete.
                if (maqrcode.Trim().EndsWith("|$"))
                {
                    // Field order: 0 card number, 1 name in hex, 2 birth date as ddMMyyyy, 3 sex
                    // code, 4 address in hex. Fewer than five fields throws.
                    var thebhyt = maqrcode.Split('|');
                    // Used as is, without trimming.
                    sothebh = thebhyt[0];
                    // Decoded by CommonLib.HextoString. A failure there falls into the catch
                    // below.
                    hoten = GeneralLibs.CommonLib.HextoString(thebhyt[1]);
                    ngaysinh = thebhyt[2];
                    // For example, "15031980" gives day 15, month 3, year 1980. A shorter or
                    // impossible date throws.
                    int ngaycuaBN = Int32.Parse(ngaysinh.Substring(0, 2));
                    // Substring throws if the field has fewer than 8 characters. Characters after
                    // the eighth are ignored, so "150319801" still gives 15/03/1980.
                    int thangcuaBN = Int32.Parse(ngaysinh.Substring(2, 2));
                    int namcuaBN = Int32.Parse(ngaysinh.Substring(4, 4));
                    // Throws for an impossible date such as day 31 of month 2, and the catch then
                    // shows the message.
                    dt = new DateTime(namcuaBN, thangcuaBN, ngaycuaBN);

                    // Kept untrimmed. The comparisons below trim only when testing.
                    gioitinh = thebhyt[3];
                    // Code 1 maps to Nam and code 2 to Nữ. Any other code is passed on as is.
                    if (gioitinh.Trim() == "1")
                        gioitinh = "Nam";
                    else if (gioitinh.Trim() == "2")
                        gioitinh = "Nữ";
                    // A complete code "a|b|c|d|e|$" splits into six parts. The last part, "$", and
                    // any further parts are ignored. Any _EditState other than CreatingNew or
                    // Modifying fills nothing.
                    diachi = GeneralLibs.CommonLib.HextoString(thebhyt[4]);

                    // Every field is parsed before any editor is touched, so a failed parse leaves
                    // the form unchanged.
                    if (_EditState == GeneralLibs.EditState.CreatingNew)
                    {
                        // In insert mode there is no prompt, so whatever the user already typed in
                        // these editors is replaced.
                        ucBenhNhanInfo1.txtTen.Text = hoten;
                        if (dt != DateTime.MinValue)
                            ucBenhNhanInfo1.dateNgaySinh.EditValue = dt;
                        // Sex is written as a string, which matches the string cast in
                        // SetDoiTuongProperties.
                        ucBenhNhanInfo1.cmbGioiTinh.EditValue = (gioitinh);
                        ucBenhNhanInfo1.txtDiaChi.Text = (diachi);
                        this.ucBenhNhanInfo1.txtSoTheBHYT.Text = (sothebh);
                    }
                    else if (_EditState == GeneralLibs.EditState.Modifying)
                    {
                        // In edit mode the card overwrites fields only after the user answers Yes.
                        if (System.Windows.Forms.MessageBox.Show("Bệnh nhân này đang ở trạng thái sửa.\nBạn có muốn cập nhật lại: họ tên, tuổi, năm sinh, địa chỉ của bệnh nhân theo thông tin BHYT không?", "Thông báo", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                        {
                            // The same five assignments as in insert mode, reached only after Yes.
                            ucBenhNhanInfo1.txtTen.Text = hoten;
                            if (dt != DateTime.MinValue)
                                ucBenhNhanInfo1.dateNgaySinh.EditValue = dt;
                            ucBenhNhanInfo1.cmbGioiTinh.EditValue = (gioitinh);
                            ucBenhNhanInfo1.txtDiaChi.Text = (diachi);
                            this.ucBenhNhanInfo1.txtSoTheBHYT.Text = (sothebh);
                        }
                    }

                }
            }
            catch (System.Exception)
            {
                // One message covers every parse failure, whether a missing field, a bad date or
                // bad hex.
                System.Windows.Forms.MessageBox.Show("Lỗi khi đọc thẻ: không dịch được thông tin thẻ!");
                // Neither a failure nor a success clears the scan box, so the scanned text stays
                // there after the message.
                return;
            }
        }

        /// <summary>
        /// The scan handler is attached to this form's own text box, so no event is detached here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code do designer sinh
        /// <summary>
        /// Apart from layout, the one wiring that changes behaviour here is the EditValueChanged
        /// handler on txtQRCodeBHYT, so scanning works as soon as the form is shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditBenhNhan_V2));
            this.ucBenhNhanInfo1 = new UcBenhNhanInfo_V2();
            this.lblQRCodeBHYT = new DevExpress.XtraEditors.LabelControl();
            this.txtQRCodeBHYT = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQRCodeBHYT.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // divBottom
            // 
            this.divBottom.Location = new System.Drawing.Point(-3, 371);
            this.divBottom.Size = new System.Drawing.Size(593, 15);
            // 
            // btnSave
            // 
            this.btnSave.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.ImageOptions.Image")));
            this.btnSave.Location = new System.Drawing.Point(408, 392);
            // 
            // btnClose
            // 
            this.btnClose.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.ImageOptions.Image")));
            this.btnClose.Location = new System.Drawing.Point(515, 392);
            this.toolTipShortCut.SetToolTip(this.btnClose, "Esc");
            // 
            // btnLuuThem
            // 
            this.btnLuuThem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnLuuThem.ImageOptions.Image")));
            this.btnLuuThem.Location = new System.Drawing.Point(828, 718);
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
            this.lblTitle.Size = new System.Drawing.Size(590, 24);
            this.lblTitle.Text = "Bệnh nhân";
            // 
            // ucBenhNhanInfo1
            // 
            this.ucBenhNhanInfo1.Location = new System.Drawing.Point(12, 56);
            this.ucBenhNhanInfo1.Name = "ucBenhNhanInfo1";
            this.ucBenhNhanInfo1.Size = new System.Drawing.Size(565, 316);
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
            this.txtQRCodeBHYT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtQRCodeBHYT.Location = new System.Drawing.Point(135, 30);
            this.txtQRCodeBHYT.Name = "txtQRCodeBHYT";
            this.txtQRCodeBHYT.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.txtQRCodeBHYT.Properties.Appearance.Options.UseBackColor = true;
            this.txtQRCodeBHYT.Size = new System.Drawing.Size(443, 20);
            this.txtQRCodeBHYT.TabIndex = 10024;
            this.txtQRCodeBHYT.EditValueChanged += new System.EventHandler(this.txtQRCodeBHYT_EditValueChanged);
            // 
            // FrmEditBenhNhan_V2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(590, 427);
            this.Controls.Add(this.lblQRCodeBHYT);
            this.Controls.Add(this.txtQRCodeBHYT);
            this.Controls.Add(this.ucBenhNhanInfo1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("FrmEditBenhNhan_V2.IconOptions.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FrmEditBenhNhan_V2";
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
    }
}
