/*
 * Holds the insert-or-update dialog for one voucher type, kept in the inherited _DoiTuong.
 * FillData either asks DanhMucLoaiPhieu for a new record or copies an existing one into three text
 * boxes, and it sets _EditState. CheckFullInfo reads that _EditState, so FillData must run before
 * it. SetDoiTuongProperties copies the text boxes back onto the record.
 */
using System;
using System.Drawing;
using DevExpress.XtraEditors;
using GeneralLibs;
using Lists;

namespace ListForms._raldeDor
{
    /// <summary>
    /// Edit dialog for a voucher type. Passing null opens it in insert mode, passing a record opens
    /// it in update mode.
    /// </summary>
    public class FrmEditLoaiPhieuClinic : FrmBaseEditForm
    {
        private TextEdit txtTen;
        private LabelControl label3;
        private LabelControl label1;
        private LabelControl label4;
        private TextEdit txtMoTa;
        private TextEdit txtMa;
        private System.ComponentModel.IContainer components = null;

        public FrmEditLoaiPhieuClinic(LoaiPhieu LoaiPhieu)
        {
            InitializeComponent();
            // Nothing is loaded here. FillData later tests this field for null to choose between
            // insert and update.
            this._DoiTuong = LoaiPhieu;
        }

        protected override void FillData()
        {
            // Selecting the code box puts the cursor in the first field whichever mode opens.
            txtMa.Select();
            // A null object means insert: a fresh record is created and the fields are left empty.
            // Otherwise the fields are copied from the record being edited.
            if (_DoiTuong == null)
            {
                this.Text = "Thêm mới loại phiếu";
                _DoiTuong = DanhMucLoaiPhieu.Instance.NewDoiTuong();
                _EditState = EditState.CreatingNew;
            }
            else
            {
                this.Text = "Sửa thông tin loại phiếu";
                txtMa.Text = (_DoiTuong as LoaiPhieu).Ma;
                txtTen.Text = (_DoiTuong as LoaiPhieu).Ten;
                txtMoTa.Text = (_DoiTuong as LoaiPhieu).MoTa;
                _EditState = EditState.Modifying;
            }
        }

        protected override bool CheckFullInfo()
        {
            // Checks run in order: code present, code unique, then name present. The first failure
            // focuses its field and throws.
            if (txtMa.Text == "")
            {
                txtMa.Focus();
                throw new CustomException("Chưa điền mã", ExceptionType.LackOfInputInfo);
            }

            // Uniqueness is checked only on insert, against the trimmed code, so an edited code is
            // never checked again.
            if (_EditState == EditState.CreatingNew)
            {
                LoaiPhieu dtk = DanhMucLoaiPhieu.Instance.GetByMa(txtMa.Text.Trim());
                // Any existing record with this code counts as a clash, and saving is refused.
                if (dtk != null)
                {
                    txtMa.Focus();
                    throw new CustomException("Mã này đã tồn tại trong CSDL");
                }
            }

            if (txtTen.Text == "")
            {
                txtTen.Focus();
                throw new CustomException("Chưa điền tên", ExceptionType.LackOfInputInfo);
            }

            // Failures never return false; they always throw, so true means every check passed.
            return true;
        }

        /// <summary>
        /// The raw text, including any surrounding spaces, is written back to the record.
        /// </summary>
        protected override void SetDoiTuongProperties()
        {
            (_DoiTuong as LoaiPhieu).Ma = txtMa.Text;
            (_DoiTuong as LoaiPhieu).Ten = txtTen.Text;
            (_DoiTuong as LoaiPhieu).MoTa = txtMoTa.Text;
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only the base
            // disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The red asterisks on the code and name labels need AllowHtmlString. Tab indexes 1, 3 and
        /// 4 with EnterMoveNextControl let Enter step from code to name to description.
        /// </summary>
        private void InitializeComponent()
        {
            txtTen = new DevExpress.XtraEditors.TextEdit();
            label3 = new DevExpress.XtraEditors.LabelControl();
            label1 = new DevExpress.XtraEditors.LabelControl();
            label4 = new DevExpress.XtraEditors.LabelControl();
            txtMoTa = new DevExpress.XtraEditors.TextEdit();
            txtMa = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)txtTen.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtMoTa.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtMa.Properties).BeginInit();
            this.SuspendLayout();
            // 
            // divBottom
            // 
            this.divBottom.Location = new System.Drawing.Point(-3, 117);
            this.divBottom.Size = new System.Drawing.Size(404, 15);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(226, 138);
            this.btnSave.Size = new System.Drawing.Size(94, 23);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(326, 138);
            this.toolTipShortCut.SetToolTip(this.btnClose, "Esc");
            // 
            // btnLuuThem
            // 
            this.btnLuuThem.Location = new System.Drawing.Point(473, 416);
            this.toolTipShortCut.SetToolTip(this.btnLuuThem, "F2");
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTitle.Size = new System.Drawing.Size(401, 24);
            this.lblTitle.Text = "Loại phiếu";
            // 
            // txtTen
            // 
            this.txtTen.EnterMoveNextControl = true;
            this.txtTen.Location = new System.Drawing.Point(55, 61);
            this.txtTen.Name = "txtTen";
            this.txtTen.Size = new System.Drawing.Size(329, 20);
            this.txtTen.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 38);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(24, 13);
            this.label3.TabIndex = 2008;
            this.label3.Text = "Mã  <color=255, 0, 0>*</color>";
            this.label3.AllowHtmlString = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 64);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(28, 13);
            this.label1.TabIndex = 2009;
            this.label1.Text = "Tên  <color=255, 0, 0>*</color>";
            this.label1.AllowHtmlString = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 90);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(34, 13);
            this.label4.TabIndex = 2012;
            this.label4.Text = "Mô tả";
            // 
            // txtMoTa
            // 
            this.txtMoTa.EnterMoveNextControl = true;
            this.txtMoTa.Location = new System.Drawing.Point(55, 87);
            this.txtMoTa.Name = "txtMoTa";
            this.txtMoTa.Size = new System.Drawing.Size(329, 20);
            this.txtMoTa.TabIndex = 4;
            // 
            // txtMa
            // 
            this.txtMa.EnterMoveNextControl = true;
            this.txtMa.Location = new System.Drawing.Point(55, 35);
            this.txtMa.Name = "txtMa";
            this.txtMa.Size = new System.Drawing.Size(127, 20);
            this.txtMa.TabIndex = 1;
            // 
            // FrmEditLoaiPhieuClinic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(401, 173);
            this.Controls.Add(this.txtMoTa);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtMa);
            this.Controls.Add(this.txtTen);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Name = "FrmEditLoaiPhieuClinic";
            this.Text = "Thông tin loại phiếu";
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
            ((System.ComponentModel.ISupportInitialize)txtTen.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtMoTa.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtMa.Properties).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
