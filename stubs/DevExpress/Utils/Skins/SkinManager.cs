// Stand-in for DevExpress Skins (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.Skins
{
    // Keeps the names of the skins that can be chosen; choosing one changes nothing on screen.
    public partial class SkinManager
    {
        static SkinManager defaultManager;
        public static SkinManager Default { get { return defaultManager ?? (defaultManager = new SkinManager()); } }

        public SkinManager()
        {
            foreach (var n in new[] { "DevExpress Style", "DevExpress Dark Style", "Blue", "Caramel", "Office 2007 Blue", "Office 2007 Pink" }) RegisterSkin(n);
        }

        public SkinContainerCollection Skins { get; } = new SkinContainerCollection();
        public static bool AllowFormSkins { get; private set; }

        public void RegisterSkin(string skinName) { if (Skins[skinName] == null) Skins.Add(new SkinContainer(skinName)); }
    }
}
