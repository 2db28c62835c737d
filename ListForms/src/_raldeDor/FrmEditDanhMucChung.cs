/*
 * Edits one general catalog entry made of a type, code, name, description and active flag. The
 * constructor stores the entry in _DoiTuong. FillData binds the type drop-down to the LoaiDanhMuc
 * values read from Clinic_DanhMucChung, then either creates a fresh entry or copies the stored one
 * into the controls. CheckFullInfo throws a CustomException when the code or name is blank.
 * SetDoiTuongProperties copies the control values back onto the entry, so FillData must run first
 * to make sure _DoiTuong is not null in insert mode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using GeneralLibs;
using Lists;
using Spire.Doc;

namespace ListForms._raldeDor
{
    /// <summary>
    /// Edit form for one general catalog entry; a null entry opens it in insert mode, otherwise the
    /// passed entry is edited in place.
    /// </summary>
    public class FrmEditDanhMucChung : FrmBaseEditForm
    {
        private TextEdit txtMa;
        private TextEdit txtTen;
        private TextEdit txtMoTa;
        private LabelControl lblMoTa;
        private CheckBox chkTrangThai;
        /// <summary>
        /// Drop-down for the catalog type. Its items are the existing LoaiDanhMuc values, and the
        /// saved type is read from its Text rather than from a selected value.
        /// </summary>
        private CustomControls.MultiSearchDropDownForReason cmbLoaiDanhMuc;
        public LabelControl labelControl2;
        public LabelControl labelControl1;
        public LabelControl labelControl3;
        private IContainer components = null;

        /// <summary>
        /// A null argument leaves _DoiTuong null, which FillData treats as insert mode.
        /// </summary>
        public FrmEditDanhMucChung(DanhMucChung DanhMucChung)
        {
            InitializeComponent();
            _DoiTuong = DanhMucChung;
        }

        protected override void FillData()
        {

            // Puts input focus on the code field when the form is filled.
            txtMa.Select();
            // The type list is built from the LoaiDanhMuc values already stored in
            // Clinic_DanhMucChung, so only existing types are offered here.
            var View = DanhMucDoiTuong.GetOneColumnValue("LoaiDanhMuc", "Clinic_DanhMucChung").DefaultView;
            cmbLoaiDanhMuc.DataSource = View;
            cmbLoaiDanhMuc.DisplayColumn = "LoaiDanhMuc";
            cmbLoaiDanhMuc.ValueColumn = "LoaiDanhMuc";
            cmbLoaiDanhMuc.AddVisibleColumn("LoaiDanhMuc", "Loại danh mục");

            if (_DoiTuong == null)
            {
                this.Text = "Thêm mới danh mục chung";
                // Insert mode starts from a fresh object and ticks the active flag, so new entries
                // default to active.
                _DoiTuong = DanhMucDanhMucChung.Instance.NewDoiTuong();
                _EditState = EditState.CreatingNew;
                chkTrangThai.Checked = true;
            }
            else
            {
                this.Text = "Sửa thông tin danh mục chung";
                // Set the type before the text fields so the drop-down shows the stored value.
                cmbLoaiDanhMuc.EditValue = (_DoiTuong as DanhMucChung).LoaiDanhMuc;
                // Each field is read through an as-cast, so the edited object must be a
                // DanhMucChung or these reads fail.
                txtMa.Text = (_DoiTuong as DanhMucChung).Ma;
                txtTen.Text = (_DoiTuong as DanhMucChung).Ten;
                txtMoTa.Text = (_DoiTuong as DanhMucChung).MoTa;
                chkTrangThai.Checked = (_DoiTuong as DanhMucChung).TrangThai;
                _EditState = EditState.Modifying;
            }
        }

        protected override bool CheckFullInfo()
        {
            // Code and name are trimmed before the emptiness check, so whitespace-only input is
            // rejected; the type is not checked even though its label carries the required mark.
            if (txtMa.Text.Trim() == "")
            {
                txtMa.Focus();
                // Throwing stops the save and focuses the empty field before the message is shown.
                throw new CustomException("Chưa điền mã", ExceptionType.GeneralUserError);
            }
            if (txtTen.Text.Trim() == "")
            {
                txtTen.Focus();
                throw new CustomException("Chưa điền tên", ExceptionType.GeneralUserError);
            }
            // Reached only when both code and name contain text other than spaces.
            return true;
        }

        /// <summary>
        /// The text is written back untrimmed, so leading and trailing spaces in the code, name and
        /// description are stored as typed.
        /// </summary>
        protected override void SetDoiTuongProperties()
        {
            // The as-cast needs _DoiTuong to hold a DanhMucChung. In insert mode FillData sets it
            // from NewDoiTuong.
            var DoiTuong = _DoiTuong as DanhMucChung;
            // The type is taken from the drop-down's text, not its EditValue, so a typed value is
            // saved as entered.
            DoiTuong.LoaiDanhMuc = cmbLoaiDanhMuc.Text;
            DoiTuong.Ma = txtMa.Text;
            DoiTuong.Ten = txtTen.Text;
            DoiTuong.MoTa = txtMoTa.Text;
            DoiTuong.TrangThai = chkTrangThai.Checked;
        }

        private void FrmEditDanhMucChung_Load(object sender, EventArgs e)
        {
            // This repeats the binding done in FillData; when both run, AddVisibleColumn is called
            // a second time for the same column.
            var View = DanhMucDoiTuong.GetOneColumnValue("LoaiDanhMuc", "Clinic_DanhMucChung").DefaultView;
            cmbLoaiDanhMuc.DataSource = View;
            cmbLoaiDanhMuc.DisplayColumn = "LoaiDanhMuc";
            cmbLoaiDanhMuc.ValueColumn = "LoaiDanhMuc";
            cmbLoaiDanhMuc.AddVisibleColumn("LoaiDanhMuc", "Loại danh mục");
        }

        /// <summary>
        /// Only this form's components container is disposed here, and the base class does the rest
        /// of the cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the type drop-down sits at the top, followed by code, name, description
        /// and the active check box, and the Load handler is hooked up.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditDanhMucChung));
            this.txtMa = new DevExpress.XtraEditors.TextEdit();
            this.txtTen = new DevExpress.XtraEditors.TextEdit();
            this.txtMoTa = new DevExpress.XtraEditors.TextEdit();
            this.lblMoTa = new DevExpress.XtraEditors.LabelControl();
            this.chkTrangThai = new System.Windows.Forms.CheckBox();
            this.cmbLoaiDanhMuc = new CustomControls.MultiSearchDropDownForReason();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMoTa.Properties)).BeginInit();
            this.SuspendLayout();
            // divBottom
            // 
            this.divBottom.Location = new System.Drawing.Point(-3, 175);
            this.divBottom.Size = new System.Drawing.Size(398, 15);
            // 
            // btnSave
            // 
            this.btnSave.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.ImageOptions.Image")));
            this.btnSave.Location = new System.Drawing.Point(190, 196);
            this.btnSave.Size = new System.Drawing.Size(94, 23);
            // 
            // btnClose
            // 
            this.btnClose.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.ImageOptions.Image")));
            this.btnClose.Location = new System.Drawing.Point(290, 196);
            this.toolTipShortCut.SetToolTip(this.btnClose, "Esc");
            // 
            // btnLuuThem
            // 
            this.btnLuuThem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnLuuThem.ImageOptions.Image")));
            this.btnLuuThem.Location = new System.Drawing.Point(437, 370);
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
            this.lblTitle.Size = new System.Drawing.Size(395, 24);
            this.lblTitle.Text = "Danh mục chung";
            // 
            // txtMa
            // 
            this.txtMa.EnterMoveNextControl = true;
            this.txtMa.Location = new System.Drawing.Point(99, 71);
            this.txtMa.Name = "txtMa";
            this.txtMa.Size = new System.Drawing.Size(284, 20);
            this.txtMa.TabIndex = 2;
            // 
            // txtTen
            // 
            this.txtTen.EnterMoveNextControl = true;
            this.txtTen.Location = new System.Drawing.Point(99, 97);
            this.txtTen.Name = "txtTen";
            this.txtTen.Size = new System.Drawing.Size(284, 20);
            this.txtTen.TabIndex = 3;
            // 
            // txtMoTa
            // 
            this.txtMoTa.EnterMoveNextControl = true;
            this.txtMoTa.Location = new System.Drawing.Point(99, 123);
            this.txtMoTa.Name = "txtMoTa";
            this.txtMoTa.Size = new System.Drawing.Size(284, 20);
            this.txtMoTa.TabIndex = 4;
            // 
            // lblMoTa
            // 
            this.lblMoTa.AutoSize = true;
            this.lblMoTa.Location = new System.Drawing.Point(12, 126);
            this.lblMoTa.Name = "lblMoTa";
            this.lblMoTa.Size = new System.Drawing.Size(34, 13);
            this.lblMoTa.TabIndex = 2007;
            this.lblMoTa.Text = "Mô tả";
            // 
            // chkTrangThai
            // 
            this.chkTrangThai.AutoSize = true;
            this.chkTrangThai.Location = new System.Drawing.Point(94, 149);
            this.chkTrangThai.Name = "chkTrangThai";
            this.chkTrangThai.Size = new System.Drawing.Size(75, 17);
            this.chkTrangThai.TabIndex = 5;
            this.chkTrangThai.Text = "Trạng thái";
            this.chkTrangThai.UseVisualStyleBackColor = true;
            // 
            // cmbLoaiDanhMuc
            // 
            this.cmbLoaiDanhMuc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbLoaiDanhMuc.DataSource = null;
            this.cmbLoaiDanhMuc.DisplayColumn = null;
            this.cmbLoaiDanhMuc.EditValue = null;
            this.cmbLoaiDanhMuc.Location = new System.Drawing.Point(98, 45);
            this.cmbLoaiDanhMuc.Name = "LoaiDanhMuc";
            this.cmbLoaiDanhMuc.PopupHeight = 293;
            this.cmbLoaiDanhMuc.PopupWidth = 328;
            this.cmbLoaiDanhMuc.SearchWithNumber = true;
            this.cmbLoaiDanhMuc.ShouldSkipChangingEnterToTab = false;
            this.cmbLoaiDanhMuc.ShowAddButton = false;
            this.cmbLoaiDanhMuc.Size = new System.Drawing.Size(285, 20);
            this.cmbLoaiDanhMuc.SortColumn = "";
            this.cmbLoaiDanhMuc.TabIndex = 2035;
            this.cmbLoaiDanhMuc.ValueColumn = null;
            // 
            // labelControl2
            // 
            this.labelControl2.AllowHtmlString = true;
            this.labelControl2.Location = new System.Drawing.Point(15, 47);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(77, 13);
            this.labelControl2.TabIndex = 10005;
            this.labelControl2.Text = "Loại danh mục <color=255, 0, 0>*</color>";
            // 
            // labelControl1
            // 
            this.labelControl1.AllowHtmlString = true;
            this.labelControl1.Location = new System.Drawing.Point(15, 73);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(23, 13);
            this.labelControl1.TabIndex = 10005;
            this.labelControl1.Text = "Mã <color=255, 0, 0>*</color>";
            // 
            // labelControl3
            // 
            this.labelControl3.AllowHtmlString = true;
            this.labelControl3.Location = new System.Drawing.Point(15, 100);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(27, 13);
            this.labelControl3.TabIndex = 10005;
            this.labelControl3.Text = "Tên <color=255, 0, 0>*</color>";
            // 
            // FrmEditDanhMucChung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(395, 230);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.cmbLoaiDanhMuc);
            this.Controls.Add(this.chkTrangThai);
            this.Controls.Add(this.txtMoTa);
            this.Controls.Add(this.lblMoTa);
            this.Controls.Add(this.txtTen);
            this.Controls.Add(this.txtMa);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("FrmEditDanhMucChung.IconOptions.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FrmEditDanhMucChung";
            this.Text = "Thông tin danh mục chung";
            this.Load += new System.EventHandler(this.FrmEditDanhMucChung_Load);
            this.Controls.SetChildIndex(this.txtMa, 0);
            this.Controls.SetChildIndex(this.txtTen, 0);
            this.Controls.SetChildIndex(this.lblMoTa, 0);
            this.Controls.SetChildIndex(this.txtMoTa, 0);
            this.Controls.SetChildIndex(this.chkTrangThai, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnLuuThem, 0);
            this.Controls.SetChildIndex(this.divBottom, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.cmbLoaiDanhMuc, 0);
            this.Controls.SetChildIndex(this.labelControl2, 0);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.labelControl3, 0);
            ((System.ComponentModel.ISupportInitialize)(this.txtMa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMoTa.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
