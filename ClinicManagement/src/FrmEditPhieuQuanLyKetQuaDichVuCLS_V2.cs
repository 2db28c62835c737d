using System;
using DevExpress.XtraGrid.Columns;
using Lists;

namespace ClinicManagement
{
    /// <summary>
    /// Phiếu kết quả cận lâm sàng khi LocalSettings.SuDungLoaiPhieu = 2: cùng dữ liệu và thao tác
    /// với FrmEditPhieuQuanLyKetQuaDichVuCLS, các dòng kết quả được nhóm theo dịch vụ cha
    /// (TenDichVuCha), ví dụ các chỉ số của một gói xét nghiệm nằm chung một nhóm.
    /// </summary>
    public class FrmEditPhieuQuanLyKetQuaDichVuCLS_V2 : FrmEditPhieuQuanLyKetQuaDichVuCLS
    {
        public FrmEditPhieuQuanLyKetQuaDichVuCLS_V2(PhieuCanLamSang phieuCanLamSang, LoaiPhieu loaiPhieu)
            : base(phieuCanLamSang, loaiPhieu)
        {
            GridColumn colTenDichVuCha = new GridColumn();
            colTenDichVuCha.FieldName = "TenDichVuCha";
            colTenDichVuCha.Caption = "Nhóm dịch vụ";
            colTenDichVuCha.Name = "colTenDichVuCha";
            colTenDichVuCha.OptionsColumn.AllowEdit = false;
            gridViewKetQua.Columns.Add(colTenDichVuCha);
            colTenDichVuCha.GroupIndex = 0;
            gridViewKetQua.OptionsView.ShowGroupPanel = true;
            gridViewKetQua.ExpandAllGroups();
        }
    }
}
