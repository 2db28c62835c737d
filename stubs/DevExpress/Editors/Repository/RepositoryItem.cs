// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.ComponentModel;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    // The settings and events of an editor. A standalone editor owns one; a grid column shares one among its cells.
    // Events raised by an editor are raised here too, with the editor as sender.
    public partial class RepositoryItem : Component, ISupportInitialize
    {
        bool readOnly, enabled = true;
        UserLookAndFeel lookAndFeel;
        int updateCount;

        public RepositoryItem()
        {
            Appearance = new AppearanceObject(); AppearanceDisabled = new AppearanceObject(); AppearanceFocused = new AppearanceObject(); AppearanceReadOnly = new AppearanceObject();
            DisplayFormat = new FormatInfo(); EditFormat = new FormatInfo();
            Appearance.Changed += (s, e) => OnPropertiesChanged();
        }

        public string Name { get; set; } = "";
        public object Tag { get; set; }
        public virtual string EditorTypeName { get { return "BaseEdit"; } }
        public BaseEdit OwnerEdit { get; internal set; }
        public bool IsDesignMode { get { return DesignMode; } }
        public bool IsLoading { get { return updateCount > 0; } }

        public AppearanceObject Appearance { get; private set; }
        public AppearanceObject AppearanceDisabled { get; private set; }
        public AppearanceObject AppearanceFocused { get; private set; }
        public AppearanceObject AppearanceReadOnly { get; private set; }
        public FormatInfo DisplayFormat { get; private set; }
        public FormatInfo EditFormat { get; private set; }
        public UserLookAndFeel LookAndFeel { get { return lookAndFeel ?? (lookAndFeel = new UserLookAndFeel(this)); } }

        public bool ReadOnly { get { return readOnly; } set { if (readOnly == value) return; readOnly = value; OnPropertiesChanged(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; OnPropertiesChanged(); } }
        public bool AutoHeight { get; set; } = true;
        public BorderStyles BorderStyle { get; set; }
        public ExportMode ExportMode { get; set; }
        public bool AllowFocused { get; set; } = true;
        public bool AllowMouseWheel { get; set; } = true;
        public DevExpress.XtraEditors.Controls.EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }
        public string NullText { get; set; } = "";
        public string AccessibleName { get; set; }
        public string AccessibleDescription { get; set; }
        public System.Windows.Forms.AccessibleRole AccessibleRole { get; set; } = System.Windows.Forms.AccessibleRole.Default;

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event ConvertEditValueEventHandler FormatEditValue;
        public event ConvertEditValueEventHandler ParseEditValue;
        public event CustomDisplayTextEventHandler CustomDisplayText;
        public event EventHandler Modified;
        public event EventHandler PropertiesChanged;
        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event EventHandler Enter;
        public event EventHandler Leave;
        public event System.Windows.Forms.KeyEventHandler KeyDown;
        public event System.Windows.Forms.KeyEventHandler KeyUp;
        public event System.Windows.Forms.KeyPressEventHandler KeyPress;
        public event System.Windows.Forms.MouseEventHandler MouseDown;
        public event System.Windows.Forms.MouseEventHandler MouseUp;
        public event CancelEventHandler Validating;

        // While LockEvents is set (e.g. a grid loading a cell value into its editor) the value events are not raised.
        protected internal virtual void RaiseEditValueChanged(object sender, EventArgs e) { var h = EditValueChanged; if (h != null && !LockEvents) h(sender, e); }
        protected internal virtual void RaiseEditValueChanging(object sender, ChangingEventArgs e) { var h = EditValueChanging; if (h != null && !LockEvents) h(sender, e); }
        protected internal virtual void RaiseModified(object sender, EventArgs e) { var h = Modified; if (h != null && !LockEvents) h(sender, e); }
        protected internal virtual void RaiseFormatEditValue(object sender, ConvertEditValueEventArgs e) { var h = FormatEditValue; if (h != null) h(sender, e); }
        protected internal virtual void RaiseParseEditValue(object sender, ConvertEditValueEventArgs e) { var h = ParseEditValue; if (h != null) h(sender, e); }
        protected internal virtual void RaiseClick(object sender, EventArgs e) { var h = Click; if (h != null) h(sender, e); }
        protected internal virtual void RaiseDoubleClick(object sender, EventArgs e) { var h = DoubleClick; if (h != null) h(sender, e); }
        protected internal virtual void RaiseEnter(object sender, EventArgs e) { var h = Enter; if (h != null) h(sender, e); }
        protected internal virtual void RaiseLeave(object sender, EventArgs e) { var h = Leave; if (h != null) h(sender, e); }
        protected internal virtual void RaiseKeyDown(object sender, System.Windows.Forms.KeyEventArgs e) { var h = KeyDown; if (h != null) h(sender, e); }
        protected internal virtual void RaiseKeyUp(object sender, System.Windows.Forms.KeyEventArgs e) { var h = KeyUp; if (h != null) h(sender, e); }
        protected internal virtual void RaiseKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) { var h = KeyPress; if (h != null) h(sender, e); }
        protected internal virtual void RaiseMouseDown(object sender, System.Windows.Forms.MouseEventArgs e) { var h = MouseDown; if (h != null) h(sender, e); }
        protected internal virtual void RaiseMouseUp(object sender, System.Windows.Forms.MouseEventArgs e) { var h = MouseUp; if (h != null) h(sender, e); }
        protected internal virtual void RaiseValidating(object sender, CancelEventArgs e) { var h = Validating; if (h != null) h(sender, e); }

        protected internal virtual void OnPropertiesChanged() { if (updateCount > 0) return; var h = PropertiesChanged; if (h != null) h(this, EventArgs.Empty); }

        public virtual void BeginInit() { updateCount++; }
        public virtual void EndInit() { if (updateCount > 0) updateCount--; OnPropertiesChanged(); }
        public void BeginUpdate() { updateCount++; }
        public void EndUpdate() { if (updateCount > 0) updateCount--; OnPropertiesChanged(); }
        public void CancelUpdate() { if (updateCount > 0) updateCount--; }
        public bool LockEvents { get; set; }

        // The text a value shows as: the editor-specific conversion, then DisplayFormat, then CustomDisplayText handlers.
        public virtual string GetDisplayText(object editValue) { return GetDisplayText(DisplayFormat, editValue); }
        public virtual string GetDisplayText(FormatInfo format, object editValue)
        {
            string text = (editValue == null || editValue is DBNull) ? NullText : GetValueText(format, editValue);
            var h = CustomDisplayText;
            if (h != null)
            {
                var e = new CustomDisplayTextEventArgs(editValue, text);
                h(this, e);
                text = e.DisplayText;
            }
            return text ?? "";
        }

        protected virtual string GetValueText(FormatInfo format, object editValue)
        {
            if (format == null || format.IsEmpty) format = DisplayFormat;
            return format.GetDisplayText(editValue);
        }

        // A fresh editor of the matching kind that works on this item (used for in-place editing).
        public virtual BaseEdit CreateEditor()
        {
            var e = CreateEditorCore();
            e.SetSharedProperties(this);
            return e;
        }

        protected virtual BaseEdit CreateEditorCore() { return new BaseEdit(); }

        public virtual void Assign(RepositoryItem item)
        {
            if (item == null) return;
            BeginUpdate();
            try
            {
                Name = item.Name; Tag = item.Tag; readOnly = item.readOnly; enabled = item.enabled; AutoHeight = item.AutoHeight; BorderStyle = item.BorderStyle; ExportMode = item.ExportMode; NullText = item.NullText;
                AllowFocused = item.AllowFocused;
                Appearance.Assign(item.Appearance); AppearanceDisabled.Assign(item.AppearanceDisabled); AppearanceFocused.Assign(item.AppearanceFocused); AppearanceReadOnly.Assign(item.AppearanceReadOnly);
                DisplayFormat.Assign(item.DisplayFormat); EditFormat.Assign(item.EditFormat);
                EditValueChanged = item.EditValueChanged; EditValueChanging = item.EditValueChanging; FormatEditValue = item.FormatEditValue; ParseEditValue = item.ParseEditValue; CustomDisplayText = item.CustomDisplayText;
                Modified = item.Modified; Click = item.Click; DoubleClick = item.DoubleClick; Enter = item.Enter; Leave = item.Leave; KeyDown = item.KeyDown; KeyUp = item.KeyUp; KeyPress = item.KeyPress; Validating = item.Validating;
                MouseDown = item.MouseDown; MouseUp = item.MouseUp;
            }
            finally { EndUpdate(); }
        }

        public virtual RepositoryItem Clone()
        {
            var c = (RepositoryItem)Activator.CreateInstance(GetType());
            c.Assign(this);
            return c;
        }

    }
}
