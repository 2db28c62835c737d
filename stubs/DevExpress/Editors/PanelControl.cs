// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    // A Panel with an Appearance and a DevExpress border style.
    public partial class PanelControl : Panel, ISupportInitialize
    {
        readonly AppearanceObject appearance = new AppearanceObject();
        BorderStyles borderStyle;
        UserLookAndFeel lookAndFeel;

        public PanelControl()
        {
            appearance.Changed += (s, e) => { appearance.ApplyTo(this); Invalidate(); };
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }

        public AppearanceObject Appearance { get { return appearance; } }
        public UserLookAndFeel LookAndFeel { get { return lookAndFeel ?? (lookAndFeel = new UserLookAndFeel(this)); } }
        public new BorderStyles BorderStyle
        {
            get { return borderStyle; }
            // In this stub, every BorderStyles value other than NoBorder and Style3D becomes a
            // single-line Windows Forms border, whereas DevExpress paints the border itself.
            set { borderStyle = value; base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : value == BorderStyles.Style3D ? System.Windows.Forms.BorderStyle.Fixed3D : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
        public string ToolTip { get; set; }

        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }
}
