// Stand-in for DevExpress LookAndFeel (WinForms): plain Windows Forms code with the members the program calls.
using DevExpress.Utils.Drawing;

namespace DevExpress.LookAndFeel
{
    public partial class BaseLookAndFeelPainters
    {
        public ObjectPainter GroupPanel { get; } = new ObjectPainter(PainterKind.GroupPanel);
        public ObjectPainter Border { get; } = new ObjectPainter(PainterKind.Border);
        public ObjectPainter Button { get; } = new ObjectPainter(PainterKind.Button);
    }
}
