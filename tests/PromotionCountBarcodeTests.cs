// Jobs: a time-limited promotion on two goods (FrmEditKhuyenMaiTheoThoiGian, as the promotion list opens it),
// a stock count with two lines (FrmEditPhieuKiemKe, as the stock-count list opens it) and a barcode sheet for
// two goods (FrmBarCode, as the home panel opens it). Each is filled as a user does, saved or printed, and
// checked in the database or the preview; each first tries one harmless mistake the form refuses.
// The promotion, opened again by its ID in either time editor, shows and keeps its own code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BarCode;
using CustomControls;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using GeneralLibs;
using KhuyenMai;
using KiemKe;
using Lists;
using Vouchers;
using Xunit;

namespace Tests
{
    public class PromotionCountBarcodeTests
    {
        [Fact]
        public void PromotionOnTwoGoodsIsSaved()
        {
            Start("KM");
            var frm = new FrmEditKhuyenMaiTheoThoiGian(Guid.Empty);
            frm.Show();
            Application.DoEvents();
            GridView hang = Ui.Field<GridView>(frm, "gridViewHangHoaKhuyenMai");
            Enter(hang, "MaHangHoa", "KM01", "ChietKhauKhuyenMai", 10m);
            Enter(hang, "MaHangHoa", "KM02", "GiaBanKhuyenMai", 45000m);
            Ui.Field<CheckBox>(frm, "chkChooseAll").Checked = true;
            // mistake: no start date
            List<string> told = Ui.Press(frm, "btnSave");
            Assert.Contains(told, t => t.Contains("Chưa nhập ngày bắt đầu"));
            Ui.Find<DateEdit>(frm, "ngayBatDau").DateTime = DateTime.Now.AddDays(1);
            Ui.Find<DateEdit>(frm, "ngayKetthuc").DateTime = DateTime.Now.AddDays(10);
            Ui.Type(frm, "txtDienGiai", "Giảm giá hai mặt hàng");
            string ma = Ui.Find<Control>(frm, "txtMa").Text;
            Assert.Empty(Ui.Press(frm, "btnSave"));
            frm.Close();

            DataTable saved = Query(@"SELECT h.Ma, c.ChietKhauKhuyenMai, c.GiaBanKhuyenMai FROM ChuongTrinhKhuyenMai k
JOIN ChiTietKhuyenMaiTheoThoiGian c ON c.ChuongTrinhKhuyenMaiID = k.ID JOIN VatTuHangHoa h ON h.ID = c.VatTuHangHoaID
WHERE k.Ma = @Ma ORDER BY h.Ma", ma);
            Assert.Equal(2, saved.Rows.Count);
            // the form works out the other figure from the price: 100000 less 10 % and 45000 of 90000
            Assert.Equal(10m, saved.Rows[0]["ChietKhauKhuyenMai"]);
            Assert.Equal(90000m, saved.Rows[0]["GiaBanKhuyenMai"]);
            Assert.Equal(50m, saved.Rows[1]["ChietKhauKhuyenMai"]);
            Assert.Equal(45000m, saved.Rows[1]["GiaBanKhuyenMai"]);

            // reopened as the list's Edit does
            frm = new FrmEditKhuyenMaiTheoThoiGian(DanhMucChuongTrinhKhuyenMai.GetByMa(ma));
            frm.Show();
            Application.DoEvents();
            hang = Ui.Field<GridView>(frm, "gridViewHangHoaKhuyenMai");
            Assert.Equal(45000m, hang.GetRowCellValue(hang.LocateByValue("MaHangHoa", "KM02"), "GiaBanKhuyenMai"));
            Assert.Equal("Giảm giá hai mặt hàng", Ui.Find<Control>(frm, "txtDienGiai").Text);
            frm.Close();

            // opened by its ID for editing, in both editors: its own code and dates, saved again under them
            Guid id = DanhMucChuongTrinhKhuyenMai.GetByMa(ma).ID;
            foreach (FrmEditKhuyenMai edit in new FrmEditKhuyenMai[] { new FrmEditKhuyenMaiTheoThoiGian(id), new FrmEditKhuyenMaiTheoThoiGian_Simple(id) })
            {
                edit.Show();
                Application.DoEvents();
                Assert.Equal(ma, Ui.Find<Control>(edit, "txtMa").Text);
                Assert.Empty(Ui.Press(edit, "btnSave"));
                edit.Close();
                Assert.Equal(ma, Db.Scalar("SELECT Ma FROM ChuongTrinhKhuyenMai WHERE ID = @ID", "@ID", id));
            }
        }

        [Fact]
        public void StockCountWithTwoLinesIsSaved()
        {
            Start("KK");
            LoaiChungTu loai = DanhMucLoaiChungTu.Instance.GetByMa("PhieuKiemKe");
            // as the stock-count list's CreateNew does, on the list it loaded
            var list = new DanhSachChungTu();
            list.LoadAllFromDB();
            var frm = new FrmEditPhieuKiemKe(list.CreateNew(loai));
            frm.Show();
            Application.DoEvents();
            Ui.Find<MultiSearchDropDown>(frm, "cmbKho").EditValue = DanhMucKho.GetAll().Cast<Kho>().First().ID;
            GridView view = Ui.Field<CustomGrid>(frm, "customGridKhoanMuc").gridViewKhoanMuc;
            AddLine(view, "KK01", 7m);
            AddLine(view, "KK02", 3m);
            // mistake: the count's number cleared
            string so = Ui.Find<Control>(frm, "txtSo").Text;
            Ui.Type(frm, "txtSo", "");
            List<string> told = Ui.Press(frm, "btnSave");
            Assert.Contains(told, t => t.Contains("Hãy nhập số phiếu kiểm kê"));
            Ui.Type(frm, "txtSo", so);
            Assert.Empty(Ui.Press(frm, "btnSave"));
            frm.Close();

            DataTable saved = Query(@"SELECT h.Ma, k.Value1 FROM ChungTu c JOIN KhoanMucChungTu k ON k.ChungTuID = c.ChungTuID
JOIN VatTuHangHoa h ON h.ID = k.VatTuHangHoa1ID WHERE c.So = @Ma AND c.LoaiChungTuID = @Loai ORDER BY h.Ma", so, loai.ID);
            Assert.Equal(2, saved.Rows.Count);
            Assert.Equal(7m, saved.Rows[0]["Value1"]);
            Assert.Equal(3m, saved.Rows[1]["Value1"]);

            // reopened as the list's Edit does
            list = new DanhSachChungTu();
            list.LoadAllFromDB();
            frm = new FrmEditPhieuKiemKe(list.GetByProperty("So", so));
            frm.Show();
            Application.DoEvents();
            Assert.Equal(2, Ui.Field<CustomGrid>(frm, "customGridKhoanMuc").gridViewKhoanMuc.DataRowCount);
            Assert.Equal(10m, Convert.ToDecimal(Ui.Find<Control>(frm, "txtTongSoLuong").Text));
            // reopened for editing, the form asks on closing whether to save again: no
            Assert.Contains(Ui.Press(frm, "btnClose", DialogResult.No), t => t.Contains("chưa lưu"));
        }

        [Fact]
        public void BarcodeSheetForTwoGoodsIsPrinted()
        {
            Start("MV");
            var frm = new FrmBarCode();
            frm.Show();
            Application.DoEvents();
            // mistake: nothing chosen
            List<string> told = Ui.Press(frm, "btnPrint");
            Assert.Contains(told, t => t.Contains("Hãy chọn hàng hóa"));
            GridView view = Ui.Field<GridView>(frm, "gridViewHangHoa");
            Enter(view, "Ma", "MV01", "Choose", true);
            Enter(view, "Ma", "MV02", "Choose", true);
            Enter(view, "Ma", "MV02", "SoTem", 2);
            Assert.Empty(Ui.Press(frm, "btnPrint"));
            Form preview = null;
            for (int i = 0; i < 100 && preview == null; i++)
            {
                Application.DoEvents();
                preview = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "In mã vạch" && f.GetType().Name.Contains("Preview"));
            }
            Assert.NotNull(preview);
            var texts = new List<string>();
            object doc = Ui.Field<object>(preview, "_doc");
            foreach (object page in (IEnumerable)doc.GetType().GetField("Pages").GetValue(doc))
                foreach (object item in (IEnumerable)page.GetType().GetField("Items").GetValue(page))
                    texts.Add((string)item.GetType().GetField("Text").GetValue(item));
            Assert.Equal(1, texts.Count(t => t == "MV01"));
            Assert.Equal(2, texts.Count(t => t == "MV02"));
            preview.Close();
            frm.Close();
        }

        // Logs in and adds two goods in use (codes prefix01, prefix02; price 100000 and 90000).
        static void Start(string prefix)
        {
            Program.LogInAsAdministrator();
            Db.NewGoods(prefix + "01", "Hàng " + prefix + " 1", 100000m);
            Db.NewGoods(prefix + "02", "Hàng " + prefix + " 2", 90000m);
            DanhMucDoiTuong.ReloadAllDanhMuc();
        }

        // A cell typed into on the row holding key in keyColumn, then the row left.
        static void Enter(GridView view, string keyColumn, string key, string column, object value)
        {
            view.FocusedRowHandle = view.LocateByValue(keyColumn, key);
            view.SetFocusedRowCellValue(column, value);
            view.UpdateCurrentRow();
        }

        static void AddLine(GridView view, string ma, decimal soLuong)
        {
            view.AddNewRow();
            view.SetFocusedRowCellValue("VatTuHangHoa1ID", DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", ma).ID);
            view.SetFocusedRowCellValue("Value1", soLuong);
            view.UpdateCurrentRow();
        }

        static DataTable Query(string sql, string ma, Guid loai = default(Guid))
        {
            using (var con = new SqlConnection(LocalSettings.ConnectString))
            {
                SqlCommand cmd = con.CreateCommand();
                cmd.CommandText = sql;
                cmd.Parameters.AddWithValue("@Ma", ma);
                cmd.Parameters.AddWithValue("@Loai", loai);
                var t = new DataTable();
                new SqlDataAdapter(cmd).Fill(t);
                return t;
            }
        }
    }
}
