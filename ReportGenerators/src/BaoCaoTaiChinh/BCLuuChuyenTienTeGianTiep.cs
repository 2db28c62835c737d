/*
 * Builds an indirect-method cash flow statement for one year as a four-table DataSet and opens it
 * in a Crystal Reports viewer form. One static method works out two year-end dates and creates the
 * tables. It then appends rows in a fixed order: top-level rows to dtCTMucI, their children to
 * dtCTMucII and grandchildren to dtCTMucIII, each child carrying its parent's number in a link
 * column. Most rows take their amounts from BCTCChiTieu.caculateValues over the two dates, while
 * the code 50 and 70 rows are summed here from rows already written. Three counters track the
 * tables' row counts and supply both the row index and the numbers, so the order of the blocks
 * decides the structure.
 */
namespace ReportGenerators.BaoCaoTaiChinh
{
    using CrystalDecisions.CrystalReports.Engine;
    using ReportTemplates;
    using ReportTemplates.BaoCaoTaiChinh;
    using System;
    using System.Data;
    using System.Globalization;

    /// <summary>
    /// The class has no fields, and its only member is static, so callers never need an instance.
    /// </summary>
    public class BCLuuChuyenTienTeGianTiep
    {
        /// <summary>
        /// Builds and shows the report for Year. The year-end of Year and the year-end before it
        /// are the only inputs handed to caculateValues, and every row is written in sequence with
        /// no loops. A string that the vi-VN culture cannot parse as a date makes DateTime.Parse
        /// throw FormatException before any table is built.
        /// </summary>
        public static void DisplayReport(int Year)
        {
            // The vi-VN culture reads the text as day/month/year. For example, Year 2024 gives 31
            // Dec 2024 here and 31 Dec 2023 on the next line.
            DateTime time = DateTime.Parse("31/12/" + Year.ToString(), new CultureInfo("vi-VN"));
            DateTime time2 = DateTime.Parse("31/12/" + (Year - 1).ToString(), new CultureInfo("vi-VN"));
            // The whole set goes to the report at the end, so the table and column names below are
            // what the report sees.
            DataSet dataSource = new DataSet();
            // dtBCTCInfo gets string columns and is added to the set, but this method writes no
            // rows into it.
            DataTable table = new DataTable("dtBCTCInfo");
            table.Columns.Add("TenDV");
            table.Columns.Add("DiaChiDV");
            table.Columns.Add("Nam");
            table.Columns.Add("DVTinh");
            table.Columns.Add("NgayLap");
            // Top-level table, with one row per section or total. Columns added without a type
            // hold strings. DauKy and CuoiKy are decimal, which is what lets the code 50 and 70
            // rows cast them back with (decimal).
            DataTable table2 = new DataTable("dtCTMucI");
            table2.Columns.Add("MucI_ID");
            table2.Columns.Add("MucI_Ten");
            table2.Columns.Add("MucI_MaSo");
            table2.Columns.Add("MucI_ThuyetMinh");
            table2.Columns.Add("MucI_DauKy", typeof(decimal));
            table2.Columns.Add("MucI_CuoiKy", typeof(decimal));
            table2.Columns.Add("MucI_DauKyToString");
            table2.Columns.Add("MucI_CuoiKyToString");
            // Second-level table, where MucI_ID holds the number of the dtCTMucI row this row sits
            // under.
            DataTable table3 = new DataTable("dtCTMucII");
            table3.Columns.Add("MucI_ID");
            table3.Columns.Add("MucII_ID");
            table3.Columns.Add("MucII_Ten");
            table3.Columns.Add("MucII_MaSo");
            table3.Columns.Add("MucII_ThuyetMinh");
            table3.Columns.Add("MucII_DauKy", typeof(decimal));
            table3.Columns.Add("MucII_CuoiKy", typeof(decimal));
            table3.Columns.Add("MucII_DauKyToString");
            table3.Columns.Add("MucII_CuoiKyToString");
            // Third-level table, where MucII_ID holds the number of the dtCTMucII row this row
            // sits under.
            DataTable table4 = new DataTable("dtCTMucIII");
            table4.Columns.Add("MucII_ID");
            table4.Columns.Add("MucIII_ID");
            table4.Columns.Add("MucIII_Ten");
            table4.Columns.Add("MucIII_MaSo");
            table4.Columns.Add("MucIII_ThuyetMinh");
            table4.Columns.Add("MucIII_DauKy", typeof(decimal));
            table4.Columns.Add("MucIII_CuoiKy", typeof(decimal));
            table4.Columns.Add("MucIII_DauKyToString");
            table4.Columns.Add("MucIII_CuoiKyToString");
            dataSource.Tables.Add(table);
            dataSource.Tables.Add(table2);
            dataSource.Tables.Add(table3);
            dataSource.Tables.Add(table4);
            // The counters track the row counts: index for dtCTMucI, num2 for dtCTMucII and num3
            // for dtCTMucIII. Before each add, a counter equals its table's row count, so
            // Rows[counter] is the row just added and counter + 1 is passed to the constructor as
            // the row's 1-based number. After each add, the counter is reset from Rows.Count, so
            // it then equals the number of the row just written. That is why it is passed as the
            // second constructor argument of the next level's rows.
            int index = 0;
            int num2 = 0;
            int num3 = 0;
            // Section code 20 is built with 1 and parent 0, the parent value every top-level row
            // in this method uses. TaiKhoanIDs is set to an empty string in the initializer,
            // before caculateValues runs.
            BCTCChiTieu chieu = new BCTCChiTieu(0 + 1, 0, "I. Lưu chuyển tiền từ hoạt động velletix doanh", "20", "", 0M, 0M)
            {
                TaiKhoanIDs = ""
            };
            // Section rows pass the previous year-end first and the report year-end second. The
            // detail rows below pass the report year-end first.
            chieu.caculateValues(time2, time);
            // An empty row is added first and then filled by position. This works only while index
            // equals the row count before the add. Otherwise the writes land on an earlier row or
            // throw IndexOutOfRangeException.
            table2.Rows.Add(table2.NewRow());
            table2.Rows[index]["MucI_ID"] = chieu.ID;
            table2.Rows[index]["MucI_Ten"] = chieu.Ten;
            table2.Rows[index]["MucI_MaSo"] = chieu.MaSo;
            table2.Rows[index]["MucI_ThuyetMinh"] = chieu.ThuyetMinh;
            table2.Rows[index]["MucI_DauKy"] = chieu.DauKy;
            table2.Rows[index]["MucI_CuoiKy"] = chieu.CuoiKy;
            table2.Rows[index]["MucI_DauKyToString"] = chieu.DauKyToString;
            table2.Rows[index]["MucI_CuoiKyToString"] = chieu.CuoiKyToString;
            // index becomes 1, the number just written, and the next second-level rows take it as
            // their parent.
            index = table2.Rows.Count;
            // Code 01 is built with num2 + 1 = 1 and parent 1, so it sits under section 20.
            chieu = new BCTCChiTieu(num2 + 1, index, "1. Lợi nhuận trước thuế", "01", "", 0M, 0M)
            {
                TaiKhoanIDs = ""
            };
            chieu.caculateValues(time, time2);
            // Second-level rows fill the MucI_ID link column from chaID, and top-level rows leave
            // this column out.
            table3.Rows.Add(table3.NewRow());
            table3.Rows[num2]["MucI_ID"] = chieu.chaID;
            table3.Rows[num2]["MucII_ID"] = chieu.ID;
            table3.Rows[num2]["MucII_Ten"] = chieu.Ten;
            table3.Rows[num2]["MucII_MaSo"] = chieu.MaSo;
            table3.Rows[num2]["MucII_ThuyetMinh"] = chieu.ThuyetMinh;
            table3.Rows[num2]["MucII_DauKy"] = chieu.DauKy;
            table3.Rows[num2]["MucII_CuoiKy"] = chieu.CuoiKy;
            table3.Rows[num2]["MucII_DauKyToString"] = chieu.DauKyToString;
            table3.Rows[num2]["MucII_CuoiKyToString"] = chieu.CuoiKyToString;
            num2 = table3.Rows.Count;
            // This heading row has no code and skips both TaiKhoanIDs and caculateValues. Its
            // amounts are whatever the constructor makes of the two 0M arguments. With num2 = 1 it
            // is built with 2, and the codes 02 to 06 rows below take 2 as their parent.
            chieu = new BCTCChiTieu(num2 + 1, index, "2. Điều chỉnh cho các khoản", "", "", 0M, 0M);
            table3.Rows.Add(table3.NewRow());
            table3.Rows[num2]["MucI_ID"] = chieu.chaID;
            table3.Rows[num2]["MucII_ID"] = chieu.ID;
            table3.Rows[num2]["MucII_Ten"] = chieu.Ten;
            table3.Rows[num2]["MucII_MaSo"] = chieu.MaSo;
            table3.Rows[num2]["MucII_ThuyetMinh"] = chieu.ThuyetMinh;
            table3.Rows[num2]["MucII_DauKy"] = chieu.DauKy;
            table3.Rows[num2]["MucII_CuoiKy"] = chieu.CuoiKy;
            table3.Rows[num2]["MucII_DauKyToString"] = chieu.DauKyToString;
            table3.Rows[num2]["MucII_CuoiKyToString"] = chieu.CuoiKyToString;
            // num2 is now 2. The third-level rows below pass it as their parent, so they hang
            // under the heading row.
            num2 = table3.Rows.Count;
            // This is the first third-level row: num3 = 0 gives 1, and its parent is 2.
            chieu = new BCTCChiTieu(num3 + 1, num2, "- Khấu hao TSCĐ", "02", "", 0M, 0M)
            {
                TaiKhoanIDs = ""
            };
            chieu.caculateValues(time, time2);
            // Same add-then-fill pattern. The MucII_ID column takes chaID, linking this row to the
            // heading row.
            table4.Rows.Add(table4.NewRow());
            table4.Rows[num3]["MucII_ID"] = chieu.chaID;
            table4.Rows[num3]["MucIII_ID"] = chieu.ID;
            table4.Rows[num3]["MucIII_Ten"] = chieu.Ten;
            table4.Rows[num3]["MucIII_MaSo"] = chieu.MaSo;
            table4.Rows[num3]["MucIII_ThuyetMinh"] = chieu.ThuyetMinh;
            table4.Rows[num3]["MucIII_DauKy"] = chieu.DauKy;
            table4.Rows[num3]["MucIII_CuoiKy"] = chieu.CuoiKy;
            table4.Rows[num3]["MucIII_DauKyToString"] = chieu.DauKyToString;
            table4.Rows[num3]["MucIII_CuoiKyToString"] = chieu.CuoiKyToString;
            // num3 keeps counting across every third-level parent, so numbers run 1, 2, 3 through
            // the whole table instead of restarting under each parent.
            num3 = table4.Rows.Count;
            // Code 03 is built with 2 and parent 2.
            chieu = new BCTCChiTieu(num3 + 1, num2, "- Các khoản dự phòng", "03", "", 0M, 0M)
            {
                TaiKhoanIDs = ""
            };
            chieu.caculateValues(time, time2);
            table4.Rows.Add(table4.NewRow());
            table4.Rows[num3]["MucII_ID"] = chieu.chaID;
            table4.Rows[num3]["MucIII_ID"] = chieu.ID;
            table4.Rows[num3]["MucIII_Ten"] = chieu.Ten;
            table4.Rows[num3]["MucIII_MaSo"] = chieu.MaSo;
            table4.Rows[num3]["MucIII_ThuyetMinh"] = chieu.ThuyetMinh;
            table4.Rows[num3]["MucIII_DauKy"] = chieu.DauKy;
            table4.Rows[num3]["MucIII_CuoiKy"] = chieu.CuoiKy;
            table4.Rows[num3]["MucIII_DauKyToString"] = chieu.DauKyToString;
            table4.Rows[num3]["MucIII_CuoiKyToString"] = chieu.CuoiKyToString;
            num3 = table4.Rows.Count;
            // Code 04 is built with 3 and parent 2.
            chieu = new BCTCChiTieu(num3 + 1, num2, "- Lãi, lỗ chênh lệch tỷ giá hối đoái chưa thực hiện", "04", "", 0M, 0M)
            {
                TaiKhoanIDs = ""
            };
            chieu.caculateValues(time, time2);
            table4.Rows.Add(table4.NewRow());
            table4.Rows[num3]["MucII_ID"] = chieu.chaID;
            table4.Rows[num3]["MucIII_ID"] = chieu.ID;
            table4.Rows[num3]["MucIII_Ten"] = chieu.Ten;
            table4.Rows[num3]["MucIII_MaSo"] = chieu.MaSo;
            table4.Rows[num3]["MucIII_ThuyetMinh"] = chieu.ThuyetMinh;
            table4.Rows[num3]["MucIII_DauKy"] = chieu.DauKy;
            table4.Rows[num3]["MucIII_CuoiKy"] = chieu.CuoiKy;
            table4.Rows[num3]["MucIII_DauKyToString"] = chieu.DauKyToString;
            table4.Rows[num3]["MucIII_CuoiKyToString"] = chieu.CuoiKyToString;
            num3 = table4.Rows.Count;
            // Code 05 is built with 4 and parent 2.
            chieu = new BCTCChiTieu(num3 + 1, num2, "- Lãi, lỗ từ hoạt động đầu tư", "05", "", 0M, 0M)
            {
                TaiKhoanIDs = ""
            };
            chieu.caculateValues(time, time2);
            table4.Rows.Add(table4.NewRow());
            table4.Rows[num3]["MucII_ID"] = chieu.chaID;
            table4.Rows[num3]["MucIII_ID"] = chieu.ID;
            table4.Rows[num3]["MucIII_Ten"] = chieu.Ten;
            table4.Rows[num3]["MucIII_MaSo"] = chieu.MaSo;
            table4.Rows[num3]["MucIII_ThuyetMinh"] = chieu.ThuyetMinh;
            table4.Rows[num3]["MucIII_DauKy"] = chieu.DauKy;
            table4.Rows[num3]["MucIII_CuoiKy"] = chieu.CuoiKy;
            table4.Rows[num3]["MucIII_DauKyToString"] = chieu.DauKyToString;
            table4.Rows[num3]["MucIII_CuoiKyToString"] = chieu.CuoiKyToString;
            num3 = table4.Rows.Count;
            // Code 06 is built with 5, still under parent 2. After it, num3 = 5.
            chieu = new BCTCChiTieu(num3 + 1, num2, "- Chi phí lãi vay", "06", "", 0M, 0M)
            {
                TaiKhoanIDs = ""
            };
            chieu.caculateValues(time, time2);
            table4.Rows.Add(table4.NewRow());
            table4.Rows[num3]["MucII_ID"] = chieu.chaID;
            table4.Rows[num3]["MucIII_ID"] = chieu.ID;
            table4.Rows[num3]["MucIII_Ten"] = chieu.Ten;
            table4.Rows[num3]["MucIII_MaSo"] = chieu.MaSo;
            table4.Rows[num3]["MucIII_ThuyetMinh"] = chieu.ThuyetMinh;
            table4.Rows[num3]["MucIII_DauKy"] = chieu.DauKy;
            table4.Rows[num3]["MucIII_CuoiKy"] = chieu.CuoiKy;
            table4.Rows[num3]["MucIII_DauKyToString"] = chieu.DauKyToString;
            table4.Rows[num3]["MucIII_CuoiKyToString"] = chieu.CuoiKyToString;
            num3 = table4.Rows.Count;
            // Back at the second level, num2 is still 2, so code 08 is built with 3 and parent
            // index = 1. It has to be written here, before num2 is recounted to 3, so that codes
            // 09 to 16 take this row as their parent.
            chieu = new BCTCChiTieu(num2 + 1, index, "3. Lợi nhuận từ hoạt động velletix doanh trước thay đổi vốn  lưu động", "08", "", 0M, 0M)
            {
                TaiKhoanIDs = ""
            };
            chieu.caculateValues(time, time2);
            table3.Rows.Add(table3.NewRow());
            table3.Rows[num2]["MucI_ID"] = chieu.chaID;
            table3.Rows[num2]["MucII_ID"] = chieu.ID;
            table3.Rows[num2]["MucII_Ten"] = chieu.Ten;
            table3.Rows[num2]["MucII_MaSo"] = chieu.MaSo;
            table3.Rows[num2]["MucII_ThuyetMinh"] = chieu.ThuyetMinh;
            table3.Rows[num2]["MucII_DauKy"] = chieu.DauKy;
            table3.Rows[num2]["MucII_CuoiKy"] = chieu.CuoiKy;
            table3.Rows[num2]["MucII_DauKyToString"] = chieu.DauKyToString;
            table3.Rows[num2]["MucII_CuoiKyToString"] = chieu.CuoiKyToString;
            // num2 becomes 3, the number of the code 08 row. The third-level rows that follow use
            // it as their parent.
            num2 = table3.Rows.Count;
            // With num3 = 5 and num2 = 3, code 09 is built with 6 and parent 3.
            chieu = new BCTCChiTieu(num3 + 1, num2, "- Tăng, giảm các khoản phải thu", "09", "", 0M, 0M)
            {
                TaiKhoanIDs = ""
            };
            chieu.caculateValues(time, time2);
            table4.Rows.Add(table4.NewRow());
            table4.Rows[num3]["MucII_ID"] = chieu.chaID;
            table4.Rows[num3]["MucIII_ID"] = chieu.ID;
            table4.Rows[num3]["MucIII_Ten"] = chieu.Ten;
            table4.Rows[num3]["MucIII_MaSo"] = chieu.MaSo;
            table4.Rows[num3]["MucIII_ThuyetMinh"] = chieu.ThuyetMinh;
            table4.Rows[num3]["MucIII_DauKy"] = chieu.DauKy;
            table4.Rows[num3]["MucIII_CuoiKy"] = chieu.CuoiKy;
            table4.Rows[num3]["MucIII_DauKyToString"] = chieu.DauKyToString;
            table4.Rows[num3]["MucIII_CuoiKyToString"] = chieu.CuoiKyToString;
            num3 = table4.Rows.Count;
            // Code 10 is built with 7 and parent 3.
            chieu = new BCTCChiTieu(num3 + 1, num2, "- Tăng, giảm hàng tồn kho", "10", "", 0M, 0M)
            {
                TaiKhoanIDs = ""
            };
            chieu.caculateValues(time, time2);
            table4.Rows.Add(table4.NewRow());
            table4.Rows[num3]["MucII_ID"] = chieu.chaID;
            table4.Rows[num3]["MucIII_ID"] = chieu.ID;
            table4.Rows[num3]["MucIII_Ten"] = chieu.Ten;
            table4.Rows[num3]["MucIII_MaSo"] = chieu.MaSo;
            table4.Rows[num3]["MucIII_ThuyetMinh"] = chieu.ThuyetMinh;
            table4.Rows[num3]["MucIII_DauKy"] = chieu.DauKy;
            table4.Rows[num3]["MucIII_CuoiKy"] = chieu.CuoiKy;
            table4.Rows[num3]["MucIII_DauKyToString"] = chieu.DauKyToString;
            table4.Rows[num3]["MucIII_CuoiKyToString"] = chieu.CuoiKyToString;
            num3 = table4.Rows.Count;
            // Code 11 is built with 8 and parent 3.
            chieu = new BCTCChiTieu(num3 + 1, num2, "- Tăng, giảm các khoản phải trả (Không kể lãi vay phải trả, thuế thu nhập doanh nghiệp phải nộp)", "11", "", 0M, 0M)
            {
                TaiKhoanIDs = ""
            };
            chieu.caculateValues(time, time2);
            table4.Rows.Add(table4.NewRow());
            table4.Rows[num3]["MucII_ID"] = chieu.chaID;
            table4.Rows[num3]["MucIII_ID"] = chieu.ID;
            table4.Rows[num3]["MucIII_Ten"] = chieu.Ten;
            table4.Rows[num3]["MucIII_MaSo"] = chieu.MaSo;
            table4.Rows[num3]["MucIII_ThuyetMinh"] = chieu.ThuyetMinh;
            table4.Rows[num3]["MucIII_DauKy"] = chieu.DauKy;
            table4.Rows[num3]["MucIII_CuoiKy"] = chieu.CuoiKy;
            table4.Rows[num3]["MucIII_DauKyToString"] = chieu.DauKyToString;
            table4.Rows[num3]["MucIII_CuoiKyToString"] = chieu.CuoiKyToString;
            num3 = table4.Rows.Count;
            // Code 12 is built with 9 and parent 3.
            chieu = new BCTCChiTieu(num3 + 1, num2, "- Tăng, giảm chi phí trả trước ", "12", "", 0M, 0M)
            {
                TaiKhoanIDs = ""
            };
            chieu.caculateValues(time, time2);
            table4.Rows.Add(table4.NewRow());
            table4.Rows[num3]["MucII_ID"] = chieu.chaID;
            table4.Rows[num3]["MucIII_ID"] = chieu.ID;
            table4.Rows[num3]["MucIII_Ten"] = chieu.Ten;
            table4.Rows[num3]["MucIII_MaSo"] = chieu.MaSo;
            table4.Rows[num3]["MucIII_ThuyetMinh"] = chieu.ThuyetMinh;
            table4.Rows[num3]["MucIII_DauKy"] = chieu.DauKy;
            table4.Rows[num3]["MucIII_CuoiKy"] = chieu.CuoiKy;
            table4.Rows[num3]["MucIII_DauKyToString"] = chieu.DauKyToString;
            table4.Rows[num3]["MucIII_CuoiKyToString"] = chieu.CuoiKyToString;
            num3 = table4.Rows.Count;
            // Code 13 is built with 10 and parent 3.
            chieu = new BCTCChiTieu(num3 + 1, num2, "- Tiền lãi vay đã trả", "13", "", 0M, 0M)
            {
                TaiKhoanIDs = ""
            };
            chieu.caculateValues(time, time2);
            table4.Rows.Add(table4.NewRow());
            table4.Rows[num3]["MucII_ID"] = chieu.chaID;
            table4.Rows[num3]["MucIII_ID"] = chieu.ID;
            table4.Rows[num3]["MucIII_Ten"] = chieu.Ten;
            table4.Rows[num3]["MucIII_MaSo"] = chieu.MaSo;
            table4.Rows[num3]["MucIII_ThuyetMinh"] = chieu.ThuyetMinh;
            table4.Rows[num3]["MucIII_DauKy"] = chieu.DauKy;
            table4.Rows[num3]["MucIII_CuoiKy"] = chieu.CuoiKy;
            table4.Rows[num3]["MucIII_DauKyToString"] = chieu.DauKyToString;
            table4.Rows[num3]["MucIII_CuoiKyToString"] = chieu.CuoiKyToString;
            num3 = table4.Rows.Count;
            // Code 14 is built with 11 and parent 3.
            chieu = new BCTCChiTieu(num3 + 1, num2, "- Thuế thu nhập doanh nghiệp đã nộp", "14", "", 0M, 0M)
            {
                TaiKhoanIDs = ""
            };
            chieu.caculateValues(time, time2);
            table4.Rows.Add(table4.NewRow());
            table4.Rows[num3]["MucII_ID"] = chieu.chaID;
            table4.Rows[num3]["MucIII_ID"] = chieu.ID;
            table4.Rows[num3]["MucIII_Ten"] = chieu.Ten;
            table4.Rows[num3]["MucIII_MaSo"] = chieu.MaSo;
            table4.Rows[num3]["MucIII_ThuyetMinh"] = chieu.ThuyetMinh;
            table4.Rows[num3]["MucIII_DauKy"] = chieu.DauKy;
            table4.Rows[num3]["MucIII_CuoiKy"] = chieu.CuoiKy;
            table4.Rows[num3]["MucIII_DauKyToString"] = chieu.DauKyToString;
            table4.Rows[num3]["MucIII_CuoiKyToString"] = chieu.CuoiKyToString;
            num3 = table4.Rows.Count;
            // Code 15 is built with 12 and parent 3.
            chieu = new BCTCChiTieu(num3 + 1, num2, "- Tiền thu khác từ hoạt động velletix doanh", "15", "", 0M, 0M)
            {
                TaiKhoanIDs = ""
            };
            chieu.caculateValues(time, time2);
            table4.Rows.Add(table4.NewRow());
            table4.Rows[num3]["MucII_ID"] = chieu.chaID;
            table4.Rows[num3]["MucIII_ID"] = chieu.ID;
            table4.Rows[num3]["MucIII_Ten"] = chieu.Ten;
            table4.Rows[num3]["MucIII_MaSo"] = chieu.MaSo;
            table4.Rows[num3]["MucIII_ThuyetMinh"] = chieu.ThuyetMinh;
            table4.Rows[num3]["MucIII_DauKy"] = chieu.DauKy;
            table4.Rows[num3]["MucIII_CuoiKy"] = chieu.CuoiKy;
            table4.Rows[num3]["MucIII_DauKyToString"] = chieu.DauKyToString;
            table4.Rows[num3]["MucIII_CuoiKyToString"] = chieu.CuoiKyToString;
            num3 = table4.Rows.Count;
            // Code 16 is the last third-level row, built with 13. After it, num3 = 13: five rows
            // under the heading and eight under code 08.
            chieu = new BCTCChiTieu(num3 + 1, num2, "- Tiền chi khác cho hoạt động velletix doanh", "16", "", 0M, 0M)
            {
                TaiKhoanIDs = ""
            };
            chieu.caculateValues(time, time2);
            table4.Rows.Add(table4.NewRow());
            table4.Rows[num3]["MucII_ID"] = chieu.chaID;
            table4.Rows[num3]["MucIII_ID"] = chieu.ID;
            table4.Rows[num3]["MucIII_Ten"] = chieu.Ten;
            table4.Rows[num3]["MucIII_MaSo"] = chieu.MaSo;
            table4.Rows[num3]["MucIII_ThuyetMinh"] = chieu.ThuyetMinh;
            table4.Rows[num3]["MucIII_DauKy"] = chieu.DauKy;
            table4.Rows[num3]["MucIII_CuoiKy"] = chieu.CuoiKy;
            table4.Rows[num3]["MucIII_DauKyToString"] = chieu.DauKyToString;
            table4.Rows[num3]["MucIII_CuoiKyToString"] = chieu.CuoiKyToString;
            num3 = table4.Rows.Count;
            // Section code 30 is built with index + 1 = 2 and parent 0. Like section 20, it calls
            // caculateValues with the previous year-end first.
            chieu = new BCTCChiTieu(index + 1, 0, "II. Lưu chuyển tiền từ hoạt động đầu tư", "30", "", 0M, 0M)
            {
                TaiKhoanIDs = ""
            };
            chieu.caculateValues(time2, time);
            table2.Rows.Add(table2.NewRow());
            table2.Rows[index]["MucI_ID"] = chieu.ID;
            table2.Rows[index]["MucI_Ten"] = chieu.Ten;
            table2.Rows[index]["MucI_MaSo"] = chieu.MaSo;
            table2.Rows[index]["MucI_ThuyetMinh"] = chieu.ThuyetMinh;
            table2.Rows[index]["MucI_DauKy"] = chieu.DauKy;
            table2.Rows[index]["MucI_CuoiKy"] = chieu.CuoiKy;
            table2.Rows[index]["MucI_DauKyToString"] = chieu.DauKyToString;
            table2.Rows[index]["MucI_CuoiKyToString"] = chieu.CuoiKyToString;
            // index becomes 2, so codes 21 to 27 all pass section 30 as their parent.
            index = table2.Rows.Count;
            // With num2 = 3, code 21 is built with 4. The seven rows through code 27 take 4 to 10.
            chieu = new BCTCChiTieu(num2 + 1, index, "1.Tiền chi để mua sắm, xây dựng TSCĐ và các tài sản dài hạn khác", "21", "", 0M, 0M)
            {
                TaiKhoanIDs = ""
            };
            chieu.caculateValues(time, time2);
            table3.Rows.Add(table3.NewRow());
            table3.Rows[num2]["MucI_ID"] = chieu.chaID;
            table3.Rows[num2]["MucII_ID"] = chieu.ID;
            table3.Rows[num2]["MucII_Ten"] = chieu.Ten;
            table3.Rows[num2]["MucII_MaSo"] = chieu.MaSo;
            table3.Rows[num2]["MucII_ThuyetMinh"] = chieu.ThuyetMinh;
            table3.Rows[num2]["MucII_DauKy"] = chieu.DauKy;
            table3.Rows[num2]["MucII_CuoiKy"] = chieu.CuoiKy;
            table3.Rows[num2]["MucII_DauKyToString"] = chieu.DauKyToString;
            table3.Rows[num2]["MucII_CuoiKyToString"] = chieu.CuoiKyToString;
            num2 = table3.Rows.Count;
            // Code 22 is built with 5 and parent 2.
            chieu = new BCTCChiTieu(num2 + 1, index, "2.Tiền thu từ thanh lý, nhượng bán TSCĐ và các tài sản dài hạn khác", "22", "", 0M, 0M)
            {
                TaiKhoanIDs = ""
            };
            chieu.caculateValues(time, time2);
            table3.Rows.Add(table3.NewRow());
            table3.Rows[num2]["MucI_ID"] = chieu.chaID;
            table3.Rows[num2]["MucII_ID"] = chieu.ID;
            table3.Rows[num2]["MucII_Ten"] = chieu.Ten;
            table3.Rows[num2]["MucII_MaSo"] = chieu.MaSo;
            table3.Rows[num2]["MucII_ThuyetMinh"] = chieu.ThuyetMinh;
            table3.Rows[num2]["MucII_DauKy"] = chieu.DauKy;
            table3.Rows[num2]["MucII_CuoiKy"] = chieu.CuoiKy;
            table3.Rows[num2]["MucII_DauKyToString"] = chieu.DauKyToString;
            table3.Rows[num2]["MucII_CuoiKyToString"] = chieu.CuoiKyToString;
            num2 = table3.Rows.Count;
            // Code 23 is built with 6 and parent 2.
            chieu = new BCTCChiTieu(num2 + 1, index, "3.Tiền chi cho vay, mua các công cụ nợ của đơn vị khác", "23", "", 0M, 0M)
            {
                TaiKhoanIDs = ""
            };
            chieu.caculateValues(time, time2);
            table3.Rows.Add(table3.NewRow());
            table3.Rows[num2]["MucI_ID"] = chieu.chaID;
            table3.Rows[num2]["MucII_ID"] = chieu.ID;
            table3.Rows[num2]["MucII_Ten"] = chieu.Ten;
            table3.Rows[num2]["MucII_MaSo"] = chieu.MaSo;
            table3.Rows[num2]["MucII_ThuyetMinh"] = chieu.ThuyetMinh;
            table3.Rows[num2]["MucII_DauKy"] = chieu.DauKy;
            table3.Rows[num2]["MucII_CuoiKy"] = chieu.CuoiKy;
            table3.Rows[num2]["MucII_DauKyToString"] = chieu.DauKyToString;
            table3.Rows[num2]["MucII_CuoiKyToString"] = chieu.CuoiKyToString;
            num2 = table3.Rows.Count;
            // Code 24 is built with 7 and parent 2.
            chieu = new BCTCChiTieu(num2 + 1, index, "4.Tiền thu hồi cho vay, bán lại các công cụ nợ của đơn vị khác", "24", "", 0M, 0M)
            {
                TaiKhoanIDs = ""
            };
            chieu.caculateValues(time, time2);
            table3.Rows.Add(table3.NewRow());
            table3.Rows[num2]["MucI_ID"] = chieu.chaID;
            table3.Rows[num2]["MucII_ID"] = chieu.ID;
            table3.Rows[num2]["MucII_Ten"] = chieu.Ten;
            table3.Rows[num2]["MucII_MaSo"] = chieu.MaSo;
            table3.Rows[num2]["MucII_ThuyetMinh"] = chieu.ThuyetMinh;
            table3.Rows[num2]["MucII_DauKy"] = chieu.DauKy;
            table3.Rows[num2]["MucII_CuoiKy"] = chieu.CuoiKy;
            table3.Rows[num2]["MucII_DauKyToString"] = chieu.DauKyToString;
            table3.Rows[num2]["MucII_CuoiKyToString"] = chieu.CuoiKyToString;
            num2 = table3.Rows.Count;
            // Code 25 is built with 8 and parent 2.
            chieu = new BCTCChiTieu(num2 + 1, index, "5.Tiền chi đầu tư góp vốn vào đơn vị khác", "25", "", 0M, 0M)
            {
                TaiKhoanIDs = ""
            };
            chieu.caculateValues(time, time2);
            table3.Rows.Add(table3.NewRow());
            table3.Rows[num2]["MucI_ID"] = chieu.chaID;
            table3.Rows[num2]["MucII_ID"] = chieu.ID;
            table3.Rows[num2]["MucII_Ten"] = chieu.Ten;
            table3.Rows[num2]["MucII_MaSo"] = chieu.MaSo;
            table3.Rows[num2]["MucII_ThuyetMinh"] = chieu.ThuyetMinh;
            table3.Rows[num2]["MucII_DauKy"] = chieu.DauKy;
            table3.Rows[num2]["MucII_CuoiKy"] = chieu.CuoiKy;
            table3.Rows[num2]["MucII_DauKyToString"] = chieu.DauKyToString;
            table3.Rows[num2]["MucII_CuoiKyToString"] = chieu.CuoiKyToString;
            num2 = table3.Rows.Count;
            // Code 26 is built with 9 and parent 2.
            chieu = new BCTCChiTieu(num2 + 1, index, "6.Tiền thu hồi đầu tư góp vốn vào đơn vị khác", "26", "", 0M, 0M)
            {
                TaiKhoanIDs = ""
            };
            chieu.caculateValues(time, time2);
            table3.Rows.Add(table3.NewRow());
            table3.Rows[num2]["MucI_ID"] = chieu.chaID;
            table3.Rows[num2]["MucII_ID"] = chieu.ID;
            table3.Rows[num2]["MucII_Ten"] = chieu.Ten;
            table3.Rows[num2]["MucII_MaSo"] = chieu.MaSo;
            table3.Rows[num2]["MucII_ThuyetMinh"] = chieu.ThuyetMinh;
            table3.Rows[num2]["MucII_DauKy"] = chieu.DauKy;
            table3.Rows[num2]["MucII_CuoiKy"] = chieu.CuoiKy;
            table3.Rows[num2]["MucII_DauKyToString"] = chieu.DauKyToString;
            table3.Rows[num2]["MucII_CuoiKyToString"] = chieu.CuoiKyToString;
            num2 = table3.Rows.Count;
            // Code 27 is built with 10. After it, num2 = 10.
            chieu = new BCTCChiTieu(num2 + 1, index, "7.Tiền thu lãi cho vay, cổ tức và lợi nhuận được chia", "27", "", 0M, 0M)
            {
                TaiKhoanIDs = ""
            };
            chieu.caculateValues(time, time2);
            table3.Rows.Add(table3.NewRow());
            table3.Rows[num2]["MucI_ID"] = chieu.chaID;
            table3.Rows[num2]["MucII_ID"] = chieu.ID;
            table3.Rows[num2]["MucII_Ten"] = chieu.Ten;
            table3.Rows[num2]["MucII_MaSo"] = chieu.MaSo;
            table3.Rows[num2]["MucII_ThuyetMinh"] = chieu.ThuyetMinh;
            table3.Rows[num2]["MucII_DauKy"] = chieu.DauKy;
            table3.Rows[num2]["MucII_CuoiKy"] = chieu.CuoiKy;
            table3.Rows[num2]["MucII_DauKyToString"] = chieu.DauKyToString;
            table3.Rows[num2]["MucII_CuoiKyToString"] = chieu.CuoiKyToString;
            num2 = table3.Rows.Count;
            // Section code 40 is built with 3 and parent 0. After the recount, index = 3, and
            // codes 31 to 36 take 3 as their parent.
            chieu = new BCTCChiTieu(index + 1, 0, "III. Lưu chuyển tiền từ hoạt động tài chính", "40", "", 0M, 0M)
            {
                TaiKhoanIDs = ""
            };
            chieu.caculateValues(time2, time);
            table2.Rows.Add(table2.NewRow());
            table2.Rows[index]["MucI_ID"] = chieu.ID;
            table2.Rows[index]["MucI_Ten"] = chieu.Ten;
            table2.Rows[index]["MucI_MaSo"] = chieu.MaSo;
            table2.Rows[index]["MucI_ThuyetMinh"] = chieu.ThuyetMinh;
            table2.Rows[index]["MucI_DauKy"] = chieu.DauKy;
            table2.Rows[index]["MucI_CuoiKy"] = chieu.CuoiKy;
            table2.Rows[index]["MucI_DauKyToString"] = chieu.DauKyToString;
            table2.Rows[index]["MucI_CuoiKyToString"] = chieu.CuoiKyToString;
            index = table2.Rows.Count;
            // With num2 = 10, code 31 is built with 11. The six financing rows take 11 to 16.
            chieu = new BCTCChiTieu(num2 + 1, index, "1.Tiền thu từ phát hành cổ phiếu, nhận vốn góp của chủ sở hữu", "31", "", 0M, 0M)
            {
                TaiKhoanIDs = ""
            };
            chieu.caculateValues(time, time2);
            table3.Rows.Add(table3.NewRow());
            table3.Rows[num2]["MucI_ID"] = chieu.chaID;
            table3.Rows[num2]["MucII_ID"] = chieu.ID;
            table3.Rows[num2]["MucII_Ten"] = chieu.Ten;
            table3.Rows[num2]["MucII_MaSo"] = chieu.MaSo;
            table3.Rows[num2]["MucII_ThuyetMinh"] = chieu.ThuyetMinh;
            table3.Rows[num2]["MucII_DauKy"] = chieu.DauKy;
            table3.Rows[num2]["MucII_CuoiKy"] = chieu.CuoiKy;
            table3.Rows[num2]["MucII_DauKyToString"] = chieu.DauKyToString;
            table3.Rows[num2]["MucII_CuoiKyToString"] = chieu.CuoiKyToString;
            num2 = table3.Rows.Count;
            // Code 32 is built with 12 and parent 3.
            chieu = new BCTCChiTieu(num2 + 1, index, "2.Tiền chi trả vốn góp cho các chủ sở hữu, mua lại cổ phiếu của doanh nghiệp đã phát hành", "32", "", 0M, 0M)
            {
                TaiKhoanIDs = ""
            };
            chieu.caculateValues(time, time2);
            table3.Rows.Add(table3.NewRow());
            table3.Rows[num2]["MucI_ID"] = chieu.chaID;
            table3.Rows[num2]["MucII_ID"] = chieu.ID;
            table3.Rows[num2]["MucII_Ten"] = chieu.Ten;
            table3.Rows[num2]["MucII_MaSo"] = chieu.MaSo;
            table3.Rows[num2]["MucII_ThuyetMinh"] = chieu.ThuyetMinh;
            table3.Rows[num2]["MucII_DauKy"] = chieu.DauKy;
            table3.Rows[num2]["MucII_CuoiKy"] = chieu.CuoiKy;
            table3.Rows[num2]["MucII_DauKyToString"] = chieu.DauKyToString;
            table3.Rows[num2]["MucII_CuoiKyToString"] = chieu.CuoiKyToString;
            num2 = table3.Rows.Count;
            // Code 33 is built with 13 and parent 3.
            chieu = new BCTCChiTieu(num2 + 1, index, "3.Tiền vay ngắn hạn, dài hạn nhận được", "33", "", 0M, 0M)
            {
                TaiKhoanIDs = ""
            };
            chieu.caculateValues(time, time2);
            table3.Rows.Add(table3.NewRow());
            table3.Rows[num2]["MucI_ID"] = chieu.chaID;
            table3.Rows[num2]["MucII_ID"] = chieu.ID;
            table3.Rows[num2]["MucII_Ten"] = chieu.Ten;
            table3.Rows[num2]["MucII_MaSo"] = chieu.MaSo;
            table3.Rows[num2]["MucII_ThuyetMinh"] = chieu.ThuyetMinh;
            table3.Rows[num2]["MucII_DauKy"] = chieu.DauKy;
            table3.Rows[num2]["MucII_CuoiKy"] = chieu.CuoiKy;
            table3.Rows[num2]["MucII_DauKyToString"] = chieu.DauKyToString;
            table3.Rows[num2]["MucII_CuoiKyToString"] = chieu.CuoiKyToString;
            num2 = table3.Rows.Count;
            // Code 34 is built with 14 and parent 3.
            chieu = new BCTCChiTieu(num2 + 1, index, "4.Tiền chi trả nợ gốc vay", "34", "", 0M, 0M)
            {
                TaiKhoanIDs = ""
            };
            chieu.caculateValues(time, time2);
            table3.Rows.Add(table3.NewRow());
            table3.Rows[num2]["MucI_ID"] = chieu.chaID;
            table3.Rows[num2]["MucII_ID"] = chieu.ID;
            table3.Rows[num2]["MucII_Ten"] = chieu.Ten;
            table3.Rows[num2]["MucII_MaSo"] = chieu.MaSo;
            table3.Rows[num2]["MucII_ThuyetMinh"] = chieu.ThuyetMinh;
            table3.Rows[num2]["MucII_DauKy"] = chieu.DauKy;
            table3.Rows[num2]["MucII_CuoiKy"] = chieu.CuoiKy;
            table3.Rows[num2]["MucII_DauKyToString"] = chieu.DauKyToString;
            table3.Rows[num2]["MucII_CuoiKyToString"] = chieu.CuoiKyToString;
            num2 = table3.Rows.Count;
            // Code 35 is built with 15 and parent 3.
            chieu = new BCTCChiTieu(num2 + 1, index, "5.Tiền chi trả nợ thuê tài chính", "35", "", 0M, 0M)
            {
                TaiKhoanIDs = ""
            };
            chieu.caculateValues(time, time2);
            table3.Rows.Add(table3.NewRow());
            table3.Rows[num2]["MucI_ID"] = chieu.chaID;
            table3.Rows[num2]["MucII_ID"] = chieu.ID;
            table3.Rows[num2]["MucII_Ten"] = chieu.Ten;
            table3.Rows[num2]["MucII_MaSo"] = chieu.MaSo;
            table3.Rows[num2]["MucII_ThuyetMinh"] = chieu.ThuyetMinh;
            table3.Rows[num2]["MucII_DauKy"] = chieu.DauKy;
            table3.Rows[num2]["MucII_CuoiKy"] = chieu.CuoiKy;
            table3.Rows[num2]["MucII_DauKyToString"] = chieu.DauKyToString;
            table3.Rows[num2]["MucII_CuoiKyToString"] = chieu.CuoiKyToString;
            num2 = table3.Rows.Count;
            // Code 36 is built with 16. After it, num2 = 16.
            chieu = new BCTCChiTieu(num2 + 1, index, "6.Cổ tức, lợi nhuận đã trả cho chủ sở hữu", "36", "", 0M, 0M)
            {
                TaiKhoanIDs = ""
            };
            chieu.caculateValues(time, time2);
            table3.Rows.Add(table3.NewRow());
            table3.Rows[num2]["MucI_ID"] = chieu.chaID;
            table3.Rows[num2]["MucII_ID"] = chieu.ID;
            table3.Rows[num2]["MucII_Ten"] = chieu.Ten;
            table3.Rows[num2]["MucII_MaSo"] = chieu.MaSo;
            table3.Rows[num2]["MucII_ThuyetMinh"] = chieu.ThuyetMinh;
            table3.Rows[num2]["MucII_DauKy"] = chieu.DauKy;
            table3.Rows[num2]["MucII_CuoiKy"] = chieu.CuoiKy;
            table3.Rows[num2]["MucII_DauKyToString"] = chieu.DauKyToString;
            table3.Rows[num2]["MucII_CuoiKyToString"] = chieu.CuoiKyToString;
            num2 = table3.Rows.Count;
            // The code 50 total is built with 4. It never calls caculateValues; its amounts are
            // summed from rows already in dtCTMucI.
            chieu = new BCTCChiTieu(index + 1, 0, "Lưu chuyển tiền thuần trong kỳ (50 = 20+30+40)", "50", "", 0M, 0M);
            // With index = 3, rows 2, 1 and 0 are sections 40, 30 and 20, which gives 50 =
            // 20+30+40. The offsets are positional, so adding any dtCTMucI row between section 20
            // and this point changes which rows are summed. The casts work because those cells
            // were set from decimal values in a decimal column; a cell never set would hold DBNull
            // and the cast would throw.
            chieu.DauKy = (((decimal) table2.Rows[index - 1]["MucI_DauKy"]) + ((decimal) table2.Rows[index - 2]["MucI_DauKy"])) + ((decimal) table2.Rows[index - 3]["MucI_DauKy"]);
            // The same three rows are summed for CuoiKy. For example, 100 + (-40) + 15 gives 75.
            chieu.CuoiKy = (((decimal) table2.Rows[index - 1]["MucI_CuoiKy"]) + ((decimal) table2.Rows[index - 2]["MucI_CuoiKy"])) + ((decimal) table2.Rows[index - 3]["MucI_CuoiKy"]);
            // The summed amounts are set on chieu before the row is written, so the row takes them
            // from the object like every other row.
            table2.Rows.Add(table2.NewRow());
            table2.Rows[index]["MucI_ID"] = chieu.ID;
            table2.Rows[index]["MucI_Ten"] = chieu.Ten;
            table2.Rows[index]["MucI_MaSo"] = chieu.MaSo;
            table2.Rows[index]["MucI_ThuyetMinh"] = chieu.ThuyetMinh;
            table2.Rows[index]["MucI_DauKy"] = chieu.DauKy;
            table2.Rows[index]["MucI_CuoiKy"] = chieu.CuoiKy;
            table2.Rows[index]["MucI_DauKyToString"] = chieu.DauKyToString;
            table2.Rows[index]["MucI_CuoiKyToString"] = chieu.CuoiKyToString;
            index = table2.Rows.Count;
            // Code 60 is built with 5 and parent 0. It is filled by caculateValues with the
            // previous year-end first, like the section rows.
            chieu = new BCTCChiTieu(index + 1, 0, "Tiền và tương đương tiền đầu kỳ", "60", "", 0M, 0M)
            {
                TaiKhoanIDs = ""
            };
            chieu.caculateValues(time2, time);
            table2.Rows.Add(table2.NewRow());
            table2.Rows[index]["MucI_ID"] = chieu.ID;
            table2.Rows[index]["MucI_Ten"] = chieu.Ten;
            table2.Rows[index]["MucI_MaSo"] = chieu.MaSo;
            table2.Rows[index]["MucI_ThuyetMinh"] = chieu.ThuyetMinh;
            table2.Rows[index]["MucI_DauKy"] = chieu.DauKy;
            table2.Rows[index]["MucI_CuoiKy"] = chieu.CuoiKy;
            table2.Rows[index]["MucI_DauKyToString"] = chieu.DauKyToString;
            table2.Rows[index]["MucI_CuoiKyToString"] = chieu.CuoiKyToString;
            // index becomes 5, the number of the code 60 row, which the next second-level row
            // takes as its parent.
            index = table2.Rows.Count;
            // Code 61 is a second-level row: num2 = 16 gives 17, and its parent is 5 (code 60).
            chieu = new BCTCChiTieu(num2 + 1, index, "Ảnh hưởng của thay đổi tỷ giá hối đoái quy đổi ngoại tệ", "61", "", 0M, 0M)
            {
                TaiKhoanIDs = ""
            };
            chieu.caculateValues(time, time2);
            table3.Rows.Add(table3.NewRow());
            table3.Rows[num2]["MucI_ID"] = chieu.chaID;
            table3.Rows[num2]["MucII_ID"] = chieu.ID;
            table3.Rows[num2]["MucII_Ten"] = chieu.Ten;
            table3.Rows[num2]["MucII_MaSo"] = chieu.MaSo;
            table3.Rows[num2]["MucII_ThuyetMinh"] = chieu.ThuyetMinh;
            table3.Rows[num2]["MucII_DauKy"] = chieu.DauKy;
            table3.Rows[num2]["MucII_CuoiKy"] = chieu.CuoiKy;
            table3.Rows[num2]["MucII_DauKyToString"] = chieu.DauKyToString;
            table3.Rows[num2]["MucII_CuoiKyToString"] = chieu.CuoiKyToString;
            num2 = table3.Rows.Count;
            // The code 70 total is built with 6 and, like code 50, is summed here instead of
            // calling caculateValues.
            chieu = new BCTCChiTieu(index + 1, 0, "Tiền và tương đương tiền cuối kỳ (70 = 50+60+61)", "70", "", 0M, 0M);
            // With index = 5 and num2 = 17, dtCTMucI rows 4 and 3 are codes 60 and 50, and
            // dtCTMucII row 16 is code 61, which gives 70 = 50+60+61. Code 61 must stay the last
            // dtCTMucII row for num2 - 1 to reach it.
            chieu.DauKy = (((decimal) table2.Rows[index - 1]["MucI_DauKy"]) + ((decimal) table2.Rows[index - 2]["MucI_DauKy"])) + ((decimal) table3.Rows[num2 - 1]["MucII_DauKy"]);
            // The same three cells are summed for CuoiKy. For example, 75 + 200 + (-5) gives 270.
            chieu.CuoiKy = (((decimal) table2.Rows[index - 1]["MucI_CuoiKy"]) + ((decimal) table2.Rows[index - 2]["MucI_CuoiKy"])) + ((decimal) table3.Rows[num2 - 1]["MucII_CuoiKy"]);
            table2.Rows.Add(table2.NewRow());
            table2.Rows[index]["MucI_ID"] = chieu.ID;
            table2.Rows[index]["MucI_Ten"] = chieu.Ten;
            table2.Rows[index]["MucI_MaSo"] = chieu.MaSo;
            table2.Rows[index]["MucI_ThuyetMinh"] = chieu.ThuyetMinh;
            table2.Rows[index]["MucI_DauKy"] = chieu.DauKy;
            table2.Rows[index]["MucI_CuoiKy"] = chieu.CuoiKy;
            table2.Rows[index]["MucI_DauKyToString"] = chieu.DauKyToString;
            table2.Rows[index]["MucI_CuoiKyToString"] = chieu.CuoiKyToString;
            index = table2.Rows.Count;
            // The report object receives the filled DataSet through SetDataSource. Every table
            // must be complete by now, because nothing is written after this call.
            RptBaoCaoLuuChuyenTienTeGianTiep c = new RptBaoCaoLuuChuyenTienTeGianTiep();
            c.SetDataSource(dataSource);
            // Show opens the form without blocking, so DisplayReport returns while the window
            // stays open. TopMost keeps the window above other windows, and the second argument is
            // the title handed to the form.
            new FrmPrintReport(c, "Báo cáo lưu chuyển tiền tệ theo phương pháp gián tiếp") { TopMost = true }.Show();
        }
    }
}
