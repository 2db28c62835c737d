// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    // A TextEdit with real buttons beside the text; clicking one raises ButtonPressed and ButtonClick.
    public partial class ButtonEdit : TextEdit
    {
        readonly Panel rightPanel, leftPanel;

        public ButtonEdit()
        {
            rightPanel = new Panel { Dock = DockStyle.Right, Width = 0 };
            leftPanel = new Panel { Dock = DockStyle.Left, Width = 0 };
            Controls.Add(rightPanel);
            Controls.Add(leftPanel);
            rightPanel.SendToBack(); leftPanel.SendToBack();
            Properties.Buttons.CollectionChanged += (s, e) => BuildButtons();
            BuildButtons();
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemButtonEdit(); }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }

        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (rightPanel != null) BuildButtons();
        }

        // One Button per visible EditorButton, left ones on the left.
        protected virtual void BuildButtons()
        {
            if (rightPanel == null) return;
            rightPanel.SuspendLayout(); leftPanel.SuspendLayout();
            foreach (Control c in rightPanel.Controls.Snapshot()) c.Dispose();
            foreach (Control c in leftPanel.Controls.Snapshot()) c.Dispose();
            rightPanel.Controls.Clear(); leftPanel.Controls.Clear();
            int rw = 0, lw = 0;
            bool hidden = Properties.TextEditStyle == TextEditStyles.HideTextEditor;
            foreach (var eb in Properties.Buttons)
            {
                if (!eb.Visible) continue;
                var b = CreateButtonControl(eb);
                var host = eb.IsLeft ? leftPanel : rightPanel;
                b.Dock = DockStyle.Left;
                host.Controls.Add(b);
                b.BringToFront();
                if (eb.IsLeft) lw += b.Width; else rw += b.Width;
            }
            rightPanel.Width = rw; leftPanel.Width = lw;
            if (hidden && rw > 0) rightPanel.Dock = DockStyle.Fill; else rightPanel.Dock = DockStyle.Right;
            rightPanel.ResumeLayout(); leftPanel.ResumeLayout();
        }

        /// <summary>
        /// Each editor button here is a separate hosted child control, sized from its caption or
        /// image. DevExpress ButtonEdit instead paints its buttons inside the editor itself rather
        /// than hosting controls.
        /// </summary>
        protected virtual Control CreateButtonControl(EditorButton eb)
        {
            var b = new EditorButtonControl { Tag = eb, Enabled = eb.Enabled && Properties.Enabled, Margin = Padding.Empty, Padding = Padding.Empty };
            b.Image = eb.Image ?? eb.ImageOptions.ResolveImage() ?? (string.IsNullOrEmpty(eb.Caption) ? EditorButtonGlyphs.For(eb.Kind) : null);
            b.Text = b.Image != null && string.IsNullOrEmpty(eb.Caption) ? "" : eb.GetDisplayText();
            int w = eb.Width > 0 ? eb.Width : Math.Max(20, TextRenderer.MeasureText(b.Text, b.Font).Width + 8);
            if (b.Image != null && eb.Width <= 0) w = Math.Max(w, b.Image.Width + 8);
            b.Width = w;
            if (!string.IsNullOrEmpty(eb.ToolTip)) DevExpress.Utils.ToolTipController.DefaultController.SetToolTip(b, eb.ToolTip);
            b.MouseDown += (s, e) => { if (e.Button == MouseButtons.Left) OnButtonPressed(eb); };
            b.Click += (s, e) => OnClickButton(eb);
            return b;
        }

        protected virtual void OnButtonPressed(EditorButton button)
        {
            var e = new ButtonPressedEventArgs(button);
            Properties.RaiseButtonPressed(this, e);
            var h = ButtonPressed; if (h != null) h(this, e);
        }

        protected virtual void OnClickButton(EditorButton button)
        {
            if (!Properties.Enabled) return;
            var e = new ButtonPressedEventArgs(button);
            Properties.RaiseButtonClick(this, e);
            var h = ButtonClick; if (h != null) h(this, e);
        }

        // Raises ButtonClick for a button, as a click on it would.
        public void PerformClick(EditorButton button) { OnButtonPressed(button); OnClickButton(button); }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled) return;
            foreach (var eb in Properties.Buttons)
                if (eb.Visible && eb.Enabled && eb.Shortcut != null && eb.Shortcut.IsExist && eb.Shortcut.Key == e.KeyData) { PerformClick(eb); e.Handled = true; return; }
        }
    }
}
