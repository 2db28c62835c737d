// Job: the service picker of a clinic order (FrmSelectDichVu, as the order editors open it). Focusing a
// group in the group list shows that group's services only.
using System;
using ClinicManagement;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Each run inserts two groups with one service each, then checks that focusing one group
    /// leaves only its service in the service grid.
    /// </summary>
    public class ClinicServicePickerTests
    {
        [Fact]
        public void ServicePickerShowsTheFocusedGroupsServices()
        {
            Program.LogInAsAdministrator();
            // k, six hex characters of the first group id, makes every code and name unique to
            // this run.
            Guid nhomA = Guid.NewGuid(), nhomB = Guid.NewGuid(), dvA = Guid.NewGuid(), dvB = Guid.NewGuid();
            string k = nhomA.ToString("N").Substring(0, 6);
            Db.Scalar("INSERT INTO Clinic_NhomDichVu (ID, Ma, Ten) VALUES (@A, @MaA, @TenA), (@B, @MaB, @TenB)",
                "@A", nhomA, "@MaA", "NA" + k, "@TenA", "Nhóm A " + k, "@B", nhomB, "@MaB", "NB" + k, "@TenB", "Nhóm B " + k);
            // Each service points at its own group through NhomDichVuID.
            Db.Scalar("INSERT INTO Clinic_DichVu (ID, Ma, Ten, NhomDichVuID, TrangThai, ApDungGoi) VALUES (@A, @MaA, @TenA, @NA, 1, 0), (@B, @MaB, @TenB, @NB, 1, 0)",
                "@A", dvA, "@MaA", "DA" + k, "@TenA", "Khám A " + k, "@NA", nhomA, "@B", dvB, "@MaB", "DB" + k, "@TenB", "Khám B " + k, "@NB", nhomB);

            using (var frm = new FrmSelectDichVu(null))
            {
                frm.Show();
                // Lets the form finish its loading before its grids are read.
                Ui.Settle(frm, 5);
                var nhom = Ui.Field<GridView>(frm, "gridViewNhom");
                var dichVu = Ui.Field<GridView>(frm, "gridViewDsDoiTuong");
                // If no row matches, the focus stays where it was, and the count check below then
                // decides.
                for (int h = 0; h < nhom.RowCount; h++)
                    if ((string)nhom.GetRowCellValue(h, "Ten") == "Nhóm A " + k) nhom.FocusedRowHandle = h;
                Ui.Settle(frm, 2);

                // Exactly one service row is shown, and it is the focused group's own.
                Assert.Equal(1, dichVu.RowCount);
                Assert.Equal(dvA, dichVu.GetRowCellValue(0, "ID"));
            }
        }
    }
}
