/*
 * Builds and shows the direct-method cash flow statement for one year. DisplayReport works out a
 * year-end date and the previous year-end date. It then fills a DataSet with a top-level table of
 * section and total rows and a child table of detail rows, and each child row names its parent
 * through the MucI_ID column. Each line item is a BCTCChiTieu object: it is given a sequence
 * number, a parent number, a caption and a code, its values are computed for the two dates, and it
 * is copied into a new row. The totals 50 and 70 are summed from rows already written, so the
 * order of the blocks matters. The finished DataSet is bound to a Crystal report and shown in a
 * print form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using ReportTemplates;
using ReportTemplates.BaoCaoTaiChinh;
using System.Globalization;

namespace ReportGenerators.BaoCaoTaiChinh
{
    /// <summary>
    /// Has no state of its own; everything happens inside the static DisplayReport, so each call
    /// builds a fresh DataSet and a fresh report window.
    /// </summary>
    public class BCLuuChuyenTienTeTrucTiep
    {
        /// <summary>
        /// Writes each line item by the same steps: create the BCTCChiTieu, compute it, append an
        /// empty row, fill that row, then reset the counter from Rows.Count. Top-level rows go to
        /// dtCTMucI and detail rows to dtCTMucII. A detail row's parent number is the top-level
        /// counter right after its section row was added. Returns as soon as the non-modal form is
        /// shown.
        /// </summary>
        public static void DisplayReport(int Year)
        {
            // The vi-VN culture reads the text as day/month/year, so for Year = 2024 the string
            // "31/12/2024" gives 31 December 2024. If the text does not form a valid date, Parse
            // throws FormatException and no report is built.
            DateTime NgayKetThuc = DateTime.Parse("31/12/" + Year.ToString() , new CultureInfo("vi-VN"));
            // The start date is the year-end one year earlier, not 1 January. For Year = 2024 this
            // gives 31 December 2023, so the period runs between two consecutive year-ends.
            DateTime NgayBatDau = DateTime.Parse("31/12/" + (Year -1).ToString(), new CultureInfo("vi-VN"));        

            // One DataSet carries all three tables to the report in a single SetDataSource call.
            DataSet dsData = new DataSet();
            // Columns added by name only default to string. This table holds the header fields,
            // such as the unit name, its address, the year, the unit of measure and the date the
            // report was made.
            DataTable tblBCTCInfo = new DataTable("dtBCTCInfo");
            tblBCTCInfo.Columns.Add("TenDV");
            tblBCTCInfo.Columns.Add("DiaChiDV");
            tblBCTCInfo.Columns.Add("Nam");
            tblBCTCInfo.Columns.Add("DVTinh");
            tblBCTCInfo.Columns.Add("NgayLap");

            // Top-level table: holds sections I, II and III and the rows 50, 60 and 70. The two
            // value columns are typed decimal because rows 50 and 70 cast them back to decimal to
            // add them up. The ToString columns hold the text the object gives for those values.
            DataTable tblCTMucI = new DataTable("dtCTMucI");
            tblCTMucI.Columns.Add("MucI_ID");
            tblCTMucI.Columns.Add("MucI_Ten");
            tblCTMucI.Columns.Add("MucI_MaSo");
            tblCTMucI.Columns.Add("MucI_ThuyetMinh");
            tblCTMucI.Columns.Add("MucI_DauKy", typeof(decimal));
            tblCTMucI.Columns.Add("MucI_CuoiKy", typeof(decimal));
            tblCTMucI.Columns.Add("MucI_DauKyToString");
            tblCTMucI.Columns.Add("MucI_CuoiKyToString");
            

            // Detail table: MucI_ID repeats the parent's number, which is how each detail row is
            // tied to its section row. For example, all seven items 01 to 07 carry the number of
            // section I.
            DataTable tblCTMucII = new DataTable("dtCTMucII");
            tblCTMucII.Columns.Add("MucI_ID");
            tblCTMucII.Columns.Add("MucII_ID");
            tblCTMucII.Columns.Add("MucII_Ten");
            tblCTMucII.Columns.Add("MucII_MaSo");
            tblCTMucII.Columns.Add("MucII_ThuyetMinh");
            tblCTMucII.Columns.Add("MucII_DauKy", typeof(decimal));
            tblCTMucII.Columns.Add("MucII_CuoiKy", typeof(decimal));
            tblCTMucII.Columns.Add("MucII_DauKyToString");
            tblCTMucII.Columns.Add("MucII_CuoiKyToString"); 


            // Table names are fixed in each DataTable constructor. Renaming a table or a column
            // changes the names the report's data source sees.
            dsData.Tables.Add(tblBCTCInfo);
            dsData.Tables.Add(tblCTMucI);
            dsData.Tables.Add(tblCTMucII);

            // Both counters must equal the current row count of their table before each block.
            // Rows[counter] then points at the row just appended, and counter + 1 is the new
            // item's number counted from 1.
            int iTableIndex = 0 ;
            int iTableII = 0;

            // Section I: the counter is 0, so its number is 1, and parent 0 marks a top-level row.
            BCTCChiTieu cTieu = new BCTCChiTieu(iTableIndex + 1, 0, "I. Lưu chuyển tiền thuần từ hoạt động velletix doanh", "20", "", 0, 0);
            cTieu.TaiKhoanIDs = "";
            // Top-level rows pass the start date first and the end date second. The detail rows
            // below pass them in the opposite order; any new block should copy the order used by
            // its own kind of row.
            cTieu.caculateValues(NgayBatDau, NgayKetThuc);
            // An empty row is appended first and then filled through the indexer. Because
            // iTableIndex equals the row count before the append, Rows[iTableIndex] is exactly
            // that new row.
            tblCTMucI.Rows.Add(tblCTMucI.NewRow());
            tblCTMucI.Rows[iTableIndex]["MucI_ID"] = cTieu.ID;
            tblCTMucI.Rows[iTableIndex]["MucI_Ten"] = cTieu.Ten;
            tblCTMucI.Rows[iTableIndex]["MucI_MaSo"] = cTieu.MaSo;
            tblCTMucI.Rows[iTableIndex]["MucI_ThuyetMinh"] = cTieu.ThuyetMinh;
            tblCTMucI.Rows[iTableIndex]["MucI_DauKy"] = cTieu.DauKy;
            tblCTMucI.Rows[iTableIndex]["MucI_CuoiKy"] = cTieu.CuoiKy;
            tblCTMucI.Rows[iTableIndex]["MucI_DauKyToString"] = cTieu.DauKyToString;
            tblCTMucI.Rows[iTableIndex]["MucI_CuoiKyToString"] = cTieu.CuoiKyToString;
            // Now 1, which is both the row count and section I's number, so the detail rows that
            // follow get parent 1.
            iTableIndex = tblCTMucI.Rows.Count;
            //===========================================================
            cTieu = new BCTCChiTieu(iTableII + 1, iTableIndex, "1. Tiền thu từ bán hàng, cung cấp dịch vụ và doanh thu khác", "01", "", 0, 0);
            cTieu.TaiKhoanIDs = "";
            // Detail rows pass the end date first and the start date second, the reverse of the
            // top-level rows.
            cTieu.caculateValues(NgayKetThuc, NgayBatDau);
            tblCTMucII.Rows.Add(tblCTMucII.NewRow());
            // The parent number came from iTableIndex when the object was built. Here it is 1,
            // linking item 01 to section I.
            tblCTMucII.Rows[iTableII]["MucI_ID"] = cTieu.chaID;
            tblCTMucII.Rows[iTableII]["MucII_ID"] = cTieu.ID;
            tblCTMucII.Rows[iTableII]["MucII_Ten"] = cTieu.Ten;
            tblCTMucII.Rows[iTableII]["MucII_MaSo"] = cTieu.MaSo;
            tblCTMucII.Rows[iTableII]["MucII_ThuyetMinh"] = cTieu.ThuyetMinh;
            tblCTMucII.Rows[iTableII]["MucII_DauKy"] = cTieu.DauKy;
            tblCTMucII.Rows[iTableII]["MucII_CuoiKy"] = cTieu.CuoiKy;
            tblCTMucII.Rows[iTableII]["MucII_DauKyToString"] = cTieu.DauKyToString;
            tblCTMucII.Rows[iTableII]["MucII_CuoiKyToString"] = cTieu.CuoiKyToString;
            // After item 01 the counter is 1, so item 02 is numbered 2. The numbering runs across
            // sections and does not restart under each parent.
            iTableII = tblCTMucII.Rows.Count;
            //===========================================================
            cTieu = new BCTCChiTieu(iTableII + 1, iTableIndex, "2. Tiền chi trả cho người cung cấp hàng hóa và dịch vụ", "02", "", 0, 0);
            cTieu.TaiKhoanIDs = "";
            cTieu.caculateValues(NgayKetThuc, NgayBatDau);
            tblCTMucII.Rows.Add(tblCTMucII.NewRow());
            tblCTMucII.Rows[iTableII]["MucI_ID"] = cTieu.chaID;
            tblCTMucII.Rows[iTableII]["MucII_ID"] = cTieu.ID;
            tblCTMucII.Rows[iTableII]["MucII_Ten"] = cTieu.Ten;
            tblCTMucII.Rows[iTableII]["MucII_MaSo"] = cTieu.MaSo;
            tblCTMucII.Rows[iTableII]["MucII_ThuyetMinh"] = cTieu.ThuyetMinh;
            tblCTMucII.Rows[iTableII]["MucII_DauKy"] = cTieu.DauKy;
            tblCTMucII.Rows[iTableII]["MucII_CuoiKy"] = cTieu.CuoiKy;
            tblCTMucII.Rows[iTableII]["MucII_DauKyToString"] = cTieu.DauKyToString;
            tblCTMucII.Rows[iTableII]["MucII_CuoiKyToString"] = cTieu.CuoiKyToString;
            iTableII = tblCTMucII.Rows.Count;
            //===========================================================
            cTieu = new BCTCChiTieu(iTableII + 1, iTableIndex, "3. Tiền chi trả cho người lao động", "03", "", 0, 0);
            cTieu.TaiKhoanIDs = "";
            cTieu.caculateValues(NgayKetThuc, NgayBatDau);
            tblCTMucII.Rows.Add(tblCTMucII.NewRow());
            tblCTMucII.Rows[iTableII]["MucI_ID"] = cTieu.chaID;
            tblCTMucII.Rows[iTableII]["MucII_ID"] = cTieu.ID;
            tblCTMucII.Rows[iTableII]["MucII_Ten"] = cTieu.Ten;
            tblCTMucII.Rows[iTableII]["MucII_MaSo"] = cTieu.MaSo;
            tblCTMucII.Rows[iTableII]["MucII_ThuyetMinh"] = cTieu.ThuyetMinh;
            tblCTMucII.Rows[iTableII]["MucII_DauKy"] = cTieu.DauKy;
            tblCTMucII.Rows[iTableII]["MucII_CuoiKy"] = cTieu.CuoiKy;
            tblCTMucII.Rows[iTableII]["MucII_DauKyToString"] = cTieu.DauKyToString;
            tblCTMucII.Rows[iTableII]["MucII_CuoiKyToString"] = cTieu.CuoiKyToString;
            iTableII = tblCTMucII.Rows.Count;
            //===========================================================
            cTieu = new BCTCChiTieu(iTableII + 1, iTableIndex, "4. Tiền chi trả lãi vay", "04", "", 0, 0);
            cTieu.TaiKhoanIDs = "";
            cTieu.caculateValues(NgayKetThuc, NgayBatDau);
            tblCTMucII.Rows.Add(tblCTMucII.NewRow());
            tblCTMucII.Rows[iTableII]["MucI_ID"] = cTieu.chaID;
            tblCTMucII.Rows[iTableII]["MucII_ID"] = cTieu.ID;
            tblCTMucII.Rows[iTableII]["MucII_Ten"] = cTieu.Ten;
            tblCTMucII.Rows[iTableII]["MucII_MaSo"] = cTieu.MaSo;
            tblCTMucII.Rows[iTableII]["MucII_ThuyetMinh"] = cTieu.ThuyetMinh;
            tblCTMucII.Rows[iTableII]["MucII_DauKy"] = cTieu.DauKy;
            tblCTMucII.Rows[iTableII]["MucII_CuoiKy"] = cTieu.CuoiKy;
            tblCTMucII.Rows[iTableII]["MucII_DauKyToString"] = cTieu.DauKyToString;
            tblCTMucII.Rows[iTableII]["MucII_CuoiKyToString"] = cTieu.CuoiKyToString;
            iTableII = tblCTMucII.Rows.Count;
            //===========================================================
            cTieu = new BCTCChiTieu(iTableII + 1, iTableIndex, "5. Tiền chi nộp thuế thu nhập doanh nghiệp ", "05", "", 0, 0);
            cTieu.TaiKhoanIDs = "";
            cTieu.caculateValues(NgayKetThuc, NgayBatDau);
            tblCTMucII.Rows.Add(tblCTMucII.NewRow());
            tblCTMucII.Rows[iTableII]["MucI_ID"] = cTieu.chaID;
            tblCTMucII.Rows[iTableII]["MucII_ID"] = cTieu.ID;
            tblCTMucII.Rows[iTableII]["MucII_Ten"] = cTieu.Ten;
            tblCTMucII.Rows[iTableII]["MucII_MaSo"] = cTieu.MaSo;
            tblCTMucII.Rows[iTableII]["MucII_ThuyetMinh"] = cTieu.ThuyetMinh;
            tblCTMucII.Rows[iTableII]["MucII_DauKy"] = cTieu.DauKy;
            tblCTMucII.Rows[iTableII]["MucII_CuoiKy"] = cTieu.CuoiKy;
            tblCTMucII.Rows[iTableII]["MucII_DauKyToString"] = cTieu.DauKyToString;
            tblCTMucII.Rows[iTableII]["MucII_CuoiKyToString"] = cTieu.CuoiKyToString;
            iTableII = tblCTMucII.Rows.Count;
            //===========================================================
            cTieu = new BCTCChiTieu(iTableII + 1, iTableIndex, "6. Tiền thu khác từ hoạt động velletix doanh", "06", "", 0, 0);
            cTieu.TaiKhoanIDs = "";
            cTieu.caculateValues(NgayKetThuc, NgayBatDau);
            tblCTMucII.Rows.Add(tblCTMucII.NewRow());
            tblCTMucII.Rows[iTableII]["MucI_ID"] = cTieu.chaID;
            tblCTMucII.Rows[iTableII]["MucII_ID"] = cTieu.ID;
            tblCTMucII.Rows[iTableII]["MucII_Ten"] = cTieu.Ten;
            tblCTMucII.Rows[iTableII]["MucII_MaSo"] = cTieu.MaSo;
            tblCTMucII.Rows[iTableII]["MucII_ThuyetMinh"] = cTieu.ThuyetMinh;
            tblCTMucII.Rows[iTableII]["MucII_DauKy"] = cTieu.DauKy;
            tblCTMucII.Rows[iTableII]["MucII_CuoiKy"] = cTieu.CuoiKy;
            tblCTMucII.Rows[iTableII]["MucII_DauKyToString"] = cTieu.DauKyToString;
            tblCTMucII.Rows[iTableII]["MucII_CuoiKyToString"] = cTieu.CuoiKyToString;
            iTableII = tblCTMucII.Rows.Count;
            //===========================================================
            cTieu = new BCTCChiTieu(iTableII + 1, iTableIndex, "7. Tiền chi khác cho hoạt động velletix doanh", "07", "", 0, 0);
            cTieu.TaiKhoanIDs = "";
            cTieu.caculateValues(NgayKetThuc, NgayBatDau);
            tblCTMucII.Rows.Add(tblCTMucII.NewRow());
            tblCTMucII.Rows[iTableII]["MucI_ID"] = cTieu.chaID;
            tblCTMucII.Rows[iTableII]["MucII_ID"] = cTieu.ID;
            tblCTMucII.Rows[iTableII]["MucII_Ten"] = cTieu.Ten;
            tblCTMucII.Rows[iTableII]["MucII_MaSo"] = cTieu.MaSo;
            tblCTMucII.Rows[iTableII]["MucII_ThuyetMinh"] = cTieu.ThuyetMinh;
            tblCTMucII.Rows[iTableII]["MucII_DauKy"] = cTieu.DauKy;
            tblCTMucII.Rows[iTableII]["MucII_CuoiKy"] = cTieu.CuoiKy;
            tblCTMucII.Rows[iTableII]["MucII_DauKyToString"] = cTieu.DauKyToString;
            tblCTMucII.Rows[iTableII]["MucII_CuoiKyToString"] = cTieu.CuoiKyToString;
            // Seven detail rows (01 to 07) now exist, so iTableII is 7 and the first item of
            // section II will be numbered 8.
            iTableII = tblCTMucII.Rows.Count;

            //===========================================================
            //===========================================================
            cTieu = new BCTCChiTieu(iTableIndex + 1, 0, "II. Lưu chuyển tiền từ hoạt động đầu tư", "30", "", 0, 0);
            cTieu.TaiKhoanIDs = "";
            // Same date order as section I, start date first.
            cTieu.caculateValues(NgayBatDau , NgayKetThuc);
            tblCTMucI.Rows.Add(tblCTMucI.NewRow());
            tblCTMucI.Rows[iTableIndex]["MucI_ID"] = cTieu.ID;
            tblCTMucI.Rows[iTableIndex]["MucI_Ten"] = cTieu.Ten;
            tblCTMucI.Rows[iTableIndex]["MucI_MaSo"] = cTieu.MaSo;
            tblCTMucI.Rows[iTableIndex]["MucI_ThuyetMinh"] = cTieu.ThuyetMinh;
            tblCTMucI.Rows[iTableIndex]["MucI_DauKy"] = cTieu.DauKy;
            tblCTMucI.Rows[iTableIndex]["MucI_CuoiKy"] = cTieu.CuoiKy;
            tblCTMucI.Rows[iTableIndex]["MucI_DauKyToString"] = cTieu.DauKyToString;
            tblCTMucI.Rows[iTableIndex]["MucI_CuoiKyToString"] = cTieu.CuoiKyToString;
            // Now 2, the number of section II, which items 21 to 27 below take as their parent.
            iTableIndex = tblCTMucI.Rows.Count;
            //===========================================================
            cTieu = new BCTCChiTieu(iTableII + 1, iTableIndex, "1.Tiền chi để mua sắm, xây dựng TSCĐ và các tài sản dài hạn khác", "21", "", 0, 0);
            cTieu.TaiKhoanIDs = "";
            cTieu.caculateValues(NgayKetThuc, NgayBatDau);
            tblCTMucII.Rows.Add(tblCTMucII.NewRow());
            tblCTMucII.Rows[iTableII]["MucI_ID"] = cTieu.chaID;
            tblCTMucII.Rows[iTableII]["MucII_ID"] = cTieu.ID;
            tblCTMucII.Rows[iTableII]["MucII_Ten"] = cTieu.Ten;
            tblCTMucII.Rows[iTableII]["MucII_MaSo"] = cTieu.MaSo;
            tblCTMucII.Rows[iTableII]["MucII_ThuyetMinh"] = cTieu.ThuyetMinh;
            tblCTMucII.Rows[iTableII]["MucII_DauKy"] = cTieu.DauKy;
            tblCTMucII.Rows[iTableII]["MucII_CuoiKy"] = cTieu.CuoiKy;
            tblCTMucII.Rows[iTableII]["MucII_DauKyToString"] = cTieu.DauKyToString;
            tblCTMucII.Rows[iTableII]["MucII_CuoiKyToString"] = cTieu.CuoiKyToString;
            iTableII = tblCTMucII.Rows.Count;
            //===========================================================
            cTieu = new BCTCChiTieu(iTableII + 1, iTableIndex, "2.Tiền thu từ thanh lý, nhượng bán TSCĐ và các tài sản dài hạn khác", "22", "", 0, 0);
            cTieu.TaiKhoanIDs = "";
            cTieu.caculateValues(NgayKetThuc, NgayBatDau);
            tblCTMucII.Rows.Add(tblCTMucII.NewRow());
            tblCTMucII.Rows[iTableII]["MucI_ID"] = cTieu.chaID;
            tblCTMucII.Rows[iTableII]["MucII_ID"] = cTieu.ID;
            tblCTMucII.Rows[iTableII]["MucII_Ten"] = cTieu.Ten;
            tblCTMucII.Rows[iTableII]["MucII_MaSo"] = cTieu.MaSo;
            tblCTMucII.Rows[iTableII]["MucII_ThuyetMinh"] = cTieu.ThuyetMinh;
            tblCTMucII.Rows[iTableII]["MucII_DauKy"] = cTieu.DauKy;
            tblCTMucII.Rows[iTableII]["MucII_CuoiKy"] = cTieu.CuoiKy;
            tblCTMucII.Rows[iTableII]["MucII_DauKyToString"] = cTieu.DauKyToString;
            tblCTMucII.Rows[iTableII]["MucII_CuoiKyToString"] = cTieu.CuoiKyToString;
            iTableII = tblCTMucII.Rows.Count;
            //===========================================================
            cTieu = new BCTCChiTieu(iTableII + 1, iTableIndex, "3.Tiền chi cho vay, mua các công cụ nợ của đơn vị khác", "23", "", 0, 0);
            cTieu.TaiKhoanIDs = "";
            cTieu.caculateValues(NgayKetThuc, NgayBatDau);
            tblCTMucII.Rows.Add(tblCTMucII.NewRow());
            tblCTMucII.Rows[iTableII]["MucI_ID"] = cTieu.chaID;
            tblCTMucII.Rows[iTableII]["MucII_ID"] = cTieu.ID;
            tblCTMucII.Rows[iTableII]["MucII_Ten"] = cTieu.Ten;
            tblCTMucII.Rows[iTableII]["MucII_MaSo"] = cTieu.MaSo;
            tblCTMucII.Rows[iTableII]["MucII_ThuyetMinh"] = cTieu.ThuyetMinh;
            tblCTMucII.Rows[iTableII]["MucII_DauKy"] = cTieu.DauKy;
            tblCTMucII.Rows[iTableII]["MucII_CuoiKy"] = cTieu.CuoiKy;
            tblCTMucII.Rows[iTableII]["MucII_DauKyToString"] = cTieu.DauKyToString;
            tblCTMucII.Rows[iTableII]["MucII_CuoiKyToString"] = cTieu.CuoiKyToString;
            iTableII = tblCTMucII.Rows.Count;
            //===========================================================
            cTieu = new BCTCChiTieu(iTableII + 1, iTableIndex, "4.Tiền thu hồi cho vay, bán lại các công cụ nợ của đơn vị khác", "24", "", 0, 0);
            cTieu.TaiKhoanIDs = "";
            cTieu.caculateValues(NgayKetThuc, NgayBatDau);
            tblCTMucII.Rows.Add(tblCTMucII.NewRow());
            tblCTMucII.Rows[iTableII]["MucI_ID"] = cTieu.chaID;
            tblCTMucII.Rows[iTableII]["MucII_ID"] = cTieu.ID;
            tblCTMucII.Rows[iTableII]["MucII_Ten"] = cTieu.Ten;
            tblCTMucII.Rows[iTableII]["MucII_MaSo"] = cTieu.MaSo;
            tblCTMucII.Rows[iTableII]["MucII_ThuyetMinh"] = cTieu.ThuyetMinh;
            tblCTMucII.Rows[iTableII]["MucII_DauKy"] = cTieu.DauKy;
            tblCTMucII.Rows[iTableII]["MucII_CuoiKy"] = cTieu.CuoiKy;
            tblCTMucII.Rows[iTableII]["MucII_DauKyToString"] = cTieu.DauKyToString;
            tblCTMucII.Rows[iTableII]["MucII_CuoiKyToString"] = cTieu.CuoiKyToString;
            iTableII = tblCTMucII.Rows.Count;
            //===========================================================
            cTieu = new BCTCChiTieu(iTableII + 1, iTableIndex, "5.Tiền chi đầu tư góp vốn vào đơn vị khác", "25", "", 0, 0);
            cTieu.TaiKhoanIDs = "";
            cTieu.caculateValues(NgayKetThuc, NgayBatDau);
            tblCTMucII.Rows.Add(tblCTMucII.NewRow());
            tblCTMucII.Rows[iTableII]["MucI_ID"] = cTieu.chaID;
            tblCTMucII.Rows[iTableII]["MucII_ID"] = cTieu.ID;
            tblCTMucII.Rows[iTableII]["MucII_Ten"] = cTieu.Ten;
            tblCTMucII.Rows[iTableII]["MucII_MaSo"] = cTieu.MaSo;
            tblCTMucII.Rows[iTableII]["MucII_ThuyetMinh"] = cTieu.ThuyetMinh;
            tblCTMucII.Rows[iTableII]["MucII_DauKy"] = cTieu.DauKy;
            tblCTMucII.Rows[iTableII]["MucII_CuoiKy"] = cTieu.CuoiKy;
            tblCTMucII.Rows[iTableII]["MucII_DauKyToString"] = cTieu.DauKyToString;
            tblCTMucII.Rows[iTableII]["MucII_CuoiKyToString"] = cTieu.CuoiKyToString;
            iTableII = tblCTMucII.Rows.Count;

            //===========================================================
            cTieu = new BCTCChiTieu(iTableII + 1, iTableIndex, "6.Tiền thu hồi đầu tư góp vốn vào đơn vị khác", "26", "", 0, 0);
            cTieu.TaiKhoanIDs = "";
            cTieu.caculateValues(NgayKetThuc, NgayBatDau);
            tblCTMucII.Rows.Add(tblCTMucII.NewRow());
            tblCTMucII.Rows[iTableII]["MucI_ID"] = cTieu.chaID;
            tblCTMucII.Rows[iTableII]["MucII_ID"] = cTieu.ID;
            tblCTMucII.Rows[iTableII]["MucII_Ten"] = cTieu.Ten;
            tblCTMucII.Rows[iTableII]["MucII_MaSo"] = cTieu.MaSo;
            tblCTMucII.Rows[iTableII]["MucII_ThuyetMinh"] = cTieu.ThuyetMinh;
            tblCTMucII.Rows[iTableII]["MucII_DauKy"] = cTieu.DauKy;
            tblCTMucII.Rows[iTableII]["MucII_CuoiKy"] = cTieu.CuoiKy;
            tblCTMucII.Rows[iTableII]["MucII_DauKyToString"] = cTieu.DauKyToString;
            tblCTMucII.Rows[iTableII]["MucII_CuoiKyToString"] = cTieu.CuoiKyToString;
            iTableII = tblCTMucII.Rows.Count;

             //===========================================================
            cTieu = new BCTCChiTieu(iTableII + 1, iTableIndex, "7.Tiền thu lãi cho vay, cổ tức và lợi nhuận được chia","27","",0,0);
            cTieu.TaiKhoanIDs = "";
            cTieu.caculateValues(NgayKetThuc, NgayBatDau);
            tblCTMucII.Rows.Add(tblCTMucII.NewRow());
            tblCTMucII.Rows[iTableII]["MucI_ID"] = cTieu.chaID;
            tblCTMucII.Rows[iTableII]["MucII_ID"] = cTieu.ID;
            tblCTMucII.Rows[iTableII]["MucII_Ten"] = cTieu.Ten;
            tblCTMucII.Rows[iTableII]["MucII_MaSo"] = cTieu.MaSo;
            tblCTMucII.Rows[iTableII]["MucII_ThuyetMinh"] = cTieu.ThuyetMinh;
            tblCTMucII.Rows[iTableII]["MucII_DauKy"] = cTieu.DauKy;
            tblCTMucII.Rows[iTableII]["MucII_CuoiKy"] = cTieu.CuoiKy;
            tblCTMucII.Rows[iTableII]["MucII_DauKyToString"] = cTieu.DauKyToString;
            tblCTMucII.Rows[iTableII]["MucII_CuoiKyToString"] = cTieu.CuoiKyToString;
            // Fourteen detail rows now exist (01 to 07 and 21 to 27), so section III's first item
            // will be numbered 15.
            iTableII = tblCTMucII.Rows.Count;

            //===========================================================
            //===========================================================
            cTieu = new BCTCChiTieu(iTableIndex + 1, 0, "III. Lưu chuyển tiền từ hoạt động tài chính", "40", "", 0, 0);
            cTieu.TaiKhoanIDs = "";
            cTieu.caculateValues(NgayBatDau, NgayKetThuc);
            tblCTMucI.Rows.Add(tblCTMucI.NewRow());
            tblCTMucI.Rows[iTableIndex]["MucI_ID"] = cTieu.ID;
            tblCTMucI.Rows[iTableIndex]["MucI_Ten"] = cTieu.Ten;
            tblCTMucI.Rows[iTableIndex]["MucI_MaSo"] = cTieu.MaSo;
            tblCTMucI.Rows[iTableIndex]["MucI_ThuyetMinh"] = cTieu.ThuyetMinh;
            tblCTMucI.Rows[iTableIndex]["MucI_DauKy"] = cTieu.DauKy;
            tblCTMucI.Rows[iTableIndex]["MucI_CuoiKy"] = cTieu.CuoiKy;
            tblCTMucI.Rows[iTableIndex]["MucI_DauKyToString"] = cTieu.DauKyToString;
            tblCTMucI.Rows[iTableIndex]["MucI_CuoiKyToString"] = cTieu.CuoiKyToString;
            // Now 3, the parent number for items 31 to 36.
            iTableIndex = tblCTMucI.Rows.Count;
            //===========================================================
            cTieu = new BCTCChiTieu(iTableII + 1, iTableIndex, "1.Tiền thu từ phát hành cổ phiếu, nhận vốn góp của chủ sở hữu", "31", "", 0, 0);
            cTieu.TaiKhoanIDs = "";
            cTieu.caculateValues(NgayKetThuc, NgayBatDau);
            tblCTMucII.Rows.Add(tblCTMucII.NewRow());
            tblCTMucII.Rows[iTableII]["MucI_ID"] = cTieu.chaID;
            tblCTMucII.Rows[iTableII]["MucII_ID"] = cTieu.ID;
            tblCTMucII.Rows[iTableII]["MucII_Ten"] = cTieu.Ten;
            tblCTMucII.Rows[iTableII]["MucII_MaSo"] = cTieu.MaSo;
            tblCTMucII.Rows[iTableII]["MucII_ThuyetMinh"] = cTieu.ThuyetMinh;
            tblCTMucII.Rows[iTableII]["MucII_DauKy"] = cTieu.DauKy;
            tblCTMucII.Rows[iTableII]["MucII_CuoiKy"] = cTieu.CuoiKy;
            tblCTMucII.Rows[iTableII]["MucII_DauKyToString"] = cTieu.DauKyToString;
            tblCTMucII.Rows[iTableII]["MucII_CuoiKyToString"] = cTieu.CuoiKyToString;
            iTableII = tblCTMucII.Rows.Count;
            //===========================================================
            cTieu = new BCTCChiTieu(iTableII + 1, iTableIndex, "2.Tiền chi trả vốn góp cho các chủ sở hữu, mua lại cổ phiếu của doanh nghiệp đã phát hành", "32", "", 0, 0);
            cTieu.TaiKhoanIDs = "";
            cTieu.caculateValues(NgayKetThuc, NgayBatDau);
            tblCTMucII.Rows.Add(tblCTMucII.NewRow());
            tblCTMucII.Rows[iTableII]["MucI_ID"] = cTieu.chaID;
            tblCTMucII.Rows[iTableII]["MucII_ID"] = cTieu.ID;
            tblCTMucII.Rows[iTableII]["MucII_Ten"] = cTieu.Ten;
            tblCTMucII.Rows[iTableII]["MucII_MaSo"] = cTieu.MaSo;
            tblCTMucII.Rows[iTableII]["MucII_ThuyetMinh"] = cTieu.ThuyetMinh;
            tblCTMucII.Rows[iTableII]["MucII_DauKy"] = cTieu.DauKy;
            tblCTMucII.Rows[iTableII]["MucII_CuoiKy"] = cTieu.CuoiKy;
            tblCTMucII.Rows[iTableII]["MucII_DauKyToString"] = cTieu.DauKyToString;
            tblCTMucII.Rows[iTableII]["MucII_CuoiKyToString"] = cTieu.CuoiKyToString;
            iTableII = tblCTMucII.Rows.Count;
            //===========================================================
            cTieu = new BCTCChiTieu(iTableII + 1, iTableIndex, "3.Tiền vay ngắn hạn, dài hạn nhận được","33","",0,0);
            cTieu.TaiKhoanIDs = "";
            cTieu.caculateValues(NgayKetThuc, NgayBatDau);
            tblCTMucII.Rows.Add(tblCTMucII.NewRow());
            tblCTMucII.Rows[iTableII]["MucI_ID"] = cTieu.chaID;
            tblCTMucII.Rows[iTableII]["MucII_ID"] = cTieu.ID;
            tblCTMucII.Rows[iTableII]["MucII_Ten"] = cTieu.Ten;
            tblCTMucII.Rows[iTableII]["MucII_MaSo"] = cTieu.MaSo;
            tblCTMucII.Rows[iTableII]["MucII_ThuyetMinh"] = cTieu.ThuyetMinh;
            tblCTMucII.Rows[iTableII]["MucII_DauKy"] = cTieu.DauKy;
            tblCTMucII.Rows[iTableII]["MucII_CuoiKy"] = cTieu.CuoiKy;
            tblCTMucII.Rows[iTableII]["MucII_DauKyToString"] = cTieu.DauKyToString;
            tblCTMucII.Rows[iTableII]["MucII_CuoiKyToString"] = cTieu.CuoiKyToString;
            iTableII = tblCTMucII.Rows.Count;


            //===========================================================
            cTieu = new BCTCChiTieu(iTableII + 1, iTableIndex, "4.Tiền chi trả nợ gốc vay","34","",0,0);
            cTieu.TaiKhoanIDs = "";
            cTieu.caculateValues(NgayKetThuc, NgayBatDau);
            tblCTMucII.Rows.Add(tblCTMucII.NewRow());
            tblCTMucII.Rows[iTableII]["MucI_ID"] = cTieu.chaID;
            tblCTMucII.Rows[iTableII]["MucII_ID"] = cTieu.ID;
            tblCTMucII.Rows[iTableII]["MucII_Ten"] = cTieu.Ten;
            tblCTMucII.Rows[iTableII]["MucII_MaSo"] = cTieu.MaSo;
            tblCTMucII.Rows[iTableII]["MucII_ThuyetMinh"] = cTieu.ThuyetMinh;
            tblCTMucII.Rows[iTableII]["MucII_DauKy"] = cTieu.DauKy;
            tblCTMucII.Rows[iTableII]["MucII_CuoiKy"] = cTieu.CuoiKy;
            tblCTMucII.Rows[iTableII]["MucII_DauKyToString"] = cTieu.DauKyToString;
            tblCTMucII.Rows[iTableII]["MucII_CuoiKyToString"] = cTieu.CuoiKyToString;
            iTableII = tblCTMucII.Rows.Count;

            //===========================================================
            cTieu = new BCTCChiTieu(iTableII + 1, iTableIndex, "5.Tiền chi trả nợ thuê tài chính","35","",0,0);
            cTieu.TaiKhoanIDs = "";
            cTieu.caculateValues(NgayKetThuc, NgayBatDau);
            tblCTMucII.Rows.Add(tblCTMucII.NewRow());
            tblCTMucII.Rows[iTableII]["MucI_ID"] = cTieu.chaID;
            tblCTMucII.Rows[iTableII]["MucII_ID"] = cTieu.ID;
            tblCTMucII.Rows[iTableII]["MucII_Ten"] = cTieu.Ten;
            tblCTMucII.Rows[iTableII]["MucII_MaSo"] = cTieu.MaSo;
            tblCTMucII.Rows[iTableII]["MucII_ThuyetMinh"] = cTieu.ThuyetMinh;
            tblCTMucII.Rows[iTableII]["MucII_DauKy"] = cTieu.DauKy;
            tblCTMucII.Rows[iTableII]["MucII_CuoiKy"] = cTieu.CuoiKy;
            tblCTMucII.Rows[iTableII]["MucII_DauKyToString"] = cTieu.DauKyToString;
            tblCTMucII.Rows[iTableII]["MucII_CuoiKyToString"] = cTieu.CuoiKyToString;
            iTableII = tblCTMucII.Rows.Count;

             //===========================================================
            cTieu = new BCTCChiTieu(iTableII + 1, iTableIndex, "6.Cổ tức, lợi nhuận đã trả cho chủ sở hữu","36","",0,0);
            cTieu.TaiKhoanIDs = "";
            cTieu.caculateValues(NgayKetThuc, NgayBatDau);
            tblCTMucII.Rows.Add(tblCTMucII.NewRow());
            tblCTMucII.Rows[iTableII]["MucI_ID"] = cTieu.chaID;
            tblCTMucII.Rows[iTableII]["MucII_ID"] = cTieu.ID;
            tblCTMucII.Rows[iTableII]["MucII_Ten"] = cTieu.Ten;
            tblCTMucII.Rows[iTableII]["MucII_MaSo"] = cTieu.MaSo;
            tblCTMucII.Rows[iTableII]["MucII_ThuyetMinh"] = cTieu.ThuyetMinh;
            tblCTMucII.Rows[iTableII]["MucII_DauKy"] = cTieu.DauKy;
            tblCTMucII.Rows[iTableII]["MucII_CuoiKy"] = cTieu.CuoiKy;
            tblCTMucII.Rows[iTableII]["MucII_DauKyToString"] = cTieu.DauKyToString;
            tblCTMucII.Rows[iTableII]["MucII_CuoiKyToString"] = cTieu.CuoiKyToString;
            // Twenty detail rows now exist (7 + 7 + 6). Item 61 will therefore be numbered 21 and
            // stored at index 20.
            iTableII = tblCTMucII.Rows.Count;

             //===========================================================
            cTieu = new BCTCChiTieu(iTableIndex + 1, 0,"Lưu chuyển tiền thuần trong kỳ (50 = 20+30+40)","50","",0,0);
            // iTableIndex is 3 here, so rows 2, 1 and 0 are summed: sections III, II and I,
            // matching the caption 50 = 20 + 30 + 40. The offsets are relative, so inserting a
            // top-level row before this point would change which rows are added. Each cast needs a
            // decimal in the cell; an unset cell holds DBNull and the cast would throw
            // InvalidCastException.
            cTieu.DauKy = (decimal)tblCTMucI.Rows[iTableIndex - 1]["MucI_DauKy"] + (decimal)tblCTMucI.Rows[iTableIndex - 2]["MucI_DauKy"] + (decimal)tblCTMucI.Rows[iTableIndex - 3]["MucI_DauKy"];
            // Same three rows as the line above, summed for the closing-period column.
            cTieu.CuoiKy = (decimal)tblCTMucI.Rows[iTableIndex - 1]["MucI_CuoiKy"] + (decimal)tblCTMucI.Rows[iTableIndex - 2]["MucI_CuoiKy"] + (decimal)tblCTMucI.Rows[iTableIndex - 3]["MucI_CuoiKy"];
            // Row 50 is stored at index 3 with number 4.
            tblCTMucI.Rows.Add(tblCTMucI.NewRow());
            tblCTMucI.Rows[iTableIndex]["MucI_ID"] = cTieu.ID;
            tblCTMucI.Rows[iTableIndex]["MucI_Ten"] = cTieu.Ten;
            tblCTMucI.Rows[iTableIndex]["MucI_MaSo"] = cTieu.MaSo;
            tblCTMucI.Rows[iTableIndex]["MucI_ThuyetMinh"] = cTieu.ThuyetMinh;
            tblCTMucI.Rows[iTableIndex]["MucI_DauKy"] = cTieu.DauKy;
            tblCTMucI.Rows[iTableIndex]["MucI_CuoiKy"] = cTieu.CuoiKy;
            tblCTMucI.Rows[iTableIndex]["MucI_DauKyToString"] = cTieu.DauKyToString;
            tblCTMucI.Rows[iTableIndex]["MucI_CuoiKyToString"] = cTieu.CuoiKyToString;
            iTableIndex = tblCTMucI.Rows.Count;

             //===========================================================
            cTieu = new BCTCChiTieu(iTableIndex + 1, 0,"Tiền và tương đương tiền đầu kỳ", "60", "", 0, 0);
            cTieu.TaiKhoanIDs = "";
            // Computed like a section row, with the start date first.
            cTieu.caculateValues(NgayBatDau, NgayKetThuc);
            tblCTMucI.Rows.Add(tblCTMucI.NewRow());
            tblCTMucI.Rows[iTableIndex]["MucI_ID"] = cTieu.ID;
            tblCTMucI.Rows[iTableIndex]["MucI_Ten"] = cTieu.Ten;
            tblCTMucI.Rows[iTableIndex]["MucI_MaSo"] = cTieu.MaSo;
            tblCTMucI.Rows[iTableIndex]["MucI_ThuyetMinh"] = cTieu.ThuyetMinh;
            tblCTMucI.Rows[iTableIndex]["MucI_DauKy"] = cTieu.DauKy;
            tblCTMucI.Rows[iTableIndex]["MucI_CuoiKy"] = cTieu.CuoiKy;
            tblCTMucI.Rows[iTableIndex]["MucI_DauKyToString"] = cTieu.DauKyToString;
            tblCTMucI.Rows[iTableIndex]["MucI_CuoiKyToString"] = cTieu.CuoiKyToString;
            // Now 5, so item 61 below is filed under row 60.
            iTableIndex = tblCTMucI.Rows.Count;

             //===========================================================
            cTieu = new BCTCChiTieu(iTableII + 1, iTableIndex,"Ảnh hưởng của thay đổi tỷ giá hối đoái quy đổi ngoại tệ","61","",0,0);
            cTieu.TaiKhoanIDs = "";
            // Uses the detail-row date order, end date first.
            cTieu.caculateValues(NgayKetThuc, NgayBatDau);
            tblCTMucII.Rows.Add(tblCTMucII.NewRow());
            tblCTMucII.Rows[iTableII]["MucI_ID"] = cTieu.chaID;
            tblCTMucII.Rows[iTableII]["MucII_ID"] = cTieu.ID;
            tblCTMucII.Rows[iTableII]["MucII_Ten"] = cTieu.Ten;
            tblCTMucII.Rows[iTableII]["MucII_MaSo"] = cTieu.MaSo;
            tblCTMucII.Rows[iTableII]["MucII_ThuyetMinh"] = cTieu.ThuyetMinh;
            tblCTMucII.Rows[iTableII]["MucII_DauKy"] = cTieu.DauKy;
            tblCTMucII.Rows[iTableII]["MucII_CuoiKy"] = cTieu.CuoiKy;
            tblCTMucII.Rows[iTableII]["MucII_DauKyToString"] = cTieu.DauKyToString;
            tblCTMucII.Rows[iTableII]["MucII_CuoiKyToString"] = cTieu.CuoiKyToString;
            // Now 21, so the newest detail row, item 61, sits at index 20.
            iTableII = tblCTMucII.Rows.Count;

             //===========================================================
            cTieu = new BCTCChiTieu(iTableIndex + 1, 0,"Tiền và tương đương tiền cuối kỳ (70 = 50+60+61)","70","",0,0);
            // iTableIndex is 5 and iTableII is 21, so this adds top-level rows 4 (code 60) and 3
            // (code 50) to detail row 20 (code 61), matching 70 = 50 + 60 + 61. Adding any
            // top-level or detail row after those three would shift these offsets onto the wrong
            // rows.
            cTieu.DauKy = (decimal)tblCTMucI.Rows[iTableIndex - 1]["MucI_DauKy"] + (decimal)tblCTMucI.Rows[iTableIndex - 2]["MucI_DauKy"] + (decimal)tblCTMucII.Rows[iTableII - 1]["MucII_DauKy"];
            // Same three rows as the line above, for the closing-period column.
            cTieu.CuoiKy = (decimal)tblCTMucI.Rows[iTableIndex - 1]["MucI_CuoiKy"] + (decimal)tblCTMucI.Rows[iTableIndex - 2]["MucI_CuoiKy"] + (decimal)tblCTMucII.Rows[iTableII - 1]["MucII_CuoiKy"];
            tblCTMucI.Rows.Add(tblCTMucI.NewRow());
            tblCTMucI.Rows[iTableIndex]["MucI_ID"] = cTieu.ID;
            tblCTMucI.Rows[iTableIndex]["MucI_Ten"] = cTieu.Ten;
            tblCTMucI.Rows[iTableIndex]["MucI_MaSo"] = cTieu.MaSo;
            tblCTMucI.Rows[iTableIndex]["MucI_ThuyetMinh"] = cTieu.ThuyetMinh;
            tblCTMucI.Rows[iTableIndex]["MucI_DauKy"] = cTieu.DauKy;
            tblCTMucI.Rows[iTableIndex]["MucI_CuoiKy"] = cTieu.CuoiKy;
            tblCTMucI.Rows[iTableIndex]["MucI_DauKyToString"] = cTieu.DauKyToString;
            tblCTMucI.Rows[iTableIndex]["MucI_CuoiKyToString"] = cTieu.CuoiKyToString;
            // Six top-level rows now exist, numbered 1 to 6.
            iTableIndex = tblCTMucI.Rows.Count;

            // The report object is created only after every row is in place, since the data is
            // handed over in one step below.
            RptBaoCaoLuuChuyenTienTeTrucTiep rptLuuChuyenTienTeTrucTiep = new RptBaoCaoLuuChuyenTienTeTrucTiep();
            // Binds the whole DataSet; the report's tables are matched by the names dtBCTCInfo,
            // dtCTMucI and dtCTMucII.
            rptLuuChuyenTienTeTrucTiep.SetDataSource(dsData);
            // The print form receives the filled report and the window caption.
            FrmPrintReport frmPrint = new FrmPrintReport(rptLuuChuyenTienTeTrucTiep, "Báo cáo lưu chuyển tiền tệ theo phương pháp trực tiếp");
            // Show is non-modal, so DisplayReport returns at once and the form outlives this call.
            frmPrint.Show();
            // TopMost is set after the form is shown, keeping the report window above the caller's
            // other windows.
            frmPrint.TopMost = true;
        }
    }
}
