// Stand-in for DevExpress Utils (WinForms): plain Windows Forms code with the members the program calls.
using System.IO;

namespace DevExpress.Utils.Svg
{
    // An SVG document kept as bytes; nothing draws it.
    public partial class SvgImage
    {
        public SvgImage() { }
        public SvgImage(Stream stream) { using (var m = new MemoryStream()) { stream.CopyTo(m); Data = m.ToArray(); } }
        public byte[] Data { get; private set; }
        public static SvgImage FromStream(Stream stream) { return new SvgImage(stream); }
        public static SvgImage FromFile(string path) { using (var s = File.OpenRead(path)) return new SvgImage(s); }
    }
}
