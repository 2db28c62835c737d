using System;
using System.Drawing;
using System.Windows.Forms;
using BasicForms;

namespace ReportGenerators
{
    /// <summary>
    /// Form tham số của các báo cáo phòng khám xuất ra Excel: kỳ báo cáo (FrmThamSoBaoCao) và hai ô
    /// chọn lọc bệnh nhân có thẻ BHYT (chkCoBHYT) / không có thẻ BHYT (chkKhongBHYT); mặc định chọn cả
    /// hai. Form con đọc hai ô này khi lập câu lệnh.
    /// </summary>
    public class FrmThamSoBaoCaoXuatExcel : FrmThamSoBaoCao
    {
        protected CheckBox chkCoBHYT;
        protected CheckBox chkKhongBHYT;

        public FrmThamSoBaoCaoXuatExcel()
        {
            chkCoBHYT = new CheckBox();
            chkCoBHYT.AutoSize = true;
            chkCoBHYT.Checked = true;
            chkCoBHYT.Location = new Point(9, 83);
            chkCoBHYT.Name = "chkCoBHYT";
            chkCoBHYT.Text = "Thống kê có BHYT";
            chkKhongBHYT = new CheckBox();
            chkKhongBHYT.AutoSize = true;
            chkKhongBHYT.Checked = true;
            chkKhongBHYT.Location = new Point(150, 83);
            chkKhongBHYT.Name = "chkKhongBHYT";
            chkKhongBHYT.Text = "Thống kê không BHYT";
            panel1.Controls.Add(chkCoBHYT);
            panel1.Controls.Add(chkKhongBHYT);
            panel1.Height += 26;
            // Các nút neo theo cạnh dưới nên tự dời xuống khi form cao thêm.
            this.ClientSize = new Size(this.ClientSize.Width, this.ClientSize.Height + 26);
        }
    }
}
