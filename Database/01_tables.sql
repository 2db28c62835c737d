-- Tables of the program's database, written from the columns the code reads and writes.
-- Types follow how the code reads each column.
CREATE TABLE [dbo].[A0_BaoGia](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [DienGiai] nvarchar(max) NULL,
    [LastUpdated] datetime NULL DEFAULT (getdate()),
    [LoaiBaoGia] int NULL,
    [NgayBatDau] datetime NULL,
    [NgayKetThuc] datetime NULL,
    [NgayTao] datetime NULL DEFAULT (getdate()),
    [Ma] nvarchar(100) NULL,
    CONSTRAINT [PK_A0_BaoGia] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[A0_BaoGiaDoiTuong](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [BaoGiaID] uniqueidentifier NULL,
    [DoiTuongNghiepVuID] uniqueidentifier NULL,
    [MaDoiTac] nvarchar(100) NULL,
    [TenDoiTac] nvarchar(255) NULL,
    [Checked] bit NULL,
    CONSTRAINT [PK_A0_BaoGiaDoiTuong] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[A0_Bep](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [DoiTuongNghiepVuID] uniqueidentifier NULL,
    [Ma] nvarchar(100) NULL,
    [Ten] nvarchar(255) NULL,
    [Text1] nvarchar(500) NULL,
    [Text2] nvarchar(500) NULL,
    [Text3] nvarchar(500) NULL,
    CONSTRAINT [PK_A0_Bep] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[A0_ChiTietBaoGiaHangNgay](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [BaoGiaID] uniqueidentifier NULL,
    [DoiTuongNghiepVuID] uniqueidentifier NULL,
    [Gia] decimal(19, 4) NULL,
    [LastUpdated] datetime NULL DEFAULT (getdate()),
    [VatTuHanghoaID] uniqueidentifier NULL,
    [MaHangKH] nvarchar(100) NULL,
    [TenHangKH] nvarchar(255) NULL,
    CONSTRAINT [PK_A0_ChiTietBaoGiaHangNgay] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[A0_ChiTietBaoGiaKhachHang](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [BaoGiaID] uniqueidentifier NULL,
    [DoiTuongNghiepVuID] uniqueidentifier NULL,
    [Gia] decimal(19, 4) NULL,
    [LastUpdated] datetime NULL DEFAULT (getdate()),
    [MaHangKH] nvarchar(100) NULL,
    [TenHangKH] nvarchar(255) NULL,
    [VatTuHanghoaID] uniqueidentifier NULL,
    CONSTRAINT [PK_A0_ChiTietBaoGiaKhachHang] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[A0_ChiTietBaoGiaNhaCungCap](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [BaoGiaID] uniqueidentifier NULL,
    [DoiTuongNghiepVuID] uniqueidentifier NULL,
    [Gia] decimal(19, 4) NULL,
    [LastUpdated] datetime NULL DEFAULT (getdate()),
    [MaHangKH] nvarchar(100) NULL,
    [TenHangKH] nvarchar(255) NULL,
    [VatTuHanghoaID] uniqueidentifier NULL,
    CONSTRAINT [PK_A0_ChiTietBaoGiaNhaCungCap] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[A0_DMHangThe](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [PhanTramCK] money NULL,
    [Ma] nvarchar(50) NULL,
    [Ten] nvarchar(200) NULL,
    [MucDiemDatDuoc] int NULL,
    [MucDiemDatDuoc2] int NULL,
    [SoNgayDuyTri] int NULL,
    [MoTa] nvarchar(500) NULL,
    [InsertDate] datetime NULL DEFAULT (getdate()),
    [LastUpdated] datetime NULL DEFAULT (getdate()),
    [CreateByUser] uniqueidentifier NULL,
    [UpdateByUser] uniqueidentifier NULL,
    CONSTRAINT [PK_A0_DMHangThe] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[A0_DMThanhVien](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [HangTheID] uniqueidentifier NULL,
    [MaThe] nvarchar(50) NULL,
    [TrangThaiSuDungID] uniqueidentifier NULL,
    [HoTen] nvarchar(200) NOT NULL,
    [NgaySinh] datetime NULL,
    [DiaChi] nvarchar(200) NULL,
    [GioiTinh] nvarchar(50) NULL,
    [DienThoai] nvarchar(50) NULL,
    [CMND] nvarchar(50) NULL,
    [Email] nvarchar(200) NULL,
    [Facebook] nvarchar(200) NULL,
    [SoHoaDonVuaMua] nvarchar(200) NULL,
    [MoTa] nvarchar(200) NULL,
    [InsertDate] datetime NULL DEFAULT (getdate()),
    [LastUpdated] datetime NULL DEFAULT (getdate()),
    [CreateByUser] uniqueidentifier NULL,
    [UpdateByUser] uniqueidentifier NULL,
    CONSTRAINT [PK_A0_DMThanhVien] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[A0_DMTrangThaiSuDung](
    [id] uniqueidentifier NOT NULL DEFAULT (newid()),
    [Ma] nvarchar(100) NULL,
    [Ten] nvarchar(255) NULL,
    CONSTRAINT [PK_A0_DMTrangThaiSuDung] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[A0_TheoDoiDiem](
    [ChungTuID] uniqueidentifier NULL,
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [ThanhVienID] uniqueidentifier NULL,
    [SoChungTu] nvarchar(50) NULL,
    [SoTienNT] money NULL,
    [DiemCong] money NULL,
    [DiemTruMuaHang] money NULL,
    [DiemTruTangQua] money NULL,
    [InsertDate] datetime NULL DEFAULT (getdate()),
    [LastUpdated] datetime NULL DEFAULT (getdate()),
    [DuocSuDung] bit NULL,
    CONSTRAINT [PK_A0_TheoDoiDiem] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[Backup_TheoDoiDiem](
    [ID] uniqueidentifier NOT NULL,
    [HoTen] nvarchar(50) NULL,
    [DienThoai] nvarchar(50) NULL,
    [NgaySinh] datetime NULL,
    [ChungTuID] uniqueidentifier NULL,
    [SoChungTu] nvarchar(50) NULL,
    [DiemCong] money NULL,
    [DiemTruMuaHang] money NULL,
    [DiemTruTangQua] money NULL,
    [Value1] money NULL,
    [Value2] money NULL,
    [InsertDate] datetime NULL DEFAULT (getdate()),
    [LastUpdated] datetime NULL DEFAULT (getdate()),
    [DuocSuDung] bit NULL,
    [Nhom] nvarchar(50) NULL,
    [AccountSqlPerformed] nvarchar(300) NULL,
    [TimeDelete] datetime NULL
)
GO
CREATE TABLE [dbo].[BangChamCong](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [GhiChu] nvarchar(max) NULL,
    [Nam] int NULL,
    [NgayTao] datetime NULL DEFAULT (getdate()),
    [NguoiTao] nvarchar(255) NULL,
    [Thang] int NULL,
    CONSTRAINT [PK_BangChamCong] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[BieuMauCongViec](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [BieuMauCongViecChaID] uniqueidentifier NULL,
    [CongViecID] uniqueidentifier NULL,
    [Ma] nvarchar(100) NULL,
    [STT] int NULL,
    [Ten] nvarchar(255) NULL,
    CONSTRAINT [PK_BieuMauCongViec] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[ButToan](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [ButToanID] uniqueidentifier NULL,
    [ChungTuID] uniqueidentifier NULL,
    [DienGiai] nvarchar(max) NULL,
    [DoanhSoChuaThue] money NULL,
    [DoiTuongNghiepVuCoID] uniqueidentifier NULL,
    [DoiTuongNghiepVuNoID] uniqueidentifier NULL,
    [GiaTri] decimal(19, 4) NULL,
    [GiaTriQuyDoi] money NULL,
    [KhoanMucChungTuID] uniqueidentifier NULL,
    [KyHieuHoaDon] nvarchar(255) NULL,
    [MSTDoiTuong] nvarchar(255) NULL,
    [Ngay] datetime NULL,
    [NgayGhiSo] datetime NULL,
    [NgayHoaDon] datetime NULL,
    [SoHieuHoaDon] nvarchar(255) NULL,
    [TaiKhoanCoID] uniqueidentifier NULL,
    [TaiKhoanNoID] uniqueidentifier NULL,
    [TaiSanCoDinhID] uniqueidentifier NULL,
    [TenDoiTuong] nvarchar(255) NULL,
    [ThueSuatID] uniqueidentifier NULL,
    [TienTeID] uniqueidentifier NULL,
    [TyGia] decimal(19, 4) NULL,
    [VatTuHangHoaID] uniqueidentifier NULL,
    [YeuToChiPhiID] uniqueidentifier NULL,
    CONSTRAINT [PK_ButToan] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[CauHinhTaiKhoanMacDinh](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [Ma] nvarchar(100) NULL,
    [TaiKhoanID] uniqueidentifier NULL,
    [Ten] nvarchar(255) NULL,
    [TinhChat] nvarchar(255) NULL,
    CONSTRAINT [PK_CauHinhTaiKhoanMacDinh] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[ChiTietKhuyenMaiTheoThoiGian](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [ChietKhauKhuyenMai] decimal(19, 4) NULL,
    [ChuongTrinhKhuyenMaiID] uniqueidentifier NULL,
    [GiaBanKhuyenMai] decimal(19, 4) NULL,
    [VatTuHangHoaID] uniqueidentifier NULL,
    CONSTRAINT [PK_ChiTietKhuyenMaiTheoThoiGian] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[ChiTietKhuyenMaiTheoThoiGianNhomHang](
    [ChuongTrinhKhuyenMaiID] uniqueidentifier NOT NULL,
    [NhomVatTuHangHoaID] uniqueidentifier NOT NULL,
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [ChietKhauKhuyenMai] money NULL,
    CONSTRAINT [PK_ChiTietKhuyenMaiTheoThoiGianNhomHang] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[ChiTietKhuyenMaiTheoTongTienTichLuy](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [ChietKhauKhuyenMai] decimal(19, 4) NULL,
    [ChuongTrinhKhuyenMaiID] uniqueidentifier NULL,
    [TongTienDen] decimal(19, 4) NULL,
    [TongTienTu] decimal(19, 4) NULL,
    CONSTRAINT [PK_ChiTietKhuyenMaiTheoTongTienTichLuy] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[ChiTieuBaoCaoTaiChinh](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [BaoCaoID] uniqueidentifier NULL,
    [CongThucTinh] bit NULL,
    [DienGiai] nvarchar(max) NULL,
    [HienThi] bit NULL,
    [MaChiTieu] nvarchar(100) NULL,
    [MaChiTieuCha] nvarchar(100) NULL,
    [MaSo] nvarchar(100) NULL,
    [MaThuyetMinh] nvarchar(100) NULL,
    CONSTRAINT [PK_ChiTieuBaoCaoTaiChinh] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[ChungTu](
    [ChungTuID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [ChungTuGocID] uniqueidentifier NULL,
    [ChungTuLienQuanID] uniqueidentifier NULL,
    [ChungTuThanhToanID] uniqueidentifier NULL,
    [Clinic_HoSoKhamBenhID] uniqueidentifier NULL,
    [Clinic_PhieuCanLamSangID] uniqueidentifier NULL,
    [Clinic_PhieuID] uniqueidentifier NULL,
    [DangNhapID] uniqueidentifier NULL,
    [DangXuatID] uniqueidentifier NULL,
    [DateTime1] datetime NULL,
    [DateTime2] datetime NULL,
    [DaThanhToan] bit NULL,
    [DiaChi_DienThoaiBenhNhan] nvarchar(255) NULL,
    [DienGiai] nvarchar(max) NULL,
    [DinhKhoan] bit NULL,
    [DoiTuongNghiepVu1ID] uniqueidentifier NULL,
    [DoiTuongNghiepVu2ID] uniqueidentifier NULL,
    [GhiChu] nvarchar(max) NULL,
    [GhiSo] bit NULL,
    [GioiTinh] nvarchar(100) NULL,
    [HoaDonDaKiemTra] bit NULL,
    [HoTenBacSy] nvarchar(255) NULL,
    [HoTenBenhNhan] nvarchar(255) NULL,
    [Kho1ID] uniqueidentifier NULL,
    [Kho2ID] uniqueidentifier NULL,
    [LastEditByUserID] uniqueidentifier NULL,
    [LastUpdated] datetime NULL DEFAULT (getdate()),
    [LoaiChungTuID] uniqueidentifier NULL,
    [MaDoiTuongNghiepVu1] nvarchar(100) NULL,
    [MaDoiTuongNghiepVu2] nvarchar(100) NULL,
    [MaTheThanhVien] nvarchar(50) NULL,
    [MayTinhID] uniqueidentifier NULL,
    [Ngay] datetime NULL,
    [NgayChungTuGoc] datetime NULL,
    [NgayGhiSo] datetime NULL,
    [NguoiGiamHoBenhNhan] nvarchar(255) NULL,
    [NoiBo] bit NULL,
    [PhuongThucThanhToanMuaBanHangID] uniqueidentifier NULL,
    [So] nvarchar(100) NULL,
    [SoChungTuGoc] nvarchar(255) NULL,
    [SoKhongKemSoMay] nvarchar(255) NULL,
    [SoTienNT] decimal(19, 4) NULL,
    [SoTienQD] decimal(19, 4) NULL,
    [SoTienThuong] money NULL,
    [SoTienTruTichLuy] money NULL,
    [State] tinyint NULL,
    [TaiKhoan1ID] uniqueidentifier NULL,
    [TaiKhoan2ID] uniqueidentifier NULL,
    [TaiKhoan3ID] uniqueidentifier NULL,
    [TaiKhoan4ID] uniqueidentifier NULL,
    [TenNguoiThucHien] nvarchar(255) NULL,
    [Text1] nvarchar(500) NULL,
    [Text2] nvarchar(500) NULL,
    [Text3] nvarchar(500) NULL,
    [ThongTinHoaDon] nvarchar(max) NULL,
    [ThongTinHoaDonServer] nvarchar(max) NULL,
    [ThueSuat1ID] uniqueidentifier NULL,
    [TienTeID] uniqueidentifier NULL,
    [TrueFalse1] bit NULL,
    [TuoiBenhNhan] int NULL,
    [TyGiaThucTe] decimal(19, 4) NULL,
    [UserDuyetID] uniqueidentifier NULL,
    [UserID] uniqueidentifier NULL,
    [Value1] decimal(19, 4) NULL,
    [Value10] decimal(19, 4) NULL,
    [Value11] decimal(19, 4) NULL,
    [Value12] decimal(19, 4) NULL,
    [Value13] decimal(19, 4) NULL,
    [Value2] decimal(19, 4) NULL,
    [Value3] decimal(19, 4) NULL,
    [Value4] decimal(19, 4) NULL,
    [Value5] decimal(19, 4) NULL,
    [Value6] decimal(19, 4) NULL,
    [Value7] decimal(19, 4) NULL,
    [Value8] decimal(19, 4) NULL,
    [Value9] decimal(19, 4) NULL,
    [AnhHoaDon] varbinary(max) NULL,
    [TenAnh] nvarchar(255) NULL,
    [DiaChi_DienThoaiBacSy] nvarchar(255) NULL,
    [ChuanDoanBacSy] nvarchar(500) NULL,
    [IsETC] bit NULL,
    [MuaOnline] bit NULL,
    [SoNgayThanhToan] int NULL,
    [NgayKeDonBacSy] datetime NULL,
    [NgayThanhToanOnline] datetime NULL,
    [AlmeTiaID] uniqueidentifier NULL,
    [Clinic_BenhNhanNopTienID] uniqueidentifier NULL,
    [Clinic_DichVuID] uniqueidentifier NULL,
    CONSTRAINT [PK_ChungTu] PRIMARY KEY ([ChungTuID])
)
GO
CREATE TABLE [dbo].[ChuongTrinhKhuyenMai](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [DienGiai] nvarchar(max) NULL,
    [KieuKhuyenMai] int NULL,
    [Ma] nvarchar(100) NULL,
    [NgayBatDau] datetime NULL,
    [NgayBatDauTinhTongTien] datetime NULL,
    [NgayKetThuc] datetime NULL,
    [NgayKetThucTinhTongTien] datetime NULL,
    [NgayTao] datetime NULL DEFAULT (getdate()),
    CONSTRAINT [PK_ChuongTrinhKhuyenMai] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[Clinic_AlmeTia](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [BatCuong_AmDuong] nvarchar(255) NULL,
    [BatCuong_BieuLy] nvarchar(255) NULL,
    [BatCuong_HanNhiet] nvarchar(255) NULL,
    [BatCuong_HuThuc] nvarchar(255) NULL,
    [BenhMacTuNho] nvarchar(255) NULL,
    [BeoPhi] nvarchar(255) NULL,
    [BMI] nvarchar(255) NULL,
    [CangThangStress] nvarchar(255) NULL,
    [CanNang] nvarchar(255) NULL,
    [ChatKichThichKhac] nvarchar(255) NULL,
    [CheDoAnUong] nvarchar(255) NULL,
    [ChieuCao] nvarchar(255) NULL,
    [ChungDanh_DongY] nvarchar(255) NULL,
    [ChungDanh_PhapTri] nvarchar(255) NULL,
    [ChungDanh_XacDinh] nvarchar(255) NULL,
    [DiemVAS] int NULL,
    [DienThoai] nvarchar(100) NULL,
    [DiUng] nvarchar(255) NULL,
    [DuongHuyet_Note] nvarchar(max) NULL,
    [DuongHuyet_Val] decimal(19, 4) NULL,
    [Email] nvarchar(255) NULL,
    [GiacNgu] nvarchar(255) NULL,
    [HutThuocLa] nvarchar(255) NULL,
    [HuyetAp_Note] nvarchar(max) NULL,
    [HuyetAp_Val] nvarchar(255) NULL,
    [KcalDay] nvarchar(255) NULL,
    [KetLuan_DongY] nvarchar(max) NULL,
    [KhamCoXuongKhop] nvarchar(255) NULL,
    [KhamHoHap] nvarchar(255) NULL,
    [KhamNoiTiet] nvarchar(255) NULL,
    [KhamTaiMuiHongMat] nvarchar(255) NULL,
    [KhamThanVelletix] nvarchar(255) NULL,
    [KhamTietNieu] nvarchar(255) NULL,
    [KhamTieuHoa] nvarchar(255) NULL,
    [KhamTimMach] nvarchar(255) NULL,
    [KhamTongTrang] nvarchar(255) NULL,
    [LyDoKham] nvarchar(255) NULL,
    [Ma] nvarchar(100) NULL,
    [Mach_Note] nvarchar(max) NULL,
    [Mach_Val] int NULL,
    [MoiTruongLamViec] nvarchar(255) NULL,
    [MoNoiTang] nvarchar(255) NULL,
    [NhietDo_Note] nvarchar(max) NULL,
    [NhietDo_Val] decimal(19, 4) NULL,
    [NhipTho_Note] nvarchar(max) NULL,
    [NhipTho_Val] int NULL,
    [NoiDieuTriTruoc] nvarchar(255) NULL,
    [PhauThuatXamLan] nvarchar(255) NULL,
    [Protein] nvarchar(255) NULL,
    [RuouBia] nvarchar(255) NULL,
    [SinhLyNu] nvarchar(255) NULL,
    [SoNan_CoCungCo] nvarchar(255) NULL,
    [SoNan_DiemDau] nvarchar(255) NULL,
    [SoNan_NhietDoDa] nvarchar(255) NULL,
    [SoNan_PhanXa] nvarchar(255) NULL,
    [SoNan_UCuc] nvarchar(255) NULL,
    [SpO2_Note] nvarchar(max) NULL,
    [SpO2_Val] int NULL,
    [TangPhu_KhiHuyet] nvarchar(255) NULL,
    [TangPhu_NguyenNhan] nvarchar(max) NULL,
    [TangPhu_VelletixLac] nvarchar(255) NULL,
    [Ten] nvarchar(255) NULL,
    [ThietChan_Huu_PhanDoanTangPhu] nvarchar(255) NULL,
    [ThietChan_Huu_Quan] nvarchar(255) NULL,
    [ThietChan_Huu_Thon] nvarchar(255) NULL,
    [ThietChan_Huu_TongHop] nvarchar(255) NULL,
    [ThietChan_Huu_Xich] nvarchar(255) NULL,
    [ThietChan_Ta_PhanDoanTangPhu] nvarchar(255) NULL,
    [ThietChan_Ta_Quan] nvarchar(255) NULL,
    [ThietChan_Ta_Thon] nvarchar(255) NULL,
    [ThietChan_Ta_TongHop] nvarchar(255) NULL,
    [ThietChan_Ta_Xich] nvarchar(255) NULL,
    [ThoiGianMacBenhDenNay] nvarchar(255) NULL,
    [ThuocDraveTix] nvarchar(255) NULL,
    [TiemChungDacBiet] nvarchar(255) NULL,
    [TienSuBenhLy] nvarchar(max) NULL,
    [TienSuGiaDinh] nvarchar(max) NULL,
    [TinhChatDau] nvarchar(255) NULL,
    [TinhTrangTamLy] nvarchar(255) NULL,
    [TLNuoc] nvarchar(255) NULL,
    [TrieuChungBenh] nvarchar(255) NULL,
    [VanChan2_AnUong] nvarchar(255) NULL,
    [VanChan2_ChiThe] nvarchar(255) NULL,
    [VanChan2_DaiTien] nvarchar(255) NULL,
    [VanChan2_DauNhuc] nvarchar(255) NULL,
    [VanChan2_GiacNgu] nvarchar(255) NULL,
    [VanChan2_HanNhiet] nvarchar(255) NULL,
    [VanChan2_MoHoi] nvarchar(255) NULL,
    [VanChan2_Nguc] nvarchar(255) NULL,
    [VanChan2_TaiMatMuiHong] nvarchar(255) NULL,
    [VanChan2_TieuTien] nvarchar(255) NULL,
    [VanChan2_TrieuChungKhac] nvarchar(255) NULL,
    [VanChan2_VelletixNguyet] nvarchar(255) NULL,
    [VanChan_MuiCoThe] nvarchar(255) NULL,
    [VanChan_NhipTho] nvarchar(255) NULL,
    [VanChan_TiengBung] nvarchar(255) NULL,
    [VanChan_TiengHo] nvarchar(255) NULL,
    [VanChan_TiengNoi] nvarchar(255) NULL,
    [VanDongTheDuc] nvarchar(255) NULL,
    [ViTriDau] nvarchar(255) NULL,
    [VongChan_ChatLuoi] nvarchar(255) NULL,
    [VongChan_HinhThe] nvarchar(255) NULL,
    [VongChan_Mat] nvarchar(255) NULL,
    [VongChan_MongTay] nvarchar(255) NULL,
    [VongChan_ReuLuoi] nvarchar(255) NULL,
    [VongChan_SacMat] nvarchar(255) NULL,
    [VongChan_ThanKhi] nvarchar(255) NULL,
    [YeuToLamNang] nvarchar(255) NULL,
    CONSTRAINT [PK_Clinic_AlmeTia] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[Clinic_Benh](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [Ma] nvarchar(100) NULL,
    [MoTa] nvarchar(max) NULL,
    [PhongBanID] uniqueidentifier NULL,
    [Ten] nvarchar(255) NULL,
    CONSTRAINT [PK_Clinic_Benh] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[Clinic_BenhNhan](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [BizflyCanDay] bit NULL,
    [BizflyCanGoNote] nvarchar(max) NULL,
    [BizflyCustomerID] nvarchar(255) NULL,
    [BizflyDoPelnovanTao] bit NULL,
    [CoQuanID] uniqueidentifier NULL,
    [Created] nvarchar(max) NULL,
    [DanToc] nvarchar(255) NULL,
    [DiaChi] nvarchar(255) NULL,
    [DienThoai] nvarchar(100) NULL,
    [DienThoaiNguoiThan] nvarchar(100) NULL,
    [Email] nvarchar(255) NULL,
    [GhiChu] nvarchar(max) NULL,
    [GioiTinh] nvarchar(100) NULL,
    [Lastupdated] datetime NULL DEFAULT (getdate()),
    [Ma] nvarchar(100) NULL,
    [MaSoThue] nvarchar(100) NULL,
    [NamSinh] int NULL,
    [NgaySinh] datetime NULL,
    [NgheNghiep] nvarchar(255) NULL,
    [NguoiGioiThieu] nvarchar(255) NULL,
    [NguoiThan] nvarchar(255) NULL,
    [NguonDen] nvarchar(255) NULL,
    [NhomMau] nvarchar(255) NULL,
    [NoiLamViec] nvarchar(255) NULL,
    [SoCMND] nvarchar(100) NULL,
    [SoTheBHYT] nvarchar(255) NULL,
    [Ten] nvarchar(255) NULL,
    [TonGiao] nvarchar(255) NULL,
    [Tuoi] int NULL,
    [Zalo] nvarchar(255) NULL,
    CONSTRAINT [PK_Clinic_BenhNhan] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[Clinic_CoQuan](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [DiaChi] nvarchar(255) NULL,
    [GhiChu] nvarchar(max) NULL,
    [Ma] nvarchar(100) NULL,
    [MaSoThue] nvarchar(100) NULL,
    [Ten] nvarchar(255) NULL,
    CONSTRAINT [PK_Clinic_CoQuan] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[Clinic_DanhMucChung](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [LoaiDanhMuc] nvarchar(255) NULL,
    [Ma] nvarchar(100) NULL,
    [MoTa] nvarchar(max) NULL,
    [Ten] nvarchar(255) NULL,
    [TrangThai] bit NULL,
    CONSTRAINT [PK_Clinic_DanhMucChung] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[Clinic_DatLich](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [AlmeTiaID] uniqueidentifier NULL,
    [BenhNhanID] uniqueidentifier NULL,
    [BizflyCustomerID] nvarchar(255) NULL,
    [BizflyTaskID] nvarchar(255) NULL,
    [DaXuLy] bit NULL,
    [DiaChiKhach] nvarchar(255) NULL,
    [DienThoaiKhach] nvarchar(100) NULL,
    [GhiChu1] nvarchar(max) NULL,
    [GhiChu2] nvarchar(max) NULL,
    [GioiTinhKhach] nvarchar(255) NULL,
    [Lastupdated] datetime NULL DEFAULT (getdate()),
    [Ngay] datetime NULL,
    [NgaySinhKhach] datetime NULL,
    [TenKhach] nvarchar(255) NULL,
    [TrangThai] nvarchar(255) NULL,
    CONSTRAINT [PK_Clinic_DatLich] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[Clinic_DichVu](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [ApDungGoi] bit NULL,
    [CheckRow] bit NULL,
    [ChiSoThongThuong] nvarchar(255) NULL,
    [DichVuChaID] uniqueidentifier NULL,
    [DoiTacThu3ID] uniqueidentifier NULL,
    [DonViTinh] nvarchar(100) NULL,
    [DuocXuatHoaDon] bit NULL,
    [GiaBenThu3] decimal(19, 4) NULL,
    [GiaBHYT] decimal(19, 4) NULL,
    [GiaCKChoAlmeTia] decimal(19, 4) NULL,
    [GiaCKChoBacSy] decimal(19, 4) NULL,
    [GiaCKChoYTa] decimal(19, 4) NULL,
    [GiaDichVu] decimal(19, 4) NULL,
    [GuiXNNgoai] bit NULL,
    [KetLuanMacDinh] nvarchar(max) NULL,
    [Ma] nvarchar(100) NULL,
    [MaMayXN] nvarchar(100) NULL,
    [MoTa] nvarchar(max) NULL,
    [NhomDichVuID] uniqueidentifier NULL,
    [Ten] nvarchar(255) NULL,
    [ThueSuat] int NULL,
    [ThuTuHienThi] int NULL,
    [TrangThai] bit NULL,
    CONSTRAINT [PK_Clinic_DichVu] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[Clinic_DichVuTheoGoi](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [DichVuID] uniqueidentifier NULL,
    [DichVuMasterID] uniqueidentifier NULL,
    [GiaTien] decimal(19, 4) NULL,
    [ThuTuHienThi] int NULL,
    CONSTRAINT [PK_Clinic_DichVuTheoGoi] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[Clinic_HoaDonThue](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [BenhNhanID] uniqueidentifier NULL,
    [DiaChi] nvarchar(255) NULL,
    [DienThoai] nvarchar(100) NULL,
    [Email] nvarchar(255) NULL,
    [HinhThucThanhToan] nvarchar(255) NULL,
    [HoaDon68ID] nvarchar(255) NULL,
    [JsonGui] nvarchar(max) NULL,
    [KetQuaJson] nvarchar(max) NULL,
    [KeyApi] nvarchar(255) NULL,
    [KyHieu] nvarchar(255) NULL,
    [LoaiThue] nvarchar(255) NULL,
    [MaBN] nvarchar(100) NULL,
    [MaCQT] nvarchar(100) NULL,
    [MaSoThue] nvarchar(100) NULL,
    [NgayHoaDon] datetime NULL,
    [NgayTao] datetime NULL DEFAULT (getdate()),
    [NguoiTaoID] uniqueidentifier NULL,
    [SoBaoMat] nvarchar(255) NULL,
    [SoCMND] nvarchar(100) NULL,
    [SoHoaDon] nvarchar(255) NULL,
    [TenDonVi] nvarchar(255) NULL,
    [TenNguoiMua] nvarchar(255) NULL,
    [ThongBao] nvarchar(255) NULL,
    [TongThue] decimal(19, 4) NULL,
    [TongTien] decimal(19, 4) NULL,
    [TongTruocThue] decimal(19, 4) NULL,
    [TrangThai] nvarchar(50) NULL,
    [TrangThaiCQT] int NULL,
    CONSTRAINT [PK_Clinic_HoaDonThue] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[Clinic_HoaDonThueChiTiet](
    [HoaDonThueID] uniqueidentifier NOT NULL,
    [Stt] int NOT NULL,
    [DichVuID] uniqueidentifier NULL,
    [DonViTinh] nvarchar(100) NULL,
    [MaDV] nvarchar(100) NULL,
    [MaPhieu] nvarchar(100) NULL,
    [MaThue] nvarchar(100) NULL,
    [NguonID] uniqueidentifier NULL,
    [SoLuong] decimal(19, 4) NULL,
    [TenDV] nvarchar(255) NULL,
    [ThanhTien] decimal(19, 4) NULL,
    [TienThue] decimal(19, 4) NULL,
    [TruocThue] nvarchar(255) NULL,
    CONSTRAINT [PK_Clinic_HoaDonThueChiTiet] PRIMARY KEY ([HoaDonThueID], [Stt])
)
GO
CREATE TABLE [dbo].[Clinic_HoSoKhamBenh](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [AlmeTiaID] uniqueidentifier NULL,
    [BacSiKhamID] uniqueidentifier NULL,
    [BenhID] uniqueidentifier NULL,
    [BizflyCanDayGhiChu] bit NULL,
    [BizflyCanDayHenKham] bit NULL,
    [BizflyDaGhiNote] bit NULL,
    [BizflyNgayHenDaDay] nvarchar(255) NULL,
    [CanDan] nvarchar(max) NULL,
    [CanNang] nvarchar(255) NULL,
    [ChamSocDacBiet] nvarchar(max) NULL,
    [ChieuCao] nvarchar(255) NULL,
    [DaThuTien] bit NULL,
    [DiUngThuoc] nvarchar(255) NULL,
    [DotDenNgay] datetime NULL,
    [DotSo] int NULL,
    [DotSoThangThuoc] int NULL,
    [DotTuNgay] datetime NULL,
    [HuyetAp] nvarchar(255) NULL,
    [KetLuan] nvarchar(max) NULL,
    [KhamLamSang] nvarchar(max) NULL,
    [LinkView] nvarchar(max) NULL,
    [LoaiDonThuoc] nvarchar(255) NULL,
    [Ma] nvarchar(100) NULL,
    [Ngay] datetime NULL,
    [NgayHenKhamLai] datetime NULL,
    [NgayKhamLai] decimal(19, 4) NULL,
    [NguoiLamPhieuID] uniqueidentifier NULL,
    [NhacKhamLai1] nvarchar(255) NULL,
    [NhacKhamLai2] nvarchar(255) NULL,
    [NhacKhamLai3] nvarchar(255) NULL,
    [NhacKhamLai4] nvarchar(255) NULL,
    [NhacKhamLai5] nvarchar(255) NULL,
    [NhietDo] nvarchar(255) NULL,
    [NhipTho] nvarchar(255) NULL,
    [NhipTim] nvarchar(255) NULL,
    [PathFile1] nvarchar(max) NULL,
    [PathFile2] nvarchar(max) NULL,
    [PathFile3] nvarchar(max) NULL,
    [PathFile4] nvarchar(max) NULL,
    [PathFile5] nvarchar(max) NULL,
    [PhieuDangKiID] uniqueidentifier NULL,
    [PhongBanID] uniqueidentifier NULL,
    [PhuongPhapDieuTri] nvarchar(max) NULL,
    [QuaTrinhBenhLy] nvarchar(max) NULL,
    [State] int NULL,
    [TienSuBanThan] nvarchar(max) NULL,
    [TienSuGiaDinh] nvarchar(max) NULL,
    CONSTRAINT [PK_Clinic_HoSoKhamBenh] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[Clinic_HoSoKhamBenh2](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [ChanDoanDongY_TheLamSang] nvarchar(max) NULL,
    [ChanDoanDongY_TienLuong] nvarchar(max) NULL,
    [ChanDoanTayY_MaICD10] nvarchar(max) NULL,
    [ChanDoanTayY_PhanBiet] nvarchar(max) NULL,
    [DD_ThucPhamKieng] nvarchar(255) NULL,
    [DD_ThucPhamNenDung] nvarchar(255) NULL,
    [KH_KetQuaDieuTri] nvarchar(255) NULL,
    [KH_LuuYChongChiDinh] nvarchar(max) NULL,
    [KH_MucTieuCuoiLieuTrinh] nvarchar(255) NULL,
    [KH_SoBuoiDieuTri] nvarchar(255) NULL,
    [KH_TanSuatDieuTri] nvarchar(255) NULL,
    [KH_TieuChiDanhGiaCaiThien] nvarchar(255) NULL,
    [LoiDan] nvarchar(max) NULL,
    [PhacDoDieuTri_TichHop] nvarchar(max) NULL,
    [SH_GiacNguNghiNgoi] nvarchar(255) NULL,
    [SH_KiengKyDacBiet] nvarchar(255) NULL,
    [SH_LuuYKhac] nvarchar(max) NULL,
    [SH_LuyenTapTheChat] nvarchar(255) NULL,
    [SH_QuanLyCangThang] nvarchar(255) NULL,
    [TieuDeDonThuoc] nvarchar(255) NULL,
    [TK_GioHenBacSyPhuTrach] nvarchar(255) NULL,
    [TK_LuuYTruocKhiTaiKham] nvarchar(max) NULL,
    [TK_SoDienThoaiKhanCap] nvarchar(255) NULL,
    [TK_TieuChiTheoDoiTaiNha] nvarchar(255) NULL,
    [TriLieu_DenNgay] datetime NULL,
    [TriLieu_Dot] int NULL,
    [TriLieu_LoaiHinh] nvarchar(255) NULL,
    [TriLieu_TuNgay] datetime NULL,
    [TV_ChuyenVien] nvarchar(255) NULL,
    [TV_HoiChanNoiBo] nvarchar(255) NULL,
    [TV_KhamLaiDinhKy] nvarchar(255) NULL,
    [TV_TuVanChuyenKhoa] nvarchar(255) NULL,
    [VLTL_DenHongNgoai] nvarchar(255) NULL,
    [VLTL_GiacHoiNgaiCuu] nvarchar(255) NULL,
    [VLTL_SongTerahertz] nvarchar(255) NULL,
    [VLTL_ThuThuatKhac] nvarchar(255) NULL,
    [VLTL_XoaBopBamHuyet] nvarchar(255) NULL,
    CONSTRAINT [PK_Clinic_HoSoKhamBenh2] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[Clinic_KenhDangKyKham](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [DiaChi] nvarchar(255) NULL,
    [GhiChu] nvarchar(max) NULL,
    [Ma] nvarchar(100) NULL,
    [Ten] nvarchar(255) NULL,
    CONSTRAINT [PK_Clinic_KenhDangKyKham] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[Clinic_KhoanMucCanLamSang](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [ChiSoThongThuong] nvarchar(255) NULL,
    [DichVuChaID] uniqueidentifier NULL,
    [DichVuID] uniqueidentifier NULL,
    [DonViTinh] nvarchar(100) NULL,
    [GhiChu] nvarchar(max) NULL,
    [KetQua] nvarchar(255) NULL,
    [MaDichVu] nvarchar(100) NULL,
    [PhieuCanLamSangID] uniqueidentifier NULL,
    [TenDichVu] nvarchar(255) NULL,
    [TenDichVuCha] nvarchar(255) NULL,
    [ThuTuHienThi] int NULL,
    CONSTRAINT [PK_Clinic_KhoanMucCanLamSang] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[Clinic_KhoanMucHoSoKhamBenh](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [DonViTinh] nvarchar(100) NULL,
    [GhiChu] nvarchar(max) NULL,
    [GiaBan] decimal(19, 4) NULL,
    [HoSoKhamBenhID] uniqueidentifier NULL,
    [HuongDanSuDung] nvarchar(max) NULL,
    [PhieuCanLamSangID] uniqueidentifier NULL,
    [SoLuong] decimal(19, 4) NULL,
    [TenThuoc] nvarchar(255) NULL,
    [Text1] nvarchar(500) NULL,
    [Text2] nvarchar(500) NULL,
    [Text3] nvarchar(500) NULL,
    [ThanhTien] decimal(19, 4) NULL,
    [ThuTuKhoanMucTrongChungTu] int NULL,
    [Value1] decimal(19, 4) NULL,
    [Value2] decimal(19, 4) NULL,
    [VatTuHangHoa1ID] uniqueidentifier NULL,
    CONSTRAINT [PK_Clinic_KhoanMucHoSoKhamBenh] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[Clinic_KhoanMucHoSoKhamBenhDongY](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [DonViTinh] nvarchar(100) NULL,
    [GhiChu] nvarchar(max) NULL,
    [GiaBan] decimal(19, 4) NULL,
    [HoSoKhamBenhID] uniqueidentifier NULL,
    [HuongDanSuDung] nvarchar(max) NULL,
    [PhieuCanlamSangID] uniqueidentifier NULL,
    [SoLuong] decimal(19, 4) NULL,
    [TenThuoc] nvarchar(255) NULL,
    [Text1] nvarchar(500) NULL,
    [Text2] nvarchar(500) NULL,
    [Text3] nvarchar(500) NULL,
    [ThanhTien] decimal(19, 4) NULL,
    [ThuTuKhoanMucTrongChungTu] int NULL,
    [Value1] decimal(19, 4) NULL,
    [Value2] decimal(19, 4) NULL,
    [VatTuHangHoa1ID] uniqueidentifier NULL,
    CONSTRAINT [PK_Clinic_KhoanMucHoSoKhamBenhDongY] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[Clinic_KhoanMucHoSoKhamBenhTheLieuTrinh](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [CSCH] decimal(19, 4) NULL,
    [CSCT] decimal(19, 4) NULL,
    [DichVuID] uniqueidentifier NULL,
    [GhiChu] nvarchar(max) NULL,
    [HoSoKhamBenhID] uniqueidentifier NULL,
    [KTV] nvarchar(255) NULL,
    [MucBaoHo1] decimal(19, 4) NULL,
    [MucBaoHo2] decimal(19, 4) NULL,
    [Ngay] datetime NULL,
    [PhieuCanlamSangID] uniqueidentifier NULL,
    [SoPhut] decimal(19, 4) NULL,
    [Text1] nvarchar(500) NULL,
    [Text2] nvarchar(500) NULL,
    [Text3] nvarchar(500) NULL,
    [ThuTuKhoanMucTrongChungTu] int NULL,
    [UserID] uniqueidentifier NULL,
    [Value1] decimal(19, 4) NULL,
    [Value2] decimal(19, 4) NULL,
    [ViTri] nvarchar(255) NULL,
    CONSTRAINT [PK_Clinic_KhoanMucHoSoKhamBenhTheLieuTrinh] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[Clinic_KhoanMucHoSoKhamBenhThuocNgoai](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [DonViTinh] nvarchar(100) NULL,
    [GhiChu] nvarchar(max) NULL,
    [GiaBan] decimal(19, 4) NULL,
    [HoSoKhamBenhID] uniqueidentifier NULL,
    [HuongDanSuDung] nvarchar(max) NULL,
    [PhieuCanlamSangID] uniqueidentifier NULL,
    [SoLuong] decimal(19, 4) NULL,
    [TenThuoc] nvarchar(255) NULL,
    [Text1] nvarchar(500) NULL,
    [Text2] nvarchar(500) NULL,
    [Text3] nvarchar(500) NULL,
    [ThanhTien] decimal(19, 4) NULL,
    [ThuTuKhoanMucTrongChungTu] int NULL,
    [Value1] decimal(19, 4) NULL,
    [Value2] decimal(19, 4) NULL,
    [VatTuHangHoa1ID] uniqueidentifier NULL,
    CONSTRAINT [PK_Clinic_KhoanMucHoSoKhamBenhThuocNgoai] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[Clinic_KhoanMucHoSoKhamBenhThuyCham](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [DonViTinh] nvarchar(100) NULL,
    [GhiChu] nvarchar(max) NULL,
    [GiaBan] decimal(19, 4) NULL,
    [HoSoKhamBenhID] uniqueidentifier NULL,
    [HuongDanSuDung] nvarchar(max) NULL,
    [PhieuCanlamSangID] uniqueidentifier NULL,
    [SoLuong] decimal(19, 4) NULL,
    [TenThuoc] nvarchar(255) NULL,
    [Text1] nvarchar(500) NULL,
    [Text2] nvarchar(500) NULL,
    [Text3] nvarchar(500) NULL,
    [ThanhTien] decimal(19, 4) NULL,
    [ThuTuKhoanMucTrongChungTu] int NULL,
    [Value1] decimal(19, 4) NULL,
    [Value2] decimal(19, 4) NULL,
    [VatTuHangHoa1ID] uniqueidentifier NULL,
    CONSTRAINT [PK_Clinic_KhoanMucHoSoKhamBenhThuyCham] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[Clinic_KhoanMucHoSoKhamBenhTuVan](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [DonViTinh] nvarchar(100) NULL,
    [GhiChu] nvarchar(max) NULL,
    [GiaBan] decimal(19, 4) NULL,
    [HoSoKhamBenhID] uniqueidentifier NULL,
    [HuongDanSuDung] nvarchar(max) NULL,
    [PhieuCanlamSangID] uniqueidentifier NULL,
    [SoLuong] decimal(19, 4) NULL,
    [TenThuoc] nvarchar(255) NULL,
    [Text1] nvarchar(500) NULL,
    [Text2] nvarchar(500) NULL,
    [Text3] nvarchar(500) NULL,
    [ThanhTien] decimal(19, 4) NULL,
    [ThuTuKhoanMucTrongChungTu] int NULL,
    [Value1] decimal(19, 4) NULL,
    [Value2] decimal(19, 4) NULL,
    [VatTuHangHoa1ID] uniqueidentifier NULL,
    CONSTRAINT [PK_Clinic_KhoanMucHoSoKhamBenhTuVan] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[Clinic_KhoanMucPhieu](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [BacSiXuLyID] uniqueidentifier NULL,
    [ChietKhau] decimal(19, 4) NULL,
    [DaXuLy] bit NULL,
    [DichVuID] uniqueidentifier NULL,
    [GhiChu] nvarchar(max) NULL,
    [GiaBan] decimal(19, 4) NULL,
    [GiaBanBenThu3] decimal(19, 4) NULL,
    [GiaCKChoAlmeTia] decimal(19, 4) NULL,
    [GiaCKChoBacSy] decimal(19, 4) NULL,
    [GiaCKChoYTa] decimal(19, 4) NULL,
    [PhieuID] uniqueidentifier NULL,
    [PhongBanXuLyID] uniqueidentifier NULL,
    [SoLuong] decimal(19, 4) NULL,
    [ThanhTien] decimal(19, 4) NULL,
    [ThanhTienBenThu3] decimal(19, 4) NULL,
    [ThanhTienCKChoAlmeTia] decimal(19, 4) NULL,
    [ThanhTienCKChoBacSy] decimal(19, 4) NULL,
    [ThanhTienCKChoYTa] decimal(19, 4) NULL,
    [ThanhTienLai] decimal(19, 4) NULL,
    [ThueSuat] int NULL,
    [ThuTuKhoanMucTrongChungTu] int NULL,
    CONSTRAINT [PK_Clinic_KhoanMucPhieu] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[Clinic_KhoanMucPhieuXyLyQuaSKB](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [DichVuID] uniqueidentifier NULL,
    [HoSoKhamBenhID] uniqueidentifier NULL,
    [Lastupdated] datetime NULL DEFAULT (getdate()),
    [PhieuID] uniqueidentifier NULL,
    [SoPhieu] nvarchar(255) NULL,
    [TenBN] nvarchar(255) NULL,
    [TenDV] nvarchar(255) NULL,
    CONSTRAINT [PK_Clinic_KhoanMucPhieuXyLyQuaSKB] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[Clinic_LoaiPhieu](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [Ma] nvarchar(100) NULL,
    [MoTa] nvarchar(max) NULL,
    [Ten] nvarchar(255) NULL,
    CONSTRAINT [PK_Clinic_LoaiPhieu] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[Clinic_MauDonThuoc](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [HuongDanSuDung] nvarchar(max) NULL,
    [MaDon] nvarchar(100) NULL,
    [MauDonThuocChaID] uniqueidentifier NULL,
    [SoLuong] decimal(19, 4) NULL,
    [TenDon] nvarchar(255) NULL,
    [TenThuoc_Temp] nvarchar(255) NULL,
    [ThuTuHienThi] int NULL,
    [VatTuHangHoa1ID] uniqueidentifier NULL,
    CONSTRAINT [PK_Clinic_MauDonThuoc] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[Clinic_NhatKyTuVan](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [CuocGoiDen] nvarchar(255) NULL,
    [DangKyGioKham] nvarchar(255) NULL,
    [DangKyNgayDen] datetime NULL,
    [GhiChu] nvarchar(max) NULL,
    [HoTen] nvarchar(255) NULL,
    [KenhDangKyKham] nvarchar(255) NULL,
    [KenhDangKyKham1] uniqueidentifier NULL,
    [KhachDinhHuongKham] nvarchar(255) NULL,
    [LastUpdated] datetime NULL DEFAULT (getdate()),
    [MucDichKham] nvarchar(255) NULL,
    [Ngay] datetime NULL,
    [NgayDen] datetime NULL,
    [SoDienThoai] nvarchar(255) NULL,
    CONSTRAINT [PK_Clinic_NhatKyTuVan] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[Clinic_NhomDichVu](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [Ma] nvarchar(100) NULL,
    [MoTa] nvarchar(max) NULL,
    [PhongBanID] uniqueidentifier NULL,
    [Ten] nvarchar(255) NULL,
    CONSTRAINT [PK_Clinic_NhomDichVu] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[Clinic_NhomLyDo](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [Ten] nvarchar(255) NULL,
    CONSTRAINT [PK_Clinic_NhomLyDo] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[Clinic_Phieu](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [AlmeTiaID] uniqueidentifier NULL,
    [BacSiID] uniqueidentifier NULL,
    [BacSiXuLyID] uniqueidentifier NULL,
    [BenhNhanID] uniqueidentifier NULL,
    [ChamSocSauKham] nvarchar(max) NULL,
    [CoBHYT] bit NULL,
    [DaThuTien] bit NULL,
    [DatLichID] uniqueidentifier NULL,
    [DaXuLy] bit NULL,
    [DichVuID] uniqueidentifier NULL,
    [GhiChu] nvarchar(max) NULL,
    [GiaCKChoAlmeTia] decimal(19, 4) NULL,
    [GiaCKChoBacSy] decimal(19, 4) NULL,
    [GiaCKChoYTa] decimal(19, 4) NULL,
    [KhachCongTy] bit NULL,
    [LoaiKham] int NULL,
    [LoaiPhieuID] uniqueidentifier NULL,
    [Ma] nvarchar(100) NULL,
    [Ngay] datetime NULL,
    [NgayDatLich] datetime NULL,
    [PathFile1] nvarchar(max) NULL,
    [PathFile2] nvarchar(max) NULL,
    [PathFile3] nvarchar(max) NULL,
    [PathFile4] nvarchar(max) NULL,
    [PathFile5] nvarchar(max) NULL,
    [PhanTramChietKhau] decimal(19, 4) NULL,
    [PhieuChaID] uniqueidentifier NULL,
    [PhongBanID] uniqueidentifier NULL,
    [PhongBanXuLyID] uniqueidentifier NULL,
    [SoTheBHYT] nvarchar(255) NULL,
    [SoThuTuKham] int NULL,
    [State] int NULL,
    [TaiKham] bit NULL,
    [ThanhTien] decimal(19, 4) NULL,
    [ThanhToanQuaThe] bit NULL,
    [ThueSuat] int NULL,
    [ThuNgan2ID] uniqueidentifier NULL,
    [ThuNganID] uniqueidentifier NULL,
    [TienChietKhau] decimal(19, 4) NULL,
    [TienChuyenKhoan] decimal(19, 4) NULL,
    [TienGiaLe] decimal(19, 4) NULL,
    [TienKhachDua] decimal(19, 4) NULL,
    [TienLai] decimal(19, 4) NULL,
    [TienMat] decimal(19, 4) NULL,
    [TienThanhToan] decimal(19, 4) NULL,
    [TienTraBenThu3] decimal(19, 4) NULL,
    [TienTraLai] decimal(19, 4) NULL,
    [TienTruocThue] decimal(19, 4) NULL,
    [TinhTrangBenh] nvarchar(255) NULL,
    CONSTRAINT [PK_Clinic_Phieu] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[Clinic_Phieu2](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [BatCuong_AmDuong] nvarchar(255) NULL,
    [BatCuong_BieuLy] nvarchar(255) NULL,
    [BatCuong_HanNhiet] nvarchar(255) NULL,
    [BatCuong_HuThuc] nvarchar(255) NULL,
    [BenhMacTuNho] nvarchar(255) NULL,
    [BeoPhi] nvarchar(255) NULL,
    [BMI] nvarchar(255) NULL,
    [CangThangStress] nvarchar(255) NULL,
    [CanNang] nvarchar(255) NULL,
    [ChatKichThichKhac] nvarchar(255) NULL,
    [CheDoAnUong] nvarchar(255) NULL,
    [ChieuCao] nvarchar(255) NULL,
    [ChungDanh_DongY] nvarchar(255) NULL,
    [ChungDanh_PhapTri] nvarchar(255) NULL,
    [ChungDanh_XacDinh] nvarchar(255) NULL,
    [DiemVAS] int NULL,
    [DienThoai] nvarchar(100) NULL,
    [DiUng] nvarchar(255) NULL,
    [DuongHuyet_Note] nvarchar(max) NULL,
    [DuongHuyet_Val] decimal(19, 4) NULL,
    [Email] nvarchar(255) NULL,
    [GiacNgu] nvarchar(255) NULL,
    [HutThuocLa] nvarchar(255) NULL,
    [HuyetAp_Note] nvarchar(max) NULL,
    [HuyetAp_Val] nvarchar(255) NULL,
    [KcalDay] nvarchar(255) NULL,
    [KetLuan_DongY] nvarchar(max) NULL,
    [KhamCoXuongKhop] nvarchar(255) NULL,
    [KhamHoHap] nvarchar(255) NULL,
    [KhamNoiTiet] nvarchar(255) NULL,
    [KhamTaiMuiHongMat] nvarchar(255) NULL,
    [KhamThanVelletix] nvarchar(255) NULL,
    [KhamTietNieu] nvarchar(255) NULL,
    [KhamTieuHoa] nvarchar(255) NULL,
    [KhamTimMach] nvarchar(255) NULL,
    [KhamTongTrang] nvarchar(255) NULL,
    [LyDoKham] nvarchar(255) NULL,
    [Ma] nvarchar(100) NULL,
    [Mach_Note] nvarchar(max) NULL,
    [Mach_Val] int NULL,
    [MoiTruongLamViec] nvarchar(255) NULL,
    [MoNoiTang] nvarchar(255) NULL,
    [NhietDo_Note] nvarchar(max) NULL,
    [NhietDo_Val] decimal(19, 4) NULL,
    [NhipTho_Note] nvarchar(max) NULL,
    [NhipTho_Val] int NULL,
    [NoiDieuTriTruoc] nvarchar(255) NULL,
    [PhauThuatXamLan] nvarchar(255) NULL,
    [Protein] nvarchar(255) NULL,
    [RuouBia] nvarchar(255) NULL,
    [SinhLyNu] nvarchar(255) NULL,
    [SoNan_CoCungCo] nvarchar(255) NULL,
    [SoNan_DiemDau] nvarchar(255) NULL,
    [SoNan_NhietDoDa] nvarchar(255) NULL,
    [SoNan_PhanXa] nvarchar(255) NULL,
    [SoNan_UCuc] nvarchar(255) NULL,
    [SpO2_Note] nvarchar(max) NULL,
    [SpO2_Val] int NULL,
    [TangPhu_KhiHuyet] nvarchar(255) NULL,
    [TangPhu_NguyenNhan] nvarchar(max) NULL,
    [TangPhu_VelletixLac] nvarchar(255) NULL,
    [Ten] nvarchar(255) NULL,
    [ThietChan_Huu_PhanDoanTangPhu] nvarchar(255) NULL,
    [ThietChan_Huu_Quan] nvarchar(255) NULL,
    [ThietChan_Huu_Thon] nvarchar(255) NULL,
    [ThietChan_Huu_TongHop] nvarchar(255) NULL,
    [ThietChan_Huu_Xich] nvarchar(255) NULL,
    [ThietChan_Ta_PhanDoanTangPhu] nvarchar(255) NULL,
    [ThietChan_Ta_Quan] nvarchar(255) NULL,
    [ThietChan_Ta_Thon] nvarchar(255) NULL,
    [ThietChan_Ta_TongHop] nvarchar(255) NULL,
    [ThietChan_Ta_Xich] nvarchar(255) NULL,
    [ThoiGianMacBenhDenNay] nvarchar(255) NULL,
    [ThuocDraveTix] nvarchar(255) NULL,
    [TiemChungDacBiet] nvarchar(255) NULL,
    [TienSuBenhLy] nvarchar(max) NULL,
    [TienSuGiaDinh] nvarchar(max) NULL,
    [TinhChatDau] nvarchar(255) NULL,
    [TinhTrangTamLy] nvarchar(255) NULL,
    [TLNuoc] nvarchar(255) NULL,
    [TrieuChungBenh] nvarchar(255) NULL,
    [VanChan2_AnUong] nvarchar(255) NULL,
    [VanChan2_ChiThe] nvarchar(255) NULL,
    [VanChan2_DaiTien] nvarchar(255) NULL,
    [VanChan2_DauNhuc] nvarchar(255) NULL,
    [VanChan2_GiacNgu] nvarchar(255) NULL,
    [VanChan2_HanNhiet] nvarchar(255) NULL,
    [VanChan2_MoHoi] nvarchar(255) NULL,
    [VanChan2_Nguc] nvarchar(255) NULL,
    [VanChan2_TaiMatMuiHong] nvarchar(255) NULL,
    [VanChan2_TieuTien] nvarchar(255) NULL,
    [VanChan2_TrieuChungKhac] nvarchar(255) NULL,
    [VanChan2_VelletixNguyet] nvarchar(255) NULL,
    [VanChan_MuiCoThe] nvarchar(255) NULL,
    [VanChan_NhipTho] nvarchar(255) NULL,
    [VanChan_TiengBung] nvarchar(255) NULL,
    [VanChan_TiengHo] nvarchar(255) NULL,
    [VanChan_TiengNoi] nvarchar(255) NULL,
    [VanDongTheDuc] nvarchar(255) NULL,
    [ViTriDau] nvarchar(255) NULL,
    [VongChan_ChatLuoi] nvarchar(255) NULL,
    [VongChan_HinhThe] nvarchar(255) NULL,
    [VongChan_Mat] nvarchar(255) NULL,
    [VongChan_MongTay] nvarchar(255) NULL,
    [VongChan_ReuLuoi] nvarchar(255) NULL,
    [VongChan_SacMat] nvarchar(255) NULL,
    [VongChan_ThanKhi] nvarchar(255) NULL,
    [YeuToLamNang] nvarchar(255) NULL,
    CONSTRAINT [PK_Clinic_Phieu2] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[Clinic_PhieuCanLamSang](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [AlmeTiaID] uniqueidentifier NULL,
    [BacSiThucHienID] uniqueidentifier NULL,
    [CanDan] nvarchar(max) NULL,
    [DaXuatVatTu] bit NULL,
    [DaXuLy] bit NULL,
    [KetLuan] nvarchar(max) NULL,
    [LoaiPhieuID] uniqueidentifier NULL,
    [Ma] nvarchar(100) NULL,
    [Ngay] datetime NULL,
    [NgayKhamLai] decimal(19, 4) NULL,
    [NguoiLamPhieuID] uniqueidentifier NULL,
    [NguoiThucHienID] uniqueidentifier NULL,
    [PathFile1] nvarchar(max) NULL,
    [PathFile2] nvarchar(max) NULL,
    [PathFile3] nvarchar(max) NULL,
    [PathFile4] nvarchar(max) NULL,
    [PathFile5] nvarchar(max) NULL,
    [PhieuDangKiID] uniqueidentifier NULL,
    [PhongBanID] uniqueidentifier NULL,
    [State] int NULL,
    CONSTRAINT [PK_Clinic_PhieuCanLamSang] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[Clinic_ThongSoCuaDichVu](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [ChiSoMacDinh] nvarchar(255) NULL,
    [DichVuID] uniqueidentifier NULL,
    [Ma] nvarchar(100) NULL,
    [MoTa] nvarchar(max) NULL,
    [Ten] nvarchar(255) NULL,
    CONSTRAINT [PK_Clinic_ThongSoCuaDichVu] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[Clinic_TieuDeDonThuoc](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [DiaChi] nvarchar(255) NULL,
    [GhiChu] nvarchar(max) NULL,
    [Ma] nvarchar(100) NULL,
    [Ten] nvarchar(255) NULL,
    CONSTRAINT [PK_Clinic_TieuDeDonThuoc] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[Clinic_VatTuTieuHao](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [DichVuID] uniqueidentifier NULL,
    [SoLuong] decimal(19, 4) NULL,
    [VatTuHangHoa1ID] uniqueidentifier NULL,
    CONSTRAINT [PK_Clinic_VatTuTieuHao] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[Config](
    [Ma] nvarchar(100) NOT NULL PRIMARY KEY,
    [DienGiai] nvarchar(500) NULL,
    [GiaTri] nvarchar(max) NULL
)
GO
CREATE TABLE [dbo].[CongViec](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [CongViecChaID] uniqueidentifier NULL,
    [DonViTinh] nvarchar(100) NULL,
    [GhiChuMacDinh] nvarchar(max) NULL,
    [NoiDungMacDinh] nvarchar(max) NULL,
    [STT] int NULL,
    [Ten] nvarchar(255) NULL,
    [TrangThai] bit NULL,
    CONSTRAINT [PK_CongViec] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[CotChungTu](
    [ColumnID] int NOT NULL PRIMARY KEY,
    [Column Name] nvarchar(100) NOT NULL
)
GO
CREATE TABLE [dbo].[CotKhoanMucChungTu](
    [ColumnID] int NOT NULL PRIMARY KEY,
    [Column Name] nvarchar(100) NOT NULL
)
GO
CREATE TABLE [dbo].[DangNhap](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [IsBuiltInRecord] bit NULL,
    [Ma] nvarchar(100) NULL,
    [Ten] nvarchar(255) NULL,
    CONSTRAINT [PK_DangNhap] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[DangXuat](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [IsBuiltInRecord] bit NULL,
    [IsBuildInRecord] bit NULL,
    [Ma] nvarchar(100) NULL,
    [Ten] nvarchar(255) NULL,
    CONSTRAINT [PK_DangXuat] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[DanhMucDungChung](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [Ma] nvarchar(50) NULL,
    [ValueText] nvarchar(200) NULL,
    [ValueNumber] money NULL,
    [LastUpdated] datetime NULL DEFAULT (getdate()),
    CONSTRAINT [PK_DanhMucDungChung] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[DinhDanhTaiKhoan](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [Ma] nvarchar(100) NULL,
    [TaiKhoanID] uniqueidentifier NULL,
    [Ten] nvarchar(255) NULL,
    CONSTRAINT [PK_DinhDanhTaiKhoan] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[DoiTuongKhuyenMai](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [ChietKhauTheVIP] int NULL,
    [ChuongTrinhKhuyenMaiID] uniqueidentifier NULL,
    [CongNoPhaiThuMax] decimal(19, 4) NULL,
    [CongNoPhaiTraMax] decimal(19, 4) NULL,
    [DiaChi] nvarchar(255) NULL,
    [DienThoaiCoDinh] nvarchar(100) NULL,
    [DienThoaiDiDong] nvarchar(100) NULL,
    [DoiTuongNghiepVuID] uniqueidentifier NULL,
    [Email] nvarchar(255) NULL,
    [Fax] nvarchar(255) NULL,
    [GioiTinh] bit NULL,
    [KhoMacDinhID] uniqueidentifier NULL,
    [LaKhachHang] bit NULL,
    [LaNganHang] bit NULL,
    [LaNhaCungCap] bit NULL,
    [LaNhanVien] bit NULL,
    [LaPhongBan] bit NULL,
    [LoaiDoiTuongNghiepVuID] uniqueidentifier NULL,
    [Ma] nvarchar(100) NULL,
    [MaSoThue] nvarchar(100) NULL,
    [NganHangID] uniqueidentifier NULL,
    [NgayBatDau] datetime NULL,
    [NgaySinh] datetime NULL,
    [NgayThanhToanFix] int NULL,
    [NgayThoiLam] datetime NULL,
    [NguoiGiaoDich] nvarchar(255) NULL,
    [PhongBanID] uniqueidentifier NULL,
    [QuanHuyen] nvarchar(255) NULL,
    [SoBHXH] nvarchar(255) NULL,
    [SoCMND] nvarchar(100) NULL,
    [SoHopDong] nvarchar(255) NULL,
    [SoTaiKhoan] nvarchar(255) NULL,
    [Ten] nvarchar(255) NULL,
    [ThamGiaKhuyenMai] bit NULL,
    [TinhThanh] nvarchar(255) NULL,
    [WebSite] nvarchar(255) NULL,
    [XuLyAllByPKQ] bit NULL,
    [XuLyAllBySKB] bit NULL,
    CONSTRAINT [PK_DoiTuongKhuyenMai] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[DoiTuongNghiepVu](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [ChietKhauTheVIP] int NULL,
    [CongNoPhaiThuMax] decimal(19, 4) NULL,
    [CongNoPhaiTraMax] decimal(19, 4) NULL,
    [DiaChi] nvarchar(255) NULL,
    [DienThoaiCoDinh] nvarchar(100) NULL,
    [DienThoaiDiDong] nvarchar(100) NULL,
    [Disable] bit NULL,
    [Email] nvarchar(255) NULL,
    [Fax] nvarchar(255) NULL,
    [GioiTinh] bit NULL,
    [KhoMacDinhID] uniqueidentifier NULL,
    [LaKhachHang] bit NULL,
    [LaNganHang] bit NULL,
    [LaNhaCungCap] bit NULL,
    [LaNhanVien] bit NULL,
    [LaPhongBan] bit NULL,
    [LoaiDoiTuongNghiepVuID] uniqueidentifier NULL,
    [Ma] nvarchar(100) NULL,
    [MaSoThue] nvarchar(100) NULL,
    [NganHangID] uniqueidentifier NULL,
    [NgayBatDau] datetime NULL,
    [NgaySinh] datetime NULL,
    [NgayThanhToanFix] int NULL,
    [NgayThoiLam] datetime NULL,
    [NguoiGiaoDich] nvarchar(255) NULL,
    [PhongBanID] uniqueidentifier NULL,
    [QuanHuyen] nvarchar(255) NULL,
    [SoBHXH] nvarchar(255) NULL,
    [SoCMND] nvarchar(100) NULL,
    [SoHopDong] nvarchar(255) NULL,
    [SoTaiKhoan] nvarchar(255) NULL,
    [Ten] nvarchar(255) NULL,
    [TenCongTy] nvarchar(255) NULL,
    [TinhThanh] nvarchar(255) NULL,
    [WebSite] nvarchar(255) NULL,
    [XuLyAllByPKQ] bit NULL,
    [XuLyAllBySKB] bit NULL,
    [YeuCauKhiLamViec] nvarchar(max) NULL,
    CONSTRAINT [PK_DoiTuongNghiepVu] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[DoiTuongNghiepVuNhanVien](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [Disable] bit NULL,
    [DoiTuongNghiepVuID] uniqueidentifier NULL,
    [Ten] nvarchar(255) NULL,
    [YeuCauKhiLamViec] nvarchar(max) NULL,
    CONSTRAINT [PK_DoiTuongNghiepVuNhanVien] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[File](
    [ID] int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    [Filename] nvarchar(500) NULL,
    [Size] int NULL,
    [Data] varbinary(max) NULL
)
GO
CREATE TABLE [dbo].[Function](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [Description] nvarchar(255) NULL,
    [Name] nvarchar(255) NULL,
    [ParentFunctionID] uniqueidentifier NULL,
    [PosibleRight] int NULL,
    CONSTRAINT [PK_Function] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[GhiCo](
    [ButToanID] uniqueidentifier NOT NULL,
    [TaiKhoanID] uniqueidentifier NOT NULL,
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    CONSTRAINT [PK_GhiCo] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[GhiNo](
    [ButToanID] uniqueidentifier NOT NULL,
    [TaiKhoanID] uniqueidentifier NOT NULL,
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    CONSTRAINT [PK_GhiNo] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[GiaoDienFormDanhSachChungTu](
    [ColumnID] int NOT NULL,
    [DinhDang] nvarchar(255) NULL,
    [DoRong] int NULL,
    [HienThi] bit NULL,
    [LoaiChungTuID] uniqueidentifier NOT NULL,
    [TenHienThi] nvarchar(255) NULL,
    [ThuTuHienThi] int NULL,
    CONSTRAINT [PK_GiaoDienFormDanhSachChungTu] PRIMARY KEY ([LoaiChungTuID], [ColumnID])
)
GO
CREATE TABLE [dbo].[GiaoDienNhapChungTu](
    [ColumnID] int NOT NULL,
    [LoaiChungTuID] uniqueidentifier NOT NULL,
    [BatBuocNhap] bit NULL,
    [DinhDang] nvarchar(255) NULL,
    [DoRong] int NULL,
    [HienThi] bit NULL,
    [ReadOnly] bit NULL,
    [TabStop] bit NULL,
    [TenHienThi] nvarchar(255) NULL,
    [ThuTuHienThi] int NULL,
    [ToolTip] nvarchar(255) NULL,
    CONSTRAINT [PK_GiaoDienNhapChungTu] PRIMARY KEY ([LoaiChungTuID], [ColumnID])
)
GO
CREATE TABLE [dbo].[HanSuDung](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [VatTuHangHoaID] uniqueidentifier NOT NULL,
    [SoChungTu] nvarchar(50) NULL,
    [NgayChungTu] datetime NULL,
    [DateExpire] datetime NULL,
    [SoLuongTon] money NULL,
    [SoLuongTonTheoKhoDangText] nvarchar(4000) NULL,
    [SoLuongNhap] money NULL,
    [SoLo] nvarchar(50) NULL,
    [NgayConLai] int NULL,
    CONSTRAINT [PK_HanSuDung] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[ImageVatTuHangHoa](
    [VatTuHangHoaID] uniqueidentifier NULL,
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [AnhImage] varbinary(max) NULL,
    CONSTRAINT [PK_ImageVatTuHangHoa] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[KetChuyen](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [Chon] bit NULL,
    [DienGiai] nvarchar(max) NULL,
    [KieuKetChuyen] int NULL,
    [SoTT] int NULL,
    [TaiKhoanDenID] uniqueidentifier NULL,
    [TaiKhoanDiID] uniqueidentifier NULL,
    CONSTRAINT [PK_KetChuyen] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[Kho](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [DiaChi] nvarchar(255) NULL,
    [Disable] bit NULL,
    [Ma] nvarchar(100) NULL,
    [Ten] nvarchar(255) NULL,
    [ThuocTinh] int NULL,
    CONSTRAINT [PK_Kho] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[KhoanMucBangChamCong](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [BangChamCongID] uniqueidentifier NULL,
    [Buoi] nvarchar(255) NULL,
    [HoTen] nvarchar(255) NULL,
    [Ngay1] nvarchar(255) NULL,
    [Ngay10] nvarchar(255) NULL,
    [Ngay11] nvarchar(255) NULL,
    [Ngay12] nvarchar(255) NULL,
    [Ngay13] nvarchar(255) NULL,
    [Ngay14] nvarchar(255) NULL,
    [Ngay15] nvarchar(255) NULL,
    [Ngay16] nvarchar(255) NULL,
    [Ngay17] nvarchar(255) NULL,
    [Ngay18] nvarchar(255) NULL,
    [Ngay19] nvarchar(255) NULL,
    [Ngay2] nvarchar(255) NULL,
    [Ngay20] nvarchar(255) NULL,
    [Ngay21] nvarchar(255) NULL,
    [Ngay22] nvarchar(255) NULL,
    [Ngay23] nvarchar(255) NULL,
    [Ngay24] nvarchar(255) NULL,
    [Ngay25] nvarchar(255) NULL,
    [Ngay26] nvarchar(255) NULL,
    [Ngay27] nvarchar(255) NULL,
    [Ngay28] nvarchar(255) NULL,
    [Ngay29] nvarchar(255) NULL,
    [Ngay3] nvarchar(255) NULL,
    [Ngay30] nvarchar(255) NULL,
    [Ngay31] nvarchar(255) NULL,
    [Ngay4] nvarchar(255) NULL,
    [Ngay5] nvarchar(255) NULL,
    [Ngay6] nvarchar(255) NULL,
    [Ngay7] nvarchar(255) NULL,
    [Ngay8] nvarchar(255) NULL,
    [Ngay9] nvarchar(255) NULL,
    [TongNgayLamViec] decimal(19, 4) NULL,
    [TongNghiCheDo] decimal(19, 4) NULL,
    [TongNghiDo] decimal(19, 4) NULL,
    [TongNghiKhongLuong] decimal(19, 4) NULL,
    [TongNghiLe] decimal(19, 4) NULL,
    [TongNghiOm] decimal(19, 4) NULL,
    [TongNghiPhep] decimal(19, 4) NULL,
    [TongTruc] decimal(19, 4) NULL,
    [UserID] uniqueidentifier NULL,
    CONSTRAINT [PK_KhoanMucBangChamCong] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[KhoanMucChungTu](
    [KhoanMucChungTuID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [Bep1ID] uniqueidentifier NULL,
    [CachDung] nvarchar(255) NULL,
    [CaGioGiaoHang] nvarchar(255) NULL,
    [ChungTuID] uniqueidentifier NULL,
    [ChungTuLienQuanID] uniqueidentifier NULL,
    [ChuongTrinhKhuyenMaiID] uniqueidentifier NULL,
    [DateExpire] datetime NULL,
    [DateTime1] datetime NULL,
    [HangNXGui] nvarchar(255) NULL,
    [Kho1ID] uniqueidentifier NULL,
    [KhoanMucChungTuGocID] uniqueidentifier NULL,
    [LastUpdated] datetime NULL DEFAULT (getdate()),
    [MaHangKH] nvarchar(100) NULL,
    [SoDangKy] nvarchar(200) NULL,
    [SoLo] nvarchar(200) NULL,
    [SoLuongDat] decimal(19, 4) NULL,
    [TaiKhoan1ID] uniqueidentifier NULL,
    [TaiKhoan2ID] uniqueidentifier NULL,
    [TaiKhoan3ID] uniqueidentifier NULL,
    [TaiKhoan4ID] uniqueidentifier NULL,
    [TaiKhoan5ID] uniqueidentifier NULL,
    [TaiSanCoDinh1ID] uniqueidentifier NULL,
    [TenBep] nvarchar(255) NULL,
    [TenHangKH] nvarchar(255) NULL,
    [Text1] nvarchar(500) NULL,
    [Text2] nvarchar(500) NULL,
    [Text3] nvarchar(500) NULL,
    [Text4] nvarchar(500) NULL,
    [Text5] nvarchar(500) NULL,
    [ThueSuat1ID] uniqueidentifier NULL,
    [ThuTuKhoanMucTrongChungTu] int NULL,
    [TrueFalse1] bit NULL,
    [Value1] decimal(19, 4) NULL,
    [Value10] decimal(19, 4) NULL,
    [Value11] decimal(19, 4) NULL,
    [Value12] decimal(19, 4) NULL,
    [Value13] decimal(19, 4) NULL,
    [Value14] money NULL,
    [Value2] decimal(19, 4) NULL,
    [Value3] decimal(19, 4) NULL,
    [Value4] decimal(19, 4) NULL,
    [Value5] decimal(19, 4) NULL,
    [Value6] decimal(19, 4) NULL,
    [Value7] decimal(19, 4) NULL,
    [Value8] decimal(19, 4) NULL,
    [Value9] decimal(19, 4) NULL,
    [VatTuHangHoa1ID] uniqueidentifier NULL,
    [VuViec1ID] uniqueidentifier NULL,
    [YeuToChiPhi1ID] uniqueidentifier NULL,
    CONSTRAINT [PK_KhoanMucChungTu] PRIMARY KEY ([KhoanMucChungTuID])
)
GO
CREATE TABLE [dbo].[KhoanMucSOP](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [ChatLuongCamQuan] nvarchar(255) NULL,
    [ChuanDoanBS] nvarchar(255) NULL,
    [CongViecPhanCong] nvarchar(max) NULL,
    [DateGeneral] datetime NULL,
    [DiaChi] nvarchar(255) NULL,
    [DoAmChieu] decimal(19, 4) NULL,
    [DoAmSang] decimal(19, 4) NULL,
    [DVT] nvarchar(100) NULL,
    [GioiTinh] bit NULL,
    [HienTuongADR] nvarchar(255) NULL,
    [HoTen] nvarchar(255) NULL,
    [HoTenBacSy] nvarchar(255) NULL,
    [HSD] datetime NULL,
    [LanHienTuong] int NULL,
    [LanSuDung] int NULL,
    [LyDo] nvarchar(255) NULL,
    [MainSOPID] uniqueidentifier NULL,
    [MaThuoc] nvarchar(100) NULL,
    [NamSinh] int NULL,
    [NamTotNghiep] nvarchar(255) NULL,
    [NDKhieuNai] nvarchar(max) NULL,
    [NgayNhietDo] decimal(19, 4) NULL,
    [NgayThuHoi] datetime NULL,
    [NguoiThuHoi_ChuKy] nvarchar(255) NULL,
    [NhietDoChieu] decimal(19, 4) NULL,
    [NhietDoSang] decimal(19, 4) NULL,
    [NoiLayMau] nvarchar(255) NULL,
    [Note] nvarchar(max) NULL,
    [NSX] nvarchar(255) NULL,
    [QuyCach] nvarchar(255) NULL,
    [SDT] nvarchar(100) NULL,
    [SLBan] decimal(19, 4) NULL,
    [SLMua] decimal(19, 4) NULL,
    [SLThuHoi] decimal(19, 4) NULL,
    [SLTon] decimal(19, 4) NULL,
    [SoChungTu] nvarchar(255) NULL,
    [SoCVDinhChi] nvarchar(255) NULL,
    [SoDangKy] nvarchar(255) NULL,
    [SoHoaDon] nvarchar(255) NULL,
    [SoKS] nvarchar(255) NULL,
    [SoKSHanDung] nvarchar(255) NULL,
    [SoLo] nvarchar(255) NULL,
    [TenCty] nvarchar(255) NULL,
    [TenThuoc] nvarchar(255) NULL,
    [ThuocNghiADR] nvarchar(255) NULL,
    [ThuTuKhoanMuc] int NULL,
    [TrinhDoCM] nvarchar(255) NULL,
    [XuLy] nvarchar(max) NULL,
    CONSTRAINT [PK_KhoanMucSOP] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[LoaiChungTu](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [AutoSave] bit NULL,
    [DoDaiSoHieuMacDinh] int NULL,
    [Ma] nvarchar(100) NULL,
    [NhoGiaMuaBanNhapXuat] bit NULL,
    [SapXepKhoanMucTheoTen] bit NULL,
    [SoThuTu] int NULL,
    [Ten] nvarchar(255) NULL,
    [TienToSoHieuMacDinh] nvarchar(255) NULL,
    CONSTRAINT [PK_LoaiChungTu] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[LoaiDoiTuongNghiepVu](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [Ma] nvarchar(100) NULL,
    [Ten] nvarchar(255) NULL,
    CONSTRAINT [PK_LoaiDoiTuongNghiepVu] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[LoaiSoSOP](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [DienGiai] nvarchar(max) NULL,
    [Ma] nvarchar(100) NULL,
    CONSTRAINT [PK_LoaiSoSOP] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[Logo](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [AnhLogo] varbinary(max) NULL,
    CONSTRAINT [PK_Logo] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[MainSOP](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [LastEditByUserID] uniqueidentifier NULL,
    [LoaiSoSOPID] uniqueidentifier NULL,
    [LyDoKhongDamBaoDoAm] nvarchar(255) NULL,
    [LyDoKhongDamBaoNhietDo] nvarchar(255) NULL,
    [Nam] int NULL,
    [SoLanKhongDamBaoDoAm] int NULL,
    [SoLanKhongDamBaoNhietDo] int NULL,
    [State] tinyint NULL,
    [Thang] int NULL,
    [VatTuHangHoaID] uniqueidentifier NULL,
    CONSTRAINT [PK_MainSOP] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[MayTinh](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [HardwareID] nvarchar(255) NULL,
    [NganHangBIN] nvarchar(500) NULL,
    [OrderNumber] int NULL,
    [STK] nvarchar(50) NULL,
    [Ten] nvarchar(255) NULL,
    CONSTRAINT [PK_MayTinh] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[NganHangBIN](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [Ten] nvarchar(500) NULL,
    [BIN] nvarchar(50) NULL,
    [GhiChu] nvarchar(500) NULL,
    CONSTRAINT [PK_NganHangBIN] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[NhaCungUng](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [DonGia] decimal(19, 4) NULL,
    [GhiChu] nvarchar(max) NULL,
    [NgayNhap] datetime NULL,
    [PhanTramChietKhau] decimal(19, 4) NULL,
    [SDT] nvarchar(100) NULL,
    [TenCongTy] nvarchar(255) NULL,
    [TenNguoiLienHe] nvarchar(255) NULL,
    [TenThuoc] nvarchar(255) NULL,
    CONSTRAINT [PK_NhaCungUng] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[NhanSu](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [BHXHGhiChu] nvarchar(max) NULL,
    [BHXHMucDong] int NULL,
    [BHXHSo] nvarchar(255) NULL,
    [BoNhiem] nvarchar(255) NULL,
    [BoNhiemNgay] datetime NULL,
    [CaoDang] bit NULL,
    [ChucMungSinhNhat] nvarchar(255) NULL,
    [ChucVu] nvarchar(255) NULL,
    [ChuyenNganh] nvarchar(255) NULL,
    [CN] nvarchar(255) NULL,
    [DaiHoc] bit NULL,
    [DanToc] nvarchar(255) NULL,
    [DiaChiThuongTru] nvarchar(255) NULL,
    [DienThoai] nvarchar(100) NULL,
    [DieuChuyenNgayQuyetDinh] datetime NULL,
    [DieuChuyenSoQuyetDinh] nvarchar(255) NULL,
    [DieuChuyenViTri1] nvarchar(255) NULL,
    [DieuChuyenViTri2] nvarchar(255) NULL,
    [DKHKThuongTru] nvarchar(255) NULL,
    [GDBo] nvarchar(255) NULL,
    [GDChongVo] nvarchar(255) NULL,
    [GDChongVoDonVi] nvarchar(255) NULL,
    [GDCon1] nvarchar(255) NULL,
    [GDCon1NamSinh] datetime NULL,
    [GDCon2] nvarchar(255) NULL,
    [GDCon2NamSinh] datetime NULL,
    [GDCon3] nvarchar(255) NULL,
    [GDCon3NamSinh] datetime NULL,
    [GDCon4] nvarchar(255) NULL,
    [GDCon4NamSinh] datetime NULL,
    [GDMe] nvarchar(255) NULL,
    [GhiChu] nvarchar(max) NULL,
    [GioiTinh] nvarchar(100) NULL,
    [HDLan1DenNgay] datetime NULL,
    [HDLan1Loai] nvarchar(255) NULL,
    [HDLan1So] nvarchar(255) NULL,
    [HDLan1TuNgay] datetime NULL,
    [HDLan2DenNgay] datetime NULL,
    [HDLan2Loai] nvarchar(255) NULL,
    [HDLan2So] nvarchar(255) NULL,
    [HDLan2TuNgay] datetime NULL,
    [HetThuViecNam] int NULL,
    [HetThuViecNgay] datetime NULL,
    [HetThuViecThang] int NULL,
    [HinhThucDaoTao] nvarchar(255) NULL,
    [HoTen] nvarchar(255) NULL,
    [HoTenKhongDau] nvarchar(255) NULL,
    [LoaiHopDong] nvarchar(255) NULL,
    [MaLDNam] nvarchar(100) NULL,
    [MaLDSTT] nvarchar(100) NULL,
    [MaLDThang] nvarchar(100) NULL,
    [MaNV] nvarchar(100) NULL,
    [MST] nvarchar(100) NULL,
    [NgayCap] datetime NULL,
    [NgayKyHopDong] datetime NULL,
    [NgaySinh] datetime NULL,
    [NgaySinhNam] int NULL,
    [NgaySinhThang] int NULL,
    [NgayVao] datetime NULL,
    [NgayVaoNam] int NULL,
    [NgayVaoNgay] int NULL,
    [NgayVaoThang] int NULL,
    [NghiViecLyDo] nvarchar(255) NULL,
    [NghiViecNgay] datetime NULL,
    [NghiViecNotBoViec] nvarchar(255) NULL,
    [NghiViecThang] int NULL,
    [NguoiGioiThieu] nvarchar(255) NULL,
    [NoiCap] nvarchar(255) NULL,
    [PhongBanMa] nvarchar(255) NULL,
    [PhongBanTen] nvarchar(255) NULL,
    [PhoThong] bit NULL,
    [QuaTrinhTruocKhiVaoCTY] nvarchar(max) NULL,
    [QuaTrinhTruocKhiVaoThoiGian] nvarchar(max) NULL,
    [SoCMND] nvarchar(100) NULL,
    [SoDem] int NULL,
    [SoNamLamViec] nvarchar(255) NULL,
    [ThoiHanHopDong] datetime NULL,
    [TienSi] bit NULL,
    [TinhTrangHDSapHetHan] nvarchar(255) NULL,
    [TinhTrangHDTrangThai] nvarchar(255) NULL,
    [TinhTrangHoSoBangCap] bit NULL,
    [TinhTrangHoSoChungChi] bit NULL,
    [TinhTrangHoSoCMND] bit NULL,
    [TinhTrangHoSoGhiChu] nvarchar(max) NULL,
    [TinhTrangHoSoGiayKhaiSinh] bit NULL,
    [TinhTrangHoSoGiayKhamSK] bit NULL,
    [TinhTrangHoSoSoHoKhau] bit NULL,
    [TinhTrangHSSoYeuLyLich] bit NULL,
    [TrinhDo] nvarchar(255) NULL,
    [TrungCap] bit NULL,
    CONSTRAINT [PK_NhanSu] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[NhapXuatTon](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [DonGiaTon] decimal(19, 4) NULL,
    [KhoID] uniqueidentifier NULL,
    [SoLuongNhap] decimal(19, 4) NULL,
    [SoLuongTon] decimal(19, 4) NULL,
    [SoLuongXuat] decimal(19, 4) NULL,
    [ThanhTienTon] decimal(19, 4) NULL,
    [TonDauKy] decimal(19, 4) NULL,
    [VatTuHangHoaID] uniqueidentifier NULL,
    CONSTRAINT [PK_NhapXuatTon] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[NhatKySuDung](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [ChungTuID] uniqueidentifier NULL,
    [DienGiai] nvarchar(max) NULL,
    [DongTu] nvarchar(255) NULL,
    [FullName] nvarchar(255) NULL,
    [TanNgu] nvarchar(255) NULL,
    [ThoiGian] datetime NULL,
    [UserID] uniqueidentifier NULL,
    [UserName] nvarchar(255) NULL,
    CONSTRAINT [PK_NhatKySuDung] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[NhoGiaMuaBanNhapXuat](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [ChietKhauBan] decimal(19, 4) NULL,
    [ChietKhauMua] decimal(19, 4) NULL,
    [DoiTuongNghiepVuID] uniqueidentifier NULL,
    [GiaBan] money NULL,
    [GiaMua] money NULL,
    [LastUpdated] datetime NULL DEFAULT (getdate()),
    [LoaiChungTuID] uniqueidentifier NULL,
    [PhuongThucThanhToanID] uniqueidentifier NULL,
    [ThoiGian] datetime NULL,
    [ThueSuatID] uniqueidentifier NULL,
    [VatTuHangHoaID] uniqueidentifier NULL,
    CONSTRAINT [PK_NhoGiaMuaBanNhapXuat] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[NhomVatTuHangHoa](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [LienQuanDenKho] bit NULL,
    [Ma] nvarchar(100) NULL,
    [NhomVatTuHangHoaChaID] uniqueidentifier NULL,
    [PhuongPhapTinhGiaTonKhoID] uniqueidentifier NULL,
    [TaiKhoanDoanhThuID] uniqueidentifier NULL,
    [TaiKhoanGiaVonID] uniqueidentifier NULL,
    [TaiKhoanKhoID] uniqueidentifier NULL,
    [TaiKhoanVatRaID] uniqueidentifier NULL,
    [TaiKhoanVatVaoID] uniqueidentifier NULL,
    [Ten] nvarchar(255) NULL,
    [ThueSuatID] uniqueidentifier NULL,
    CONSTRAINT [PK_NhomVatTuHangHoa] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[PhuongPhapTinhGiaThanh](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [ChietKhauTheVIP] int NULL,
    [CongNoPhaiThuMax] decimal(19, 4) NULL,
    [CongNoPhaiTraMax] decimal(19, 4) NULL,
    [DiaChi] nvarchar(255) NULL,
    [DienThoaiCoDinh] nvarchar(100) NULL,
    [DienThoaiDiDong] nvarchar(100) NULL,
    [Email] nvarchar(255) NULL,
    [Fax] nvarchar(255) NULL,
    [GioiTinh] bit NULL,
    [KhoMacDinhID] uniqueidentifier NULL,
    [LaKhachHang] bit NULL,
    [LaNganHang] bit NULL,
    [LaNhaCungCap] bit NULL,
    [LaNhanVien] bit NULL,
    [LaPhongBan] bit NULL,
    [LoaiDoiTuongNghiepVuID] uniqueidentifier NULL,
    [Ma] nvarchar(100) NULL,
    [MaSoThue] nvarchar(100) NULL,
    [NganHangID] uniqueidentifier NULL,
    [NgayBatDau] datetime NULL,
    [NgaySinh] datetime NULL,
    [NgayThanhToanFix] int NULL,
    [NgayThoiLam] datetime NULL,
    [NguoiGiaoDich] nvarchar(255) NULL,
    [PhongBanID] uniqueidentifier NULL,
    [QuanHuyen] nvarchar(255) NULL,
    [SoBHXH] nvarchar(255) NULL,
    [SoCMND] nvarchar(100) NULL,
    [SoHopDong] nvarchar(255) NULL,
    [SoTaiKhoan] nvarchar(255) NULL,
    [Ten] nvarchar(255) NULL,
    [TinhThanh] nvarchar(255) NULL,
    [WebSite] nvarchar(255) NULL,
    [XuLyAllByPKQ] bit NULL,
    [XuLyAllBySKB] bit NULL,
    CONSTRAINT [PK_PhuongPhapTinhGiaThanh] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[PhuongPhapTinhGiaTonKho](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [DiaChi] nvarchar(255) NULL,
    [Ma] nvarchar(100) NULL,
    [Ten] nvarchar(255) NULL,
    CONSTRAINT [PK_PhuongPhapTinhGiaTonKho] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[PhuongThucThanhToanBanHang](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [Ma] nvarchar(100) NULL,
    [TaiKhoanThanhToanMacDinhID] uniqueidentifier NULL,
    [Ten] nvarchar(255) NULL,
    CONSTRAINT [PK_PhuongThucThanhToanBanHang] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[PhuongThucThanhToanMuaHang](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [Ma] nvarchar(100) NULL,
    [TaiKhoanThanhToanMacDinhID] uniqueidentifier NULL,
    [Ten] nvarchar(255) NULL,
    CONSTRAINT [PK_PhuongThucThanhToanMuaHang] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[Role](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [Description] nvarchar(255) NULL,
    [KhoIDs] nvarchar(max) NULL,
    [Name] nvarchar(255) NULL,
    CONSTRAINT [PK_Role] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[Role_Function](
    [FunctionID] uniqueidentifier NOT NULL,
    [RoleID] uniqueidentifier NOT NULL,
    [Right] int NULL,
    CONSTRAINT [PK_Role_Function] PRIMARY KEY ([RoleID], [FunctionID])
)
GO
CREATE TABLE [dbo].[SoDuTaiKhoan](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [DuCo] decimal(19, 4) NULL,
    [DuNo] decimal(19, 4) NULL,
    [TaiKhoanID] uniqueidentifier NULL,
    [ThoiDiemKhoaSoID] uniqueidentifier NULL,
    CONSTRAINT [PK_SoDuTaiKhoan] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[SoDuTheoDoiTuong](
    [DoiTuongNghiepVuID] uniqueidentifier NULL,
    [TaiKhoanID] uniqueidentifier NULL,
    [ThoiDiemKhoaSoID] uniqueidentifier NULL,
    [DuCo] decimal(19, 4) NULL,
    [DuNo] decimal(19, 4) NULL
)
GO
CREATE TABLE [dbo].[SoTienMatTamChi](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [DienGiai] nvarchar(max) NULL,
    [Ngay] datetime NULL,
    [NguoiNhanTien] nvarchar(255) NULL,
    [SoTien] decimal(19, 4) NULL,
    CONSTRAINT [PK_SoTienMatTamChi] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[Store](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()) PRIMARY KEY,
    [StoreID] int NOT NULL UNIQUE,
    [Name] nvarchar(255) NULL,
    [Owner] bit NULL
)
GO
CREATE TABLE [dbo].[Store_TaiKhoan](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [KhoID] uniqueidentifier NULL,
    [StoreID] int NULL,
    [TaiKhoanID] uniqueidentifier NULL,
    CONSTRAINT [PK_Store_TaiKhoan] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[SuKien](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [BieuMauCongViecID] uniqueidentifier NULL,
    [BieuMauID] uniqueidentifier NULL,
    [CheckKyThuat] bit NULL,
    [DaDong] bit NULL,
    [DatAn] bit NULL,
    [DatKhachSan] bit NULL,
    [DatMayBay] bit NULL,
    [DatXe] bit NULL,
    [DiaDiem] nvarchar(255) NULL,
    [DienThoaiKH] nvarchar(100) NULL,
    [DoiTuongNghiepVuID] uniqueidentifier NULL,
    [Email] nvarchar(255) NULL,
    [GhiChu] nvarchar(max) NULL,
    [GiaTriHoaDon] decimal(19, 4) NULL,
    [GiaTriPO] decimal(19, 4) NULL,
    [Hang] nvarchar(255) NULL,
    [HanPO] datetime NULL,
    [LuuY] nvarchar(max) NULL,
    [Ma] nvarchar(100) NULL,
    [NgayBatDau] datetime NULL,
    [NgayCanhBao] datetime NULL,
    [NgayKetThuc] datetime NULL,
    [NgayPO] datetime NULL,
    [NgayThanhToanDuKien] datetime NULL,
    [NgayThanhToanThucTe] datetime NULL,
    [NgayXuatHoaDon] datetime NULL,
    [NoiDungCanhBao] nvarchar(max) NULL,
    [PhuTrachKH] nvarchar(255) NULL,
    [SoHoaDon] nvarchar(255) NULL,
    [SoHopDong] nvarchar(255) NULL,
    [SoLuongKhach] int NULL,
    [SoNgayCanhBao] int NULL,
    [SoPO] nvarchar(255) NULL,
    [Ten] nvarchar(255) NULL,
    [ThanhPho] nvarchar(255) NULL,
    [ThayDoiVeMayBayKS] bit NULL,
    [ThayDoiVeMayBayXe] bit NULL,
    [ThoiGian] int NULL,
    [TrangThaiID] uniqueidentifier NULL,
    [User1AdminID] uniqueidentifier NULL,
    [User2KyThuatID] uniqueidentifier NULL,
    [User3KeToanID] uniqueidentifier NULL,
    [User4PurcharsingID] uniqueidentifier NULL,
    [User5ID] uniqueidentifier NULL,
    [User6ID] uniqueidentifier NULL,
    [User7ID] uniqueidentifier NULL,
    [User8ID] uniqueidentifier NULL,
    [Webbinar] nvarchar(255) NULL,
    [YeuCauKhiLamViec] nvarchar(max) NULL,
    [YeuCauKhiLamViecCty] nvarchar(max) NULL,
    CONSTRAINT [PK_SuKien] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[SuKienBuaAn](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [GhiChu] nvarchar(max) NULL,
    [Ma] nvarchar(100) NULL,
    [Menu] nvarchar(max) NULL,
    [Ngay] datetime NULL,
    [NhaHang] nvarchar(255) NULL,
    [SoLuong] int NULL,
    [STT] int NULL,
    [SuKienID] uniqueidentifier NULL,
    [Ten] nvarchar(255) NULL,
    CONSTRAINT [PK_SuKienBuaAn] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[SuKienFinalSetup](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [CongViecChaID] uniqueidentifier NULL,
    [CongViecID] uniqueidentifier NULL,
    [Deadline] datetime NULL,
    [GhiChuTuAdmin] nvarchar(max) NULL,
    [GhiChuTuNguoiThucHien] nvarchar(max) NULL,
    [InsertedDate] datetime NULL DEFAULT (getdate()),
    [Lastupdated] datetime NULL DEFAULT (getdate()),
    [LogUpdate] nvarchar(max) NULL,
    [NgayHoanThanh] datetime NULL,
    [NguonLucID] uniqueidentifier NULL,
    [NoiDung] nvarchar(max) NULL,
    [STT] int NULL,
    [SuKienID] uniqueidentifier NULL,
    [TenCongViec] nvarchar(255) NULL,
    [UserID] uniqueidentifier NULL,
    CONSTRAINT [PK_SuKienFinalSetup] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[SuKienFinalSetupRestorePoint](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [CongViecChaID] uniqueidentifier NULL,
    [CongViecID] uniqueidentifier NULL,
    [Deadline] datetime NULL,
    [GhiChuTuAdmin] nvarchar(max) NULL,
    [GhiChuTuNguoiThucHien] nvarchar(max) NULL,
    [InsertedDate] datetime NULL DEFAULT (getdate()),
    [Lastupdated] datetime NULL DEFAULT (getdate()),
    [LogUpdate] nvarchar(max) NULL,
    [NgayHoanThanh] datetime NULL,
    [NguonLucID] uniqueidentifier NULL,
    [NoiDung] nvarchar(max) NULL,
    [STT] int NULL,
    [SuKienID] uniqueidentifier NULL,
    [TenCongViec] nvarchar(255) NULL,
    [UserID] uniqueidentifier NULL,
    CONSTRAINT [PK_SuKienFinalSetupRestorePoint] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[SuKienHoiDap](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [CauHoi] nvarchar(max) NULL,
    [ChuDe] nvarchar(255) NULL,
    [HienThi] bit NULL,
    [SuKienID] uniqueidentifier NULL,
    [TraLoi] nvarchar(max) NULL,
    CONSTRAINT [PK_SuKienHoiDap] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[SuKienLichKhachSan](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [CheckinGio] nvarchar(255) NULL,
    [CheckinNgay] datetime NULL,
    [CheckinSom] nvarchar(255) NULL,
    [CheckoutGio] nvarchar(255) NULL,
    [CheckoutMuon] nvarchar(255) NULL,
    [CheckoutNgay] datetime NULL,
    [DoiTuongNghiepVuID] uniqueidentifier NULL,
    [GhiChu] nvarchar(max) NULL,
    [GiaBan] decimal(19, 4) NULL,
    [GiaMua] decimal(19, 4) NULL,
    [HoTen] nvarchar(255) NULL,
    [KhachSan] nvarchar(255) NULL,
    [LoaiPhong] nvarchar(255) NULL,
    [NguonLuc] nvarchar(255) NULL,
    [STT] int NULL,
    [SuKienID] uniqueidentifier NULL,
    CONSTRAINT [PK_SuKienLichKhachSan] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[SuKienLichMayBay](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [ChangBayDen1] nvarchar(255) NULL,
    [ChangBayDen2] nvarchar(255) NULL,
    [ChangBayDi1] nvarchar(255) NULL,
    [ChangBayDi2] nvarchar(255) NULL,
    [CodeVe] nvarchar(255) NULL,
    [DoiTuongNghiepVuID] uniqueidentifier NULL,
    [GhiChu] nvarchar(max) NULL,
    [GiaBan] decimal(19, 4) NULL,
    [GiaMua] decimal(19, 4) NULL,
    [GioDen1] nvarchar(255) NULL,
    [GioDen2] nvarchar(255) NULL,
    [GioDi1] nvarchar(255) NULL,
    [GioDi2] nvarchar(255) NULL,
    [GioXeDon1] nvarchar(255) NULL,
    [GioXeDon2] nvarchar(255) NULL,
    [GioXeTien1] nvarchar(255) NULL,
    [GioXeTien2] nvarchar(255) NULL,
    [HangHangKhong] nvarchar(255) NULL,
    [HoTenKhach] nvarchar(255) NULL,
    [Khac] bit NULL,
    [LoaiVe] nvarchar(255) NULL,
    [NgayDen1] datetime NULL,
    [NgayDen2] datetime NULL,
    [NgayDi1] datetime NULL,
    [NgayDi2] datetime NULL,
    [NgayXeDon1] datetime NULL,
    [NgayXeDon2] datetime NULL,
    [NgayXeTien1] datetime NULL,
    [NgayXeTien2] datetime NULL,
    [NguonLuc] nvarchar(255) NULL,
    [Phong] bit NULL,
    [SB] bit NULL,
    [SoHieu1] nvarchar(255) NULL,
    [SoHieu2] nvarchar(255) NULL,
    [STT] int NULL,
    [SuKienID] uniqueidentifier NULL,
    [TinhTrangVe1] nvarchar(255) NULL,
    [TinhTrangVe2] nvarchar(255) NULL,
    [Visa] bit NULL,
    [XeDonSanBay1] nvarchar(255) NULL,
    [XeDonSanBay2] nvarchar(255) NULL,
    [XeTienSanBay1] nvarchar(255) NULL,
    [XeTienSanBay2] nvarchar(255) NULL,
    CONSTRAINT [PK_SuKienLichMayBay] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[SuKienLichXe](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [ChuyenBayGioBay] nvarchar(255) NULL,
    [ChuyenBayGioHaCanh] nvarchar(255) NULL,
    [ChuyenBaySoHieu] nvarchar(255) NULL,
    [DiemDon] nvarchar(255) NULL,
    [DiemTra] nvarchar(255) NULL,
    [DoiTuongNghiepVuID] uniqueidentifier NULL,
    [GhiChu] nvarchar(max) NULL,
    [GiaBan] decimal(19, 4) NULL,
    [GiaMua] decimal(19, 4) NULL,
    [HaiChieu] bit NULL,
    [LaiXeSDT] nvarchar(255) NULL,
    [LaiXeTen] nvarchar(255) NULL,
    [LichMayBayID] uniqueidentifier NULL,
    [LinkedLichMayBay] bit NULL,
    [LoaiDonTien] int NULL,
    [LoaiXeSoCho] int NULL,
    [NguoiPhuTrachSDT] nvarchar(255) NULL,
    [NguoiPhuTrachTen] nvarchar(255) NULL,
    [NguonLuc] nvarchar(255) NULL,
    [QuaDem] bit NULL,
    [STT] int NULL,
    [SuKienID] uniqueidentifier NULL,
    [ThoiGianGio] nvarchar(255) NULL,
    [ThoiGianNgay] datetime NULL,
    [ThongTinKhach] nvarchar(max) NULL,
    [TinhThanh] nvarchar(255) NULL,
    CONSTRAINT [PK_SuKienLichXe] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[SuKienNguonLuc](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [DoiTuongNghiepVuID] uniqueidentifier NULL,
    [GiaMua] decimal(19, 4) NULL,
    [SuKienID] uniqueidentifier NULL,
    [Ten] nvarchar(255) NULL,
    [UserID] uniqueidentifier NULL,
    CONSTRAINT [PK_SuKienNguonLuc] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[SuKienTrangThietBi](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [Checked] bit NULL,
    [NgayMuon] datetime NULL,
    [NgayTra] datetime NULL,
    [SoLuong] int NULL,
    [SuKienID] uniqueidentifier NULL,
    [Ten] nvarchar(255) NULL,
    [TrangThietBiID] uniqueidentifier NULL,
    CONSTRAINT [PK_SuKienTrangThietBi] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[SuKienUploadFile](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [DaKiemTra] bit NULL,
    [FullName] nvarchar(255) NULL,
    [InsertedDate] datetime NULL DEFAULT (getdate()),
    [Lastupdated] datetime NULL DEFAULT (getdate()),
    [LinkUpload] nvarchar(max) NULL,
    [MoTa] nvarchar(max) NULL,
    [SuKienID] uniqueidentifier NULL,
    [TenCongViec] nvarchar(255) NULL,
    [TenFile] nvarchar(255) NULL,
    [UserID] uniqueidentifier NULL,
    [UserName] nvarchar(255) NULL,
    CONSTRAINT [PK_SuKienUploadFile] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[SuKienVanDeGiaiPhap](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [ChuDe] nvarchar(255) NULL,
    [GiaiPhapTamThoi] nvarchar(max) NULL,
    [GiaiPhapTrietDe] nvarchar(max) NULL,
    [HienThi] bit NULL,
    [HienTuong] nvarchar(255) NULL,
    [NguyenNhanCotLoi] nvarchar(max) NULL,
    [NguyenNhanGayRa] nvarchar(max) NULL,
    [SuKienID] uniqueidentifier NULL,
    CONSTRAINT [PK_SuKienVanDeGiaiPhap] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[SynInfo](
    [StoreID] int NULL,
    [TableName] nvarchar(100) NULL,
    [RecordID] uniqueidentifier NULL,
    [ChangeType] int NULL
)
GO
CREATE TABLE [dbo].[TaiKhoan](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [LaTaiKhoanCongNo] bit NULL,
    [SoHieu] nvarchar(100) NULL,
    [TaiKhoanChaID] uniqueidentifier NULL,
    [Ten] nvarchar(255) NULL,
    [TenTiengAnh] nvarchar(255) NULL,
    [TinhChatTaiKhoanID] uniqueidentifier NULL,
    CONSTRAINT [PK_TaiKhoan] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[TheoDoiDiem](
    [ChungTuID] uniqueidentifier NULL,
    [InsertDate] datetime NULL DEFAULT (getdate()),
    [HoTen] nvarchar(50) NULL,
    [DienThoai] nvarchar(50) NULL,
    [NgaySinh] datetime NULL,
    [Nhom] nvarchar(50) NULL,
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [SoChungTu] nvarchar(50) NULL,
    [DiemCong] money NULL,
    [DiemTruMuaHang] money NULL,
    [DiemTruTangQua] money NULL,
    [Value1] money NULL,
    [Value2] money NULL,
    [LastUpdated] datetime NULL DEFAULT (getdate()),
    [DuocSuDung] bit NULL,
    CONSTRAINT [PK_TheoDoiDiem] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[ThoiDiemKhoaSo](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [DienGiai] nvarchar(max) NULL,
    [ThoiDiem] datetime NULL,
    [ThucHienChotSoDu] bit NULL,
    CONSTRAINT [PK_ThoiDiemKhoaSo] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[ThueSuat](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [Ma] nvarchar(100) NULL,
    [MucThueSuat] decimal(19, 4) NULL,
    [SuDungKhiBanHang] bit NULL,
    [SuDungKhiMuaHang] bit NULL,
    [Ten] nvarchar(255) NULL,
    CONSTRAINT [PK_ThueSuat] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[TienTe](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [LaTienHoachToan] bit NULL,
    [Ma] nvarchar(100) NULL,
    [PhuongPhapTinhGiaTonKhoID] uniqueidentifier NULL,
    [Ten] nvarchar(255) NULL,
    [TyGia] decimal(19, 4) NULL,
    CONSTRAINT [PK_TienTe] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[TieuChiKhuyenMaiTheoThoiGian](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [ChietKhau] decimal(19, 4) NULL,
    [ChuongTrinhKhuyenMaiID] uniqueidentifier NULL,
    [TyLeDen] decimal(19, 4) NULL,
    [TyLeTu] decimal(19, 4) NULL,
    CONSTRAINT [PK_TieuChiKhuyenMaiTheoThoiGian] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[TinhChatTaiKhoan](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [Ma] nvarchar(100) NULL,
    [Ten] nvarchar(255) NULL,
    CONSTRAINT [PK_TinhChatTaiKhoan] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[TinhThanh](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [Ma] nvarchar(100) NULL,
    [Ten] nvarchar(255) NULL,
    CONSTRAINT [PK_TinhThanh] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[ToKhaiVat](
    [ID] int IDENTITY(1,1) NOT NULL,
    [Nam] int NULL,
    [Thang] int NULL,
    [ChiTieu11] decimal(19, 4) NULL,
    [ChiTieu12] decimal(19, 4) NULL,
    [ChiTieu13] decimal(19, 4) NULL,
    [ChiTieu14] decimal(19, 4) NULL,
    [ChiTieu15] decimal(19, 4) NULL,
    [ChiTieu16] decimal(19, 4) NULL,
    [ChiTieu17] decimal(19, 4) NULL,
    [ChiTieu18] decimal(19, 4) NULL,
    [ChiTieu19] decimal(19, 4) NULL,
    [ChiTieu20] decimal(19, 4) NULL,
    [ChiTieu21] decimal(19, 4) NULL,
    [ChiTieu22] decimal(19, 4) NULL,
    [ChiTieu23] decimal(19, 4) NULL,
    [ChiTieu24] decimal(19, 4) NULL,
    [ChiTieu25] decimal(19, 4) NULL,
    [ChiTieu26] decimal(19, 4) NULL,
    [ChiTieu27] decimal(19, 4) NULL,
    [ChiTieu28] decimal(19, 4) NULL,
    [ChiTieu29] decimal(19, 4) NULL,
    [ChiTieu30] decimal(19, 4) NULL,
    [ChiTieu31] decimal(19, 4) NULL,
    [ChiTieu32] decimal(19, 4) NULL,
    [ChiTieu33] decimal(19, 4) NULL,
    [ChiTieu34] decimal(19, 4) NULL,
    [ChiTieu35] decimal(19, 4) NULL,
    [ChiTieu36] decimal(19, 4) NULL,
    [ChiTieu37] decimal(19, 4) NULL,
    [ChiTieu38] decimal(19, 4) NULL,
    [ChiTieu39] decimal(19, 4) NULL,
    [ChiTieu40] decimal(19, 4) NULL,
    [ChiTieu41] decimal(19, 4) NULL,
    [ChiTieu42] decimal(19, 4) NULL,
    [ChiTieu43] decimal(19, 4) NULL,
    [ToKhaiVatID] int NULL,
    CONSTRAINT [PK_ToKhaiVat] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[TonKho](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [DonGia] decimal(19, 4) NULL,
    [KhoID] uniqueidentifier NULL,
    [SoLuong] decimal(19, 4) NULL,
    [ThanhTien] decimal(19, 4) NULL,
    [ThoiDiemKhoaSoID] uniqueidentifier NULL,
    [VatTuHangHoaID] uniqueidentifier NULL,
    CONSTRAINT [PK_TonKho] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[TrangThaiDoiTuong](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()) PRIMARY KEY,
    [TrangThaiDoiTuongID] int NULL,
    [Ma] nvarchar(100) NULL,
    [Ten] nvarchar(255) NULL
)
GO
CREATE TABLE [dbo].[TrangThaiSuKien](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [Ma] nvarchar(100) NULL,
    [MoTa] nvarchar(max) NULL,
    [Ten] nvarchar(255) NULL,
    CONSTRAINT [PK_TrangThaiSuKien] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[TrangThietBi](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [DiaDiemLuu] nvarchar(255) NULL,
    [Ma] nvarchar(100) NULL,
    [NgayMua] datetime NULL,
    [Ten] nvarchar(255) NULL,
    CONSTRAINT [PK_TrangThietBi] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[User](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [DienThoai] nvarchar(100) NULL,
    [Disable] bit NULL,
    [FullName] nvarchar(255) NULL,
    [LastLoginTime] datetime NULL,
    [UserName] nvarchar(255) NULL,
    [Password] nvarchar(100) NULL,
    CONSTRAINT [PK_User] PRIMARY KEY ([ID])
)
GO
CREATE TABLE [dbo].[User_Role](
    [RoleID] uniqueidentifier NOT NULL,
    [UserID] uniqueidentifier NOT NULL,
    CONSTRAINT [PK_User_Role] PRIMARY KEY ([UserID], [RoleID])
)
GO
CREATE TABLE [dbo].[VatTuHangHoa](
    [ID] uniqueidentifier NOT NULL DEFAULT (newid()),
    [ChietKhauBan] decimal(19, 4) NULL,
    [ChietKhauBanLe] decimal(19, 4) NULL,
    [ChietKhauChoBacSi] decimal(19, 4) NULL,
    [ChietKhauMua] decimal(19, 4) NULL,
    [DonViTinh] nvarchar(100) NULL,
    [DuongDung] nvarchar(255) NULL,
    [ForOTC] bit NULL,
    [GhiChu] nvarchar(max) NULL,
    [GiaBanHienTai] decimal(19, 4) NULL,
    [GiaBia] decimal(19, 4) NULL,
    [GiaMuaHienTai] decimal(19, 4) NULL,
    [GiaXuatKhoTamTinh] decimal(19, 4) NULL,
    [HamLuong] nvarchar(255) NULL,
    [HangCoThue] bit NULL,
    [HangKhongThue] bit NULL,
    [HanMucTonKho] decimal(19, 4) NULL,
    [HeSoInMaVach] int NULL,
    [HoatChat] nvarchar(255) NULL,
    [HuongDanSuDung] nvarchar(max) NULL,
    [IsQuaTang] bit NULL,
    [KhongHienKhiKiemTra] bit NULL,
    [Ma] nvarchar(100) NULL,
    [NguonCungCap] nvarchar(255) NULL,
    [NhaSanXuat] nvarchar(255) NULL,
    [KichThuoc] nvarchar(100) NULL,
    [NhaXuatBan] nvarchar(255) NULL,
    [NhomVatTuHangHoaID] uniqueidentifier NULL,
    [PhanTramHoaHongChoNV] decimal(19, 4) NULL,
    [PhanTramThue] nvarchar(20) NULL,
    [PhanTramThue1] money NULL,
    [PhanTramTichDiem] money NULL,
    [SoDangKy] nvarchar(200) NULL,
    [SoTrang] nvarchar(50) NULL,
    [TacGia] nvarchar(255) NULL,
    [Ten] nvarchar(255) NULL,
    [TenNganGon] nvarchar(255) NULL,
    [ThuocBaoHiem] bit NULL,
    [TrangThai] bit NULL,
    [GiaTriQuyDoiDVT2] decimal(19, 4) NULL,
    [GiaTriQuyDoiDVT3] decimal(19, 4) NULL,
    [GiaBanLeDVT2] decimal(19, 4) NULL,
    [GiaBanLeDVT3] decimal(19, 4) NULL,
    [DoiTuongNghiepVuID] uniqueidentifier NULL,
    [MaHangKH] nvarchar(100) NULL,
    [TenHangKH] nvarchar(255) NULL,
    [CoSuDungChietKhau] bit NULL,
    [InChiTietPhieuNhap] bit NULL,
    [ThietLapSanPhamTheoKit] bit NULL,
    CONSTRAINT [PK_VatTuHangHoa] PRIMARY KEY ([ID])
)
GO
-- One points record per voucher (the program creates the same filtered indexes).
CREATE UNIQUE INDEX [UniqueChungTuID_TheoDoiDiem] ON [dbo].[TheoDoiDiem]([ChungTuID]) WHERE [ChungTuID] IS NOT NULL
GO
CREATE UNIQUE INDEX [UniqueChungTuID_A0_TheoDoiDiem] ON [dbo].[A0_TheoDoiDiem]([ChungTuID]) WHERE [ChungTuID] IS NOT NULL
GO
