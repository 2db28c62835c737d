// Jobs of the cash (QuanLyQuy) and warehouse (QuanLyKho) screens: a cash receipt and payment, a goods receipt, a goods
// issue and a warehouse transfer, each of two lines, entered in the program's own voucher form as the main
// window opens it, saved/posted with the form's buttons, found again in the voucher list, reopened and printed;
// an empty required field is refused first. Checked against the database made from Database/ and against the
// program's own stock figures (TonKho).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using GeneralLibs;
using Lists;
using Vouchers;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Each fact logs in, makes its own goods, warehouse or customer data through the Db and
    /// Program helpers, drives one edit form the way a user would, then checks the database and the
    /// stock figures and reopens the saved voucher from its list screen.
    /// </summary>
    public class CashAndWarehouseTests
    {
        /// <summary>
        /// Adds one grid line while answering dialogs; any dialog opened while the line is entered
        /// fails the test at that point, before the voucher is ever saved.
        /// </summary>
        static void AddLine(GridView view, params object[] fieldsAndValues)
        {
            Assert.Empty(Answering(() => Ui.AddLine(view, fieldsAndValues)));
        }

        /// <summary>Runs a user action, answering (OK) and recording the dialogs it opens, as Ui.Press does; the
        /// progress window that "Ghi sổ" shows runs on a thread of its own and is left to close by itself.</summary>
        static List<string> Answering(Action action)
        {
            var told = new List<string>();
            // A Windows Forms timer ticks on the UI thread's message loop, so its ticks still run
            // while a modal dialog opened by the action is pumping messages; every 50 ms it
            // answers whatever dialogs are open.
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // The forms are copied first because setting DialogResult closes a dialog, which
                // changes Application.OpenForms while it is being walked.
                foreach (Form f in new ArrayList(Application.OpenForms))
                {
                    // Forms of another thread are skipped, since touching them from this thread
                    // would be a cross-thread call; the progress window is one of these.
                    if (!f.Modal || f.InvokeRequired) continue;
                    told.Add(string.Join(" ", Ui.Texts(f)));
                    // Setting DialogResult on a modal form ends its ShowDialog, so the code that
                    // opened it goes on as if OK had been clicked.
                    f.DialogResult = DialogResult.OK;
                }
            };
            timer.Start();
            try
            {
                // The action runs on this thread; any dialog it opens blocks it until the timer
                // answers it.
                action();
                // As a user would, wait until the progress window has closed before going on.
                DateTime until = DateTime.Now.AddSeconds(10);
                // The wait is capped at 10 seconds; a window still open after that is not waited
                // for.
                while (DateTime.Now < until && OtherThreadWindowOpen())
                {
                    // DoEvents keeps the timer and the forms' own messages running during the
                    // wait.
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
            }
            finally { timer.Dispose(); }
            // An empty list means the action opened no dialog, which is what most asserts in this
            // class check.
            return told;
        }

        static bool OtherThreadWindowOpen()
        {
            // Copying OpenForms can throw InvalidOperationException if another thread opens or
            // closes a form during the copy; that counts as still open, so the wait loop polls
            // again.
            try { return new ArrayList(Application.OpenForms).Cast<Form>().Any(f => f.InvokeRequired); }
            catch (InvalidOperationException) { return true; }
        }

        /// <summary>
        /// Finds the button by its control name, clicks it and returns the texts of the dialogs it
        /// opened.
        /// </summary>
        static List<string> Press(Form f, string button)
        {
            return Answering(() => Ui.Find<Button>(f, button).PerformClick());
        }

        /// <summary>Presses "In": nothing tells of an error and a print window opens, which is closed again.</summary>
        static void PrintsWithoutError(Form f)
        {
            // Snapshot of the open forms, so the print window can be told apart from the forms
            // already shown.
            var before = new ArrayList(Application.OpenForms);
            // Only dialog texts containing "Lỗi" or "Exception" fail; other dialogs are answered
            // OK and allowed.
            Assert.Empty(Press(f, "btnPrint").Where(t => t.Contains("Lỗi") || t.Contains("Exception")));
            // At least one form that was not open before the press must still be open afterwards;
            // it is taken to be the print window.
            Assert.Contains(Application.OpenForms.Cast<Form>(), x => !before.Contains(x));
            // ToList takes a copy first, because Close changes Application.OpenForms.
            foreach (Form shown in Application.OpenForms.Cast<Form>().Where(x => !before.Contains(x)).ToList())
                shown.Close();
        }

        /// <summary>Opens the voucher from its list screen (the list's Open button) and returns the edit form shown.</summary>
        static T ReopenFromList<T>(Form list, string so) where T : Form
        {
            // Dialogs shown while the list loads must be none.
            Assert.Empty(Answering(list.Show));
            var view = (GridView)Ui.Find<DevExpress.XtraGrid.GridControl>(list, "gridControlDsChungTu").MainView;
            // Single requires exactly one row whose "So" equals the saved number, so a missing
            // voucher or two vouchers sharing the number both fail here.
            int handle = Enumerable.Range(0, view.DataRowCount).Single(h => (string)view.GetRowCellValue(h, "So") == so);
            // The row is both focused and selected so that the Open button acts on it.
            view.FocusedRowHandle = handle;
            view.SelectRow(handle);
            // barButtonItemOpen is read by reflection from FrmDanhSachChungTu, so the list must be
            // of that type or derive from it; the dialogs this click opens are answered but not
            // checked.
            Answering(() => ((DevExpress.XtraBars.BarItem)typeof(BasicForms.FrmDanhSachChungTu).GetField("barButtonItemOpen",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public).GetValue(list)).PerformClick());
            // The last open form of type T is taken as the one just opened; the edit form used for
            // saving was already disposed.
            return Application.OpenForms.OfType<T>().Last();
        }

        [Fact]
        public void CashReceiptAndPaymentOfTwoLinesArePostedListedReopenedAndPrinted()
        {
            Program.LogInAsAdministratorThisYear();
            // the receipt takes the cash in (cash account debited), the payment, as the menu opens it, pays it out
            CashVoucher("PhieuThu", "thu", "TaiKhoanNoID", p => new QuanLyQuy.FrmEditPhieuThu(p), () => new QuanLyQuy.FrmDanhSachPhieuThu(), "131", "5111");
            CashVoucher("PhieuChi", "chi", "TaiKhoanCoID", p => new QuanLyQuy.FrmEditPhieuChi(p), () => new QuanLyQuy.FrmDanhSachPhieuChi(), "331", "642");
        }

        /// <summary>
        /// T is the edit form type, so that ReopenFromList can find the reopened form by its type.
        /// </summary>
        static void CashVoucher<T>(string ma, string thuChi, string benTienMat, Func<ChungTu, T> open, Func<Form> openList, string tk1, string tk2) where T : Form
        {
            Guid khachLe = Db.WalkInCustomer();
            ChungTu phieu = Program.NewVoucher(ma);
            string so;
            // The form is disposed after saving, so the voucher number is read inside this block.
            using (var f = open(phieu))
            {
                Assert.Empty(Answering(f.Show));
                var view = Ui.Find<CustomControls.CustomGrid>(f, "customGridKhoanMuc").gridViewKhoanMuc;
                // 150000 + 250000 gives the 400000 checked on the voucher total and on its cash
                // entries.
                AddLine(view, "TaiKhoan1ID", Db.Account(tk1), "Value1", 150000m);
                AddLine(view, "TaiKhoan1ID", Db.Account(tk2), "Value1", 250000m);
                // Posting with no counterpart chosen is refused with "Hãy chọn đối tượng " +
                // thuChi, for example ending in "thu" on a receipt.
                Assert.Contains(Press(f, "btnSaveLedger"), t => t.Contains("Hãy chọn đối tượng " + thuChi));
                // The voucher's ID is still empty, showing that the refused press saved nothing.
                Assert.Equal(Guid.Empty, phieu.ChungTuID);

                Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbDoiTuong").EditValue = khachLe;
                Ui.Type(f, "cmbLyDo", "Khách lẻ " + thuChi);
                // The dialogs of this press are not checked; the database asserts below show
                // whether it was saved.
                Press(f, "btnSaveLedger");
                so = Ui.Find<Control>(f, "txtSo").Text;
            }
            Guid id = phieu.ChungTuID;
            Assert.NotEqual(Guid.Empty, id);
            Assert.Equal(ma, Db.Scalar("SELECT l.Ma FROM ChungTu c JOIN LoaiChungTu l ON l.ID = c.LoaiChungTuID WHERE c.ChungTuID = @ID", "@ID", id));
            // SoTienQD must be the sum of the two lines: 150000 + 250000 = 400000.
            Assert.Equal(400000m, Convert.ToDecimal(Db.Scalar("SELECT SoTienQD FROM ChungTu WHERE ChungTuID = @ID", "@ID", id)));
            Assert.Equal(2, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM KhoanMucChungTu WHERE ChungTuID = @ID", "@ID", id)));
            // Sums the posted entries whose cash-side column (TaiKhoanNoID or TaiKhoanCoID, chosen
            // by benTienMat) points to an account numbered 111…; both lines go through cash, so
            // the sum is again 400000.
            Assert.Equal(400000m, Convert.ToDecimal(Db.Scalar("SELECT SUM(b.GiaTriQuyDoi) FROM ButToan b JOIN TaiKhoan t ON t.ID = b." + benTienMat + " WHERE b.ChungTuID = @ID AND t.SoHieu LIKE '111%'", "@ID", id)));

            using (var list = openList())
            using (var f = ReopenFromList<T>(list, so))
            {
                var view = Ui.Find<CustomControls.CustomGrid>(f, "customGridKhoanMuc").gridViewKhoanMuc;
                // The reopened form must show both lines and the counterpart it was saved with.
                Assert.Equal(2, view.DataRowCount);
                Assert.Equal(khachLe, Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbDoiTuong").EditValue);
                PrintsWithoutError(f);
            }
        }

        [Fact]
        public void GoodsReceiptOfTwoLinesRaisesTheStockAndIsListedReopenedAndPrinted()
        {
            Program.LogInAsAdministratorThisYear();
            // Quantity 10 at 12000 and 4 at 30000 make the 240000 checked on the voucher total.
            Guid para = Db.NewGoods("NK-PARA", "Paracetamol 500mg", 12000m);
            Guid amox = Db.NewGoods("NK-AMOX", "Amoxicillin 250mg", 30000m);
            // The goods catalogue is reloaded so that the grid's lookup knows the two new items.
            DanhMucVatTuHangHoa.Instance.LoadFromDB();
            // The warehouse with code KHO01 is found in the warehouse catalogue's table.
            Guid kho = (Guid)DanhMucKho.GetAll().DataView.Table.Select("Ma = 'KHO01'")[0]["ID"];
            Guid khachLe = Db.WalkInCustomer();
            ChungTu phieu = Program.NewVoucher("PhieuNhapKho");
            string so;
            using (var f = new QuanLyKho.FrmEditPhieuNhapKho(phieu))
            {
                Assert.Empty(Answering(f.Show));
                Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbDoiTuong").EditValue = khachLe;
                Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbKho").EditValue = kho;
                var view = Ui.Find<CustomControls.CustomGrid>(f, "customGridKhoanMuc").gridViewKhoanMuc;
                AddLine(view, "VatTuHangHoa1ID", para, "Value1", 10m);
                AddLine(view, "VatTuHangHoa1ID", amox, "Value1", 4m);
                // Without a receipt kind, saving is refused with "Hãy chọn dạng nhập" and nothing
                // is stored.
                Assert.Contains(Press(f, "btnSave"), t => t.Contains("Hãy chọn dạng nhập"));
                Assert.Equal(Guid.Empty, phieu.ChungTuID);

                Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbDangNhap").EditValue = (Guid)DanhMucDangNhap.GetAll().DataView.Table.Select("Ma = 'NhapMua'")[0]["ID"];
                // Save, then post; neither may open a dialog.
                Assert.Empty(Press(f, "btnSave"));
                Assert.Empty(Press(f, "btnSaveLedger"));
                so = Ui.Find<Control>(f, "txtSo").Text;
            }
            Guid id = phieu.ChungTuID;
            Assert.NotEqual(Guid.Empty, id);
            Assert.Equal(2, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM KhoanMucChungTu WHERE ChungTuID = @ID", "@ID", id)));
            // 10 × 12000 + 4 × 30000 = 120000 + 120000 = 240000.
            Assert.Equal(240000m, Convert.ToDecimal(Db.Scalar("SELECT SoTienQD FROM ChungTu WHERE ChungTuID = @ID", "@ID", id)));
            // Stock is asked as of tomorrow, so that the voucher dated today is counted.
            DateTime later = DateTime.Now.AddDays(1);
            // With no earlier stock for the new goods, the stock is just the quantities received:
            // 10 and 4.
            Assert.Equal(10m, TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(later, kho, para).SoLuong);
            Assert.Equal(4m, TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(later, kho, amox).SoLuong);

            using (var list = new QuanLyKho.FrmDanhSachPhieuNhapKho())
            using (var f = ReopenFromList<QuanLyKho.FrmEditPhieuNhapKho>(list, so))
            {
                var view = Ui.Find<CustomControls.CustomGrid>(f, "customGridKhoanMuc").gridViewKhoanMuc;
                Assert.Equal(2, view.DataRowCount);
                Assert.Equal(kho, Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbKho").EditValue);
                PrintsWithoutError(f);
            }
        }
        /// <summary>Puts goods into a warehouse the way a user does: a goods receipt dated an hour ago, saved and posted in its form.</summary>
        static void ReceiveGoods(Guid kho, Guid doiTuong, params object[] goodsAndQuantities)
        {
            // Each voucher is taken fresh from Program.NewVoucher; the form is disposed once it
            // has been posted.
            using (var f = new QuanLyKho.FrmEditPhieuNhapKho(Program.NewVoucher("PhieuNhapKho")))
            {
                Assert.Empty(Answering(f.Show));
                // Dated an hour back, so that a voucher dated at the present time finds these
                // goods already received.
                Ui.Find<DevExpress.XtraEditors.DateEdit>(f, "dateNgay").DateTime = DateTime.Now.AddHours(-1);
                Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbDoiTuong").EditValue = doiTuong;
                Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbKho").EditValue = kho;
                Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbDangNhap").EditValue = (Guid)DanhMucDangNhap.GetAll().DataView.Table.Select("Ma = 'NhapMua'")[0]["ID"];
                var view = Ui.Find<CustomControls.CustomGrid>(f, "customGridKhoanMuc").gridViewKhoanMuc;
                // The arguments come in pairs of goods ID and quantity; an odd count throws on the
                // last index.
                for (int i = 0; i < goodsAndQuantities.Length; i += 2)
                    AddLine(view, "VatTuHangHoa1ID", goodsAndQuantities[i], "Value1", goodsAndQuantities[i + 1]);
                Assert.Empty(Press(f, "btnSave"));
                Assert.Empty(Press(f, "btnSaveLedger"));
            }
        }

        [Fact]
        public void GoodsIssueOfTwoLinesLowersTheStockAndIsListedReopenedAndPrinted()
        {
            Program.LogInAsAdministratorThisYear();
            Guid para = Db.NewGoods("XK-PARA", "Paracetamol 500mg", 12000m);
            Guid amox = Db.NewGoods("XK-AMOX", "Amoxicillin 250mg", 30000m);
            DanhMucVatTuHangHoa.Instance.LoadFromDB();
            Guid kho = (Guid)DanhMucKho.GetAll().DataView.Table.Select("Ma = 'KHO01'")[0]["ID"];
            Guid khachLe = Db.WalkInCustomer();
            // The warehouse first holds 10 and 4 of the two goods, so the issue below has stock to
            // take from.
            ReceiveGoods(kho, khachLe, para, 10m, amox, 4m);

            ChungTu phieu = Program.NewVoucher("PhieuXuatKho");
            string so;
            using (var f = new QuanLyKho.FrmEditPhieuXuatKho(phieu))
            {
                Assert.Empty(Answering(f.Show));
                Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbDoiTuong").EditValue = khachLe;
                Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbKho").EditValue = kho;
                var view = Ui.Find<CustomControls.CustomGrid>(f, "customGridKhoanMuc").gridViewKhoanMuc;
                AddLine(view, "VatTuHangHoa1ID", para, "Value1", 3m);
                AddLine(view, "VatTuHangHoa1ID", amox, "Value1", 1m);
                // Without an issue kind, saving is refused with "Hãy chọn dạng xuất".
                Assert.Contains(Press(f, "btnSave"), t => t.Contains("Hãy chọn dạng xuất"));
                Assert.Equal(Guid.Empty, phieu.ChungTuID);

                Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbDangXuat").EditValue = (Guid)DanhMucDangXuat.GetAll().DataView.Table.Select("Ma = 'XuatKhac'")[0]["ID"];
                Assert.Empty(Press(f, "btnSave"));
                Assert.Empty(Press(f, "btnSaveLedger"));
                so = Ui.Find<Control>(f, "txtSo").Text;
            }
            Guid id = phieu.ChungTuID;
            Assert.NotEqual(Guid.Empty, id);
            Assert.Equal(2, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM KhoanMucChungTu WHERE ChungTuID = @ID", "@ID", id)));
            DateTime later = DateTime.Now.AddDays(1);
            // 10 − 3 = 7 and 4 − 1 = 3 remain in KHO01.
            Assert.Equal(7m, TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(later, kho, para).SoLuong);
            Assert.Equal(3m, TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(later, kho, amox).SoLuong);

            using (var list = new QuanLyKho.FrmDanhSachPhieuXuatKho())
            using (var f = ReopenFromList<QuanLyKho.FrmEditPhieuXuatKho>(list, so))
            {
                Assert.Equal(2, Ui.Find<CustomControls.CustomGrid>(f, "customGridKhoanMuc").gridViewKhoanMuc.DataRowCount);
                PrintsWithoutError(f);
            }
        }
        [Fact]
        public void TransferOfTwoLinesMovesTheStockAndIsListedReopenedAndPrinted()
        {
            Program.LogInAsAdministratorThisYear();
            Guid para = Db.NewGoods("CK-PARA", "Paracetamol 500mg", 12000m);
            Guid amox = Db.NewGoods("CK-AMOX", "Amoxicillin 250mg", 30000m);
            DanhMucVatTuHangHoa.Instance.LoadFromDB();
            Guid khoChinh = (Guid)DanhMucKho.GetAll().DataView.Table.Select("Ma = 'KHO01'")[0]["ID"];
            // A second warehouse, KHO02, is inserted straight into the table with a fresh ID to
            // receive the transfer.
            Guid khoLe = Guid.NewGuid();
            using (var cn = new SqlConnection(LocalSettings.ConnectString))
            {
                cn.Open();
                var cmd = new SqlCommand("INSERT INTO Kho (ID, Ma, Ten, DiaChi, ThuocTinh, Disable) VALUES (@ID, N'KHO02', N'Quầy bán lẻ', N'', 0, 0)", cn);
                cmd.Parameters.AddWithValue("@ID", khoLe);
                cmd.ExecuteNonQuery();
            }
            // Reloaded so that the form's warehouse lookups include KHO02.
            DanhMucKho.Instance.LoadFromDB();
            Guid khachLe = Db.WalkInCustomer();
            ReceiveGoods(khoChinh, khachLe, para, 10m, amox, 4m);

            ChungTu phieu = Program.NewVoucher("PhieuChuyenKho");
            string so;
            using (var f = new QuanLyKho.FrmEditPhieuChuyenKho(phieu))
            {
                Assert.Empty(Answering(f.Show));
                Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbDoiTuong").EditValue = khachLe;
                // Only the issuing warehouse is set; the receiving one is left empty to get the
                // refusal below.
                Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbKhoXuat").EditValue = khoChinh;
                var view = Ui.Find<CustomControls.CustomGrid>(f, "customGridKhoanMuc").gridViewKhoanMuc;
                AddLine(view, "VatTuHangHoa1ID", para, "Value1", 6m);
                AddLine(view, "VatTuHangHoa1ID", amox, "Value1", 2m);
                // Without a receiving warehouse, saving is refused with "Hãy chọn kho nhập".
                Assert.Contains(Press(f, "btnSave"), t => t.Contains("Hãy chọn kho nhập"));
                Assert.Equal(Guid.Empty, phieu.ChungTuID);

                Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbKhoNhap").EditValue = khoLe;
                Assert.Empty(Press(f, "btnSave"));
                Assert.Empty(Press(f, "btnSaveLedger"));
                so = Ui.Find<Control>(f, "txtSo").Text;
            }
            Assert.NotEqual(Guid.Empty, phieu.ChungTuID);
            // "Ghi sổ" after "Lưu" made the slips again: the saved slips went with their lines
            Assert.Equal(0, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM KhoanMucChungTu WHERE VatTuHangHoa1ID IN (@P, @A) AND ChungTuID NOT IN (SELECT ChungTuID FROM ChungTu)", "@P", para, "@A", amox)));
            DateTime later = DateTime.Now.AddDays(1);
            // The main warehouse keeps 10 − 6 = 4 and 4 − 2 = 2; the retail warehouse holds the 6
            // and 2 moved into it.
            Assert.Equal(4m, TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(later, khoChinh, para).SoLuong);
            Assert.Equal(2m, TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(later, khoChinh, amox).SoLuong);
            Assert.Equal(6m, TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(later, khoLe, para).SoLuong);
            Assert.Equal(2m, TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(later, khoLe, amox).SoLuong);

            using (var list = new QuanLyKho.FrmDanhSachPhieuChuyenKho())
            using (var f = ReopenFromList<QuanLyKho.FrmEditPhieuChuyenKho>(list, so))
            {
                // The reopened transfer must still show two lines and print without an error.
                Assert.Equal(2, Ui.Find<CustomControls.CustomGrid>(f, "customGridKhoanMuc").gridViewKhoanMuc.DataRowCount);
                PrintsWithoutError(f);
            }
        }
    }
}
