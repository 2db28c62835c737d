// Job: the order-slip editors' total check (FrmBaseEditClinic.UpdatePhieuLechTien, run after each save of an order
// slip) rewrites a PCĐ slip whose stored total is off from its lines; a slip with no lines gets 0, not an empty
// total.
using System;
using System.Reflection;
using Xunit;

namespace Tests
{
    public class ClinicSlipTotalTests
    {
        [Fact]
        public void OrderSlipWithoutLinesGetsZeroTotalNotEmpty()
        {
            Program.LogInAsAdministrator();
            Guid loai = Guid.NewGuid(), phieu = Guid.NewGuid();
            Db.Scalar("INSERT INTO Clinic_LoaiPhieu (ID, Ma, Ten) VALUES (@ID, N'PCĐ-TRONG', N'Phiếu chỉ định trống')", "@ID", loai);
            Db.Scalar("INSERT INTO Clinic_Phieu (ID, Ma, LoaiPhieuID, Ngay, TienThanhToan) VALUES (@ID, N'PCĐ-TRONG-1', @L, @N, 5000)",
                "@ID", phieu, "@L", loai, "@N", DateTime.Now);

            using (var f = new ClinicManagement.BasicForm.FrmBaseEditClinic())
                typeof(ClinicManagement.BasicForm.FrmBaseEditClinic)
                    .GetMethod("UpdatePhieuLechTien", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, null);

            object tong = Db.Scalar("SELECT TienThanhToan FROM Clinic_Phieu WHERE ID = @ID", "@ID", phieu);
            Assert.False(tong is DBNull, "the slip's total became empty");
            Assert.Equal(0m, Convert.ToDecimal(tong));
        }
    }
}
