/*
 * Partial WinForms edit form, derived from FrmEditChungTu, that works on a ChungTu paired with one
 * dependent document. For a new ChungTu the constructors create that dependent; for a saved one
 * they take the first dependent already attached. Both constructors must finish before anything
 * reads _PhieuXuatKho. The overrides handle two shortcut keys, switch buttons and read-only flags
 * for each edit state based on the latest closing time, and apply money formatting to the total
 * text boxes and the grid.
 */
using BasicForms;
using CustomControls;
using CustomSecurity;
using DevExpress.XtraEditors;
using GeneralLibs;
using KhuyenMai;
using Lists;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Vouchers;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Data.SqlClient;

namespace BanHang
{
	[Guid("63B1D7DE-CA7D-4577-B0E7-9C60C4B9E280")]
	public partial class FrmEditHoaDonBanOnline : FrmEditChungTu
	{
		#region Khai báo
		/// <summary>
		/// Detail table passed in by the four-argument constructor; it stays null when the
		/// single-argument constructor is used.
		/// </summary>
		protected DataTable _DataTableDetailCongCuDatHang;
		private TextEdit txtSoTienNT;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label11;
		private TextEdit txtTienVatNT;
		private System.Windows.Forms.Label label13;
		private TextEdit txtTienChietKhauNT;
		private System.Windows.Forms.Label label15;
		private TextEdit txtTienHangNT;
		private CheckEdit chkTinhThueTruocChietKhau;
		private PanelControl pnBottom;
		private System.Windows.Forms.Label label14;
		private TextEdit txtTongSoLuong;
		private TextEdit txtTienTheoGiaBiaNT;
		private System.Windows.Forms.Label label16;
		/// <summary>
		/// Returns the grid's data source only when it is a DataTable; any other source type, or
		/// none, gives null, so callers must check for null.
		/// </summary>
		private DataTable _GridDataSouce
		{
			get
			{
				if (customGridKhoanMuc.DataSource is DataTable)
					return customGridKhoanMuc.DataSource as DataTable;
				return null;
			}
		}
		/// <summary>
		/// Set only when the four-argument constructor receives a date, and then to one minute
		/// before that date.
		/// </summary>
		protected DateTime? _NgayInput = null;
		/// <summary>
		/// Stays Guid.Empty unless the four-argument constructor supplies a warehouse ID.
		/// </summary>
		private Guid _KhoID = Guid.Empty;
		/// <summary>
		/// Dependent document taken from _ChungTu's dependent list; both constructors assign it.
		/// </summary>
		private ChungTu _PhieuXuatKho = null;
		private DataRow _RowNeedDelete = null;
		private ChuongTrinhKhuyenMai _ActiveChuongTrinhKhuyenMai = null;
		/// <summary>
		/// Resolved once, by the field initializer at construction, from Config.StoreID; a later
		/// change to Config.StoreID does not update it.
		/// </summary>
		private Store _Store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
		protected TableLayoutPanel tblPnlGeneral;
		private Panel pnlLeft;
		private MultiSearchDropDown cmbTaiKhoanVat;
		private System.Windows.Forms.Label label8;
		private MultiSearchDropDown cmbPhuongThucThanhToan;
		private System.Windows.Forms.Label label12;
		public MultiSearchDropDown cmbThueSuat;
		private MultiSearchDropDown cmbTaiKhoanNo;
		private System.Windows.Forms.Label label4;
		private TextEdit txtMucThueSuat;
		private TextEdit txtTenDoiTuong;
		private DividerPanel.Divider divider1;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label20;
		private DividerPanel.Divider divider3;
		private DividerPanel.Divider divider6;
		private Panel pnRight;
		private MultiSearchDropDown cmbTienTe;
		private TextEdit txtSoChungTuGo;
		private TextEdit txtLyDo;
		internal TextEdit txtTyGia;
		private TextEdit txtSo;
		private DateEdit dateNgay;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label7;
		private DividerPanel.Divider divider4;
		private DividerPanel.Divider divider2;
		private System.Windows.Forms.Label lblTyGia;
		private DividerPanel.Divider divider7;
		internal MultiSearchDropDown cmbDoiTuong;
		private Panel panelDetail;
		private LabelControl lblThongTinTonKho;
		private SimpleButton btnCreateHangHoaAndReadFromExcelFile;
		private SimpleButton btnTinhGiaXuatKho;
		private System.Windows.Forms.Label label18;
		private DividerPanel.Divider divider5;
		private MultiSearchDropDown cmbMaHang;
		public MultiSearchDropDown cmbTaiKhoanGiaVon;
		private System.Windows.Forms.Label label19;
		public MultiSearchDropDown cmbTaiKhoanKho;
		private System.Windows.Forms.Label label21;
		public TextEdit txtSoTienNTPhieu;
		public MultiSearchDropDown cmbKho;
		public CustomGrid customGridKhoanMuc;
		private System.Windows.Forms.Label lblTongGiaVon;
		internal TextEdit txtSoPhieu;
		internal DateEdit dateNgayPhieu;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label25;
		private ToolTip toolTip1;
		private System.Windows.Forms.Timer timerKhuyenMai;
		protected SimpleButton btnPrintPhieu;
		private SimpleButton btnGetDataFromPhieuNhap;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.Label label27;
		private TextEdit txtCongNo;
		private System.Windows.Forms.Label label28;
		private NumericTextEdit nmrSoNgayThanhToan;
		protected SimpleButton btnPrint2Lien;
		private SimpleButton btnCalculateChietKhau;
		protected SimpleButton btnReloadHangHoa;
		private IContainer components;
		private ContextMenuStrip contextMenuStrip1;
		private System.Windows.Forms.ToolStripMenuItem điềnLạiCKMuaGầnNhátToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem điềnCKTốiĐaToolStripMenuItem;

