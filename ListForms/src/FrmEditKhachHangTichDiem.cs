/*
 * A small dialog for a points member, identified by name, phone, birthday and group. Frm_Load
 * fills the group list from the second table passed in and, when editing, fills the fields from
 * the row. btnSave_Click requires a name and a phone, rejects a phone that belongs to another
 * member in the first table, and writes to the database only when editing. In both cases it leaves
 * the values in _LstObj for the caller and closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BasicForms;
using GeneralLibs;
using Lists;

namespace ListForms
{
    /// <summary>
    /// A loyalty member (points are kept per name, phone and birthday in TheoDoiDiem): a new
    /// member is only checked and handed back in _LstObj (name, birthday, phone, group), its
    /// first sale writes it; an existing member's rows are renamed in the database.
    /// </summary>
    public class FrmEditKhachHangTichDiem : FrmHopThoaiNho
    {
        private DevExpress.XtraEditors.TextEdit txtHoTen;
        private DevExpress.XtraEditors.TextEdit txtDienThoai;
        private DevExpress.XtraEditors.DateEdit dateNgaySinh;
        private ComboBox cmbNhom;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnClose;

        /// <summary>
        /// true means add; the load and save steps also treat a null _Row as add.
        /// </summary>
        private readonly bool _TaoMoi;
        private readonly DataRowView _Row;
        private readonly List<DataTable> _DanhSach;

        /// <summary>Name, birthday (yyyy-MM-dd or empty), phone and group of the member saved.</summary>
        public List<string> _LstObj = new List<string>();

        /// <param name="taoMoi">true for a new member, false to change the member in row</param>
        /// <param name="row">the member's row of the member list (HoTen, DienThoai, NgaySinh, Nhom, ID)</param>
        /// <param name="danhSach">the known members [0] and their groups [1], as
        /// DanhMucTheoDoiDiem.GetDistinctFromServer gives them</param>
        public FrmEditKhachHangTichDiem(bool taoMoi, DataRowView row, List<DataTable> danhSach)
        {
            _TaoMoi = taoMoi;
            _Row = row;
            // A null list becomes empty, so the Count checks below simply skip the group and phone
            // lookups.
            _DanhSach = danhSach ?? new List<DataTable>();
            InitializeComponent();
        }

        private void Frm_Load(object sender, EventArgs e)
        {
            if (this.DesignMode) return;
            try
            {
                // Groups come from table [1]; empty names and repeats are skipped, so each group
                // appears once.
                if (_DanhSach.Count > 1 && _DanhSach[1] != null)
                    foreach (DataRow r in _DanhSach[1].Rows)
                    {
                        string nhom = CommonLib.ConvertToString(r["Nhom"]);
                        if (nhom != "" && !cmbNhom.Items.Contains(nhom)) cmbNhom.Items.Add(nhom);
                    }
                if (_TaoMoi || _Row == null)
                    this.Text = "Thêm khách hàng tích điểm";
                else
                {
                    this.Text = "Sửa khách hàng tích điểm";
                    txtHoTen.Text = CommonLib.ConvertToString(_Row["HoTen"]);
                    txtDienThoai.Text = CommonLib.ConvertToString(_Row["DienThoai"]);
                    // Only a real DateTime is shown; a DBNull birthday leaves the date box empty.
                    if (_Row["NgaySinh"] is DateTime) dateNgaySinh.EditValue = _Row["NgaySinh"];
                    cmbNhom.Text = CommonLib.ConvertToString(_Row["Nhom"]);
                }
                txtHoTen.Select();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                string hoTen = txtHoTen.Text.Trim();
                string dienThoai = txtDienThoai.Text.Trim();
                string nhom = cmbNhom.Text.Trim();
                // Only the date part is kept, so the time of day never reaches the database or
                // _LstObj.
                DateTime? ngaySinh = dateNgaySinh.EditValue is DateTime ? (DateTime?)((DateTime)dateNgaySinh.EditValue).Date : null;
                if (hoTen == "")
                {
                    txtHoTen.Focus();
                    throw new CustomException("Chưa nhập họ tên khách hàng", ExceptionType.LackOfInputInfo);
                }
                if (dienThoai == "")
                {
                    txtDienThoai.Focus();
                    throw new CustomException("Chưa nhập số điện thoại khách hàng", ExceptionType.LackOfInputInfo);
                }
                // A phone number belongs to one member only.
                string idCu = _Row != null ? CommonLib.ConvertToString(_Row["ID"]) : null;
                // For a new member idCu is null, so any row with the same phone fails. When
                // editing, the member's own row is skipped by ID; for example, keeping your own
                // number passes, but taking another member's number fails and names that member.
                if (_DanhSach.Count > 0 && _DanhSach[0] != null)
                    foreach (DataRow r in _DanhSach[0].Rows)
                        if (CommonLib.ConvertToString(r["DienThoai"]) == dienThoai && CommonLib.ConvertToString(r["ID"]) != idCu)
                            throw new CustomException("Số điện thoại này đã có khách hàng: " + CommonLib.ConvertToString(r["HoTen"]), ExceptionType.SoChungTuDaCo);

                // Only an edit writes to the database here, matching the member by the old ID. A
                // new member is not saved in this method.
                if (!_TaoMoi && _Row != null)
                {
                    DanhMucTheoDoiDiem.UpdateToDBByStringID(nhom, hoTen, dienThoai, ngaySinh, idCu);
                    NhatKySuDung.Insert2DB("Sửa", string.Format("khách hàng tích điểm {0} - {1}", hoTen, dienThoai));
                }
                // The order is name, birthday as yyyy-MM-dd (or "" when none), phone, group, and
                // the caller reads it by position.
                _LstObj = new List<string> { hoTen, ngaySinh.HasValue ? ngaySinh.Value.ToString("yyyy-MM-dd") : "", dienThoai, nhom };
                // OK is set only after every check passed; any exception leaves the dialog open
                // and shows the error.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// The labels come from AddLabel at the same y as their editor, and a red mark flags name
        /// and phone as required.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtHoTen = new DevExpress.XtraEditors.TextEdit();
            this.txtDienThoai = new DevExpress.XtraEditors.TextEdit();
            this.dateNgaySinh = new DevExpress.XtraEditors.DateEdit();
            this.cmbNhom = new System.Windows.Forms.ComboBox();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            AddLabel("lblHoTen", "Họ tên", 12, true);
            this.txtHoTen.Location = new System.Drawing.Point(100, 12);
            this.txtHoTen.Name = "txtHoTen";
            this.txtHoTen.Size = new System.Drawing.Size(260, 20);
            this.txtHoTen.TabIndex = 0;
            AddLabel("lblDienThoai", "Điện thoại", 38, true);
            this.txtDienThoai.Location = new System.Drawing.Point(100, 38);
            this.txtDienThoai.Name = "txtDienThoai";
            this.txtDienThoai.Size = new System.Drawing.Size(260, 20);
            this.txtDienThoai.TabIndex = 1;
            AddLabel("lblNgaySinh", "Ngày sinh", 64, false);
            this.dateNgaySinh.Location = new System.Drawing.Point(100, 64);
            this.dateNgaySinh.Name = "dateNgaySinh";
            this.dateNgaySinh.Size = new System.Drawing.Size(130, 20);
            this.dateNgaySinh.TabIndex = 2;
            AddLabel("lblNhom", "Nhóm", 90, false);
            this.cmbNhom.Location = new System.Drawing.Point(100, 90);
            this.cmbNhom.Name = "cmbNhom";
            this.cmbNhom.Size = new System.Drawing.Size(260, 21);
            this.cmbNhom.TabIndex = 3;
            this.btnSave.Location = new System.Drawing.Point(204, 126);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "&Lưu";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnClose.Location = new System.Drawing.Point(285, 126);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Đón&g";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(374, 161);
            this.Controls.Add(this.txtHoTen);
            this.Controls.Add(this.txtDienThoai);
            this.Controls.Add(this.dateNgaySinh);
            this.Controls.Add(this.cmbNhom);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.KeyPreview = true;
            this.Name = "FrmEditKhachHangTichDiem";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Khách hàng tích điểm";
            this.Load += new System.EventHandler(this.Frm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
