/*
 * Shows retail sales for one goods group over a date range in a read-only grid. The constructor
 * only stores the group, warehouse and date bounds. The Load handler builds and runs a SQL query
 * from them, binds the result to the grid and formats its numbers, with a progress indicator shown
 * meanwhile. Retail invoice lines and posted customer-return lines are combined, and the return
 * lines carry negated amounts so that column totals net them out.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BasicForms;
using GeneralLibs;

namespace ReportGenerators.BanHang.ThongKeBanHangLe
{
	public partial class FrmThongKeBanLeTheoNhom : FrmSupportPrintableComponents
	{
        private DateTime _NgayBatDau = DateTime.MinValue;
        private DateTime _NgayKT = DateTime.MaxValue;
        private Guid _NhomID = Guid.Empty;
		private Guid _KhoID = Guid.Empty;

		public FrmThongKeBanLeTheoNhom(Guid nhomID, Guid khoID, DateTime ngayBatDau, DateTime ngayKT)
		{
			InitializeComponent();
			_NgayBatDau = ngayBatDau;
			_NgayKT = ngayKT;
			_NhomID = nhomID;
			_KhoID = khoID;
		}

		private void FrmThongKeBanLeTheoNhom_Load(object sender, EventArgs e)
		{
			try
			{
				if (this.DesignMode) return;

                FrmProgressBar.StartShowProgress("Đang thống kê");

				// "1 = 1" keeps the {3} slot valid when no warehouse filter applies. With a
				// warehouse ID it becomes "A.Kho1ID = '<id>'". Without one, and only when a
				// warehouse choice is required, it becomes the user's warehouse list. An empty
				// list yields "IN (NULL)", which matches no rows.
				string sqlCondition = "1 = 1";
				if (CommonLib.ConvertToGuid(_KhoID) != Guid.Empty)
					sqlCondition = string.Format("A.Kho1ID = '{0}'", _KhoID);
				else
				{
                    if (FrmBase.CheckBatBuocChonKho())
					{
                        string khoCondition = FrmBase.GetKhoConditionByUser();
                        sqlCondition = string.Format("A.Kho1ID IN ({0})", khoCondition == "" ? "NULL" : khoCondition);
					}
				}

				// {0} and {1} are inclusive date bounds, {2} is the group ID and {3} is the
				// warehouse condition. Both branches must list the same columns in the same order
				// for UNION ALL. The aliases MaHangHoa, TenHangHoa, SoLuong, GiaThanhToan and
				// ThanhTien must match the grid columns' FieldName values. TienTraLai is 0 on
				// sales rows and holds the negated ThanhTien on return rows.
				string sql = string.Format(
				@"SELECT	A.So, A.Ngay, D.Ma MaHangHoa, D.Ten TenHangHoa, E.Ten TenNhomHangHoa , F.Ten TenNhomCha, U.FullName, D.HangKhongThue, D.PhanTramThue1, ISNULL(A.TrueFalse1,0) TTQuaThe, --+ ' (' + F.Ten + ')' TenNhomHangHoa, D.HangKhongThue, 
		C.Value1 SoLuong, C.Value12 GiaBia, C.Value13 ThanhTienGiaBia, (C.Value7 - ISNULL(C.Value5,0)) VAT, C.Value6 GiaThanhToan, C.Value7 ThanhTien, 0 TienTraLai, A.SoTienNT TongTienTungHoaDon 
FROM LoaiChungTu LCT INNER JOIN ChungTu A ON LCT.ID = A.LoaiChungTuID 
			INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID 
			INNER JOIN  KhoanMucChungTu C ON B.ChungTuID = C.ChungTuID 
			INNER JOIN VatTuHangHoa D ON C.VatTuHangHoa1ID = D.ID 
			INNER JOIN NhomVatTuHangHoa E ON D.NhomVatTuHangHoaID = E.ID 
			LEFT JOIN NhomVatTuHangHoa F ON E.NhomVatTuHangHoaChaID = F.ID 
          LEFT JOIN [User] U ON U.ID = A.UserID 
WHERE LCT.Ma IN ('HoaDonBanLe') 
			AND '{0}' <= A.Ngay AND A.Ngay <= '{1}'	 
			AND D.NhomVatTuHangHoaID = '{2}' AND {3}	 
			--AND C.Value5 IS NOT NULL AND C.Value3 IS NOT NULL  
--ORDER BY Ngay, C.ThuTuKhoanMucTrongChungTu 
UNION ALL
SELECT	A.So, A.Ngay, D.Ma MaHangHoa, D.Ten TenHangHoa, E.Ten TenNhomHangHoa , F.Ten TenNhomCha, U.FullName, D.HangKhongThue, D.PhanTramThue1, ISNULL(A.TrueFalse1,0) TTQuaThe,  --+ ' (' + F.Ten + ')' TenNhomHangHoa, D.HangKhongThue 
		-C.Value1 SoLuong, -C.Value12 GiaBia, -C.Value13 ThanhTienGiaBia, -(C.Value7 - ISNULL(C.Value5,0)) VAT, -C.Value6 GiaThanhToan, -C.Value7 ThanhTien, -C.Value7 TienTraLai, -A.SoTienNT TongTienTungHoaDon 
FROM LoaiChungTu LCT INNER JOIN ChungTu A ON LCT.ID = A.LoaiChungTuID 
			INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID 
			INNER JOIN  KhoanMucChungTu C ON B.ChungTuID = C.ChungTuID 
			INNER JOIN VatTuHangHoa D ON C.VatTuHangHoa1ID = D.ID 
			INNER JOIN NhomVatTuHangHoa E ON D.NhomVatTuHangHoaID = E.ID 
			LEFT JOIN NhomVatTuHangHoa F ON E.NhomVatTuHangHoaChaID = F.ID 
          LEFT JOIN [User] U ON U.ID = A.UserID 
WHERE LCT.Ma IN ('HangBanTraLai') AND A.DienGiai = N'Khách lẻ trả lại hàng' AND A.GhiSo = 1 
			AND '{0}' <= A.Ngay AND A.Ngay <= '{1}'	 
			--AND C.Value5 IS NOT NULL AND C.Value3 IS NOT NULL  
			AND D.NhomVatTuHangHoaID = '{2}' AND {3}	 
--ORDER BY Ngay, C.ThuTuKhoanMucTrongChungTu 
", CommonLib.DateTimeRealDayForSQLToString(_NgayBatDau), CommonLib.DateTimeRealDayForSQLToString(_NgayKT), _NhomID, sqlCondition);

				DataTable dt = CommonLib.GetDataBySql(sql);

				// Binding the table directly replaces the designer's binding source, so the
				// columns read the query aliases. Number formatting is applied after binding.
				gridControlThongKeBanLe.DataSource = dt;
                FrmBase.FormatNumberInGridView(gridViewThongKeBanLe);

				WindowState = FormWindowState.Normal;
				StartPosition = FormStartPosition.CenterScreen;
			}
			catch (Exception ex)
			{
				// On failure the error is shown and logged, and the grid keeps its previous data
				// source.
				FrmExceptionNotifier.ShowAndLog(ex);
			}
			finally
			{
				// Runs on both success and failure, so the progress indicator started above is
				// always closed.
				FrmProgressBar.FinishShowProgress();
			}
		}
	}
}
