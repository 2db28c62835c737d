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
        public bool Horizontal { get { return horizontal; } set { int p = SplitterPosition; horizontal = value; split.Orientation = value ? Orientation.Vertical : Orientation.Horizontal; pendingPosition = p; ApplyPosition(); } }
        int pendingPosition = -1;

        // Measured from the fixed panel side (the right/bottom one when FixedPanel is Panel2); kept until the control is big enough.
        public int SplitterPosition
        {
            get
            {
                if (pendingPosition >= 0) return pendingPosition;
                return FixedPanel == SplitFixedPanel.Panel2 ? Total - split.SplitterDistance - split.SplitterWidth : split.SplitterDistance;
            }
            set { pendingPosition = Math.Max(0, value); ApplyPosition(); }
        }

        int Total { get { return split.Orientation == Orientation.Vertical ? split.Width : split.Height; } }

        void ApplyPosition()
        {
            if (pendingPosition < 0) return;
            int d = FixedPanel == SplitFixedPanel.Panel2 ? Total - pendingPosition - split.SplitterWidth : pendingPosition;
            if (d < split.Panel1MinSize || d > Total - split.Panel2MinSize - split.SplitterWidth) return;
            try { split.SplitterDistance = d; pendingPosition = -1; } catch (InvalidOperationException) { } catch (ArgumentException) { }
        }

        protected override void OnLayout(LayoutEventArgs e) { base.OnLayout(e); ApplyPosition(); }
        public SplitFixedPanel FixedPanel { get { return (SplitFixedPanel)(int)split.FixedPanel; } set { split.FixedPanel = (FixedPanel)(int)value; } }
        public SplitPanelVisibility PanelVisibility
        {
            get { return panelVisibility; }
            set { panelVisibility = value; split.Panel1Collapsed = value == SplitPanelVisibility.Panel2; split.Panel2Collapsed = value == SplitPanelVisibility.Panel1; }
        }
        public bool IsSplitterFixed { get { return split.IsSplitterFixed; } set { split.IsSplitterFixed = value; } }
        /// <summary>
        /// Only stored, and no caption is drawn; SplitContainerControl shows the panels' captions
        /// when this is true.
        /// </summary>
        public bool ShowCaption { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public event EventHandler SplitterPositionChanged;
        public event EventHandler SplitterMoved;

    }

}
