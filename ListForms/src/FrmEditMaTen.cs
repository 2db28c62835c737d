/*
 * Edits one code-and-name row of whatever catalog it is given. FillData either makes a new object
 * through the supplied factory or copies the existing Ma and Ten into the text boxes.
 * CheckFullInfo requires both fields to be non-blank. SetDoiTuongProperties rejects a code that
 * another live row already uses, then writes the trimmed values back. The default-account dropdown
 * is shown and saved only when the row's table has the TaiKhoanThanhToanMacDinhID column, so one
 * form serves catalogs with and without it. FillData must run before SetDoiTuongProperties,
 * because a new object exists only after it.
 */
using System;
using System.Data;
using GeneralLibs;
using Lists;

namespace ListForms
{
    /// <summary>
    /// Editor of the small catalogs that hold only a code and a name (login and logout reasons,
    /// payment methods...). When the catalog's table has a TaiKhoanThanhToanMacDinhID column, a
    /// default payment account can be chosen too.
    /// </summary>
    public class FrmEditMaTen : FrmBaseEditForm
    {
        private DevExpress.XtraEditors.TextEdit txtMa;
        private DevExpress.XtraEditors.TextEdit txtTen;
        private DevExpress.XtraEditors.LabelControl lblMa;
        private DevExpress.XtraEditors.LabelControl lblTen;
        private DevExpress.XtraEditors.LabelControl lblTaiKhoan;
        private CustomControls.MultiSearchDropDown cmbTaiKhoan;
        private System.ComponentModel.IContainer components = null;

        private readonly DanhMucDoiTuong _DanhMuc;
        /// <summary>
        /// The factory is called once, in FillData, when the form was opened with a null object.
        /// The row it returns must have Ma and Ten columns.
        /// </summary>
        private readonly Func<DoiTuong> _TaoMoi;
        private readonly string _TenLoai;
        private const string CotTaiKhoan = "TaiKhoanThanhToanMacDinhID";

        /// <param name="doiTuong">the object to edit, or null to create one with taoMoi</param>
        public FrmEditMaTen(DoiTuong doiTuong, DanhMucDoiTuong danhMuc, Func<DoiTuong> taoMoi, string tenLoai)
        {
            InitializeComponent();
            this._DoiTuong = doiTuong;
            _DanhMuc = danhMuc;
            _TaoMoi = taoMoi;
            _TenLoai = tenLoai;
        }

        private bool CoTaiKhoan
        {
            // This is false while _DoiTuong is null. Until FillData has created the new object,
            // the account controls count as absent.
            get { return _DoiTuong != null && _DoiTuong.DataRow.Table.Columns.Contains(CotTaiKhoan); }
        }

        protected override void FillData()
        {
            if (this._DoiTuong == null)
            {
                this.Text = "Thêm mới " + _TenLoai;
                this._DoiTuong = _TaoMoi();
                DataRow r = this._DoiTuong.DataRow;
                // The flag is set only if the column exists, because this form also serves tables
                // that lack it. A new row is marked as not built-in.
                if (r.Table.Columns.Contains("IsBuiltInRecord")) r["IsBuiltInRecord"] = false;
                this._EditState = EditState.CreatingNew;
            }
            else
            {
                this.Text = "Sửa " + _TenLoai;
                txtMa.Text = CommonLib.ConvertToString(_DoiTuong.DataRow["Ma"]);
                txtTen.Text = CommonLib.ConvertToString(_DoiTuong.DataRow["Ten"]);
                this._EditState = EditState.Modifying;
            }
            this.lblTitle.Text = this.Text;
            // This is evaluated after the new object exists, so for a new row it reflects the
            // table that the factory produced.
            lblTaiKhoan.Visible = cmbTaiKhoan.Visible = CoTaiKhoan;
            if (CoTaiKhoan)
            {
                cmbTaiKhoan.DataSource = ((DanhMucDoiTuong)DanhMucTaiKhoan.Instance).DataView;
                cmbTaiKhoan.DisplayColumn = "SoHieu";
                cmbTaiKhoan.ValueColumn = "ID";
                cmbTaiKhoan.AddVisibleColumn("SoHieu", "Số hiệu");
                cmbTaiKhoan.AddVisibleColumn("Ten", "Tên");
                // Only a Guid is put into the dropdown. DBNull or any other value leaves it empty.
                if (_DoiTuong.DataRow[CotTaiKhoan] is Guid)
                    cmbTaiKhoan.EditValue = _DoiTuong.DataRow[CotTaiKhoan];
            }
            txtMa.Select();
        }

        protected override bool CheckFullInfo()
        {
            // A value made only of spaces counts as empty. The failing box gets focus before the
            // exception is thrown.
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
            return true;
        }

