// Job: the report screens over vouchers entered in the program's own forms. Today a goods receipt
// (10 Paracetamol, 4 Amoxicillin), a sales invoice to a new customer (3 + 1) and a cash receipt from that
// customer (100000 against 131) are posted; then, as the main window's CallFunction opens them, the stock card
// (FrmThamSoTheKho), the cash book (FrmThamSoSoQuyTienMat), the debt detail (FrmThamSoSoChiTietCongNo) and
// the sales statistic (FrmThongKeBanHang) are run for today. The Crystal reports are read back from the
// viewer's own export (.xls; the cash book also to PDF), the statistic from its result grid; the cash book's
// "Xuất Excel" writes a real .xls. A stock card without goods is refused first.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Lists;
using NPOI.SS.UserModel;
using Vouchers;
using Xunit;

namespace Tests
{
    public class ReportTests
    {
        static readonly string Dir = Path.Combine(Path.GetTempPath(), "ReportTests-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Runs a user action and answers the dialogs it opens: a message box with the given answer, a file
        /// dialog by typing the given path (and picking the filter of its extension) and pressing Save, any
        /// other dialog with OK. Returns the texts shown. Waits until the progress windows have closed.
        /// </summary>
        static List<string> Answering(Action action, DialogResult answer = DialogResult.OK, string saveAs = null)
        {
            var told = new List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form f in new ArrayList(Application.OpenForms))
                {
                    if (!f.Modal || f.InvokeRequired || !f.Visible) continue;
                    FieldInfo owner = f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic);
                    var dialog = owner == null ? null : owner.GetValue(f) as FileDialog;
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (dialog != null)
                    {
                        told.Add("file dialog: " + dialog.Filter);
                        var types = Ui.Field<ComboBox>(dialog, "fileTypeComboBox");
                        string[] filters = dialog.Filter.Split('|');
                        for (int i = 1; i < filters.Length; i += 2)
                            if (filters[i].EndsWith(Path.GetExtension(saveAs))) types.SelectedIndex = i / 2;
                        Ui.Field<ComboBox>(dialog, "fileNameComboBox").Text = saveAs;
                        typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, EventArgs.Empty });
                    }
                    else
                    {
                        told.Add(text != null ? (string)text.GetValue(f) : string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text)));
                        f.DialogResult = text != null ? answer : DialogResult.OK;
                    }
                }
            };
            timer.Start();
            try
            {
                action();
                for (int i = 0; i < 500 && new ArrayList(Application.OpenForms).Cast<Form>().Any(f => f.InvokeRequired || f is BasicForms.FrmProgressBar); i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
            }
            finally { timer.Dispose(); }
            return told;
        }

        static List<string> Press(Control f, string button, DialogResult answer = DialogResult.OK, string saveAs = null)
        {
            return Answering(() => Ui.Find<Button>(f, button).PerformClick(), answer, saveAs);
        }

        static void AddLine(GridView view, params object[] fieldsAndValues)
        {
            Assert.Empty(Answering(() => Ui.AddLine(view, fieldsAndValues)));
        }

        /// <summary>Enters a voucher in its form (dated now: a new voucher dated earlier is moved to now when saved):
        /// the drop-downs named, the lines; then Save (if needed) and "Ghi sổ". Returns its number.</summary>
        static string Post(ChungTu chungTu, Func<ChungTu, Form> form, object[] dropDowns, params object[][] lines)
        {
            using (Form f = form(chungTu))
            {
                Assert.Empty(Answering(f.Show));
                for (int i = 0; i < dropDowns.Length; i += 2)
                    Ui.Find<CustomControls.MultiSearchDropDown>(f, (string)dropDowns[i]).EditValue = dropDowns[i + 1];
                GridView view = Ui.Find<CustomControls.CustomGrid>(f, "customGridKhoanMuc").gridViewKhoanMuc;
                foreach (object[] line in lines) AddLine(view, line);
                var told = Ui.Find<Control>(f, "btnSaveLedger").Enabled ? new List<string>() : Press(f, "btnSave");
                told.AddRange(Press(f, "btnSaveLedger"));
                Assert.True(chungTu.ChungTuID != Guid.Empty && !told.Any(), f.Name + ": " + string.Join(" | ", told));
                return Ui.Find<Control>(f, "txtSo").Text;
            }
        }

        /// <summary>Opens a report screen for one day and presses the given button; returns the windows it opened.</summary>
        static List<Form> Run(BasicForms.FrmThamSoBaoCao f, DateTime ngay, out List<string> told, string button = "btnPreview", string saveAs = null)
        {
            Ui.Find<DateEdit>(f, "dtNgayBatDau").DateTime = ngay;
            Ui.Find<DateEdit>(f, "dtNgayKetThuc").DateTime = ngay;
            var before = new ArrayList(Application.OpenForms);
            told = Press(f, button, DialogResult.No, saveAs);
            return Application.OpenForms.Cast<Form>().Where(x => !before.Contains(x)).ToList();
        }

        static List<Form> Run(BasicForms.FrmThamSoBaoCao f, DateTime ngay)
        {
            List<string> told;
            List<Form> shown = Run(f, ngay, out told);
            Assert.True(told.Count == 0, string.Join(" | ", told));
            return shown;
        }

        /// <summary>Exports the Crystal report shown in the viewer (its "Xuất file" button) to the file; for .xls returns the sheets read back.</summary>
        static Dictionary<string, List<Dictionary<string, object>>> Export(Form viewer, string file)
        {
            var tools = Ui.Find<CrystalDecisions.Windows.Forms.CrystalReportViewer>(viewer, "crystalReportViewer1").Controls.OfType<ToolStrip>().Single();
            List<string> told = Answering(() => tools.Items["Export"].PerformClick(), saveAs: file);
            Assert.True(told.Count == 1 && told[0].StartsWith("file dialog"), string.Join(" | ", told));
            Assert.True(File.Exists(file), file);
            var sheets = new Dictionary<string, List<Dictionary<string, object>>>();
            if (!file.EndsWith(".xls")) return sheets;
            using (var fs = File.OpenRead(file))
            {
                IWorkbook book = WorkbookFactory.Create(fs);
                for (int s = 0; s < book.NumberOfSheets; s++)
                {
                    ISheet sheet = book.GetSheetAt(s);
                    IRow head = sheet.GetRow(0);
                    var rows = new List<Dictionary<string, object>>();
                    for (int r = 1; r <= sheet.LastRowNum; r++)
                    {
                        var row = new Dictionary<string, object>();
                        for (int c = 0; c < head.LastCellNum; c++)
                        {
                            ICell cell = sheet.GetRow(r).GetCell(c);
                            row[head.GetCell(c).StringCellValue] = cell == null ? null : cell.CellType == CellType.Numeric ? (object)(decimal)cell.NumericCellValue : cell.ToString();
                        }
                        rows.Add(row);
                    }
                    sheets[sheet.SheetName] = rows;
                }
            }
            return sheets;
        }

        static decimal[] Column(List<Dictionary<string, object>> rows, string column)
        {
            return rows.Select(r => r[column] == null ? 0m : (decimal)r[column]).ToArray();
        }

        [Fact]
        public void StockCardCashBookDebtDetailAndSalesStatisticShowTheEnteredVouchers()
        {
            Program.LogInAsAdministratorThisYear();
            DateTime ngay = DateTime.Today;
            Directory.CreateDirectory(Dir);

            Guid khach = Db.NewCustomer("BC-KH", "Nhà thuốc Bình An");
            Guid para = Db.NewGoods("BC-PARA", "Paracetamol 500mg", 25000m, "GiaBanHienTai", 25000m), amox = Db.NewGoods("BC-AMOX", "Amoxicillin 250mg", 40000m, "GiaBanHienTai", 40000m);
            DanhMucDoiTuong.ReloadAllDanhMuc();
            DanhMucVatTuHangHoa.Instance.LoadFromDB();
            Guid kho = (Guid)DanhMucKho.GetAll().DataView.Table.Select("Ma = 'KHO01'")[0]["ID"];
            Guid tk131 = Db.Account("131");
            Guid nhapMua = (Guid)DanhMucDangNhap.GetAll().DataView.Table.Select("Ma = 'NhapMua'")[0]["ID"];

            Post(Program.NewVoucher("PhieuNhapKho"), c => new QuanLyKho.FrmEditPhieuNhapKho(c),
                new object[] { "cmbDoiTuong", khach, "cmbKho", kho, "cmbDangNhap", nhapMua },
                new object[] { "VatTuHangHoa1ID", para, "Value1", 10m }, new object[] { "VatTuHangHoa1ID", amox, "Value1", 4m });
            Post(Program.NewVoucher("HoaDonBanHang"), c => new BanHang.FrmEditHoaDonBanHang(c),
                new object[] { "cmbDoiTuong", khach, "cmbKho", kho },
                new object[] { "VatTuHangHoa1ID", para, "Value1", 3m, "Value8", 0m }, new object[] { "VatTuHangHoa1ID", amox, "Value1", 1m, "Value8", 0m });
            string phieuThu = Post(Program.NewVoucher("PhieuThu"), c => new QuanLyQuy.FrmEditPhieuThu(c),
                new object[] { "cmbDoiTuong", khach },
                new object[] { "TaiKhoan1ID", tk131, "Value1", 100000m });

            // stock card: refused without goods, then Paracetamol in KHO01: opening 0, in 10, out 3, closing 7
            var theKho = new ReportGenerators.QuanLyKho.FrmThamSoTheKho();
            Assert.Empty(Answering(theKho.Show));
            List<string> told;
            Assert.Empty(Run(theKho, ngay, out told));
            Assert.Contains("Chưa chọn hàng hóa", told);
            Ui.Find<CustomControls.MultiSearchDropDown>(theKho, "cmbKho").EditValue = kho;
            Ui.Find<CustomControls.MultiSearchDropDown>(theKho, "cmbVatTuHangHoa").EditValue = para;
            var card = Export(Run(theKho, ngay).Single(), Path.Combine(Dir, "thekho.xls"));
            Assert.Equal(new[] { 0m, 10m, 0m }, Column(card["KhoanMucTheKho"], "SoLuongNhap"));
            Assert.Equal(new[] { 0m, 0m, 3m }, Column(card["KhoanMucTheKho"], "SoLuongXuat"));
            Assert.Equal(new[] { 0m, 10m, 7m }, Column(card["KhoanMucTheKho"], "SoLuongTon"));
            Assert.Equal(7m, Column(card["ChiTietTheKho"], "TongTonCuoi").Single());

            // cash book of 1111 (other jobs of the day may have moved cash too): the receipt's 100000 is a receipt
            // line, and the running balance ends at opening + receipts - payments
            var soQuy = new ReportGenerators.QuanLyQuy.FrmThamSoSoQuyTienMat();
            Assert.Empty(Answering(soQuy.Show));
            Form viewer = Run(soQuy, ngay).Single();
            var book = Export(viewer, Path.Combine(Dir, "soquy.xls"));
            decimal dauKy = Column(book["ChiTietSoQuyTienMat"], "DuNoDauKy").Single();
            var lines = book["KhoanMucSoQuyTienMat"];
            Assert.Equal(100000m, (decimal)lines.Single(r => (string)r["SoHieuChungTuThu"] == phieuThu)["No"]);
            Assert.Equal(dauKy + Column(lines, "No").Sum() - Column(lines, "Co").Sum(), Column(lines, "Ton").Last());
            // the same report printed to PDF through the viewer, and the screen's own Excel export (its question
            // whether to open the folder in explorer.exe is answered No)
            string pdf = Path.Combine(Dir, "soquy.pdf");
            Export(viewer, pdf);
            Assert.Equal("%PDF", new string(File.ReadAllBytes(pdf).Take(4).Select(b => (char)b).ToArray()));
            string xls = Path.Combine(Dir, "So quy tien mat.xls");
            Run(soQuy, ngay, out told, "btnExportToExcel", xls);
            Assert.True(File.Exists(xls), string.Join(" | ", told));
            Assert.Contains(told, t => t.StartsWith("Xuất ra file excel thành công"));
            using (var fs = File.OpenRead(xls))
            {
                ISheet sheet = WorkbookFactory.Create(fs).GetSheetAt(0);
                Assert.Contains(Enumerable.Range(0, sheet.LastRowNum + 1).Select(sheet.GetRow).Where(r => r != null)
                    .SelectMany(r => r.Cells), c => c.CellType == CellType.Numeric && c.NumericCellValue == 100000);
            }

            // debt detail of 131 for the customer: sale 115000 on the debit side, receipt 100000 on the credit side, 15000 owed
            var congNo = new ReportGenerators.CongNo.FrmThamSoSoChiTietCongNo();
            Assert.Empty(Answering(congNo.Show));
            Ui.Find<CustomControls.MultiSearchDropDown>(congNo, "cmbDoiTuong").EditValue = khach;
            var debt = Export(Run(congNo, ngay).Single(), Path.Combine(Dir, "congno.xls"))["KhoanMucSoChiTietCongNo"];
            Assert.Equal(115000m, Column(debt, "SoPhatSinhNo").Sum());
            Assert.Equal(100000m, Column(debt, "SoPhatSinhCo").Sum());
            Assert.Equal(15000m, Column(debt, "SoDuNo").Last());

            // sales statistic for the customer: two lines, 4 boxes, revenue 115000
            var thongKe = new ReportGenerators.BanHang.FrmThongKeBanHang();
            Assert.Empty(Answering(thongKe.Show));
            Ui.Find<CustomControls.MultiSearchDropDown>(thongKe, "cmbDoiTuong").EditValue = khach;
            var ketQua = Run(thongKe, ngay).OfType<ReportGenerators.FrmKetQuaBaoCao>().Single();
            Assert.Equal(2, ketQua.GridView.DataRowCount);
            Assert.Equal(4m, ketQua.KetQua.Rows.Cast<System.Data.DataRow>().Sum(r => (decimal)r["Số lượng"]));
            Assert.Equal(115000m, ketQua.KetQua.Rows.Cast<System.Data.DataRow>().Sum(r => (decimal)r["Doanh thu"]));

            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                if (f is ReportTemplates.FrmPrintReport || f is ReportGenerators.FrmKetQuaBaoCao || f is BasicForms.FrmThamSoBaoCao) f.Close();
            Directory.Delete(Dir, true);
        }
    }
}
