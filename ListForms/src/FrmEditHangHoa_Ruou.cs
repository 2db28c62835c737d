/*
 * Edits one goods item (VatTuHangHoa) in a dialog built on FrmBaseEditForm, using the item object
 * _DoiTuong and the mode flag _EditState that it shares with its base. The constructor keeps the
 * passed item and fills in the code and name. The Load handler then shows or hides controls and
 * locks fields according to rights, store name and config settings. FillData binds the group,
 * supplier and unit lists, and then either creates a fresh object in CreatingNew mode or copies
 * the existing item into the controls in Modifying mode. On save, CheckFullInfo validates,
 * SetDoiTuongProperties copies the controls back, the item is inserted or updated, and the
 * optional picture is stored as a separate image row.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BasicForms;
using CustomControls;
using CustomSecurity;
using GeneralLibs;
using ListForms.QuanLyKho;
using Lists;
using DevExpress.XtraEditors;

namespace ListForms
{
    /// <summary>
    /// Uses btnSave, btnLuuThem, btnClose, lblTitle, divBottom, _DoiTuong, _EditState and
    /// SetEditState from its base form, and overrides GetMa, GenNewBarCode, FillData,
    /// CheckFullInfo, SetDoiTuongProperties and SaveAndClose.
    /// </summary>
    public class FrmEditHangHoa_Ruou : FrmBaseEditForm
    {
        #region Members
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label9;
        private DevExpress.XtraEditors.TextEdit txtGiaMua;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Item code box. The designer forces upper case, and one store gets normal casing in Load.
        /// GetMa returns this text trimmed.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtMa;
        private DevExpress.XtraEditors.TextEdit txtTen;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        /// <summary>
        /// Retail discount percent. It is saved only while the box is enabled, and is zero
        /// otherwise.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtChietKhauBanLe;
        private System.Windows.Forms.Label lblGiaBia;
        /// <summary>
        /// Retail price box, labelled by lblGiaBia. SetDoiTuongProperties unboxes its EditValue
        /// straight to decimal.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtGiaBia;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Required item group. Picking a group can fill an empty code with a generated barcode.
        /// </summary>
        private CustomControls.MultiSearchDropDown cmbNhomVatTuHangHoa;
        /// <summary>
        /// Sorted, editable unit combo. Its trimmed text is saved as DonViTinh, so a unit not in
        /// the list can still be typed.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbDonViTinh;
        private DevExpress.XtraEditors.TextEdit txtGhiChu;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Wholesale discount percent. Like the retail discount, it saves as zero when disabled.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtChietKhauBan;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// In-use radio. Its Checked value is stored directly as the item's TrangThai, and
        /// rdoKhongSuDung is its opposite.
        /// </summary>
        private System.Windows.Forms.RadioButton rdoSuDung;
        private System.Windows.Forms.RadioButton rdoKhongSuDung;
        private System.Windows.Forms.Label lblCheckMaHang;
        /// <summary>
        /// Supplier dropdown. Its text is saved as NguonCungCap, and its GUID value becomes the
        /// DoiTuongNghiepVu link.
        /// </summary>
        private CustomControls.MultiSearchDropDown cmbNCC;
        private DevExpress.XtraEditors.SimpleButton btnTheKho;
        /// <summary>
        /// Holds the item picture. The picture is saved as JPEG in SaveAndClose, and an empty box
        /// deletes the stored picture on save.
        /// </summary>
        public System.Windows.Forms.PictureBox pictureBoxImage;
        private DevExpress.XtraEditors.SimpleButton btnChonAnh;
        private DevExpress.XtraEditors.SimpleButton btnXoaAnh;
        /// <summary>
        /// Tax-free flag, saved as HangKhongThue. Load shows it only for some stores.
        /// </summary>
        private System.Windows.Forms.CheckBox chkHangKhongThue;

        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructors and Destructor
        /// <summary>
        /// A null vthh opens the form for a new item. ma and ten prefill the code and name. A
        /// non-empty doiTuongNghiepVuID preselects that supplier.
        /// </summary>
        public FrmEditHangHoa_Ruou(Lists.VatTuHangHoa vthh, string ma, string ten, Guid doiTuongNghiepVuID)
        {
            try
            {
                InitializeComponent();

                // _DoiTuong stays null for a new item, and FillData uses that null to choose
                // between the create and modify paths.
                _DoiTuong = null;
                if (vthh != null) _DoiTuong = vthh;

                // For an existing item FillData overwrites these with the stored code and name, so
                // they matter mainly when creating.
                txtMa.EditValue = ma;
                txtTen.EditValue = ten;

                // The supplier list is bound here only when a supplier ID is passed in. FillData
                // binds it again for both new and existing items.
                if (doiTuongNghiepVuID != Guid.Empty)
                {
                    cmbNCC.DataSource = DanhMucDoiTuongNghiepVu.GetDanhMucNhaCungCap().DataView;
                    cmbNCC.DisplayColumn = "Ten";
                    cmbNCC.ValueColumn = "ID";
                    cmbNCC.AddVisibleColumn("Ma", "Mã");
                    cmbNCC.AddVisibleColumn("Ten", "Tên");
                    cmbNCC.EditValue = doiTuongNghiepVuID;
                }

                // The money format is applied to all four numeric boxes, the two discount percents
                // included.
                FrmBase.FormatTextEdit(txtGiaMua, TextFormatType.Money);
                FrmBase.FormatTextEdit(txtGiaBia, TextFormatType.Money);
                FrmBase.FormatTextEdit(txtChietKhauBanLe, TextFormatType.Money);
                FrmBase.FormatTextEdit(txtChietKhauBan, TextFormatType.Money);

                cmbNhomVatTuHangHoa.Focus();
            }
            catch (Exception ex)
            {
                // Any failure in setup is shown and logged, and the form is still returned to the
                // caller.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Standard designer disposal of the components container, then base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout. Besides placement and tab order it wires the event handlers:
        /// EditValueChanged on txtGiaMua, txtMa and txtGiaBia, the group dropdown's add and change
        /// events, rdoKhongSuDung_CheckedChanged_1, the three image and stock-card buttons, and the
        /// form Load.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditHangHoa_Ruou));
            this.label5 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtGiaMua = new DevExpress.XtraEditors.TextEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.txtMa = new DevExpress.XtraEditors.TextEdit();
            this.txtTen = new DevExpress.XtraEditors.TextEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.txtChietKhauBanLe = new DevExpress.XtraEditors.TextEdit();
            this.lblGiaBia = new System.Windows.Forms.Label();
            this.txtGiaBia = new DevExpress.XtraEditors.TextEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbNhomVatTuHangHoa = new CustomControls.MultiSearchDropDown();
            this.cmbDonViTinh = new System.Windows.Forms.ComboBox();
            this.txtGhiChu = new DevExpress.XtraEditors.TextEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.txtChietKhauBan = new DevExpress.XtraEditors.TextEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.rdoSuDung = new System.Windows.Forms.RadioButton();
            this.rdoKhongSuDung = new System.Windows.Forms.RadioButton();
            this.lblCheckMaHang = new System.Windows.Forms.Label();
            this.cmbNCC = new CustomControls.MultiSearchDropDown();
            this.btnTheKho = new DevExpress.XtraEditors.SimpleButton();
            this.pictureBoxImage = new System.Windows.Forms.PictureBox();
            this.btnChonAnh = new DevExpress.XtraEditors.SimpleButton();
            this.btnXoaAnh = new DevExpress.XtraEditors.SimpleButton();
            this.chkHangKhongThue = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtGiaMua.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChietKhauBanLe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGiaBia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGhiChu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChietKhauBan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImage)).BeginInit();
            this.SuspendLayout();
            // 
            // divBottom
            // 
            this.divBottom.Location = new System.Drawing.Point(-3, 335);
            this.divBottom.Size = new System.Drawing.Size(680, 15);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(384, 356);
            this.btnSave.TabIndex = 19;
            this.toolTipShortCut.SetToolTip(this.btnSave, "");
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(602, 356);
            this.btnClose.TabIndex = 21;
            this.toolTipShortCut.SetToolTip(this.btnClose, "");
            // 
            // btnLuuThem
            // 
            this.btnLuuThem.Location = new System.Drawing.Point(495, 356);
            this.btnLuuThem.TabIndex = 20;
            this.toolTipShortCut.SetToolTip(this.btnLuuThem, "");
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
            this.lblTitle.Size = new System.Drawing.Size(677, 24);
            this.lblTitle.Text = "Hàng hóa";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 241);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(59, 13);
            this.label5.TabIndex = 2027;
            this.label5.Text = "Đơn vị tính";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(16, 110);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(45, 13);
            this.label9.TabIndex = 2043;
            this.label9.Text = "Giá mua";
            // 
            // txtGiaMua
            // 
            this.txtGiaMua.EnterMoveNextControl = true;
            this.txtGiaMua.Location = new System.Drawing.Point(134, 107);
            this.txtGiaMua.Name = "txtGiaMua";
            this.txtGiaMua.Properties.Mask.EditMask = "c";
            this.txtGiaMua.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtGiaMua.Size = new System.Drawing.Size(137, 20);
            this.txtGiaMua.TabIndex = 4;
            this.txtGiaMua.EditValueChanged += new System.EventHandler(this.txtGiaMua_EditValueChanged);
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
            this.txtMa.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMa.Size = new System.Drawing.Size(137, 20);
            this.txtMa.TabIndex = 2;
            this.txtMa.EditValueChanged += new System.EventHandler(this.txtMa_EditValueChanged);
            // 
            // txtTen
            // 
            this.txtTen.EnterMoveNextControl = true;
            this.txtTen.Location = new System.Drawing.Point(134, 81);
            this.txtTen.Name = "txtTen";
            this.txtTen.Size = new System.Drawing.Size(299, 20);
            this.txtTen.TabIndex = 2;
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
            this.label1.Location = new System.Drawing.Point(17, 84);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 13);
            this.label1.TabIndex = 2037;
            this.label1.Text = "Tên hàng";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(16, 298);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(83, 13);
            this.label18.TabIndex = 2053;
            this.label18.Text = "Trạng thái hàng";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(16, 188);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(74, 13);
            this.label19.TabIndex = 2055;
            this.label19.Text = "CK bán lẻ (%)";
            // 
            // txtChietKhauBanLe
            // 
            this.txtChietKhauBanLe.EnterMoveNextControl = true;
            this.txtChietKhauBanLe.Location = new System.Drawing.Point(134, 185);
            this.txtChietKhauBanLe.Name = "txtChietKhauBanLe";
            this.txtChietKhauBanLe.Properties.Mask.EditMask = "c";
            this.txtChietKhauBanLe.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtChietKhauBanLe.Size = new System.Drawing.Size(70, 20);
            this.txtChietKhauBanLe.TabIndex = 10;
            // 
            // lblGiaBia
            // 
            this.lblGiaBia.AutoSize = true;
            this.lblGiaBia.Location = new System.Drawing.Point(17, 135);
            this.lblGiaBia.Name = "lblGiaBia";
            this.lblGiaBia.Size = new System.Drawing.Size(54, 13);
            this.lblGiaBia.TabIndex = 2058;
            this.lblGiaBia.Text = "Giá bán lẻ";
            // 
            // txtGiaBia
            // 
            this.txtGiaBia.EnterMoveNextControl = true;
            this.txtGiaBia.Location = new System.Drawing.Point(134, 133);
            this.txtGiaBia.Name = "txtGiaBia";
            this.txtGiaBia.Properties.Mask.EditMask = "c";
            this.txtGiaBia.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtGiaBia.Size = new System.Drawing.Size(137, 20);
            this.txtGiaBia.TabIndex = 6;
            this.txtGiaBia.EditValueChanged += new System.EventHandler(this.txtGiaBia_EditValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 162);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 13);
            this.label2.TabIndex = 2061;
            this.label2.Text = "Nguồn cung cấp";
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
            this.cmbNhomVatTuHangHoa.ShowAddButton = true;
            this.cmbNhomVatTuHangHoa.Size = new System.Drawing.Size(299, 20);
            this.cmbNhomVatTuHangHoa.SortColumn = "";
            this.cmbNhomVatTuHangHoa.TabIndex = 1;
            this.cmbNhomVatTuHangHoa.ValueColumn = null;
            this.cmbNhomVatTuHangHoa.RequestAddNewItem += new CustomControls.MultiSearchDropDown.OnRequestAddNewItem(this.cmbNhomVatTuHangHoa_RequestAddNewItem);
            this.cmbNhomVatTuHangHoa.EditValueChanged += new CustomControls.MultiSearchDropDown.OnEditValueChanged(this.cmbNhomVatTuHangHoa_EditValueChanged);
            // 
            // cmbDonViTinh
            // 
            this.cmbDonViTinh.FormattingEnabled = true;
            this.cmbDonViTinh.Location = new System.Drawing.Point(134, 238);
            this.cmbDonViTinh.Name = "cmbDonViTinh";
            this.cmbDonViTinh.Size = new System.Drawing.Size(138, 21);
            this.cmbDonViTinh.Sorted = true;
            this.cmbDonViTinh.TabIndex = 13;
            // 
            // txtGhiChu
            // 
            this.txtGhiChu.EnterMoveNextControl = true;
            this.txtGhiChu.Location = new System.Drawing.Point(134, 265);
            this.txtGhiChu.Name = "txtGhiChu";
            this.txtGhiChu.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtGhiChu.Size = new System.Drawing.Size(299, 20);
            this.txtGhiChu.TabIndex = 16;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(16, 268);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(42, 13);
            this.label6.TabIndex = 2064;
            this.label6.Text = "Ghi chú";
            // 
            // txtChietKhauBan
            // 
            this.txtChietKhauBan.EnterMoveNextControl = true;
            this.txtChietKhauBan.Location = new System.Drawing.Point(134, 211);
            this.txtChietKhauBan.Name = "txtChietKhauBan";
            this.txtChietKhauBan.Properties.Mask.EditMask = "c";
            this.txtChietKhauBan.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtChietKhauBan.Size = new System.Drawing.Size(70, 20);
            this.txtChietKhauBan.TabIndex = 11;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(16, 214);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(87, 13);
            this.label8.TabIndex = 2068;
            this.label8.Text = "CK bán buôn(%)";
            // 
            // rdoSuDung
            // 
            this.rdoSuDung.AutoSize = true;
            this.rdoSuDung.Checked = true;
            this.rdoSuDung.Location = new System.Drawing.Point(134, 296);
            this.rdoSuDung.Name = "rdoSuDung";
            this.rdoSuDung.Size = new System.Drawing.Size(65, 17);
            this.rdoSuDung.TabIndex = 20;
            this.rdoSuDung.TabStop = true;
            this.rdoSuDung.Text = "Sử dụng";
            this.rdoSuDung.UseVisualStyleBackColor = true;
            // 
            // rdoKhongSuDung
            // 
            this.rdoKhongSuDung.AutoSize = true;
            this.rdoKhongSuDung.Location = new System.Drawing.Point(229, 296);
            this.rdoKhongSuDung.Name = "rdoKhongSuDung";
            this.rdoKhongSuDung.Size = new System.Drawing.Size(97, 17);
            this.rdoKhongSuDung.TabIndex = 21;
            this.rdoKhongSuDung.Text = "Không sử dụng";
            this.rdoKhongSuDung.UseVisualStyleBackColor = true;
            this.rdoKhongSuDung.CheckedChanged += new System.EventHandler(this.rdoKhongSuDung_CheckedChanged_1);
            // 
            // lblCheckMaHang
            // 
            this.lblCheckMaHang.AutoSize = true;
            this.lblCheckMaHang.ForeColor = System.Drawing.Color.Red;
            this.lblCheckMaHang.Location = new System.Drawing.Point(277, 58);
            this.lblCheckMaHang.Name = "lblCheckMaHang";
            this.lblCheckMaHang.Size = new System.Drawing.Size(48, 13);
            this.lblCheckMaHang.TabIndex = 2036;
            this.lblCheckMaHang.Text = "Mã hàng";
            this.lblCheckMaHang.Visible = false;
            // 
            // cmbNCC
            // 
            this.cmbNCC.DataSource = null;
            this.cmbNCC.DataSourceRef = null;
            this.cmbNCC.DisplayColumn = null;
            this.cmbNCC.EditValue = null;
            this.cmbNCC.Location = new System.Drawing.Point(134, 159);
            this.cmbNCC.Name = "cmbNCC";
            this.cmbNCC.PopupHeight = 293;
            this.cmbNCC.PopupWidth = 328;
            this.cmbNCC.SearchWithNumber = true;
            this.cmbNCC.ShouldSkipChangingEnterToTab = false;
            this.cmbNCC.ShowAddButton = false;
            this.cmbNCC.Size = new System.Drawing.Size(299, 20);
            this.cmbNCC.SortColumn = "";
            this.cmbNCC.TabIndex = 8;
            this.cmbNCC.ValueColumn = null;
            // 
            // btnTheKho
            // 
            this.btnTheKho.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnTheKho.Image = ((System.Drawing.Image)(resources.GetObject("btnTheKho.Image")));
            this.btnTheKho.Location = new System.Drawing.Point(2, 356);
            this.btnTheKho.Name = "btnTheKho";
            this.btnTheKho.Size = new System.Drawing.Size(76, 23);
            this.btnTheKho.TabIndex = 2119;
            this.btnTheKho.TabStop = false;
            this.btnTheKho.Text = "Thẻ kho";
            this.btnTheKho.Click += new System.EventHandler(this.btnTheKho_Click);
            // 
            // pictureBoxImage
            // 
            this.pictureBoxImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBoxImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxImage.Location = new System.Drawing.Point(440, 12);
            this.pictureBoxImage.Name = "pictureBoxImage";
            this.pictureBoxImage.Size = new System.Drawing.Size(225, 224);
            this.pictureBoxImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxImage.TabIndex = 2120;
            this.pictureBoxImage.TabStop = false;
            // 
            // btnChonAnh
            // 
            this.btnChonAnh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChonAnh.Location = new System.Drawing.Point(440, 244);
            this.btnChonAnh.Name = "btnChonAnh";
            this.btnChonAnh.Size = new System.Drawing.Size(111, 23);
            this.btnChonAnh.TabIndex = 2119;
            this.btnChonAnh.TabStop = false;
            this.btnChonAnh.Text = "Chọn ảnh (< 1MB)";
            this.btnChonAnh.Click += new System.EventHandler(this.btnChonAnh_Click);
            // 
            // btnXoaAnh
            // 
            this.btnXoaAnh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnXoaAnh.Location = new System.Drawing.Point(557, 244);
            this.btnXoaAnh.Name = "btnXoaAnh";
            this.btnXoaAnh.Size = new System.Drawing.Size(76, 23);
            this.btnXoaAnh.TabIndex = 2119;
            this.btnXoaAnh.TabStop = false;
            this.btnXoaAnh.Text = "Xóa ảnh";
            this.btnXoaAnh.Click += new System.EventHandler(this.btnXoaAnh_Click);
            // 
            // chkHangKhongThue
            // 
            this.chkHangKhongThue.AutoSize = true;
            this.chkHangKhongThue.Location = new System.Drawing.Point(133, 319);
            this.chkHangKhongThue.Name = "chkHangKhongThue";
            this.chkHangKhongThue.Size = new System.Drawing.Size(108, 17);
            this.chkHangKhongThue.TabIndex = 22;
            this.chkHangKhongThue.Text = "Hàng không thuế";
            this.chkHangKhongThue.UseVisualStyleBackColor = true;
            // 
            // FrmEditHangHoa_Ruou
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(677, 391);
            this.Controls.Add(this.chkHangKhongThue);
            this.Controls.Add(this.pictureBoxImage);
            this.Controls.Add(this.btnXoaAnh);
            this.Controls.Add(this.btnChonAnh);
            this.Controls.Add(this.btnTheKho);
            this.Controls.Add(this.cmbNCC);
            this.Controls.Add(this.rdoKhongSuDung);
            this.Controls.Add(this.rdoSuDung);
            this.Controls.Add(this.txtChietKhauBan);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtGhiChu);
            this.Controls.Add(this.cmbDonViTinh);
            this.Controls.Add(this.cmbNhomVatTuHangHoa);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblGiaBia);
            this.Controls.Add(this.txtGiaBia);
            this.Controls.Add(this.txtChietKhauBanLe);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtGiaMua);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtMa);
            this.Controls.Add(this.txtTen);
            this.Controls.Add(this.lblCheckMaHang);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Name = "FrmEditHangHoa_Ruou";
            this.Load += new System.EventHandler(this.FrmEditHangHoa_Ruou_Load);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.lblCheckMaHang, 0);
            this.Controls.SetChildIndex(this.txtTen, 0);
            this.Controls.SetChildIndex(this.txtMa, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.txtGiaMua, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.label18, 0);
            this.Controls.SetChildIndex(this.label19, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.txtChietKhauBanLe, 0);
            this.Controls.SetChildIndex(this.txtGiaBia, 0);
            this.Controls.SetChildIndex(this.lblGiaBia, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.cmbNhomVatTuHangHoa, 0);
            this.Controls.SetChildIndex(this.cmbDonViTinh, 0);
            this.Controls.SetChildIndex(this.txtGhiChu, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.txtChietKhauBan, 0);
            this.Controls.SetChildIndex(this.divBottom, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnLuuThem, 0);
            this.Controls.SetChildIndex(this.rdoSuDung, 0);
            this.Controls.SetChildIndex(this.rdoKhongSuDung, 0);
            this.Controls.SetChildIndex(this.cmbNCC, 0);
            this.Controls.SetChildIndex(this.btnTheKho, 0);
            this.Controls.SetChildIndex(this.btnChonAnh, 0);
            this.Controls.SetChildIndex(this.btnXoaAnh, 0);
            this.Controls.SetChildIndex(this.pictureBoxImage, 0);
            this.Controls.SetChildIndex(this.chkHangKhongThue, 0);
            ((System.ComponentModel.ISupportInitialize)(this.txtGiaMua.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChietKhauBanLe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGiaBia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGhiChu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChietKhauBan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Overrided Methods
        /// <summary>
        /// True when the current user has Edit rights on this form, checked under its designer
        /// Name.
        /// </summary>
        private bool CheckQuyen()
        {
            return User.CurUser.CheckPrivilege(this.Name, CustomSecurity.Right.Edit);
        }

        private void FrmEditHangHoa_Ruou_Load(object sender, EventArgs e)
        {
            try
            {
                // Without edit rights on the catalogue, DialogResult is set to Abort. For a modal
                // form this closes it as soon as it loads.
                if (!User.CurUser.CheckPrivilege("FrmDanhMucVatTuHangHoa", CustomSecurity.Right.Edit))
                {
                    this.DialogResult = DialogResult.Abort;
                }

                // The window is set back to normal so that the fixed widths below apply to a
                // window that is not maximized.
                this.WindowState = FormWindowState.Normal;

                // The form width follows the image setting: 710 wide with the photo panel, 466
                // wide without it.
                if (Config.HangHoaKemAnh == DuocPhepHangHoaKemAnh.DuocPhep)
                {
                    this.Width = 710;
                    this.pictureBoxImage.Visible = true;
                    this.btnChonAnh.Visible = true;
                    this.btnXoaAnh.Visible = true;
                }
                else
                {
                    this.pictureBoxImage.Visible = false;
                    this.btnChonAnh.Visible = false;
                    this.btnXoaAnh.Visible = false;
                    this.Width = 466;
                }

                // The tax-free checkbox is shown only for stores whose name contains "NINHBINH".
                // Store "3BRIVEDEX" keeps the code in the case the user typed instead of forcing
                // upper case.
                chkHangKhongThue.Visible = DanhMucStore.CurrentStoreNameUpper().Contains("NINHBINH");
                if (DanhMucStore.CurrentStoreNameUpper().Contains("3BRIVEDEX"))
                    this.txtMa.Properties.CharacterCasing = CharacterCasing.Normal;

                // flag holds the catalogue edit right. It is read only in the store branch below,
                // where it decides whether a new item may be entered.
                bool flag = User.CurUser.CheckPrivilege("FrmDanhMucVatTuHangHoa", CustomSecurity.Right.Edit);

                // When catalogue editing is turned off, store "MIREVEXNH" may still create items
                // with edit rights but may never modify them. Other stores lock the fields for
                // everyone. Admin and SupAdmin are always exempt in both cases.
                if (Config.DuocPhepSuaDanhMuc == DuocPhepSuaDanhMucHayKhong.KhongDuocPhep)
                {
                    if (DanhMucStore.CheckStoreName("MIREVEXNH"))
                    {
                        // Reads _EditState, which FillData sets. Trace: new item with the right
                        // stays true, new item without it becomes false, existing item becomes
                        // false, and the Admin check can turn either back to true.
                        bool isUpdate = true;

                        if (_EditState == EditState.CreatingNew)
                        {
                            if (!flag) isUpdate = false;
                        }
                        else if (_EditState == EditState.Modifying)
                        {
                            isUpdate = false;
                        }

                        if (User.CurUser.RoleList.Contains("Admin") || User.CurUser.UserName == "SupAdmin")
                        {
                            isUpdate = true;
                        }

                        if (!isUpdate)
                        {
                            // Text boxes are made read-only but stay enabled, so
                            // SetDoiTuongProperties still copies their unchanged values. The two
                            // disabled combos are skipped on save, which keeps the stored unit and
                            // supplier link.
                            cmbNhomVatTuHangHoa.popupList.Properties.ReadOnly = true;
                            txtMa.Properties.ReadOnly = true;
                            txtTen.Properties.ReadOnly = true;
                            txtGiaMua.Properties.ReadOnly = true;
                            txtGiaBia.Properties.ReadOnly = true;
                            cmbNCC.Enabled = false;
                            txtChietKhauBanLe.Properties.ReadOnly = true;
                            txtChietKhauBan.Properties.ReadOnly = true;
                            cmbDonViTinh.Enabled = false;
                            txtGhiChu.Properties.ReadOnly = true;
                            chkHangKhongThue.Enabled = false;
                            rdoSuDung.Enabled = rdoKhongSuDung.Enabled = false;
                        }
                    }
                    else
                    {
                        //Admin và supadmin chỉnh sửa được thông tin danh mục hàng
                        if (User.CurUser.RoleList.Contains("Admin") || User.CurUser.UserName == "SupAdmin")
                        {
                        }
                        else
                        {
                            // The same lock as the store branch above. Here it applies to every
                            // user who is neither Admin nor SupAdmin, whatever the item's mode.
                            cmbNhomVatTuHangHoa.popupList.Properties.ReadOnly = true;
                            txtMa.Properties.ReadOnly = true;
                            txtTen.Properties.ReadOnly = true;
                            txtGiaMua.Properties.ReadOnly = true;
                            txtGiaBia.Properties.ReadOnly = true;
                            cmbNCC.Enabled = false;
                            txtChietKhauBanLe.Properties.ReadOnly = true;
                            txtChietKhauBan.Properties.ReadOnly = true;
                            cmbDonViTinh.Enabled = false;
                            txtGhiChu.Properties.ReadOnly = true;
                            chkHangKhongThue.Enabled = false;
                            rdoSuDung.Enabled = rdoKhongSuDung.Enabled = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors while applying the rules are shown and logged. The fields locked before
                // the error stay locked.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Gives the base form the trimmed code. Surrounding spaces typed by the user are not part
        /// of it.
        /// </summary>
        protected override string GetMa()
        {
            return txtMa.Text.Trim();
        }

        /// <summary>
        /// Override used by the base form to set or clear the code box. A generation failure is
        /// shown and leaves the box as it was.
        /// </summary>
        protected override void GenNewBarCode(bool isNull)
        {
            try
            {
                // When isNull is true a fresh barcode is generated. When it is false, the code box
                // is cleared.
                if (isNull)
                {
                    txtMa.EditValue = DanhMucVatTuHangHoa.GenBarCode();
                }
                else
                {
                    txtMa.EditValue = null;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Loads lists and values into the controls. It picks the new-item path when _DoiTuong is
        /// null and the modify path otherwise.
        /// </summary>
        protected override void FillData()
        {
            // Only groups with LienQuanDenKho = 1 are offered.
            cmbNhomVatTuHangHoa.DataSource = DanhMucNhomVatTuHangHoa.Filter("LienQuanDenKho = 1").DataView;
            cmbNhomVatTuHangHoa.DisplayColumn = "Ten";
            cmbNhomVatTuHangHoa.ValueColumn = "ID";
            cmbNhomVatTuHangHoa.AddVisibleColumn("Ma", "Mã");
            cmbNhomVatTuHangHoa.AddVisibleColumn("Ten", "Tên");

            if (_DoiTuong == null)
            {
                try
                {
                    cmbNhomVatTuHangHoa.Focus();

                    this.Text = FindForm().Text = "Thêm mới vật tư hàng hóa - dịch vụ";

                    // A null object means the form is adding a new item. It gets a new object,
                    // zero prices, and the state CreatingNew.
                    _DoiTuong = DanhMucVatTuHangHoa.Instance.NewDoiTuong();
                    ((Lists.VatTuHangHoa)_DoiTuong).GiaBia = 0m;

                    txtGiaMua.EditValue = 0m;
                    txtGiaBia.EditValue = 0m;
                    // The discounts are boxed as int here, while the prices are boxed as decimal.
                    // Convert.ToDecimal on save accepts either type.
                    txtChietKhauBanLe.EditValue = 0;
                    txtChietKhauBan.EditValue = 0;

                    cmbNCC.DataSource = DanhMucDoiTuongNghiepVu.GetDanhMucNhaCungCap().DataView;
                    cmbNCC.DisplayColumn = "Ten";
                    cmbNCC.ValueColumn = "ID";
                    cmbNCC.AddVisibleColumn("Ma", "Mã");
                    cmbNCC.AddVisibleColumn("Ten", "Tên");

                    // Binding a list selects its first entry, so the text is cleared afterwards to
                    // leave a new item with no unit.
                    cmbDonViTinh.DataSource = DanhMucVatTuHangHoa.GetAllDonViTinh();
                    cmbDonViTinh.DisplayMember = "DonViTinh";
                    cmbDonViTinh.Text = "";

                    // Set only after every default is in place. Load, CheckFullInfo,
                    // SetDoiTuongProperties, SaveAndClose and the price handlers all branch on it.
                    _EditState = EditState.CreatingNew;
                }
                catch (System.Data.SqlClient.SqlException ex)
                {
                    // SQL errors are turned into a CustomException carrying a readable message
                    // from GetSqlExceptionMessage.
                    throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                }
                catch (Exception ex)
                {
                    // A CustomException is rethrown as it is. Any other exception is replaced by a
                    // plain Exception that carries only the message.
                    if (ex is CustomException) throw ex;
                    else throw new Exception(ex.Message);
                }
            }
            else
            {
                try
                {
                    // The state is set before the fields load, so handlers raised while loading
                    // already see Modifying.
                    _EditState = EditState.Modifying;
                    cmbNhomVatTuHangHoa.Focus();

                    // Rebound here even when the constructor already bound the list, and before
                    // the stored supplier is selected below.
                    cmbNCC.DataSource = DanhMucDoiTuongNghiepVu.GetDanhMucNhaCungCap().DataView;
                    cmbNCC.DisplayColumn = "Ten";
                    cmbNCC.ValueColumn = "ID";
                    cmbNCC.AddVisibleColumn("Ma", "Mã");
                    cmbNCC.AddVisibleColumn("Ten", "Tên");

                    this.Text = FindForm().Text = "Sửa thông tin vật tư hàng hóa - dịch vụ";
                    // Each field is loaded in its own try block so that one bad property does not
                    // stop the others from loading. Failures are dropped without any message.
                    try
                    {
                        txtTen.Text = (_DoiTuong as Lists.VatTuHangHoa).Ten;
                    }
                    catch (Exception ex)
                    {

                    }
                    try
                    {
                        // The supplier is selected only when the item has a linked supplier.
                        // Otherwise the box keeps any value preselected in the constructor.
                        if ((_DoiTuong as Lists.VatTuHangHoa).DoiTuongNghiepVu != null)
                            cmbNCC.EditValue = (_DoiTuong as Lists.VatTuHangHoa).DoiTuongNghiepVu.ID;
                    }
                    catch (Exception ex)
                    {
                    }
                    try
                    {
                        txtChietKhauBanLe.EditValue = (_DoiTuong as Lists.VatTuHangHoa).ChietKhauBanLe;
                    }
                    catch (Exception ex)
                    {
                    }
                    try
                    {
                        txtChietKhauBan.EditValue = (_DoiTuong as Lists.VatTuHangHoa).ChietKhauBan;
                    }
                    catch (Exception ex)
                    {
                    }
                    // Loading an item already not in use is no change by the user: no stock check.
                    rdoKhongSuDung.CheckedChanged -= rdoKhongSuDung_CheckedChanged_1;
                    try
                    {

                        // TrangThai true checks "Sử dụng", and the second line keeps the pair
                        // opposite.
                        rdoSuDung.Checked = (_DoiTuong as Lists.VatTuHangHoa).TrangThai;
                        rdoKhongSuDung.Checked = !rdoSuDung.Checked;
                    }
                    catch (Exception ex)
                    {
                    }
                    rdoKhongSuDung.CheckedChanged += rdoKhongSuDung_CheckedChanged_1;

                    try
                    {
                        // If setting the group raises the group handler, any barcode it writes
                        // into an empty code box is replaced by the stored code loaded below.
                        cmbNhomVatTuHangHoa.EditValue = (_DoiTuong as Lists.VatTuHangHoa).NhomVatTuHangHoa.ID;
                    }
                    catch (Exception ex)
                    {
                    }
                    try
                    {
                        // The buy price box shows GiaMuaHienTai, which is the field that
                        // SetDoiTuongProperties writes back.
                        txtGiaMua.EditValue = (_DoiTuong as Lists.VatTuHangHoa).GiaMuaHienTai;
                    }
                    catch (Exception ex)
                    {
                    }

                    try
                    {
                        txtMa.Text = (_DoiTuong as Lists.VatTuHangHoa).Ma;
                    }
                    catch (Exception ex)
                    {
                    }
                    try
                    {
                        txtGiaBia.EditValue = (_DoiTuong as Lists.VatTuHangHoa).GiaBia;
                    }
                    catch (Exception ex)
                    {
                    }
                    try
                    {
                        txtGhiChu.EditValue = (_DoiTuong as Lists.VatTuHangHoa).GhiChu;
                    }
                    catch
                    {
                    }
                    try
                    {
                        if (Config.HangHoaKemAnh == DuocPhepHangHoaKemAnh.DuocPhep)
                        {
                            // An image is shown only when the stored bytes are not empty.
                            byte[] data = DanhMucImageVatTuHangHoa.Instance.GetByVatTuHangHoaID((_DoiTuong as Lists.VatTuHangHoa).ID);
                            // A null result from the lookup makes the MemoryStream constructor
                            // throw. The empty catch then leaves the picture box blank.
                            MemoryStream stream = new MemoryStream(data);
                            if (stream.Length > 0)
                                pictureBoxImage.Image = Image.FromStream(stream);
                        }
                    }
                    catch
                    {
                    }

                    // The unit list is rebound and then set to the stored unit text. The editable
                    // combo shows that text even when the unit is not in the list.
                    cmbDonViTinh.DataSource = DanhMucVatTuHangHoa.GetAllDonViTinh();
                    cmbDonViTinh.DisplayMember = "DonViTinh";

                    cmbDonViTinh.Text = (_DoiTuong as Lists.VatTuHangHoa).DonViTinh;
                    
                    // Unlike the earlier fields, these lines are not wrapped singly, so a failure
                    // here falls to the outer catch below.
                    chkHangKhongThue.Checked = (_DoiTuong as Lists.VatTuHangHoa).HangKhongThue;

                    // The code becomes read-only only when the item already has transactions and
                    // the setting forbids editing the code after transactions.
                    txtMa.Properties.ReadOnly = Lists.VatTuHangHoa.DaDuocGiaoDich(_DoiTuong.ID)
                                               && Config.DuocPhepSuaMaHangKhiDaGiaoDich == DuocPhepSuaMaHangKhiDaGiaoDichHayKhong.KhongDuocPhep;
                }
                catch (Exception ex)
                {
                    // The error is shown and logged, and the form stays open with whatever fields
                    // had already loaded.
                    FrmExceptionNotifier.ShowAndLog(ex);
                }
            }

            // Users without edit rights on this form but with the "Đặt hàng" role get a read-only
            // view, with no save button and no stock card button.
            if (!User.CurUser.CheckPrivilege(this.Name, CustomSecurity.Right.Edit) && User.CurUser.RoleList.Contains("Đặt hàng"))
            {
                // Applies to both new and existing items after either path above has run.
                rdoKhongSuDung.Enabled = false;
                rdoSuDung.Enabled = false;
                btnTheKho.Visible = false;
                btnSave.Visible = false;
                cmbDonViTinh.Enabled = false;
                SetEditState(GeneralLibs.EditState.Saved);
            }
        }

        /// <summary>
        /// Throws a CustomException for the first rule that fails, so the user sees one message at
        /// a time. It returns true only when every check passes.
        /// </summary>
        protected override bool CheckFullInfo()
        {
            if (txtMa.Text == "") throw new CustomException("Chưa điền mã vật tư hàng hóa - dịch vụ", ExceptionType.GeneralUserError);
            if (txtTen.Text == "") throw new CustomException("Chưa điền tên vật tư hàng hóa - dịch vụ", ExceptionType.GeneralUserError);
            // Checked here because SetDoiTuongProperties unboxes this value to Guid, which would
            // throw on null.
            if (cmbNhomVatTuHangHoa.EditValue == null) throw new CustomException("Chưa chọn nhóm vật tư hàng hóa - dịch vụ", ExceptionType.GeneralUserError);
            // The two price checks are skipped for a disabled box. The lock in Load makes the
            // boxes read-only but leaves them enabled, so the checks still apply there.
            if (txtGiaMua.EditValue == null && txtGiaMua.Enabled) throw new CustomException("Chưa nhập giá mua mặc định", ExceptionType.GeneralUserError);
            if (txtGiaBia.EditValue == null && txtGiaBia.Enabled) throw new CustomException("Chưa nhập Giá bán lẻ", ExceptionType.GeneralUserError);
            // Rejects a state where neither radio is checked.
            if (!rdoSuDung.Checked && !rdoKhongSuDung.Checked) throw new CustomException("Chưa chọn hàng sử dụng hay không sử dụng", ExceptionType.GeneralUserError);
            // A code that has been used in transactions may change only when the setting allows
            // it. This repeats the read-only lock set in FillData, because the lock on txtMa does
            // not stop a code set another way, such as by the group handler.
            if (_EditState == EditState.Modifying && Lists.VatTuHangHoa.DaDuocGiaoDich(_DoiTuong.ID)
                && txtMa.Text != (_DoiTuong as Lists.VatTuHangHoa).Ma
                && Config.DuocPhepSuaMaHangKhiDaGiaoDich != DuocPhepSuaMaHangKhiDaGiaoDichHayKhong.DuocPhep)
            {
                throw new CustomException("Không được sửa mã của hàng đã được giao dịch");
            }
            return true;
        }

        /// <summary>
        /// Copies the controls onto _DoiTuong. Any exception goes back to SaveAndClose, which then
        /// inserts and updates nothing.
        /// </summary>
        protected override void SetDoiTuongProperties()
        {
            try
            {
                // Only used for the duplicate lookup below. The object fields are assigned from
                // the trimmed text again further down.
                string maParams = txtMa.Text.Trim();
                string tenParams = txtTen.Text.Trim();

                // The three discounts are reset to zero first. The discount boxes overwrite them
                // below only when they are enabled.
                if (_EditState == EditState.CreatingNew)
                {
                    // A new item is rejected when its code or name already exists in the database.
                    // The message names the existing item's code and name.
                    Lists.VatTuHangHoa dtBySQLCode = DanhMucVatTuHangHoa.Instance.GetByMaOrTenFromDB(maParams, tenParams);
                    // The lookup matches on code or name, so a new item with a new code but a name
                    // already in use is rejected too.
                    if (dtBySQLCode != null)
                    {
                        throw new CustomException(
                            " Mã hoặc Tên hàng này đã tồn tại trong danh mục với Mã: " + dtBySQLCode.Ma + " - Tên: " +
                            dtBySQLCode.Ten);
                    }
                }

                ((Lists.VatTuHangHoa)_DoiTuong).ChietKhauBan = 0;
                ((Lists.VatTuHangHoa)_DoiTuong).ChietKhauMua = 0;
                ((Lists.VatTuHangHoa)_DoiTuong).ChietKhauBanLe = 0;

                ((Lists.VatTuHangHoa)_DoiTuong).Ma = txtMa.Text.Trim();
                ((Lists.VatTuHangHoa)_DoiTuong).Ten = txtTen.Text.Trim();
                ((Lists.VatTuHangHoa)_DoiTuong).TrangThai = rdoSuDung.Checked;

                // The cast is unboxed straight from EditValue, so it throws if the box is empty or
                // holds a type other than decimal. A change is logged before the new retail price
                // is stored, and the log records the old and new values, e.g. "từ 120000 -> 135000
                // đ". When the price is unchanged, nothing is logged and nothing is written.
                if (((Lists.VatTuHangHoa)_DoiTuong).GiaBia != (decimal)txtGiaBia.EditValue)
                {
                    Lists.NhatKySuDung.Insert2DB("Sửa", string.Format("giá bán lẻ hàng {0} từ {1} -> {2} đ", txtMa.Text,
                                                                    ((Lists.VatTuHangHoa)_DoiTuong).GiaBia, txtGiaBia.EditValue));
                    ((Lists.VatTuHangHoa)_DoiTuong).GiaBia = (decimal)txtGiaBia.EditValue;
                }
                ((Lists.VatTuHangHoa)_DoiTuong).NhomVatTuHangHoa = DanhMucNhomVatTuHangHoa.Instance.GetByID((Guid)cmbNhomVatTuHangHoa.EditValue);
                ((Lists.VatTuHangHoa)_DoiTuong).NguonCungCap = cmbNCC.Text.Trim();
                // The supplier link changes only for a GUID value from an enabled dropdown.
                // Otherwise the previous link stays, while the NguonCungCap text is always
                // overwritten.
                if ((cmbNCC.EditValue != null && cmbNCC.EditValue is Guid) && (this.cmbNCC.Enabled == true))
                {
                    (_DoiTuong as Lists.VatTuHangHoa).DoiTuongNghiepVu = DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)cmbNCC.EditValue);
                }

                // Because the discounts were reset to zero above, a disabled box saves 0. For
                // example, an enabled box holding 5 saves 5. ChietKhauMua is always left at zero.
                if (this.txtChietKhauBanLe.Enabled)
                    ((Lists.VatTuHangHoa)_DoiTuong).ChietKhauBanLe = Convert.ToDecimal(txtChietKhauBanLe.EditValue);

                if (this.txtChietKhauBan.Enabled)
                    ((Lists.VatTuHangHoa)_DoiTuong).ChietKhauBan = Convert.ToDecimal(txtChietKhauBan.EditValue);

                // A buy price that is disabled is saved as zero, not left unchanged.
                if (this.txtGiaMua.Enabled)
                    ((Lists.VatTuHangHoa)_DoiTuong).GiaMuaHienTai = Convert.ToDecimal(txtGiaMua.EditValue);
                else
                    ((Lists.VatTuHangHoa)_DoiTuong).GiaMuaHienTai = 0;

                // A disabled unit combo, as set by the lock in Load or the read-only view, keeps
                // the stored unit.
                if (cmbDonViTinh.Enabled)
                    ((Lists.VatTuHangHoa)_DoiTuong).DonViTinh = cmbDonViTinh.Text.Trim();

                // A disabled note box keeps the stored note.
                if (this.txtGhiChu.Enabled)
                    ((Lists.VatTuHangHoa)_DoiTuong).GhiChu = this.txtGhiChu.Text.Trim();

                ((Lists.VatTuHangHoa)_DoiTuong).HangKhongThue = chkHangKhongThue.Checked;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Validation must come before SetDoiTuongProperties, and both before the database write,
        /// so a rejected form writes nothing.
        /// </summary>
        protected override void SaveAndClose()
        {
            try
            {
                CheckFullInfo();

                SetDoiTuongProperties();

                // The mode set by FillData picks insert or update.
                if (_EditState == EditState.CreatingNew)
                {
                    _DoiTuong.InsertToDB();
                }
                else
                {
                    _DoiTuong.UpdateToDB();
                }
                try
                {
                    // The picture step runs only after the item row exists, because the image row
                    // is keyed by the item's ID.
                    if (Config.HangHoaKemAnh == DuocPhepHangHoaKemAnh.DuocPhep)
                    {
                        // A null result means no image row exists yet, so a new image object is
                        // created. Otherwise the existing row is loaded by its item ID.
                        byte[] data = DanhMucImageVatTuHangHoa.Instance.GetByVatTuHangHoaID(_DoiTuong.ID);
                        ImageVatTuHangHoa img = null;
                        // This null check and the lookup in FillData call the same lookup. Here
                        // null means no image row yet.
                        if (data == null)
                            img = DanhMucImageVatTuHangHoa.Instance.NewDoiTuong() as ImageVatTuHangHoa;
                        else
                            img = DanhMucImageVatTuHangHoa.Instance.GetByProperty("VatTuHangHoaID", _DoiTuong.ID) as ImageVatTuHangHoa;

                        MemoryStream stream = new MemoryStream();
                        if (pictureBoxImage.Image != null)
                        {
                            // Every image is stored as JPEG whatever its source format, so a PNG
                            // loses its transparency when saved.
                            pictureBoxImage.Image.Save(stream, System.Drawing.Imaging.ImageFormat.Jpeg);
                            // The bytes written are the JPEG just encoded, not the original file
                            // bytes.
                            data = stream.ToArray();

                            img.AnhImage = data;
                            img.VatTuHangHoaID = _DoiTuong.ID;

                            // The image is inserted first and updated only if the insert throws.
                            // This covers both new and existing rows without checking which one it
                            // is.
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
                            // With no picture shown, any stored image for this item is deleted.
                            DanhMucImageVatTuHangHoa.Instance.DeleteFromDBByVTHHID(_DoiTuong.ID);
                            this.DialogResult = DialogResult.OK;
                            this.Close();
                        }
                    }

                    // The form closes with OK after the item is saved, whether or not images are
                    // enabled. An image failure shows a message instead, and the item stays saved.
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
                // Validation and save errors are shown and logged, and the form stays open for
                // correction.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion

        #region Other methods


        /// <summary>
        /// Clears the other radio when "Sử dụng" is clicked.
        /// </summary>
        private void rdoSuDung_Click(object sender, EventArgs e)
        {
            rdoKhongSuDung.Checked = false;
        }

        /// <summary>
        /// Clears "Sử dụng" whenever "Không sử dụng" changes.
        /// </summary>
        private void rdoKhongSuDung_CheckedChanged(object sender, EventArgs e)
        {
            rdoSuDung.Checked = false;
        }

        private void txtGiaBan_EditValueChanged(object sender, EventArgs e)
        {
        }

        private void cmbNhomVatTuHangHoa_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The group handler acts only for a real group ID, and only when the item has no
                // transactions or code edits are allowed after transactions. It then re-enables
                // nothing and disables every control tagged "isSach", which keeps this form in
                // goods mode rather than book mode.
                if (cmbNhomVatTuHangHoa.EditValue is Guid && (Guid)cmbNhomVatTuHangHoa.EditValue != Guid.Empty && (!Lists.VatTuHangHoa.DaDuocGiaoDich(_DoiTuong.ID) || Config.DuocPhepSuaMaHangKhiDaGiaoDich == DuocPhepSuaMaHangKhiDaGiaoDichHayKhong.DuocPhep))
                {
                    // If the group cannot be found, the labels and the "isSach" controls are left
                    // alone, but the barcode step below still runs.
                    NhomVatTuHangHoa thisNhom = DanhMucNhomVatTuHangHoa.Instance.GetByID((Guid)cmbNhomVatTuHangHoa.EditValue);
                    if (thisNhom != null)
                    {
                        this.lblTitle.Text = "Hàng hóa";
                        lblGiaBia.Text = "Giá bán lẻ";
                        // Only direct children of the form are scanned, so a tagged control inside
                        // a container would be missed.
                        foreach (Control ctrl in this.Controls)
                        {
                            if (ctrl.Tag is string && ctrl.Tag.Equals("isSach"))
                                ctrl.Enabled = false;
                        }
                    }

                    // A generation failure is swallowed and leaves the code empty. CheckFullInfo
                    // then reports the missing code on save.
                    try
                    {
                        // A barcode is generated only when the code box is empty, so a code the
                        // user typed is never overwritten by picking a group.
                        if (txtMa.Text == "")
                            txtMa.Text = DanhMucVatTuHangHoa.GenBarCode();
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                // Also catches errors from the transaction lookup in the condition above.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void txtGiaMua_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                decimal exactChietKhau = 0;
                decimal giaMua = 0;
                decimal giaBiaBan = 0;
                if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                {
                    // The (decimal) casts unbox EditValue, so both boxes must hold decimals. Any
                    // other boxed type throws and goes to the catch below.
                    if (txtGiaBia.EditValue != null && txtGiaMua.EditValue != null && (decimal)txtGiaBia.EditValue > 0 && (decimal)txtGiaMua.EditValue > 0)
                    {
                        giaMua = (decimal)txtGiaMua.EditValue;
                        giaBiaBan = (decimal)txtGiaBia.EditValue;
                        //chiết khấu tự động
                        if (giaBiaBan != 0)
                        {
                            // The auto-discount is the retail margin as a percent. For example,
                            // retail 100000 and buy 80000 give (100000-80000)*100/100000 = 20. The
                            // result is computed but never assigned to any field.
                            exactChietKhau = ((giaBiaBan - giaMua) * 100) / giaBiaBan;
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown and logged. The price already typed stays in the box.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void txtGiaBia_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                decimal exactChietKhau = 0;
                decimal giaMua = 0;
                decimal giaBiaBan = 0;
                if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                {
                    // This is the same guard as the buy price handler, so nothing is computed
                    // until both prices are above zero.
                    if (txtGiaBia.EditValue != null && txtGiaMua.EditValue != null && (decimal)txtGiaBia.EditValue > 0 && (decimal)txtGiaMua.EditValue > 0)
                    {
                        giaMua = (decimal)txtGiaMua.EditValue;
                        giaBiaBan = (decimal)txtGiaBia.EditValue;
                        //chiết khấu tự động
                        if (giaBiaBan != 0)
                        {
                            // This uses the same margin formula as txtGiaMua_EditValueChanged.
                            // Both handlers run only while creating or modifying, and only when
                            // both prices are above zero.
                            exactChietKhau = ((giaBiaBan - giaMua) * 100) / giaBiaBan;
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void txtMa_EditValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the stock card parameters form without blocking, for the current item. A new item
        /// passes its unsaved object.
        /// </summary>
        private void btnTheKho_Click(object sender, EventArgs e)
        {
            FrmThamSoTheKho frm = new FrmThamSoTheKho((_DoiTuong as Lists.VatTuHangHoa));
            frm.Show();
        }

        private void btnChonAnh_Click(object sender, EventArgs e)
        {
            try
            {
                // The filter lists only JPEG and PNG extensions.
                OpenFileDialog o = new OpenFileDialog();
                o.Filter = "Image files (*.jpg, *.jpeg, *.jpe, *.jfif, *.png) | *.jpg; *.jpeg; *.jpe; *.jfif; *.png";
                if (o.ShowDialog() == DialogResult.OK)
                {
                    FileInfo info = new FileInfo(o.FileName);
                    long l = info.Length;
                    // The limit is 1 MB, which is 1048576 bytes, and it applies to the file on
                    // disk, not to the JPEG stored later.
                    if (l <= 1048576)
                        pictureBoxImage.Image = new Bitmap(o.FileName);
                    else
                    {
                        MessageBox.Show("Ảnh có dung lượng > 1 MB. Phần mềm không hỗ trợ ảnh có dung lượng lớn.");
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Only clears the picture box. The stored image is deleted when the form is saved with the
        /// box empty.
        /// </summary>
        private void btnXoaAnh_Click(object sender, EventArgs e)
        {
            pictureBoxImage.Image = null;
        }

        private void rdoKhongSuDung_CheckedChanged_1(object sender, EventArgs e)
        {
            // Only the change to checked is tested, so the switch back to "Sử dụng" does not
            // repeat the lookup.
            if (rdoKhongSuDung.Checked)
            {
                try
                {
                    // The stock check counts from the latest period close up to one second before
                    // now. Any positive quantity forces the radio back to "Sử dụng", so goods
                    // still in stock cannot be switched to inactive. A failed lookup is swallowed and
                    // leaves the inactive choice in place.
                    TonKho ton = TonKho.CalculateTongTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVao(DateTime.Now.AddSeconds(-1), (_DoiTuong as Lists.VatTuHangHoa).ID);
                    if (ton.SoLuong > 0)
                    {
                        MessageBox.Show(String.Format("Hàng này đang còn tồn với số lượng: {0}, không thể chuyển thành không dùng", ton.SoLuong.ToString("### ### ### ###")));
                        // Checking "Sử dụng" unchecks this radio, which raises this handler again
                        // with Checked false, so it returns without a second lookup.
                        rdoSuDung.Checked = true;
                    }
                }
                catch (Exception ex)
                {
                }
            }
        }

        private void cmbNhomVatTuHangHoa_RequestAddNewItem(MultiSearchDropDown sender, EventArgs e)
        {
            try
            {
                // The new group form is opened with no group passed in. If it returns OK, the new
                // group is selected.
                FrmEditNhomVatTuHangHoa frm = new FrmEditNhomVatTuHangHoa(null);

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The new group form exposes the saved object as DoiTuong, which is cast to
                    // NhomVatTuHangHoa.
                    NhomVatTuHangHoa nhom = (NhomVatTuHangHoa)frm.DoiTuong;

                    // Selecting the new group can raise the group handler, which may fill an empty
                    // code with a barcode.
                    cmbNhomVatTuHangHoa.EditValue = nhom.ID;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion

    }
}
