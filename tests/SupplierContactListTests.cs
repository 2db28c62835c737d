// Job: the list of supplier contacts (FrmDanhSachNhaCungUng, "Danh sách nhà cung ứng"; Portal1 has its handler but no
// ribbon item carries it, so the test opens it directly): "Thêm mới" makes the grid editable, a contact is typed in
// and "Lưu" saves it; edited again in the same window and saved again, the change is saved too.
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using ListForms.NhaCungUng;
using Xunit;

namespace Tests
{
    public class SupplierContactListTests
    {
        [Fact]
        public void ContactAddedThenEditedInTheSameWindowIsSaved()
        {
            Program.LogInAsAdministrator();
            string ten = "Công ty " + Guid.NewGuid().ToString("N").Substring(0, 6);
            using (var f = new FrmDanhSachNhaCungUng())
            {
                Ui.Answer(f.Show);
                GridView view = Ui.Field<GridView>(f, "gridViewDs");
                Ui.Press(f, "btnCreateNew");
                Ui.AddLine(view, "TenCongTy", ten, "SDT", "0901");
                Assert.Empty(Ui.Press(f, "btnSaveLedger"));
                Ui.Press(f, "btnCreateNew");
                view.FocusedRowHandle = view.LocateByValue("TenCongTy", ten);
                view.SetFocusedRowCellValue("SDT", "0902");
                view.UpdateCurrentRow();
                Assert.Empty(Ui.Press(f, "btnSaveLedger"));
                Assert.Empty(Ui.Answer(f.Close, DialogResult.No));
            }
            Assert.Equal(1, Db.Scalar("SELECT COUNT(*) FROM NhaCungUng WHERE TenCongTy = @t", "@t", ten));
            Assert.Equal("0902", Db.Scalar("SELECT SDT FROM NhaCungUng WHERE TenCongTy = @t", "@t", ten));
        }
    }
}
