using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using GeneralLibs;
using Lists;

namespace ListForms
{
    /// <summary>
    /// Base of the catalog editors whose fields map one to one onto the columns of the catalog
    /// row: the derived editor lists its fields (AddText, AddNumber, AddCheck, AddLookup,
    /// AddChoice) in its constructor; this base lays them out, fills them from the row, checks
    /// the required ones and the uniqueness of the code, and writes them back.
    /// </summary>
    public class FrmEditDanhMucTheoCot : FrmBaseEditForm
    {
        private class Field
        {
            public string Column;
            public string Caption;
            public bool Required;
            public Control Editor;
        }

        private readonly List<Field> _Fields = new List<Field>();
        private int _NextTop = 37;
        private System.ComponentModel.IContainer components = null;

        /// <summary>The catalog the object belongs to (for new objects and the code check).</summary>
        protected DanhMucDoiTuong _DanhMuc;
        protected Func<DoiTuong> _TaoMoi;
        protected string _TenLoai = "đối tượng";

        public FrmEditDanhMucTheoCot()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Derived editors call this in their constructor, before FillData runs. taoMoi is called
        /// only when doiTuong is null, and tenLoai feeds every title and message.
        /// </summary>
        protected void Init(DoiTuong doiTuong, DanhMucDoiTuong danhMuc, Func<DoiTuong> taoMoi, string tenLoai)
        {
            this._DoiTuong = doiTuong;
            _DanhMuc = danhMuc;
            _TaoMoi = taoMoi;
            _TenLoai = tenLoai;
            this.Text = "Thông tin " + tenLoai;
            this.lblTitle.Text = this.Text;
        }

        #region Field layout
        /// <summary>
        /// Lays out one row: the label goes at x=12 and the editor at x=140, and tab order follows
        /// the order of the calls. The next row starts the editor height plus 6 lower, so a text
        /// field of height 20 moves it from 37 to 63.
        /// </summary>
        private T Add<T>(T editor, string column, string caption, bool required, int width, int height) where T : Control
        {
            DevExpress.XtraEditors.LabelControl lbl = new DevExpress.XtraEditors.LabelControl();
            lbl.AllowHtmlString = required;
            lbl.Location = new System.Drawing.Point(12, _NextTop + 3);
            lbl.Name = "lbl" + column;
            // The red star needs HTML markup, which is turned on only for required fields.
            lbl.Text = required ? caption + " <color=255, 0, 0>*</color>" : caption;
            editor.Location = new System.Drawing.Point(140, _NextTop);
            editor.Name = "txt" + column;
            editor.Size = new System.Drawing.Size(width, height);
            editor.TabIndex = _Fields.Count;
            this.Controls.Add(lbl);
            this.Controls.Add(editor);
            _Fields.Add(new Field { Column = column, Caption = caption, Required = required, Editor = editor });
            _NextTop += height + 6;
            LayoutBottom();
            return editor;
        }

        protected DevExpress.XtraEditors.TextEdit AddText(string column, string caption, bool required)
        {
            return Add(new DevExpress.XtraEditors.TextEdit(), column, caption, required, 300, 20);
        }

        protected DevExpress.XtraEditors.MemoEdit AddMemo(string column, string caption)
        {
            return Add(new DevExpress.XtraEditors.MemoEdit(), column, caption, false, 300, 50);
        }

        protected DevExpress.XtraEditors.SpinEdit AddNumber(string column, string caption, bool required)
        {
            return Add(new DevExpress.XtraEditors.SpinEdit(), column, caption, required, 120, 20);
        }

        protected DevExpress.XtraEditors.DateEdit AddDate(string column, string caption, bool required)
        {
            return Add(new DevExpress.XtraEditors.DateEdit(), column, caption, required, 150, 20);
        }

        protected DevExpress.XtraEditors.CheckEdit AddCheck(string column, string caption)
        {
            DevExpress.XtraEditors.CheckEdit chk = new DevExpress.XtraEditors.CheckEdit();
            chk.Properties.Caption = "";
            return Add(chk, column, caption, false, 300, 19);
        }

