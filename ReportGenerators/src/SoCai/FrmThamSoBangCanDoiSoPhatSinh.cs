/*
 * Builds a per-account balance and turnover table and binds it, with company info and a one-row
 * header, to the RptBangCanDoiSoPhatSinh template. It covers every account in
 * DanhMucTaiKhoan.Instance whose code does not start with "0". For each one it takes the balance
 * at the period start and at the period end from SoDuTaiKhoan.CalculateSoDuSauBuTru, and the debit
 * and credit amounts inside the period from the TaiKhoan helpers. The header row holds the period
 * name and six running totals. The totals are summed only over accounts that have no TaiKhoanCha.
 * PrintReport shows the report once it has been built.
 */
using System;
using System.Windows.Forms;

using Lists;

namespace ReportGenerators.SoCai
{
    public partial class FrmThamSoBangCanDoiSoPhatSinh : BasicForms.FrmThamSoBaoCao
    {
        public FrmThamSoBangCanDoiSoPhatSinh()
        {
            InitializeComponent();
        }
        #region Overrides
        /// <summary>
        /// Abstract method to prepare data for report, 
        /// predefined DataSet named _DataSet
        /// predefines ReportDocument named _Report
        /// Example: _DataSet.Tables.Add(table_name)
        /// </summary>
        protected override void PrepareDataForReport()
        {
            System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(GeneralLibs.LocalSettings.ConnectString);
            System.Data.DataSet ds = new System.Data.DataSet();
            try
            {
                System.Data.SqlClient.SqlCommand cmd = conn.CreateCommand();
                cmd.CommandTimeout = GeneralLibs.Config.TimeOut;
                // The connection is opened once and stays open for the whole loop, because this
                // same command is passed to every per-account helper call. Fill leaves a
                // connection that is already open still open.
                conn.Open();
                /////////////////////////////////////////////////////////////
                System.Data.SqlClient.SqlDataAdapter dataAdapter = null;
                //ThongTinDoanhNghiep
                cmd.CommandText = "Select_ThongTinDoanhNghiep";
                cmd.Parameters.Clear();
                dataAdapter = new System.Data.SqlClient.SqlDataAdapter(cmd);
                dataAdapter.Fill(ds, "ThongTinDoanhNghiep");

                System.Data.DataTable table = new System.Data.DataTable("ChiTietBangCanDoiSoPhatSinh");
                table.Columns.Add("KyBaoCao", Type.GetType("System.String"));
                table.Columns.Add("TongDuNoDauKy", Type.GetType("System.Decimal"));
                table.Columns.Add("TongDuCoDauKy", Type.GetType("System.Decimal"));
                table.Columns.Add("TongPhatSinhNoTrongKy", Type.GetType("System.Decimal"));
                table.Columns.Add("TongPhatSinhCoTrongKy", Type.GetType("System.Decimal"));
                table.Columns.Add("TongDuNoCuoiKy", Type.GetType("System.Decimal"));
                table.Columns.Add("TongDuCoCuoiKy", Type.GetType("System.Decimal"));

                // The totals start at 0 rather than DBNull, so the (decimal) casts in the sums
                // below work from the first addition.
                table.Rows.Add(table.NewRow());
                table.Rows[0]["KyBaoCao"] = this._KyBaoCao.Ten;
                table.Rows[0]["TongDuNoDauKy"] = 0;
                table.Rows[0]["TongDuCoDauKy"] = 0;
                table.Rows[0]["TongPhatSinhNoTrongKy"] = 0;
                table.Rows[0]["TongPhatSinhCoTrongKy"] = 0;
                table.Rows[0]["TongDuNoCuoiKy"] = 0;
                table.Rows[0]["TongDuCoCuoiKy"] = 0;
                ds.Tables.Add(table);

                System.Data.DataTable tblKhoanMuc = new System.Data.DataTable("KhoanMucBangCanDoiSoPhatSinh");
                tblKhoanMuc.Columns.Add("SoHieuTaiKhoan", Type.GetType("System.String"));
                tblKhoanMuc.Columns.Add("TenTaiKhoan", Type.GetType("System.String"));
                tblKhoanMuc.Columns.Add("DuNoDauKy", Type.GetType("System.Decimal"));
                tblKhoanMuc.Columns.Add("DuCoDauKy", Type.GetType("System.Decimal"));
                tblKhoanMuc.Columns.Add("PhatSinhNoTrongKy", Type.GetType("System.Decimal"));
                tblKhoanMuc.Columns.Add("PhatSinhCoTrongKy", Type.GetType("System.Decimal"));
                tblKhoanMuc.Columns.Add("DuNoCuoiKy", Type.GetType("System.Decimal"));
                tblKhoanMuc.Columns.Add("DuCoCuoiKy", Type.GetType("System.Decimal"));

                // Each account costs four helper calls on the shared command: two balances and two
                // period amounts.
                foreach (TaiKhoan tk in DanhMucTaiKhoan.Instance)
                {
                    // Accounts whose code starts with "0" get no row and add nothing to the
                    // totals.
                    if (!tk.SoHieu.StartsWith("0"))
                    {
                        System.Data.DataRow newrow = tblKhoanMuc.NewRow();
                        newrow["SoHieuTaiKhoan"] = tk.SoHieu;
                        newrow["TenTaiKhoan"] = tk.Ten;
                        //True balance
                        SoDuTaiKhoan dt = SoDuTaiKhoan.CalculateSoDuSauBuTru(cmd, this._KyBaoCao.ThoiDiemDau, tk.ID);
                        // The opening balance is taken at ThoiDiemDau and the closing balance at
                        // ThoiDiemCuoi; each result is split into its DuNo and DuCo parts.
                        SoDuTaiKhoan ct = SoDuTaiKhoan.CalculateSoDuSauBuTru(cmd, this._KyBaoCao.ThoiDiemCuoi, tk.ID);

                        newrow["DuNoDauKy"] = dt.DuNo;
                        newrow["DuCoDauKy"] = dt.DuCo;
                        newrow["DuNoCuoiKy"] = ct.DuNo;
                        newrow["DuCoCuoiKy"] = ct.DuCo;
                        //////////////////////////
                        newrow["PhatSinhNoTrongKy"] = TaiKhoan.TinhSoPhatSinhNo(cmd, tk.ID, this._KyBaoCao.ThoiDiemDau, this._KyBaoCao.ThoiDiemCuoi);
                        // The period amounts use the same ThoiDiemDau to ThoiDiemCuoi window as
                        // the balances.
                        newrow["PhatSinhCoTrongKy"] = TaiKhoan.TinhSoPhatSinhCo(cmd, tk.ID, this._KyBaoCao.ThoiDiemDau, this._KyBaoCao.ThoiDiemCuoi);
                        //////////////////////////
                        if (!this.chkChiHienThiTKCoSoLieu.Checked || (((decimal)newrow["DuNoDauKy"]) != 0 || ((decimal)newrow["DuCoDauKy"]) != 0
                            || ((decimal)newrow["DuNoCuoiKy"]) != 0 || ((decimal)newrow["DuCoCuoiKy"]) != 0
                            || ((decimal)newrow["PhatSinhNoTrongKy"]) != 0 || ((decimal)newrow["PhatSinhCoTrongKy"]) != 0))
                        {
                            // With the box unchecked, every row is kept. With it checked, a row is
                            // kept if any of its six amounts is non-zero. For example, an account
                            // with all balances at 0 but 150 in PhatSinhNoTrongKy stays in.
                            tblKhoanMuc.Rows.Add(newrow);
                            // Only top-level accounts add to the header sums. A child account
                            // still gets its own row, but its amounts are left out of the totals.
                            // Rows dropped by the filter are all zero, so the checkbox never
                            // changes the totals.
                            if (tk.TaiKhoanCha == null)
                            {
                                table.Rows[0]["TongDuNoDauKy"] = (decimal)table.Rows[0]["TongDuNoDauKy"] + (decimal)newrow["DuNoDauKy"];
                                table.Rows[0]["TongDuCoDauKy"] = (decimal)table.Rows[0]["TongDuCoDauKy"] + (decimal)newrow["DuCoDauKy"];
                                table.Rows[0]["TongPhatSinhNoTrongKy"] = (decimal)table.Rows[0]["TongPhatSinhNoTrongKy"] +
                                    (decimal)newrow["PhatSinhNoTrongKy"];
                                table.Rows[0]["TongPhatSinhCoTrongKy"] = (decimal)table.Rows[0]["TongPhatSinhCoTrongKy"] +
                                    (decimal)newrow["PhatSinhCoTrongKy"];
                                table.Rows[0]["TongDuNoCuoiKy"] = (decimal)table.Rows[0]["TongDuNoCuoiKy"] + (decimal)newrow["DuNoCuoiKy"];
                                table.Rows[0]["TongDuCoCuoiKy"] = (decimal)table.Rows[0]["TongDuCoCuoiKy"] + (decimal)newrow["DuCoCuoiKy"];
                            }
                        }
                    }
                }
                // The account table is added after the loop, and the report is built only if
                // nothing above threw.
                ds.Tables.Add(tblKhoanMuc);
                this._Report = new ReportTemplates.SoCai.BangCanDoiSoPhatSinh.RptBangCanDoiSoPhatSinh();
                this._Report.SetDataSource(ds);
            }
            catch (System.Exception ex)
            {
                // The error is shown and logged, and the finally block below still closes the
                // connection.
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                conn.Close();
            }
        }
        #endregion
        #region Virtual
        /// <summary>
        /// Print Routine, use predefine ReportDocument _Report by defauld
        /// </summary>
        protected override void PrintReport()
        {
            // No viewer opens until PrepareDataForReport has built a report.
            if (this._Report != null)
            {
                ReportTemplates.FrmPrintReport rpvShow = new ReportTemplates.FrmPrintReport(this._Report, "In bảng cân đối số phát sinh");
                rpvShow.Show();
            }
        }
        #endregion
    }
}
