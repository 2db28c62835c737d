// Job: at the retail counters of the store that sells the hospital's prescriptions (its name holds "QUAMEVIA"), the
// prescription's number typed as the sale's number brings its drugs from the hospital's database (the Oracle client,
// its stand-in over a SQLite file named by the connection setting) onto the sale, also for a patient with no phone.
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GeneralLibs;
using Lists;
using Oracle.DataAccess.Client;
using Xunit;

namespace Tests
{
    public class PrescriptionImportTests
    {
        [Theory]
        [InlineData(typeof(BanLe.FrmEditHoaDonBanLe1366x768_KhaiThueVAT))]
        [InlineData(typeof(BanLe.FrmEditHoaDonBanLe1366x768_KhaiThue))]
        [InlineData(typeof(BanLe.FrmEditHoaDonBanLe1366x768_TheThanhVien_Offline))]
        [InlineData(typeof(BanLe.FrmEditHoaDonBanLe1366x768_WelleRen))]
        public void PrescriptionOfAPatientWithNoPhoneBringsItsDrugs(Type counter)
        {
            Program.LogInAsAdministrator();
            string k = Guid.NewGuid().ToString("N").Substring(0, 6);
            Guid thuoc = Db.NewGoods("DT" + k, "Amoxicillin 500mg", 30000m, "ChietKhauBanLe", 0m, "GhiChu", "BV" + k);
            DanhMucDoiTuong.ReloadAllDanhMuc();
            // the hospital's prescription DT12-0007: a patient with an address and no phone, two boxes of the drug
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
            File.WriteAllBytes(file, new byte[0]);
            using (var cn = new OracleConnection { ConnectionString = "Data Source=" + file })
            {
                cn.Open();
                OracleCommand cmd = cn.CreateCommand();
                cmd.CommandText = @"CREATE TABLE thuoc_xuat (THUOC_XUAT_ID NUMBER, SO_PHIEU_TG VARCHAR2(10), SO_PHIEU_STT VARCHAR2(10), TEN_BNHAN VARCHAR2(100),
  NGAY_SINH DATE, GIOI_TINH VARCHAR2(1), DIA_CHI VARCHAR2(200), SO_DTHOAI VARCHAR2(20), TEN_BSY_KE VARCHAR2(100));
CREATE TABLE thuoc_xuat_ctiet (THUOC_XUAT_ID NUMBER, MA_THUOC VARCHAR2(20), SO_LUONG NUMBER, CACH_DUNG VARCHAR2(200));
INSERT INTO thuoc_xuat VALUES (7, 'DT12', '0007', 'Lê Thị Hoa', '1980-05-01', 'F', 'Hải Phòng', NULL, 'BS Trần Văn Nam');
INSERT INTO thuoc_xuat_ctiet VALUES (7, 'BV" + k + @"', 2, 'Ngày 2 lần');";
                new OracleDataAdapter { SelectCommand = cmd }.Fill(new DataTable());
            }
            Store store = DanhMucStore.CurrentStore();
            string tenCu = store.Ten, oracleCu = LocalSettings.HeThong.OracleConnection;
            Guid khoCu = LocalSettings.HeThong.KhoID;
            LocalSettings.HeThong.KhoID = (Guid)Db.Scalar("SELECT ID FROM Kho WHERE Ma = 'KHO01'");
            LocalSettings.HeThong.OracleConnection = "Data Source=" + file;
            store.Ten = tenCu + " QUAMEVIA";
            var f = (Form)Activator.CreateInstance(counter);
            try
            {
                Ui.Answer(f.Show);
                Ui.Settle(f, 12, 100);
                var told = Ui.Answer(() => Ui.Type(f, "txtSo", "DT12-0007"));
                Ui.Settle(f, 12, 100);
                Assert.True(told.Count == 0, string.Join(" | ", told));
                DataRow line = ((DataTable)Ui.Find<CustomControls.CustomGrid>(f, "customGridKhoanMuc").DataSource).Select("VatTuHangHoa1ID IS NOT NULL").SingleOrDefault();
                Assert.True(line != null, "no drug brought from the prescription");
                Assert.Equal(thuoc, (Guid)line["VatTuHangHoa1ID"]);
                Assert.Equal(2m, Convert.ToDecimal(line["Value1"]));
            }
            finally
            {
                Ui.Answer(f.Close, DialogResult.No);
                store.Ten = tenCu;
                LocalSettings.HeThong.OracleConnection = oracleCu;
                LocalSettings.HeThong.KhoID = khoCu;
            }
        }
    }
}
