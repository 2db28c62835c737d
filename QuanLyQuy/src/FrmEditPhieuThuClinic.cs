/*
 * Edits a cash receipt voucher that is linked to a clinic registration slip. Load fills the lookup
 * lists and the line grid. It then either shows a stored voucher in the Saved state or prepares a
 * new one in the CreatingNew state. Choosing a slip in cmbSoPhieu loads its patient and puts its
 * TienThanhToan on the first grid line. The grid's ColumnChanged and RowChanged handlers and the
 * rate box recompute Value2 and the totals through FillTongCong. SaveLedger realigns the first
 * line with the slip and calls the base save, closing the form in the Saved state; FormClosing
 * then reloads the slip and sets its DaThuTien flag.
 */
using System;
using System.Data;
using Vouchers;
using Lists;
using GeneralLibs;
using BasicForms;
using CustomControls;
using System.Windows.Forms;
using System.Data.SqlClient;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Repository;

namespace QuanLyQuy
{
	/// <summary>
	/// Edit form for a cash receipt voucher tied to a clinic registration slip; saving the receipt
	/// marks the selected slip as paid when the form closes.
	/// </summary>
	public class FrmEditPhieuThuClinic : BasicForms.FrmEditChungTu
	{
		/// <summary>
		/// Two 50% columns hold pnlLeft (slip, patient, reason) and pnRight (date, number,
		/// currency, cash account) above the line grid.
		/// </summary>
		protected System.Windows.Forms.TableLayoutPanel tblPnlGeneral;
		private System.Windows.Forms.Panel pnRight;
		private DevExpress.XtraEditors.TextEdit txtTyGia;
		private DevExpress.XtraEditors.TextEdit txtSo;
		private DevExpress.XtraEditors.DateEdit dateNgay;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label7;
		private DividerPanel.Divider divider6;
		private DividerPanel.Divider divider4;
		private DividerPanel.Divider divider2;
		private System.Windows.Forms.Label lblTyGia;
		private System.Windows.Forms.Panel pnlLeft;
		private TextEdit txtSoChungTuGo;
		private TextEdit txtTenDoiTuong;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label20;
		private DividerPanel.Divider divider7;
		private TextEdit txtSoTienQD;
		private TextEdit txtSoTienNT;
		private DividerPanel.Divider divider5;
		private DividerPanel.Divider divider3;
		private System.Windows.Forms.Label lblQuyDoi;
		private System.Windows.Forms.Label label4;
		/// <summary>
		/// Line grid bound to _ChungTu.DanhSachKhoanMuc.DataTable. In it, Value1 is the amount in
		/// the chosen currency, Value3 is the line's rate and Value2 is Value1 times the header
		/// rate.
		/// </summary>
		private CustomGrid customGridKhoanMuc;
		/// <summary>
		/// Patient lookup whose value is the patient ID. SetEditState makes its popup list
		/// read-only, so the patient is normally set from the chosen slip.
		/// </summary>
		private MultiSearchDropDown cmbBenhNhan;
		private MultiSearchDropDown cmbTaiKhoanNo;
		private MultiSearchDropDown cmbTienTe;
		/// <summary>
		/// Slip lookup keyed by slip ID. Its change handler drives the patient, the first grid line
		/// and the original document number.
		/// </summary>
		private MultiSearchDropDown cmbSoPhieu;
		private System.Windows.Forms.Label label18;
		private MultiSearchDropDownForReason cmbLyDo;
		private MultiSearchDropDown cmbNhomLyDo;
		private System.Windows.Forms.Label label3;
		private TextEdit txtPhongBan;
		private System.Windows.Forms.Label label6;

		/// <summary>
		/// Account put into TaiKhoan1ID of a line that the slip handler creates. When it is null,
		/// the handler fetches the account whose code is "131".
		/// </summary>
		private TaiKhoan _TKMacDinh_Clinic = null;						//Tài khoản mặc định cho Clinic
		/// <summary>
		/// Only used for a new voucher, where Load applies it to cmbLyDo after the slip has been
		/// set.
		/// </summary>
		private string _LyDo_Clinic = null;								//Diễn giải cho Clinic
		/// <summary>
		/// When this is non-null at load, the slip list also offers paid slips and a new receipt is
		/// saved at once. CheckTienClinic reads its TienThanhToan. The slip handler and FormClosing
		/// replace it.
		/// </summary>
		private Phieu _PhieuDKKham_Clinic = null;						//Phiếu đăng ký khám					
		/// <summary>
		/// Stays true with the first constructor, so the date box always feeds _ChungTu.Ngay on
		/// save.
		/// </summary>
		private bool _ChangeNgay = true;

		/// <summary>
		/// Disposed with the form in Dispose when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;


		/// <summary>
		/// Opens a stored voucher. The slip is looked up from Clinic_PhieuID, and a failed lookup
		/// is swallowed, leaving it null. The other clinic fields keep their defaults: no default
		/// account, no reason text, and an editable date.
		/// </summary>
		public FrmEditPhieuThuClinic(ChungTu chungTu)
		{
			InitializeComponent();

			_ChungTu = chungTu;
			_ChungTu.DinhKhoan = true;

			try
			{
				//Lấy phiếu cũ			
				_PhieuDKKham_Clinic = DanhMucPhieu.GetByID(_ChungTu.Clinic_PhieuID);
			}
			catch (Exception) { }
		}

		/// <summary>
		/// Opens the form with all clinic state given by the caller and makes no lookup. A non-null
		/// phieuDKKham_Clinic makes Load select that slip and, for a new voucher, save straight
		/// away.
		/// </summary>
		public FrmEditPhieuThuClinic(ChungTu chungTu, TaiKhoan tkMacDinh_Clinic, Phieu phieuDKKham_Clinic, string lyDo_Clinic, bool changeNgay)
		{
			InitializeComponent();

			_ChungTu				= chungTu;
			_ChungTu.DinhKhoan		= true;
			_TKMacDinh_Clinic		= tkMacDinh_Clinic;
			_LyDo_Clinic			= lyDo_Clinic;
			_PhieuDKKham_Clinic		= phieuDKKham_Clinic;
			_ChangeNgay				= changeNgay;	//Cho phep sua truong Ngay cua Phieu thu
		}

		/// <summary>
		/// Stores the state in _EditState, which Load, SaveLedger and cmbSoPhieu_EditValueChanged
		/// read. It then lets the base class apply its own handling before this method sets the
		/// buttons and the caption for the state. Callers set dateNgay before calling this, because
		/// each branch compares that date with the last closing date.
		/// </summary>
		protected override void SetEditState(GeneralLibs.EditState editState)
		{
			try
			{
				_EditState = editState;

				base.SetEditState(editState);

				switch (editState)
				{
					case GeneralLibs.EditState.CreatingNew:
						// Saving is allowed only when the voucher date is after the latest closing
						// date; a date equal to that closing date also disables Save.
						btnSaveLedger.Enabled = dateNgay.DateTime > ((DanhMucThoiDiemKhoaSo)DanhMucThoiDiemKhoaSo.Instance).GetThoiDiemKhoaSoCuoiCung().ThoiDiem;
						// The ampersand makes the letter after it the button's keyboard access
						// key. ImageIndex 0 pairs with the "Lưu" caption, and 1 pairs with "Sửa"
						// in the Saved state.
						btnSaveLedger.Text = "&Lưu";
						btnPrint.Enabled = false;
						btnSaveLedger.ImageIndex = 0;
						Text = "Thêm mới phiếu thu";
						// Any non-zero config value locks the date field in ADD and EDIT states.
						if (Config.DuocPhepSuaNgayHoaDon != 0)
							dateNgay.Properties.ReadOnly = true;
						txtTenDoiTuong.Properties.ReadOnly = false;
						break;
					case GeneralLibs.EditState.Modifying:
						btnSaveLedger.Enabled = dateNgay.DateTime > ((DanhMucThoiDiemKhoaSo)DanhMucThoiDiemKhoaSo.Instance).GetThoiDiemKhoaSoCuoiCung().ThoiDiem;
						btnSaveLedger.Text = "&Lưu";
						btnPrint.Enabled = false;
						btnSaveLedger.ImageIndex = 0;
						Text = "Sửa phiếu thu";
						if (Config.DuocPhepSuaNgayHoaDon != 0)
							dateNgay.Properties.ReadOnly = true;
						txtTenDoiTuong.Properties.ReadOnly = false;
						break;
					// The date lock and the payer-name setting are left as the previous state set
					// them.
					case GeneralLibs.EditState.Saved:
						btnSaveLedger.Enabled = dateNgay.DateTime > ((DanhMucThoiDiemKhoaSo)DanhMucThoiDiemKhoaSo.Instance).GetThoiDiemKhoaSoCuoiCung().ThoiDiem;
						btnSaveLedger.Text = "&Sửa";
						btnPrint.Enabled = true;
						btnSaveLedger.ImageIndex = 1;
						Text = "Phiếu thu - đã Lưu";
						break;
				}

				// The Save button is shown only for vouchers that post entries; both constructors
				// set DinhKhoan to true.
				btnSaveLedger.Visible = _ChungTu.DinhKhoan;

				cmbBenhNhan.popupList.Properties.ReadOnly = true;

			}
			catch (Exception ex)
			{
				// Any failure in this method, not only the closing-date lookup, shows this
				// closing-date message.
				MessageBox.Show("Lỗi thời lấy thời điểm khóa sổ.\n" + ex.Message);
			}
		}

