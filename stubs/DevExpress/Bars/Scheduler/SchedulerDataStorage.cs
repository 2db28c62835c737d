// Stand-in for DevExpress XtraScheduler (WinForms): plain Windows Forms code with the members the program calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DevExpress.XtraScheduler
{
    // Holds the appointments shown by one or more SchedulerControls.
    public partial class SchedulerDataStorage : Component, ISupportInitialize
    {
        public SchedulerDataStorage() { Appointments = new AppointmentStorage(this); }
        public SchedulerDataStorage(IContainer container) : this() { if (container != null) container.Add(this); }

        public AppointmentStorage Appointments { get; private set; }

        public event PersistentObjectsEventHandler AppointmentsInserted;
        public event PersistentObjectsEventHandler AppointmentsChanged;
        public event PersistentObjectsEventHandler AppointmentsDeleted;
        internal event EventHandler Changed;

        public Appointment CreateAppointment(AppointmentType type) { return new Appointment(type); }
        public Appointment CreateAppointment(AppointmentType type, DateTime start, TimeSpan duration) { return new Appointment(type, start, duration); }
        public Appointment CreateAppointment(AppointmentType type, DateTime start, DateTime end) { return new Appointment(type, start, end); }

        public void BeginInit() { }
        public void EndInit() { }
        /// <summary>
        /// BeginUpdate here suspends nothing, so each insert, change or delete still raises its
        /// events and a repaint at once. DevExpress holds those notifications until EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { Refresh(); }

        internal void Refresh() { if (Changed != null) Changed(this, EventArgs.Empty); }

        internal void OnInserted(Appointment apt)
        {
            if (AppointmentsInserted != null) AppointmentsInserted(this, new PersistentObjectsEventArgs(new[] { apt }));
            Refresh();
        }

        internal void OnAppointmentChanged(Appointment apt)
        {
            if (AppointmentsChanged != null) AppointmentsChanged(this, new PersistentObjectsEventArgs(new[] { apt }));
            Refresh();
        }

        internal void OnDeleted(Appointment apt)
        {
            if (AppointmentsDeleted != null) AppointmentsDeleted(this, new PersistentObjectsEventArgs(new[] { apt }));
            Refresh();
        }

        internal void OnCleared() { Refresh(); }
    }
}
