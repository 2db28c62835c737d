/*
 * Edits one reason group that holds only a name. The constructor stores the record, or null, in
 * the inherited _DoiTuong. FillData turns null into a fresh object from DanhMucNhomLyDo and sets
 * _EditState. CheckFullInfo rejects an empty name by throwing, and SetDoiTuongProperties writes
 * the box text back into the object.
 */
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
    /// Edit form for one reason group. A null argument means a new record.
    /// </summary>
    public class FrmEditNhomLyDo : FrmBaseEditForm
    {
        private DevExpress.XtraEditors.TextEdit txtTen;
        private DevExpress.XtraEditors.LabelControl label1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nothing is read from the record here. The name box is filled in FillData.
        /// </summary>
        public FrmEditNhomLyDo(NhomLyDo NhomLyDo)
        {
            InitializeComponent();
            _DoiTuong = (NhomLyDo);
        }

        protected override void FillData()
        {
            // The focus request comes before the mode branch, so the name box is selected in both
            // add and edit mode.
            txtTen.Select();
            // In add mode the object comes from NewDoiTuong and the state is New. Otherwise the
            // stored name is copied into the box and the state is Edit.
            if (_DoiTuong == null)
            {
                this.Text = "Thêm mới nhóm lý do";
                _DoiTuong = DanhMucNhomLyDo.Instance.NewDoiTuong();
                _EditState = EditState.CreatingNew;
            }
            else
            {
                this.Text = "Sửa thông tin nhóm lý do";
                txtTen.Text = (_DoiTuong as NhomLyDo).Ten;
  
                _EditState = EditState.Modifying;
            }
        }
        
        protected override bool CheckFullInfo()
        {
            // Only an exactly empty name is rejected, so a name of spaces passes. The check moves
            // focus to the field and throws rather than returning false.
            if (txtTen.Text == "")
            {
                txtTen.Focus();
                throw new CustomException("Chưa điền tên lý do", ExceptionType.LackOfInputInfo);
            }
            return true;
        }

        /// <summary>
        /// The name is stored exactly as typed, with no trim, so leading and trailing spaces pass
        /// validation and are saved.
        /// </summary>
        protected override void SetDoiTuongProperties()
        {
            (_DoiTuong as NhomLyDo).Ten = txtTen.Text;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtTen = new DevExpress.XtraEditors.TextEdit();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.txtTen.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // divBottom
            // 
            this.divBottom.Location = new System.Drawing.Point(-3, 71);
            this.divBottom.Size = new System.Drawing.Size(368, 15);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(190, 92);
            this.btnSave.Size = new System.Drawing.Size(94, 23);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(290, 92);
            this.toolTipShortCut.SetToolTip(this.btnClose, "Esc");
            // 
            // btnLuuThem
            // 
            this.btnLuuThem.Location = new System.Drawing.Point(437, 370);
            this.toolTipShortCut.SetToolTip(this.btnLuuThem, "F2");
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTitle.Size = new System.Drawing.Size(365, 24);
            this.lblTitle.Text = "Nhóm lý do";
            // 
            // txtTen
            // 
            this.txtTen.EnterMoveNextControl = true;
            this.txtTen.Location = new System.Drawing.Point(74, 45);
            this.txtTen.Name = "txtTen";
            this.txtTen.Size = new System.Drawing.Size(279, 20);
            this.txtTen.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 13);
            this.label1.TabIndex = 2009;
            this.label1.Text = "Tên <color=255, 0, 0>*</color>";
            this.label1.AllowHtmlString = true;
            // 
            // FrmEditNhomLyDo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(365, 127);
            this.Controls.Add(this.txtTen);
            this.Controls.Add(this.label1);
            this.Name = "FrmEditNhomLyDo";
            this.Text = "Thông tin nhóm lý do";
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.txtTen, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnLuuThem, 0);
            this.Controls.SetChildIndex(this.divBottom, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            ((System.ComponentModel.ISupportInitialize)(this.txtTen.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
