// Job: general accounting and BI. A journal voucher (KeToanTongHop.FrmEditPhieuKeToan, as the main window
// opens it) with no lines is refused, then two lines (cash sale: Nợ 1111 / Có 5111; expense paid in cash:
// Nợ 642 / Có 1111) dated two days ago are saved and posted: its ButToan rows are in the database. The BI
// screens the menus open (cash receipts and payments journals, revenue per department, the dashboard) show,
// for that day, the figures of this voucher. Goods are received after it; then the period is closed just after
// them (FrmKhoaSoVaChotSoDu, as the closing screen FrmSoDuTonKhoKhoaSo opens it): the closing point and the frozen
// balances and stock are written, the goods keep their stock, the closing screen shows the balances, and the
// voucher, reopened, can no longer be unposted.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using GeneralLibs;
using Lists;
using Vouchers;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Each test logs in first, drives the program's own forms as a user would, answers their
    /// dialogs through Answering, and then checks both the database (through Db.Scalar) and what
    /// the screens show.
    /// </summary>
    public class AccountingTests
    {
        /// <summary>Runs a user action, recording the dialogs it opens; message boxes are answered Yes, other dialogs
        /// OK, except a dialog of type T, which fillIn fills in and confirms as a user would.</summary>
        static List<string> Answering<T>(Action action, Action<T> fillIn) where T : Form
        {
            // told collects, in the order found, the text of every modal dialog answered; filled
            // holds the dialogs of type T already handed to fillIn, so one that stays open over
            // several ticks is filled in once and never also answered OK.
            var told = new List<string>();
            var filled = new List<Form>();
            // A Windows Forms timer ticks on the UI thread through the message loop a modal dialog
            // runs, so a dialog opened by a ShowDialog inside action is answered while action
            // waits on it; without the timer action would never return.
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // The open forms are copied into an ArrayList first, so the loop walks a snapshot
                // even if forms open or close while it runs.
                foreach (Form f in new ArrayList(Application.OpenForms))
                {
                    // Only modal forms are handled, so a screen opened with Show, like the one
                    // under test, is left alone; a form of another thread is skipped because its
                    // properties cannot be set from this one.
                    if (!f.Modal || f.InvokeRequired || filled.Contains(f)) continue;
                    if (f is T && fillIn != null)
                    {
                        filled.Add(f);
                        // BeginInvoke queues fillIn rather than calling it inside the tick, so the
                        // handler returns at once and any dialog that fillIn's own button click
                        // opens is answered by a later tick.
                        f.BeginInvoke(fillIn, f);
                        continue;
                    }
                    // A form with a private msgbox_text field is treated as the program's message
                    // box: its text is recorded and it is answered Yes; any other modal dialog is
                    // recorded by its visible texts and answered OK.
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    told.Add(text != null ? (string)text.GetValue(f) : string.Join(" ", Ui.Texts(f)));
                    f.DialogResult = text != null ? DialogResult.Yes : DialogResult.OK;
                }
            };
            timer.Start();
            // The timer is disposed even when action throws, so it cannot answer dialogs opened
            // later by another test.
            try { action(); }
            finally { timer.Dispose(); }
            return told;
        }

        static List<string> Answering(Action action)
        {
            // Form as T matches every dialog, but with fillIn null none is filled in, so all of
            // them are simply answered.
            return Answering<Form>(action, null);
        }

        /// <summary>The action told the user nothing (no warning, no error).</summary>
        static void Quiet(List<string> told)
        {
            // The recorded texts become the failure message, so a failing test shows what the
            // program told the user.
            Assert.True(told.Count == 0, string.Join("\n", told));
        }

        static List<string> Press(Control f, string button)
        {
            // PerformClick runs the Click handler before returning, so every dialog it opens has
            // been answered and recorded when Press returns.
            return Answering(() => Ui.Find<Button>(f, button).PerformClick());
        }

        /// <summary>The figure a read-out shows, as the program writes money (CommonLib.Decimal2Money).</summary>
        static string Shown(Control f, string digitalNumber)
        {
            // The expected figure is built with CommonLib.Decimal2Money and compared as text, so
            // the test follows the program's money format instead of fixing one.
            return Ui.Find<BI.UcDigitalNumber>(f, digitalNumber).DisplayText;
        }

        /// <summary>Opens a journal screen for one day and presses Xem; returns the form, left open.</summary>
        static T ShowForDay<T>(T f, DateTime day) where T : Form
        {
            Quiet(Answering(f.Show));
            // Both ends of the range get the same date before btnXem is pressed, so the journal
            // covers that one day only.
            Ui.Find<DevExpress.XtraEditors.DateEdit>(f, "dtNgayBatDau").DateTime = day.Date;
            Ui.Find<DevExpress.XtraEditors.DateEdit>(f, "dtNgayKetThuc").DateTime = day.Date;
            Quiet(Press(f, "btnXem"));
            return f;
        }

        [Fact]
        public void JournalVoucherIsPostedShownInTheBIScreensAndThePeriodIsClosed()
        {
            Program.LogInAsAdministratorThisYear();
            Guid khachLe = Db.WalkInCustomer();
            // Two days ago, so that closing the books just after it leaves today's vouchers of other jobs open.
            DateTime ngay = DateTime.Now.Date.AddDays(-2).AddHours(9);

            // The new voucher is unsaved: its ChungTuID stays Guid.Empty until the form stores it,
            // which the checks after both saves rely on.
            ChungTu phieu = Program.NewVoucher("PhieuKeToan");
            string so;
            using (var f = new KeToanTongHop.FrmEditPhieuKeToan(phieu))
            {
                Quiet(Answering(f.Show));
                Ui.Find<DevExpress.XtraEditors.DateEdit>(f, "dateNgay").DateTime = ngay;
                Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbDoiTuong").EditValue = khachLe;
                Ui.Type(f, "cmbLyDo", "Bán hàng thu tiền mặt, chi phí văn phòng");
                // Saving with no lines must be refused with a message and must leave the voucher
                // without an ID.
                Assert.Contains(Press(f, "btnSave"), t => t.Contains("Hãy nhập ít nhất một khoản mục"));
                Assert.Equal(Guid.Empty, phieu.ChungTuID);

                var view = Ui.Find<CustomControls.CustomGrid>(f, "customGridKhoanMuc").gridViewKhoanMuc;
                // Each line gives debit account, credit account and amount; the two amounts add up
                // to 500000 + 120000 = 620000.
                foreach (var line in new[] { new object[] { "1111", "5111", 500000m }, new object[] { "642", "1111", 120000m } })
                    Quiet(Answering(() =>
                    {
                        // AddNewRow focuses the new row, so FocusedRowHandle is its handle;
                        // UpdateCurrentRow commits the edited cells so that the form sees the line
                        // before it is saved.
                        view.AddNewRow();
                        int row = view.FocusedRowHandle;
                        view.SetRowCellValue(row, "TaiKhoan1ID", Db.Account((string)line[0]));
                        view.SetRowCellValue(row, "TaiKhoan2ID", Db.Account((string)line[1]));
                        view.SetRowCellValue(row, "Value1", line[2]);
                        view.UpdateCurrentRow();
                    }));
                // btnSave stores the voucher; btnSaveLedger then posts it, and the posting is what
                // the GhiSo and ButToan checks below look for.
                Quiet(Press(f, "btnSave"));
                Quiet(Press(f, "btnSaveLedger"));
                // The voucher number is read while the form is open, to match it against the cash
                // receipts journal row.
                so = Ui.Find<Control>(f, "txtSo").Text;
            }
            Guid id = phieu.ChungTuID;
            Assert.NotEqual(Guid.Empty, id);
            Assert.True(Convert.ToBoolean(Db.Scalar("SELECT GhiSo FROM ChungTu WHERE ChungTuID = @ID", "@ID", id)));
            // SoTienQD is the total of both lines, 500000 + 120000 = 620000.
            Assert.Equal(620000m, Convert.ToDecimal(Db.Scalar("SELECT SoTienQD FROM ChungTu WHERE ChungTuID = @ID", "@ID", id)));
            Assert.Equal(2, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM ButToan WHERE ChungTuID = @ID", "@ID", id)));
            Assert.Equal(500000m, Convert.ToDecimal(Db.Scalar("SELECT GiaTri FROM ButToan WHERE ChungTuID = @ID AND TaiKhoanNoID = @No AND TaiKhoanCoID = @Co",
                "@ID", id, "@No", Db.Account("1111"), "@Co", Db.Account("5111"))));
            Assert.Equal(120000m, Convert.ToDecimal(Db.Scalar("SELECT GiaTri FROM ButToan WHERE ChungTuID = @ID AND TaiKhoanNoID = @No AND TaiKhoanCoID = @Co",
                "@ID", id, "@No", Db.Account("642"), "@Co", Db.Account("1111"))));

            // The BI screens, for the voucher's day.
            using (var f = ShowForDay(new BI.SoQuyTienMat.FrmNhatKyThuTien(), ngay))
            {
                var view = (GridView)Ui.Find<DevExpress.XtraGrid.GridControl>(f, "grdNhatKy").MainView;
                // Only the 500000 cash sale shows in the receipts journal, under the voucher's
                // number; the 642 expense is a payment.
                Assert.Equal(1, view.DataRowCount);
                Assert.Equal(so, view.GetRowCellValue(0, "So"));
                Assert.Equal(500000m, Convert.ToDecimal(view.GetRowCellValue(0, "GiaTri")));
                Assert.Equal(CommonLib.Decimal2Money(500000m), Shown(f, "ucDigitalNumberTong"));
            }
            using (var f = ShowForDay(new BI.SoQuyTienMat.FrmNhatKyChiTien(), ngay))
            {
                var view = (GridView)Ui.Find<DevExpress.XtraGrid.GridControl>(f, "grdNhatKy").MainView;
                Assert.Equal(1, view.DataRowCount);
                // The payments journal holds just the expense, identified by its debit account
                // 642.
                Assert.Equal("642", view.GetRowCellValue(0, "SoHieuTaiKhoanNo"));
                Assert.Equal(CommonLib.Decimal2Money(120000m), Shown(f, "ucDigitalNumberTong"));
            }
            using (var f = ShowForDay(new BI.FrmBangTongHopDoanhThuChoTungBoPhan(), ngay))
            {
                var view = (GridView)Ui.Find<DevExpress.XtraGrid.GridControl>(f, "grdDoanhThu").MainView;
                Assert.Equal(1, view.DataRowCount);
                // Revenue and gross profit are both 500000, as no cost of goods was posted with
                // the sale.
                Assert.Equal(500000m, Convert.ToDecimal(view.GetRowCellValue(0, "Doanh thu")));
                Assert.Equal(500000m, Convert.ToDecimal(view.GetRowCellValue(0, "Lãi gộp")));
            }
            using (var f = new BI.BIMainForm())
            {
                Quiet(Answering(f.Show));
                var dash = Ui.Find<BI.UcDashBoardDetail>(f, "ucDashBoardDetail");
                // Tùy chọn is picked first so that the dashboard uses the dates set next; the end
                // is one second before the next midnight, so the whole day is inside the range.
                Ui.Find<DevExpress.XtraEditors.ComboBoxEdit>(dash, "cmbKyBaoCao").SelectedItem = "Tùy chọn";
                Ui.Find<DevExpress.XtraEditors.DateEdit>(dash, "dtNgayBatDau").DateTime = ngay.Date;
                Ui.Find<DevExpress.XtraEditors.DateEdit>(dash, "dtNgayKetThuc").DateTime = ngay.Date.AddDays(1).AddSeconds(-1);
                Quiet(Press(dash, "btnLoad"));
                Assert.Equal(CommonLib.Decimal2Money(500000m), Shown(dash, "ucDigitalNumberTongThu"));
                Assert.Equal(CommonLib.Decimal2Money(120000m), Shown(dash, "ucDigitalNumberTongChi"));
                Assert.Equal(CommonLib.Decimal2Money(120000m), Shown(dash, "ucDigitalNumberTongChiPhiHoatDong"));
                // Cash for the day is receipts minus payments, 500000 - 120000 = 380000.
                Assert.Equal(CommonLib.Decimal2Money(380000m), Shown(dash, "ucDigitalNumberTienMat"));
            }

            // Goods received half an hour after the voucher, so in stock when the books are closed.
            Guid hang = Db.NewGoods("KSTON" + DateTime.Now.Ticks % 1000000, "Hàng tồn khi khóa sổ", 20000m);
            // The goods list is reloaded so that the item Db.NewGoods has just written to the
            // database can be chosen in the receipt form.
            DanhMucVatTuHangHoa.Instance.LoadFromDB();
            using (var f = new QuanLyKho.FrmEditPhieuNhapKho(Program.NewVoucher("PhieuNhapKho")))
            {
                Quiet(Answering(f.Show));
                Ui.Find<DevExpress.XtraEditors.DateEdit>(f, "dateNgay").DateTime = ngay.AddMinutes(30);
                Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbDoiTuong").EditValue = khachLe;
                // The warehouse and the receipt kind are picked by code from the lists' tables; if
                // a code is missing, Select gives an empty array and [0] throws.
                Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbKho").EditValue = (Guid)DanhMucKho.GetAll().DataView.Table.Select("Ma = 'KHO01'")[0]["ID"];
                Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbDangNhap").EditValue = (Guid)DanhMucDangNhap.GetAll().DataView.Table.Select("Ma = 'NhapMua'")[0]["ID"];
                Quiet(Answering(() => Ui.AddLine(Ui.Find<CustomControls.CustomGrid>(f, "customGridKhoanMuc").gridViewKhoanMuc, "VatTuHangHoa1ID", hang, "Value1", 5m)));
                Quiet(Press(f, "btnSave"));
                Quiet(Press(f, "btnSaveLedger"));
            }
            // The receipt, posted, puts the 5 items in stock before the books are closed.
            Assert.Equal(5m, Db.Stock(hang));

            // Closing the books an hour after the voucher, from the closing screen.
            DateTime khoaSo = ngay.AddHours(1);
            using (var list = new KeToanTongHop.FrmSoDuTonKhoKhoaSo())
            {
                Quiet(Answering(list.Show));
                // fillIn sets the closing point in FrmKhoaSoVaChotSoDu and confirms it; the
                // message boxes opened around it are answered Yes, and their texts are returned
                // for the two checks below.
                List<string> told = Answering<KeToanTongHop.FrmKhoaSoVaChotSoDu>(
                    () => Ui.Find<Button>(list, "btnKhoaSoVaChotSoDu").PerformClick(),
                    f =>
                    {
                        // An hour after the voucher and half an hour after the goods receipt, so
                        // both fall inside the closed period.
                        Ui.Find<DevExpress.XtraEditors.DateEdit>(f, "dateThoiDiem").DateTime = khoaSo;
                        Ui.Find<Button>(f, "btnOK").PerformClick();
                    });
                Assert.Contains(told, t => t.Contains("Khóa sổ và chốt số dư tại thời điểm"));
                Assert.Contains(told, t => t.Contains("Đã khóa sổ và chốt số dư"));
            }
            // The closing point is found by its exact time and the frozen-balances flag; the cast
            // throws if no such row was written.
            Guid thoiDiemID = (Guid)Db.Scalar("SELECT ID FROM ThoiDiemKhoaSo WHERE ThoiDiem = @T AND ThucHienChotSoDu = 1", "@T", khoaSo);
            // Cash 1111 must close at a debit balance of 500000 - 120000 = 380000, and revenue
            // 5111 at a credit balance of 500000.
            Assert.Equal(380000m, Convert.ToDecimal(Db.Scalar("SELECT DuNo - DuCo FROM SoDuTaiKhoan WHERE ThoiDiemKhoaSoID = @K AND TaiKhoanID = @TK",
                "@K", thoiDiemID, "@TK", Db.Account("1111"))));
            Assert.Equal(500000m, Convert.ToDecimal(Db.Scalar("SELECT DuCo - DuNo FROM SoDuTaiKhoan WHERE ThoiDiemKhoaSoID = @K AND TaiKhoanID = @TK",
                "@K", thoiDiemID, "@TK", Db.Account("5111"))));
            // The program's own list of closing points must now report this one as the latest.
            Assert.Equal(khoaSo, DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem);
            // The stock is frozen at the closing point too, and goes on from there.
            Assert.Equal(5m, Convert.ToDecimal(Db.Scalar("SELECT SoLuong FROM TonKho WHERE ThoiDiemKhoaSoID = @K AND VatTuHangHoaID = @H", "@K", thoiDiemID, "@H", hang)));
            // Stock read after the closing is still 5, the same as the frozen figure, since
            // nothing moved the goods after the closing point.
            Assert.Equal(5m, Db.Stock(hang));

            // The closing screen shows the new closing point with its balances.
            using (var list = new KeToanTongHop.FrmSoDuTonKhoKhoaSo())
            {
                Quiet(Answering(list.Show));
                var view = (GridView)Ui.Find<DevExpress.XtraGrid.GridControl>(list, "grdSoDuTaiKhoan").MainView;
                // Single finds the one row of account 1111 and throws if it is missing or appears
                // more than once.
                int row = Enumerable.Range(0, view.DataRowCount).Single(h => (Guid)view.GetRowCellValue(h, "TaiKhoanID") == Db.Account("1111"));
                Assert.Equal(380000m, Convert.ToDecimal(view.GetRowCellValue(row, "DuNo")));
            }

            // The voucher, reopened, is posted in a closed period: it can no longer be unposted.
            var danhSach = new DanhSachChungTu();
            // The voucher is loaded again from the database by its ID, so the reopened form shows
            // what was saved rather than the object edited above.
            danhSach.LoadOneFromDB(id);
            using (var f = new KeToanTongHop.FrmEditPhieuKeToan(danhSach.GetByChungTuID(id)))
            {
                Quiet(Answering(f.Show));
                Assert.Equal(2, Ui.Find<CustomControls.CustomGrid>(f, "customGridKhoanMuc").gridViewKhoanMuc.DataRowCount);
                // btnSaveLedger, which posted the voucher, is disabled now that the voucher lies
                // inside the closed period.
                Assert.False(Ui.Find<Control>(f, "btnSaveLedger").Enabled);
            }
        }

        [Fact]
        public void JournalVoucherWithAVatLineAndNoInvoiceDateIsPosted()
        {
            Program.LogInAsAdministratorThisYear();
            Guid hang = Db.NewGoods("PKTVAT" + DateTime.Now.Ticks % 1000000, "Hàng của phiếu kế toán có thuế", 100000m);
            ChungTu phieu = Program.NewVoucher("PhieuKeToan");
            // Ui.Post gets the voucher, its form, the header fields and one line's cells, each as
            // name/value pairs; the line has a 100000 sale with a 10000 VAT part to 33311, an
            // invoice number in Text4 and no invoice date.
            Ui.Post(phieu, new KeToanTongHop.FrmEditPhieuKeToan(phieu),
                new object[] { "cmbDoiTuong", Db.WalkInCustomer(), "cmbLyDo", "Bán hàng có thuế, hóa đơn chưa ghi ngày" },
                new object[] { "TaiKhoan1ID", Db.Account("1111"), "TaiKhoan2ID", Db.Account("5111"), "Value1", 100000m,
                    "TaiKhoan3ID", Db.Account("1111"), "TaiKhoan4ID", Db.Account("33311"), "Value4", 10000m, "Value2", 100000m,
                    "ThueSuat1ID", (Guid)Db.Scalar("SELECT ID FROM ThueSuat WHERE Ma = '10'"), "VatTuHangHoa1ID", hang, "Text4", "0000123" });
            // The VAT part makes a second entry, so one line gives two ButToan rows.
            Assert.Equal(2, Convert.ToInt32(Db.Scalar("SELECT COUNT(*) FROM ButToan WHERE ChungTuID = @ID", "@ID", phieu.ChungTuID)));
            // With no invoice date entered, the 33311 entry stores NULL in NgayHoaDon, read back
            // as DBNull.Value.
            Assert.Equal(DBNull.Value, Db.Scalar("SELECT NgayHoaDon FROM ButToan WHERE ChungTuID = @ID AND TaiKhoanCoID = @Co",
                "@ID", phieu.ChungTuID, "@Co", Db.Account("33311")));
        }

        /// <summary>A new foreign currency at the rate given, in the program's currency list; returns its ID.</summary>
        static Guid NewCurrency(decimal tyGia)
        {
            Guid id = Guid.NewGuid();
            // The code is NT plus the first six hex digits of the new ID, so each call makes its
            // own code; the insert returns no row to use.
            Db.Scalar("INSERT INTO TienTe (ID, Ma, Ten, TyGia, LaTienHoachToan) VALUES (@ID, @Ma, N'Ngoại tệ thử', @TyGia, 0)",
                "@ID", id, "@Ma", "NT" + id.ToString("N").Substring(0, 6), "@TyGia", tyGia);
            // The currency list is reloaded so that the form's currency box offers the new
            // currency.
            DanhMucTienTe.Instance.LoadFromDB();
            return id;
        }

        [Fact]
        public void JournalVoucherLineIsConvertedAtTheRateOfTheCurrencyChosenAfterIt()
        {
            Program.LogInAsAdministratorThisYear();
            Guid usd = NewCurrency(25000m);
            using (var f = new KeToanTongHop.FrmEditPhieuKeToan(Program.NewVoucher("PhieuKeToan")))
            {
                Quiet(Answering(f.Show));
                var view = Ui.Find<CustomControls.CustomGrid>(f, "customGridKhoanMuc").gridViewKhoanMuc;
                Quiet(Answering(() => Ui.AddLine(view, "TaiKhoan1ID", Db.Account("1111"), "TaiKhoan2ID", Db.Account("5111"), "Value1", 100m)));
                Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbTienTe").EditValue = usd;
                // Choosing the currency after the line converts it at that currency's rate: 100 ×
                // 25000 = 2500000, both in the line's Value2 and in the voucher total.
                Assert.Equal(2500000m, Convert.ToDecimal(view.GetRowCellValue(0, "Value2")));
                Assert.Equal(2500000m, Convert.ToDecimal(Ui.Find<DevExpress.XtraEditors.TextEdit>(f, "txtSoTienQD").EditValue));
            }
        }

        [Fact]
        public void OffsetVoucherLineIsConvertedAgainWhenTheRateIsEdited()
        {
            Program.LogInAsAdministratorThisYear();
            Guid usd = NewCurrency(25000m);
            using (var f = new KeToanTongHop.FrmEditPhieuBuTruCongNo(Program.NewVoucher("PhieuBuTruCongNo")))
            {
                Quiet(Answering(f.Show));
                Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbTienTe").EditValue = usd;
                var view = Ui.Find<CustomControls.CustomGrid>(f, "customGridKhoanMuc").gridViewKhoanMuc;
                Quiet(Answering(() => Ui.AddLine(view, "TaiKhoan1ID", Db.Account("331"), "TaiKhoan2ID", Db.Account("131"), "Value1", 100m)));
                Ui.Find<DevExpress.XtraEditors.TextEdit>(f, "txtTyGia").EditValue = 24000m;
                // The edited rate replaces the currency's own: 100 × 24000 = 2400000 instead of
                // 2500000, in the line and in the total.
                Assert.Equal(2400000m, Convert.ToDecimal(view.GetRowCellValue(0, "Value2")));
                Assert.Equal(2400000m, Convert.ToDecimal(Ui.Find<DevExpress.XtraEditors.TextEdit>(f, "txtSoTienQD").EditValue));
            }
        }
    }
}
