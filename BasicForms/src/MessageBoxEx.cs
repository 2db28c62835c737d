/*
 * Shows a modal notice built in code: a label, an "Đồng ý" button, and a timer that closes the
 * dialog after uTimeout milliseconds. Enter, Esc and the button all end it with OK. On timeout the
 * timer sets DialogResult.None before closing, so a result other than OK means the user did not
 * confirm.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BasicForms
{
    /// <summary>
    /// Hộp thông báo tự đóng: hiện nội dung, người dùng bấm Đồng ý hoặc hộp tự đóng sau
    /// uTimeout mili giây.
    /// </summary>
    public static class MessageBoxEx
    {
        public static DialogResult Show(string text, uint uTimeout)
        {
            return Show(text, "Thông báo", uTimeout);
        }

        public static DialogResult Show(string text, string caption, uint uTimeout)
        {
            // The using blocks dispose the form, label, button and timer after ShowDialog returns.
            using (Form frm = new Form())
            using (Label lbl = new Label())
            using (Button btn = new Button())
            using (Timer timer = new Timer())
            {
                frm.Text = caption ?? "";
                frm.FormBorderStyle = FormBorderStyle.FixedDialog;
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.MaximizeBox = false;
                frm.MinimizeBox = false;
                frm.ShowInTaskbar = false;
                frm.TopMost = true;
                frm.ClientSize = new Size(380, 120);

                lbl.Text = text ?? "";
                lbl.Location = new Point(12, 12);
                lbl.Size = new Size(356, 64);
                // Text longer than the fixed label ends in an ellipsis rather than wrapping past
                // it.
                lbl.AutoEllipsis = true;

                btn.Text = "Đồng ý";
                btn.DialogResult = DialogResult.OK;
                btn.Location = new Point(288, 86);
                btn.Size = new Size(80, 24);

                frm.Controls.Add(lbl);
                frm.Controls.Add(btn);
                frm.AcceptButton = btn;
                frm.CancelButton = btn;

                // Timer.Interval needs a positive int, so 0 becomes 1 ms and values above
                // int.MaxValue are capped. For example, 3000 stays 3000 ms.
                timer.Interval = (int)Math.Max(1u, Math.Min(uTimeout, (uint)int.MaxValue));
                timer.Tick += delegate
                {
                    // Stopping first keeps the Tick from firing again while the form closes.
                    timer.Stop();
                    frm.DialogResult = DialogResult.None;
                    frm.Close();
                };
                // The countdown starts only once the dialog is visible.
                frm.Shown += delegate { timer.Start(); };
                return frm.ShowDialog();
            }
        }
    }
}
