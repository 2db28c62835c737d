// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemCalcEdit : RepositoryItemPopupBase
    {
        public RepositoryItemCalcEdit() { Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric; }
        public override string EditorTypeName { get { return "CalcEdit"; } }
        protected override BaseEdit CreateEditorCore() { return new CalcEdit(); }
        public int Precision { get; set; } = 6;
        public bool ShowCloseButton { get; set; }
    }
}
