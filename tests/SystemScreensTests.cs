// Jobs of the system screens the main window opens (BasicForms): the database connection settings, the
// company information, the financial year, backup and restore; each driven as a user does, against a
// database made from Database/.
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using BasicForms;
using GeneralLibs;
using Xunit;

namespace Tests
{
    public class SystemScreensTests
    {
        [Fact]
        public void ConnectionSettingsRefuseAnEmptyDatabaseAndSaveAWorkingOne()
        {
            Program.UseStandIn();
            string server = LocalSettings.HeThong.DB_Server;
            using (var f = new FrmCauHinhCoSoDuLieu())
            {
                f.Show();
                Ui.Type(f, "txtServer", server);
                Ui.Type(f, "txtUID", "sa");
                Ui.Type(f, "txtPassword", "sa");
                // An empty database name must be refused: a message is shown and the dialog does
                // not end with OK.
                Ui.Type(f, "cmbDatabase", "");
                Assert.NotEmpty(Ui.Press(f, "btnOK"));
                Assert.NotEqual(DialogResult.OK, f.DialogResult);

                Ui.Type(f, "cmbDatabase", SqlServerStandIn.Database);
                // The same form is reused, so the server and login typed above still hold.
                Ui.Press(f, "btnOK");
                Assert.Equal(DialogResult.OK, f.DialogResult);
            }
            Assert.Equal(SqlServerStandIn.Database, LocalSettings.HeThong.DB_Name);
            Assert.Equal(server, LocalSettings.HeThong.DB_Server);
        }

        [Fact]
        public void CompanyInformationAndFinancialYearAreSavedToTheDatabase()
        {
            Program.UseStandIn();
            using (var f = new FrmThongTinDoanhNghiep())
            {
                f.Show();
                Ui.Type(f, "txtTenDoanhNghiep", "");
                // Ui.Press returns the messages shown; the missing-name message must be among
                // them.
                Assert.Contains(Ui.Press(f, "btnOK"), t => t.Contains("Chưa nhập tên doanh nghiệp"));
                Ui.Type(f, "txtTenDoanhNghiep", "Nhà thuốc Minh An");
                Ui.Type(f, "txtDiaChi", "12 Lê Lợi, Huế");
                Ui.Press(f, "btnOK");
            }
            Assert.Equal("Nhà thuốc Minh An", Db.Scalar("SELECT GiaTri FROM Config WHERE Ma = 'TenDoanhNghiep'"));
            Assert.Equal("12 Lê Lợi, Huế", Db.Scalar("SELECT GiaTri FROM Config WHERE Ma = 'DiaChi'"));

            using (var f = new FrmNamTaiChinh())
            {
                f.Show();
                Ui.Find<DevExpress.XtraEditors.SpinEdit>(f, "spnNam").Value = 2027;
                Ui.Press(f, "btnOK");
            }
            // Config.GiaTri holds text, so the year is compared as "2027".
            Assert.Equal("2027", Db.Scalar("SELECT GiaTri FROM Config WHERE Ma = 'NamTC'"));
            using (var f = new FrmNamTaiChinh()) // back to this year, for the vouchers the other jobs enter
            {
                f.Show();
                Ui.Find<DevExpress.XtraEditors.SpinEdit>(f, "spnNam").Value = System.DateTime.Now.Year;
                Ui.Press(f, "btnOK");
            }
        }

        [Fact]
        public void BackupThenRestoreBringsBackTheDataAsItWas()
        {
            Program.UseStandIn();
            // SQL Server writes backup files itself, so the file goes into the server's data
            // folder.
            string file = Path.Combine(SqlServerStandIn.Shared.DataFolder, "saoluu.bak");
            using (var f = new FrmBackupDb())
            {
                f.Show();
                Ui.Type(f, "txtDuongDan", file);
                Ui.Press(f, "btnOK");
            }
            Assert.True(File.Exists(file));
            object before = Db.Scalar("SELECT COUNT(*) FROM DoiTuongNghiepVu");
            // A row is added after the backup; the restore must take the count back to its earlier
            // value.
            Db.Scalar("INSERT INTO DoiTuongNghiepVu (ID, Ma, Ten) VALUES (NEWID(), N'KH_SAU', N'Khách thêm sau khi sao lưu')");

            using (var f = new FrmRestoreDb())
            {
                f.Show();
                Ui.Type(f, "txtDuongDan", file);
                // Any question the restore raises is answered Yes.
                Ui.Press(f, "btnOK", DialogResult.Yes);
            }
            Assert.Equal(before, Db.Scalar("SELECT COUNT(*) FROM DoiTuongNghiepVu"));
        }
    }
}
