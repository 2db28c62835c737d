// Stand-in for DevExpress XtraScheduler (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.XtraScheduler.Localization;

namespace DevExpress.XtraScheduler
{
    // A calendar drawn by hand: day columns with an hour ruler (day/week views), a month grid,
    // or a row of day columns (timeline). Appointments come from the storage; clicking selects,
    // double-clicking raises EditAppointmentFormShowing, right-click raises PopupMenuShowing.
    public partial class SchedulerControl : Control, ISupportInitialize
    {
        const int NavHeight = 26, HeaderHeight = 22, RulerWidth = 50;
        SchedulerDataStorage storage;
        DateTime start = DateTime.Today;
        SchedulerViewType viewType = SchedulerViewType.Day;
        readonly List<KeyValuePair<Rectangle, Appointment>> aptRects = new List<KeyValuePair<Rectangle, Appointment>>();
        readonly List<KeyValuePair<Rectangle, TimeInterval>> cellRects = new List<KeyValuePair<Rectangle, TimeInterval>>();
        Rectangle prevRect, nextRect;
        readonly ToolTip flyout = new ToolTip();
        Appointment hover;
        int scrollSlot = -1;
        Appointment dragApt;
        TimeInterval dragCell;
        Point dragFrom;
        bool dragging;

        public SchedulerControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            Views = new SchedulerViewRepository(this);
            SelectedInterval = new TimeInterval(DateTime.Today, TimeSpan.FromDays(1));
            BackColor = SystemColors.Window;
        }

        public SchedulerViewRepository Views { get; private set; }
        public DayView DayView { get { return Views.DayView; } }
        public WorkWeekView WorkWeekView { get { return Views.WorkWeekView; } }
        public WeekView WeekView { get { return Views.WeekView; } }
        public FullWeekView FullWeekView { get { return Views.FullWeekView; } }
        public MonthView MonthView { get { return Views.MonthView; } }
        public TimelineView TimelineView { get { return Views.TimelineView; } }
        public YearView YearView { get { return Views.YearView; } }
        public GanttView GanttView { get { return Views.GanttView; } }
        public AgendaView AgendaView { get { return Views.AgendaView; } }
        public SchedulerViewBase ActiveView { get { return Views.Get(viewType); } }
        public SchedulerOptionsView OptionsView { get; } = new SchedulerOptionsView();
        public SchedulerOptionsCustomization OptionsCustomization { get; } = new SchedulerOptionsCustomization();
        public DateNavigationBarOptions DateNavigationBar { get; } = new DateNavigationBarOptions();
        public List<Appointment> SelectedAppointments { get; } = new List<Appointment>();
        public TimeInterval SelectedInterval { get; private set; }

        public event AppointmentFormEventHandler EditAppointmentFormShowing;
        public event AppointmentDisplayTextEventHandler InitAppointmentDisplayText;
        public event CustomDrawObjectEventHandler CustomDrawDayHeader;
        public event CustomDrawObjectEventHandler CustomDrawDayOfWeekHeader;
        public event CustomDrawObjectEventHandler CustomDrawDayViewTimeRuler;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event CustomizeAppointmentFlyoutEventHandler CustomizeAppointmentFlyout;
        public event EventHandler VisibleIntervalChanged;
        public event EventHandler SelectionChanged;

        public SchedulerDataStorage DataStorage
        {
            get { return storage; }
            set
            {
                if (storage != null) storage.Changed -= StorageChanged;
                storage = value;
                if (storage != null) storage.Changed += StorageChanged;
                Invalidate();
            }
        }

        public SchedulerStorage Storage
        {
            get { return storage as SchedulerStorage; }
            set { DataStorage = value; }
        }

        public DateTime Start
        {
            get { return start; }
            set { start = value.Date; Invalidate(); if (VisibleIntervalChanged != null) VisibleIntervalChanged(this, EventArgs.Empty); }
        }

        public SchedulerViewType ActiveViewType
        {
            get { return viewType; }
            set { if (viewType == value) return; viewType = value; Invalidate(); if (VisibleIntervalChanged != null) VisibleIntervalChanged(this, EventArgs.Empty); }
        }

