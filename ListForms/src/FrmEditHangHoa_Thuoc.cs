/*
 * Loads one drug item into editor fields, checks the input and writes it back onto the catalog
 * object. FillData binds the group and unit lists. It then either creates a new object, fills in
 * the suggested code and name and sets the state to CreatingNew, or copies the stored row into the
 * fields and sets it to Modifying. CheckFullInfo and SetDoiTuongProperties read that state and
 * _DoiTuong: the first rejects a missing code, name or group and a forbidden code change, and the
 * second rejects a code held by another item and copies trimmed values into the object. The two
 * radio buttons keep each other opposite through their change handlers.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BasicForms;
using GeneralLibs;
using Lists;

namespace ListForms
{
    /// <summary>
    /// Editor of a drug (goods item of a pharmacy): code, name, group, unit, active ingredient,
    /// strength, route, maker, retail price and whether it is in use. Opened from the goods
    /// catalog (new or existing item) and from the purchase screens with a typed code or name.
    /// </summary>
    public class FrmEditHangHoa_Thuoc : FrmBaseEditForm
    {
        private DevExpress.XtraEditors.TextEdit txtMa;
        private DevExpress.XtraEditors.TextEdit txtTen;
        private CustomControls.MultiSearchDropDown cmbNhomVatTuHangHoa;
        private ComboBox cmbDonViTinh;
        private DevExpress.XtraEditors.TextEdit txtHoatChat;
        private DevExpress.XtraEditors.TextEdit txtHamLuong;
        private DevExpress.XtraEditors.TextEdit txtDuongDung;
        private DevExpress.XtraEditors.TextEdit txtNhaSanXuat;
        private DevExpress.XtraEditors.TextEdit txtGiaBia;
        private DevExpress.XtraEditors.TextEdit txtGhiChu;
        private RadioButton rdoSuDung;
        private RadioButton rdoKhongSuDung;
        private DevExpress.XtraEditors.LabelControl lblMa;
        private DevExpress.XtraEditors.LabelControl lblTen;
        private DevExpress.XtraEditors.LabelControl lblNhom;
        private DevExpress.XtraEditors.LabelControl lblDonViTinh;
        private DevExpress.XtraEditors.LabelControl lblHoatChat;
        private DevExpress.XtraEditors.LabelControl lblHamLuong;
        private DevExpress.XtraEditors.LabelControl lblDuongDung;
        private DevExpress.XtraEditors.LabelControl lblNhaSanXuat;
        private DevExpress.XtraEditors.LabelControl lblGiaBia;
        private DevExpress.XtraEditors.LabelControl lblGhiChu;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Suggested code and name. FillData reads them only on the new-item path, so they have no
        /// effect when an existing item is passed in.
        /// </summary>
        private string _MaGoiY = "";
        private string _TenGoiY = "";

        /// <summary>
        /// A null item means "create new". FillData sees the null _DoiTuong and makes the object
        /// there.
        /// </summary>
        public FrmEditHangHoa_Thuoc(Lists.VatTuHangHoa vatTuHangHoa)
        {
            InitializeComponent();
            this._DoiTuong = vatTuHangHoa;
        }

        /// <summary>
        /// A new item with the code and name the user typed on another screen filled in.
        /// </summary>
        public FrmEditHangHoa_Thuoc(string ma, string ten)
            : this((Lists.VatTuHangHoa)null)
        {
            // Null becomes "" so FillData can put these straight into the text boxes.
            _MaGoiY = ma ?? "";
            _TenGoiY = ten ?? "";
        }

        /// <summary>
        /// Gives null if _DoiTuong holds anything other than a VatTuHangHoa.
        /// </summary>
        private Lists.VatTuHangHoa HangHoa
        {
            get { return this._DoiTuong as Lists.VatTuHangHoa; }
        }

        /// <summary>
        /// The trimmed code as typed, so surrounding spaces never count as part of the code.
        /// </summary>
        protected override string GetMa()
        {
            return txtMa.Text.Trim();
        }

        /// <summary>
        /// true puts a freshly generated barcode into the code box; false empties it.
        /// </summary>
        protected override void GenNewBarCode(bool isNull)
        {
            if (isNull)
                this.txtMa.EditValue = DanhMucVatTuHangHoa.GenBarCode();
            else
                this.txtMa.EditValue = null;
        }

        /// <summary>
        /// The group and unit lookups are bound before either branch, so the stored group ID and
        /// unit text can be matched against them.
        /// </summary>
        protected override void FillData()
        {
            this.cmbNhomVatTuHangHoa.DataSource = ((DanhMucDoiTuong)DanhMucNhomVatTuHangHoa.Instance).DataView;
            this.cmbNhomVatTuHangHoa.DisplayColumn = "Ten";
            this.cmbNhomVatTuHangHoa.ValueColumn = "ID";
            this.cmbNhomVatTuHangHoa.AddVisibleColumn("Ma", "Mã");
            this.cmbNhomVatTuHangHoa.AddVisibleColumn("Ten", "Tên");
            cmbDonViTinh.DataSource = DanhMucVatTuHangHoa.GetAllDonViTinh();
            cmbDonViTinh.DisplayMember = "DonViTinh";

            if (this._DoiTuong == null)
            {
                this.Text = "Thêm mới thuốc - hàng hóa";
                // The object is created here rather than in the constructor, so CheckFullInfo and
                // SetDoiTuongProperties find a non-null _DoiTuong in both branches.
                this._DoiTuong = DanhMucVatTuHangHoa.Instance.NewDoiTuong();
                this._EditState = EditState.CreatingNew;
                txtMa.Text = _MaGoiY;
                txtTen.Text = _TenGoiY;
                // Clears the unit, because binding the unit list can leave its first entry showing
                // on a new item.
                cmbDonViTinh.Text = "";
                rdoSuDung.Checked = true;
            }
            else
            {
                this.Text = "Sửa thông tin thuốc - hàng hóa";
                DataRow r = this._DoiTuong.DataRow;
                txtMa.Text = CommonLib.ConvertToString(r["Ma"]);
                txtTen.Text = CommonLib.ConvertToString(r["Ten"]);
                // Only a real Guid is assigned; a DBNull group leaves the combo empty, and
                // CheckFullInfo will then ask for one.
                if (r["NhomVatTuHangHoaID"] is Guid)
                    cmbNhomVatTuHangHoa.EditValue = r["NhomVatTuHangHoaID"];
                cmbDonViTinh.Text = CommonLib.ConvertToString(r["DonViTinh"]);
                txtHoatChat.Text = CommonLib.ConvertToString(r["HoatChat"]);
                txtHamLuong.Text = CommonLib.ConvertToString(r["HamLuong"]);
                txtDuongDung.Text = CommonLib.ConvertToString(r["DuongDung"]);
                txtNhaSanXuat.Text = CommonLib.ConvertToString(r["NhaSanXuat"]);
                txtGiaBia.EditValue = CommonLib.ConvertToDecimal(r["GiaBia"]);
                txtGhiChu.Text = CommonLib.ConvertToString(r["GhiChu"]);
                // A missing status counts as in use: DBNull gives true, while a stored false gives
                // "not in use".
                bool suDung = r["TrangThai"] == DBNull.Value || CommonLib.ConvertToBoolean(r["TrangThai"]);
                rdoSuDung.Checked = suDung;
                rdoKhongSuDung.Checked = !suDung;
                this._EditState = EditState.Modifying;
                // The code of an item already used in documents stays as it is unless the
                // configuration allows changing it.
                this.txtMa.Properties.ReadOnly = Lists.VatTuHangHoa.DaDuocGiaoDich(_DoiTuong.ID)
                    && Config.DuocPhepSuaMaHangKhiDaGiaoDich != DuocPhepSuaMaHangKhiDaGiaoDichHayKhong.DuocPhep;
            }
            // The heading label repeats whichever add or edit title was just chosen.
            this.lblTitle.Text = this.Text;
            FrmBase.FormatTextEdit(this.txtGiaBia, TextFormatType.Money);
            txtMa.Select();
        }

        /// <summary>
        /// Each failed rule throws a CustomException instead of returning false, with focus moved
        /// to the code or name box first; true comes back only when all rules pass.
        /// </summary>
        protected override bool CheckFullInfo()
        {
            if (txtMa.Text.Trim() == "")
            {
                txtMa.Focus();
                throw new CustomException("Chưa điền mã thuốc - hàng hóa", ExceptionType.LackOfInputInfo);
            }
            if (txtTen.Text.Trim() == "")
            {
                txtTen.Focus();
                throw new CustomException("Chưa điền tên thuốc - hàng hóa", ExceptionType.LackOfInputInfo);
            }
            // A group has to be picked; any EditValue that is not a Guid counts as none.
            if (cmbNhomVatTuHangHoa.EditValue == null || !(cmbNhomVatTuHangHoa.EditValue is Guid))
                throw new CustomException("Chưa chọn nhóm thuốc - hàng hóa", ExceptionType.LackOfInputInfo);
            // This is the save-time version of the read-only rule from FillData. It fails only
            // when all four hold: editing, the item has transactions, the trimmed code differs
            // from the stored one, and the configuration does not allow the change.
            if (_EditState == EditState.Modifying && Lists.VatTuHangHoa.DaDuocGiaoDich(_DoiTuong.ID)
                && txtMa.Text.Trim() != CommonLib.ConvertToString(_DoiTuong.DataRow["Ma"])
                && Config.DuocPhepSuaMaHangKhiDaGiaoDich != DuocPhepSuaMaHangKhiDaGiaoDichHayKhong.DuocPhep)
                throw new CustomException("Không được sửa mã của hàng đã được giao dịch", ExceptionType.InvalidInputInfo);
            return true;
        }

        protected override void SetDoiTuongProperties()
        {
            string ma = txtMa.Text.Trim();
            string ten = txtTen.Text.Trim();
            // Duplicate-code check across the catalog. A match with the same ID is the item
            // itself. For example, saving item A with its unchanged code "T01" finds A and passes,
            // but typing item B's code fails and the message shows B's name.
            Lists.VatTuHangHoa trung = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", ma);
            if (trung != null && trung.ID != _DoiTuong.ID)
                throw new CustomException("Mã hàng này đã tồn tại trong danh mục với tên: " + CommonLib.ConvertToString(trung.DataRow["Ten"]), ExceptionType.SoChungTuDaCo);

            Lists.VatTuHangHoa hh = this.HangHoa;
            hh.Ma = ma;
            hh.Ten = ten;
            // The cast throws unless EditValue is a Guid, which CheckFullInfo requires.
            hh.NhomVatTuHangHoa = DanhMucNhomVatTuHangHoa.Instance.GetByID((Guid)cmbNhomVatTuHangHoa.EditValue);
            hh.DonViTinh = cmbDonViTinh.Text.Trim();
            hh.HoatChat = txtHoatChat.Text.Trim();
            hh.HamLuong = txtHamLuong.Text.Trim();
            hh.DuongDung = txtDuongDung.Text.Trim();
            hh.NhaSanXuat = txtNhaSanXuat.Text.Trim();
            hh.GiaBia = CommonLib.ConvertToDecimal(txtGiaBia.EditValue);
            hh.GhiChu = txtGhiChu.Text.Trim();
            // TrangThai stores true for "in use" and false for "not in use".
            hh.TrangThai = rdoSuDung.Checked;
            // Only a new item gets zero discounts and zero current buy and sell prices; an edit
            // leaves the stored values alone.
            if (_EditState == EditState.CreatingNew)
            {
                hh.ChietKhauBan = 0;
                hh.ChietKhauMua = 0;
                hh.ChietKhauBanLe = 0;
                hh.GiaBanHienTai = 0;
                hh.GiaMuaHienTai = 0;
            }
        }

        /// <summary>
        /// Setting Checked raises CheckedChanged only when the value really changes. The other
        /// handler therefore writes back the same value, and the pair settles after one round.
        /// </summary>
        private void rdoSuDung_CheckedChanged(object sender, EventArgs e)
        {
            rdoKhongSuDung.Checked = !rdoSuDung.Checked;
        }

        private void rdoKhongSuDung_CheckedChanged(object sender, EventArgs e)
        {
            rdoSuDung.Checked = !rdoKhongSuDung.Checked;
        }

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
        /// For a required field, HTML is turned on so the red asterisk shows; other labels keep
        /// plain text. The y + 3 lines the label up with an editor placed at y.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl NewLabel(string name, string text, int y, bool required)
        {
            DevExpress.XtraEditors.LabelControl lbl = new DevExpress.XtraEditors.LabelControl();
            lbl.AllowHtmlString = required;
            lbl.Location = new System.Drawing.Point(12, y + 3);
            lbl.Name = name;
            lbl.Text = required ? text + " <color=255, 0, 0>*</color>" : text;
            this.Controls.Add(lbl);
            return lbl;
        }

        /// <summary>
        /// Every text editor sits at x = 110 with width 360; callers shrink it where needed, as for
        /// the price box.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit NewTextEdit(string name, int y, int tabIndex)
        {
            DevExpress.XtraEditors.TextEdit txt = new DevExpress.XtraEditors.TextEdit();
            txt.Location = new System.Drawing.Point(110, y);
            txt.Name = name;
            txt.Size = new System.Drawing.Size(360, 20);
            txt.TabIndex = tabIndex;
            this.Controls.Add(txt);
            return txt;
        }

        /// <summary>
        /// Rows sit 26 pixels apart from y = 36, and the tab indexes 0 to 11 follow them from top
        /// to bottom.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblTitle.Size = new System.Drawing.Size(484, 24);
            this.lblTitle.Text = "Thuốc - hàng hóa";
            this.lblMa = NewLabel("lblMa", "Mã", 36, true);
            this.txtMa = NewTextEdit("txtMa", 36, 0);
            this.lblTen = NewLabel("lblTen", "Tên", 62, true);
            this.txtTen = NewTextEdit("txtTen", 62, 1);
            this.lblNhom = NewLabel("lblNhom", "Nhóm", 88, true);
            this.cmbNhomVatTuHangHoa = new CustomControls.MultiSearchDropDown();
            this.cmbNhomVatTuHangHoa.Location = new System.Drawing.Point(110, 88);
            this.cmbNhomVatTuHangHoa.Name = "cmbNhomVatTuHangHoa";
            this.cmbNhomVatTuHangHoa.Size = new System.Drawing.Size(360, 20);
            this.cmbNhomVatTuHangHoa.TabIndex = 2;
            this.Controls.Add(this.cmbNhomVatTuHangHoa);
            this.lblDonViTinh = NewLabel("lblDonViTinh", "Đơn vị tính", 114, false);
            this.cmbDonViTinh = new System.Windows.Forms.ComboBox();
            this.cmbDonViTinh.Location = new System.Drawing.Point(110, 114);
            this.cmbDonViTinh.Name = "cmbDonViTinh";
            this.cmbDonViTinh.Size = new System.Drawing.Size(150, 21);
            this.cmbDonViTinh.TabIndex = 3;
            this.Controls.Add(this.cmbDonViTinh);
            this.lblHoatChat = NewLabel("lblHoatChat", "Hoạt chất", 140, false);
            this.txtHoatChat = NewTextEdit("txtHoatChat", 140, 4);
            this.lblHamLuong = NewLabel("lblHamLuong", "Hàm lượng", 166, false);
            this.txtHamLuong = NewTextEdit("txtHamLuong", 166, 5);
            this.lblDuongDung = NewLabel("lblDuongDung", "Đường dùng", 192, false);
            this.txtDuongDung = NewTextEdit("txtDuongDung", 192, 6);
            this.lblNhaSanXuat = NewLabel("lblNhaSanXuat", "Nhà sản xuất", 218, false);
            this.txtNhaSanXuat = NewTextEdit("txtNhaSanXuat", 218, 7);
            this.lblGiaBia = NewLabel("lblGiaBia", "Giá bán lẻ", 244, false);
            this.txtGiaBia = NewTextEdit("txtGiaBia", 244, 8);
            this.txtGiaBia.Size = new System.Drawing.Size(150, 20);
            this.lblGhiChu = NewLabel("lblGhiChu", "Ghi chú", 270, false);
            this.txtGhiChu = NewTextEdit("txtGhiChu", 270, 9);
            this.rdoSuDung = new System.Windows.Forms.RadioButton();
            this.rdoSuDung.Location = new System.Drawing.Point(110, 296);
            this.rdoSuDung.Name = "rdoSuDung";
            this.rdoSuDung.Size = new System.Drawing.Size(100, 20);
            this.rdoSuDung.TabIndex = 10;
            this.rdoSuDung.Text = "Sử dụng";
            this.rdoSuDung.Checked = true;
            this.rdoSuDung.CheckedChanged += new System.EventHandler(this.rdoSuDung_CheckedChanged);
            this.Controls.Add(this.rdoSuDung);
            this.rdoKhongSuDung = new System.Windows.Forms.RadioButton();
            this.rdoKhongSuDung.Location = new System.Drawing.Point(230, 296);
            this.rdoKhongSuDung.Name = "rdoKhongSuDung";
            this.rdoKhongSuDung.Size = new System.Drawing.Size(130, 20);
            this.rdoKhongSuDung.TabIndex = 11;
            this.rdoKhongSuDung.Text = "Không sử dụng";
            this.rdoKhongSuDung.CheckedChanged += new System.EventHandler(this.rdoKhongSuDung_CheckedChanged);
            this.Controls.Add(this.rdoKhongSuDung);
            // 
            // divBottom / buttons
            // 
            this.divBottom.Location = new System.Drawing.Point(-3, 322);
            this.divBottom.Size = new System.Drawing.Size(490, 15);
            this.btnSave.Location = new System.Drawing.Point(237, 343);
            this.btnLuuThem.Location = new System.Drawing.Point(318, 343);
            this.btnClose.Location = new System.Drawing.Point(399, 343);
            // 
            // FrmEditHangHoa_Thuoc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(484, 378);
            this.Name = "FrmEditHangHoa_Thuoc";
            this.Text = "Thông tin thuốc - hàng hóa";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
