// Stand-in for DevExpress XtraBars (WinForms): plain Windows Forms code with the members the program calls.
using System;

namespace DevExpress.XtraBars
{
    // An editor on a bar; shown as a text box holding EditValue.
    public partial class BarEditItem : BarItem
    {
        object editValue;

        public DevExpress.XtraEditors.Repository.RepositoryItem Edit { get; set; }
        public int EditWidth { get; set; }
        public object EditValue
        {
            get { return editValue; }
            set { if (Equals(editValue, value)) return; editValue = value; OnChanged(); if (EditValueChanged != null) EditValueChanged(this, EventArgs.Empty); }
        }
        public event EventHandler EditValueChanged;
    }
}