        public void BeginInit() { }
        public void EndInit() { Invalidate(); }
        public void RefreshData() { Invalidate(); }
        public void GoToToday() { Start = DateTime.Today; }

        void StorageChanged(object sender, EventArgs e)
        {
            SelectedAppointments.RemoveAll(a => storage == null || !storage.Appointments.Contains(a));
            Invalidate();
        }

        // The first day shown and the number of days, for the active view.
        internal void VisibleDays(out DateTime first, out int count)
        {
            switch (viewType)
            {
                case SchedulerViewType.Day: first = start; count = Math.Max(1, DayView.DayCount); break;
                // The work week here is always the five days from the week start, moved one day
                // when that start is a Sunday. DevExpress takes the shown days from the control's
                // work-day settings instead.
                case SchedulerViewType.WorkWeek: first = WeekStart(start); if (first.DayOfWeek == DayOfWeek.Sunday) first = first.AddDays(1); count = 5; break;
                case SchedulerViewType.Week:
                case SchedulerViewType.FullWeek: first = WeekStart(start); count = 7; break;
                case SchedulerViewType.Month:
                case SchedulerViewType.Year:
                    first = WeekStart(start);
                    count = 7 * Math.Max(1, MonthView.WeekCount);
                    break;
                case SchedulerViewType.Agenda: first = start; count = Math.Max(1, AgendaView.DayCount); break;
                default: first = start; count = Math.Max(1, TimelineView.IntervalCount); break;
            }
        }

        public TimeInterval ActiveViewInterval
        {
            get { DateTime f; int c; VisibleDays(out f, out c); return new TimeInterval(f, f.AddDays(c)); }
        }

        DateTime WeekStart(DateTime d)
        {
            DayOfWeek fd = OptionsView.FirstDayOfWeek == FirstDayOfWeek.SystemSettings
                ? System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek
                : (DayOfWeek)((int)OptionsView.FirstDayOfWeek - 1);
            int diff = ((int)d.DayOfWeek - (int)fd + 7) % 7;
            return d.Date.AddDays(-diff);
        }

        List<Appointment> AppointmentsIn(TimeInterval range)
        {
            var res = new List<Appointment>();
            if (storage == null) return res;
            foreach (Appointment a in storage.Appointments)
            {
                DateTime e = a.End > a.Start ? a.End : a.Start.AddMinutes(1);
                if (a.Start < range.End && e > range.Start) res.Add(a);
            }
            res.Sort((x, y) => x.Start.CompareTo(y.Start));
            return res;
        }

        string[] DisplayText(Appointment a)
        {
            var e = new AppointmentDisplayTextEventArgs(a, a.Subject ?? "", a.Description ?? "");
            if (InitAppointmentDisplayText != null) InitAppointmentDisplayText(this, e);
            return new[] { e.Text ?? "", e.Description ?? "" };
        }

        Color LabelColor(Appointment a)
        {
            AppointmentLabel l = storage == null ? null : storage.Appointments.Labels.GetById(a.LabelId);
            return l == null || l.Color == SystemColors.Window ? Color.FromArgb(255, 255, 255) : l.Color;
        }

        string Caption(SchedulerStringId id) { return SchedulerLocalizer.Active.GetLocalizedString(id); }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            Graphics g = pe.Graphics;
            aptRects.Clear();
            cellRects.Clear();
            DateTime first; int count;
            VisibleDays(out first, out count);

