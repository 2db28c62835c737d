using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BasicForms;
using CustomControls;
using GeneralLibs;
using Lists;
using ReportTemplates.SoCai.ChungTuGhiSo;

namespace ReportGenerators.CongNo
{
	public class FrmThamSoChungTuGhiSoBaoCaoThue : FrmThamSoBaoCao
	{
		private const string TK_TIEN_HANG = "1561"; // TK vật liệu trên CT
		private const string TK_VAT_VAO = "1331";
		private const string TK_DOANH_THU = "5111";
		private const string TK_VAT_RA = "3331";

		// Loại CTGS: Mua hàng hoặc Bán hàng
		private ComboBox cmbLoaiChungTu;

		// Filter theo Tài khoản (nếu có)
		private MultiSearchDropDown cmbTaiKhoan;

		// Report dùng mẫu ChungTuGhiSo
		private DevExpress.XtraReports.UI.XtraReport _xtraReport = null;

		public FrmThamSoChungTuGhiSoBaoCaoThue()
		{
			Text = "Thống kê Chứng từ ghi sổ - báo cáo thuế";
			// The form is grown by 56 pixels to make room for the two added rows at y 83 and y
			// 109.
			ClientSize = new Size(ClientSize.Width, ClientSize.Height + 56);

			Label lbl1 = new Label();
			lbl1.AutoSize = true;
			lbl1.Location = new Point(5, 86);
			lbl1.Text = "Loại chứng từ";

			cmbLoaiChungTu = new ComboBox();
			cmbLoaiChungTu.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbLoaiChungTu.Location = new Point(107, 83);
			cmbLoaiChungTu.Size = new Size(168, 21);
			cmbLoaiChungTu.Items.Add("Hóa đơn mua hàng");
			cmbLoaiChungTu.Items.Add("Hóa đơn bán hàng");
			cmbLoaiChungTu.SelectedIndex = 0;

			Label lbl2 = new Label();
			lbl2.AutoSize = true;
			lbl2.Location = new Point(5, 112);
			lbl2.Text = "Tài khoản";

			cmbTaiKhoan = new MultiSearchDropDown();
			cmbTaiKhoan.Location = new Point(107, 109);
			cmbTaiKhoan.Size = new Size(168, 20);
			cmbTaiKhoan.SearchWithNumber = true;
			cmbTaiKhoan.PopupWidth = 300;
			cmbTaiKhoan.PopupHeight = 250;
			cmbTaiKhoan.KeyUp += CmbTaiKhoan_KeyUp;
			NapDanhMucTaiKhoan();

			if (panel1 != null)
			{
				panel1.Controls.Add(lbl1);
				panel1.Controls.Add(cmbLoaiChungTu);
				panel1.Controls.Add(lbl2);
				panel1.Controls.Add(cmbTaiKhoan);

				lbl1.BringToFront();
				cmbLoaiChungTu.BringToFront();
				lbl2.BringToFront();
				cmbTaiKhoan.BringToFront();
			}
		}

		private void NapDanhMucTaiKhoan()
		{
			try
			{
				DataView dv = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
				cmbTaiKhoan.DataSource = dv;
				cmbTaiKhoan.DisplayColumn = "SoHieu";
				cmbTaiKhoan.ValueColumn = "ID";
				cmbTaiKhoan.AddVisibleColumn("SoHieu", "Số hiệu");
				cmbTaiKhoan.AddVisibleColumn("Ten", "Tên");
				// Starts with no account selected, which means the report covers all accounts.
				cmbTaiKhoan.EditValue = null;
			}
			catch (Exception) { }
		}

		private void CmbTaiKhoan_KeyUp(object sender, KeyEventArgs e)
		{
			// Delete clears the account filter, so the query is no longer restricted by account.
			if (e.KeyCode == Keys.Delete) cmbTaiKhoan.EditValue = null;
		}

