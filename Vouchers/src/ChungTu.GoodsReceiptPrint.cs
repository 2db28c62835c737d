/*
 * Builds and shows printable voucher reports for the current ChungTu. Each Print method fills a
 * DataSet from stored procedures, most of them keyed by ChungTuID and some by Kho1ID for the
 * warehouse header. It then derives totals and an amount-in-words field, binds the data to a
 * report class and opens it in a non-modal FrmPrintReport. The connection is never opened
 * explicitly: each SqlDataAdapter.Fill opens and closes it around its own query, and most methods
 * close it again in a finally block. GhiSoButToanPhieuChi instead writes one journal entry per
 * voucher line through a command supplied by the caller.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;

using System.Diagnostics;
using GeneralLibs;

namespace Vouchers
{
    public partial class ChungTu
    {
         /// <summary>
         /// Prints the returned-goods receipt using the typed DsHangBanTraLai, so each Fill targets
         /// a typed table whose columns come from that dataset. It returns true once the preview
         /// form is shown. Any exception, such as a missing detail row or a null line amount, is
         /// written to Trace and the method returns false.
         /// </summary>
         public bool PrintPhieuNhapKhoTraLaiHang()
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                // One command serves every query. Each block resets CommandText, CommandType and
                // Parameters and builds a new adapter around it, so no parameter from a previous
                // procedure is sent with the next call.
                SqlCommand cmd = conn.CreateCommand();
                SqlDataAdapter dadapter = null;

                ReportTemplates.BanHang.HangBanTraLai.DsHangBanTraLai ds = new ReportTemplates.BanHang.HangBanTraLai.DsHangBanTraLai();

                // The company header procedure takes no parameters, so Parameters is cleared and
                // nothing is added.
                cmd.CommandText = "Select_ThongTinDoanhNghiep2";
                cmd.Parameters.Clear();
                cmd.CommandType = CommandType.StoredProcedure;

                dadapter = new SqlDataAdapter(cmd);
                dadapter.Fill(ds.ThongTinDoanhNghiep);

                cmd.CommandText = "Select_ChiTietHoaDonHangBanTraLai";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", ChungTuID);
                dadapter = new SqlDataAdapter(cmd);
                dadapter.Fill(ds.ChiTietHoaDonHangBanTraLai);

                cmd.CommandText = "Select_KhoanMucHoaDonHangBanTraLai";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", ChungTuID);
                dadapter = new SqlDataAdapter(cmd);
                dadapter.Fill(ds.KhoanMucHoaDonHangBanTraLai);

                cmd.CommandText = "Select_UserCreateChungTu";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", ChungTuID);
                dadapter = new SqlDataAdapter(cmd);
                dadapter.Fill(ds.User);

                // The total is recomputed from the item rows rather than read from the header:
                // lines of 1,200.50 and 300.25 store 1,500.75. A DBNull amount makes the decimal
                // cast throw, and the whole print then returns false.
                decimal sum = 0;
                foreach (DataRow dr in ds.KhoanMucHoaDonHangBanTraLai.Rows)
                {
                    sum += (decimal)dr["ThanhTienThanhToan"];
                }
                // Rows[0] needs the detail procedure to return at least one row; an empty result
                // throws and the method returns false.
                ds.ChiTietHoaDonHangBanTraLai.Rows[0]["TongTienThanhToanQD"] = sum;

                string maTienTe = Lists.DanhMucTienTe.Instance.GetTienHoachToan().Ma;
                // The words use the accounting currency code, and the cast to long drops the
                // fraction, so a total of 1,500.75 reaches DocTien as 1500.
                ds.ChiTietHoaDonHangBanTraLai.Rows[0]["TongSoTienBangChu"] = CommonLib.DocTien((long)(decimal)ds.Tables["ChiTietHoaDonHangBanTraLai"].Rows[0]["TongTienThanhToanQD"], maTienTe);

                ReportTemplates.BanHang.HangBanTraLai.RptPrintHoaDonHangBanTraLai rpt = new ReportTemplates.BanHang.HangBanTraLai.RptPrintHoaDonHangBanTraLai();
                rpt.SetDataSource(ds);

                ReportTemplates.FrmPrintReport frmPrint = new ReportTemplates.FrmPrintReport(rpt, "In phiếu nhận hàng trả lại");
                // Show is non-modal, so the method returns true as soon as the form opens, not
                // when the user prints or closes it.
                frmPrint.Show();
                return true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
                return false;
            }
            finally
            {
                // Fill already closes the connection after each query; this Close also covers an
                // exception that left it open, and it does nothing when the connection is already
                // closed.
                conn.Close();
                conn = null;
            }
        }
        /// <summary>
        /// Prints a warehouse receipt into an untyped DataSet whose table names are set by each
        /// Fill call. It returns false at once when no voucher is loaded (ChungTuID is Guid.Empty),
        /// and also on any exception, which is traced.
        /// </summary>
        public bool PrintChungTuPhieuNhapKho()
        {
            if (this.ChungTuID == Guid.Empty) return false;
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                SqlCommand cmd = conn.CreateCommand();
                SqlDataAdapter dadapter = null;

                DataSet ds = new DataSet();
                cmd.CommandText = "Select_ThuocTinhKho";
                cmd.Parameters.Clear();
                cmd.CommandType = CommandType.StoredProcedure;
                // Warehouse properties are looked up by Kho1ID, not by the voucher ID, so they
                // follow whichever warehouse is currently set on this object.
                cmd.Parameters.AddWithValue("@ID", this.Kho1ID);
                dadapter = new SqlDataAdapter(cmd);
                dadapter.Fill(ds, "ThuocTinhKho");

                cmd.CommandText = "Select_ThongTinDoanhNghiep2";
                cmd.Parameters.Clear();
                cmd.CommandType = CommandType.StoredProcedure;
                dadapter = new SqlDataAdapter(cmd);
                dadapter.Fill(ds, "ThongTinDoanhNghiep");

                cmd.CommandText = "Select_ChiTietPhieuNhapKho";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", this.ChungTuID);
                dadapter = new SqlDataAdapter(cmd);
                dadapter.Fill(ds, "ChiTietPhieuNhapKho");
                
                cmd.CommandText = "Select_KhoanMucPhieuNhapKho";
                cmd.Parameters.Clear();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@ChungTuID", this.ChungTuID);
                dadapter = new SqlDataAdapter(cmd);
                dadapter.Fill(ds, "KhoanMucPhieuNhapKho");

                cmd.CommandText = "Select_UserCreateChungTu";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", this.ChungTuID);
                dadapter = new SqlDataAdapter(cmd);
                dadapter.Fill(ds, "User");

                cmd.CommandText = "Select_ChiTietPhieuNhapKho";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", this.ChungTuID);
                dadapter = new SqlDataAdapter(cmd);
                // The same detail procedure is run a second time, and its rows are stored again
                // under the table name MaDoiTuongNghiepVu, so the dataset holds two copies of the
                // detail rows under different names.
                dadapter.Fill(ds, "MaDoiTuongNghiepVu");

                string maTienTe = Lists.DanhMucTienTe.Instance.GetTienHoachToan().Ma;
                // The words here come from the header's SoTienQD rather than from a sum of the
                // lines. The (long) cast truncates any fraction, and a DBNull SoTienQD or an empty
                // detail result throws.
                ds.Tables["ChiTietPhieuNhapKho"].Rows[0]["TongSoTienBangChu"] = CommonLib.DocTien((long)(decimal)ds.Tables["ChiTietPhieuNhapKho"].Rows[0]["SoTienQD"], maTienTe);

                ReportTemplates.QuanLyKho.PhieuNhapKho.RptPrintPhieuNhapKho rpt = new ReportTemplates.QuanLyKho.PhieuNhapKho.RptPrintPhieuNhapKho();
                rpt.SetDataSource(ds);
                ReportTemplates.FrmPrintReport frmPrint = new ReportTemplates.FrmPrintReport(rpt, "In phiếu nhập kho");
                frmPrint.Show();
                return true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
                return false;
            }
            finally
            {
                conn.Close();
                conn = null;
            }
        }

        /// <summary>
        /// Loads the same data as PrintChungTuPhieuNhapKho, but rebuilds the spelled-out total from
        /// the line items and binds the RptPrintPhieuNhapKho_ValraRel2013 layout.
        /// </summary>
        public bool PrintChungTuPhieuNhapKho_ValraRel2013()
        {
            if (this.ChungTuID == Guid.Empty) return false;
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                SqlCommand cmd = conn.CreateCommand();
                SqlDataAdapter dadapter = null;

                DataSet ds = new DataSet();
                cmd.CommandText = "Select_ThuocTinhKho";
                cmd.Parameters.Clear();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@ID", this.Kho1ID);
                dadapter = new SqlDataAdapter(cmd);
                dadapter.Fill(ds, "ThuocTinhKho");

                cmd.CommandText = "Select_ThongTinDoanhNghiep2";
                cmd.Parameters.Clear();
                cmd.CommandType = CommandType.StoredProcedure;
                dadapter = new SqlDataAdapter(cmd);
                dadapter.Fill(ds, "ThongTinDoanhNghiep");

                cmd.CommandText = "Select_ChiTietPhieuNhapKho";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", this.ChungTuID);
                dadapter = new SqlDataAdapter(cmd);
                dadapter.Fill(ds, "ChiTietPhieuNhapKho");

                cmd.CommandText = "Select_KhoanMucPhieuNhapKho";
                cmd.Parameters.Clear();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@ChungTuID", this.ChungTuID);
                dadapter = new SqlDataAdapter(cmd);
                dadapter.Fill(ds, "KhoanMucPhieuNhapKho");

                cmd.CommandText = "Select_UserCreateChungTu";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", this.ChungTuID);
                dadapter = new SqlDataAdapter(cmd);
                dadapter.Fill(ds, "User");

                cmd.CommandText = "Select_ChiTietPhieuNhapKho";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", this.ChungTuID);
                dadapter = new SqlDataAdapter(cmd);
                dadapter.Fill(ds, "MaDoiTuongNghiepVu");

                // Lines whose ThanhTienThanhToan is not a decimal, such as DBNull, are skipped
                // instead of failing the print. Each line is truncated to long before it is added,
                // so 1,500.75 and 2,000.60 give 3,500, not the 3,501 that truncating the decimal
                // sum would give.
                long TongThanhTienThanhToan = 0;
                foreach (DataRow dr in ds.Tables["KhoanMucPhieuNhapKho"].Rows)
                {
                    if (dr["ThanhTienThanhToan"] is decimal)
                        TongThanhTienThanhToan += (long)(decimal)dr["ThanhTienThanhToan"];
                }


                string maTienTe = Lists.DanhMucTienTe.Instance.GetTienHoachToan().Ma;
                // Only the words column is filled from this total; unlike
                // PrintPhieuNhapKhoTraLaiHang, no numeric total column is written back.
                ds.Tables["ChiTietPhieuNhapKho"].Rows[0]["TongSoTienBangChu"] = CommonLib.DocTien(TongThanhTienThanhToan, maTienTe);

                ReportTemplates.QuanLyKho.PhieuNhapKho.RptPrintPhieuNhapKho_ValraRel2013 rpt = new ReportTemplates.QuanLyKho.PhieuNhapKho.RptPrintPhieuNhapKho_ValraRel2013();
                rpt.SetDataSource(ds);
                ReportTemplates.FrmPrintReport frmPrint = new ReportTemplates.FrmPrintReport(rpt, "In phiếu nhập kho");
                frmPrint.Show();
                return true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
                return false;
            }
            finally
            {
                conn.Close();
                conn = null;
            }
        }

        /// <summary>
        /// Runs the same queries and total as PrintChungTuPhieuNhapKho_ValraRel2013; only the
        /// report class, RptPrintPhieuNhapKho_ChuyenKho_ValraRel2013, differs, and the warehouse
        /// header still comes from Kho1ID.
        /// </summary>
        public bool PrintChungTuPhieuNhapKho_ChuyenKho_ValraRel2013()
        {
            if (this.ChungTuID == Guid.Empty) return false;
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                SqlCommand cmd = conn.CreateCommand();
                SqlDataAdapter dadapter = null;

                DataSet ds = new DataSet();
                cmd.CommandText = "Select_ThuocTinhKho";
                cmd.Parameters.Clear();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@ID", this.Kho1ID);
                dadapter = new SqlDataAdapter(cmd);
                dadapter.Fill(ds, "ThuocTinhKho");

                cmd.CommandText = "Select_ThongTinDoanhNghiep2";
                cmd.Parameters.Clear();
                cmd.CommandType = CommandType.StoredProcedure;
                dadapter = new SqlDataAdapter(cmd);
                dadapter.Fill(ds, "ThongTinDoanhNghiep");

                cmd.CommandText = "Select_ChiTietPhieuNhapKho";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", this.ChungTuID);
                dadapter = new SqlDataAdapter(cmd);
                dadapter.Fill(ds, "ChiTietPhieuNhapKho");

                cmd.CommandText = "Select_KhoanMucPhieuNhapKho";
                cmd.Parameters.Clear();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@ChungTuID", this.ChungTuID);
                dadapter = new SqlDataAdapter(cmd);
                dadapter.Fill(ds, "KhoanMucPhieuNhapKho");

                cmd.CommandText = "Select_UserCreateChungTu";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", this.ChungTuID);
                dadapter = new SqlDataAdapter(cmd);
                dadapter.Fill(ds, "User");

                cmd.CommandText = "Select_ChiTietPhieuNhapKho";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", this.ChungTuID);
                dadapter = new SqlDataAdapter(cmd);
                dadapter.Fill(ds, "MaDoiTuongNghiepVu");

                // Uses the same per-line rule as the other ValraRel2013 prints: non-decimal
                // amounts are ignored and each line loses its fraction before it is summed.
                long TongThanhTienThanhToan = 0;
                foreach (DataRow dr in ds.Tables["KhoanMucPhieuNhapKho"].Rows)
                {
                    if (dr["ThanhTienThanhToan"] is decimal)
                        TongThanhTienThanhToan += (long)(decimal)dr["ThanhTienThanhToan"];
                }


                string maTienTe = Lists.DanhMucTienTe.Instance.GetTienHoachToan().Ma;
                ds.Tables["ChiTietPhieuNhapKho"].Rows[0]["TongSoTienBangChu"] = CommonLib.DocTien(TongThanhTienThanhToan, maTienTe);

                ReportTemplates.QuanLyKho.PhieuNhapKho.RptPrintPhieuNhapKho_ChuyenKho_ValraRel2013 rpt = new ReportTemplates.QuanLyKho.PhieuNhapKho.RptPrintPhieuNhapKho_ChuyenKho_ValraRel2013();
                rpt.SetDataSource(ds);
                ReportTemplates.FrmPrintReport frmPrint = new ReportTemplates.FrmPrintReport(rpt, "In phiếu nhập kho");
                frmPrint.Show();
                return true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
                return false;
            }
            finally
            {
                conn.Close();
                conn = null;
            }
        }

        /// <summary>
        /// Matches the other ValraRel2013 receipt prints except that it binds
        /// RptPrintPhieuNhapKho_TraLaiHang_ValraRel2013. It loads the untyped warehouse tables, not
        /// the typed returned-goods dataset used by PrintPhieuNhapKhoTraLaiHang.
        /// </summary>
        public bool PrintChungTuPhieuNhapKho_TraLaiHang_ValraRel2013()
        {
            if (this.ChungTuID == Guid.Empty) return false;
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                SqlCommand cmd = conn.CreateCommand();
                SqlDataAdapter dadapter = null;

                DataSet ds = new DataSet();
                cmd.CommandText = "Select_ThuocTinhKho";
                cmd.Parameters.Clear();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@ID", this.Kho1ID);
                dadapter = new SqlDataAdapter(cmd);
                dadapter.Fill(ds, "ThuocTinhKho");

                cmd.CommandText = "Select_ThongTinDoanhNghiep2";
                cmd.Parameters.Clear();
                cmd.CommandType = CommandType.StoredProcedure;
                dadapter = new SqlDataAdapter(cmd);
                dadapter.Fill(ds, "ThongTinDoanhNghiep");

                cmd.CommandText = "Select_ChiTietPhieuNhapKho";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", this.ChungTuID);
                dadapter = new SqlDataAdapter(cmd);
                dadapter.Fill(ds, "ChiTietPhieuNhapKho");

                cmd.CommandText = "Select_KhoanMucPhieuNhapKho";
                cmd.Parameters.Clear();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@ChungTuID", this.ChungTuID);
                dadapter = new SqlDataAdapter(cmd);
                dadapter.Fill(ds, "KhoanMucPhieuNhapKho");

                cmd.CommandText = "Select_UserCreateChungTu";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", this.ChungTuID);
                dadapter = new SqlDataAdapter(cmd);
                dadapter.Fill(ds, "User");

                cmd.CommandText = "Select_ChiTietPhieuNhapKho";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", this.ChungTuID);
                dadapter = new SqlDataAdapter(cmd);
                dadapter.Fill(ds, "MaDoiTuongNghiepVu");

                // Amounts that are not decimal are skipped and each one is truncated before it is
                // added, so a voucher whose lines are all null gets a total of zero, spelled in
                // the accounting currency.
                long TongThanhTienThanhToan = 0;
                foreach (DataRow dr in ds.Tables["KhoanMucPhieuNhapKho"].Rows)
                {
                    if (dr["ThanhTienThanhToan"] is decimal)
                        TongThanhTienThanhToan += (long)(decimal)dr["ThanhTienThanhToan"];
                }


                string maTienTe = Lists.DanhMucTienTe.Instance.GetTienHoachToan().Ma;
                ds.Tables["ChiTietPhieuNhapKho"].Rows[0]["TongSoTienBangChu"] = CommonLib.DocTien(TongThanhTienThanhToan, maTienTe);

                ReportTemplates.QuanLyKho.PhieuNhapKho.RptPrintPhieuNhapKho_TraLaiHang_ValraRel2013 rpt = new ReportTemplates.QuanLyKho.PhieuNhapKho.RptPrintPhieuNhapKho_TraLaiHang_ValraRel2013();
                rpt.SetDataSource(ds);
                ReportTemplates.FrmPrintReport frmPrint = new ReportTemplates.FrmPrintReport(rpt, "In phiếu nhập kho");
                frmPrint.Show();
                return true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
                return false;
            }
            finally
            {
                conn.Close();
                conn = null;
            }
        }
        
        /// <summary>
        /// Writes one journal entry per voucher line through Lists.ButToan.InsertToDB, using the
        /// caller's command so the inserts run on whatever connection and transaction the caller
        /// attached to it. Each entry pairs the line's TaiKhoan1ID and Value1 with the header's
        /// TaiKhoan1ID, partner, date, currency, rate and description.
        /// </summary>
        private void GhiSoButToanPhieuChi(SqlCommand cmd)
        {
            // Lines are loaded only when the in-memory list is empty, so a voucher that really has
            // no lines is reloaded on every call and then writes nothing.
            if (!(_DanhSachKhoanMuc.Count > 0)) LoadKhoanMuc();

            KhoanMucChungTu kmct;
            // The branch depends on whether the voucher currency is the accounting currency. If it
            // is, entries are written without the line's VuViec1ID and YeuToChiPhi1ID; otherwise
            // the overload that also takes those two IDs is called.
            if (Lists.DanhMucTienTe.Instance.GetByID(TienTeID).LaTienHoachToan)
                foreach (object obj in _DanhSachKhoanMuc)
                {
                    // Items are held as object, so each is cast to KhoanMucChungTu; any other type
                    // in the list throws InvalidCastException.
                    kmct = (KhoanMucChungTu)obj;
                    Lists.ButToan.InsertToDB(cmd, this.Ngay, this.ChungTuID, kmct.KhoanMucChungTuID,
                        this.DoiTuongNghiepVu1ID, kmct.TaiKhoan1ID, this.TaiKhoan1ID, this.TienTeID,
                        this.TyGiaThucTe, kmct.Value1, this.DienGiai);
                }
            else
                foreach (object obj in _DanhSachKhoanMuc)
                {
                    kmct = (KhoanMucChungTu)obj;
                    Lists.ButToan.InsertToDB(cmd, this.Ngay, this.ChungTuID, kmct.KhoanMucChungTuID,
                        this.DoiTuongNghiepVu1ID, kmct.TaiKhoan1ID, this.TaiKhoan1ID, this.TienTeID,
                        this.TyGiaThucTe, kmct.Value1, this.DienGiai, kmct.VuViec1ID, kmct.YeuToChiPhi1ID);
                }
        }

        /// <summary>
        /// Prints a payment voucher. Unlike the other prints it has no finally block, and the
        /// exception is neither traced nor shown, so a failure appears only as a false result.
        /// </summary>
        public bool PrintChungTuPhieuChi()
        {
            DataSet ds = new DataSet();
            try
            {
                // The connection is local to the try block; Fill opens and closes it for each
                // query, and the explicit Close below runs only if both fills succeed.
                SqlConnection conn = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
                SqlCommand cmd = conn.CreateCommand();
                SqlDataAdapter dadapter = null;

                cmd.CommandText = "Select_ThongTinDoanhNghiep2";
                cmd.CommandType = CommandType.StoredProcedure;
                // The adapter keeps cmd as its SelectCommand, so the second Fill with the same
                // adapter runs whatever CommandText and parameters cmd holds at that moment;
                // CommandType stays StoredProcedure from the first query.
                dadapter = new SqlDataAdapter(cmd);
                dadapter.Fill(ds, "ThongTinDoanhNghiep");

                cmd.CommandText = "Select_ChiTietPhieuChi";
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", this.ChungTuID);
                dadapter.Fill(ds, "ChiTietPhieuChi");
                conn.Close();

                // Derived fields are filled only when the procedure returns exactly one row. With
                // zero or several rows, the report is shown without the amount in words or the
                // document count.
                if (ds.Tables["ChiTietPhieuChi"].Rows.Count == 1)
                {
                    // Here the amount is spelled in the voucher's own currency, taken from the
                    // row's MaTienTe, and uses SoTienNT truncated to long, rather than the
                    // accounting currency used by the warehouse prints.
                    ds.Tables["ChiTietPhieuChi"].Rows[0]["SoTienBangChu"] = CommonLib.DocTien((long)(decimal)ds.Tables["ChiTietPhieuChi"].Rows[0]["SoTienNT"], (string)ds.Tables["ChiTietPhieuChi"].Rows[0]["MaTienTe"]);
                    foreach (DataRow dr in ds.Tables["ChiTietPhieuChi"].Rows)
                    {
                        // A null SoHieuChungTuGoc is treated like an empty one, so no count is
                        // printed for it.
                        if (dr["SoHieuChungTuGoc"] == DBNull.Value || (string)dr["SoHieuChungTuGoc"] == "")
                        {
                            dr["TongSoChungTuGoc"] = "";
                        }
                        else
                        {
                            // The count of source documents is one more than the number of commas,
                            // padded to two digits. "PC01,PC02,PC03" has two commas and gives
                            // "03", and a list with 11 commas gives "12". Empty entries still
                            // count, so "A,,B" gives "03".
                            int num = 1;
                            string temp = (string)dr["SoHieuChungTuGoc"];

                            for (int i = 0; i < temp.Length; i++)
                            {
                                if (temp[i] == ',') num++;
                            }
                            if (num < 10)
                                dr["TongSoChungTuGoc"] = "0" + num.ToString();
                            else
                                dr["TongSoChungTuGoc"] = num.ToString();
                        }
                        try
                        {
                            string soTienDongTrien = "";
                            System.Globalization.CultureInfo enUS = System.Globalization.CultureInfo.CreateSpecificCulture("el-GR");

                            // The account breakdown is built only when this store check succeeds;
                            // otherwise SoHieuTaiKhoanGhiNo and SoHieuTaiKhoanGhiCo keep the
                            // values returned by the procedure.
                            if (Lists.DanhMucStore.CheckStoreName("FENVIZAKHAITHUE"))
                            {

                                // ChiTietGhiNo is read as comma-separated account:amount pairs and
                                // rewritten as one line per account. Each amount is formatted with
                                // the "### ### ### ###" pattern and passed to FormatCanhLePhai
                                // with width 12.
                                string manyAccount = CommonLib.ConvertToString(dr["ChiTietGhiNo"]);

                                string[] accounts = manyAccount.Split(',');
                                if (accounts.Length > 0)
                                {
                                    foreach (string account in accounts)
                                    {
                                        string[] row = account.Split(':');
                                        if (row.Length > 0)
                                        {
                                            try
                                            {
                                                // row[1] throws when a pair has no colon, and the
                                                // empty catch then drops that pair. An amount is
                                                // dropped the same way if ConvertToDecimal throws on
                                                // it.
                                                decimal number = CommonLib.ConvertToDecimal(row[1]);
                                                string tien = CommonLib.FormatCanhLePhai(number.ToString("### ### ### ###"), 12);

                                                // Each kept pair adds its account, ": ", the
                                                // formatted amount and a newline, so
                                                // "111:500,112:300" yields two lines in that order.
                                                soTienDongTrien += string.Format("{0}: {1}\n", row[0], tien);
                                            }
                                            catch (Exception)
                                            {

                                            }
                                        }

                                    }
                                }
                                dr["SoHieuTaiKhoanGhiNo"] = soTienDongTrien;
                                // The credit side gets its existing account text, then ": " and
                                // the whole SoTienQD in the same format, so both sides show
                                // account and amount together.
                                dr["SoHieuTaiKhoanGhiCo"] = dr["SoHieuTaiKhoanGhiCo"] + ": " + CommonLib.FormatCanhLePhai(CommonLib.ConvertToDecimal(dr["SoTienQD"]).ToString("### ### ### ###"), 12);

                            }
                        }
                        catch (Exception ex)
                        {
                        }
                    }
                }

                ReportTemplates.QuanLyQuy.PhieuChi.RptPhieuChi rpt = new ReportTemplates.QuanLyQuy.PhieuChi.RptPhieuChi();
                rpt.SetDataSource(ds);

                ReportTemplates.FrmPrintReport frmPrint = new ReportTemplates.FrmPrintReport(rpt, "Phiếu chi");
                frmPrint.Show();

                return true;
            }
            catch (Exception ex)
            {
                // Any failure in loading, casting or binding that the inner catches do not handle
                // ends here.
                return false;
            }
        }

        /// <summary>
        /// Prints a stock-count sheet with the typed DsPhieuKiemKe. On failure it shows the full
        /// exception text in a message box instead of tracing it, and returns false.
        /// </summary>
        public bool PrintChungTuPhieuKiemKe()
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                SqlCommand cmd = conn.CreateCommand();
                SqlDataAdapter dadapter = null;
                ReportTemplates.KiemKe.DsPhieuKiemKe ds = new ReportTemplates.KiemKe.DsPhieuKiemKe();

                cmd.CommandText = "Select_ThongTinDoanhNghiep2";
                cmd.Parameters.Clear();
                cmd.CommandType = CommandType.StoredProcedure;

                dadapter = new SqlDataAdapter(cmd);
                dadapter.Fill(ds.ThongTinDoanhNghiep);
                
                cmd.CommandText = "Select_ChiTietPhieuKiemKe";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", ChungTuID);
                dadapter = new SqlDataAdapter(cmd);
                dadapter.Fill(ds.ChiTietPhieuKiemKe);

                cmd.CommandText = "Select_KhoanMucPhieuKiemKe";
                cmd.Parameters.Clear();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@ChungTuID", ChungTuID);
                dadapter = new SqlDataAdapter(cmd);
                dadapter.Fill(ds.KhoanMucPhieuKiemKe);

                cmd.CommandText = "Select_UserCreateChungTu";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", ChungTuID);
                dadapter = new SqlDataAdapter(cmd);
                dadapter.Fill(ds.User);

                // The total is the sum of ThanhTienVon over the counted lines, so 400.00 and
                // 250.50 give 650.50; a DBNull value makes the cast throw. The total is stored in
                // the first detail row's TongTienThanhToanQD, which needs at least one detail row.
                decimal sum = 0;
                foreach (DataRow dr in ds.KhoanMucPhieuKiemKe.Rows)
                {
                    sum += (decimal)dr["ThanhTienVon"];
                }
                ds.ChiTietPhieuKiemKe.Rows[0]["TongTienThanhToanQD"] = sum;

                
                string maTienTe = Lists.DanhMucTienTe.Instance.GetTienHoachToan().Ma;                
                // The words are built from the decimal sum truncated to long, so 650.50 reaches
                // DocTien as 650, with the accounting currency code.
                ds.ChiTietPhieuKiemKe.Rows[0]["TongSoTienBangChu"] = CommonLib.DocTien((long)sum, maTienTe);

                ReportTemplates.KiemKe.RptPrintPhieuKiemKe rpt = new ReportTemplates.KiemKe.RptPrintPhieuKiemKe();
                rpt.SetDataSource(ds);
                ReportTemplates.FrmPrintReport frmPrint = new ReportTemplates.FrmPrintReport(rpt, "In phiếu kiểm kê hàng hóa");
                frmPrint.Show();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                return false;
            }
            finally
            {
                conn.Close();
                conn = null;
            }
        }
    }
}
