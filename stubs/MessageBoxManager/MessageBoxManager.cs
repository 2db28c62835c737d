// Stand-in for the MessageBoxManager helper class (not served by any registry): after Register(), the
// buttons of the message boxes shown by this program carry the captions set in Abort, Retry and Ignore.
// It renames the buttons of an open message box from a timer of the UI thread.
namespace System.Windows.Forms
{
    public static class MessageBoxManager
    {
        public static string Abort = "Abort";
        public static string Retry = "Retry";
        public static string Ignore = "Ignore";
        static Timer timer;

        public static void Register()
        {
            if (timer != null) return;
            timer = new Timer { Interval = 50 };
            timer.Tick += delegate { Relabel(); };
            timer.Start();
        }

        static void Relabel()
        {
            foreach (Form form in Application.OpenForms)
            {
                if (!form.GetType().Name.Contains("MessageBox")) continue;
                foreach (Control control in form.Controls)
                {
                    Button button = control as Button;
                    if (button == null) continue;
                    if (button.Text == "Abort") button.Text = Abort;
                    else if (button.Text == "Retry") button.Text = Retry;
                    else if (button.Text == "Ignore") button.Text = Ignore;
                }
            }
        }
    }
}
