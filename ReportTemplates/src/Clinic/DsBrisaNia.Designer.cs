#pragma warning disable 1591

namespace ReportTemplates.Clinic {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DsBrisaNia : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class Master_HoSoDataTable : global::System.Data.TypedTableBase<Master_HoSoRow> {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            private void InitClass() {
                this.columnSoHoSo = new global::System.Data.DataColumn("SoHoSo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSoHoSo);
                this.columnNgay = new global::System.Data.DataColumn("Ngay", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNgay);
                this.columnBacSiKham = new global::System.Data.DataColumn("BacSiKham", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBacSiKham);
                this.columnLoaiKham = new global::System.Data.DataColumn("LoaiKham", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLoaiKham);
                this.columnLoaiKhamText = new global::System.Data.DataColumn("LoaiKhamText", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLoaiKhamText);
                this.columnTenBN = new global::System.Data.DataColumn("TenBN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTenBN);
                this.columnMaBN = new global::System.Data.DataColumn("MaBN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMaBN);
                this.columnGioiTinh = new global::System.Data.DataColumn("GioiTinh", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGioiTinh);
                this.columnNgaySinh = new global::System.Data.DataColumn("NgaySinh", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNgaySinh);
                this.columnTuoi = new global::System.Data.DataColumn("Tuoi", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTuoi);
                this.columnNhomMau = new global::System.Data.DataColumn("NhomMau", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNhomMau);
                this.columnSoTheBHYT = new global::System.Data.DataColumn("SoTheBHYT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSoTheBHYT);
                this.columnDiaChi = new global::System.Data.DataColumn("DiaChi", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiaChi);
                this.columnDienThoai = new global::System.Data.DataColumn("DienThoai", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDienThoai);
                this.columnSoCMND = new global::System.Data.DataColumn("SoCMND", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSoCMND);
                this.columnZalo = new global::System.Data.DataColumn("Zalo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnZalo);
                this.columnEmail = new global::System.Data.DataColumn("Email", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmail);
                this.columnNgheNghiep = new global::System.Data.DataColumn("NgheNghiep", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNgheNghiep);
                this.columnDanToc = new global::System.Data.DataColumn("DanToc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDanToc);
                this.columnTonGiao = new global::System.Data.DataColumn("TonGiao", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTonGiao);
                this.columnNguoiThan = new global::System.Data.DataColumn("NguoiThan", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNguoiThan);
                this.columnDienThoaiNguoiThan = new global::System.Data.DataColumn("DienThoaiNguoiThan", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDienThoaiNguoiThan);
                this.columnNguoiGioiThieu = new global::System.Data.DataColumn("NguoiGioiThieu", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNguoiGioiThieu);
                this.columnNguonDen = new global::System.Data.DataColumn("NguonDen", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNguonDen);
                this.columnCanNang = new global::System.Data.DataColumn("CanNang", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCanNang);
                this.columnChieuCao = new global::System.Data.DataColumn("ChieuCao", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChieuCao);
                this.columnBMI = new global::System.Data.DataColumn("BMI", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBMI);
                this.columnMoNoiTang = new global::System.Data.DataColumn("MoNoiTang", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoNoiTang);
                this.columnTLNuoc = new global::System.Data.DataColumn("TLNuoc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTLNuoc);
                this.columnKcalDay = new global::System.Data.DataColumn("KcalDay", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKcalDay);
                this.columnBeoPhi = new global::System.Data.DataColumn("BeoPhi", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBeoPhi);
                this.columnProtein = new global::System.Data.DataColumn("Protein", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProtein);
                this.columnLyDoKham = new global::System.Data.DataColumn("LyDoKham", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLyDoKham);
                this.columnTrieuChungBenh = new global::System.Data.DataColumn("TrieuChungBenh", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTrieuChungBenh);
                this.columnDiemVAS = new global::System.Data.DataColumn("DiemVAS", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiemVAS);
                this.columnViTriDau = new global::System.Data.DataColumn("ViTriDau", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnViTriDau);
                this.columnTienSuBenhLy = new global::System.Data.DataColumn("TienSuBenhLy", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTienSuBenhLy);
                this.columnNoiDieuTriTruoc = new global::System.Data.DataColumn("NoiDieuTriTruoc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNoiDieuTriTruoc);
                this.columnThuocDraveTix = new global::System.Data.DataColumn("ThuocDraveTix", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnThuocDraveTix);
                this.columnDiUng = new global::System.Data.DataColumn("DiUng", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiUng);
                this.columnHutThuocLa = new global::System.Data.DataColumn("HutThuocLa", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHutThuocLa);
                this.columnRuouBia = new global::System.Data.DataColumn("RuouBia", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRuouBia);
                this.columnChatKichThichKhac = new global::System.Data.DataColumn("ChatKichThichKhac", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChatKichThichKhac);
                this.columnCheDoAnUong = new global::System.Data.DataColumn("CheDoAnUong", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCheDoAnUong);
                this.columnVanDongTheDuc = new global::System.Data.DataColumn("VanDongTheDuc", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVanDongTheDuc);
                this.columnGiacNgu = new global::System.Data.DataColumn("GiacNgu", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGiacNgu);
                this.columnCangThangStress = new global::System.Data.DataColumn("CangThangStress", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCangThangStress);
                this.columnSinhLyNu = new global::System.Data.DataColumn("SinhLyNu", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSinhLyNu);
                this.columnMoiTruongLamViec = new global::System.Data.DataColumn("MoiTruongLamViec", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMoiTruongLamViec);
                this.columnTienSuGiaDinh = new global::System.Data.DataColumn("TienSuGiaDinh", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTienSuGiaDinh);
                this.columnMach_Val = new global::System.Data.DataColumn("Mach_Val", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMach_Val);
                this.columnMach_Note = new global::System.Data.DataColumn("Mach_Note", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMach_Note);
                this.columnHuyetAp_Val = new global::System.Data.DataColumn("HuyetAp_Val", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHuyetAp_Val);
                this.columnHuyetAp_Note = new global::System.Data.DataColumn("HuyetAp_Note", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHuyetAp_Note);
                this.columnNhietDo_Val = new global::System.Data.DataColumn("NhietDo_Val", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNhietDo_Val);
                this.columnNhietDo_Note = new global::System.Data.DataColumn("NhietDo_Note", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNhietDo_Note);
                this.columnNhipTho_Val = new global::System.Data.DataColumn("NhipTho_Val", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNhipTho_Val);
                this.columnNhipTho_Note = new global::System.Data.DataColumn("NhipTho_Note", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNhipTho_Note);
                this.columnSpO2_Val = new global::System.Data.DataColumn("SpO2_Val", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSpO2_Val);
                this.columnSpO2_Note = new global::System.Data.DataColumn("SpO2_Note", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSpO2_Note);
                this.columnDuongHuyet_Val = new global::System.Data.DataColumn("DuongHuyet_Val", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDuongHuyet_Val);
                this.columnDuongHuyet_Note = new global::System.Data.DataColumn("DuongHuyet_Note", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDuongHuyet_Note);
                this.columnKhamTongTrang = new global::System.Data.DataColumn("KhamTongTrang", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKhamTongTrang);
                this.columnKhamTimMach = new global::System.Data.DataColumn("KhamTimMach", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKhamTimMach);
                this.columnKhamHoHap = new global::System.Data.DataColumn("KhamHoHap", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKhamHoHap);
                this.columnKhamTieuHoa = new global::System.Data.DataColumn("KhamTieuHoa", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKhamTieuHoa);
                this.columnKhamTietNieu = new global::System.Data.DataColumn("KhamTietNieu", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKhamTietNieu);
                this.columnKhamThanVelletix = new global::System.Data.DataColumn("KhamThanVelletix", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKhamThanVelletix);
                this.columnKhamCoXuongKhop = new global::System.Data.DataColumn("KhamCoXuongKhop", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKhamCoXuongKhop);
                this.columnKhamNoiTiet = new global::System.Data.DataColumn("KhamNoiTiet", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKhamNoiTiet);
                this.columnKhamTaiMuiHongMat = new global::System.Data.DataColumn("KhamTaiMuiHongMat", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKhamTaiMuiHongMat);
                this.columnChanDoanTayY_MaICD10 = new global::System.Data.DataColumn("ChanDoanTayY_MaICD10", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChanDoanTayY_MaICD10);
                this.columnChanDoanTayY_PhanBiet = new global::System.Data.DataColumn("ChanDoanTayY_PhanBiet", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChanDoanTayY_PhanBiet);
                this.columnChanDoanDongY_TheLamSang = new global::System.Data.DataColumn("ChanDoanDongY_TheLamSang", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChanDoanDongY_TheLamSang);
                this.columnChanDoanDongY_TienLuong = new global::System.Data.DataColumn("ChanDoanDongY_TienLuong", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChanDoanDongY_TienLuong);
                this.columnPhacDoDieuTri_TichHop = new global::System.Data.DataColumn("PhacDoDieuTri_TichHop", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPhacDoDieuTri_TichHop);
                this.columnVLTL_DenHongNgoai = new global::System.Data.DataColumn("VLTL_DenHongNgoai", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVLTL_DenHongNgoai);
                this.columnVLTL_SongTerahertz = new global::System.Data.DataColumn("VLTL_SongTerahertz", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVLTL_SongTerahertz);
                this.columnVLTL_XoaBopBamHuyet = new global::System.Data.DataColumn("VLTL_XoaBopBamHuyet", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVLTL_XoaBopBamHuyet);
                this.columnVLTL_GiacHoiNgaiCuu = new global::System.Data.DataColumn("VLTL_GiacHoiNgaiCuu", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVLTL_GiacHoiNgaiCuu);
                this.columnVLTL_ThuThuatKhac = new global::System.Data.DataColumn("VLTL_ThuThuatKhac", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVLTL_ThuThuatKhac);
                this.columnKH_SoBuoiDieuTri = new global::System.Data.DataColumn("KH_SoBuoiDieuTri", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKH_SoBuoiDieuTri);
                this.columnKH_TanSuatDieuTri = new global::System.Data.DataColumn("KH_TanSuatDieuTri", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKH_TanSuatDieuTri);
                this.columnKH_MucTieuCuoiLieuTrinh = new global::System.Data.DataColumn("KH_MucTieuCuoiLieuTrinh", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKH_MucTieuCuoiLieuTrinh);
                this.columnKH_TieuChiDanhGiaCaiThien = new global::System.Data.DataColumn("KH_TieuChiDanhGiaCaiThien", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKH_TieuChiDanhGiaCaiThien);
                this.columnKH_LuuYChongChiDinh = new global::System.Data.DataColumn("KH_LuuYChongChiDinh", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKH_LuuYChongChiDinh);
                this.columnKH_KetQuaDieuTri = new global::System.Data.DataColumn("KH_KetQuaDieuTri", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKH_KetQuaDieuTri);
                this.columnDD_ThucPhamNenDung = new global::System.Data.DataColumn("DD_ThucPhamNenDung", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDD_ThucPhamNenDung);
                this.columnDD_ThucPhamKieng = new global::System.Data.DataColumn("DD_ThucPhamKieng", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDD_ThucPhamKieng);
                this.columnSH_LuyenTapTheChat = new global::System.Data.DataColumn("SH_LuyenTapTheChat", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSH_LuyenTapTheChat);
                this.columnSH_GiacNguNghiNgoi = new global::System.Data.DataColumn("SH_GiacNguNghiNgoi", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSH_GiacNguNghiNgoi);
                this.columnSH_QuanLyCangThang = new global::System.Data.DataColumn("SH_QuanLyCangThang", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSH_QuanLyCangThang);
                this.columnSH_KiengKyDacBiet = new global::System.Data.DataColumn("SH_KiengKyDacBiet", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSH_KiengKyDacBiet);
                this.columnSH_LuuYKhac = new global::System.Data.DataColumn("SH_LuuYKhac", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSH_LuuYKhac);
                this.columnTK_GioHenBacSyPhuTrach = new global::System.Data.DataColumn("TK_GioHenBacSyPhuTrach", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTK_GioHenBacSyPhuTrach);
                this.columnTK_LuuYTruocKhiTaiKham = new global::System.Data.DataColumn("TK_LuuYTruocKhiTaiKham", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTK_LuuYTruocKhiTaiKham);
                this.columnTK_TieuChiTheoDoiTaiNha = new global::System.Data.DataColumn("TK_TieuChiTheoDoiTaiNha", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTK_TieuChiTheoDoiTaiNha);
                this.columnTK_SoDienThoaiKhanCap = new global::System.Data.DataColumn("TK_SoDienThoaiKhanCap", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTK_SoDienThoaiKhanCap);
                this.columnNgayHenKhamLai = new global::System.Data.DataColumn("NgayHenKhamLai", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNgayHenKhamLai);
                this.columnTV_TuVanChuyenKhoa = new global::System.Data.DataColumn("TV_TuVanChuyenKhoa", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTV_TuVanChuyenKhoa);
                this.columnTV_HoiChanNoiBo = new global::System.Data.DataColumn("TV_HoiChanNoiBo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTV_HoiChanNoiBo);
                this.columnTV_ChuyenVien = new global::System.Data.DataColumn("TV_ChuyenVien", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTV_ChuyenVien);
                this.columnTV_KhamLaiDinhKy = new global::System.Data.DataColumn("TV_KhamLaiDinhKy", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTV_KhamLaiDinhKy);
                this.columnTenBN.MaxLength = 50;
                this.columnMaBN.MaxLength = 50;
                this.columnGioiTinh.MaxLength = 10;
                this.columnNhomMau.MaxLength = 50;
                this.columnSoTheBHYT.MaxLength = 2147483647;
                this.columnDiaChi.MaxLength = 200;
                this.columnDienThoai.MaxLength = 50;
                this.columnSoCMND.MaxLength = 50;
                this.columnZalo.MaxLength = 50;
                this.columnEmail.MaxLength = 50;
                this.columnNgheNghiep.MaxLength = 100;
                this.columnDanToc.MaxLength = 50;
                this.columnTonGiao.MaxLength = 50;
                this.columnNguoiThan.MaxLength = 50;
                this.columnDienThoaiNguoiThan.MaxLength = 50;
                this.columnNguoiGioiThieu.MaxLength = 50;
                this.columnLyDoKham.MaxLength = 2147483647;
                this.columnTrieuChungBenh.MaxLength = 2147483647;
                this.columnViTriDau.MaxLength = 500;
                this.columnTienSuBenhLy.MaxLength = 2147483647;
                this.columnNoiDieuTriTruoc.MaxLength = 500;
                this.columnThuocDraveTix.MaxLength = 2147483647;
                this.columnDiUng.MaxLength = 2147483647;
                this.columnHutThuocLa.MaxLength = 100;
                this.columnRuouBia.MaxLength = 100;
                this.columnChatKichThichKhac.MaxLength = 500;
                this.columnCheDoAnUong.MaxLength = 500;
                this.columnVanDongTheDuc.MaxLength = 500;
                this.columnGiacNgu.MaxLength = 500;
                this.columnCangThangStress.MaxLength = 100;
                this.columnSinhLyNu.MaxLength = 500;
                this.columnMoiTruongLamViec.MaxLength = 500;
                this.columnTienSuGiaDinh.MaxLength = 2147483647;
                this.columnMach_Note.MaxLength = 500;
                this.columnHuyetAp_Note.MaxLength = 500;
                this.columnNhietDo_Note.MaxLength = 500;
                this.columnNhipTho_Note.MaxLength = 500;
                this.columnSpO2_Note.MaxLength = 500;
                this.columnDuongHuyet_Note.MaxLength = 500;
                this.columnKhamTongTrang.MaxLength = 2147483647;
                this.columnKhamTimMach.MaxLength = 2147483647;
                this.columnKhamHoHap.MaxLength = 2147483647;
                this.columnKhamTieuHoa.MaxLength = 2147483647;
                this.columnKhamTietNieu.MaxLength = 2147483647;
                this.columnKhamThanVelletix.MaxLength = 2147483647;
                this.columnKhamCoXuongKhop.MaxLength = 2147483647;
                this.columnKhamNoiTiet.MaxLength = 2147483647;
                this.columnKhamTaiMuiHongMat.MaxLength = 2147483647;
                this.columnChanDoanTayY_MaICD10.MaxLength = 255;
                this.columnChanDoanTayY_PhanBiet.MaxLength = 1000;
                this.columnChanDoanDongY_TheLamSang.MaxLength = 1000;
                this.columnChanDoanDongY_TienLuong.MaxLength = 1000;
                this.columnPhacDoDieuTri_TichHop.MaxLength = 1000;
                this.columnVLTL_DenHongNgoai.MaxLength = 500;
                this.columnVLTL_SongTerahertz.MaxLength = 500;
                this.columnVLTL_XoaBopBamHuyet.MaxLength = 500;
                this.columnVLTL_GiacHoiNgaiCuu.MaxLength = 500;
                this.columnVLTL_ThuThuatKhac.MaxLength = 500;
                this.columnKH_SoBuoiDieuTri.MaxLength = 500;
                this.columnKH_TanSuatDieuTri.MaxLength = 500;
                this.columnKH_MucTieuCuoiLieuTrinh.MaxLength = 1000;
                this.columnKH_TieuChiDanhGiaCaiThien.MaxLength = 1000;
                this.columnKH_LuuYChongChiDinh.MaxLength = 1000;
                this.columnKH_KetQuaDieuTri.MaxLength = 1000;
                this.columnDD_ThucPhamNenDung.MaxLength = 1000;
                this.columnDD_ThucPhamKieng.MaxLength = 1000;
                this.columnSH_LuyenTapTheChat.MaxLength = 1000;
                this.columnSH_GiacNguNghiNgoi.MaxLength = 1000;
                this.columnSH_QuanLyCangThang.MaxLength = 1000;
                this.columnSH_KiengKyDacBiet.MaxLength = 1000;
                this.columnSH_LuuYKhac.MaxLength = 1000;
                this.columnTK_GioHenBacSyPhuTrach.MaxLength = 500;
                this.columnTK_LuuYTruocKhiTaiKham.MaxLength = 1000;
                this.columnTK_TieuChiTheoDoiTaiNha.MaxLength = 1000;
                this.columnTK_SoDienThoaiKhanCap.MaxLength = 200;
                this.columnTV_TuVanChuyenKhoa.MaxLength = 1000;
                this.columnTV_HoiChanNoiBo.MaxLength = 1000;
                this.columnTV_ChuyenVien.MaxLength = 1000;
                this.columnTV_KhamLaiDinhKy.MaxLength = 1000;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public Master_HoSoRow NewMaster_HoSoRow() {
                return ((Master_HoSoRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new Master_HoSoRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override global::System.Type GetRowType() {
                return typeof(Master_HoSoRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.Master_HoSoRowChanged != null)) {
                    this.Master_HoSoRowChanged(this, new Master_HoSoRowChangeEvent(((Master_HoSoRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.Master_HoSoRowChanging != null)) {
                    this.Master_HoSoRowChanging(this, new Master_HoSoRowChangeEvent(((Master_HoSoRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.Master_HoSoRowDeleted != null)) {
                    this.Master_HoSoRowDeleted(this, new Master_HoSoRowChangeEvent(((Master_HoSoRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.Master_HoSoRowDeleting != null)) {
                    this.Master_HoSoRowDeleting(this, new Master_HoSoRowChangeEvent(((Master_HoSoRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
            public void RemoveMaster_HoSoRow(Master_HoSoRow row) {
                this.Rows.Remove(row);
            }
        }
    }
}

#pragma warning restore 1591