		/// <summary>
		/// Applies the money format to the rate and both total boxes and to the grid's numbers. A
		/// SqlException is turned into a CustomException carrying the database message. A
		/// CustomException passes through, and any other error is rethrown as a plain Exception
		/// that keeps only its message.
		/// </summary>
		protected override void SetNumberDisplayFormat()
		{
			try
			{
				FormatTextEdit(txtTyGia, TextFormatType.Money);
				FormatTextEdit(txtSoTienNT, TextFormatType.Money);
				FormatTextEdit(txtSoTienQD, TextFormatType.Money);

				FormatNumberInGridView(customGridKhoanMuc.gridViewKhoanMuc);
			}
			catch (SqlException sqlex)
			{
				throw new CustomException(CustomException.GetSqlExceptionMessage(sqlex));
			}
			catch (Exception ex)
			{
				if (ex is CustomException) throw ex;
				throw new Exception(ex.Message);
			}
		}

	
		/// <summary>
		/// Runs after the constructor. The lookup lists and grid dropdowns are bound first. Then
		/// the header is filled from the stored voucher or from defaults, the number format is
		/// applied, the first line is aligned with the slip, and a new receipt from a slip is
		/// saved. Any error is shown and logged, and the rest of the load is skipped.
		/// </summary>
		private void FrmEditPhieuThu_Load(object sender, EventArgs e)
		{
			if (DesignMode)
				return;

			try
			{
				//Check tranh trường hợp mở nhiều cùng lúc
				bool FlagCheck = false;
				// Stops loading when the same voucher is already open elsewhere; FlagCheck is set
				// by the base class.
				PreventOpenMultiSameChungTuConcurrency(out FlagCheck);
				if (FlagCheck) return;

				//<---------------------------------------------------------------------------------
				cmbBenhNhan.Focus();

				//<---------------------------------------------------------------------------------
				DataView dvLyDo = _ChungTu.GetListCommentByDoiTuongNghiepVuID(_ChungTu.DoiTuongNghiepVu1ID).DefaultView;
				// Reasons are limited to those recorded for the voucher's DoiTuongNghiepVu1ID.
				// Display and value are both DienGiai, so the chosen text is itself the value.
				cmbLyDo.DataSource = dvLyDo;
				cmbLyDo.DisplayColumn = "DienGiai"; //The field from the LookUpTable  
				cmbLyDo.ValueColumn = "DienGiai";    //The field from the LookUpTable 
				cmbLyDo.AddVisibleColumn("DienGiai", "Diễn giải (lý do)");

				//<---------------------------------------------------------------------------------
				DataView dvNhomLyDo = DanhMucNhomLyDo.Instance.DataView;
				cmbNhomLyDo.DataSource = dvNhomLyDo;
				cmbNhomLyDo.DisplayColumn = "Ten"; //The field from the LookUpTable  
				cmbNhomLyDo.ValueColumn = "Ten";    //The field from the LookUpTable 
				cmbNhomLyDo.AddVisibleColumn("Ten", "Nhóm lý do");

				//<---------------------------------------------------------------------------------
				cmbBenhNhan.DataSource = DanhMucBenhNhan.GetAll().DataView;
				cmbBenhNhan.DisplayColumn = "Ten"; //The field from the LookUpTable  
				cmbBenhNhan.ValueColumn = "ID";     //The field from the LookUpTable 
				cmbBenhNhan.PopupWidth = 500;

				cmbBenhNhan.AddVisibleColumn("Ma", "Mã", 110,1);
				cmbBenhNhan.AddVisibleColumn("Ten", "Tên", 130, 2);
				cmbBenhNhan.AddVisibleColumn("DienThoai", "Điện thoại", 110, 3);
				cmbBenhNhan.AddVisibleColumn("SoCMND", "Số CMND", 150, 4);

				//<--------------------------------------------------------------------------------
				bool daThuTien = false;
				// Passes true when a slip was supplied, so the list query can include that slip
				// even though it may already be paid.
				if(_PhieuDKKham_Clinic != null)
					daThuTien = true;

				cmbSoPhieu.DataSource = DanhMucPhieu.Instance.GetChuaThuTien(daThuTien).DataView;
				cmbSoPhieu.DisplayColumn = "Ma"; //The field from the LookUpTable  
				cmbSoPhieu.ValueColumn = "ID";     //The field from the LookUpTable 
				cmbSoPhieu.AddVisibleColumn("Ma", "Mã", 200, 1);
				cmbSoPhieu.AddVisibleColumn("Ngay", "Ngay", 320, 2);

				//<---------------------------------------------------------------------------------
				DataView dvTienTe = DanhMucTienTe.GetAll().DataView;
				cmbTienTe.DataSource = dvTienTe;
				cmbTienTe.DisplayColumn = "Ma"; //The field from the LookUpTable  
				cmbTienTe.ValueColumn = "ID";     //The field from the LookUpTable 
				cmbTienTe.AddVisibleColumn("Ma", "Mã");
				cmbTienTe.AddVisibleColumn("Ten", "Tên");

				//<---------------------------------------------------------------------------------
				DataView dvTkNo = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.TienMat).DataView;
				cmbTaiKhoanNo.DataSource = dvTkNo;
				cmbTaiKhoanNo.DisplayColumn = "SoHieu"; //The field from the LookUpTable  
				cmbTaiKhoanNo.ValueColumn = "ID";     //The field from the LookUpTable 
				cmbTaiKhoanNo.AddVisibleColumn("SoHieu", "Số hiệu");
				cmbTaiKhoanNo.AddVisibleColumn("Ten", "Tên");

				//<---------------------------------------------------------------------------------
				_ChungTu.LoadKhoanMuc();
				customGridKhoanMuc.DataSource = _ChungTu.DanhSachKhoanMuc.DataTable;
				customGridKhoanMuc.FormatColumns(Config.GiaoDienChungTu.Filter(_ChungTu.LoaiChungTuID));
				// The handlers are attached after the grid is bound, so loading the existing lines
				// does not raise them.
				_ChungTu.DanhSachKhoanMuc.DataTable.ColumnChanged += DataTable_ColumnChanged;
				_ChungTu.DanhSachKhoanMuc.DataTable.RowChanged += DataTable_RowChanged;

				//Số hiệu tài khoản
				DataForGrid item = null;
				// Each DataForGrid entry in HtDataForGrid supplies the dropdown for the grid
				// column named by its key.
				item = new DataForGrid();
				item.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.ChiPhi).DataView;
				item.AddVisibleColumn("SoHieu", "Số hiệu");
				item.AddVisibleColumn("Ten", "Tên");
				item.DisplayColumn = "SoHieu";
				item.ValueColumn = "ID";
				// All five account columns share the same list of general expense accounts; each
				// needs its own DataForGrid entry keyed by its column name.
				customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan1ID", item);

				item = new DataForGrid();
				item.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.ChiPhi).DataView;
				item.AddVisibleColumn("SoHieu", "Số hiệu");
				item.AddVisibleColumn("Ten", "Tên");
				item.DisplayColumn = "SoHieu";
				item.ValueColumn = "ID";
				customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan2ID", item);

