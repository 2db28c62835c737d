/*
 * Validates and saves a sales invoice that is tied to one stock-issue slip held in _PhieuXuatKho,
 * and handles the edits around it. The date editor's changing handler limits back-dating for one
 * store. The tax-rate checkbox rewrites each detail row's tax column, and FillTongCong sums the
 * grid's Value columns into the invoice and slip total boxes. CheckFullInfo and CheckXuatHangAm
 * throw CustomException to stop a save. SetChungTuProperties copies those boxes and combos onto
 * both _ChungTu and _PhieuXuatKho and also numbers the slip's line items in grid order.
 * ExportExcelSilent writes the detail rows to an Excel file without asking.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using GeneralLibs;
using Lists;
using BasicForms;
using Vouchers;
using DevExpress.XtraGrid.Columns;
using CustomControls;

namespace BanHang
{
	/// <summary>
	/// Class FrmEdithoa don bán online
	/// </summary>
	public partial class FrmEditHoaDonBanOnline : BasicForms.FrmEditChungTu
	{
		#region  kiểm tra khi sửa ngày

		/// <summary>
		/// không cho sửa lùi ngày quá 2 ngày hoặc điền ngày vượt quá ngày hiện tại
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dateNgay_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
		{
			// Any exception inside this block is ignored, so a failed check leaves the date change
			// allowed.
			try
			{
				// The limit applies only when the current store name contains "MIREVEX" and the
				// user is neither "SupAdmin" nor holds the "Admin" role.
				if (Lists.DanhMucStore.CurrentStore().Ten.ToUpper().Contains("MIREVEX") && CustomSecurity.User.CurUser.UserName != "SupAdmin" && !((System.Collections.SortedList)CustomSecurity.User.CurUser.RoleList).Contains("Admin"))
				{
					// The date limits are enforced only while a new invoice is being created;
					// editing an existing one is not restricted here.
					if (this._EditState == EditState.CreatingNew)
					{
						// Both values are read as dates, whatever the culture's text form.
						DateTime ngayCu = Convert.ToDateTime(e.OldValue);
						DateTime ngayMoi = Convert.ToDateTime(e.NewValue);
						// Worked example: an old date of day 10 and a new date of day 7 give
						// TotalDays 3, which is more than 2, so a message is shown and the change
						// is cancelled.
						TimeSpan khoangCach = ngayCu - ngayMoi;
						if (khoangCach.TotalDays > 2)
						{
							MessageBox.Show(string.Format("Không được sửa lùi về quá 2 ngày so với ngày cũ. HIện bạn đã sửa quá {0} ngày", khoangCach.Days));
							e.Cancel = true;
						}
						// A negative difference means the new date is later than the system clock.
						// With the clock at 10:00 on day 5, a new date of 00:00 on day 7 gives
						// about -1.58 and is rejected, while 09:00 on day 6 gives about -0.96 and
						// is allowed.
						if ((CommonLib.GetSystemDateTime() - ngayMoi).TotalDays < -1)
						{
							MessageBox.Show(string.Format("Không được điền ngày vượt quá ngày hiện tại"));
							e.Cancel = true;
						}
						// The date change is logged even when one of the checks above has just
						// cancelled it.
						if (CustomSecurity.User.CurUser.UserName != "SupAdmin")
						{
							if (this._EditState == EditState.CreatingNew)
								Lists.NhatKySuDung.Insert2DB("Sửa", string.Format("ngày chứng từ {0} từ {1} thành {2}", _ChungTu.So, ngayCu, ngayMoi));
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}
		#endregion

		#region  code khi đổi thuế

		/// <summary>
		/// sự kiện khi cột thuế cột đổi thuế thì thay đổi lại thuế trong bảng chi tiết
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void chkTinhThueTruocChietKhau_CheckedChanged(object sender, System.EventArgs e)
		{
			try
			{
				// The tax column is recomputed only when a real tax-rate record is selected.
				if (this.cmbThueSuat.EditValue is System.Guid && (Guid)this.cmbThueSuat.EditValue != Guid.Empty)
				{
					// MucThueSuat is applied as a fraction. For example, a rate of 0.1 on a Value6
					// of 200 gives a Value11 of 20.
					decimal thueSuat = Lists.DanhMucThueSuat.Instance.GetByID((Guid)this.cmbThueSuat.EditValue).MucThueSuat;
					// When checked, tax is taken on the amount before discount. Otherwise it is
					// taken on Value6 minus Value9: for example, (200 - 20) * 0.1 gives 18.
					if (this.chkTinhThueTruocChietKhau.Checked)
					{
						foreach (DataRow dataRow in this._GridDataSouce.Rows)
						{
							// Rows whose Value6 is not a decimal, such as DBNull, keep their old
							// Value11.
							if (dataRow["Value6"] is decimal)
								dataRow["Value11"] = (decimal)dataRow["Value6"] * thueSuat;
						}
					}
					else
					{
						foreach (DataRow dataRow in this._GridDataSouce.Rows)
						{
							if (dataRow["Value6"] is decimal && dataRow["Value9"] is decimal)
								dataRow["Value11"] = ((decimal)dataRow["Value6"] - (decimal)dataRow["Value9"]) * thueSuat;
						}
					}
				}
			}
			catch (Exception exception)
			{
				FrmExceptionNotifier.ShowAndLog(exception);
			}
		}
		#endregion

		#region  Tính tổng cộng

		/// <summary>
		/// hàm tính tổng tiền trên cả phiếu
		/// </summary>
		protected override void FillTongCong()
		{
			// The first block fills the invoice totals. The second block fills the slip total
			// separately, so an error in one does not skip the other.
			try
			{
				decimal decimalVATNT;
				decimal decimalThueSuat;
				decimal decimalTonSoTienBanVanng;
				decimal decimalTiengChietKhau;
				decimal decimalSoLuong;
				// The running totals are reset before each recalculation so that they never carry
				// values from an earlier pass.
				this._TongTienBanLe = 0;
				this._TongTienThanhToan = 0;
				this._TongTienVon = 0;

				decimalVATNT = 0;
				decimalThueSuat = 0;
				decimalTonSoTienBanVanng = 0;
				decimalTiengChietKhau = 0;
				decimalSoLuong = 0;
				decimal tongTienVAt = 0;
				// Compute on an empty table is skipped, so with no rows every total stays 0.
				if (this._GridDataSouce.Rows.Count > 0)
				{

					decimalTonSoTienBanVanng = CommonLib.ConvertToDecimal(this._GridDataSouce.Compute("SUM(Value7)", "Value7 IS NOT NULL"));
					decimalTiengChietKhau = CommonLib.ConvertToDecimal(this._GridDataSouce.Compute("SUM(Value13)", "Value13 IS NOT NULL"));
					decimalSoLuong = CommonLib.ConvertToDecimal(this._GridDataSouce.Compute("SUM(Value1)", "Value1 IS NOT NULL"));
					tongTienVAt = CommonLib.ConvertToDecimal(this._GridDataSouce.Compute("SUM(Value5)", "Value5 IS NOT NULL"));
				}
				// When the tax combo is disabled, VAT is the selling total (sum of Value7) minus
				// the sum of the rows' Value5.
				if (!this.cmbThueSuat.Enabled)
				{
					decimalVATNT = decimalTonSoTienBanVanng - tongTienVAt;
				}
				else if (this.cmbThueSuat.EditValue is System.Guid && (Guid)this.cmbThueSuat.EditValue != Guid.Empty)
				{
					// When a rate is selected, VAT is taken out of a tax-inclusive total. For
					// example, a total of 110 at a rate of 0.1 gives 110 - 110 / 1.1 = 10. A rate
					// of 0 leaves VAT at 0.
					decimalThueSuat = Lists.DanhMucThueSuat.Instance.GetByID((System.Guid)this.cmbThueSuat.EditValue).MucThueSuat;
					if (decimalThueSuat > 0)
						decimalVATNT = decimalTonSoTienBanVanng - decimalTonSoTienBanVanng / (decimalThueSuat + 1);
				}

				// The goods amount is the selling total without VAT, and the discount box shows
				// the sum of Value13 minus the sum of Value7.
				this.txtTienHangNT.EditValue = decimalTonSoTienBanVanng - decimalVATNT;
				this.txtTienChietKhauNT.EditValue = decimalTiengChietKhau - decimalTonSoTienBanVanng;
				this.txtTienVatNT.EditValue = decimalVATNT;
				this.txtSoTienNT.EditValue = decimalTonSoTienBanVanng;
				this.txtTongSoLuong.EditValue = decimalSoLuong;
				this.txtTienTheoGiaBiaNT.EditValue = decimalTiengChietKhau;

			}
			catch (Exception ex)
			{
				FrmExceptionNotifier.ShowAndLog(ex);
			}

			try
			{
				this.txtSoTienNTPhieu.EditValue = 0m;
				// The slip amount is the sum of the grid's Value3. It is set only when the slip
				// already has line items; otherwise it stays 0.
				if (this._PhieuXuatKho.DanhSachKhoanMuc.DataTable.Rows.Count > 0)
				{

					decimal decimalTonSoTienXuatKho = CommonLib.ConvertToDecimal(this._GridDataSouce.Compute("SUM(Value3)", "Value3 IS NOT NULL"));
					this.txtSoTienNTPhieu.EditValue = decimalTonSoTienXuatKho;
				}
			}
			catch (Exception ex)
			{
				FrmExceptionNotifier.ShowAndLog(ex);
			}



		}
		#endregion

		#region  Kiem tra tinh day du thong tin boi nguoi dusng

		/// <summary>
		/// hàm kiểm tra tính đầy đủ thông tin của một chứng từ
		/// </summary>
		/// <returns>trả về true nếu nguoi dùng nhập đầy đủ thông tin</returns>
		protected override bool CheckFullInfo()
		{
			// When the number already exists and numbering is per machine or system-wide with a
			// machine number, the conflict resolver runs before the empty check below.
			if (base.CheckExistedSoChungTuKhongKemSoMayInDB(txtSo.Text, _ChungTu.ChungTuID) && (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoTungSoMay || Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay))
				this.FrmEditRelativeChungTu_ResolveConflictSoChungTu(txtSo.Text, true, false);
			if (txtSo.Text == "")
			{
				throw new CustomException("Hãy nhập số của hóa đơn");
			}
			if (dateNgay.Text == "")
			{
				throw new CustomException("Hãy nhập ngày của hóa đơn");
			}
			// The casts in these checks assume any non-null EditValue is a Guid.
			if (this.cmbDoiTuong.EditValue == null || (System.Guid)this.cmbDoiTuong.EditValue == System.Guid.Empty)
			{
				throw new CustomException("Hãy chọn đối tượng thu", ExceptionType.InvalidInputInfo);
			}
			if (this.cmbTaiKhoanNo.EditValue == null || (System.Guid)this.cmbTaiKhoanNo.EditValue == System.Guid.Empty)
			{
				throw new CustomException("Hãy chọn tài khoản nợ", ExceptionType.InvalidInputInfo);
			}
			if (this.cmbPhuongThucThanhToan.EditValue == null || (System.Guid)this.cmbPhuongThucThanhToan.EditValue == System.Guid.Empty)
			{
				throw new CustomException("Hãy chọn phương thức thanh toán", ExceptionType.InvalidInputInfo);
			}

			if (this.cmbTaiKhoanVat.EditValue == null || (System.Guid)this.cmbTaiKhoanVat.EditValue == System.Guid.Empty)
			{
				throw new CustomException("Hãy chọn tài khoản VAT", ExceptionType.InvalidInputInfo);
			}
			// A disabled tax combo is not checked. Instead it is set to the tax record whose Ma is
			// "V00", so the later Guid casts in SetChungTuProperties have a value.
			if (this.cmbThueSuat.Enabled)
			{
				if (this.cmbThueSuat.EditValue == null || (System.Guid)this.cmbThueSuat.EditValue == System.Guid.Empty)
					throw new CustomException("Hãy chọn thuế suất", ExceptionType.InvalidInputInfo);
			}
			else
				this.cmbThueSuat.EditValue = ((DoiTuong)Lists.DanhMucThueSuat.Instance.GetByProperty("Ma", "V00")).ID;
			if (this.cmbTienTe.EditValue == null || (System.Guid)this.cmbTienTe.EditValue == System.Guid.Empty)
			{
				throw new CustomException("Hãy chọn tiền tệ", ExceptionType.InvalidInputInfo);
			}
			// This compares the displayed text with "0", so the result depends on how the editor
			// formats the total.
			if (this.txtSoTienNT.Text == "0")
			{
				throw new CustomException("Hóa đơn phải có giá trị lớn hơn 0, hãy chọn ít nhất một khoản mục", ExceptionType.InvalidInputInfo);
			}
			#region  kiem tra phieu xuat kho


			// This needs at least one row in DanhSachChungTuPhuThuoc; the first row's ChungTuID is
			// used to check the slip number for duplicates.
			if (base.CheckExistedSoChungTuKhongKemSoMayInDB(this.txtSoPhieu.Text, (Guid)_ChungTu.DanhSachChungTuPhuThuoc.DataTable.Rows[0]["ChungTuID"]) && (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoTungSoMay || Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay))
				this.FrmEditRelativeChungTu_ResolveConflictSoChungTu(this.txtSoPhieu.Text, false, false);
			if (this.txtSoPhieu.Text == "")
			{
				throw new CustomException("Phải điền số của tất cả các phiếu xuất kho", ExceptionType.InvalidInputInfo);
			}
			if (this.dateNgayPhieu.EditValue == null)
			{
				throw new CustomException("Phải nhập ngày tất cả các phiếu xuất kho", ExceptionType.InvalidInputInfo);
			}

			// The warehouse combo is focused before the throw so the user lands on the missing
			// field.
			if (this.cmbKho.EditValue == null)
			{
				this.cmbKho.Focus();
				throw new CustomException("Phải chọn kho xuất tất cả các phiếu xuất kho", ExceptionType.InvalidInputInfo);
			}
			if (!(this.cmbTaiKhoanKho.EditValue is System.Guid))
			{
				this.cmbTaiKhoanKho.Focus();
				throw new CustomException("Phải chọn tài khoản xuất kho", ExceptionType.InvalidInputInfo);
			}

			// CheckDetailKhoanMuc returning false means the detail grid has a blank line.
			if (!this.customGridKhoanMuc.CheckDetailKhoanMuc())
			{
				throw new CustomException("Không được để dòng trắng trong Phiếu chi tiết", ExceptionType.InvalidInputInfo);
			}

			// An empty reason is accepted for every other store.
			if (this.txtLyDo.Text.Trim() == "")
			{
				// A reason is required only for the store whose name contains "DRAVETIX".
				if (Lists.DanhMucStore.CurrentStore().Ten.ToUpper().Contains("DRAVETIX"))
				{
					this.txtLyDo.Focus();
					this.txtLyDo.SelectAll();
					throw new CustomException("Bắt buộc phải điền diễn giải - lý do", ExceptionType.InvalidInputInfo);
				}
			}
			#endregion
			// Every failure throws, so this method never returns false.
			return true;
		}
		#endregion

		#region  Kiểm tra tron ghcheck xuất hàng ẩm

		/// <summary>
		/// đây là hàm để kiểm tra cho người dùng xem tồn kho có máy mà có xuất quá tồn không
		/// </summary>
		/// <returns></returns>
		protected override bool CheckXuatHangAm()
		{
			// Any setting other than KhongDuocPhep allows negative stock, and the database is not
			// queried at all.
			if (Config.DuocPhepXuatHangAm != DuocPhepXuatHangAmHayKhong.KhongDuocPhep) return true;
			else
			{
				// One connection serves every per-item stock query, and the finally block closes
				// it on every path.
				SqlConnection sqlConnection = new SqlConnection(LocalSettings.ConnectString);
				try
				{
					sqlConnection.Open();
					System.Data.SqlClient.SqlCommand sqlCommand = sqlConnection.CreateCommand();
					// The warehouse is checked inside the try, so its CustomException goes through
					// the generic catch and is rethrown unchanged.
					if (this.cmbKho.EditValue is System.Guid == false || (System.Guid)this.cmbKho.EditValue == Guid.Empty)
						throw new CustomException("Chưa chọn kho xuất", ExceptionType.InvalidInputInfo);
					string strCheckKhongDuHang = "Không đủ hàng để xuất:" + "\r\n";
					decimal decimalSoLuongTon;
					foreach (DataRow dataRow in this._GridDataSouce.Rows)
					{
						if (dataRow["VatTuHangHoa1ID"] is System.Guid)
						{
							// Stock is computed up to one second before the invoice date, so
							// documents at exactly that moment are not counted.
							decimalSoLuongTon = Lists.TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(sqlCommand, dateNgay.DateTime.AddSeconds(-1), (Guid)this.cmbKho.EditValue, (Guid)dataRow["VatTuHangHoa1ID"]).SoLuong;
							// Each item whose stock is below the row's quantity adds its name and
							// stock, with at most one decimal place, to one combined message.
							if (decimalSoLuongTon < (decimal)dataRow["Value1"]) strCheckKhongDuHang += " '" + Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)dataRow["VatTuHangHoa1ID"]).Ten + "'. SL tồn: " + decimalSoLuongTon.ToString("0.#") + "\r\n";
						}
					}
					// The message is thrown only when at least one line was appended after the
					// header.
					if (strCheckKhongDuHang != "Không đủ hàng để xuất:" + "\r\n" && strCheckKhongDuHang != "")
						throw new CustomException(strCheckKhongDuHang, ExceptionType.GeneralUserError);
				}
				catch (System.Data.SqlClient.SqlException exception)
				{
					throw new CustomException(CustomException.GetSqlExceptionMessage(exception));
				}
				catch (Exception ex)
				{
					// A CustomException passes through as it is; any other exception is replaced
					// by a plain Exception carrying only its message.
					if (ex is CustomException) throw ex;
					else throw new Exception(ex.Message);
				}
				finally
				{
					sqlConnection.Close();
				}
				return true;
			}
		}
		#endregion


		#region  gán thuộc tính của chứng từ

		/// <summary>
		///hàm lấy dữ liệu từ giao diện để gán vào các biến  hàm lấy được đó
		/// </summary>
		protected override void SetChungTuProperties()
		{
			// The base call runs first, so the values set below override whatever it assigned.
			base.SetChungTuProperties();
			SqlConnection sqlConnection = new SqlConnection(LocalSettings.ConnectString);
			try
			{
				sqlConnection.Open();
				System.Data.SqlClient.SqlCommand sqlCommand = sqlConnection.CreateCommand();

				// DinhKhoan is forced to true only for new invoices; an edited invoice keeps its
				// stored flag.
				if (this._EditState == EditState.CreatingNew)
					this._ChungTu.DinhKhoan = true;
				// When StartWithSoMay holds, SoKhongKemSoMay gets the text cut by
				// CutSoMayWithOutSoChungTu; otherwise it gets the full number.
				if (CommonLib.StartWithSoMay(txtSo.Text))
					_ChungTu.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(txtSo.Text);
				else
					_ChungTu.SoKhongKemSoMay = txtSo.Text;
				_ChungTu.So = txtSo.Text;
				_ChungTu.Text1 = txtSoChungTuGo.Text;
				_ChungTu.Ngay = new NullableDate(this.dateNgay.DateTime);
				_ChungTu.SoChungTuGoc = this.txtSoChungTuGo.Text;	//so chung tu goc
				_ChungTu.DoiTuongNghiepVu1ID = (Guid)this.cmbDoiTuong.EditValue;
				_ChungTu.TenNguoiThucHien = this.txtTenDoiTuong.Text;	//ten doi tuong
				_ChungTu.DienGiai = this.txtLyDo.Text;
				_ChungTu.Kho1ID = (Guid)this.cmbKho.EditValue;
				_ChungTu.TaiKhoan1ID = (Guid)this.cmbTaiKhoanNo.EditValue;
				_ChungTu.TaiKhoan2ID = (Guid)this.cmbTaiKhoanVat.EditValue;
				// The discount and revenue accounts come from the default-account configuration by
				// property key, not from the form.
				_ChungTu.TaiKhoan3ID = (System.Guid)Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("ChietKhauThuongMai");
				_ChungTu.TaiKhoan4ID = (System.Guid)Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("DoanhThuBanHangVaCungCapDichVu");
				_ChungTu.ThueSuat1ID = (Guid)this.cmbThueSuat.EditValue;
				_ChungTu.TienTeID = (Guid)this.cmbTienTe.EditValue;
				_ChungTu.TyGiaThucTe = (decimal)this.txtTyGia.EditValue;	//ty gia


				ThueSuat thueSuat = Lists.DanhMucThueSuat.Instance.GetByID((Guid)this.cmbThueSuat.EditValue);
				// If the VAT box holds a decimal, Value1 is the pre-tax goods amount; otherwise it
				// falls back to the full total.
				if (this.txtTienVatNT.EditValue != null && (this.txtTienVatNT.EditValue is decimal))
					_ChungTu.Value1 = (decimal)this.txtTienHangNT.EditValue;
				else
					_ChungTu.Value1 = (decimal)this.txtSoTienNT.EditValue;
				_ChungTu.Value8 = (decimal)this.txtTienChietKhauNT.EditValue;
				_ChungTu.Value5 = (decimal)this.txtTienVatNT.EditValue;
				_ChungTu.Value11 = (decimal)this.txtTongSoLuong.EditValue;	//tong sô lương
				_ChungTu.Value13 = (decimal)this.txtTienTheoGiaBiaNT.EditValue;	//tien theo gia bia


				_ChungTu.SoTienNT = (decimal)this.txtSoTienNT.EditValue;
				_ChungTu.PhuongThucThanhToanMuaBanHangID = (Guid)cmbPhuongThucThanhToan.EditValue;
				if (this.nmrSoNgayThanhToan.Text != "")
					this._ChungTu.SoNgayThanhToan = Convert.ToInt32(this.nmrSoNgayThanhToan.Text);
				// The invoice's own line items are cleared on each save, and Text2 is rebuilt
				// below from the slip number.
				this._ChungTu.DanhSachKhoanMuc.Clear();
				this._ChungTu.Text2 = "";
				#region  khi lay xong thi set cho phieu xuat kho



				// The slip is filled only when the grid has rows; with no rows it keeps its
				// previous values.
				if (this._GridDataSouce.Rows.Count != 0)
				{
					PhuongThucThanhToanBanHang phuongthucThanhToan = Lists.DanhMucPhuongThucThanhToanBanHang.Instance.GetByID((Guid)cmbPhuongThucThanhToan.EditValue);
					// Payment methods are matched by code TIENMAT, TM, CHUYENKHOAN or CK, or by
					// name; matching is case-insensitive and trims spaces. A match marks both
					// documents as paid, with the invoice itself as the payment document.
					if (phuongthucThanhToan != null && (phuongthucThanhToan.Ma.Trim().ToUpper() == "TIENMAT" || phuongthucThanhToan.Ma.Trim().ToUpper() == "TM" || phuongthucThanhToan.Ten.Trim().ToUpper() == "TIỀN MẶT"
						|| phuongthucThanhToan.Ma.Trim().ToUpper() == "CHUYENKHOAN" || phuongthucThanhToan.Ma.Trim().ToUpper() == "CK" || phuongthucThanhToan.Ten.Trim().ToUpper() == "CHUYỂN KHOẢN")
						)
					{
						_ChungTu.DaThanhToan = true;
						_ChungTu.ChungTuThanhToanID = _ChungTu.ChungTuID;
						this._PhieuXuatKho.DaThanhToan = _ChungTu.DaThanhToan;
						this._PhieuXuatKho.ChungTuThanhToanID = _ChungTu.ChungTuThanhToanID;
					}
					else
					{
						// For other methods, the paid flag is cleared only when the invoice was
						// marked as paying itself, so a link to a separate payment document stays.
						if (this._ChungTu.ChungTuThanhToanID == this._ChungTu.ChungTuID)
						{
							_ChungTu.DaThanhToan = false;
							_ChungTu.ChungTuThanhToanID = Guid.Empty;
							this._PhieuXuatKho.DaThanhToan = _ChungTu.DaThanhToan;
							this._PhieuXuatKho.ChungTuThanhToanID = Guid.Empty;
						}
					}
					DoiTuongNghiepVu doituongnghiepvu = Lists.DanhMucDoiTuongNghiepVu.Instance.GetByID(this._ChungTu.DoiTuongNghiepVu1ID);
					// DoiTuongNghiepVu2ID is not set in this method, so whatever _ChungTu already
					// holds is looked up.
					DoiTuongNghiepVu doituongnghiepvu2 = Lists.DanhMucDoiTuongNghiepVu.Instance.GetByID(this._ChungTu.DoiTuongNghiepVu2ID);
					if (doituongnghiepvu != null && doituongnghiepvu.Ma != null)
						this._PhieuXuatKho.MaDoiTuongNghiepVu1 = doituongnghiepvu.Ma;
					if (doituongnghiepvu2 != null && doituongnghiepvu2.Ma != null)
						this._PhieuXuatKho.MaDoiTuongNghiepVu2 = doituongnghiepvu2.Ma;
					// The slip type is looked up by the code "PhieuXuatKho" each time, and the
					// slip gets no accounting entry of its own (DinhKhoan false).
					this._PhieuXuatKho.LoaiChungTuID = ((DoiTuong)Lists.DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho")).ID;	//Loai chung tu
					this._PhieuXuatKho.DinhKhoan = false;
					this._PhieuXuatKho.So = this.txtSoPhieu.Text;
					if (CommonLib.StartWithSoMay(txtSoPhieu.Text))
						_PhieuXuatKho.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(txtSoPhieu.Text);
					else
						_PhieuXuatKho.SoKhongKemSoMay = txtSoPhieu.Text;
					this._PhieuXuatKho.Ngay = new NullableDate(this.dateNgayPhieu.DateTime);
					_PhieuXuatKho.SoChungTuGoc = this.txtSo.Text;	//So chung tu go dung luon so hoa don
					_PhieuXuatKho.DoiTuongNghiepVu1ID = (Guid)this.cmbDoiTuong.EditValue;
					_PhieuXuatKho.TenNguoiThucHien = this.txtTenDoiTuong.Text;
					_PhieuXuatKho.DienGiai = this.txtLyDo.Text;
					_PhieuXuatKho.TienTeID = (Guid)this.cmbTienTe.EditValue;
					_PhieuXuatKho.TyGiaThucTe = (decimal)this.txtTyGia.EditValue;//Ty gia

					// Both the foreign and the converted amounts take the same slip total,
					// whatever the exchange rate is.
					this._PhieuXuatKho.DataRow["SoTienNT"] = (decimal)this.txtSoTienNTPhieu.EditValue;//So tien
					this._PhieuXuatKho.DataRow["SoTienQD"] = (decimal)this.txtSoTienNTPhieu.EditValue;//So tien
					this._PhieuXuatKho.Kho1ID = (Guid)this.cmbKho.EditValue;
					this._PhieuXuatKho.TaiKhoan1ID = (Guid)this.cmbTaiKhoanGiaVon.EditValue;
					this._PhieuXuatKho.TaiKhoan2ID = (Guid)this.cmbTaiKhoanKho.EditValue;

					// The issue type is the record with IsBuildInRecord set to true.
					this._PhieuXuatKho.DangXuatID = ((DoiTuong)Lists.DanhMucDangXuat.Instance.GetByProperty("IsBuildInRecord", true)).ID;	// dang xuat
					this._PhieuXuatKho.Value13 = (decimal)this.txtTienTheoGiaBiaNT.EditValue;	//tien theo gia bia
					this._PhieuXuatKho.ThueSuat1ID = this._ChungTu.ThueSuat1ID;

					if (this.nmrSoNgayThanhToan.Text != "")
						this._PhieuXuatKho.SoNgayThanhToan = Convert.ToInt32(this.nmrSoNgayThanhToan.Text);
					Lists.Store store = Lists.DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID);
					// For a store whose name contains "VALRAREL", the slip copies the invoice's tax,
					// pre-tax amount and description.
					if (store.Ten.ToUpper().Contains("VALRAREL"))
					{
						_PhieuXuatKho.Value5 = _ChungTu.Value5;
						_PhieuXuatKho.Value1 = _ChungTu.Value1;
						_PhieuXuatKho.DienGiai = _ChungTu.DienGiai;
					}
					// Text2 was emptied above, so it ends up as the slip number followed by a
					// space.
					this._ChungTu.Text2 += this.txtSoPhieu.Text + " ";
				}
				#endregion
				#region  tinh vat tu hang hoa theo thu tu




				try
				{
					// Line items are ordered by their row index in the grid view, so the current
					// sort of the view decides the order. If a product appears in two rows, its
					// items take the later index.
					for (int i = 0; i < this.customGridKhoanMuc.gridViewKhoanMuc.DataRowCount; i++)
					{
						DataRow rowKhoanMuc = this.customGridKhoanMuc.gridViewKhoanMuc.GetDataRow(i);
						foreach (KhoanMucChungTu khoanMuc in this._PhieuXuatKho.DanhSachKhoanMuc)
						{
							// A DBNull product ID fails this cast, and the failure is rethrown as
							// a plain Exception.
							if (khoanMuc.VatTuHangHoa1ID == (System.Guid)rowKhoanMuc["VatTuHangHoa1ID"] && khoanMuc.ThuTuKhoanMucTrongChungTu != i) khoanMuc.ThuTuKhoanMucTrongChungTu = i;
						}
					}
				}
				catch (Exception exx)
				{
					// As in the outer catch, CustomException passes through and any other
					// exception is reduced to its message.
					if (exx is CustomException) throw exx;
					throw new Exception(exx.Message);
				}
				#endregion
			}
			catch (System.Data.SqlClient.SqlException exception)
			{
				throw new CustomException(CustomException.GetSqlExceptionMessage(exception));
			}
			catch (Exception exx)
			{
				if (exx is CustomException) throw exx;
				throw new Exception(exx.Message);
			}
			finally
			{
				sqlConnection.Close();
			}
		}
		#endregion

		#region  hàm kiểm tra xem giá đã được nhớ chưa

		/// <summary>
		/// hàm kiểm tra xem có đủ điều kiện để nhớ giá không
		/// </summary>
		/// <returns></returns>
		public bool CheckNeedInfoForNhoGia()
		{
			// When the order-tool detail table has rows, no partner is needed; otherwise a partner
			// must be selected.
			if (_DataTableDetailCongCuDatHang != null && this._DataTableDetailCongCuDatHang.Rows.Count > 0)
				return true;
			else
				if (this.cmbDoiTuong.EditValue == null || (System.Guid)this.cmbDoiTuong.EditValue == System.Guid.Empty)
				{
					return false;
				}
				else
					return true;
		}
		#endregion

		#region  ham xuat excel



		protected void ExportExcelSilent()
		{
			// PreparingTableForExportExcel fills the data set; only its "MauNhapHoaDon" table is
			// written out.
			System.Data.DataSet dataSet = new System.Data.DataSet();
			ExportToExcel.PreparingTableForExportExcel(ref dataSet);
			System.Data.DataTable dataTable = dataSet.Tables["DanhMucHangHoa"];
			System.Data.DataTable dataTable2 = dataSet.Tables["MauNhapHoaDon"];

			string block1 = "";
			string block2 = "";
			string block3 = "";
			string block4 = "";
			string block5 = "";
			string block7 = "";
			string block8 = "";
			string block9 = "";
			decimal decimalGiaVon = 0;
			decimal decimalSoLuongBan = 0;
			decimal decimalTienMua = 0;
			decimal decimalGiamGia = 0;
			decimal decimalGiaMua = 0;
			decimal decimalGiaBan = 0;
			decimal decimalVat = 0;
			foreach (DataRow dataRow in this._GridDataSouce.Rows)
			{

				// Rows whose product ID is not found are skipped.
				VatTuHangHoa vt = Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)dataRow["VatTuHangHoa1ID"]);
				if (vt != null)
				{
					block1 = vt.Ma;
					block2 = Lists.DanhMucNhomVatTuHangHoa.Instance.GetByID(((DoiTuong)Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)dataRow["VatTuHangHoa1ID"]).NhomVatTuHangHoa).ID).Ma;
					block3 = Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)dataRow["VatTuHangHoa1ID"]).Ten;
					// These casts run outside the try, so a row with a DBNull value in any of
					// these columns stops the export.
					decimalVat = (decimal)dataRow["Value12"];
					decimalSoLuongBan = (decimal)dataRow["Value1"];
					decimalTienMua = (decimal)dataRow["Value6"];
					decimalGiamGia = (decimal)dataRow["Value8"];
					try
					{
						// Each added row holds the product code, quantity, Value6 and Value8. A
						// failed add is ignored and the loop continues.
						dataTable2.Rows.Add(block1, decimalSoLuongBan, decimalTienMua, decimalGiamGia);
					}

					catch (Exception)
					{
					}
				}

			}
			// Date parts are not zero-padded, so a time of 14:07 becomes "14h7".
			string tenFileExcel = string.Format("{0}-{1}-{2}_{3}h{4}", this.dateNgay.DateTime.Day, this.dateNgay.DateTime.Month,this.dateNgay.DateTime.Year, this.dateNgay.DateTime.Hour, this.dateNgay.DateTime.Minute);
			// The workbook name joins the invoice number, the date text, the partner, the payment
			// method, the tax rate and the reason with underscores.
			string wb = string.Format("{0}_{1}_{2}_{3}_{4}_{5}", this.txtSo.Text.Trim(), tenFileExcel, this.cmbDoiTuong.Text.Trim(), this.cmbPhuongThucThanhToan.Text.Trim(), this.cmbThueSuat.Text.Trim(), this.txtLyDo.Text.Trim());


			try
			{

				// Any error during the export is ignored, so no message is shown if it fails.
				ExportToExcel.ExportDataToExcelSilent(dataTable2, wb);

			}
			catch (Exception)
			{
			}

		}
		#endregion
	}
}
