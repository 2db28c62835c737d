// Stand-in for DevExpress Skins (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Collections.ObjectModel;

namespace DevExpress.Skins
{
    public partial class SkinContainerCollection : Collection<SkinContainer>
    {
        public SkinContainer this[string name] { get { foreach (var s in this) if (string.Equals(s.SkinName, name, StringComparison.OrdinalIgnoreCase)) return s; return null; } }
    }
}
