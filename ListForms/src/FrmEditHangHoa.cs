/*
 * Edits one goods record of type Lists.VatTuHangHoa in a dialog derived from FrmBaseEditForm. A
 * constructor puts either an existing object or null in _DoiTuong. FillData then either creates a
 * new object (state CreatingNew) or copies the stored one into the controls (state Modifying).
 * CheckFullInfo, SetDoiTuongProperties and SaveAndClose all branch on that shared _EditState and
 * read or write the same _DoiTuong. SaveAndClose validates, copies the controls back, inserts or
 * updates, writes a usage log, and then stores or deletes the picture when Config.HangHoaKemAnh
 * allows images. The Load handler sizes the form and locks fields by config and role, and side
 * handlers flag duplicate codes, cap image size and block marking an item as not in use while
 * stock remains.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BasicForms;
namespace ListForms
{
    /// <summary>
    /// Besides the designer fields, the state this class relies on is the inherited _DoiTuong and
    /// _EditState, which every override below reads.
    /// </summary>
    public class FrmEditHangHoa : FrmBaseEditForm
    {
        #region Form v Khi to
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Typing is forced to upper case, and every value change runs txtMa_EditValueChanged.
        /// FillData can make it read-only for items that already have transactions.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtMa;
        private DevExpress.XtraEditors.TextEdit txtTen;
        private Label label3;
        private Label label1;
        private Label label18;
        /// <summary>
        /// EditValue holds the group's ID as a Guid. CheckFullInfo rejects null, and
        /// SetDoiTuongProperties casts it straight to Guid to look the group up.
        /// </summary>
        private CustomControls.MultiSearchDropDown cmbNhomVatTuHangHoa;
        private ComboBox cmbDonViTinh;
        private DevExpress.XtraEditors.TextEdit txtGhiChu;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.RadioButton rdoSuDung;
        private System.Windows.Forms.RadioButton rdoKhongSuDung;
        private Label lblTenNganGon;
        /// <summary>
        /// Hidden at start; txtMa_EditValueChanged shows it in red when the typed code already
        /// exists.
        /// </summary>
        private System.Windows.Forms.Label lblCheckMaHang;
        /// <summary>
        /// Whatever image sits here at save time is re-encoded as JPEG and stored; a null image
        /// makes SaveAndClose delete the stored picture.
        /// </summary>
        public PictureBox pictureBoxImage;
        private DevExpress.XtraEditors.SimpleButton btnChonAnh;
        private DevExpress.XtraEditors.SimpleButton btnXoaAnh;
        private Label label2;
        private DevExpress.XtraEditors.MemoEdit txtMaHangKH;
        private DevExpress.XtraEditors.MemoEdit txtTenHangKH;
        /// <summary>
        /// The numeric mask uses format "c", and the value is loaded from and saved to the object's
        /// GiaMuaHienTai.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtPhanTramThue;
        private Label label7;
        private Label label8;
        /// <summary>
        /// Free-text combo whose text is saved as the object's TacGia; the list only offers values
        /// already in use.
        /// </summary>
        private ComboBox cmbNganhHang;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer adds container-owned parts, so the check
            // avoids disposing nothing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtMa = new DevExpress.XtraEditors.TextEdit();
            this.txtTen = new DevExpress.XtraEditors.TextEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.cmbNhomVatTuHangHoa = new CustomControls.MultiSearchDropDown();
            this.cmbDonViTinh = new System.Windows.Forms.ComboBox();
            this.txtGhiChu = new DevExpress.XtraEditors.TextEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.rdoSuDung = new System.Windows.Forms.RadioButton();
            this.rdoKhongSuDung = new System.Windows.Forms.RadioButton();
            this.lblTenNganGon = new System.Windows.Forms.Label();
            this.lblCheckMaHang = new System.Windows.Forms.Label();
            this.pictureBoxImage = new System.Windows.Forms.PictureBox();
            this.btnChonAnh = new DevExpress.XtraEditors.SimpleButton();
            this.btnXoaAnh = new DevExpress.XtraEditors.SimpleButton();
            this.label2 = new System.Windows.Forms.Label();
            this.txtMaHangKH = new DevExpress.XtraEditors.MemoEdit();
            this.txtTenHangKH = new DevExpress.XtraEditors.MemoEdit();
            this.txtPhanTramThue = new DevExpress.XtraEditors.TextEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbNganhHang = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGhiChu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaHangKH.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenHangKH.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhanTramThue.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // divBottom
            // 
            this.divBottom.Location = new System.Drawing.Point(-3, 368);
            this.divBottom.Size = new System.Drawing.Size(803, 15);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(507, 389);
            this.btnSave.TabIndex = 19;
            this.toolTipShortCut.SetToolTip(this.btnSave, "F5");
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(725, 389);
            this.btnClose.TabIndex = 21;
            this.toolTipShortCut.SetToolTip(this.btnClose, "Esc");
            // 
            // btnLuuThem
            // 
            this.btnLuuThem.Location = new System.Drawing.Point(618, 389);
            this.btnLuuThem.TabIndex = 20;
            this.toolTipShortCut.SetToolTip(this.btnLuuThem, "F2");
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTitle.Size = new System.Drawing.Size(800, 24);
            this.lblTitle.Text = "Hàng hóa";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 297);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 13);
            this.label5.TabIndex = 2027;
            this.label5.Text = "Đơn vị tính";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(17, 32);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 13);
            this.label4.TabIndex = 2038;
            this.label4.Text = "Nhóm hàng";
            // 
            // txtMa
            // 
            this.txtMa.EnterMoveNextControl = true;
            this.txtMa.Location = new System.Drawing.Point(134, 55);
            this.txtMa.Name = "txtMa";
            this.txtMa.Properties.CharacterCasing = CharacterCasing.Upper;
            this.txtMa.Size = new System.Drawing.Size(223, 20);
            this.txtMa.TabIndex = 2;
            this.txtMa.EditValueChanged += new EventHandler(txtMa_EditValueChanged);
            // 
            // txtTen
            // 
            this.txtTen.EnterMoveNextControl = true;
            this.txtTen.Location = new System.Drawing.Point(134, 81);
            this.txtTen.Name = "txtTen";
            this.txtTen.Size = new System.Drawing.Size(448, 20);
            this.txtTen.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 13);
            this.label3.TabIndex = 2036;
            this.label3.Text = "Mã hàng";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 84);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 13);
            this.label1.TabIndex = 2037;
            this.label1.Text = "Tên hàng";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(16, 349);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(83, 13);
            this.label18.TabIndex = 2053;
            this.label18.Text = "Trạng thái hàng";
            // 
            // cmbNhomVatTuHangHoa
            // 
            this.cmbNhomVatTuHangHoa.DataSource = null;
            this.cmbNhomVatTuHangHoa.DataSourceRef = null;
            this.cmbNhomVatTuHangHoa.DisplayColumn = null;
            this.cmbNhomVatTuHangHoa.EditValue = null;
            this.cmbNhomVatTuHangHoa.Location = new System.Drawing.Point(134, 29);
            this.cmbNhomVatTuHangHoa.Name = "cmbNhomVatTuHangHoa";
            this.cmbNhomVatTuHangHoa.PopupHeight = 293;
            this.cmbNhomVatTuHangHoa.PopupWidth = 328;
            this.cmbNhomVatTuHangHoa.SearchWithNumber = true;
            this.cmbNhomVatTuHangHoa.ShouldSkipChangingEnterToTab = false;
            this.cmbNhomVatTuHangHoa.ShowAddButton = false;
            this.cmbNhomVatTuHangHoa.Size = new System.Drawing.Size(224, 20);
            this.cmbNhomVatTuHangHoa.SortColumn = "";
            this.cmbNhomVatTuHangHoa.TabIndex = 1;
            this.cmbNhomVatTuHangHoa.ValueColumn = null;
            this.cmbNhomVatTuHangHoa.EditValueChanged += new CustomControls.MultiSearchDropDown.OnEditValueChanged(this.cmbNhomVatTuHangHoa_EditValueChanged);
            // 
            // cmbDonViTinh
            // 
            this.cmbDonViTinh.FormattingEnabled = true;
            this.cmbDonViTinh.Location = new System.Drawing.Point(134, 294);
            this.cmbDonViTinh.Name = "cmbDonViTinh";
            this.cmbDonViTinh.Size = new System.Drawing.Size(153, 21);
            this.cmbDonViTinh.Sorted = true;
            this.cmbDonViTinh.TabIndex = 8;
            // 
            // txtGhiChu
            // 
            this.txtGhiChu.EnterMoveNextControl = true;
            this.txtGhiChu.Location = new System.Drawing.Point(134, 321);
            this.txtGhiChu.Name = "txtGhiChu";
            this.txtGhiChu.Properties.CharacterCasing = CharacterCasing.Upper;
            this.txtGhiChu.Size = new System.Drawing.Size(448, 20);
            this.txtGhiChu.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(17, 324);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(42, 13);
            this.label6.TabIndex = 2064;
            this.label6.Text = "Ghi chú";
            // 
            // rdoSuDung
            // 
            this.rdoSuDung.AutoSize = true;
            this.rdoSuDung.Checked = true;
            this.rdoSuDung.Location = new System.Drawing.Point(134, 347);
            this.rdoSuDung.Name = "rdoSuDung";
            this.rdoSuDung.Size = new System.Drawing.Size(65, 17);
            this.rdoSuDung.TabIndex = 2073;
            this.rdoSuDung.TabStop = true;
            this.rdoSuDung.Text = "Sử dụng";
            this.rdoSuDung.UseVisualStyleBackColor = true;
            // 
            // rdoKhongSuDung
            // 
            this.rdoKhongSuDung.AutoSize = true;
            this.rdoKhongSuDung.Location = new System.Drawing.Point(229, 347);
            this.rdoKhongSuDung.Name = "rdoKhongSuDung";
            this.rdoKhongSuDung.Size = new System.Drawing.Size(97, 17);
            this.rdoKhongSuDung.TabIndex = 2073;
            this.rdoKhongSuDung.Text = "Không sử dụng";
            this.rdoKhongSuDung.UseVisualStyleBackColor = true;
            this.rdoKhongSuDung.CheckedChanged += new EventHandler(rdoKhongSuDung_CheckedChanged_1);
            // 
            // lblTenNganGon
            // 
            this.lblTenNganGon.AutoSize = true;
            this.lblTenNganGon.Location = new System.Drawing.Point(16, 121);
            this.lblTenNganGon.Name = "lblTenNganGon";
            this.lblTenNganGon.Size = new System.Drawing.Size(99, 13);
            this.lblTenNganGon.TabIndex = 2075;
            this.lblTenNganGon.Text = "Mã của khách hàng";
            // 
            // lblCheckMaHang
            // 
            this.lblCheckMaHang.AutoSize = true;
            this.lblCheckMaHang.ForeColor = System.Drawing.Color.Red;
            this.lblCheckMaHang.Location = new System.Drawing.Point(363, 58);
            this.lblCheckMaHang.Name = "lblCheckMaHang";
            this.lblCheckMaHang.Size = new System.Drawing.Size(48, 13);
            this.lblCheckMaHang.TabIndex = 2036;
            this.lblCheckMaHang.Text = "Mã hàng";
            this.lblCheckMaHang.Visible = false;
            // 
            // pictureBoxImage
            // 
            this.pictureBoxImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBoxImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxImage.Location = new System.Drawing.Point(584, 29);
            this.pictureBoxImage.Name = "pictureBoxImage";
            this.pictureBoxImage.Size = new System.Drawing.Size(204, 168);
            this.pictureBoxImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxImage.TabIndex = 2120;
            this.pictureBoxImage.TabStop = false;
            // 
            // btnChonAnh
            // 
            this.btnChonAnh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChonAnh.Location = new System.Drawing.Point(584, 205);
            this.btnChonAnh.Name = "btnChonAnh";
            this.btnChonAnh.Size = new System.Drawing.Size(111, 23);
            this.btnChonAnh.TabIndex = 2119;
            this.btnChonAnh.TabStop = false;
            this.btnChonAnh.Text = "Chọn ảnh (< 1MB)";
            this.btnChonAnh.Click += new EventHandler(btnChonAnh_Click);
            // 
            // btnXoaAnh
            // 
            this.btnXoaAnh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnXoaAnh.Location = new System.Drawing.Point(701, 205);
            this.btnXoaAnh.Name = "btnXoaAnh";
            this.btnXoaAnh.Size = new System.Drawing.Size(76, 23);
            this.btnXoaAnh.TabIndex = 2119;
            this.btnXoaAnh.TabStop = false;
            this.btnXoaAnh.Text = "Xóa ảnh";
            this.btnXoaAnh.Click += new EventHandler(btnXoaAnh_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 194);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(103, 13);
            this.label2.TabIndex = 2037;
            this.label2.Text = "Tên của khách hàng";
            // 
            // txtMaHangKH
            // 
            this.txtMaHangKH.Location = new System.Drawing.Point(135, 107);
            this.txtMaHangKH.Name = "txtMaHangKH";
            this.txtMaHangKH.Size = new System.Drawing.Size(447, 46);
            this.txtMaHangKH.TabIndex = 4;
            // 
            // txtTenHangKH
            // 
            this.txtTenHangKH.Location = new System.Drawing.Point(134, 159);
            this.txtTenHangKH.Name = "txtTenHangKH";
            this.txtTenHangKH.Size = new System.Drawing.Size(447, 77);
            this.txtTenHangKH.TabIndex = 5;
            // 
            // txtPhanTramThue
            // 
            this.txtPhanTramThue.EnterMoveNextControl = true;
            this.txtPhanTramThue.Location = new System.Drawing.Point(134, 268);
            this.txtPhanTramThue.Name = "txtPhanTramThue";
            this.txtPhanTramThue.Properties.Mask.EditMask = "c";
            this.txtPhanTramThue.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtPhanTramThue.Size = new System.Drawing.Size(153, 20);
            this.txtPhanTramThue.TabIndex = 7;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(18, 271);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(45, 13);
            this.label7.TabIndex = 2027;
            this.label7.Text = "% Thuế";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(18, 245);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 13);
            this.label8.TabIndex = 2038;
            this.label8.Text = "Ngành hàng";
            // 
            // cmbNganhHang
            // 
            this.cmbNganhHang.FormattingEnabled = true;
            this.cmbNganhHang.Location = new System.Drawing.Point(134, 242);
            this.cmbNganhHang.Name = "cmbNganhHang";
            this.cmbNganhHang.Size = new System.Drawing.Size(153, 21);
            this.cmbNganhHang.Sorted = true;
            this.cmbNganhHang.TabIndex = 6;

            // 
            // FrmEditHangHoa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(800, 424);
            this.Controls.Add(this.txtPhanTramThue);
            this.Controls.Add(this.txtTenHangKH);
            this.Controls.Add(this.txtMaHangKH);
            this.Controls.Add(this.pictureBoxImage);
            this.Controls.Add(this.btnXoaAnh);
            this.Controls.Add(this.btnChonAnh);
            this.Controls.Add(this.lblTenNganGon);
            this.Controls.Add(this.rdoKhongSuDung);
            this.Controls.Add(this.rdoSuDung);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtGhiChu);
            this.Controls.Add(this.cmbNganhHang);
            this.Controls.Add(this.cmbDonViTinh);
            this.Controls.Add(this.cmbNhomVatTuHangHoa);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtMa);
            this.Controls.Add(this.txtTen);
            this.Controls.Add(this.lblCheckMaHang);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Name = "FrmEditHangHoa";
            this.Load += new System.EventHandler(this.FrmEditHangHoa_Load);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.lblCheckMaHang, 0);
            this.Controls.SetChildIndex(this.txtTen, 0);
            this.Controls.SetChildIndex(this.txtMa, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label18, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.cmbNhomVatTuHangHoa, 0);
            this.Controls.SetChildIndex(this.cmbDonViTinh, 0);
            this.Controls.SetChildIndex(this.cmbNganhHang, 0);
            this.Controls.SetChildIndex(this.txtGhiChu, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.divBottom, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnLuuThem, 0);
            this.Controls.SetChildIndex(this.rdoSuDung, 0);
            this.Controls.SetChildIndex(this.rdoKhongSuDung, 0);
            this.Controls.SetChildIndex(this.lblTenNganGon, 0);
            this.Controls.SetChildIndex(this.btnChonAnh, 0);
            this.Controls.SetChildIndex(this.btnXoaAnh, 0);
            this.Controls.SetChildIndex(this.pictureBoxImage, 0);
            this.Controls.SetChildIndex(this.txtMaHangKH, 0);
            this.Controls.SetChildIndex(this.txtTenHangKH, 0);
            this.Controls.SetChildIndex(this.txtPhanTramThue, 0);
            ((System.ComponentModel.ISupportInitialize)(this.txtMa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGhiChu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaHangKH.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenHangKH.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPhanTramThue.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        /// <summary>
        /// Holds only components the designer registers; Dispose releases it together with the
        /// form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region Constructor
        /// <summary>
        /// Khi tạo một thực thể hàng hóa mới
        /// </summary>
        public FrmEditHangHoa(Lists.VatTuHangHoa VatTuHangHoa)
            : base()
        {
            // The constructor only stores the object and loads nothing. FillData later sees a
            // non-null _DoiTuong and takes the edit path.
            try
            {
                InitializeComponent();
                this._DoiTuong = VatTuHangHoa;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// Khi tạo một thực thể hàng hóa mới
        /// </summary>
        public FrmEditHangHoa(string ten)
            : base()
        {
            try
            {
                InitializeComponent();
                // A null _DoiTuong makes FillData build a new object. That create path never
                // writes txtTen, so the name passed in here survives.
                this._DoiTuong = null;
                txtTen.EditValue = ten;
                cmbNhomVatTuHangHoa.Focus();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// Khi tạo một thực thể hàng hóa mới
        /// </summary>
        public FrmEditHangHoa(string ma, string ten)
            : base()
        {
            try
            {
                InitializeComponent();
                this._DoiTuong = null;
                // Setting EditValue fires txtMa_EditValueChanged at once, so the duplicate-code
                // label may already show when the form opens.
                txtMa.EditValue = ma;
                txtTen.EditValue = ten;
                cmbNhomVatTuHangHoa.Focus();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// Khi tạo một thực thể hàng hóa mới
        /// </summary>
        public FrmEditHangHoa(string ma, string ten, Guid doiTuongNghiepVuID)
            : base()
        {
            try
            {
                // Same setup as the two-argument constructor: only the code and name prefill the
                // form.
                InitializeComponent();
                this._DoiTuong = null;
                txtMa.EditValue = ma;
                txtTen.EditValue = ten;
                cmbNhomVatTuHangHoa.Focus();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion

        #region Các Evens
        private void FrmEditHangHoa_Load(object sender, EventArgs e)
        {
            //resize form
            try
            {
                // Resets a maximised state so the explicit Width values below take effect.
                WindowState = FormWindowState.Normal;

                //Check xem co quan ly anh hang ko
                if (GeneralLibs.Config.HangHoaKemAnh == GeneralLibs.DuocPhepHangHoaKemAnh.DuocPhep)
                {
                    // At 820 the picture column fits, since it starts at x 584 and is 204 wide. At
                    // 610 it would be cut off, so the image controls are hidden in that case.
                    this.Width = 820;
                    this.pictureBoxImage.Visible = true;
                    this.btnChonAnh.Visible = true;
                    this.btnXoaAnh.Visible = true;
                }
                else
                {
                    this.pictureBoxImage.Visible = false;
                    this.btnChonAnh.Visible = false;
                    this.btnXoaAnh.Visible = false;
                    this.Width = 610;
                }


                // Neu phan mem ro rang hien thi la o Configuration yeu cau chi cho nguoi co quyen admin moi duoc sua du lieu danh muc + nguoi dung dang ko phai admin
                if (GeneralLibs.Config.DuocPhepSuaDanhMuc == GeneralLibs.DuocPhepSuaDanhMucHayKhong.KhongDuocPhep)
                {
                    // Only users whose role list contains "Admin", or whose user name equals that
                    // literal, keep full editing. For everyone else the group popup and the code,
                    // name, customer-code and note boxes become read-only, and both combos are
                    // disabled. txtTenHangKH, txtPhanTramThue and the status radios stay editable.
                    if (CustomSecurity.User.CurUser.RoleList.Contains("Admin") || (CustomSecurity.User.CurUser.UserName == "SupAdmin"))
                    {

                    }
                    else
                    {
                        this.cmbNhomVatTuHangHoa.popupList.Properties.ReadOnly = true;
                        this.txtMa.Properties.ReadOnly = true;
                        this.txtTen.Properties.ReadOnly = true;
                        this.txtMaHangKH.Properties.ReadOnly = true;
                        this.cmbNganhHang.Enabled = false;
                        this.cmbDonViTinh.Enabled = false;
                        this.txtGhiChu.Properties.ReadOnly = true;

                    }

                }

                // Applies the Money text format to the field, on top of the designer's numeric
                // mask.
                FrmBase.FormatTextEdit(this.txtPhanTramThue, TextFormatType.Money);

            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        #endregion

        #region Override cac ham

        /// <summary>
        /// Override ham nay de lay thong tin ma tren texbox ma
        /// </summary>
        /// <returns></returns>
        protected override string GetMa()
        {
            // Trimmed so surrounding spaces never reach the caller.
            return txtMa.Text.Trim();
        }

        /// <summary>
        /// With isNull true a fresh code from DanhMucVatTuHangHoa.GenBarCode is placed in txtMa;
        /// with false the code box is emptied. Either way txtMa_EditValueChanged runs again, and
        /// any error is shown rather than thrown.
        /// </summary>
        protected override void GenNewBarCode(bool isNull)
        {
            try
            {
                if (isNull == true)
                {
                    this.txtMa.EditValue = Lists.DanhMucVatTuHangHoa.GenBarCode();
                }
                else this.txtMa.EditValue = null;

            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);

            }
        }

        /// <summary>
        /// Dien du lieu ve hang hoa
        /// </summary>
        protected override void FillData()
        {

            //Dien du lieu cho ComboBoxEdit
            this.cmbNhomVatTuHangHoa.DataSource = ((Lists.DanhMucDoiTuong)Lists.DanhMucNhomVatTuHangHoa.Filter("LienQuanDenKho = 1")).DataView;
            // The list comes from the filtered group catalogue above. It shows Ten, keeps ID as
            // EditValue, and offers both Ma and Ten as visible, searchable columns.
            this.cmbNhomVatTuHangHoa.DisplayColumn = "Ten";
            this.cmbNhomVatTuHangHoa.ValueColumn = "ID";
            this.cmbNhomVatTuHangHoa.AddVisibleColumn("Ma", "Mã");
            this.cmbNhomVatTuHangHoa.AddVisibleColumn("Ten", "Tên");

            // Khi tao moi doi tuong
            if (_DoiTuong == null)
            {
                try
                {
                    this.cmbNhomVatTuHangHoa.Focus();
                    this.Text = "Thêm mới vật tư hàng hóa - dịch vụ";
                    // NewDoiTuong supplies the blank object that SetDoiTuongProperties later fills
                    // and SaveAndClose inserts.
                    _DoiTuong = Lists.DanhMucVatTuHangHoa.Instance.NewDoiTuong();
                    // The form has no list price; a new item is saved with 0, not NULL, as every
                    // screen reads GiaBia as a number.
                    ((Lists.VatTuHangHoa)_DoiTuong).GiaBia = 0;

                    // Both lookup lists are bound the same way in the edit branch. Setting Text to
                    // "" clears the first item a bound ComboBox would otherwise show, so a new
                    // record starts blank.
                    cmbNganhHang.DataSource = Lists.DanhMucVatTuHangHoa.GetAllTacGia();
                    cmbNganhHang.DisplayMember = "TacGia";
                    cmbNganhHang.Text = "";
                    cmbDonViTinh.DataSource = Lists.DanhMucVatTuHangHoa.GetAllDonViTinh();
                    cmbDonViTinh.DisplayMember = "DonViTinh";
                    cmbDonViTinh.Text = "";
                    // CreatingNew is what makes SetDoiTuongProperties run its duplicate checks and
                    // SaveAndClose call InsertToDB.
                    _EditState = GeneralLibs.EditState.CreatingNew;
                }
                catch (System.Data.SqlClient.SqlException ex)
                {
                    // SQL errors are rethrown with GetSqlExceptionMessage text, and a
                    // CustomException passes through unchanged. Other errors become a plain
                    // Exception carrying only the message. All of these leave FillData, whereas
                    // the edit branch below shows its errors and carries on.
                    throw (new GeneralLibs.CustomException(GeneralLibs.CustomException.GetSqlExceptionMessage(ex)));
                }
                catch (Exception ex)
                {
                    if (ex is GeneralLibs.CustomException) throw ex;
                    throw (new Exception(ex.Message));
                }
            }
            else
            // Khi sua doi tuong
            {
                try
                {
                    // The state is set first, so it is already Modifying even if a later step
                    // throws.
                    _EditState = GeneralLibs.EditState.Modifying;
                    this.cmbNhomVatTuHangHoa.Focus();
                    this.Text = "Sửa thông tin vật tư hàng hóa - dịch vụ";
                    // Each property is copied inside its own try, so one failing cast or getter
                    // skips only that field.
                    try { txtTen.Text = ((Lists.VatTuHangHoa)_DoiTuong).Ten; }
                    catch (Exception ex) { }
                    try { txtMaHangKH.Text = ((Lists.VatTuHangHoa)_DoiTuong).MaHangKH; }
                    catch (Exception ex) { }
                    try { txtTenHangKH.Text = ((Lists.VatTuHangHoa)_DoiTuong).TenHangKH; }
                    catch (Exception ex) { }

                    // Loading an item already not in use is no change by the user: no stock check.
                    this.rdoKhongSuDung.CheckedChanged -= rdoKhongSuDung_CheckedChanged_1;
                    try
                    {
                        // TrangThai true maps to the "in use" radio, and false to the other one.
                        rdoSuDung.Checked = ((Lists.VatTuHangHoa)_DoiTuong).TrangThai;
                        rdoKhongSuDung.Checked = !rdoSuDung.Checked;
                    }
                    catch (Exception ex) { }
                    // Reattached only after loading, so changes the user makes later still trigger
                    // the stock check.
                    this.rdoKhongSuDung.CheckedChanged += rdoKhongSuDung_CheckedChanged_1;
                    try { this.cmbNhomVatTuHangHoa.EditValue = ((Lists.NhomVatTuHangHoa)((Lists.VatTuHangHoa)_DoiTuong).NhomVatTuHangHoa).ID; }
                    catch (Exception ex) { }
                    try { txtMa.Text = ((Lists.VatTuHangHoa)_DoiTuong).Ma; }
                    catch (Exception ex) { }
                    try { txtGhiChu.EditValue = ((Lists.VatTuHangHoa)_DoiTuong).GhiChu; }
                    catch { }
                    try { txtPhanTramThue.EditValue = ((Lists.VatTuHangHoa)_DoiTuong).GiaMuaHienTai; }
                    catch { }
                    try
                    {

                        if (GeneralLibs.Config.HangHoaKemAnh == GeneralLibs.DuocPhepHangHoaKemAnh.DuocPhep)
                        {
                            // The stored bytes are read through a MemoryStream. An empty array
                            // leaves the picture null, and a later save with a null picture
                            // deletes the stored image.
                            byte[] abytePhoto = Lists.DanhMucImageVatTuHangHoa.Instance.GetByVatTuHangHoaID(_DoiTuong.ID);
                            System.IO.MemoryStream msPhoto = new System.IO.MemoryStream(abytePhoto);
                            if (msPhoto.Length > 0)
                                this.pictureBoxImage.Image = Image.FromStream(msPhoto);
                        }
                    }
                    catch { }
                    cmbNganhHang.DataSource = Lists.DanhMucVatTuHangHoa.GetAllTacGia();
                    cmbNganhHang.DisplayMember = "TacGia";
                    // Text is set after binding, so the stored value shows even when it is not
                    // among the listed items.
                    cmbNganhHang.Text = ((Lists.VatTuHangHoa)_DoiTuong).TacGia;
                    cmbDonViTinh.DataSource = Lists.DanhMucVatTuHangHoa.GetAllDonViTinh();
                    cmbDonViTinh.DisplayMember = "DonViTinh";
                    cmbDonViTinh.Text = ((Lists.VatTuHangHoa)_DoiTuong).DonViTinh;

                    // Example: an item with transactions under config KhongDuocPhep gets a
                    // read-only code. If either condition is false, the code stays editable.
                    // CheckFullInfo enforces the same rule again at save time.
                    this.txtMa.Properties.ReadOnly = ((Lists.VatTuHangHoa.DaDuocGiaoDich(_DoiTuong.ID)) && (GeneralLibs.Config.DuocPhepSuaMaHangKhiDaGiaoDich == GeneralLibs.DuocPhepSuaMaHangKhiDaGiaoDichHayKhong.KhongDuocPhep));
                }
                catch (Exception ex)
                {
                    FrmExceptionNotifier.ShowAndLog(ex);
                }
            }
            // This applies in both branches. A user who lacks the Edit right on this form and
            // holds the role "Đặt hàng" gets a view-only form: status radios and combos disabled,
            // Save hidden, state Saved. A user who lacks Edit but not that role sees no change
            // here.
            if (!CustomSecurity.User.CurUser.CheckPrivilege(this.Name, CustomSecurity.Right.Edit))
            {

                if (CustomSecurity.User.CurUser.RoleList.Contains("Đặt hàng"))
                {

                    rdoKhongSuDung.Enabled = false;
                    rdoSuDung.Enabled = false;
                    btnSave.Visible = false;
                    cmbNganhHang.Enabled = false;
                    cmbDonViTinh.Enabled = false;

                    SetEditState(GeneralLibs.EditState.Saved);
                }
            }
        }

        /// <summary>
        /// Kiem tra du lieu hang hoa nhap vao
        /// </summary>
        /// <returns></returns>
        protected override bool CheckFullInfo()
        {
            // Checks run in order, and the first failure throws a CustomException typed
            // LackOfInputInfo. Returning true means every check passed. The empty test uses the
            // untrimmed text.
            if (txtMa.Text == "") throw (new GeneralLibs.CustomException("Chưa điền mã vật tư hàng hóa - dịch vụ", GeneralLibs.ExceptionType.LackOfInputInfo));
            if (txtTen.Text == "") throw (new GeneralLibs.CustomException("Chưa điền tên vật tư hàng hóa - dịch vụ", GeneralLibs.ExceptionType.LackOfInputInfo));
            if (cmbNhomVatTuHangHoa.EditValue == null) throw (new GeneralLibs.CustomException("Chưa chọn nhóm vật tư hàng hóa - dịch vụ", GeneralLibs.ExceptionType.LackOfInputInfo));

            // This only trips when neither radio is checked. rdoSuDung is checked by default, and
            // the two normally exclude each other.
            if (!rdoSuDung.Checked && !rdoKhongSuDung.Checked) throw (new GeneralLibs.CustomException("Chưa chọn hàng sử dụng hay không sử dụng", GeneralLibs.ExceptionType.LackOfInputInfo));
            // Example: renaming code "A01" to "A02" on an item with transactions throws unless the
            // config is DuocPhep. Keeping "A01" passes. The comparison uses untrimmed box text
            // against the stored Ma.
            if (_EditState == GeneralLibs.EditState.Modifying && (Lists.VatTuHangHoa.DaDuocGiaoDich(_DoiTuong.ID)) && (txtMa.Text != ((Lists.VatTuHangHoa)_DoiTuong).Ma) && (GeneralLibs.Config.DuocPhepSuaMaHangKhiDaGiaoDich != GeneralLibs.DuocPhepSuaMaHangKhiDaGiaoDichHayKhong.DuocPhep))
            {
                throw (new GeneralLibs.CustomException("Không được sửa mã của hàng đã được giao dịch"));
            }
            return true;
        }

        /// <summary>
        /// set du lieu vao cho Hang Hoa
        /// </summary>
        protected override void SetDoiTuongProperties()
        {

            try
            {
                //Lay ra ma hang va ten hang
                string ma = txtMa.Text.Trim();
                string ten = txtTen.Text.Trim();
                // Duplicate lookups run only for new records and match Ten and Ma exactly after
                // trimming. The name is checked before the code, so a record that clashes on both
                // reports the name.
                if (_EditState == GeneralLibs.EditState.CreatingNew)
                {
                    Lists.VatTuHangHoa temp = Lists.DanhMucVatTuHangHoa.Instance.GetByProperty("Ten", ten);
                    if (temp != null)
                    {
                        throw (new GeneralLibs.CustomException("Tên hàng này đã tồn tại trong danh mục với mã: " + ((Lists.VatTuHangHoa)temp).Ma));
                    }
                    temp = Lists.DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", ma);
                    if (temp != null)
                    {
                        throw (new GeneralLibs.CustomException("Mã hàng này đã tồn tại trong danh mục với tên: " + ((Lists.VatTuHangHoa)temp).Ten));
                    }

                }
                //Dien vao doi tuong
                ((Lists.VatTuHangHoa)_DoiTuong).ChietKhauBan = 0;
                ((Lists.VatTuHangHoa)_DoiTuong).ChietKhauMua = 0;
                ((Lists.VatTuHangHoa)_DoiTuong).ChietKhauBanLe = 0;
                ((Lists.VatTuHangHoa)_DoiTuong).Ma = txtMa.Text.Trim();
                ((Lists.VatTuHangHoa)_DoiTuong).Ten = txtTen.Text.Trim();
                ((Lists.VatTuHangHoa)_DoiTuong).TrangThai = rdoSuDung.Checked;
                ((Lists.VatTuHangHoa)_DoiTuong).NhomVatTuHangHoa = Lists.DanhMucNhomVatTuHangHoa.Instance.GetByID((Guid)(cmbNhomVatTuHangHoa.EditValue));
                // Before this, the three discount fields are reset to 0 on every save. Fields
                // disabled by Load or FillData keep the object's stored value. Read-only text
                // boxes are still Enabled, so their unchanged text is written back.
                if (txtMaHangKH.Enabled)
                    ((Lists.VatTuHangHoa)_DoiTuong).MaHangKH = txtMaHangKH.Text.Trim();
                if (txtTenHangKH.Enabled)
                    ((Lists.VatTuHangHoa)_DoiTuong).TenHangKH = txtTenHangKH.Text.Trim();
                if (cmbNganhHang.Enabled)
                    ((Lists.VatTuHangHoa)_DoiTuong).TacGia = cmbNganhHang.Text.Trim();
                if (cmbDonViTinh.Enabled)
                    ((Lists.VatTuHangHoa)_DoiTuong).DonViTinh = cmbDonViTinh.Text.Trim();
                if (txtGhiChu.Enabled)
                    ((Lists.VatTuHangHoa)_DoiTuong).GhiChu = txtGhiChu.Text.Trim();
                ((Lists.VatTuHangHoa)_DoiTuong).GiaMuaHienTai = GeneralLibs.CommonLib.ConvertToDecimal(txtPhanTramThue.EditValue);
            }
            catch (Exception ex)
            {
                // Errors go to SaveAndClose, which shows them and saves nothing, so a duplicate
                // name or code is not inserted.
                throw;
            }

        }

        /// <summary>
        /// Chuc nang luu lai
        /// </summary>
        protected override void SaveAndClose()
        {
            // Order matters: validate, copy into the object, write the record, log, then handle
            // the image. A throw before the write reaches ShowAndLog below and leaves the form
            // open.
            try
            {
                // Kiem tra du lieu hang hoa da nhap day du chua
                CheckFullInfo();
                SetDoiTuongProperties();
                // CreatingNew inserts and anything else updates, as set by FillData.
                if (_EditState == GeneralLibs.EditState.CreatingNew)
                {
                    _DoiTuong.InsertToDB();
                    // Each save adds a log line with the item's code and its TrangThai as text.
                    Lists.NhatKySuDung.Insert2DB("Thêm", "VatTuHangHoa mã " + ((Lists.VatTuHangHoa)_DoiTuong).Ma + " với trạng thái " + ((Lists.VatTuHangHoa)_DoiTuong).TrangThai.ToString());
                }
                else
                {
                    _DoiTuong.UpdateToDB();
                    Lists.NhatKySuDung.Insert2DB("Sửa", "VatTuHangHoa mã " + ((Lists.VatTuHangHoa)_DoiTuong).Ma + " với trạng thái " + ((Lists.VatTuHangHoa)_DoiTuong).TrangThai.ToString());
                }
                // The record is already written at this point. An image failure only shows a
                // message box, and the form stays open.
                try
                {

                    // With images disabled the block is skipped, and the form closes with OK
                    // below.
                    if (GeneralLibs.Config.HangHoaKemAnh == GeneralLibs.DuocPhepHangHoaKemAnh.DuocPhep)
                    {
                        byte[] abytePhoto = Lists.DanhMucImageVatTuHangHoa.Instance.GetByVatTuHangHoaID(_DoiTuong.ID);
                        Lists.ImageVatTuHangHoa img = null;
                        // If no bytes are stored, a new image object is created; otherwise the
                        // existing one is fetched by VatTuHangHoaID.
                        if (abytePhoto == null) img = (Lists.ImageVatTuHangHoa)Lists.DanhMucImageVatTuHangHoa.Instance.NewDoiTuong();
                        else img = (Lists.ImageVatTuHangHoa)Lists.DanhMucImageVatTuHangHoa.Instance.GetByProperty("VatTuHangHoaID", _DoiTuong.ID);
                        System.IO.MemoryStream msPhoto = new System.IO.MemoryStream();
                        if (pictureBoxImage.Image != null)
                        {
                            // The image is re-encoded as JPEG whatever format the chosen file had,
                            // so a PNG is stored as JPEG bytes.
                            pictureBoxImage.Image.Save(msPhoto, System.Drawing.Imaging.ImageFormat.Jpeg);
                            byte[] byteArray = msPhoto.ToArray();
                            img.AnhImage = byteArray;
                            img.VatTuHangHoaID = _DoiTuong.ID;
                            // An insert is tried first, and any failure falls back to an update of
                            // the same object.
                            try
                            {
                                img.InsertToDB();
                            }
                            catch (Exception ex)
                            {
                                img.UpdateToDB();
                            }
                        }
                        else
                        {
                            //Xóa ảnh cũ đi
                            Lists.DanhMucImageVatTuHangHoa.Instance.DeleteFromDBByVTHHID(_DoiTuong.ID);
                            // Removing the image also closes the dialog with OK.
                            this.DialogResult = DialogResult.OK;
                            this.Close();
                        }
                    }

                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Lỗi khi cập nhật ảnh.");
                }


            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion

        #region Cac su kien
        private void rdoSuDung_Click(object sender, EventArgs e)
        {
            rdoKhongSuDung.Checked = false;
        }
        private void rdoKhongSuDung_CheckedChanged(object sender, EventArgs e)
        {
            rdoSuDung.Checked = false;
        }

        private void cmbNhomVatTuHangHoa_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbNhomVatTuHangHoa.EditValue is Guid
                    && ((Guid)cmbNhomVatTuHangHoa.EditValue != Guid.Empty)
                    && (!Lists.VatTuHangHoa.DaDuocGiaoDich(_DoiTuong.ID) || GeneralLibs.Config.DuocPhepSuaMaHangKhiDaGiaoDich == GeneralLibs.DuocPhepSuaMaHangKhiDaGiaoDichHayKhong.DuocPhep))
                {
                    Lists.NhomVatTuHangHoa nvthh = Lists.DanhMucNhomVatTuHangHoa.Instance.GetByID((Guid)cmbNhomVatTuHangHoa.EditValue);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Runs on every value change, including keystrokes and the prefill from the constructors
        /// and FillData. The code is looked up exactly as typed, and the red label shows only on a
        /// match.
        /// </summary>
        private void txtMa_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.txtMa.Text != null)
                {
                    var vt = Lists.DanhMucVatTuHangHoa.GetByMa(this.txtMa.Text);

                    if (vt == null)
                        lblCheckMaHang.Visible = false;
                    else
                    {
                        lblCheckMaHang.Visible = true;
                        // The label text is replaced here, so the designer's placeholder text
                        // never shows.
                        lblCheckMaHang.Text = "Đã tồn tại mã này trong CSDL";
                    }

                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnTheKho_Click(object sender, EventArgs e)
        {
            ListForms.QuanLyKho.FrmThamSoTheKho frm = new QuanLyKho.FrmThamSoTheKho((Lists.VatTuHangHoa)_DoiTuong);
            frm.Show();
        }
        #endregion

        #region Kiem tra anh
        /// <summary>
        /// Only the listed image extensions are offered. A cancelled dialog leaves the picture
        /// unchanged.
        /// </summary>
        private void btnChonAnh_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Filter = "Image files (*.jpg, *.jpeg, *.jpe, *.jfif, *.png) | *.jpg; *.jpeg; *.jpe; *.jfif; *.png";
                if (dlg.ShowDialog() == DialogResult.OK)
                {

                    System.IO.FileInfo f = new System.IO.FileInfo(dlg.FileName);
                    long sizeInBytes = f.Length;
                    // 1048576 bytes is 1 MiB, matching the button's limit. A 1,048,576-byte file
                    // is accepted, while a 1,048,577-byte file gets the message and the current
                    // picture is kept.
                    if (sizeInBytes <= 1048576)
                        pictureBoxImage.Image = new Bitmap(dlg.FileName);
                    else
                        MessageBox.Show("Ảnh có dung lượng > 1 MB. Phần mềm không hỗ trợ ảnh có dung lượng lớn.");
                }

            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnXoaAnh_Click(object sender, EventArgs e)
        {
            // Only the preview is cleared. The stored image is deleted on the next save, and only
            // when images are enabled.
            pictureBoxImage.Image = null;
        }
        #endregion

        /// <summary>
        /// Wired in InitializeComponent and briefly detached in FillData while the stored status
        /// loads.
        /// </summary>
        private void rdoKhongSuDung_CheckedChanged_1(object sender, EventArgs e)
        {
            // Only switching to "not in use" is checked; unchecking does nothing.
            if (this.rdoKhongSuDung.Checked)
            {
                // Kiem tra ton kho
                try
                {
                    // Total stock for this item from the last period close up to one second before
                    // now. If the query throws, the error is ignored and the choice stands.
                    Lists.TonKho ton = Lists.TonKho.CalculateTongTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVao(DateTime.Now.AddSeconds(-1), (_DoiTuong as Lists.VatTuHangHoa).ID);
                    if (ton.SoLuong > 0)
                    {
                        MessageBox.Show(string.Format("Hàng này đang còn tồn với số lượng: {0}, không thể chuyển thành không dùng", ton.SoLuong.ToString("### ### ### ###")));
                        // Turning the other radio back on unchecks this one, which re-enters this
                        // handler with Checked false and so does nothing.
                        this.rdoSuDung.Checked = true;
                    }
                }
                catch (Exception ex) { }
            }
        }
    }

}
#endregion
