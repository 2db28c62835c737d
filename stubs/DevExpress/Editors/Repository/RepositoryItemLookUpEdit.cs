// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public override string EditorTypeName { get { return "LookUpEdit"; } }
        protected override BaseEdit CreateEditorCore() { return new LookUpEdit(); }

        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public bool ShowHeader { get; set; } = true;
        public bool ShowFooter { get; set; } = true;
        public int DropDownRows { get; set; } = 7;
        public BestFitMode BestFitMode { get; set; }
        public SearchMode SearchMode { get; set; } = SearchMode.AutoComplete;
        public int AutoSearchColumnIndex { get; set; }
        public HeaderClickMode HeaderClickMode { get; set; }

        // Columns from the data source when none were given.
        public void PopulateColumns()
        {
            Columns.Clear();
            foreach (System.ComponentModel.PropertyDescriptor p in DataSourceReader.GetProperties(DataSource))
                Columns.Add(new LookUpColumnInfo(p.Name, p.DisplayName));
        }

        /// <summary>
        /// Assign copies only the columns and these five settings, so BestFitMode and
        /// HeaderClickMode keep their own values, whereas the DevExpress Assign copies all of the
        /// source item's settings.
        /// </summary>
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            var l = item as RepositoryItemLookUpEdit;
            if (l == null) return;
            Columns.Clear();
            foreach (var c in l.Columns) Columns.Add(c);
            ShowHeader = l.ShowHeader; ShowFooter = l.ShowFooter; DropDownRows = l.DropDownRows; SearchMode = l.SearchMode; AutoSearchColumnIndex = l.AutoSearchColumnIndex;
        }
    }
}
