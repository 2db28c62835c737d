// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemMarqueeProgressBar : RepositoryItem
    {
        int speed = 100;
        bool stopped;
        public override string EditorTypeName { get { return "MarqueeProgressBarControl"; } }
        protected override BaseEdit CreateEditorCore() { return new MarqueeProgressBarControl(); }
        public int MarqueeAnimationSpeed { get { return speed; } set { speed = value; OnPropertiesChanged(); } }
        public bool Stopped { get { return stopped; } set { stopped = value; OnPropertiesChanged(); } }
    }
}
