using System;
using System.Windows.Forms;

namespace BasicForms
{
    /// <summary>
    /// Hộp cảnh báo: tiêu đề và nội dung (nội dung dài thì cuộn được), nút Đóng.
    /// </summary>
    public partial class FrmWarning : DevExpress.XtraEditors.XtraForm
    {
        public FrmWarning()
        {
            InitializeComponent();
        }

        public FrmWarning(string title, string message)
            : this()
        {
            this.Text = title ?? "";
            txtNoiDung.Text = message ?? "";
        }

        /// <summary>
        /// Hiện cảnh báo và chờ người dùng đóng.
        /// </summary>
        public static void Show(string title, string message)
        {
            using (FrmWarning frm = new FrmWarning(title, message))
            {
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Hiện cảnh báo với kích thước cửa sổ cho trước (nội dung dài).
        /// </summary>
        public static void Show(string title, string message, int width, int height)
        {
            using (FrmWarning frm = new FrmWarning(title, message))
            {
                frm.Size = new System.Drawing.Size(width, height);
                frm.ShowDialog();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
