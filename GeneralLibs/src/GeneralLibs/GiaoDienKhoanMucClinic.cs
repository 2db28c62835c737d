namespace GeneralLibs
{
	using System;
	using System.Data;

	/// <summary>
	/// Fixed column layouts of the clinic grids (prescriptions, treatment slips, lab results, service
	/// packages, consumables, referral slips). Each builder returns a view with the same columns as
	/// the voucher layouts (Column Name, TenHienThi, ToolTip, DoRong, DinhDang, HienThi, ThuTuHienThi,
	/// BatBuocNhap, ReadOnly, TabStop) for the grids' FormatColumns; "Column Name" is a column of the
	/// table bound to that grid.
	/// </summary>
	public static class GiaoDienKhoanMucClinic
	{
		private static DataTable InitTable()
		{
			return new DataTable()
			{
				Columns = {
					{"Column Name",typeof (String)},{"TenHienThi", typeof (String)},{"ToolTip" , typeof(String)},
					{"DoRong" , typeof(int)}, {"DinhDang" , typeof(String)}, {"HienThi", typeof(bool)},
					{"ThuTuHienThi", typeof(int)}, {"BatBuocNhap", typeof(bool)}, {"ReadOnly", typeof(bool)},
					{"TabStop", typeof(bool)}
				}
			};
		}

		/// <summary>
		/// Adds one column row; the display order is the order of the calls
		/// </summary>
		private static void AddColumn(DataTable dt, string columnName, string tenHienThi, int doRong,
			bool batBuocNhap, bool readOnly)
		{
			DataRow dr = dt.NewRow();
			dr["Column Name"] = columnName;
			dr["TenHienThi"] = tenHienThi;
			dr["ToolTip"] = "";
			dr["DoRong"] = doRong;
			dr["DinhDang"] = "";
			dr["HienThi"] = true;
			dr["ThuTuHienThi"] = dt.Rows.Count + 1;
			dr["BatBuocNhap"] = batBuocNhap;
			dr["ReadOnly"] = readOnly;
			// Read-only columns are skipped by Tab (the grids invert this flag).
			dr["TabStop"] = readOnly;
			dt.Rows.Add(dr);
		}

		/// <summary>
		/// Prescription lines of a medical record from the goods list (Clinic_KhoanMucHoSoKhamBenh,
		/// also the prescription templates Clinic_MauDonThuoc)
		/// </summary>
		public static DataView GetGiaoDienGridKeDonForHoSoTheoDanhMuc()
		{
			DataTable dt = InitTable();
			AddColumn(dt, "VatTuHangHoa1ID", "Tên thuốc", 250, true, false);
			AddColumn(dt, "SoLuong", "Số lượng", 70, true, false);
			AddColumn(dt, "HuongDanSuDung", "Hướng dẫn sử dụng", 250, false, false);
			return dt.DefaultView;
		}

		/// <summary>
		/// Western-medicine prescription lines with price (Clinic_KhoanMucHoSoKhamBenh)
		/// </summary>
		public static DataView GetGiaoDienGridKeDonForTayY_V2()
		{
			DataTable dt = InitTable();
			AddColumn(dt, "VatTuHangHoa1ID", "Tên thuốc", 250, true, false);
			AddColumn(dt, "SoLuong", "Số lượng", 70, true, false);
			AddColumn(dt, "HuongDanSuDung", "Hướng dẫn sử dụng", 250, false, false);
			AddColumn(dt, "GiaBan", "Đơn giá", 90, false, true);
			AddColumn(dt, "ThanhTien", "Thành tiền", 100, false, true);
			AddColumn(dt, "GhiChu", "Ghi chú", 150, false, false);
			return dt.DefaultView;
		}

		/// <summary>
		/// Traditional-medicine prescription lines with price (Clinic_KhoanMucHoSoKhamBenh)
		/// </summary>
		public static DataView GetGiaoDienGridKeDonForDongY_V2()
		{
			DataTable dt = InitTable();
			AddColumn(dt, "VatTuHangHoa1ID", "Vị thuốc", 250, true, false);
			AddColumn(dt, "SoLuong", "Số lượng", 70, true, false);
			AddColumn(dt, "HuongDanSuDung", "Cách dùng", 250, false, false);
			AddColumn(dt, "GiaBan", "Đơn giá", 90, false, true);
			AddColumn(dt, "ThanhTien", "Thành tiền", 100, false, true);
			AddColumn(dt, "GhiChu", "Ghi chú", 150, false, false);
			return dt.DefaultView;
		}

		/// <summary>
		/// Acupuncture-injection lines (Clinic_KhoanMucHoSoKhamBenhThuyCham)
		/// </summary>
		public static DataView GetGiaoDienGridKeDonForThuyCham_V2()
		{
			DataTable dt = InitTable();
			AddColumn(dt, "VatTuHangHoa1ID", "Thuốc thủy châm", 250, true, false);
			AddColumn(dt, "SoLuong", "Số lượng", 70, true, false);
			AddColumn(dt, "HuongDanSuDung", "Huyệt, cách dùng", 250, false, false);
			AddColumn(dt, "GiaBan", "Đơn giá", 90, false, true);
			AddColumn(dt, "ThanhTien", "Thành tiền", 100, false, true);
			AddColumn(dt, "GhiChu", "Ghi chú", 150, false, false);
			return dt.DefaultView;
		}

		/// <summary>
		/// Drugs bought outside the clinic, typed by name (Clinic_KhoanMucHoSoKhamBenhThuocNgoai)
		/// </summary>
		public static DataView GetGiaoDienGridKeDonThuocNgoai()
		{
			DataTable dt = InitTable();
			AddColumn(dt, "TenThuoc", "Tên thuốc", 250, true, false);
			AddColumn(dt, "DonViTinh", "Đơn vị tính", 70, false, false);
			AddColumn(dt, "SoLuong", "Số lượng", 70, true, false);
			AddColumn(dt, "HuongDanSuDung", "Hướng dẫn sử dụng", 250, false, false);
			AddColumn(dt, "GhiChu", "Ghi chú", 150, false, false);
			return dt.DefaultView;
		}

		/// <summary>
		/// Treatment-course card lines (Clinic_KhoanMucHoSoKhamBenhTheLieuTrinh)
		/// </summary>
		public static DataView GetGiaoDienGridKeDonTheLieuTrinh()
		{
			DataTable dt = InitTable();
			AddColumn(dt, "Ngay", "Ngày", 90, true, false);
			AddColumn(dt, "DichVuID", "Dịch vụ", 200, true, false);
			AddColumn(dt, "ViTri", "Vị trí", 120, false, false);
			AddColumn(dt, "SoPhut", "Số phút", 60, false, false);
			AddColumn(dt, "CSCH", "CSCH", 60, false, false);
			AddColumn(dt, "CSCT", "CSCT", 60, false, false);
			AddColumn(dt, "MucBaoHo1", "Mức bảo hộ 1", 80, false, false);
			AddColumn(dt, "MucBaoHo2", "Mức bảo hộ 2", 80, false, false);
			AddColumn(dt, "KTV", "Kỹ thuật viên", 120, false, false);
			AddColumn(dt, "UserID", "Người thực hiện", 150, false, false);
			AddColumn(dt, "GhiChu", "Ghi chú", 150, false, false);
			return dt.DefaultView;
		}

		/// <summary>
		/// Slips waiting to be handled in the record (PhieuID, SoPhieu, TenBN, TenDV, ChiSoThongThuong, DichVuID)
		/// </summary>
		public static DataView GetGiaoDienGridPhieuXuLyForHoSo()
		{
			DataTable dt = InitTable();
			AddColumn(dt, "SoPhieu", "Số phiếu", 100, false, true);
			AddColumn(dt, "TenBN", "Bệnh nhân", 180, false, true);
			AddColumn(dt, "TenDV", "Dịch vụ", 220, false, true);
			return dt.DefaultView;
		}

		/// <summary>
		/// Lab and imaging results of the patient (Ma, TenNhom, MaDV, TenDV, ChiSoThongThuong, KetQua, GhiChu)
		/// </summary>
		public static DataView GetGiaoDienGridXetNghiemCanLamSangForHoSo()
		{
			DataTable dt = InitTable();
			AddColumn(dt, "Ma", "Số phiếu", 100, false, true);
			AddColumn(dt, "TenNhom", "Nhóm", 150, false, true);
			AddColumn(dt, "TenDV", "Xét nghiệm, cận lâm sàng", 220, false, true);
			AddColumn(dt, "KetQua", "Kết quả", 150, false, true);
			AddColumn(dt, "ChiSoThongThuong", "Chỉ số thông thường", 150, false, true);
			AddColumn(dt, "GhiChu", "Ghi chú", 150, false, false);
			return dt.DefaultView;
		}

		/// <summary>
		/// Services of a service package (Clinic_DichVuTheoGoi)
		/// </summary>
		public static DataView GetGiaoDienDanhSachGoiDichVu()
		{
			DataTable dt = InitTable();
			AddColumn(dt, "DichVuID", "Dịch vụ", 250, true, false);
			AddColumn(dt, "GiaTien", "Giá tiền", 100, false, false);
			return dt.DefaultView;
		}

		/// <summary>
		/// Consumables used by a service (Clinic_VatTuTieuHao)
		/// </summary>
		public static DataView GetGiaoDienVatTuTieuHaoTheoDichVu()
		{
			DataTable dt = InitTable();
			AddColumn(dt, "VatTuHangHoa1ID", "Vật tư tiêu hao", 250, true, false);
			AddColumn(dt, "SoLuong", "Số lượng", 80, true, false);
			return dt.DefaultView;
		}

		/// <summary>
		/// Service lines of a referral slip (Clinic_KhoanMucPhieu)
		/// </summary>
		public static DataView GetGiaoDienPhieuChiDinh()
		{
			DataTable dt = InitTable();
			AddColumn(dt, "DichVuID", "Dịch vụ", 250, true, false);
			AddColumn(dt, "SoLuong", "Số lượng", 70, true, false);
			AddColumn(dt, "GiaBan", "Đơn giá", 90, false, true);
			AddColumn(dt, "ChietKhau", "Chiết khấu", 80, false, false);
			AddColumn(dt, "ThanhTien", "Thành tiền", 100, false, true);
			AddColumn(dt, "GhiChu", "Ghi chú", 150, false, false);
			return dt.DefaultView;
		}
	}
}
