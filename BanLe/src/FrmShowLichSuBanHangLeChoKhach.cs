/*
 * Lists every line item of saved HoaDonBanLe documents whose buyer name equals the given name,
 * optionally narrowed to one address/phone value, newest first. The constructor builds a read-only
 * grid, stores the two trimmed filter strings and hooks Load. The Load handler sets the title,
 * fills a DataTable with one parameterized query and binds it. It then captions the expected
 * columns and applies the base form's number formatting, and errors go to
 * FrmExceptionNotifier.ShowAndLog.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using BasicForms;
using GeneralLibs;

namespace BanLe
{
    /// <summary>
    /// Lịch sử mua hàng lẻ của một khách (người mua ghi trên hóa đơn bán lẻ theo họ tên và địa chỉ -
    /// điện thoại): từng dòng hàng của các hóa đơn bán lẻ đã lưu, mới nhất lên đầu.
    /// </summary>
    public partial class FrmShowLichSuBanHangLeChoKhach : FrmClose
    {
        /// <summary>
        /// Stored trimmed, with null turned into an empty string, so an empty _DiaChi_DienThoai
        /// means "any address".
        /// </summary>
        private readonly string _HoTen;
        private readonly string _DiaChi_DienThoai;
        private DevExpress.XtraGrid.GridControl gridControlLichSu;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewLichSu;

        public FrmShowLichSuBanHangLeChoKhach(string hoTen, string diaChi_DienThoai)
        {
            KhoiTaoLuoi();
            _HoTen = (hoTen ?? "").Trim();
            _DiaChi_DienThoai = (diaChi_DienThoai ?? "").Trim();
            this.Load += FrmShowLichSuBanHangLeChoKhach_Load;
        }

        private void KhoiTaoLuoi()
        {
            this.gridControlLichSu = new DevExpress.XtraGrid.GridControl();
            this.gridViewLichSu = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridControlLichSu.MainView = this.gridViewLichSu;
            this.gridControlLichSu.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridViewLichSu });
            this.gridViewLichSu.GridControl = this.gridControlLichSu;
            // The history is view-only, so cells cannot be edited.
            this.gridViewLichSu.OptionsBehavior.Editable = false;
            this.gridControlLichSu.Location = new System.Drawing.Point(12, 12);
            this.gridControlLichSu.Size = new System.Drawing.Size(776, 400);
            // Anchored on all four sides so the grid grows and shrinks with the form, while the
            // close button keeps its place below it.
            this.gridControlLichSu.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridControlLichSu.Name = "gridControlLichSu";
            this.ClientSize = new System.Drawing.Size(800, 455);
            this.btnClose.Location = new System.Drawing.Point(713, 422);
            this.Controls.Add(this.gridControlLichSu);
            this.StartPosition = FormStartPosition.CenterParent;
        }

        private void FrmShowLichSuBanHangLeChoKhach_Load(object sender, EventArgs e)
        {
            if (this.DesignMode) return;
            // The separator and address appear only when an address was given; for example, "An"
            // with "" gives "Lịch sử mua hàng: An".
            this.Text = "Lịch sử mua hàng: " + _HoTen + (_DiaChi_DienThoai != "" ? " - " + _DiaChi_DienThoai : "");
            try
            {
                DataTable dt = new DataTable("LichSu");
                using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
                {
                    cn.Open();
                    SqlCommand cmd = cn.CreateCommand();
                    // A is the invoice header. Line items come from B, the documents whose
                    // ChungTuGocID points at A, so an invoice with no such child document or no
                    // lines produces no rows. The name must match exactly. When @DiaChi is empty,
                    // the first test is true for every row, so the address is ignored.
                    cmd.CommandText = @"SELECT A.So, A.Ngay, D.Ma AS MaHang, D.Ten AS TenHang, C.Value1 AS SoLuong, C.Value12 AS GiaBia, C.Value7 AS ThanhTien, A.SoTienNT AS TongTienHoaDon
FROM ChungTu A
     INNER JOIN LoaiChungTu LCT ON LCT.ID = A.LoaiChungTuID
     INNER JOIN ChungTu B ON B.ChungTuGocID = A.ChungTuID
     INNER JOIN KhoanMucChungTu C ON C.ChungTuID = B.ChungTuID
     INNER JOIN VatTuHangHoa D ON D.ID = C.VatTuHangHoa1ID
WHERE LCT.Ma = 'HoaDonBanLe' AND A.HoTenBenhNhan = @HoTen
  AND (@DiaChi = '' OR A.DiaChi_DienThoaiBenhNhan = @DiaChi)
ORDER BY A.Ngay DESC, A.So";
                    cmd.Parameters.AddWithValue("@HoTen", _HoTen);
                    cmd.Parameters.AddWithValue("@DiaChi", _DiaChi_DienThoai);
                    // The connection is already open, so Fill runs on it. The using block closes
                    // it before the grid is bound.
                    new SqlDataAdapter(cmd).Fill(dt);
                }
                gridControlLichSu.DataSource = dt;
                // PopulateColumns makes one grid column per DataTable column. The captions below
                // look columns up by the SQL aliases, so an alias and its lookup must change
                // together.
                gridViewLichSu.PopulateColumns();
                gridViewLichSu.Columns["So"].Caption = "Số hóa đơn";
                gridViewLichSu.Columns["Ngay"].Caption = "Ngày";
                gridViewLichSu.Columns["MaHang"].Caption = "Mã hàng";
                gridViewLichSu.Columns["TenHang"].Caption = "Tên hàng";
                gridViewLichSu.Columns["SoLuong"].Caption = "Số lượng";
                gridViewLichSu.Columns["GiaBia"].Caption = "Giá bán";
                gridViewLichSu.Columns["ThanhTien"].Caption = "Thành tiền";
                gridViewLichSu.Columns["TongTienHoaDon"].Caption = "Tổng tiền hóa đơn";
                FormatNumberInGridView(gridViewLichSu);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
    }
}
