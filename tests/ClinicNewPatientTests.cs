// Job: a new patient typed into the clinic's registration form (FrmEditPhieuDangKyKham_V2) and order form
// (FrmEditPhieuChiDinh_V2), as the two lists open them for a new sheet, is saved with the sheet when no birth date
// is given; its ID card number goes to the ID card field, not to its note. An ID card scanned into either form fills
// in its number and keeps the insurance number typed.
using System;
using System.Linq;
using System.Windows.Forms;
using ClinicManagement;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Lists;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Each fact makes its own service group and service, named with a random six-character suffix
    /// k, so that "Bệnh nhân " + k picks out the patient row this run saved.
    /// </summary>
    public class ClinicNewPatientTests
    {
        [Fact]
        public void RegistrationSavesItsNewPatient()
        {
            string k = Setup(out Guid dv);
            // A null first argument and the sheet type "PĐK" open the form for a new registration
            // sheet.
            using (var f = new FrmEditPhieuDangKyKham_V2(null, DanhMucLoaiPhieu.Instance.GetByMa("PĐK")))
            {
                TypePatient(f, k);
                // A service is chosen before saving; the birth date is never filled in.
                Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbDichVu").EditValue = dv;
                Assert.Empty(Ui.Press(f, "btnSave"));
            }
            AssertPatientSaved(k);
        }

        [Fact]
        public void OrderSavesItsNewPatient()
        {
            string k = Setup(out Guid dv);
            using (var f = new FrmEditPhieuChiDinh_V2(null, DanhMucLoaiPhieu.Instance.GetByMa("PCĐ")))
            {
                TypePatient(f, k);
                // the service picker: the service is ticked and taken
                var timer = new Timer { Interval = 50 };
                timer.Tick += delegate
                {
                    var picker = Application.OpenForms.OfType<FrmSelectDichVu>().FirstOrDefault();
                    if (picker == null) return;
                    timer.Stop();
                    Ui.Settle(picker, 5);
                    var nhom = Ui.Field<GridView>(picker, "gridViewNhom");
                    for (int h = 0; h < nhom.RowCount; h++)
                        if ((string)nhom.GetRowCellValue(h, "Ten") == "Nhóm " + k) nhom.FocusedRowHandle = h;
                    Ui.Settle(picker, 2);
                    // That group holds the single service made by Setup, so row 0 is that service.
                    Ui.Field<GridView>(picker, "gridViewDsDoiTuong").SetRowCellValue(0, "CheckRow", true);
                    Ui.Press(picker, "btnSelected");
                };
                timer.Start();
                // The timer is disposed even if the click throws, so it cannot act on a later
                // form.
                try { Ui.Find<Button>(f, "btnSelectDichVu").PerformClick(); }
                finally { timer.Dispose(); }
                Ui.Settle(f, 5);
                Assert.Empty(Ui.Press(f, "btnSave"));
            }
            AssertPatientSaved(k);
        }

        [Fact]
        public void IdCardScanFillsItsNumberAndKeepsTheInsuranceNumber()
        {
            string k = Setup(out Guid dv);
            // an ID card's QR code: number|old number|name|birth date|sex|address|issue date
            string qr = "0790" + k + "||Bệnh nhân " + k + "|01011990|Nam|1 Lê Lợi|01012021";
            using (var f = new FrmEditPhieuChiDinh_V2(null, DanhMucLoaiPhieu.Instance.GetByMa("PCĐ")))
            {
                f.Show();
                Ui.Settle(f, 5);
                // The insurance number is typed before the scan, so the asserts show that reading
                // the QR code does not overwrite it.
                Ui.Type(f, "txtSoTheBHYT", "DN47" + k);
                Ui.Type(f, "txtQRCodeBHYT", qr);
                Assert.Empty(Ui.Press(f, "btnReadInfo"));
                Assert.Equal("DN47" + k, Ui.Find<Control>(f, "txtSoTheBHYT").Text);
                // The scan must put the card number into the ID card field.
                Assert.Equal("0790" + k, Ui.Find<Control>(f, "txtCCCD").Text);
            }
            using (var f = new FrmEditPhieuDangKyKham_V2(null, DanhMucLoaiPhieu.Instance.GetByMa("PĐK")))
            {
                f.Show();
                Ui.Settle(f, 5);
                Ui.Type(f, "txtSoTheBHYT", "DN47" + k);
                Ui.Type(f, "txtQRCodeBHYT", qr);
                Assert.Empty(Ui.Press(f, "btnReadInfo"));
                Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbDichVu").EditValue = dv;
                Assert.Empty(Ui.Press(f, "btnSave"));
            }
            // The insurance number typed before the scan is the one stored on the patient.
            Assert.Equal("DN47" + k, Db.Scalar("SELECT SoTheBHYT FROM Clinic_BenhNhan WHERE Ten = @T", "@T", "Bệnh nhân " + k));
            AssertPatientSaved(k);
        }

        static string Setup(out Guid dv)
        {
            Program.LogInAsAdministrator();
            string k = Guid.NewGuid().ToString("N").Substring(0, 6);
            Guid nhom = Guid.NewGuid();
            dv = Guid.NewGuid();
            // The sheet types "PĐK" and "PCĐ" are added only when missing, with the code also used
            // as the name; COUNT(*) comes back as a boxed int, so Equals(0) tests for none.
            foreach (string ma in new[] { "PĐK", "PCĐ" })
                if (Db.Scalar("SELECT COUNT(*) FROM Clinic_LoaiPhieu WHERE Ma = @Ma", "@Ma", ma).Equals(0))
                    Db.Scalar("INSERT INTO Clinic_LoaiPhieu (ID, Ma, Ten) VALUES (@ID, @Ma, @Ma)", "@ID", Guid.NewGuid(), "@Ma", ma);
            Db.Scalar("INSERT INTO Clinic_NhomDichVu (ID, Ma, Ten) VALUES (@ID, @Ma, @Ten)", "@ID", nhom, "@Ma", "N" + k, "@Ten", "Nhóm " + k);
            // The service is put in the new group, with price 100000, TrangThai 1 and ApDungGoi 0.
            Db.Scalar("INSERT INTO Clinic_DichVu (ID, Ma, Ten, NhomDichVuID, GiaDichVu, TrangThai, ApDungGoi) VALUES (@ID, @Ma, @Ten, @N, 100000, 1, 0)",
                "@ID", dv, "@Ma", "KB" + k, "@Ten", "Khám " + k, "@N", nhom);
            // All catalogues and the sheet types are reloaded so that the forms' lookups see the
            // rows just inserted.
            DanhMucDoiTuong.ReloadAllDanhMuc();
            DanhMucLoaiPhieu.Instance.LoadFromDB();
            return k;
        }

        static void TypePatient(Form f, string k)
        {
            // Name, sex, address and ID card are typed; no birth date is given, which is the case
            // these tests save.
            f.Show();
            Ui.Settle(f, 5);
            Ui.Type(f, "txtTen", "Bệnh nhân " + k);
            Ui.Find<ComboBoxEdit>(f, "cmbGioiTinh").EditValue = "Nam";
            Ui.Type(f, "txtDiaChi", "1 Lê Lợi");
            Ui.Type(f, "txtCCCD", "0790" + k);
        }

        static void AssertPatientSaved(string k)
        {
            // The ID card number must be in SoCMND, and GhiChu must not hold it.
            Assert.Equal("0790" + k, Db.Scalar("SELECT SoCMND FROM Clinic_BenhNhan WHERE Ten = @T", "@T", "Bệnh nhân " + k));
            Assert.NotEqual("0790" + k, Db.Scalar("SELECT GhiChu FROM Clinic_BenhNhan WHERE Ten = @T", "@T", "Bệnh nhân " + k));
        }
    }
}