            // navigation strip
            g.FillRectangle(SystemBrushes.Control, new Rectangle(0, 0, Width, NavHeight));
            string prevText = "< " + OptionsView.NavigationButtons.PrevCaption, nextText = OptionsView.NavigationButtons.NextCaption + " >";
            int pw = TextRenderer.MeasureText(prevText, Font).Width + 16, nw = TextRenderer.MeasureText(nextText, Font).Width + 16;
            prevRect = new Rectangle(4, 3, pw, NavHeight - 6);
            nextRect = new Rectangle(Width - nw - 4, 3, nw, NavHeight - 6);
            ButtonRenderer.DrawButton(g, prevRect, prevText, Font, false, System.Windows.Forms.VisualStyles.PushButtonState.Normal);
            ButtonRenderer.DrawButton(g, nextRect, nextText, Font, false, System.Windows.Forms.VisualStyles.PushButtonState.Normal);
            if (DateNavigationBar.Visible)
            {
                // Dates here use a fixed day/month/year pattern, while DevExpress formats its
                // captions from the current culture.
                string range = count == 1 ? first.ToString("dd/MM/yyyy") : first.ToString("dd/MM/yyyy") + " - " + first.AddDays(count - 1).ToString("dd/MM/yyyy");
                TextRenderer.DrawText(g, ActiveView.DisplayName + ": " + range, Font, new Rectangle(prevRect.Right + 6, 0, nextRect.Left - prevRect.Right - 12, NavHeight), ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }

            var area = new Rectangle(0, NavHeight, Width, Height - NavHeight);
            // Year, Gantt and Agenda views get no layout of their own in this stub. Year is drawn
            // as the month grid, and Gantt and Agenda as the one-column-per-day strip used for
            // Timeline. In DevExpress each of these views has its own layout, and the timeline
            // draws its configured time scales.
            if (viewType == SchedulerViewType.Month || viewType == SchedulerViewType.Year) PaintMonth(g, area, first, count);
            else if (viewType == SchedulerViewType.Timeline || viewType == SchedulerViewType.Gantt || viewType == SchedulerViewType.Agenda) PaintTimeline(g, area, first, count);
            else PaintDays(g, area, first, count);
        }

        string HeaderCaption(DateTime day, CustomDrawObjectEventHandler handler, bool dayOfWeek, Graphics g, Rectangle r)
        {
            var interval = new TimeInterval(day, day.AddDays(1));
            SchedulerHeader h = dayOfWeek
                ? (SchedulerHeader)new DayOfWeekHeader(interval, day.ToString("dddd"), r)
                : new DayHeader(interval, day.ToString("ddd dd/MM"), r);
            if (handler != null) handler(this, new CustomDrawObjectEventArgs(h, g, r));
            return h.Caption;
        }

