// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemTrackBar : RepositoryItem
    {
        int minimum, maximum = 10, tickFrequency = 1, smallChange = 1, largeChange = 5;
        System.Windows.Forms.TickStyle tickStyle = System.Windows.Forms.TickStyle.BottomRight;
        System.Windows.Forms.Orientation orientation;

        public override string EditorTypeName { get { return "TrackBarControl"; } }
        protected override BaseEdit CreateEditorCore() { return new TrackBarControl(); }

        public int Minimum { get { return minimum; } set { minimum = value; OnPropertiesChanged(); } }
        public int Maximum { get { return maximum; } set { maximum = value; OnPropertiesChanged(); } }
        public int TickFrequency { get { return tickFrequency; } set { tickFrequency = value; OnPropertiesChanged(); } }
        public int SmallChange { get { return smallChange; } set { smallChange = value; OnPropertiesChanged(); } }
        public int LargeChange { get { return largeChange; } set { largeChange = value; OnPropertiesChanged(); } }
        public System.Windows.Forms.TickStyle TickStyle { get { return tickStyle; } set { tickStyle = value; OnPropertiesChanged(); } }
        public System.Windows.Forms.Orientation Orientation { get { return orientation; } set { orientation = value; OnPropertiesChanged(); } }
    }
}
