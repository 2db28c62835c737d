/*
 * Builds the purchase summary report. On load, the supplier drop-down is filled from the supplier
 * list. PrepareDataForReport then reads the company info through Select_ThongTinDoanhNghiep, adds
 * a one-row table holding the period name, and runs a grouped SQL query that totals purchased
 * quantity and value per supplier and item within the period, optionally for one supplier only.
 * All three tables go into one DataSet, which becomes the data source of the report object stored
 * in _Report; PrintReport opens a print window only once _Report has been set.
 */
using System;
using Lists;
using CustomControls;
using System.Data.SqlClient;
using System.Data;
using BasicForms;
using GeneralLibs;

namespace ReportGenerators.MuaHang
{
    /// <summary>
    /// Form thống kê mua hàng
    /// </summary>
    public partial class FrmThamSoTongHopHangNhapMua : BasicForms.FrmThamSoBaoCao
    {
        #region Constructor
        /// <summary>
        /// Khởi tạo form
        /// </summary>
        public FrmThamSoTongHopHangNhapMua()
        {
            InitializeComponent();
        }

        #endregion Constructor


        #region Script
        /// <summary>
        /// Sự kiện nạp khi load form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmThamSoTongHopHangNhapMua_Load(object sender, EventArgs e)
        {
            // Returns early at design time so the designer never queries the supplier list.
            if (DesignMode)
                return;

            // The drop-down keeps the supplier ID as EditValue while showing Ten;
            // PrepareDataForReport relies on that value being a Guid to select a single supplier.
            cmbDoiTuong.DataSource = DanhMucDoiTuongNghiepVu.GetDanhMucNhaCungCap().DataView;
            cmbDoiTuong.DisplayColumn = "Ten";
            cmbDoiTuong.ValueColumn = "ID";
            cmbDoiTuong.AddVisibleColumn("Ma", "Mã");
            cmbDoiTuong.AddVisibleColumn("Ten", "Tên");
            cmbDoiTuong.Buttons[1].Visible = false;
        }

        private void cmbDoiTuong_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Clearing the value with Delete makes PrepareDataForReport fall back to all
            // suppliers.
            if (e.KeyCode == System.Windows.Forms.Keys.Delete)
                cmbDoiTuong.EditValue = null;
        }
        

