// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System.ComponentModel;

namespace DevExpress.XtraEditors.Repository
{
    public partial class PersistentRepository : Component
    {
        public PersistentRepository() { }
        public PersistentRepository(IContainer container) { if (container != null) container.Add(this); }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItemCollection Items { get; } = new RepositoryItemCollection();
    }
}
