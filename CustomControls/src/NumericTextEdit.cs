/*
 * Restricts a DevExpress TextEdit to numbers of the type set in InputType. Each typed character
 * and each paste is checked by building the text as it would look after the edit and passing it to
 * IsValid in lenient mode; a rejected key or paste is swallowed. On leaving the control the whole
 * text is checked again in strict mode. Text that fails is cleared, and text that parses to zero
 * is rewritten as "0". Min and Max apply only when they are greater than zero.
 */
using System;
using DevExpress.XtraEditors;
using System.ComponentModel;
using System.Windows.Forms;

namespace CustomControls
{
    public class NumericTextEdit : TextEdit
    {
        /// <summary>
        /// Each value picks the .NET numeric type that IsValid parses the text with. Currency also
        /// limits the text to two digits after a dot.
        /// </summary>
        public enum NumEditType
        {
            Currency,
            Decimal,
            Single,
            Double,
            SmallInteger,
            Integer,
            LargeInteger
        }

        public NumEditType m_inpType;
        private double _Min;
        private double _Max;
        private bool _ShowErrorMessage;

        public NumericTextEdit()
            : base()
        {
            // An empty ContextMenu replaces the default one, so right-clicking shows a menu with
            // no items.
            InputType = NumEditType.Integer;
            this.ContextMenu = new ContextMenu();
            this.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
        }

        [Description("Sets the numeric type allowed"),
        Category("Behavior")]
        public NumEditType InputType
        {
            get
            {
                return m_inpType;
            }
            set
            {
                m_inpType = value;
            }
        }

        /// <summary>
        /// Lower bound, checked only when it is greater than zero and only in strict mode (on
        /// leave). With Min = 10, typing "1" on the way to "15" is therefore not rejected.
        /// </summary>
        public double Min
        {
            get
            {
                return _Min;
            }
            set
            {
                _Min = value;
            }
        }

        /// <summary>
        /// Upper bound, checked in both modes when it is greater than zero; zero or a negative
        /// value switches it off.
        /// </summary>
        public double Max
        {
            get
            {
                return _Max;
            }
            set
            {
                _Max = value;
            }
        }

        /// <summary>
        /// Alignment of the text, set through the appearance (some designers write it as a
        /// TextBox alignment).
        /// </summary>
        public HorizontalAlignment TextAlign
        {
            get
            {
                // Far reads as Right and Center as Center; Near and any other alignment read back
                // as Left.
                switch (this.Properties.Appearance.TextOptions.HAlignment)
                {
                    case DevExpress.Utils.HorzAlignment.Far:
                        return HorizontalAlignment.Right;
                    case DevExpress.Utils.HorzAlignment.Center:
                        return HorizontalAlignment.Center;
                    default:
                        return HorizontalAlignment.Left;
                }
            }
            set
            {
                if (value == HorizontalAlignment.Right)
                    this.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                else if (value == HorizontalAlignment.Center)
                    this.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                else
                    this.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            }
        }

        /// <summary>
        /// When true, a range failure found by IsValid shows a MessageBox with Min and Max put in
        /// place of {0} and {1}. Parse failures stay silent.
        /// </summary>
        public bool ShowErrorMessage
        {
            get
            {
                return _ShowErrorMessage;
            }
            set
            {
                _ShowErrorMessage = value;
            }
        }

        public override string Text
        {
            get
            {
                return base.Text;
            }
        }

        public override object EditValue
        {
            get
            {
                return base.EditValue;
            }
            set
            {
                base.EditValue = value;
            }
        }

        /// <summary>
        /// user = true means the text is still being edited. In that mode a lone "-" passes and Min
        /// is not enforced. Empty text is always valid. A range failure returns false before the
        /// type check; otherwise the text must parse as the InputType type, and any exception from
        /// parsing gives false.
        /// </summary>
        private bool IsValid(string val, bool user)
        {
            bool valid = true;
            if (val.Equals("") || val.Equals(string.Empty))
                return valid;

            if (user)
            {
                if (val.Equals("-"))
                    return valid;
            }
            double number;
            bool parsed = double.TryParse(val, out number);
            // The range is tested only when double.TryParse succeeds; text it cannot parse goes on
            // to the type check. Example: with Max = 100, the text "150" gives 150 > 100 and is
            // rejected.
            if ((val != "") && parsed && ((_Min > 0 && !user && number < _Min) || (_Max > 0 && number > _Max)))
            {
                if (_ShowErrorMessage)
                    MessageBox.Show("Số giới hạn nhập vào từ {0} dến {1}".Replace("{0}", _Min.ToString()).Replace("{1}", _Max.ToString()));
                return false;
            }

            try
            {
                switch (m_inpType)
                {
                    case NumEditType.Currency:
                        decimal d = Decimal.Parse(val);
                        // only allow 2 decimal places
                        int dp = val.IndexOf(".");
                        if (dp != -1)
                            valid = val.Substring(dp).Length <= 3;
                        break;
                    case NumEditType.Single:
                        float f = float.Parse(val);
                        break;
                    case NumEditType.Double:
                        double db = double.Parse(val);
                        break;
                    case NumEditType.Decimal:
                        // Only the Decimal case strips spaces before parsing, so "1 000" parses
                        // here as 1000.
                        decimal dec = decimal.Parse(val.Replace(" ", ""));
                        break;
                    case NumEditType.SmallInteger:
                        Int16 n = Int16.Parse(val);
                        break;
                    case NumEditType.Integer:
                        Int32 i = Int32.Parse(val);
                        break;
                    case NumEditType.LargeInteger:
                        Int64 l = Int64.Parse(val);
                        break;
                    default:
                        throw new System.ApplicationException();
                }
            }
            catch
            {
                valid = false;
            }
            return valid;
        }

        /// <summary>
        /// Catches Ctrl+V and Shift+Insert. It places the clipboard text over the current
        /// selection, and if that result fails lenient validation it returns true, which consumes
        /// the key and drops the paste. Otherwise the base class performs the paste as usual.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if ((keyData == (Keys.Control | Keys.V)) || (keyData == (Keys.Shift | Keys.Insert)))
            {
                IDataObject iData = Clipboard.GetDataObject();
                string data = (this.Text.Substring(0, this.SelectionStart) + (string)iData.GetData(DataFormats.Text) + this.Text.Substring(this.SelectionStart + this.SelectionLength));
                if (!IsValid(data, true))
                {
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        protected override void OnLeave(EventArgs e)
        {
            if (this.Text != "")
            {
                // In strict mode a lone "-" or a value below Min fails, so the text is cleared.
                if (!IsValid(this.Text, false))
                {
                    this.Text = "";
                }
                else
                {
                    // Spaces are removed before parsing, and a valid zero such as "0.00" or "-0"
                    // becomes "0".
                    if (Double.Parse(this.Text.Replace(" ", "")) == 0)
                        this.Text = "0";
                }
            }

            base.OnLeave(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            // Control characters such as Backspace skip validation. A space is always blocked.
            if (!Char.IsControl(c))
            {
                if (c.ToString() == " ")
                {
                    e.Handled = true;
                    return;
                }
                // The candidate text is the current text with the key put in place of the
                // selection. Example: with Integer type and "12" with the caret at the end, the
                // key 'a' gives "12a", which Int32.Parse rejects, so the key is marked handled.
                string value = this.Text.Substring(0, this.SelectionStart) + c + this.Text.Substring(this.SelectionStart + this.SelectionLength);
                if (!IsValid(value, true))
                    e.Handled = true;
            }
            base.OnKeyPress(e);
        }
    }
}