        /// <summary>A Guid column chosen from a list (value column ID).</summary>
        protected CustomControls.MultiSearchDropDown AddLookup(string column, string caption, bool required, DataView source, string displayColumn, string displayCaption)
        {
            CustomControls.MultiSearchDropDown cmb = new CustomControls.MultiSearchDropDown();
            cmb.DataSource = source;
            cmb.DisplayColumn = displayColumn;
            // The value is always the ID column, so the field's column must hold a Guid.
            cmb.ValueColumn = "ID";
            cmb.AddVisibleColumn(displayColumn, displayCaption);
            // When the list shows another column, such as a code, the name is shown beside it if
            // the source has one.
            if (displayColumn != "Ten" && source.Table.Columns.Contains("Ten"))
                cmb.AddVisibleColumn("Ten", "Tên");
            return Add(cmb, column, caption, required, 300, 20);
        }

        /// <summary>An int column chosen among fixed values.</summary>
        protected ComboBox AddChoice(string column, string caption, bool required, IDictionary<int, string> choices)
        {
            ComboBox cmb = new ComboBox();
            cmb.DropDownStyle = ComboBoxStyle.DropDownList;
            cmb.DisplayMember = "Value";
            cmb.ValueMember = "Key";
            cmb.DataSource = new List<KeyValuePair<int, string>>(choices);
            return Add(cmb, column, caption, required, 200, 21);
        }

        private void LayoutBottom()
        {
            // With one text field, _NextTop is 63, so the divider sits at 69, the buttons at 90
            // and the client height is 125.
            int top = _NextTop + 6;
            this.divBottom.Location = new System.Drawing.Point(-3, top);
            this.divBottom.Size = new System.Drawing.Size(466, 15);
            this.btnSave.Location = new System.Drawing.Point(213, top + 21);
            this.btnLuuThem.Location = new System.Drawing.Point(294, top + 21);
            this.btnClose.Location = new System.Drawing.Point(375, top + 21);
            this.ClientSize = new System.Drawing.Size(460, top + 56);
        }
        #endregion

        #region Fill, check, save
        /// <summary>
        /// NewDefaults runs after the fields are cleared and writes only to the row. A column that
        /// is also a field is overwritten from its editor at save.
        /// </summary>
        protected override void FillData()
        {
            if (this._DoiTuong == null)
            {
                this.Text = "Thêm mới " + _TenLoai;
                this._DoiTuong = _TaoMoi();
                this._EditState = EditState.CreatingNew;
                foreach (Field f in _Fields)
                    SetValue(f, null);
                NewDefaults(this._DoiTuong.DataRow);
            }
            else
            {
                this.Text = "Sửa thông tin " + _TenLoai;
                this._EditState = EditState.Modifying;
                foreach (Field f in _Fields)
                    SetValue(f, _DoiTuong.DataRow.Table.Columns.Contains(f.Column) ? _DoiTuong.DataRow[f.Column] : null);
            }
            this.lblTitle.Text = this.Text;
            if (_Fields.Count > 0) _Fields[0].Editor.Select();
        }

        /// <summary>Values a new row needs besides the fields shown.</summary>
        protected virtual void NewDefaults(DataRow row) { }

        private static void SetValue(Field f, object value)
        {
            if (value == DBNull.Value) value = null;
            // SpinEdit and DateEdit are TextEdits too, so they must be tested before the TextEdit
            // branch; MemoEdit falls into that branch.
            if (f.Editor is DevExpress.XtraEditors.CheckEdit)
                (f.Editor as DevExpress.XtraEditors.CheckEdit).Checked = value is bool && (bool)value;
            else if (f.Editor is DevExpress.XtraEditors.SpinEdit)
                (f.Editor as DevExpress.XtraEditors.SpinEdit).EditValue = CommonLib.ConvertToDecimal(value);
            else if (f.Editor is DevExpress.XtraEditors.DateEdit)
                (f.Editor as DevExpress.XtraEditors.DateEdit).EditValue = value is DateTime ? value : null;
            else if (f.Editor is DevExpress.XtraEditors.TextEdit)
                (f.Editor as DevExpress.XtraEditors.TextEdit).Text = CommonLib.ConvertToString(value);
            else if (f.Editor is CustomControls.MultiSearchDropDown)
                (f.Editor as CustomControls.MultiSearchDropDown).EditValue = value is Guid ? value : null;
            else if (f.Editor is ComboBox)
            {
                ComboBox cmb = f.Editor as ComboBox;
                // With no stored value the first choice is selected, if there is one.
                if (value != null) cmb.SelectedValue = Convert.ToInt32(value);
                else cmb.SelectedIndex = cmb.Items.Count > 0 ? 0 : -1;
            }
        }

