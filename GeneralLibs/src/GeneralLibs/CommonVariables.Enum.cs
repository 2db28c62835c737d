using System.Collections.Concurrent;

namespace GeneralLibs
{
    #region enum

    /// <summary>
    /// No explicit values, so persisted numbers depend on declaration order; add new members only
    /// at the end.
    /// </summary>
    public enum SequentialGuidType
    {
        SequentialAsString,
        SequentialAsBinary,
        SequentialAtEnd
    }

    /// <summary>
    /// Status of current Data Entry Form relative to DataLedger
    /// </summary>
    public enum EditState
    {
        /// <summary>
        /// Undefined is 0, so a field never assigned reads as Undefined.
        /// </summary>
        Undefined,

        /// <summary>
        /// Form ở trạng thái: Tạo mới
        /// </summary>
        CreatingNew,

        /// <summary>
        /// Form ở trạng thái: Sửa
        /// </summary>
        Modifying,

        /// <summary>
        /// Hiểu đơn giản là đang gửi tham số sửa. Dữ liệu tham số có thể lưu, nhưng chưa lưu
        /// </summary>
        SavedButNotInLedger,

        /// <summary>
        /// Hiểu đơn giản là đang gửi tham số Tạo mới. Dữ liệu tham số có thể lưu, nhưng chưa lưu
        /// </summary>
        SavedInLedger,

        /// <summary>
        /// Members carry no explicit values, so the order here fixes their numbers; insert only at
        /// the end.
        /// </summary>
        Saved

    }

    /// <summary>
    /// Chế độ phân loại lỗi
    /// Hiểu đơn giản là: Mầu đỏ, Mầu vàng, và bạn ghi là màu xanh
    /// </summary>
    public enum SeverityLevel
    {
        /// <summary>
        /// Lỗi nặng
        /// </summary>
        Fatal,

        /// <summary>
        /// Lỗi tiềm ẩn
        /// </summary>
        Critical,

        /// <summary>
        /// Thông tin thêm
        /// </summary>
        Information

    };

    /// <summary>
    /// Level of Logging
    /// </summary>
    public enum LogLevel
    {
        /// <summary>
        /// Log information for debuging propose
        /// </summary>
        Debug,

        /// <summary>
        /// Log normal system behavior
        /// </summary>
        Event
    }

    /// <summary>
    /// Values are explicit, so stored numbers stay stable if members are reordered.
    /// </summary>
    public enum HinhThucKeToan
    {
        NhatKyChung = 0,

        ChungTuGhiSo = 1,

        NhatKyChungTu = 2
    }

    public enum ExceptionType
    {
        /// <summary>
        /// Numbering starts at 1, so 0 is not a defined exception type.
        /// </summary>
        SoChungTuDaCo = 1,

        GeneralUserError = 2,

        /// <summary>
        /// Thông tin input không hợp lệ, ko hiểu đc... nói chung, yêu cầu nhập đúng dữ liệu
        /// </summary>
        InvalidInputInfo = 3,

        /// <summary>
        /// Nhập thiếu yêu cầu nhập lại
        /// </summary>
        LackOfInputInfo = 4,

        XuatHangAm = 5,

        XuatTienAm = 6
    }

    public enum PhuongPhapTinhGiaTonKho
    {
        /// <summary>
        /// -1 marks a setting not yet chosen, keeping 0 for a real method.
        /// </summary>
        ChuaXacDinh = -1,

        /// <summary>
        /// Phương pháp bình quân gia quyền
        /// </summary>
        BinhQuanGiaNhap = 0,

        /// <summary>
        /// Phương pháp bình quân gia quyền số lượng mua
        /// </summary>
        BinhQuanGiaMua = 1,

        /// <summary>
        /// Explicit numbers are likely stored in configuration; never reuse or shift them.
        /// </summary>
        BinhQuanGiaMuaVaPNK = 2,

        FIFO = 3
    }

