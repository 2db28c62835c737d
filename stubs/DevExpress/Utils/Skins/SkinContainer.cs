// Stand-in for DevExpress Skins (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.Skins
{
    // A registered skin: only its name (skins change nothing on screen).
    public partial class SkinContainer
    {
        public SkinContainer(string skinName) { SkinName = skinName; }
        public string SkinName { get; private set; }
        public override string ToString() { return SkinName; }
    }
}
