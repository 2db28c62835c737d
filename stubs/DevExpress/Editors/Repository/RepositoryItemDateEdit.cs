// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Globalization;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public RepositoryItemDateEdit()
        {
            DisplayFormat.FormatType = FormatType.DateTime; DisplayFormat.FormatString = "d";
            EditFormat.FormatType = FormatType.DateTime; EditFormat.FormatString = "d";
            Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime;
        }

        public override string EditorTypeName { get { return "DateEdit"; } }
        protected override BaseEdit CreateEditorCore() { return new DateEdit(); }

        public DateTime MinValue { get; set; } = DateTime.MinValue;
        public DateTime MaxValue { get; set; } = DateTime.MinValue;
        public DateTime NullDate { get; set; } = DateTime.MinValue;
        public DefaultBoolean VistaDisplayMode { get; set; }
        public DefaultBoolean VistaEditTime { get; set; }
        public bool ShowToday { get; set; } = true;
        public bool ShowWeekNumbers { get; set; }
        public DayOfWeek FirstDayOfWeek { get; set; } = DayOfWeek.Sunday;
        public VistaCalendarViewStyle VistaCalendarViewStyle { get; set; }
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
        public RepositoryItemTimeEdit VistaTimeProperties { get; } = new RepositoryItemTimeEdit();
        public string EditMask { get { return Mask.EditMask; } set { Mask.EditMask = value; if (Mask.MaskType == DevExpress.XtraEditors.Mask.MaskType.None) Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime; } }
        public DateOnError DateOnError { get; set; }

        // The value a DateTime becomes: NullDate and dates outside MinValue..MaxValue give null / the bound.
        public object CheckDate(object value)
        {
            if (value == null || value is DBNull) return null;
            if (!(value is DateTime))
            {
                DateTime d;
                if (!DateTime.TryParse(Convert.ToString(value), CultureInfo.CurrentCulture, DateTimeStyles.None, out d)) return null;
                value = d;
            }
            var dt = (DateTime)value;
            if (dt == NullDate && NullDate != DateTime.MinValue) return null;
            if (MinValue != DateTime.MinValue && dt < MinValue) return MinValue;
            if (MaxValue != DateTime.MinValue && dt > MaxValue) return MaxValue;
            return dt;
        }

        protected override string GetValueText(FormatInfo format, object editValue)
        {
            if (editValue is DateTime && (DateTime)editValue == DateTime.MinValue) return NullText;
            return base.GetValueText(format, editValue);
        }

        /// <summary>
        /// Assign copies only the range, NullDate and the two Vista modes, so ShowToday,
        /// ShowWeekNumbers, FirstDayOfWeek, VistaCalendarViewStyle, DateOnError and the time
        /// properties keep their own values, whereas the DevExpress Assign copies all of the source
        /// item's settings.
        /// </summary>
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            var d = item as RepositoryItemDateEdit;
            if (d == null) return;
            MinValue = d.MinValue; MaxValue = d.MaxValue; NullDate = d.NullDate; VistaDisplayMode = d.VistaDisplayMode; VistaEditTime = d.VistaEditTime;
        }
    }

}
