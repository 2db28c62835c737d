// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public partial class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        protected override ButtonPredefines DefaultButtonKind { get { return ButtonPredefines.Combo; } }
        public override string EditorTypeName { get { return "PopupBaseEdit"; } }

        public Size PopupFormSize { get; set; }
        public Size PopupFormMinSize { get; set; }
        public ShowDropDown ShowDropDown { get; set; }
        public bool CloseOnOuterMouseClick { get; set; } = true;
        public bool CloseOnLostFocus { get; set; } = true;
        public KeyShortcut CloseUpKey { get; set; } = new KeyShortcut(System.Windows.Forms.Keys.F4);
        public int ActionButtonIndex { get; set; }

        public event CancelEventHandler QueryPopUp;
        public event EventHandler Popup;
        public event CancelEventHandler QueryCloseUp;
        public event CloseUpEventHandler CloseUp;
        public event ClosedEventHandler Closed;
        public event EventHandler BeforePopup;

        protected internal void RaiseQueryPopUp(object sender, CancelEventArgs e) { var h = QueryPopUp; if (h != null) h(sender, e); }
        protected internal void RaisePopup(object sender, EventArgs e) { var h = Popup; if (h != null) h(sender, e); }
        protected internal void RaiseBeforePopup(object sender, EventArgs e) { var h = BeforePopup; if (h != null) h(sender, e); }
        protected internal void RaiseQueryCloseUp(object sender, CancelEventArgs e) { var h = QueryCloseUp; if (h != null) h(sender, e); }
        protected internal void RaiseCloseUp(object sender, CloseUpEventArgs e) { var h = CloseUp; if (h != null) h(sender, e); }
        protected internal void RaiseClosed(object sender, ClosedEventArgs e) { var h = Closed; if (h != null) h(sender, e); }

        /// <summary>
        /// Assign copies these four settings and all six popup events, but leaves CloseOnLostFocus,
        /// CloseUpKey and ActionButtonIndex unchanged, whereas the DevExpress Assign copies all of
        /// the source item's settings.
        /// </summary>
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            var p = item as RepositoryItemPopupBase;
            if (p == null) return;
            PopupFormSize = p.PopupFormSize; PopupFormMinSize = p.PopupFormMinSize; ShowDropDown = p.ShowDropDown; CloseOnOuterMouseClick = p.CloseOnOuterMouseClick;
            QueryPopUp = p.QueryPopUp; Popup = p.Popup; QueryCloseUp = p.QueryCloseUp; CloseUp = p.CloseUp; Closed = p.Closed; BeforePopup = p.BeforePopup;
        }
    }
}
