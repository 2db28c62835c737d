// Stand-in for DevExpress Utils (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.Utils
{
    public partial class AppearanceObjectEx : AppearanceObject
    {
        protected override AppearanceOptions CreateOptions() { return new AppearanceOptionsEx(); }
        public new AppearanceOptionsEx Options { get { return (AppearanceOptionsEx)base.Options; } }
    }
}
