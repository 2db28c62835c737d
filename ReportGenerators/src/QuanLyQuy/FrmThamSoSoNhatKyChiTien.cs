/*
 * Loads three tables into one DataSet and binds them to the RptSoNhatKyChiTien template. The first
 * table is company info from the Select_ThongTinDoanhNghiep procedure. The second is a single row
 * holding the period name. The third holds the journal entries in the chosen period whose credit
 * account code starts with 111 or 112 and whose debit account code starts with neither.
 * PrintReport shows something only after PrepareDataForReport has set _Report.
 */
using System;
using System.Windows.Forms;

namespace ReportGenerators.QuanLyQuy
{
    public partial class FrmThamSoSoNhatKyChiTien : BasicForms.FrmThamSoBaoCao
    {
        public FrmThamSoSoNhatKyChiTien()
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
            // The connection is not opened here; SqlDataAdapter.Fill opens a closed connection for
            // each fill and closes it again afterwards.
            System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(GeneralLibs.LocalSettings.ConnectString);
            System.Data.DataSet ds = new System.Data.DataSet();
            try
            {
                System.Data.SqlClient.SqlCommand cmd = conn.CreateCommand();
                cmd.CommandTimeout = GeneralLibs.Config.TimeOut;
                System.Data.SqlClient.SqlDataAdapter dataAdapter = null;
                /////////////////////////////////////////////////////////////
                //ThongTinDoanhNghiep
                cmd.CommandText = "Select_ThongTinDoanhNghiep";
                cmd.Parameters.Clear();
                dataAdapter = new System.Data.SqlClient.SqlDataAdapter(cmd);
                dataAdapter.Fill(ds, "ThongTinDoanhNghiep");

                System.Data.DataTable table = new System.Data.DataTable("ChiTietSoNhatKyChiTien");
                table.Columns.Add("KyBaoCao");

                // Exactly one row is added, and it carries only the period name from _KyBaoCao.Ten
                // in an untyped column.
                table.Rows.Add(table.NewRow());
                table.Rows[0]["KyBaoCao"] = this._KyBaoCao.Ten;
                ds.Tables.Add(table);
                /////////////////////////////////////////////////////////////
                cmd.CommandText = string.Format(@"SELECT E.Ma MaDoiTuong, E.Ten TenDoiTuong, A.NgayGhiSo , D.So, A.Ngay, A.DienGiai,  
B.SoHieu SoHieuTaiKhoanNo, C.SoHieu SoHieuTaiKhoanCo, A.GiaTri  
FROM ButToan A INNER JOIN TaiKhoan B ON A.TaiKhoanNoID = B.ID AND (B.SoHieu NOT LIKE'111%'AND B.SoHieu NOT LIKE'112%') 
		INNER JOIN TaiKhoan C ON A.TaiKhoanCoID = C.ID  AND (C.SoHieu LIKE '111%' OR C.SoHieu LIKE '112%')
		INNER JOIN ChungTu D ON A.ChungTuID = D.ChungTuID 
		INNER JOIN DoiTuongNghiepVu E ON D.DoiTuongNghiepVu1ID = E.ID 
WHERE  @NgayBatDau<= A.Ngay AND A.Ngay<=@NgayKetThuc 
");
                // The query adds to each entry its voucher number and the voucher's first business
                // party, whose Ma and Ten come through as MaDoiTuong and TenDoiTuong; both date
                // bounds are inclusive.
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.Parameters.Clear();
                // One second is added to the start because the SQL uses <=. With ThoiDiemDau at
                // 00:00:00, an entry stamped exactly 00:00:00 is left out and one at 00:00:01 is
                // kept.
                cmd.Parameters.AddWithValue("NgayBatDau", this._KyBaoCao.ThoiDiemDau.AddSeconds(1));
                cmd.Parameters.AddWithValue("NgayKetThuc", this._KyBaoCao.ThoiDiemCuoi);

                dataAdapter = new System.Data.SqlClient.SqlDataAdapter(cmd);
                dataAdapter.Fill(ds, "KhoanMucSoNhatKyChiTien");

                if (ds.Tables.Count > 0)
                {
                    this._Report = new ReportTemplates.QuanLyQuy.SoNhatKyChiTien.RptSoNhatKyChiTien();
                    this._Report.SetDataSource(ds);
                }
            }
            catch (System.Exception ex)
            {
                // Clearing _Report makes PrintReport show nothing after a failed load.
                this._Report = null;
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                conn.Close();
                conn = null;
            }
        }
        /// <summary>
        /// Print Routine, use predefine ReportDocument _Report by defauld
        /// </summary>
        protected override void PrintReport()
        {
            if (this._Report != null)
            {
                ReportTemplates.FrmPrintReport rpvShow = new ReportTemplates.FrmPrintReport(this._Report, "Sổ nhật ký chi tiền");
                // The viewer is opened non-modally, so this form stays open alongside it.
                rpvShow.Show();
            }
        }
        #endregion
    }
}
