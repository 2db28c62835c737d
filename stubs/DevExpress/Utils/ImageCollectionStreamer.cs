// Stand-in for DevExpress Utils (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.Utils
{
    // The images a designer file stores as a resource blob; kept as given.
    public partial class ImageCollectionStreamer
    {
        public ImageCollectionStreamer() { }
        public ImageCollectionStreamer(object data) { Data = data; }
        public object Data { get; set; }
    }
}
