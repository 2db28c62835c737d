/*
 * Lets the user pick the stock costing method and writes the choice to
 * Config.PhuongPhapTinhGiaTonKho. On load, the stored method's position in _PhuongPhap selects the
 * combo entry. On save, the selected position is mapped back through the same array. The combo
 * items and the array therefore have to stay in the same order.
 */
using System;
using System.Windows.Forms;
using GeneralLibs;
using BasicForms;

namespace QuanLyKho
{
    /// <summary>
    /// Setting of the stock costing method (Config "PhuongPhapTinhGiaTonKho"): FIFO or one of the
    /// weighted averages. The issue-price screens and the warehouse slips read the chosen method.
    /// </summary>
    public class FrmEditCachTinhGiaHangTonKho : Form
    {
        private Label lblPhuongPhap;
        private ComboBox cmbPhuongPhap;
        private Button btnOK;
        private Button btnCancel;

        // Order of the list entries; the combo's index points into it.
        private static readonly PhuongPhapTinhGiaTonKho[] _PhuongPhap = new PhuongPhapTinhGiaTonKho[]
        {
            PhuongPhapTinhGiaTonKho.FIFO,
            PhuongPhapTinhGiaTonKho.BinhQuanGiaNhap,
            PhuongPhapTinhGiaTonKho.BinhQuanGiaMua,
            PhuongPhapTinhGiaTonKho.BinhQuanGiaMuaVaPNK
        };

        public FrmEditCachTinhGiaHangTonKho()
        {
            InitializeComponent();
        }

        private void FrmEditCachTinhGiaHangTonKho_Load(object sender, EventArgs e)
        {
            try
            {
                // Array.IndexOf returns -1 when the stored value is not in the array. A
                // SelectedIndex of -1 leaves the combo with no selection instead of failing.
                cmbPhuongPhap.SelectedIndex = Array.IndexOf(_PhuongPhap, Config.PhuongPhapTinhGiaTonKho);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // With nothing selected, the exception is shown by the catch below and the dialog
                // stays open. As an example, picking the second entry (index 1) stores
                // BinhQuanGiaNhap.
                if (cmbPhuongPhap.SelectedIndex < 0)
                    throw new CustomException("Hãy chọn phương pháp tính giá tồn kho", ExceptionType.LackOfInputInfo);
                Config.PhuongPhapTinhGiaTonKho = _PhuongPhap[cmbPhuongPhap.SelectedIndex];
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            this.lblPhuongPhap = new Label();
            this.cmbPhuongPhap = new ComboBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblPhuongPhap
            // 
            this.lblPhuongPhap.AutoSize = true;
            this.lblPhuongPhap.Location = new System.Drawing.Point(12, 19);
            this.lblPhuongPhap.Name = "lblPhuongPhap";
            this.lblPhuongPhap.Text = "Phương pháp tính giá tồn kho";
            // 
            // cmbPhuongPhap
            // 
            this.cmbPhuongPhap.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbPhuongPhap.Items.AddRange(new object[] {
            "Nhập trước xuất trước (FIFO)",
            "Bình quân gia quyền theo giá nhập",
            "Bình quân gia quyền theo giá mua",
            "Bình quân gia quyền theo giá mua và phiếu nhập kho"});
            this.cmbPhuongPhap.Location = new System.Drawing.Point(15, 40);
            this.cmbPhuongPhap.Name = "cmbPhuongPhap";
            this.cmbPhuongPhap.Size = new System.Drawing.Size(360, 21);
            this.cmbPhuongPhap.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(219, 78);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "&Lưu";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(300, 78);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "&Đóng";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // FrmEditCachTinhGiaHangTonKho
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(390, 115);
            this.Controls.Add(this.lblPhuongPhap);
            this.Controls.Add(this.cmbPhuongPhap);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEditCachTinhGiaHangTonKho";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Cách tính giá hàng tồn kho";
            this.Load += new EventHandler(this.FrmEditCachTinhGiaHangTonKho_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
