// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraEditors.Drawing
{
    // Draws editor buttons with the plain Windows look.
    public partial class EditorButtonPainter : DevExpress.Utils.Drawing.ObjectPainter
    {
        public EditorButtonPainter() : base(DevExpress.Utils.Drawing.PainterKind.Button) { }
    }
}
