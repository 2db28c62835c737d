// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    // A text box editor: the inner MaskBox holds the text; typing updates EditValue (parsed through the mask), setting EditValue shows its formatted text.
    public partial class TextEdit : BaseEdit
    {
        readonly TextBoxMaskBox box;
        bool syncing;

        public TextEdit()
        {
            box = new TextBoxMaskBox(this) { Dock = DockStyle.Fill, BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
            Controls.Add(box);
            Relay(box);
            box.TextChanged += BoxTextChanged;
            box.KeyPress += BoxKeyPress;
            box.Enter += (s, e) => ShowEditText();
            box.Leave += (s, e) => { CommitText(); ShowDisplayText(); };
            Size = new Size(100, 20);
            ApplyProperties();
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemTextEdit(); }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }

        public TextBoxMaskBox MaskBox { get { return box; } }
        protected TextBox InnerTextBox { get { return box; } }

        public override string Text
        {
            get { return box.Text; }
            set { EditValue = ParseText(value ?? ""); ShowCurrentText(); }
        }

        public int SelectionStart { get { return box.SelectionStart; } set { box.SelectionStart = value; } }
        public int SelectionLength { get { return box.SelectionLength; } set { box.SelectionLength = value; } }
        public string SelectedText { get { return box.SelectedText; } set { box.SelectedText = value; } }
        public void Select(int start, int length) { box.Select(start, length); }
        public override void SelectAll() { box.SelectAll(); }
        public void Copy() { box.Copy(); }
        public void Paste() { box.Paste(); }
        public void Cut() { box.Cut(); }
        public void Undo() { box.Undo(); }
        public bool CanUndo { get { return box.CanUndo; } }
        public int TextLength { get { return box.TextLength; } }
        public new bool Focus() { return box.Focus(); }
        protected override void FocusInner() { box.Focus(); }
        protected override Control InnerControl { get { return box; } }

        // Typed text becomes a value: ParseEditValue handlers first, then the mask.
        protected virtual object ParseText(string text)
        {
            var e = new ConvertEditValueEventArgs(text);
            Properties.RaiseParseEditValue(this, e);
            if (e.Handled) return e.Value;
            return Properties.Mask.Parse(text);
        }

        // The text shown while editing a value.
        protected virtual string GetEditText(object value)
        {
            var e = new ConvertEditValueEventArgs(value);
            Properties.RaiseFormatEditValue(this, e);
            if (e.Handled) return Convert.ToString(e.Value);
            if (value == null || value is DBNull) return "";
            if (!Properties.EditFormat.IsEmpty) return Properties.EditFormat.GetDisplayText(value);
            if (Properties.Mask.IsNumeric || Properties.Mask.IsDateTime) return Properties.Mask.Format(value);
            return Convert.ToString(value);
        }

        void BoxKeyPress(object sender, KeyPressEventArgs e)
        {
            if (!e.Handled && !Properties.Mask.AcceptsChar(e.KeyChar)) e.Handled = true;
        }

        void BoxTextChanged(object sender, EventArgs e)
        {
            if (!syncing)
            {
                var value = ParseText(box.Text);
                bool halfTyped = !AcceptsParsed(value, box.Text);
                bool ok = true;
                if (!halfTyped)
                {
                    SuppressDisplayUpdate = true;
                    try { ok = SetEditValue(value, true); }
                    finally { SuppressDisplayUpdate = false; }
                }
                if (!ok) { ShowCurrentText(); return; }
                OnTextChanged(EventArgs.Empty);
                OnUserTyped(box.Text);
                return;
            }
            OnTextChanged(EventArgs.Empty);
        }

        // Called after the user changed the text by typing.
        protected virtual void OnUserTyped(string text) { }

        // Replaces the text without treating it as typing.
        protected void SetTextSilently(string text) { SetBoxText(text); }

        protected override void OnDisplayTextChanged() { }

        // Whether text that parsed to this value should become the value now (a half-typed number or date does not).
        protected virtual bool AcceptsParsed(object value, string text)
        {
            return !((Properties.Mask.IsNumeric || Properties.Mask.IsDateTime) && value == null && text.Trim().Length > 0);
        }

        // Leaving the editor: text the mask rejects goes back to the value's text.
        protected virtual void CommitText()
        {
            if (!Properties.Mask.IsMatch(box.Text)) ShowEditText();
        }

        protected override void UpdateDisplay() { ShowCurrentText(); }

        protected void ShowCurrentText() { if (box.ContainsFocus) ShowEditText(); else ShowDisplayText(); }

        void SetBoxText(string text)
        {
            if (box.Text == text) return;
            syncing = true;
            try { box.Text = text; }
            finally { syncing = false; }
        }

        // NullText is only for grid cells: an editor with no value shows empty text, so Text stays "".
        protected virtual void ShowDisplayText() { var v = EditValue; SetBoxText(v == null || v is DBNull ? "" : GetDisplayText(v)); }
        protected virtual void ShowEditText() { SetBoxText(GetEditText(EditValue)); }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (box != null) ApplyProperties();
        }

        protected virtual void ApplyProperties()
        {
            var p = Properties;
            box.ReadOnly = p.ReadOnly || p.TextEditStyle == TextEditStyles.DisableTextEditor;
            box.Visible = p.TextEditStyle != TextEditStyles.HideTextEditor;
            // A MaxLength of 0 becomes 32767 here, so the text is capped at that length. In
            // DevExpress, 0 means there is no limit.
            box.MaxLength = p.MaxLength > 0 ? p.MaxLength : 32767;
            box.CharacterCasing = p.CharacterCasing;
            box.PasswordChar = p.PasswordChar;
            box.UseSystemPasswordChar = p.UseSystemPasswordChar;
            box.TextAlign = p.Appearance.TextOptions.ToHorizontalAlignment();
            if (p.Appearance.Options.UseFont) box.Font = p.Appearance.Font;
            if (p.Appearance.Options.UseForeColor) box.ForeColor = p.Appearance.ForeColor;
            if (p.Appearance.Options.UseBackColor && !p.Appearance.BackColor.IsEmpty) box.BackColor = p.Appearance.BackColor;
            else if (p.ReadOnly && p.AppearanceReadOnly.Options.UseBackColor) box.BackColor = p.AppearanceReadOnly.BackColor;
            else if (!explicitBackColor) box.BackColor = SystemColors.Window;
            box.Enabled = p.Enabled;
        }

        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); if (!Properties.Appearance.Options.UseFont) box.Font = Font; }

        // Only colours set on the editor itself reach the text box; the parent's colours (inherited by the editor) do not.
        bool explicitBackColor;
        public override Color BackColor { get { return base.BackColor; } set { base.BackColor = value; explicitBackColor = !value.IsEmpty; if (box != null) box.BackColor = value.IsEmpty ? SystemColors.Window : value; } }
        public override Color ForeColor { get { return base.ForeColor; } set { base.ForeColor = value; if (box != null && !Properties.Appearance.Options.UseForeColor) box.ForeColor = value.IsEmpty ? SystemColors.WindowText : value; } }
    }
}
