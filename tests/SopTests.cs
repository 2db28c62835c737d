// Job: the pharmacy SOP books that SOPStandard opens. The temperature/humidity book (FrmSOPTheoDoiNhietDo, with
// its LoaiSoSOP row from DanhMucLoaiSoSOP) is edited for one month as a user does: Sửa, pick month and year,
// two lines entered in the grid, Lưu. Opened again (Sửa, same month), it shows both lines, prints them, and once
// edited again it asks on closing whether to save. The patient book (FrmSOPSoTheoDoiBenhNhan) gets its two lines
// typed with the keyboard (Down opens a line, Tab goes from cell to cell, Down on the last line opens the next one,
// Lưu while still in the last cell; keys are sent by Keyboard in GridTypingTests.cs); reopened it shows both, prints
// them, and the database holds them. The suppliers book (FrmSOPSoTheoDoiCacNhaCungCap), opened as the chooser
// FrmChonSoSOP opens it, keeps two suppliers: Sửa, two lines, Lưu; reopened it shows and prints them, and asks on
// closing unsaved edits.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CustomControls;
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
            Program.LogInAsAdministrator();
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
            List<string> printed = Printed(frm);
            Assert.Contains("PHIẾU THEO DÕI NHIỆT ĐỘ - ĐỘ ẨM", printed);
            Assert.Contains("Lan", printed);
            Assert.Contains("Minh", printed);
            // edited again and closed without saving: the book asks (answered No)
            Click(frm, "btnEdit");
            Choose(frm, 3, 2026);
            Assert.Contains(Ui.Answer(() => Click(frm, "btnClose"), DialogResult.No), t => t.Contains("chưa Lưu"));

            using (SqlConnection con = new SqlConnection(LocalSettings.ConnectString))
            {
                con.Open();
                SqlCommand cmd = con.CreateCommand();
                cmd.CommandText = @"SELECT k.NgayNhietDo, k.NhietDoSang, k.NhietDoChieu, k.NguoiThuHoi_ChuKy, m.SoLanKhongDamBaoNhietDo, m.SoLanKhongDamBaoDoAm
FROM KhoanMucSOP k JOIN MainSOP m ON m.ID = k.MainSOPID
WHERE m.LoaiSoSOPID = @LoaiSoSOPID AND m.Thang = 3 AND m.Nam = 2026 ORDER BY k.NgayNhietDo";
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

        [Fact]
        public void PatientBookTypedWithTheKeyboardKeepsTwoLines()
        {
            Program.LogInAsAdministrator();
            LoaiSoSOP loaiSoSOP = DanhMucLoaiSoSOP.Instance.GetByMa("FrmSOPSoTheoDoiBenhNhan");

            var frm = new FrmSOPSoTheoDoiBenhNhan(loaiSoSOP);
            frm.Show();
            Click(frm, "btnEdit");
            frm.gridControlKhoanMucSmall.Focus();
            // columns: date, patient, doctor, diagnosis, drug, quantity
            Keyboard.Key(frm, Keys.Down);
            Keyboard.Cells(frm, "", "Nguyễn Văn An, 45, Hà Nội", "BS Lê Lan", "Cảm cúm", "Paracetamol 500mg", "10");
            Keyboard.Key(frm, Keys.Down);
            Keyboard.Key(frm, Keys.Down); // the new line is still empty: no third one
            Keyboard.Cells(frm, "", "Trần Thị Bình, 30, Huế", "BS Hà Minh", "Viêm họng", "Amoxicillin 250mg", "2");
            Click(frm, "btnSaveLedger");
            frm.Close();

            DanhMucMainSOP.Instance.LoadFromDB(); // as SOPStandard does before opening a book when none is open
            frm = new FrmSOPSoTheoDoiBenhNhan(loaiSoSOP);
            frm.Show();
            DataTable shown = (DataTable)frm.gridControlKhoanMucSmall.DataSource;
            Assert.Equal(new[] { "Nguyễn Văn An, 45, Hà Nội", "Trần Thị Bình, 30, Huế" }, shown.Rows.Cast<DataRow>().Select(r => (string)r["HoTen"]).OrderBy(x => x));
            List<string> printed = Printed(frm);
            Assert.Contains("SỔ THEO DÕI BỆNH NHÂN", printed);
            Assert.Contains("Amoxicillin 250mg", printed);
            Assert.Contains("BS Lê Lan", printed);
            frm.Close();

            using (SqlConnection con = new SqlConnection(LocalSettings.ConnectString))
            {
                con.Open();
                SqlCommand cmd = con.CreateCommand();
                cmd.CommandText = @"SELECT k.HoTen, k.TenThuoc, k.SLBan FROM KhoanMucSOP k JOIN MainSOP m ON m.ID = k.MainSOPID
WHERE m.LoaiSoSOPID = @LoaiSoSOPID ORDER BY k.HoTen";
                cmd.Parameters.AddWithValue("@LoaiSoSOPID", loaiSoSOP.ID);
                DataTable saved = new DataTable();
                new SqlDataAdapter(cmd).Fill(saved);
                Assert.Equal(2, saved.Rows.Count);
                Assert.Equal("Paracetamol 500mg", saved.Rows[0]["TenThuoc"]);
                Assert.Equal(10m, saved.Rows[0]["SLBan"]);
                // the last quantity was still being typed when Lưu was pressed
                Assert.Equal(2m, saved.Rows[1]["SLBan"]);
            }
        }

        [Fact]
        public void SuppliersBookKeepsTwoLines()
        {
            Program.LogInAsAdministrator();
            LoaiSoSOP loaiSoSOP = DanhMucLoaiSoSOP.Instance.GetByMa("FrmSOPSoTheoDoiCacNhaCungCap");

            var frm = new FrmSOPSoTheoDoiCacNhaCungCap(loaiSoSOP);
            frm.Show();
            Click(frm, "btnEdit");
            Ui.AddLine(frm.gridViewKhoanMucSmall, "TenCty", "NCC Dược An Khang", "DiaChi", "12 Lê Lợi, Huế", "SDT", "0234111222");
            Ui.AddLine(frm.gridViewKhoanMucSmall, "TenCty", "NCC Dược Bình Minh", "DiaChi", "5 Trần Phú, Đà Nẵng", "SDT", "0236333444");
            Click(frm, "btnSaveLedger");
            frm.Close();

            DanhMucMainSOP.Instance.LoadFromDB(); // as FrmChonSoSOP does when no book is open
            frm = new FrmSOPSoTheoDoiCacNhaCungCap(loaiSoSOP);
            frm.Show();
            DataTable shown = (DataTable)frm.gridControlKhoanMucSmall.DataSource;
            Assert.Equal(new[] { "NCC Dược An Khang", "NCC Dược Bình Minh" }, shown.Rows.Cast<DataRow>().Select(r => (string)r["TenCty"]).Where(t => t.StartsWith("NCC Dược")).OrderBy(x => x));
            List<string> printed = Printed(frm);
            Assert.Contains("SỔ THEO DÕI CÁC NHÀ PHÂN PHỐI", printed);
            Assert.Contains("5 Trần Phú, Đà Nẵng", printed);
            Assert.Contains("0234111222", printed);
            Click(frm, "btnEdit");
            Assert.Contains(Ui.Answer(() => Click(frm, "btnClose"), DialogResult.No), t => t.Contains("chưa Lưu"));

            Assert.Equal("12 Lê Lợi, Huế", Db.Scalar(@"SELECT k.DiaChi FROM KhoanMucSOP k JOIN MainSOP m ON m.ID = k.MainSOPID
WHERE m.LoaiSoSOPID = @LoaiSoSOPID AND k.TenCty = N'NCC Dược An Khang'", "@LoaiSoSOPID", loaiSoSOP.ID));
        }

        static void Click(Form frm, string button)
        {
            ((Button)typeof(FrmSOPBase).GetField(button, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frm)).PerformClick();
            Application.DoEvents();
        }

        // Presses "In" and returns the texts of the print preview it opens (then closes it).
        static List<string> Printed(Form frm)
        {
            var before = Application.OpenForms.Cast<Form>().ToList();
            Assert.Empty(Ui.Press(frm, "btnPrint"));
            Form preview = Application.OpenForms.Cast<Form>().Single(f => !before.Contains(f) && f.GetType().Name == "DocumentPreviewForm");
            object doc = preview.GetType().GetField("_doc", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(preview);
            var texts = new List<string>();
            foreach (object page in (IEnumerable)doc.GetType().GetField("Pages").GetValue(doc))
                foreach (object item in (IEnumerable)page.GetType().GetField("Items").GetValue(page))
                    texts.Add((string)item.GetType().GetField("Text").GetValue(item));
            preview.Close();
            return texts;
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

        [Fact]
        public void TemperatureBookChosenBeforeSuaKeepsItsYear()
        {
            Program.LogInAsAdministrator();
            LoaiSoSOP loaiSoSOP = DanhMucLoaiSoSOP.Instance.GetByMa("FrmSOPTheoDoiNhietDo");
            FrmSOPTheoDoiNhietDo frm = FrmSOPTheoDoiNhietDo.InstanceSingleTon(loaiSoSOP);
            frm.Show();
            Choose(frm, 7, 2031);
            Click(frm, "btnEdit");
            Assert.Equal(2031, Combo(frm, "cmbNam").EditValue);
            AddLine(frm.gridViewKhoanMucSmall, 1, 25, 60, 27, 65, "Hoa");
            Click(frm, "btnSaveLedger");
            frm.Close();
            Assert.Equal(1, Db.Scalar(@"SELECT COUNT(*) FROM KhoanMucSOP k JOIN MainSOP m ON m.ID = k.MainSOPID
WHERE m.LoaiSoSOPID = @LoaiSoSOPID AND m.Thang = 7 AND m.Nam = 2031", "@LoaiSoSOPID", loaiSoSOP.ID));
        }
    }
}