    public enum CachSinhSoChungTu
    {
        /// <summary>
        /// -1 means not configured; the numbering schemes start at 0.
        /// </summary>
        ChuaXacDinh = -1,
        FixTrongCode = 0,
        TangTheoTungSoMay = 1,
        TangTheoToanBoHeThong_KhongCoSoMay = 2,
        TangTheoToanBoHeThong_CoSoMay = 3
    }

    public enum CachTinhGiaMuaBanBuon
    {
        /// <summary>
        /// -1 means not configured; 0 takes the price straight from the item list.
        /// </summary>
        ChuaXacDinh = -1,

        LayTrucTiepTuDanhMucHang = 0,

        ChietKhauTheoKhachHang = 1,

        GiaTheoKhachHang = 2,

        /// <summary>
        /// Giá tính lại dựa trên chiết khấu của lần mua gần nhất
        /// </summary>
        TheoChietKhauMuaGanNhat = 3,

        /// <summary>
        /// Không bán lỏ, nên ko có vụ chiết khấu theo lỏ ở đây: 
        /// Giá bán buôn nào cũng ưu đãi hơn bán lỏ: Nếu gói trên 10 gói -> Phải tính giá bán buôn
        /// Lấy trực tiếp giá trong bảng tham chiếu
        /// > when Binh_quan_mua_1 <= so_luong_mua <= Binh_quan_mua_3 (use gia_ban1)
        /// > when Binh_quan_mua_3 <= so_luong_mua <= Binh_quan_mua_9 (use gia_ban2, default value)
        /// > when Binh_quan_mua_9 <= so_luong_mua <= Binh_quan_mua_15 (use gia_ban3)
        /// </summary>
        KhongChietKhau = 4
    }

    /// <summary>
    /// All permission switches below share one layout: -1 not configured, 0 allowed, 1 not allowed.
    /// Note that 0, the default for an unassigned field, means allowed.
    /// </summary>
    public enum CoPhanQuyenNguoiDungTheoKho
    {
        ChuaXacDinh = -1,

        DuocPhep = 0,

        KhongDuocPhep = 1
    }

    public enum KiemTraMaHangTheoNCC
    {
        ChuaXacDinh = -1,

        DuocPhep = 0,

        KhongDuocPhep = 1
    }

    public enum KieuKhuyenMai
    {
        ChuaXacDinh = -1,

        /// <summary>
        /// Khuyến mãi theo thời gian, nếu trong thời gian đó, mua hàng --> Nhận khuyến mãi
        /// </summary>
        TheoThoiGian = 0,

        /// <summary>
        /// Khuyến mãi theo tổng tiền tích lũy
        /// </summary>
        TheoTongTienTichLuy = 1,

        /// <summary>
        /// Theo thời gian, chỉ áp dụng vào một nhóm hàng, bắt buộc phải chỉ định nhóm hàng, kiểu hàng
        /// </summary>
        TheoThoiGianNhomHang = 2
    }

    /// <summary>
    /// Same -1, 0, 1 layout as the other permission switches; keep the values aligned so they can
    /// be handled alike.
    /// </summary>
    public enum DuocLuuHDBLKhiKhahDuaThieuTienHayKhong
    {
        ChuaXacDinh = -1,

        DuocPhep = 0,

        KhongDuocPhep = 1
    }

    public enum DuocPhepChiTienAmHayKhong
    {
        ChuaXacDinh = -1,

        DuocPhep = 0,

        KhongDuocPhep = 1
    }
    public enum DuocPhepHangHoaKemAnh
    {
        ChuaXacDinh = -1,
        DuocPhep = 0,

        KhongDuocPhep = 1
    }

    public enum DuocPhepMoChietKhauTheoTongTienHoaDon
    {
        ChuaXacDinh = -1,

        DuocPhep = 0,

        KhongDuocPhep = 1
    }

    public enum DuocPhepMoPhieuTrucTiepTuBaoCao
    {
        ChuaXacDinh = -1,

