// Stand-in for DevExpress XtraGauges (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraGauges.Core.Base
{
    public partial struct PointF2D
    {
        public PointF2D(float x, float y) { X = x; Y = y; }
        public float X { get; set; }
        public float Y { get; set; }
    }
}
