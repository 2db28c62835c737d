/*
 * Declares int-backed enums for the Lists namespace; LoaiTaiKhoan uses single-bit values that can
 * be combined, while TenDoiTuong, NhomDoiTuongNghiepVu and LoaiButToan number their members in
 * sequence.
 */
namespace Lists
{
	#region Enums
					/// <summary>
					/// Each member is a distinct power of two, from 1 up to 67108864 (2^26), so
					/// several can be OR-ed into one int mask: NoiBang | TienMat gives 5. Without a
					/// [Flags] attribute, ToString on a combined value such as 5 prints the number.
					/// </summary>
					public enum LoaiTaiKhoan : int
					{
						NoiBang = 1,
						NgoaiBang = 2,
						TienMat = 4,
						TienGuiNganHang = 8,
						ThueDauRa = 16,
						ThueDauVao = 32,
						Thue = 64,
						NguyenGiaTaiSanCoDinh = 128,
						HaoMonTaiSanCoDinh = 256,
						GiamGiaTraLai = 512,
						GhiCoMuaHang = 1024,
						GhiNoBanHang = 2048,
						Kho = 4096,
						DoanhThu = 8192,
						GiaVon = 16384,
						CongNo = 32768,
						ChiPhi = 65536,
						TaiKhoanCapThapNhat = 131072,
						Cap1 = 262144,
						TheoDoiNgoaiTe = 524288,
						NguyenGiaCongCuDungCu = 1048576,
						HaoMonCongCuDungCu = 2097152,
						DoanhThuHangHoa = 4194304,
						DoanhThuThanhPham = 8388608,
						DoanhThuDichVu = 16777216,
						/// <summary>
						/// Accounts flagged LaTaiKhoanCongNo (debts followed per partner).
						/// </summary>
						TheoDoiChiTietCongNo = 33554432,
						/// <summary>
						/// Purchase price of goods (1561).
						/// </summary>
						GiaMuaHangHoa = 67108864,
					}

					public enum TenDoiTuong : int
					{
						TaiSanCoDinh = 1,
						DoiTuongNghiepVu = 2,
					}

					/// <summary>
					/// Numbering starts at 0, so default(NhomDoiTuongNghiepVu) is PhongBan.
					/// </summary>
					public enum NhomDoiTuongNghiepVu : int
					{
						PhongBan = 0,
						NhanVien = 1,
						DoiTac = 2,
						NhaCungCap = 3,
						KhachHang = 4,
						NganHang = 5,
					}

					/// <summary>
					/// These values are sequential, not bits, so OR-ing two (1 | 2 = 3) matches no
					/// member.
					/// </summary>
					public enum LoaiButToan : int
					{
						DaPhanBo = 0,
						ChuaPhanBo = 1,
						TatCa = 2,
					}
	#endregion
}
