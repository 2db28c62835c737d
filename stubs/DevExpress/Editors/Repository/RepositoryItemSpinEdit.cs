// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemSpinEdit()
        {
            Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            Mask.EditMask = "N00";
        }

        public override string EditorTypeName { get { return "SpinEdit"; } }
        protected override BaseEdit CreateEditorCore() { return new SpinEdit(); }
        protected override ButtonPredefines DefaultButtonKind { get { return ButtonPredefines.Combo; } }

        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
        public decimal Increment { get; set; } = 1m;
        public bool IsFloatValue { get; set; } = true;

        // Keeps a value inside MinValue..MaxValue when a range is set (both zero means no range).
        public decimal CheckValue(decimal value)
        {
            if (MaxValue > MinValue)
            {
                if (value < MinValue) value = MinValue;
                if (value > MaxValue) value = MaxValue;
            }
            else if (MaxValue == 0m && MinValue != 0m && value < MinValue) value = MinValue;
            if (!IsFloatValue) value = Math.Round(value);
            return value;
        }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            var s = item as RepositoryItemSpinEdit;
            if (s == null) return;
            MinValue = s.MinValue; MaxValue = s.MaxValue; Increment = s.Increment; IsFloatValue = s.IsFloatValue;
        }
    }
}
