// Stand-in for DevExpress Utils (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.Utils
{
    public partial class AppearanceOptions
    {
        bool useBackColor, useForeColor, useBorderColor, useFont, useTextOptions, useImage;

        public event System.EventHandler Changed;
        void OnChanged() { var h = Changed; if (h != null) h(this, System.EventArgs.Empty); }

        public bool UseBackColor { get { return useBackColor; } set { if (useBackColor == value) return; useBackColor = value; OnChanged(); } }
        public bool UseForeColor { get { return useForeColor; } set { if (useForeColor == value) return; useForeColor = value; OnChanged(); } }
        public bool UseBorderColor { get { return useBorderColor; } set { if (useBorderColor == value) return; useBorderColor = value; OnChanged(); } }
        public bool UseFont { get { return useFont; } set { if (useFont == value) return; useFont = value; OnChanged(); } }
        public bool UseTextOptions { get { return useTextOptions; } set { if (useTextOptions == value) return; useTextOptions = value; OnChanged(); } }
        public bool UseImage { get { return useImage; } set { if (useImage == value) return; useImage = value; OnChanged(); } }

        public void Assign(AppearanceOptions source)
        {
            if (source == null) return;
            UseBackColor = source.UseBackColor; UseForeColor = source.UseForeColor; UseBorderColor = source.UseBorderColor; UseFont = source.UseFont; UseTextOptions = source.UseTextOptions; UseImage = source.UseImage;
        }
    }
}
