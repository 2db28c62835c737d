// Jobs of catalog editors in ListForms: the wine-shop goods editor (FrmEditHangHoa_Ruou) opens with the values it
// was given and no other dialog, and saves a new item with its price; the clinic's service editor
// (FrmEditDichVuClinic, opened by the service list) saves with Ctrl+S and refuses empty fields with a message when
// saved with its keys Ctrl+S and F2, as its "Lưu & Đóng" does, and opened with a code and a name (as the consumables
// editor opens it) keeps that code; the goods editor (FrmEditHangHoa, as the stock count
// opens it for a code not in the catalogue) refuses a name already there and saves nothing until it is changed, then
// saves the item with a list price of 0; both goods editors, opened for an item not in use that still has stock, show
// no stock message and save it still not in use.
using System;
using System.Reflection;
using System.Windows.Forms;
using ListForms;
using ListForms._raldeDor;
using Xunit;

namespace Tests
{
    public class CatalogEditorTests
    {
        [Fact]
        public void WineGoodsEditorOpensWithNoDialogAndSavesANewItem()
        {
            Program.LogInAsAdministrator();
            string ma = "RV" + Guid.NewGuid().ToString("N").Substring(0, 6).ToUpper();
            using (var f = new FrmEditHangHoa_Ruou(null, ma, "Rượu vang đỏ", Guid.Empty))
            {
                Assert.Empty(Ui.Answer(f.Show));
                Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbNhomVatTuHangHoa").EditValue = Db.Scalar("SELECT ID FROM NhomVatTuHangHoa WHERE Ma = 'HH'");
                Ui.Type(f, "cmbDonViTinh", "Chai");
                Ui.Type(f, "txtGiaBia", "250000");
                var told = Ui.Press(f, "btnSave");
                Assert.True(told.Count == 0, string.Join(" | ", told));
            }
            Assert.Equal("Rượu vang đỏ", Db.Scalar("SELECT Ten FROM VatTuHangHoa WHERE Ma = @ma", "@ma", ma));
            Assert.Equal(250000m, Db.Scalar("SELECT GiaBia FROM VatTuHangHoa WHERE Ma = @ma", "@ma", ma));
        }

        [Fact]
        public void GoodsEditorRefusesANameAlreadyInTheCatalogueThenSavesTheNewItem()
        {
            Program.LogInAsAdministrator();
            string k = Guid.NewGuid().ToString("N").Substring(0, 6).ToUpper();
            Db.NewGoods("CO" + k, "Hàng có rồi " + k, 1000m);
            Lists.DanhMucDoiTuong.ReloadAllDanhMuc();
            // as the stock count opens it for a code not in the catalogue
            using (var f = new FrmEditHangHoa("MOI" + k, "MOI" + k, Guid.Empty))
            {
                Ui.Answer(f.Show);
                Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbNhomVatTuHangHoa").EditValue = Db.Scalar("SELECT ID FROM NhomVatTuHangHoa WHERE Ma = 'HH'");
                Ui.Type(f, "txtTen", "Hàng có rồi " + k);
                Assert.Contains(Ui.Press(f, "btnSave"), t => t.Contains("đã tồn tại"));
                Assert.True(f.Visible);
                Ui.Type(f, "txtTen", "Hàng mới " + k);
                Assert.Empty(Ui.Press(f, "btnSave"));
            }
            Assert.Equal("Hàng mới " + k, Db.Scalar("SELECT Ten FROM VatTuHangHoa WHERE Ma = @ma", "@ma", "MOI" + k));
            // no list price on this form: 0, which the promotion and stock screens read as a number
            Assert.Equal(0m, Db.Scalar("SELECT GiaBia FROM VatTuHangHoa WHERE Ma = @ma", "@ma", "MOI" + k));
            Assert.Equal(1, Db.Scalar("SELECT COUNT(*) FROM VatTuHangHoa WHERE Ten = @ten", "@ten", "Hàng có rồi " + k));
        }

