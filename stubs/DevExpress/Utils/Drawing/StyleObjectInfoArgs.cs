// Stand-in for DevExpress Utils (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.Utils.Drawing
{
    public partial class StyleObjectInfoArgs : ObjectInfoArgs
    {
        public StyleObjectInfoArgs() { }
        public StyleObjectInfoArgs(GraphicsCache cache) : base(cache) { }
        public StyleObjectInfoArgs(GraphicsCache cache, System.Drawing.Rectangle bounds, AppearanceObject appearance) : base(cache) { Bounds = bounds; Appearance = appearance; }
        public AppearanceObject Appearance { get; set; }
    }
}
