// Job: a promotion by accumulated spending (FrmEditKhuyenMaiTheoTongTienTichLuy, as the promotion list
// opens it) whose spending ranges are read from an Excel sheet, then saved; the ranges read must be saved, and the
// program opened again by its ID shows and keeps its code.
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GeneralLibs;
using KhuyenMai;
using Lists;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace Tests
{
    public class SpendingPromotionImportTests
    {
        [Fact]
        public void SpendingRangesReadFromExcelAreSaved()
        {
            Program.LogInAsAdministrator();
            Db.NewCustomer("KGK1", "Khách KG 1");
            DanhMucDoiTuong.ReloadAllDanhMuc();
            // upper bound, lower bound, discount %, a note (the form reads sheets of 4 columns or more)
            string sheet = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls");
            var book = new HSSFWorkbook();
            ISheet rows = book.CreateSheet("KhuyenMai");
            string[][] cells =
            {
                new[] { "Tổng tiền đến", "Tổng tiền từ", "Chiết khấu", "Ghi chú" },
                new[] { "2000000", "1000000", "5", "a" },
                new[] { "5000000", "2000000", "10", "b" },
            };
            for (int r = 0; r < cells.Length; r++)
            {
                IRow row = rows.CreateRow(r);
                for (int c = 0; c < cells[r].Length; c++) row.CreateCell(c).SetCellValue(cells[r][c]);
            }
            using (var f = File.Create(sheet)) book.Write(f);

            var frm = new FrmEditKhuyenMaiTheoTongTienTichLuy(Guid.Empty);
            frm.Show();
            Application.DoEvents();
            // the file to read; "export the rows not read?" no
            Ui.Answer(Ui.Find<Button>(frm, "btnReadFromExcelFile").PerformClick, sheet, DialogResult.No);
            Ui.Field<CheckBox>(frm, "chkChooseAll").Checked = true;
            Ui.Find<DateEdit>(frm, "ngayBatDauTinhTongTien").DateTime = DateTime.Now.AddDays(-30);
            Ui.Find<DateEdit>(frm, "ngayKetThucTinhTongTien").DateTime = DateTime.Now.AddDays(-1);
            Ui.Find<DateEdit>(frm, "ngayBatDau").DateTime = DateTime.Now.AddDays(500);
            Ui.Find<DateEdit>(frm, "ngayKetthuc").DateTime = DateTime.Now.AddDays(510);
            string ma = Ui.Find<Control>(frm, "txtMa").Text;
            Assert.Empty(Ui.Press(frm, "btnSave"));
            frm.Close();

            DataTable saved = new DataTable();
            using (var con = new System.Data.SqlClient.SqlConnection(LocalSettings.ConnectString))
            {
                var cmd = new System.Data.SqlClient.SqlCommand(@"SELECT c.TongTienTu, c.TongTienDen, c.ChietKhauKhuyenMai FROM ChiTietKhuyenMaiTheoTongTienTichLuy c
JOIN ChuongTrinhKhuyenMai k ON k.ID = c.ChuongTrinhKhuyenMaiID WHERE k.Ma = @Ma ORDER BY c.TongTienTu", con);
                cmd.Parameters.AddWithValue("@Ma", ma);
                new System.Data.SqlClient.SqlDataAdapter(cmd).Fill(saved);
            }
            Assert.Equal(2, saved.Rows.Count);
            Assert.Equal(1000000m, saved.Rows[0]["TongTienTu"]);
            Assert.Equal(2000000m, saved.Rows[0]["TongTienDen"]);
            Assert.Equal(5m, saved.Rows[0]["ChietKhauKhuyenMai"]);
            Assert.Equal(10m, saved.Rows[1]["ChietKhauKhuyenMai"]);

            // opened by its ID for editing: its own code and dates, saved again under them
            Guid id = DanhMucChuongTrinhKhuyenMai.GetByMa(ma).ID;
            frm = new FrmEditKhuyenMaiTheoTongTienTichLuy(id);
            frm.Show();
            Application.DoEvents();
            Assert.Equal(ma, Ui.Find<Control>(frm, "txtMa").Text);
            Assert.Empty(Ui.Press(frm, "btnSave"));
            frm.Close();
            Assert.Equal(ma, Db.Scalar("SELECT Ma FROM ChuongTrinhKhuyenMai WHERE ID = @ID", "@ID", id));
        }
    }
}
