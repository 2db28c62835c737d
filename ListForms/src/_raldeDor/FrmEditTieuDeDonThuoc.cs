/*
 * Edits the name of one prescription title. The constructor stores the title. FillData either
 * creates a new one through the catalog or shows the stored name. CheckFullInfo throws a
 * CustomException when the name box is empty, and SetDoiTuongProperties copies the box text back
 * onto the title.
 */
using DevExpress.XtraEditors;
using GeneralLibs;
using Lists;
using System.ComponentModel;
using System.Windows.Forms;

namespace ListForms._raldeDor
{
    /// <summary>
    /// Edit form for one prescription title; a null title opens it in insert mode.
    /// </summary>
    public class FrmEditTieuDeDonThuoc : FrmBaseEditForm
    {
        private LabelControl label3;
        private TextEdit txtHoTen;
        private IContainer components;
        /// <summary>
        /// The list form passes null for a new title and the looked-up title when editing.
        /// </summary>
        public FrmEditTieuDeDonThuoc(TieuDeDonThuoc TieuDeDonThuoc)
        {
            InitializeComponent();
            _DoiTuong = TieuDeDonThuoc;
        }

        protected override void FillData()
        {
            txtHoTen.Select();

            if (_DoiTuong == null)
            {
                this.Text = "Thêm mới tiêu đề đơn thuốc";
                // A new object is made here so SetDoiTuongProperties always has a target to write
                // to.
                _DoiTuong = DanhMucTieuDeDonThuoc.Instance.NewDoiTuong();
                _EditState = EditState.CreatingNew;
            }
            else
            {
                this.Text = "Sửa thông tin tiêu đề đơn thuốc";
                txtHoTen.Text = (_DoiTuong as TieuDeDonThuoc).Ten;
                _EditState = EditState.Modifying;
            }
        }

        protected override bool CheckFullInfo()
        {
            // Unlike the general catalog form, the text is not trimmed, so a name made only of
            // spaces passes this check.
            if (txtHoTen.Text == "")
            {
                txtHoTen.Focus();
                throw new CustomException("Chưa điền tên tiêu đề đơn thuốc", ExceptionType.GeneralUserError);
            }
            return true;
        }

        /// <summary>
        /// The text is copied unchanged, so surrounding spaces are kept in the stored name.
        /// </summary>
        protected override void SetDoiTuongProperties()
        {
            (_DoiTuong as TieuDeDonThuoc).Ten = txtHoTen.Text;
        }

        /// <summary>
        /// Designer layout with one labelled name box and the inherited save and close buttons.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditTieuDeDonThuoc));
            label3 = new LabelControl();
            txtHoTen = new TextEdit();
            ((ISupportInitialize)txtHoTen.Properties).BeginInit();
            SuspendLayout();
            // 
            // divBottom
            // 
            divBottom.Location = new System.Drawing.Point(-3, 73);
            divBottom.Size = new System.Drawing.Size(501, 15);
            // 
            // btnSave
            // 
            btnSave.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnSave.ImageOptions.Image");
            btnSave.Location = new System.Drawing.Point(323, 94);
            btnSave.Size = new System.Drawing.Size(94, 23);
            // 
            // btnClose
            // 
            btnClose.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnClose.ImageOptions.Image");
            btnClose.Location = new System.Drawing.Point(423, 94);
            toolTipShortCut.SetToolTip(btnClose, "Esc");
            // 
            // btnLuuThem
            // 
            btnLuuThem.ImageOptions.Image = (System.Drawing.Image)resources.GetObject("btnLuuThem.ImageOptions.Image");
            btnLuuThem.Location = new System.Drawing.Point(570, 372);
            toolTipShortCut.SetToolTip(btnLuuThem, "F2");
            // 
            // lblTitle
            // 
            lblTitle.Appearance.BackColor = System.Drawing.Color.Transparent;
            lblTitle.Appearance.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTitle.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            lblTitle.Appearance.Options.UseBackColor = true;
            lblTitle.Appearance.Options.UseFont = true;
            lblTitle.Appearance.Options.UseForeColor = true;
            lblTitle.Appearance.Options.UseTextOptions = true;
            lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            lblTitle.Size = new System.Drawing.Size(498, 24);
            lblTitle.Text = "Tiêu đề đơn thuốc";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(12, 48);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(112, 13);
            label3.TabIndex = 2008;
            label3.Text = "Tên tiêu đề đơn thuốc <color=255, 0, 0>*</color>";
            label3.AllowHtmlString = true;
            // 
            // txtHoTen
            // 
            txtHoTen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            txtHoTen.EnterMoveNextControl = true;
            txtHoTen.Location = new System.Drawing.Point(139, 45);
            txtHoTen.Name = "txtHoTen";
            txtHoTen.Size = new System.Drawing.Size(347, 20);
            txtHoTen.TabIndex = 1;
            // 
            // FrmEditTieuDeDonThuoc
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            ClientSize = new System.Drawing.Size(498, 129);
            Controls.Add(txtHoTen);
            Controls.Add(label3);
            IconOptions.Icon = (System.Drawing.Icon)resources.GetObject("FrmEditTieuDeDonThuoc.IconOptions.Icon");
            Location = new System.Drawing.Point(0, 0);
            Name = "FrmEditTieuDeDonThuoc";
            Text = "Thông tin Tiêu đề đơn thuốc";
            Controls.SetChildIndex(btnSave, 0);
            Controls.SetChildIndex(label3, 0);
            Controls.SetChildIndex(txtHoTen, 0);
            Controls.SetChildIndex(btnLuuThem, 0);
            Controls.SetChildIndex(divBottom, 0);
            Controls.SetChildIndex(lblTitle, 0);
            Controls.SetChildIndex(btnClose, 0);
            ((ISupportInitialize)txtHoTen.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
