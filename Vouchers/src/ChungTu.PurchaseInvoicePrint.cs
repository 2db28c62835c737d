/*
 * Builds and shows Crystal Reports print previews for several voucher kinds and posts their ledger
 * entries, all as members of the partial ChungTu class working on its current ChungTuID and amount
 * fields. Each print method loads stored-procedure results (and, for purchase invoices, one inline
 * SQL query) into typed or plain DataSets. It then writes the amount-in-words field on header row
 * 0, binds the data to a report class and opens it in a non-modal FrmPrintReport form. Each print
 * method returns false when an exception is caught. The GhiSoButToan methods write rows through
 * ButToan.InsertToDB on a SqlCommand supplied by the caller, adding tax entries only when the tax
 * fields allow. A static helper assembles a tag-length-value payment string and ends it with a
 * CRC16 checksum.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Data;
using System.Security.Principal;
using GeneralLibs;
using CustomException = GeneralLibs.CustomException;
using Lists;

namespace Vouchers
{
	public partial class ChungTu
	{
		#region Printing

        /// <summary>
        /// Prints the purchase invoice for this voucher: it loads the same data into a purchase
        /// dataset and a sales dataset, picks a report layout from the store name and shows it.
        /// Returns false without querying when ChungTuID is empty, and false when any step throws;
        /// the exception text goes to Trace.
        /// </summary>
        public bool PrintChungTuHoaDonMuaHang_Custom()
        {
            if (ChungTuID == System.Guid.Empty) return false;
            // The connection is not opened here; SqlDataAdapter.Fill opens a closed connection and
            // closes it again, and the finally block also closes it.
            SqlConnection sqlCon = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                SqlCommand cmd = sqlCon.CreateCommand();
                SqlDataAdapter dataAdapter = null;

                // ds feeds the purchase layouts and dsn the tax-breakdown layout; every query
                // below fills both, so whichever layout is chosen finds its tables already loaded.
                ReportTemplates.MuaHang.HoaDonMuaHang.DsHoaDonMuaHang ds = new ReportTemplates.MuaHang.HoaDonMuaHang.DsHoaDonMuaHang();
                ReportTemplates.BanHang.HoaDonBanHang.DsHoaDonBanHang dsn = new ReportTemplates.BanHang.HoaDonBanHang.DsHoaDonBanHang();
                cmd.CommandText = "Select_ThongTinDoanhNghiep2";
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                dataAdapter = new SqlDataAdapter(cmd);
                dataAdapter.Fill(ds.ThongTinDoanhNghiep);
                dataAdapter.Fill(dsn.ThongTinDoanhNghiep);
                cmd.CommandText = "Select_ChiTietHoaDonMuaHang";
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                // This parameter stays on cmd through the inline SQL below, because Parameters is
                // not cleared before that query; its @ChungTuID is bound by this value.
                cmd.Parameters.AddWithValue("@ChungTuID", this.ChungTuID);
                dataAdapter = new SqlDataAdapter(cmd);
                dataAdapter.Fill(ds.ChiTietHoaDonMuaHang);
                dataAdapter.Fill(dsn.ChiTietHoaDonBanHang);

                // Assumes the header query returned at least one row; otherwise Rows[0] throws and
                // the method returns false. The (long)(decimal) cast unboxes the stored decimal
                // and truncates toward zero, so 1234.99 reaches DocTien as 1234, together with the
                // currency code.
                ds.ChiTietHoaDonMuaHang.Rows[0]["TongSoTienBangChu"] = CommonLib.DocTien((long)(decimal)ds.ChiTietHoaDonMuaHang.Rows[0]["TongTienThanhToanNT"], (string)ds.ChiTietHoaDonMuaHang.Rows[0]["MaTienTe"]);
                dsn.ChiTietHoaDonBanHang.Rows[0]["TongSoTienBangChu"] = CommonLib.DocTien((long)(decimal)dsn.ChiTietHoaDonBanHang.Rows[0]["TongTienThanhToanNT"], (string)dsn.ChiTietHoaDonBanHang.Rows[0]["MaTienTe"]);
                string commandText = "";
                // The SQL has no {0} placeholder, so string.Format returns it unchanged and
                // ChungTuID reaches the server only through the @ChungTuID parameter. The query
                // returns lines from vouchers whose ChungTuGocID is this voucher, in stored line
                // order. Value6/Value7 map to the payment price columns and Value4/Value5 to the
                // pre-tax ones.
                commandText = string.Format(@"SELECT B.Ma , B.Ten ,B.DonViTinh, CONVERT( nvarchar(100), B.HeSoInMaVach) + N'/Hộp' QuyCachDongGoi, 
      A.Value1 SoLuong, A.Value2 DonGia, A.Value3 ThanhTien, 
	   A.Value6 DonGiaThanhToan, A.Value7 ThanhTienThanhToan, 
	   A.Value8 ChietKhau, A.Value12 DonGiaBanLe, A.Value13 ThanhTienBanLe, 
	   A.Value4 DonGiaChuaThue, A.Value5 ThanhTienChuaThue, A.Value10 VAT, A.DateExpire HanSuDung, A.SoLo 
FROM KhoanMucChungTu A INNER JOIN VatTuHangHoa B On A.VatTuHangHoa1ID = B.ID  
						INNER JOIN ChungTu C On A.ChungTuID = C.ChungTuID	 
WHERE C.ChungTuGocID = @ChungTuID 
ORDER BY A.ThuTuKhoanMucTrongChungTu ASC 
", ChungTuID);

                cmd.CommandText = commandText;
                cmd.CommandType = System.Data.CommandType.Text;
                dataAdapter = new SqlDataAdapter(cmd);
                dataAdapter.Fill(ds.KhoanMucHoaDonMuaHang);
                dataAdapter.Fill(dsn.KhoanMucHoaDonBanHang);

                cmd.CommandText = "Select_UserCreateChungTu";
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", this.ChungTuID);
                dataAdapter = new SqlDataAdapter(cmd);
                // Row 0 of ds.User is written in the pricing-layout branch, so that path also
                // needs this query to return a row.
                dataAdapter.Fill(ds.User);
                dataAdapter.Fill(dsn.User);

                CrystalDecisions.CrystalReports.Engine.ReportClass myReport = null;
                // The layout is picked by matching the current store name after uppercasing it. An
                // exact name of "FENVIZAKHAITHUE" takes the tax-breakdown layout, and any other
                // name containing "FENVIZA" takes the pricing layout.
                Store OBJStore = DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID);
                // The QUAMEVIA test runs first, on the store looked up by Config.StoreID, while
                // the inner exact-name test uses CurrentStoreNameUpper(); a name containing both
                // markers takes the QUAMEVIA layout.
                if (OBJStore.Ten.ToUpper().Contains("QUAMEVIA"))
                {
                    myReport = new ReportTemplates.MuaHang.HoaDonMuaHang.RptPrintHoaDonMuaHang_QUAMEVIA();
                    myReport.SetDataSource(ds);
                }else if (OBJStore.Ten.ToUpper().Contains("FENVIZA"))
                {
                    if (DanhMucStore.CurrentStoreNameUpper().Equals("FENVIZAKHAITHUE"))
                    {
                        decimal tienhangKhongThue = 0;
                        decimal tienhangThue5 = 0;
                        decimal tienhangThue10 = 0;
                        decimal Thue5 = 0;
                        decimal Thue10 = 0;
                        decimal Thue = 0;
                        decimal TongTienHangChuaThue = 0;
                        // Groups the line items by VAT rate 0, 5 or 10. Pre-tax amounts are summed
                        // per group, and tax is taken as payment amount minus pre-tax amount
                        // rather than computed from the rate. Example: a 10% line with
                        // ThanhTienChuaThue 1,000,000 and ThanhTienThanhToan 1,100,000 adds
                        // 1,000,000 to tienhangThue10 and 100,000 to Thue10. A line with any other
                        // rate falls into no group and is left out of every total.
                        foreach (DataRow item in dsn.KhoanMucHoaDonBanHang.Rows)
                        {
                            if (CommonLib.ConvertToDecimal(item["VAT"]) == 0)
                            {
                                tienhangKhongThue = tienhangKhongThue + CommonLib.ConvertToDecimal(item["ThanhTienChuaThue"]);
                            }
                            else if (CommonLib.ConvertToDecimal(item["VAT"]) == 5)
                            {
                                tienhangThue5 = tienhangThue5 + CommonLib.ConvertToDecimal(item["ThanhTienChuaThue"]);
                                Thue5 = Thue5 + CommonLib.ConvertToDecimal(item["ThanhTienThanhToan"]) - CommonLib.ConvertToDecimal(item["ThanhTienChuaThue"]);
                            }
                            else if (CommonLib.ConvertToDecimal(item["VAT"]) == 10)
                            {
                                tienhangThue10 = tienhangThue10 + CommonLib.ConvertToDecimal(item["ThanhTienChuaThue"]);
                                Thue10 = Thue10 + CommonLib.ConvertToDecimal(item["ThanhTienThanhToan"]) - CommonLib.ConvertToDecimal(item["ThanhTienChuaThue"]);
                            }
                        }
                        TongTienHangChuaThue = tienhangKhongThue + tienhangThue5 + tienhangThue10;
                        Thue = Thue5 + Thue10;
                        // The totals go into header row 0 of dsn as single fields for the tax
                        // layout; TongTienHangChuaThue sums the three pre-tax groups and
                        // TongTienVAT the two tax amounts.
                        dsn.ChiTietHoaDonBanHang.Rows[0]["TienHangKhongThue"] = tienhangKhongThue;
                        dsn.ChiTietHoaDonBanHang.Rows[0]["TienHangThue5"] = tienhangThue5;
                        dsn.ChiTietHoaDonBanHang.Rows[0]["TienHangThue10"] = tienhangThue10;
                        dsn.ChiTietHoaDonBanHang.Rows[0]["Thue5"] = Thue5;
                        dsn.ChiTietHoaDonBanHang.Rows[0]["Thue10"] = Thue10;
                        dsn.ChiTietHoaDonBanHang.Rows[0]["TongTienVAT"] = Thue;
                        dsn.ChiTietHoaDonBanHang.Rows[0]["TongTienHangChuaThue"] = TongTienHangChuaThue;
                        myReport = new ReportTemplates.BanHang.HoaDonBanHang.RptPrintHoaDonMua_TinhThue();
                        myReport.SetDataSource(dsn);
                    }
                    else
                    {
                        // Blanks the preparer name before binding, so the pricing layout prints
                        // that field empty.
                        ds.User.Rows[0]["NguoiLapPhieu"] = "";
                        myReport = new ReportTemplates.MuaHang.HoaDonMuaHang.RptPrintHoaDonMuaHang_FenviZaTinhGia2016();
                        myReport.SetDataSource(ds);
                    }
                }
                
                // Show is non-modal, so the method returns true as soon as the form opens; the
                // report reads from the bound DataSets, which are disconnected and do not depend
                // on the connection closed in finally.
                ReportTemplates.FrmPrintReport frm = new ReportTemplates.FrmPrintReport(myReport, "In hóa đơn mua");
                frm.Show();
                return true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
                return false;
            }
            finally
            {
                sqlCon.Close();
                sqlCon = null;
            }
        }

        /// <summary>
        /// Follows the same flow as PrintChungTuHoaDonMuaHang_Custom, with three differences. The
        /// line query maps Value4/Value5 to the payment columns and Value6/Value7 to the pre-tax
        /// columns, and leaves out the expiry date. The tax breakdown adds an 8% group. The pricing
        /// layout keeps the preparer name.
        /// </summary>
        public bool PrintChungTuHoaDonMuaHang_KhaiThue()
        {
            if (ChungTuID == System.Guid.Empty) return false;
            SqlConnection sqlCon = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                SqlCommand cmd = sqlCon.CreateCommand();
                SqlDataAdapter dataAdapter = null;

                ReportTemplates.MuaHang.HoaDonMuaHang.DsHoaDonMuaHang ds = new ReportTemplates.MuaHang.HoaDonMuaHang.DsHoaDonMuaHang();
                ReportTemplates.BanHang.HoaDonBanHang.DsHoaDonBanHang dsn = new ReportTemplates.BanHang.HoaDonBanHang.DsHoaDonBanHang();
                cmd.CommandText = "Select_ThongTinDoanhNghiep2";
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                dataAdapter = new SqlDataAdapter(cmd);
                dataAdapter.Fill(ds.ThongTinDoanhNghiep);
                dataAdapter.Fill(dsn.ThongTinDoanhNghiep);
                cmd.CommandText = "Select_ChiTietHoaDonMuaHang";
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", this.ChungTuID);
                dataAdapter = new SqlDataAdapter(cmd);
                dataAdapter.Fill(ds.ChiTietHoaDonMuaHang);
                dataAdapter.Fill(dsn.ChiTietHoaDonBanHang);

                ds.ChiTietHoaDonMuaHang.Rows[0]["TongSoTienBangChu"] = CommonLib.DocTien((long)(decimal)ds.ChiTietHoaDonMuaHang.Rows[0]["TongTienThanhToanNT"], (string)ds.ChiTietHoaDonMuaHang.Rows[0]["MaTienTe"]);
                dsn.ChiTietHoaDonBanHang.Rows[0]["TongSoTienBangChu"] = CommonLib.DocTien((long)(decimal)dsn.ChiTietHoaDonBanHang.Rows[0]["TongTienThanhToanNT"], (string)dsn.ChiTietHoaDonBanHang.Rows[0]["MaTienTe"]);
                string commandText = "";
                // Again there is no placeholder, so @ChungTuID comes from the parameter added
                // above; the swapped Value columns change what the tax loop reads as payment and
                // pre-tax amounts.
                commandText = string.Format(@"SELECT B.Ma , B.Ten ,B.DonViTinh, CONVERT( nvarchar(100), B.HeSoInMaVach) + N'/Hộp' QuyCachDongGoi, 
      A.Value1 SoLuong, A.Value2 DonGia, A.Value3 ThanhTien, 
	   A.Value4 DonGiaThanhToan, A.Value5 ThanhTienThanhToan, 
	   A.Value8 ChietKhau, A.Value12 DonGiaBanLe, A.Value13 ThanhTienBanLe, 
	   A.Value6 DonGiaChuaThue, A.Value7 ThanhTienChuaThue, A.Value10 VAT, A.SoLo 
FROM KhoanMucChungTu A INNER JOIN VatTuHangHoa B On A.VatTuHangHoa1ID = B.ID  
						INNER JOIN ChungTu C On A.ChungTuID = C.ChungTuID	 
WHERE C.ChungTuGocID = @ChungTuID 
ORDER BY A.ThuTuKhoanMucTrongChungTu ASC 
", ChungTuID);

                cmd.CommandText = commandText;
                cmd.CommandType = System.Data.CommandType.Text;
                dataAdapter = new SqlDataAdapter(cmd);
                dataAdapter.Fill(ds.KhoanMucHoaDonMuaHang);
                dataAdapter.Fill(dsn.KhoanMucHoaDonBanHang);

                cmd.CommandText = "Select_UserCreateChungTu";
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChungTuID", this.ChungTuID);
                dataAdapter = new SqlDataAdapter(cmd);
                dataAdapter.Fill(ds.User);
                dataAdapter.Fill(dsn.User);

                CrystalDecisions.CrystalReports.Engine.ReportClass myReport = null;
                Store OBJStore = DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID);
                if (OBJStore.Ten.ToUpper().Contains("QUAMEVIA"))
                {
                    myReport = new ReportTemplates.MuaHang.HoaDonMuaHang.RptPrintHoaDonMuaHang_QUAMEVIA();
                    myReport.SetDataSource(ds);
                }
                else if (OBJStore.Ten.ToUpper().Contains("FENVIZA"))
                {
                    if (DanhMucStore.CurrentStoreNameUpper().Equals("FENVIZAKHAITHUE"))
                    {
                        decimal tienhangKhongThue = 0;
                        decimal tienhangThue5 = 0;
                        decimal tienhangThue8 = 0;
                        decimal tienhangThue10 = 0;
                        decimal Thue5 = 0;
                        decimal Thue8 = 0;
                        decimal Thue10 = 0;
                        decimal TongTienHangChuaThue = 0;
                        decimal Thue = 0;
                        // Example: a VAT 8 line (pre-tax 500,000, payment 540,000) and a VAT 0
                        // line (pre-tax 200,000) give tienhangThue8 500,000, Thue8 40,000 and
                        // tienhangKhongThue 200,000. TongTienHangChuaThue becomes 700,000 and Thue
                        // 40,000.
                        foreach (DataRow item in dsn.KhoanMucHoaDonBanHang.Rows)
                        {
                            if (CommonLib.ConvertToDecimal(item["VAT"]) == 0)
                            {
                                tienhangKhongThue = tienhangKhongThue + CommonLib.ConvertToDecimal(item["ThanhTienChuaThue"]);
                            }
                            else if (CommonLib.ConvertToDecimal(item["VAT"]) == 5)
                            {
                                tienhangThue5 = tienhangThue5 + CommonLib.ConvertToDecimal(item["ThanhTienChuaThue"]);
                                Thue5 = Thue5 + CommonLib.ConvertToDecimal(item["ThanhTienThanhToan"]) - CommonLib.ConvertToDecimal(item["ThanhTienChuaThue"]);
                            }
                            else if (CommonLib.ConvertToDecimal(item["VAT"]) == 8)
                            {
                                tienhangThue8 = tienhangThue8 + CommonLib.ConvertToDecimal(item["ThanhTienChuaThue"]);
                                Thue8 = Thue8 + CommonLib.ConvertToDecimal(item["ThanhTienThanhToan"]) - CommonLib.ConvertToDecimal(item["ThanhTienChuaThue"]);
                            }
                            else if (CommonLib.ConvertToDecimal(item["VAT"]) == 10)
                            {
                                tienhangThue10 = tienhangThue10 + CommonLib.ConvertToDecimal(item["ThanhTienChuaThue"]);
                                Thue10 = Thue10 + CommonLib.ConvertToDecimal(item["ThanhTienThanhToan"]) - CommonLib.ConvertToDecimal(item["ThanhTienChuaThue"]);
                            }
                        }
                        TongTienHangChuaThue = tienhangKhongThue + tienhangThue5 + tienhangThue8 + tienhangThue10;
                        Thue = Thue5 + Thue8 + Thue10;
                        dsn.ChiTietHoaDonBanHang.Rows[0]["TienHangKhongThue"] = tienhangKhongThue;
                        dsn.ChiTietHoaDonBanHang.Rows[0]["TienHangThue5"] = tienhangThue5;
                        dsn.ChiTietHoaDonBanHang.Rows[0]["TienHangThue8"] = tienhangThue8;
                        dsn.ChiTietHoaDonBanHang.Rows[0]["TienHangThue10"] = tienhangThue10;
                        dsn.ChiTietHoaDonBanHang.Rows[0]["Thue5"] = Thue5;
                        dsn.ChiTietHoaDonBanHang.Rows[0]["Thue8"] = Thue8;
                        dsn.ChiTietHoaDonBanHang.Rows[0]["Thue10"] = Thue10;
                        dsn.ChiTietHoaDonBanHang.Rows[0]["TongTienVAT"] = Thue;
                        dsn.ChiTietHoaDonBanHang.Rows[0]["TongTienHangChuaThue"] = TongTienHangChuaThue;
                        myReport = new ReportTemplates.BanHang.HoaDonBanHang.RptPrintHoaDonMua_TinhThue();
                        myReport.SetDataSource(dsn);
                    }
                    else {
                        myReport = new ReportTemplates.MuaHang.HoaDonMuaHang.RptPrintHoaDonMuaHang_FenviZaTinhGia2016();
                        myReport.SetDataSource(ds);
                    }
                }
                ReportTemplates.FrmPrintReport frm = new ReportTemplates.FrmPrintReport(myReport, "In hóa đơn mua");
                frm.Show();
                return true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
                return false;
            }
            finally
            {
                sqlCon.Close();
                sqlCon = null;
            }
        }


		//GhiSoButToanPhieuKeToan
		private void GhiSoButToanPhieuKeToan(System.Data.SqlClient.SqlCommand cmd)
		{
			// Posts nothing when DinhKhoan is false; otherwise each line item in _DanhSachKhoanMuc
			// gets at least one entry through the caller's command.
			if (!DinhKhoan) return;
			foreach (KhoanMucChungTu objKhoanMuc in _DanhSachKhoanMuc)
			{
				if (DinhKhoan)
				{
					// The main entry moves Value1 between TaiKhoan1ID and TaiKhoan2ID. It uses the
					// voucher's date, partner, currency, rate and description, plus the line's
					// VuViec1ID and YeuToChiPhi1ID.
					Lists.ButToan.InsertToDB(cmd, this.Ngay, this.ChungTuID, objKhoanMuc.KhoanMucChungTuID, this.DoiTuongNghiepVu1ID, objKhoanMuc.TaiKhoan1ID, objKhoanMuc.TaiKhoan2ID, this.TienTeID, this.TyGiaThucTe, objKhoanMuc.Value1, this.DienGiai, objKhoanMuc.VuViec1ID, objKhoanMuc.YeuToChiPhi1ID);
					//Khoản mục nào có thuế thì thêm bút toán thuế:
					if (objKhoanMuc.TaiKhoan3ID != System.Guid.Empty &&
						objKhoanMuc.TaiKhoan4ID != System.Guid.Empty &&
						objKhoanMuc.ThueSuat1ID != System.Guid.Empty &&
						objKhoanMuc.VatTuHangHoa1ID != System.Guid.Empty)
					{
						// The tax entry moves Value4 between TaiKhoan3ID and TaiKhoan4ID. It
						// carries the line's Text1 to Text4, DateTime1, goods ID, Value2 and tax
						// rate ID, and is skipped if any of the four IDs tested above is
						// Guid.Empty.
						Lists.ButToan.InsertToDB(cmd, this.Ngay, this.ChungTuID, objKhoanMuc.KhoanMucChungTuID, this.DoiTuongNghiepVu1ID, objKhoanMuc.TaiKhoan3ID, objKhoanMuc.TaiKhoan4ID, this.TienTeID, this.TyGiaThucTe, objKhoanMuc.Value4, "VAT " + this.So, objKhoanMuc.Text1, objKhoanMuc.Text2, objKhoanMuc.Text3, objKhoanMuc.Text4, objKhoanMuc.DateTime1, objKhoanMuc.VatTuHangHoa1ID, objKhoanMuc.Value2, objKhoanMuc.ThueSuat1ID);
					}
				}
			}


		}

		/// <summary>
		/// Prints the accounting slip from three stored procedures loaded into one untyped DataSet;
		/// the table names passed to Fill are the names the report uses to find each result.
		/// Returns false on an empty ID or any exception.
		/// </summary>
		public bool PrintChungTuPhieuKeToan()
		{
			if (ChungTuID == System.Guid.Empty) return false;
			System.Data.SqlClient.SqlConnection Conn = new System.Data.SqlClient.SqlConnection(GeneralLibs.LocalSettings.ConnectString);
			try
			{
				System.Data.SqlClient.SqlCommand cmd = Conn.CreateCommand();
				System.Data.SqlClient.SqlDataAdapter dataAdapter = null;
				cmd.CommandText = "Select_ChiTietPhieuKeToan";
				cmd.CommandType = System.Data.CommandType.StoredProcedure;
				cmd.Parameters.Clear();
				cmd.Parameters.AddWithValue("@ChungTuID", this.ChungTuID);
				dataAdapter = new System.Data.SqlClient.SqlDataAdapter(cmd);
				DataSet ds = new DataSet();
				dataAdapter.Fill(ds, "ChiTietPhieuKeToan");

				cmd.CommandText = "Select_KhoanMucPhieuKeToan";
				cmd.Parameters.Clear();
				cmd.CommandType = System.Data.CommandType.StoredProcedure;
				cmd.Parameters.AddWithValue("@ChungTuID", this.ChungTuID);
				dataAdapter = new System.Data.SqlClient.SqlDataAdapter(cmd);
				dataAdapter.Fill(ds, "KhoanMucPhieuKeToan");

				cmd.CommandText = "Select_ThongTinDoanhNghiep";
				cmd.Parameters.Clear();
				cmd.CommandType = System.Data.CommandType.StoredProcedure;
				// Parameters were just cleared, so this procedure runs with none.
				dataAdapter = new SqlDataAdapter(cmd);
				dataAdapter.Fill(ds, "ThongTinDoanhNghiep");

				//Tiền hoạch toán
				string maTienHoachToan = DanhMucTienTe.Instance.GetTienHoachToan().Ma;

				// The amount in words uses SoTienQD truncated to a whole number, with the code of
				// the currency returned by GetTienHoachToan rather than the voucher's own
				// currency. An empty ChiTietPhieuKeToan result makes Rows[0] throw, and the method
				// returns false.
				ds.Tables["ChiTietPhieuKeToan"].Rows[0]["TongSoTienBangChu"] = CommonLib.DocTien((long)(decimal)ds.Tables["ChiTietPhieuKeToan"].Rows[0]["SoTienQD"], maTienHoachToan);
				ReportTemplates.KeToanTongHop.PhieuKeToan.RptPhieuKeToan myReport = new ReportTemplates.KeToanTongHop.PhieuKeToan.RptPhieuKeToan();
				myReport.SetDataSource(ds);
				ReportTemplates.FrmPrintReport frm = new ReportTemplates.FrmPrintReport(myReport, "In phiếu kế toán");
				frm.Show();
				return true;
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex.ToString());
				return false;
			}
			finally
			{
				Conn.Close();
				Conn = null;
			}
		}

		//GhiSoButToanPhieuPhanBoPhiMuaHang
		private void GhiSoButToanPhieuPhanBoPhiMuaHang(System.Data.SqlClient.SqlCommand cmd)
		{
			if (!DinhKhoan) return;
			// Posts a single entry for Value5 between the voucher-level accounts TaiKhoan1ID and
			// TaiKhoan2ID, with Guid.Empty in the line-item position.
			Lists.ButToan.InsertToDB(cmd, this.Ngay, this.ChungTuID, System.Guid.Empty, this.DoiTuongNghiepVu1ID, this.TaiKhoan1ID, this.TaiKhoan2ID, this.TienTeID, this.TyGiaThucTe, this.Value5, this.DienGiai);
		}

		/// <summary>
		/// Shows a report built from Select_ChiTietGiayUyNhiemChi for this voucher. It does not
		/// test ChungTuID for Guid.Empty and opens the connection itself. A failed open becomes a
		/// CustomException, which the outer catch turns into false without logging.
		/// </summary>
		public bool PrintChungTuPhieuPhanBoPhiMuaHang()
		{
			var ds = new DataSet();
			try
			{
				var myCon = new SqlConnection(LocalSettings.ConnectString);
				try
				{
					myCon.Open();
				}
				catch
				{
					myCon = null;
					throw new CustomException("Không thể kết nối được đến cơ sở dữ liệu");
				}
				var cmdSelect = new SqlCommand("Select_ChiTietGiayUyNhiemChi", myCon)
				{
					CommandType = CommandType.StoredProcedure
				};
				cmdSelect.Parameters.AddWithValue("@ChungTuID", this.ChungTuID);
		
				var daSelect = new SqlDataAdapter(cmdSelect);
				daSelect.Fill(ds, "ChiTietGiayUyNhiemChi");
				myCon.Close();
				// The amount in words is set only when a row came back, using SoTienNT truncated
				// to a whole number and DienGiaiTienTe as the currency argument; with no rows the
				// report is still shown.
				if (ds.Tables[0].Rows.Count > 0)
				{
					ds.Tables[0].Rows[0]["SoTienBangChu"] = CommonLib.DocTien((long)(decimal)ds.Tables[0].Rows[0]["SoTienNT"], (string)ds.Tables[0].Rows[0]["DienGiaiTienTe"]);
				}
				ReportTemplates.KeToanNganHang.BaoNo.RptGiayUyNhiemChi myReport = new ReportTemplates.KeToanNganHang.BaoNo.RptGiayUyNhiemChi();
				myReport.SetDataSource(ds);
				ReportTemplates.FrmPrintReport frm = new ReportTemplates.FrmPrintReport(myReport, "Giấy ủy nhiệm chi");
				frm.Show();
				return true;
			}
			catch (Exception)
			{

				return false;
			}
		}


		//GhiSoButToanHoaDonBanLe
		private void GhiSoButToanHoaDonBanLe(System.Data.SqlClient.SqlCommand cmd)
		{
			// Chooses the goods amount posted below. It starts at Value6. When Value5 (tax) is 0,
			// or the ThueSuat1ID lookup finds no rate or a zero rate, it becomes SoTienNT. In the
			// lookup case Value5 is also set to 0 on this object, which suppresses the VAT entry.
			// Example: SoTienNT 1,100,000, Value6 1,000,000 and Value5 100,000 at a 10% rate post
			// 1,000,000 plus a 100,000 VAT entry; at a 0% rate they post 1,100,000 and no VAT
			// entry.
			decimal giaTriTienHang = this.Value6;
			try
			{
				if (Value5 == 0)
					giaTriTienHang = SoTienNT;
				else
				{
					// If the lookup throws, the exception is swallowed; the goods amount stays
					// Value6 and Value5 is unchanged.
					try
					{
						ThueSuat oThueSuat = DanhMucThueSuat.Instance.GetByID(ThueSuat1ID);
						if (oThueSuat == null || oThueSuat.MucThueSuat == 0)
						{
							Value5 = 0;
							giaTriTienHang = SoTienNT;
						}
					}
					catch (Exception)
					{
					}
				}
			}
			catch (Exception)
			{
				//do nothing
			}
			//Bắt đầu ghi sổ bút toán:
			Lists.ButToan.InsertToDB(cmd, this.Ngay, this.ChungTuID, System.Guid.Empty, this.DoiTuongNghiepVu1ID, this.TaiKhoan1ID, this.TaiKhoan4ID, this.TienTeID, this.TyGiaThucTe, giaTriTienHang, "Giá trị hóa đơn bán lẻ " + So);
			// The VAT entry moves Value5 from TaiKhoan1ID to TaiKhoan2ID. It also carries the
			// performer name, the partner's tax code looked up by DoiTuongNghiepVu1ID, Text1, the
			// voucher number and date, and ThueSuat1ID.
			if (this.Value5 > 0)
			{
				Lists.ButToan.InsertToDB(cmd, this.Ngay, this.ChungTuID, System.Guid.Empty, this.DoiTuongNghiepVu1ID, this.TaiKhoan1ID, this.TaiKhoan2ID, this.TienTeID, this.TyGiaThucTe, Value5, "VAT hóa đơn" + So, TenNguoiThucHien, Lists.DanhMucDoiTuongNghiepVu.Instance.GetByID(DoiTuongNghiepVu1ID).MaSoThue, Text1, So, Ngay, System.Guid.Empty, 0, ThueSuat1ID);
			}


			// Each dependent voucher in _DanhSachChungTuPhuThuoc posts its own SoTienNT between
			// its own two accounts, under this voucher's date, ID, partner, currency and rate.
			foreach (ChungTu chungtu in _DanhSachChungTuPhuThuoc)
			{
				Lists.ButToan.InsertToDB(cmd, this.Ngay, this.ChungTuID, System.Guid.Empty, this.DoiTuongNghiepVu1ID, chungtu.TaiKhoan1ID, chungtu.TaiKhoan2ID, this.TienTeID, this.TyGiaThucTe, chungtu.SoTienNT, DienGiai);
			}
		}

		/// <summary>
		/// Builds a payment string from fields, each written as a two-digit ID, a two-digit length
		/// and the value, then appends a CRC16 checksum. Lengths are formatted with {0:00}, so a
		/// value of 100 or more characters yields a three-digit length.
		/// </summary>
		private static string BuildVietQrContent(string bankCode, string soTaiKhoan, int soTien, string noiDung)
		{
			StringBuilder buf = new StringBuilder();
			/// 00 02 01
			buf.AppendFormat("{0}{1}{2}", "00", "02", "01");

			/// 01 02 12
			buf.AppendFormat("{0}{1}{2}", "01", "02", "12");


			/*
			GUI
			Reserved for service provider/regional user/business provider(chosenby IN)
			Values:
			A000000727
			A000000384
			To identify your business
			*/

			string gui = "0010A000000727"; /// 0010 là length: A000000727


			/*

			TAG 01: Network A/C ID
			Child tag:
			00 - Bank code
			01 - Merchant / Consumer account number
			 */

			string bank_account = "01" + string.Format("{0:00}", soTaiKhoan.Length) + soTaiKhoan;
			// The length here is fixed at 06, so bankCode must be exactly six characters for the
			// field to match its length. By contrast, the account length is measured: account
			// "0123456789" gives bank_account "01100123456789".
			string bank_code = "00" + "06" + bankCode;
			string tag_01 = bank_code + bank_account;
			// The fields nest. tag_01 (bank code plus account) becomes sub-field 01 with its own
			// length. gui, that sub-field and sub-field 02 then form field 38, whose length is
			// measured only after the inner fields are assembled.
			string tag_2_content = "01" + string.Format("{0:00}", tag_01.Length) + tag_01;


			string merchantType = "02" + string.Format("{0:00}", "QRIBFTTA".Length) + "QRIBFTTA";

			string merchantInfo = string.Format("{0}{1}{2}", gui, tag_2_content, merchantType);
			string t38_merachnt = string.Format("{0}{1}{2}", "38", string.Format("{0:00}", merchantInfo.Length), merchantInfo);
			buf.AppendFormat("{0}", t38_merachnt);

			/// 53 03 704
			buf.AppendFormat("{0}{1}{2}", "53", "03", "704");

			/// 54 len amt
			string amount_len = string.Format("{0:00}", soTien.ToString().Length);
			// The amount is written as plain digits with no separators; 50000 gives the field
			// "540550000".
			string strSoTien = string.Format("{0}", soTien);
			string amount_tag = "54" + amount_len + "" + strSoTien;
			buf.AppendFormat("{0}", amount_tag);

			buf.AppendFormat("{0}{1}{2}", "58", "02", "VN");

			// Tag 62 is only written when there is content. Its value holds the text inside
			// sub-tag 08 (purpose of transaction).
			if (!string.IsNullOrEmpty(noiDung))
			{
				string purpose = "08" + string.Format("{0:00}", noiDung.Length) + noiDung;
				string additionData = string.Format("{0}{1}{2}", "62", string.Format("{0:00}", purpose.Length), purpose);
				buf.AppendFormat("{0}", additionData);
			}

			// Field 63 is written with length 04 and no value, so the checksum covers "6304"
			// itself; the four hex digits appended afterwards fill that declared length.
			buf.AppendFormat("{0}{1}{2}", "63", "04", "");

			CRC16CCITT crcEngine = new CRC16CCITT();
			// The checksum is computed over the UTF-8 bytes, so characters outside ASCII are
			// covered as they appear in the payload.
			byte[] rawCRCBytes = Encoding.UTF8.GetBytes(buf.ToString());
			ushort crc = crcEngine.ComputeChecksum(rawCRCBytes);

			// X4 gives four uppercase hex digits padded with leading zeros, so a checksum of
			// 0x0A3F becomes "0A3F".
			string crcString = crc.ToString("X4");
			buf.Append(crcString);

			return buf.ToString();
		}

		#endregion
	}
}
