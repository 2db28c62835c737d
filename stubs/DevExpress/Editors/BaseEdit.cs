// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    // An editor: holds EditValue, shows it as text through its Properties, raises the value events on itself and on its Properties.
    public partial class BaseEdit : BaseControl
    {
        RepositoryItem properties;
        object editValue;
        string errorText;
        ErrorProvider errorProvider;

        public BaseEdit()
        {
            SetStyle(ControlStyles.Selectable, true);
            // the inner control is the tab stop; the editor itself only passes focus on
            base.TabStop = false;
            properties = CreateRepositoryItem();
            properties.OwnerEdit = this;
            properties.PropertiesChanged += PropertiesChangedHandler;
        }

        protected virtual RepositoryItem CreateRepositoryItem() { return new RepositoryItem(); }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItem Properties { get { return properties; } }
        public virtual string EditorTypeName { get { return properties.EditorTypeName; } }
        public bool InplaceType { get; set; }

        // Used for in-place editing: the editor works on a shared item instead of its own.
        internal void SetSharedProperties(RepositoryItem item)
        {
            properties.PropertiesChanged -= PropertiesChangedHandler;
            properties = item;
            InplaceType = true;
            properties.PropertiesChanged += PropertiesChangedHandler;
            OnPropertiesChanged();
        }

        void PropertiesChangedHandler(object sender, EventArgs e) { OnPropertiesChanged(); }

        protected virtual void OnPropertiesChanged()
        {
            properties.Appearance.ApplyTo(this);
            if (!string.IsNullOrEmpty(properties.AccessibleName)) AccessibleName = properties.AccessibleName;
            if (!string.IsNullOrEmpty(properties.AccessibleDescription)) AccessibleDescription = properties.AccessibleDescription;
            if (properties.AccessibleRole != AccessibleRole.Default) AccessibleRole = properties.AccessibleRole;
            UpdateDisplay();
        }

        [Bindable(true)]
        public virtual object EditValue { get { return editValue; } set { SetEditValue(value, false); } }
        public object OldEditValue { get; private set; }
        public bool IsModified { get; set; }
        public bool EnterMoveNextControl { get; set; }

        bool tabStop = true;
        // The inner control takes focus for the editor (the text box of a TextEdit, the check box of a CheckEdit...).
        protected virtual Control InnerControl { get { return null; } }
        public new bool TabStop { get { return tabStop; } set { tabStop = value; var c = InnerControl; if (c != null) c.TabStop = value; } }

        Control FocusedLeaf()
        {
            Control c = this;
            while (true)
            {
                Control next = null;
                foreach (Control k in c.Controls) if (k.ContainsFocus) { next = k; break; }
                if (next == null) return c;
                c = next;
            }
        }
        public virtual bool IsEditorActive { get { return ContainsFocus; } }
        public new bool Focused { get { return ContainsFocus; } }
        public bool ReadOnly { get { return properties.ReadOnly; } set { properties.ReadOnly = value; } }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event EventHandler Modified;
        public event CustomDisplayTextEventHandler CustomDisplayText;
        public event InvalidValueExceptionEventHandler InvalidValue;

        // Sets the value as the user or the code did; returns false when an EditValueChanging handler cancelled it.
        // Set while the user types, so the text being typed is not rewritten from the value.
        protected bool SuppressDisplayUpdate { get; set; }

        protected internal bool SetEditValue(object value, bool byUser)
        {
            if (ValuesEqual(value, editValue)) { if (!SuppressDisplayUpdate) UpdateDisplay(); return true; }
            var args = new ChangingEventArgs(editValue, value);
            OnEditValueChanging(args);
            if (args.Cancel) { UpdateDisplay(); return false; }
            OldEditValue = editValue;
            editValue = args.NewValue;
            if (byUser)
            {
                IsModified = true;
                properties.RaiseModified(this, EventArgs.Empty);
                var m = Modified; if (m != null) m(this, EventArgs.Empty);
            }
            if (!SuppressDisplayUpdate) UpdateDisplay();
            OnEditValueChanged();
            return true;
        }

        static bool ValuesEqual(object a, object b)
        {
            if (a is DBNull) a = null;
            if (b is DBNull) b = null;
            return Equals(a, b) && (a == null || a.GetType() == b.GetType());
        }

        protected virtual void OnEditValueChanging(ChangingEventArgs e)
        {
            properties.RaiseEditValueChanging(this, e);
            var h = EditValueChanging; if (h != null) h(this, e);
        }

        protected virtual void OnEditValueChanged()
        {
            properties.RaiseEditValueChanged(this, EventArgs.Empty);
            var h = EditValueChanged; if (h != null) h(this, EventArgs.Empty);
            OnDisplayTextChanged();
        }

        protected virtual void OnDisplayTextChanged() { OnTextChanged(EventArgs.Empty); }

        // Refreshes what the control shows from EditValue.
        protected virtual void UpdateDisplay() { Invalidate(); }

        public virtual string GetDisplayText(object value)
        {
            string text = properties.GetDisplayText(value);
            var h = CustomDisplayText;
            if (h != null) { var e = new CustomDisplayTextEventArgs(value, text); h(this, e); text = e.DisplayText; }
            return text;
        }

        public override string Text
        {
            get { return GetDisplayText(editValue); }
            set { EditValue = value; }
        }

        /// <summary>
        /// The error shows through a Windows Forms ErrorProvider placed beside the control, unlike
        /// DevExpress, which draws the error icon inside the editor; the provider is created only
        /// for the first non-empty text.
        /// </summary>
        public string ErrorText
        {
            get { return errorText; }
            set
            {
                errorText = value;
                if (errorProvider == null && string.IsNullOrEmpty(value)) return;
                if (errorProvider == null) errorProvider = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
                errorProvider.SetError(this, value ?? "");
            }
        }
        /// <summary>
        /// In this stub the value is only stored and is never passed to the ErrorProvider, so the
        /// icon keeps the provider's default place, whereas DevExpress positions the error icon by
        /// it.
        /// </summary>
        public ErrorIconAlignment ErrorIconAlignment { get; set; }

        protected internal void RaiseInvalidValue(InvalidValueExceptionEventArgs e) { var h = InvalidValue; if (h != null) h(this, e); }

        public virtual bool DoValidate()
        {
            var e = new CancelEventArgs();
            OnValidating(e);
            if (!e.Cancel) OnValidated(EventArgs.Empty);
            return !e.Cancel;
        }

        public virtual void SelectAll() { }
        public virtual void Reset() { EditValue = null; IsModified = false; }
        public virtual void ShowPopup() { }
        public virtual void ClosePopup() { }
        public virtual void CancelPopup() { ClosePopup(); }

        // Settings made without BeginInit/EndInit still show once the editor appears.
        protected override void OnCreateControl() { base.OnCreateControl(); OnPropertiesChanged(); }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); FocusInner(); }
        protected virtual void FocusInner() { }
        protected override void OnEnter(EventArgs e) { base.OnEnter(e); properties.RaiseEnter(this, e); }
        protected override void OnLeave(EventArgs e) { base.OnLeave(e); properties.RaiseLeave(this, e); }
        protected override void OnClick(EventArgs e) { base.OnClick(e); properties.RaiseClick(this, e); }
        protected override void OnDoubleClick(EventArgs e) { base.OnDoubleClick(e); properties.RaiseDoubleClick(this, e); }
        protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); properties.RaiseMouseDown(this, e); }
        protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); properties.RaiseMouseUp(this, e); }
        protected override void OnKeyPress(KeyPressEventArgs e) { base.OnKeyPress(e); properties.RaiseKeyPress(this, e); }
        protected override void OnKeyUp(KeyEventArgs e) { base.OnKeyUp(e); properties.RaiseKeyUp(this, e); }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled) properties.RaiseKeyDown(this, e);
            if (!e.Handled && EnterMoveNextControl && e.KeyCode == Keys.Enter && !e.Control && !e.Alt)
            {
                var f = FindForm();
                if (f != null) { f.SelectNextControl(FocusedLeaf(), !e.Shift, true, true, true); e.Handled = true; e.SuppressKeyPress = true; }
            }
        }
        // Enter/Escape/Tab of an in-place editor (and Enter with EnterMoveNextControl) go to the editor's KeyDown first,
        // before a container such as a grid takes them as its own dialog keys.
        protected override bool ProcessDialogKey(Keys keyData)
        {
            var key = keyData & Keys.KeyCode;
            if ((InplaceType && (key == Keys.Enter || key == Keys.Escape || key == Keys.Tab)) || (EnterMoveNextControl && key == Keys.Enter))
            {
                var e = new KeyEventArgs(keyData);
                OnKeyDown(e);
                if (e.Handled) return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        protected override void OnValidating(CancelEventArgs e) { base.OnValidating(e); properties.RaiseValidating(this, e); }

        // Forwards the inner control events to this editor so handlers on the editor see them.
        protected void Relay(Control inner)
        {
            inner.KeyDown += (s, e) => OnKeyDown(e);
            inner.KeyUp += (s, e) => OnKeyUp(e);
            inner.KeyPress += (s, e) => OnKeyPress(e);
            inner.Click += (s, e) => OnClick(e);
            inner.DoubleClick += (s, e) => OnDoubleClick(e);
            inner.MouseDown += (s, e) => OnMouseDown(TranslateMouse(inner, e));
            inner.MouseUp += (s, e) => OnMouseUp(TranslateMouse(inner, e));
            inner.MouseMove += (s, e) => OnMouseMove(TranslateMouse(inner, e));
            inner.MouseEnter += (s, e) => OnMouseEnter(e);
            inner.MouseLeave += (s, e) => OnMouseLeave(e);
            inner.MouseWheel += (s, e) => OnMouseWheel(TranslateMouse(inner, e));
            inner.PreviewKeyDown += (s, e) => OnPreviewKeyDown(e);
        }

        MouseEventArgs TranslateMouse(Control inner, MouseEventArgs e)
        {
            var p = PointToClient(inner.PointToScreen(e.Location));
            return new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) { properties.PropertiesChanged -= PropertiesChangedHandler; if (errorProvider != null) errorProvider.Dispose(); }
            base.Dispose(disposing);
        }
    }
}
