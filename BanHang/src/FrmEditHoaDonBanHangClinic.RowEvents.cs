/*
 * Event handlers for a clinic sales invoice editing form keep the line table of the attached
 * stock-issue voucher consistent and fill header fields. A column change on a line recalculates
 * the values that depend on it: quantity (Value1) times each unit amount gives a line total, cost
 * (Value2) is looked up by the configured valuation method, Value4 and Value6 convert through the
 * selected tax rate, and Value6 is derived from list price (Value12) and the percentage in Value8.
 * Row changes and deletions refresh totals through FillTongCong, and a row flagged during a column
 * change is removed on the next row change. Before saving, issue costs are recomputed; on closing,
 * the selected result sheet gets its DaXuatVatTu flag set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using GeneralLibs;
using BasicForms;
using Vouchers;
using Lists;
using ListForms;
using CustomControls;
using DevExpress.XtraEditors.Repository;

namespace BanHang
{
	public partial class FrmEditHoaDonBanHangClinic : FrmEditChungTu
	{
		/// <summary>
		/// Picks the payment method whose default payment account is the chosen debit account; when
		/// no method matches, the payment method combo keeps its value.
		/// </summary>
		private void cmbTaiKhoanNo_EditValueChanged(object sender, EventArgs e)
		{
			try
			{
				PhuongThucThanhToanBanHang PhuongThucBH = Lists.DanhMucPhuongThucThanhToanBanHang.Instance.GetByProperty("TaiKhoanThanhToanMacDinhID", this.cmbTaiKhoanNo.EditValue);
				if (PhuongThucBH == null)
					return;

				// Filling a null value first keeps the Equals call below from running on null;
				// after that, the value is written only when it differs.
				if (this.cmbPhuongThucThanhToan.EditValue == null)
				{
					this.cmbPhuongThucThanhToan.EditValue = PhuongThucBH.ID;
				}

				if (this.cmbPhuongThucThanhToan.EditValue.Equals(PhuongThucBH.ID) == false)
				{
					this.cmbPhuongThucThanhToan.EditValue = PhuongThucBH.ID;
				}
			}
			catch (Exception ex)
			{
				FrmExceptionNotifier.ShowAndLog(ex);
			}
		}

		private void btnPrintHoaDonMauPhu_Click(object sender, EventArgs e)
		{
			_ChungTu.PrintChungTu();
		}

		/// <summary>
		/// Runs the issue-cost recalculation before each user save so the stored Value2 of edited
		/// lines matches the current warehouse, date and quantity.
		/// </summary>
		private void FrmEditHoaDonBanHangClinic_ReceivedSaveCommandFromUser()
		{
			btnTinhGiaXuatKho_Click(null, null);
		}

		/// <summary>
		/// Acts only for a voucher that has an ID and has a result sheet selected: the sheet is
		/// reloaded, flagged with DaXuatVatTu, written back, and DialogResult is set to OK.
		/// </summary>
		private void FrmEditHoaDonBanHangClinic_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				if (_ChungTu.ChungTuID != Guid.Empty)
				{
					// The null test must come before the cast, because unboxing null to Guid
					// throws.
					if (this.cmbSoPhieuKetQuaDichVu.EditValue != null && (Guid)this.cmbSoPhieuKetQuaDichVu.EditValue != Guid.Empty)
					{
						_PhieuCanLamSang_Clinic = Lists.DanhMucPhieuCanLamSang.GetByID((Guid)this.cmbSoPhieuKetQuaDichVu.EditValue);
						_PhieuCanLamSang_Clinic.DaXuatVatTu = true;
						_PhieuCanLamSang_Clinic.UpdateToDB();

						this.DialogResult = DialogResult.OK;
					}
				}
			}
			catch (Exception ex)
			{
				FrmExceptionNotifier.ShowAndLog(ex);
			}
		}

		/// <summary>
		/// Tính giá vốn từng dòng, chỉ dùng trong hàm ColumnChanged
		/// </summary>
		void TinhGiaVonLaiTungDong(DataRow row)
		{
			try
			{
				// The closing point returned for the voucher date, together with that date, bounds
				// the period over which average costs are taken.
				ThoiDiemKhoaSo thoiDiemKhoaSo = Lists.DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(dateNgay.DateTime);

				// Needs an item, a numeric quantity and a warehouse; otherwise Value2 is left
				// unchanged. The averaging calls themselves take no warehouse argument.
				if (row["VatTuHangHoa1ID"] is Guid && row["Value1"] is decimal && cmbKho.EditValue is Guid)
				{
					Guid id = (Guid)row["VatTuHangHoa1ID"];
					decimal GiaVonTinhNgay = 0;

					// With BinhQuanGiaNhap the average import cost is used. Otherwise the average
					// purchase cost is tried first and the import average replaces it when it is
					// zero or negative.
					if (GeneralLibs.Config.PhuongPhapTinhGiaTonKho == GeneralLibs.PhuongPhapTinhGiaTonKho.BinhQuanGiaNhap)
					{
						// kiểm tra, phương pháp trung bình nhập lấy giá trung bình nhập
						GiaVonTinhNgay = Lists.DanhMucVatTuHangHoa.Instance.GetGiaVonNhapTrungBinhToanBoCacKhoByID(id, thoiDiemKhoaSo.ID, thoiDiemKhoaSo.ThoiDiem, dateNgay.DateTime);
					}
					else
					{
						GiaVonTinhNgay = Lists.DanhMucVatTuHangHoa.Instance.GetGiaVonMuaTrungBinhToanBoCacKhoByID(id, thoiDiemKhoaSo.ID, thoiDiemKhoaSo.ThoiDiem, dateNgay.DateTime);
						if (GiaVonTinhNgay <= 0)
							GiaVonTinhNgay = Lists.DanhMucVatTuHangHoa.Instance.GetGiaVonNhapTrungBinhToanBoCacKhoByID(id, thoiDiemKhoaSo.ID, thoiDiemKhoaSo.ThoiDiem, dateNgay.DateTime);
					}
					// This assignment raises ColumnChanged for Value2, which in turn sets Value3
					// to Value1 times Value2.
					row["Value2"] = GiaVonTinhNgay;
				}
			}
			catch(Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// Sets chietKhau from the configured wholesale pricing mode. Under ChietKhauTheoKhachHang,
		/// a voucher type with NhoGiaMuaBanNhapXuat takes the discount remembered for this customer
		/// and item, or 0 if none exists; any other type leaves the caller's value. Every other
		/// mode uses the item's own ChietKhauBan, and any exception yields 0.
		/// </summary>
		private void GetChietKhauBan(VatTuHangHoa vatTuHangHoa, ref decimal chietKhau)
		{
			try
			{
				switch (GeneralLibs.Config.CachTinhGiaMuaBanBuon)
				{
					case CachTinhGiaMuaBanBuon.ChietKhauTheoKhachHang:
						NhoGiaMuaBanNhapXuat nhoGiaHangBuonSi = Lists.DanhMucNhoGiaMuaBanNhapXuat.Instance.GetByIDsForNhoGia(this._ChungTu.DoiTuongNghiepVu1ID, vatTuHangHoa.ID);
						if (Lists.DanhMucLoaiChungTu.Instance.GetByID(this._ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat)
						{
							// Lấy chiết khấu của nhớ giá
							if (nhoGiaHangBuonSi != null)
							{
								chietKhau = nhoGiaHangBuonSi.ChietKhauBan;
							}
							else
							{
								chietKhau = 0;
							}
						}
						break;
					case CachTinhGiaMuaBanBuon.LayTrucTiepTuDanhMucHang:
						chietKhau = vatTuHangHoa.ChietKhauBan;
						break;
					default:
						chietKhau = vatTuHangHoa.ChietKhauBan;
						break;
				}
			}
			catch (Exception ex)
			{
				chietKhau = 0;
			}
		}

		private void DataTable_RowDeleted(object sender, DataRowChangeEventArgs e)
		{
			try
			{
				FillTongCong();
			}
			catch (Exception ex)
			{
				FrmExceptionNotifier.ShowAndLog(ex);
			}
		}
		private void DataTable_RowChanged(object sender, DataRowChangeEventArgs e)
		{
			DataRow row = e.Row;
			SqlConnection _Connection = new SqlConnection(LocalSettings.ConnectString);
			try
			{
				_Connection.Open();
				SqlCommand _Command = _Connection.CreateCommand(); ;

				// A row flagged by the item check in ColumnChanged is removed once it has been
				// committed. Clearing the field stops later row changes from removing it again.
				if (_RowNeedDelete != null)
				{
					_PhieuXuatKho.DanhSachKhoanMuc.DataTable.Rows.Remove(_RowNeedDelete);
					_RowNeedDelete = null;
				}

				FillTongCong();
			}
			catch (Exception ex)
			{

			}
			finally
			{
				_Connection.Close();
			}
		}

		/// <summary>
		/// Writes made inside each case raise this event again for the target column. The equality
		/// guards stop value pairs that feed each other, such as Value2 and Value3, from
		/// reassigning endlessly.
		/// </summary>
		private void DataTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
		{
			try
			{
				DataRow row = e.Row;
				// The switch is on Caption, so it depends on each caption equalling the column
				// name.
				switch (e.Column.Caption)
				{
					case "VatTuHangHoa1ID":
						if (row["VatTuHangHoa1ID"] is Guid)
						{
							// kt nếu như loại chứng từ có nhớ giá mà ko nhập khách hàng thì ko cho chọn vật tư hàng hóa
							if (CheckNeedInfoForNhoGia() == false && Lists.DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat)
							{
								FrmWarning.Show("Thông báo", "Cần nhập thông tin khách hàng trước khi nhập thuốc để có thể lưu được nhớ giá");
								_RowNeedDelete = e.Row;
								// cách xóa 1 dòng đang trong quá trình thêm mới
								SendKeys.Send("{DOWN}");
								return;
							}

							decimal ChietKhau = 0;
							VatTuHangHoa hangHoa = Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);
							GetChietKhauBan(hangHoa, ref ChietKhau);
							// A new line defaults to quantity 1, which reaches the Value1 case and
							// computes the cost there; an existing quantity gets its cost
							// recomputed directly.
							if (row["Value1"] is decimal == false)
								row["Value1"] = 1;
							else
								TinhGiaVonLaiTungDong(row);
							// Resetting Value8 to 0 cascades through the Value8 case into Value6 =
							// Round(Value12), for example list price 12.6 giving 13.
							row["Value12"] = hangHoa.GiaBia;
							row["Value8"] = 0;
						}

						break;
					// After refreshing the cost, each total is quantity times its unit value. For
					// example, Value1 3 and Value6 50 give Value7 150.
					case "Value1":
						TinhGiaVonLaiTungDong(row);
						if (row["Value1"] is decimal)
						{
							if (row["Value12"] is decimal)
								row["Value13"] = (decimal)row["Value1"] * (decimal)row["Value12"];
							if (row["Value2"] is decimal)
								row["Value3"] = (decimal)row["Value1"] * (decimal)row["Value2"];
							if (row["Value4"] is decimal)
								row["Value5"] = (decimal)row["Value1"] * (decimal)row["Value4"];
							if (row["Value6"] is decimal)
								row["Value7"] = (decimal)row["Value1"] * (decimal)row["Value6"];
						}
						break;
					case "Value2":
						if (row["Value1"] is decimal && row["Value2"] is decimal)
						{
							if (row["Value3"] is decimal == false || (decimal)row["Value3"] != (decimal)row["Value1"] * (decimal)row["Value2"])
								row["Value3"] = (decimal)row["Value1"] * (decimal)row["Value2"];
						}
						break;

					case "Value3":
						// Division runs only for a positive quantity. For example, Value3 300 and
						// Value1 4 give Value2 75.
						if (row["Value1"] is decimal && (decimal)row["Value1"] > 0)
						{
							if (row["Value2"] is decimal == false || (decimal)row["Value2"] != (decimal)row["Value3"] / (decimal)row["Value1"])
								row["Value2"] = (decimal)row["Value3"] / (decimal)row["Value1"];
						}
						break;
					// Value6 = Value4 / (1 − rate). For example, with MucThueSuat 0.1 and Value4
					// 90, Value6 becomes 100.
					case "Value4":
						if (this.cmbThueSuat.EditValue != null && (Guid)this.cmbThueSuat.EditValue != Guid.Empty)
						{
							Guid ID = (Guid)this.cmbThueSuat.EditValue;
							if (row["Value6"] is decimal == false || (decimal)row["Value6"] != (decimal)row["Value4"] / (1 - DanhMucThueSuat.Instance.GetByID(ID).MucThueSuat))
							{
								row["Value6"] = ((decimal)row["Value4"] / (1 - DanhMucThueSuat.Instance.GetByID(ID).MucThueSuat));
							}
						}
						if (row["Value1"] is decimal && row["Value4"] is decimal)
						{
							row["Value5"] = (decimal)row["Value1"] * (decimal)row["Value4"];
						}
						break;
					// This is the inverse of the Value4 case: Value6 100 at rate 0.1 gives Value4
					// 90, and with no rate selected Value4 equals Value6. Value8 is then the
					// percentage below list price: Value12 120 and Value6 90 give 25.
					case "Value6":
						if (this.cmbThueSuat.EditValue != null && (Guid)this.cmbThueSuat.EditValue != Guid.Empty)
						{
							Guid id = (Guid)this.cmbThueSuat.EditValue;
							if (row["Value4"] is decimal == false || (decimal)row["Value4"] != (decimal)row["Value6"] - (decimal)row["Value6"] * DanhMucThueSuat.Instance.GetByID(id).MucThueSuat)
							{
								row["Value4"] = (decimal)row["Value6"] - (decimal)row["Value6"] * DanhMucThueSuat.Instance.GetByID(id).MucThueSuat;
							}
						}
						else
						{
							row["Value4"] = (decimal)row["Value6"];
						}
						if (row["Value1"] is decimal && row["Value6"] is decimal)
						{
							row["Value7"] = (decimal)row["Value1"] * (decimal)row["Value6"];
						}
						if ((row["Value12"] is decimal && row["Value6"] is decimal) == false || row["Value8"] is decimal == false || (decimal)row["Value8"] != 100 - (decimal)row["Value6"] * 100 / (decimal)row["Value12"])
						{
							row["Value8"] = 100 - (decimal)row["Value6"] * 100 / (decimal)row["Value12"];
						}
						break;
					// Totals refresh here, and a voucher type flagged AutoSave saves immediately.
					case "Value7":
						FillTongCong();
						if (DanhMucLoaiChungTu.Instance.GetByID(this._ChungTu.LoaiChungTuID).AutoSave)
							base.SaveAutomatically();
						break;
					case "Value8":
						// Value6 = Round(Value12 × (100 − Value8) / 100). For example, Value12 120
						// and Value8 25 give 90.
						if (!(row["Value12"] == DBNull.Value || row["Value8"] == DBNull.Value) || (decimal)row["Value6"] != (decimal)row["Value12"] * (100 - (decimal)row["Value8"]) / 100)
						{
							row["Value6"] = Math.Round((decimal)row["Value12"] * (100 - (decimal)row["Value8"]) / 100);
						}
						break;
					case "Value12":
						if (row["Value12"] != DBNull.Value && row["Value8"] != DBNull.Value)
						{
							row["Value6"] = Math.Round((decimal)row["Value12"] * (100 - (decimal)row["Value8"]) / 100);
						}
						if (row["Value12"] != DBNull.Value && row["Value1"] != DBNull.Value)
						{
							e.Row["Value13"] = (decimal)e.Row["Value1"] * (decimal)e.Row["Value12"];
						}
						break;
				}
			}
			catch (Exception ex)
			{

			}
		}

		private void btnPrint_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// After a warehouse is chosen, a voucher number is generated from the PhieuXuatKho type
		/// configuration, using the warehouse code followed by "/PX/" as the prefix.
		/// </summary>
		private void cmbKho_EditValueChanged(object sender, EventArgs e)
		{
			try
			{
				if (cmbKho.EditValue == null)
					return;
				var kho = Lists.DanhMucKho.Instance.GetByID((Guid)this.cmbKho.EditValue);
				if (kho == null) return;

				// Tự động điền số phiếu xuất kho
				this.txtSoPhieu.Text = this.GenerateSoChungTuFromConfigInCauHinhKhac(
					DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho").ID,
					kho.Ma + "/PX/",
					5,
					true);
			}
			catch (Exception ex)
			{
				FrmExceptionNotifier.ShowAndLog(ex);
			}
		}

		/// <summary>
		/// Lines whose row state is Unchanged keep their stored cost. The progress counter still
		/// counts every line, and the progress window is closed in finally even on error.
		/// </summary>
		public void btnTinhGiaXuatKho_Click(object sender, EventArgs e)
		{
			FrmProgressBar.StartShowProgress();
			FrmProgressBar.Status = "Đang tính giá vốn thuốc xuất kho";
			try
			{
				ThoiDiemKhoaSo thoiDiemKhoaSo = Lists.DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(System.DateTime.Now);
				int i = 0;
				Kho tkkh = null;
				tkkh = Lists.DanhMucKho.Instance.GetByID((Guid)this.cmbKho.EditValue);
				foreach (KhoanMucChungTu khoanMuc in _PhieuXuatKho.DanhSachKhoanMuc)
				{
					if (khoanMuc.DataRow.RowState != DataRowState.Unchanged)
					{
						khoanMuc.Value2 = VatTuHangHoa.CalculateGiaXuatKho(khoanMuc.VatTuHangHoa1ID, (Guid)this.cmbKho.EditValue, dateNgay.DateTime, khoanMuc.Value1);
					}
					i++;
					FrmProgressBar.Status = string.Format("Đã tính giá vốn {0}/{1} đơn vị", i, _PhieuXuatKho.DanhSachKhoanMuc.Count);
				}
			}
			catch (Exception ex)
			{
				FrmExceptionNotifier.ShowAndLog(ex);
			}
			finally
			{
				FrmProgressBar.FinishShowProgress();
			}
		}


		/// <summary>
		/// Builds an empty table with a string code column, decimal quantity and price columns and
		/// an int discount column. Errors are rethrown, with SQL errors converted to
		/// CustomException messages.
		/// </summary>
		static DataTable PreparingTable()
		{
			DataTable dt = new DataTable();

			try
			{
				dt.Columns.Add("Mã", typeof(string));
				dt.Columns.Add("Số lượng", typeof(decimal));
				dt.Columns.Add("Giá bán", typeof(decimal));
				dt.Columns.Add("Chiết khấu", typeof(int));
			}
			catch (SqlException ex)
			{
				throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
			}
			catch (Exception ex)
			{
				if (ex is CustomException)
					throw ex;
				else
					throw new Exception(ex.Message);
			}
			return dt;
		}
	}
}
