// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemTimeEdit()
        {
            DisplayFormat.FormatType = FormatType.DateTime; DisplayFormat.FormatString = "T";
            EditFormat.FormatType = FormatType.DateTime; EditFormat.FormatString = "T";
        }
        public override string EditorTypeName { get { return "TimeEdit"; } }
        protected override BaseEdit CreateEditorCore() { return new TimeEdit(); }
        protected override DevExpress.XtraEditors.Controls.ButtonPredefines DefaultButtonKind { get { return DevExpress.XtraEditors.Controls.ButtonPredefines.SpinUp; } }
        public string EditMask { get { return Mask.EditMask; } set { Mask.EditMask = value; Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime; } }
        public TimeEditStyle TimeEditStyle { get; set; }
    }

}
