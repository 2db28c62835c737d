// Stand-in for DevExpress XtraPrinting (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraPrinting
{
    public partial struct PaddingInfo
    {
        public PaddingInfo(int left, int right, int top, int bottom) : this(left, right, top, bottom, 100f) { }
        public PaddingInfo(int left, int right, int top, int bottom, float dpi) { Left = left; Right = right; Top = top; Bottom = bottom; Dpi = dpi; }
        public PaddingInfo(int all) : this(all, all, all, all) { }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
        public float Dpi { get; set; }
        public int All { get { return Left == Right && Left == Top && Left == Bottom ? Left : -1; } set { Left = Right = Top = Bottom = value; } }
    }
}
