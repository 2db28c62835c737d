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
        /// <summary>
        /// This stub keeps the appearance but never applies it to the tooltip; DevExpress draws its
        /// tooltips with it.
        /// </summary>
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public void SetToolTip(Control control, string text) { tip.SetToolTip(control, text); }

        protected override void Dispose(bool disposing) { if (disposing) tip.Dispose(); base.Dispose(disposing); }
    }
}
