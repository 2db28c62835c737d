using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using BasicForms;
using GeneralLibs;
using Lists;

namespace ListForms
{
    /// <summary>
    /// Sets one retail discount (percent) on every goods item of a group, or of all groups, in
    /// one go; opened from the goods catalog.
    /// </summary>
    public class FrmCapNhatChietKhauBanLe : FrmBase
    {
        private DevExpress.XtraEditors.LabelControl lblNhom;
        private DevExpress.XtraEditors.LabelControl lblChietKhau;
        private CustomControls.MultiSearchDropDown cmbNhomVatTuHangHoa;
        private DevExpress.XtraEditors.CheckEdit chkTatCa;
        private DevExpress.XtraEditors.SpinEdit txtChietKhau;
        private DevExpress.XtraEditors.SimpleButton btnCapNhat;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private System.ComponentModel.IContainer components = null;

        public FrmCapNhatChietKhauBanLe()
        {
            InitializeComponent();
        }

        private void FrmCapNhatChietKhauBanLe_Load(object sender, EventArgs e)
        {
            if (this.DesignMode) return;
            try
            {
                cmbNhomVatTuHangHoa.DataSource = ((DanhMucDoiTuong)DanhMucNhomVatTuHangHoa.Instance).DataView;
                cmbNhomVatTuHangHoa.DisplayColumn = "Ten";
                cmbNhomVatTuHangHoa.ValueColumn = "ID";
                cmbNhomVatTuHangHoa.AddVisibleColumn("Ma", "Mã");
                cmbNhomVatTuHangHoa.AddVisibleColumn("Ten", "Tên");
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void chkTatCa_CheckedChanged(object sender, EventArgs e)
        {
            // While "all groups" is ticked, the group choice is disabled and btnCapNhat_Click
            // ignores it.
            cmbNhomVatTuHangHoa.Enabled = !chkTatCa.Checked;
        }

        private void btnCapNhat_Click(object sender, EventArgs e)
        {
            try
            {
                decimal chietKhau = CommonLib.ConvertToDecimal(txtChietKhau.EditValue);
                // Both bounds are inclusive, so 0 and 100 are accepted.
                if (chietKhau < 0 || chietKhau > 100)
                    throw new CustomException("Chiết khấu phải từ 0 đến 100%", ExceptionType.InvalidInputInfo);
                // This check also guards the Guid cast below; with no group picked, EditValue is
                // not a Guid.
                if (!chkTatCa.Checked && !(cmbNhomVatTuHangHoa.EditValue is Guid))
                    throw new CustomException("Chưa chọn nhóm hàng", ExceptionType.LackOfInputInfo);
                if (MessageBox.Show(string.Format("Đặt chiết khấu bán lẻ {0}% cho {1}?", chietKhau, chkTatCa.Checked ? "tất cả hàng" : "các hàng của nhóm đã chọn"),
                        "Xác nhận", MessageBoxButtons.YesNo) != DialogResult.Yes)
                    return;

                int soHang;
                using (SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString))
                {
                    cnn.Open();
                    SqlCommand cmd = cnn.CreateCommand();
                    cmd.Parameters.AddWithValue("@ChietKhau", chietKhau);
                    // Without a WHERE clause this sets the discount on every row of VatTuHangHoa,
                    // including goods with no group.
                    if (chkTatCa.Checked)
                        cmd.CommandText = "UPDATE VatTuHangHoa SET ChietKhauBanLe = @ChietKhau";
                    else
                    {
                        cmd.CommandText = "UPDATE VatTuHangHoa SET ChietKhauBanLe = @ChietKhau WHERE NhomVatTuHangHoaID = @NhomID";
                        cmd.Parameters.AddWithValue("@NhomID", (Guid)cmbNhomVatTuHangHoa.EditValue);
                    }
                    // Counts the rows the UPDATE matched, including those already at this
                    // discount.
                    soHang = cmd.ExecuteNonQuery();
                }
                // Runs only after the update has succeeded, so a failed update leaves no log
                // entry.
                NhatKySuDung.Insert2DB("Sửa", string.Format("chiết khấu bán lẻ = {0}% cho {1} mặt hàng", chietKhau, soHang));
                ((DanhMucDoiTuong)DanhMucVatTuHangHoa.Instance).LoadFromDB();
                MessageBox.Show(string.Format("Đã cập nhật {0} mặt hàng", soHang), "Thông báo");
            }
            catch (SqlException ex)
            {
                // SQL errors are shown through the message produced by GetSqlExceptionMessage,
                // wrapped in a CustomException.
                FrmExceptionNotifier.ShowAndLog(new CustomException(CustomException.GetSqlExceptionMessage(ex)));
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblNhom = new DevExpress.XtraEditors.LabelControl();
            this.lblChietKhau = new DevExpress.XtraEditors.LabelControl();
            this.cmbNhomVatTuHangHoa = new CustomControls.MultiSearchDropDown();
            this.chkTatCa = new DevExpress.XtraEditors.CheckEdit();
            this.txtChietKhau = new DevExpress.XtraEditors.SpinEdit();
            this.btnCapNhat = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            this.lblNhom.Location = new System.Drawing.Point(12, 15);
            this.lblNhom.Name = "lblNhom";
            this.lblNhom.Text = "Nhóm hàng";
            this.cmbNhomVatTuHangHoa.Location = new System.Drawing.Point(110, 12);
            this.cmbNhomVatTuHangHoa.Name = "cmbNhomVatTuHangHoa";
            this.cmbNhomVatTuHangHoa.Size = new System.Drawing.Size(260, 20);
            this.cmbNhomVatTuHangHoa.TabIndex = 0;
            this.chkTatCa.Location = new System.Drawing.Point(108, 38);
            this.chkTatCa.Name = "chkTatCa";
            this.chkTatCa.Properties.Caption = "Tất cả các nhóm";
            this.chkTatCa.Size = new System.Drawing.Size(200, 19);
            this.chkTatCa.TabIndex = 1;
            this.chkTatCa.CheckedChanged += new System.EventHandler(this.chkTatCa_CheckedChanged);
            this.lblChietKhau.Location = new System.Drawing.Point(12, 68);
            this.lblChietKhau.Name = "lblChietKhau";
            this.lblChietKhau.Text = "Chiết khấu (%)";
            this.txtChietKhau.Location = new System.Drawing.Point(110, 65);
            this.txtChietKhau.Name = "txtChietKhau";
            this.txtChietKhau.Size = new System.Drawing.Size(100, 20);
            this.txtChietKhau.TabIndex = 2;
            this.btnCapNhat.Location = new System.Drawing.Point(214, 100);
            this.btnCapNhat.Name = "btnCapNhat";
            this.btnCapNhat.Size = new System.Drawing.Size(75, 23);
            this.btnCapNhat.TabIndex = 3;
            this.btnCapNhat.Text = "&Cập nhật";
            this.btnCapNhat.Click += new System.EventHandler(this.btnCapNhat_Click);
            this.btnClose.Location = new System.Drawing.Point(295, 100);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Đón&g";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(384, 135);
            this.Controls.Add(this.lblNhom);
            this.Controls.Add(this.cmbNhomVatTuHangHoa);
            this.Controls.Add(this.chkTatCa);
            this.Controls.Add(this.lblChietKhau);
            this.Controls.Add(this.txtChietKhau);
            this.Controls.Add(this.btnCapNhat);
            this.Controls.Add(this.btnClose);
            this.Name = "FrmCapNhatChietKhauBanLe";
            this.Text = "Cập nhật chiết khấu bán lẻ";
            this.Load += new System.EventHandler(this.FrmCapNhatChietKhauBanLe_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
