using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using GeneralLibs;

namespace BasicForms
{
    /// <summary>
    /// Hộp thông báo lỗi dùng chung cho mọi khối catch: ShowAndLog hiện lỗi cho người dùng và ghi
    /// nhật ký, Log chỉ ghi nhật ký. Lỗi người dùng (CustomException) chỉ hiện thông báo, không
    /// kèm chi tiết kỹ thuật.
    /// </summary>
    public partial class FrmExceptionNotifier : DevExpress.XtraEditors.XtraForm
    {
        private static readonly object _LockLog = new object();

        public FrmExceptionNotifier()
        {
            InitializeComponent();
        }

        public FrmExceptionNotifier(Exception ex)
            : this()
        {
            HienThiLoi(ex);
        }

        private void HienThiLoi(Exception ex)
        {
            if (ex == null) return;
            CustomException custom = ex as CustomException;
            if (custom != null)
            {
                this.Text = "Thông báo";
                lblThongBao.Text = custom.Message;
                txtChiTiet.Text = custom.ChiTiet;
            }
            else
            {
                this.Text = "Có lỗi xảy ra";
                lblThongBao.Text = ex.Message;
                txtChiTiet.Text = ex.ToString();
            }
        }

        /// <summary>
        /// Hiện lỗi cho người dùng rồi ghi vào nhật ký lỗi.
        /// </summary>
        public static void ShowAndLog(Exception ex)
        {
            if (ex == null) return;
            Log(ex);
            try
            {
                using (FrmExceptionNotifier frm = new FrmExceptionNotifier(ex))
                {
                    frm.ShowDialog();
                }
            }
            catch (Exception)
            {
                // Không dựng được hộp thoại (ví dụ không có màn hình): dùng hộp thông báo thường
                MessageBox.Show(ex.Message, "Có lỗi xảy ra", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Ghi lỗi vào tập tin nhật ký Log/yyyyMMdd.log trong thư mục chương trình.
        /// </summary>
        public static void Log(Exception ex)
        {
            if (ex == null) return;
            try
            {
                string thuMuc = Path.Combine(CommonLib.ThuMucGoc, "Log");
                Directory.CreateDirectory(thuMuc);
                string tapTin = Path.Combine(thuMuc, DateTime.Now.ToString("yyyyMMdd") + ".log");
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("[" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "] " + ex.GetType().FullName + ": " + ex.Message);
                CustomException custom = ex as CustomException;
                if (custom != null && custom.ChiTiet != "")
                    sb.AppendLine("Chi tiết: " + custom.ChiTiet);
                sb.AppendLine(ex.ToString());
                lock (_LockLog)
                {
                    File.AppendAllText(tapTin, sb.ToString(), Encoding.UTF8);
                }
            }
            catch (Exception)
            {
                // Không ghi được nhật ký thì bỏ qua, không để lỗi ghi nhật ký che lỗi gốc
            }
        }

        private void btnChiTiet_Click(object sender, EventArgs e)
        {
            txtChiTiet.Visible = !txtChiTiet.Visible;
            this.Height = txtChiTiet.Visible ? 360 : 160;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
