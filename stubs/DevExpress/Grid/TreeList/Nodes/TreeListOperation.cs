// Stand-in for DevExpress XtraTreeList (WinForms): plain Windows Forms code with the members the program calls.
namespace DevExpress.XtraTreeList.Nodes.Operations
{
    // An action run on every node by TreeList.NodesIterator.DoOperation.
    public abstract partial class TreeListOperation
    {
        public abstract void Execute(TreeListNode node);
        public virtual bool NeedsVisitChildren(TreeListNode node) { return true; }
        public virtual bool CanContinueIteration(TreeListNode node) { return true; }
        public virtual void FinalizeOperation() { }
    }
}
