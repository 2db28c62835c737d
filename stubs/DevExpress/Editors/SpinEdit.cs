// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    // Holds a decimal; the spin button, Up/Down keys and the wheel add or take Increment, kept in MinValue..MaxValue.
    public partial class SpinEdit : ButtonEdit
    {
        public SpinEdit() { base.EditValue = 0m; ShowCurrentText(); }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemSpinEdit(); }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemSpinEdit Properties { get { return (RepositoryItemSpinEdit)base.Properties; } }

        public decimal Value
        {
            get { var v = EditValue; if (v == null || v is DBNull) return 0m; try { return Convert.ToDecimal(v); } catch (FormatException) { return 0m; } }
            set { EditValue = value; }
        }

        public override object EditValue
        {
            get { return base.EditValue; }
            set
            {
                if (value != null && !(value is DBNull))
                {
                    decimal d;
                    try { d = Convert.ToDecimal(value); } catch (FormatException) { d = 0m; }
                    value = Properties.CheckValue(d);
                }
                base.EditValue = value;
            }
        }

        protected override object ParseText(string text)
        {
            var v = base.ParseText(text);
            if (v is string) { decimal d; v = decimal.TryParse((string)v, out d) ? (object)d : null; }
            return v is decimal ? (object)Properties.CheckValue((decimal)v) : v;
        }

        public void Increment(decimal step) { if (!Properties.ReadOnly) SetEditValue(Properties.CheckValue(Value + step), true); }

        protected override Control CreateButtonControl(EditorButton eb)
        {
            if (eb.Kind != ButtonPredefines.Combo && eb.Kind != ButtonPredefines.SpinUp && eb.Kind != ButtonPredefines.SpinDown) return base.CreateButtonControl(eb);
            var p = new SpinButtons { Width = eb.Width > 0 ? eb.Width : 16, Enabled = eb.Enabled };
            p.Up += (s, e) => { Increment(Properties.Increment); FocusInner(); };
            p.Down += (s, e) => { Increment(-Properties.Increment); FocusInner(); };
            return p;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled) return;
            if (e.KeyCode == Keys.Up) { Increment(Properties.Increment); e.Handled = true; }
            else if (e.KeyCode == Keys.Down) { Increment(-Properties.Increment); e.Handled = true; }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (Properties.AllowMouseWheel && ContainsFocus) Increment(e.Delta > 0 ? Properties.Increment : -Properties.Increment);
        }
    }
}
