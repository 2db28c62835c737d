// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    // A ButtonEdit whose first button (or Alt+Down/F4) drops down a popup control under the editor.
    public partial class PopupBaseEdit : ButtonEdit
    {
        PopupHostForm host;
        OuterClickFilter filter;

        // Watches clicks while the popup is open; a click outside the editor and the popup closes it.
        sealed class OuterClickFilter : IMessageFilter
        {
            readonly PopupBaseEdit edit;
            public OuterClickFilter(PopupBaseEdit edit) { this.edit = edit; }
            public bool PreFilterMessage(ref Message m)
            {
                if (m.Msg != 0x201 && m.Msg != 0x204 && m.Msg != 0x207 && m.Msg != 0xA1 && m.Msg != 0xA4) return false;
                var c = Control.FromHandle(m.HWnd);
                if (c != null && (edit.Contains(c) || c == edit || (edit.host != null && (c == edit.host || edit.host.Contains(c))))) return false;
                if (edit.IsPopupOpen && edit.Properties.CloseOnOuterMouseClick && !edit.IsDisposed) edit.BeginInvoke((MethodInvoker)edit.CloseFromOutside);
                return false;
            }
        }

        void CloseFromOutside() { if (IsPopupOpen) CloseCore(AcceptOnOuterClose, AcceptOnOuterClose ? PopupCloseMode.Normal : PopupCloseMode.Cancel, false); }

        void RemoveFilter() { if (filter != null) { Application.RemoveMessageFilter(filter); filter = null; } }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            if (IsPopupOpen && Properties.CloseOnLostFocus && IsHandleCreated)
                BeginInvoke((MethodInvoker)delegate { if (IsPopupOpen && !ContainsFocus && !host.ContainsFocus) CloseFromOutside(); });
        }

        public PopupBaseEdit() { }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemPopupBase(); }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemPopupBase Properties { get { return (RepositoryItemPopupBase)base.Properties; } }

        public bool IsPopupOpen { get { return host != null && !host.IsDisposed && host.Visible; } }
        public Control PopupForm { get { return host; } }

        public event CancelEventHandler QueryPopUp;
        public event EventHandler Popup;
        public event CancelEventHandler QueryCloseUp;
        public event CloseUpEventHandler CloseUp;
        public event ClosedEventHandler Closed;

        // The control shown in the popup; null means there is nothing to show.
        protected virtual Control GetPopupContent() { return null; }
        // The value the popup holds when it closes with acceptance.
        protected virtual object GetPopupValue() { return EditValue; }
        protected virtual Size GetPopupSize(Control content)
        {
            var s = content.Size;
            if (!Properties.PopupFormSize.IsEmpty) s = Properties.PopupFormSize;
            if (!Properties.PopupFormMinSize.IsEmpty) s = new Size(Math.Max(s.Width, Properties.PopupFormMinSize.Width), Math.Max(s.Height, Properties.PopupFormMinSize.Height));
            return s;
        }
        protected virtual void OnPopupShown(Control content) { }
        // Whether closing by a click elsewhere keeps what the popup holds.
        protected virtual bool AcceptOnOuterClose { get { return true; } }

        public override void ShowPopup()
        {
            if (IsPopupOpen || Properties.ReadOnly || !Enabled) return;
            var q = new CancelEventArgs();
            Properties.RaiseQueryPopUp(this, q);
            var qh = QueryPopUp; if (qh != null) qh(this, q);
            if (q.Cancel) return;
            Properties.RaiseBeforePopup(this, EventArgs.Empty);
            var content = GetPopupContent();
            if (content == null) return;
            content.Size = GetPopupSize(content);
            host = HostFor(content);
            host.Edit = this;
            content.Visible = true;
            var owner = FindForm();
            var screen = Screen.FromControl(this).WorkingArea;
            var p = PointToScreen(new Point(0, Height));
            if (p.Y + content.Height > screen.Bottom) p.Y = Math.Max(screen.Top, PointToScreen(Point.Empty).Y - content.Height);
            if (p.X + content.Width > screen.Right) p.X = Math.Max(screen.Left, screen.Right - content.Width);
            host.Location = p;
            host.ClientSize = content.Size;
            if (owner != null && host.Owner != owner) host.Owner = owner;
            bool hadFocus = ContainsFocus, ownerActive = owner != null && Form.ActiveForm == owner;
            host.Show();
            // the popup window must not take the keyboard from the editor
            if (ownerActive) owner.Activate();
            if (hadFocus) FocusInner();
            if (filter == null) { filter = new OuterClickFilter(this); Application.AddMessageFilter(filter); }
            OnPopupShown(content);
            Properties.RaisePopup(this, EventArgs.Empty);
            var ph = Popup; if (ph != null) ph(this, EventArgs.Empty);
        }

        static PopupHostForm HostFor(Control content)
        {
            var h = content.Parent as PopupHostForm;
            if (h != null && !h.IsDisposed) return h;
            if (content.Parent != null) content.Parent.Controls.Remove(content);
            h = new PopupHostForm();
            content.Location = Point.Empty;
            h.Controls.Add(content);
            return h;
        }

        public override void ClosePopup() { ClosePopup(PopupCloseMode.Normal); }
        public void ClosePopup(PopupCloseMode mode) { if (IsPopupOpen) CloseCore(true, mode, true); }
        public override void CancelPopup() { if (IsPopupOpen) CloseCore(false, PopupCloseMode.Cancel, true); }

        void CloseCore(bool accept, PopupCloseMode mode, bool refocus)
        {
            var q = new CancelEventArgs();
            Properties.RaiseQueryCloseUp(this, q);
            var qh = QueryCloseUp; if (qh != null) qh(this, q);
            if (q.Cancel) return;
            bool hadFocus = host.ContainsFocus;
            host.Hide();
            RemoveFilter();
            if (hadFocus && refocus) { var f = FindForm(); if (f != null) f.Activate(); }
            FinishClose(accept, mode, refocus && (hadFocus || ContainsFocus));
        }

        void FinishClose(bool accept, PopupCloseMode mode, bool refocus)
        {
            var e = new CloseUpEventArgs(accept ? GetPopupValue() : EditValue, accept, mode);
            Properties.RaiseCloseUp(this, e);
            var ch = CloseUp; if (ch != null) ch(this, e);
            if (e.AcceptValue) SetEditValue(e.Value, true);
            var ce = new ClosedEventArgs(mode);
            Properties.RaiseClosed(this, ce);
            var dh = Closed; if (dh != null) dh(this, ce);
            if (!IsDisposed && refocus) FocusInner();
        }

        protected override void OnClickButton(EditorButton button)
        {
            base.OnClickButton(button);
            if (button.Index == Properties.ActionButtonIndex)
            {
                if (IsPopupOpen) ClosePopup(PopupCloseMode.ButtonClick); else ShowPopup();
            }
        }


        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled) return;
            if ((e.KeyCode == Keys.Down && e.Alt) || e.KeyCode == Keys.F4) { if (IsPopupOpen) ClosePopup(PopupCloseMode.CloseUpKey); else ShowPopup(); e.Handled = true; }
            else if (e.KeyCode == Keys.Escape && IsPopupOpen) { CancelPopup(); e.Handled = true; }
        }

        // Alt+Down and F4 arrive as command keys on some platforms rather than as KeyDown.
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Alt | Keys.Down) || keyData == Keys.F4)
            {
                if (IsPopupOpen) ClosePopup(PopupCloseMode.CloseUpKey); else ShowPopup();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            if (Properties.ShowDropDown == ShowDropDown.DoubleClick) ShowPopup();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                RemoveFilter();
                // the editor's own popup window goes with it; a shared PopupContainerControl stays with its form
                if (host != null && !host.IsDisposed && !(host.Controls.Count > 0 && host.Controls[0] is PopupContainerControl)) host.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (Properties.TextEditStyle == TextEditStyles.DisableTextEditor && Properties.ShowDropDown == ShowDropDown.SingleClick && !IsPopupOpen) ShowPopup();
        }
    }
}
