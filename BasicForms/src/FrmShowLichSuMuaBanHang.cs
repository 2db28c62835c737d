/*
 * Shows the sale and purchase history of one item, newest first, within a date range. On load, the
 * form shows the item's code and name, sets the range to the last three months, and queries. The
 * Xem button queries again with the chosen dates. LoadData runs a parameterised SQL query, binds
 * the resulting table to the grid, and sets up the grid columns on the first load only.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using GeneralLibs;

namespace BasicForms
{
    /// <summary>
    /// Lịch sử mua bán của một mặt hàng: các chứng từ có dòng hàng đó (ngày, số, loại chứng từ,
    /// đối tác, số lượng, đơn giá), mới nhất trước, trong khoảng ngày chọn.
    /// </summary>
    public partial class FrmShowLichSuMuaBanHang : FrmClose
    {
        /// <summary>
        /// Set once by the constructor; it is the item filter for every query LoadData runs.
        /// </summary>
        private Guid _VatTuHangHoaID;

        public FrmShowLichSuMuaBanHang(Guid vatTuHangHoaID)
        {
            InitializeComponent();
            _VatTuHangHoaID = vatTuHangHoaID;
        }

        private void FrmShowLichSuMuaBanHang_Load(object sender, EventArgs e)
        {
            // Skips the lookup and the query when the form is opened in the designer.
            if (this.DesignMode) return;
            try
            {
                Lists.VatTuHangHoa vthh = Lists.DanhMucVatTuHangHoa.Instance.GetByID(_VatTuHangHoaID);
                // If the item is not found in the list, the box is left blank and the query still
                // runs.
                txtHangHoa.Text = vthh != null ? vthh.Ma + " - " + vthh.Ten : "";
                // For example, if today is 15/06, the range starts on 15/03.
                dtTuNgay.DateTime = DateTime.Today.AddMonths(-3);
                dtDenNgay.DateTime = DateTime.Today;
                LoadData();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void LoadData()
        {
            DataTable dt = new DataTable("LichSu");
            using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
            {
                cn.Open();
                SqlCommand cmd = cn.CreateCommand();
                cmd.CommandText = "SELECT A.Ngay, A.So, ISNULL(L.Ten, N'') AS LoaiChungTu, ISNULL(D.Ten, N'') AS DoiTac, K.Value1 AS SoLuong, K.Value2 AS DonGia \n"
                    + "FROM KhoanMucChungTu K INNER JOIN ChungTu A ON K.ChungTuID = A.ChungTuID \n"
                    + "LEFT JOIN LoaiChungTu L ON A.LoaiChungTuID = L.ID \n"
                    + "LEFT JOIN DoiTuongNghiepVu D ON A.DoiTuongNghiepVu1ID = D.ID \n"
                    + "WHERE K.VatTuHangHoa1ID = @VatTuHangHoaID AND A.Ngay >= @TuNgay AND A.Ngay < @DenNgay \n"
                    + "ORDER BY A.Ngay DESC, A.So DESC";
                cmd.Parameters.AddWithValue("@VatTuHangHoaID", _VatTuHangHoaID);
                cmd.Parameters.AddWithValue("@TuNgay", dtTuNgay.DateTime.Date);
                // One day is added and the query uses "<", so the whole end day is included: an
                // end date of 10/05 gives A.Ngay < 11/05 00:00.
                cmd.Parameters.AddWithValue("@DenNgay", dtDenNgay.DateTime.Date.AddDays(1));
                new SqlDataAdapter(cmd).Fill(dt);
            }
            gridControlLichSu.DataSource = dt;
            // Columns are built from the first result and then kept. The captions are set by
            // column name, so they must match the aliases in the SELECT.
            if (gridViewLichSu.Columns.Count == 0)
            {
                gridViewLichSu.PopulateColumns();
                gridViewLichSu.Columns["Ngay"].Caption = "Ngày";
                gridViewLichSu.Columns["So"].Caption = "Số chứng từ";
                gridViewLichSu.Columns["LoaiChungTu"].Caption = "Loại chứng từ";
                gridViewLichSu.Columns["DoiTac"].Caption = "Đối tác";
                gridViewLichSu.Columns["SoLuong"].Caption = "Số lượng";
                gridViewLichSu.Columns["DonGia"].Caption = "Đơn giá";
                foreach (DevExpress.XtraGrid.Columns.GridColumn col in gridViewLichSu.Columns)
                    col.OptionsColumn.AllowEdit = false;
                FormatNumberInGridView(gridViewLichSu);
            }
        }

        private void btnXem_Click(object sender, EventArgs e)
        {
            try
            {
                LoadData();
            }
            catch (Exception ex)
            {
                // A failed reload is shown and logged, and the grid keeps its previous data.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
    }
}
