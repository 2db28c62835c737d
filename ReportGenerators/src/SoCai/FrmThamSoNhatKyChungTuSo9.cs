/*
 * Builds the dataset for a journal-voucher report from ledger entries in the period picked on a
 * parameter form, then hands the result to a print window. On load, the period list is preset from
 * the current month. PrepareDataForReport overrides the base class hook and works in three steps.
 * It loads company details, adds one heading row with the period name, and then runs eleven
 * queries through one reused SqlCommand, each for one debit/credit account pair. Every query
 * merges its per-voucher totals into one shared report row per voucher, found through a Hashtable
 * and GetRow. PrintReport shows the report only after _Report has been set.
 */
using System;
using BasicForms;
using GeneralLibs;
using System.Data.SqlClient;
using System.Data;
using Lists;
using System.Collections;
using ReportTemplates;
using ReportTemplates.SoCai.NhatKyChungTu.NhatKyChungTuSo9;

namespace ReportGenerators.SoCai
{
    public partial class FrmThamSoNhatKyChungTuSo9 : FrmThamSoBaoCao
    {
        /// <summary>
        /// Only builds the designer controls. The default period is chosen later in the Load
        /// handler, not here.
        /// </summary>
        public FrmThamSoNhatKyChungTuSo9()
        {
            InitializeComponent();
        }

        private void FrmThamSoNhatKyChungTuSo9_Load(object sender, System.EventArgs e)
        {
            // The Windows Forms designer also raises Load while the form is being edited.
            // Returning early keeps the designer from reading the system date through CommonLib
            // and setting the combo's selection.
            if (this.DesignMode) return;
            // Maps the current month onto the period list by a fixed offset. January picks index
            // 5, March picks 7 and December picks 16, so the list needs at least 17 entries in
            // that order or the assignment fails.
            this.cmbKyBaoCao.SelectedIndex = CommonLib.GetSystemDateTime().Month + 4;
        }

