// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    // A SplitContainer whose two sides are SplitGroupPanels; Horizontal = side by side.
    public partial class SplitContainerControl : BaseControl
    {
        readonly SplitContainer split;
        bool horizontal = true;
        SplitPanelVisibility panelVisibility;

        public SplitContainerControl()
        {
            split = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Vertical };
            Panel1 = new SplitGroupPanel(); Panel2 = new SplitGroupPanel();
            split.Panel1.Controls.Add(Panel1); split.Panel2.Controls.Add(Panel2);
            Controls.Add(split);
            split.SplitterMoved += (s, e) => { var h = SplitterPositionChanged; if (h != null) h(this, EventArgs.Empty); var m = SplitterMoved; if (m != null) m(this, EventArgs.Empty); };
        }

        public SplitGroupPanel Panel1 { get; private set; }
        public SplitGroupPanel Panel2 { get; private set; }
        public bool Horizontal { get { return horizontal; } set { horizontal = value; split.Orientation = value ? Orientation.Vertical : Orientation.Horizontal; } }
        public int SplitterPosition
        {
            get { return split.SplitterDistance; }
            set { try { split.SplitterDistance = Math.Max(0, value); } catch (InvalidOperationException) { } catch (ArgumentException) { } }
        }
        public SplitFixedPanel FixedPanel { get { return (SplitFixedPanel)(int)split.FixedPanel; } set { split.FixedPanel = (FixedPanel)(int)value; } }
        public SplitPanelVisibility PanelVisibility
        {
            get { return panelVisibility; }
            set { panelVisibility = value; split.Panel1Collapsed = value == SplitPanelVisibility.Panel2; split.Panel2Collapsed = value == SplitPanelVisibility.Panel1; }
        }
        public bool IsSplitterFixed { get { return split.IsSplitterFixed; } set { split.IsSplitterFixed = value; } }
        public bool AlwaysScrollActiveControlIntoView { get; set; }
        public bool ShowCaption { get; set; }
        public SplitCollapsePanel CollapsePanel { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public event EventHandler SplitterPositionChanged;
        public event EventHandler SplitterMoved;

    }

    public enum SplitCollapsePanel { None, Panel1, Panel2 }
}
