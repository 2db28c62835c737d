// Stand-in for DevExpress Data (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.Data.Filtering
{
    public interface ICustomFunctionOperatorBrowsable : ICustomFunctionOperator
    {
        FunctionCategory Category { get; }
        string Description { get; }
        bool IsValidOperandCount(int count);
        bool IsValidOperandType(int operandIndex, int operandCount, System.Type type);
        int MaxOperandCount { get; }
        int MinOperandCount { get; }
    }
}
