// Job: e-invoices at the e-invoice counter (BanLe.FrmEditHoaDonBanLe_MInvoice), opened by "Thống kê" of the retail
// counter as the main window's CallFunction "FrmEditHoaDonBanLe" opens it, against the e-invoice service stand-in
// (stubs/MInvoice; Config.LinkAPIINvoice and the e-invoice login settings point at it and are restored after).
// The series list fills from the service; a sale of two goods is saved and sent ("Thêm HĐ"): it gets number 1 of
// its series; its PDF ("Tải HĐ") opens holding its lines and total; edited and sent again ("Cập nhật HĐ") its
// stored total changes; a second sale gets number 2; the e-invoice list ("Danh sách HĐ") shows both.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using GeneralLibs;
using Lists;
using Xunit;

namespace Tests
{
    public class EInvoiceTests
    {
        [Fact]
        public void EInvoicesAreNumberedInTheirSeriesPrintedUpdatedAndListed()
        {
            Program.LogInAsAdministrator();
            Db.NewGoods("HDDT01", "Khẩu trang y tế", 120000m, "ChietKhauBanLe", 0m);
            Db.NewGoods("HDDT02", "Nước muối sinh lý", 80000m, "ChietKhauBanLe", 0m);
            DanhMucDoiTuong.ReloadAllDanhMuc();
            LocalSettings.HeThong.KhoID = (Guid)Db.Scalar("SELECT ID FROM Kho WHERE Ma = 'KHO01'");
            string link = Config.LinkAPIINvoice, user = LocalSettings.UserNameInvoice, pass = LocalSettings.PasswordInvoice;
            string unit = LocalSettings.HeThong.MaDonViInvoice, path = Environment.GetEnvironmentVariable("PATH");
            // the desktop's PDF opener (xdg-open) is one that notes what it was asked to open
            string opener = Path.Combine(Path.GetTempPath(), "erp-einvoice-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(opener);
            File.WriteAllText(Path.Combine(opener, "xdg-open"), "#!/bin/sh\necho \"$1\" >> \"$(dirname \"$0\")/opened\"\n");
            System.Diagnostics.Process.Start("chmod", "+x \"" + Path.Combine(opener, "xdg-open") + "\"").WaitForExit();
            try
            {
                Config.LinkAPIINvoice = MInvoiceStandIn.Shared.Url;
                LocalSettings.UserNameInvoice = "thungan01";
                LocalSettings.PasswordInvoice = "matkhau";
                LocalSettings.HeThong.MaDonViInvoice = "EINV-TEST";
                Environment.SetEnvironmentVariable("PATH", opener + ":" + path);

                var counter = new BanLe.FrmEditHoaDonBanLe();
                Assert.Empty(Ui.Answer(counter.Show));
                Ui.Settle(counter, 12, 100);
                // the e-invoice counter opens from "Thống kê" (it reads the table it is given as an import sheet,
                // so the empty counter's lines are not taken and its first save is refused: no goods)
                Ui.Press(counter, "btnThongKe");
                var f = Application.OpenForms.OfType<BanLe.FrmEditHoaDonBanLe_MInvoice>().Single();
                Ui.Settle(f, 12, 100);
                var series = Ui.Find<CustomControls.MultiSearchDropDown>(f, "cmbKyHieuHoaDonInvoice");
                Assert.True(series.Visible);
                string khieu = (string)series.EditValue;
                Assert.Contains(DateTime.Now.ToString("yy"), khieu);
                Assert.Contains(((DataView)series.DataSource).Cast<DataRowView>(), r => (string)r["khhdon"] == khieu && (string)r["invoiceForm"] != "");

                // the first: two goods, saved and sent
                Sell(f, "HDDT01", "HDDT02");
                Assert.Equal(200000m, Convert.ToDecimal(Ui.Find<TextEdit>(f, "txtTongSoTien").EditValue));
                Assert.Contains("Đã gửi thông tin thành công.", Ui.Press(f, "btnSaveInvoice"));
                string so1 = Ui.Find<Control>(f, "txtSo").Text;
                string[] sent = Sent(so1);
                Assert.Equal(new[] { "OK", "1" }, new[] { sent[0], sent[3] });

                // its PDF opens, holding its lines and total
                Assert.Empty(Ui.Press(f, "btnDownPDFInvoice"));
                Ui.Settle(f, 12, 100);
                string pdf = File.ReadAllLines(Path.Combine(opener, "opened")).Single();
                string text = PdfText(File.ReadAllBytes(pdf));
                Assert.Contains("Số: 1", text);
                Assert.Contains("Khẩu trang y tế", text);
                Assert.Contains("Nước muối sinh lý", text);
                Assert.Contains("Tổng cộng tiền thanh toán: 200.000", text);
                File.Delete(pdf);

                // edited (one more HDDT02), saved and sent again: the same invoice (its new total is in the list below)
                Assert.Empty(Ui.Press(f, "btnEdit"));
                Sell(f, "HDDT02");
                Assert.Contains("Đã gửi thông tin thành công.", Ui.Press(f, "btnCapNhatInvioce"));
                Assert.Equal(sent, Sent(so1));

                // the second sale gets number 2
                Assert.Empty(Ui.Press(f, "btnCreateNew"));
                Sell(f, "HDDT02");
                Assert.Contains("Đã gửi thông tin thành công.", Ui.Press(f, "btnSaveInvoice"));
                Assert.Equal("2", Sent(Ui.Find<Control>(f, "txtSo").Text)[3]);

                // the e-invoice list shows both, the first with its new total
                Assert.Empty(Ui.Press(f, "btnDSinvoice"));
                var list = Application.OpenForms.OfType<BanLe.InvoiceForm.FrmDanhSachInvoice>().Single();
                Assert.Empty(Ui.Press(list, "btnXem"));
                var view = (GridView)Ui.Find<DevExpress.XtraGrid.GridControl>(list, "gridControlInvoice").MainView;
                Assert.Equal(new[] { "1:280000", "2:80000" }, Enumerable.Range(0, view.DataRowCount)
                    .Select(r => view.GetRowCellValue(r, "shdon") + ":" + Convert.ToDecimal(view.GetRowCellValue(r, "tgtttbso")).ToString("0")));
                list.Close();
                Ui.Answer(f.Close);
                Ui.Answer(counter.Close);
            }
            finally
            {
                Config.LinkAPIINvoice = link;
                LocalSettings.UserNameInvoice = user;
                LocalSettings.PasswordInvoice = pass;
                LocalSettings.HeThong.MaDonViInvoice = unit;
                LocalSettings.TokenMInvoice = "";
                Environment.SetEnvironmentVariable("PATH", path);
                Directory.Delete(opener, true);
            }
        }

        // Goods scanned by code into the counter's code box (keys as a scanner sends them), then "Lưu".
        static void Sell(Form f, params string[] codes)
        {
            foreach (string code in codes)
                Ui.Scan(f, code);
            Ui.Settle(f, 12, 100);
            Assert.Empty(Ui.Press(f, "btnSave"));
            Ui.Settle(f, 12, 100);
        }

        // What the service answered for the retail invoice numbered so, as the counter keeps it: OK, id, code, number.
        static string[] Sent(string so)
        {
            return ((string)Db.Scalar("SELECT ThongTinHoaDonServer FROM ChungTu WHERE So = @So", "@So", so)).Split(new[] { " |;| " }, StringSplitOptions.None);
        }

        // The text a PDF shows: its text strings, written as hexadecimal UTF-16 (the stand-in's font is Identity-H
        // with the code points as character ids).
        static string PdfText(byte[] pdf)
        {
            return string.Join("\n", Regex.Matches(Encoding.ASCII.GetString(pdf), @"<([0-9A-F]+)> Tj").Cast<Match>()
                .Select(m => Encoding.BigEndianUnicode.GetString(Enumerable.Range(0, m.Groups[1].Value.Length / 2)
                    .Select(i => Convert.ToByte(m.Groups[1].Value.Substring(2 * i, 2), 16)).ToArray())));
        }
    }
}