        void DrawHeader(Graphics g, Rectangle r, string text)
        {
            g.FillRectangle(SystemBrushes.ControlLight, r);
            g.DrawRectangle(SystemPens.ControlDark, r);
            TextRenderer.DrawText(g, text, Font, r, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        void DrawAppointment(Graphics g, Rectangle r, Appointment a)
        {
            if (r.Width < 4 || r.Height < 4) return;
            string[] t = DisplayText(a);
            using (var b = new SolidBrush(LabelColor(a))) g.FillRectangle(b, r);
            bool sel = SelectedAppointments.Contains(a);
            g.DrawRectangle(sel ? new Pen(Color.Black, 2) : SystemPens.ControlDarkDark, r);
            string text = string.IsNullOrEmpty(t[1]) || r.Height < 2 * Font.Height ? t[0] : t[0] + "\n" + t[1];
            TextRenderer.DrawText(g, text, Font, Rectangle.Inflate(r, -2, -1), Color.Black, TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
            aptRects.Add(new KeyValuePair<Rectangle, Appointment>(r, a));
        }

        void PaintDays(Graphics g, Rectangle area, DateTime first, int count)
        {
            DayView dv = viewType == SchedulerViewType.WorkWeek ? WorkWeekView : viewType == SchedulerViewType.FullWeek ? FullWeekView : DayView;
            TimeSpan from = dv.ShowWorkTimeOnly ? dv.WorkTime.Start : dv.VisibleTime.Start;
            TimeSpan to = dv.ShowWorkTimeOnly ? dv.WorkTime.End : dv.VisibleTime.End;
            if (to <= from) { from = TimeSpan.Zero; to = TimeSpan.FromDays(1); }
            TimeSpan step = dv.TimeScale > TimeSpan.Zero ? dv.TimeScale : TimeSpan.FromMinutes(30);
            int slots = Math.Max(1, (int)Math.Ceiling((to - from).Ticks / (double)step.Ticks));
            int top = area.Top + HeaderHeight;
            float slotH = Math.Max(18f, (area.Bottom - top) / (float)slots);
            // when the day does not fit, show a window of it (starting at the work time, moved by the mouse wheel)
            int fit = Math.Max(1, (int)((area.Bottom - top) / slotH));
            if (fit < slots)
            {
                if (scrollSlot < 0) scrollSlot = Math.Max(0, (int)((dv.WorkTime.Start - from).Ticks / step.Ticks));
                scrollSlot = Math.Max(0, Math.Min(scrollSlot, slots - fit));
                from += TimeSpan.FromTicks(step.Ticks * scrollSlot);
                slots = fit;
                to = from + TimeSpan.FromTicks(step.Ticks * slots);
            }
            int colW = Math.Max(20, (area.Width - RulerWidth) / count);

            // time ruler
            var ruler = new TimeRulerViewInfo { Bounds = new Rectangle(0, top, RulerWidth, area.Bottom - top) };
            for (TimeSpan t = from; t < to; t += TimeSpan.FromHours(1))
                ruler.Items.Add(new TimeRulerTickmarkTextItem(t, t.ToString(@"hh\:mm")));
            if (CustomDrawDayViewTimeRuler != null) CustomDrawDayViewTimeRuler(this, new CustomDrawObjectEventArgs(ruler, g, ruler.Bounds));
            g.FillRectangle(SystemBrushes.Control, ruler.Bounds);
            foreach (object o in ruler.Items)
            {
                var ti = o as TimeRulerTickmarkTextItem;
                if (ti == null) continue;
                float y = top + (float)((ti.TimeOfDay - from).Ticks / (double)step.Ticks) * slotH;
                TextRenderer.DrawText(g, ti.Text, Font, new Point(2, (int)y + 1), ForeColor);
            }

            for (int d = 0; d < count; d++)
            {
                DateTime day = first.AddDays(d);
                int x = RulerWidth + d * colW;
                var hr = new Rectangle(x, area.Top, colW, HeaderHeight);
                DrawHeader(g, hr, HeaderCaption(day, CustomDrawDayHeader, false, g, hr));
                for (int s = 0; s < slots; s++)
                {
                    var cr = new Rectangle(x, top + (int)(s * slotH), colW, (int)slotH);
                    DateTime cs = day + from + TimeSpan.FromTicks(step.Ticks * s);
                    TimeSpan tod = from + TimeSpan.FromTicks(step.Ticks * s);
                    bool work = tod >= dv.WorkTime.Start && tod < dv.WorkTime.End;
                    bool sel = SelectedAppointments.Count == 0 && SelectedInterval.Contains(cs);
                    g.FillRectangle(sel ? SystemBrushes.Highlight : work ? Brushes.White : Brushes.WhiteSmoke, cr);
                    g.DrawRectangle(Pens.Gainsboro, cr);
                    cellRects.Add(new KeyValuePair<Rectangle, TimeInterval>(cr, new TimeInterval(cs, step)));
                }
                var dayRange = new TimeInterval(day + from, day + to);
                var apts = AppointmentsIn(dayRange);
                // side-by-side lanes for overlapping appointments
                var laneEnds = new List<DateTime>();
                var lanes = new Dictionary<Appointment, int>();
                foreach (var a in apts)
                {
                    int lane = laneEnds.FindIndex(e => e <= a.Start);
                    if (lane < 0) { lane = laneEnds.Count; laneEnds.Add(a.End); } else laneEnds[lane] = a.End;
                    lanes[a] = lane;
                }
                int laneW = Math.Max(8, (colW - 8) / Math.Max(1, laneEnds.Count));
                foreach (var a in apts)
                {
                    DateTime s0 = a.Start < dayRange.Start ? dayRange.Start : a.Start;
                    DateTime e0 = a.End > dayRange.End ? dayRange.End : a.End;
                    if (e0 <= s0) e0 = s0 + step;
                    float y0 = top + (float)((s0 - dayRange.Start).Ticks / (double)step.Ticks) * slotH;
                    float y1 = top + (float)((e0 - dayRange.Start).Ticks / (double)step.Ticks) * slotH;
                    DrawAppointment(g, new Rectangle(x + 4 + lanes[a] * laneW, (int)y0 + 1, laneW - 2, Math.Max(Font.Height + 2, (int)(y1 - y0) - 2)), a);
                }
            }
        }

        void PaintMonth(Graphics g, Rectangle area, DateTime first, int count)
        {
            int weeks = Math.Max(1, count / 7);
            int colW = Math.Max(20, area.Width / 7);
            for (int c = 0; c < 7; c++)
            {
                var hr = new Rectangle(c * colW, area.Top, colW, HeaderHeight);
                DrawHeader(g, hr, HeaderCaption(first.AddDays(c), CustomDrawDayOfWeekHeader, true, g, hr));
            }
            int top = area.Top + HeaderHeight;
            int rowH = Math.Max(30, (area.Bottom - top) / weeks);
            int lineH = Font.Height + 4;
            for (int w = 0; w < weeks; w++)
                for (int c = 0; c < 7; c++)
                {
                    DateTime day = first.AddDays(w * 7 + c);
                    var cr = new Rectangle(c * colW, top + w * rowH, colW, rowH);
                    bool sel = SelectedAppointments.Count == 0 && SelectedInterval.Contains(day);
                    g.FillRectangle(sel ? SystemBrushes.Highlight : day.Month == start.Month ? Brushes.White : Brushes.WhiteSmoke, cr);
                    g.DrawRectangle(Pens.Gainsboro, cr);
                    var dh = new Rectangle(cr.X, cr.Y, cr.Width, lineH);
                    TextRenderer.DrawText(g, day.ToString("dd/MM"), Font, dh, day == DateTime.Today ? Color.Red : ForeColor, TextFormatFlags.Right);
                    cellRects.Add(new KeyValuePair<Rectangle, TimeInterval>(cr, new TimeInterval(day, day.AddDays(1))));
                    int y = cr.Y + lineH;
                    foreach (var a in AppointmentsIn(new TimeInterval(day, day.AddDays(1))))
                    {
                        if (y + lineH > cr.Bottom) break;
                        DrawAppointment(g, new Rectangle(cr.X + 2, y, cr.Width - 4, lineH - 1), a);
                        y += lineH;
                    }
                }
        }

        void PaintTimeline(Graphics g, Rectangle area, DateTime first, int count)
        {
            int colW = Math.Max(20, area.Width / count);
            for (int d = 0; d < count; d++)
            {
                DateTime day = first.AddDays(d);
                var hr = new Rectangle(d * colW, area.Top, colW, HeaderHeight);
                DrawHeader(g, hr, HeaderCaption(day, CustomDrawDayHeader, false, g, hr));
                var cr = new Rectangle(d * colW, area.Top + HeaderHeight, colW, area.Height - HeaderHeight);
                bool sel = SelectedAppointments.Count == 0 && SelectedInterval.Contains(day);
                g.FillRectangle(sel ? SystemBrushes.Highlight : Brushes.White, cr);
                g.DrawRectangle(Pens.Gainsboro, cr);
                cellRects.Add(new KeyValuePair<Rectangle, TimeInterval>(cr, new TimeInterval(day, day.AddDays(1))));
            }
            var range = new TimeInterval(first, first.AddDays(count));
            int lineH = Math.Max(Font.Height * 2 + 6, TimelineView.AppointmentDisplayOptions.AppointmentAutoHeight ? Font.Height * 3 : Font.Height + 6);
            var laneEnds = new List<DateTime>();
            foreach (var a in AppointmentsIn(range))
            {
                int lane = laneEnds.FindIndex(e => e <= a.Start);
                if (lane < 0) { lane = laneEnds.Count; laneEnds.Add(a.End); } else laneEnds[lane] = a.End;
                double x0 = Math.Max(0, (a.Start - first).TotalDays) * colW;
                double x1 = Math.Min(count, Math.Max((a.End - first).TotalDays, (a.Start - first).TotalDays + 0.25)) * colW;
                DrawAppointment(g, new Rectangle((int)x0 + 1, area.Top + HeaderHeight + 2 + lane * (lineH + 2), Math.Max(8, (int)(x1 - x0) - 2), lineH), a);
            }
        }

        Appointment HitAppointment(Point p)
        {
            for (int i = aptRects.Count - 1; i >= 0; i--) if (aptRects[i].Key.Contains(p)) return aptRects[i].Value;
            return null;
        }

        TimeInterval HitCell(Point p)
        {
            foreach (var c in cellRects) if (c.Key.Contains(p)) return c.Value;
            return null;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            if (e.Button == MouseButtons.Left && e.Y < NavHeight)
            {
                if (prevRect.Contains(e.Location)) Navigate(-1);
                else if (nextRect.Contains(e.Location)) Navigate(1);
            }
            else
            {
                Appointment a = HitAppointment(e.Location);
                TimeInterval cell = HitCell(e.Location);
                if (a != null && e.Button == MouseButtons.Left && OptionsCustomization.AllowAppointmentDrag != UsedAppointmentType.None)
                {
                    dragApt = a; dragCell = cell; dragFrom = e.Location; dragging = false;
                }
                if (a != null)
                {
                    if (!(e.Button == MouseButtons.Right && SelectedAppointments.Contains(a)))
                    {
                        SelectedAppointments.Clear();
                        SelectedAppointments.Add(a);
                    }
                    SelectedInterval = new TimeInterval(a.Start, a.End);
                }
                else if (cell != null)
                {
                    SelectedAppointments.Clear();
                    SelectedInterval = cell;
                }
                Invalidate();
                if (SelectionChanged != null) SelectionChanged(this, EventArgs.Empty);
            }
            base.OnMouseDown(e);
        }

        // The navigation buttons go to the nearest appointment before or after the visible days.
        void Navigate(int dir)
        {
            if (storage == null) return;
            TimeInterval range = ActiveViewInterval;
            Appointment target = null;
            foreach (Appointment a in storage.Appointments)
            {
                if (dir < 0 && a.Start < range.Start && (target == null || a.Start > target.Start)) target = a;
                if (dir > 0 && a.Start >= range.End && (target == null || a.Start < target.Start)) target = a;
            }
            if (target != null) Start = target.Start.Date;
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            Point p = PointToClient(MousePosition);
            if (p.Y < NavHeight) return;
            Appointment a = HitAppointment(p);
            if (a != null && OptionsCustomization.AllowAppointmentEdit != UsedAppointmentType.None) ShowEditAppointmentForm(a);
            else if (a == null && HitCell(p) != null && OptionsCustomization.AllowAppointmentCreate != UsedAppointmentType.None)
                ShowEditAppointmentForm(new Appointment(AppointmentType.Normal, SelectedInterval.Start, SelectedInterval.End));
        }

        // Raises EditAppointmentFormShowing; without a handler a new appointment is simply added.
        public void ShowEditAppointmentForm(Appointment apt)
        {
            var e = new AppointmentFormEventArgs(apt);
            if (EditAppointmentFormShowing != null) EditAppointmentFormShowing(this, e);
            // When the event is not handled, this stub shows no form at all. DevExpress opens its
            // built-in appointment editing form in that case.
            if (!e.Handled && storage != null && storage.Appointments.IsNewAppointment(apt)) storage.Appointments.Add(apt);
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left && dragApt != null)
            {
                // dropping a dragged appointment moves it by the distance between the cells
                TimeInterval target = HitCell(e.Location);
                Appointment moved = dragApt;
                bool wasDragging = dragging;
                dragApt = null; dragging = false; Cursor = Cursors.Default;
                if (wasDragging && target != null && dragCell != null && target.Start != dragCell.Start)
                    moved.Start = moved.Start + (target.Start - dragCell.Start);
                return;
            }
            if (e.Button != MouseButtons.Right || e.Y < NavHeight) return;
            // This menu holds only open, delete, new, go-to-today and view items. DevExpress's
            // default menus also carry further commands, such as label and time-scale choices.
            var menu = new SchedulerPopupMenu();
            Appointment a = HitAppointment(e.Location);
            bool canCreate = OptionsCustomization.AllowAppointmentCreate != UsedAppointmentType.None;
            if (a != null)
            {
                menu.Items.Add(new SchedulerMenuItem(Caption(SchedulerStringId.Menu_OpenAppointment), (s, x) => ShowEditAppointmentForm(a)) { Enabled = OptionsCustomization.AllowAppointmentEdit != UsedAppointmentType.None });
                menu.Items.Add(new SchedulerMenuItem(Caption(SchedulerStringId.Menu_DeleteAppointment), (s, x) => a.Delete()) { Enabled = OptionsCustomization.AllowAppointmentDelete != UsedAppointmentType.None });
            }
            else
            {
                menu.Items.Add(new SchedulerMenuItem(Caption(SchedulerStringId.Menu_NewAppointment), (s, x) => ShowEditAppointmentForm(new Appointment(AppointmentType.Normal, SelectedInterval.Start, SelectedInterval.End))) { Enabled = canCreate });
                menu.Items.Add(new SchedulerMenuItem(Caption(SchedulerStringId.Menu_ViewGotoToday), (s, x) => GoToToday()) { BeginGroup = true });
                foreach (var v in Views.All)
                {
                    if (!v.Enabled) continue;
                    var vt = v.Type;
                    menu.Items.Add(new SchedulerMenuItem(v.DisplayName, (s, x) => ActiveViewType = vt));
                }
            }
            var args = new PopupMenuShowingEventArgs(menu);
            if (PopupMenuShowing != null) PopupMenuShowing(this, args);
            if (args.Menu == null || args.Menu.Items.Count == 0) return;
            var cms = new ContextMenuStrip();
            foreach (var mi in args.Menu.Items)
            {
                if (!mi.Visible) continue;
                if (mi.BeginGroup && cms.Items.Count > 0) cms.Items.Add(new ToolStripSeparator());
                var item = mi;
                cms.Items.Add(new ToolStripMenuItem(mi.Caption, null, (s, x) => item.PerformClick()) { Enabled = mi.Enabled });
            }
            cms.Closed += (s, x) => BeginInvoke(new MethodInvoker(cms.Dispose));
            cms.Show(this, e.Location);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragApt != null && e.Button == MouseButtons.Left && !dragging && (Math.Abs(e.X - dragFrom.X) > 4 || Math.Abs(e.Y - dragFrom.Y) > 4))
            {
                dragging = true;
                Cursor = Cursors.SizeAll;
            }
            Appointment a = HitAppointment(e.Location);
            if (a == hover) return;
            hover = a;
            if (a == null) { flyout.Hide(this); return; }
            var f = new CustomizeAppointmentFlyoutEventArgs(a);
            if (CustomizeAppointmentFlyout != null) CustomizeAppointmentFlyout(this, f);
            if (f.Cancel) return;
            var lines = new List<string>();
            if (f.ShowSubject && !string.IsNullOrEmpty(f.Subject)) lines.Add(f.Subject);
            if (f.ShowStartDate) lines.Add(Caption(SchedulerStringId.Reminders_Dlg_Start) + ": " + f.Start.ToString("dd/MM/yyyy HH:mm"));
            if (f.ShowEndDate) lines.Add(Caption(SchedulerStringId.Reminders_Dlg_End) + ": " + f.End.ToString("dd/MM/yyyy HH:mm"));
            if (f.ShowLocation && !string.IsNullOrEmpty(f.Location)) lines.Add(f.Location);
            flyout.Show(string.Join(Environment.NewLine, lines), this, e.X + 12, e.Y + 12);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode != Keys.Delete || storage == null || OptionsCustomization.AllowAppointmentDelete == UsedAppointmentType.None) return;
            foreach (var a in SelectedAppointments.ToArray()) storage.Appointments.Remove(a);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            scrollSlot = Math.Max(0, scrollSlot - Math.Sign(e.Delta) * 2);
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            hover = null;
            flyout.Hide(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) { DataStorage = null; flyout.Dispose(); }
            base.Dispose(disposing);
        }

        public partial class DateNavigationBarOptions
        {
            public bool Visible { get; set; } = true;
        }
    }
}
