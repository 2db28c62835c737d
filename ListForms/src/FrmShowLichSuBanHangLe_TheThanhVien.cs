/*
 * Purchase history of a loyalty member, reusing the base form's load flow and overriding its three
 * hooks. LoadLichSu joins each points row to its document, InitColumns shows document columns, and
 * TinhTong counts and sums the amounts.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using GeneralLibs;

namespace ListForms
{
    /// <summary>
    /// Retail purchases of one loyalty member: the documents their points rows point at, with the
    /// document's date, number, amount and description, newest first.
    /// </summary>
    public class FrmShowLichSuBanHangLe_TheThanhVien : FrmShowLichSuTichDiem_TheThanhVien
    {
        /// <summary>
        /// Uses the base constructor that takes no key, so the member is matched by name, phone and
        /// birthday.
        /// </summary>
        public FrmShowLichSuBanHangLe_TheThanhVien(string hoTen, string dienThoai, DateTime ngaySinh, string nhom)
            : base(hoTen, dienThoai, ngaySinh, nhom)
        {
            this.Text = "Lịch sử mua hàng";
            this.Name = "FrmShowLichSuBanHangLe_TheThanhVien";
        }

        protected override DataTable LoadLichSu(SqlCommand cmd)
        {
            // The inner join drops points rows whose ChungTuID matches no document. A document
            // with several points rows appears once per row.
            cmd.CommandText = "SELECT B.Ngay, B.So, B.SoTienQD, A.DiemCong, B.DienGiai " +
                              "FROM TheoDoiDiem A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuID WHERE " + DieuKienThanhVien(cmd, "A") +
                              " ORDER BY B.Ngay DESC";
            DataTable table = new DataTable();
            new SqlDataAdapter(cmd).Fill(table);
            return table;
        }

        protected override void InitColumns()
        {
            AddColumn("Ngay", "Ngày", "dd/MM/yyyy HH:mm");
            AddColumn("So", "Số hóa đơn", null);
            AddColumn("SoTienQD", "Tiền hàng", "#,##0");
            AddColumn("DiemCong", "Điểm tích", "#,##0.##");
            AddColumn("DienGiai", "Diễn giải", null);
        }

        protected override string TinhTong(DataTable table)
        {
            decimal tong = 0;
            foreach (DataRow r in table.Rows)
                tong += CommonLib.ConvertToDecimal(r["SoTienQD"]);
            // Counts result rows, not distinct documents: rows of 120,000 and 80,000 give "2 hóa
            // đơn - tổng tiền: 200,000".
            return string.Format("{0} hóa đơn - tổng tiền: {1:#,##0}", table.Rows.Count, tong);
        }
    }
}