				item = new DataForGrid();
				item.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.ChiPhi).DataView;
				item.AddVisibleColumn("SoHieu", "Số hiệu");
				item.AddVisibleColumn("Ten", "Tên");
				item.DisplayColumn = "SoHieu";
				item.ValueColumn = "ID";
				customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan3ID", item);

				item = new DataForGrid();
				item.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.ChiPhi).DataView;
				item.AddVisibleColumn("SoHieu", "Số hiệu");
				item.AddVisibleColumn("Ten", "Tên");
				item.DisplayColumn = "SoHieu";
				item.ValueColumn = "ID";
				customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan4ID", item);

				item = new DataForGrid();
				item.DataSource = DanhMucTaiKhoan.GetByLoaiTaiKhoan(LoaiTaiKhoan.ChiPhi).DataView;
				item.AddVisibleColumn("SoHieu", "Số hiệu");
				item.AddVisibleColumn("Ten", "Tên");
				item.DisplayColumn = "SoHieu";
				item.ValueColumn = "ID";
				customGridKhoanMuc.HtDataForGrid.Add("TaiKhoan5ID", item);

				customGridKhoanMuc.PopupHeight = 297;
				customGridKhoanMuc.PopupWidth = 550;

				//VTHH
				item = new DataForGrid();
				// The goods column offers only items in current use and shows code, name, active
				// ingredient and price. The selected ID is stored.
				item.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
				item.AddVisibleColumn("Ma", "Mã", 100, 1);
				item.AddVisibleColumn("Ten", "Tên", 150, 2);
				item.AddVisibleColumn("HoatChat", "Hoạt chất", 80, 3);
				item.AddVisibleColumn("GiaBia", "Giá bán", 60, 4);
				item.DisplayColumn = "Ma";
				item.ValueColumn = "ID";
				customGridKhoanMuc.HtDataForGrid.Add("VatTuHangHoa1ID", item);

				// A non-empty ChungTuID marks a stored voucher.
				if (_ChungTu.ChungTuID != Guid.Empty)
				{
					// Setting the currency runs cmbTienTe_EditValueChanged, which puts the
					// currency's list rate into txtTyGia. The stored TyGiaThucTe assigned below
					// then replaces that rate.
					cmbTienTe.EditValue = _ChungTu.TienTeID;
					cmbTaiKhoanNo.EditValue = _ChungTu.TaiKhoan1ID;
					cmbBenhNhan.EditValue = _ChungTu.Clinic_BenhNhanNopTienID;
					txtTenDoiTuong.Text = _ChungTu.TenNguoiThucHien;
					txtSo.Text = _ChungTu.So;
					// Only the date part is kept, so the time shown by the dd/MM/yyyy HH:mm mask
					// is midnight.
					dateNgay.DateTime = _ChungTu.Ngay.Date;
					cmbLyDo.Text = _ChungTu.DienGiai;
					txtSoChungTuGo.Text = _ChungTu.SoChungTuGoc;
					txtTyGia.EditValue = _ChungTu.TyGiaThucTe;
					txtSoTienNT.EditValue = _ChungTu.SoTienNT;
					txtSoTienQD.EditValue = _ChungTu.SoTienQD;
					// An empty Text1 is skipped so the group list is not set to a value it does
					// not hold.
					if (_ChungTu.Text1 != "") cmbNhomLyDo.EditValue = _ChungTu.Text1;
					txtPhongBan.Text		= _ChungTu.Text2;

					// The state is set to SHOW before the slip is assigned, so
					// cmbSoPhieu_EditValueChanged adds no extra line for an existing voucher.
					SetEditState(GeneralLibs.EditState.Saved);

					cmbSoPhieu.EditValue = _ChungTu.Clinic_PhieuID;
				}
				else
				{
					// A new voucher gets the base accounting currency, the default cash account
					// set up for the "TienMat" property, and a number generated for the PhieuThu
					// voucher type. The date is set before SetEditState so that the closing-date
					// check sees it.
					cmbTienTe.EditValue = DanhMucTienTe.Instance.GetTienHoachToan().ID;
					cmbTaiKhoanNo.EditValue = DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("TienMat");
					txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(
									((LoaiChungTu)DanhMucLoaiChungTu.Instance.GetByMa("PhieuThu")).ID, "PT", 6, false);
					// For example, if the last closing date is 31/12 and today is 05/01, the date
					// is later and Save is enabled. If today equals the closing date, Save is
					// disabled.
					dateNgay.DateTime = CommonLib.GetSystemDateTime();

					// The state is set to ADD before the slip is assigned, so its change handler
					// adds the slip's line and fills the patient.
					SetEditState(GeneralLibs.EditState.CreatingNew);

					if (_PhieuDKKham_Clinic != null)
					{
						cmbSoPhieu.EditValue = _PhieuDKKham_Clinic.ID;
						
					}

					cmbLyDo.EditValue = _LyDo_Clinic;

					// If the reason is not in the list, the text is set directly so a free-text
					// reason still shows.
					if(cmbLyDo.Text == "") cmbLyDo.Text = _LyDo_Clinic;
				}

				//<---------------------------------------------------------------------------------
				SetNumberDisplayFormat();

				//<---------------------------------------------------------------------------------
				CheckTienClinic();
				// When opened with a slip and not in SHOW state, the form saves itself straight
				// away, so a receipt created from a slip needs no click on Save.
				if (_PhieuDKKham_Clinic != null && _EditState != GeneralLibs.EditState.Saved)
					btnSaveLedger_Click(null, null);
			}
			catch (Exception ex) { BasicForms.FrmExceptionNotifier.ShowAndLog(ex); }
		}
		
		/// <summary>
		/// Acts only when isChungTuGoc is true. With showQuestion it asks before raising the
		/// number; without it, the number is raised silently. Any error is shown and logged.
		/// </summary>
		private void FrmEditRelativeChungTu_ResolveConflictSoChungTu(string soChungTu, bool isChungTuGoc, bool showQuestion)
		{
			try
			{
				if (isChungTuGoc)
				{
					if (showQuestion)
					{
						if (MessageBox.Show
							(string.Format("Đã có chứng từ số {0} cùng năm tài chính tồn tại trong CSDL.\nBạn có muốn tự động tăng số chứng từ lên 1 đơn vị không?", soChungTu), "Thông báo", MessageBoxButtons.YesNo,
							 MessageBoxIcon.Warning) == DialogResult.Yes)
						{
							// Raises the number by one; the result is not checked again for a
							// clash here.
							txtSo.EditValue = GeneralLibs.CommonLib.TangSoChungTuTuDong(soChungTu, 1);
						}
					}
					else
					{
						txtSo.EditValue = GeneralLibs.CommonLib.TangSoChungTuTuDong(soChungTu, 1);
					}
				}
			}
			catch (Exception ex) { BasicForms.FrmExceptionNotifier.ShowAndLog(ex); }
		}

		/// <summary>
		/// Each time the patient changes, the payer name is overwritten with the patient's name. A
		/// failed lookup leaves the name as it was.
		/// </summary>
		private void cmbBenhNhan_EditValueChanged(object sender, EventArgs e)
		{
			// Ignores empty or non-Guid values, for example while the list is cleared.
			if (!(cmbBenhNhan.EditValue is Guid) || (Guid)cmbBenhNhan.EditValue == Guid.Empty) return;
			try
			{
				txtTenDoiTuong.Text = DanhMucBenhNhan.GetByID((Guid)cmbBenhNhan.EditValue).Ten;
			}
			catch { }
		}

		/// <summary>
		/// Reads the chosen currency's list rate into txtTyGia, shows or hides the conversion
		/// controls, and relabels the amount column. A value that is not a Guid makes the cast
		/// throw; the error is shown and nothing changes.
		/// </summary>
		private void cmbTienTe_EditValueChanged(object sender, EventArgs e)
		{
			try
			{
				TienTe tienTe = DanhMucTienTe.Instance.GetByID((Guid)cmbTienTe.EditValue);

				txtTyGia.EditValue = tienTe.TyGia;				
				// For the base accounting currency the rate and converted fields are hidden,
				// because no conversion applies.
				txtTyGia.Visible = !tienTe.LaTienHoachToan;
				lblTyGia.Visible = !tienTe.LaTienHoachToan;
				lblQuyDoi.Visible = !tienTe.LaTienHoachToan;
				txtSoTienQD.Visible = !tienTe.LaTienHoachToan;

				// Value2 (converted amount) and Value3 (line rate) have no meaning for the base
				// currency, so their columns are hidden.
				this.customGridKhoanMuc.gridViewKhoanMuc.Columns["Value2"].Visible = !tienTe.LaTienHoachToan;
				this.customGridKhoanMuc.gridViewKhoanMuc.Columns["Value3"].Visible = !tienTe.LaTienHoachToan;

				if (tienTe.LaTienHoachToan)
				{
					this.customGridKhoanMuc.gridViewKhoanMuc.Columns["Value1"].Caption = "Số tiền";
				}
				else
				{
					// For a currency with code USD, the column reads "Số tiền USD".
					this.customGridKhoanMuc.gridViewKhoanMuc.Columns["Value1"].Caption = "Số tiền " + tienTe.Ma;
				}

				//Cap nhat lai Ty gia cho tung dong chi tiet
				foreach (DataRow row in _ChungTu.DanhSachKhoanMuc.DataTable.Rows)
				{
					// Every line's Value3 rate is overwritten with the newly selected currency's
					// rate, so a per-line rate is lost when the currency changes.
					row["Value3"] = tienTe.TyGia;
				}
			}
			catch (Exception ex) { BasicForms.FrmExceptionNotifier.ShowAndLog(ex); }
		}

		/// <summary>
		/// Recomputes every line's converted amount from the header rate; for example, a rate of
		/// 24000 and a Value1 of 50 give a Value2 of 1200000. Lines with no Value1 keep their old
		/// Value2, and Value3 is not changed here. Each write also raises the table's ColumnChanged
		/// and RowChanged handlers.
		/// </summary>
		private void txtTyGia_TextChanged(object sender, EventArgs e)
		{
			try
			{
				if (txtTyGia.Text != "")
				{
					// Before Load binds the grid, DataSource is not a DataTable and the rate
					// change is ignored.
					if (this.customGridKhoanMuc.DataSource is DataTable)
					{
						// Assumes the editor's EditValue is a decimal once the text is non-empty;
						// otherwise the cast throws and the error is shown.
						decimal tyGia = (decimal)txtTyGia.EditValue;
						foreach (DataRow row in (this.customGridKhoanMuc.DataSource as DataTable).Rows)
						{
							if (row["Value1"] != DBNull.Value)
								row["Value2"] = tyGia * (decimal)row["Value1"];
						}
						FillTongCong();
					}
				}
			}
			catch (Exception ex) { BasicForms.FrmExceptionNotifier.ShowAndLog(ex); }
		}

		/// <summary>
		/// Keeps the NT and converted total boxes in step with any committed row change.
		/// </summary>
		private void DataTable_RowChanged(object sender, DataRowChangeEventArgs e)
		{
			try
			{
				FillTongCong();
			}
			catch (Exception ex) { BasicForms.FrmExceptionNotifier.ShowAndLog(ex); }
		}

		/// <summary>
		/// Does nothing until a currency is chosen. The header rate in txtTyGia, not the line's
		/// Value3, is used to convert Value1. The write to Value2 raises this handler again with
		/// Value2 as the column, which falls through to the default case, so there is no loop.
		/// </summary>
		void DataTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
		{
			try
			{

				if (cmbTienTe.EditValue is Guid)
				{
					decimal tyGia = (decimal)txtTyGia.EditValue;
					// A line with no rate of its own takes the header rate when any column
					// changes.
					if (e.Row["Value3"] is DBNull) e.Row["Value3"] = tyGia; 
					// Caption equals the column name unless a caption was set on the DataColumn,
					// so these cases match column names.
					switch (e.Column.Caption)
					{
						case "Value1":
							// Converted amount = original amount × rate; for example 100 × 23000 =
							// 2300000.
							e.Row["Value2"] = (decimal)e.Row["Value1"] * tyGia;
							FillTongCong();
							break;
						case "TaiKhoan1ID":
							FillTongCong();
							break;
						default:
							break;
					}

				}
			}
			catch (Exception ex) { BasicForms.FrmExceptionNotifier.ShowAndLog(ex); }
		}

		/// <summary>
		/// Throws a CustomException of type InvalidInputInfo for the first missing item, checked in
		/// this order: number, date, patient, debit account, currency and lines. It never returns
		/// false. The slip is not checked here.
		/// </summary>
		protected override bool CheckFullInfo()
		{
			// A duplicate number under the two machine-number numbering modes is raised by one
			// without asking, before the empty-field checks below.
			if (CheckExistedSoChungTuKhongKemSoMayInDB(txtSo.Text, _ChungTu.ChungTuID) &&
				(Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay ||
				 Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoTungSoMay))
				FrmEditRelativeChungTu_ResolveConflictSoChungTu(txtSo.Text, true, false);

			if (txtSo.Text == "")
			{
				throw new CustomException("Hãy nhập số", ExceptionType.InvalidInputInfo);
			}
			if (dateNgay.Text == "")
			{
				throw new CustomException("Hãy nhập ngày", ExceptionType.InvalidInputInfo);
			}
			if (!(cmbBenhNhan.EditValue is Guid))
			{
				throw new CustomException("Hãy chọn đối tượng thu", ExceptionType.InvalidInputInfo);
			}
			if (!(cmbTaiKhoanNo.EditValue is Guid))
			{
				throw new CustomException("Hãy chọn tài khoản nợ", ExceptionType.InvalidInputInfo);
			}
			if (!(cmbTienTe.EditValue is Guid))
			{
				throw new CustomException("Hãy chọn tiền tệ", ExceptionType.InvalidInputInfo);
			}
			// CheckDetailKhoanMuc returns false when there is no usable line.
			if (!customGridKhoanMuc.CheckDetailKhoanMuc())
			{
				throw new CustomException("Hãy nhập ít nhất một khoản mục", ExceptionType.InvalidInputInfo);
			}
			return true;
		}

		/// <summary>
		/// Copies the header controls into _ChungTu and renumbers the lines. The casts need Guid
		/// and decimal values. CheckFullInfo guarantees them for the patient, account and currency.
		/// txtTyGia still holds the list rate when it is hidden for the base currency.
		/// </summary>
		protected override void SetChungTuProperties()
		{
			try
			{
				if (_EditState == GeneralLibs.EditState.CreatingNew || _EditState == GeneralLibs.EditState.Modifying)
					_ChungTu.DinhKhoan = true;

				_ChungTu.So = txtSo.Text;

				// SoKhongKemSoMay holds the number without its machine prefix when one is present,
				// for duplicate checks across machines.
				if(GeneralLibs.CommonLib.StartWithSoMay(txtSo.Text))
					_ChungTu.SoKhongKemSoMay = GeneralLibs.CommonLib.CutSoMayWithOutSoChungTu(txtSo.Text);
				else
					_ChungTu.SoKhongKemSoMay = txtSo.Text;

				// When no group is chosen, Text1 keeps whatever it held before.
				if (cmbNhomLyDo.EditValue != null) _ChungTu.Text1 = cmbNhomLyDo.EditValue.ToString();
				_ChungTu.Text2 = txtPhongBan.Text;
				// Callers that pass changeNgay=false keep the voucher's own date, and its
				// department text is replaced with "Bù trừ".
				if (_ChangeNgay)
					_ChungTu.Ngay = new NullableDate(dateNgay.DateTime);

				if (!_ChangeNgay)	//Mac Dinh Truong Ngay ok
					_ChungTu.Text2 = "Bù trừ";

				_ChungTu.SoChungTuGoc = txtSoChungTuGo.Text;
				// This cast throws when no slip is selected, so this form always expects a receipt
				// linked to a slip.
				_ChungTu.Clinic_PhieuID = (Guid)cmbSoPhieu.EditValue;

				//**********************************Mot so truong don gian********************************************
				_ChungTu.TenNguoiThucHien = txtTenDoiTuong.Text;
				// The typed text is saved, so a reason that is not in the list is kept as written.
				_ChungTu.DienGiai = cmbLyDo.Text;
				_ChungTu.TaiKhoan1ID = (Guid)cmbTaiKhoanNo.EditValue;
				_ChungTu.TienTeID = (Guid)cmbTienTe.EditValue;
				_ChungTu.TyGiaThucTe = (decimal)txtTyGia.EditValue;
				_ChungTu.SoTienNT = (decimal)txtSoTienNT.EditValue;
				_ChungTu.SoTienQD = (decimal)txtSoTienQD.EditValue;

				//********************************Bổ sung trường************************************************
				_ChungTu.Clinic_BenhNhanNopTienID = (Guid)cmbBenhNhan.EditValue;
				_ChungTu.Clinic_PhieuID = (Guid)cmbSoPhieu.EditValue;

				//Gan ThuTuKhoanMucTrongChungTu
				int thuTu = 1;
				// Line order numbers restart from 1 in list order on every save.
				foreach (KhoanMucChungTu khoanMucChungTu in _ChungTu.DanhSachKhoanMuc)
				{
					khoanMucChungTu.ThuTuKhoanMucTrongChungTu = thuTu++;
				}
			}
			catch (SqlException sqlex) { throw new CustomException(CustomException.GetSqlExceptionMessage(sqlex)); }
			catch (Exception ex) { if (ex is CustomException) throw ex; else throw new Exception(ex.Message); }
		}

		/// <summary>
		/// For example, with a slip amount of 300000 and a first line of 250000, Value1 becomes
		/// 300000. That write raises ColumnChanged, which recomputes Value2 and the totals. A line
		/// that already matches is left untouched.
		/// </summary>
		private void CheckTienClinic()
		{
			try
			{
				DataRow row = customGridKhoanMuc.gridViewKhoanMuc.GetDataRow(0);
				// Forces the first line's amount to equal the slip's payment amount; any edit to
				// that line is overwritten here and again in SaveLedger. With no slip or no lines
				// the exception is swallowed and nothing changes.
				if (CommonLib.ConvertToDecimal(row["Value1"]) != _PhieuDKKham_Clinic.TienThanhToan)
					row["Value1"] = _PhieuDKKham_Clinic.TienThanhToan;
			}
			catch (Exception) { }
		}

		/// <summary>
		/// CheckTienClinic's write to Value1 refreshes Value2 and the totals through the table
		/// handlers before the base class saves.
		/// </summary>
		protected override void SaveLedger()
		{
			// The first line is realigned with the slip before the base save, so the stored amount
			// always matches the slip's TienThanhToan.
			CheckTienClinic();
			base.SaveLedger();

			// In SHOW state the form closes after saving, which runs FormClosing and marks the
			// slip as paid.
			if (_EditState == GeneralLibs.EditState.Saved)
				this.Close();	//Luu xong Phieu thu thi tu dong close
		}

		/// <summary>
		/// Raised by the grid when a line is deleted. The line is removed from the database at
		/// once, without waiting for Save. The log records the voucher number and the voucher
		/// type's code.
		/// </summary>
		private void customGridKhoanMuc_XoaKhoanMuc(object sender, DataRow row)
		{
			try
			{
				// The deletion is logged before the line is removed from the database.
				base.LogXoaKhoanMuc(row, txtSo.Text, "", DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ma);
				_ChungTu.DanhSachKhoanMuc.DeleteSingleKhoanMucFromDB(row);
			}
			catch (Exception ex) { BasicForms.FrmExceptionNotifier.ShowAndLog(ex); }
		}

		/// <summary>
		/// Runs on every close, including a close without saving. It acts only when the voucher has
		/// been stored and has a slip ID. The slip is re-read from the database before DaThuTien is
		/// set, so the stored copy is what gets updated. Errors are shown, and the close is not
		/// cancelled.
		/// </summary>
		private void FrmEditPhieuThuClinic_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				//Xu ly Update lai phieu sau khi Sua thu tien Phieu recept
				if (_ChungTu.ChungTuID != Guid.Empty)
				{
					if (_ChungTu.Clinic_PhieuID != Guid.Empty)
					{
						_PhieuDKKham_Clinic = DanhMucPhieu.GetByID(_ChungTu.Clinic_PhieuID);	
						_PhieuDKKham_Clinic.DaThuTien = true;
						_PhieuDKKham_Clinic.UpdateToDB();
						// Sets DialogResult to OK after the slip update so the caller can tell the
						// slip was marked paid.
						DialogResult = DialogResult.OK;
					}
				}
			}
			catch (Exception ex) { BasicForms.FrmExceptionNotifier.ShowAndLog(ex); }
		}

		/// <summary>
		/// Outside CreatingNew and Modifying, for example while a stored voucher is shown, a slip
		/// change only updates the lookup.
		/// </summary>
		private void cmbSoPhieu_EditValueChanged(object sender, EventArgs e)
		{
			try
			{
				// Selecting a slip while adding or editing puts the slip's amount on the first line,
				// adding that line only when there is none yet.
				if (_EditState == GeneralLibs.EditState.CreatingNew || _EditState == GeneralLibs.EditState.Modifying)
				{
					if (cmbSoPhieu.EditValue != null && (Guid)cmbSoPhieu.EditValue != Guid.Empty)
					{
						Guid phieuID = (Guid)cmbSoPhieu.EditValue;

						Phieu phieu = DanhMucPhieu.GetByID(phieuID);
						_PhieuDKKham_Clinic = phieu;
						cmbBenhNhan.EditValue = phieu.BenhNhanID; 

						// The fallback account is fetched once and reused for later slip changes.
						if (_TKMacDinh_Clinic == null)
							_TKMacDinh_Clinic = DanhMucTaiKhoan.Instance.GetBySoHieu("131");

						// GetDataRow returns null when the grid has no rows, which selects the
						// branch that creates the line.
						DataRow oldRow = customGridKhoanMuc.gridViewKhoanMuc.GetDataRow(0);
						if (oldRow != null)
						{
							if (phieu.TienThanhToan >= 0)
							{
								// Writing Value1 raises ColumnChanged, which sets Value2 from the
								// header rate. For example, a slip of 150000 at a rate of 1 gives
								// a Value2 of 150000.
								oldRow["Value1"] = phieu.TienThanhToan;
								txtSoTienNT.EditValue = phieu.TienThanhToan;
							}
						}
						else
						{
						KhoanMucChungTu newKhoanMuc = _ChungTu.DanhSachKhoanMuc.CreateNew();
						newKhoanMuc.TaiKhoan1ID = _TKMacDinh_Clinic.ID;
						// A negative slip amount leaves the line's Value1 unset and the NT total
						// unchanged.
						if (phieu.TienThanhToan >= 0)
						{
							newKhoanMuc.Value1 = phieu.TienThanhToan;
							txtSoTienNT.EditValue = newKhoanMuc.Value1;
						}

						_ChungTu.DanhSachKhoanMuc.Add(newKhoanMuc);
						}

						// The slip's code becomes the original document number that
						// SetChungTuProperties saves in SoChungTuGoc.
						txtSoChungTuGo.EditValue = phieu.Ma;

						// Recomputes both totals from the rows, replacing the NT value written
						// above.
						FillTongCong();
					}
				}

			}
			catch (Exception ex) { BasicForms.FrmExceptionNotifier.ShowAndLog(ex); }
			finally { }

		}

		/// <summary>
		/// The only place the NT and converted totals are written from the lines. For example,
		/// lines of 100000 and 50000 with accounts give an NT total of 150000. A line with no
		/// account, or with a Value1 of zero or less, is left out.
		/// </summary>
		protected override void FillTongCong()
		{
			try
			{
				decimal tongTienNT = 0;
				decimal tongTienQD = 0;

				// Base totals are reset to zero because only the NT and converted totals apply to
				// this receipt.
				_TongTienBanLe = 0;
				_TongTienThanhToan = 0;
				_TongTienVon = 0;

				foreach (DataRow row in _ChungTu.DanhSachKhoanMuc.DataTable.Rows)
				{
					// Only lines with an account and a positive Value1 count toward the totals;
					// each amount is rounded to a whole number first, so 1500.4 + 1500.6 sums to
					// 3001 rather than 3001.0.
					if ((row["TaiKhoan1ID"] is Guid) && row["Value1"] is decimal && (decimal)row["Value1"] > 0)
					{
						tongTienNT += Math.Round((decimal)row["Value1"]);
						tongTienQD += Math.Round((decimal)row["Value2"]);
					}
				}
				// The totals overwrite whatever is in the boxes, and SetChungTuProperties saves
				// them as SoTienNT and SoTienQD.
				txtSoTienNT.EditValue = tongTienNT;
				txtSoTienQD.EditValue = tongTienQD;
			}
			catch (Exception ex) { BasicForms.FrmExceptionNotifier.ShowAndLog(ex); }
		}

		#region Khoi tao form
		/// <summary>
		/// Releases components before the base form disposes its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) { components.Dispose(); }
			base.Dispose(disposing);
		}
		/// <summary>
		/// Builds the header panels, grid and total boxes. It wires the change handlers of the
		/// slip, patient, currency and rate editors, the grid's line-delete event, and Load and
		/// FormClosing. HtDataForGrid starts from the form's resources, and Load adds the account
		/// and goods entries to it.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditPhieuThuClinic));
			this.tblPnlGeneral = new System.Windows.Forms.TableLayoutPanel();
			this.pnlLeft = new System.Windows.Forms.Panel();
			this.cmbNhomLyDo = new CustomControls.MultiSearchDropDown();
			this.label3 = new System.Windows.Forms.Label();
			this.cmbLyDo = new CustomControls.MultiSearchDropDownForReason();
			this.cmbSoPhieu = new CustomControls.MultiSearchDropDown();
			this.label18 = new System.Windows.Forms.Label();
			this.cmbBenhNhan = new CustomControls.MultiSearchDropDown();
			this.txtSoChungTuGo = new DevExpress.XtraEditors.TextEdit();
			this.txtTenDoiTuong = new DevExpress.XtraEditors.TextEdit();
			this.label9 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.divider7 = new DividerPanel.Divider();
			this.pnRight = new System.Windows.Forms.Panel();
			this.cmbTienTe = new CustomControls.MultiSearchDropDown();
			this.cmbTaiKhoanNo = new CustomControls.MultiSearchDropDown();
			this.txtTyGia = new DevExpress.XtraEditors.TextEdit();
			this.txtSo = new DevExpress.XtraEditors.TextEdit();
			this.dateNgay = new DevExpress.XtraEditors.DateEdit();
			this.label2 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.divider6 = new DividerPanel.Divider();
			this.divider4 = new DividerPanel.Divider();
			this.divider2 = new DividerPanel.Divider();
			this.lblTyGia = new System.Windows.Forms.Label();
			this.txtSoTienQD = new DevExpress.XtraEditors.TextEdit();
			this.txtSoTienNT = new DevExpress.XtraEditors.TextEdit();
			this.divider5 = new DividerPanel.Divider();
			this.divider3 = new DividerPanel.Divider();
			this.lblQuyDoi = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.customGridKhoanMuc = new CustomControls.CustomGrid();
			this.txtPhongBan = new DevExpress.XtraEditors.TextEdit();
			this.label6 = new System.Windows.Forms.Label();
			this.tblPnlGeneral.SuspendLayout();
			this.pnlLeft.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtSoChungTuGo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTenDoiTuong.Properties)).BeginInit();
			this.pnRight.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtTyGia.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSo.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateNgay.Properties.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateNgay.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSoTienQD.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSoTienNT.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPhongBan.Properties)).BeginInit();
			this.SuspendLayout();
            // 
            // divBottom
            // 
            this.divBottom.Size = new System.Drawing.Size(1011, 15);
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblTitle.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTitle.Size = new System.Drawing.Size(1008, 24);
            this.lblTitle.Text = "Phiếu thu";
            // 
            // btnPrint
            // 
            this.btnPrint.Text = "&In";
            this.toolTipShortCut.SetToolTip(this.btnPrint, "Phím tắt:  Ctrl + P");
            // 
            // btnCreateNew
            // 
            this.btnCreateNew.Location = new System.Drawing.Point(795, 451);
            this.toolTipShortCut.SetToolTip(this.btnCreateNew, "Phím tắt: F2");
            // 
            // btnSaveLedger
            // 
            this.btnSaveLedger.Location = new System.Drawing.Point(864, 451);
            this.toolTipShortCut.SetToolTip(this.btnSaveLedger, "Phím tắt: F6");
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(933, 451);
			// 
			// tblPnlGeneral
			// 
			this.tblPnlGeneral.ColumnCount = 2;
			this.tblPnlGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tblPnlGeneral.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tblPnlGeneral.Controls.Add(this.pnlLeft, 0, 0);
			this.tblPnlGeneral.Controls.Add(this.pnRight, 1, 0);
			this.tblPnlGeneral.Dock = System.Windows.Forms.DockStyle.Top;
			this.tblPnlGeneral.Location = new System.Drawing.Point(0, 24);
			this.tblPnlGeneral.Margin = new System.Windows.Forms.Padding(0);
			this.tblPnlGeneral.Name = "tblPnlGeneral";
			this.tblPnlGeneral.RowCount = 1;
			this.tblPnlGeneral.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tblPnlGeneral.Size = new System.Drawing.Size(1008, 186);
			this.tblPnlGeneral.TabIndex = 0;
			this.tblPnlGeneral.TabStop = true;
			// 
			// pnlLeft
			// 
			this.pnlLeft.Controls.Add(this.txtPhongBan);
			this.pnlLeft.Controls.Add(this.label6);
			this.pnlLeft.Controls.Add(this.cmbNhomLyDo);
			this.pnlLeft.Controls.Add(this.label3);
			this.pnlLeft.Controls.Add(this.cmbLyDo);
			this.pnlLeft.Controls.Add(this.cmbSoPhieu);
			this.pnlLeft.Controls.Add(this.label18);
			this.pnlLeft.Controls.Add(this.cmbBenhNhan);
			this.pnlLeft.Controls.Add(this.txtSoChungTuGo);
			this.pnlLeft.Controls.Add(this.txtTenDoiTuong);
			this.pnlLeft.Controls.Add(this.label9);
			this.pnlLeft.Controls.Add(this.label17);
			this.pnlLeft.Controls.Add(this.label10);
			this.pnlLeft.Controls.Add(this.label20);
			this.pnlLeft.Controls.Add(this.divider7);
			this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlLeft.Location = new System.Drawing.Point(0, 0);
			this.pnlLeft.Margin = new System.Windows.Forms.Padding(0);
			this.pnlLeft.Name = "pnlLeft";
			this.pnlLeft.Size = new System.Drawing.Size(504, 186);
			this.pnlLeft.TabIndex = 1;
			this.pnlLeft.TabStop = true;
			// 
			// cmbNhomLyDo
			// 
			this.cmbNhomLyDo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbNhomLyDo.DataSource = null;
			this.cmbNhomLyDo.DisplayColumn = null;
			this.cmbNhomLyDo.EditValue = null;
			this.cmbNhomLyDo.Location = new System.Drawing.Point(110, 133);
			this.cmbNhomLyDo.Name = "cmbNhomLyDo";
			this.cmbNhomLyDo.PopupHeight = 293;
			this.cmbNhomLyDo.PopupWidth = 328;
			this.cmbNhomLyDo.SearchWithNumber = true;
			this.cmbNhomLyDo.ShouldSkipChangingEnterToTab = false;
			this.cmbNhomLyDo.ShowAddButton = false;
			this.cmbNhomLyDo.Size = new System.Drawing.Size(383, 20);
			this.cmbNhomLyDo.SortColumn = "";
			this.cmbNhomLyDo.TabIndex = 2037;
			this.cmbNhomLyDo.ValueColumn = null;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(23, 136);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(60, 13);
			this.label3.TabIndex = 2036;
			this.label3.Text = "Nhóm lý do";
			// 
			// cmbLyDo
			// 
			this.cmbLyDo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbLyDo.DataSource = null;
			this.cmbLyDo.DisplayColumn = null;
			this.cmbLyDo.EditValue = null;
			this.cmbLyDo.Location = new System.Drawing.Point(110, 109);
			this.cmbLyDo.Name = "cmbLyDo";
			this.cmbLyDo.PopupHeight = 293;
			this.cmbLyDo.PopupWidth = 328;
			this.cmbLyDo.SearchWithNumber = true;
			this.cmbLyDo.ShouldSkipChangingEnterToTab = false;
			this.cmbLyDo.ShowAddButton = false;
			this.cmbLyDo.Size = new System.Drawing.Size(383, 20);
			this.cmbLyDo.SortColumn = "";
			this.cmbLyDo.TabIndex = 2031;
			this.cmbLyDo.ValueColumn = null;
			// 
			// cmbSoPhieu
			// 
			this.cmbSoPhieu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbSoPhieu.DataSource = null;
			this.cmbSoPhieu.DisplayColumn = null;
			this.cmbSoPhieu.EditValue = null;
			this.cmbSoPhieu.Location = new System.Drawing.Point(112, 5);
			this.cmbSoPhieu.Name = "cmbSoPhieu";
			this.cmbSoPhieu.PopupHeight = 293;
			this.cmbSoPhieu.PopupWidth = 328;
			this.cmbSoPhieu.SearchWithNumber = true;
			this.cmbSoPhieu.ShouldSkipChangingEnterToTab = false;
			this.cmbSoPhieu.ShowAddButton = false;
			this.cmbSoPhieu.Size = new System.Drawing.Size(381, 20);
			this.cmbSoPhieu.SortColumn = "";
			this.cmbSoPhieu.TabIndex = 1;
			this.cmbSoPhieu.ValueColumn = null;
			this.cmbSoPhieu.EditValueChanged += new CustomControls.MultiSearchDropDown.OnEditValueChanged(this.cmbSoPhieu_EditValueChanged);
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(23, 9);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(84, 13);
			this.label18.TabIndex = 2030;
			this.label18.Text = "Số phiếu ĐK-CĐ";
			// 
			// cmbBenhNhan
			// 
			this.cmbBenhNhan.DataSource = null;
			this.cmbBenhNhan.DisplayColumn = null;
			this.cmbBenhNhan.EditValue = null;
			this.cmbBenhNhan.Location = new System.Drawing.Point(112, 31);
			this.cmbBenhNhan.Name = "cmbBenhNhan";
			this.cmbBenhNhan.PopupHeight = 293;
			this.cmbBenhNhan.PopupWidth = 328;
			this.cmbBenhNhan.SearchWithNumber = true;
			this.cmbBenhNhan.ShouldSkipChangingEnterToTab = false;
			this.cmbBenhNhan.ShowAddButton = false;
			this.cmbBenhNhan.Size = new System.Drawing.Size(152, 20);
			this.cmbBenhNhan.SortColumn = "";
			this.cmbBenhNhan.TabIndex = 2;
			this.cmbBenhNhan.TabStop = false;
			this.cmbBenhNhan.ValueColumn = null;
			this.cmbBenhNhan.EditValueChanged += new CustomControls.MultiSearchDropDown.OnEditValueChanged(this.cmbBenhNhan_EditValueChanged);
			// 
			// txtSoChungTuGo
			// 
			this.txtSoChungTuGo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtSoChungTuGo.EnterMoveNextControl = true;
			this.txtSoChungTuGo.Location = new System.Drawing.Point(110, 157);
			this.txtSoChungTuGo.Name = "txtSoChungTuGo";
			this.txtSoChungTuGo.Size = new System.Drawing.Size(383, 20);
			this.txtSoChungTuGo.TabIndex = 5;
			// 
			// txtTenDoiTuong
			// 
			this.txtTenDoiTuong.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtTenDoiTuong.EnterMoveNextControl = true;
			this.txtTenDoiTuong.Location = new System.Drawing.Point(354, 31);
			this.txtTenDoiTuong.Name = "txtTenDoiTuong";
			this.txtTenDoiTuong.Size = new System.Drawing.Size(139, 20);
			this.txtTenDoiTuong.TabIndex = 3;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(23, 160);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(73, 13);
			this.label9.TabIndex = 131;
			this.label9.Text = "Chứng từ gốc";
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(23, 112);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(47, 13);
			this.label17.TabIndex = 127;
			this.label17.Text = "Diễn giải";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(292, 34);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(56, 13);
			this.label10.TabIndex = 125;
			this.label10.Text = "Người nộp";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(23, 34);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(58, 13);
			this.label20.TabIndex = 125;
			this.label20.Text = "Bệnh nhân";
			// 
			// divider7
			// 
			this.divider7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.divider7.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.divider7.DisplayText = "Diễn giải lý do";
			this.divider7.Location = new System.Drawing.Point(10, 80);
			this.divider7.Name = "divider7";
			this.divider7.Size = new System.Drawing.Size(483, 19);
			this.divider7.TabIndex = 1000;
			this.divider7.TabStop = false;
			this.divider7.TextColour = System.Drawing.SystemColors.Highlight;
			this.divider7.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.divider7.TextSide = System.Windows.Forms.DockStyle.Left;
			// 
			// pnRight
			// 
			this.pnRight.Controls.Add(this.cmbTienTe);
			this.pnRight.Controls.Add(this.cmbTaiKhoanNo);
			this.pnRight.Controls.Add(this.txtTyGia);
			this.pnRight.Controls.Add(this.txtSo);
			this.pnRight.Controls.Add(this.dateNgay);
			this.pnRight.Controls.Add(this.label2);
			this.pnRight.Controls.Add(this.label5);
			this.pnRight.Controls.Add(this.label1);
			this.pnRight.Controls.Add(this.label7);
			this.pnRight.Controls.Add(this.divider6);
			this.pnRight.Controls.Add(this.divider4);
			this.pnRight.Controls.Add(this.divider2);
			this.pnRight.Controls.Add(this.lblTyGia);
			this.pnRight.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnRight.Location = new System.Drawing.Point(504, 0);
			this.pnRight.Margin = new System.Windows.Forms.Padding(0);
			this.pnRight.Name = "pnRight";
			this.pnRight.Size = new System.Drawing.Size(504, 186);
			this.pnRight.TabIndex = 2;
			this.pnRight.TabStop = true;
			// 
			// cmbTienTe
			// 
			this.cmbTienTe.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbTienTe.DataSource = null;
			this.cmbTienTe.DisplayColumn = null;
			this.cmbTienTe.EditValue = null;
			this.cmbTienTe.Location = new System.Drawing.Point(99, 79);
			this.cmbTienTe.Name = "cmbTienTe";
			this.cmbTienTe.PopupHeight = 293;
			this.cmbTienTe.PopupWidth = 328;
			this.cmbTienTe.SearchWithNumber = true;
			this.cmbTienTe.ShouldSkipChangingEnterToTab = false;
			this.cmbTienTe.ShowAddButton = false;
			this.cmbTienTe.Size = new System.Drawing.Size(393, 20);
			this.cmbTienTe.SortColumn = "";
			this.cmbTienTe.TabIndex = 8;
			this.cmbTienTe.ValueColumn = null;
			this.cmbTienTe.EditValueChanged += new CustomControls.MultiSearchDropDown.OnEditValueChanged(this.cmbTienTe_EditValueChanged);
			// 
			// cmbTaiKhoanNo
			// 
			this.cmbTaiKhoanNo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbTaiKhoanNo.DataSource = null;
			this.cmbTaiKhoanNo.DisplayColumn = null;
			this.cmbTaiKhoanNo.EditValue = null;
			this.cmbTaiKhoanNo.Location = new System.Drawing.Point(96, 157);
			this.cmbTaiKhoanNo.Name = "cmbTaiKhoanNo";
			this.cmbTaiKhoanNo.PopupHeight = 293;
			this.cmbTaiKhoanNo.PopupWidth = 328;
			this.cmbTaiKhoanNo.SearchWithNumber = true;
			this.cmbTaiKhoanNo.ShouldSkipChangingEnterToTab = false;
			this.cmbTaiKhoanNo.ShowAddButton = false;
			this.cmbTaiKhoanNo.Size = new System.Drawing.Size(396, 20);
			this.cmbTaiKhoanNo.SortColumn = "";
			this.cmbTaiKhoanNo.TabIndex = 10;
			this.cmbTaiKhoanNo.ValueColumn = null;
			// 
			// txtTyGia
			// 
			this.txtTyGia.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtTyGia.EnterMoveNextControl = true;
			this.txtTyGia.Location = new System.Drawing.Point(99, 105);
			this.txtTyGia.Name = "txtTyGia";
			this.txtTyGia.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.txtTyGia.Properties.Mask.EditMask = "n";
			this.txtTyGia.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
			this.txtTyGia.Size = new System.Drawing.Size(393, 20);
			this.txtTyGia.TabIndex = 8;
			this.txtTyGia.TextChanged += new System.EventHandler(this.txtTyGia_TextChanged);
			// 
			// txtSo
			// 
			this.txtSo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtSo.EnterMoveNextControl = true;
			this.txtSo.Location = new System.Drawing.Point(229, 28);
			this.txtSo.Name = "txtSo";
			this.txtSo.Size = new System.Drawing.Size(263, 20);
			this.txtSo.TabIndex = 7;
			// 
			// dateNgay
			// 
			this.dateNgay.EditValue = null;
			this.dateNgay.EnterMoveNextControl = true;
			this.dateNgay.Location = new System.Drawing.Point(99, 28);
			this.dateNgay.Name = "dateNgay";
			this.dateNgay.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dateNgay.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
			this.dateNgay.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.dateNgay.Size = new System.Drawing.Size(95, 20);
			this.dateNgay.TabIndex = 6;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(53, 160);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(37, 13);
			this.label2.TabIndex = 128;
			this.label2.Text = "Ghi nợ";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(200, 31);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(19, 13);
			this.label5.TabIndex = 133;
			this.label5.Text = "Số";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(53, 82);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(40, 13);
			this.label1.TabIndex = 128;
			this.label1.Text = "Tiền tệ";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(61, 31);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(32, 13);
			this.label7.TabIndex = 128;
			this.label7.Text = "Ngày";
			// 
			// divider6
			// 
			this.divider6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.divider6.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.divider6.DisplayText = "Tài khoản tiền mặt";
			this.divider6.Location = new System.Drawing.Point(11, 132);
			this.divider6.Name = "divider6";
			this.divider6.Size = new System.Drawing.Size(481, 19);
			this.divider6.TabIndex = 1000;
			this.divider6.TabStop = false;
			this.divider6.TextColour = System.Drawing.SystemColors.Highlight;
			this.divider6.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.divider6.TextSide = System.Windows.Forms.DockStyle.Left;
			// 
			// divider4
			// 
			this.divider4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.divider4.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.divider4.DisplayText = "Tiền tệ";
			this.divider4.Location = new System.Drawing.Point(11, 54);
			this.divider4.Name = "divider4";
			this.divider4.Size = new System.Drawing.Size(481, 19);
			this.divider4.TabIndex = 1000;
			this.divider4.TabStop = false;
			this.divider4.TextColour = System.Drawing.SystemColors.Highlight;
			this.divider4.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.divider4.TextSide = System.Windows.Forms.DockStyle.Left;
			// 
			// divider2
			// 
			this.divider2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.divider2.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.divider2.DisplayText = "Chứng từ";
			this.divider2.Location = new System.Drawing.Point(11, 3);
			this.divider2.Name = "divider2";
			this.divider2.Size = new System.Drawing.Size(481, 19);
			this.divider2.TabIndex = 1000;
			this.divider2.TabStop = false;
			this.divider2.TextColour = System.Drawing.SystemColors.Highlight;
			this.divider2.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.divider2.TextSide = System.Windows.Forms.DockStyle.Left;
			// 
			// lblTyGia
			// 
			this.lblTyGia.AutoSize = true;
			this.lblTyGia.Location = new System.Drawing.Point(21, 108);
			this.lblTyGia.Name = "lblTyGia";
			this.lblTyGia.Size = new System.Drawing.Size(74, 13);
			this.lblTyGia.TabIndex = 131;
			this.lblTyGia.Text = "Tỷ giá thực tế";
			// 
			// txtSoTienQD
			// 
			this.txtSoTienQD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.txtSoTienQD.EnterMoveNextControl = true;
			this.txtSoTienQD.Location = new System.Drawing.Point(887, 415);
			this.txtSoTienQD.Name = "txtSoTienQD";
			this.txtSoTienQD.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.txtSoTienQD.Size = new System.Drawing.Size(109, 20);
			this.txtSoTienQD.TabIndex = 12;
			// 
			// txtSoTienNT
			// 
			this.txtSoTienNT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.txtSoTienNT.EnterMoveNextControl = true;
			this.txtSoTienNT.Location = new System.Drawing.Point(726, 413);
			this.txtSoTienNT.Name = "txtSoTienNT";
			this.txtSoTienNT.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.txtSoTienNT.Size = new System.Drawing.Size(109, 20);
			this.txtSoTienNT.TabIndex = 11;
			// 
			// divider5
			// 
			this.divider5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.divider5.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.divider5.DisplayText = "Tổng cộng";
			this.divider5.Location = new System.Drawing.Point(16, 414);
			this.divider5.Name = "divider5";
			this.divider5.Size = new System.Drawing.Size(641, 19);
			this.divider5.TabIndex = 2019;
			this.divider5.TabStop = false;
			this.divider5.TextColour = System.Drawing.SystemColors.Highlight;
			this.divider5.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.divider5.TextSide = System.Windows.Forms.DockStyle.Left;
			// 
			// divider3
			// 
			this.divider3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.divider3.Border3DStyle = System.Windows.Forms.Border3DStyle.SunkenOuter;
			this.divider3.DisplayText = "Chi tiết các khoản mục";
			this.divider3.Location = new System.Drawing.Point(12, 218);
			this.divider3.Name = "divider3";
			this.divider3.Size = new System.Drawing.Size(986, 19);
			this.divider3.TabIndex = 2018;
			this.divider3.TabStop = false;
			this.divider3.TextColour = System.Drawing.SystemColors.Highlight;
			this.divider3.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.divider3.TextSide = System.Windows.Forms.DockStyle.Left;
			// 
			// lblQuyDoi
			// 
			this.lblQuyDoi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lblQuyDoi.AutoSize = true;
			this.lblQuyDoi.Location = new System.Drawing.Point(841, 416);
			this.lblQuyDoi.Name = "lblQuyDoi";
			this.lblQuyDoi.Size = new System.Drawing.Size(44, 13);
			this.lblQuyDoi.TabIndex = 2016;
			this.lblQuyDoi.Text = "Quy đổi";
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(663, 416);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(57, 13);
			this.label4.TabIndex = 2017;
			this.label4.Text = "Nguyên tệ";
			// 
			// customGridKhoanMuc
			// 
			this.customGridKhoanMuc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
			this.customGridKhoanMuc.DataSource = null;
			this.customGridKhoanMuc.HtDataForGrid = ((System.Collections.Hashtable)(resources.GetObject("customGridKhoanMuc.HtDataForGrid")));
			this.customGridKhoanMuc.Location = new System.Drawing.Point(12, 245);
			this.customGridKhoanMuc.Name = "customGridKhoanMuc";
			this.customGridKhoanMuc.PopupHeight = 207;
			this.customGridKhoanMuc.PopupWidth = 337;
			this.customGridKhoanMuc.ShowFooter = false;
			this.customGridKhoanMuc.Size = new System.Drawing.Size(984, 162);
			this.customGridKhoanMuc.TabIndex = 10;
			this.customGridKhoanMuc.XoaKhoanMuc += new CustomControls.CustomGrid.OnXoaKhoanMucHandler(this.customGridKhoanMuc_XoaKhoanMuc);
			// 
			// txtPhongBan
			// 
			this.txtPhongBan.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtPhongBan.EnterMoveNextControl = true;
			this.txtPhongBan.Location = new System.Drawing.Point(112, 57);
			this.txtPhongBan.Name = "txtPhongBan";
			this.txtPhongBan.Size = new System.Drawing.Size(381, 20);
			this.txtPhongBan.TabIndex = 4;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(22, 60);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(59, 13);
			this.label6.TabIndex = 2039;
			this.label6.Text = "Phòng/ban";
			// 
			// FrmEditPhieuThuClinic
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1008, 491);
			this.Controls.Add(this.customGridKhoanMuc);
			this.Controls.Add(this.txtSoTienQD);
			this.Controls.Add(this.txtSoTienNT);
			this.Controls.Add(this.divider5);
			this.Controls.Add(this.divider3);
			this.Controls.Add(this.lblQuyDoi);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.tblPnlGeneral);
			this.Location = new System.Drawing.Point(0, 0);
			this.Name = "FrmEditPhieuThuClinic";
			this.Text = "FrmEditPhieuThu";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmEditPhieuThuClinic_FormClosing);
			this.Load += new System.EventHandler(this.FrmEditPhieuThu_Load);
			this.Controls.SetChildIndex(this.btnExportToExcel, 0);
			this.Controls.SetChildIndex(this.lblTitle, 0);
			this.Controls.SetChildIndex(this.btnSaveLedger, 0);
			this.Controls.SetChildIndex(this.btnPrint, 0);
			this.Controls.SetChildIndex(this.btnCreateNew, 0);
			this.Controls.SetChildIndex(this.btnClose, 0);
			this.Controls.SetChildIndex(this.divBottom, 0);
			this.Controls.SetChildIndex(this.tblPnlGeneral, 0);
			this.Controls.SetChildIndex(this.label4, 0);
			this.Controls.SetChildIndex(this.lblQuyDoi, 0);
			this.Controls.SetChildIndex(this.divider3, 0);
			this.Controls.SetChildIndex(this.divider5, 0);
			this.Controls.SetChildIndex(this.txtSoTienNT, 0);
			this.Controls.SetChildIndex(this.txtSoTienQD, 0);
			this.Controls.SetChildIndex(this.customGridKhoanMuc, 0);
			this.tblPnlGeneral.ResumeLayout(false);
			this.pnlLeft.ResumeLayout(false);
			this.pnlLeft.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtSoChungTuGo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTenDoiTuong.Properties)).EndInit();
			this.pnRight.ResumeLayout(false);
			this.pnRight.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtTyGia.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSo.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateNgay.Properties.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dateNgay.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSoTienQD.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtSoTienNT.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPhongBan.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
