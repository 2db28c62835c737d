// Stand-in for DevExpress Utils (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.Utils
{
    // Designer code casts a printing link's ImageCollection to ISupportInitialize (BeginInit/EndInit exist already).
    public partial class ImageCollection : System.ComponentModel.ISupportInitialize
    {
    }
}
