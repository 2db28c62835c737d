// Stand-in for DevExpress Utils (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections.Generic;

namespace DevExpress.Utils
{
    public partial class SuperToolTip
    {
        public List<BaseToolTipItem> Items { get; } = new List<BaseToolTipItem>();
        public int MaxWidth { get; set; }

        // The text all items together show (a plain tooltip stands in for the rich one).
        public override string ToString()
        {
            var parts = new List<string>();
            foreach (var i in Items) if (!string.IsNullOrEmpty(i.Text)) parts.Add(i.Text);
            return string.Join(System.Environment.NewLine, parts);
        }
    }

}
