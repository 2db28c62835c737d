using Lists;

namespace Vouchers
{
	/// <summary>
	/// Holds the default accounts and tax rate used for retail invoices after a sale. Every value
	/// stays null until it is set.
	/// </summary>
	public class ThongSoMacDinhHoaDonBanle
	{
		private TaiKhoan _TaiKhoanNoTienThuVe;
		/// <summary>
		/// Tài khoản nợ tiền thu về mặc định sau khi bán hàng.
		/// </summary>
		public TaiKhoan TaiKhoanNoTienThuVe
		{
			get { return _TaiKhoanNoTienThuVe; }
			set { _TaiKhoanNoTienThuVe = value; }
		}

		private TaiKhoan _TaiKhoanCoDoanhThu;
		/// <summary>
		/// Tài khoản có doanh thu mặc định sau khi bán hàng.
		/// </summary>
		public TaiKhoan TaiKhoanCoDoanhThu
		{
			get { return _TaiKhoanCoDoanhThu; }
			set { _TaiKhoanCoDoanhThu = value; }
		}

		private TaiKhoan _TaiKhoanCoVat;
		/// <summary>
		/// Tài khoản có thuế Vat mặc định sau khi bán hàng.
		/// </summary>
		public TaiKhoan TaiKhoanCoVat
		{
			get { return _TaiKhoanCoVat; }
			set { _TaiKhoanCoVat = value; }
		}

		private TaiKhoan _TaiKhoanNoGiaVon;
		/// <summary>
		/// Tài khoản nợ giá vốn mặc định sau khi bán hàng.
		/// </summary>
		public TaiKhoan TaiKhoanNoGiaVon
		{
			get { return _TaiKhoanNoGiaVon; }
			set { _TaiKhoanNoGiaVon = value; }
		}

		private TaiKhoan _TaiKhoanCoXuatKho;
		/// <summary>
		/// Tài khoản có xuất kho mặc định sau khi bán hàng.
		/// </summary>
		public TaiKhoan TaiKhoanCoXuatKho
		{
			get { return _TaiKhoanCoXuatKho; }
			set { _TaiKhoanCoXuatKho = value; }
		}

		/// <summary>
		/// The rate is kept as text, not as a number.
		/// </summary>
		private string _ThueSuatMacDinh;
		/// <summary>
		/// Tỉ lệ thuế suất GTGT mặc định sau khi bán hàng.
		/// </summary>
		public string ThueSuatMacDinh
		{
			get { return _ThueSuatMacDinh; }
			set { _ThueSuatMacDinh = value; }
		}
	}
}
