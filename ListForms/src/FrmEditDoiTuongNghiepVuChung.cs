using System;
using System.Windows.Forms;
using GeneralLibs;
using Lists;

namespace ListForms
{
    /// <summary>
    /// Common editor of a DoiTuongNghiepVu (department, employee, partner, bank): code, name,
    /// address, phones, e-mail, tax code. The derived editor says which kind it makes (SetLoai)
    /// and may add its own fields.
    /// </summary>
    public class FrmEditDoiTuongNghiepVuChung : FrmBaseEditForm
    {
        protected DevExpress.XtraEditors.TextEdit txtMa;
        protected DevExpress.XtraEditors.TextEdit txtTen;
        protected DevExpress.XtraEditors.TextEdit txtDiaChi;
        protected DevExpress.XtraEditors.TextEdit txtDienThoai;
        protected DevExpress.XtraEditors.TextEdit txtDiDong;
        protected DevExpress.XtraEditors.TextEdit txtEmail;
        protected DevExpress.XtraEditors.TextEdit txtMaSoThue;
        protected DevExpress.XtraEditors.TextEdit txtNguoiGiaoDich;
        private DevExpress.XtraEditors.LabelControl lblMa;
        private DevExpress.XtraEditors.LabelControl lblTen;
        private DevExpress.XtraEditors.LabelControl lblDiaChi;
        private DevExpress.XtraEditors.LabelControl lblDienThoai;
        private DevExpress.XtraEditors.LabelControl lblDiDong;
        private DevExpress.XtraEditors.LabelControl lblEmail;
        private DevExpress.XtraEditors.LabelControl lblMaSoThue;
        private DevExpress.XtraEditors.LabelControl lblNguoiGiaoDich;
        private System.ComponentModel.IContainer components = null;

        /// <summary>Name of the kind shown in the title, e.g. "đối tác".</summary>
        protected string _TenLoai = "đối tượng";

        /// <summary>
        /// With no object, FillData creates a new one.
        /// </summary>
        public FrmEditDoiTuongNghiepVuChung()
            : this(null)
        {
        }

        public FrmEditDoiTuongNghiepVuChung(DoiTuongNghiepVu doiTuong)
        {
            InitializeComponent();
            this._DoiTuong = doiTuong;
        }

        /// <summary>
        /// Null when _DoiTuong is not a DoiTuongNghiepVu.
        /// </summary>
        protected DoiTuongNghiepVu DoiTuongNghiepVu
        {
            get { return this._DoiTuong as DoiTuongNghiepVu; }
        }

        /// <summary>Sets the La* flags of a new object.</summary>
        protected virtual void SetLoai(DoiTuongNghiepVu doiTuong) { }

        protected virtual void FillRieng() { }

        protected virtual void CheckRieng() { }

        protected virtual void SetRieng() { }

        /// <summary>
        /// A new object comes from DanhMucDoiTuongNghiepVu whatever its kind, and SetLoai then sets
        /// its flags. The edit state is set before FillRieng, which derived editors use to tell
        /// adding from editing.
        /// </summary>
        protected override void FillData()
        {
            // The code box gets the focus in both modes.
            txtMa.Select();
            if (this._DoiTuong == null)
            {
                this.Text = "Thêm mới " + _TenLoai;
                this._DoiTuong = DanhMucDoiTuongNghiepVu.Instance.NewDoiTuong();
                SetLoai(this.DoiTuongNghiepVu);
                this._EditState = EditState.CreatingNew;
            }
            else
            {
                this.Text = "Sửa thông tin " + _TenLoai;
                DoiTuongNghiepVu dt = this.DoiTuongNghiepVu;
                txtMa.Text = CommonLib.ConvertToString(dt.DataRow["Ma"]);
                txtTen.Text = CommonLib.ConvertToString(dt.DataRow["Ten"]);
                txtDiaChi.Text = CommonLib.ConvertToString(dt.DataRow["DiaChi"]);
                txtDienThoai.Text = CommonLib.ConvertToString(dt.DataRow["DienThoaiCoDinh"]);
                txtDiDong.Text = CommonLib.ConvertToString(dt.DataRow["DienThoaiDiDong"]);
                txtEmail.Text = CommonLib.ConvertToString(dt.DataRow["Email"]);
                txtMaSoThue.Text = CommonLib.ConvertToString(dt.DataRow["MaSoThue"]);
                txtNguoiGiaoDich.Text = CommonLib.ConvertToString(dt.DataRow["NguoiGiaoDich"]);
                this._EditState = EditState.Modifying;
            }
            this.lblTitle.Text = this.Text;
            FillRieng();
        }