		protected override void PrepareDataForReport()
		{
			// The report is reset first so a failed run never previews the result of the previous
			// one.
			_xtraReport = null;
			FrmProgressBar.StartShowProgress();
			SqlConnection sqlCon = new SqlConnection(LocalSettings.ConnectString);
			try
			{
				sqlCon.Open();
				SqlCommand sqlCmd = sqlCon.CreateCommand();
				sqlCmd.CommandTimeout = Config.TimeOut;

				// LoaiChungTu: bán hay mua
				bool isBanHang = (cmbLoaiChungTu != null && cmbLoaiChungTu.SelectedIndex == 1);
				string maLoai = isBanHang ? "HoaDonBanHang" : "HoaDonMuaHang";

				// Filter TK (nếu có)
				Guid tkID = Guid.Empty;
				if (cmbTaiKhoan != null && cmbTaiKhoan.EditValue is Guid)
					tkID = (Guid)cmbTaiKhoan.EditValue;
				// The account filter is added as a parameter, not as text; @TaiKhoan1ID is only
				// added below when tkID is set, so both places must keep the same condition.
				string dkTk = (tkID == Guid.Empty) ? ""
					: " AND ct.TaiKhoan1ID = @TaiKhoan1ID ";

				// Thông tin doanh nghiệp (tên + MST)
				string tenDN = "";
				string maSoThue = "";
				sqlCmd.CommandText = "Select_ThongTinDoanhNghiep2";
				sqlCmd.CommandType = CommandType.StoredProcedure;
				sqlCmd.Parameters.Clear();
				DataTable dtThongTin = new DataTable();
				// Errors from the first company-info procedure are swallowed on purpose, so a
				// missing procedure falls back to Select_ThongTinDoanhNghiep instead of aborting
				// the report.
				try { new SqlDataAdapter(sqlCmd).Fill(dtThongTin); } catch (Exception) { }
				if (dtThongTin.Rows.Count > 0)
				{
					if (dtThongTin.Columns.Contains("TenDoanhNghiep")) tenDN = CommonLib.ConvertToString(dtThongTin.Rows[0]["TenDoanhNghiep"]);
					if (dtThongTin.Columns.Contains("MaSoThue")) maSoThue = CommonLib.ConvertToString(dtThongTin.Rows[0]["MaSoThue"]);
				}
				// The fallback runs only when no name was found and reads only the name, so the
				// tax code stays empty if it came from neither source.
				if (tenDN == "")
				{
					sqlCmd.CommandText = "Select_ThongTinDoanhNghiep";
					sqlCmd.CommandType = CommandType.StoredProcedure;
					sqlCmd.Parameters.Clear();
					DataTable dtTT = new DataTable();
					try { new SqlDataAdapter(sqlCmd).Fill(dtTT); } catch (Exception) { }
					if (dtTT.Rows.Count > 0 && dtTT.Columns.Contains("TenDoanhNghiep")) tenDN = CommonLib.ConvertToString(dtTT.Rows[0]["TenDoanhNghiep"]);
				}

				// Query chứng từ ghi sổ cho HĐ mua hàng / bán hàng
				sqlCmd.CommandText = string.Format(@"SELECT ct.ChungTuID, ct.So AS So, ct.Ngay AS Ngay, ct.DienGiai AS DienGiai, ISNULL(ct.TenNguoiThucHien, '') + ' - ' + ISNULL(ct.HoTenBenhNhan, '') AS TenNguoiThucHien, 
       ct.TaiKhoan1ID AS TaiKhoan1ID, ct.Value1 AS TienHang, ct.Value7 AS TienVAT, ct.SoTienNT AS SoTienNT 
FROM ChungTu ct 
   INNER JOIN LoaiChungTu lct ON lct.ID = ct.LoaiChungTuID AND lct.Ma = @MaLoai 
WHERE ct.Ngay >= @TuNgay AND ct.Ngay <= @DenNgay {0} 
ORDER BY ct.Ngay, ct.So, ct.ChungTuID",
					dkTk);
				sqlCmd.CommandType = CommandType.Text;
				sqlCmd.Parameters.Clear();
				sqlCmd.Parameters.AddWithValue("@MaLoai", maLoai);
				sqlCmd.Parameters.AddWithValue("@TuNgay", CommonLib.DateTimeRealDayForSQLToString(_KyBaoCao.ThoiDiemDau));
				sqlCmd.Parameters.AddWithValue("@DenNgay", CommonLib.DateTimeRealDayForSQLToString(_KyBaoCao.ThoiDiemCuoi));
				if (tkID != Guid.Empty)
					sqlCmd.Parameters.AddWithValue("@TaiKhoan1ID", tkID);

				DataTable dtCT = new DataTable();
				new SqlDataAdapter(sqlCmd).Fill(dtCT);

				// Build DataTable cho report ChungTuGhiSo
				// Columns: TrichYeu, No, Co, SoTien, GhiChu, IsTong
				DataTable rptDT = new DataTable();
				rptDT.Columns.Add("TrichYeu", typeof(string));
				rptDT.Columns.Add("No", typeof(string));
				rptDT.Columns.Add("Co", typeof(string));
				rptDT.Columns.Add("SoTien", typeof(decimal));
				rptDT.Columns.Add("GhiChu", typeof(string));
				rptDT.Columns.Add("IsTong", typeof(bool));

				// Phát sinh theo TK (dùng cho dòng Cộng phát sinh Nợ/Có TK XXX)
				// key = SoHieu TK; value = tổng số tiền phát sinh
				SortedDictionary<string, decimal> tkPhatSinh = new SortedDictionary<string, decimal>();
				decimal tongSoTien = 0;

				// Với mỗi chứng từ:
				//   A) Mua hàng: dòng VAT (chỉ khi TienVAT > 0) + dòng TienHang (TK vật liệu Nợ / TK chứng từ Có)
				//   B) Bán hàng: dòng VAT ra (chỉ khi TienVAT > 0) + dòng Doanh thu (TK chứng từ Nợ / 5111 Có)
				foreach (DataRow r in dtCT.Rows)
				{
					string diengiai = CommonLib.ConvertToString(r["DienGiai"]);
					string ncc = CommonLib.ConvertToString(r["TenNguoiThucHien"]);
					// Strips a dangling " - " left when either joined name part is empty, so a
					// missing patient name does not leave a trailing separator in the summary.
					ncc = Regex.Replace(ncc, "(^ - )|( - $)", "");
					string so = CommonLib.ConvertToString(r["So"]);

					// Trích yếu
					if (isBanHang)
					{
						diengiai = string.Format("Bán hàng cho {0} theo hóa đơn số {1}",
							ncc.ToUpper(), so.ToUpper());
					}
					else
					{
						diengiai = string.Format("Mua hàng nhập kho của {0} theo hóa đơn số {1}",
							ncc.ToUpper(), so.ToUpper());
					}
					// A null date just leaves the date suffix off; the cast assumes a non-null
					// Ngay is a DateTime.
					if (r["Ngay"] != DBNull.Value)
						diengiai += " (ngày " + ((DateTime)r["Ngay"]).ToString("dd/MM/yyyy") + ")";

					string taiKhoan1 = LaySoHieuTaiKhoan(r["TaiKhoan1ID"]);
					decimal tienHang = CommonLib.ConvertToDecimal(r["TienHang"]);
					decimal tienVat = CommonLib.ConvertToDecimal(r["TienVAT"]);
					
					// Nếu TienHang = 0, dùng SoTienNT - TienVAT
					if (tienHang == 0)
						tienHang = CommonLib.ConvertToDecimal(r["SoTienNT"]) - tienVat;

					// Dòng 1: VAT (chỉ khi VAT > 0)
					if (tienVat > 0)
					{
						string noVat = isBanHang ? taiKhoan1 : TK_VAT_VAO;
						string coVat = isBanHang ? TK_VAT_RA : taiKhoan1;
						ThemDong(rptDT, diengiai, noVat, coVat, tienVat);
						// Subtotals are keyed on the fixed account side (3331 for sales, 1331 for
						// purchases), never on the invoice's own account, so the subtotal rows
						// list only the fixed accounts.
						CongDon(tkPhatSinh, isBanHang ? coVat : noVat, tienVat);
						tongSoTien += tienVat;
					}

					// Dòng 2: Tiền hàng
					string noTH = isBanHang ? taiKhoan1 : TK_TIEN_HANG;
					string coTH = isBanHang ? TK_DOANH_THU : taiKhoan1;
					ThemDong(rptDT, diengiai, noTH, coTH, tienHang);
					// Bán hàng cộng dồn theo TK Có, mua hàng theo TK Nợ
					CongDon(tkPhatSinh, isBanHang ? coTH : noTH, tienHang);
					// The grand total adds both the VAT and goods lines, so it equals the sum of
					// every subtotal row.
					tongSoTien += tienHang;
				}

				// Dòng "Cộng phát sinh Nợ/Có TK XXX" — bán hàng: TK ghi ở cột Có;
				// mua hàng: TK ghi ở cột Nợ
				string labelPhatSinh = isBanHang ? "Có" : "Nợ";
				// Subtotal rows are added after all detail rows and before the final "Cộng" row,
				// and the template depends on that order together with the IsTong flag.
				foreach (KeyValuePair<string, decimal> kv in tkPhatSinh)
				{
					DataRow rSum = rptDT.NewRow();
					rSum["TrichYeu"] = "Cộng phát sinh " + labelPhatSinh + " TK " + kv.Key;
					if (isBanHang)
					{
						rSum["No"] = "";
						rSum["Co"] = kv.Key;
					}
					else
					{
						rSum["No"] = kv.Key;
						rSum["Co"] = "";
					}
					rSum["SoTien"] = kv.Value;
					rSum["GhiChu"] = "";
					rSum["IsTong"] = true;
					rptDT.Rows.Add(rSum);
				}

				// Dòng Cộng tổng
				DataRow rTong = rptDT.NewRow();
				rTong["TrichYeu"] = "Cộng";
				rTong["No"] = "";
				rTong["Co"] = "";
				rTong["SoTien"] = tongSoTien;
				rTong["GhiChu"] = "";
				rTong["IsTong"] = true;
				rptDT.Rows.Add(rTong);

				// Ngày chứng từ (kết thúc kỳ): "Ngày ... tháng ... năm..."
				DateTime ngayCT = _KyBaoCao.ThoiDiemCuoi;
				string ngayCTStr = string.Format("Ngày {0:00} tháng {1:00} năm {2}",
					ngayCT.Day, ngayCT.Month, ngayCT.Year);

				_xtraReport = new ReportTemplates.SoCai.ChungTuGhiSo.XtraReportChungTuGhiSo(
					rptDT,
					tenDN,
					maSoThue,
					ngayCTStr,
					dtCT.Rows.Count);
			}
			catch (Exception ex)
			{
				FrmExceptionNotifier.ShowAndLog(ex);
			}
			finally
			{
				// Closing in finally also ends the progress bar when the query throws; the error
				// is shown and _xtraReport stays null.
				sqlCon.Close(); sqlCon = null;
				FrmProgressBar.FinishShowProgress();
			}
		}

