// Stand-in for DevExpress Data (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.Data.Filtering.Helpers
{
    public abstract partial class EvaluatorContextDescriptor
    {
    }
}
