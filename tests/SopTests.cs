// Job: the pharmacy SOP books that SOPStandard opens. The temperature/humidity book (FrmSOPTheoDoiNhietDo, with
// its LoaiSoSOP row from DanhMucLoaiSoSOP) is edited for one month as a user does: Sửa, pick month and year,
// two lines typed into the grid, Lưu. Opened again (Sửa, same month), it shows both lines; the database holds them.
using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Windows.Forms;
using CustomControls;
using CustomSecurity;
using DevExpress.XtraGrid.Views.Grid;
using GeneralLibs;
using Lists.SOP;
using SOP;
using Xunit;

namespace Tests
{
    public class SopTests
    {
        [Fact]
        public void TemperatureBookOfAMonthKeepsTwoLines()
        {
            Program.UseStandIn();
            User.CurUser = User.Login("admin", "admin");
            LoaiSoSOP loaiSoSOP = DanhMucLoaiSoSOP.Instance.GetByMa("FrmSOPTheoDoiNhietDo");

            FrmSOPTheoDoiNhietDo frm = FrmSOPTheoDoiNhietDo.InstanceSingleTon(loaiSoSOP);
            frm.Show();
            Click(frm, "btnEdit");
            Choose(frm, 3, 2026);
            GridView view = frm.gridViewKhoanMucSmall;
            AddLine(view, 1, 25.5m, 60, 31, 80, "Lan");
            AddLine(view, 2, 26, 65, 28, 70, "Minh");
            Click(frm, "btnSaveLedger");
            frm.Close();

            frm = FrmSOPTheoDoiNhietDo.InstanceSingleTon(loaiSoSOP);
            frm.Show();
            Click(frm, "btnEdit");
            Choose(frm, 3, 2026);
            DataTable shown = (DataTable)frm.gridControlKhoanMucSmall.DataSource;
            Assert.Equal(2, shown.Rows.Count);
            Assert.Equal("Lan", shown.Rows[0]["NguoiThuHoi_ChuKy"]);
            Assert.Equal(80m, shown.Rows[0]["DoAmChieu"]);
            Click(frm, "btnSaveLedger");
            frm.Close();

            using (SqlConnection con = new SqlConnection(LocalSettings.ConnectString))
            {
                con.Open();
                SqlCommand cmd = con.CreateCommand();
                cmd.CommandText = @"SELECT k.NgayNhietDo, k.NhietDoSang, k.NhietDoChieu, k.NguoiThuHoi_ChuKy, m.SoLanKhongDamBaoNhietDo, m.SoLanKhongDamBaoDoAm
FROM KhoanMucSOP k JOIN MainSOP m ON m.ID = k.MainSOPID
WHERE m.LoaiSoSOPID = @LoaiSoSOPID AND m.Thang = 3 AND m.Nam = 2026 ORDER BY k.ThuTuKhoanMuc";
                cmd.Parameters.AddWithValue("@LoaiSoSOPID", loaiSoSOP.ID);
                DataTable saved = new DataTable();
                new SqlDataAdapter(cmd).Fill(saved);
                Assert.Equal(2, saved.Rows.Count);
                Assert.Equal(25.5m, saved.Rows[0]["NhietDoSang"]);
                Assert.Equal("Minh", saved.Rows[1]["NguoiThuHoi_ChuKy"]);
                // the form counts the afternoon of day 1 (31 °C, 80 %) as out of range for both
                Assert.Equal(1, saved.Rows[0]["SoLanKhongDamBaoNhietDo"]);
                Assert.Equal(1, saved.Rows[0]["SoLanKhongDamBaoDoAm"]);
            }
        }

        static void Click(Form frm, string button)
        {
            ((Button)typeof(FrmSOPBase).GetField(button, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frm)).PerformClick();
            Application.DoEvents();
        }

        static void Choose(FrmSOPTheoDoiNhietDo frm, int thang, int nam)
        {
            Combo(frm, "cmbThang").EditValue = thang;
            Combo(frm, "cmbNam").EditValue = nam;
        }

        static MultiSearchDropDown Combo(FrmSOPTheoDoiNhietDo frm, string name)
        {
            return (MultiSearchDropDown)typeof(FrmSOPTheoDoiNhietDo).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frm);
        }

        static void AddLine(GridView view, decimal ngay, decimal nhietDoSang, decimal doAmSang, decimal nhietDoChieu, decimal doAmChieu, string nguoi)
        {
            view.AddNewRow();
            view.SetFocusedRowCellValue("NgayNhietDo", ngay);
            view.SetFocusedRowCellValue("NhietDoSang", nhietDoSang);
            view.SetFocusedRowCellValue("DoAmSang", doAmSang);
            view.SetFocusedRowCellValue("NhietDoChieu", nhietDoChieu);
            view.SetFocusedRowCellValue("DoAmChieu", doAmChieu);
            view.SetFocusedRowCellValue("NguoiThuHoi_ChuKy", nguoi);
            view.UpdateCurrentRow();
        }
    }
}
