using System;
using System.Data;
using System.Data.SqlClient;
using GeneralLibs;

namespace Vouchers
{
    public partial class ChungTu
    {
        /// <summary>
        /// A bank debit note (GiayBaoNo) prints as the payment order (Giấy ủy nhiệm chi) from
        /// Select_ChiTietGiayUyNhiemChi, like the other bank payments. Returns true once the
        /// report window is shown; any failure gives false.
        /// </summary>
        public bool PrintChungTuGiayBaoNo()
        {
            DataSet ds = new DataSet();
            try
            {
                SqlConnection cn = new SqlConnection(LocalSettings.ConnectString);
                try
                {
                    SqlCommand cmd = new SqlCommand("Select_ChiTietGiayUyNhiemChi", cn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.AddWithValue("@ChungTuID", this.ChungTuID);
                    SqlDataAdapter da = new SqlDataAdapter(cmd);
                    da.Fill(ds, "ChiTietGiayUyNhiemChi");
                }
                finally
                {
                    cn.Close();
                }
                // Số tiền viết bằng chữ, only when the procedure returned a row.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    ds.Tables[0].Rows[0]["SoTienBangChu"] = CommonLib.DocTien((long)(decimal)ds.Tables[0].Rows[0]["SoTienNT"], (string)ds.Tables[0].Rows[0]["DienGiaiTienTe"]);
                }
                ReportTemplates.KeToanNganHang.BaoNo.RptGiayUyNhiemChi myReport = new ReportTemplates.KeToanNganHang.BaoNo.RptGiayUyNhiemChi();
                myReport.SetDataSource(ds);
                ReportTemplates.FrmPrintReport frm = new ReportTemplates.FrmPrintReport(myReport, "Giấy ủy nhiệm chi");
                frm.Show();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
