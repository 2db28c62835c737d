// Stand-in for DevExpress XtraBars (WinForms): plain Windows Forms code with the members the program calls.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    // A panel of controls that pops up as a drop-down.
    public partial class PopupControlContainer : Panel, ISupportInitialize
    {
        ToolStripDropDown dropDown;

        public PopupControlContainer() { }
        public PopupControlContainer(IContainer container) : this() { if (container != null) container.Add(this); }

        public new DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get; set; }
        public BarManager Manager { get; set; }
        public DevExpress.XtraBars.Ribbon.RibbonControl Ribbon { get; set; }
        /// <summary>
        /// Never read in this stub, so an outside click always closes the drop-down; DevExpress
        /// keeps the popup open when this is false.
        /// </summary>
        public bool CloseOnOuterMouseClick { get; set; } = true;

        public void ShowPopup(Point screenPoint)
        {
            if (dropDown == null)
            {
                dropDown = new ToolStripDropDown { Padding = Padding.Empty };
                dropDown.Items.Add(new ToolStripControlHost(this) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = Size });
            }
            Visible = true;
            dropDown.Show(screenPoint);
        }

        public void HidePopup() { if (dropDown != null) dropDown.Close(); }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
