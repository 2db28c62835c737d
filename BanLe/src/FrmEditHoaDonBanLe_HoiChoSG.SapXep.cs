using System;
using System.Data;
using BasicForms;
using GeneralLibs;
using Vouchers;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_HoiChoSG
    {
        /// <summary>
        /// Tạm tính (F3, btnTamTinh): on a new invoice the lines are put in order of item name,
        /// then the totals are computed again. A saved invoice keeps its line order, because
        /// sorting copies the lines into a new table and would make them all new rows.
        /// </summary>
        private void SapXepVaTinhTien()
        {
            try
            {
                DanhSachKhoanMucChungTu ds = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc;
                bool coTheSapXep = _EditState == EditState.CreatingNew && ds.Count > 1;
                // Sorting looks up every line's item, so a line without one stops it.
                foreach (DataRow r in ds.DataTable.Rows)
                    if (!(r["VatTuHangHoa1ID"] is Guid)) coTheSapXep = false;
                if (coTheSapXep)
                {
                    DataTable cu = ds.DataTable;
                    cu.ColumnChanged -= DataTable_ColumnChanged;
                    cu.RowChanged -= DataTable_RowChanged;
                    cu.RowDeleted -= DataTable_RowDeleted;
                    ds.SortAlphabetic();
                    // The sorted table replaces the old one in the grid and gets the handlers.
                    _GridDataSouce = ds.DataTable;
                    customGridKhoanMuc.DataSource = ds.DataTable;
                }
                FillTongCong();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
    }
}