		#endregion
		#region Khởi tạo Form
		/// <summary>
		/// Dependent documents are loaded before one is chosen. A ChungTu whose ChungTuID is
		/// Guid.Empty counts as new and gets a fresh dependent of the type looked up by the code
		/// "PhieuXuatKho", which is added to its list. A saved ChungTu uses element 0 of that list,
		/// so it is expected to have at least one dependent.
		/// </summary>
		public FrmEditHoaDonBanOnline(ChungTu chungTuGoc)
		{
			this.InitializeComponent();
			this._ChungTu = chungTuGoc;
			this._ChungTu.LoadDanhSachChungTuPhuThuoc();
			if (chungTuGoc.ChungTuID == Guid.Empty)
			{
				var row = this._ChungTu.DanhSachChungTuPhuThuoc.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho"));
				this._ChungTu.DanhSachChungTuPhuThuoc.Add(row);
				this._PhieuXuatKho = row;
			}
			else
				this._PhieuXuatKho = this._ChungTu.DanhSachChungTuPhuThuoc[0];
		}
		/// <summary>
		/// Sets up the dependent document the same way as the single-argument constructor, then
		/// stores the detail table and the warehouse ID.
		/// </summary>
		public FrmEditHoaDonBanOnline(ChungTu chungTuGoc, Guid khoID, DataTable dt, DateTime? ngayInput)
		{
			this.InitializeComponent();
			this._ChungTu = chungTuGoc;
			this._ChungTu.LoadDanhSachChungTuPhuThuoc();
			if (chungTuGoc.ChungTuID == Guid.Empty)
			{
				var row = this._ChungTu.DanhSachChungTuPhuThuoc.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho"));
				this._ChungTu.DanhSachChungTuPhuThuoc.Add(row);
				this._PhieuXuatKho = row;
			}
			else
				this._PhieuXuatKho = this._ChungTu.DanhSachChungTuPhuThuoc[0];
			this._DataTableDetailCongCuDatHang = dt;
			this._KhoID = khoID;
			// Example: an input of 08:30 is kept as 08:29; a null input leaves _NgayInput null.
			if (ngayInput.HasValue)
				this._NgayInput = ngayInput.Value.AddMinutes(-1);
		}
		#endregion
		#region Override methods

