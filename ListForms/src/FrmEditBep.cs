/*
 * Edit dialog for a kitchen record, which holds a code, a name, two addresses and a linked
 * customer. FillData fills the customer drop-down and then either creates a new record or copies
 * an existing record's fields into the controls, setting the edit state as it goes. CheckFullInfo
 * throws a CustomException when the code, the name or the customer is missing.
 * SetDoiTuongProperties reads the edit state that FillData set, checks for a duplicate code when
 * creating, and copies the control values back onto the record.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Lists;
using BasicForms;
using DevExpress.XtraEditors;
using GeneralLibs;

namespace ListForms
{
    public class FrmEditBep : FrmBaseEditForm
    {
        private DevExpress.XtraEditors.TextEdit txtTen;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.MemoEdit txtDiaChi;
        private DevExpress.XtraEditors.TextEdit txtMa;
        protected System.Windows.Forms.Label label8;
        /// <summary>
        /// Holds the selected customer's ID from the "ID" column, which CheckFullInfo and
        /// SetDoiTuongProperties treat as a Guid.
        /// </summary>
        private CustomControls.MultiSearchDropDown cmbNCC;
        private Label label4;
        private MemoEdit txtDiaChiNhanHang;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Passing null opens the form to create a new kitchen; otherwise the given record is
        /// edited.
        /// </summary>
        public FrmEditBep(Bep Bep)
        {
            InitializeComponent();
            // The record is stored as given, so null stays null until FillData swaps in a new
            // record.
            _DoiTuong = Bep;
        }

        protected override void FillData()
        {
            // The customer drop-down lists customers by name and stores the selected customer's
            // ID.
            cmbNCC.DataSource = ((DanhMucDoiTuong)DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang()).DataView;
            cmbNCC.DisplayColumn = "Ten";
            cmbNCC.ValueColumn = "ID";
            cmbNCC.AddVisibleColumn("Ma", "Mã");
            cmbNCC.AddVisibleColumn("Ten", "Tên");

            // Puts the cursor in the code field first, whichever mode the form opens in.
            txtMa.Select();

            if (this._DoiTuong == null)
            {
                this.Text = "Thêm mới bếp";
                // A new record is created only when no object was passed in, and the state then
                // controls the duplicate-code check on save.
                this._DoiTuong = DanhMucBep.Instance.NewDoiTuong();
                this._EditState = EditState.CreatingNew;
            }
            else
            {
                this.Text = "Sửa thông tin bếp";
                this.txtTen.Text = (this._DoiTuong as Bep).Ten;
                this.txtMa.Text = (this._DoiTuong as Bep).Ma;
                // Text1 holds the address and Text2 the delivery address.
                this.txtDiaChi.Text = (this._DoiTuong as Bep).Text1;
                this.txtDiaChiNhanHang.Text = (this._DoiTuong as Bep).Text2;
                // The drop-down is given the stored customer ID, which matches against the
                // ValueColumn set above, so the drop-down must be bound before this line runs.
                this.cmbNCC.EditValue = (this._DoiTuong as Bep).DoiTuongNghiepVuID;

                this._EditState = EditState.Modifying;
            }
        }

        protected override bool CheckFullInfo()
        {
            // Checks run in the order code, name, customer, so only the first missing field is
            // reported; the text is not trimmed here, so a code made only of spaces passes.
            if (txtMa.Text == "")
                throw new CustomException("Chưa điền mã Bep", ExceptionType.GeneralUserError);

            if (txtTen.Text == "")
                throw new CustomException("Chưa điền tên Bep", ExceptionType.GeneralUserError);

            // The cast assumes the drop-down value is a Guid; any other non-null type throws here.
            if (cmbNCC.EditValue == null || (Guid)cmbNCC.EditValue == Guid.Empty)
            {
                // Focus moves to the drop-down before the throw so the user is left on the missing
                // field.
                cmbNCC.Focus();
                throw new CustomException("Cần chọn khách hàng", ExceptionType.GeneralUserError);
            }
            return true;
        }

        protected override void SetDoiTuongProperties()
        {
            // Duplicate codes are checked only when creating, so editing an existing kitchen does
            // not check its code against others.
            if (this._EditState == EditState.CreatingNew)
            {
                // Single quotes are doubled before the code goes into the query; the code is
                // trimmed for the check but saved untrimmed below.
                string strSQL = string.Format("SELECT * FROM A0_Bep WHERE Ma = N'{0}'", this.txtMa.Text.Trim().Replace("'", "''"));
                DataTable cashier = CommonLib.GetDataBySql(strSQL);
                // Any existing row with the same code blocks creation, and the message names the
                // first match.
                if (cashier != null && cashier.Rows.Count > 0)
                    throw new CustomException("Mã bếp này đã tồn tại trong danh mục với tên: " + CommonLib.ConvertToString(cashier.Rows[0]["Ten"]));
            }
            (this._DoiTuong as Bep).Ma = this.txtMa.Text;
            (this._DoiTuong as Bep).Ten = this.txtTen.Text;
            (this._DoiTuong as Bep).Text1 = this.txtDiaChi.Text;
            (this._DoiTuong as Bep).Text2 = this.txtDiaChiNhanHang.Text;
            (this._DoiTuong as Bep).DoiTuongNghiepVuID = CommonLib.ConvertToGuid(this.cmbNCC.EditValue);
        }

        private void txtMa_EditValueChanged(object sender, EventArgs e)
        {

        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The container, and through it both image-free designer components it owns, is
            // released only on an explicit dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtTen = new DevExpress.XtraEditors.TextEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDiaChi = new DevExpress.XtraEditors.MemoEdit();
            this.txtMa = new DevExpress.XtraEditors.TextEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbNCC = new CustomControls.MultiSearchDropDown();
            this.label4 = new System.Windows.Forms.Label();
            this.txtDiaChiNhanHang = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiaChi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiaChiNhanHang.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // divBottom
            // 
            this.divBottom.Location = new System.Drawing.Point(-3, 219);
            this.divBottom.Size = new System.Drawing.Size(545, 15);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(367, 240);
            this.btnSave.Size = new System.Drawing.Size(94, 23);
            this.toolTipShortCut.SetToolTip(this.btnSave, "F5");
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(467, 240);
            this.toolTipShortCut.SetToolTip(this.btnClose, "Esc");
            // 
            // btnLuuThem
            // 
            this.btnLuuThem.Location = new System.Drawing.Point(614, 518);
            this.toolTipShortCut.SetToolTip(this.btnLuuThem, "F2");
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTitle.Size = new System.Drawing.Size(542, 24);
            this.lblTitle.Text = "Bếp";
            // 
            // txtTen
            // 
            this.txtTen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTen.Location = new System.Drawing.Point(113, 61);
            this.txtTen.Name = "txtTen";
            this.txtTen.Size = new System.Drawing.Size(421, 20);
            this.txtTen.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 37);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(21, 13);
            this.label3.TabIndex = 2008;
            this.label3.Text = "Mã";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 102);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(39, 13);
            this.label2.TabIndex = 2010;
            this.label2.Text = "Địa chỉ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 64);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 13);
            this.label1.TabIndex = 2009;
            this.label1.Text = "Tên";
            // 
            // txtDiaChi
            // 
            this.txtDiaChi.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDiaChi.Location = new System.Drawing.Point(113, 87);
            this.txtDiaChi.Name = "txtDiaChi";
            this.txtDiaChi.Size = new System.Drawing.Size(421, 41);
            this.txtDiaChi.TabIndex = 2;
            // 
            // txtMa
            // 
            this.txtMa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMa.Location = new System.Drawing.Point(113, 35);
            this.txtMa.Name = "txtMa";
            this.txtMa.Size = new System.Drawing.Size(421, 20);
            this.txtMa.TabIndex = 0;
            this.txtMa.EditValueChanged += new System.EventHandler(this.txtMa_EditValueChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(12, 185);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(63, 13);
            this.label8.TabIndex = 2034;
            this.label8.Text = "Khách hàng";
            // 
            // cmbNCC
            // 
            this.cmbNCC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbNCC.DataSource = null;
            this.cmbNCC.DataSourceRef = null;
            this.cmbNCC.DisplayColumn = null;
            this.cmbNCC.EditValue = null;
            this.cmbNCC.Location = new System.Drawing.Point(113, 181);
            this.cmbNCC.Name = "cmbNCC";
            this.cmbNCC.PopupHeight = 293;
            this.cmbNCC.PopupWidth = 328;
            this.cmbNCC.SearchWithNumber = true;
            this.cmbNCC.ShouldSkipChangingEnterToTab = false;
            this.cmbNCC.ShowAddButton = false;
            this.cmbNCC.Size = new System.Drawing.Size(421, 20);
            this.cmbNCC.SortColumn = "";
            this.cmbNCC.TabIndex = 5;
            this.cmbNCC.ValueColumn = null;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 149);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(93, 13);
            this.label4.TabIndex = 2010;
            this.label4.Text = "Địa chỉ nhận hàng";
            // 
            // txtDiaChiNhanHang
            // 
            this.txtDiaChiNhanHang.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDiaChiNhanHang.Location = new System.Drawing.Point(113, 134);
            this.txtDiaChiNhanHang.Name = "txtDiaChiNhanHang";
            this.txtDiaChiNhanHang.Size = new System.Drawing.Size(421, 41);
            this.txtDiaChiNhanHang.TabIndex = 3;
            // 
            // FrmEditBep
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(542, 275);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.cmbNCC);
            this.Controls.Add(this.txtDiaChiNhanHang);
            this.Controls.Add(this.txtDiaChi);
            this.Controls.Add(this.txtMa);
            this.Controls.Add(this.txtTen);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "FrmEditBep";
            this.Text = "Thông tin bếp";
            this.Controls.SetChildIndex(this.btnLuuThem, 0);
            this.Controls.SetChildIndex(this.divBottom, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.txtTen, 0);
            this.Controls.SetChildIndex(this.txtMa, 0);
            this.Controls.SetChildIndex(this.txtDiaChi, 0);
            this.Controls.SetChildIndex(this.txtDiaChiNhanHang, 0);
            this.Controls.SetChildIndex(this.cmbNCC, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            ((System.ComponentModel.ISupportInitialize)(this.txtTen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiaChi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDiaChiNhanHang.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
