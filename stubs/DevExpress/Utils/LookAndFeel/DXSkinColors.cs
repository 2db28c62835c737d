// Stand-in for DevExpress LookAndFeel (WinForms): plain Windows Forms code with the members the program calls.
using System.Drawing;

namespace DevExpress.LookAndFeel
{
    // Skin colours are the plain system colours.
    public static partial class DXSkinColors
    {
        public static partial class ForeColors
        {
            public static Color ControlText { get { return SystemColors.ControlText; } }
            public static Color WindowText { get { return SystemColors.WindowText; } }
            public static Color DisabledText { get { return SystemColors.GrayText; } }
            /// <summary>
            /// These colours are fixed here; in DevExpress, DXSkinColors values come from the
            /// active skin and change with it.
            /// </summary>
            public static Color Critical { get { return Color.Red; } }
            public static Color Warning { get { return Color.DarkOrange; } }
            public static Color Information { get { return Color.Blue; } }
            public static Color Question { get { return Color.Green; } }
        }

        public static partial class FillColors
        {
            public static Color Danger { get { return Color.Red; } }
            public static Color Warning { get { return Color.Orange; } }
            public static Color Success { get { return Color.Green; } }
            public static Color Primary { get { return SystemColors.Highlight; } }
        }
    }
}
