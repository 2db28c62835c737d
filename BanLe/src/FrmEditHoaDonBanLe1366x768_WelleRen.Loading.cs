/*
 * Sets up a retail sales-invoice editing form and maps its keyboard shortcuts. Each constructor
 * loads the list of "HoaDonBanLe" vouchers for a date window and creates a SQL connection and
 * command. The Load handler then fills the lookup combos and either creates a new invoice with a
 * dependent "PhieuXuatKho" voucher or copies an existing invoice's fields into the controls. In
 * both cases the line grid is bound to the dependent voucher's line-item table. SetEditState
 * switches the buttons between editing and saved modes, and ProcessCmdKey sends function keys to
 * reset, save, reload, total and print actions.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BasicForms;
using CustomControls;
using GeneralLibs;
using Lists;
using KhuyenMai;
using System.Data.SqlClient;
using System.Data;
using Vouchers;
using Excel = Microsoft.Office.Interop.Excel;

namespace BanLe
{
	/// <summary>
	/// Description of FrmEditHoaDonBanLe1366x768.
	/// </summary>
	public partial class FrmEditHoaDonBanLe1366x768_WelleRen : FrmBase
	{
		/// <summary>
		/// Subscribing reads the delegate held in aq, combines the new handler into it and swaps
		/// the result in with CompareExchange; the loop repeats until no other thread has changed
		/// aq between the read and the swap.
		/// </summary>
		public event OnVoucherChanged VoucherChanged {
			add {
				OnVoucherChanged oldvalue;
				OnVoucherChanged tmp = aq;
				do {
					oldvalue = tmp;
					OnVoucherChanged newValue = (OnVoucherChanged) Delegate.Combine(oldvalue, value);
					// CompareExchange returns what aq held at the moment of the swap; if that
					// differs from the snapshot, another subscriber changed it, so the loop
					// retries starting from that newer value.
					tmp = System.Threading.Interlocked.CompareExchange(ref aq, newValue, oldvalue);
				} while ((object)tmp != (object)oldvalue);
			}
			// Unsubscribing uses the same retry loop with Delegate.Remove; removing a handler that
			// was never added returns the list unchanged, and the swap still succeeds.
			remove {
				OnVoucherChanged oldvalue;
				OnVoucherChanged tmp = aq;
				do {
					oldvalue = tmp;
					OnVoucherChanged newValue = (OnVoucherChanged) Delegate.Remove(oldvalue, value);
					tmp = System.Threading.Interlocked.CompareExchange(ref aq, newValue, oldvalue);
				} while ((object)tmp != (object)oldvalue);
			}
		}
		/// <summary>
		/// Same lock-free subscribe and unsubscribe pattern as VoucherChanged, applied to ar.
		/// </summary>
		public event OnRequestAddNew RequestAddNew {
			add {
				OnRequestAddNew oldvalue;
				OnRequestAddNew tmp = ar;
				do {
					oldvalue = tmp;
					OnRequestAddNew newValue = (OnRequestAddNew) Delegate.Combine(oldvalue, value);
					tmp = System.Threading.Interlocked.CompareExchange(ref ar, newValue, oldvalue);
				} while ((object)tmp != (object)oldvalue);
			}
			remove {
				OnRequestAddNew oldvalue;
				OnRequestAddNew tmp = ar;
				do {
					oldvalue = tmp;
					OnRequestAddNew newValue = (OnRequestAddNew) Delegate.Remove(oldvalue, value);
					tmp = System.Threading.Interlocked.CompareExchange(ref ar, newValue, oldvalue);
				} while ((object)tmp != (object)oldvalue);
			}
		}
		#region VoucherManager
		/// <summary>
		/// Mô tả cho thuộc tính Voucher
		/// </summary>
		public DanhSachChungTu DanhSachChungTu {
			get {
				return _DanhSachChungTu;
			}
			set {
				_DanhSachChungTu = value;
			}
		}
		/// <summary>
		/// Mô tả cho thuộc tính Voucher
		/// </summary>
		public ChungTu ChungTu {
			get {
				return _ChungTu;
			}
			set {
				_ChungTu = value;
			}
		}
		public EditState EditState {
			get {
				return _EditState;
			}
			set {
				_EditState = value;
			}
		}
		#endregion
		/// <summary>
		/// Returns the grid's DataSource only when it is a DataTable and null otherwise, so callers
		/// must check for null, for example before Load has bound a table.
		/// </summary>
		System.Data.DataTable _GridDataSouce {
			get {
				if (customGridKhoanMuc.DataSource is System.Data.DataTable)
					return customGridKhoanMuc.DataSource as System.Data.DataTable;
				else
					return null;
			}
		}

		private System.ComponentModel.IContainer components = null;
		
		//Block kiểm tra hàng tồn âm
		bool _AllowSave = true;
		bool _AllowShowMessageXuatHangAm = true;
		DataRow _DetectedHangTonAm = null;
		ChuongTrinhKhuyenMai _ActiveChuongTrinhKhuyenMai = null;
        /// <summary>
        /// Starts at DateTime.MinValue, which is earlier than any real timestamp.
        /// </summary>
        private DateTime _TimeReloadLatest = DateTime.MinValue;
        bool _PreventFillTongCong = false;
		
		/// <summary>
		/// Số lượng trước khi chọn, dùng cho trường hợp xuất bán mà nó còn nằm trong kiểm kê
		/// </summary>
		protected decimal _SoLuongOld = 0M;
		protected decimal _TongSoLuong = 0M;
		
		/// <summary>
		/// The field initializer runs before either constructor body; it looks up the store for
		/// Config.StoreID, and the F2 handler reads its Ten.
		/// </summary>
		Lists.Store _Store = DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID);
		
        /// <summary>
        /// The uppercase store name is computed once, when the form is created.
        /// </summary>
        string _TenStoreUpper = DanhMucStore.Instance.StoreNameUpper();
        /// <summary>
        /// This constructor is used for a new invoice; _ChungTu stays null, so Load takes the
        /// create-new branch.
        /// </summary>
        public FrmEditHoaDonBanLe1366x768_WelleRen()
		{
			try {
				InitializeComponent();
				DieuKienTimKiemChungTu dk = new DieuKienTimKiemChungTu();
				dk.LoaiChungTu = DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe");
				// The window starts at 00:00:01 on the date of five minutes ago, so just after
				// midnight it still begins on the previous day.
				DateTime temp = DateTime.Now.AddMinutes(-5);
				dk.TuNgay = new NullableDate(new DateTime(temp.Year, temp.Month, temp.Day,0,0,1));
				DateTime today = CommonLib.GetSystemDateTime();
				// The window ends at 23:59:59 on 31 December of the system date's year.
				dk.DenNgay = new NullableDate(new DateTime(today.Date.Year, 12, 31, 23,59,59));
				_DanhSachChungTu = new DanhSachChungTu();
				// Load's new-invoice branch creates the new voucher from this list.
				_DanhSachChungTu.LoadFromDB(dk.BuildSqlStatement(1000000, 1));
				// The connection is only constructed here and is not opened.
				con = new SqlConnection(LocalSettings.ConnectString);
				cmd = con.CreateCommand();
			} catch (Exception ex) {
				FrmExceptionNotifier.ShowAndLog(ex);
			}
		}
		/// <summary>
		/// This constructor is used to edit a given voucher; Load takes the existing-invoice branch
		/// unless its ChungTuID is Guid.Empty.
		/// </summary>
		public FrmEditHoaDonBanLe1366x768_WelleRen(ChungTu chungTu)
		{
			try {
				InitializeComponent();
				_ChungTu = chungTu;
				DieuKienTimKiemChungTu dk = new DieuKienTimKiemChungTu();
				dk.LoaiChungTu = DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe");
				DateTime temp = DateTime.Now.AddMinutes(-5);
				dk.TuNgay = new NullableDate(new DateTime(temp.Year, temp.Month, temp.Day, 0, 0, 1));
				DateTime today = CommonLib.GetSystemDateTime();
				dk.DenNgay = new NullableDate(new DateTime(today.Date.Year, 12, 31, 23, 59, 59));
				_DanhSachChungTu = new DanhSachChungTu();
				_DanhSachChungTu.LoadFromDB(dk.BuildSqlStatement(1000000, 1));
				con = new SqlConnection(LocalSettings.ConnectString);
				cmd = con.CreateCommand();
			} catch (Exception ex) {
				FrmExceptionNotifier.ShowAndLog(ex);
			}
		}
		void FrmEditHoaDonBanLe1366x768_WelleRen_Load(object sender, EventArgs e)


		{
			// Returns early in the designer, where none of the lists or settings below are
			// available.
			if (DesignMode) return;
            CommonLib.ShowMainMonitor(this);
            SetReadOnlyThongTinPhieu(false);
            
            // The clinic record controls show only when a clinic connection string is configured.
            if (Config.ConnectionStringPMPhongKham == "")
            {
                lblSoKham.Visible = cmbSoHoSokhamBenh.Visible = btnCapNhatSKB.Visible = false;
            }
            else
            {
                lblSoKham.Visible = cmbSoHoSokhamBenh.Visible = btnCapNhatSKB.Visible = true;
            }
            

            // For one store-name match, the invoice date is locked unless the user is "SupAdmin",
            // has an "Admin" role key, or has a user name containing "QUANLY".
            if (DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN"))
            {
                if (CustomSecurity.User.CurUser.UserName == "SupAdmin" || CustomSecurity.User.CurUser.RoleList.ContainsKey("Admin") || CustomSecurity.User.CurUser.UserName.ToUpper().Contains("QUANLY"))
                {

                }
                else
                {
                    dateNgay.Enabled = false;
                }
            }

            // Because the box is unchecked here, both catalogue choices below bind the OTC list;
            // an existing invoice's IsETC is applied only later.
            chkIsETC.Checked = false;
			timerKhuyenMai.Interval = 1000;
			try
			{
				int fontSize = 12;
				customGridKhoanMuc.gridViewKhoanMuc.Appearance.HeaderPanel.Font = new System.Drawing.Font("Arial", fontSize, FontStyle.Bold);
				customGridKhoanMuc.gridViewKhoanMuc.Appearance.Row.Font = new System.Drawing.Font("Arial", fontSize, FontStyle.Bold);
				txtNguoiGiamHo.Properties.ReadOnly = true;
				FrmProgressBar.StartShowProgress();
				lblTenCuaHang.Text = string.Format("{0}, {1}", GeneralLibs.Config.TenDoanhNghiep, GeneralLibs.Config.DiaChi);
				cmbDoiTuong.DataSource = DanhMucDoiTuongNghiepVu.Instance.DataView;
				cmbDoiTuong.DisplayColumn = "Ten";
				cmbDoiTuong.ValueColumn = "ID";
				cmbDoiTuong.AddVisibleColumn("Ma", "Mã");
				cmbDoiTuong.AddVisibleColumn("Ten", "Tên");
				cmbKho.DataSource = DanhMucKho.Instance.DataView;
				cmbKho.DisplayColumn = "Ten";
				cmbKho.ValueColumn = "ID";
				cmbKho.AddVisibleColumn("Ma", "Mã");
				cmbKho.AddVisibleColumn("Ten", "Tên");
				if (!chkIsETC.Checked)
					cmbMaHang.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaForOTC().DataView;
				else
					cmbMaHang.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaForNoneOTC().DataView;
				cmbMaHang.PopupWidth = 550;
				cmbMaHang.PopupHeight = 297;
				cmbMaHang.DisplayColumn = "Ma";
                cmbMaHang.ValueColumn = "ID";
                // The two branches differ only in the caption of the price column.
                if (DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN"))
                {
                    cmbMaHang.AddVisibleColumn("Ma", "Mã", 120, 1);
                    cmbMaHang.AddVisibleColumn("Ten", "Tên", 150, 2);
                    cmbMaHang.AddVisibleColumn("HoatChat", "Hoạt chất", 150, 3);
                    cmbMaHang.AddVisibleColumn("GiaBia", "Giá bán lẻ", 35, 4);
                }
                else
                {
                    cmbMaHang.AddVisibleColumn("Ma", "Mã", 120, 1);
                    cmbMaHang.AddVisibleColumn("Ten", "Tên", 150, 2);
                    cmbMaHang.AddVisibleColumn("HoatChat", "Hoạt chất", 150, 3);
                    cmbMaHang.AddVisibleColumn("GiaBia", "Giá bán", 35, 4);
                }

                // Number search in the item combo follows the global config flag.
                if (GeneralLibs.Config.SuDungSearchWithNumberChoCombo == SuDungSearchWithNumberChoCombo.DuocPhep)
                    cmbMaHang.SearchWithNumber = true;
                else
                    cmbMaHang.SearchWithNumber = false;

                cmbThueSuat.DataSource = DanhMucThueSuat.Instance.DataView;
				cmbThueSuat.DisplayColumn = "Ma";
				cmbThueSuat.ValueColumn = "ID";
				cmbThueSuat.AddVisibleColumn("Ma", "Mã");
				cmbThueSuat.AddVisibleColumn("Ten", "Tên");

                // Số hồ sơ khám bệnh
                try
                {
                    // Lists clinic records and paraclinical slips that have line items, newest
                    // first; ID is repeated in the column of the source it came from, and the
                    // other column is NULL.
                    string queryString = "SELECT ID, ID HoSoKhamBenhID, NULL PhieuCanLamSangID, Ma, Ngay FROM Clinic_HoSoKhamBenh WHERE ID IN (SELECT HoSoKhamBenhID FROM Clinic_KhoanMucHoSoKhamBenh) \nUNION ALL\nSELECT ID, NULL, ID, Ma, Ngay FROM Clinic_PhieuCanLamSang WHERE ID IN (SELECT PhieuCanLamSangID FROM Clinic_KhoanMucHoSoKhamBenh) ORDER BY Ngay DESC \n";
                    // If the clinic database cannot be reached, the empty catch below lets the
                    // form continue with this combo unbound.
                    cmbSoHoSokhamBenh.DataSource = CommonLib.GetDataBySql(queryString, GeneralLibs.Config.ConnectionStringPMPhongKham).DefaultView;
                    cmbSoHoSokhamBenh.DisplayColumn = "Ma";
                    cmbSoHoSokhamBenh.ValueColumn = "ID";
                    cmbSoHoSokhamBenh.AddVisibleColumn("Ma", "Mã", 200, 1);
                    cmbSoHoSokhamBenh.AddVisibleColumn("Ngay", "Ngay", 320, 2);
                }
                catch (Exception ex)
                {

                }

                // Describes the popup lookup used by the grid's VatTuHangHoa1ID column, with the
                // same catalogue and columns as cmbMaHang.
                DataForGrid htDm = null;
				htDm = new DataForGrid();
				customGridKhoanMuc.PopupHeight = 297;
				customGridKhoanMuc.PopupWidth = 550;
				if (!chkIsETC.Checked)
					htDm.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaForOTC().DataView;
				else
					htDm.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaForNoneOTC().DataView;
                if (DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN"))
                {
                    htDm.AddVisibleColumn("Ma", "Mã", 100, 1);
                    htDm.AddVisibleColumn("Ten", "Tên", 150, 2);
                    htDm.AddVisibleColumn("HoatChat", "Hoạt chất", 150, 3);
                    htDm.AddVisibleColumn("GiaBia", "Giá bán lẻ", 35, 4);
                }
                else
                {
                    htDm.AddVisibleColumn("Ma", "Mã", 100, 1);
                    htDm.AddVisibleColumn("Ten", "Tên", 150, 2);
                    htDm.AddVisibleColumn("HoatChat", "Hoạt chất", 150, 3);
                    htDm.AddVisibleColumn("GiaBia", "Giá bán", 35, 4);
                }
                htDm.DisplayColumn = "Ma";
				htDm.ValueColumn = "ID";
				// Clearing first keeps the Add below from meeting an existing key when Load runs
				// again.
				if (customGridKhoanMuc.HtDataForGrid.ContainsKey("VatTuHangHoa1ID"))
					customGridKhoanMuc.HtDataForGrid.Clear();

				customGridKhoanMuc.HtDataForGrid.Add("VatTuHangHoa1ID", htDm);
				// A null voucher or one with an empty ID is treated as a new invoice.
				if (_ChungTu == null || _ChungTu.ChungTuID == Guid.Empty)
				{
					lblNguoiBan.Text = CustomSecurity.User.CurUser.FullName;
					MayTinh mayTinh = Lists.DanhMucMayTinh.Instance.GetByHardwareID(GeneralLibs.LocalSettings.HeThong.HardwareID);
					if (mayTinh != null)
						lblTenMay.Text = mayTinh.Ten;
					// The new invoice gets a dependent stock-issue voucher, and the grid edits
					// that voucher's line table, so rows typed into the grid belong to the issue
					// voucher.
					_ChungTu = _DanhSachChungTu.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe"));
					_ChungTu.LoadDanhSachChungTuPhuThuoc();
					ChungTu phieuXuat = _ChungTu.DanhSachChungTuPhuThuoc.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho"));
					phieuXuat.LoadKhoanMuc();
					customGridKhoanMuc.DataSource = phieuXuat.DanhSachKhoanMuc.DataTable;
					customGridKhoanMuc.FormatColumns(GeneralLibs.Config.GiaoDienChungTu.Filter(_ChungTu.LoaiChungTuID));
					// The default customer is the one named "Khách lẻ", if it exists.
					DoiTuongNghiepVu doiTuongNghiepVu = DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().GetByTen("Khách lẻ");
					if (doiTuongNghiepVu != null) {
                        cmbDoiTuong.EditValue = doiTuongNghiepVu.ID;
					}
					
					cmbMaHang.EditValue = null;
					// The warehouse is preset only when the machine's settings name one.
					if (GeneralLibs.LocalSettings.HeThong.KhoID != Guid.Empty)
						cmbKho.EditValue = GeneralLibs.LocalSettings.HeThong.KhoID;
					cmbThueSuat.EditValue = GeneralLibs.LocalSettings.HeThong.ThueSuatID;
					// Reset(true) runs after all the combos have been bound and preset.
					Reset(true);
				} else {
                    // Existing invoice: the controls are filled from the stored voucher fields.
                    SetDatasourceToCmbBenhNhan();
                    if (_ChungTu.UserID != Guid.Empty)
						lblNguoiBan.Text = CustomSecurity.UserList.Instance.GetByID(_ChungTu.UserID).FullName;
					string mayString = "";
					// The machine code is taken from the first two characters of the invoice
					// number when the number starts with one; otherwise it comes from this
					// computer's entry. Either way it is then resolved through GetByOrderNumber to
					// get the label.
					if (CommonLib.StartWithSoMay(_ChungTu.So)) {
						mayString = _ChungTu.So.Substring(0, 2);
					} else {
						MayTinh mayTinh2 = Lists.DanhMucMayTinh.Instance.GetByHardwareID(GeneralLibs.LocalSettings.HeThong.HardwareID);
						if (mayTinh2 != null) mayString = mayTinh2.GetSoMay();
					}
					MayTinh mayTinh = Lists.DanhMucMayTinh.Instance.GetByOrderNumber(mayString);
					if (mayTinh != null)
						lblTenMay.Text = mayTinh.Ten;
					// A failure reading Value1 is ignored, and _SoLuongOld stays 0.
					try {
						_SoLuongOld = _ChungTu.Value1;
					} catch (Exception ex) {
						
					}
					ChungTu chungTuPhuThuoc;
					cmbDoiTuong.EditValue = _ChungTu.DoiTuongNghiepVu1ID;
					cmbKho.EditValue = _ChungTu.Kho1ID;
					cmbThueSuat.EditValue = _ChungTu.ThueSuat1ID;
					
					dateNgay.EditValue = _ChungTu.Ngay.Date;
					cmbMaHang.EditValue = null;
					txtTongChietKhau.EditValue = _ChungTu.Value8; //Nếu có lỗi tổng cộng ở đây là không sao, vì form này save ở gridView
					
					txtTongGiaBia.EditValue = _ChungTu.Value13;
					txtTongSoTien.EditValue = _ChungTu.SoTienNT;
					txtTongDauHang.EditValue = _ChungTu.Value11;
					
					txtSoTienKhachDua.EditValue = _ChungTu.Value2;
					txtSoTienTraLai.EditValue = _ChungTu.Value3;
                    // The patient combo shows the name and contact joined by " - ".
                    cmbHoTenBenhNhan.EditValue = _ChungTu.HoTenBenhNhan + " - " + _ChungTu.DiaChi_DienThoaiBenhNhan;
                    nmrTuoi.Text = _ChungTu.TuoiBenhNhan.ToString();
					txtDiaChi_SDT.Text = _ChungTu.DiaChi_DienThoaiBenhNhan;
					txtNguoiGiamHo.Text = _ChungTu.NguoiGiamHoBenhNhan;
					txtChuanDoanBacSy.Text = _ChungTu.ChuanDoanBacSy;
					txtGioiTinhBN.Text = _ChungTu.GioiTinh;
					
					txtHoTenBacSy.Text = _ChungTu.HoTenBacSy;
					txtDiaChiDienThoaiBacSy.Text = _ChungTu.DiaChi_DienThoaiBacSy;
					dateEditNgayKeDon.EditValue = _ChungTu.NgayKeDonBacSy;
					
					chkIsETC.Checked = _ChungTu.IsETC;
					// This reapplies whatever EditState the caller set through the property before
					// the form loaded.
					SetEditState(_EditState);
					txtSo.EditValue = _ChungTu.So;
					_ChungTu.LoadDanhSachChungTuPhuThuoc();
					// Line items come from the first dependent voucher only.
					chungTuPhuThuoc = _ChungTu.DanhSachChungTuPhuThuoc.GetFirstRow();
					chungTuPhuThuoc.LoadKhoanMuc();
					customGridKhoanMuc.DataSource = chungTuPhuThuoc.DanhSachKhoanMuc.DataTable;
					customGridKhoanMuc.FormatColumns(Config.GiaoDienChungTu.Filter(_ChungTu.LoaiChungTuID));
				}
				SetNumberDisplayFormat();
				FrmProgressBar.FinishShowProgress();
				// The timer is started first and then given a 60000 ms (one minute) interval;
				// timerKhuyenMai only has its interval set in this method.
				timer.Start();
				timer.Interval = 60000;
                // For one store-name match, the secondary-form button is shown, and the edit
                // button is visible only to "SupAdmin" or users holding "Admin" as a role key or
                // value.
                if (DanhMucStore.CurrentStoreNameUpper().Contains("EVDERA"))
                {
                    btnMoFormPhu.Visible = true;
                    if (CustomSecurity.User.CurUser.UserName != "SupAdmin" && !CustomSecurity.User.CurUser.RoleList.ContainsKey("Admin") && !CustomSecurity.User.CurUser.RoleList.ContainsValue("Admin"))
                    {
                        btnEdit.Visible = false;
                    }
                    else
                    {
                        btnEdit.Visible = true;
                    }
                }

                else
                    btnMoFormPhu.Visible = false;

            }
            catch (Exception ex)
			{
				FrmExceptionNotifier.ShowAndLog(ex);
			}
		}

        /// <summary>
        /// Stores the state, calls the base handler, then switches buttons: CreatingNew and
        /// Modifying enable saving and image buttons and disable print, while Saved does the
        /// reverse apart from keeping image viewing enabled. Any other state leaves the buttons as
        /// they were. SqlException is wrapped in a CustomException with a readable message, a
        /// CustomException is rethrown, and any other exception is rethrown as a plain Exception
        /// carrying the same message.
        /// </summary>
        protected void SetEditState(EditState editState)
        {
            try
            {
                _EditState = editState;
                base.SetEditState(EditState);
                switch (editState)
                {
                    case EditState.CreatingNew:
                    case EditState.Modifying:

                        btnSave.Enabled = true;
                        btnSaveAndPrint.Enabled = true;
                        // 03/09/2023 Them luu anh don thuoc
                        btnLuuAnh.Enabled = true; btnXemAnh.Enabled = true;
                        btnPrint.Enabled = false;
                        // The date is locked while editing when the configuration forbids changing
                        // invoice dates.
                        if (Config.DuocPhepSuaNgayHoaDon == DuocPhepSuaNgayHoaDonHayKhong.KhongDuocPhep)
                            dateNgay.Properties.ReadOnly = true;
                        break;
                    case EditState.Saved:
                        btnSave.Enabled = false;
                        btnSaveAndPrint.Enabled = false;
                        btnLuuAnh.Enabled = false; btnXemAnh.Enabled = true;
                        btnPrint.Enabled = true;
                        break;

                }
                dateEditNgayKeDon.Visible = true;

                // This runs after the switch, so it replaces the ReadOnly value set above in every
                // state.
                if (DanhMucStore.CurrentStoreNameUpper().Contains("FENVIZA"))
                {
                    dateNgay.Properties.ReadOnly = true;
                }
                else
                {
                    dateNgay.Properties.ReadOnly = false;
                }

                // For one store-name match, the Save button is hidden; saving still remains
                // possible through other paths such as F8.
                if (DanhMucStore.CurrentStoreNameUpper().Contains("EVDERA"))
                {
                    btnSave.Visible = false;
                }
                else
                {
                    btnSave.Visible = true;
                }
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
        }
        /// <summary>
        /// Applies money formatting to the total and payment boxes and to the grid's numbers, makes
        /// the computed totals and the change amount read-only, and turns off the grid's new-row
        /// line. Errors are wrapped the same way as in SetEditState.
        /// </summary>
        protected void SetNumberDisplayFormat()
		{
			try
			{
				FormatTextEdit(txtTongDauHang, TextFormatType.Money);
				FormatTextEdit(txtSoTienKhachDua, TextFormatType.Money);
				FormatTextEdit(txtSoTienTraLai, TextFormatType.Money);
				FormatTextEdit(txtTongGiaBia, TextFormatType.Money);
				FormatTextEdit(txtTongSoTien, TextFormatType.Money);
				FormatTextEdit(txtTongChietKhau, TextFormatType.Money);
				FormatNumberInGridView(customGridKhoanMuc.gridViewKhoanMuc);
				txtTongDauHang.Properties.ReadOnly = true;
				txtTongGiaBia.Properties.ReadOnly = true;
				txtTongSoTien.Properties.ReadOnly = true;
				txtSoTienTraLai.Properties.ReadOnly = true;
				txtTongChietKhau.Properties.ReadOnly = true;
				customGridKhoanMuc.gridViewKhoanMuc.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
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
		}
		#region form processing
		/// <summary>
		/// Returning true marks a key as handled. F3 breaks out of the switch, so after focusing
		/// the patient combo it still reaches the base call at the end.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			try {
				switch (keyData) {
				case Keys.F2:
					// For one store-name match, the invoice number is cleared before Reset(false).
					if (_Store.Ten.ToUpper().Contains("QUAMEVIA")) {
						txtSo.Text = "";
					}
					Reset(false);
					return true;
				case Keys.F3:
					cmbHoTenBenhNhan.Select();
					cmbHoTenBenhNhan.Focus();
					break;
				case Keys.F4:
                    // F4 saves unless the uppercase store name exactly equals one value; the key
                    // counts as handled either way.
                    if (!DanhMucStore.CurrentStoreNameUpper().Equals("EVDERA"))
					    Save();
					return true;

				case Keys.F5:
					// The minute timer is disabled while the catalogue reloads and is restarted
					// afterwards.
					timer.Enabled = false;
					FrmProgressBar.StartShowProgress("Đang cập nhật lại danh mục");
					DoReloadDanhMucHangHoa();
					FrmProgressBar.FinishShowProgress();
					timer.Enabled = true;
					timer.Start();
					return true;
				// Recomputes the totals, then moves the cursor to the amount-paid box.
				case Keys.F6:
					FillTongCong();
					txtSoTienKhachDua.SelectAll();
					txtSoTienKhachDua.Focus();
					return true;
				case Keys.F8:
					SaveAndPrint();
					return true;
				case Keys.F12:
					if (_EditState == EditState.Saved || _EditState == _EditState) {
						Print();
					}
					return true;
				case Keys.Alt | Keys.K:
					txtSoTienKhachDua.SelectAll();
					txtSoTienKhachDua.Focus();
					return true;
				case Keys.F7:
					cmbMaHang.Focus();
					return true;
				// Ctrl+Alt+Shift+E imports lines from Excel.
				case Keys.Alt | Keys.Shift | Keys.Control | Keys.E:
					ReadFromExcel();
					return true;
				case Keys.F11:
					TruSoLuongBangPhimTat();
					return true;
				default:
					return base.ProcessCmdKey(ref msg, keyData);
				}
			} catch (Exception ex) {
				// After an exception is shown, control falls through to the base call below, so
				// the key is also offered to the base handling.
				FrmExceptionNotifier.ShowAndLog(ex);
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}
		#endregion
	}
}
