// Stand-in for DevExpress XtraReports (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections.ObjectModel;

namespace DevExpress.XtraReports.UI
{
    public partial class GroupFieldCollection : Collection<GroupField>
    {
        public void AddRange(GroupField[] items) { foreach (var f in items) Add(f); }
    }
}
