namespace ClinicManagement
{
    /// <summary>
    /// Loại khám của phiếu đăng ký khám (cột Phieu.LoaiKham); 0 là chưa chọn. Các giá trị khớp với
    /// lúc lưu phiếu: 1 khám mới, 2 tái khám, 3 khám theo hẹn, 4 khám cấp cứu.
    /// </summary>
    public enum LoaiKham
    {
        ChuaXacDinh = 0,
        Moi = 1,
        TaiKham = 2,
        KhamTheoHen = 3,
        KhamCapCuu = 4
    }
}
