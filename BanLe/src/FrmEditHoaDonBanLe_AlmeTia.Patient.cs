/*
 * Code for the retail invoice form, covering the patient, prescription and stock parts. It builds
 * voucher numbers from the numbering setting and checks them against the database. It fills the
 * item lookups and shows stock for the chosen warehouse. It copies prescribed items from a clinic
 * exam record or paraclinical slip into the first dependent voucher, spreads a total discount over
 * the grid rows, and stores or opens an attached prescription image. UpdateCmbSoKham is the shared
 * step that rebuilds both the record lookup and the item lookups. The radio buttons and the
 * refresh button trigger it.
 */
using System;
using System.Data;
using System.Data.SqlClient;  
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GeneralLibs;
using Vouchers;
using Lists;
namespace BanLe
{
	public partial class FrmEditHoaDonBanLe_AlmeTia: BasicForms.FrmBase
	{
		#region Function	
		/// <summary>
		/// Maps the configured numbering mode to the two flags passed to GetSoChungTuMacDinh.
		/// FixTrongCode passes the caller's flag for both. TangTheoTungSoMay passes true/true.
		/// TangTheoToanBoHeThong_KhongCoSoMay passes false/false. TangTheoToanBoHeThong_CoSoMay and
		/// any other mode pass true/false.
		/// </summary>
		public string GenerateSoChungTuFromConfigInCauHinhKhac(Guid loaiChungTuID, string prefix, int noDigits, bool tangTheoTungSoMay_ChiDungKhiChonFixTrongCode)
		{
			try
			{
				if (GeneralLibs.Config.CachSinhSoChungTu == CachSinhSoChungTu.FixTrongCode)
					return GeneralLibs.CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode);
				else if (GeneralLibs.Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoTungSoMay)
					return GeneralLibs.CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, true, true);
				else if (GeneralLibs.Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_KhongCoSoMay)
					return GeneralLibs.CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, false, false);
				else if (GeneralLibs.Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay)
					return GeneralLibs.CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, true, false);
				else
					return GeneralLibs.CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, true, false);
			}
			catch (SqlException ex)
			{
				// SQL errors are rethrown as CustomException with a readable message. Any other
				// failure yields an empty number instead of an exception.
				throw new GeneralLibs.CustomException(GeneralLibs.CustomException.GetSqlExceptionMessage(ex));
			}
			catch (Exception)
			{
				return "";
			}
		}
		/// <summary>
		/// Returns true when another voucher in the configured financial year already uses the same
		/// number without its machine part. The current voucher's own ID is excluded, so re-saving
		/// it does not count as a clash.
		/// </summary>
		public bool CheckExistedSoChungTuKhongKemSoMayInDB(string soChungTu,Guid chungTuID)
		{			
			SqlConnection sqlCn = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
			try
			{
				sqlCn.Open();
				// Numbers carrying a machine prefix are cut down to the bare part before matching,
				// because the query compares the SoKhongKemSoMay column.
				if (GeneralLibs.CommonLib.StartWithSoMay(soChungTu))
					soChungTu = GeneralLibs.CommonLib.CutSoMayWithOutSoChungTu(soChungTu);				
				SqlCommand sqlCm = sqlCn.CreateCommand();
				sqlCm.CommandText = "SELECT * FROM ChungTu WHERE DATEPART(yyyy, Ngay) = @NamTaiChinh AND SoKhongKemSoMay = @SoChungTu AND ChungTuID <> @ChungTuID";
				sqlCm.Parameters.AddWithValue("@NamTaiChinh", GeneralLibs.Config.NamTaiChinh);
				sqlCm.Parameters.AddWithValue("@SoChungTu", (object)soChungTu ?? DBNull.Value);
				sqlCm.Parameters.AddWithValue("@ChungTuID", chungTuID);
				SqlDataReader thisReader = sqlCm.ExecuteReader();
				// Any single matching row is enough; the row's content is not read.
				if (thisReader.Read())
					return true;
				return false;
			}
			finally
			{
				// The connection is closed in finally, so it is released whether the query returns
				// or throws.
				sqlCn.Close();
			}
		}
		/// <summary>
		/// Acts only when the conflicting voucher is the original one. It replaces txtSo with the
		/// number raised by a step of 1, either after a Yes to the prompt or directly when
		/// showQuestion is false.
		/// </summary>
		private void FrmEditRelativeChungTu_ResolveConflictSoChungTu(string soChungTu, bool isChungTuGoc, bool showQuestion)
		{
			try
			{
				if (isChungTuGoc)
				{
					if (showQuestion)
					{
						if (MessageBox.Show(string.Format("Đã có chứng từ số {0} cùng năm tài chính tồn tại trong CSDL.\nBạn có muốn tự động tăng số chứng từ lên 1 đơn vị không?", soChungTu), "Thông báo",
							MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
						{
							txtSo.EditValue = CommonLib.TangSoChungTuTuDong(soChungTu, 1);
						}
					}
					else
					{
						txtSo.EditValue = CommonLib.TangSoChungTuTuDong(soChungTu, 1);
					}
				}			
			}
			catch (Exception ex)
			{
				BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
			}
		}
		private void cmbMaHang_RequireShowThongTinTonKho(object sender, System.Guid vatTuHangHoaID)
		{
			// Stock is only shown once a non-empty warehouse Guid is selected; otherwise the event
			// is ignored.
			if (!(cmbKho.EditValue is System.Guid) || (System.Guid)cmbKho.EditValue == System.Guid.Empty)
				return;
			try
			{
				// Exceptions rethrown by TinhToanVaHienThiTon are caught here and shown to the
				// user.
				TinhToanVaHienThiTon((System.Guid)cmbKho.EditValue, vatTuHangHoaID);
			}
			catch (System.Exception ex)
			{
				BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
			}
		}
		private void cmbMaHang_RequireHideThongTinTonKho(object sender)
		{
			lblThongTinTonKho.Visible = false;
		}
		private void customGridKhoanMuc_RequireShowThongTinTonKho(object sender, System.Guid vatTuHangHoaID)
		{
			// Same warehouse guard as the combo handler, so grid and combo show stock the same
			// way.
			if (!(cmbKho.EditValue is System.Guid) || (System.Guid)cmbKho.EditValue == System.Guid.Empty)
				return;
			try
			{
				TinhToanVaHienThiTon((System.Guid)cmbKho.EditValue, vatTuHangHoaID);
			}
			catch (System.Exception ex)
			{
				BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
			}
		}
		private void customGridKhoanMuc_RequireHideThongTinTonKho(object sender)
		{
			lblThongTinTonKho.Visible = false; ;
		}
		/// <summary>
		/// Shows total stock for the item and stock in the given warehouse. Both are counted from
		/// the latest closing up to one second before the voucher date.
		/// </summary>
		private void TinhToanVaHienThiTon(System.Guid khoID, System.Guid vatTuHangHoaID)
		{
			if (khoID == System.Guid.Empty || vatTuHangHoaID == System.Guid.Empty)
				return;
			// For a new voucher the date is first reset to the system time, so stock is counted up
			// to now rather than to a stale form date.
			if (_EditState == GeneralLibs.EditState.CreatingNew)
				dateNgay.EditValue = GeneralLibs.CommonLib.GetSystemDateTime();
			SqlConnection sqlCn = new System.Data.SqlClient.SqlConnection(GeneralLibs.LocalSettings.ConnectString);
			try
			{
				sqlCn.Open();
				System.Data.SqlClient.SqlCommand sqlCm = sqlCn.CreateCommand();
				VatTuHangHoa hangHoa = Lists.DanhMucVatTuHangHoa.Instance.GetByID(vatTuHangHoaID);
				TonKho tonhienco = Lists.TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(sqlCm, this.dateNgay.DateTime.AddSeconds(-1), khoID, vatTuHangHoaID);
				TonKho tongton = Lists.TonKho.CalculateTongTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVao(sqlCm, this.dateNgay.DateTime.AddSeconds(-1), vatTuHangHoaID);
				TonKho tongnhap = Lists.TonKho.CalculateTongMuaTheoThoiDiemKhoaSoGanNhat(sqlCm, this.dateNgay.DateTime.AddSeconds(-1), vatTuHangHoaID);
				TonKho tongxuat = Lists.TonKho.CalculateTongBanTheoThoiDiemKhoaSoGanNhat(sqlCm, this.dateNgay.DateTime.AddSeconds(-1), vatTuHangHoaID);
				// Quantities are cast to int, so fractional stock is truncated: 12.7 displays as
				// 12.
				lblThongTinTonKho.Text = string.Format(" Tổng tồn: {0} |  Tồn tại quầy: {1}",(int) tongton.SoLuong, (int)tonhienco.SoLuong);
				lblThongTinTonKho.Visible = true;
			}
			catch (System.Data.SqlClient.SqlException ex)
			{

				// SQL errors become CustomException. Other non-custom errors are rethrown as a
				// plain Exception carrying only the message, and the callers show them.
				throw new GeneralLibs.CustomException(GeneralLibs.CustomException.GetSqlExceptionMessage(ex));
			}
			catch (System.Exception ex)
			{
				if (ex is GeneralLibs.CustomException) throw ex;
				else throw new Exception(ex.Message);
			}
			finally
			{
				sqlCn.Close();
			}
        }
		#endregion		
		#region UI controls event
		private void customGridKhoanMuc_XoaKhoanMuc(object sender, DataRow row)
		{
			try
			{
				// Deletes the removed grid row from the database straight away through the
				// voucher's item list.
				this._ChungTu.DanhSachKhoanMuc.DeleteSingleKhoanMucFromDB(row);
			}
			catch (Exception ex)
			{
				BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
			}
		}
		private void nmrTuoi_TextChanged(object sender, EventArgs e)
		{
			try
			{
				// TryParse sets Tuoi to 0 when the text is not a number, so an empty field also
				// counts as age 6 or under.
				System.Int32 Tuoi = -1;
				Int32.TryParse(nmrTuoi.Text, out Tuoi);
				// The guardian field is editable only for ages 6 or under. For example, "5"
				// unlocks it and "7" makes it read-only.
				if (Tuoi <= 6)
					txtNguoiGiamHo.Properties.ReadOnly = false;
				else
					txtNguoiGiamHo.Properties.ReadOnly = true;				
			}
			catch (Exception ex)
			{
				BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
			}
		}
		private void chkIsETC_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// The image attach and view buttons appear only for ETC sales.
				btnLuuAnh.Visible = chkIsETC.Checked;
				btnXemAnh.Visible = chkIsETC.Checked;
				// Unchecked uses the OTC item list; checked uses the non-OTC list. The same choice
				// is repeated below for the grid lookup.
				if (!chkIsETC.Checked)
					this.cmbMaHang.DataSource = ((Lists.DanhMucDoiTuong)Lists.DanhMucVatTuHangHoa.GetDanhMucHangHoaForOTC()).DataView;
				else this.cmbMaHang.DataSource = ((Lists.DanhMucDoiTuong)Lists.DanhMucVatTuHangHoa.GetDanhMucHangHoaForNoneOTC()).DataView;
				CustomControls.DataForGrid dataForGrid = null;
				dataForGrid = new global::CustomControls.DataForGrid();
				customGridKhoanMuc.PopupHeight = 297;
				customGridKhoanMuc.PopupWidth = 550;
				if (!chkIsETC.Checked)
					dataForGrid.DataSource = ((Lists.DanhMucDoiTuong)Lists.DanhMucVatTuHangHoa.GetDanhMucHangHoaForOTC()).DataView;
				else dataForGrid.DataSource = ((Lists.DanhMucDoiTuong)Lists.DanhMucVatTuHangHoa.GetDanhMucHangHoaForNoneOTC()).DataView;
				dataForGrid.AddVisibleColumn("Ma", "Mã", 100, 1);
				dataForGrid.AddVisibleColumn("Ten", "Tên", 150, 2);
				dataForGrid.AddVisibleColumn("HoatChat", "Hoạt chất", 150, 3);
				dataForGrid.AddVisibleColumn("GiaBia", "Giá bán", 35, 4);
				dataForGrid.DisplayColumn = "Ma";
				dataForGrid.ValueColumn = "ID";
				// The grid's lookup table is cleared before adding under "VatTuHangHoa1ID", so Add
				// does not meet an existing key when the box is toggled again.
				customGridKhoanMuc.HtDataForGrid.Clear();
				customGridKhoanMuc.HtDataForGrid.Add("VatTuHangHoa1ID", dataForGrid);
			}
			catch (Exception ex)
			{
				BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
			}
		}
		#region Lưu và xem ảnh
		/// <summary>
		/// Cancelling the file dialog leaves the stored attachment unchanged.
		/// </summary>
		private void btnLuuAnh_Click(object sender, EventArgs e)
		{
			System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog();
			if (dlg.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
			{				
				CreateAttachment(dlg.FileName);
			}
		}
		private void btnXemAnh_Click(object sender, EventArgs e)
		{
			SaveAttachment();
		}
		// attachment
		private void CreateAttachment(string strFile)
		{
			try
			{
				// Đọc tập tin ảnh vào Stream
				FileStream fStream;
				fStream = new FileStream(strFile, FileMode.Open, FileAccess.Read);
				// The whole file is loaded into memory. A file over Int32.MaxValue bytes makes
				// Convert.ToInt32 throw, and that is shown through the catch.
				int ByteSize = System.Convert.ToInt32(fStream.Length);
				Byte[] bByte = new Byte[ByteSize];
				string[] arrParam = strFile.Split(System.Convert.ToChar("\\"));
				fStream.Read(bByte, 0, ByteSize);
				fStream.Close();
				_ChungTu.AnhHoaDon = bByte;
				// Only the last segment after a backslash is kept as the image name.
				_ChungTu.TenAnh  = arrParam[arrParam.Length - 1];
			}
			catch (Exception ex)
			{
				BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
			}
		}
		private void SaveAttachment()
		{
			try
			{
				#region Lưu ảnh
				// The type name check treats a database null as no image, as does a zero-length
				// array.
				if (_ChungTu.AnhHoaDon.GetType().ToString() == "System.DBNull" || _ChungTu.AnhHoaDon.Length == 0)
				{
					System.Windows.Forms.MessageBox.Show("Hóa đơn này không có đơn thuốc lưu kèm");
					return;
				}
				byte[] bImage = _ChungTu.AnhHoaDon;
				string strPath = "";
				// The file goes to AnhKemHoaDon under the startup folder, named as voucher number,
				// a dash, then the stored image name. FileMode.Create overwrites an earlier export
				// of the same voucher.
				strPath = System.Windows.Forms.Application.StartupPath + string.Format("\\AnhKemHoaDon\\{0}-{1}", _ChungTu.So ,_ChungTu.TenAnh);
				string Folder = System.Windows.Forms.Application.StartupPath + "\\AnhKemHoaDon";
				if (!System.IO.Directory.Exists(Folder))
				{
					System.IO.Directory.CreateDirectory(Folder);
				}
				System.IO.FileStream fs = new System.IO.FileStream(strPath, FileMode.Create, System.IO.FileAccess.Write);
				fs.Write(bImage, 0, bImage.Length);
				fs.Close();
				#region Đọc sau khi đã lưu
				try
				{
					if (strPath != "")
					{
						// Opens the saved file with the shell's default program. A failure here
						// only shows its message, and the exported file stays on disk.
						System.Diagnostics.Process.Start(strPath);
					}
				}
				catch (System.Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
				#endregion
				#endregion
			}
			catch (System.Exception ex)
			{
				BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
			}
		}
		#endregion
		#region UI Event
		private void cmbThueSuat_EditValueChanged(object sender, EventArgs e)
		{
			try
			{
				// Runs only while creating a new voucher, and only for a non-empty tax rate.
				if (this._EditState == GeneralLibs.EditState.Modifying || this._EditState == GeneralLibs.EditState.Saved) return;
				if (!(this.cmbThueSuat.EditValue is System.Guid) || (System.Guid)this.cmbThueSuat.EditValue == System.Guid.Empty)
					return;
				BasicForms.FrmProgressBar.StartShowProgress("Đang tính lại thuế suất cho từng hàng hóa");
				foreach (System.Data.DataRow row in this._GridDataSouce.Rows)
				{
					// Each row's Value8 is parsed to decimal and written back through the DataRow
					// setter, so any column-change handling on the grid source runs once per row.
					decimal GiaBan = System.Convert.ToDecimal(row["Value8"].ToString());
					row["Value8"] = GiaBan;
				}
			}
			catch (System.Exception ex)
			{
				BasicForms.FrmExceptionNotifier.Log(ex);
			}
			finally
			{
				// The progress bar is closed in finally, so it does not stay open after an error.
				BasicForms.FrmProgressBar.FinishShowProgress();
			}
		}
		private void btnSinhSoHoaDonNew_Click(object sender, EventArgs e)
		{
			try
			{
				// Fills the number box from the overload taking the voucher type found by code
				// "HoaDonBanLe" and a flag. Errors are only logged.
				txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(Lists.DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);
			}
			catch (System.Exception ex)
			{
				BasicForms.FrmExceptionNotifier.Log(ex);
			}
		}
		private void cmbSoHoSokhamBenh_EditValueChanged(object sender, EventArgs e)
		{
			try
			{
                //Clinic
                if (cmbSoHoSokhamBenh.EditValue != null && (Guid)cmbSoHoSokhamBenh.EditValue != Guid.Empty)
				{
					Guid PhieuDangKiID = Guid.Empty;
                    Guid BacSiID = Guid.Empty;
                    DateTime NgayKeDon = DateTime.MinValue;
                    String ChanDoan = "";
                    DataTable dtExport = new DataTable();

                    HoSoKhamBenh hskb = DanhMucHoSoKhamBenh.GetByID((Guid)cmbSoHoSokhamBenh.EditValue);
                    PhieuCanLamSang pcls = DanhMucPhieuCanLamSang.GetByID((Guid)cmbSoHoSokhamBenh.EditValue);
                    if (hskb != null)
					{
						PhieuDangKiID = hskb.PhieuDangKiID;
                        BacSiID = hskb.BacSiKhamID;
                        ChanDoan = hskb.KetLuan;
                        NgayKeDon = hskb.Ngay;
                        // The exam record's items are loaded before reading its lists. The regular
                        // or herbal list is chosen by the radio buttons; with neither checked,
                        // dtExport stays empty.
                        hskb.LoadKhoanMuc();
                        if (rdoThuocThuong.Checked)
                            dtExport = hskb._DanhSachKhoanMucHoSoKhamBenhClinic.DataTable;
                        if (rdoDongY.Checked)
                            dtExport = hskb._DanhSachKhoanMucHoSoKhamBenhClinicDongY.DataTable;
                    }
                    else if (pcls != null)
					{
						PhieuDangKiID = pcls.PhieuDangKiID;
                        BacSiID = pcls.BacSiThucHienID;
                        ChanDoan = pcls.KetLuan;
                        NgayKeDon = pcls.Ngay;
                        pcls.LoadKhoanMucForKeDonTuCanLamSang();
                        dtExport = pcls._DanhSachKhoanMucHoSoKhamBenhClinic.DataTable;
                    }

                    // Patient data comes through the registration slip referenced by the record,
                    // and the doctor through the user list.
                    Phieu phieu = DanhMucPhieu.GetByID(PhieuDangKiID);
                    BenhNhan benhNhan = DanhMucBenhNhan.GetByID(phieu.BenhNhanID);
                    CustomSecurity.User BS = CustomSecurity.UserList.Instance.GetByID(BacSiID);
                    if (benhNhan != null)
                    {
                        txtHoTenNguoiMua.Text = benhNhan.Ten;
                        nmrTuoi.Text = benhNhan.Tuoi.ToString();
                        txtDiaChi_SDT.Text = benhNhan.DiaChi + " - " + benhNhan.DienThoai;
                        txtGioiTinhBN.Text = benhNhan.GioiTinh;
                    }
                    if (BS != null)
                    {
                        txtHoTenBacSy.Text = BS.FullName;
                        // The prescription date is set only when a doctor was found and the source
                        // record had a date.
                        if (NgayKeDon != DateTime.MinValue)
                            dateEditNgayKeDon.DateTime = NgayKeDon;
                    }
                    txtChuanDoanBacSy.Text = ChanDoan;
                    // The first dependent voucher's items are cleared before copying, so choosing
                    // another record replaces the items rather than appending to them.
                    _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.Clear();
                    foreach (DataRow row in dtExport.Rows)
                    {
                        var khoanMuc = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.CreateNew();

                        khoanMuc.VatTuHangHoa1ID = (Guid)row["VatTuHangHoa1ID"];
                        try
                        {
                            // Usage instructions are optional: a missing column or value leaves
                            // Text1 unset instead of stopping the copy.
                            khoanMuc.Text1 = row["HuongDanSuDung"].ToString();
                        }
                        catch (Exception)
                        {
                        }
                        // The prescribed quantity goes into Value1. The line order is copied only
                        // when the source holds an int.
                        decimal Soluong = CommonLib.ConvertToDecimal(row["SoLuong"]);
                        khoanMuc.Value1 = Soluong;
                        if (row["ThuTuKhoanMucTrongChungTu"] is int)
                            khoanMuc.ThuTuKhoanMucTrongChungTu = (int)row["ThuTuKhoanMucTrongChungTu"];
                        _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.Add(khoanMuc);
                    }
                }
			}
			catch (System.Exception ex)
			{
				BasicForms.FrmExceptionNotifier.Log(ex);
			}
		}
		private void btnCapNhatSKB_Click(object sender, EventArgs e)
		{
            UpdateCmbSoKham();
		}
		private void cmbBenhNhan_EditValueChanged(object sender, EventArgs e)
		{
			try
			{
				// Fills the buyer's name, age, address with phone, and sex from the chosen
				// patient. Any error, such as an unconvertible value, is silently ignored.
				BenhNhan bn = DanhMucBenhNhan.GetByID(CommonLib.ConvertToGuid(cmbBenhNhan.EditValue));
				if (bn != null)
				{
					txtHoTenNguoiMua.Text = bn.Ten;
					nmrTuoi.Text = bn.Tuoi.ToString();
					txtDiaChi_SDT.Text = bn.DiaChi + " - " + bn.DienThoai;
					txtGioiTinhBN.Text = bn.GioiTinh;
				}
			}
			catch (Exception)
			{
			}
		}
		private void rdoDongY_CheckedChanged(object sender, EventArgs e)
		{
			UpdateCmbSoKham();
		}
		private void rdoThuocThuong_CheckedChanged(object sender, EventArgs e)
		{
			UpdateCmbSoKham();
		}
		/// <summary>
		/// Hàm tính chiết khấu toàn phần
		/// </summary>
		private void txtTongChietKhau_KeyUp(object sender, KeyEventArgs e)
		{
			try
			{
				// While typing, _PreventFillTongCong is held true; it is cleared on LostFocus,
				// which then recalculates the totals once.
				_PreventFillTongCong = true;
				decimal clTongCK = 0;
				decimal clTongCK_bonus = 0;
				decimal clTong = 0;
				decimal clTongCong = 0;
				if (this.txtTongChietKhau.EditValue != null && this.txtTongChietKhau.EditValue.ToString().Trim() != "") clTongCK = Convert.ToDecimal(this.txtTongChietKhau.EditValue.ToString().Trim());
				if (this.txtTongGiaBia.EditValue != null && this.txtTongGiaBia.EditValue.ToString().Trim() != "") clTongCK_bonus = Convert.ToDecimal(this.txtTongGiaBia.EditValue.ToString().Trim());
				if (this.txtTongSoTien.EditValue != null && this.txtTongSoTien.EditValue.ToString().Trim() != "") clTongCong = Convert.ToDecimal(this.txtTongSoTien.EditValue.ToString().Trim());
				// The typed discount is turned into a percentage of the total list price and
				// written to every row's Value8. For example, 50,000 off a 1,000,000 list total
				// gives 5. A zero list total skips the update, avoiding division by zero;
				// non-numeric text throws and is shown.
				if (clTongCK_bonus != 0)
				{
					clTong = clTongCK * 100 / clTongCK_bonus;
					foreach (DataRow dr in _GridDataSouce.Rows)
					{
						dr["Value8"] = clTong;
					}
				}
			}
			catch (Exception ex)
			{
				BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
			}
		}
		private void txtTongChietKhau_LostFocus(object sender, EventArgs e)
		{
			_PreventFillTongCong = false;
			FillTongCong();
		}	
		#endregion
		private void UpdateCmbSoKham()
		{
			try
			{
				BasicForms.FrmProgressBar.StartShowProgress("Đang cập nhật");
				#region Clinic
				// Regular medicines list exam records and paraclinical slips that have prescribed
				// items, newest first. Herbal lists only exam records with herbal items. Each
				// row's ID column is the combo value, and the other two ID columns say which kind
				// it is.
				string sql = "";
                if (rdoThuocThuong.Checked)
                sql = @"SELECT ID, ID HoSoKhamBenhID, NULL PhieuCanLamSangID, Ma, Ngay FROM Clinic_HoSoKhamBenh WHERE ID IN (SELECT HoSoKhamBenhID FROM Clinic_KhoanMucHoSoKhamBenh) 
UNION ALL
SELECT ID, NULL, ID, Ma, Ngay FROM Clinic_PhieuCanLamSang WHERE ID IN (SELECT PhieuCanLamSangID FROM Clinic_KhoanMucHoSoKhamBenh) ORDER BY Ngay DESC 
";
                else
                    sql = @"SELECT ID, ID HoSoKhamBenhID, NULL PhieuCanLamSangID, Ma, Ngay FROM Clinic_HoSoKhamBenh WHERE ID IN (SELECT HoSoKhamBenhID FROM Clinic_KhoanMucHoSoKhamBenhDongY)  ORDER BY Ngay DESC 
";
                cmbSoHoSokhamBenh.DataSource = GeneralLibs.CommonLib.GetDataBySql(sql).DefaultView;
				cmbSoHoSokhamBenh.DisplayColumn = "Ma";
				cmbSoHoSokhamBenh.ValueColumn = "ID";
				cmbSoHoSokhamBenh.AddVisibleColumn("Ma", "Mã", 200, 1);
				cmbSoHoSokhamBenh.AddVisibleColumn("Ngay", "Ngay", 320, 2);
				#endregion

			}
			catch (Exception)
			{
			}

			// A separate try block, so a failure building the record lookup does not stop the item
			// lookups from being rebuilt.
			try
			{
				#region Phần mềm bán lẻ
				DataView dvMaHang = null;
				// Without a ConnectionStringPMThuoc, the in-use item list without supplies is
				// always used. With it, herbal keeps that list and regular uses the prescribing
				// item table.
				if (GeneralLibs.Config.ConnectionStringPMThuoc == "")
				{
					dvMaHang = ((Lists.DanhMucDoiTuong)Lists.DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDungKHONGKemVatTu()).DataView;
				}
				else
				{
					if(rdoDongY.Checked)
						dvMaHang = ((Lists.DanhMucDoiTuong)Lists.DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDungKHONGKemVatTu()).DataView;
					else
						dvMaHang = Lists.DanhMucVatTuHangHoa.VatTuHangHoaForKerDon.DefaultView;
				}
				this.cmbMaHang.DataSource = dvMaHang;
				this.cmbMaHang.PopupWidth = 550;
				this.cmbMaHang.PopupHeight = 297;
				this.cmbMaHang.DisplayColumn = "Ma";
				this.cmbMaHang.ValueColumn = "ID";
				this.cmbMaHang.AddVisibleColumn("Ma", "Mã", 120, 1);
				this.cmbMaHang.AddVisibleColumn("Ten", "Tên", 150, 2);
				this.cmbMaHang.AddVisibleColumn("GiaBia", "Giá bán", 35, 4);
				this.cmbMaHang.AddVisibleColumn("HoatChat", "Hoạt chất", 150, 3);
				// Typing numbers to search the item combo follows the configuration setting.
				if (GeneralLibs.Config.SuDungSearchWithNumberChoCombo == SuDungSearchWithNumberChoCombo.DuocPhep)
					this.cmbMaHang.SearchWithNumber = true;
				else
					this.cmbMaHang.SearchWithNumber = false;
				CustomControls.DataForGrid dataForGrid = null;
				dataForGrid = new global::CustomControls.DataForGrid();
				customGridKhoanMuc.PopupHeight = 297;
				customGridKhoanMuc.PopupWidth = 550;
				// The grid lookup shares the same item view as the combo, so both offer the same
				// items.
				dataForGrid.DataSource = dvMaHang;
				dataForGrid.AddVisibleColumn("Ma", "Mã", 100, 1);
				dataForGrid.AddVisibleColumn("Ten", "Tên", 150, 2);
				dataForGrid.AddVisibleColumn("HoatChat", "Hoạt chất", 150, 3);
				dataForGrid.AddVisibleColumn("GiaBia", "Giá bán", 35, 4);
				dataForGrid.DisplayColumn = "Ma";
				dataForGrid.ValueColumn = "ID";
				 // The old entry is removed before Add, so repeated refreshes do not meet a
				 // duplicate key.
				 if(customGridKhoanMuc.HtDataForGrid.ContainsKey("VatTuHangHoa1ID"))
				    customGridKhoanMuc.HtDataForGrid.Clear();
				customGridKhoanMuc.HtDataForGrid.Add("VatTuHangHoa1ID", dataForGrid);
				#endregion
			}
			catch (Exception)
			{
			}
			finally
			{
				BasicForms.FrmProgressBar.FinishShowProgress();
			}
		}
		#endregion		
		protected override void Dispose(bool disposing)
		{
			// Releases the designer's components before the base form is disposed.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
    }
}
