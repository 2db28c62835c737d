// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    // Root of the editor controls: a plain Control with look-and-feel and tooltip settings.
    public partial class BaseControl : Control, ISupportInitialize
    {
        UserLookAndFeel lookAndFeel;
        string toolTip;
        SuperToolTip superTip;

        public BaseControl() { }

        public virtual UserLookAndFeel LookAndFeel { get { return lookAndFeel ?? (lookAndFeel = new UserLookAndFeel(this)); } }
        public virtual BorderStyles BorderStyle { get; set; }
        public ToolTipController ToolTipController { get; set; }
        public string ToolTip { get { return toolTip; } set { toolTip = value; ApplyTip(this); } }
        public string ToolTipTitle { get; set; }
        public ToolTipAnchor ToolTipAnchor { get; set; }
        public SuperToolTip SuperTip { get { return superTip; } set { superTip = value; ApplyTip(this); } }

        // The tip shows over the editor and over its inner parts (text box, buttons).
        void ApplyTip(Control c)
        {
            var t = ToolTipController ?? ToolTipController.DefaultController;
            var text = !string.IsNullOrEmpty(toolTip) ? toolTip : superTip != null ? superTip.ToString() : null;
            t.SetToolTip(c, text);
            foreach (Control k in c.Controls) ApplyTip(k);
        }
        public bool IsInitializing { get; private set; }

        // A size set while layout was suspended (designer code) still reaches the inner parts.
        protected override void OnCreateControl() { base.OnCreateControl(); PerformLayout(); }

        public virtual void BeginInit() { IsInitializing = true; }
        public virtual void EndInit() { IsInitializing = false; OnEndInit(); }
        protected virtual void OnEndInit() { }
    }
}
