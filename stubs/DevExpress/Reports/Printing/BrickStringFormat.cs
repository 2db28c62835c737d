// Stand-in for DevExpress XtraPrinting (WinForms): plain Windows Forms code with the members the program calls.
using System.Drawing;

namespace DevExpress.XtraPrinting
{
    public partial class BrickStringFormat
    {
        public BrickStringFormat(StringAlignment alignment) { Value = new StringFormat { Alignment = alignment, LineAlignment = StringAlignment.Near }; }
        public BrickStringFormat(StringAlignment alignment, StringAlignment lineAlignment) { Value = new StringFormat { Alignment = alignment, LineAlignment = lineAlignment }; }
        public StringFormat Value { get; private set; }
        public StringAlignment Alignment { get { return Value.Alignment; } }
        public StringAlignment LineAlignment { get { return Value.LineAlignment; } }
    }
}
