// Job: the debt list by account (FrmThamSoBangKeCongNoTheoTaiKhoan) prints its rows in the report template
// XtraReportBangKeCongNoTheoTaiKhoan. Filled as the screen fills it, with more partners than one page holds, the
// printed report's footer totals cover every row and the row numbers keep counting on the second page.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using DevExpress.XtraReports.UI;
using ReportTemplates.CongNo.BangKeCongNoTheoTaiKhoan;
using Xunit;

namespace Tests
{
    public class DebtListPrintTests
    {
        sealed class Printed { public int Page; public float X, Y; public string Text; }

        /// <summary>Lays the report out as its preview does; returns the texts printed on each page with their positions.</summary>
        static List<Printed> Print(XtraReport report, out int pages)
        {
            report.CreateDocument();
            object doc = typeof(XtraReport).GetProperty("Document", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(report, null);
            var list = new List<Printed>();
            pages = 0;
            foreach (object page in (IList)doc.GetType().GetField("Pages").GetValue(doc))
            {
                pages++;
                foreach (object item in (IList)page.GetType().GetField("Items").GetValue(page))
                {
                    var text = (string)item.GetType().GetField("Text").GetValue(item);
                    var at = (RectangleF)item.GetType().GetField("Bounds").GetValue(item);
                    if (!string.IsNullOrEmpty(text)) list.Add(new Printed { Page = pages, X = at.X, Y = at.Y, Text = text });
                }
            }
            return list;
        }

        [Fact]
        public void DebtListOverTwoPagesPrintsWholeTotalsAndRunningRowNumbers()
        {
            var ds = new DsBangKeCongNoTheoTaiKhoan();
            ds.ChiTietBangKeCongNoTheoTaiKhoan.Rows.Add("Hôm nay", "131");
            decimal no = 0, co = 0;
            for (int i = 1; i <= 60; i++)
            {
                DataRow d = ds.KhoanMucBangKeCongNoTheoTaiKhoan.NewRow();
                d["MaDoiTuongNghiepVu"] = "KH" + i.ToString("00");
                d["TenDoiTuongNghiepVu"] = "Khách " + i;
                d["DuNoDauKy"] = 0m; d["DuCoDauKy"] = 0m;
                d["PhatSinhNoTrongKy"] = 1000m * i; d["PhatSinhCoTrongKy"] = 100m * i;
                d["DuNoCuoiKy"] = 900m * i; d["DuCoCuoiKy"] = 0m;
                no += 1000m * i; co += 100m * i;
                ds.KhoanMucBangKeCongNoTheoTaiKhoan.Rows.Add(d);
            }
            var report = new XtraReportBangKeCongNoTheoTaiKhoan { DataSource = ds };
            int pages;
            List<Printed> printed = Print(report, out pages);
            Assert.True(pages >= 2, "the list should run onto a second page");

            // the report footer (last page) carries the totals of all 60 rows: 1.830.000 debit, 183.000 credit
            var last = printed.Where(p => p.Page == pages).Select(p => p.Text.Replace(" ", "")).ToList();
            Assert.Contains(no.ToString("#,0", new System.Globalization.CultureInfo("vi-VN")), last);
            Assert.Contains(co.ToString("#,0", new System.Globalization.CultureInfo("vi-VN")), last);

            // the first partner on page 2 keeps its row number from the whole list
            Printed first = printed.Where(p => p.Page == 2 && p.Text.StartsWith("KH")).OrderBy(p => p.Y).First();
            int n = int.Parse(first.Text.Substring(2));
            Assert.True(n > 1);
            Assert.Contains(printed, p => p.Page == 2 && Math.Abs(p.Y - first.Y) < 1 && p.X < first.X && p.Text == n.ToString());
        }
    }
}
