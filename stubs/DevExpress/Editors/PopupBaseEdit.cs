// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    // A ButtonEdit whose first button (or Alt+Down/F4) drops down a popup control under the editor.
    public partial class PopupBaseEdit : ButtonEdit
    {
        static readonly ConditionalWeakTable<Control, ToolStripDropDown> hosts = new ConditionalWeakTable<Control, ToolStripDropDown>();
        ToolStripDropDown dropDown;
        bool closing;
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
                if (c != null && (edit.Contains(c) || c == edit || (edit.dropDown != null && (c == edit.dropDown || edit.dropDown.Contains(c))))) return false;
                if (edit.IsPopupOpen && edit.Properties.CloseOnOuterMouseClick && !edit.IsDisposed) edit.BeginInvoke((MethodInvoker)edit.CloseFromOutside);
                return false;
            }
        }

        void CloseFromOutside() { if (IsPopupOpen) CloseCore(AcceptOnOuterClose, AcceptOnOuterClose ? PopupCloseMode.Normal : PopupCloseMode.Cancel); }

        void RemoveFilter() { if (filter != null) { Application.RemoveMessageFilter(filter); filter = null; } }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            if (IsPopupOpen && Properties.CloseOnLostFocus && IsHandleCreated)
                BeginInvoke((MethodInvoker)delegate { if (IsPopupOpen && !ContainsFocus && !dropDown.ContainsFocus) CloseFromOutside(); });
        }

        public PopupBaseEdit() { }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemPopupBase(); }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemPopupBase Properties { get { return (RepositoryItemPopupBase)base.Properties; } }

        public bool IsPopupOpen { get { return dropDown != null && dropDown.Visible; } }
        public Control PopupForm { get { return dropDown; } }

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
            dropDown = HostFor(content);
            dropDown.Closed -= DropDownClosed;
            dropDown.Closed += DropDownClosed;
            content.Visible = true;
            dropDown.AutoClose = false;
            dropDown.Show(this, new Point(0, Height));
            if (filter == null) { filter = new OuterClickFilter(this); Application.AddMessageFilter(filter); }
            OnPopupShown(content);
            Properties.RaisePopup(this, EventArgs.Empty);
            var ph = Popup; if (ph != null) ph(this, EventArgs.Empty);
        }

        static ToolStripDropDown HostFor(Control content)
        {
            ToolStripDropDown dd;
            if (hosts.TryGetValue(content, out dd) && !dd.IsDisposed)
            {
                var h = (ToolStripControlHost)dd.Items[0];
                h.Size = content.Size;
                return dd;
            }
            if (content.Parent != null) content.Parent.Controls.Remove(content);
            dd = new ToolStripDropDown { Padding = Padding.Empty, AutoSize = true, DropShadowEnabled = true };
            var host = new ToolStripControlHost(content) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = content.Size };
            dd.Items.Add(host);
            hosts.Remove(content);
            hosts.Add(content, dd);
            return dd;
        }

        void DropDownClosed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            ((ToolStripDropDown)sender).Closed -= DropDownClosed;
            RemoveFilter();
            if (closing) return;
            // clicked outside: DevExpress keeps the value chosen in the popup unless cancelled
            bool accept = e.CloseReason != ToolStripDropDownCloseReason.Keyboard && (AcceptOnOuterClose || e.CloseReason == ToolStripDropDownCloseReason.ItemClicked || e.CloseReason == ToolStripDropDownCloseReason.CloseCalled);
            FinishClose(accept, accept ? PopupCloseMode.Normal : PopupCloseMode.Cancel);
        }

        public override void ClosePopup() { ClosePopup(PopupCloseMode.Normal); }
        public void ClosePopup(PopupCloseMode mode) { if (IsPopupOpen) CloseCore(true, mode); }
        public override void CancelPopup() { if (IsPopupOpen) CloseCore(false, PopupCloseMode.Cancel); }

        void CloseCore(bool accept, PopupCloseMode mode)
        {
            var q = new CancelEventArgs();
            Properties.RaiseQueryCloseUp(this, q);
            var qh = QueryCloseUp; if (qh != null) qh(this, q);
            if (q.Cancel) return;
            closing = true;
            try { dropDown.Close(); }
            finally { closing = false; RemoveFilter(); }
            FinishClose(accept, mode);
        }

        void FinishClose(bool accept, PopupCloseMode mode)
        {
            var e = new CloseUpEventArgs(accept ? GetPopupValue() : EditValue, accept, mode);
            Properties.RaiseCloseUp(this, e);
            var ch = CloseUp; if (ch != null) ch(this, e);
            if (e.AcceptValue) SetEditValue(e.Value, true);
            var ce = new ClosedEventArgs(mode);
            Properties.RaiseClosed(this, ce);
            var dh = Closed; if (dh != null) dh(this, ce);
            if (!IsDisposed) FocusInner();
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

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            if (Properties.ShowDropDown == ShowDropDown.DoubleClick) ShowPopup();
        }

        protected override void Dispose(bool disposing) { if (disposing) RemoveFilter(); base.Dispose(disposing); }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (Properties.TextEditStyle == TextEditStyles.DisableTextEditor && Properties.ShowDropDown == ShowDropDown.SingleClick && !IsPopupOpen) ShowPopup();
        }
    }
}