        protected override bool CheckFullInfo()
        {
            // Blank or spaces-only counts as missing. The code is checked before the name, then
            // CheckRieng, and the first failure stops the check.
            if (txtMa.Text.Trim() == "")
            {
                txtMa.Focus();
                throw new CustomException("Chưa điền mã " + _TenLoai, ExceptionType.LackOfInputInfo);
            }
            if (txtTen.Text.Trim() == "")
            {
                txtTen.Focus();
                throw new CustomException("Chưa điền tên " + _TenLoai, ExceptionType.LackOfInputInfo);
            }
            CheckRieng();
            return true;
        }

        protected override void SetDoiTuongProperties()
        {
            string ma = txtMa.Text.Trim();
            // The code must be unique among all business objects; an edit may keep its own code.
            DoiTuongNghiepVu trung = DanhMucDoiTuongNghiepVu.Instance.GetByMa(ma);
            // Thrown before any property is set, so a duplicate leaves the object unchanged.
            if (trung != null && trung.ID != this._DoiTuong.ID)
                throw new CustomException("Mã này đã tồn tại trong danh mục với tên: " + trung.Ten, ExceptionType.SoChungTuDaCo);

            // Every value is trimmed; blank fields are written as empty strings.
            DoiTuongNghiepVu dt = this.DoiTuongNghiepVu;
            dt.Ma = ma;
            dt.Ten = txtTen.Text.Trim();
            dt.DiaChi = txtDiaChi.Text.Trim();
            dt.DienThoaiCoDinh = txtDienThoai.Text.Trim();
            dt.DienThoaiDiDong = txtDiDong.Text.Trim();
            dt.Email = txtEmail.Text.Trim();
            dt.MaSoThue = txtMaSoThue.Text.Trim();
            dt.NguoiGiaoDich = txtNguoiGiaoDich.Text.Trim();
            // Runs after the common fields, so a derived editor can rely on them or overwrite
            // them.
            SetRieng();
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
        private void InitializeComponent()
        {
            this.txtMa = new DevExpress.XtraEditors.TextEdit();
            this.txtTen = new DevExpress.XtraEditors.TextEdit();
            this.txtDiaChi = new DevExpress.XtraEditors.TextEdit();
            this.txtDienThoai = new DevExpress.XtraEditors.TextEdit();
            this.txtDiDong = new DevExpress.XtraEditors.TextEdit();
            this.txtEmail = new DevExpress.XtraEditors.TextEdit();
            this.txtMaSoThue = new DevExpress.XtraEditors.TextEdit();
            this.txtNguoiGiaoDich = new DevExpress.XtraEditors.TextEdit();
            this.lblMa = new DevExpress.XtraEditors.LabelControl();
            this.lblTen = new DevExpress.XtraEditors.LabelControl();
            this.lblDiaChi = new DevExpress.XtraEditors.LabelControl();
            this.lblDienThoai = new DevExpress.XtraEditors.LabelControl();
            this.lblDiDong = new DevExpress.XtraEditors.LabelControl();
            this.lblEmail = new DevExpress.XtraEditors.LabelControl();
            this.lblMaSoThue = new DevExpress.XtraEditors.LabelControl();
            this.lblNguoiGiaoDich = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiaChi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDienThoai.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiDong.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaSoThue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNguoiGiaoDich.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(460, 24);
            this.lblTitle.Text = "Đối tượng";
            // 
            // labels and editors, one row each
            // 
            this.lblMa.AllowHtmlString = true;
            this.lblMa.Location = new System.Drawing.Point(12, 40);
            this.lblMa.Name = "lblMa";
            this.lblMa.Text = "Mã <color=255, 0, 0>*</color>";
            this.txtMa.Location = new System.Drawing.Point(120, 37);
            this.txtMa.Name = "txtMa";
            this.txtMa.Size = new System.Drawing.Size(330, 20);
            this.txtMa.TabIndex = 0;
            this.lblTen.AllowHtmlString = true;
            this.lblTen.Location = new System.Drawing.Point(12, 66);
            this.lblTen.Name = "lblTen";
            this.lblTen.Text = "Tên <color=255, 0, 0>*</color>";
            this.txtTen.Location = new System.Drawing.Point(120, 63);
            this.txtTen.Name = "txtTen";
            this.txtTen.Size = new System.Drawing.Size(330, 20);
            this.txtTen.TabIndex = 1;
            this.lblDiaChi.Location = new System.Drawing.Point(12, 92);
            this.lblDiaChi.Name = "lblDiaChi";
            this.lblDiaChi.Text = "Địa chỉ";
            this.txtDiaChi.Location = new System.Drawing.Point(120, 89);
            this.txtDiaChi.Name = "txtDiaChi";
            this.txtDiaChi.Size = new System.Drawing.Size(330, 20);
            this.txtDiaChi.TabIndex = 2;
            this.lblDienThoai.Location = new System.Drawing.Point(12, 118);
            this.lblDienThoai.Name = "lblDienThoai";
            this.lblDienThoai.Text = "Điện thoại";
            this.txtDienThoai.Location = new System.Drawing.Point(120, 115);
            this.txtDienThoai.Name = "txtDienThoai";
            this.txtDienThoai.Size = new System.Drawing.Size(120, 20);
            this.txtDienThoai.TabIndex = 3;
            this.lblDiDong.Location = new System.Drawing.Point(250, 118);
            this.lblDiDong.Name = "lblDiDong";
            this.lblDiDong.Text = "Di động";
            this.txtDiDong.Location = new System.Drawing.Point(330, 115);
            this.txtDiDong.Name = "txtDiDong";
            this.txtDiDong.Size = new System.Drawing.Size(120, 20);
            this.txtDiDong.TabIndex = 4;
            this.lblEmail.Location = new System.Drawing.Point(12, 144);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Text = "Email";
            this.txtEmail.Location = new System.Drawing.Point(120, 141);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(330, 20);
            this.txtEmail.TabIndex = 5;
            this.lblMaSoThue.Location = new System.Drawing.Point(12, 170);
            this.lblMaSoThue.Name = "lblMaSoThue";
            this.lblMaSoThue.Text = "Mã số thuế";
            this.txtMaSoThue.Location = new System.Drawing.Point(120, 167);
            this.txtMaSoThue.Name = "txtMaSoThue";
            this.txtMaSoThue.Size = new System.Drawing.Size(330, 20);
            this.txtMaSoThue.TabIndex = 6;
            this.lblNguoiGiaoDich.Location = new System.Drawing.Point(12, 196);
            this.lblNguoiGiaoDich.Name = "lblNguoiGiaoDich";
            this.lblNguoiGiaoDich.Text = "Người giao dịch";
            this.txtNguoiGiaoDich.Location = new System.Drawing.Point(120, 193);
            this.txtNguoiGiaoDich.Name = "txtNguoiGiaoDich";
            this.txtNguoiGiaoDich.Size = new System.Drawing.Size(330, 20);
            this.txtNguoiGiaoDich.TabIndex = 7;
            // 
            // divBottom
            // 
            this.divBottom.Location = new System.Drawing.Point(-3, 250);
            this.divBottom.Size = new System.Drawing.Size(466, 15);
            // 
            // btnSave / btnLuuThem / btnClose
            // 
            this.btnSave.Location = new System.Drawing.Point(213, 271);
            this.btnLuuThem.Location = new System.Drawing.Point(294, 271);
            this.btnClose.Location = new System.Drawing.Point(375, 271);
            // 
            // FrmEditDoiTuongNghiepVuChung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(460, 306);
            this.Controls.Add(this.lblMa);
            this.Controls.Add(this.txtMa);
            this.Controls.Add(this.lblTen);
            this.Controls.Add(this.txtTen);
            this.Controls.Add(this.lblDiaChi);
            this.Controls.Add(this.txtDiaChi);
            this.Controls.Add(this.lblDienThoai);
            this.Controls.Add(this.txtDienThoai);
            this.Controls.Add(this.lblDiDong);
            this.Controls.Add(this.txtDiDong);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.lblMaSoThue);
            this.Controls.Add(this.txtMaSoThue);
            this.Controls.Add(this.lblNguoiGiaoDich);
            this.Controls.Add(this.txtNguoiGiaoDich);
            this.Name = "FrmEditDoiTuongNghiepVuChung";
            this.Text = "Thông tin đối tượng";
            ((System.ComponentModel.ISupportInitialize)(this.txtMa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiaChi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDienThoai.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiDong.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaSoThue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNguoiGiaoDich.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
