/*
 * Edits one ledger account in a dialog that extends FrmBaseEditForm. FillData binds the
 * parent-account and account-nature dropdowns to the catalogue views, then either copies an
 * existing account into the controls or asks the catalogue for a new object. CheckFullInfo throws
 * a CustomException for the first required field left empty. SetDoiTuongProperties writes the
 * controls back onto the shared _DoiTuong object. In the parent dropdown, the Delete key clears
 * the parent, and a handler can copy a chosen parent's nature and debt flag as defaults.
 */
namespace ListForms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using GeneralLibs;
    using Lists;
    using ReportTemplates;
    using CustomControls;

    /// <summary>
    /// Add/edit dialog for one ledger account. A null argument means add mode: FillData creates a
    /// new object and sets the Insert state.
    /// </summary>
    public class FrmEditTaiKhoan : ListForms.FrmBaseEditForm
    {
        #region private members

        private TextEdit txtTen;
        private LabelControl label3;
        private LabelControl label1;
        private LabelControl label4;
        private LabelControl label2;
        private LabelControl label5;
        private TextEdit txtTenTiengAnh;
        /// <summary>
        /// Mirrors the account's LaTaiKhoanCongNo flag in both directions.
        /// </summary>
        private CheckEdit chkLaTKCongNo;
        /// <summary>
        /// Holds the account's SoHieu number, not a field named Ma, in both FillData and
        /// SetDoiTuongProperties.
        /// </summary>
        private TextEdit txtMa;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region constructors and destructors

        /// <summary>
        /// initializes new instance of the class
        /// </summary>
        public FrmEditTaiKhoan(Lists.TaiKhoan TaiKhoan)
        {
            this.InitializeComponent();
            // The account is only stored here. The controls are filled later by FillData, and a
            // null argument stays null until that method replaces it.
            this._DoiTuong = TaiKhoan;
        }      

        /// <summary>
        /// EditValue holds an account ID Guid from DanhMucTaiKhoan, or null when the account has no
        /// parent.
        /// </summary>
        private MultiSearchDropDown cmbTaiKhoanCha;
        /// <summary>
        /// EditValue holds a nature ID Guid. Null or Guid.Empty both count as not chosen.
        /// </summary>
        private MultiSearchDropDown cmbTinhChatTaiKhoan;

        #endregion

        protected override void FillData()
        {
            // Data sources and value columns are set before any EditValue is assigned, so the ID
            // values below match rows in the lists.
            cmbTaiKhoanCha.DataSource = DanhMucTaiKhoan.Instance.DataView;
            // The box shows the account number while EditValue carries the row's ID. For example,
            // picking the row whose SoHieu is 111 sets EditValue to that row's Guid.
            cmbTaiKhoanCha.DisplayColumn = "SoHieu";
            cmbTaiKhoanCha.ValueColumn = "ID";
            cmbTaiKhoanCha.AddVisibleColumn("SoHieu", "Số hiệu");
            cmbTaiKhoanCha.AddVisibleColumn("Ten", "Tên");


            // Same pattern as the parent list: the code column is shown and the ID column is the
            // value.
            cmbTinhChatTaiKhoan.DataSource = DanhMucTinhChatTaiKhoan.Instance.DataView;
            cmbTinhChatTaiKhoan.DisplayColumn = "Ma";
            cmbTinhChatTaiKhoan.ValueColumn = "ID";
            cmbTinhChatTaiKhoan.AddVisibleColumn("Ma", "Mã");
            cmbTinhChatTaiKhoan.AddVisibleColumn("Ten", "Tên");
            
            // Focus starts on the number box, which has TabIndex 1.
            this.txtMa.Select();

            // There is no existing account, so a fresh object from the catalogue becomes the
            // target and saving inserts it.
            if (this._DoiTuong == null)
            {
                this.Text = "Thêm mới tài khoản";
                // The catalogue supplies the new object, and the cast to TaiKhoan yields null if
                // it returns some other type.
                this._DoiTuong = Lists.DanhMucTaiKhoan.Instance.NewDoiTuong() as Lists.TaiKhoan;
                // Guid.Empty stands for "not chosen" here. CheckFullInfo rejects it, so the user
                // must pick an account nature before saving.
                cmbTinhChatTaiKhoan.EditValue = Guid.Empty;
                cmbTinhChatTaiKhoan.EditValue = Guid.Empty;
                // CreatingNew marks add mode. The else branch sets Modifying for an existing
                // account.
                this._EditState = EditState.CreatingNew;
            }
            else
            {
                this.Text = "Sửa thông tin tài khoản";
                // Existing values are copied into the controls here, and SetDoiTuongProperties
                // copies them back on save.
                this.txtMa.Text = (this._DoiTuong as Lists.TaiKhoan).SoHieu;
                this.txtTen.Text = (this._DoiTuong as Lists.TaiKhoan).Ten;
                this.txtTenTiengAnh.Text = (this._DoiTuong as Lists.TaiKhoan).TenTiengAnh;
                // A parent account is optional. With no parent, the dropdown keeps its null value.
                if ((this._DoiTuong as Lists.TaiKhoan).TaiKhoanCha != null)
                    cmbTaiKhoanCha.EditValue = (this._DoiTuong as Lists.TaiKhoan).TaiKhoanCha.ID;
                // This ID is matched against the ID column bound above, so it must be a Guid from
                // the nature catalogue to show a row.
                cmbTinhChatTaiKhoan.EditValue = (this._DoiTuong as Lists.TaiKhoan).TinhChatTaiKhoanID;
                chkLaTKCongNo.Checked = (this._DoiTuong as Lists.TaiKhoan).LaTaiKhoanCongNo;
                this._EditState = EditState.Modifying;
            }
            
        }

        /// <summary>
        /// This stops at the first missing field, checking number, then name, then nature, and
        /// raises a warning. It only returns true. Only an exact empty string counts as missing, so
        /// text made of spaces passes.
        /// </summary>
        protected override bool CheckFullInfo()
        {

            if (this.txtMa.Text == "")
                throw new CustomException("Chưa điền số hiệu tài khoản", ExceptionType.GeneralUserError);

            if (this.txtTen.Text == "")
                throw new CustomException("Chưa điền tên tài khoản", ExceptionType.GeneralUserError);

            // The null test must come before the cast, because casting a null EditValue to Guid
            // would throw.
            if (cmbTinhChatTaiKhoan.EditValue == null || (Guid)cmbTinhChatTaiKhoan.EditValue == Guid.Empty)
                throw new CustomException("Chưa chọn tính chất tài khoản", ExceptionType.GeneralUserError);
            return true;
        }

        /// <summary>
        /// The nature EditValue is cast straight to Guid, which throws on null. CheckFullInfo rules
        /// that out when it runs first. The parent, by contrast, is looked up again by ID, so the
        /// stored TaiKhoanCha is the catalogue's object.
        /// </summary>
        protected override void SetDoiTuongProperties()
        {
            
            (this._DoiTuong as Lists.TaiKhoan).SoHieu = this.txtMa.Text;
            (this._DoiTuong as Lists.TaiKhoan).Ten = this.txtTen.Text;
            (this._DoiTuong as Lists.TaiKhoan).TenTiengAnh = this.txtTenTiengAnh.Text;
            // Anything that is not a Guid, such as the null left by the Delete key, stores no
            // parent.
            if (cmbTaiKhoanCha.EditValue is Guid)
                (this._DoiTuong as Lists.TaiKhoan).TaiKhoanCha = Lists.DanhMucTaiKhoan.Instance.GetByID((Guid)cmbTaiKhoanCha.EditValue);
            else (this._DoiTuong as Lists.TaiKhoan).TaiKhoanCha = null;
            (this._DoiTuong as Lists.TaiKhoan).TinhChatTaiKhoanID = (Guid)cmbTinhChatTaiKhoan.EditValue;
            (this._DoiTuong as Lists.TaiKhoan).LaTaiKhoanCongNo = this.chkLaTKCongNo.Checked;
        }

        /// <summary>
        /// When a parent is chosen, its nature and debt-account flag are copied as defaults, and
        /// the user can still change them. A null value is skipped, and the GetByID result is used
        /// directly.
        /// </summary>
        private void lkEditTaiKhoanCha_EditValueChanged(object sender, EventArgs e)
        {
            // With no parent chosen, the nature and debt flag keep their current values.
            if (cmbTaiKhoanCha.EditValue != null)
            {
                cmbTinhChatTaiKhoan.EditValue = Lists.DanhMucTaiKhoan.Instance.GetByID((Guid)cmbTaiKhoanCha.EditValue).TinhChatTaiKhoanID;
                chkLaTKCongNo.Checked = Lists.DanhMucTaiKhoan.Instance.GetByID((Guid)cmbTaiKhoanCha.EditValue).LaTaiKhoanCongNo;
            }
        }

        private void cmbTaiKhoanCha_KeyUp(object sender, KeyEventArgs e)
        {
            // The Delete key is the way to clear the parent, so the account is saved with no
            // parent.
            if (e.KeyCode == Keys.Delete)
            {
                // SetDoiTuongProperties turns this null into a missing parent, because null is not
                // a Guid.
                cmbTaiKhoanCha.EditValue = null;
            }
        }
       
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only base.Dispose
            // releases controls here.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.txtTen = new DevExpress.XtraEditors.TextEdit();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.label4 = new DevExpress.XtraEditors.LabelControl();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this.label5 = new DevExpress.XtraEditors.LabelControl();
            this.txtTenTiengAnh = new DevExpress.XtraEditors.TextEdit();
            this.chkLaTKCongNo = new DevExpress.XtraEditors.CheckEdit();
            this.txtMa = new DevExpress.XtraEditors.TextEdit();
            this.cmbTaiKhoanCha = new CustomControls.MultiSearchDropDown();
            this.cmbTinhChatTaiKhoan = new CustomControls.MultiSearchDropDown();
            ((System.ComponentModel.ISupportInitialize)(this.txtTen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenTiengAnh.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLaTKCongNo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // divBottom
            // 
            this.divBottom.Location = new System.Drawing.Point(-3, 156);
            this.divBottom.Size = new System.Drawing.Size(429, 15);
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
            this.lblTitle.Size = new System.Drawing.Size(426, 24);
            this.lblTitle.Text = "Tài khoản";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(251, 177);
            this.btnSave.Size = new System.Drawing.Size(94, 23);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(351, 177);
            this.toolTipShortCut.SetToolTip(this.btnClose, "");
            // 
            // btnLuuThem
            // 
            this.btnLuuThem.Location = new System.Drawing.Point(498, 455);
            this.toolTipShortCut.SetToolTip(this.btnLuuThem, "");
            // 
            // txtTen
            // 
            this.txtTen.EnterMoveNextControl = true;
            this.txtTen.Location = new System.Drawing.Point(98, 61);
            this.txtTen.Name = "txtTen";
            this.txtTen.Size = new System.Drawing.Size(316, 20);
            this.txtTen.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 38);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 13);
            this.label3.TabIndex = 2008;
            this.label3.Text = "Số hiệu <color=255, 0, 0>*</color>";
            this.label3.AllowHtmlString = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 64);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 2009;
            this.label1.Text = "Tên tài khoản <color=255, 0, 0>*</color>";
            this.label1.AllowHtmlString = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 90);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 13);
            this.label4.TabIndex = 2012;
            this.label4.Text = "Tên tiếng Anh";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 116);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 13);
            this.label2.TabIndex = 2014;
            this.label2.Text = "Tính chất TK <color=255, 0, 0>*</color>";
            this.label2.AllowHtmlString = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(231, 38);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(73, 13);
            this.label5.TabIndex = 2015;
            this.label5.Text = "Tài khoản cha";
            // 
            // txtTenTiengAnh
            // 
            this.txtTenTiengAnh.EnterMoveNextControl = true;
            this.txtTenTiengAnh.Location = new System.Drawing.Point(98, 87);
            this.txtTenTiengAnh.Name = "txtTenTiengAnh";
            this.txtTenTiengAnh.Size = new System.Drawing.Size(316, 20);
            this.txtTenTiengAnh.TabIndex = 4;
            // 
            // chkLaTKCongNo
            // 
            this.chkLaTKCongNo.Location = new System.Drawing.Point(96, 139);
            this.chkLaTKCongNo.Name = "chkLaTKCongNo";
            this.chkLaTKCongNo.Properties.Caption = "Là tài khoản công nợ";
            this.chkLaTKCongNo.Size = new System.Drawing.Size(124, 18);
            this.chkLaTKCongNo.TabIndex = 6;
            // 
            // txtMa
            // 
            this.txtMa.EnterMoveNextControl = true;
            this.txtMa.Location = new System.Drawing.Point(98, 35);
            this.txtMa.Name = "txtMa";
            this.txtMa.Size = new System.Drawing.Size(127, 20);
            this.txtMa.TabIndex = 1;
            // 
            // cmbTaiKhoanCha
            // 
            this.cmbTaiKhoanCha.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTaiKhoanCha.DataSource = null;
            this.cmbTaiKhoanCha.DisplayColumn = null;
            this.cmbTaiKhoanCha.EditValue = null;
            this.cmbTaiKhoanCha.Location = new System.Drawing.Point(311, 35);
            this.cmbTaiKhoanCha.Name = "cmbTaiKhoanCha";
            this.cmbTaiKhoanCha.SearchWithNumber = true;
            this.cmbTaiKhoanCha.ShowAddButton = false;
            this.cmbTaiKhoanCha.Size = new System.Drawing.Size(103, 20);
            this.cmbTaiKhoanCha.SortColumn = "";
            this.cmbTaiKhoanCha.TabIndex = 2016;
            this.cmbTaiKhoanCha.ValueColumn = null;
            this.cmbTaiKhoanCha.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cmbTaiKhoanCha_KeyUp);
            // 
            // cmbTinhChatTaiKhoan
            // 
            this.cmbTinhChatTaiKhoan.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTinhChatTaiKhoan.DataSource = null;
            this.cmbTinhChatTaiKhoan.DisplayColumn = null;
            this.cmbTinhChatTaiKhoan.EditValue = null;
            this.cmbTinhChatTaiKhoan.Location = new System.Drawing.Point(98, 113);
            this.cmbTinhChatTaiKhoan.Name = "cmbTinhChatTaiKhoan";
            this.cmbTinhChatTaiKhoan.SearchWithNumber = true;
            this.cmbTinhChatTaiKhoan.ShowAddButton = false;
            this.cmbTinhChatTaiKhoan.Size = new System.Drawing.Size(189, 20);
            this.cmbTinhChatTaiKhoan.SortColumn = "";
            this.cmbTinhChatTaiKhoan.TabIndex = 2017;
            this.cmbTinhChatTaiKhoan.ValueColumn = null;
            // 
            // FrmEditTaiKhoan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(426, 212);
            this.Controls.Add(this.cmbTinhChatTaiKhoan);
            this.Controls.Add(this.cmbTaiKhoanCha);
            this.Controls.Add(this.chkLaTKCongNo);
            this.Controls.Add(this.txtTenTiengAnh);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtMa);
            this.Controls.Add(this.txtTen);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Name = "FrmEditTaiKhoan";
            this.Text = "Thông tin tài khoản";
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.txtTen, 0);
            this.Controls.SetChildIndex(this.txtMa, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.btnLuuThem, 0);
            this.Controls.SetChildIndex(this.divBottom, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.txtTenTiengAnh, 0);
            this.Controls.SetChildIndex(this.chkLaTKCongNo, 0);
            this.Controls.SetChildIndex(this.cmbTaiKhoanCha, 0);
            this.Controls.SetChildIndex(this.cmbTinhChatTaiKhoan, 0);
            ((System.ComponentModel.ISupportInitialize)(this.txtTen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTenTiengAnh.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkLaTKCongNo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
