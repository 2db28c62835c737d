/*
 * Loads the data for a voucher's printed forms from SQL Server stored procedures into report
 * datasets, adds the amount in words, and opens each report in a FrmPrintReport window. Each print
 * method runs the same steps: it reuses one SqlCommand for several procedure calls keyed on
 * ChungTuID (or Kho1ID for the warehouse), sums the line amounts, and writes the text from
 * CommonLib.DocTien into the first header row. It then binds the dataset to a report template and
 * shows it. Most print methods report failure by returning false, but PrintPhieuXuatKhoTraLaiHang
 * throws. GhiSoButToanHoaDonMuaDichVu posts ledger entries through a command supplied by the
 * caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using GeneralLibs;
using Lists;

namespace Vouchers
{
    public partial class ChungTu
    {
        #region InPhieuNhapKho_ValraRel2013

        /// <summary>
        /// Prints the goods issue slip with the RptPrintPhieuXuatKho_ValraRel2013 template and
        /// returns true once the form is shown. Any exception, including a voucher with no detail
        /// row, is traced and turns into false.
        /// </summary>
        public bool PrintChungTuPhieuXuatKho_ValraRel2013()
        {
            // The connection is never opened here, so each SqlDataAdapter.Fill opens the closed
            // connection for its own query and closes it again afterwards.
            SqlConnection sqlConnection = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                // One command object is reused for every procedure call below, so the procedure
                // name, command type and parameter list must all be reset before each Fill.
                SqlCommand cmd = sqlConnection.CreateCommand();
                SqlDataAdapter da = null;

                // This typed dataset holds every table the report binds to, and each Fill below
                // targets one of those tables.
                ReportTemplates.QuanLyKho.PhieuXuatKho.DsPhieuXuatKho ds =
                    new ReportTemplates.QuanLyKho.PhieuXuatKho.DsPhieuXuatKho();

                cmd.CommandText = "Select_ThongTinDoanhNghiep2";
                // Clearing the parameters keeps a @ChungTuID left over from an earlier call from
                // going to a procedure that takes no parameters, or from being added a second
                // time.
                cmd.Parameters.Clear();
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                // The company info procedure takes no parameters and fills the table named
                // ThongTinDoanhNghiep in the dataset.
                da.Fill(ds, "ThongTinDoanhNghiep");

                cmd.CommandText = "Select_ChiTietPhieuXuatKho";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", ChungTuID);
                da = new SqlDataAdapter(cmd);
                // These are the header fields of the slip. Row 0 of this table later receives the
                // total written in words, so this procedure must return at least one row.
                da.Fill(ds.ChiTietPhieuXuatKho);

                cmd.CommandText = "Select_KhoanMucPhieuXuatKho";
                cmd.Parameters.Clear();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@ChungTuID", ChungTuID);
                da = new SqlDataAdapter(cmd);
                // These are the line items. Their ThanhTienThanhToan values are summed below to
                // give the total in words.
                da.Fill(ds.KhoanMucPhieuXuatKho);
                int KMcont = ds.KhoanMucPhieuXuatKho.Rows.Count;


                cmd.CommandText = "Select_ThuocTinhKho";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                // The warehouse attributes are looked up by the voucher's Kho1ID field, not by
                // ChungTuID.
                cmd.Parameters.AddWithValue("@ID", Kho1ID);
                da = new SqlDataAdapter(cmd);
                da.Fill(ds.ThuocTinhKho);

                cmd.CommandText = "Select_UserCreateChungTu";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", ChungTuID);
                da = new SqlDataAdapter(cmd);
                // Loads the user who created the voucher, for the signature area of the report.
                da.Fill(ds.User);



                //Thêm đối tượng nghiệp vụ
                cmd.CommandText = "Select_ChiTietPhieuXuatKho";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", ChungTuID);
                da = new SqlDataAdapter(cmd);
                // The same detail procedure is run a second time and its result goes into the
                // MaDoiTuongNghiepVu table, giving the report the business-partner fields there as
                // well.
                da.Fill(ds.MaDoiTuongNghiepVu);

                //Tính tiền bằng chữ
                string selectedTienTe = "";
                // Takes the name of the currency flagged LaTienHoachToan. If several are flagged,
                // the last one in the list wins. If none is flagged, the name stays empty.
                foreach (TienTe tt in DanhMucTienTe.Instance)
                {
                    if (tt.LaTienHoachToan)
                        selectedTienTe = tt.Ten;
                }
                long dv = 0;
                foreach (DataRow dr in ds.Tables["KhoanMucPhieuXuatKho"].Rows)
                {
                    // Rows whose ThanhTienThanhToan is not a Decimal, such as DBNull, are skipped.
                    // The cast to long drops the fraction, so 1500000.75 + 250000.40 adds up as
                    // 1500000 + 250000 = 1750000.
                    if (dr["ThanhTienThanhToan"] is Decimal)
                        dv += (long)(Decimal)dr["ThanhTienThanhToan"];
                }
                // If the detail procedure returned no rows, Rows[0] throws, and the catch below
                // turns that into a false result.
                ds.Tables["ChiTietPhieuXuatKho"].Rows[0]["TongSoTienBangChu"] = CommonLib.DocTien(dv, selectedTienTe);

                //Create report
                ReportTemplates.QuanLyKho.PhieuXuatKho.RptPrintPhieuXuatKho_ValraRel2013 Print = new ReportTemplates.QuanLyKho.PhieuXuatKho.RptPrintPhieuXuatKho_ValraRel2013();

                // The dataset must be fully filled, including the amount in words, before it is
                // bound, because the report reads it as it is at this point.
                Print.SetDataSource(ds);
                ReportTemplates.FrmPrintReport Frm = new ReportTemplates.FrmPrintReport(Print, "In phiếu xuất kho");
                Frm.Show();
                return true;
            }
            catch (Exception ex)
            {
                // Writes the full exception to the trace listeners and returns false without
                // showing the user anything.
                System.Diagnostics.Trace.WriteLine(ex.ToString());
                return false;
            }
            finally
            {
                // This runs after success or failure. Calling Close on a connection that Fill has
                // already closed does not throw.
                sqlConnection.Close();
                sqlConnection = null;
            }
        }

        /// <summary>
        /// Prints the warehouse-transfer layout of the goods issue slip. It has the same query
        /// order and failure handling as PrintChungTuPhieuXuatKho_ValraRel2013, but it does not
        /// fill MaDoiTuongNghiepVu.
        /// </summary>
        public bool PrintChungTuPhieuXuatKho_ChuyenKho_ValraRel2013()
        {
            SqlConnection sqlConnection = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                SqlCommand cmd = sqlConnection.CreateCommand();
                SqlDataAdapter da = null;

                ReportTemplates.QuanLyKho.PhieuXuatKho.DsPhieuXuatKho ds =
                    new ReportTemplates.QuanLyKho.PhieuXuatKho.DsPhieuXuatKho();

                cmd.CommandText = "Select_ThongTinDoanhNghiep2";
                cmd.Parameters.Clear();
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.Fill(ds, "ThongTinDoanhNghiep");

                cmd.CommandText = "Select_ChiTietPhieuXuatKho";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", ChungTuID);
                da = new SqlDataAdapter(cmd);
                da.Fill(ds.ChiTietPhieuXuatKho);

                cmd.CommandText = "Select_KhoanMucPhieuXuatKho";
                cmd.Parameters.Clear();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@ChungTuID", ChungTuID);
                da = new SqlDataAdapter(cmd);
                da.Fill(ds.KhoanMucPhieuXuatKho);
                int KMcont = ds.KhoanMucPhieuXuatKho.Rows.Count;



                cmd.CommandText = "Select_ThuocTinhKho";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ID", Kho1ID);
                da = new SqlDataAdapter(cmd);
                // Only the Kho1ID warehouse is loaded, even though this is the transfer layout.
                da.Fill(ds.ThuocTinhKho);

                cmd.CommandText = "Select_UserCreateChungTu";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", ChungTuID);
                da = new SqlDataAdapter(cmd);
                da.Fill(ds.User);


                //Tính tiền bằng chữ
                string selectedTienTe = "";
                foreach (TienTe tt in DanhMucTienTe.Instance)
                {
                    if (tt.LaTienHoachToan)
                        selectedTienTe = tt.Ten;
                }
                long dv = 0;
                foreach (DataRow dr in ds.Tables["KhoanMucPhieuXuatKho"].Rows)
                {
                    // Sums the whole-currency part of each Decimal ThanhTienThanhToan and skips
                    // any null or non-decimal value.
                    if (dr["ThanhTienThanhToan"] is Decimal)
                        dv += (long)(Decimal)dr["ThanhTienThanhToan"];
                }
                // Passes the fixed currency label "VNĐ" to DocTien, so the words always use that
                // unit whatever currency is flagged for accounting.
                ds.Tables["ChiTietPhieuXuatKho"].Rows[0]["TongSoTienBangChu"] = CommonLib.DocTien(dv, "VNĐ");

                //Create report
                ReportTemplates.QuanLyKho.PhieuXuatKho.RptPrintPhieuXuatKho_ChuyenKho_ValraRel2013 Print =
                    new ReportTemplates.QuanLyKho.PhieuXuatKho.RptPrintPhieuXuatKho_ChuyenKho_ValraRel2013();

                // Binds the dataset to the transfer template. The form title is the same as on the
                // other goods issue slips.
                Print.SetDataSource(ds);
                ReportTemplates.FrmPrintReport Frm = new ReportTemplates.FrmPrintReport(Print, "In phiếu xuất kho");
                Frm.Show();
                return true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.ToString());
                return false;
            }
            finally
            {
                sqlConnection.Close();
                sqlConnection = null;
            }
        }


        /// <summary>
        /// Prints the goods issue slip for returned goods with the TraLai template. The data
        /// loading matches PrintChungTuPhieuXuatKho_ValraRel2013, including the MaDoiTuongNghiepVu
        /// fill, and any failure is traced and returned as false.
        /// </summary>
        public bool PrintChungTuPhieuXuatKho_TraLaiHang_ValraRel2013()
        {
            SqlConnection sqlConnection = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                SqlCommand cmd = sqlConnection.CreateCommand();
                SqlDataAdapter da = null;

                ReportTemplates.QuanLyKho.PhieuXuatKho.DsPhieuXuatKho ds =
                    new ReportTemplates.QuanLyKho.PhieuXuatKho.DsPhieuXuatKho();

                cmd.CommandText = "Select_ThongTinDoanhNghiep2";
                cmd.Parameters.Clear();
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.Fill(ds, "ThongTinDoanhNghiep");

                cmd.CommandText = "Select_ChiTietPhieuXuatKho";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", ChungTuID);
                da = new SqlDataAdapter(cmd);
                da.Fill(ds.ChiTietPhieuXuatKho);

                cmd.CommandText = "Select_KhoanMucPhieuXuatKho";
                cmd.Parameters.Clear();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@ChungTuID", ChungTuID);
                da = new SqlDataAdapter(cmd);
                da.Fill(ds.KhoanMucPhieuXuatKho);
                int KMcont = ds.KhoanMucPhieuXuatKho.Rows.Count;

                cmd.CommandText = "Select_ThuocTinhKho";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ID", Kho1ID);
                da = new SqlDataAdapter(cmd);
                da.Fill(ds.ThuocTinhKho);

                cmd.CommandText = "Select_UserCreateChungTu";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", ChungTuID);
                da = new SqlDataAdapter(cmd);
                da.Fill(ds.User);

                //Thêm đối tượng nghiệp vụ
                cmd.CommandText = "Select_ChiTietPhieuXuatKho";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", ChungTuID);
                da = new SqlDataAdapter(cmd);
                // The report needs the business-partner fields in MaDoiTuongNghiepVu, so the
                // detail procedure runs again to fill that table.
                da.Fill(ds.MaDoiTuongNghiepVu);


                //Tính tiền bằng chữ
                string selectedTienTe = "";
                foreach (TienTe tt in DanhMucTienTe.Instance)
                {
                    if (tt.LaTienHoachToan)
                        selectedTienTe = tt.Ten;
                }
                long dv = 0;
                foreach (DataRow dr in ds.Tables["KhoanMucPhieuXuatKho"].Rows)
                {
                    if (dr["ThanhTienThanhToan"] is Decimal)
                        dv += (long)(Decimal)dr["ThanhTienThanhToan"];
                }
                // As in the other slips, this fails when ChiTietPhieuXuatKho is empty, and the
                // method then returns false.
                ds.Tables["ChiTietPhieuXuatKho"].Rows[0]["TongSoTienBangChu"] = CommonLib.DocTien(dv, selectedTienTe);

                //Create report
                ReportTemplates.QuanLyKho.PhieuXuatKho.RptPrintPhieuXuatKho_TraLai_ValraRel2013 Print =
                    new ReportTemplates.QuanLyKho.PhieuXuatKho.RptPrintPhieuXuatKho_TraLai_ValraRel2013();

                Print.SetDataSource(ds);
                ReportTemplates.FrmPrintReport Frm = new ReportTemplates.FrmPrintReport(Print, "In phiếu xuất kho");
                Frm.Show();
                return true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.ToString());
                return false;
            }
            finally
            {
                sqlConnection.Close();
                sqlConnection = null;
            }
        }

        #endregion
        #region InPhieuNhapKhoMauPhu

        /// <summary>
        /// Prints the alternate-template goods issue slip. It reads the _MauPhu variants of the
        /// detail and line procedures and totals the ThanhTien column instead of
        /// ThanhTienThanhToan.
        /// </summary>
        public bool PrintChungTuPhieuXuatKhoMauPhu()
        {
            SqlConnection sqlConnection = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                SqlCommand cmd = sqlConnection.CreateCommand();
                SqlDataAdapter da = null;

                ReportTemplates.QuanLyKho.PhieuXuatKho.DsPhieuXuatKho ds =
                    new ReportTemplates.QuanLyKho.PhieuXuatKho.DsPhieuXuatKho();

                cmd.CommandText = "Select_ThongTinDoanhNghiep2";
                cmd.Parameters.Clear();
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                // Fills the typed ThongTinDoanhNghiep table directly instead of naming it, so the
                // rows land in the same table the report binds to.
                da.Fill(ds.ThongTinDoanhNghiep);

                cmd.CommandText = "Select_ChiTietPhieuXuatKho_MauPhu";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", ChungTuID);
                da = new SqlDataAdapter(cmd);
                // Row 0 of this table takes the amount in words, so an empty result makes the
                // method return false.
                da.Fill(ds.ChiTietPhieuXuatKho);

                cmd.CommandText = "Select_KhoanMucPhieuXuatKho_MauPhu";
                cmd.Parameters.Clear();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@ChungTuID", ChungTuID);
                da = new SqlDataAdapter(cmd);
                da.Fill(ds.KhoanMucPhieuXuatKho);
                int KMcont = ds.KhoanMucPhieuXuatKho.Rows.Count;

                cmd.CommandText = "Select_ThuocTinhKho";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ID", Kho1ID);
                da = new SqlDataAdapter(cmd);
                da.Fill(ds.ThuocTinhKho);

                cmd.CommandText = "Select_UserCreateChungTu";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", ChungTuID);
                da = new SqlDataAdapter(cmd);
                da.Fill(ds.User);


                //Thêm đối tượng nghiệp vụ

                cmd.CommandText = "Select_ChiTietPhieuXuatKho_MauPhu";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", ChungTuID);
                da = new SqlDataAdapter(cmd);
                // Fills MaDoiTuongNghiepVu from the _MauPhu detail procedure. The report reads the
                // business-partner fields from this table.
                da.Fill(ds.MaDoiTuongNghiepVu);

                //Tính tiền bằng chữ
                string selectedTienTe = "";
                foreach (TienTe tt in DanhMucTienTe.Instance)
                {
                    if (tt.LaTienHoachToan)
                        selectedTienTe = tt.Ten;
                }
                long dv = 0;
                string t;
                // Loops over the typed rows. Unlike the other slips, there is no type check here:
                // a DBNull ThanhTien makes the Decimal cast throw, and the method returns false.
                foreach (ReportTemplates.QuanLyKho.PhieuXuatKho.DsPhieuXuatKho.KhoanMucPhieuXuatKhoRow dr in ds.KhoanMucPhieuXuatKho)
                {
                    t = dr["ThanhTien"].ToString();
                    // Convert.ToInt64 rounds to the nearest whole number and sends halves to the
                    // even neighbour, so 10.5 adds 10 and 11.5 adds 12. The other slips truncate
                    // instead.
                    dv += Convert.ToInt64((Decimal)dr["ThanhTien"]);
                }
                ds.Tables["ChiTietPhieuXuatKho"].Rows[0]["TongSoTienBangChu"] = CommonLib.DocTien(dv, selectedTienTe);

                //Create report
                ReportTemplates.QuanLyKho.PhieuXuatKho.RptPrintPhieuXuatKhoMauPhu Print = new ReportTemplates.QuanLyKho.PhieuXuatKho.RptPrintPhieuXuatKhoMauPhu();

                Print.SetDataSource(ds);
                ReportTemplates.FrmPrintReport Frm = new ReportTemplates.FrmPrintReport(Print, "In phiếu xuất kho");
                Frm.Show();
                return true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.ToString());
                return false;
            }
            finally
            {
                sqlConnection.Close();
                sqlConnection = null;
            }
        }

        #endregion
#region PhieuXuatKhoTraLaiHang
        /// <summary>
        /// Prints the purchase-return slip from the DsHangMuaTraLai dataset. Unlike the goods issue
        /// slips, it reports failure by throwing, so callers must catch the exception. A true
        /// result only means the form was shown.
        /// </summary>
        public bool PrintPhieuXuatKhoTraLaiHang()
        {
           
            SqlConnection sqlConnection = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                SqlCommand cmd = sqlConnection.CreateCommand();
                SqlDataAdapter da = null;

                ReportTemplates.MuaHang.HangMuaTraLai.DsHangMuaTraLai ds =
                    new ReportTemplates.MuaHang.HangMuaTraLai.DsHangMuaTraLai();

                cmd.CommandText = "Select_ThongTinDoanhNghiep2";
                cmd.Parameters.Clear();
                cmd.CommandType = CommandType.StoredProcedure;
                da = new SqlDataAdapter(cmd);
                da.Fill(ds.ThongTinDoanhNghiep);

                cmd.CommandText = "Select_ChiTietHoaDonHangMuaTraLai";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", ChungTuID);
                da = new SqlDataAdapter(cmd);
                // The header rows. Row 0 later receives both the Decimal total and its words, so
                // at least one row is required.
                da.Fill(ds.ChiTietHoaDonHangMuaTraLai);

                cmd.CommandText = "Select_KhoanMucHoaDonHangMuaTraLai";
                cmd.Parameters.Clear();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@ChungTuID", ChungTuID);
                da = new SqlDataAdapter(cmd);
                da.Fill(ds.KhoanMucHoaDonHangMuaTraLai);


                cmd.CommandText = "Select_UserCreateChungTu";
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", ChungTuID);
                da = new SqlDataAdapter(cmd);
                // The creator user row is loaded for the report. There is no warehouse query on
                // this slip.
                da.Fill(ds.User);

                // Adds up the full Decimal amounts, fraction included, so line values 100.6 and
                // 200.7 give 301.3.
                Decimal TongTienThanhToanQD = 0;
                foreach (DataRow dr in ds.KhoanMucHoaDonHangMuaTraLai.Rows)
                {
                    // Each line needs a non-null ThanhTienThanhToan. A DBNull makes the cast
                    // throw, and it comes back out as a plain Exception.
                    TongTienThanhToanQD = TongTienThanhToanQD + (Decimal)dr["ThanhTienThanhToan"];
                }
                // The exact total is stored on the header row for the report to print, and it is
                // read back from there for the words.
                ds.ChiTietHoaDonHangMuaTraLai.Rows[0]["TongTienThanhToanQD"] = TongTienThanhToanQD;


                // Uses the Ma code of the accounting currency for the words, where the goods issue
                // slips use the Ten name.
                string selectedTienTe = DanhMucTienTe.Instance.GetTienHoachToan().Ma;


                // The stored total 301.3 is cut to 301 before DocTien turns it into words, so any
                // fraction does not appear in the text.
                ds.ChiTietHoaDonHangMuaTraLai.Rows[0]["TongSoTienBangChu"] =
                    CommonLib.DocTien((long)(decimal)ds.Tables["ChiTietHoaDonHangMuaTraLai"].Rows[0]["TongTienThanhToanQD"], selectedTienTe);
                // When DanhMucStore.CheckStoreName accepts the fixed store name, the slip uses the
                // template without retail price. Otherwise it uses the standard
                // RptPhieuHangMuaTraLai template.
                if (DanhMucStore.CheckStoreName("PELLARA"))
                {
                    ReportTemplates.MuaHang.HangMuaTraLai.RptPhieuHangMuaTraLai_KCoGiaBanLe Print = new ReportTemplates.MuaHang.HangMuaTraLai.RptPhieuHangMuaTraLai_KCoGiaBanLe();

                    Print.SetDataSource(ds);
                    ReportTemplates.FrmPrintReport Frm = new ReportTemplates.FrmPrintReport(Print, "In phiếu xuất kho trả lại hàng");
                    Frm.Show();
                }
                else
                {
                    ReportTemplates.MuaHang.HangMuaTraLai.RptPhieuHangMuaTraLai Print = new ReportTemplates.MuaHang.HangMuaTraLai.RptPhieuHangMuaTraLai();

                    Print.SetDataSource(ds);
                    ReportTemplates.FrmPrintReport Frm = new ReportTemplates.FrmPrintReport(Print, "In phiếu xuất kho trả lại hàng");
                    Frm.Show();
                }
                return true;
            }
            catch (SqlException ex)
            {
                // Database errors are rethrown as a CustomException that carries the message built
                // by GetSqlExceptionMessage.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                // A CustomException passes through as it is. Any other exception is replaced by a
                // new Exception that keeps only the message text.
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                // Closes the connection whether the method returned or threw.
                sqlConnection.Close();
                sqlConnection = null;
            }
        }
        #endregion
        #region Mẫu 03 - TT64 (Hóa đơn mua dịch vụ)
        /// <summary>
        /// Callback signature that takes the command used for posting, so a handler can run its own
        /// statements on the same command.
        /// </summary>
        public delegate void OnDaGhiSoButToan(SqlCommand cmd);

        /// <summary>
        /// Posts the ledger entries for a purchased-service invoice on the caller's command, which
        /// means the caller owns the connection and any transaction. For each voucher line it
        /// inserts two ButToan rows: the expense entry and the VAT entry.
        /// </summary>
        private void GhiSoButToanHoaDonMuaDichVu(SqlCommand cmd)
        {
            // When DinhKhoan is false, nothing is posted at all.
            if(!DinhKhoan) return;
            foreach (KhoanMucChungTu khoanMuc in _DanhSachKhoanMuc)
            {
                // The main entry pairs the line's TaiKhoan1ID with the voucher's TaiKhoan1ID. It
                // carries Value6 at the TyGiaThucTe rate, along with the line's VuViec1ID and
                // YeuToChiPhi1ID.
                Lists.ButToan.InsertToDB(cmd, Ngay, ChungTuID, khoanMuc.KhoanMucChungTuID,
                    DoiTuongNghiepVu1ID, khoanMuc.TaiKhoan1ID, TaiKhoan1ID, TienTeID, TyGiaThucTe, khoanMuc.Value6, DienGiai,
                   khoanMuc.VuViec1ID,  khoanMuc.YeuToChiPhi1ID);

                // The VAT entry pairs the line's TaiKhoan3ID with the voucher's TaiKhoan1ID for
                // the amount Value10, with the description "VAT hóa đơn" plus the voucher number.
                // It also records the partner's tax code, the invoice number and date, the goods
                // item, Value6 as the taxed amount, and ThueSuat1ID.
                Lists.ButToan.InsertToDB(cmd, Ngay, ChungTuID,
                    khoanMuc.KhoanMucChungTuID, DoiTuongNghiepVu1ID, khoanMuc.TaiKhoan3ID, TaiKhoan1ID, TienTeID,
                    TyGiaThucTe, khoanMuc.Value10, "VAT hóa đơn" + So, TenNguoiThucHien,
                   Lists.DanhMucDoiTuongNghiepVu.Instance.GetByID(DoiTuongNghiepVu1ID).MaSoThue, Text1, So, Ngay , khoanMuc.VatTuHangHoa1ID,
                   khoanMuc.Value6, ThueSuat1ID);
            }
        }

        /// <summary>
        /// In giấy ủy nhiệm chi
        /// </summary>
        /// <returns></returns>
        public bool PrintChungTuHoaDonMuaDichVu()
        {
            // An untyped dataset is enough here, because the report reads the one table that Fill
            // creates under the name ChiTietGiayUyNhiemChi.
            DataSet ds = new DataSet();
            try
            {
                SqlConnection sqlConnection = new SqlConnection(LocalSettings.ConnectString);
                try
                {
                    // The connection is opened explicitly. If the open fails, the CustomException
                    // thrown here is caught by the outer catch, so the caller only sees false.
                    sqlConnection.Open();
                }
                catch
                {
                    sqlConnection = null;
                    throw new CustomException("Không thể kết nối được đến cơ sở dữ liệu");
                }
                SqlCommand cmd;
                // A fresh command is used for the single procedure call, with ChungTuID as its
                // only parameter.
                cmd = new SqlCommand("Select_ChiTietGiayUyNhiemChi", sqlConnection);

                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@ChungTuID", ChungTuID);
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                da.Fill(ds, "ChiTietGiayUyNhiemChi");
                // The connection is closed as soon as the data is in memory, before the words are
                // added and the report is built.
                sqlConnection.Close();
                // With no rows returned, the words are skipped and the report is still shown with
                // an empty table.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // The foreign-currency amount SoTienNT is cut to a whole number and read out
                    // using the currency text DienGiaiTienTe from the same row. If either column
                    // is DBNull, the cast throws and the method returns false.
                    ds.Tables[0].Rows[0]["SoTienBangChu"] = CommonLib.DocTien((long)(Decimal)ds.Tables[0].Rows[0]["SoTienNT"], (String)ds.Tables[0].Rows[0]["DienGiaiTienTe"]);
                }
                ReportTemplates.KeToanNganHang.BaoNo.RptGiayUyNhiemChi Print = new ReportTemplates.KeToanNganHang.BaoNo.RptGiayUyNhiemChi();
                Print.SetDataSource(ds);
                // Shows the report titled Giấy ủy nhiệm chi. The method returns true as soon as
                // the form has been asked to show.
                ReportTemplates.FrmPrintReport Frm = new ReportTemplates.FrmPrintReport(Print, "Giấy ủy nhiệm chi");
                Frm.Show();
                return true;
            }
            catch (Exception)
            {
                // Every failure, whether from the connection, the query, a cast or the report,
                // gives false. Nothing is traced here.
                return false;
            }
        }
        #endregion
    }
}
