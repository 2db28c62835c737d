// Stand-in for DevExpress XtraScheduler (WinForms): plain Windows Forms code with the members the program calls.
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.XtraScheduler
{
    // The appointments of a storage; adding and removing raise the storage's Inserted/Deleted events.
    public partial class AppointmentStorage : IEnumerable<Appointment>
    {
        readonly List<Appointment> list = new List<Appointment>();
        readonly SchedulerDataStorage storage;

        internal AppointmentStorage(SchedulerDataStorage storage)
        {
            this.storage = storage;
            // The usual starting set of labels (the designer code lists the same ones).
            Labels.CreateNewLabel(0, "None", "&None", SystemColors.Window);
            Labels.CreateNewLabel(1, "Important", "&Important", Color.FromArgb(255, 194, 190));
            Labels.CreateNewLabel(2, "Business", "&Business", Color.FromArgb(168, 213, 255));
            Labels.CreateNewLabel(3, "Personal", "&Personal", Color.FromArgb(193, 244, 156));
            Labels.CreateNewLabel(4, "Vacation", "&Vacation", Color.FromArgb(243, 228, 199));
            Labels.CreateNewLabel(5, "Must Attend", "Must &Attend", Color.FromArgb(244, 206, 147));
            Labels.CreateNewLabel(6, "Travel Required", "&Travel Required", Color.FromArgb(199, 244, 255));
            Labels.CreateNewLabel(7, "Needs Preparation", "&Needs Preparation", Color.FromArgb(207, 219, 152));
            Labels.CreateNewLabel(8, "Birthday", "&Birthday", Color.FromArgb(224, 207, 233));
            Labels.CreateNewLabel(9, "Anniversary", "&Anniversary", Color.FromArgb(141, 233, 223));
            Labels.CreateNewLabel(10, "Phone Call", "Phone &Call", Color.FromArgb(255, 247, 165));
        }

        public AppointmentLabelCollection Labels { get; } = new AppointmentLabelCollection();
        public AppointmentDataManager DataManager { get; } = new AppointmentDataManager();
        /// <summary>
        /// Setting DataSource or DataMember loads nothing here. In DevExpress, a bound source fills
        /// the storage through its mappings.
        /// </summary>
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public int Count { get { return list.Count; } }
        public Appointment this[int index] { get { return list[index]; } }

        public int Add(Appointment apt)
        {
            if (apt == null || list.Contains(apt)) return list.IndexOf(apt);
            list.Add(apt);
            apt.Storage = storage;
            storage.OnInserted(apt);
            return list.Count - 1;
        }

        public void AddRange(Appointment[] apts) { foreach (var a in apts) Add(a); }

        public void Remove(Appointment apt)
        {
            if (apt == null || !list.Remove(apt)) return;
            apt.Storage = null;
            storage.OnDeleted(apt);
        }

        public void Clear()
        {
            var old = list.ToArray();
            list.Clear();
            foreach (var a in old) a.Storage = null;
            storage.OnCleared();
        }

        public bool Contains(Appointment apt) { return list.Contains(apt); }
        public bool IsNewAppointment(Appointment apt) { return apt != null && !list.Contains(apt); }
        public Appointment CreateAppointment(AppointmentType type) { return new Appointment(type); }

        public IEnumerator<Appointment> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }
}
