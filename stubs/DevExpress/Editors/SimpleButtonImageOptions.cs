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
    public partial class SimpleButtonImageOptions : ImageCollectionImageOptions
    {
        ImageLocation location;
        public event EventHandler Changed;
        public new Image Image { get { return base.Image; } set { base.Image = value; var h = Changed; if (h != null) h(this, EventArgs.Empty); } }
        public ImageLocation Location { get { return location; } set { location = value; var h = Changed; if (h != null) h(this, EventArgs.Empty); } }
    }
}