		/// <summary>
		/// Returning true marks the key as handled, so neither the base form nor the focused
		/// control sees it; any other key goes to the base. An exception from a handler is shown
		/// and logged, and the key is then reported as unhandled.
		/// </summary>
		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
		{
			try
			{
				switch (keyData)
				{
					case Keys.Alt | Keys.H:
						this.cmbMaHang.Focus();
						return true;
					case Keys.F11:
						this.TruSoLuongBangPhimTat();
						return true;
					default:
						return base.ProcessCmdKey(ref msg, keyData);
				}
			}
			catch (Exception ex)
			{
				FrmExceptionNotifier.ShowAndLog(ex);
				return false;
			}
		}
		protected override void SetEditState(GeneralLibs.EditState editState)
		{
			try
			{
				// _EditState must be set before the switch because the btnDelete expressions below
				// read it.
				_EditState = editState;
				base.SetEditState(editState);
				switch (editState)
				{
					case EditState.CreatingNew:
					case EditState.Modifying:
						this.btnSave.Enabled = true;
						this.btnEdit.Enabled = false;

						// Ledger posting is allowed only when the invoice date is strictly later
						// than the latest closing time; a date equal to the closing time counts as
						// closed.
						this.btnSaveLedger.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem;
						this.btnSaveLedger.Text = "&Ghi sổ";
						this.btnDelete.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem && !(this._EditState == EditState.SavedInLedger);
						this.btnSaveLedger.ImageIndex = 0;
						// Any non-default value of the DuocPhepSuaNgayHoaDon setting locks the
						// date field; the default value leaves its read-only flag unchanged here.
						if (Config.DuocPhepSuaNgayHoaDon != default(DuocPhepSuaNgayHoaDonHayKhong))
							this.dateNgay.Properties.ReadOnly = true;
						// In the edit modes the debt and customer-name boxes stay display-only,
						// while the payment-days box becomes editable.
						this.txtCongNo.Properties.ReadOnly = this.txtTenDoiTuong.Properties.ReadOnly = true;
						this.nmrSoNgayThanhToan.Properties.ReadOnly = false;              btnTinhGiaXuatKho.Enabled = true;
						btnPrintPhieu.Enabled = false;

						this.btnTinhGiaXuatKho.Enabled = true;
						this.btnCreateHangHoaAndReadFromExcelFile.Enabled = true;


						if (Config.DuocPhepSuaNgayHoaDon != default(DuocPhepSuaNgayHoaDonHayKhong))
							this.dateNgay.Properties.ReadOnly = true;
						break;
					// After a save, the payment-days box goes read-only and printing the dependent
					// document is enabled; the Edit button lets the user return to modifying.
					case EditState.Saved:
						this.btnSave.Enabled = false;
						this.btnEdit.Enabled = true;

						this.btnSaveLedger.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem;
						this.btnSaveLedger.Text = "&Ghi sổ";
						this.btnDelete.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem && !(this._EditState == EditState.SavedInLedger);
						this.btnSaveLedger.ImageIndex = 0;
						this.nmrSoNgayThanhToan.Properties.ReadOnly = true;
						this.btnTinhGiaXuatKho.Enabled = false;
						this.btnPrintPhieu.Enabled =true;

						this.btnTinhGiaXuatKho.Enabled = false;
						this.nmrSoNgayThanhToan.Properties.ReadOnly = true;
						break;
					// Once posted, neither Save nor Edit is available, and the ledger button
					// becomes the unpost action (text "&Bỏ ghi", image 1), still limited by the
					// closing time.
					case EditState.SavedInLedger:
						this.btnSave.Enabled = false;
						this.btnEdit.Enabled = false;
						this.btnSaveLedger.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem;
						this.btnSaveLedger.Text = "&Bỏ ghi";
						// The SavedInLedger check takes effect only in this branch, where it keeps
						// delete disabled whatever the date.
						this.btnDelete.Enabled = dateNgay.DateTime > DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem && !(this._EditState == EditState.SavedInLedger);
						this.btnSaveLedger.ImageIndex = 1;
						this.nmrSoNgayThanhToan.Properties.ReadOnly = true;
						this.btnTinhGiaXuatKho.Enabled = false;
						this.btnPrintPhieu.Enabled =true;

						this.btnTinhGiaXuatKho.Enabled = false;
						this.btnCreateHangHoaAndReadFromExcelFile.Enabled = false;
						break;
				}
				// Only for a store whose uppercased name contains a fixed marker, the
				// payment-method combo stays enabled only if it was already enabled and the
				// current user holds the Edit right on this form. The tax-rate combo then takes
				// the same value.
				if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("MIREVEX"))
				{
					var pp = cmbPhuongThucThanhToan.Enabled && User.CurUser.CheckPrivilege(this.Name, CustomSecurity.Right.Edit);
					cmbPhuongThucThanhToan.Enabled = pp;
					cmbThueSuat.Enabled = pp;
				}
			}
			catch (Exception ex)
			{
				// Any error here, such as a failure reading the closing time, is shown in a
				// message box rather than rethrown, so buttons keep whatever state was set before
				// the failure.
				System.Windows.Forms.MessageBox.Show("Lỗi thời lấy thời điểm khóa sổ.\n" + ex.Message);
			}
		}

		/// <summary>
		/// Applies money formatting to the rate and total boxes, including the quantity total, and
		/// to the grid's number columns.
		/// </summary>
		protected override void SetNumberDisplayFormat()
		{
			try
			{
				FormatTextEdit(txtTyGia, TextFormatType.Money);
				FormatTextEdit(txtTienHangNT, TextFormatType.Money);
				FormatTextEdit(txtTienVatNT, TextFormatType.Money);
				FormatTextEdit(txtTienChietKhauNT, TextFormatType.Money);
				FormatTextEdit(txtSoTienNT, TextFormatType.Money);
				FormatTextEdit(txtTongSoLuong, TextFormatType.Money);
				FormatTextEdit(txtTienTheoGiaBiaNT, TextFormatType.Money);
				FormatTextEdit(txtCongNo, TextFormatType.Money);
				FormatNumberInGridView(this.customGridKhoanMuc.gridViewKhoanMuc);
				FormatTextEdit(this.txtSoTienNTPhieu, TextFormatType.Money);
			}
			catch (SqlException ex)
			{
				throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
			}
			catch (Exception ex)
			{
				if (ex is CustomException)
					throw ex;
				throw new Exception(ex.Message);
			}
		}
		#endregion
	}
}
