// Stand-in for DevExpress Data (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.Data.Filtering.Helpers
{
    public partial class EvaluatorContextDescriptorDefault : EvaluatorContextDescriptor
    {
        public EvaluatorContextDescriptorDefault(System.Type type) { Type = type; }
        public System.Type Type { get; private set; }
    }
}
