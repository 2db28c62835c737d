/*
 * Edits one agency record through overrides of the base edit form that share the inherited
 * _DoiTuong and _EditState. FillData prefills a generated code, then either creates a fresh object
 * or copies the stored fields into the text boxes. CheckFullInfo validates the boxes by throwing
 * CustomException and relies on the state FillData chose. SetDoiTuongProperties copies the boxes
 * back into the object.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GeneralLibs;
using CustomControls;
using BasicForms;
using Lists;

namespace ListForms._raldeDor
{
    /// <summary>
    /// Edit form for one agency. A null argument means a new record.
    /// </summary>
    public class FrmEditCoQuan : FrmBaseEditForm
    {
        private DevExpress.XtraEditors.TextEdit txtTen;
        private DevExpress.XtraEditors.LabelControl label3;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.TextEdit txtMa;
        private DevExpress.XtraEditors.LabelControl lblMaSoThue;
        private DevExpress.XtraEditors.TextEdit txtMaSoThue;
        public DevExpress.XtraEditors.TextEdit txtGhiChu;
        public DevExpress.XtraEditors.LabelControl label7;
        public DevExpress.XtraEditors.TextEdit txtDiaChi;
        public DevExpress.XtraEditors.LabelControl label6;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The constructor only stores the argument. The boxes are filled in FillData, where a null
        /// here is replaced by a new object.
        /// </summary>
        public FrmEditCoQuan(CoQuan CoQuan)
        {
            InitializeComponent();
            _DoiTuong = (CoQuan);
        }

        protected override void FillData()
        {
            string prefix = "CQ";
            // A default code with prefix "CQ" is requested for column Ma of Clinic_CoQuan on every
            // open, before the null check. In edit mode it is then overwritten by the stored code.
            txtMa.Text = GeneralLibs.CommonLib.GetSoChungTuMacDinhForClinic("Clinic_CoQuan", "Ma", prefix);
            txtMa.Select();
            if (_DoiTuong == null)
            {
                this.Text = "Thêm mới cơ quan";
                // NewDoiTuong supplies the object that SetDoiTuongProperties casts to CoQuan. If
                // _DoiTuong were left null, those casts would give null.
                _DoiTuong = DanhMucCoQuan.Instance.NewDoiTuong();
                _EditState = EditState.CreatingNew;
            }
            else
            {
                this.Text = "Sửa thông tin cơ quan";
                txtMa.Text = (_DoiTuong as CoQuan).Ma;
                txtTen.Text = (_DoiTuong as CoQuan).Ten;
                txtDiaChi.Text = (_DoiTuong as CoQuan).DiaChi;
                txtMaSoThue.Text = (_DoiTuong as CoQuan).MaSoThue;
                txtGhiChu.Text = (_DoiTuong as CoQuan).GhiChu;
                // Modifying makes CheckFullInfo skip the duplicate-code lookup, so a record that
                // keeps its own code is not reported as a duplicate of itself.
                _EditState = EditState.Modifying;
            }
        }
        
        /// <summary>
        /// Checks run in this order and stop at the first failure: empty code, duplicate code,
        /// empty name, empty address. Tax number and note may be left blank.
        /// </summary>
        protected override bool CheckFullInfo()
        {
            // The text is compared untrimmed, so a code of only spaces passes here. The duplicate
            // lookup below then searches for the empty trimmed code.
            if (txtMa.Text == "")
            {
                txtMa.Focus();
                throw new CustomException("Chưa điền mã", ExceptionType.LackOfInputInfo);
            }
            // The duplicate lookup runs only for new records and uses the trimmed code.
            if (_EditState == EditState.CreatingNew)
            {
                CoQuan CoQuanCheck = DanhMucCoQuan.Instance.GetByMa(txtMa.Text.Trim());
                if (CoQuanCheck != null)
                {
                    txtMa.Focus();
                    // Unlike the empty-field errors, this one is thrown without an ExceptionType.
                    throw new CustomException("Mã này đã tồn tại trong CSDL");
                }
            }
            if (txtTen.Text == "")
            {
                txtTen.Focus();
                throw new CustomException("Chưa điền tên", ExceptionType.LackOfInputInfo);
            }
            if (txtDiaChi.Text == "")
            {
                txtDiaChi.Focus();
                throw new CustomException("Chưa điền địa chỉ", ExceptionType.LackOfInputInfo);
            }
            return true;
        }

        /// <summary>
        /// Only the tax number is trimmed. The other fields are stored exactly as typed.
        /// </summary>
        protected override void SetDoiTuongProperties()
        {
            (_DoiTuong as CoQuan).Ma = txtMa.Text;
            (_DoiTuong as CoQuan).Ten = txtTen.Text;
            (_DoiTuong as CoQuan).DiaChi = txtDiaChi.Text;
            (_DoiTuong as CoQuan).MaSoThue = txtMaSoThue.Text.Trim();
            (_DoiTuong as CoQuan).GhiChu = txtGhiChu.Text;
        }

        /// <summary>
        /// Only the designer container is released. This form subscribes to no list events that
        /// would need removing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The red asterisks in the labels mark the required fields, and AllowHtmlString makes the
        /// color tags render.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtTen = new DevExpress.XtraEditors.TextEdit();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.txtMa = new DevExpress.XtraEditors.TextEdit();
            this.lblMaSoThue = new DevExpress.XtraEditors.LabelControl();
            this.txtMaSoThue = new DevExpress.XtraEditors.TextEdit();
            this.txtGhiChu = new DevExpress.XtraEditors.TextEdit();
            this.label7 = new DevExpress.XtraEditors.LabelControl();
            this.txtDiaChi = new DevExpress.XtraEditors.TextEdit();
            this.label6 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtTen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaSoThue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGhiChu.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiaChi.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // divBottom
            // 
            this.divBottom.Location = new System.Drawing.Point(-3, 149);
            this.divBottom.Size = new System.Drawing.Size(368, 15);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(190, 170);
            this.btnSave.Size = new System.Drawing.Size(94, 23);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(290, 170);
            this.toolTipShortCut.SetToolTip(this.btnClose, "Esc");
            // 
            // btnLuuThem
            // 
            this.btnLuuThem.Location = new System.Drawing.Point(437, 448);
            this.toolTipShortCut.SetToolTip(this.btnLuuThem, "F2");
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTitle.Size = new System.Drawing.Size(365, 24);
            this.lblTitle.Text = "Cơ quan";
            // 
            // txtTen
            // 
            this.txtTen.EnterMoveNextControl = true;
            this.txtTen.Location = new System.Drawing.Point(68, 67);
            this.txtTen.Name = "txtTen";
            this.txtTen.Size = new System.Drawing.Size(279, 20);
            this.txtTen.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(24, 13);
            this.label3.TabIndex = 2008;
            this.label3.Text = "Mã  <color=255, 0, 0>*</color>";
            this.label3.AllowHtmlString = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 70);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 13);
            this.label1.TabIndex = 2009;
            this.label1.Text = "Tên <color=255, 0, 0>*</color>";
            this.label1.AllowHtmlString = true;
            // 
            // txtMa
            // 
            this.txtMa.EnterMoveNextControl = true;
            this.txtMa.Location = new System.Drawing.Point(68, 41);
            this.txtMa.Name = "txtMa";
            this.txtMa.Size = new System.Drawing.Size(129, 20);
            this.txtMa.TabIndex = 1;
            // 
            // lblMaSoThue
            // 
            this.lblMaSoThue.Location = new System.Drawing.Point(208, 44);
            this.lblMaSoThue.Name = "lblMaSoThue";
            this.lblMaSoThue.Size = new System.Drawing.Size(20, 13);
            this.lblMaSoThue.TabIndex = 3;
            this.lblMaSoThue.Text = "MST";
            // 
            // txtMaSoThue
            // 
            this.txtMaSoThue.EnterMoveNextControl = true;
            this.txtMaSoThue.Location = new System.Drawing.Point(237, 41);
            this.txtMaSoThue.Name = "txtMaSoThue";
            this.txtMaSoThue.Size = new System.Drawing.Size(110, 20);
            this.txtMaSoThue.TabIndex = 2;
            // 
            // txtGhiChu
            // 
            this.txtGhiChu.Location = new System.Drawing.Point(68, 119);
            this.txtGhiChu.Name = "txtGhiChu";
            this.txtGhiChu.Size = new System.Drawing.Size(279, 20);
            this.txtGhiChu.TabIndex = 6;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(13, 126);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(42, 13);
            this.label7.TabIndex = 2030;
            this.label7.Text = "Ghi chú";
            // 
            // txtDiaChi
            // 
            this.txtDiaChi.Location = new System.Drawing.Point(68, 93);
            this.txtDiaChi.Name = "txtDiaChi";
            this.txtDiaChi.Size = new System.Drawing.Size(279, 20);
            this.txtDiaChi.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(13, 96);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(39, 13);
            this.label6.TabIndex = 2031;
            this.label6.Text = "Địa chỉ <color=255, 0, 0>*</color>";
            this.label6.AllowHtmlString = true;
            // 
            // FrmEditCoQuan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(365, 205);
            this.Controls.Add(this.txtGhiChu);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtDiaChi);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtMa);
            this.Controls.Add(this.lblMaSoThue);
            this.Controls.Add(this.txtMaSoThue);
            this.Controls.Add(this.txtTen);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Name = "FrmEditCoQuan";
            this.Text = "Thông tin cơ quan";
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.txtTen, 0);
            this.Controls.SetChildIndex(this.txtMa, 0);
            this.Controls.SetChildIndex(this.lblMaSoThue, 0);
            this.Controls.SetChildIndex(this.txtMaSoThue, 0);
            this.Controls.SetChildIndex(this.btnLuuThem, 0);
            this.Controls.SetChildIndex(this.divBottom, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.txtDiaChi, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.txtGhiChu, 0);
            ((System.ComponentModel.ISupportInitialize)(this.txtTen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMaSoThue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGhiChu.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiaChi.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
