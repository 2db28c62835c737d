// Stand-in for DevExpress LookAndFeel (WinForms): plain Windows Forms code with the members the program calls.
using System;

namespace DevExpress.LookAndFeel
{
    // Skin settings are accepted and remembered; they change nothing on screen.
    public partial class UserLookAndFeel : IDisposable
    {
        static UserLookAndFeel defaultLookAndFeel;
        public UserLookAndFeel() { }
        public UserLookAndFeel(object owner) { Owner = owner; }
        public static UserLookAndFeel Default { get { return defaultLookAndFeel ?? (defaultLookAndFeel = new UserLookAndFeel()); } }
        public object Owner { get; private set; }
        public string SkinName { get; set; } = "DevExpress Style";
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public bool UseWindowsXPTheme { get; set; }
        public string ActiveSkinName { get { return UseDefaultLookAndFeel && this != Default ? Default.SkinName : SkinName; } }
        public LookAndFeelStyle ActiveStyle { get { return UseDefaultLookAndFeel && this != Default ? Default.Style : Style; } }
        BaseLookAndFeelPainters painter;
        /// <summary>
        /// This stub gives one set of plain painters whatever the style; DevExpress gives painters
        /// that match the active style or skin.
        /// </summary>
        public BaseLookAndFeelPainters Painter { get { return painter ?? (painter = new BaseLookAndFeelPainters()); } }
        public event EventHandler StyleChanged;
        public void SetSkinStyle(string skinName) { SkinName = skinName; Style = LookAndFeelStyle.Skin; OnStyleChanged(); }
        /// <summary>
        /// The palette name is ignored here; DevExpress applies that palette of the skin.
        /// </summary>
        public void SetSkinStyle(string skinName, string paletteName) { SetSkinStyle(skinName); }
        public void SetStyle(LookAndFeelStyle style, bool useWindowsXPTheme, bool useDefaultLookAndFeel) { Style = style; UseWindowsXPTheme = useWindowsXPTheme; UseDefaultLookAndFeel = useDefaultLookAndFeel; OnStyleChanged(); }
        public void Assign(UserLookAndFeel source) { if (source == null) return; SkinName = source.SkinName; Style = source.Style; UseDefaultLookAndFeel = source.UseDefaultLookAndFeel; UseWindowsXPTheme = source.UseWindowsXPTheme; }
        public void Reset() { SkinName = "DevExpress Style"; Style = LookAndFeelStyle.Skin; UseDefaultLookAndFeel = true; UseWindowsXPTheme = false; }
        protected virtual void OnStyleChanged() { var h = StyleChanged; if (h != null) h(this, EventArgs.Empty); }
        public void Dispose() { }
    }
}
