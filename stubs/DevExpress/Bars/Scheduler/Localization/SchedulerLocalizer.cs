// Stand-in for DevExpress XtraScheduler (WinForms): plain Windows Forms code with the members the program calls.
using System.Text;

namespace DevExpress.XtraScheduler.Localization
{
    // Supplies the scheduler's texts; a subclass set as Active overrides them.
    public partial class SchedulerLocalizer
    {
        static SchedulerLocalizer active;

        public static SchedulerLocalizer Active
        {
            get { return active ?? (active = new SchedulerLocalizer()); }
            set { active = value; }
        }

        // English text made from the id's name: "Menu_NewAppointment" gives "New Appointment".
        public virtual string GetLocalizedString(SchedulerStringId id)
        {
            string name = id.ToString();
            int us = name.LastIndexOf('_');
            string word = us >= 0 && us < name.Length - 1 ? name.Substring(us + 1) : name;
            if (word == "Navigator" || word == "Caption") { string rest = name.Substring(0, us); int u2 = rest.LastIndexOf('_'); word = u2 >= 0 ? rest.Substring(u2 + 1) : rest; }
            var sb = new StringBuilder();
            for (int i = 0; i < word.Length; i++)
            {
                if (i > 0 && char.IsUpper(word[i]) && !char.IsUpper(word[i - 1])) sb.Append(' ');
                sb.Append(word[i]);
            }
            return sb.ToString();
        }
    }
}
