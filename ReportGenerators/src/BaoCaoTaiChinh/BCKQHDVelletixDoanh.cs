/*
 * Builds a one-year income statement as a three-table DataSet, binds it to a report template and
 * shows it in a print form. Most lines take their two period values from
 * BCTCChiTieu.caculateValues after ledger account codes are set on it. Subtotal lines are instead
 * computed from earlier rows of dtCTMucI, looked up by position. Rows must therefore be added in
 * exactly this order. Only the financial-expenses line has a sub-line, which goes in dtCTMucII.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ReportGenerators.BaoCaoTaiChinh
{
    /// <summary>
    /// Holds no state: everything is built inside the single static method and handed to the report
    /// form.
    /// </summary>
    public class BCKQHDVelletixDoanh
    {
        /// <summary>
        /// Builds all line items for Year and the year before it, then opens the report window
        /// without waiting for it to close.
        /// </summary>
        public static void DisplayReport(int Year)
        {

            // The vi-VN culture reads dates as day/month/year, so "31/12/2024" parses as 31
            // December 2024. With Year = 2024, toDate is 31/12/2024.
            DateTime toDate = DateTime.Parse("31/12/" + Year.ToString(), new System.Globalization.CultureInfo("vi-VN"));
            // With Year = 2024 this gives 31/12/2023. Every caculateValues call below passes
            // toDate first and fromDate second.
            DateTime fromDate = DateTime.Parse("31/12/" + (Year - 1).ToString(), new System.Globalization.CultureInfo("vi-VN"));

            #region Chuẩn bị nguồn dữ liệu cho báo cáo

            // This one DataSet, holding all three tables under the names given to their
            // constructors, is the whole data source later passed to SetDataSource.
            DataSet ds = new DataSet();

            #region Định nghĩa các thuộc tính hiển thị
            // The header columns are added without a type, so they hold strings.
            DataTable dtBCTCInfo = new DataTable("dtBCTCInfo");
            dtBCTCInfo.Columns.Add("TenDV");
            dtBCTCInfo.Columns.Add("DiaChiDV");
            dtBCTCInfo.Columns.Add("Nam");
            dtBCTCInfo.Columns.Add("DVTinh");
            dtBCTCInfo.Columns.Add("NgayLap");

            // Top-level report lines. The DauKy and CuoiKy columns are typed decimal so the
            // (decimal) casts in the subtotal formulas below unbox directly. The ToString columns
            // carry the text versions supplied by BCTCChiTieu.
            DataTable dtCTMucI = new DataTable("dtCTMucI");
            dtCTMucI.Columns.Add("MucI_ID");
            dtCTMucI.Columns.Add("MucI_Ten");
            dtCTMucI.Columns.Add("MucI_MaSo");
            dtCTMucI.Columns.Add("MucI_ThuyetMinh");
            dtCTMucI.Columns.Add("MucI_DauKy", typeof(Decimal));
            dtCTMucI.Columns.Add("MucI_CuoiKy", typeof(decimal));
            dtCTMucI.Columns.Add("MucI_DauKyToString");
            dtCTMucI.Columns.Add("MucI_CuoiKyToString");
            
            // Sub-lines. MucI_ID ties each row to its parent line in dtCTMucI through that line's
            // ID value.
            DataTable dtCTMucII = new DataTable("dtCTMucII");
            dtCTMucII.Columns.Add("MucI_ID");
            dtCTMucII.Columns.Add("MucII_ID");
            dtCTMucII.Columns.Add("MucII_Ten");
            dtCTMucII.Columns.Add("MucII_MaSo");
            dtCTMucII.Columns.Add("MucII_ThuyetMinh");
            dtCTMucII.Columns.Add("MucII_DauKy", typeof(decimal));
            dtCTMucII.Columns.Add("MucII_CuoiKy", typeof(decimal));
            dtCTMucII.Columns.Add("MucII_DauKyToString");
            dtCTMucII.Columns.Add("MucII_CuoiKyToString");
            ds.Tables.Add(dtBCTCInfo);
            ds.Tables.Add(dtCTMucI);
            ds.Tables.Add(dtCTMucII);
            #endregion
            // i and k are the index of the next row to fill in dtCTMucI and dtCTMucII. After every
            // Add they are reset to Rows.Count, so Rows[i] always addresses the row that was just
            // added.
            int i = 0;
            int k = 0;
            // Line code 01, which lands at row index 0. Later formulas read that index, so
            // inserting a line before this one shifts every subtotal.
            BCTCChiTieu ct = new BCTCChiTieu(1, 0, "1. Doanh thu bán hàng và cung cấp dịch vụ", "01", "VI.25", 0, 0);
            // TaiKhoanIDs is assigned before caculateValues on every account-based line. The
            // values are computed from whatever accounts are set at the moment of that call.
            ct.TaiKhoanIDs = "511";
            ct.caculateValues(toDate, fromDate);

            // An empty row is appended first and then filled column by column through index i.
            dtCTMucI.Rows.Add(dtCTMucI.NewRow());
            dtCTMucI.Rows[i]["MucI_ID"] = ct.ID;
            dtCTMucI.Rows[i]["MucI_Ten"] = ct.Ten;
            dtCTMucI.Rows[i]["MucI_MaSo"] = ct.MaSo;
            dtCTMucI.Rows[i]["MucI_ThuyetMinh"] = ct.ThuyetMinh;
            dtCTMucI.Rows[i]["MucI_DauKy"] = ct.DauKy;
            dtCTMucI.Rows[i]["MucI_CuoiKy"] = ct.CuoiKy;
            dtCTMucI.Rows[i]["MucI_DauKyToString"] = ct.DauKyToString;
            dtCTMucI.Rows[i]["MucI_CuoiKyToString"] = ct.CuoiKyToString;
            // i becomes 1, the index the next line will occupy.
            i = dtCTMucI.Rows.Count;

            ct = new BCTCChiTieu(2, 0, "2. Các khoản giảm trừ doanh thu", "02", "", 0, 0);
            // Several account codes are given as one semicolon-separated string for this line,
            // which lands at row index 1.
            ct.TaiKhoanIDs = "532;531;521";
            ct.caculateValues(toDate, fromDate);

            dtCTMucI.Rows.Add(dtCTMucI.NewRow());
            dtCTMucI.Rows[i]["MucI_ID"] = ct.ID;
            dtCTMucI.Rows[i]["MucI_Ten"] = ct.Ten;
            dtCTMucI.Rows[i]["MucI_MaSo"] = ct.MaSo;
            dtCTMucI.Rows[i]["MucI_ThuyetMinh"] = ct.ThuyetMinh;
            dtCTMucI.Rows[i]["MucI_DauKy"] = ct.DauKy;
            dtCTMucI.Rows[i]["MucI_CuoiKy"] = ct.CuoiKy;
            dtCTMucI.Rows[i]["MucI_DauKyToString"] = ct.DauKyToString;
            dtCTMucI.Rows[i]["MucI_CuoiKyToString"] = ct.CuoiKyToString;
            i = dtCTMucI.Rows.Count;

            // Subtotal lines set no accounts and skip caculateValues. Their values are assigned
            // directly from earlier rows.
            ct = new BCTCChiTieu(3, 0, "3. Doanh thu thuần về bán hàng và cung cấp dịch vụ (10 = 01 - 02)", "10", "", 0, 0);
            // Row 0 is code 01 and row 1 is code 02. For example, 1,000 minus 100 stores 900 in
            // this code 10 row at index 2.
            ct.DauKy = (decimal)dtCTMucI.Rows[0]["MucI_DauKy"] - (decimal)dtCTMucI.Rows[1]["MucI_DauKy"];
            // The same subtraction is done on the CuoiKy column. Both periods are always derived
            // with the same formula.
            ct.CuoiKy = (decimal)dtCTMucI.Rows[0]["MucI_CuoiKy"] - (decimal)dtCTMucI.Rows[1]["MucI_CuoiKy"];
            dtCTMucI.Rows.Add(dtCTMucI.NewRow());
            dtCTMucI.Rows[i]["MucI_ID"] = ct.ID;
            dtCTMucI.Rows[i]["MucI_Ten"] = ct.Ten;
            dtCTMucI.Rows[i]["MucI_MaSo"] = ct.MaSo;
            dtCTMucI.Rows[i]["MucI_ThuyetMinh"] = ct.ThuyetMinh;
            dtCTMucI.Rows[i]["MucI_DauKy"] = ct.DauKy;
            dtCTMucI.Rows[i]["MucI_CuoiKy"] = ct.CuoiKy;
            dtCTMucI.Rows[i]["MucI_DauKyToString"] = ct.DauKyToString;
            dtCTMucI.Rows[i]["MucI_CuoiKyToString"] = ct.CuoiKyToString;
            i = dtCTMucI.Rows.Count;

            // Code 11 lands at row index 3.
            ct = new BCTCChiTieu(4, 0, "4. Giá vốn hàng bán", "11", "VI.27", 0, 0);
            ct.TaiKhoanIDs = "632";
            ct.caculateValues(toDate, fromDate);
            dtCTMucI.Rows.Add(dtCTMucI.NewRow());
            dtCTMucI.Rows[i]["MucI_ID"] = ct.ID;
            dtCTMucI.Rows[i]["MucI_Ten"] = ct.Ten;
            dtCTMucI.Rows[i]["MucI_MaSo"] = ct.MaSo;
            dtCTMucI.Rows[i]["MucI_ThuyetMinh"] = ct.ThuyetMinh;
            dtCTMucI.Rows[i]["MucI_DauKy"] = ct.DauKy;
            dtCTMucI.Rows[i]["MucI_CuoiKy"] = ct.CuoiKy;
            dtCTMucI.Rows[i]["MucI_DauKyToString"] = ct.DauKyToString;
            dtCTMucI.Rows[i]["MucI_CuoiKyToString"] = ct.CuoiKyToString;
            i = dtCTMucI.Rows.Count;

            ct = new BCTCChiTieu(5, 0, "5. Lợi nhuận gộp về bán hàng và cung cấp dịch vụ (20 = 10 - 11)", "20", "", 0, 0);
            // Rows 2 and 3 are codes 10 and 11. With 900 and 600 the gross profit row (code 20,
            // index 4) holds 300.
            ct.DauKy = (decimal)dtCTMucI.Rows[2]["MucI_DauKy"] - (decimal)dtCTMucI.Rows[3]["MucI_DauKy"];
            ct.CuoiKy = (decimal)dtCTMucI.Rows[2]["MucI_CuoiKy"] - (decimal)dtCTMucI.Rows[3]["MucI_CuoiKy"];
            dtCTMucI.Rows.Add(dtCTMucI.NewRow());
            dtCTMucI.Rows[i]["MucI_ID"] = ct.ID;
            dtCTMucI.Rows[i]["MucI_Ten"] = ct.Ten;
            dtCTMucI.Rows[i]["MucI_MaSo"] = ct.MaSo;
            dtCTMucI.Rows[i]["MucI_ThuyetMinh"] = ct.ThuyetMinh;
            dtCTMucI.Rows[i]["MucI_DauKy"] = ct.DauKy;
            dtCTMucI.Rows[i]["MucI_CuoiKy"] = ct.CuoiKy;
            dtCTMucI.Rows[i]["MucI_DauKyToString"] = ct.DauKyToString;
            dtCTMucI.Rows[i]["MucI_CuoiKyToString"] = ct.CuoiKyToString;
            i = dtCTMucI.Rows.Count;

            // Code 21 lands at row index 5.
            ct = new BCTCChiTieu(6, 0, "6. Doanh thu hoạt động tài chính", "21", "VI.26", 0, 0);
            ct.TaiKhoanIDs = "515";
            ct.caculateValues(toDate, fromDate);
            dtCTMucI.Rows.Add(dtCTMucI.NewRow());
            dtCTMucI.Rows[i]["MucI_ID"] = ct.ID;
            dtCTMucI.Rows[i]["MucI_Ten"] = ct.Ten;
            dtCTMucI.Rows[i]["MucI_MaSo"] = ct.MaSo;
            dtCTMucI.Rows[i]["MucI_ThuyetMinh"] = ct.ThuyetMinh;
            dtCTMucI.Rows[i]["MucI_DauKy"] = ct.DauKy;
            dtCTMucI.Rows[i]["MucI_CuoiKy"] = ct.CuoiKy;
            dtCTMucI.Rows[i]["MucI_DauKyToString"] = ct.DauKyToString;
            dtCTMucI.Rows[i]["MucI_CuoiKyToString"] = ct.CuoiKyToString;
            i = dtCTMucI.Rows.Count;

            // Code 22 lands at row index 6. Its ID 7 is the value the sub-line below refers to.
            ct = new BCTCChiTieu(7, 0, "7. Chi phí tài chính", "22", "VI.28", 0, 0);
            ct.TaiKhoanIDs = "635";
            ct.caculateValues(toDate, fromDate);
            dtCTMucI.Rows.Add(dtCTMucI.NewRow());
            dtCTMucI.Rows[i]["MucI_ID"] = ct.ID;
            dtCTMucI.Rows[i]["MucI_Ten"] = ct.Ten;
            dtCTMucI.Rows[i]["MucI_MaSo"] = ct.MaSo;
            dtCTMucI.Rows[i]["MucI_ThuyetMinh"] = ct.ThuyetMinh;
            dtCTMucI.Rows[i]["MucI_DauKy"] = ct.DauKy;
            dtCTMucI.Rows[i]["MucI_CuoiKy"] = ct.CuoiKy;
            dtCTMucI.Rows[i]["MucI_DauKyToString"] = ct.DauKyToString;
            dtCTMucI.Rows[i]["MucI_CuoiKyToString"] = ct.CuoiKyToString;
            i = dtCTMucI.Rows.Count;

            // The sub-line goes to dtCTMucII and advances only k, so i still points at index 7 for
            // the next main line. The row's parent link comes from ct.chaID, and the constructor
            // here receives 7, the ID of the code 22 line. The empty TaiKhoanIDs string is passed
            // as is to caculateValues.
            ct = new BCTCChiTieu(1, 7, "- Trong đó: Chi phí lãi vay", "23", "", 0, 0);
            ct.TaiKhoanIDs = "";
            ct.caculateValues(toDate, fromDate);
            dtCTMucII.Rows.Add(dtCTMucII.NewRow());
            // MucI_ID is filled from chaID, not ID. This links the sub-line to its parent line
            // rather than to itself.
            dtCTMucII.Rows[k]["MucI_ID"] = ct.chaID;
            dtCTMucII.Rows[k]["MucII_ID"] = ct.ID;
            dtCTMucII.Rows[k]["MucII_Ten"] = ct.Ten;
            dtCTMucII.Rows[k]["MucII_MaSo"] = ct.MaSo;
            dtCTMucII.Rows[k]["MucII_ThuyetMinh"] = ct.ThuyetMinh;
            dtCTMucII.Rows[k]["MucII_DauKy"] = ct.DauKy;
            dtCTMucII.Rows[k]["MucII_CuoiKy"] = ct.CuoiKy;
            dtCTMucII.Rows[k]["MucII_DauKyToString"] = ct.DauKyToString;
            dtCTMucII.Rows[k]["MucII_CuoiKyToString"] = ct.CuoiKyToString;
            // k becomes 1. No further sub-lines are added in this method.
            k = dtCTMucII.Rows.Count;

            // Code 24 lands at row index 7, directly after code 22, because the sub-line did not
            // use an index in this table.
            ct = new BCTCChiTieu(8, 0, "8. Chi phí bán hàng", "24", "", 0, 0);
            ct.TaiKhoanIDs = "641";
            ct.caculateValues(toDate, fromDate);
            dtCTMucI.Rows.Add(dtCTMucI.NewRow());
            dtCTMucI.Rows[i]["MucI_ID"] = ct.ID;
            dtCTMucI.Rows[i]["MucI_Ten"] = ct.Ten;
            dtCTMucI.Rows[i]["MucI_MaSo"] = ct.MaSo;
            dtCTMucI.Rows[i]["MucI_ThuyetMinh"] = ct.ThuyetMinh;
            dtCTMucI.Rows[i]["MucI_DauKy"] = ct.DauKy;
            dtCTMucI.Rows[i]["MucI_CuoiKy"] = ct.CuoiKy;
            dtCTMucI.Rows[i]["MucI_DauKyToString"] = ct.DauKyToString;
            dtCTMucI.Rows[i]["MucI_CuoiKyToString"] = ct.CuoiKyToString;
            i = dtCTMucI.Rows.Count;

            // Code 25 lands at row index 8.
            ct = new BCTCChiTieu(9, 0, "9. Chi phí quản lý doanh nghiệp", "25", "", 0, 0);
            ct.TaiKhoanIDs = "642";
            ct.caculateValues(toDate, fromDate);
            dtCTMucI.Rows.Add(dtCTMucI.NewRow());
            dtCTMucI.Rows[i]["MucI_ID"] = ct.ID;
            dtCTMucI.Rows[i]["MucI_Ten"] = ct.Ten;
            dtCTMucI.Rows[i]["MucI_MaSo"] = ct.MaSo;
            dtCTMucI.Rows[i]["MucI_ThuyetMinh"] = ct.ThuyetMinh;
            dtCTMucI.Rows[i]["MucI_DauKy"] = ct.DauKy;
            dtCTMucI.Rows[i]["MucI_CuoiKy"] = ct.CuoiKy;
            dtCTMucI.Rows[i]["MucI_DauKyToString"] = ct.DauKyToString;
            dtCTMucI.Rows[i]["MucI_CuoiKyToString"] = ct.CuoiKyToString;
            i = dtCTMucI.Rows.Count;

            ct = new BCTCChiTieu(10, 0, "10 Lợi nhuận thuần từ hoạt động velletix doanh {30 = 20 + (21 - 22) - (24 + 25)}", "30", "", 0, 0);
            // Rows 4 to 8 are codes 20, 21, 22, 24 and 25. Adding 21 and subtracting 22, 24 and 25
            // one by one equals the shown formula 20 + (21 - 22) - (24 + 25). Example: 300 + 50 -
            // 30 - 100 - 70 = 150, stored at row index 9.
            ct.DauKy = (decimal)dtCTMucI.Rows[4]["MucI_DauKy"] + (decimal)dtCTMucI.Rows[5]["MucI_DauKy"] - (decimal)dtCTMucI.Rows[6]["MucI_DauKy"] - (decimal)dtCTMucI.Rows[7]["MucI_DauKy"] - (decimal)dtCTMucI.Rows[8]["MucI_DauKy"];
            ct.CuoiKy = (decimal)dtCTMucI.Rows[4]["MucI_CuoiKy"] + (decimal)dtCTMucI.Rows[5]["MucI_CuoiKy"] - (decimal)dtCTMucI.Rows[6]["MucI_CuoiKy"] - (decimal)dtCTMucI.Rows[7]["MucI_CuoiKy"] - (decimal)dtCTMucI.Rows[8]["MucI_CuoiKy"];
            dtCTMucI.Rows.Add(dtCTMucI.NewRow());
            dtCTMucI.Rows[i]["MucI_ID"] = ct.ID;
            dtCTMucI.Rows[i]["MucI_Ten"] = ct.Ten;
            dtCTMucI.Rows[i]["MucI_MaSo"] = ct.MaSo;
            dtCTMucI.Rows[i]["MucI_ThuyetMinh"] = ct.ThuyetMinh;
            dtCTMucI.Rows[i]["MucI_DauKy"] = ct.DauKy;
            dtCTMucI.Rows[i]["MucI_CuoiKy"] = ct.CuoiKy;
            dtCTMucI.Rows[i]["MucI_DauKyToString"] = ct.DauKyToString;
            dtCTMucI.Rows[i]["MucI_CuoiKyToString"] = ct.CuoiKyToString;
            i = dtCTMucI.Rows.Count;

            // Code 31 lands at row index 10.
            ct = new BCTCChiTieu(11, 0, "11. Thu nhập khác", "31", "", 0, 0);
            ct.TaiKhoanIDs = "711";
            ct.caculateValues(toDate, fromDate);
            dtCTMucI.Rows.Add(dtCTMucI.NewRow());
            dtCTMucI.Rows[i]["MucI_ID"] = ct.ID;
            dtCTMucI.Rows[i]["MucI_Ten"] = ct.Ten;
            dtCTMucI.Rows[i]["MucI_MaSo"] = ct.MaSo;
            dtCTMucI.Rows[i]["MucI_ThuyetMinh"] = ct.ThuyetMinh;
            dtCTMucI.Rows[i]["MucI_DauKy"] = ct.DauKy;
            dtCTMucI.Rows[i]["MucI_CuoiKy"] = ct.CuoiKy;
            dtCTMucI.Rows[i]["MucI_DauKyToString"] = ct.DauKyToString;
            dtCTMucI.Rows[i]["MucI_CuoiKyToString"] = ct.CuoiKyToString;
            i = dtCTMucI.Rows.Count;

            // Code 32 lands at row index 11.
            ct = new BCTCChiTieu(12, 0, "12. Chi phí khác", "32", "", 0, 0);
            ct.TaiKhoanIDs = "811";
            ct.caculateValues(toDate, fromDate);
            dtCTMucI.Rows.Add(dtCTMucI.NewRow());
            dtCTMucI.Rows[i]["MucI_ID"] = ct.ID;
            dtCTMucI.Rows[i]["MucI_Ten"] = ct.Ten;
            dtCTMucI.Rows[i]["MucI_MaSo"] = ct.MaSo;
            dtCTMucI.Rows[i]["MucI_ThuyetMinh"] = ct.ThuyetMinh;
            dtCTMucI.Rows[i]["MucI_DauKy"] = ct.DauKy;
            dtCTMucI.Rows[i]["MucI_CuoiKy"] = ct.CuoiKy;
            dtCTMucI.Rows[i]["MucI_DauKyToString"] = ct.DauKyToString;
            dtCTMucI.Rows[i]["MucI_CuoiKyToString"] = ct.CuoiKyToString;
            i = dtCTMucI.Rows.Count;

            ct = new BCTCChiTieu(13, 0, "13. Lợi nhuận khác (40 = 31 - 32)", "40", "", 0, 0);
            // Rows 10 and 11 are codes 31 and 32. Example: 40 - 15 = 25, stored as code 40 at row
            // index 12.
            ct.DauKy = (decimal)dtCTMucI.Rows[10]["MucI_DauKy"] - (decimal)dtCTMucI.Rows[11]["MucI_DauKy"];
            ct.CuoiKy = (decimal)dtCTMucI.Rows[10]["MucI_CuoiKy"] - (decimal)dtCTMucI.Rows[11]["MucI_CuoiKy"];
            dtCTMucI.Rows.Add(dtCTMucI.NewRow());
            dtCTMucI.Rows[i]["MucI_ID"] = ct.ID;
            dtCTMucI.Rows[i]["MucI_Ten"] = ct.Ten;
            dtCTMucI.Rows[i]["MucI_MaSo"] = ct.MaSo;
            dtCTMucI.Rows[i]["MucI_ThuyetMinh"] = ct.ThuyetMinh;
            dtCTMucI.Rows[i]["MucI_DauKy"] = ct.DauKy;
            dtCTMucI.Rows[i]["MucI_CuoiKy"] = ct.CuoiKy;
            dtCTMucI.Rows[i]["MucI_DauKyToString"] = ct.DauKyToString;
            dtCTMucI.Rows[i]["MucI_CuoiKyToString"] = ct.CuoiKyToString;
            i = dtCTMucI.Rows.Count;

            ct = new BCTCChiTieu(14, 0, "14. Tổng lợi nhuận kế toán trước thuế (50 = 30 + 40)", "50", "", 0, 0);
            // Rows 9 and 12 are codes 30 and 40. Continuing the examples, 150 + 25 = 175, stored
            // as code 50 at row index 13.
            ct.DauKy = (decimal)dtCTMucI.Rows[9]["MucI_DauKy"] + (decimal)dtCTMucI.Rows[12]["MucI_DauKy"];
            ct.CuoiKy = (decimal)dtCTMucI.Rows[9]["MucI_CuoiKy"] + (decimal)dtCTMucI.Rows[12]["MucI_CuoiKy"];
            dtCTMucI.Rows.Add(dtCTMucI.NewRow());
            dtCTMucI.Rows[i]["MucI_ID"] = ct.ID;
            dtCTMucI.Rows[i]["MucI_Ten"] = ct.Ten;
            dtCTMucI.Rows[i]["MucI_MaSo"] = ct.MaSo;
            dtCTMucI.Rows[i]["MucI_ThuyetMinh"] = ct.ThuyetMinh;
            dtCTMucI.Rows[i]["MucI_DauKy"] = ct.DauKy;
            dtCTMucI.Rows[i]["MucI_CuoiKy"] = ct.CuoiKy;
            dtCTMucI.Rows[i]["MucI_DauKyToString"] = ct.DauKyToString;
            dtCTMucI.Rows[i]["MucI_CuoiKyToString"] = ct.CuoiKyToString;
            i = dtCTMucI.Rows.Count;

            // Code 51 lands at row index 14. Its account list holds only 8211.
            ct = new BCTCChiTieu(15, 0, "15. Chi phí thuế TNDN hiện hành", "51", "VI.30", 0, 0);
            ct.TaiKhoanIDs = "8211";
            ct.caculateValues(toDate, fromDate);
            dtCTMucI.Rows.Add(dtCTMucI.NewRow());
            dtCTMucI.Rows[i]["MucI_ID"] = ct.ID;
            dtCTMucI.Rows[i]["MucI_Ten"] = ct.Ten;
            dtCTMucI.Rows[i]["MucI_MaSo"] = ct.MaSo;
            dtCTMucI.Rows[i]["MucI_ThuyetMinh"] = ct.ThuyetMinh;
            dtCTMucI.Rows[i]["MucI_DauKy"] = ct.DauKy;
            dtCTMucI.Rows[i]["MucI_CuoiKy"] = ct.CuoiKy;
            dtCTMucI.Rows[i]["MucI_DauKyToString"] = ct.DauKyToString;
            dtCTMucI.Rows[i]["MucI_CuoiKyToString"] = ct.CuoiKyToString;
            i = dtCTMucI.Rows.Count;

            // Code 52 lands at row index 15 and uses only account 8212.
            ct = new BCTCChiTieu(16, 0, "16. Chi phí thuế TNDN hoãn lại", "52", "VI.30", 0, 0);
            ct.TaiKhoanIDs = "8212";
            ct.caculateValues(toDate, fromDate);
            dtCTMucI.Rows.Add(dtCTMucI.NewRow());
            dtCTMucI.Rows[i]["MucI_ID"] = ct.ID;
            dtCTMucI.Rows[i]["MucI_Ten"] = ct.Ten;
            dtCTMucI.Rows[i]["MucI_MaSo"] = ct.MaSo;
            dtCTMucI.Rows[i]["MucI_ThuyetMinh"] = ct.ThuyetMinh;
            dtCTMucI.Rows[i]["MucI_DauKy"] = ct.DauKy;
            dtCTMucI.Rows[i]["MucI_CuoiKy"] = ct.CuoiKy;
            dtCTMucI.Rows[i]["MucI_DauKyToString"] = ct.DauKyToString;
            dtCTMucI.Rows[i]["MucI_CuoiKyToString"] = ct.CuoiKyToString;
            i = dtCTMucI.Rows.Count;

            ct = new BCTCChiTieu(17, 0, "17. Lợi nhuận sau thuế thu nhập doanh nghiệp(60 = 50 – 51 - 52)", "60", "", 0, 0);
            // Rows 13, 14 and 15 are codes 50, 51 and 52. Example: 175 - 35 - 5 = 135, stored as
            // code 60 at row index 16.
            ct.DauKy = (decimal)dtCTMucI.Rows[13]["MucI_DauKy"] - (decimal)dtCTMucI.Rows[14]["MucI_DauKy"] - (decimal)dtCTMucI.Rows[15]["MucI_DauKy"];
            ct.CuoiKy = (decimal)dtCTMucI.Rows[13]["MucI_CuoiKy"] - (decimal)dtCTMucI.Rows[14]["MucI_CuoiKy"] - (decimal)dtCTMucI.Rows[15]["MucI_CuoiKy"];
            dtCTMucI.Rows.Add(dtCTMucI.NewRow());
            dtCTMucI.Rows[i]["MucI_ID"] = ct.ID;
            dtCTMucI.Rows[i]["MucI_Ten"] = ct.Ten;
            dtCTMucI.Rows[i]["MucI_MaSo"] = ct.MaSo;
            dtCTMucI.Rows[i]["MucI_ThuyetMinh"] = ct.ThuyetMinh;
            dtCTMucI.Rows[i]["MucI_DauKy"] = ct.DauKy;
            dtCTMucI.Rows[i]["MucI_CuoiKy"] = ct.CuoiKy;
            dtCTMucI.Rows[i]["MucI_DauKyToString"] = ct.DauKyToString;
            dtCTMucI.Rows[i]["MucI_CuoiKyToString"] = ct.CuoiKyToString;
            i = dtCTMucI.Rows.Count;

            // This line sets no TaiKhoanIDs before calling caculateValues. Whatever that call
            // produces for an unset account list is stored at row index 17.
            ct = new BCTCChiTieu(18, 0, "18. Lãi cơ bản trên cổ phiếu (*)", "70", "", 0, 0);
            ct.caculateValues(toDate, fromDate);
            dtCTMucI.Rows.Add(dtCTMucI.NewRow());
            dtCTMucI.Rows[i]["MucI_ID"] = ct.ID;
            dtCTMucI.Rows[i]["MucI_Ten"] = ct.Ten;
            dtCTMucI.Rows[i]["MucI_MaSo"] = ct.MaSo;
            dtCTMucI.Rows[i]["MucI_ThuyetMinh"] = ct.ThuyetMinh;
            dtCTMucI.Rows[i]["MucI_DauKy"] = ct.DauKy;
            dtCTMucI.Rows[i]["MucI_CuoiKy"] = ct.CuoiKy;
            dtCTMucI.Rows[i]["MucI_DauKyToString"] = ct.DauKyToString;
            dtCTMucI.Rows[i]["MucI_CuoiKyToString"] = ct.CuoiKyToString;
            // At this point dtCTMucI holds 18 rows and dtCTMucII holds 1.
            i = dtCTMucI.Rows.Count;

            #endregion

            #region Hiển thị báo cáo

            // The template receives the whole DataSet in one call.
            ReportTemplates.BaoCaoTaiChinh.RptBaoCaoKQHDVelletixDoanh rptBaoCao = new ReportTemplates.BaoCaoTaiChinh.RptBaoCaoKQHDVelletixDoanh();
            // The DataSet is fully populated before this call; nothing is added to it afterwards.
            rptBaoCao.SetDataSource(ds);
            // The form receives the bound report and the window title.
            ReportTemplates.FrmPrintReport frm = new ReportTemplates.FrmPrintReport(rptBaoCao, "Báo cáo kết quả hoạt động velletix doanh");
            // Show is non-modal, so DisplayReport returns as soon as the form appears.
            frm.Show();
            // TopMost is set after Show, which keeps the report window above the other windows
            // once it is open.
            frm.TopMost = true;

            #endregion

        }
    }
}