        /// <summary>
        /// Works in three steps: company info from a stored procedure, one heading row, then eleven
        /// account-pair passes that all write into the same voucher rows. Every pass reads
        /// _KyBaoCao, so the chosen period must already be set when this runs.
        /// </summary>
        protected override void PrepareDataForReport()
        {
            // The connection is opened inside try and closed in finally, so it is released
            // whichever pass fails.
            SqlConnection sqlConnection = new SqlConnection(LocalSettings.ConnectString);
            DsNhatKyChungTuSo9 ds = new DsNhatKyChungTuSo9();

            try
            {
                sqlConnection.Open();
                SqlCommand sqlCommand = sqlConnection.CreateCommand();
                // Set once. The same command object is reused for every later pass, so this
                // timeout covers all of them.
                sqlCommand.CommandTimeout = Config.TimeOut;
                sqlCommand.CommandText = "Select_ThongTinDoanhNghiep";
                sqlCommand.CommandType = CommandType.StoredProcedure;
                // This adapter serves only the stored procedure. Each later pass builds a new
                // adapter over the same command after changing its text and parameters.
                SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(sqlCommand);

                // The company information table is filled before any row is added to the report
                // tables.
                sqlDataAdapter.Fill(ds.ThongTinDoanhNghiep);
                // ds was just created, so this new row becomes row 0. It is the single heading
                // row, and it carries the period name set on the next line.
                ds.ChiTietNhatKyChungTuSo9.Rows.Add(ds.ChiTietNhatKyChungTuSo9.NewRow());
                ds.ChiTietNhatKyChungTuSo9.Rows[0]["KyBaoCao"] = _KyBaoCao.Ten;

                // Each account is looked up once by its number. Only its ID is used below, as the
                // debit (@NoID) or credit (@CoID) filter of a pass.
                TaiKhoan t211 = DanhMucTaiKhoan.Instance.GetBySoHieu("211");
                TaiKhoan t212 = DanhMucTaiKhoan.Instance.GetBySoHieu("212");
                TaiKhoan t213 = DanhMucTaiKhoan.Instance.GetBySoHieu("213");
                TaiKhoan t214 = DanhMucTaiKhoan.Instance.GetBySoHieu("214");
                TaiKhoan t217 = DanhMucTaiKhoan.Instance.GetBySoHieu("217");
                TaiKhoan t222 = DanhMucTaiKhoan.Instance.GetBySoHieu("222");
                TaiKhoan t811 = DanhMucTaiKhoan.Instance.GetBySoHieu("811");
                DataTable dt = null;
                // Used as a set of voucher IDs already turned into report rows, shared by all
                // passes so a voucher posted across several account pairs is not added twice. The
                // stored value is the report row made for that voucher.
                Hashtable ht = new Hashtable();
                // At the end of each iteration, dr points at the report row of the voucher just
                // handled. In the new-voucher branch it briefly holds the freshly created row, so
                // that GetRow can record it.
                DataRow dr = null;

                // Joins each entry to its debit side (GhiNo) and its credit side (GhiCo). It keeps
                // entries whose debit account is @NoID, whose credit account is @CoID and whose
                // date lies in the period, both ends included, and sums GiaTri. Because A.Ngay is
                // in the GROUP BY, each result row is one voucher on one date, with the voucher's
                // number and description taken from ChungTu.
                sqlCommand.CommandText = "SELECT A.ChungTuID, D.So SoHieu, A.Ngay, D.DienGiai, SUM(A.GiaTri) GiaTri \n" +
"FROM ButToan A INNER JOIN GhiNo B ON A.ButToanID = B.ButToanID \n" +
"INNER JOIN GhiCo C ON A.ButToanID = C.ButToanID \n" +
"INNER JOIN ChungTu D ON A.ChungTuID = D.ChungTuID \n" +
"WHERE B.ID = @NoID AND C.ID = @CoID AND @ThoiDiemDau <= A.Ngay AND A.Ngay <= @ThoiDiemCuoi\t\n" +
"GROUP BY A.ChungTuID, A.Ngay, D.DienGiai, D.So ";
                // The first pass switches the command from the stored procedure to plain SQL text.
                // Every later pass repeats the same text and type.
                sqlCommand.CommandType = CommandType.Text;

                // Clearing is needed before every pass. The command keeps its parameters between
                // executions, so adding @NoID again would create a second parameter with the same
                // name.
                sqlCommand.Parameters.Clear();
                sqlCommand.Parameters.AddWithValue("@NoID", t214.ID);
                sqlCommand.Parameters.AddWithValue("@CoID", t211.ID);
                // Both bounds come from the chosen period and are compared inclusively in the
                // query.
                sqlCommand.Parameters.AddWithValue("@ThoiDiemDau", _KyBaoCao.ThoiDiemDau);
                sqlCommand.Parameters.AddWithValue("@ThoiDiemCuoi", _KyBaoCao.ThoiDiemCuoi);
                sqlDataAdapter = new SqlDataAdapter(sqlCommand);
                dt = new DataTable();
                sqlDataAdapter.Fill(dt);

                // Pass for debit 214 / credit 211. Column names give the credit account first: the
                // amount goes into Co211No214 and is also added to the credit-211 total CongCo211.
                foreach (DataRow r in dt.Rows)
                {
                    // The first time a voucher appears in any pass, its report row is created.
                    // Later appearances, in this pass or another, reuse the stored row.
                    if (!(ht.ContainsKey(r["ChungTuID"])))
                    {
                        dr = ds.KhoanMucNhatKyChungTuSo9.NewRow();
                        ds.KhoanMucNhatKyChungTuSo9.Rows.Add(dr);
                        // The key is registered with a null value first. The GetRow call below
                        // replaces the null with dr, which at that moment is the row just created.
                        ht.Add(r["ChungTuID"], null);
                        dr["SoHieu"] = r["SoHieu"];
                        dr["Ngay"] = r["Ngay"];
                        dr["DienGiai"] = r["DienGiai"];

                        // The four totals start at zero because every pass adds to one of them
                        // through a decimal unboxing cast, which cannot read an unset cell.
                        // Per-pair cells such as Co211No214 are not seeded; they are simply
                        // assigned.
                        dr["CongCo211"] = 0;
                        dr["CongCo212"] = 0;
                        dr["CongCo213"] = 0;
                        dr["CongCo217"] = 0;
                    }
                    // Example: a voucher with 100 under debit 214 / credit 211 here and 30 under
                    // debit 811 / credit 211 in the next pass ends up with one row. That row holds
                    // Co211No214 = 100, Co211No811 = 30 and CongCo211 = 130.
                    dr = GetRow(ht, r["ChungTuID"], dr);
                    // The cast needs SUM to come back as decimal. The pair cell is overwritten,
                    // while the credit total accumulates.
                    dr["Co211No214"] = (decimal)r["GiaTri"];
                    dr["CongCo211"] = (decimal)dr["CongCo211"] + (decimal)r["GiaTri"];
                }

                sqlCommand.CommandText = "SELECT A.ChungTuID, D.So SoHieu, A.Ngay, D.DienGiai, SUM(A.GiaTri) GiaTri \n" +
"FROM ButToan A INNER JOIN GhiNo B ON A.ButToanID = B.ButToanID \n" +
"INNER JOIN GhiCo C ON A.ButToanID = C.ButToanID \n" +
"INNER JOIN ChungTu D ON A.ChungTuID = D.ChungTuID \n" +
"WHERE B.ID = @NoID AND C.ID = @CoID AND @ThoiDiemDau <= A.Ngay AND A.Ngay <= @ThoiDiemCuoi\t\n" +
"GROUP BY A.ChungTuID, A.Ngay, D.DienGiai, D.So ";
                sqlCommand.CommandType = CommandType.Text;

                sqlCommand.Parameters.Clear();
                sqlCommand.Parameters.AddWithValue("@NoID", t811.ID);
                sqlCommand.Parameters.AddWithValue("@CoID", t211.ID);
                sqlCommand.Parameters.AddWithValue("@ThoiDiemDau", _KyBaoCao.ThoiDiemDau);
                sqlCommand.Parameters.AddWithValue("@ThoiDiemCuoi", _KyBaoCao.ThoiDiemCuoi);
                sqlDataAdapter = new SqlDataAdapter(sqlCommand);
                dt = new DataTable();
                sqlDataAdapter.Fill(dt);

                // Pass for debit 811 / credit 211. It adds to CongCo211 on the same voucher rows
                // as the previous pass.
                foreach (DataRow r in dt.Rows)
                {
                    if (!(ht.ContainsKey(r["ChungTuID"])))
                    {
                        dr = ds.KhoanMucNhatKyChungTuSo9.NewRow();
                        ds.KhoanMucNhatKyChungTuSo9.Rows.Add(dr);
                        ht.Add(r["ChungTuID"], null);
                        dr["SoHieu"] = r["SoHieu"];
                        dr["Ngay"] = r["Ngay"];
                        dr["DienGiai"] = r["DienGiai"];

                        dr["CongCo211"] = 0;
                        dr["CongCo212"] = 0;
                        dr["CongCo213"] = 0;
                        dr["CongCo217"] = 0;
                    }
                    dr = GetRow(ht, r["ChungTuID"], dr);
                    dr["Co211No811"] = (decimal)r["GiaTri"];
                    dr["CongCo211"] = (decimal)dr["CongCo211"] + (decimal)r["GiaTri"];
                }

                sqlCommand.CommandText = "SELECT A.ChungTuID, D.So SoHieu, A.Ngay, D.DienGiai, SUM(A.GiaTri) GiaTri \n" +
"FROM ButToan A INNER JOIN GhiNo B ON A.ButToanID = B.ButToanID \n" +
"INNER JOIN GhiCo C ON A.ButToanID = C.ButToanID \n" +
"INNER JOIN ChungTu D ON A.ChungTuID = D.ChungTuID \n" +
"WHERE B.ID = @NoID AND C.ID = @CoID AND @ThoiDiemDau <= A.Ngay AND A.Ngay <= @ThoiDiemCuoi\t\n" +
"GROUP BY A.ChungTuID, A.Ngay, D.DienGiai, D.So ";
                sqlCommand.CommandType = CommandType.Text;

                sqlCommand.Parameters.Clear();
                sqlCommand.Parameters.AddWithValue("@NoID", t222.ID);
                sqlCommand.Parameters.AddWithValue("@CoID", t211.ID);
                sqlCommand.Parameters.AddWithValue("@ThoiDiemDau", _KyBaoCao.ThoiDiemDau);
                sqlCommand.Parameters.AddWithValue("@ThoiDiemCuoi", _KyBaoCao.ThoiDiemCuoi);
                sqlDataAdapter = new SqlDataAdapter(sqlCommand);
                dt = new DataTable();
                sqlDataAdapter.Fill(dt);

                // Pass for debit 222 / credit 211, the last of the three passes feeding CongCo211.
                foreach (DataRow r in dt.Rows)
                {
                    if (!(ht.ContainsKey(r["ChungTuID"])))
                    {
                        dr = ds.KhoanMucNhatKyChungTuSo9.NewRow();
                        ds.KhoanMucNhatKyChungTuSo9.Rows.Add(dr);
                        ht.Add(r["ChungTuID"], null);
                        dr["SoHieu"] = r["SoHieu"];
                        dr["Ngay"] = r["Ngay"];
                        dr["DienGiai"] = r["DienGiai"];

                        dr["CongCo211"] = 0;
                        dr["CongCo212"] = 0;
                        dr["CongCo213"] = 0;
                        dr["CongCo217"] = 0;
                    }
                    dr = GetRow(ht, r["ChungTuID"], dr);
                    dr["Co211No222"] = (decimal)r["GiaTri"];
                    dr["CongCo211"] = (decimal)dr["CongCo211"] + (decimal)r["GiaTri"];
                }

                sqlCommand.CommandText = "SELECT A.ChungTuID, D.So SoHieu, A.Ngay, D.DienGiai, SUM(A.GiaTri) GiaTri \n" +
"FROM ButToan A INNER JOIN GhiNo B ON A.ButToanID = B.ButToanID \n" +
"INNER JOIN GhiCo C ON A.ButToanID = C.ButToanID \n" +
"INNER JOIN ChungTu D ON A.ChungTuID = D.ChungTuID \n" +
"WHERE B.ID = @NoID AND C.ID = @CoID AND @ThoiDiemDau <= A.Ngay AND A.Ngay <= @ThoiDiemCuoi\t\n" +
"GROUP BY A.ChungTuID, A.Ngay, D.DienGiai, D.So ";
                sqlCommand.CommandType = CommandType.Text;
                // The adapter is created here, before the parameters are replaced. This still
                // works because the adapter holds the command itself and reads its parameters only
                // when Fill runs.
                sqlDataAdapter = new SqlDataAdapter(sqlCommand);

                sqlCommand.Parameters.Clear();
                sqlCommand.Parameters.AddWithValue("@NoID", t211.ID);
                sqlCommand.Parameters.AddWithValue("@CoID", t212.ID);
                sqlCommand.Parameters.AddWithValue("@ThoiDiemDau", _KyBaoCao.ThoiDiemDau);
                sqlCommand.Parameters.AddWithValue("@ThoiDiemCuoi", _KyBaoCao.ThoiDiemCuoi);
                dt = new DataTable();
                sqlDataAdapter.Fill(dt);

                // Debit 211 / credit 212 starts the three passes feeding CongCo212. A voucher
                // already seen under credit 211 gets these amounts in its existing row.
                foreach (DataRow r in dt.Rows)
                {
                    if (!(ht.ContainsKey(r["ChungTuID"])))
                    {
                        dr = ds.KhoanMucNhatKyChungTuSo9.NewRow();
                        ds.KhoanMucNhatKyChungTuSo9.Rows.Add(dr);
                        ht.Add(r["ChungTuID"], null);
                        dr["SoHieu"] = r["SoHieu"];
                        dr["Ngay"] = r["Ngay"];
                        dr["DienGiai"] = r["DienGiai"];

                        dr["CongCo211"] = 0;
                        dr["CongCo212"] = 0;
                        dr["CongCo213"] = 0;
                        dr["CongCo217"] = 0;
                    }
                    dr = GetRow(ht, r["ChungTuID"], dr);
                    dr["Co212No211"] = (decimal)r["GiaTri"];
                    dr["CongCo212"] = (decimal)dr["CongCo212"] + (decimal)r["GiaTri"];
                }

                sqlCommand.CommandText = "SELECT A.ChungTuID, D.So SoHieu, A.Ngay, D.DienGiai, SUM(A.GiaTri) GiaTri \n" +
"FROM ButToan A INNER JOIN GhiNo B ON A.ButToanID = B.ButToanID \n" +
"INNER JOIN GhiCo C ON A.ButToanID = C.ButToanID \n" +
"INNER JOIN ChungTu D ON A.ChungTuID = D.ChungTuID \n" +
"WHERE B.ID = @NoID AND C.ID = @CoID AND @ThoiDiemDau <= A.Ngay AND A.Ngay <= @ThoiDiemCuoi\t\n" +
"GROUP BY A.ChungTuID, A.Ngay, D.DienGiai, D.So ";
                sqlCommand.CommandType = CommandType.Text;
                sqlDataAdapter = new SqlDataAdapter(sqlCommand);

                sqlCommand.Parameters.Clear();
                sqlCommand.Parameters.AddWithValue("@NoID", t213.ID);
                sqlCommand.Parameters.AddWithValue("@CoID", t212.ID);
                sqlCommand.Parameters.AddWithValue("@ThoiDiemDau", _KyBaoCao.ThoiDiemDau);
                sqlCommand.Parameters.AddWithValue("@ThoiDiemCuoi", _KyBaoCao.ThoiDiemCuoi);
                dt = new DataTable();
                sqlDataAdapter.Fill(dt);

                // Pass for debit 213 / credit 212, written into Co212No213 and added to CongCo212.
                foreach (DataRow r in dt.Rows)
                {
                    if (!(ht.ContainsKey(r["ChungTuID"])))
                    {
                        dr = ds.KhoanMucNhatKyChungTuSo9.NewRow();
                        ds.KhoanMucNhatKyChungTuSo9.Rows.Add(dr);
                        ht.Add(r["ChungTuID"], null);
                        dr["SoHieu"] = r["SoHieu"];
                        dr["Ngay"] = r["Ngay"];
                        dr["DienGiai"] = r["DienGiai"];

                        dr["CongCo211"] = 0;
                        dr["CongCo212"] = 0;
                        dr["CongCo213"] = 0;
                        dr["CongCo217"] = 0;
                    }
                    dr = GetRow(ht, r["ChungTuID"], dr);
                    dr["Co212No213"] = (decimal)r["GiaTri"];
                    dr["CongCo212"] = (decimal)dr["CongCo212"] + (decimal)r["GiaTri"];
                }

                sqlCommand.CommandText = "SELECT A.ChungTuID, D.So SoHieu, A.Ngay, D.DienGiai, SUM(A.GiaTri) GiaTri \n" +
"FROM ButToan A INNER JOIN GhiNo B ON A.ButToanID = B.ButToanID \n" +
"INNER JOIN GhiCo C ON A.ButToanID = C.ButToanID \n" +
"INNER JOIN ChungTu D ON A.ChungTuID = D.ChungTuID \n" +
"WHERE B.ID = @NoID AND C.ID = @CoID AND @ThoiDiemDau <= A.Ngay AND A.Ngay <= @ThoiDiemCuoi\t\n" +
"GROUP BY A.ChungTuID, A.Ngay, D.DienGiai, D.So ";
                sqlCommand.CommandType = CommandType.Text;

                sqlCommand.Parameters.Clear();
                sqlCommand.Parameters.AddWithValue("@NoID", t214.ID);
                sqlCommand.Parameters.AddWithValue("@CoID", t212.ID);
                sqlCommand.Parameters.AddWithValue("@ThoiDiemDau", _KyBaoCao.ThoiDiemDau);
                sqlCommand.Parameters.AddWithValue("@ThoiDiemCuoi", _KyBaoCao.ThoiDiemCuoi);
                sqlDataAdapter = new SqlDataAdapter(sqlCommand);
                dt = new DataTable();
                sqlDataAdapter.Fill(dt);

                // Pass for debit 214 / credit 212, the last one adding to CongCo212.
                foreach (DataRow r in dt.Rows)
                {
                    if (!(ht.ContainsKey(r["ChungTuID"])))
                    {
                        dr = ds.KhoanMucNhatKyChungTuSo9.NewRow();
                        ds.KhoanMucNhatKyChungTuSo9.Rows.Add(dr);
                        ht.Add(r["ChungTuID"], null);
                        dr["SoHieu"] = r["SoHieu"];
                        dr["Ngay"] = r["Ngay"];
                        dr["DienGiai"] = r["DienGiai"];

                        dr["CongCo211"] = 0;
                        dr["CongCo212"] = 0;
                        dr["CongCo213"] = 0;
                        dr["CongCo217"] = 0;
                    }
                    dr = GetRow(ht, r["ChungTuID"], dr);
                    dr["Co212No214"] = (decimal)r["GiaTri"];
                    dr["CongCo212"] = (decimal)dr["CongCo212"] + (decimal)r["GiaTri"];
                }

                sqlCommand.CommandText = "SELECT A.ChungTuID, D.So SoHieu, A.Ngay, D.DienGiai, SUM(A.GiaTri) GiaTri \n" +
"FROM ButToan A INNER JOIN GhiNo B ON A.ButToanID = B.ButToanID \n" +
"INNER JOIN GhiCo C ON A.ButToanID = C.ButToanID \n" +
"INNER JOIN ChungTu D ON A.ChungTuID = D.ChungTuID \n" +
"WHERE B.ID = @NoID AND C.ID = @CoID AND @ThoiDiemDau <= A.Ngay AND A.Ngay <= @ThoiDiemCuoi\t\n" +
"GROUP BY A.ChungTuID, A.Ngay, D.DienGiai, D.So ";
                sqlCommand.CommandType = CommandType.Text;

                sqlCommand.Parameters.Clear();
                sqlCommand.Parameters.AddWithValue("@NoID", t214.ID);
                sqlCommand.Parameters.AddWithValue("@CoID", t213.ID);
                sqlCommand.Parameters.AddWithValue("@ThoiDiemDau", _KyBaoCao.ThoiDiemDau);
                sqlCommand.Parameters.AddWithValue("@ThoiDiemCuoi", _KyBaoCao.ThoiDiemCuoi);
                sqlDataAdapter = new SqlDataAdapter(sqlCommand);
                dt = new DataTable();
                sqlDataAdapter.Fill(dt);

                // This pass (debit 214 / credit 213) and the next one (debit 811 / credit 213) add
                // to CongCo213.
                foreach (DataRow r in dt.Rows)
                {
                    if (!(ht.ContainsKey(r["ChungTuID"])))
                    {
                        dr = ds.KhoanMucNhatKyChungTuSo9.NewRow();
                        ds.KhoanMucNhatKyChungTuSo9.Rows.Add(dr);
                        ht.Add(r["ChungTuID"], null);
                        dr["SoHieu"] = r["SoHieu"];
                        dr["Ngay"] = r["Ngay"];
                        dr["DienGiai"] = r["DienGiai"];

                        dr["CongCo211"] = 0;
                        dr["CongCo212"] = 0;
                        dr["CongCo213"] = 0;
                        dr["CongCo217"] = 0;
                    }
                    dr = GetRow(ht, r["ChungTuID"], dr);
                    dr["Co213No214"] = (decimal)r["GiaTri"];
                    dr["CongCo213"] = (decimal)dr["CongCo213"] + (decimal)r["GiaTri"];
                }

                sqlCommand.CommandText = "SELECT A.ChungTuID, D.So SoHieu, A.Ngay, D.DienGiai, SUM(A.GiaTri) GiaTri \n" +
"FROM ButToan A INNER JOIN GhiNo B ON A.ButToanID = B.ButToanID \n" +
"INNER JOIN GhiCo C ON A.ButToanID = C.ButToanID \n" +
"INNER JOIN ChungTu D ON A.ChungTuID = D.ChungTuID \n" +
"WHERE B.ID = @NoID AND C.ID = @CoID AND @ThoiDiemDau <= A.Ngay AND A.Ngay <= @ThoiDiemCuoi\t\n" +
"GROUP BY A.ChungTuID, A.Ngay, D.DienGiai, D.So ";
                sqlCommand.CommandType = CommandType.Text;

                sqlCommand.Parameters.Clear();
                sqlCommand.Parameters.AddWithValue("@NoID", t811.ID);
                sqlCommand.Parameters.AddWithValue("@CoID", t213.ID);
                sqlCommand.Parameters.AddWithValue("@ThoiDiemDau", _KyBaoCao.ThoiDiemDau);
                sqlCommand.Parameters.AddWithValue("@ThoiDiemCuoi", _KyBaoCao.ThoiDiemCuoi);
                sqlDataAdapter = new SqlDataAdapter(sqlCommand);
                dt = new DataTable();
                sqlDataAdapter.Fill(dt);

                foreach (DataRow r in dt.Rows)
                {
                    if (!(ht.ContainsKey(r["ChungTuID"])))
                    {
                        dr = ds.KhoanMucNhatKyChungTuSo9.NewRow();
                        ds.KhoanMucNhatKyChungTuSo9.Rows.Add(dr);
                        ht.Add(r["ChungTuID"], null);
                        dr["SoHieu"] = r["SoHieu"];
                        dr["Ngay"] = r["Ngay"];
                        dr["DienGiai"] = r["DienGiai"];

                        dr["CongCo211"] = 0;
                        dr["CongCo212"] = 0;
                        dr["CongCo213"] = 0;
                        dr["CongCo217"] = 0;
                    }
                    dr = GetRow(ht, r["ChungTuID"], dr);
                    dr["Co213No811"] = (decimal)r["GiaTri"];
                    dr["CongCo213"] = (decimal)dr["CongCo213"] + (decimal)r["GiaTri"];
                }

                sqlCommand.CommandText = "SELECT A.ChungTuID, D.So SoHieu, A.Ngay, D.DienGiai, SUM(A.GiaTri) GiaTri \n" +
"FROM ButToan A INNER JOIN GhiNo B ON A.ButToanID = B.ButToanID \n" +
"INNER JOIN GhiCo C ON A.ButToanID = C.ButToanID \n" +
"INNER JOIN ChungTu D ON A.ChungTuID = D.ChungTuID \n" +
"WHERE B.ID = @NoID AND C.ID = @CoID AND @ThoiDiemDau <= A.Ngay AND A.Ngay <= @ThoiDiemCuoi\t\n" +
"GROUP BY A.ChungTuID, A.Ngay, D.DienGiai, D.So ";
                sqlCommand.CommandType = CommandType.Text;

                sqlCommand.Parameters.Clear();
                sqlCommand.Parameters.AddWithValue("@NoID", t211.ID);
                sqlCommand.Parameters.AddWithValue("@CoID", t217.ID);
                sqlCommand.Parameters.AddWithValue("@ThoiDiemDau", _KyBaoCao.ThoiDiemDau);
                sqlCommand.Parameters.AddWithValue("@ThoiDiemCuoi", _KyBaoCao.ThoiDiemCuoi);
                sqlDataAdapter = new SqlDataAdapter(sqlCommand);
                dt = new DataTable();
                sqlDataAdapter.Fill(dt);

                // This pass and the next two, with debits 211, 213 and 214 against credit 217, all
                // add to CongCo217.
                foreach (DataRow r in dt.Rows)
                {
                    if (!(ht.ContainsKey(r["ChungTuID"])))
                    {
                        dr = ds.KhoanMucNhatKyChungTuSo9.NewRow();
                        ds.KhoanMucNhatKyChungTuSo9.Rows.Add(dr);
                        ht.Add(r["ChungTuID"], null);
                        dr["SoHieu"] = r["SoHieu"];
                        dr["Ngay"] = r["Ngay"];
                        dr["DienGiai"] = r["DienGiai"];

                        dr["CongCo211"] = 0;
                        dr["CongCo212"] = 0;
                        dr["CongCo213"] = 0;
                        dr["CongCo217"] = 0;
                    }
                    dr = GetRow(ht, r["ChungTuID"], dr);
                    dr["Co217No211"] = (decimal)r["GiaTri"];
                    dr["CongCo217"] = (decimal)dr["CongCo217"] + (decimal)r["GiaTri"];
                }

                sqlCommand.CommandText = "SELECT A.ChungTuID, D.So SoHieu, A.Ngay, D.DienGiai, SUM(A.GiaTri) GiaTri \n" +
"FROM ButToan A INNER JOIN GhiNo B ON A.ButToanID = B.ButToanID \n" +
"INNER JOIN GhiCo C ON A.ButToanID = C.ButToanID \n" +
"INNER JOIN ChungTu D ON A.ChungTuID = D.ChungTuID \n" +
"WHERE B.ID = @NoID AND C.ID = @CoID AND @ThoiDiemDau <= A.Ngay AND A.Ngay <= @ThoiDiemCuoi\t\n" +
"GROUP BY A.ChungTuID, A.Ngay, D.DienGiai, D.So ";
                sqlCommand.CommandType = CommandType.Text;

                sqlCommand.Parameters.Clear();
                sqlCommand.Parameters.AddWithValue("@NoID", t213.ID);
                sqlCommand.Parameters.AddWithValue("@CoID", t217.ID);
                sqlCommand.Parameters.AddWithValue("@ThoiDiemDau", _KyBaoCao.ThoiDiemDau);
                sqlCommand.Parameters.AddWithValue("@ThoiDiemCuoi", _KyBaoCao.ThoiDiemCuoi);
                sqlDataAdapter = new SqlDataAdapter(sqlCommand);
                dt = new DataTable();
                sqlDataAdapter.Fill(dt);

                foreach (DataRow r in dt.Rows)
                {
                    if (!(ht.ContainsKey(r["ChungTuID"])))
                    {
                        dr = ds.KhoanMucNhatKyChungTuSo9.NewRow();
                        ds.KhoanMucNhatKyChungTuSo9.Rows.Add(dr);
                        ht.Add(r["ChungTuID"], null);
                        dr["SoHieu"] = r["SoHieu"];
                        dr["Ngay"] = r["Ngay"];
                        dr["DienGiai"] = r["DienGiai"];

                        dr["CongCo211"] = 0;
                        dr["CongCo212"] = 0;
                        dr["CongCo213"] = 0;
                        dr["CongCo217"] = 0;
                    }
                    dr = GetRow(ht, r["ChungTuID"], dr);
                    dr["Co217No213"] = (decimal)r["GiaTri"];
                    dr["CongCo217"] = (decimal)dr["CongCo217"] + (decimal)r["GiaTri"];
                }

                sqlCommand.CommandText = "SELECT A.ChungTuID, D.So SoHieu, A.Ngay, D.DienGiai, SUM(A.GiaTri) GiaTri \n" +
"FROM ButToan A INNER JOIN GhiNo B ON A.ButToanID = B.ButToanID \n" +
"INNER JOIN GhiCo C ON A.ButToanID = C.ButToanID \n" +
"INNER JOIN ChungTu D ON A.ChungTuID = D.ChungTuID \n" +
"WHERE B.ID = @NoID AND C.ID = @CoID AND @ThoiDiemDau <= A.Ngay AND A.Ngay <= @ThoiDiemCuoi\t\n" +
"GROUP BY A.ChungTuID, A.Ngay, D.DienGiai, D.So ";
                sqlCommand.CommandType = CommandType.Text;

                sqlCommand.Parameters.Clear();
                sqlCommand.Parameters.AddWithValue("@NoID", t214.ID);
                sqlCommand.Parameters.AddWithValue("@CoID", t217.ID);
                sqlCommand.Parameters.AddWithValue("@ThoiDiemDau", _KyBaoCao.ThoiDiemDau);
                sqlCommand.Parameters.AddWithValue("@ThoiDiemCuoi", _KyBaoCao.ThoiDiemCuoi);
                sqlDataAdapter = new SqlDataAdapter(sqlCommand);
                dt = new DataTable();
                sqlDataAdapter.Fill(dt);

                foreach (DataRow r in dt.Rows)
                {
                    if (!(ht.ContainsKey(r["ChungTuID"])))
                    {
                        dr = ds.KhoanMucNhatKyChungTuSo9.NewRow();
                        ds.KhoanMucNhatKyChungTuSo9.Rows.Add(dr);
                        ht.Add(r["ChungTuID"], null);
                        dr["SoHieu"] = r["SoHieu"];
                        dr["Ngay"] = r["Ngay"];
                        dr["DienGiai"] = r["DienGiai"];

                        dr["CongCo211"] = 0;
                        dr["CongCo212"] = 0;
                        dr["CongCo213"] = 0;
                        dr["CongCo217"] = 0;
                    }
                    dr = GetRow(ht, r["ChungTuID"], dr);
                    dr["Co217No214"] = (decimal)r["GiaTri"];
                    dr["CongCo217"] = (decimal)dr["CongCo217"] + (decimal)r["GiaTri"];
                }

                // The report object is created only after every pass has run. A failure anywhere
                // above leaves _Report unassigned by this call.
                _Report = new RptNhatKyChungTuSo9();
                _Report.SetDataSource(ds);
            }
            catch (Exception ex)
            {
                // The error is shown and logged here, not rethrown, so callers of
                // PrepareDataForReport get no exception when preparation fails.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // Runs on success and on failure alike.
                sqlConnection.Close();
                ds.Clear();
            }
        }

        /// <summary>
        /// Returns the report row stored for id. If the stored value is still null, the passed row
        /// is stored first and then returned, so the caller must pass the row just created for that
        /// voucher. For a voucher already seen, the passed row is ignored. An absent key also reads
        /// as null, so dr would be stored the same way.
        /// </summary>
        private static DataRow GetRow(Hashtable ht, object id, DataRow dr)
        {
            if (ht[id] == null) ht[id] = dr;
            return (DataRow)ht[id];
        }

        /// <summary>
        /// Does nothing until PrepareDataForReport has set _Report. Otherwise the report opens in a
        /// modeless FrmPrintReport window, with the caption passed here.
        /// </summary>
        protected override void PrintReport()
        {
            if (_Report != null)
            {
                ReportTemplates.FrmPrintReport form = new ReportTemplates.FrmPrintReport(_Report, "Nhật ký chứng từ số 8");
                form.Show();
            }
        }
    }
}
