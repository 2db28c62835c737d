/*
 * Declares an internal enum whose four members take the values one through four.
 */
namespace ReportGenerators.BaoCaoTaiChinh
{
    enum LoaiBaoCaoTaiChinh
    {
        /// <summary>
        /// Starting at 1 leaves 0, the enum's default value, without a name.
        /// </summary>
        BaoCaoKetQuaHoatDongVelletixDoanh=1, 
        BaoCaoLuuChuyenTienTeTrucTiep, 
        BaoCaoLuuChuyenTienTeGianTiep, 
        BangCanDoiKeToan
    }
}
