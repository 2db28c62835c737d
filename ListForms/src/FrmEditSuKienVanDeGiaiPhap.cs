/*
 * Edit form for one SuKienVanDeGiaiPhap entry, built on FrmBaseEditForm and sharing the inherited
 * _DoiTuong object and _EditState with it. The Load handler enables or disables every input and
 * Save from the Edit bit of the user's rights on the list screen. FillData fills the topic
 * drop-down with the distinct stored ChuDe values. It then either creates a new object and sets
 * CreatingNew, or copies the existing entry into the controls and sets Modifying. CheckFullInfo
 * throws on the first blank field, and SetDoiTuongProperties writes the trimmed texts back, plus
 * the SuKien's ID when one was passed in.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GeneralLibs;
using CustomControls;
using Lists;
using BasicForms;
using CustomSecurity;
using System.Data.SqlClient;

namespace ListForms
{
    /// <summary>
    /// Edit form for one topic entry: symptom, triggering problem, root cause, temporary fix,
    /// permanent fix, and whether employees can see it.
    /// </summary>
    public class FrmEditSuKienVanDeGiaiPhap : FrmBaseEditForm
    {
        /// <summary>
        /// Memo boxes for the five numbered questions, each mapped to one text property of the
        /// entry in FillData and SetDoiTuongProperties.
        /// </summary>
        private DevExpress.XtraEditors.MemoEdit txtHienTuong;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.MemoEdit txtNguyenNhanGayRa;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.MemoEdit txtNguyenNhanCotLoi;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.MemoEdit txtGiaiPhapTamThoi;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.MemoEdit txtGiaiPhapTrietDe;
        private DevExpress.XtraEditors.CheckEdit chkHienThi;
        /// <summary>
        /// The topic picker's Text, not its EditValue, is what CheckFullInfo validates and
        /// SetDoiTuongProperties saves.
        /// </summary>
        private CustomControls.MultiSearchDropDownForReason cmbrChuDe;
        private System.Windows.Forms.Label label29;
        /// <summary>
        /// Null when the one-argument constructor is used; it is read only in
        /// SetDoiTuongProperties.
        /// </summary>
        private SuKien _SuKien = null;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// A null nv puts FillData into add mode. A non-null one is edited in place, because
        /// FillData keeps it as _DoiTuong and SetDoiTuongProperties writes back into that same
        /// object.
        /// </summary>
        public FrmEditSuKienVanDeGiaiPhap(SuKienVanDeGiaiPhap nv)
        {
            InitializeComponent();
            _DoiTuong = nv;
        }

        /// <summary>
        /// Used when the entry belongs to a SuKien. Its ID is copied onto the entry when the form's
        /// values are applied to it.
        /// </summary>
        public FrmEditSuKienVanDeGiaiPhap(SuKienVanDeGiaiPhap nv, SuKien suKien)
        {
            InitializeComponent();
            _DoiTuong = nv;
            _SuKien = suKien;
        }

        #region Form Load / Init
        /// <summary>
        /// Wired to Load in InitializeComponent, so it runs after either constructor and the rights
        /// apply in both add and edit mode.
        /// </summary>
        private void FrmEditSuKienVanDeGiaiPhap_Load(object sender, System.EventArgs e)
        {
            // Skips the rights lookup in the designer, where no current user exists.
            if (this.DesignMode) return;
            // Rights are read for the list screen's name, so edit access here follows the rights
            // on that screen.
            Right right = User.CurUser.GetRight("FrmDanhMucSuKienVanDeGiaiPhap");
            // The Edit bit is tested with a bitwise AND, so other bits in the right value have no
            // effect. A right of zero leaves every input disabled.
            txtNguyenNhanGayRa.Enabled = (right & CustomSecurity.Right.Edit) > 0;
            // Without the Modify bit every input and the save button are disabled. The whole form
            // then becomes read-only.
            txtNguyenNhanCotLoi.Enabled = txtNguyenNhanCotLoi.Enabled = txtHienTuong.Enabled =
            txtGiaiPhapTrietDe.Enabled = txtGiaiPhapTamThoi.Enabled =
            chkHienThi.Enabled = cmbrChuDe.Enabled = btnSave.Enabled = txtNguyenNhanGayRa.Enabled =  ((right & CustomSecurity.Right.Edit) > 0);
            // Hiding Save as well keeps a read-only user from saving through the button.
            btnSave.Visible = ((right & CustomSecurity.Right.Edit) > 0);
        }

        /// <summary>
        /// Prepares the controls: in edit mode it loads the entry's values, in add mode it replaces
        /// the null entry with a new object. Errors are caught at the end, so none leave this
        /// method.
        /// </summary>
        protected override void FillData()
        {
            try
            {
                // Puts focus on the topic drop-down, which also has the lowest TabIndex (1).
                cmbrChuDe.Select();
                // The topic drop-down offers the distinct ChuDe values already stored.
                // ToTable(true, ...) removes duplicates, so a topic used by ten entries appears
                // once.
                DataTable table = DanhMucSuKienVanDeGiaiPhap.Instance.DataTable.DefaultView.ToTable(true, new string[] { "ChuDe" });
                // The column map shows only ChuDe in the popup, and ChuDe is passed as both the
                // display and the value column, so the edit value is the topic text itself.
                Hashtable columns = new Hashtable();
                columns.Add("ChuDe", "ChuDe");
                BasicForms.FrmBase.SetDatasourceToCmbForReason(cmbrChuDe, table.DefaultView, "ChuDe", "ChuDe", columns);
                // A null entry means add mode: a fresh object is created and the state is set to
                // New, so saving inserts instead of updating.
                if (_DoiTuong == null)
                {
                    this.Text = "Thêm mới Vấn đề / Giải pháp";
                    // From here on SetDoiTuongProperties writes into this new object instead of a
                    // caller-supplied one.
                    _DoiTuong = DanhMucSuKienVanDeGiaiPhap.Instance.NewDoiTuong();
                    _EditState = EditState.CreatingNew;
                }
                else
                {
                    try
                    {
                        this.Text = "Sửa thông tin Vấn đề / Giải pháp";
                        // Existing values are copied into the controls; the state becomes Modified
                        // only after every field has loaded.
                        cmbrChuDe.EditValue = (_DoiTuong as SuKienVanDeGiaiPhap).ChuDe;
                        txtHienTuong.EditValue = (_DoiTuong as SuKienVanDeGiaiPhap).HienTuong;
                        txtNguyenNhanGayRa.EditValue = (_DoiTuong as SuKienVanDeGiaiPhap).NguyenNhanGayRa;
                        txtNguyenNhanCotLoi.EditValue = (_DoiTuong as SuKienVanDeGiaiPhap).NguyenNhanCotLoi;
                        txtGiaiPhapTamThoi.EditValue = (_DoiTuong as SuKienVanDeGiaiPhap).GiaiPhapTamThoi;
                        txtGiaiPhapTrietDe.EditValue = (_DoiTuong as SuKienVanDeGiaiPhap).GiaiPhapTrietDe;
                        this.chkHienThi.Checked = (_DoiTuong as SuKienVanDeGiaiPhap).HienThi;
                        _EditState = EditState.Modifying;
                    }
                    catch (SqlException ex)
                    {
                        // Database errors become a CustomException with a readable message. It and
                        // every other error then reach the outer catch, which shows and logs them.
                        throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                    }
                    catch (Exception ex)
                    {
                        // A CustomException passes through unchanged. Any other type is replaced
                        // by a plain Exception carrying only its message, so its original type and
                        // inner exception are not kept.
                        if (ex is CustomException) throw ex;
                        throw new Exception(ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any load error is shown and logged here instead of propagating, so the form
                // still opens with whatever was filled.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion

        #region Check / Save

        /// <summary>
        /// Check Đầy đủ thông tin
        /// </summary>
        /// <returns>True - Đạt; False - Không đạt</returns>
        protected override bool CheckFullInfo()
        {
            // Fields are checked from top to bottom. The first empty one gets focus and stops the
            // save with a Required error. Whitespace-only text counts as empty.
            if (this.cmbrChuDe.Text.Trim() == "")
            {
                // Focus and Select both run before the throw, so the cursor already sits on the
                // empty field when the exception leaves this method.
                this.cmbrChuDe.Focus();
                this.cmbrChuDe.Select();
                throw new CustomException("Chưa chọn hoặc điền Chủ đề", ExceptionType.LackOfInputInfo);
            }

            if (this.txtHienTuong.Text.Trim() == "")
            {
                this.txtHienTuong.Focus();
                this.txtHienTuong.Select();
                throw new CustomException("Chưa điền Hiện tượng xảy ra khi sử dụng như thế nào", ExceptionType.LackOfInputInfo);
            }

            if (this.txtNguyenNhanGayRa.Text.Trim() == "")
            {
                this.txtNguyenNhanGayRa.Focus();
                this.txtNguyenNhanGayRa.Select();
                throw new CustomException("Chưa điền Vấn đề nào có thể gây ra hiện tượng trên", ExceptionType.LackOfInputInfo);
            }

            if (this.txtNguyenNhanCotLoi.Text.Trim() == "")
            {
                this.txtNguyenNhanCotLoi.Focus();
                this.txtNguyenNhanCotLoi.Select();
                throw new CustomException("Chưa điền Nguyên nhân cốt lõi của vấn đề", ExceptionType.LackOfInputInfo);
            }

            if (this.txtGiaiPhapTamThoi.Text.Trim() == "")
            {
                this.txtGiaiPhapTamThoi.Focus();
                this.txtGiaiPhapTamThoi.Select();
                throw new CustomException("Chưa điền Giải pháp tạm thời để giải quyết", ExceptionType.LackOfInputInfo);
            }

            if (this.txtGiaiPhapTrietDe.Text.Trim() == "")
            {
                this.txtGiaiPhapTrietDe.Focus();
                this.txtGiaiPhapTrietDe.Select();
                throw new CustomException("Chưa điền Giải pháp để giải quyết triệt để", ExceptionType.LackOfInputInfo);
            }
            // Reached only when all six fields hold non-blank text, because a failing check throws
            // instead of returning false. Example: topic and symptom filled but cause blank gives
            // the exception for txtNguyenNhanGayRa, and the three later fields are not checked.
            return true;
        }

        /// <summary>
        /// Lấy thông tin người dùng nhập trên Form ném vào cho đối tượng
        /// </summary>
        protected override void SetDoiTuongProperties()
        {
            (_DoiTuong as SuKienVanDeGiaiPhap).ChuDe = CommonLib.ConvertToString(this.cmbrChuDe.Text).Trim();
            (_DoiTuong as SuKienVanDeGiaiPhap).HienTuong = CommonLib.ConvertToString(this.txtHienTuong.Text).Trim();
            (_DoiTuong as SuKienVanDeGiaiPhap).NguyenNhanGayRa = CommonLib.ConvertToString(this.txtNguyenNhanGayRa.Text).Trim();
            (_DoiTuong as SuKienVanDeGiaiPhap).NguyenNhanCotLoi = CommonLib.ConvertToString(this.txtNguyenNhanCotLoi.Text).Trim();
            (_DoiTuong as SuKienVanDeGiaiPhap).GiaiPhapTamThoi = CommonLib.ConvertToString(this.txtGiaiPhapTamThoi.Text).Trim();
            (_DoiTuong as SuKienVanDeGiaiPhap).GiaiPhapTrietDe = CommonLib.ConvertToString(this.txtGiaiPhapTrietDe.Text).Trim();
            (_DoiTuong as SuKienVanDeGiaiPhap).HienThi = this.chkHienThi.Checked;
            // Without a SuKien the entry's existing SuKienID is left unchanged.
            if (_SuKien != null)
            {
                (_DoiTuong as SuKienVanDeGiaiPhap).SuKienID = _SuKien.ID;
            }
        } 
        #endregion

        /// <summary>
        /// Disposes the designer's component container only when called with disposing true, then
        /// lets the base form release its own resources.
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
        /// Designer layout: five 948-wide memo boxes are stacked under their numbered labels.
        /// TabIndex runs topic (1), the visibility check (2), then the memos from top to bottom
        /// (3–7). The inherited buttons and divider are only repositioned. Each SetChildIndex(…, 0)
        /// brings that control to the front, so the last one, cmbrChuDe, ends up front-most.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtHienTuong = new DevExpress.XtraEditors.MemoEdit();
            this.label14 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtNguyenNhanGayRa = new DevExpress.XtraEditors.MemoEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.txtNguyenNhanCotLoi = new DevExpress.XtraEditors.MemoEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.txtGiaiPhapTamThoi = new DevExpress.XtraEditors.MemoEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.txtGiaiPhapTrietDe = new DevExpress.XtraEditors.MemoEdit();
            this.chkHienThi = new DevExpress.XtraEditors.CheckEdit();
            this.cmbrChuDe = new CustomControls.MultiSearchDropDownForReason();
            this.label29 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.txtHienTuong.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNguyenNhanGayRa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNguyenNhanCotLoi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGiaiPhapTamThoi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGiaiPhapTrietDe.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHienThi.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // divBottom
            // 
            this.divBottom.Location = new System.Drawing.Point(-3, 583);
            this.divBottom.Size = new System.Drawing.Size(987, 15);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(691, 604);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(909, 604);
            this.toolTipShortCut.SetToolTip(this.btnClose, "Esc");
            // 
            // btnLuuThem
            // 
            this.btnLuuThem.Location = new System.Drawing.Point(802, 604);
            this.toolTipShortCut.SetToolTip(this.btnLuuThem, "F2");
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTitle.Size = new System.Drawing.Size(984, 24);
            this.lblTitle.Text = "Vấn đề / Giải pháp";
            // 
            // txtHienTuong
            // 
            this.txtHienTuong.Location = new System.Drawing.Point(24, 84);
            this.txtHienTuong.Name = "txtHienTuong";
            this.txtHienTuong.Size = new System.Drawing.Size(948, 71);
            this.txtHienTuong.TabIndex = 3;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(21, 64);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(266, 13);
            this.label14.TabIndex = 2043;
            this.label14.Text = "1. Hiện tượng xảy ra khi sử dụng như thế nào?";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(21, 174);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(256, 13);
            this.label1.TabIndex = 2043;
            this.label1.Text = "2. Vấn đề nào có thể gây ra hiện tượng trên?";
            // 
            // txtNguyenNhanGayRa
            // 
            this.txtNguyenNhanGayRa.Location = new System.Drawing.Point(24, 194);
            this.txtNguyenNhanGayRa.Name = "txtNguyenNhanGayRa";
            this.txtNguyenNhanGayRa.Size = new System.Drawing.Size(948, 71);
            this.txtNguyenNhanGayRa.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(21, 283);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(229, 13);
            this.label2.TabIndex = 2043;
            this.label2.Text = "3. Nguyên nhân cốt lõi của vấn đề là gì? ";
            // 
            // txtNguyenNhanCotLoi
            // 
            this.txtNguyenNhanCotLoi.Location = new System.Drawing.Point(24, 303);
            this.txtNguyenNhanCotLoi.Name = "txtNguyenNhanCotLoi";
            this.txtNguyenNhanCotLoi.Size = new System.Drawing.Size(948, 71);
            this.txtNguyenNhanCotLoi.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(21, 387);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(234, 13);
            this.label3.TabIndex = 2043;
            this.label3.Text = "4. Giải pháp tạm thời để giải quyết là gì? ";
            // 
            // txtGiaiPhapTamThoi
            // 
            this.txtGiaiPhapTamThoi.Location = new System.Drawing.Point(24, 407);
            this.txtGiaiPhapTamThoi.Name = "txtGiaiPhapTamThoi";
            this.txtGiaiPhapTamThoi.Size = new System.Drawing.Size(948, 71);
            this.txtGiaiPhapTamThoi.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(21, 487);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(266, 13);
            this.label4.TabIndex = 2043;
            this.label4.Text = "5. Giải pháp để giải quyết triệt để vấn đề là gì?";
            // 
            // txtGiaiPhapTrietDe
            // 
            this.txtGiaiPhapTrietDe.Location = new System.Drawing.Point(24, 507);
            this.txtGiaiPhapTrietDe.Name = "txtGiaiPhapTrietDe";
            this.txtGiaiPhapTrietDe.Size = new System.Drawing.Size(948, 71);
            this.txtGiaiPhapTrietDe.TabIndex = 7;
            // 
            // chkHienThi
            // 
            this.chkHienThi.Location = new System.Drawing.Point(445, 35);
            this.chkHienThi.Name = "chkHienThi";
            this.chkHienThi.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.chkHienThi.Properties.Appearance.Options.UseFont = true;
            this.chkHienThi.Properties.Caption = "Hiển thị với nhân viên";
            this.chkHienThi.Size = new System.Drawing.Size(146, 19);
            this.chkHienThi.TabIndex = 2;
            // 
            // cmbrChuDe
            // 
            this.cmbrChuDe.DataSource = null;
            this.cmbrChuDe.DisplayColumn = null;
            this.cmbrChuDe.EditValue = null;
            this.cmbrChuDe.Location = new System.Drawing.Point(73, 34);
            this.cmbrChuDe.Name = "cmbrChuDe";
            this.cmbrChuDe.PopupHeight = 293;
            this.cmbrChuDe.PopupWidth = 328;
            this.cmbrChuDe.SearchWithNumber = true;
            this.cmbrChuDe.ShouldSkipChangingEnterToTab = false;
            this.cmbrChuDe.ShowAddButton = false;
            this.cmbrChuDe.Size = new System.Drawing.Size(347, 20);
            this.cmbrChuDe.SortColumn = "";
            this.cmbrChuDe.TabIndex = 1;
            this.cmbrChuDe.ValueColumn = null;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.label29.ForeColor = System.Drawing.Color.Red;
            this.label29.Location = new System.Drawing.Point(26, 38);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(45, 13);
            this.label29.TabIndex = 2046;
            this.label29.Text = "Chủ đề";
            // 
            // FrmEditSuKienVanDeGiaiPhap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(984, 639);
            this.Controls.Add(this.cmbrChuDe);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.chkHienThi);
            this.Controls.Add(this.txtGiaiPhapTrietDe);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtGiaiPhapTamThoi);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtNguyenNhanCotLoi);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtNguyenNhanGayRa);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtHienTuong);
            this.Controls.Add(this.label14);
            this.Name = "FrmEditSuKienVanDeGiaiPhap";
            this.Text = "Vấn đề / Giải pháp";
            this.Load += new System.EventHandler(this.FrmEditSuKienVanDeGiaiPhap_Load);
            this.Controls.SetChildIndex(this.label14, 0);
            this.Controls.SetChildIndex(this.txtHienTuong, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.txtNguyenNhanGayRa, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.txtNguyenNhanCotLoi, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.txtGiaiPhapTamThoi, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.txtGiaiPhapTrietDe, 0);
            this.Controls.SetChildIndex(this.divBottom, 0);
            this.Controls.SetChildIndex(this.btnSave, 0);
            this.Controls.SetChildIndex(this.lblTitle, 0);
            this.Controls.SetChildIndex(this.btnClose, 0);
            this.Controls.SetChildIndex(this.btnLuuThem, 0);
            this.Controls.SetChildIndex(this.chkHienThi, 0);
            this.Controls.SetChildIndex(this.label29, 0);
            this.Controls.SetChildIndex(this.cmbrChuDe, 0);
            ((System.ComponentModel.ISupportInitialize)(this.txtHienTuong.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNguyenNhanGayRa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNguyenNhanCotLoi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGiaiPhapTamThoi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGiaiPhapTrietDe.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHienThi.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
