// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public partial class GroupCaptionButtonCollection : System.Collections.ObjectModel.Collection<object>
    {
        public void AddRange(object[] buttons) { foreach (var b in buttons) Add(b); }
    }
}
