// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    // A multi-line TextEdit.
    public partial class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            MaskBox.Multiline = true; MaskBox.AutoSize = false; ApplyProperties(); Size = new Size(100, 96);
            // Mono shrinks the box to one line when its handle is made; keep it filling the editor
            MaskBox.SizeChanged += (s, e) => { if (MaskBox.Dock == DockStyle.Fill && MaskBox.Height < ClientSize.Height && IsHandleCreated) BeginInvoke((MethodInvoker)PerformLayout); };
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemMemoEdit(); }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }

        public string[] Lines { get { return MaskBox.Lines; } set { Text = string.Join(System.Environment.NewLine, value ?? new string[0]); } }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            var p = Properties as RepositoryItemMemoEdit;
            if (p == null) return;
            if (!MaskBox.Multiline) { MaskBox.Multiline = true; MaskBox.AutoSize = false; PerformLayout(); }
            MaskBox.ScrollBars = p.ScrollBars;
            MaskBox.WordWrap = p.WordWrap;
            MaskBox.AcceptsReturn = p.AcceptsReturn;
            MaskBox.AcceptsTab = p.AcceptsTab;
        }
    }
}
