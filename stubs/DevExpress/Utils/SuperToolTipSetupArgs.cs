// Stand-in for DevExpress Utils (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections.Generic;

namespace DevExpress.Utils
{
    public partial class SuperToolTipSetupArgs
    {
        public ToolTipTitleItem Title { get; } = new ToolTipTitleItem();
        public ToolTipItem Contents { get; } = new ToolTipItem();
        public ToolTipTitleItem Footer { get; } = new ToolTipTitleItem();
        public bool AllowHtmlText { get; set; }
    }
}
