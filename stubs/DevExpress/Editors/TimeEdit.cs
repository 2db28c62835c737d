// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    // Holds a DateTime whose time of day is edited as text; Up/Down step the part under the caret by one hour/minute.
    public partial class TimeEdit : ButtonEdit
    {
        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemTimeEdit(); }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemTimeEdit Properties { get { return (RepositoryItemTimeEdit)base.Properties; } }

        public DateTime Time { get { return EditValue is DateTime ? (DateTime)EditValue : DateTime.MinValue; } set { EditValue = value; } }

        string Pattern { get { return !string.IsNullOrEmpty(Properties.Mask.EditMask) && Properties.Mask.EditMask.Length > 1 ? Properties.Mask.EditMask : "T"; } }

        protected override object ParseText(string text)
        {
            if (string.IsNullOrWhiteSpace(text)) return null;
            DateTime d;
            if (DateTime.TryParseExact(text.Trim(), Pattern, CultureInfo.CurrentCulture, DateTimeStyles.NoCurrentDateDefault, out d)) return d;
            if (DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.NoCurrentDateDefault, out d)) return d;
            return null;
        }

        protected override bool AcceptsParsed(object value, string text) { return value != null || text.Trim().Length == 0; }
        protected override string GetEditText(object value) { return value is DateTime ? ((DateTime)value).ToString(Pattern, CultureInfo.CurrentCulture) : ""; }

        /// <summary>
        /// Each Up, Down or spin button press moves the time by exactly one minute, whatever part
        /// the caret is on. DevExpress TimeEdit instead steps the part of the time under the caret.
        /// </summary>
        void Step(int sign) { var t = Time; SetEditValue((t == DateTime.MinValue ? DateTime.Today : t).AddMinutes(sign), true); }
        protected override void OnClickButton(DevExpress.XtraEditors.Controls.EditorButton button) { Step(button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.SpinDown ? -1 : 1); base.OnClickButton(button); }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || Properties.ReadOnly) return;
            if (e.KeyCode == Keys.Up) { Step(1); e.Handled = true; } else if (e.KeyCode == Keys.Down) { Step(-1); e.Handled = true; }
        }
    }
}
