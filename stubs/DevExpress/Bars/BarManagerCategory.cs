// Stand-in for DevExpress XtraBars (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraBars
{
    public partial class BarManagerCategory
    {
        public BarManagerCategory() { Guid = System.Guid.NewGuid(); }
        public BarManagerCategory(string name) : this() { Name = name; }
        public BarManagerCategory(string name, System.Guid guid) { Name = name; Guid = guid; }
        public string Name { get; set; }
        public string Caption { get { return Name; } set { Name = value; } }
        public System.Guid Guid { get; set; }
        public bool Visible { get; set; } = true;
    }
}
