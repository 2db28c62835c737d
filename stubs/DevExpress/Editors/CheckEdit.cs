// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    // A CheckBox; EditValue maps to the check state through ValueChecked / ValueUnchecked / ValueGrayed.
    public partial class CheckEdit : BaseEdit
    {
        readonly CheckBox box;
        bool syncing;

        /// <summary>
        /// The check box here is a hosted WinForms CheckBox with the system look. DevExpress
        /// CheckEdit instead paints its own check glyph.
        /// </summary>
        public CheckEdit()
        {
            box = new CheckBox { Dock = DockStyle.Fill, AutoCheck = true, Text = Properties.Caption };
            Controls.Add(box);
            Relay(box);
            box.CheckStateChanged += BoxCheckStateChanged;
            base.EditValue = Properties.ValueUnchecked;
            Size = new Size(75, 19);
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemCheckEdit(); }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)base.Properties; } }

        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;

        public bool Checked { get { return CheckState == CheckState.Checked; } set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; } }
        public CheckState CheckState
        {
            get { return Properties.GetStateByValue(EditValue); }
            set { EditValue = Properties.GetValueByState(value); }
        }

        public override string Text { get { return Properties.Caption; } set { Properties.Caption = value; } }

        void BoxCheckStateChanged(object sender, EventArgs e)
        {
            if (syncing) return;
            if (Properties.ReadOnly) { UpdateDisplay(); return; }
            var state = box.CheckState;
            if (state == CheckState.Indeterminate && !Properties.AllowGrayed) state = CheckState.Unchecked;
            SetEditValue(Properties.GetValueByState(state), true);
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            Properties.RaiseCheckedChanged(this, EventArgs.Empty);
            var h = CheckedChanged; if (h != null) h(this, EventArgs.Empty);
            Properties.RaiseCheckStateChanged(this, EventArgs.Empty);
            var s = CheckStateChanged; if (s != null) s(this, EventArgs.Empty);
        }

        protected override void OnDisplayTextChanged() { }

        protected override void UpdateDisplay()
        {
            if (box == null) return;
            syncing = true;
            try
            {
                box.ThreeState = Properties.AllowGrayed;
                box.CheckState = Properties.GetStateByValue(EditValue);
            }
            finally { syncing = false; }
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (box == null) return;
            var p = Properties;
            box.Text = p.Caption;
            box.AutoCheck = !p.ReadOnly;
            box.Enabled = p.Enabled;
            if (p.Appearance.Options.UseFont) box.Font = p.Appearance.Font;
            if (p.Appearance.Options.UseForeColor) box.ForeColor = p.Appearance.ForeColor;
            if (p.Appearance.Options.UseBackColor) box.BackColor = p.Appearance.BackColor;
            box.CheckAlign = p.GlyphAlignment == DevExpress.Utils.HorzAlignment.Far ? ContentAlignment.MiddleRight : p.GlyphAlignment == DevExpress.Utils.HorzAlignment.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
            box.TextAlign = p.Appearance.TextOptions.HAlignment == DevExpress.Utils.HorzAlignment.Center ? ContentAlignment.MiddleCenter : p.Appearance.TextOptions.HAlignment == DevExpress.Utils.HorzAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
        }

        protected override void FocusInner() { box.Focus(); }
        protected override Control InnerControl { get { return box; } }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); if (box != null && !Properties.Appearance.Options.UseFont) box.Font = Font; }
        protected override void OnForeColorChanged(EventArgs e) { base.OnForeColorChanged(e); if (box != null) box.ForeColor = ForeColor; }
        protected override void OnBackColorChanged(EventArgs e) { base.OnBackColorChanged(e); if (box != null) box.BackColor = BackColor; }
    }
}
