using System;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using CustomSecurity;
using System.Threading;
using System.Globalization;

namespace Portal1
{
    static class Program
    {
        /// <summary>
        /// Điểm bắt đầu của ứng dụng
        /// </summary>
        [STAThread]
        static void Main()
        {
            CultureInfo oldCi = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();

            oldCi.DateTimeFormat.ShortDatePattern = "dd/MM/yyyy";

            Thread.CurrentThread.CurrentCulture = oldCi;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Lỗi không bắt được hiện trong hộp lỗi của .NET như trên Windows (Mono không có thì thoát chương trình)
            Application.ThreadException += (s, e) => new ThreadExceptionDialog(e.Exception).ShowDialog();
            UserLookAndFeel.Default.SetSkinStyle("Blue");
            DevExpress.Data.CurrencyDataController.DisableThreadingProblemsDetection = true;

            Application.Run(new FrmVelletixDoanh());
        }
    }
}
