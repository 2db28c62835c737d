// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        readonly EditorButtonCollection buttons = new EditorButtonCollection();
        EditorButton defaultButton;

        public RepositoryItemButtonEdit()
        {
            defaultButton = new EditorButton(DefaultButtonKind) { IsDefaultButton = true };
            buttons.Add(defaultButton);
            buttons.CollectionChanged += (s, e) => OnPropertiesChanged();
        }

        protected virtual ButtonPredefines DefaultButtonKind { get { return ButtonPredefines.Ellipsis; } }
        public override string EditorTypeName { get { return "ButtonEdit"; } }
        protected override BaseEdit CreateEditorCore() { return new ButtonEdit(); }

        // The designer adds its own buttons; the one made by default goes away when it does.
        public EditorButtonCollection Buttons
        {
            get
            {
                if (defaultButton != null && IsLoading && buttons.Count == 1 && buttons[0] == defaultButton) { defaultButton = null; buttons.Clear(); }
                return buttons;
            }
        }

        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;

        protected internal virtual void RaiseButtonClick(object sender, ButtonPressedEventArgs e) { var h = ButtonClick; if (h != null) h(sender, e); }
        protected internal virtual void RaiseButtonPressed(object sender, ButtonPressedEventArgs e) { var h = ButtonPressed; if (h != null) h(sender, e); }

        public override void EndInit()
        {
            if (defaultButton != null && buttons.Count == 1 && buttons[0] == defaultButton) defaultButton = null;
            base.EndInit();
        }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            var b = item as RepositoryItemButtonEdit;
            if (b == null) return;
            defaultButton = null;
            buttons.Assign(b.buttons);
            ButtonClick = b.ButtonClick; ButtonPressed = b.ButtonPressed;
        }
    }
}
