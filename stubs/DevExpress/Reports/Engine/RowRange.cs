// Stand-in for DevExpress XtraReports (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections;
using System.Collections.Generic;

namespace DevExpress.XtraReports.Native
{
    // The row indexes start .. start+count-1, without storing them.
    internal sealed partial class RowRange : IReadOnlyCollection<int>
    {
        readonly int _start;
        public RowRange(int start, int count) { _start = start; Count = count < 0 ? 0 : count; }
        public int Count { get; private set; }
        public IEnumerator<int> GetEnumerator() { for (int i = 0; i < Count; i++) yield return _start + i; }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
