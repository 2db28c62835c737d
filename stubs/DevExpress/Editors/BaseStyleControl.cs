// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    // A BaseControl whose Appearance drives its colours and font.
    public partial class BaseStyleControl : BaseControl
    {
        readonly AppearanceObject appearance = new AppearanceObject();

        public BaseStyleControl() { appearance.Changed += (s, e) => OnAppearanceChanged(); }

        public AppearanceObject Appearance { get { return appearance; } }

        protected virtual void OnAppearanceChanged() { appearance.ApplyTo(this); Invalidate(); }
    }
}