        [Fact]
        public void ServiceEditorSavesWithCtrlSAndRefusesEmptyFieldsOnCtrlSAndF2()
        {
            Program.LogInAsAdministrator();
            string k = Guid.NewGuid().ToString("N").Substring(0, 6);
            Guid nhom = Guid.NewGuid();
            Db.Scalar("INSERT INTO Clinic_NhomDichVu (ID, Ma, Ten) VALUES (@ID, @Ma, @Ten)", "@ID", nhom, "@Ma", "N" + k, "@Ten", "Nhóm " + k);
            Lists.DanhMucNhomDichVu.Instance.LoadFromDB();
            int count = Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM Clinic_DichVu"));
            foreach (Keys key in new[] { Keys.Control | Keys.S, Keys.F2 })
                using (var f = new FrmEditDichVuClinic(null))
                {
                    Ui.Answer(f.Show);
                    Ui.Type(f, "txtMa", "");
                    Ui.Type(f, "txtTen", "");
                    var told = Ui.Answer(() => Press(f, key));
                    Assert.Contains(told, t => t.Contains("Chưa điền mã"));
                    Assert.True(f.Visible, key.ToString());
                }
            Assert.Equal(count, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM Clinic_DichVu")));
            using (var f = new FrmEditDichVuClinic(null))
            {
                Ui.Answer(f.Show);
                Ui.Type(f, "txtMa", "SA" + k);
                Ui.Type(f, "txtTen", "Siêu âm bụng");
                Ui.Type(f, "cmbrDVT", "Lần");
                Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbNhomDichVu").EditValue = nhom;
                Assert.Empty(Ui.Answer(() => Press(f, Keys.Control | Keys.S)));
            }
            Assert.Equal("Siêu âm bụng", Db.Scalar("SELECT Ten FROM Clinic_DichVu WHERE Ma = @ma", "@ma", "SA" + k));
        }

        [Fact]
        public void ServiceEditorOpenedWithACodeAndNameKeepsTheCode()
        {
            Program.LogInAsAdministrator();
            string k = Guid.NewGuid().ToString("N").Substring(0, 6);
            Guid nhom = Guid.NewGuid();
            Db.Scalar("INSERT INTO Clinic_NhomDichVu (ID, Ma, Ten) VALUES (@ID, @Ma, @Ten)", "@ID", nhom, "@Ma", "N" + k, "@Ten", "Nhóm " + k);
            Lists.DanhMucNhomDichVu.Instance.LoadFromDB();
            // as the consumables editor opens it for a service text that is in no code or name
            using (var f = new FrmEditDichVuClinic("XN" + k, "Xét nghiệm máu " + k))
            {
                Ui.Answer(f.Show);
                Assert.Equal("XN" + k, Ui.Find<Control>(f, "txtMa").Text);
                Ui.Type(f, "cmbrDVT", "Lần");
                Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbNhomDichVu").EditValue = nhom;
                Assert.Empty(Ui.Answer(() => Press(f, Keys.Control | Keys.S)));
            }
            Assert.Equal("Xét nghiệm máu " + k, Db.Scalar("SELECT Ten FROM Clinic_DichVu WHERE Ma = @ma", "@ma", "XN" + k));
        }

        [Fact]
        public void GoodsEditorsKeepAnItemNotInUseThatStillHasStockNotInUse()
        {
            Program.LogInAsAdministrator();
            string k = Guid.NewGuid().ToString("N").Substring(0, 6).ToUpper();
            Guid hang = Db.NewGoods("ND" + k, "Hàng ngừng dùng " + k, 1000m, "TrangThai", false);
            Db.Scalar("INSERT INTO TonKho (VatTuHangHoaID, KhoID, ThoiDiemKhoaSoID, SoLuong, DonGia, ThanhTien) SELECT TOP 1 @Hang, K.ID, T.ID, 6, 1000, 6000 FROM ThoiDiemKhoaSo T CROSS JOIN Kho K WHERE K.Ma = 'KHO01' AND T.ThoiDiem <= GETDATE() ORDER BY T.ThoiDiem DESC", "@Hang", hang);
            Lists.DanhMucDoiTuong.ReloadAllDanhMuc();
            // opened for an existing item, as the purchase invoice opens the goods of a line
            foreach (Form f in new Form[] { new FrmEditHangHoa(Lists.DanhMucVatTuHangHoa.Instance.GetByID(hang)), new FrmEditHangHoa_Ruou(Lists.DanhMucVatTuHangHoa.Instance.GetByID(hang), "", "", Guid.Empty) })
                using (f)
                {
                    Assert.Empty(Ui.Answer(f.Show));
                    Assert.True(Ui.Find<RadioButton>(f, "rdoKhongSuDung").Checked, f.Name);
                    Assert.Empty(Ui.Press(f, "btnSave"));
                    Assert.False((bool)Db.Scalar("SELECT TrangThai FROM VatTuHangHoa WHERE ID = @id", "@id", hang), f.Name);
                }
        }

        /// <summary>The key pressed in the form, as its key handling (ProcessCmdKey) takes it.</summary>
        static void Press(Form f, Keys key)
        {
            var msg = Message.Create(f.Handle, 0x100 /* WM_KEYDOWN */, (IntPtr)(key & Keys.KeyCode), IntPtr.Zero);
            typeof(Form).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { msg, key });
        }
    }
}
