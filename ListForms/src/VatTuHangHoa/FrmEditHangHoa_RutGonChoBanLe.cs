/*
 * Provides a shortened dialog for editing a goods item's code, name, group, retail price, unit and
 * status, built on the FrmBaseEditForm overrides. A constructor only chooses the mode: the item
 * constructor stores an existing object in _DoiTuong, and the name or code-and-name constructors
 * leave it null. FillData then binds the pickers and either creates a fresh object with state
 * CreatingNew, or copies the stored item into the controls with state Modifying. CheckFullInfo
 * validates the controls by throwing CustomException, and SetDoiTuongProperties checks new items
 * for duplicates and writes the controls back into _DoiTuong, so FillData must run before it.
 * Choosing a group toggles the controls tagged "isSach" and generates a barcode when the code box
 * is empty.
 */
using System;
using BasicForms;
using GeneralLibs;
using CustomControls;
using Lists;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using System.ComponentModel;

namespace ListForms.VatTuHangHoa
{
    public class FrmEditHangHoa_RutGonChoBanLe : FrmBaseEditForm
    {
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// The designer sets CharacterCasing to Upper, so typed codes arrive upper-cased, and that
        /// text is what the duplicate lookup and the trade check compare.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtMa;
        /// <summary>
        /// The designer gives this box a prompt text as its initial value, which the name
        /// constructors and FillData's edit branch replace. CheckFullInfo does not reject the
        /// prompt text, because it is not empty.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtTen;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private Label label18;
        private Label lblGiaBia;
        /// <summary>
        /// The designer puts a numeric currency mask on this box, and FillData seeds a decimal
        /// value, which SetDoiTuongProperties later casts back to decimal.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtGiaBia;
        /// <summary>
        /// EditValue holds the selected group's ID, because FillData sets ValueColumn to "ID".
        /// SetDoiTuongProperties casts it to Guid.
        /// </summary>
        private MultiSearchDropDown cmbNhomVatTuHangHoa;
        /// <summary>
        /// A plain sorted ComboBox bound to the unit list. Its Text is read directly, so a user can
        /// type a unit that is not in the list.
        /// </summary>
        private ComboBox cmbDonViTinh;
        private RadioButton rdoSuDung;
        private RadioButton rdoKhongSuDung;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Opens the form to edit an existing item. The fields are filled later in FillData.
        /// </summary>
        public FrmEditHangHoa_RutGonChoBanLe(Lists.VatTuHangHoa VatTuHangHoa)
        {
            try
            {
                InitializeComponent();
                // A non-null item sends FillData to its edit branch. A null argument would send it
                // to the new-item branch instead.
                _DoiTuong = VatTuHangHoa;
                FormatTextEdit(txtGiaBia, TextFormatType.Money);
            }
            catch (Exception ex)
            {
                // A failure is shown and logged rather than thrown, so the caller still gets a
                // form object.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Opens the form for a new item with the name prefilled, and puts focus on the group
        /// picker first.
        /// </summary>
        public FrmEditHangHoa_RutGonChoBanLe(string ten)
        {
            try
            {
                InitializeComponent();
                // _DoiTuong stays null until FillData runs, so SetDoiTuongProperties has no object
                // to write to before then.
                _DoiTuong = null;
                // This overwrites the designer's prompt text with the caller's name.
                txtTen.EditValue = ten;
                FormatTextEdit(txtGiaBia, TextFormatType.Money);

                cmbNhomVatTuHangHoa.Focus();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Opens the form for a new item with both code and name prefilled. The group picker will
        /// not overwrite the code because it is not empty.
        /// </summary>
        public FrmEditHangHoa_RutGonChoBanLe(string ma, string ten)
        {
            try
            {
                InitializeComponent();
                _DoiTuong = null;
                txtMa.EditValue = ma;
                txtTen.EditValue = ten;
                FormatTextEdit(txtGiaBia, TextFormatType.Money);

                cmbNhomVatTuHangHoa.Focus();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        protected override string GetMa()
        {
            // The trimmed code is returned, the same form used for the duplicate check and for
            // saving.
            return this.txtMa.Text.Trim();
        }

        protected override void GenNewBarCode(bool isNull)
        {
            try
            {
                // With isNull true a fresh barcode replaces the code. With isNull false the code
                // box is emptied.
                if (isNull)
                    txtMa.EditValue = DanhMucVatTuHangHoa.GenBarCode();
                else
                    txtMa.EditValue = null;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// The _EditState set here decides two later steps: whether CheckFullInfo applies the
        /// traded-code rule, and whether SetDoiTuongProperties runs the duplicate lookup.
        /// </summary>
        protected override void FillData()
        {
            // Only groups flagged LienQuanDenKho = 1 are offered, so an item can only be put in
            // such a group from this form.
            cmbNhomVatTuHangHoa.DataSource = DanhMucNhomVatTuHangHoa.Filter("LienQuanDenKho = 1").DataView;
            // ValueColumn "ID" makes EditValue the group ID. DisplayColumn "Ten" shows the name,
            // and the two visible columns let the popup list both code and name.
            cmbNhomVatTuHangHoa.DisplayColumn = "Ten";
            cmbNhomVatTuHangHoa.ValueColumn = "ID";
            cmbNhomVatTuHangHoa.AddVisibleColumn("Ma", "Mã");
            cmbNhomVatTuHangHoa.AddVisibleColumn("Ten", "Tên");

            if (_DoiTuong == null)
            {
                try
                {
                    cmbNhomVatTuHangHoa.Focus();
                    this.Text = "Thêm mới vật tư hàng hóa - dịch vụ";
                    // A new item gets its object here, when FillData runs. The constructors that
                    // take a name or a code pass null on purpose to reach this branch.
                    _DoiTuong = DanhMucVatTuHangHoa.Instance.NewDoiTuong();
                    // The price starts at 0 rather than null, so an untouched new item passes
                    // CheckFullInfo and the decimal cast in SetDoiTuongProperties.
                    txtGiaBia.EditValue = (decimal)0;
                    // Clearing Text after binding means a new item starts with no unit shown,
                    // rather than whichever unit the bound list would select first.
                    cmbDonViTinh.DataSource = DanhMucVatTuHangHoa.GetAllDonViTinh();
                    cmbDonViTinh.DisplayMember = "DonViTinh";
                    cmbDonViTinh.Text = "";

                    // CreatingNew turns on the duplicate name and code checks in
                    // SetDoiTuongProperties and skips the traded-code rule in CheckFullInfo.
                    _EditState = EditState.CreatingNew;
                }
                catch (System.Data.SqlClient.SqlException ex)
                {
                    // SQL errors are turned into a CustomException that carries a readable
                    // message. Other errors are rethrown: a CustomException as it is, anything
                    // else as a plain Exception with only the message.
                    throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                }
                catch (Exception ex)
                {
                    if (ex is CustomException)
                        throw ex;
                    else
                        throw new Exception(ex.Message);
                }
            }
            else
            {
                try
                {
                    // Modifying is set before any field is loaded, so it holds even if some field
                    // fails to load below.
                    _EditState = EditState.Modifying;
                    cmbNhomVatTuHangHoa.Focus();
                    this.Text = "Sửa thông tin vật tư hàng hóa - dịch vụ";

                    // Each field is loaded in its own try with an empty catch, so one bad property
                    // only leaves its control at the default and loading goes on. For example, an
                    // item with no group throws at .ID, and the group picker stays empty.
                    try
                    {
                        txtTen.Text = (_DoiTuong as Lists.VatTuHangHoa).Ten;
                    }
                    catch (Exception ex)
                    { }

                    try
                    {
                        rdoSuDung.Checked = (_DoiTuong as Lists.VatTuHangHoa).TrangThai;
                        // The two radios are set as opposites so exactly one is checked after
                        // loading.
                        rdoKhongSuDung.Checked = !rdoSuDung.Checked;
                    }
                    catch (Exception ex)
                    { }

                    try
                    {
                        // A group pick here, like a user's pick, can also run
                        // cmbNhomVatTuHangHoa_EditValueChanged.
                        cmbNhomVatTuHangHoa.EditValue = (_DoiTuong as Lists.VatTuHangHoa).NhomVatTuHangHoa.ID;
                    }
                    catch (Exception ex)
                    { }

                    try
                    {
                        // The stored code is loaded into the box. It is the value CheckFullInfo
                        // later compares the edited text against.
                        txtMa.Text = (_DoiTuong as Lists.VatTuHangHoa).Ma;
                    }
                    catch (Exception ex)
                    { }

                    try
                    {
                        txtGiaBia.EditValue = (_DoiTuong as Lists.VatTuHangHoa).GiaBia;
                    }
                    catch (Exception ex)
                    { }


                    cmbDonViTinh.DataSource = DanhMucVatTuHangHoa.GetAllDonViTinh();
                    cmbDonViTinh.DisplayMember = "DonViTinh";
                    // The unit is set by text, so a unit missing from the list still shows as
                    // typed.
                    cmbDonViTinh.Text = (_DoiTuong as Lists.VatTuHangHoa).DonViTinh;

                    //khong dc sua ma hang khi da dc giao dich
                    txtMa.Properties.ReadOnly = Lists.VatTuHangHoa.DaDuocGiaoDich(_DoiTuong.ID) && Config.DuocPhepSuaMaHangKhiDaGiaoDich == DuocPhepSuaMaHangKhiDaGiaoDichHayKhong.KhongDuocPhep;
                }
                catch (Exception ex)
                {
                    // In the edit branch a failure is shown and logged and not passed back, unlike
                    // the new-item branch, which throws.
                    FrmExceptionNotifier.ShowAndLog(ex);
                }
            }
        }

        /// <summary>
        /// This method never returns false. Each failed check throws a CustomException, and that
        /// message is what reaches the user.
        /// </summary>
        protected override bool CheckFullInfo()
        {
            // Empty checks run before the trade check, so a missing field is reported first.
            if (txtMa.Text == "") throw new CustomException("Chưa điền mã vật tư hàng hóa - dịch vụ", ExceptionType.LackOfInputInfo);
            if (txtTen.Text == "") throw new CustomException("Chưa điền tên vật tư hàng hóa - dịch vụ", ExceptionType.LackOfInputInfo);
            if (cmbNhomVatTuHangHoa.EditValue == null) throw new CustomException("Chưa chọn nhóm vật tư hàng hóa - dịch vụ", ExceptionType.LackOfInputInfo);
            // The price is required only while its box is enabled. A disabled price box may be
            // left null.
            if (txtGiaBia.EditValue == null && txtGiaBia.Enabled) throw new CustomException("Chưa nhập Giá bán lẻ mặc định", ExceptionType.LackOfInputInfo);
            // The designer checks rdoSuDung by default, so this is reached only if both radios are
            // cleared.
            if (!rdoSuDung.Checked && !rdoKhongSuDung.Checked) throw new CustomException("Chưa chọn hàng sử dụng hay không sử dụng", ExceptionType.LackOfInputInfo);

            //khong dc sua ma hang khi da dc giao dich
            if (_EditState == EditState.Modifying)
                if (Lists.VatTuHangHoa.DaDuocGiaoDich(_DoiTuong.ID) && txtMa.Text != (_DoiTuong as Lists.VatTuHangHoa).Ma && Config.DuocPhepSuaMaHangKhiDaGiaoDich != DuocPhepSuaMaHangKhiDaGiaoDichHayKhong.DuocPhep)
                {
                    throw new CustomException("Không được sửa mã của hàng đã được giao dịch");
                }

            return true;
        }

        /// <summary>
        /// Any CustomException raised here, including the duplicate messages, reaches the caller
        /// through the rethrow at the end.
        /// </summary>
        protected override void SetDoiTuongProperties()
        {
            try
            {
                // Values are trimmed before the lookup, so "ABC " and "ABC" count as the same
                // code.
                String MaVatTuHangHoaUpper = txtMa.Text.Trim();
                String TenVatTuHangHoaUpper = txtTen.Text.Trim();

                // Name and code uniqueness is checked only when creating an item. An edit that
                // renames an item to an existing name or code passes this step.
                if (_EditState == EditState.CreatingNew)
                {
                    //kiem tra ten hoac ma trung
                    Lists.VatTuHangHoa hh = DanhMucVatTuHangHoa.Instance.GetByProperty("Ten", TenVatTuHangHoaUpper);
                    if (hh != null)
                    {
                        throw new CustomException("Tên hàng này đã tồn tại trong danh mục với mã: " + hh.Ma);
                    }
                    hh = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", MaVatTuHangHoaUpper);
                    if (hh != null)
                    {
                        throw new CustomException("Mã hàng này đã tồn tại trong danh mục với tên: " + hh.Ten);
                    }
                }

                (_DoiTuong as Lists.VatTuHangHoa).Ma = txtMa.Text.Trim();
                (_DoiTuong as Lists.VatTuHangHoa).Ten = txtTen.Text.Trim();
                (_DoiTuong as Lists.VatTuHangHoa).TrangThai = rdoSuDung.Checked;
                (_DoiTuong as Lists.VatTuHangHoa).GiaBia = (decimal)txtGiaBia.EditValue;
                (_DoiTuong as Lists.VatTuHangHoa).NhomVatTuHangHoa = (DanhMucNhomVatTuHangHoa.Instance.GetByID((Guid)cmbNhomVatTuHangHoa.EditValue) as Lists.NhomVatTuHangHoa);

                (_DoiTuong as Lists.VatTuHangHoa).TenNganGon = "";
                (_DoiTuong as Lists.VatTuHangHoa).TacGia = "";
                (_DoiTuong as Lists.VatTuHangHoa).NguonCungCap = "";
                (_DoiTuong as Lists.VatTuHangHoa).NhaXuatBan = "";
                (_DoiTuong as Lists.VatTuHangHoa).ChietKhauBanLe = 0;
                (_DoiTuong as Lists.VatTuHangHoa).ChietKhauBan = 0;
                (_DoiTuong as Lists.VatTuHangHoa).ChietKhauMua = 0;
                (_DoiTuong as Lists.VatTuHangHoa).GiaBanHienTai = 0;
                (_DoiTuong as Lists.VatTuHangHoa).GiaMuaHienTai = 0;
                (_DoiTuong as Lists.VatTuHangHoa).GhiChu = "";
                (_DoiTuong as Lists.VatTuHangHoa).KichThuoc = "";
                (_DoiTuong as Lists.VatTuHangHoa).SoTrang = "";

                // Load disables the unit box when catalogue editing is forbidden, and in that case
                // the stored unit is left as it was.
                if (cmbDonViTinh.Enabled)
                    (_DoiTuong as Lists.VatTuHangHoa).DonViTinh = cmbDonViTinh.Text.Trim();
            }
            catch (Exception ex)
            {
                // Errors are passed on to the caller instead of being shown here.
                throw ex;
            }
        }

        private void rdoSuDung_Click(object sender, EventArgs e)
        {
            // Clicking "in use" clears the other option so the two never both stay checked.
            rdoKhongSuDung.Checked = false;
        }

        private void rdoKhongSuDung_CheckedChanged(object sender, EventArgs e)
        {
            // Clears "in use" whenever the "not in use" option changes.
            rdoSuDung.Checked = false;
        }

        private void txtGiaBan_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void cmbNhomVatTuHangHoa_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Group changes only take effect while the item has never been traded or the
                // setting allows code changes. Otherwise a traded item's group pick leaves the
                // title, the book-only controls and the code untouched.
                if (cmbNhomVatTuHangHoa.EditValue is Guid && (Guid)cmbNhomVatTuHangHoa.EditValue != Guid.Empty &&
                    (!Lists.VatTuHangHoa.DaDuocGiaoDich(_DoiTuong.ID) || Config.DuocPhepSuaMaHangKhiDaGiaoDich == DuocPhepSuaMaHangKhiDaGiaoDichHayKhong.DuocPhep))
                {
                    NhomVatTuHangHoa nvthh = DanhMucNhomVatTuHangHoa.Instance.GetByID((Guid)cmbNhomVatTuHangHoa.EditValue);
                    if (nvthh != null)
                    {
                        // The two branches differ only in the title text and in whether the tagged
                        // controls are enabled. Both set the price label to the same text.
                        if (nvthh.IsSach)
                        {
                            lblTitle.Text = "Sách";
                            lblGiaBia.Text = "Giá bán lẻ";
                            //enable cac control tuong ung voi sach
                            foreach (Control c in this.Controls)
                            {
                                // Controls opt into book-only behaviour by carrying the string Tag
                                // "isSach". Untagged controls are never toggled.
                                if (c.Tag is String && (c.Tag as String).Equals("isSach"))
                                    c.Enabled = true;
                            }
                        }
                        else
                        {
                            lblTitle.Text = "Hàng hóa khác sách";
                            lblGiaBia.Text = "Giá bán lẻ";
                            //disable cac control tuong ung voi sach
                            foreach (Control c in this.Controls)
                            {
                                if (c.Tag is String && (c.Tag as String).Equals("isSach"))
                                    c.Enabled = false;
                            }
                        }
                    }

                    // A code is generated only when the box is empty, so choosing another group
                    // never replaces a code the user typed or one loaded for editing.
                    if (txtMa.Text == "")
                        txtMa.Text = DanhMucVatTuHangHoa.GenBarCode();
                }
            }
            catch (Exception ex)
            {
                // A lookup failure is shown and logged, and the rest of the form is left as it
                // was.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// This runs on the form's Load event, which is wired in InitializeComponent.
        /// </summary>
        private void FrmEditHangHoa_Load(object sender, EventArgs e)
        {
            // khoi tao nay cua danh muc thi ko dc sua gi ca tru nut luu
            if (Config.DuocPhepSuaDanhMuc == DuocPhepSuaDanhMucHayKhong.KhongDuocPhep)
            {
                // Making the popup list read-only stops a new group from being picked.
                cmbNhomVatTuHangHoa.popupList.Properties.ReadOnly = true;
                txtMa.Properties.ReadOnly = true;
                txtTen.Properties.ReadOnly = true;
                txtGiaBia.Properties.ReadOnly = true;
                // The unit combo is disabled rather than made read-only. SetDoiTuongProperties
                // checks its Enabled flag to leave the stored unit untouched. The status radios
                // are not locked here, so the status can still change.
                cmbDonViTinh.Enabled = false;
            }
        }

        /// <summary>
        /// Disposes the designer's component container when disposing is true, then lets the base
        /// form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
            this.lblGiaBia = new System.Windows.Forms.Label();
            this.txtGiaBia = new DevExpress.XtraEditors.TextEdit();
            this.cmbNhomVatTuHangHoa = new CustomControls.MultiSearchDropDown();
            this.cmbDonViTinh = new System.Windows.Forms.ComboBox();
            this.rdoSuDung = new System.Windows.Forms.RadioButton();
            this.rdoKhongSuDung = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGiaBia.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // divBottom
            // 
            this.divBottom.Location = new System.Drawing.Point(-3, 209);
            this.divBottom.Size = new System.Drawing.Size(453, 15);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(157, 230);
            this.btnSave.TabIndex = 6;
            this.toolTipShortCut.SetToolTip(this.btnSave, "");
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(375, 230);
            this.btnClose.TabIndex = 8;
            this.toolTipShortCut.SetToolTip(this.btnClose, "");
            // 
            // btnLuuThem
            // 
            this.btnLuuThem.Location = new System.Drawing.Point(268, 230);
            this.btnLuuThem.TabIndex = 7;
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
            this.lblTitle.Size = new System.Drawing.Size(450, 24);
            this.lblTitle.Text = "Hàng hóa";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 137);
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
            this.txtMa.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMa.Size = new System.Drawing.Size(137, 20);
            this.txtMa.TabIndex = 2;
            // 
            // txtTen
            // 
            this.txtTen.EditValue = "Nhập tên hàng hóa vào đây";
            this.txtTen.EnterMoveNextControl = true;
            this.txtTen.Location = new System.Drawing.Point(134, 81);
            this.txtTen.Name = "txtTen";
            this.txtTen.Size = new System.Drawing.Size(299, 20);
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
            this.label1.Location = new System.Drawing.Point(17, 84);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 13);
            this.label1.TabIndex = 2037;
            this.label1.Text = "Tên hàng";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(16, 168);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(83, 13);
            this.label18.TabIndex = 2053;
            this.label18.Text = "Trạng thái hàng";
            // 
            // lblGiaBia
            // 
            this.lblGiaBia.AutoSize = true;
            this.lblGiaBia.Location = new System.Drawing.Point(17, 110);
            this.lblGiaBia.Name = "lblGiaBia";
            this.lblGiaBia.Size = new System.Drawing.Size(54, 13);
            this.lblGiaBia.TabIndex = 2058;
            this.lblGiaBia.Text = "Giá bán lẻ";
            // 
            // txtGiaBia
            // 
            this.txtGiaBia.EnterMoveNextControl = true;
            this.txtGiaBia.Location = new System.Drawing.Point(134, 107);
            this.txtGiaBia.Name = "txtGiaBia";
            this.txtGiaBia.Properties.Mask.EditMask = "c";
            this.txtGiaBia.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtGiaBia.Size = new System.Drawing.Size(137, 20);
            this.txtGiaBia.TabIndex = 4;
            // 
            // cmbNhomVatTuHangHoa
            // 
            this.cmbNhomVatTuHangHoa.DataSource = null;
            this.cmbNhomVatTuHangHoa.DisplayColumn = null;
            this.cmbNhomVatTuHangHoa.EditValue = null;
            this.cmbNhomVatTuHangHoa.Location = new System.Drawing.Point(134, 29);
            this.cmbNhomVatTuHangHoa.Name = "cmbNhomVatTuHangHoa";
            this.cmbNhomVatTuHangHoa.PopupHeight = 293;
            this.cmbNhomVatTuHangHoa.PopupWidth = 328;
            this.cmbNhomVatTuHangHoa.SearchWithNumber = true;
            this.cmbNhomVatTuHangHoa.ShouldSkipChangingEnterToTab = false;
            this.cmbNhomVatTuHangHoa.ShowAddButton = false;
            this.cmbNhomVatTuHangHoa.Size = new System.Drawing.Size(138, 20);
            this.cmbNhomVatTuHangHoa.SortColumn = "";
            this.cmbNhomVatTuHangHoa.TabIndex = 1;
            this.cmbNhomVatTuHangHoa.ValueColumn = null;
            this.cmbNhomVatTuHangHoa.EditValueChanged += new CustomControls.MultiSearchDropDown.OnEditValueChanged(this.cmbNhomVatTuHangHoa_EditValueChanged);
            // 
            // cmbDonViTinh
            // 
            this.cmbDonViTinh.FormattingEnabled = true;
            this.cmbDonViTinh.Location = new System.Drawing.Point(134, 133);
            this.cmbDonViTinh.Name = "cmbDonViTinh";
            this.cmbDonViTinh.Size = new System.Drawing.Size(138, 21);
            this.cmbDonViTinh.Sorted = true;
            this.cmbDonViTinh.TabIndex = 5;
            // 
            // rdoSuDung
            // 
            this.rdoSuDung.AutoSize = true;
            this.rdoSuDung.Checked = true;
            this.rdoSuDung.Location = new System.Drawing.Point(132, 166);
            this.rdoSuDung.Name = "rdoSuDung";
            this.rdoSuDung.Size = new System.Drawing.Size(65, 17);
            this.rdoSuDung.TabIndex = 100;
            this.rdoSuDung.TabStop = true;
            this.rdoSuDung.Text = "Sử dụng";
            this.rdoSuDung.UseVisualStyleBackColor = true;
            // 
            // rdoKhongSuDung
            // 
            this.rdoKhongSuDung.AutoSize = true;
            this.rdoKhongSuDung.Location = new System.Drawing.Point(227, 166);
            this.rdoKhongSuDung.Name = "rdoKhongSuDung";
            this.rdoKhongSuDung.Size = new System.Drawing.Size(97, 17);
            this.rdoKhongSuDung.TabIndex = 101;
            this.rdoKhongSuDung.Text = "Không sử dụng";
            this.rdoKhongSuDung.UseVisualStyleBackColor = true;
            // 
            // FrmEditHangHoa_RutGonChoBanLe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(450, 265);
            this.Controls.Add(this.rdoKhongSuDung);
            this.Controls.Add(this.rdoSuDung);
            this.Controls.Add(this.cmbDonViTinh);
            this.Controls.Add(this.cmbNhomVatTuHangHoa);
            this.Controls.Add(this.lblGiaBia);
            this.Controls.Add(this.txtGiaBia);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtMa);
            this.Controls.Add(this.txtTen);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Name = "FrmEditHangHoa_RutGonChoBanLe";
            this.Load += new System.EventHandler(this.FrmEditHangHoa_Load);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.txtTen, 0);
            this.Controls.SetChildIndex(this.txtMa, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label18, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.txtGiaBia, 0);
            this.Controls.SetChildIndex(this.lblGiaBia, 0);
            this.Controls.SetChildIndex(this.cmbNhomVatTuHangHoa, 0);
            this.Controls.SetChildIndex(this.cmbDonViTinh, 0);
            this.Controls.SetChildIndex(this.divBottom, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnLuuThem, 0);
            this.Controls.SetChildIndex(this.rdoSuDung, 0);
            this.Controls.SetChildIndex(this.rdoKhongSuDung, 0);
            ((System.ComponentModel.ISupportInitialize)(this.txtMa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGiaBia.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
