namespace ListForms
{
    partial class UcDanhMucSuKienCalendar
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraScheduler.TimeRuler timeRuler1 = new DevExpress.XtraScheduler.TimeRuler();
            DevExpress.XtraScheduler.TimeScaleYear timeScaleYear1 = new DevExpress.XtraScheduler.TimeScaleYear();
            DevExpress.XtraScheduler.TimeScaleQuarter timeScaleQuarter1 = new DevExpress.XtraScheduler.TimeScaleQuarter();
            DevExpress.XtraScheduler.TimeScaleMonth timeScaleMonth1 = new DevExpress.XtraScheduler.TimeScaleMonth();
            DevExpress.XtraScheduler.TimeScaleWeek timeScaleWeek1 = new DevExpress.XtraScheduler.TimeScaleWeek();
            DevExpress.XtraScheduler.TimeScaleDay timeScaleDay1 = new DevExpress.XtraScheduler.TimeScaleDay();
            DevExpress.XtraScheduler.TimeScaleHour timeScaleHour1 = new DevExpress.XtraScheduler.TimeScaleHour();
            DevExpress.XtraScheduler.TimeScaleFixedInterval timeScaleFixedInterval1 = new DevExpress.XtraScheduler.TimeScaleFixedInterval();
            DevExpress.XtraScheduler.TimeRuler timeRuler2 = new DevExpress.XtraScheduler.TimeRuler();
            this.schedulerStorage1 = new DevExpress.XtraScheduler.SchedulerStorage(this.components);
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.ucDanhMucSuKien1 = new ListForms.UcDanhMucSuKien();
            this.schedulerControl = new DevExpress.XtraScheduler.SchedulerControl();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerStorage1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerControl)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 3);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.ucDanhMucSuKien1);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.schedulerControl);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(1344, 559);
            this.splitContainerControl1.SplitterPosition = 718;
            this.splitContainerControl1.TabIndex = 5;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // ucDanhMucSuKien1
            // 
            this.ucDanhMucSuKien1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucDanhMucSuKien1.Location = new System.Drawing.Point(0, 0);
            this.ucDanhMucSuKien1.Name = "ucDanhMucSuKien1";
            this.ucDanhMucSuKien1.Size = new System.Drawing.Size(718, 559);
            this.ucDanhMucSuKien1.TabIndex = 0;
            // 
            // schedulerControl
            // 
            this.schedulerControl.ActiveViewType = DevExpress.XtraScheduler.SchedulerViewType.Timeline;
            this.schedulerControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.schedulerControl.Location = new System.Drawing.Point(0, 58);
            this.schedulerControl.Name = "schedulerControl";
            this.schedulerControl.Size = new System.Drawing.Size(621, 501);
            this.schedulerControl.Start = new System.DateTime(2009, 9, 28, 0, 0, 0, 0);
            this.schedulerControl.Storage = this.schedulerStorage1;
            this.schedulerControl.TabIndex = 2;
            this.schedulerControl.Text = "schedulerControl1";
            timeRuler1.TimeZone.DaylightBias = System.TimeSpan.Parse("-01:00:00");
            timeRuler1.TimeZone.DaylightZoneName = "SE Asia Daylight Time";
            timeRuler1.TimeZone.DisplayName = "(UTC+07:00) Bangkok, Hanoi, Jakarta";
            timeRuler1.TimeZone.StandardZoneName = "SE Asia Standard Time";
            timeRuler1.TimeZone.UtcOffset = System.TimeSpan.Parse("07:00:00");
            timeRuler1.UseClientTimeZone = false;
            this.schedulerControl.Views.DayView.TimeRulers.Add(timeRuler1);
            this.schedulerControl.Views.GanttView.Enabled = false;
            this.schedulerControl.Views.TimelineView.Appearance.Appointment.Options.UseTextOptions = true;
            this.schedulerControl.Views.TimelineView.Appearance.Appointment.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.schedulerControl.Views.TimelineView.AppointmentDisplayOptions.AppointmentAutoHeight = true;
            this.schedulerControl.Views.TimelineView.AppointmentDisplayOptions.AppointmentHeight = 200;
            this.schedulerControl.Views.TimelineView.AppointmentDisplayOptions.TimeDisplayType = DevExpress.XtraScheduler.AppointmentTimeDisplayType.Text;
            this.schedulerControl.Views.TimelineView.CellsAutoHeightOptions.Enabled = true;
            this.schedulerControl.Views.TimelineView.CellsAutoHeightOptions.MinHeight = 200;
            timeScaleYear1.DisplayName = "Năm";
            timeScaleYear1.Enabled = false;
            timeScaleYear1.MenuCaption = "&Năm";
            timeScaleQuarter1.DisplayName = "Quý";
            timeScaleQuarter1.Enabled = false;
            timeScaleQuarter1.MenuCaption = "&Quý";
            timeScaleMonth1.DisplayName = "Tháng";
            timeScaleWeek1.DisplayFormat = "dd/MM/yyyy";
            timeScaleWeek1.DisplayName = "Tuần";
            timeScaleWeek1.MenuCaption = "&Tuần";
            timeScaleDay1.DisplayFormat = "dd/MM - ddd";
            timeScaleDay1.DisplayName = "Ngày";
            timeScaleDay1.MenuCaption = "&Ngày";
            timeScaleDay1.Width = 70;
            timeScaleHour1.DisplayName = "Giờ";
            timeScaleHour1.Enabled = false;
            timeScaleHour1.MenuCaption = "&Giờ";
            timeScaleFixedInterval1.Enabled = false;
            this.schedulerControl.Views.TimelineView.Scales.Add(timeScaleYear1);
            this.schedulerControl.Views.TimelineView.Scales.Add(timeScaleQuarter1);
            this.schedulerControl.Views.TimelineView.Scales.Add(timeScaleMonth1);
            this.schedulerControl.Views.TimelineView.Scales.Add(timeScaleWeek1);
            this.schedulerControl.Views.TimelineView.Scales.Add(timeScaleDay1);
            this.schedulerControl.Views.TimelineView.Scales.Add(timeScaleHour1);
            this.schedulerControl.Views.TimelineView.Scales.Add(timeScaleFixedInterval1);
            this.schedulerControl.Views.WorkWeekView.Enabled = false;
            timeRuler2.TimeZone.DaylightBias = System.TimeSpan.Parse("-01:00:00");
            timeRuler2.TimeZone.DaylightZoneName = "SE Asia Daylight Time";
            timeRuler2.TimeZone.DisplayName = "(UTC+07:00) Bangkok, Hanoi, Jakarta";
            timeRuler2.TimeZone.StandardZoneName = "SE Asia Standard Time";
            timeRuler2.TimeZone.UtcOffset = System.TimeSpan.Parse("07:00:00");
            timeRuler2.UseClientTimeZone = false;
            this.schedulerControl.Views.WorkWeekView.TimeRulers.Add(timeRuler2);
            this.schedulerControl.MouseClick += new System.Windows.Forms.MouseEventHandler(this.schedulerControl_MouseClick);
            // 
            // UcDanhMucSuKienCalendar
            // 
            this.Controls.Add(this.splitContainerControl1);
            this.Name = "UcDanhMucSuKienCalendar";
            this.Size = new System.Drawing.Size(1344, 562);
            this.Load += new System.EventHandler(this.UcDanhMucSuKienCalendar_Load);
            ((System.ComponentModel.ISupportInitialize)(this.schedulerStorage1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.schedulerControl)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraScheduler.SchedulerStorage schedulerStorage1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        public DevExpress.XtraScheduler.SchedulerControl schedulerControl;
        private UcDanhMucSuKien ucDanhMucSuKien1;
    }
}
