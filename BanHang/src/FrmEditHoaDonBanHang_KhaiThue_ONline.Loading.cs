/*
 * Prepares the sales-invoice edit form when it loads: it sets which controls each store and user
 * role may see or edit, fills the lookup combos, and copies either the saved invoice and its
 * warehouse issue slip or default values into the header controls. Item lines are edited in a grid
 * bound to the detail table of _PhieuXuatKho, and the change handlers on that table are attached
 * only after the table is loaded. The invoice (_ChungTu) is filled after the issue slip, so where
 * both set the same control, the invoice value wins. Rows from an order-tool table may then be
 * added as item lines. A handler is also registered that raises a clashing document number by one,
 * either on the invoice or on the issue slip.
 */
using System;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors;
using QuanLyKho;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using GeneralLibs;
using BasicForms;
using CustomControls;
using System.Linq;

namespace BanHang
{
	public partial class FrmEditHoaDonBanHang_KhaiThue_ONline : FrmEditChungTu
	{
        /// <summary>
        /// Runs in three guarded stages, and each stage catches and shows its own errors so that a
        /// failure in one does not stop the next: warehouse-slip and grid setup, then invoice
        /// header setup, then the optional order-tool import. FillTongCong runs in a finally block,
        /// so totals are recomputed even after an error or an early return.
        /// </summary>
        private void FrmEditHoaDonBanHang_KhaiThue_ONline_Load(object sender, EventArgs e)
		{
			// In the designer none of the data lookups below are available, so the handler stops
			// before touching them.
			if (this.DesignMode) return;
            FillDataKyHieuHoaDon();

            #region Lam hệ thống sách
            // The FENVIZA store shows old debt, new debt and prepaid amount. The WELLEREN store
            // shows only prepaid, and all other stores show none of them.
            if (Lists.DanhMucStore.CurrentStoreNameUpper().Contains("FENVIZA"))
            {
                this.lblSoNoCu.Visible = true;
                this.txtSoNoCu.Visible = true;

                this.lblSoNoMoi.Visible = true;
                this.txtSoNoMoi.Visible = true;

                this.lblTienTraTruoc.Visible = true;
                this.txtTienTraTruoc.Visible = true;
            }
            else if (Lists.DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN"))
            {
                this.lblSoNoCu.Visible = false;
                this.txtSoNoCu.Visible = false;

                this.lblSoNoMoi.Visible = false;
                this.txtSoNoMoi.Visible = false;

                this.lblTienTraTruoc.Visible = true;
                this.txtTienTraTruoc.Visible = true;
            }
            else
            {
                this.lblSoNoCu.Visible = false;
                this.txtSoNoCu.Visible = false;

                this.lblSoNoMoi.Visible = false;
                this.txtSoNoMoi.Visible = false;

                this.lblTienTraTruoc.Visible = false;
                this.txtTienTraTruoc.Visible = false;
            }

            if (Lists.DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN"))
            {
                // In WELLEREN, only SupAdmin, the Admin role or a user name containing QUANLY may
                // change the date.
                if (CustomSecurity.User.CurUser.UserName == "SupAdmin" || CustomSecurity.User.CurUser.RoleList.ContainsKey("Admin") || CustomSecurity.User.CurUser.UserName.ToUpper().Contains("QUANLY"))
                {
                    // ignore
                }
                else
                {
                    // Only the date control is locked here. The value loaded into it later is
                    // still shown.
                    this.dateNgay.Enabled = false;
                }

                // This test adds "Nhóm đặc biệt" to the three date-editing conditions above, so a
                // user with only that role may run the discount calculation but may not change the
                // date.
                if (CustomSecurity.User.CurUser.UserName == "SupAdmin" || CustomSecurity.User.CurUser.RoleList.ContainsKey("Admin") || CustomSecurity.User.CurUser.UserName.ToUpper().Contains("QUANLY") || CustomSecurity.User.CurUser.RoleList.ContainsKey("Nhóm đặc biệt"))
                {
                    this.btnCalculateChietKhau.Visible = true;
                }
                else
                {
                    this.btnCalculateChietKhau.Visible = false;
                }
                
                // The slip amount box is hidden only in WELLEREN. Elsewhere it stays visible and
                // is still set at 139 or 152.
                this.txtSoTienNTPhieu.Visible = false;
                this.label22.Visible = false;                
            }
			#endregion

			// Sets the interval to 1000 ms, one tick per second. The timer is not started anywhere
			// in this method.
			timerKhuyenMai.Interval = 1000;
            try
			{ 
				this.cmbKho.DataSource = Lists.DanhMucKho.GetAll().DataView;
                cmbKho.DisplayColumn = "Ten";
                cmbKho.ValueColumn = "ID";
				cmbKho.AddVisibleColumn("Ma", "Mã");
                cmbKho.AddVisibleColumn("Ten", "Tên");
				// Each account combo gets its own DataView from a separate call, so filtering or
				// moving through one combo does not move the others.
				DataView dataView = Lists.DanhMucTaiKhoan.GetByLoaiTaiKhoan(Lists.LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
				this.cmbTaiKhoanGiaVon.DataSource = dataView;
				this.cmbTaiKhoanGiaVon.DisplayColumn = "SoHieu";
				this.cmbTaiKhoanGiaVon.ValueColumn = "ID";
				this.cmbTaiKhoanGiaVon.AddVisibleColumn("SoHieu", "Số hiệu");
				this.cmbTaiKhoanGiaVon.AddVisibleColumn("Ten", "Tên");
                                
				dataView = Lists.DanhMucTaiKhoan.GetByLoaiTaiKhoan(Lists.LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
				this.cmbTaiKhoanKho.DataSource = dataView;
				this.cmbTaiKhoanKho.DisplayColumn = "SoHieu";
				this.cmbTaiKhoanKho.ValueColumn = "ID";
				this.cmbTaiKhoanKho.AddVisibleColumn("SoHieu", "Số hiệu");
				this.cmbTaiKhoanKho.AddVisibleColumn("Ten", "Tên");

                // Only items returned by GetDanhMucHangHoaDangSuDung can be picked. This combo
                // shows the code ("Ma"), while the grid's item lookup at 250 shows the name.
                this.cmbMaHang.DataSource = Lists.DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
                cmbMaHang.PopupWidth = 550; cmbMaHang.PopupHeight = 200;
                cmbMaHang.DisplayColumn = "Ma";
                cmbMaHang.ValueColumn = "ID";
                if (Lists.DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN"))
                {
                    cmbMaHang.AddVisibleColumn("Ma", "Mã", 120, 1);
                    cmbMaHang.AddVisibleColumn("Ten", "Tên", 150, 2);
                    cmbMaHang.AddVisibleColumn("HoatChat", "Hoạt chất", 150, 3);
                    // Accountants in WELLEREN do not see the wholesale price column in the item
                    // lookup.
                    if(!CustomSecurity.User.CurUser.RoleList.ContainsKey("Kế toán"))
                        cmbMaHang.AddVisibleColumn("GiaBanHienTai", "Giá bán buôn", 35, 4);
                }
                else
                {
                    cmbMaHang.AddVisibleColumn("Ma", "Mã", 120, 1);
                    cmbMaHang.AddVisibleColumn("Ten", "Tên", 150, 2);
                    cmbMaHang.AddVisibleColumn("HoatChat", "Hoạt chất", 150, 3);
                    cmbMaHang.AddVisibleColumn("GiaBia", "Giá bán", 35, 4);
                }
				// Sets SearchWithNumber to true only when the config value is DuocPhep. Every
				// other value turns it off.
				if (Config.SuDungSearchWithNumberChoCombo ==  SuDungSearchWithNumberChoCombo.DuocPhep) cmbMaHang.SearchWithNumber = true; else cmbMaHang.SearchWithNumber = false;

				// A slip with a non-empty ID is an existing slip, so its warehouse, accounts,
				// number and date are shown. Otherwise defaults are used.
				if (this._PhieuXuatKho != null && this._PhieuXuatKho.ChungTuID != Guid.Empty)
				{
					this.cmbKho.EditValue = this._PhieuXuatKho.Kho1ID;
                    this.txtSoTienNTPhieu.EditValue = this._PhieuXuatKho.SoTienNT;
					this.cmbTaiKhoanGiaVon.EditValue = this._PhieuXuatKho.TaiKhoan1ID;
					this.cmbTaiKhoanKho.EditValue = this._PhieuXuatKho.TaiKhoan2ID;
					this.txtSoPhieu.Text = this._PhieuXuatKho.So;
					this.dateNgay.DateTime = this._PhieuXuatKho.Ngay.Date;
				}
				else
				{
                    // For a new slip this is a first value only. The second stage sets the date
                    // again, from the invoice at 325 or from _NgayInput or the system clock at
                    // 360.
                    dateNgay.DateTime = _ChungTu.Ngay.Date ;

					// An empty configured warehouse leaves the combo unset. The second stage then
					// fills it in at 352 and 380.
					if (GeneralLibs.LocalSettings.HeThong.KhoID != Guid.Empty)
						this.cmbKho.EditValue = GeneralLibs.LocalSettings.HeThong.KhoID;

					this.txtSoTienNTPhieu.EditValue = 0m;
                    // Default stock and cost-of-goods accounts come from the default-account
                    // configuration, looked up by these two property keys.
                    this.cmbTaiKhoanKho.EditValue = Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_CoXuatKho");
                    this.cmbTaiKhoanGiaVon.EditValue = Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_NoGiaVon");
				}
                // The slip's lines must be loaded before the grid is bound to its DataTable and
                // before the handlers at 187 to 189 are attached. This way, the initial load does
                // not fire those handlers.
                this._PhieuXuatKho.LoadKhoanMuc();
                customGridKhoanMuc.DataSource = this._PhieuXuatKho.DanhSachKhoanMuc.DataTable;
                customGridKhoanMuc.FormatColumns(Config.GiaoDienChungTu.Filter(this._ChungTu.LoaiChungTuID));
                try
                {
                    // The same user test as at 68 decides whether the wholesale price (Value9) and
                    // factor (Value12) columns are editable. Other users lose both the edit right
                    // and the wholesale column.
                    if (Lists.DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN"))
                    {
                        if (CustomSecurity.User.CurUser.UserName == "SupAdmin" || CustomSecurity.User.CurUser.RoleList.ContainsKey("Admin") || CustomSecurity.User.CurUser.UserName.ToUpper().Contains("QUANLY"))
                        {
                            customGridKhoanMuc.gridViewKhoanMuc.Columns["Value9"].OptionsColumn.AllowEdit = true; // giá bán buôn
                            customGridKhoanMuc.gridViewKhoanMuc.Columns["Value12"].OptionsColumn.AllowEdit = true; // biafactor
                        }
                        else
                        {
                            customGridKhoanMuc.gridViewKhoanMuc.Columns["Value9"].Visible = false; // khong cho hien cot gia buon
                            customGridKhoanMuc.gridViewKhoanMuc.Columns["Value9"].OptionsColumn.AllowEdit = false; // khong cho sua
                            customGridKhoanMuc.gridViewKhoanMuc.Columns["Value12"].OptionsColumn.AllowEdit = false; // khong cho sua heso thuc te
                        }

                        // This runs after the manager check, so an accountant has both columns
                        // hidden even when the user is also an admin.
                        if (CustomSecurity.User.CurUser.RoleList.ContainsKey("Kế toán"))
                        {
                            customGridKhoanMuc.gridViewKhoanMuc.Columns["Value12"].Visible = false;  // an chi biafactor real
                            customGridKhoanMuc.gridViewKhoanMuc.Columns["Value9"].Visible = false;  // an chi gia buon
                        }
                    }                    
                  
                }
                catch(Exception)
                {
                }

				// These handlers are attached after the initial load. Rows added later, by the
				// user or by LoadDataFromCongCuDatHang, do fire them.
				this._PhieuXuatKho.DanhSachKhoanMuc.DataTable.ColumnChanged += new DataColumnChangeEventHandler(DataTable_ColumnChanged);
				this._PhieuXuatKho.DanhSachKhoanMuc.DataTable.RowChanged += new DataRowChangeEventHandler(DataTable_RowChanged);
				this._PhieuXuatKho.DanhSachKhoanMuc.DataTable.RowDeleted += new DataRowChangeEventHandler(DataTable_RowDeleted);

				DataForGrid dataForGrid = null;
				dataForGrid = new DataForGrid();
				// The five account columns TaiKhoan1ID to TaiKhoan5ID each get their own
				// DataForGrid with a fresh DataView. The grid looks up each DataForGrid by column
				// name.
				dataForGrid.DataSource = Lists.DanhMucTaiKhoan.GetByLoaiTaiKhoan(Lists.LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
				dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
				dataForGrid.AddVisibleColumn("Ten", "Tên");
				dataForGrid.DisplayColumn = "SoHieu";
				dataForGrid.ValueColumn = "ID";
				this.customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan1ID", dataForGrid);

				dataForGrid = new DataForGrid();
				dataForGrid.DataSource = Lists.DanhMucTaiKhoan.GetByLoaiTaiKhoan(Lists.LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
				dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
				dataForGrid.AddVisibleColumn("Ten", "Tên");
				dataForGrid.DisplayColumn = "SoHieu";
				dataForGrid.ValueColumn = "ID";
				this.customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan2ID", dataForGrid);

				dataForGrid = new DataForGrid();
				dataForGrid.DataSource = Lists.DanhMucTaiKhoan.GetByLoaiTaiKhoan(Lists.LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
				dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
				dataForGrid.AddVisibleColumn("Ten", "Tên");
				dataForGrid.DisplayColumn = "SoHieu";
				dataForGrid.ValueColumn = "ID";
				this.customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan3ID", dataForGrid);

				dataForGrid = new DataForGrid();
				dataForGrid.DataSource = Lists.DanhMucTaiKhoan.GetByLoaiTaiKhoan(Lists.LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
				dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
				dataForGrid.AddVisibleColumn("Ten", "Tên");
				dataForGrid.DisplayColumn = "SoHieu";
				dataForGrid.ValueColumn = "ID";
				this.customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan4ID", dataForGrid);

				dataForGrid = new DataForGrid();
				dataForGrid.DataSource = Lists.DanhMucTaiKhoan.GetByLoaiTaiKhoan(Lists.LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
				dataForGrid.AddVisibleColumn("SoHieu", "Số hiệu");
				dataForGrid.AddVisibleColumn("Ten", "Tên");
				dataForGrid.DisplayColumn = "SoHieu";
				dataForGrid.ValueColumn = "ID";
				this.customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan5ID", dataForGrid);

                // The popup size is set on the grid before the item lookup is built, next to the
                // matching size on cmbMaHang.
                customGridKhoanMuc.PopupHeight = 200; customGridKhoanMuc.PopupWidth = 550;
                dataForGrid = new DataForGrid();
                dataForGrid.DataSource = Lists.DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
                // Uses the same store and accountant rules as the item combo at 117, so the grid
                // and the combo show the same price columns.
                if (Lists.DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN"))
                {
                    dataForGrid.AddVisibleColumn("Ma", "Mã", 100, 1);
                    dataForGrid.AddVisibleColumn("Ten", "Tên", 150, 2);
                    dataForGrid.AddVisibleColumn("HoatChat", "Hoạt chất", 150, 3);
                    if (!CustomSecurity.User.CurUser.RoleList.ContainsKey("Kế toán"))
                        dataForGrid.AddVisibleColumn("GiaBanHienTai", "Giá bán buôn", 35, 4);
                }
                else
                {
                    dataForGrid.AddVisibleColumn("Ma", "Mã", 100, 1);
                    dataForGrid.AddVisibleColumn("Ten", "Tên", 150, 2);
                    dataForGrid.AddVisibleColumn("HoatChat", "Hoạt chất", 150, 3);
                    dataForGrid.AddVisibleColumn("GiaBia", "Giá bán", 35, 4);
                }
                dataForGrid.DisplayColumn = "Ten";
                dataForGrid.ValueColumn = "ID";
                this.customGridKhoanMuc.HtDataForGrid.Add("VatTuHangHoa1ID", dataForGrid);
               

                this.SetNumberDisplayFormat();
                
                // An empty invoice ID means a new invoice. The edit state follows the invoice, not
                // the slip.
                if (this._ChungTu.ChungTuID != Guid.Empty)
                    this.SetEditState(EditState.Modifying);
                else
                    this.SetEditState(EditState.CreatingNew);
			}
			catch (Exception exception)
			{
				FrmExceptionNotifier.ShowAndLog(exception);
			}
			
			try
			{
                bool isAlreadyOpen = false;
                // If the same document is already open elsewhere, the method returns here. The
                // finally block still runs FillTongCong, but the order-tool import, the timer
                // start and the number-conflict handler at 410 to 423 are all skipped.
                PreventOpenMultiSameChungTuConcurrency(out isAlreadyOpen);
                if (isAlreadyOpen) return;

				this.cmbDoiTuong.Focus();

				#region Init Controls

				try
				{
                    // The payment-days box accepts values from 1 to 90 and shows an error message
                    // when the value is outside that range.
                    this.nmrSoNgayThanhToan.Max = 90;
                    this.nmrSoNgayThanhToan.Min = 1;
                    nmrSoNgayThanhToan.ShowErrorMessage = true;

					this.cmbDoiTuong.DataSource = Lists.DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().DataView;					
                    this.cmbDoiTuong.DisplayColumn = "Ten";
                    this.cmbDoiTuong.ValueColumn = "ID";
                    this.cmbDoiTuong.AddVisibleColumn("Ma", "Mã");
                    this.cmbDoiTuong.AddVisibleColumn("Ten", "Tên");
                    this.cmbDoiTuong.AddVisibleColumn("MaSoThue", "MST");
                   
                    cmbDoiTuong.ShowAddButton = true;
                    // The add button lets a new customer be created from the dropdown through
                    // cmbDoiTuong_RequestAddNewItem.
                    cmbDoiTuong.RequestAddNewItem += new MultiSearchDropDown.OnRequestAddNewItem(cmbDoiTuong_RequestAddNewItem);

					this.cmbPTTT.DataSource = Lists.DanhMucPhuongThucThanhToanBanHang.Instance.DataView;
					this.cmbPTTT.DisplayColumn = "Ten";
					this.cmbPTTT.ValueColumn = "ID";
					this.cmbPTTT.AddVisibleColumn("Ma", "Mã");
					this.cmbPTTT.AddVisibleColumn("Ten", "Tên");

					DataView dataView = Lists.DanhMucTaiKhoan.GetByLoaiTaiKhoan(Lists.LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
					this.cmbTaiKhoanNo.DataSource = dataView;
					this.cmbTaiKhoanNo.DisplayColumn = "SoHieu";
					this.cmbTaiKhoanNo.ValueColumn = "ID";
					this.cmbTaiKhoanNo.AddVisibleColumn("SoHieu", "Số hiệu");
					this.cmbTaiKhoanNo.AddVisibleColumn("Ten", "Tên");

					dataView = Lists.DanhMucTaiKhoan.GetByLoaiTaiKhoan(Lists.LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
					this.cmbTaiKhoanVat.DataSource = dataView;
					this.cmbTaiKhoanVat.DisplayColumn = "SoHieu";
					this.cmbTaiKhoanVat.ValueColumn = "ID";
					this.cmbTaiKhoanVat.AddVisibleColumn("SoHieu", "Số hiệu");
					this.cmbTaiKhoanVat.AddVisibleColumn("Ten", "Tên");

					dataView = Lists.DanhMucThueSuat.GetAll().DataView;
					this.cmbThueSuat.DataSource = dataView;
					this.cmbThueSuat.DisplayColumn = "Ma";
					this.cmbThueSuat.ValueColumn = "ID";
					this.cmbThueSuat.AddVisibleColumn("Ma", "Mã");
					this.cmbThueSuat.AddVisibleColumn("Ten", "Tên");
					// The first tax rate is only a starting value. For a new invoice it is
					// replaced by the "V00" rate at 378 when that lookup succeeds.
					this.cmbThueSuat.EditValue = Lists.DanhMucThueSuat.Instance[0].ID;

					this._ChungTu.LoadKhoanMuc();

					if (this._ChungTu.ChungTuID != Guid.Empty)
					{
						// For an existing invoice, this overwrites the date set from the slip at
						// 143, so the invoice date is the one shown.
						this.dateNgay.DateTime = this._ChungTu.Ngay.Date;
						this.cmbTaiKhoanNo.EditValue = this._ChungTu.TaiKhoan1ID;
						this.cmbTaiKhoanVat.EditValue = this._ChungTu.TaiKhoan2ID;
						this.cmbDoiTuong.EditValue = this._ChungTu.DoiTuongNghiepVu1ID;
                        this.txtCty.Text = this._ChungTu.TenNguoiThucHien;
						this.cmbThueSuat.EditValue = this._ChungTu.ThueSuat1ID;
						this.txtSo.Text = this._ChungTu.So;
                        this.txtLyDo.Text = this._ChungTu.DienGiai;
						// On the header, the numbered Value fields hold these totals. They are
						// separate from the detail-grid columns with the same names, where Value9
						// is a wholesale price.
						this.txtTienHangNT.EditValue = this._ChungTu.Value1;
						this.txtTienChietKhauNT.EditValue = this._ChungTu.Value8;
						this.txtTienVatNT.EditValue = this._ChungTu.Value7;
						this.txtSoTienNT.EditValue = this._ChungTu.SoTienNT;
                        this.txtTienTheoGiaBiaNT.EditValue = this._ChungTu.Value13;
						this.txtTongSoLuong.EditValue = this._ChungTu.Value11;
						this.txtTienTraTruoc.EditValue = this._ChungTu.Value9;
						this.txtSoNoCu.EditValue = this._ChungTu.Value10;
						this.txtSoNoMoi.EditValue = this._ChungTu.Value12;
                        this.chkTinhThueTruocChietKhau.Checked = this._ChungTu.TrueFalse1;

                        this.txtHoTenBN.Text = this._ChungTu.HoTenBenhNhan;
                        this.txtDiaChi.Text = this._ChungTu.DiaChi_DienThoaiBenhNhan;
                        this.txtSDTBN.Text = this._ChungTu.DiaChi_DienThoaiBacSy;

                        SetThongTinKH(this._ChungTu.ThongTinHoaDon, this.txtCty.Text, this.txtMST.Text, true);
					}
					else
					{
                        // Guid.Empty stands in for a missing warehouse so that the unboxing cast
                        // on the next line cannot fail on null. GetByID then returns whatever it
                        // gives for an unknown ID, and a null result falls through to the general
                        // numbering.
                        if (this.cmbKho.EditValue == null) this.cmbKho.EditValue = Guid.Empty;
                        Lists.Kho kho = Lists.DanhMucKho.Instance.GetByID((Guid)this.cmbKho.EditValue);
                        // Only in VALRAREL stores with a known warehouse, the number is built from
                        // the sales-invoice type with the warehouse code plus "HĐB" as prefix.
                        // Every other case uses the configured numbering for this document type.
                        if ( this._Store.Ten.ToUpper().Contains("VALRAREL") && kho != null ) this.txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(((Lists.DoiTuong)Lists.DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanHang")).ID, kho.Ma + "HĐB", 4, true);
                        else this.txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(this._ChungTu.LoaiChungTuID,true);

                        // A date passed in through _NgayInput takes priority. Otherwise the date
                        // comes from CommonLib.GetSystemDateTime rather than the local clock.
                        if (this._NgayInput != null) this.dateNgay.DateTime = (DateTime)this._NgayInput; else this.dateNgay.DateTime = CommonLib.GetSystemDateTime();
						// The VAT account defaults to the account configured under "VatDauRa". All
						// header amounts start at zero, so the first FillTongCong begins from a
						// clean state.
						this.cmbTaiKhoanVat.EditValue = Lists.DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("VatDauRa");
						this.txtTienHangNT.EditValue = 0m;
                        this.txtTienChietKhauNT.EditValue = 0m;
						this.txtTienVatNT.EditValue = 0m;
						this.txtSoTienNT.EditValue = 0m;
                        this.txtTienTheoGiaBiaNT.EditValue = 0m;
						this.txtTongSoLuong.EditValue = 0m;
						this.txtTienTraTruoc.EditValue = 0m;
						this.txtSoNoCu.EditValue = 0m;
						this.txtSoNoMoi.EditValue = 0m;

						try
						{
							// The payment method defaults to "CONGNO" only when that entry exists.
							// Otherwise the combo is left empty.
							Lists.PhuongThucThanhToanBanHang conglPTTT = Lists.DanhMucPhuongThucThanhToanBanHang.Instance.GetByMa("CONGNO");
							if (conglPTTT != null)
								this.cmbPTTT.EditValue = conglPTTT.ID;

							// If this lookup throws, the empty catch also skips the warehouse
							// fallback below, and the warehouse stays Guid.Empty.
							this.cmbThueSuat.EditValue = Lists.DanhMucThueSuat.Instance.GetByProperty("Ma", "V00").ID;

                            // This is the last fallback: when neither the slip nor the local
                            // settings gave a warehouse, the first warehouse in the list is used.
                            if (this.cmbKho.EditValue == null || (Guid)this.cmbKho.EditValue == Guid.Empty)
                                this.cmbKho.EditValue = Lists.DanhMucKho.Instance[0].ID;
                            
						}
						catch (Exception)
						{
						}
					}
				}
				catch (System.Data.SqlClient.SqlException sqlEx)
				{
					// SQL errors are turned into a CustomException with a readable message. Every
					// other exception, except a CustomException, is rethrown as a plain Exception
					// that keeps only the message. The outer catch at 401 shows either kind.
					throw new CustomException(CustomException.GetSqlExceptionMessage(sqlEx));
				}
				catch (Exception ex)
				{
					if (ex is CustomException) throw ex;
					throw new Exception(ex.Message);
				}

				#endregion
			}
			catch (Exception exception)
			{
				FrmExceptionNotifier.ShowAndLog(exception);
			}
			finally
			{
				// Runs even after an error or after the early return at 271, so the total fields
				// always match whatever was loaded.
				FillTongCong();
			}

            try
            {
                // The import runs only when an order-tool table was supplied, and only after
                // totals were first computed. The RowChanged handler attached at 188 reacts to
                // each row it adds.
                if (this._DataTableDetailCongCuDatHang != null)
                {
                    LoadDataFromCongCuDatHang();
                }
            }
            catch (Exception exception)
            {
                FrmExceptionNotifier.ShowAndLog(exception);
            }
            // The timer is started and then given an interval of 60000 ms, one minute.
            timer.Start();
            timer.Interval = 60000;
            // The handler is attached last, so number conflicts are resolved only on a form that
            // got past the already-open check.
            base.ResolveConflictSoChungTu += new FrmEditChungTu.OnResolveConflictSoChungTu(FrmEditRelativeChungTu_ResolveConflictSoChungTu);
        }

        /// <summary>
        /// Converts each order-tool row into a slip detail line holding item ID and quantity, with
        /// Value8 and Value5 set to zero. A progress window stays open for the whole loop. The
        /// first row that fails ends the import, and lines added before it remain.
        /// </summary>
        private void LoadDataFromCongCuDatHang()
        {
            int count = 0;
            FrmProgressBar.StartShowProgress();            
            // With exactly one warehouse, it is selected before any lines are added, even if
            // another warehouse was already chosen.
            if (Lists.DanhMucKho.Instance.Count == 1) this.cmbKho.EditValue = Lists.DanhMucKho.Instance[0].ID;
            // Both the invoice and the slip are given the same TenAnh text for imported documents.
            this._ChungTu.TenAnh = "Bù trừ";
            this._PhieuXuatKho.TenAnh = "Bù trừ";
            try
            {
            foreach (DataRow row in this._DataTableDetailCongCuDatHang.Rows)
            {
                try
                {
                    // Because count is post-incremented, the status shows the number of rows done
                    // before the current one. With 3 rows it reads 0/3, 1/3, then 2/3.
                    FrmProgressBar.Status = string.Format("Phiếu xuất kho: đã nhập được {0}/{1}", count++, this._DataTableDetailCongCuDatHang.Rows.Count);
                    // A new row is made for every source row, but it is added to the table only
                    // when it passes the check below. A skipped row is never attached.
                    DataRow newRow = this._PhieuXuatKho.DanhSachKhoanMuc.DataTable.NewRow();
                    
                    Lists.VatTuHangHoa vt = Lists.DanhMucVatTuHangHoa.GetByMa(row["Ma"].ToString());
                    // This cast needs SoLuongDat to hold a decimal; any other type throws, and the
                    // progress window is closed by the finally block. An unknown item code is
                    // skipped.
                    decimal soLuong = (decimal)row["SoLuongDat"];
                    // Rows with zero or negative ordered quantity are skipped along with unknown
                    // codes, so only positive quantities become lines.
                    if (soLuong > 0 && vt != null)
                    {
                        newRow["VatTuHangHoa1ID"] = vt.ID;
                        newRow["Value1"] = soLuong;
                        newRow["Value8"] = 0;
                        newRow["Value5"] = 0;
                        this._PhieuXuatKho.DanhSachKhoanMuc.DataTable.Rows.Add(newRow);
                    }   
                }
                catch (System.Data.SqlClient.SqlException e)
                {
                    throw new CustomException(CustomException.GetSqlExceptionMessage(e));
                }
                catch (Exception e)
                {
                    // Any failure is rethrown and ends the loop. The finally block at 469 closes
                    // the progress window, and the caller at 417 shows the error.
                    if (e is CustomException) throw e;
                    throw new Exception(e.Message);
                }
            }
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Raised for a document number that already exists in the same financial year. When
        /// isChungTuGoc is true, the invoice number in txtSo is changed; when false, the slip
        /// number in txtSoPhieu is changed. The new number is built from the clashing number passed
        /// in, not from the textbox, and is increased by 1 through CommonLib.TangSoChungTuTuDong.
        /// </summary>
        private void FrmEditRelativeChungTu_ResolveConflictSoChungTu(string soChungTu, bool isChungTuGoc, bool showQuestion)
        {
            try
            {
                if (isChungTuGoc)
                {
                    // With showQuestion set, the user is asked first, and answering No leaves the
                    // invoice number unchanged. Without it, the number is raised silently.
                    if (showQuestion)
                    {
                        if (MessageBox.Show(string.Format("Đã có chứng từ số {0} cùng năm tài chính tồn tại trong CSDL.\nBạn có muốn tự động tăng số chứng từ lên 1 đơn vị không?", soChungTu), "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            this.txtSo.EditValue = CommonLib.TangSoChungTuTuDong(soChungTu, 1);
                        }
                    }
                    else
                    {
                        this.txtSo.EditValue = CommonLib.TangSoChungTuTuDong(soChungTu, 1);
                    }
                }
                else
                {
                    // Applies the same ask-or-raise rule to the slip number.
                    if (showQuestion)
                    {
                        if (MessageBox.Show(string.Format("Đã có chứng từ số {0} cùng năm tài chính tồn tại trong CSDL.\nBạn có muốn tự động tăng số chứng từ lên 1 đơn vị không?", soChungTu), "Thông báo", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            this.txtSoPhieu.EditValue = CommonLib.TangSoChungTuTuDong(soChungTu, 1);
                        }
                    }
                    else
                    {
                        this.txtSoPhieu.EditValue = CommonLib.TangSoChungTuTuDong(soChungTu, 1);
                    }
                }
            }
            catch (Exception exception)
            {
                // Errors while changing the number are shown and logged here and are not passed
                // back to the base form that raised the event.
                FrmExceptionNotifier.ShowAndLog(exception);
            }
        }
	}
}
