/*
 * Sets up and drives a purchase-invoice editing form that also carries a linked stock receipt. The
 * invoice (_ChungTu) feeds the header fields, and the receipt (_PhieuNhapKho) feeds the warehouse
 * fields and the line-item grid. The Load handler binds every lookup combo and grid column. It
 * then fills the fields either from saved records or from defaults, and sets the edit state. The
 * later handlers react to user edits: choosing a supplier fills its name, tax code, payment days
 * and balance; changing the tax rate rewrites every row and the totals; changing the currency
 * shows or hides the exchange-rate fields. A document-number conflict is resolved by replacing the
 * number in the field it belongs to.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Collections;
using Lists;
using GeneralLibs;


namespace MuaHang
{
	public partial class FrmEditHoaDonMuaHang_TinhThue : BasicForms.FrmEditChungTu
	{
		/// <summary>
		/// Runs in two guarded stages, each with its own try. The first stage builds the warehouse,
		/// account, item and grid lookups for the stock receipt. The second builds the supplier,
		/// payment, currency and tax combos for the invoice. A failure in the first stage is shown
		/// and logged, but the second stage still runs.
		/// </summary>
		private void FrmEditHoaDonMuaHang_TinhThue_Load(object sender, EventArgs e)
		{
			// In the designer, none of the catalogue or user lookups below should run.
			if (this.DesignMode) return;
            // For a store whose upper-cased name contains a particular marker, the invoice date is
            // locked. It stays editable only for one fixed user name, for users with the Admin
            // role, and for users whose name contains a fixed substring.
            if (DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN"))
            {
                if (CustomSecurity.User.CurUser.UserName == "SupAdmin" ||
                    CustomSecurity.User.CurUser.RoleList.ContainsKey("Admin") ||
                    CustomSecurity.User.CurUser.UserName.ToUpper().Contains("QUANLY"))
                {

                }
                else
                {
                    dateNgay.Enabled = false;
                }
            }
			try
			{
				this.cmbKho.DataSource = DanhMucKho.Instance.DataView;
				this.cmbKho.DisplayColumn = "Ten";
				this.cmbKho.ValueColumn = "ID";
				this.cmbKho.AddVisibleColumn("Ma", "Mã");
				this.cmbKho.AddVisibleColumn("Ten", "Tên");
				
				// The warehouse account combo and all account lookups below list only lowest-level
				// accounts.
				var dvTaiKhoanKho = DanhMucTaiKhoan.GetByLoaiTaiKhoan(Lists.LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
				this.cmbTaiKhoanKho.DataSource = dvTaiKhoanKho;
				this.cmbTaiKhoanKho.DisplayColumn = "SoHieu";
				this.cmbTaiKhoanKho.ValueColumn = "ID";
				this.cmbTaiKhoanKho.AddVisibleColumn("SoHieu", "Số hiệu");
				this.cmbTaiKhoanKho.AddVisibleColumn("Ten", "Tên");
				
				// The item combo lists only items in current use. For the marked store it shows
				// the current wholesale price column, which users with the accountant role never
				// see. Other stores show the cover price column instead.
				this.cmbMaHang.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
				cmbMaHang.PopupWidth = 550;
				cmbMaHang.PopupHeight = 200;
				this.cmbMaHang.DisplayColumn = "Ma";
				this.cmbMaHang.ValueColumn = "ID";
                if (DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN"))
                {
                    this.cmbMaHang.AddVisibleColumn("Ma", "Mã", 120, 1);
                    this.cmbMaHang.AddVisibleColumn("Ten", "Tên", 150, 2);
                    this.cmbMaHang.AddVisibleColumn("HoatChat", "Hoạt chất", 150, 3);
                    if (!CustomSecurity.User.CurUser.RoleList.ContainsKey("Kế toán")) this.cmbMaHang.AddVisibleColumn("GiaBanHienTai", "Giá bán buôn", 35, 4);
                }
                else
                {
                    this.cmbMaHang.AddVisibleColumn("Ma", "Mã", 120, 1);
                    this.cmbMaHang.AddVisibleColumn("Ten", "Tên", 150, 2);
                    this.cmbMaHang.AddVisibleColumn("HoatChat", "Hoạt chất", 150, 3);
                    this.cmbMaHang.AddVisibleColumn("GiaBia", "Giá bán", 35, 4);
                }
				// Typing numbers to search in the item combo depends on a global config switch.
				if (GeneralLibs.Config.SuDungSearchWithNumberChoCombo == SuDungSearchWithNumberChoCombo.DuocPhep) cmbMaHang.SearchWithNumber = true;
				else cmbMaHang.SearchWithNumber = false;
				
				// A non-empty ChungTuID means the stock receipt already exists, so its saved
				// warehouse, account, amount, number and date are shown. Otherwise the receipt
				// takes the invoice date, the default account configured for the "GiaMuaHangHoa"
				// property, and the locally configured warehouse if one is set.
				if (_PhieuNhapKho.ChungTuID != Guid.Empty)
				{
					this.cmbKho.EditValue = _PhieuNhapKho.Kho1ID;
					this.cmbTaiKhoanKho.EditValue = _PhieuNhapKho.TaiKhoan1ID;		
					this.txtSoTienNTPhieu.EditValue = _PhieuNhapKho.SoTienNT;
					this.txtSoPhieu.Text = _PhieuNhapKho.So;
					this.dateNgayPhieu.DateTime = _PhieuNhapKho.Ngay.Date;
				}
				else
				{
					dateNgayPhieu.DateTime = _ChungTu.Ngay.Date;
					cmbTaiKhoanKho.EditValue = DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("GiaMuaHangHoa");
					if (GeneralLibs.LocalSettings.HeThong.KhoID != Guid.Empty) cmbKho.EditValue = GeneralLibs.LocalSettings.HeThong.KhoID;
				}
				
				// The line items must be loaded before the grid is bound, because the grid's
				// DataSource is the receipt's line-item DataTable.
				_PhieuNhapKho.LoadKhoanMuc();
				this.customGridKhoanMuc.DataSource = _PhieuNhapKho.DanhSachKhoanMuc.DataTable;
				// The grid's column layout is filtered by the invoice's document type.
				this.customGridKhoanMuc.FormatColumns(Config.GiaoDienChungTu.Filter(_ChungTu.LoaiChungTuID));
                
                try
                {
                    // For the marked store, only the privileged users (plus the special group
                    // role) may edit columns Value9 and Value12. Users with the accountant role
                    // cannot see those columns at all. Any error while looking these columns up is
                    // swallowed so the form still loads.
                    if (DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN"))
                    {
                        if (CustomSecurity.User.CurUser.UserName == "SupAdmin" ||
                            CustomSecurity.User.CurUser.RoleList.ContainsKey("Admin") ||
                            CustomSecurity.User.CurUser.UserName.ToUpper().Contains("QUANLY") ||
                            CustomSecurity.User.CurUser.RoleList.ContainsKey("Nhóm đặc biệt"))
                        {
                            this.customGridKhoanMuc.gridViewKhoanMuc.Columns["Value9"].OptionsColumn.AllowEdit = true;
                            this.customGridKhoanMuc.gridViewKhoanMuc.Columns["Value12"].OptionsColumn.AllowEdit = true;
                        }
                        else
                        {
                            this.customGridKhoanMuc.gridViewKhoanMuc.Columns["Value9"].OptionsColumn.AllowEdit = false;
                            this.customGridKhoanMuc.gridViewKhoanMuc.Columns["Value12"].OptionsColumn.AllowEdit = false;
                        }

                        if (CustomSecurity.User.CurUser.RoleList.ContainsKey("Kế toán"))
                        {
                            this.customGridKhoanMuc.gridViewKhoanMuc.Columns["Value12"].Visible = false;
                            this.customGridKhoanMuc.gridViewKhoanMuc.Columns["Value9"].Visible = false;
                        }
                    }
                }
                catch (Exception exx)
                {
                }


				// The handlers are attached after LoadKhoanMuc has filled the table, so the rows
				// it loaded do not pass through them.
				_PhieuNhapKho.DanhSachKhoanMuc.DataTable.ColumnChanged += new DataColumnChangeEventHandler(DataTable_ColumnChanged);
				_PhieuNhapKho.DanhSachKhoanMuc.DataTable.RowChanged += new DataRowChangeEventHandler(DataTable_RowChanged);
				_PhieuNhapKho.DanhSachKhoanMuc.DataTable.RowDeleted += new DataRowChangeEventHandler(DataTable_RowDeleted);
				
				
				// Each grid column keyed in HtDataForGrid gets its own drop-down definition. The
				// five account columns each receive a separate DataForGrid built from the
				// lowest-level account list.
				CustomControls.DataForGrid dfg = null;
				dfg = new CustomControls.DataForGrid();
				dfg.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
				dfg.AddVisibleColumn("SoHieu", "Số hiệu");
				dfg.AddVisibleColumn("Ten", "Tên");
				dfg.DisplayColumn = "SoHieu";
				dfg.ValueColumn = "ID";
				this.customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan1ID", dfg);
				
				dfg = new CustomControls.DataForGrid();
				dfg.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
				dfg.AddVisibleColumn("SoHieu", "Số hiệu");
				dfg.AddVisibleColumn("Ten", "Tên");
				dfg.DisplayColumn = "SoHieu";
				dfg.ValueColumn = "ID";
				this.customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan2ID", dfg);
				
				dfg = new CustomControls.DataForGrid();
				dfg.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
				dfg.AddVisibleColumn("SoHieu", "Số hiệu");
				dfg.AddVisibleColumn("Ten", "Tên");
				dfg.DisplayColumn = "SoHieu";
				dfg.ValueColumn = "ID";
				this.customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan3ID", dfg);
				
				dfg = new CustomControls.DataForGrid();
				dfg.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
				dfg.AddVisibleColumn("SoHieu", "Số hiệu");
				dfg.AddVisibleColumn("Ten", "Tên");
				dfg.DisplayColumn = "SoHieu";
				dfg.ValueColumn = "ID";
				this.customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan4ID", dfg);
				
				dfg = new CustomControls.DataForGrid();
				dfg.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
				dfg.AddVisibleColumn("SoHieu", "Số hiệu");
				dfg.AddVisibleColumn("Ten", "Tên");
				dfg.DisplayColumn = "SoHieu";
				dfg.ValueColumn = "ID";
				this.customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan5ID", dfg);
				
				dfg = new CustomControls.DataForGrid();
				dfg = new CustomControls.DataForGrid();
				customGridKhoanMuc.PopupHeight = 200;
				customGridKhoanMuc.PopupWidth = 550;
				// The item drop-down inside the grid follows the same store rule as cmbMaHang
				// above, but it displays the item name rather than the code.
				dfg = new CustomControls.DataForGrid();
				dfg.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
                if (DanhMucStore.CurrentStoreNameUpper().Contains("WELLEREN"))
                {
                    dfg.AddVisibleColumn("Ma", "Mã", 100, 1);
                    dfg.AddVisibleColumn("Ten", "Tên", 150, 2);
                    dfg.AddVisibleColumn("HoatChat", "Hoạt chất", 150, 3);
                    if (!CustomSecurity.User.CurUser.RoleList.ContainsKey("Kế toán")) dfg.AddVisibleColumn("GiaBanHienTai", "Giá bán buôn", 35, 4);
                }
                else
                {
                    dfg.AddVisibleColumn("Ma", "Mã", 100, 1);
                    dfg.AddVisibleColumn("Ten", "Tên", 150, 2);
                    dfg.AddVisibleColumn("HoatChat", "Hoạt chất", 150, 3);
                    dfg.AddVisibleColumn("GiaBia", "Giá bán", 35, 4);
                }
				dfg.DisplayColumn = "Ten";
				dfg.ValueColumn = "ID";
				this.customGridKhoanMuc.HtDataForGrid.Add("VatTuHangHoa1ID", dfg);
				
				// Number formats and totals are applied once the grid is bound and the handlers
				// are attached.
				SetNumberDisplayFormat();
				FillTongCong();
			}
			catch (Exception ex)
			{
				BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
			}
			
			try
			{
				// When the same document is already open elsewhere, hasOpenA comes back true. In
				// that case the rest of this stage is skipped, so the supplier, payment, currency
				// and tax combos are never bound.
				bool hasOpenA = false;
				PreventOpenMultiSameChungTuConcurrency(out hasOpenA);
				if (hasOpenA) return;
				
				this.cmbDoiTuong.Focus();

                // The payment-days box accepts 1 to 90 and shows its own error message outside
                // that range.
                nmrSoNgayThanhToan.Max = 90;
                nmrSoNgayThanhToan.Min = 1;
                nmrSoNgayThanhToan.ShowErrorMessage = true;
				this.cmbDoiTuong.DataSource = DanhMucDoiTuongNghiepVu.GetDanhMucNhaCungCap().DataView;
				this.cmbDoiTuong.DisplayColumn = "Ma";
				this.cmbDoiTuong.ValueColumn = "ID";
				this.cmbDoiTuong.AddVisibleColumn("Ma", "Mã");
				this.cmbDoiTuong.AddVisibleColumn("Ten", "Tên");
				// The add button opens the partner editor through cmbDoiTuong_RequestAddNewItem.
				this.cmbDoiTuong.ShowAddButton = true;
				this.cmbDoiTuong.RequestAddNewItem += new CustomControls.MultiSearchDropDown.OnRequestAddNewItem(cmbDoiTuong_RequestAddNewItem);

				this.cmbPhuongThucThanhToan.DataSource = DanhMucPhuongThucThanhToanMuaHang.Instance.DataView;
				this.cmbPhuongThucThanhToan.DisplayColumn = "Ten";
				this.cmbPhuongThucThanhToan.ValueColumn = "ID";
				this.cmbPhuongThucThanhToan.AddVisibleColumn("Ma", "Mã");
				this.cmbPhuongThucThanhToan.AddVisibleColumn("Ten", "Tên");				


				var dvTaiKhoan = DanhMucTaiKhoan.GetByLoaiTaiKhoan(Lists.LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
				this.cmbTaiKhoanCo.DataSource = dvTaiKhoan;
				this.cmbTaiKhoanCo.DisplayColumn = "SoHieu";
				this.cmbTaiKhoanCo.ValueColumn = "ID";
				this.cmbTaiKhoanCo.AddVisibleColumn("SoHieu", "Số hiệu");
				this.cmbTaiKhoanCo.AddVisibleColumn("Ten", "Tên");

				
				var dvTaiKhoanVat = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TaiKhoanCapThapNhat).DataView;
				this.cmbTaiKhoanVat.DataSource = dvTaiKhoanVat;
				this.cmbTaiKhoanVat.DisplayColumn = "SoHieu";
				this.cmbTaiKhoanVat.ValueColumn = "ID";
				this.cmbTaiKhoanVat.AddVisibleColumn("SoHieu", "Số hiệu");
				this.cmbTaiKhoanVat.AddVisibleColumn("Ten", "Tên");
				
				var dvTienTe = DanhMucTienTe.Instance.DataView;
				this.cmbTienTe.DataSource = dvTienTe;
				this.cmbTienTe.DisplayColumn = "Ma";
				this.cmbTienTe.ValueColumn = "ID";
				this.cmbTienTe.AddVisibleColumn("Ma", "Mã");
				this.cmbTienTe.AddVisibleColumn("Ten", "Tên");

				var dvThueSuat = DanhMucThueSuat.Instance.DataView;
				this.cmbThueSuat.DataSource = dvThueSuat;
				this.cmbThueSuat.DisplayColumn = "MucThueSuat";
				this.cmbThueSuat.ValueColumn = "ID";
				this.cmbThueSuat.AddVisibleColumn("Ma", "Mã");
				this.cmbThueSuat.AddVisibleColumn("Ten", "Tên");
				// The first tax rate in the catalogue is the initial choice. It is overwritten
				// below for both saved and new invoices.
				this.cmbThueSuat.EditValue = DanhMucThueSuat.Instance[0].ID;

				// The invoice line items are loaded whether or not the invoice is new.
				this._ChungTu.LoadKhoanMuc();
				// For a saved invoice, every header field is copied from the record. The totals
				// map as follows: Value1 is goods, Value7 is VAT, Value13 is the cover-price
				// amount, Value8 is discount and Value11 is total quantity.
				if (_ChungTu.ChungTuID != Guid.Empty)
				{
				
					this.dateNgay.DateTime = _ChungTu.Ngay.Date;
					this.cmbDoiTuong.EditValue = _ChungTu.DoiTuongNghiepVu1ID;
					this.txtTenDoiTuong.EditValue = _ChungTu.TenNguoiThucHien;
					this.cmbTienTe.EditValue = _ChungTu.TienTeID;
					this.cmbTaiKhoanCo.EditValue = _ChungTu.TaiKhoan1ID;
					this.cmbTaiKhoanVat.EditValue = _ChungTu.TaiKhoan2ID;
					this.cmbThueSuat.EditValue = _ChungTu.ThueSuat1ID;
					this.txtSo.Text = _ChungTu.So;
					this.txtSoChungTuGo.Text = _ChungTu.Text1;
					this.txtLyDo.Text = _ChungTu.DienGiai;
					this.txtTyGia.EditValue = _ChungTu.TyGiaThucTe;
					this.txtSoTienNT.EditValue = _ChungTu.SoTienNT;					
					this.txtTienHangNT.EditValue = _ChungTu.Value1;
					this.txtTienVatNT.EditValue = _ChungTu.Value7;
					this.txtTienTheoGiaBiaNT.EditValue = _ChungTu.Value13;				
					this.txtTienChietKhauNT.EditValue = _ChungTu.Value8;
                    this.txtTongSoLuong.EditValue = _ChungTu.Value11; 				
					this.nmrSoNgayThanhToan.EditValue = _ChungTu.SoNgayThanhToan;
					this.SetEditState(EditState.Modifying);
				}
				else
				{
					this.cmbTienTe.EditValue = DanhMucTienTe.Instance.GetTienHoachToan().ID;					
					// A null warehouse is turned into Guid.Empty so that the unboxing cast on the
					// next line cannot throw on null.
					if (this.cmbKho.EditValue == null) this.cmbKho.EditValue = Guid.Empty;
					Lists.Kho k = DanhMucKho.Instance.GetByID((Guid)this.cmbKho.EditValue);
					// For a store whose name contains another marker, and only when a warehouse is
					// found, the new number is generated from the purchase-invoice type with the
					// warehouse code plus a fixed suffix as its prefix. Every other case uses the
					// invoice's own document type.
					if (_Store.Ten.ToUpper().Contains("VALRAREL") && k != null)
						this.txtSo.Text = this.GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonMuaHang").ID, k.Ma + "HĐM", 4, true);
					else this.txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(_ChungTu.LoaiChungTuID, true);
					this.dateNgay.DateTime = CommonLib.GetSystemDateTime();
					this.cmbTaiKhoanVat.EditValue = DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("VatDauVao");
					this.SetEditState(EditState.CreatingNew);
					
					// A new invoice defaults to the "CONGNO" payment method, the "V00" tax rate
					// and, if still unset, the first warehouse. If any of these lookups fails, the
					// remaining defaults are simply not applied.
					try
					{
						cmbPhuongThucThanhToan.EditValue = DanhMucPhuongThucThanhToanMuaHang.Instance.GetByMa("CONGNO").ID;
						cmbThueSuat.EditValue = DanhMucThueSuat.Instance.GetByProperty("Ma", "V00").ID;
						if (cmbKho.EditValue == null || (Guid)cmbKho.EditValue == Guid.Empty) cmbKho.EditValue = DanhMucKho.Instance[0].ID;
					}
					catch (Exception ex)
					{
					}
				}
			}
			catch (Exception ex)
			{
				BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
			}
			
			// The edit state is set again here so that it is correct even when either try block
			// above exited early or threw before reaching its own SetEditState.
			if (_ChungTu.ChungTuID != Guid.Empty)
			{
				this.SetEditState(EditState.Modifying);
			}
			else
			{
				this.SetEditState(EditState.CreatingNew);
			}
            
			SetNumberDisplayFormat();
			btnPrint.Enabled = true;
			
			// The conflict handler is attached only at the end of loading.
			this.ResolveConflictSoChungTu += new BasicForms.FrmEditChungTu.OnResolveConflictSoChungTu(FrmEditRelativeChungTu_ResolveConflictSoChungTu);

            // Users with the accountant or special-group role keep the designer's visibility for
            // the create-item button. For everyone else, the button is visible only with edit
            // rights on this form.
            if (CustomSecurity.User.CurUser.RoleList.ContainsKey("Kế toán") ||
                CustomSecurity.User.CurUser.RoleList.ContainsKey("Nhóm đặc biệt"))
            {

            }
            else
            {
                this.btnTaoVTHH.Visible = CustomSecurity.User.CurUser.CheckPrivilege(this.Name, CustomSecurity.Right.Edit);
            }
		}
		
		/// <summary>
		/// isChungTuGoc picks which number to replace: true targets the invoice number (txtSo),
		/// false targets the stock receipt number (txtSoPhieu). When showQuestion is true, the user
		/// must answer Yes first; otherwise the replacement happens silently. The new value is what
		/// CommonLib.TangSoChungTuTuDong returns for the conflicting number with step 1.
		/// </summary>
		private void FrmEditRelativeChungTu_ResolveConflictSoChungTu(string soChungTu, bool isChungTuGoc, bool showQuestion)
		{
			try
			{
				if (isChungTuGoc)
				{
					if (showQuestion)
					{
						if (MessageBox.Show(
							string.Format("Đã có chứng từ số {0} cùng năm tài chính tồn tại trong CSDL.\nBạn có muốn tự động tăng số chứng từ lên 1 đơn vị không?", soChungTu),
							"Thông báo",
							MessageBoxButtons.YesNo,
							MessageBoxIcon.Warning) == DialogResult.Yes)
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
					
					if (showQuestion)
					{
						if (MessageBox.Show(
							string.Format("Đã có chứng từ số {0} cùng năm tài chính tồn tại trong CSDL.\nBạn có muốn tự động tăng số chứng từ lên 1 đơn vị không?", soChungTu),
							"Thông báo",
							MessageBoxButtons.YesNo,
							MessageBoxIcon.Warning) == DialogResult.Yes)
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
			catch (Exception ex)
			{
				BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
			}
		}
	


        private void cmbDoiTuong_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				// An empty or non-Guid selection leaves the name and the invoice's partner
				// unchanged.
				if (!(this.cmbDoiTuong.EditValue is Guid) || (Guid)this.cmbDoiTuong.EditValue == Guid.Empty) return;
				this.txtTenDoiTuong.Text = DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)this.cmbDoiTuong.EditValue).Ten;
				_ChungTu.DoiTuongNghiepVu1ID = (Guid)this.cmbDoiTuong.EditValue;
			}
			catch (Exception ex)
			{
				BasicForms.FrmExceptionNotifier.Log(ex);
			}
		}
		
		/// <summary>
		/// The partner editor opens in add mode with a null argument. Only an OK result selects the
		/// new partner, which in turn raises cmbDoiTuong_EditValueChanged.
		/// </summary>
		private void cmbDoiTuong_RequestAddNewItem(CustomControls.MultiSearchDropDown sender, EventArgs e)
		{
			try
			{
				ListForms.FrmEditDoiTac f = new ListForms.FrmEditDoiTac(null);
				if (f.ShowDialog() == DialogResult.OK)
				{
					DoiTuongNghiepVu doiTuong = (DoiTuongNghiepVu)f.DoiTuong;
					cmbDoiTuong.EditValue = doiTuong.ID;
				}
			}
			catch (Exception ex)
			{
				BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
			}
		}
		
		private void cmbPhuongThucThanhToan_EditValueChanged(object sender, EventArgs e)
		{
			try
			{
				// Choosing a payment method replaces the credit account with that method's default
				// payment account.
				if (!(this.cmbPhuongThucThanhToan.EditValue is Guid) || (Guid)this.cmbPhuongThucThanhToan.EditValue == Guid.Empty) return;
				cmbTaiKhoanCo.EditValue = DanhMucPhuongThucThanhToanMuaHang.Instance.GetByID((Guid)this.cmbPhuongThucThanhToan.EditValue).TaiKhoanThanhToanMacDinh.ID;
			}
			catch (Exception ex)
			{
				BasicForms.FrmExceptionNotifier.Log(ex);
			}
		}
		
		private void cmbDoiTuong_EditValueChanged(object sender, EventArgs e)
		{
			try
			{
				try
				{
                    // The previous partner is captured before it is overwritten below, because the
                    // price-memory cleanup further down needs it.
                    Guid old = _ChungTu.DoiTuongNghiepVu1ID;

					if (!(this.cmbDoiTuong.EditValue is Guid) || (Guid)this.cmbDoiTuong.EditValue == Guid.Empty) return;
					Lists.DoiTuongNghiepVu dt = DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)this.cmbDoiTuong.EditValue);
					txtTenDoiTuong.Text = dt.Ten;
					txtMST.Text = dt.MaSoThue;
					_ChungTu.DoiTuongNghiepVu1ID = (Guid)this.cmbDoiTuong.EditValue;

                    int nTTfix = 0;
                    // Days left until the supplier's fixed payment day of the month. Example:
                    // fixed day 25 on an invoice dated the 10th gives 15. A date already on or
                    // past it counts to that day in the next month; a fixed day of 0 gives 0.
                    if (dt.NgayThanhToanFix > 0 && dateNgay.DateTime.Day < dt.NgayThanhToanFix)
                        nTTfix = dt.NgayThanhToanFix - dateNgay.DateTime.Day;
                    else if (dt.NgayThanhToanFix > 0)
                    {
                        // Example: with fixed day 31 and an invoice dated the 31st of a month
                        // followed by a 28-day month, htNext becomes the first of the next month.
                        // It then moves on min(31, 28) - 1 = 27 days to the 28th, giving 28 days.
                        // Capping at DaysInMonth prevents an invalid date in short months.
                        DateTime htNext = new DateTime(dateNgay.DateTime.Year, dateNgay.DateTime.Month, 1).AddMonths(1);
                        htNext = htNext.AddDays(Math.Min(dt.NgayThanhToanFix, DateTime.DaysInMonth(htNext.Year, htNext.Month)) - 1);
                        nTTfix = (htNext - dateNgay.DateTime.Date).Days;
                    }
                    nmrSoNgayThanhToan.Text = nTTfix.ToString();
                    // The balance is computed at the invoice date for this partner on two
                    // accounts. On account "131" it is debit minus credit; on account "331" it is
                    // credit minus debit. The field shows the first minus the second. Example: 131
                    // has debit 500 and credit 200, giving 300; 331 has credit 1000 and debit 400,
                    // giving 600; the field shows -300.
                    Lists.SoDuTheoDoiTuong soduNo = Lists.SoDuTheoDoiTuong.CalculateFromDB(dateNgay.DateTime, DanhMucTaiKhoan.Instance.GetBySoHieu("131").ID, dt.ID);
                    Lists.SoDuTheoDoiTuong soduCo = Lists.SoDuTheoDoiTuong.CalculateFromDB(dateNgay.DateTime, DanhMucTaiKhoan.Instance.GetBySoHieu("331").ID, dt.ID);
                    decimal dncn = soduNo.DuNo - soduNo.DuCo;
                    decimal dccn = soduCo.DuCo - soduCo.DuNo;

                    txtCongNo.EditValue = dncn - dccn;
			
					if (!(this.cmbDoiTuong.EditValue is Guid) || (Guid)this.cmbDoiTuong.EditValue == Guid.Empty) return;
					this.txtTenDoiTuong.EditValue = DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)this.cmbDoiTuong.EditValue).Ten;
					_ChungTu.DoiTuongNghiepVu1ID = (Guid)this.cmbDoiTuong.EditValue;
					// This runs only when the document type has NhoGiaMuaBanNhapXuat set, the
					// invoice is new, and a partner was already chosen. Each grid row whose state
					// is not Unchanged saves its item and Value8 under the new partner. The
					// hashtable, keyed by the old partner, holds only the first such row's item
					// because later rows skip the add. That entry is then passed to DeleteFromDB.
					if (DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat &&
						_EditState == EditState.CreatingNew && old != Guid.Empty)
					{
						System.Collections.Hashtable has = new Hashtable();
						foreach (Vouchers.KhoanMucChungTu kmct in this._PhieuNhapKho.DanhSachKhoanMuc)
						{
							if (kmct.DataRow.RowState == DataRowState.Unchanged) continue;

							if (!has.ContainsKey(old)) 
								has.Add(old, kmct.VatTuHangHoa1ID);
							DanhMucNhoGiaMuaBanNhapXuat.Instance.SaveSingleRow((Guid)cmbDoiTuong.EditValue, kmct.VatTuHangHoa1ID, false, kmct.Value8);
						}
						DanhMucNhoGiaMuaBanNhapXuat.Instance.DeleteFromDB(has, false);
					}
				}
				catch (Exception ex) 
				{ 
					BasicForms.FrmExceptionNotifier.Log(ex);
				}
			}
			finally
			{
			}
		}
		
		private void cmbThueSuat_EditValueChanged(object sender, EventArgs e)
		{
			try
			{
				
				try
				{
					// The handler does nothing in the Modifying, Saved and Undefined states.
					if (_EditState == EditState.Modifying || _EditState == EditState.Saved || _EditState == EditState.Undefined) return;
					if (!(this.cmbThueSuat.EditValue is Guid) || (Guid)this.cmbThueSuat.EditValue == Guid.Empty) return;
					// The rate is stored as a fraction and shown as a rounded percentage, e.g. 0.1
					// shows as "10 %".
					txtMucThueSuat.Text = Math.Round(Lists.DanhMucThueSuat.Instance.GetByID((Guid)this.cmbThueSuat.EditValue).MucThueSuat * 100).ToString() + " %";
					_ChungTu.ThueSuat1ID = DanhMucThueSuat.Instance.GetByID((Guid)this.cmbThueSuat.EditValue).ID;
					BasicForms.FrmProgressBar.StartShowProgress("Đang tính lại thuế suất cho từng hàng hóa");
					
					// Writing each row's Value8 back as a parsed decimal is a real assignment, so
					// the table's column-change events fire for every row before the totals are
					// refilled.
					foreach (DataRow dr in _GridDataSouce.Rows) 
					{
						decimal tienck = CommonLib.ConvertToDecimal(dr["Value8"].ToString());
						dr["Value8"] = tienck;
					}
					if (this._GridDataSouce == null) return;

					FillTongCong();
				}
				catch (Exception ex) 
				{ 
					BasicForms.FrmExceptionNotifier.Log(ex);
				}
			}
			finally
			{
				// The progress bar is closed in finally, so it also closes when the handler
				// returns early or fails.
				BasicForms.FrmProgressBar.FinishShowProgress();
			}
		}
		
		private void cmbTienTe_EditValueChanged(object sender, EventArgs e)
		{
			try
			{
				// An empty or non-Guid currency leaves the rate fields unchanged.
				if (!(this.cmbTienTe.EditValue is Guid) || (Guid)this.cmbTienTe.EditValue == Guid.Empty) return;
				Lists.TienTe tt = DanhMucTienTe.Instance.GetByID((Guid)this.cmbTienTe.EditValue);
				// The rate fields are hidden for the accounting currency. The foreign-amount field
				// is shown only for it.
				this.txtTyGia.EditValue = tt.TyGia;
				this.txtTyGia.Visible = !tt.LaTienHoachToan;
				this.lblTyGia.Visible = !tt.LaTienHoachToan;
				this.lblTienVat.Text = string.Format("Tiền VAT", Lists.DanhMucTienTe.Instance.GetTienHoachToan().Ma);
				this.lblSoTienNT.Visible = tt.LaTienHoachToan;
				this.txtSoTienNT.Visible = tt.LaTienHoachToan;
			}
			catch (Exception ex)
			{
				BasicForms.FrmExceptionNotifier.Log(ex);
			}
		}
	}
}