        DuocPhep = 0,

        KhongDuocPhep = 1
    }

    public enum DuocPhepMoXoaHangCanQuetThe
    {
        ChuaXacDinh = -1,
        DuocPhep = 0,
        KhongDuocPhep = 1
    }

    public enum DuocPhepNhieuLoaiThueTren1HoaDon
    {
        ChuaXacDinh = -1,

        DuocPhep = 0,

        KhongDuocPhep = 1
    }

    public enum DuocPhepSuaDanhMucHayKhong
    {
        ChuaXacDinh = -1,

        DuocPhep = 0,

        KhongDuocPhep = 1
    }

    public enum DuocPhepSuaHoaDonThanhToanTienMatHayKhong
    {
        ChuaXacDinh = -1,

        DuocPhep = 0,

        KhongDuocPhep = 1
    }

    public enum DuocPhepSuaMaHangKhiDaGiaoDichHayKhong
    {
        ChuaXacDinh = -1,

        DuocPhep = 0,

        KhongDuocPhep = 1
    }

    public enum DuocPhepSuaNgayHoaDonHayKhong
    {
        ChuaXacDinh = -1,

        DuocPhep = 0,

        KhongDuocPhep = 1
    }

    public enum DuocPhepTaoMoiHangHoaTrongManHinhBanLeHayKhong
    {
        ChuaXacDinh = -1,

        DuocPhep = 0,

        KhongDuocPhep = 1
    }

    public enum DuocPhepXuatHangAmHayKhong
    {
        ChuaXacDinh = -1,

        DuocPhep = 0,

        KhongDuocPhep = 1
    }

    public enum DuocPhepCheckSumBanLe
    {
        ChuaXacDinh = -1,

        DuocPhep = 0,

        KhongDuocPhep = 1
    }

    public enum KiemTraHoaDonBanLeKhongLuu
    {
        ChuaXacDinh = -1,

        DuocPhep = 0,

        KhongDuocPhep = 1
    }

    public enum SuDungSearchWithNumberChoCombo
    {
        ChuaXacDinh = -1,

        DuocPhep = 0,

        KhongDuocPhep = 1
    }

    /// <summary>
    /// No explicit values: Add is 0, Sub 1, Mul 2 and Div 3 by declaration order.
    /// </summary>
    public enum ToanTu
    {
        Add,

        Sub,

        Mul,

        Div

    }

    /// <summary>
    ///  Dùng luôn Dobe hoặc biến (@CustomerKey), Còn bình thường là: _x_x_Const_Number_10
    /// </summary>
    public enum KieuToanHang
    {
        /// <summary>
        /// Explicit values, so stored operand kinds keep their meaning if members are reordered.
        /// </summary>
        BieuThuc = 0,

        So = 1,

        Bien = 2,
    }

    public enum LoaiHangHoa
    {
        /// <summary>
        /// -1 means the goods type was not set; real types start at 0.
        /// </summary>
        ChuaXacDinh = -1,


        Sach_VPP = 0,

        Ruou = 1
    }

    public enum DuocPhepSuDungPhieuThuKhiĐKHayKhong
    {
        ChuaXacDinh = -1,

        DuocPhep = 0,

        KhongDuocPhep = 1
    }

    public enum DuocPhepSuaTienPDKPCDDaThuHayKhong
    {
        ChuaXacDinh = -1,

        DuocPhep = 0,

        KhongDuocPhep = 1
    }

    public enum DuocPhepHienThiBacSyKhiInPhieuDangKyChiDinhHayKhong
    {
        ChuaXacDinh = -1,

        CoBacSy = 0,

        KhongCoBacSy = 1
    }

    public enum DuocPhepInA5DocHayKhong
    {
        ChuaXacDinh = -1,

        CoDuocPhepInA5Doc = 0,

        KhongDuocPhepInA5Doc = 1
    }
    #endregion
}
