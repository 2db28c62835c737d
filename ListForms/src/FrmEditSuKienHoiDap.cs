/*
 * Edits one frequently-asked-question entry of an event. FillData either takes a fresh object from
 * the DanhMucSuKienHoiDap catalog or copies the entry's topic, question, answer and visibility
 * into the editors. CheckFullInfo rejects a blank question or answer. SetDoiTuongProperties copies
 * the trimmed text back and attaches the event's ID. All three overrides work on the base form's
 * _DoiTuong, and FillData sets _EditState.
 */
using System;
using System.Windows.Forms;
using BasicForms;
using GeneralLibs;
using Lists;

namespace ListForms
{
    /// <summary>
    /// Edit form for one frequently-asked question of an event (SuKienHoiDap): topic, question,
    /// answer, and whether employees can see it. Like FrmEditSuKienVanDeGiaiPhap, a null entry
    /// opens the form to add one to the given event.
    /// </summary>
    public class FrmEditSuKienHoiDap : FrmBaseEditForm
    {
        private DevExpress.XtraEditors.TextEdit txtChuDe;
        private DevExpress.XtraEditors.MemoEdit txtCauHoi;
        private DevExpress.XtraEditors.MemoEdit txtTraLoi;
        private DevExpress.XtraEditors.CheckEdit chkHienThi;
        private Label lblChuDe;
        private Label lblCauHoi;
        private Label lblTraLoi;
        /// <summary>
        /// May be null, and then SetDoiTuongProperties leaves the entry's SuKienID as it was.
        /// </summary>
        private SuKien _SuKien = null;

        public FrmEditSuKienHoiDap(SuKienHoiDap hoiDap, SuKien suKien)
        {
            InitializeComponent();
            _DoiTuong = hoiDap;
            _SuKien = suKien;
        }

        protected override void FillData()
        {
            txtChuDe.Select();
            // A null entry means adding, so _DoiTuong is replaced by a new catalog object and the
            // editors keep their empty defaults; SetDoiTuongProperties then always has an object
            // to write into.
            if (_DoiTuong == null)
            {
                this.Text = "Thêm mới Hỏi đáp thường gặp";
                _DoiTuong = DanhMucSuKienHoiDap.Instance.NewDoiTuong();
                _EditState = EditState.CreatingNew;
            }
            else
            {
                this.Text = "Sửa Hỏi đáp thường gặp";
                SuKienHoiDap hoiDap = _DoiTuong as SuKienHoiDap;
                txtChuDe.EditValue = hoiDap.ChuDe;
                txtCauHoi.EditValue = hoiDap.CauHoi;
                txtTraLoi.EditValue = hoiDap.TraLoi;
                chkHienThi.Checked = hoiDap.HienThi;
                _EditState = EditState.Modifying;
            }
        }

        /// <summary>
        /// The question is checked before the answer, and the first blank one takes the focus and
        /// throws, so one attempt raises at most one message. Because of Trim, text made only of
        /// spaces counts as blank. The topic is not checked.
        /// </summary>
        protected override bool CheckFullInfo()
        {
            if (this.txtCauHoi.Text.Trim() == "")
            {
                this.txtCauHoi.Focus();
                throw new CustomException("Chưa điền Câu hỏi", ExceptionType.LackOfInputInfo);
            }
            if (this.txtTraLoi.Text.Trim() == "")
            {
                this.txtTraLoi.Focus();
                throw new CustomException("Chưa điền Câu trả lời", ExceptionType.LackOfInputInfo);
            }
            return true;
        }

        protected override void SetDoiTuongProperties()
        {
            SuKienHoiDap hoiDap = _DoiTuong as SuKienHoiDap;
            // A topic typed as "  Tickets " is stored as "Tickets".
            hoiDap.ChuDe = CommonLib.ConvertToString(this.txtChuDe.Text).Trim();
            hoiDap.CauHoi = CommonLib.ConvertToString(this.txtCauHoi.Text).Trim();
            hoiDap.TraLoi = CommonLib.ConvertToString(this.txtTraLoi.Text).Trim();
            hoiDap.HienThi = this.chkHienThi.Checked;
            // Only an entry opened with an event is tied to it here.
            if (_SuKien != null)
                hoiDap.SuKienID = _SuKien.ID;
        }

        private void InitializeComponent()
        {
            this.txtChuDe = new DevExpress.XtraEditors.TextEdit();
            this.txtCauHoi = new DevExpress.XtraEditors.MemoEdit();
            this.txtTraLoi = new DevExpress.XtraEditors.MemoEdit();
            this.chkHienThi = new DevExpress.XtraEditors.CheckEdit();
            this.lblChuDe = new Label();
            this.lblCauHoi = new Label();
            this.lblTraLoi = new Label();
            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(520, 330);
            this.lblChuDe.AutoSize = true;
            this.lblChuDe.Location = new System.Drawing.Point(10, 37);
            this.lblChuDe.Text = "Chủ đề";
            this.txtChuDe.Location = new System.Drawing.Point(100, 34);
            this.txtChuDe.Name = "txtChuDe";
            this.txtChuDe.Size = new System.Drawing.Size(408, 20);
            this.txtChuDe.TabIndex = 0;
            this.lblCauHoi.AutoSize = true;
            this.lblCauHoi.Location = new System.Drawing.Point(10, 63);
            this.lblCauHoi.Text = "Câu hỏi";
            this.txtCauHoi.Location = new System.Drawing.Point(100, 60);
            this.txtCauHoi.Name = "txtCauHoi";
            this.txtCauHoi.Size = new System.Drawing.Size(408, 80);
            this.txtCauHoi.TabIndex = 1;
            this.lblTraLoi.AutoSize = true;
            this.lblTraLoi.Location = new System.Drawing.Point(10, 149);
            this.lblTraLoi.Text = "Trả lời";
            this.txtTraLoi.Location = new System.Drawing.Point(100, 146);
            this.txtTraLoi.Name = "txtTraLoi";
            this.txtTraLoi.Size = new System.Drawing.Size(408, 100);
            this.txtTraLoi.TabIndex = 2;
            this.chkHienThi.Location = new System.Drawing.Point(98, 252);
            this.chkHienThi.Name = "chkHienThi";
            this.chkHienThi.Properties.Caption = "Nhân viên được xem";
            this.chkHienThi.Size = new System.Drawing.Size(200, 19);
            this.chkHienThi.TabIndex = 3;
            this.btnSave.Location = new System.Drawing.Point(271, 295);
            this.btnLuuThem.Location = new System.Drawing.Point(352, 295);
            this.btnClose.Location = new System.Drawing.Point(433, 295);
            this.divBottom.Location = new System.Drawing.Point(-3, 274);
            this.divBottom.Size = new System.Drawing.Size(526, 15);
            this.Controls.Add(this.lblChuDe);
            this.Controls.Add(this.txtChuDe);
            this.Controls.Add(this.lblCauHoi);
            this.Controls.Add(this.txtCauHoi);
            this.Controls.Add(this.lblTraLoi);
            this.Controls.Add(this.txtTraLoi);
            this.Controls.Add(this.chkHienThi);
            this.Name = "FrmEditSuKienHoiDap";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
