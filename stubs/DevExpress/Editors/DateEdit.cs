// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    // Holds a DateTime (or null); the drop-down is a MonthCalendar.
    public partial class DateEdit : PopupBaseEdit
    {
        MonthCalendar calendar;
        DateTime picked;

        // Set (to null) by designers; a handler given here is not called by this editor.
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EventHandler OnValueChanged { get; set; }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EventHandler ContentValueChanged { get; set; }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EventHandler ContinousValueChanged { get; set; }
        // Set (to false) by designers: weekend days stay selectable in this editor.
        [DefaultValue(false)]
        public bool ExceptWeekend { get; set; }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemDateEdit(); }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }

        public override object EditValue
        {
            get { return base.EditValue; }
            set
            {
                if (value is string) value = ParseText((string)value);
                else if (value is DateTime) value = Properties.CheckDate(value);
                base.EditValue = value;
            }
        }

        public DateTime DateTime
        {
            get { var v = EditValue; return v is DateTime ? (DateTime)v : DateTime.MinValue; }
            set { EditValue = value == DateTime.MinValue ? null : (object)value; }
        }

        string EditPattern
        {
            get
            {
                if (!string.IsNullOrEmpty(Properties.Mask.EditMask) && Properties.Mask.EditMask.Length > 1) return Properties.Mask.EditMask;
                if (!string.IsNullOrEmpty(Properties.EditFormat.FormatString)) return Properties.EditFormat.FormatString;
                return "d";
            }
        }

        protected override object ParseText(string text)
        {
            var e = new DevExpress.XtraEditors.Controls.ConvertEditValueEventArgs(text);
            Properties.RaiseParseEditValue(this, e);
            if (e.Handled) return e.Value;
            if (string.IsNullOrWhiteSpace(text)) return null;
            DateTime d;
            var c = CultureInfo.CurrentCulture;
            if (DateTime.TryParseExact(text.Trim(), EditPattern, c, DateTimeStyles.AllowWhiteSpaces, out d)) return Properties.CheckDate(d);
            if (!string.IsNullOrEmpty(Properties.DisplayFormat.FormatString) && DateTime.TryParseExact(text.Trim(), Properties.DisplayFormat.FormatString, c, DateTimeStyles.AllowWhiteSpaces, out d)) return Properties.CheckDate(d);
            if (DateTime.TryParse(text, c, DateTimeStyles.AllowWhiteSpaces, out d)) return Properties.CheckDate(d);
            return null;
        }

        protected override bool AcceptsParsed(object value, string text) { return value != null || text.Trim().Length == 0; }

        protected override string GetEditText(object value)
        {
            var e = new DevExpress.XtraEditors.Controls.ConvertEditValueEventArgs(value);
            Properties.RaiseFormatEditValue(this, e);
            if (e.Handled) return Convert.ToString(e.Value);
            if (!(value is DateTime)) return value == null || value is DBNull ? "" : Convert.ToString(value);
            try { return ((DateTime)value).ToString(EditPattern, CultureInfo.CurrentCulture); }
            catch (FormatException) { return ((DateTime)value).ToString("d"); }
        }

        protected override Control GetPopupContent()
        {
            if (calendar == null)
            {
                calendar = new MonthCalendar { MaxSelectionCount = 1, ShowWeekNumbers = Properties.ShowWeekNumbers, ShowToday = Properties.ShowToday };
                calendar.DateSelected += (s, e) => { picked = e.Start; ClosePopup(); };
                calendar.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { picked = calendar.SelectionStart; ClosePopup(); } else if (e.KeyCode == Keys.Escape) CancelPopup(); };
            }
            var cur = EditValue is DateTime ? (DateTime)EditValue : DateTime.Today;
            if (Properties.MinValue != DateTime.MinValue) calendar.MinDate = Properties.MinValue;
            if (Properties.MaxValue != DateTime.MinValue) calendar.MaxDate = Properties.MaxValue;
            if (cur >= calendar.MinDate && cur <= calendar.MaxDate) calendar.SetDate(cur);
            picked = cur;
            var size = calendar.SingleMonthSize;
            calendar.Size = size.Width > 0 && size.Height > 0 ? size : calendar.GetPreferredSize(Size.Empty);
            return calendar;
        }

        protected override Size GetPopupSize(Control content) { return content.Size; }
        protected override bool AcceptOnOuterClose { get { return false; } }
        protected override void OnPopupShown(Control content) { content.Focus(); }

        // The chosen day keeps the time of day of the old value.
        protected override object GetPopupValue()
        {
            var old = EditValue is DateTime ? (DateTime)EditValue : DateTime.MinValue;
            return Properties.CheckDate(picked.Date + (old == DateTime.MinValue ? TimeSpan.Zero : old.TimeOfDay));
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || Properties.ReadOnly) return;
            // Ctrl+Delete is the only shortcut that clears the value here; DevExpress editors also
            // clear it on Ctrl+0.
            if (e.KeyCode == Keys.Delete && e.Control) { SetEditValue(null, true); e.Handled = true; }
        }
    }
}
