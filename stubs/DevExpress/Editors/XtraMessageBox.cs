// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    // Shows a real Windows Forms MessageBox and returns what the user pressed.
    public static partial class XtraMessageBox
    {

        public static DialogResult Show(string text) { return MessageBox.Show(text); }
        public static DialogResult Show(string text, string caption) { return MessageBox.Show(text, caption); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(text, caption, buttons); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(text, caption, buttons, icon); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) { return MessageBox.Show(text, caption, buttons, icon, defaultButton); }
        /// <summary>
        /// allowHtmlText is ignored, so the text is shown as plain text with any tags left in.
        /// DevExpress renders HTML tags when this is true.
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, DefaultBoolean allowHtmlText) { return MessageBox.Show(text, caption, buttons, icon, defaultButton); }
        public static DialogResult Show(IWin32Window owner, string text) { return MessageBox.Show(owner, text); }
        public static DialogResult Show(IWin32Window owner, string text, string caption) { return MessageBox.Show(owner, text, caption); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(owner, text, caption, buttons); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(owner, text, caption, buttons, icon); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) { return MessageBox.Show(owner, text, caption, buttons, icon, defaultButton); }
        /// <summary>
        /// In this overload and the four after it, lookAndFeel is ignored and a plain system
        /// message box is shown. DevExpress would paint the box with that skin.
        /// </summary>
        public static DialogResult Show(UserLookAndFeel lookAndFeel, string text) { return MessageBox.Show(text); }
        public static DialogResult Show(UserLookAndFeel lookAndFeel, string text, string caption) { return MessageBox.Show(text, caption); }
        public static DialogResult Show(UserLookAndFeel lookAndFeel, string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(text, caption, buttons); }
        public static DialogResult Show(UserLookAndFeel lookAndFeel, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(text, caption, buttons, icon); }
        public static DialogResult Show(UserLookAndFeel lookAndFeel, IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(owner, text, caption, buttons, icon); }
        public static DialogResult Show(XtraMessageBoxArgs args)
        {
            if (args == null) throw new ArgumentNullException("args");
            var buttons = args.Buttons == null || args.Buttons.Length == 0 ? MessageBoxButtons.OK : ToButtons(args.Buttons);
            return args.Owner != null ? MessageBox.Show(args.Owner, args.Text, args.Caption, buttons, args.Icon) : MessageBox.Show(args.Text, args.Caption, buttons, args.Icon);
        }

        /// <summary>
        /// The button array is reduced to the nearest system MessageBoxButtons set, so order and
        /// unmatched buttons are lost. For example, {Yes, No, Cancel} gives YesNoCancel and {OK,
        /// Retry} gives RetryCancel. DevExpress shows exactly the buttons given, in their order.
        /// </summary>
        static MessageBoxButtons ToButtons(DialogResult[] b)
        {
            bool has(DialogResult r) { return Array.IndexOf(b, r) >= 0; }
            if (has(DialogResult.Yes) && has(DialogResult.No)) return has(DialogResult.Cancel) ? MessageBoxButtons.YesNoCancel : MessageBoxButtons.YesNo;
            if (has(DialogResult.Abort)) return MessageBoxButtons.AbortRetryIgnore;
            if (has(DialogResult.Retry)) return MessageBoxButtons.RetryCancel;
            if (has(DialogResult.Cancel)) return MessageBoxButtons.OKCancel;
            return MessageBoxButtons.OK;
        }
    }

}