        protected override void SetDoiTuongProperties()
        {
            string ma = txtMa.Text.Trim();
            // The duplicate check runs over the whole table and ignores case. Deleted rows and the
            // row being edited are skipped, so saving an unchanged code succeeds, while "ab"
            // clashes with another row's "AB".
            foreach (DataRow r in _DanhMuc.DataTable.Rows)
            {
                if (r.RowState == DataRowState.Deleted || r == _DoiTuong.DataRow) continue;
                if (string.Equals(CommonLib.ConvertToString(r["Ma"]), ma, StringComparison.OrdinalIgnoreCase))
                    throw new CustomException("Mã này đã có với tên: " + CommonLib.ConvertToString(r["Ten"]), ExceptionType.SoChungTuDaCo);
            }
            // These values are written only after the duplicate scan passes, so a rejected code
            // leaves the row unchanged.
            _DoiTuong.DataRow["Ma"] = ma;
            _DoiTuong.DataRow["Ten"] = txtTen.Text.Trim();
            // Anything other than a Guid in the dropdown clears the account to DBNull.
            if (CoTaiKhoan)
                _DoiTuong.DataRow[CotTaiKhoan] = (cmbTaiKhoan.EditValue is Guid) ? cmbTaiKhoan.EditValue : DBNull.Value;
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
        /// <summary>
        /// Designer layout. The red asterisk on the Mã and Tên labels marks the two fields that
        /// CheckFullInfo requires.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtMa = new DevExpress.XtraEditors.TextEdit();
            this.txtTen = new DevExpress.XtraEditors.TextEdit();
            this.lblMa = new DevExpress.XtraEditors.LabelControl();
            this.lblTen = new DevExpress.XtraEditors.LabelControl();
            this.lblTaiKhoan = new DevExpress.XtraEditors.LabelControl();
            this.cmbTaiKhoan = new CustomControls.MultiSearchDropDown();
            ((System.ComponentModel.ISupportInitialize)(this.txtMa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTen.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(400, 24);
            // 
            // lblMa / txtMa
            // 
            this.lblMa.AllowHtmlString = true;
            this.lblMa.Location = new System.Drawing.Point(12, 40);
            this.lblMa.Name = "lblMa";
            this.lblMa.Text = "Mã <color=255, 0, 0>*</color>";
            this.txtMa.Location = new System.Drawing.Point(100, 37);
            this.txtMa.Name = "txtMa";
            this.txtMa.Size = new System.Drawing.Size(288, 20);
            this.txtMa.TabIndex = 0;
            // 
            // lblTen / txtTen
            // 
            this.lblTen.AllowHtmlString = true;
            this.lblTen.Location = new System.Drawing.Point(12, 66);
            this.lblTen.Name = "lblTen";
            this.lblTen.Text = "Tên <color=255, 0, 0>*</color>";
            this.txtTen.Location = new System.Drawing.Point(100, 63);
            this.txtTen.Name = "txtTen";
            this.txtTen.Size = new System.Drawing.Size(288, 20);
            this.txtTen.TabIndex = 1;
            // 
            // lblTaiKhoan / cmbTaiKhoan
            // 
            this.lblTaiKhoan.Location = new System.Drawing.Point(12, 92);
            this.lblTaiKhoan.Name = "lblTaiKhoan";
            this.lblTaiKhoan.Text = "Tài khoản mặc định";
            this.cmbTaiKhoan.Location = new System.Drawing.Point(120, 89);
            this.cmbTaiKhoan.Name = "cmbTaiKhoan";
            this.cmbTaiKhoan.Size = new System.Drawing.Size(268, 20);
            this.cmbTaiKhoan.TabIndex = 2;
            // 
            // divBottom / buttons
            // 
            this.divBottom.Location = new System.Drawing.Point(-3, 120);
            this.divBottom.Size = new System.Drawing.Size(406, 15);
            this.btnSave.Location = new System.Drawing.Point(151, 141);
            this.btnLuuThem.Location = new System.Drawing.Point(232, 141);
            this.btnClose.Location = new System.Drawing.Point(313, 141);
            // 
            // FrmEditMaTen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(400, 176);
            this.Controls.Add(this.lblMa);
            this.Controls.Add(this.txtMa);
            this.Controls.Add(this.lblTen);
            this.Controls.Add(this.txtTen);
            this.Controls.Add(this.lblTaiKhoan);
            this.Controls.Add(this.cmbTaiKhoan);
            this.Name = "FrmEditMaTen";
            this.Text = "Thông tin";
            ((System.ComponentModel.ISupportInitialize)(this.txtMa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTen.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
