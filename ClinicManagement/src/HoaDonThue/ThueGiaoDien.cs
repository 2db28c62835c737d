using System.Data;
using CustomControls;
using Lists;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace ClinicManagement.HoaDonThue
{
    /// <summary>
    /// Cầu nối giữa giao diện với lõi thuế <see cref="Lists.ThueHoaDon"/> (không phụ thuộc nguồn phiếu).
    /// </summary>
    public static class ThueGiaoDien
    {
        private static readonly string[] MoTa =
        {
            "Chưa khai báo", "Thuế 10%", "Thuế 8%", "Thuế 5%", "Thuế 0%", "Không chịu thuế", "Không kê khai, nộp thuế"
        };

        /// <summary>Đổ dữ liệu chọn thuế vào combobox (giá trị = thuế suất %).</summary>
        public static void KhoiTaoCombo(MultiSearchDropDown cmb)
        {
            DataTable bang = new DataTable();
            bang.Columns.Add("Ma", typeof(int));
            bang.Columns.Add("Ten");
            bang.Columns.Add("MoTa");
            // Index 0 is skipped, so the first MaThue entry never becomes a choice; MoTa and
            // TenNgan must stay index-aligned with MaThue, and MoTa has only seven entries.
            for (int i = 1; i < ThueHoaDon.MaThue.Length; i++)
                bang.Rows.Add(ThueHoaDon.MaThue[i].Value, ThueHoaDon.TenNgan[i], MoTa[i]);
            // The combo value is the Ma column, an int, which LayThue relies on when it tests
            // EditValue for int.
            cmb.DataSource = bang.DefaultView;
            cmb.DisplayColumn = "Ten";
            cmb.ValueColumn = "Ma";
            cmb.SearchWithNumber = true;
            cmb.AddVisibleColumn("Ten", "Thuế", 60);
            cmb.AddVisibleColumn("MoTa", "Diễn giải", 160);
        }

        /// <summary>Đảm bảo đã đổ dữ liệu (gọi an toàn nhiều lần).</summary>
        private static void DamBaoDaNap(MultiSearchDropDown cmb)
        {
            // A null DataSource is the only sign of an unfilled combo, so later calls keep the
            // first table.
            if (cmb.DataSource == null) KhoiTaoCombo(cmb);
        }

        /// <summary>Hiển thị thuế đang có trên phiếu (null = không chọn gì).</summary>
        public static void ChonThue(MultiSearchDropDown cmb, int? thueSuat)
        {
            DamBaoDaNap(cmb);
            // A value missing from the Ma column leaves no row selected.
            cmb.EditValue = thueSuat.HasValue ? (object)thueSuat.Value : null;
        }

        /// <summary>Lấy thuế đang chọn trên combobox (null nếu không chọn mã hợp lệ).</summary>
        public static int? LayThue(MultiSearchDropDown cmb)
        {
            // Any EditValue that is not an int, including null or text, reads as no rate.
            return cmb.EditValue is int gia ? (int?)gia : null;
        }

        /// <summary>Cho sửa/chọn hay chỉ để xem (theo trạng thái phiếu).</summary>
        public static void DatChoSua(MultiSearchDropDown cmb, bool choSua)
        {
            DamBaoDaNap(cmb);
            // Only the inner popup list is made read-only; the combo control itself is left as it
            // is.
            cmb.popupList.Properties.ReadOnly = !choSua;
        }

        /// <summary>Lưu thuế lên phiếu và tự tính lại số tiền CHƯA thuế để nộp thuế sau này.</summary>
        public static void LuuThuePhieu(Phieu phieu, MultiSearchDropDown cmb)
        {
            phieu.ThueSuat = LayThue(cmb);
            // ThueSuat is set first because the pre-tax amount is derived from the rate just
            // stored.
            phieu.TienTruocThue = ThueHoaDon.TinhTruocThue(phieu.TienThanhToan, phieu.ThueSuat);
        }

        /// <summary>
        /// Gắn combo chọn thuế vào cột thuế suất của lưới khoản mục.
        /// </summary>
        public static void GanCotThue(CustomGridClinic grid)
        {
            ColumnView lang = grid.gridViewKhoanMuc;
            GridColumn cotNhom = lang.Columns["ThueSuat"];
            // Grids without a ThueSuat column are left unchanged.
            if (cotNhom == null) return;

            RepositoryItemImageComboBox combo = new RepositoryItemImageComboBox();
            // Same index-1 start as the dropdown, so the grid offers the same rates.
            for (int i = 1; i < ThueHoaDon.MaThue.Length; i++)
                combo.Items.Add(new ImageComboBoxItem(ThueHoaDon.TenNgan[i], (object)ThueHoaDon.MaThue[i].Value, -1));
            ((EditorContainer)lang.GridControl).RepositoryItems.Add(combo);

            cotNhom.ColumnEdit = combo;
        }
    }
}
