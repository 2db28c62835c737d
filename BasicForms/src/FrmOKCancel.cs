using System;
using System.Windows.Forms;

namespace BasicForms
{
    /// <summary>
    /// Hộp thoại nền Đồng ý / Hủy bỏ: btnOK trả về DialogResult.OK, btnCancel trả về
    /// DialogResult.Cancel; các form con gắn thêm xử lý cho btnOK.
    /// </summary>
    public partial class FrmOKCancel : FrmClose
    {
        public FrmOKCancel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Nút Đồng ý; form con ghi đè để kiểm tra và lưu trước khi đóng.
        /// </summary>
        protected virtual void btnOK_Click(object sender, EventArgs e)
        {
        }

        protected virtual void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
