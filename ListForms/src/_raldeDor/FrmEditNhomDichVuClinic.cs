/*
 * Edits one service group's code, name, description and department. FillData binds the department
 * dropdown and either creates a new object or loads the existing one into the fields.
 * CheckFullInfo validates the fields, and SetDoiTuongProperties copies them back into _DoiTuong.
 * Both methods cast _DoiTuong to NhomDichVu, so it must hold that type. The department dropdown
 * can also create a department on the spot and select it.
 */
using DevExpress.XtraEditors;
using GeneralLibs;
using Lists;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ListForms._raldeDor
{
    /// <summary>
    /// Edit form for one NhomDichVu; a null argument opens it in insert mode, otherwise the given
    /// object is edited in place.
    /// </summary>
    public class FrmEditNhomDichVuClinic : ListForms.FrmBaseEditForm
    {
        private DevExpress.XtraEditors.TextEdit txtTen;
        private DevExpress.XtraEditors.LabelControl label3;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.LabelControl label4;
        private DevExpress.XtraEditors.TextEdit txtMoTa;
        private DevExpress.XtraEditors.TextEdit txtMa;
        /// <summary>
        /// Department picker; its add button raises RequestAddNewItem, which is wired in
        /// InitializeComponent to the handler below.
        /// </summary>
        public CustomControls.MultiSearchDropDown cmbPhongBan;
        public DevExpress.XtraEditors.LabelControl label5;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only stores the argument; FillData later reads _DoiTuong to choose between insert and
        /// update.
        /// </summary>
        public FrmEditNhomDichVuClinic(NhomDichVu NhomDichVu)
        {
            InitializeComponent();
            _DoiTuong = NhomDichVu;
        }

        protected override void FillData()
        {
            {
                // The value column is ID, so EditValue holds a department Guid, which
                // CheckFullInfo and SetDoiTuongProperties convert with ConvertToGuid.
                cmbPhongBan.DataSource = DanhMucDoiTuongNghiepVu.GetDanhMucPhongBan().DataView;
                cmbPhongBan.DisplayColumn = "Ten";
                cmbPhongBan.ValueColumn = "ID";
                cmbPhongBan.AddVisibleColumn("Ma", "Mã", 100, 1);
                cmbPhongBan.AddVisibleColumn("Ten", "Tên", 320, 2);

                // Focus starts on the code field, the first field CheckFullInfo checks.
                txtMa.Select();
                // Null _DoiTuong means insert: a fresh object is created and the fields stay
                // blank; otherwise the fields are filled from the object and the state is UPDATE.
                if (_DoiTuong == null)
                {
                    Text = "Thêm mới nhóm dịch vụ";
                    // The new object from NewDoiTuong is the one SetDoiTuongProperties later
                    // fills.
                    _DoiTuong = DanhMucNhomDichVu.Instance.NewDoiTuong();
                    this._EditState = EditState.CreatingNew;
                }
                else
                {
                    Text = "Sửa thông tin nhóm dịch vụ";
                    this.txtMa.Text = (_DoiTuong as NhomDichVu).Ma;
                    this.txtTen.Text = (_DoiTuong as NhomDichVu).Ten;
                    this.txtMoTa.Text = (_DoiTuong as NhomDichVu).MoTa;
                    // PhongBanID is matched against the "ID" value column set above, so the
                    // department list must be bound before this assignment.
                    this.cmbPhongBan.EditValue = (_DoiTuong as NhomDichVu).PhongBanID;
                    this._EditState = EditState.Modifying;
                }
            }
        }

        /// <summary>
        /// Each failed rule moves focus to its field and throws; the first failure stops the
        /// checks, so only one message shows at a time.
        /// </summary>
        protected override bool CheckFullInfo()
        {
            // An all-space code passes this check, since the text is not trimmed here.
            if (txtMa.Text == "")
            {
                this.txtMa.Focus();
                throw new CustomException("Chưa điền mã", ExceptionType.InvalidInputInfo);
            }
            // Uniqueness of the code is checked only on insert, using the trimmed text; an edited
            // code is not checked against other groups.
            if (this._EditState == EditState.CreatingNew)
            {
                // A null result means the code is free; for example, typing " A01 " looks up
                // "A01".
                NhomDichVu mdc = DanhMucNhomDichVu.Instance.GetByMa(this.txtMa.Text.Trim());
                if (mdc != null)
                {
                    this.txtMa.Focus();
                    throw new CustomException("Mã này đã tồn tại trong CSDL");
                }
            }
            // Like the code check, this tests the untrimmed text, so a name of spaces passes.
            if (txtTen.Text == "")
            {
                this.txtTen.Focus();
                throw new CustomException("Chưa điền tên", ExceptionType.InvalidInputInfo);
            }
            // An empty or unconvertible department value becomes Guid.Empty and is rejected.
            if (CommonLib.ConvertToGuid(cmbPhongBan.EditValue) == Guid.Empty)
            {
                this.cmbPhongBan.Focus();
                throw new CustomException("Chưa điền phòng ban", ExceptionType.InvalidInputInfo);
            }
            return true;
        }

        /// <summary>
        /// Fields are copied as typed, without the trimming used in the uniqueness lookup, and the
        /// department is stored as the converted Guid.
        /// </summary>
        protected override void SetDoiTuongProperties()
        {
            try
            {
                (_DoiTuong as NhomDichVu).Ma = txtMa.Text;
                (_DoiTuong as NhomDichVu).Ten = txtTen.Text;
                (_DoiTuong as NhomDichVu).MoTa = txtMoTa.Text;
                (_DoiTuong as NhomDichVu).PhongBanID = CommonLib.ConvertToGuid(cmbPhongBan.EditValue);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Binds the department list with the same source, display column, value column and visible
        /// columns that FillData uses.
        /// </summary>
        private void FrmEditNhomDichVuClinic_Load(object sender, EventArgs e)
        {
            {
                cmbPhongBan.DataSource = DanhMucDoiTuongNghiepVu.GetDanhMucPhongBan().DataView;
                cmbPhongBan.DisplayColumn = "Ten";
                cmbPhongBan.ValueColumn = "ID";
                cmbPhongBan.AddVisibleColumn("Ma", "Mã", 100, 1);
                cmbPhongBan.AddVisibleColumn("Ten", "Tên", 320, 2);
            }
        }

        /// <summary>
        /// Opens the department editor in insert mode; on OK the new department's ID becomes the
        /// selected value.
        /// </summary>
        private void cmbPhongBan_RequestAddNewItem(CustomControls.MultiSearchDropDown sender, EventArgs e)
        {
            try
            {
                var frm = new FrmEditPhongBan(null);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The editor's DoiTuong is cast to DoiTuongNghiepVu, and its ID is set as the
                    // value, which the dropdown matches against its ID column.
                    var dv = (DoiTuongNghiepVu)frm.DoiTuong;
                    this.cmbPhongBan.EditValue = dv.ID;
                }
            }
            catch (Exception ex)
            {
                // Errors are shown and logged here instead of thrown, so this form stays open with
                // its current input.
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Releases the designer's components, then lets the base form dispose its own controls.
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
        /// Lays out the controls and wires the Load and RequestAddNewItem handlers; the red
        /// asterisks in the labels mark the fields that CheckFullInfo requires.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditNhomDichVuClinic));
            this.txtTen = new DevExpress.XtraEditors.TextEdit();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.label4 = new DevExpress.XtraEditors.LabelControl();
            this.txtMoTa = new DevExpress.XtraEditors.TextEdit();
            this.txtMa = new DevExpress.XtraEditors.TextEdit();
            this.cmbPhongBan = new CustomControls.MultiSearchDropDown();
            this.label5 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtTen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMoTa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // divBottom
            // 
            this.divBottom.Location = new System.Drawing.Point(-3, 134);
            this.divBottom.Size = new System.Drawing.Size(528, 15);
            // 
            // btnSave
            // 
            this.btnSave.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.ImageOptions.Image")));
            this.btnSave.Location = new System.Drawing.Point(350, 155);
            this.btnSave.Size = new System.Drawing.Size(94, 23);
            // 
            // btnClose
            // 
            this.btnClose.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.ImageOptions.Image")));
            this.btnClose.Location = new System.Drawing.Point(450, 155);
            this.toolTipShortCut.SetToolTip(this.btnClose, "Esc");
            // 
            // btnLuuThem
            // 
            this.btnLuuThem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnLuuThem.ImageOptions.Image")));
            this.btnLuuThem.Location = new System.Drawing.Point(597, 433);
            this.toolTipShortCut.SetToolTip(this.btnLuuThem, "F2");
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitle.Appearance.Options.UseBackColor = true;
            this.lblTitle.Appearance.Options.UseFont = true;
            this.lblTitle.Appearance.Options.UseForeColor = true;
            this.lblTitle.Appearance.Options.UseTextOptions = true;
            this.lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTitle.Size = new System.Drawing.Size(525, 24);
            this.lblTitle.Text = "Nhóm dịch vụ";
            // 
            // txtTen
            // 
            this.txtTen.EnterMoveNextControl = true;
            this.txtTen.Location = new System.Drawing.Point(119, 61);
            this.txtTen.Name = "txtTen";
            this.txtTen.Size = new System.Drawing.Size(394, 20);
            this.txtTen.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AllowHtmlString = true;
            this.label3.Location = new System.Drawing.Point(12, 38);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 13);
            this.label3.TabIndex = 2008;
            this.label3.Text = "Mã nhóm DV <color=255, 0, 0>*</color>";
            // 
            // label1
            // 
            this.label1.AllowHtmlString = true;
            this.label1.Location = new System.Drawing.Point(12, 64);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 2009;
            this.label1.Text = "Tên nhóm DV <color=255, 0, 0>*</color>";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 116);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(27, 13);
            this.label4.TabIndex = 2012;
            this.label4.Text = "Mô tả";
            // 
            // txtMoTa
            // 
            this.txtMoTa.EnterMoveNextControl = true;
            this.txtMoTa.Location = new System.Drawing.Point(119, 113);
            this.txtMoTa.Name = "txtMoTa";
            this.txtMoTa.Size = new System.Drawing.Size(394, 20);
            this.txtMoTa.TabIndex = 20;
            // 
            // txtMa
            // 
            this.txtMa.EnterMoveNextControl = true;
            this.txtMa.Location = new System.Drawing.Point(119, 35);
            this.txtMa.Name = "txtMa";
            this.txtMa.Size = new System.Drawing.Size(127, 20);
            this.txtMa.TabIndex = 1;
            // 
            // cmbPhongBan
            // 
            this.cmbPhongBan.DataSource = null;
            this.cmbPhongBan.DisplayColumn = null;
            this.cmbPhongBan.EditValue = null;
            this.cmbPhongBan.Location = new System.Drawing.Point(119, 87);
            this.cmbPhongBan.Name = "cmbPhongBan";
            this.cmbPhongBan.PopupHeight = 293;
            this.cmbPhongBan.PopupWidth = 328;
            this.cmbPhongBan.SearchWithNumber = true;
            this.cmbPhongBan.ShouldSkipChangingEnterToTab = false;
            this.cmbPhongBan.ShowAddButton = true;
            this.cmbPhongBan.Size = new System.Drawing.Size(394, 20);
            this.cmbPhongBan.SortColumn = "";
            this.cmbPhongBan.TabIndex = 10;
            this.cmbPhongBan.ValueColumn = null;
            this.cmbPhongBan.RequestAddNewItem += new CustomControls.MultiSearchDropDown.OnRequestAddNewItem(this.cmbPhongBan_RequestAddNewItem);
            // 
            // label5
            // 
            this.label5.AllowHtmlString = true;
            this.label5.Location = new System.Drawing.Point(12, 91);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(96, 13);
            this.label5.TabIndex = 2014;
            this.label5.Text = "Phòng ch.môn  DV <color=255, 0, 0>*</color>";
            // 
            // FrmEditNhomDichVuClinic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(525, 190);
            this.Controls.Add(this.cmbPhongBan);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtMoTa);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtMa);
            this.Controls.Add(this.txtTen);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("FrmEditNhomDichVuClinic.IconOptions.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FrmEditNhomDichVuClinic";
            this.Text = "Thông tin nhóm dịch vụ";
            this.Load += new System.EventHandler(this.FrmEditNhomDichVuClinic_Load);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.txtTen, 0);
            this.Controls.SetChildIndex(this.txtMa, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.btnLuuThem, 0);
            this.Controls.SetChildIndex(this.divBottom, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.txtMoTa, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.cmbPhongBan, 0);
            ((System.ComponentModel.ISupportInitialize)(this.txtTen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMoTa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
