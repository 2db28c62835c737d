// Stand-in for DevExpress Utils (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    // A real ToolTip shown for the given control.
    public partial class ToolTipController : Component
    {
        readonly ToolTip tip = new ToolTip();
        static ToolTipController defaultController;

        public ToolTipController() { }
        public ToolTipController(IContainer container) { if (container != null) container.Add(this); }

        public static ToolTipController DefaultController { get { return defaultController ?? (defaultController = new ToolTipController()); } }

        public bool Active { get { return tip.Active; } set { tip.Active = value; } }
        public int InitialDelay { get { return tip.InitialDelay; } set { tip.InitialDelay = value; } }
        public int AutoPopDelay { get { return tip.AutoPopDelay; } set { tip.AutoPopDelay = value; } }
        public int ReshowDelay { get { return tip.ReshowDelay; } set { tip.ReshowDelay = value; } }
        public bool ShowBeak { get; set; }
        public bool Rounded { get; set; }
        public bool AllowHtmlText { get; set; }
        public ToolTipType ToolTipType { get; set; }
        public ToolTipLocation ToolTipLocation { get; set; }
        public ToolTipIconType IconType { get; set; }
        public ToolTipIconSize IconSize { get; set; }
        public bool ShowShadow { get; set; }
        public bool CloseOnClick { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public AppearanceObject AppearanceTitle { get; } = new AppearanceObject();

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        public void SetToolTip(Control control, string text) { tip.SetToolTip(control, text); }
        public void SetSuperTip(Control control, SuperToolTip superTip) { tip.SetToolTip(control, superTip == null ? null : superTip.ToString()); }
        public void SetTitle(Control control, string title) { tip.ToolTipTitle = title; }
        public void SetToolTipIconType(Control control, ToolTipIconType type) { }
        public void ShowHint(string text) { var c = Form.ActiveForm; if (c != null) tip.Show(text, c, c.PointToClient(Cursor.Position)); }
        public void ShowHint(string text, System.Drawing.Point location) { var c = Form.ActiveForm; if (c != null) tip.Show(text, c, c.PointToClient(location)); }
        public void ShowHint(string text, Control control, ToolTipLocation location) { if (control != null) tip.Show(text, control, 0, control.Height); }
        public void HideHint() { var c = Form.ActiveForm; if (c != null) tip.Hide(c); }

        protected internal ToolTipControlInfo QueryInfo(Control control, System.Drawing.Point p)
        {
            var h = GetActiveObjectInfo; if (h == null) return null;
            var e = new ToolTipControllerGetActiveObjectInfoEventArgs(control, p);
            h(this, e);
            return e.Info;
        }

        protected override void Dispose(bool disposing) { if (disposing) tip.Dispose(); base.Dispose(disposing); }
    }

}
