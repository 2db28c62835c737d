// Stand-in for DevExpress Utils (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum ToolTipAnchor { Default, Object, Cursor }
}
