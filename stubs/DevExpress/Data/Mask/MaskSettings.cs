// Stand-in for DevExpress Data (WinForms): plain Windows Forms code with the members the program calls.
using System;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.Data.Mask.Internal
{
    // Named mask settings; "mask" is the edit mask of the owning editor.
    public partial class MaskSettings
    {
        readonly MaskProperties owner;
        public MaskSettings(MaskProperties owner) { this.owner = owner; }

        public void Set(string name, object value)
        {
            if (string.Equals(name, "mask", StringComparison.OrdinalIgnoreCase)) owner.EditMask = Convert.ToString(value);
            else if (string.Equals(name, "useAdvancingCaret", StringComparison.OrdinalIgnoreCase) && owner.IsDateTime && true.Equals(value)) owner.MaskType = MaskType.DateTimeAdvancingCaret;
        }

        public object Get(string name)
        {
            if (string.Equals(name, "mask", StringComparison.OrdinalIgnoreCase)) return owner.EditMask;
            return null;
        }

        public string MaskExpression { get { return owner.EditMask; } set { owner.EditMask = value; } }
        public bool UseMaskAsDisplayFormat { get { return owner.UseMaskAsDisplayFormat; } set { owner.UseMaskAsDisplayFormat = value; } }
    }

    public partial class MaskSettings<T> : MaskSettings
    {
        public MaskSettings(MaskProperties owner) : base(owner) { }
    }
}
