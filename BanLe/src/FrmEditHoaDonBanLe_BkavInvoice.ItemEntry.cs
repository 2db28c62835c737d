/*
 * Handles item entry and payment on a retail invoice form. Entering a product code and pressing
 * Enter (cmbMaHang_KeyPress or ChooseHangHoaByEnterKey) finds the in-use item by code. It then
 * raises Value1 on that item's existing line in the first dependent voucher, or adds a new line
 * with quantity 1; TruSoLuongBangPhimTat walks the same line list to lower a quantity, and both
 * paths tag lblThongTinTonKho with an "SL+" or "SL-" prefix. Change due follows the total and
 * tendered amounts, and changing the warehouse saves it locally and regenerates the voucher number
 * through GenerateSoChungTuFromConfigInCauHinhKhac. A timer reloads the item catalogue, at most
 * once every three minutes, while a new invoice is being created.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ServiceModel;
using System.Data.SqlClient;
using System.Runtime;
using Microsoft.Office.Interop.Excel;

using Vouchers;
using Lists;
using BasicForms;
using CustomControls;

// New reference
using DevExpress.XtraGrid.Views.Grid;
using System.Linq;
using System.Threading;

using KHUYENMAI = KhuyenMai;
using KhuyenMai;

using System.Data;
namespace BanLe
{
	public partial class FrmEditHoaDonBanLe_BkavInvoice : FrmBase
	{
		private OnVoucherChanged n;
		private OnRequestAddNew o;
		/// <summary>
		/// Opens its own connection only when both IDs are non-empty; otherwise both ref arguments
		/// are left as passed in. Only tonTaiKhoNay is assigned: stock for that warehouse from the
		/// latest book-closing point up to the form's date.
		/// </summary>
		private void TinhToanTon(Guid khoID, Guid vatTuHangHoaID, ref TonKho tonTaiKhoNay, ref TonKho tonToanBo)
		{
			SqlConnection cn = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
			try
			{
				if (khoID!=Guid.Empty && vatTuHangHoaID!=Guid.Empty)
				{
					cn.Open();
					SqlCommand cmd = cn.CreateCommand();

					VatTuHangHoa vattu = DanhMucVatTuHangHoa.Instance.GetByID(vatTuHangHoaID);

					tonTaiKhoNay = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(cmd, dateNgay.DateTime, khoID, vatTuHangHoaID);
				}
			}
			catch (SqlException ex)
			{
				// SQL errors reach the caller as CustomException, carrying the text from
				// GetSqlExceptionMessage.
				throw new GeneralLibs.CustomException(GeneralLibs.CustomException.GetSqlExceptionMessage(ex));
			}
			catch (Exception ex)
			{
				// A CustomException passes through as is; any other exception is rethrown as a
				// plain Exception that keeps only its message.
				if (ex is GeneralLibs.CustomException) throw ex;

				throw new Exception(ex.Message);
			}
			finally
			{
				// Runs on every path, including when Open was never called; closing an unopened
				// SqlConnection does not throw.
				cn.Close();
			}
		}
		/// <summary>
		/// Shows the difference between tendered and total as a positive amount, with the label
		/// naming which way it goes. Example: total 150000 and tendered 200000 give 50000 "Tiền
		/// thừa"; tendered 100000 gives 50000 "Tiền thiếu". Equal amounts count as change of 0.
		/// Nothing happens unless both values are boxed decimals.
		/// </summary>
		private void txtTongSoTien_EditValueChanged(object sender, EventArgs e)
		{
			try
			{
				if (txtSoTienKhachDua.EditValue is decimal && txtTongSoTien.EditValue is decimal)
				{
					if (((decimal)txtSoTienKhachDua.EditValue) >= ((decimal)txtTongSoTien.EditValue))
					{
						lblTienThua.Text = "Tiền thừa";
						txtSoTienTraLai.EditValue = (((decimal)txtSoTienKhachDua.EditValue) - ((decimal)txtTongSoTien.EditValue));
					}
					else
					{
						lblTienThua.Text = "Tiền thiếu ";
						txtSoTienTraLai.EditValue = (((decimal)txtTongSoTien.EditValue) - ((decimal)txtSoTienKhachDua.EditValue));
					}
				}
			}
			catch (Exception ex)
			{
				FrmExceptionNotifier.ShowAndLog(ex);
			}
		}
		/// <summary>
		/// Same calculation as the total's handler, and it also colours the result: sky blue when
		/// there is change, light salmon when money is still owed.
		/// </summary>
		private void txtSoTienKhachDua_EditValueChanged(object sender, EventArgs e)
		{
			try
			{
				if (txtSoTienKhachDua.EditValue is decimal && txtTongSoTien.EditValue is decimal)
				{
					if (((decimal)txtSoTienKhachDua.EditValue) >= ((decimal)txtTongSoTien.EditValue))
					{
						lblTienThua.Text = "Tiền thừa";
						txtSoTienTraLai.EditValue = (((decimal)txtSoTienKhachDua.EditValue) - ((decimal)txtTongSoTien.EditValue));
						txtSoTienTraLai.BackColor = Color.SkyBlue;
					}
					else
					{
						lblTienThua.Text = "Tiền thiếu ";
						txtSoTienTraLai.EditValue = (((decimal)txtTongSoTien.EditValue) - ((decimal)txtSoTienKhachDua.EditValue));
						txtSoTienTraLai.BackColor = Color.LightSalmon;
					}
				}
			}
			catch (Exception ex)
			{
				FrmExceptionNotifier.ShowAndLog(ex);
			}
		}
		private void btnThongKe_Click(object sender, EventArgs e)
		{
			try
			{
				ThongKeBanHangLe.FrmThongKeBanLeVB f = new ThongKeBanHangLe.FrmThongKeBanLeVB();
				f.Show();
			}
			catch (Exception ex)
			{
				FrmExceptionNotifier.ShowAndLog(ex);
			}
		}
		private void cmbDoiTuong_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter (character 13) is turned into a Tab keystroke, so focus moves to the next
			// control.
			if (e.KeyChar == 13)
			{
				SendKeys.Send("{TAB}");
			}
		}
		private void cmbKho_EditValueChanged(object sender, EventArgs e)
		{
			try
			{
				// Saves the chosen warehouse to the local settings file only when it is a
				// non-empty Guid that differs from the stored one, so the form can reopen with the
				// last warehouse.
				if (cmbKho.EditValue is Guid && ((Guid)cmbKho.EditValue) != Guid.Empty && ((Guid)cmbKho.EditValue) != GeneralLibs.LocalSettings.HeThong.KhoID)
				{
					GeneralLibs.LocalSettings.HeThong.KhoID = (Guid)cmbKho.EditValue;
					GeneralLibs.LocalSettings.HeThong.Save2File();
				}
				// A cleared combo is set to Guid.Empty so that the Guid cast on the next line does
				// not fail on null.
				if (cmbKho.Text == "" && cmbKho.EditValue == null)
					cmbKho.EditValue = Guid.Empty;
				Lists.Kho kho = DanhMucKho.Instance.GetByID((Guid)cmbKho.EditValue);
				Lists.Store store = Lists.DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID);
				// tìm các store valrarel
				if (store.Ten.ToUpper().Contains("VALRAREL"))
				{
					if (kho != null)
						txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe")).ID, kho.Ma + "BL", 7, true);
					else
						txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe")).ID, true);
				}
				else
					txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe")).ID, true);
			}
			catch (Exception ex)
			{
				FrmExceptionNotifier.ShowAndLog(ex);
			}
		}
		/// <summary>
		/// Looks the item up by the cmbMaHang text, or by txtMaHang when CheckStoreName("THENAME")
		/// is true. Only the first line holding that item is touched, and the method returns after
		/// it whether or not it lowered the quantity.
		/// </summary>
		private void TruSoLuongBangPhimTat()
		{
			var vattu = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);
			if (DanhMucStore.CheckStoreName("THENAME"))
			{
				vattu = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(txtMaHang.Text);
			}
			if (vattu != null)
			{
				foreach (KhoanMucChungTu item in _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
				{
					if (item.VatTuHangHoa1ID == vattu.ID)
					{
						// Quantity only goes down while above 1, so this shortcut never takes a
						// line below 1.
						if (item.Value1 > 1)
						{
							item.Value1--;
							#region Sua modify hien thi ton kho
							// A label that already carries the tag has "SL+" swapped for "SL-"; an
							// untagged one gets a prefix, so "Tồn: 5" becomes "SL- | Tồn: 5".
							if (lblThongTinTonKho.Text.Contains("SL"))
								lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL+", "SL-");
							else if (!lblThongTinTonKho.Text.Contains("SL-"))
								lblThongTinTonKho.Text = string.Format("SL- | {0}", lblThongTinTonKho.Text);
							#endregion
						}
						return;
					}
				}
			}
		}
		private void cmbMaHang_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				// Works only while a new invoice is being created. A missing warehouse triggers
				// the warning on every key, before the Enter check.
				if (_EditState == GeneralLibs.EditState.CreatingNew)
				{
					if (!(cmbKho.EditValue is Guid) || ((Guid)cmbKho.EditValue) == Guid.Empty)
					{
						FrmWarning.Show("Thông báo", "Chưa chọn kho.");
						return;
					}
					//Nếu Key là phím Enter thì bắt đầu tìm theo mã hàng 
					if (e.KeyChar == 13)
					{
						VatTuHangHoa vattu = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);
						if (vattu != null && (_ChungTu != null))
						{

							// Finds an existing line for the scanned item, so scanning the same
							// code twice gives one line with quantity 2 rather than two lines.
							DataRow[] r = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Select("VatTuHangHoa1ID = '" + vattu.ID.ToString() + "'");
							if (r.Length > 0)
							{
								// A non-decimal value such as DBNull is reset to 0 before the
								// increment.
								if (!(r[0]["Value1"] is decimal)) r[0]["Value1"] = 0;
								r[0]["Value1"] = (decimal)r[0]["Value1"] + 1;
								#region Sua modify hien thi ton kho
								if (lblThongTinTonKho.Text.Contains("SL"))
									lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL-", "SL+");
								else if (!lblThongTinTonKho.Text.Contains("SL+"))
									lblThongTinTonKho.Text = string.Format("SL+ | {0}", lblThongTinTonKho.Text);
								#endregion
								return;
							}

							// New lines start at quantity 1 when the default Value1 converts to 0.
							KhoanMucChungTu khoanMuc = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.CreateNew();
							khoanMuc.VatTuHangHoa1ID = vattu.ID;
							if (GeneralLibs.CommonLib.convertInt(khoanMuc.Value1) == 0)
								khoanMuc.Value1 = 1;
							_ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.Add(khoanMuc);
						}
						else if (vattu == null)
						{
							// For an unknown code, stores without the name marker only get a
							// message. Stores with it are offered the quick-create dialog when
							// DuocPhepTaoHangMoiBanLe equals KhongDuocPhep; any other setting only
							// shows the message.
							Store store = Lists.DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID);

							if (!store.Ten.ToUpper().Contains("VALRAREL"))
							{
								MessageBox.Show("Hàng hóa chưa có trong danh mục.");
								cmbMaHang.Focus();

								cmbMaHang.Select();
								if (txtMaHang.Visible)
								{
									txtMaHang.Focus();
									txtMaHang.SelectAll();
								}
							}
							else
							{
								if (GeneralLibs.Config.DuocPhepTaoHangMoiBanLe
									== GeneralLibs.DuocPhepTaoMoiHangHoaTrongManHinhBanLeHayKhong.KhongDuocPhep)
								{
									if (MessageBox.Show("Hàng hóa chưa có trong danh mục.\n Bạn có muốn nhập hàng hóa mới",
										"Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Hand)
										== System.Windows.Forms.DialogResult.Yes)
									{
										ListForms.VatTuHangHoa.FrmEditHangHoa_RutGonChoBanLe f =
											new ListForms.VatTuHangHoa.FrmEditHangHoa_RutGonChoBanLe(
												cmbMaHang.Text, "Nhập tên hàng hóa vào đây");

										if (f.ShowDialog() == DialogResult.OK)
										{
											Lists.VatTuHangHoa returnVTHH = (VatTuHangHoa)f.DoiTuong;
											// The created item's ID is written to
											// cmbMaHang.EditValue, which fires
											// cmbMaHang_EditValueChanged; no invoice line is added
											// here.
											cmbMaHang.EditValue = returnVTHH.ID;
										}
										else
										{
											// If the dialog is cancelled, focus moves on with a
											// Tab keystroke.
											SendKeys.Send("{TAB}");
										}

									}

								}
								else
								{
									MessageBox.Show("Hàng hóa chưa có trong danh mục.");
									cmbMaHang.Focus();

									cmbMaHang.Select();
									if (txtMaHang.Visible)
									{
										txtMaHang.Focus();
										txtMaHang.SelectAll();
									}
								}
							}
						}
						cmbMaHang.Select();
					}
				}
			}
			catch (Exception ex)
			{
				FrmExceptionNotifier.ShowAndLog(ex);
			}
		}
		private void cmbMaHang_EditValueChanged(object sender, EventArgs e)
		{
			try
			{
				// Checks only Guid values. An ID missing from the catalogue shows a message and
				// puts focus back on the code entry box.
				if (cmbMaHang.EditValue is Guid)
				{
					VatTuHangHoa vattu = DanhMucVatTuHangHoa.Instance.GetByID((Guid)cmbMaHang.EditValue);
					if (vattu == null)
					{
						MessageBox.Show("Hàng hóa chưa có trong danh mục");
						cmbMaHang.Focus();
						cmbMaHang.Select();
						if (txtMaHang.Visible)
						{
							txtMaHang.Focus();
							txtMaHang.SelectAll();
						}
					}
				}
			}
			catch (Exception ex)
			{
				FrmExceptionNotifier.ShowAndLog(ex);
			}
		}
		/// <summary>
		/// Same entry flow as cmbMaHang_KeyPress, but it reads the code from txtMaHang and takes
		/// the key as an int so it can be called from other handlers. It also focuses the grid row
		/// of a matched line and returns focus to the code box after every outcome.
		/// </summary>
		private void ChooseHangHoaByEnterKey(int KeyChar)
		{
			try
			{
				if (_EditState == GeneralLibs.EditState.CreatingNew)
				{
					if (!(cmbKho.EditValue is Guid) || ((Guid)cmbKho.EditValue) == Guid.Empty)
					{
						FrmWarning.Show("Thông báo", "Chưa chọn kho.");
						return;
					}
					//Nếu Key là phím Enter thì bắt đầu tìm theo mã hàng 
					if (KeyChar == 13)
					{
						VatTuHangHoa vattu = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(txtMaHang.Text);
						if (vattu != null && (_ChungTu != null))
						{

							DataRow[] r = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Select("VatTuHangHoa1ID = '" + vattu.ID.ToString() + "'");

							// When no row matched, r[0] throws inside this try and indexRow stays
							// -1, so no grid row is focused.
							int indexRow = -1;
							try
							{
								indexRow = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Rows.IndexOf(r[0]);
							}
							catch (Exception)
							{

							}
							if (r.Length > 0)
							{
								if (!(r[0]["Value1"] is decimal)) r[0]["Value1"] = 0;
								r[0]["Value1"] = (decimal)r[0]["Value1"] + 1;
								if (indexRow > -1)
								{
									// GetRowHandle turns the data-table index into the grid's row
									// handle, so the incremented line becomes the focused row.
									customGridKhoanMuc.gridViewKhoanMuc.FocusedRowHandle = customGridKhoanMuc.gridViewKhoanMuc.GetRowHandle(indexRow);
									cmbMaHang.Focus();
									cmbMaHang.Select();
									if (txtMaHang.Visible)
									{
										txtMaHang.Focus();
										txtMaHang.SelectAll();
									}
								}

								#region Sua modify hien thi ton kho
								if (lblThongTinTonKho.Text.Contains("SL"))
								{
									lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL-", "SL+");
								}
								else if (!lblThongTinTonKho.Text.Contains("SL+"))
									lblThongTinTonKho.Text = string.Format("SL+ | {0}", lblThongTinTonKho.Text);
								#endregion
								return;
							}

							KhoanMucChungTu khoanMuc = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.CreateNew();
							khoanMuc.VatTuHangHoa1ID = vattu.ID;
							if (GeneralLibs.CommonLib.convertInt(khoanMuc.Value1) == 0)
								khoanMuc.Value1 = 1;
							_ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.Add(khoanMuc);
							cmbMaHang.Focus();
							cmbMaHang.Select();
							if (txtMaHang.Visible)
							{
								txtMaHang.Focus();
								txtMaHang.SelectAll();
							}
						}
						else if (vattu == null)
						{
							Store store = Lists.DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID);

							// For stores whose name does not contain "VALRAREL", an unknown code is
							// only reported. For those that do, the option to create the item on
							// the spot depends on the DuocPhepTaoHangMoiBanLe setting.
							if (!store.Ten.ToUpper().Contains("VALRAREL"))
							{
								MessageBox.Show("Hàng hóa chưa có trong danh mục.");
								cmbMaHang.Focus();

								cmbMaHang.Select();
								if (txtMaHang.Visible)
								{
									txtMaHang.Focus();
									txtMaHang.SelectAll();
								}
							}
							else
							{
								if (GeneralLibs.Config.DuocPhepTaoHangMoiBanLe
									== GeneralLibs.DuocPhepTaoMoiHangHoaTrongManHinhBanLeHayKhong.KhongDuocPhep)
								{
									if (MessageBox.Show("Hàng hóa chưa có trong danh mục.\n Bạn có muốn nhập hàng hóa mới",
										"Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Hand)
										== System.Windows.Forms.DialogResult.Yes)
									{
										ListForms.VatTuHangHoa.FrmEditHangHoa_RutGonChoBanLe f =
											new ListForms.VatTuHangHoa.FrmEditHangHoa_RutGonChoBanLe(
												txtMaHang.Text, "Nhập tên hàng hóa vào đây");

										if (f.ShowDialog() == DialogResult.OK)
										{
											Lists.VatTuHangHoa returnVTHH = (VatTuHangHoa)f.DoiTuong;
											// On OK the new item's code goes into txtMaHang; the
											// line is only added when Enter is pressed again.
											txtMaHang.Text = returnVTHH.Ma;
										}
										else
										{
											SendKeys.Send("{TAB}");
										}

									}
									cmbMaHang.Focus();
									cmbMaHang.Select();
									if (txtMaHang.Visible)
									{
										txtMaHang.Focus();
										txtMaHang.SelectAll();
									}
								}
								else
								{
									MessageBox.Show("Hàng hóa chưa có trong danh mục.");
									cmbMaHang.Focus();

									cmbMaHang.Select();
									if (txtMaHang.Visible)
									{
										txtMaHang.Focus();
										txtMaHang.SelectAll();
									}
								}
							}
						}
						cmbMaHang.Focus();
						cmbMaHang.Select();
						if (txtMaHang.Visible)
						{
							txtMaHang.Focus();
							txtMaHang.SelectAll();
						}
					}
				}
			}
			catch (Exception ex)
			{
				FrmExceptionNotifier.ShowAndLog(ex);
			}
		}
		private void ReloadDanhMuc()
		{
			try
			{
				// Set first, so the three-minute gate in btnReload_Click counts from the start of
				// this reload.
				_TimeReloadLatest = DateTime.Now;

				// Off the UI thread, the catalogue loads synchronously through Invoke. On the UI
				// thread it loads on a new background thread so the form stays responsive.
				if (this.InvokeRequired)
					this.Invoke((MethodInvoker)(() =>
					{
						DanhMucVatTuHangHoa.Instance.LoadFromDB();
					}));
				else
				{
					Thread t = new Thread(new ThreadStart(DanhMucVatTuHangHoa.Instance.LoadFromDB));
					t.Start();
				}
			}
			catch (Exception ex)
			{
				// If starting the load fails, the catalogue is loaded synchronously under the
				// progress bar; the finally block closes the bar on every path.
				FrmProgressBar.StartShowProgress();
				DanhMucVatTuHangHoa.Instance.LoadFromDB();
			}
			finally
			{
				FrmProgressBar.FinishShowProgress();
			}
		}
		private void btnReload_Click(object sender, EventArgs e)
		{
			try
			{
				// Example: a click two minutes after the last reload does nothing; one at three
				// minutes or later reloads.
				if ((DateTime.Now - _TimeReloadLatest).TotalMinutes >= 3)
				{
					// The invoice-side catalogue reload runs only when an invoice user name is
					// configured.
					if (GeneralLibs.LocalSettings.UserNameInvoice != "")
						DanhMucVatTuHangHoa.ThreadReloadDanhMucInvoice(this);
					ReloadDanhMuc();
				}
			}
			catch (Exception ex)
			{
				FrmExceptionNotifier.ShowAndLog(ex);
			}
		}
		private void timer_Tick(object sender, EventArgs e)
		{
			try
			{
				// Timer reloads happen only while creating a new invoice, and they go through the
				// same three-minute gate as the button.
				if (_EditState == GeneralLibs.EditState.CreatingNew)
				{
					btnReload_Click(null, null);
				}
			}
			catch (Exception ex)
			{
				FrmExceptionNotifier.ShowAndLog(ex);
			}
		}
		private void timerKhuyenMai_Tick(object sender, EventArgs e)
		{

			try
			{
			}
			catch (Exception ex)
			{
				FrmExceptionNotifier.ShowAndLog(ex);
			}
		}

		private void cmbDoiTuong_EditValueChanged(object sender, EventArgs e)
		{
			// A change of customer is routed through the promotion timer's handler.
			timerKhuyenMai_Tick(null, null);
		}
		private void btnTinhGiaXuatKho_Click(object sender, EventArgs e)
		{
			try
			{
				FrmProgressBar.StartShowProgress();
				FrmProgressBar.Status = "Đang tính giá vốn hàng xuất kho";
				ThoiDiemKhoaSo tdks = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoGanNhat(dateNgay.DateTime);
				try
				{
					int _soMatHang = 0;
					foreach (KhoanMucChungTu item in _ChungTu.DanhSachKhoanMuc)
					{
						// Cost price (Value2) is recomputed only for lines that are added or
						// modified; unchanged lines keep their stored value but still count in the
						// progress text, such as "Đã tính 3/10".
						if (!(item.DataRow.RowState == DataRowState.Unchanged))
						{
							// Needs a warehouse selected, since a null value makes the Guid cast
							// throw; that error reaches the outer handler, which closes the
							// progress bar and shows it.
							item.Value2 = TonKho.GetGiaVon(item.VatTuHangHoa1ID, (Guid)cmbKho.EditValue, dateNgay.DateTime, item.Value1);
						}
						_soMatHang++;
						FrmProgressBar.Status = string.Format("Đã tính {0}/{1}", _soMatHang, _ChungTu.DanhSachKhoanMuc.Count);
					}
				}
				catch (SqlException ex)
				{
					throw new GeneralLibs.CustomException(GeneralLibs.CustomException.GetSqlExceptionMessage(ex));
				}
				catch (Exception ex)
				{
					if (ex is GeneralLibs.CustomException) throw ex;

					throw new Exception(ex.Message);
				}

				// On the success path the progress bar closes here; when an exception is shown,
				// the handler closes it.
				FrmProgressBar.FinishShowProgress();
			}
			catch (Exception ex)
			{
				FrmProgressBar.FinishShowProgress();
				FrmExceptionNotifier.ShowAndLog(ex);
			}
		}

		/// <summary>
		/// Picks the two flags for GetSoChungTuMacDinh from CachSinhSoChungTu: FixTrongCode passes
		/// the caller's flag for both, TangTheoTungSoMay passes true/true,
		/// TangTheoToanBoHeThong_KhongCoSoMay false/false, and TangTheoToanBoHeThong_CoSoMay
		/// true/false. Any other mode, or any non-SQL error, yields an empty string; SQL errors
		/// become CustomException.
		/// </summary>
		public string GenerateSoChungTuFromConfigInCauHinhKhac(Guid loaiChungTuID, bool tangTheoTungSoMay_ChiDungKhiChonFixTrongCode)
		{
			try
			{
				if (GeneralLibs.Config.CachSinhSoChungTu == GeneralLibs.CachSinhSoChungTu.FixTrongCode)
				{
					return GeneralLibs.CommonLib.GetSoChungTuMacDinh(loaiChungTuID, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode);
				}
				if (GeneralLibs.Config.CachSinhSoChungTu == GeneralLibs.CachSinhSoChungTu.TangTheoTungSoMay)
				{
					return GeneralLibs.CommonLib.GetSoChungTuMacDinh(loaiChungTuID, true, true);
				}
				if (GeneralLibs.Config.CachSinhSoChungTu == GeneralLibs.CachSinhSoChungTu.TangTheoToanBoHeThong_KhongCoSoMay)
				{
					return GeneralLibs.CommonLib.GetSoChungTuMacDinh(loaiChungTuID, false, false);
				}
				if (GeneralLibs.Config.CachSinhSoChungTu == GeneralLibs.CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay)
				{
					return GeneralLibs.CommonLib.GetSoChungTuMacDinh(loaiChungTuID, true, false);
				}
				return "";
			}
			catch (SqlException ex)
			{
				throw new GeneralLibs.CustomException(GeneralLibs.CustomException.GetSqlExceptionMessage(ex));
			}
			catch (Exception ex)
			{
				return "";
			}
		}
		/// <summary>
		/// Same mode-to-flag mapping as the overload above, but it also passes a prefix and a digit
		/// count, as used for warehouse-based numbers.
		/// </summary>
		public string GenerateSoChungTuFromConfigInCauHinhKhac(Guid loaiChungTuID, string prefix, int noDigits, bool tangTheoTungSoMay_ChiDungKhiChonFixTrongCode)
		{
			try
			{
				if (GeneralLibs.Config.CachSinhSoChungTu == GeneralLibs.CachSinhSoChungTu.FixTrongCode)
				{
					return GeneralLibs.CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode);
				}
				if (GeneralLibs.Config.CachSinhSoChungTu == GeneralLibs.CachSinhSoChungTu.TangTheoTungSoMay)
				{
					return GeneralLibs.CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, true, true);
				}
				if (GeneralLibs.Config.CachSinhSoChungTu == GeneralLibs.CachSinhSoChungTu.TangTheoToanBoHeThong_KhongCoSoMay)
				{
					return GeneralLibs.CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, false, false);
				}
				if (GeneralLibs.Config.CachSinhSoChungTu == GeneralLibs.CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay)
				{
					return GeneralLibs.CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, true, false);
				}
				return "";
			}
			catch (SqlException ex)
			{
				throw new GeneralLibs.CustomException(GeneralLibs.CustomException.GetSqlExceptionMessage(ex));
			}
			catch (Exception ex)
			{
				return "";
			}
		}
		/// <summary>
		/// Returns true when another voucher in the configured fiscal year already has this number
		/// without its machine prefix. The voucher with chungTuID is left out of the check, so
		/// re-saving a voucher does not clash with itself.
		/// </summary>
		public bool CheckExistedSoChungTuKhongKemSoMayInDB(string soChungTu, Guid chungTuID)
		{
			SqlConnection cn = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
			try
			{
				cn.Open();
				// Numbers that start with a machine prefix have it cut off first, so they are
				// compared in the same form as the SoKhongKemSoMay column.
				if (GeneralLibs.CommonLib.StartWithSoMay(soChungTu))
					soChungTu = GeneralLibs.CommonLib.CutSoMayWithOutSoChungTu(soChungTu);
				SqlCommand cmd = cn.CreateCommand();
				cmd.CommandText = "SELECT * FROM ChungTu WHERE DATEPART(yyyy, Ngay) = @NamTaiChinh AND SoKhongKemSoMay = @SoKhongKemSoMay AND ChungTuID <> @ChungTuID";
				cmd.Parameters.AddWithValue("@NamTaiChinh", GeneralLibs.Config.NamTaiChinh);
				// A null number is sent as an empty string, because AddWithValue would otherwise
				// get a null parameter value.
				cmd.Parameters.AddWithValue("@SoKhongKemSoMay", (object)soChungTu ?? string.Empty);
				cmd.Parameters.AddWithValue("@ChungTuID", chungTuID);
				SqlDataReader r = cmd.ExecuteReader();
				if (r.Read())
					return true;
				return false;
			}
			finally
			{
				cn.Close();
			}
		}
		private void FrmEditRelativeChungTu_ResolveConflictSoChungTu(string soChungTu, bool isChungTuGoc, bool showQuestion)
		{
		}

	}
}
