// Stand-in for DevExpress Utils (WinForms): plain Windows Forms code with the members the program calls.
using System.Drawing;

namespace DevExpress.Utils.Drawing
{
    public partial class ObjectInfoArgs
    {
        public ObjectInfoArgs() { }
        public ObjectInfoArgs(GraphicsCache cache) { Cache = cache; }
        public GraphicsCache Cache { get; set; }
        public Graphics Graphics { get { return Cache == null ? null : Cache.Graphics; } }
        public Rectangle Bounds { get; set; }
        public ObjectState State { get; set; }
    }
}