		/// <summary>Thêm 1 dòng dữ liệu vào DataTable rptDT.</summary>
		private void ThemDong(DataTable dt, string trichYeu, string tkNo, string tkCo, decimal soTien)
		{
			DataRow r = dt.NewRow();
			r["TrichYeu"] = trichYeu;
			r["No"] = tkNo;
			r["Co"] = tkCo;
			r["SoTien"] = soTien;
			r["GhiChu"] = "";
			r["IsTong"] = false;
			dt.Rows.Add(r);
		}

		/// <summary>Cộng dồn số tiền vào dictionary theo key TK.</summary>
		private void CongDon(SortedDictionary<string, decimal> dic, string tk, decimal soTien)
		{
			// A null account code is merged under the empty key, so invoices with no resolvable
			// account share one subtotal row.
			if (tk == null) tk = "";
			if (dic.ContainsKey(tk))
				dic[tk] += soTien;
			else
				dic[tk] = soTien;
		}

		/// <summary>Lấy số hiệu tài khoản từ ID.</summary>
		private string LaySoHieuTaiKhoan(object taiKhoanID)
		{
			Guid tkID = CommonLib.ConvertToGuid(taiKhoanID);
			// An empty or unknown account ID gives an empty code instead of throwing.
			if (tkID == Guid.Empty) return "";
			Lists.TaiKhoan tk = DanhMucTaiKhoan.Instance.GetByID(tkID);
			return tk == null ? "" : tk.SoHieu;
		}

		protected override void PrintReport()
		{
			if (_xtraReport != null)
			{
				// Xem trước báo cáo bằng ReportPrintTool
				DevExpress.XtraReports.UI.ReportPrintTool printTool = new DevExpress.XtraReports.UI.ReportPrintTool(_xtraReport);
				printTool.ShowPreview();
			}
		}
	}
}