        protected override void PrepareDataForReport()
        {
            DoiTuongNghiepVu doituong = null;
            // A supplier filter applies only when a Guid is selected and text is showing; an empty
            // box with a leftover value still reports every supplier.
            if (cmbDoiTuong.EditValue is Guid && cmbDoiTuong.Text != "")
            {
                doituong = DanhMucDoiTuongNghiepVu.Instance.GetByID((System.Guid)cmbDoiTuong.EditValue);
            }

            SqlConnection Conn = new SqlConnection(LocalSettings.ConnectString);
            System.Data.DataSet dataSet = new System.Data.DataSet();
            try
            {
                Conn.Open();
                SqlCommand comm = Conn.CreateCommand();
                comm.CommandTimeout = Config.TimeOut;

                #region Thông tin doanh nghiệp
                SqlDataAdapter AD = null;
                comm.CommandText = "Select_ThongTinDoanhNghiep";
                comm.Parameters.Clear();

                AD = new SqlDataAdapter(comm);
                AD.Fill(dataSet, "ThongTinDoanhNghiep");

                // Despite its name, this table only carries the period label: one row with one
                // KyBaoCao column set from _KyBaoCao.Ten.
                System.Data.DataTable ttDoanhNghiep = new System.Data.DataTable("ChiTietTongHopHangNhapMua");
                ttDoanhNghiep.Columns.Add("KyBaoCao", typeof(String));
                ttDoanhNghiep.Rows.Add(ttDoanhNghiep.NewRow());
                ttDoanhNghiep.Rows[0]["KyBaoCao"] = _KyBaoCao.Ten;
                dataSet.Tables.Add(ttDoanhNghiep);
                #endregion Thông tin doanh nghiệp

                #region Khoản mục doanh - chi
                System.Data.DataTable doanhthu = new System.Data.DataTable("KhoanMucTongHopHangNhapMua");
                doanhthu.Columns.Add("TenNhaCungCap", typeof(string));
                doanhthu.Columns.Add("MaVatTuHangHoa", typeof(string));
                doanhthu.Columns.Add("TenVatTuHangHoa", typeof(string));
                doanhthu.Columns.Add("GiaBia", typeof(decimal));
                doanhthu.Columns.Add("SoLuong", typeof(decimal));
                doanhthu.Columns.Add("ChietKhauTB", typeof(decimal));
                doanhthu.Columns.Add("GiaThanhToanTB", typeof(decimal));
                doanhthu.Columns.Add("GiaTri", typeof(decimal));

                dataSet.Tables.Add(doanhthu);
                SqlDataReader dr = null;
                comm.Parameters.Clear();
                comm.CommandType = System.Data.CommandType.Text;
                if (doituong == null)
                {
                    // Purchase invoices (A, type HoaDonMuaHang) are joined to the documents whose
                    // ChungTuGocID points at them (CT) and to those documents' line items (B),
                    // then grouped per item and supplier. Value1 and Value7 are summed, Value8 and
                    // Value6 are plainly averaged per line row, and groups with a total Value1 not
                    // above zero are dropped. For example, 5 units at 10 and 3 units at 20 give
                    // TongSoLuong 8 and GiaThanhToanTB 15.
                    comm.CommandText =
@"SELECT D.Ten, E.Ma MaHang, E.Ten as TenHang,E.DonViTinh,B.VatTuHangHoa1ID ,CAST(SUM(B.Value1) AS decimal(38,10)) TongSoLuong, CAST(SUM(B.Value7) AS decimal(38,10)) AS TongGiaTri, 
E.GiaBia, CAST(AVG(B.Value8) AS decimal(38,10)) AS ChietKhauTB, CAST(AVG(B.Value6) AS decimal(38,10)) AS GiaThanhToanTB
FROM ChungTu A INNER JOIN ChungTu CT ON A.ChungTuID = CT.ChungTuGocID INNER JOIN KhoanMucChungTu B ON CT.ChungTuID = B.ChungTuID 
INNER JOIN DoiTuongNghiepVu D ON A.DoiTuongNghiepVu1ID =D.ID 
INNER JOIN VatTuHangHoa E ON B.VatTuHangHoa1ID = E.ID 
WHERE A.LoaiChungTuID = (SELECT ID FROM LoaiChungTu WHERE MA = 'HoaDonMuaHang')
AND @TuNgay <= A.Ngay AND A.Ngay <= @DenNgay 
GROUP BY B.VatTuHangHoa1ID,A.DoiTuongNghiepVu1ID, D.Ten, E.Ma, E.Ten,E.DonViTinh, E.GiaBia 
HAVING SUM(B.Value1)>0";
                }
                else
                {
                    // This is the same query with one extra condition that keeps only invoices
                    // whose DoiTuongNghiepVu1ID equals the chosen supplier's ID.
                    comm.CommandText =
@"SELECT D.Ten, E.Ma MaHang, E.Ten as TenHang,E.DonViTinh,B.VatTuHangHoa1ID ,CAST(SUM(B.Value1) AS decimal(38,10)) TongSoLuong, CAST(SUM(B.Value7) AS decimal(38,10)) AS TongGiaTri, 
E.GiaBia, CAST(AVG(B.Value8) AS decimal(38,10)) AS ChietKhauTB, CAST(AVG(B.Value6) AS decimal(38,10)) AS GiaThanhToanTB
FROM ChungTu A INNER JOIN ChungTu CT ON A.ChungTuID = CT.ChungTuGocID INNER JOIN KhoanMucChungTu B ON CT.ChungTuID = B.ChungTuID 
INNER JOIN DoiTuongNghiepVu D ON A.DoiTuongNghiepVu1ID =D.ID 
INNER JOIN VatTuHangHoa E ON B.VatTuHangHoa1ID = E.ID 
WHERE A.LoaiChungTuID = (SELECT ID FROM LoaiChungTu WHERE MA = 'HoaDonMuaHang')
AND A.DoiTuongNghiepVu1ID = @DoiTuongID  AND @TuNgay <= A.Ngay AND A.Ngay <= @DenNgay 
GROUP BY B.VatTuHangHoa1ID,A.DoiTuongNghiepVu1ID,D.Ten, E.Ma, E.Ten,E.DonViTinh, E.GiaBia 
HAVING SUM(B.Value1)>0";
                    comm.Parameters.AddWithValue("@DoiTuongID", doituong.ID);
                }
                // A null period bound becomes DBNull, so the date comparison yields unknown
                // and the query returns no rows.
                comm.Parameters.AddWithValue("@TuNgay", (object)_KyBaoCao.ThoiDiemDau ?? DBNull.Value);
                comm.Parameters.AddWithValue("@DenNgay", (object)_KyBaoCao.ThoiDiemCuoi ?? DBNull.Value);

                dr = comm.ExecuteReader();
                // Reading stops at the first row whose TongSoLuong is not a decimal, such as
                // DBNull, and no later rows are copied.
                while (dr.Read() && dr["TongSoLuong"] is decimal)
                {
                    System.Data.DataRow r = doanhthu.NewRow();
                    r["TenNhaCungCap"] = dr["Ten"];
                    r["MaVatTuHangHoa"] = dr["MaHang"];
                    r["TenVatTuHangHoa"] = dr["TenHang"];
                    // These casts need non-null values; a null GiaBia, average or total throws
                    // InvalidCastException, which sends control to the catch block.
                    r["GiaBia"] = (decimal)dr["GiaBia"];
                    r["SoLuong"] = (decimal)dr["TongSoLuong"];
                    r["ChietKhauTB"] = (decimal)dr["ChietKhauTB"];
                    r["GiaThanhToanTB"] = (decimal)dr["GiaThanhToanTB"];
                    r["GiaTri"] = (decimal)dr["TongGiaTri"];
                    doanhthu.Rows.Add(r);
                }
                dr.Close();
                dr = null;                
                #endregion Khoản mục doanh - chi

                // _Report is assigned only after every table is filled, so an earlier exception
                // leaves it as it was before this call.
                _Report = new ReportTemplates.MuaHang.TongHopHangNhapMua.RptTongHopHangNhapMua();
                _Report.SetDataSource(dataSet);
            }
            catch (Exception ex)
            {
                // Errors are shown and logged rather than rethrown, so the caller carries on with
                // whatever _Report holds.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                Conn.Close();
            }
        }

        protected override void PrintReport()
        {            
            // Nothing is shown until a report has been built.
            if (_Report != null)
            {
                ReportTemplates.FrmPrintReport FPR = new ReportTemplates.FrmPrintReport(_Report, "Tổng hợp hàng nhập mua");
                FPR.Show();
            }
        }
        #endregion Script
    }
}
