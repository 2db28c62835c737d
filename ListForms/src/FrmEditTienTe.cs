/*
 * Edits one currency record in a dialog built on FrmBaseEditForm. The constructor stores the
 * record in _DoiTuong, and FillData loads the pricing-method combo and then either starts a new
 * record with defaults or copies the record's fields into the editors. CheckFullInfo rejects
 * incomplete input by throwing, and SetDoiTuongProperties writes the editor values back into
 * _DoiTuong. _EditState is set in FillData and read in SetDoiTuongProperties, so FillData has to
 * run before the values are written back.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using GeneralLibs;
using BasicForms;
using Lists;
using CustomSecurity;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo.Layout;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors;
using ReportTemplates;
using Spire.Doc;
using DevExpress.XtraEditors.Registrator;

namespace ListForms
{
    /// <summary>
    /// Edit form for one currency. A null TienTe means a new record, and otherwise the given record
    /// is edited.
    /// </summary>
    public class FrmEditTienTe : FrmBaseEditForm
    {
        #region Fields/Properties
        /// <summary>
        /// Rate editor with a numeric "c" mask from the designer. SetDoiTuongProperties casts its
        /// EditValue straight to decimal.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit numTxtTyGia;
        private DevExpress.XtraEditors.TextEdit txtTen;
        /// <summary>
        /// The RegEx mask \p{Lu}+ accepts only one or more uppercase letters, so codes such as
        /// "USD" can be typed but digits or lowercase letters cannot.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit txtMa;
        private DevExpress.XtraEditors.LabelControl label5;
        private DevExpress.XtraEditors.LabelControl lblTyGia;
        private DevExpress.XtraEditors.LabelControl label6;
        private DevExpress.XtraEditors.LabelControl lblPpChenhTyGia;
        /// <summary>
        /// Value column is set to "ID" in FillData, so EditValue holds the chosen method's Guid or
        /// null.
        /// </summary>
        private CustomControls.MultiSearchDropDown cmbPhuongPhapTinhChenhTyGia;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructor
        public FrmEditTienTe(TienTe tienTe)
        {
            // Must run first, because it creates numTxtTyGia, which the formatting call below
            // uses.
            InitializeComponent();
            // Stored as given. FillData reads it to decide between create and edit, and replaces
            // null with a fresh record.
            _DoiTuong = tienTe;
            // Applies the exchange-rate number format to the rate box.
            FormatTextEdit(numTxtTyGia, TextFormatType.Money);
        }
        #endregion

        #region Methods

        #region Override Methods
        protected override void FillData()
        {
            // The combo lists the inventory pricing methods, showing Ma and Ten. Its value is the
            // selected method's ID.
            cmbPhuongPhapTinhChenhTyGia.DataSource = DanhMucPhuongPhapTinhGiaTonKho.GetAll().DataView;
            cmbPhuongPhapTinhChenhTyGia.DisplayColumn = "Ten";
            cmbPhuongPhapTinhChenhTyGia.ValueColumn = "ID";
            cmbPhuongPhapTinhChenhTyGia.AddVisibleColumn("Ma", "Mã");
            cmbPhuongPhapTinhChenhTyGia.AddVisibleColumn("Ten", "Tên");
            // Puts the cursor in the code box when the form opens.
            txtMa.Select();
            if (_DoiTuong == null)
            {
                Text = "Thêm mới tiền tệ";
                // A new currency starts with a rate of 1 and the method whose Ma is "BQSMLN". The
                // lookup result is dereferenced, so that method must exist.
                _DoiTuong = DanhMucTienTe.GetAll().NewDoiTuong();
                numTxtTyGia.EditValue = 1m;
                cmbPhuongPhapTinhChenhTyGia.EditValue = DanhMucPhuongPhapTinhGiaTonKho.Instance.GetByProperty("Ma", "BQSMLN").ID;
                // Read by SetDoiTuongProperties, which sets LaTienHoachToan only for new records.
                _EditState = EditState.CreatingNew;
            }
            else
            {
                Text = "Sửa thông tin tiền tệ";
                txtMa.Text = (_DoiTuong as TienTe).Ma;
                txtTen.Text = (_DoiTuong as TienTe).Ten;
                numTxtTyGia.EditValue = (_DoiTuong as TienTe).TyGia;
                cmbPhuongPhapTinhChenhTyGia.EditValue = (_DoiTuong as TienTe).PhuongPhapTinhGiaTonKhoID;
                // Marks the record for update rather than insert. The base-currency check below
                // may still overwrite the rate shown.
                _EditState = EditState.Modifying;
                // For the base currency the rate is shown as 1, and both the rate and the method
                // are locked.
                if ((_DoiTuong as TienTe).LaTienHoachToan)
                {
                    // Overwrites the rate loaded just above, so the stored rate of the base
                    // currency is never shown. Because the box is disabled, saving writes back 1.
                    numTxtTyGia.EditValue = 1m;
                    numTxtTyGia.Enabled = false;
                    cmbPhuongPhapTinhChenhTyGia.Enabled = false;
                }
            }
        }

        protected override bool CheckFullInfo()
        {
            // Each missing field throws a CustomException with a message, so this method never
            // returns false.
            if (txtMa.Text == "") throw new CustomException("Chưa điền mã", ExceptionType.GeneralUserError);
            // Checks run in order and stop at the first failure. With both code and name empty,
            // only the missing-code message appears.
            if (txtTen.Text == "") throw new CustomException("Chưa điền tên", ExceptionType.GeneralUserError);
            // Tests the displayed text only. A filled box can still hold a value whose type fails
            // the decimal cast later.
            if (numTxtTyGia.Text == "") throw new CustomException("Chưa điền tỷ giá", ExceptionType.GeneralUserError);
            // Only a Guid counts as a selection. Null or any other value is rejected.
            if (!(cmbPhuongPhapTinhChenhTyGia.EditValue is Guid)) throw new CustomException("Chưa chọn pp tính giá tồn kho", ExceptionType.GeneralUserError);
            return true;
        }

        /// <summary>
        /// The code is trimmed before it is stored, while the name is stored as typed. The casts
        /// rely on the checks in CheckFullInfo.
        /// </summary>
        protected override void SetDoiTuongProperties()
        {
            (_DoiTuong as TienTe).Ma = txtMa.Text.Trim();
            (_DoiTuong as TienTe).Ten = txtTen.Text;
            // EditValue must hold a boxed decimal. Any other type makes the decimal cast throw.
            Type type = numTxtTyGia.EditValue.GetType();
            (_DoiTuong as TienTe).TyGia = (decimal)numTxtTyGia.EditValue;
            // New currencies are never the base currency. When editing, the stored flag is kept
            // because it is not assigned here.
            if (_EditState == EditState.CreatingNew) (_DoiTuong as TienTe).LaTienHoachToan = false;
            (_DoiTuong as TienTe).PhuongPhapTinhGiaTonKhoID = (Guid)cmbPhuongPhapTinhChenhTyGia.EditValue;
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless InitializeComponent creates it, and this guard handles
            // that case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditTienTe));
            this.numTxtTyGia = new DevExpress.XtraEditors.TextEdit();
            this.txtTen = new DevExpress.XtraEditors.TextEdit();
            this.txtMa = new DevExpress.XtraEditors.TextEdit();
            this.label5 = new DevExpress.XtraEditors.LabelControl();
            this.lblTyGia = new DevExpress.XtraEditors.LabelControl();
            this.label6 = new DevExpress.XtraEditors.LabelControl();
            this.lblPpChenhTyGia = new DevExpress.XtraEditors.LabelControl();
            this.cmbPhuongPhapTinhChenhTyGia = new CustomControls.MultiSearchDropDown();
            ((System.ComponentModel.ISupportInitialize)(this.numTxtTyGia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // divBottom
            // 
            this.divBottom.Location = new System.Drawing.Point(-3, 135);
            this.divBottom.Size = new System.Drawing.Size(334, 15);
            // 
            // btnSave
            // 
            this.btnSave.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.ImageOptions.Image")));
            this.btnSave.Location = new System.Drawing.Point(149, 156);
            // 
            // btnClose
            // 
            this.btnClose.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.ImageOptions.Image")));
            this.btnClose.Location = new System.Drawing.Point(256, 156);
            this.toolTipShortCut.SetToolTip(this.btnClose, "Esc");
            // 
            // btnLuuThem
            // 
            this.btnLuuThem.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("btnLuuThem.ImageOptions.Image")));
            this.btnLuuThem.Location = new System.Drawing.Point(569, 482);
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
            this.lblTitle.Size = new System.Drawing.Size(331, 24);
            this.lblTitle.Text = "Tiền tệ";
            // 
            // numTxtTyGia
            // 
            this.numTxtTyGia.Location = new System.Drawing.Point(113, 89);
            this.numTxtTyGia.Name = "numTxtTyGia";
            this.numTxtTyGia.Properties.DisplayFormat.FormatString = "c";
            this.numTxtTyGia.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.numTxtTyGia.Properties.EditFormat.FormatString = "c";
            this.numTxtTyGia.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.numTxtTyGia.Properties.Mask.EditMask = "c";
            this.numTxtTyGia.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.numTxtTyGia.Size = new System.Drawing.Size(208, 20);
            this.numTxtTyGia.TabIndex = 2;
            // 
            // txtTen
            // 
            this.txtTen.Location = new System.Drawing.Point(113, 62);
            this.txtTen.Name = "txtTen";
            this.txtTen.Size = new System.Drawing.Size(208, 20);
            this.txtTen.TabIndex = 1;
            // 
            // txtMa
            // 
            this.txtMa.Location = new System.Drawing.Point(113, 36);
            this.txtMa.Name = "txtMa";
            this.txtMa.Properties.Mask.EditMask = @"\p{Lu}+";
            this.txtMa.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtMa.Size = new System.Drawing.Size(208, 20);
            this.txtMa.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.AllowHtmlString = true;
            this.label5.Location = new System.Drawing.Point(52, 39);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(57, 13);
            this.label5.TabIndex = 2006;
            this.label5.Text = "Mã tiền tệ <color=255, 0, 0>*</color>";
            // 
            // lblTyGia
            // 
            this.lblTyGia.AllowHtmlString = true;
            this.lblTyGia.Location = new System.Drawing.Point(71, 92);
            this.lblTyGia.Name = "lblTyGia";
            this.lblTyGia.Size = new System.Drawing.Size(38, 13);
            this.lblTyGia.TabIndex = 2007;
            this.lblTyGia.Text = "Tỷ giá <color=255, 0, 0>*</color>";
            // 
            // label6
            // 
            this.label6.AllowHtmlString = true;
            this.label6.Location = new System.Drawing.Point(48, 65);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(61, 13);
            this.label6.TabIndex = 2009;
            this.label6.Text = "Tên tiền tệ <color=255, 0, 0>*</color>";
            // 
            // lblPpChenhTyGia
            // 
            this.lblPpChenhTyGia.AllowHtmlString = true;
            this.lblPpChenhTyGia.Location = new System.Drawing.Point(5, 116);
            this.lblPpChenhTyGia.Name = "lblPpChenhTyGia";
            this.lblPpChenhTyGia.Size = new System.Drawing.Size(104, 13);
            this.lblPpChenhTyGia.TabIndex = 2031;
            this.lblPpChenhTyGia.Text = "PP tính chênh tỷ giá <color=255, 0, 0>*</color>";
            // 
            // cmbPhuongPhapTinhChenhTyGia
            // 
            this.cmbPhuongPhapTinhChenhTyGia.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbPhuongPhapTinhChenhTyGia.DataSource = null;
            this.cmbPhuongPhapTinhChenhTyGia.DisplayColumn = null;
            this.cmbPhuongPhapTinhChenhTyGia.EditValue = null;
            this.cmbPhuongPhapTinhChenhTyGia.Location = new System.Drawing.Point(113, 115);
            this.cmbPhuongPhapTinhChenhTyGia.Name = "cmbPhuongPhapTinhChenhTyGia";
            this.cmbPhuongPhapTinhChenhTyGia.PopupHeight = 293;
            this.cmbPhuongPhapTinhChenhTyGia.PopupWidth = 328;
            this.cmbPhuongPhapTinhChenhTyGia.SearchWithNumber = true;
            this.cmbPhuongPhapTinhChenhTyGia.ShouldSkipChangingEnterToTab = false;
            this.cmbPhuongPhapTinhChenhTyGia.ShowAddButton = false;
            this.cmbPhuongPhapTinhChenhTyGia.Size = new System.Drawing.Size(208, 20);
            this.cmbPhuongPhapTinhChenhTyGia.SortColumn = "";
            this.cmbPhuongPhapTinhChenhTyGia.TabIndex = 2032;
            this.cmbPhuongPhapTinhChenhTyGia.ValueColumn = null;
            // 
            // FrmEditTienTe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(331, 191);
            this.Controls.Add(this.cmbPhuongPhapTinhChenhTyGia);
            this.Controls.Add(this.lblPpChenhTyGia);
            this.Controls.Add(this.numTxtTyGia);
            this.Controls.Add(this.txtTen);
            this.Controls.Add(this.txtMa);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblTyGia);
            this.Controls.Add(this.label6);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("FrmEditTienTe.IconOptions.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FrmEditTienTe";
            this.Text = "Tiền tệ";
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.btnLuuThem, 0);
            this.Controls.SetChildIndex(this.divBottom, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.lblTyGia, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.txtMa, 0);
            this.Controls.SetChildIndex(this.txtTen, 0);
            this.Controls.SetChildIndex(this.numTxtTyGia, 0);
            this.Controls.SetChildIndex(this.lblPpChenhTyGia, 0);
            this.Controls.SetChildIndex(this.cmbPhuongPhapTinhChenhTyGia, 0);
            ((System.ComponentModel.ISupportInitialize)(this.numTxtTyGia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