        private static object GetValue(Field f, Type columnType)
        {
            if (f.Editor is DevExpress.XtraEditors.CheckEdit)
                return (f.Editor as DevExpress.XtraEditors.CheckEdit).Checked;
            if (f.Editor is DevExpress.XtraEditors.SpinEdit)
            {
                decimal d = CommonLib.ConvertToDecimal((f.Editor as DevExpress.XtraEditors.SpinEdit).EditValue);
                // For an integer column Convert.ChangeType rounds to the nearest even whole
                // number, so 2.5 is saved as 2. A value out of the column's range throws.
                return Convert.ChangeType(d, columnType);
            }
            if (f.Editor is DevExpress.XtraEditors.DateEdit)
            {
                object v = (f.Editor as DevExpress.XtraEditors.DateEdit).EditValue;
                return v is DateTime ? v : DBNull.Value;
            }
            if (f.Editor is DevExpress.XtraEditors.TextEdit)
                return (f.Editor as DevExpress.XtraEditors.TextEdit).Text.Trim();
            if (f.Editor is CustomControls.MultiSearchDropDown)
            {
                object v = (f.Editor as CustomControls.MultiSearchDropDown).EditValue;
                return v is Guid ? v : DBNull.Value;
            }
            if (f.Editor is ComboBox)
            {
                object v = (f.Editor as ComboBox).SelectedValue;
                return v == null ? DBNull.Value : Convert.ChangeType(v, columnType);
            }
            return DBNull.Value;
        }

        private static bool IsEmpty(object v)
        {
            return v == null || v == DBNull.Value || (v is string && (string)v == "");
        }

        protected override bool CheckFullInfo()
        {
            foreach (Field f in _Fields)
            {
                if (!f.Required) continue;
                // Only emptiness is tested, so the decimal target type hardly matters. A SpinEdit
                // always yields a number and a CheckEdit a bool, so those never fail as required;
                // zero passes.
                if (IsEmpty(GetValue(f, typeof(decimal))) && !(f.Editor is DevExpress.XtraEditors.SpinEdit))
                {
                    f.Editor.Focus();
                    // Stops at the first missing field, in Add order, with the focus on it.
                    throw new CustomException(string.Format("Chưa điền {0} {1}", f.Caption.ToLower(), _TenLoai), ExceptionType.LackOfInputInfo);
                }
            }
            return true;
        }

        protected override void SetDoiTuongProperties()
        {
            DataRow row = _DoiTuong.DataRow;
            // The code is checked against the whole catalog before any column is written, so a
            // duplicate leaves the row unchanged. The match is on trimmed text and ignores case,
            // so "ab" clashes with "AB". Deleted rows and the row being edited are skipped.
            foreach (Field f in _Fields)
            {
                if (f.Column != "Ma") continue;
                string ma = CommonLib.ConvertToString(GetValue(f, typeof(string)));
                foreach (DataRow r in _DanhMuc.DataTable.Rows)
                {
                    if (r.RowState == DataRowState.Deleted || r == row) continue;
                    if (string.Equals(CommonLib.ConvertToString(r["Ma"]), ma, StringComparison.OrdinalIgnoreCase))
                        throw new CustomException("Mã này đã có với tên: " + CommonLib.ConvertToString(r["Ten"]), ExceptionType.SoChungTuDaCo);
                }
            }
            foreach (Field f in _Fields)
            {
                if (!row.Table.Columns.Contains(f.Column)) continue;
                row[f.Column] = GetValue(f, row.Table.Columns[f.Column].DataType);
            }
        }
        #endregion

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
            this.SuspendLayout();
            this.lblTitle.Size = new System.Drawing.Size(460, 24);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(460, 120);
            this.Name = "FrmEditDanhMucTheoCot";
            this.Text = "Thông tin";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
