// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    // Holds a decimal; the drop-down is a small calculator that evaluates a typed expression (+ - * / and brackets).
    public partial class CalcEdit : PopupBaseEdit
    {
        Panel pad;
        TextBox expr;
        Label result;
        decimal? computed;

        public CalcEdit() { base.EditValue = 0m; ShowCurrentText(); }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemCalcEdit(); }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemCalcEdit Properties { get { return (RepositoryItemCalcEdit)base.Properties; } }

        public decimal Value
        {
            get { var v = EditValue; if (v == null || v is DBNull) return 0m; try { return Convert.ToDecimal(v); } catch (FormatException) { return 0m; } }
            set { EditValue = value; }
        }

        protected override object ParseText(string text)
        {
            var v = base.ParseText(text);
            if (v is string) { decimal d; v = decimal.TryParse((string)v, NumberStyles.Any, CultureInfo.CurrentCulture, out d) ? (object)d : null; }
            return v;
        }

        public static decimal? Evaluate(string expression)
        {
            if (string.IsNullOrWhiteSpace(expression)) return null;
            foreach (var ch in expression) if (!(char.IsDigit(ch) || "+-*/()., ".IndexOf(ch) >= 0)) return null;
            try
            {
                var r = new DataTable().Compute(expression.Replace(",", "."), null);
                return r == null || r is DBNull ? (decimal?)null : Convert.ToDecimal(r, CultureInfo.InvariantCulture);
            }
            catch (Exception ex) when (ex is EvaluateException || ex is SyntaxErrorException || ex is OverflowException || ex is DivideByZeroException || ex is FormatException || ex is InvalidCastException) { return null; }
        }

        /// <summary>
        /// The drop-down here is a text box where an expression is typed; it is evaluated as it
        /// changes, the result is shown beneath it, and Enter takes the result. DevExpress CalcEdit
        /// instead drops down a calculator with digit and operator buttons.
        /// </summary>
        protected override Control GetPopupContent()
        {
            if (pad == null)
            {
                pad = new Panel { Size = new Size(Math.Max(Width, 160), 50), BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
                expr = new TextBox { Dock = DockStyle.Top };
                result = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleRight };
                pad.Controls.Add(result); pad.Controls.Add(expr);
                expr.TextChanged += (s, e) => { computed = Evaluate(expr.Text); result.Text = computed.HasValue ? "= " + computed.Value.ToString(CultureInfo.CurrentCulture) : ""; };
                expr.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { ClosePopup(); e.Handled = true; } else if (e.KeyCode == Keys.Escape) CancelPopup(); };
            }
            expr.Text = Value.ToString(CultureInfo.InvariantCulture);
            return pad;
        }

        protected override bool AcceptOnOuterClose { get { return false; } }
        protected override void OnPopupShown(Control content) { expr.Focus(); expr.SelectAll(); }
        protected override object GetPopupValue() { return computed.HasValue ? (object)Math.Round(computed.Value, Properties.Precision) : EditValue; }
    }
}
