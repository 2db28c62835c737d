using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using GeneralLibs;
using Lists;
using Vouchers;

namespace BanLe
{
	public partial class FrmEditHoaDonBanLe_TheThanhVien_Hybrid_CongTruDiem : BasicForms.FrmBase
	{
		#region Private Methods

		/// <summary>
		/// Hàm tính tổng lại cho các Control trong PNL_TongCong
		/// </summary>
		private void FillTongCong()
		{
			try
			{
				// Lets callers turn off recalculation while they fill the grid in bulk.
				if (_PreventFillTongCong) return;
				decimal tongCong = 0;
				decimal tienThueNhap = 0;
				decimal tienThueXuat = 0;
				decimal chietKhau = 0;
				decimal tongCong2 = 0;

				if (_GridDataSouce != null && _GridDataSouce.Rows.Count > 0)
				{
					//tinh tong cong
					try
					{
						// Value1 is the quantity and Value6 the unit amount, so the total is the
						// sum of Value1*Value6 over the lines. For example, 2*50000 + 1*30000
						// gives 130000. If any row holds DBNull, Field<decimal> throws, and the
						// sum falls back to the stored Value7 column instead.
						chietKhau = _GridDataSouce.AsEnumerable().Sum(r => r.Field<decimal>("Value1") * r.Field<decimal>("Value6"));
					}
					catch (Exception)
					{
						//hack sua loi
						chietKhau = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value7)", "Value7 IS NOT NULL"));
					}
					//tinh tong cong
					try
					{
						// Works the same way with Value12 as the unit price. Its fallback is the
						// stored Value13 column.
						tongCong2 = _GridDataSouce.AsEnumerable().Sum(r => r.Field<decimal>("Value1") * r.Field<decimal>("Value12"));
					}
					catch (Exception)
					{
						//hack sua loi
						tongCong2 = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value13)", "Value13 IS NOT NULL"));
					}
					tienThueNhap = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value5)", "Value5 IS NOT NULL"));
					tienThueXuat = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value5)", "Value5 IS NOT NULL"));
				}
				// When the tax rate box is disabled, the tax total is the summed Value5 column.
				// Otherwise it is the sale total times the selected rate.
				if (cmbThueSuat.Enabled == false)
				{
					tongCong = tienThueXuat;
				}
				else
				{
					//tính thuế xuất
					if (cmbThueSuat.EditValue is Guid && (Guid)cmbThueSuat.EditValue != Guid.Empty)
					{
						decimal ts = DanhMucThueSuat.Instance.GetByID((Guid)cmbThueSuat.EditValue).MucThueSuat;
						if (ts > 0) tongCong = chietKhau * ts;
					}
				}

				txtTongGiaBia.EditValue = tongCong2;
				txtTongSoTien.EditValue = chietKhau;
				// The quantity total is read from the first dependent voucher's table, not from
				// the grid source, and counts only rows that have an item.
				txtTongSoLuong.EditValue = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Compute("SUM (Value1)", "VatTuHangHoa1ID IS NOT NULL");
				// tính toán khuyến mại
				if (Math.Round((decimal)txtTongChietKhau.EditValue, 0) != Math.Round(tongCong2 - chietKhau, 0)) txtTongChietKhau.EditValue = tongCong2 - chietKhau;

				try
				{
					if (cmbTheThanhVien.Text != "" || txtTheThanhVienPassword.Text != "")
					{
						this.lblDiemDaCo.Text = "Số tiền thưởng: " + this._DiemTichLuy.ToString("### ### ### ###") + " vnđ";
						// The deduct-bonus checkbox is shown only when the accumulated amount is
						// at least 100000.
						if (_DiemTichLuy >= 100000)
						{
							this.chkTruDiemTichLuy.Text = "Trừ tiền thưởng: " + this._DiemTichLuy.ToString("### ### ### ###") + "vnđ";
							this.chkTruDiemTichLuy.Visible = true;
						}
						else
						{
							this.chkTruDiemTichLuy.Text = "";
							this.chkTruDiemTichLuy.Visible = false;
						}
					}
				}
				catch (Exception)
				{
				}
			}
			catch (Exception ex)
			{
				BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
			}
		}

		/// <summary>
		/// Kiểm tra thông tin hóa đơn trước khi lưu
		/// </summary>
		protected bool CheckFullInfo()
		{
			//Tính lại tiền
			decimal discount = 0;
			decimal tongtien = 0;
			if (txtTongChietKhau.EditValue != null && txtTongChietKhau.EditValue.ToString().Trim() != "")
				discount = Convert.ToDecimal(txtTongChietKhau.EditValue.ToString().Trim());
			if (txtTongGiaBia.EditValue != null && txtTongGiaBia.EditValue.ToString().Trim() != "")
				tongtien = Convert.ToDecimal(txtTongGiaBia.EditValue.ToString().Trim());
			// The discount may equal the list-price total but not exceed it.
			if (discount > tongtien)
			{
				txtTongChietKhau.Focus();
				throw new CustomException("Tiền Chiết khấu không được nhiều hơn Tổng tiền giá bán lẻ", ExceptionType.GeneralUserError);
			}

			if (txtSo.Text == "")
			{
				txtSo.Focus();
				throw new CustomException("Hãy nhập số", ExceptionType.GeneralUserError);
			}
			if (dateNgay.Text == "")
			{
				dateNgay.Focus();
				throw new CustomException("Hãy nhập ngày", ExceptionType.GeneralUserError);
			}
			if (!(cmbDoiTuong.EditValue is Guid && (Guid)cmbDoiTuong.EditValue != Guid.Empty))
			{
				cmbDoiTuong.Focus();
				throw new CustomException("Hãy chọn khách hàng", ExceptionType.GeneralUserError);
			}
			if (!(cmbKho.EditValue is Guid && (Guid)cmbKho.EditValue != Guid.Empty))
			{
				cmbKho.Focus();
				throw new CustomException("Hãy chọn kho xuất hàng", ExceptionType.GeneralUserError);
			}

			//Thue suat
			if (cmbThueSuat.Enabled)
			{
				if (cmbThueSuat.EditValue == null || (Guid)cmbThueSuat.EditValue == Guid.Empty)
				{
					cmbThueSuat.Focus();
					throw new CustomException("Hãy chọn thuế suất", ExceptionType.GeneralUserError);
				}
			}
			else cmbThueSuat.EditValue = ((DoiTuong)DanhMucThueSuat.Instance.GetByProperty("Ma", "V00")).ID;
			#region so luong hang
			// Rejects an invoice with no lines, or with lines whose quantities add up to zero.
			if (_ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.Count == 0 || (decimal)txtTongSoLuong.EditValue == 0)
			{
				cmbMaHang.Focus();
				throw new CustomException("Hãy chọn mặt hàng cho hóa đơn", ExceptionType.GeneralUserError);
			}
			#endregion

			return true;
		}

		protected bool CheckXuatHangAm()
		{
			//Check kho
			if (!(cmbKho.EditValue is Guid && (Guid)cmbKho.EditValue != Guid.Empty))
			{
				throw new CustomException("Phải chọn kho trước khi bán hàng.");
			}

			//Check hàng âm
			if (Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
			{
				//Mở kết nối tới db
				SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
				try
				{
					cnn.Open();
					//Tạo mộ cm-d trong kết nối đó
					SqlCommand cm = cnn.CreateCommand();

					ChungTu ctg = _ChungTu.DanhSachChungTuPhuThuoc[0];
					ThoiDiemKhoaSo tdks = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(dateNgay.DateTime);
					//Kiểm tra số lượng hiện tại từ thời điểm khóa sổ gần nhất cho đến thời điểm hiện tại
					foreach (KhoanMucChungTu kmct in ctg.DanhSachKhoanMuc)
					{
						//Giảm thời điểm cần tính tồn đi 1s để ko tính luôn lần nhập hiện tại
						TonKho ton = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(cm, dateNgay.DateTime.AddSeconds(-1), (Guid)cmbKho.EditValue, kmct.VatTuHangHoa1ID);
						//So sánh
						if (ton.SoLuong < kmct.Value1)
							throw new CustomException(string.Format("Không đủ hàng {0} để xuất",
								DanhMucVatTuHangHoa.Instance.GetByID(kmct.VatTuHangHoa1ID).Ten), ExceptionType.GeneralUserError);
					}
				}
				catch (SqlException wx)
				{
					throw new CustomException(CustomException.GetSqlExceptionMessage(wx));
				}
				catch (Exception wx)
				{
					// Rethrows CustomException so its message and severity reach the caller. Any
					// other error is rewrapped with only its message.
					if (wx is CustomException) throw wx;
					else throw new Exception(wx.Message);
				}
				finally
				{
					// Closing the connection here means it is released on every path, including
					// when an out-of-stock exception is thrown.
					cnn.Close();
				}
			}
			return true;
		}

		#endregion Private Methods

		#region Control Events

		private void btnSave_Click(object sender, EventArgs e)
		{
			try
			{
				Save();
			}
			catch (Exception ex)
			{
				BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
			}
		}

		private void btnSaveAndPrint_Click(object sender, EventArgs e)
		{
			try
			{
				SaveAndPrint();
			}
			catch (Exception ex)
			{
				BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
			}
		}

		private void btnPrint_Click(object sender, EventArgs e)
		{
			try
			{
				//Nếu là TTSHN thì in A4
				if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("TTSHN"))
					PrintQuaCrystalReportA4();
				else PrintQuaCrystalReport();
			}
			catch (Exception ex)
			{
				BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
			}
		}

		private void btnSavePrintForeign_Click(object sender, EventArgs e)
		{
			try
			{
				SaveAndPrintForeignLanguage();
			}
			catch (Exception ex)
			{
				BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
			}
		}

		private void btnCreateNew_Click(object sender, EventArgs e)
		{
			try
			{
				Reset();
			}
			catch (Exception ex)
			{
				BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
			}
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void btnEdit_Click(object sender, EventArgs e)
		{
			try
			{
				Edit();
			}
			catch (Exception ex)
			{
				BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
			}
		}

		private void FrmEditHoaDonBanLe_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				string ma = "";
				try
				{
					ma = DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ma;
				}
				catch (Exception)
				{
					// If the voucher type cannot be looked up, the form closes without any checks
					// or logging.
					return;
				}
				int itemCount = 0;
				if (customGridKhoanMuc.DataSource is DataTable) itemCount = (customGridKhoanMuc.DataSource as DataTable).Rows.Count;
				bool okToCloseForm = true;
				// Leaving an open invoice that still has lines may need an admin role, the
				// SupAdmin user, or a password check, depending on configuration. When the dialog
				// is refused, e.Cancel is set and the handler ends before the posting prompt and
				// the discard log.
				if ((_EditState == EditState.Modifying || _EditState == EditState.CreatingNew) && itemCount > 0
					)
				{
					if (Config.MoXoaHangCanQuetThe == DuocPhepMoXoaHangCanQuetThe.KhongDuocPhep)
					{
						//nếu quản lý hoặc admin thì mở sửa xóa ngay
						if (CustomSecurity.User.CurUser.RoleList.Contains("Admin") || CustomSecurity.User.CurUser.UserName == "SupAdmin")
						{
							okToCloseForm = true;
						}
						else
						{
							CustomControls.FrmVerifiedPassword check = new CustomControls.FrmVerifiedPassword();
							if (check.ShowDialog() == DialogResult.OK)
								okToCloseForm = true;
							else okToCloseForm = false;
						}
					}
					else
					{
						okToCloseForm = true;
					}
				}
				//Nếu 1 trong 2 case sai thì ko cho thoát
				if (!okToCloseForm)
				{
					e.Cancel = true;
					return;
				}

				// An invoice that was quick-saved and then closed has no ID until it is reloaded,
				// so the offer to post it only runs when the ID is set.
				if (_ChungTu.ChungTuID != Guid.Empty)//Trường hợp lưu nhanh và đóng màn hình sẽ không có ID mà ng dùng fải nhấn f5 để load phiếu từ db nên phải kiểm tra trường hợp này
				{
					//nếu hóa đơn chưa ghi sổ và chưa lưu thì hỏi để ghi sổ dùm
					if (_EditState != EditState.CreatingNew && _EditState != EditState.Saved
						&& ma != "PhieuDatHang" && ma != "PhieuKiemKe"
						&& itemCount > 0)
					{
						if (MessageBox.Show("Chứng từ này chưa ghi sổ. Bạn có muốn ghi sổ không?", "Cảnh báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
						{
							if (!Save()) { e.Cancel = true; return; }
						}
					}
				}
				//Ghi log nếu có item trên phiếu và có tùy chọn ghi log được bật lên
				DataTable dt = customGridKhoanMuc.DataSource as DataTable;
				// Logs the discarded invoice with its item names and total only when the option is
				// on, the voucher is not posted, and the grid has rows. This runs after the Save
				// prompt, so answering Yes and saving successfully skips the log.
				if (Config.KiemTraHoaDonBanLeKhongLuu == KiemTraHoaDonBanLeKhongLuu.DuocPhep && !_ChungTu.GhiSo && itemCount > 0)
				{
					string ten = "";
					foreach (DataRow kmrow in dt.Rows)
					{
						VatTuHangHoa hang = kmrow["VatTuHangHoa1ID"] is Guid ? DanhMucVatTuHangHoa.Instance.GetByID((Guid)kmrow["VatTuHangHoa1ID"]) : null;
						if (hang != null)
						{
							ten += hang.Ten + " | ";
						}
					}
					NhatKySuDung.Insert2DB("Xóa ", (string.Format("HĐBL: {0}, Thành tiền = {1} VNĐ (Gồm: {2}) mà không lưu",
						txtSo.Text.Trim(), txtTongSoTien.Text.Trim(), ten)));
				}
				timer.Stop();
			}
			catch (Exception ex)
			{
				// Any failure while closing keeps the form open, so an unexpected error cannot
				// lose the invoice silently.
				e.Cancel = true;
				BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
			}
		}

		private void DataTable_RowDeleted(object sender, System.Data.DataRowChangeEventArgs e)
		{
			try
			{
				FillTongCong();
			}
			catch (Exception ex)
			{
				BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
			}
		}

		private void DataTable_RowChanged(object sender, System.Data.DataRowChangeEventArgs e)
		{
			try
			{
				DataRow r = e.Row;
				//Nếu là mặt hàng và chưa có giá bán thì mở giá bửn ngay
				try
				{
					// Fills the sale price from the item's catalogue price only when Value12 is
					// not yet a decimal, so a price the user typed in stays as entered. Any lookup
					// failure is ignored and leaves the cell as it is.
					if (r["VatTuHangHoa1ID"] is Guid && !(r["Value12"] is decimal)) r["Value12"] = DanhMucVatTuHangHoa.Instance.GetByID((Guid)r["VatTuHangHoa1ID"]).GiaBia;
				}
				catch (Exception)
				{
				}
				// With no warehouse chosen, the row flagged as short on stock is taken out of the
				// grid.
				if (!(cmbKho.EditValue is Guid && (Guid)cmbKho.EditValue != Guid.Empty))
				{
					if (_DetectedHangTonAm != null)
					{
						if (customGridKhoanMuc.DataSource is DataTable) (customGridKhoanMuc.DataSource as DataTable).Rows.Remove(_DetectedHangTonAm);
						_DetectedHangTonAm = null;
					}
				}
				// The flagged row is also removed when negative stock is not allowed. Errors
				// during that removal are ignored.
				if (Config.DuocPhepXuatHangAm == DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
				{
					if (_DetectedHangTonAm != null)
					{
						try
						{
							if (customGridKhoanMuc.DataSource is DataTable) (customGridKhoanMuc.DataSource as DataTable).Rows.Remove(_DetectedHangTonAm);
							_DetectedHangTonAm = null;
						}
						catch (Exception)
						{
						}
					}
				}
				FillTongCong();
			}
			catch (Exception ex)
			{
				BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
			}
		}

		#endregion Control Events
	}
}
