using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ClinicManagement
{
    /// <summary>
    /// Hỏi lý do xóa phiếu. OK chỉ đóng được khi đã nhập lý do; lý do đọc ở GhiChuXoa.
    /// </summary>
    public class FrmGhiChuXoa : BasicForms.FrmBase
    {
        public FrmGhiChuXoa()
        {
            InitializeComponent();
        }

        /// <summary>Lý do xóa đã nhập (đã bỏ khoảng trắng hai đầu).</summary>
        public string GhiChuXoa
        {
            get { return txtGhiChuXoa.Text.Trim(); }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (txtGhiChuXoa.Text.Trim() == "")
            {
                MessageBox.Show("Hãy nhập lý do xóa phiếu.", "Thông báo", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtGhiChuXoa.Focus();
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #region Designer
        private LabelControl lblGhiChuXoa;
        private MemoEdit txtGhiChuXoa;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;

        private void InitializeComponent()
        {
            this.lblGhiChuXoa = new DevExpress.XtraEditors.LabelControl();
            this.txtGhiChuXoa = new DevExpress.XtraEditors.MemoEdit();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblGhiChuXoa
            // 
            this.lblGhiChuXoa.Location = new System.Drawing.Point(12, 12);
            this.lblGhiChuXoa.Name = "lblGhiChuXoa";
            this.lblGhiChuXoa.Size = new System.Drawing.Size(120, 13);
            this.lblGhiChuXoa.Text = "Lý do xóa phiếu:";
            // 
            // txtGhiChuXoa
            // 
            this.txtGhiChuXoa.Location = new System.Drawing.Point(12, 31);
            this.txtGhiChuXoa.Name = "txtGhiChuXoa";
            this.txtGhiChuXoa.Size = new System.Drawing.Size(380, 90);
            this.txtGhiChuXoa.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(236, 131);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "&Đồng ý";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(317, 131);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "&Bỏ qua";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // FrmGhiChuXoa
            // 
            this.ClientSize = new System.Drawing.Size(404, 168);
            this.Controls.Add(this.lblGhiChuXoa);
            this.Controls.Add(this.txtGhiChuXoa);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmGhiChuXoa";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Ghi chú xóa phiếu";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
