// Stand-in for DevExpress XtraTreeList (WinForms): plain Windows Forms code with the members the program calls.
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;

namespace DevExpress.XtraTreeList
{
    // Runs an operation on every node, depth first.
    public partial class TreeListNodesIterator
    {
        readonly TreeList owner;
        internal TreeListNodesIterator(TreeList owner) { this.owner = owner; }
        public void DoOperation(TreeListOperation operation) { DoOperation(operation, owner.Nodes); operation.FinalizeOperation(); }
        public void DoOperation(TreeListOperation operation, TreeListNodes nodes) { Visit(operation, nodes); }
        bool Visit(TreeListOperation op, TreeListNodes nodes)
        {
            foreach (TreeListNode n in nodes)
            {
                if (!op.CanContinueIteration(n)) return false;
                op.Execute(n);
                if (op.NeedsVisitChildren(n) && !Visit(op, n.Nodes)) return false;
            }
            return true;
        }
    }
}
