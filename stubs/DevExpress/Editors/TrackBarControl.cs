// Stand-in for DevExpress XtraEditors (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors
{
    // A Windows Forms TrackBar; EditValue / Value is the int position.
    public partial class TrackBarControl : BaseEdit
    {
        readonly TrackBar bar;
        bool syncing;

        public TrackBarControl()
        {
            bar = new TrackBar { Dock = DockStyle.Fill, Minimum = 0, Maximum = 10 };
            Controls.Add(bar);
            Relay(bar);
            bar.Paint += (s, e) => OnPaint(e);
            bar.ValueChanged += (s, e) => { if (!syncing) SetEditValue(bar.Value, true); };
            base.EditValue = 0;
            Size = new Size(104, 45);
        }

        protected override RepositoryItem CreateRepositoryItem() { return new RepositoryItemTrackBar(); }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new RepositoryItemTrackBar Properties { get { return (RepositoryItemTrackBar)base.Properties; } }
        protected override Control InnerControl { get { return bar; } }
        protected override void FocusInner() { bar.Focus(); }

        public int Value
        {
            get { var v = EditValue; if (v == null || v is DBNull) return Properties.Minimum; try { return Convert.ToInt32(v); } catch (FormatException) { return Properties.Minimum; } }
            set { EditValue = Math.Max(Properties.Minimum, Math.Min(Properties.Maximum, value)); }
        }

        public event EventHandler ValueChanged;
        protected override void OnEditValueChanged() { base.OnEditValueChanged(); var h = ValueChanged; if (h != null) h(this, EventArgs.Empty); }

        protected override void UpdateDisplay()
        {
            if (bar == null) return;
            syncing = true;
            try { bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, Value)); }
            finally { syncing = false; }
        }

        protected override void OnPropertiesChanged()
        {
            if (bar != null)
            {
                var p = Properties;
                bar.Minimum = Math.Min(p.Minimum, p.Maximum); bar.Maximum = Math.Max(p.Minimum, p.Maximum);
                bar.TickFrequency = p.TickFrequency; bar.SmallChange = p.SmallChange; bar.LargeChange = p.LargeChange;
                bar.TickStyle = p.TickStyle; bar.Orientation = p.Orientation; bar.Enabled = !p.ReadOnly;
            }
            base.OnPropertiesChanged();
        }

        // Where the thumb is drawn, worked out from the value and the track length.
        public BaseEditViewInfo GetViewInfo()
        {
            // The thumb is a fixed 11 px and the track is inset 8 px on each side, so ThumbBounds
            // follows these numbers. The DevExpress control measures these parts from its look and
            // feel instead.
            const int thumb = 11, margin = 8;
            int range = Math.Max(1, bar.Maximum - bar.Minimum);
            var vi = new TrackBarViewInfo(Properties) { Bounds = ClientRectangle, EditValue = EditValue, DisplayText = Value.ToString() };
            if (bar.Orientation == Orientation.Horizontal)
            {
                int track = Math.Max(0, Width - 2 * margin - thumb);
                int x = margin + (int)((long)(Value - bar.Minimum) * track / range);
                vi.ThumbBounds = new Rectangle(x, 4, thumb, Math.Max(1, Math.Min(21, Height - 8)));
                vi.TrackLineRect = new Rectangle(margin, 4 + 9, Width - 2 * margin, 4);
            }
            else
            {
                int track = Math.Max(0, Height - 2 * margin - thumb);
                int y = Height - margin - thumb - (int)((long)(Value - bar.Minimum) * track / range);
                vi.ThumbBounds = new Rectangle(4, y, Math.Max(1, Math.Min(21, Width - 8)), thumb);
                vi.TrackLineRect = new Rectangle(4 + 9, margin, 4, Height - 2 * margin);
            }
            return vi;
        }
    }
}
