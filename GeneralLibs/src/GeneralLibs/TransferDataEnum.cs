namespace GeneralLibs
{
    /// <summary>
    /// -1 marks a setting not yet chosen; the other values are stored as ints, so they must not be
    /// renumbered.
    /// </summary>
    public enum PhuongPhapTichDiem : int
    {
        ChuaXacDinh = -1,
        TheoHoaDon = 0,
        TheoHangHoa = 1,
        TheoTongTien=2
    }

    // Cho phép hiển thị toonf kho nhieu cơ sở hay không
    public enum DuocPhepHienTonKhoNhieuCoSoHayKhong
    {
        /// <summary>
        /// Note that DuocPhep is 0 and KhongDuocPhep is 1, so 0 means allowed, unlike a boolean
        /// flag.
        /// </summary>
        ChuaXacDinh = -1,
        DuocPhep = 0,
        KhongDuocPhep = 1
    }

    // Bắt buộc chọn kho khi đăng nhập
    public enum BatBuocChonKhoKhiLogin
    {
        ChuaXacDinh = -1,
        DuocPhep = 0,
        KhongDuocPhep = 1
    }
}
