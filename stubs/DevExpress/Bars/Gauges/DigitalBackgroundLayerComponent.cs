// Stand-in for DevExpress XtraGauges (WinForms): plain Windows Forms code with the members the program calls.
using System.ComponentModel;
using DevExpress.XtraGauges.Core.Base;
using DevExpress.XtraGauges.Core.Model;

namespace DevExpress.XtraGauges.Win.Gauges.Digital
{
    // The background layer of a digital gauge: only its settings are kept.
    public partial class DigitalBackgroundLayerComponent : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public PointF2D TopLeft { get; set; }
        public PointF2D BottomRight { get; set; }
        public DigitalBackgroundShapeSetType ShapeType { get; set; }
        public int ZOrder { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
