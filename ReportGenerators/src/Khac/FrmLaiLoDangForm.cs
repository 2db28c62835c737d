/*
 * Shows a per-item profit report for a date range and a chosen set of goods, and can print it. On
 * load the form fills the group dropdown and the goods list in dsThongKeNhapXuatTon.VatTuHangHoa.
 * Picking a group reloads that list with the group and its child groups, and ticks every row. The
 * Load button decides which sales fields (retail, wholesale or both) the result columns show, then
 * calls TinhToanTon. TinhToanTon builds a goods filter, either from the group or from the ticked
 * Choose rows, and binds the table from DanhMucVatTuHangHoa.GetGiaVonLaiLoNhanh to gridControl.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Windows.Forms;
using BasicForms;
using CustomControls;
using DevExpress.XtraGrid.Columns;
using GeneralLibs;
using Lists;
using ReportGenerators;
using ReportTemplates;

namespace ReportGenerators.Khac
{
	/// <summary>
	/// Builds on FrmSupportPrintableComponents, whose PrintWithHeaderAndFooter is used by
	/// btnPreview_Click to print the result grid.
	/// </summary>
	public class FrmLaiLoDangForm : FrmSupportPrintableComponents
	{
		#region designer stuffs
		private DevExpress.XtraEditors.GroupControl groupControl3;
		protected System.Windows.Forms.Label label3;
		private DevExpress.XtraEditors.CheckEdit chkChooseAllVatTuHangHoa;
		private CustomControls.MultiSearchDropDown cmbNhomVatTuHangHoa;
		protected DevExpress.XtraGrid.GridControl gridControlDsVatTuHangHoa;
		protected DevExpress.XtraGrid.Views.Grid.GridView gridViewDsVatTuHangHoa;
		private DevExpress.XtraGrid.Columns.GridColumn colChoose1;
		private DevExpress.XtraGrid.Columns.GridColumn colMa1;
		private DevExpress.XtraGrid.Columns.GridColumn colTen1;
		private DevExpress.XtraGrid.Columns.GridColumn colGiaBia1;
		protected DevExpress.XtraEditors.SimpleButton btnPreview;
		protected DevExpress.XtraEditors.SimpleButton btnLoad;
		/// <summary>
		/// Typed dataset whose VatTuHangHoa table feeds the goods list grid through
		/// vatTuHangHoaBindingSource. Its Choose column is what TinhToanTon reads when tick-all is
		/// off.
		/// </summary>
		private QuanLyKho.ThongKeNhapXuatTon.DsThongKeNhapXuatTon dsThongKeNhapXuatTon;
		private System.Windows.Forms.BindingSource vatTuHangHoaBindingSource;
		private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemLookUpEditDoiTuongNghiepVu;
		private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemGridLookUpEdit1View;
		private DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit rItemGridLookUpEditTienTe;
		private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
		protected DevExpress.XtraGrid.Views.Grid.GridView gridView;
		protected DevExpress.XtraGrid.GridControl gridControl;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		protected System.Windows.Forms.Label label5;
		protected DevExpress.XtraEditors.ComboBoxEdit cmbKyBaoCao;
		protected DevExpress.XtraEditors.DateEdit dtNgayKetThuc;
		protected System.Windows.Forms.Label label6;
		protected System.Windows.Forms.Label label7;
		protected DevExpress.XtraEditors.DateEdit dtNgayBatDau;
		private DevExpress.XtraGrid.Columns.GridColumn colMa;
		private DevExpress.XtraGrid.Columns.GridColumn colTen;
		private DevExpress.XtraGrid.Columns.GridColumn colGiaBia;
		private DevExpress.XtraGrid.Columns.GridColumn colSoLuongBanRa;
		private System.Windows.Forms.BindingSource detailBindingSource;
		private DevExpress.XtraGrid.Columns.GridColumn colGiaVonTB;
		private DevExpress.XtraGrid.Columns.GridColumn colGiaThanhToanTB;
		private DevExpress.XtraGrid.Columns.GridColumn colNhomHang;
		private DevExpress.XtraGrid.Columns.GridColumn colDonViTinh;
		private DevExpress.XtraEditors.LabelControl lblKhuyenMai;
		private DevExpress.XtraGrid.Columns.GridColumn colTienLai;
		private DevExpress.XtraGrid.Columns.GridColumn colSoLuongXuat;
		private DevExpress.XtraGrid.Columns.GridColumn colSoLuongNhap;
		private DevExpress.XtraGrid.Columns.GridColumn colGiaThanhToan;
		private DevExpress.XtraGrid.Columns.GridColumn colTonDauKy;
		private DevExpress.XtraGrid.Columns.GridColumn colSoLuongTraLai;
		private DevExpress.XtraGrid.Columns.GridColumn colGiaThanhToanTraLai;
		/// <summary>
		/// These two checkboxes start checked in the designer. btnLoad_Click reads them to pick the
		/// result fields.
		/// </summary>
		private CheckBox chkTinhBanle;
		private CheckBox chkTinhBanBuon;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion

		public FrmLaiLoDangForm()
		{
			// Required for Windows Form Designer support
			InitializeComponent();
		}

		private void FrmLaiLoDangForm_Load(object sender, System.EventArgs e)
		{
			// Skips catalog loading while the form is hosted in the designer.
			if(DesignMode) return;
			Exception exc;
			try
			{
				// The dropdown shows Ten and returns ID as EditValue, which the group handlers
				// cast to Guid.
				cmbNhomVatTuHangHoa.DataSource = DanhMucNhomVatTuHangHoa.Instance.DataView;
				cmbNhomVatTuHangHoa.DisplayColumn = "Ten";
				cmbNhomVatTuHangHoa.ValueColumn = "ID";
				cmbNhomVatTuHangHoa.AddVisibleColumn("Ma", "Mã");
				cmbNhomVatTuHangHoa.AddVisibleColumn("Ten", "Tên");

				// Index 19 is the last designer item, "Tùy chọn". Setting it raises
				// SelectedIndexChanged, so cmbKyBaoCao_SelectedIndexChanged runs during load.
				cmbKyBaoCao.SelectedIndex = 19;//Auto chọn "Ngày tùy ý"

				//Load danh sách vật tư hàng hóa
				dsThongKeNhapXuatTon.VatTuHangHoa.Merge(DanhMucVatTuHangHoa.GetAll().DataView.ToTable());

			}
			catch(Exception ex)
			{
				exc = ex;
			}
			// This block runs even when the first block threw, so the grid filter setup is still
			// applied.
			try
			{
				foreach (DevExpress.XtraGrid.Columns.GridColumn colTmp in gridViewDsVatTuHangHoa.Columns)
				{
					// Contains makes the auto-filter row match any part of a cell, not only its
					// start.
					colTmp.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
				}
				foreach (DevExpress.XtraGrid.Columns.GridColumn colTmp in gridView.Columns)
				{
					colTmp.OptionsFilter.AutoFilterCondition = DevExpress.XtraGrid.Columns.AutoFilterCondition.Contains;
				}

				// The form starts with tick-all off, so TinhToanTon uses the individually ticked
				// rows until tick-all is turned on.
				this.chkChooseAllVatTuHangHoa.Checked = false;
				FrmBase.FormatNumberInGridView(gridViewDsVatTuHangHoa);
			}
			catch(Exception ex)
			{
				exc= ex;
				FrmExceptionNotifier.ShowAndLog(exc);
			}
		}

		/// <summary>
		/// Copies the checkbox state into Choose on every loaded row, so unticking clears all
		/// ticks, including ones set by hand.
		/// </summary>
		private void chkChooseAllVatTuHangHoa_CheckedChanged(object sender, System.EventArgs e)
		{
			foreach(DataRow dr in this.dsThongKeNhapXuatTon.VatTuHangHoa.Rows)
			{
				dr["Choose"]=chkChooseAllVatTuHangHoa.Checked;
			}
		}

		private void cmbNhomVatTuHangHoa_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Delete sets the value to Guid.Empty, which the group handler treats the same as
			// having no group.
			if(e.KeyCode == Keys.Delete)
				this.cmbNhomVatTuHangHoa.EditValue = Guid.Empty;

		}

		private void cmbNhomVatTuHangHoa_EditValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				// For a group G with children C1 and C2, nhoms ends as
				// "CONVERT('{G}','System.Guid'), CONVERT('{C1}','System.Guid'),
				// CONVERT('{C2}','System.Guid')". That value goes into a filter expression that
				// also requires TrangThai = 1.
				if (cmbNhomVatTuHangHoa.EditValue is Guid && (Guid)cmbNhomVatTuHangHoa.EditValue != Guid.Empty)
				{
					string nhoms = "CONVERT('{" + cmbNhomVatTuHangHoa.EditValue + "}','System.Guid'), ";
					DanhMucNhomVatTuHangHoa ds = DanhMucNhomVatTuHangHoa.Instance.GetNhomVatTuHangHoaCon((Guid)cmbNhomVatTuHangHoa.EditValue);
					foreach (NhomVatTuHangHoa nvth in ds)
						nhoms += "CONVERT('{" + nvth.ID + "}','System.Guid'), ";
					// Drops the trailing ", " left by the last appended entry.
					if (nhoms.EndsWith(", "))
						nhoms = nhoms.Remove(nhoms.Length - 2);

					// Clearing first stops rows from the previous group staying after the Merge.
					this.dsThongKeNhapXuatTon.VatTuHangHoa.Clear();

					string filterString = String.Format("NhomVatTuHangHoaID IN ({0}) AND TrangThai = 1 ", nhoms);
					this.dsThongKeNhapXuatTon.VatTuHangHoa.Merge(DanhMucVatTuHangHoa.Filter(filterString).DataView.ToTable());
				}
				else
				{
					this.dsThongKeNhapXuatTon.VatTuHangHoa.Clear();
					this.dsThongKeNhapXuatTon.VatTuHangHoa.Merge(DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView.ToTable());
				}
				// Setting false and then true forces CheckedChanged even when the box was already
				// checked, so every reloaded row gets Choose = true.
				this.chkChooseAllVatTuHangHoa.Checked = false;
				this.chkChooseAllVatTuHangHoa.Checked = true;
			}
			catch (Exception ex)
			{
				FrmExceptionNotifier.ShowAndLog(ex);
			}
		}

		#region private methods 
		/// <summary>
		/// Returns the distinct VatTuHangHoa1ID values from line items of documents B. Each B's
		/// ChungTuGocID points to a document A of type 'HangMuaTraLai' dated within the inclusive
		/// range. It reuses the caller's command and replaces its text and parameters.
		/// </summary>
		private DataTable GetHangMuaDaTraLai(SqlCommand cmd, Guid selectedKhoID, DateTime ngayBatDau, DateTime ngayKetThuc)
		{
			try
			{
				Lists.ThoiDiemKhoaSo tdKhoaSo = Lists.DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(ngayKetThuc);

				// Guid.Empty means no store restriction, and the second query omits the KhoID
				// condition.
				if (selectedKhoID != Guid.Empty)
				{
					cmd.CommandText =
	string.Format("SELECT DISTINCT C.VatTuHangHoa1ID ID  \nFROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID \n" +
 "	INNER JOIN LoaiChungTu LCT ON LCT.ID = A.LoaiChungTuID AND LCT.Ma = 'HangMuaTraLai' \n" +
"	INNER JOIN KhoanMucChungTu C ON C.ChungTuID = B.ChungTuID \n" +
"WHERE  KhoID = @KhoID AND @ThoiDiemDau <= A.Ngay AND A.Ngay <= @ThoiDiemCuoi \n   AND C.VatTuHangHoa1ID is not null  \n");
					cmd.Parameters.Clear();
					cmd.Parameters.AddWithValue("@KhoID", selectedKhoID);
					cmd.Parameters.AddWithValue("@ThoiDiemDau", ngayBatDau);
					cmd.Parameters.AddWithValue("@ThoiDiemCuoi", ngayKetThuc);
				}
				else
				{
					cmd.CommandText =
	string.Format("SELECT DISTINCT C.VatTuHangHoa1ID ID  \nFROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID \n" +
	"	INNER JOIN LoaiChungTu LCT ON LCT.ID = A.LoaiChungTuID AND LCT.Ma = 'HangMuaTraLai' \n" +
	"	INNER JOIN KhoanMucChungTu C ON C.ChungTuID = B.ChungTuID \n" +
	"WHERE  @ThoiDiemDau <= A.Ngay AND A.Ngay <= @ThoiDiemCuoi \n   AND C.VatTuHangHoa1ID is not null  \n");
					cmd.Parameters.Clear();
					cmd.CommandType = CommandType.Text;
					cmd.Parameters.AddWithValue("@ThoiDiemDau", ngayBatDau);
					cmd.Parameters.AddWithValue("@ThoiDiemCuoi", ngayKetThuc);
				}
				var dt = new DataTable();
				SqlDataAdapter a = new SqlDataAdapter(cmd);
				a.Fill(dt);
				return dt;

			}
			catch (Exception ex)
			{
				// Rethrows as CustomException, with the message plus only the first line of the
				// stack trace.
				string msg = string.Format("Lỗi [{0}] ở \n {1}", ex.Message,
					  ex.StackTrace.Substring(0, ex.StackTrace.IndexOf("\n")));
				throw new CustomException(msg);
			}
		}
		#endregion private methods
		private void btnLoad_Click(object sender, EventArgs e)
		{
			try
			{
				// FieldName and SummaryItem.FieldName are changed together so the footer sum
				// follows the field shown. Both boxes checked selects the combined fields.
				if (chkTinhBanBuon.Checked && chkTinhBanle.Checked)
				{
					colSoLuongBanRa.FieldName = "SoLuongBanRa";
					colSoLuongBanRa.SummaryItem.FieldName = "SoLuongBanRa";

					colGiaThanhToan.FieldName = "GiaThanhToan";
					colGiaThanhToan.SummaryItem.FieldName = "GiaThanhToan";

					colTienLai.FieldName = "TienLai";
					colTienLai.SummaryItem.FieldName = "TienLai";
				}
				else if (chkTinhBanBuon.Checked)
				{
					colSoLuongBanRa.FieldName = "SoLuongBanBuon";
					colSoLuongBanRa.SummaryItem.FieldName = "SoLuongBanBuon";

					colGiaThanhToan.FieldName = "GiaThanhToanBanBuon";
					colGiaThanhToan.SummaryItem.FieldName = "GiaThanhToanBanBuon";

					colTienLai.FieldName = "TienLaiBanBuon";
					colTienLai.SummaryItem.FieldName = "TienLaiBanBuon";
				}
				else if (chkTinhBanle.Checked)
				{
					colSoLuongBanRa.FieldName = "SoLuongBanLe";
					colSoLuongBanRa.SummaryItem.FieldName = "SoLuongBanLe";

					colGiaThanhToan.FieldName = "GiaThanhToanBanLe";
					colGiaThanhToan.SummaryItem.FieldName = "GiaThanhToanBanLe";

					colTienLai.FieldName = "TienLaiBanLe";
					colTienLai.SummaryItem.FieldName = "TienLaiBanLe";
				}
				else
				{
					// Caught below and shown to the user, and TinhToanTon is not called.
					throw new Exception("Chưa chọn tính lãi từ hóa đơn loại nào");
				}
				TinhToanTon();
			}
			catch (Exception ex)
			{
				FrmExceptionNotifier.ShowAndLog(ex);
			}

		}

		private void TinhToanTon()
		{
			DateTime ngayBatDau = this.dtNgayBatDau.DateTime;
			DateTime ngayKetThuc = this.dtNgayKetThuc.DateTime;
			// Kiểm tra điều kiện bắt đầu nhỏ hơn kết thúc
			if (!FrmThamSoBaoCao.CheckKyBaoCaoVaThoiDiemKhoaSo(this.dtNgayBatDau, this.dtNgayKetThuc)) return;

			// Gets the closing point nearest the end date.
			Lists.ThoiDiemKhoaSo tdKhoaSo = Lists.DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoGanNhat(ngayKetThuc);

			// The date check above returns before this point, so a rejected range shows no
			// progress bar and opens no connection.
			FrmProgressBar.StartShowProgress("Đang xử lý, vui lòng chờ vài chục giây");
			SqlConnection cn = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
			try
			{
				cn.Open();
				SqlCommand cmd = cn.CreateCommand();
				cmd.CommandTimeout = GeneralLibs.Config.TimeOut;
				string filterHangHoa = "1=1";
				// When "Chọn tất" is checked, the ticked rows are ignored. The filter is either by
				// the group's ID and its child groups' IDs or no filter at all when the group text is empty.
				if (chkChooseAllVatTuHangHoa.Checked)
				{
					// An empty group text means no goods restriction.
					if (cmbNhomVatTuHangHoa.Text == "")
						filterHangHoa = "1=1";
					else
					{
						// For group G with child C1, the filter becomes "NhomVatTuHangHoaID IN
						// ('G', 'C1')". It uses quoted GUID strings rather than the CONVERT form
						// used in the group handler. When EditValue is not a Guid, only its text
						// is quoted.
						string nhoms = string.Format("'{0}'", cmbNhomVatTuHangHoa.EditValue);
						if (cmbNhomVatTuHangHoa.EditValue is Guid)
							foreach (NhomVatTuHangHoa nvth in DanhMucNhomVatTuHangHoa.Instance.GetNhomVatTuHangHoaCon((Guid)cmbNhomVatTuHangHoa.EditValue))
								nhoms += string.Format(", '{0}'", nvth.ID);
						filterHangHoa = string.Format("NhomVatTuHangHoaID IN ({0})", nhoms);
					}
				}
				else
				{
					// With rows A and B ticked, this becomes "tblBanRa.VatTuHangHoaID IN ('A',
					// 'B')".
					filterHangHoa = "tblBanRa.VatTuHangHoaID IN (";
					foreach (DataRow dr in this.dsThongKeNhapXuatTon.VatTuHangHoa.Rows)
					{
						// A Choose value that is not a Boolean, such as DBNull, counts as
						// unticked.
						if (dr["Choose"] is Boolean && (Boolean)dr["Choose"])
						{
							filterHangHoa += string.Format("'{0}', ", (Guid)dr["ID"]);
						}
					}
					// With no ticked rows the filter is "1 = 0", so the report comes back empty
					// instead of unfiltered.
					if (filterHangHoa.EndsWith(", "))
						filterHangHoa = filterHangHoa.Substring(0, filterHangHoa.Length - 2) + ")";
					else
						filterHangHoa = "1 = 0";
				}

				DataTable ds = DanhMucVatTuHangHoa.GetGiaVonLaiLoNhanh(ngayBatDau, ngayKetThuc, filterHangHoa);

				// Binding the returned table directly replaces the designer's detailBindingSource
				// as the grid's source.
				gridControl.DataSource = ds;
				FrmBase.FormatNumberInGridView(gridView);
			}
			catch (Exception ex)
			{
				FrmExceptionNotifier.ShowAndLog(ex);
			}
			finally
			{
				// The finally block runs on success and on error, so the connection is closed and
				// the progress bar always ends.
				FrmBase.FormatNumberInGridView(gridViewDsVatTuHangHoa);
				cn.Close();
				cn = null;
				FrmProgressBar.FinishShowProgress();
			}
		}

		private void btnPreview_Click(object sender, System.EventArgs e)
		{
			// Prints the result grid as currently shown, including its filters and the field set
			// chosen by the last Load.
			base.PrintWithHeaderAndFooter(false, gridControl, true, true, "Thống kê chi tiết nhập xuất tồn", "", "", "", "");
		}

		private void cmbKyBaoCao_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Passes the selected period text and the two date editors to
				// ThietLapKhoangThoiGianBaoCao.
				FrmThamSoBaoCao.ThietLapKhoangThoiGianBaoCao(this.cmbKyBaoCao.Text, cmbKyBaoCao, dtNgayBatDau,
					dtNgayKetThuc);
			}
			catch (Exception ex)
			{
				FrmExceptionNotifier.ShowAndLog(ex);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Disposes the designer container, which owns the two binding sources created with
				// it.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLaiLoDangForm));
			this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
			this.label3 = new System.Windows.Forms.Label();
			this.chkChooseAllVatTuHangHoa = new DevExpress.XtraEditors.CheckEdit();
			this.cmbNhomVatTuHangHoa = new CustomControls.MultiSearchDropDown();
			this.gridControlDsVatTuHangHoa = new DevExpress.XtraGrid.GridControl();
			this.vatTuHangHoaBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.dsThongKeNhapXuatTon = new ReportGenerators.QuanLyKho.ThongKeNhapXuatTon.DsThongKeNhapXuatTon();
			this.gridViewDsVatTuHangHoa = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colChoose1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colMa1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colTen1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colGiaBia1 = new DevExpress.XtraGrid.Columns.GridColumn();
			this.btnPreview = new DevExpress.XtraEditors.SimpleButton();
			this.btnLoad = new DevExpress.XtraEditors.SimpleButton();
			this.rItemLookUpEditDoiTuongNghiepVu = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
			this.repositoryItemGridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.rItemGridLookUpEditTienTe = new DevExpress.XtraEditors.Repository.RepositoryItemGridLookUpEdit();
			this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.colMa = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colTen = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colDonViTinh = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colNhomHang = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colGiaBia = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSoLuongBanRa = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colGiaVonTB = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colGiaThanhToanTB = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colGiaThanhToan = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSoLuongTraLai = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colGiaThanhToanTraLai = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colTienLai = new DevExpress.XtraGrid.Columns.GridColumn();
			this.gridControl = new DevExpress.XtraGrid.GridControl();
			this.detailBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.label5 = new System.Windows.Forms.Label();
			this.cmbKyBaoCao = new DevExpress.XtraEditors.ComboBoxEdit();
			this.dtNgayKetThuc = new DevExpress.XtraEditors.DateEdit();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.dtNgayBatDau = new DevExpress.XtraEditors.DateEdit();
			this.lblKhuyenMai = new DevExpress.XtraEditors.LabelControl();
			this.colSoLuongXuat = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colSoLuongNhap = new DevExpress.XtraGrid.Columns.GridColumn();
			this.colTonDauKy = new DevExpress.XtraGrid.Columns.GridColumn();
			this.chkTinhBanle = new System.Windows.Forms.CheckBox();
			this.chkTinhBanBuon = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
			this.groupControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkChooseAllVatTuHangHoa.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControlDsVatTuHangHoa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.vatTuHangHoaBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsThongKeNhapXuatTon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewDsVatTuHangHoa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rItemLookUpEditDoiTuongNghiepVu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpEditTienTe)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.detailBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbKyBaoCao.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// printableComponentLink
			// 
			this.printableComponentLink.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("printableComponentLink.ImageStream")));
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(1084, 633);
			this.btnClose.Size = new System.Drawing.Size(96, 23);
			// 
			// groupControl3
			// 
			this.groupControl3.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.groupControl3.Controls.Add(this.label3);
			this.groupControl3.Controls.Add(this.chkChooseAllVatTuHangHoa);
			this.groupControl3.Controls.Add(this.cmbNhomVatTuHangHoa);
			this.groupControl3.Controls.Add(this.gridControlDsVatTuHangHoa);
			this.groupControl3.Location = new System.Drawing.Point(12, 463);
			this.groupControl3.Name = "groupControl3";
			this.groupControl3.Size = new System.Drawing.Size(862, 193);
			this.groupControl3.TabIndex = 27;
			this.groupControl3.Text = "Lọc theo Hàng hóa";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.ForeColor = System.Drawing.Color.Black;
			this.label3.Location = new System.Drawing.Point(107, 28);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(60, 13);
			this.label3.TabIndex = 2025;
			this.label3.Text = "Theo nhóm";
			// 
			// chkChooseAllVatTuHangHoa
			// 
			this.chkChooseAllVatTuHangHoa.Location = new System.Drawing.Point(5, 25);
			this.chkChooseAllVatTuHangHoa.Name = "chkChooseAllVatTuHangHoa";
			this.chkChooseAllVatTuHangHoa.Properties.Caption = "Chọn tất";
			this.chkChooseAllVatTuHangHoa.Size = new System.Drawing.Size(108, 19);
			this.chkChooseAllVatTuHangHoa.TabIndex = 2024;
			this.chkChooseAllVatTuHangHoa.CheckedChanged += new System.EventHandler(this.chkChooseAllVatTuHangHoa_CheckedChanged);
			// 
			// cmbNhomVatTuHangHoa
			// 
			this.cmbNhomVatTuHangHoa.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.cmbNhomVatTuHangHoa.DataSource = null;
			this.cmbNhomVatTuHangHoa.DataSourceRef = null;
			this.cmbNhomVatTuHangHoa.DisplayColumn = null;
			this.cmbNhomVatTuHangHoa.EditValue = null;
			this.cmbNhomVatTuHangHoa.Location = new System.Drawing.Point(173, 24);
			this.cmbNhomVatTuHangHoa.Name = "cmbNhomVatTuHangHoa";
			this.cmbNhomVatTuHangHoa.PopupHeight = 293;
			this.cmbNhomVatTuHangHoa.PopupWidth = 328;
			this.cmbNhomVatTuHangHoa.SearchWithNumber = true;
			this.cmbNhomVatTuHangHoa.ShouldSkipChangingEnterToTab = false;
			this.cmbNhomVatTuHangHoa.ShowAddButton = false;
			this.cmbNhomVatTuHangHoa.Size = new System.Drawing.Size(684, 20);
			this.cmbNhomVatTuHangHoa.SortColumn = "";
			this.cmbNhomVatTuHangHoa.TabIndex = 19;
			this.cmbNhomVatTuHangHoa.ValueColumn = null;
			this.cmbNhomVatTuHangHoa.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cmbNhomVatTuHangHoa_KeyUp);
			this.cmbNhomVatTuHangHoa.EditValueChanged += new CustomControls.MultiSearchDropDown.OnEditValueChanged(this.cmbNhomVatTuHangHoa_EditValueChanged);
			// 
			// gridControlDsVatTuHangHoa
			// 
			this.gridControlDsVatTuHangHoa.Anchor = (((((System.Windows.Forms.AnchorStyles.Top 
            | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gridControlDsVatTuHangHoa.DataSource = this.vatTuHangHoaBindingSource;
			this.gridControlDsVatTuHangHoa.Location = new System.Drawing.Point(2, 50);
			this.gridControlDsVatTuHangHoa.MainView = this.gridViewDsVatTuHangHoa;
			this.gridControlDsVatTuHangHoa.Name = "gridControlDsVatTuHangHoa";
			this.gridControlDsVatTuHangHoa.Size = new System.Drawing.Size(855, 138);
			this.gridControlDsVatTuHangHoa.TabIndex = 18;
			this.gridControlDsVatTuHangHoa.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewDsVatTuHangHoa});
			// 
			// vatTuHangHoaBindingSource
			// 
			this.vatTuHangHoaBindingSource.DataMember = "VatTuHangHoa";
			this.vatTuHangHoaBindingSource.DataSource = this.dsThongKeNhapXuatTon;
			// 
			// dsThongKeNhapXuatTon
			// 
			this.dsThongKeNhapXuatTon.DataSetName = "DsThongKeNhapXuatTon";
			this.dsThongKeNhapXuatTon.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// gridViewDsVatTuHangHoa
			// 
			this.gridViewDsVatTuHangHoa.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colChoose1,
            this.colMa1,
            this.colTen1,
            this.colGiaBia1});
			this.gridViewDsVatTuHangHoa.GridControl = this.gridControlDsVatTuHangHoa;
			this.gridViewDsVatTuHangHoa.GroupPanelText = "Kéo và thả cột vào đây để nhóm theo cột";
			this.gridViewDsVatTuHangHoa.Name = "gridViewDsVatTuHangHoa";
			this.gridViewDsVatTuHangHoa.OptionsCustomization.AllowGroup = false;
			this.gridViewDsVatTuHangHoa.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridViewDsVatTuHangHoa.OptionsSelection.MultiSelect = true;
			this.gridViewDsVatTuHangHoa.OptionsView.EnableAppearanceEvenRow = true;
			this.gridViewDsVatTuHangHoa.OptionsView.ShowAutoFilterRow = true;
			this.gridViewDsVatTuHangHoa.OptionsView.ShowGroupPanel = false;
			this.gridViewDsVatTuHangHoa.OptionsView.ShowIndicator = false;
			this.gridViewDsVatTuHangHoa.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colTen1, DevExpress.Data.ColumnSortOrder.Ascending)});
			// 
			// colChoose1
			// 
			this.colChoose1.Caption = "Chọn";
			this.colChoose1.FieldName = "Choose";
			this.colChoose1.Name = "colChoose1";
			this.colChoose1.Visible = true;
			this.colChoose1.VisibleIndex = 0;
			this.colChoose1.Width = 45;
			// 
			// colMa1
			// 
			this.colMa1.Caption = "Mã";
			this.colMa1.FieldName = "Ma";
			this.colMa1.Name = "colMa1";
			this.colMa1.OptionsColumn.AllowEdit = false;
			this.colMa1.Visible = true;
			this.colMa1.VisibleIndex = 1;
			this.colMa1.Width = 102;
			// 
			// colTen1
			// 
			this.colTen1.Caption = "Tên";
			this.colTen1.FieldName = "Ten";
			this.colTen1.Name = "colTen1";
			this.colTen1.OptionsColumn.AllowEdit = false;
			this.colTen1.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
			this.colTen1.Visible = true;
			this.colTen1.VisibleIndex = 2;
			this.colTen1.Width = 150;
			// 
			// colGiaBia1
			// 
			this.colGiaBia1.Caption = "Giá";
			this.colGiaBia1.FieldName = "GiaBia";
			this.colGiaBia1.Name = "colGiaBia1";
			this.colGiaBia1.OptionsColumn.AllowEdit = false;
			this.colGiaBia1.Visible = true;
			this.colGiaBia1.VisibleIndex = 3;
			this.colGiaBia1.Width = 63;
			// 
			// btnPreview
			// 
			this.btnPreview.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnPreview.Image = ((System.Drawing.Image)(resources.GetObject("btnPreview.Image")));
			this.btnPreview.Location = new System.Drawing.Point(982, 633);
			this.btnPreview.Name = "btnPreview";
			this.btnPreview.Size = new System.Drawing.Size(96, 23);
			this.btnPreview.TabIndex = 23;
			this.btnPreview.Text = "&Xem báo cáo";
			this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
			// 
			// btnLoad
			// 
			this.btnLoad.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnLoad.Image = ((System.Drawing.Image)(resources.GetObject("btnLoad.Image")));
			this.btnLoad.Location = new System.Drawing.Point(880, 633);
			this.btnLoad.Name = "btnLoad";
			this.btnLoad.Size = new System.Drawing.Size(96, 23);
			this.btnLoad.TabIndex = 24;
			this.btnLoad.Text = "Load";
			this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
			// 
			// rItemLookUpEditDoiTuongNghiepVu
			// 
			this.rItemLookUpEditDoiTuongNghiepVu.AutoHeight = false;
			this.rItemLookUpEditDoiTuongNghiepVu.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.rItemLookUpEditDoiTuongNghiepVu.DisplayMember = "Ten";
			this.rItemLookUpEditDoiTuongNghiepVu.Name = "rItemLookUpEditDoiTuongNghiepVu";
			this.rItemLookUpEditDoiTuongNghiepVu.ValueMember = "DoiTuongNghiepVuID";
			this.rItemLookUpEditDoiTuongNghiepVu.View = this.repositoryItemGridLookUpEdit1View;
			// 
			// repositoryItemGridLookUpEdit1View
			// 
			this.repositoryItemGridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.repositoryItemGridLookUpEdit1View.Name = "repositoryItemGridLookUpEdit1View";
			this.repositoryItemGridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.repositoryItemGridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
			// 
			// rItemGridLookUpEditTienTe
			// 
			this.rItemGridLookUpEditTienTe.AutoHeight = false;
			this.rItemGridLookUpEditTienTe.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.rItemGridLookUpEditTienTe.DisplayMember = "Ten";
			this.rItemGridLookUpEditTienTe.Name = "rItemGridLookUpEditTienTe";
			this.rItemGridLookUpEditTienTe.ValueMember = "TienTeID";
			this.rItemGridLookUpEditTienTe.View = this.gridView1;
			// 
			// gridView1
			// 
			this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.gridView1.Name = "gridView1";
			this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridView1.OptionsView.ShowGroupPanel = false;
			// 
			// gridView
			// 
			this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colMa,
            this.colTen,
            this.colDonViTinh,
            this.colNhomHang,
            this.colGiaBia,
            this.colSoLuongBanRa,
            this.colGiaVonTB,
            this.colGiaThanhToanTB,
            this.colGiaThanhToan,
            this.colSoLuongTraLai,
            this.colGiaThanhToanTraLai,
            this.colTienLai});
			this.gridView.GridControl = this.gridControl;
			this.gridView.GroupPanelText = "Kéo và thả cột vào đây để nhóm theo cột";
			this.gridView.Name = "gridView";
			this.gridView.OptionsBehavior.Editable = false;
			this.gridView.OptionsCustomization.AllowGroup = false;
			this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.gridView.OptionsView.AllowCellMerge = true;
			this.gridView.OptionsView.EnableAppearanceOddRow = true;
			this.gridView.OptionsView.ShowAutoFilterRow = true;
			this.gridView.OptionsView.ShowFooter = true;
			this.gridView.OptionsView.ShowGroupPanel = false;
			this.gridView.OptionsView.ShowIndicator = false;
			this.gridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colTen, DevExpress.Data.ColumnSortOrder.Ascending)});
			// 
			// colMa
			// 
			this.colMa.Caption = "Mã";
			this.colMa.FieldName = "Ma";
			this.colMa.Name = "colMa";
			this.colMa.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
			this.colMa.SummaryItem.DisplayFormat = "{0:### ### ### ###}";
			this.colMa.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Count;
			this.colMa.Visible = true;
			this.colMa.VisibleIndex = 0;
			this.colMa.Width = 119;
			// 
			// colTen
			// 
			this.colTen.Caption = "Tên";
			this.colTen.FieldName = "Ten";
			this.colTen.Name = "colTen";
			this.colTen.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
			this.colTen.Visible = true;
			this.colTen.VisibleIndex = 1;
			this.colTen.Width = 273;
			// 
			// colDonViTinh
			// 
			this.colDonViTinh.Caption = "ĐVT";
			this.colDonViTinh.FieldName = "DonViTinh";
			this.colDonViTinh.Name = "colDonViTinh";
			this.colDonViTinh.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
			this.colDonViTinh.Visible = true;
			this.colDonViTinh.VisibleIndex = 2;
			this.colDonViTinh.Width = 92;
			// 
			// colNhomHang
			// 
			this.colNhomHang.Caption = "Nhóm hàng";
			this.colNhomHang.FieldName = "NhomHang";
			this.colNhomHang.Name = "colNhomHang";
			this.colNhomHang.OptionsColumn.AllowEdit = false;
			this.colNhomHang.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
			this.colNhomHang.Visible = true;
			this.colNhomHang.VisibleIndex = 4;
			this.colNhomHang.Width = 95;
			// 
			// colGiaBia
			// 
			this.colGiaBia.Caption = "Giá bán lẻ (bìa)";
			this.colGiaBia.FieldName = "GiaBia";
			this.colGiaBia.Name = "colGiaBia";
			this.colGiaBia.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
			this.colGiaBia.SummaryItem.DisplayFormat = "{0:### ### ### ###}";
			this.colGiaBia.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.colGiaBia.Visible = true;
			this.colGiaBia.VisibleIndex = 3;
			this.colGiaBia.Width = 103;
			// 
			// colSoLuongBanRa
			// 
			this.colSoLuongBanRa.Caption = "SL bán ra";
			this.colSoLuongBanRa.FieldName = "SoLuongBanRa";
			this.colSoLuongBanRa.Name = "colSoLuongBanRa";
			this.colSoLuongBanRa.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
			this.colSoLuongBanRa.SummaryItem.DisplayFormat = "{0:### ### ### ###.###}";
			this.colSoLuongBanRa.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.colSoLuongBanRa.Visible = true;
			this.colSoLuongBanRa.VisibleIndex = 5;
			this.colSoLuongBanRa.Width = 86;
			// 
			// colGiaVonTB
			// 
			this.colGiaVonTB.Caption = "Giá vốn TB";
			this.colGiaVonTB.FieldName = "GiaVonTB";
			this.colGiaVonTB.Name = "colGiaVonTB";
			this.colGiaVonTB.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
			this.colGiaVonTB.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
			this.colGiaVonTB.Visible = true;
			this.colGiaVonTB.VisibleIndex = 6;
			this.colGiaVonTB.Width = 93;
			// 
			// colGiaThanhToanTB
			// 
			this.colGiaThanhToanTB.Caption = "Giá thanh toán TB";
			this.colGiaThanhToanTB.FieldName = "GiaThanhToanTB";
			this.colGiaThanhToanTB.Name = "colGiaThanhToanTB";
			this.colGiaThanhToanTB.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
			this.colGiaThanhToanTB.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
			this.colGiaThanhToanTB.Visible = true;
			this.colGiaThanhToanTB.VisibleIndex = 7;
			this.colGiaThanhToanTB.Width = 97;
			// 
			// colGiaThanhToan
			// 
			this.colGiaThanhToan.Caption = "Tổng tiền bán";
			this.colGiaThanhToan.FieldName = "GiaThanhToan";
			this.colGiaThanhToan.Name = "colGiaThanhToan";
			this.colGiaThanhToan.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
			this.colGiaThanhToan.SummaryItem.DisplayFormat = "{0:### ### ### ###}";
			this.colGiaThanhToan.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.colGiaThanhToan.Visible = true;
			this.colGiaThanhToan.VisibleIndex = 8;
			this.colGiaThanhToan.Width = 98;
			// 
			// colSoLuongTraLai
			// 
			this.colSoLuongTraLai.Caption = "SL bán trả lại";
			this.colSoLuongTraLai.FieldName = "SoLuongTraLai";
			this.colSoLuongTraLai.Name = "colSoLuongTraLai";
			this.colSoLuongTraLai.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
			this.colSoLuongTraLai.SummaryItem.DisplayFormat = "{0:### ### ### ###}";
			this.colSoLuongTraLai.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.colSoLuongTraLai.Visible = true;
			this.colSoLuongTraLai.VisibleIndex = 9;
			// 
			// colGiaThanhToanTraLai
			// 
			this.colGiaThanhToanTraLai.Caption = "Tổng tiền trả lại";
			this.colGiaThanhToanTraLai.FieldName = "GiaThanhToanTraLai";
			this.colGiaThanhToanTraLai.Name = "colGiaThanhToanTraLai";
			this.colGiaThanhToanTraLai.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
			this.colGiaThanhToanTraLai.SummaryItem.DisplayFormat = "{0:### ### ### ###}";
			this.colGiaThanhToanTraLai.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.colGiaThanhToanTraLai.Visible = true;
			this.colGiaThanhToanTraLai.VisibleIndex = 10;
			// 
			// colTienLai
			// 
			this.colTienLai.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.colTienLai.AppearanceCell.Options.UseBackColor = true;
			this.colTienLai.Caption = "Tiền lãi";
			this.colTienLai.FieldName = "TienLai";
			this.colTienLai.Name = "colTienLai";
			this.colTienLai.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
			this.colTienLai.SummaryItem.DisplayFormat = "{0:### ### ### ###}";
			this.colTienLai.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.colTienLai.Visible = true;
			this.colTienLai.VisibleIndex = 11;
			this.colTienLai.Width = 108;
			// 
			// gridControl
			// 
			this.gridControl.Anchor = (((((System.Windows.Forms.AnchorStyles.Top 
            | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.gridControl.DataSource = this.detailBindingSource;
			this.gridControl.Location = new System.Drawing.Point(12, 25);
			this.gridControl.MainView = this.gridView;
			this.gridControl.Name = "gridControl";
			this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rItemLookUpEditDoiTuongNghiepVu,
            this.rItemGridLookUpEditTienTe});
			this.gridControl.Size = new System.Drawing.Size(1168, 432);
			this.gridControl.TabIndex = 28;
			this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
			// 
			// detailBindingSource
			// 
			this.detailBindingSource.DataMember = "Detail";
			this.detailBindingSource.DataSource = this.dsThongKeNhapXuatTon;
			// 
			// groupControl1
			// 
			this.groupControl1.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.groupControl1.Controls.Add(this.label5);
			this.groupControl1.Controls.Add(this.cmbKyBaoCao);
			this.groupControl1.Controls.Add(this.dtNgayKetThuc);
			this.groupControl1.Controls.Add(this.label6);
			this.groupControl1.Controls.Add(this.label7);
			this.groupControl1.Controls.Add(this.dtNgayBatDau);
			this.groupControl1.Location = new System.Drawing.Point(880, 463);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.Size = new System.Drawing.Size(300, 101);
			this.groupControl1.TabIndex = 30;
			this.groupControl1.Text = "Kỳ thống kê";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.ForeColor = System.Drawing.Color.Crimson;
			this.label5.Location = new System.Drawing.Point(5, 28);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(87, 13);
			this.label5.TabIndex = 10;
			this.label5.Text = "Chọn kỳ báo cáo";
			// 
			// cmbKyBaoCao
			// 
			this.cmbKyBaoCao.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.cmbKyBaoCao.Location = new System.Drawing.Point(93, 25);
			this.cmbKyBaoCao.Name = "cmbKyBaoCao";
			this.cmbKyBaoCao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cmbKyBaoCao.Properties.Items.AddRange(new object[] {
            "Cả năm",
            "Quý I",
            "Quý II",
            "Quý III",
            "Quý IV",
            "Tháng 1",
            "Tháng 2",
            "Tháng 3",
            "Tháng 4",
            "Tháng 5",
            "Tháng 6",
            "Tháng 7",
            "Tháng 8",
            "Tháng 9",
            "Tháng 10",
            "Tháng 11",
            "Tháng 12",
            "Hôm nay",
            "Hôm qua",
            "Tùy chọn"});
			this.cmbKyBaoCao.Size = new System.Drawing.Size(202, 20);
			this.cmbKyBaoCao.TabIndex = 1;
			this.cmbKyBaoCao.SelectedIndexChanged += new System.EventHandler(this.cmbKyBaoCao_SelectedIndexChanged);
			// 
			// dtNgayKetThuc
			// 
			this.dtNgayKetThuc.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.dtNgayKetThuc.EditValue = null;
			this.dtNgayKetThuc.Location = new System.Drawing.Point(93, 77);
			this.dtNgayKetThuc.Name = "dtNgayKetThuc";
			this.dtNgayKetThuc.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dtNgayKetThuc.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
			this.dtNgayKetThuc.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.dtNgayKetThuc.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
			this.dtNgayKetThuc.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.dtNgayKetThuc.Size = new System.Drawing.Size(202, 20);
			this.dtNgayKetThuc.TabIndex = 3;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.ForeColor = System.Drawing.Color.Crimson;
			this.label6.Location = new System.Drawing.Point(5, 77);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(74, 13);
			this.label6.TabIndex = 6;
			this.label6.Text = "Ngày kết thúc";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.ForeColor = System.Drawing.Color.Crimson;
			this.label7.Location = new System.Drawing.Point(5, 50);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(72, 13);
			this.label7.TabIndex = 6;
			this.label7.Text = "Ngày bắt đầu";
			// 
			// dtNgayBatDau
			// 
			this.dtNgayBatDau.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.dtNgayBatDau.EditValue = null;
			this.dtNgayBatDau.Location = new System.Drawing.Point(93, 51);
			this.dtNgayBatDau.Name = "dtNgayBatDau";
			this.dtNgayBatDau.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.dtNgayBatDau.Properties.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
			this.dtNgayBatDau.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
			this.dtNgayBatDau.Properties.Mask.EditMask = "dd/MM/yyyy HH:mm";
			this.dtNgayBatDau.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.dtNgayBatDau.Size = new System.Drawing.Size(202, 20);
			this.dtNgayBatDau.TabIndex = 2;
			// 
			// lblKhuyenMai
			// 
			this.lblKhuyenMai.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.lblKhuyenMai.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblKhuyenMai.Appearance.ForeColor = System.Drawing.Color.DarkRed;
			this.lblKhuyenMai.Appearance.Options.UseBackColor = true;
			this.lblKhuyenMai.Appearance.Options.UseFont = true;
			this.lblKhuyenMai.Appearance.Options.UseForeColor = true;
			this.lblKhuyenMai.Location = new System.Drawing.Point(14, 6);
			this.lblKhuyenMai.Name = "lblKhuyenMai";
			this.lblKhuyenMai.Size = new System.Drawing.Size(379, 13);
			this.lblKhuyenMai.TabIndex = 143;
			this.lblKhuyenMai.Text = "Tiền lãi = (Giá thanh toán TB – Giá vốn TB) * (SL Bán ra – SL Trả lại) ";
			// 
			// colSoLuongXuat
			// 
			this.colSoLuongXuat.Caption = "Số lượng xuất";
			this.colSoLuongXuat.FieldName = "SoLuongXuat";
			this.colSoLuongXuat.Name = "colSoLuongXuat";
			this.colSoLuongXuat.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
			this.colSoLuongXuat.SummaryItem.DisplayFormat = "{0:### ### ### ###.###}";
			this.colSoLuongXuat.SummaryItem.FieldName = "SoLuongXuat";
			this.colSoLuongXuat.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.colSoLuongXuat.Visible = true;
			this.colSoLuongXuat.VisibleIndex = 5;
			this.colSoLuongXuat.Width = 65;
			// 
			// colSoLuongNhap
			// 
			this.colSoLuongNhap.Caption = "Số lượng nhập";
			this.colSoLuongNhap.FieldName = "SoLuongNhap";
			this.colSoLuongNhap.Name = "colSoLuongNhap";
			this.colSoLuongNhap.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
			this.colSoLuongNhap.SummaryItem.DisplayFormat = "{0:### ### ### ###.###}";
			this.colSoLuongNhap.SummaryItem.FieldName = "SoLuongNhap";
			this.colSoLuongNhap.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.colSoLuongNhap.Visible = true;
			this.colSoLuongNhap.VisibleIndex = 5;
			this.colSoLuongNhap.Width = 71;
			// 
			// colTonDauKy
			// 
			this.colTonDauKy.Caption = "Tồn đầu kỳ";
			this.colTonDauKy.FieldName = "TonDau";
			this.colTonDauKy.Name = "colTonDauKy";
			this.colTonDauKy.OptionsColumn.AllowEdit = false;
			this.colTonDauKy.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
			this.colTonDauKy.SummaryItem.DisplayFormat = "{0:### ### ### ###.###}";
			this.colTonDauKy.SummaryItem.FieldName = "TonDau";
			this.colTonDauKy.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
			this.colTonDauKy.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
			this.colTonDauKy.Visible = true;
			this.colTonDauKy.VisibleIndex = 5;
			this.colTonDauKy.Width = 67;
			// 
			// chkTinhBanle
			// 
			this.chkTinhBanle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.chkTinhBanle.AutoSize = true;
			this.chkTinhBanle.Checked = true;
			this.chkTinhBanle.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkTinhBanle.Location = new System.Drawing.Point(888, 570);
			this.chkTinhBanle.Name = "chkTinhBanle";
			this.chkTinhBanle.Size = new System.Drawing.Size(134, 17);
			this.chkTinhBanle.TabIndex = 144;
			this.chkTinhBanle.Text = "Tính từ hóa đơn bán lẻ";
			this.chkTinhBanle.UseVisualStyleBackColor = true;
			// 
			// chkTinhBanBuon
			// 
			this.chkTinhBanBuon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.chkTinhBanBuon.AutoSize = true;
			this.chkTinhBanBuon.Checked = true;
			this.chkTinhBanBuon.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkTinhBanBuon.Location = new System.Drawing.Point(888, 593);
			this.chkTinhBanBuon.Name = "chkTinhBanBuon";
			this.chkTinhBanBuon.Size = new System.Drawing.Size(150, 17);
			this.chkTinhBanBuon.TabIndex = 144;
			this.chkTinhBanBuon.Text = "Tính từ hóa đơn bán buôn";
			this.chkTinhBanBuon.UseVisualStyleBackColor = true;
			// 
			// FrmLaiLoDangForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(1192, 668);
			this.Controls.Add(this.chkTinhBanBuon);
			this.Controls.Add(this.chkTinhBanle);
			this.Controls.Add(this.lblKhuyenMai);
			this.Controls.Add(this.groupControl1);
			this.Controls.Add(this.gridControl);
			this.Controls.Add(this.groupControl3);
			this.Controls.Add(this.btnPreview);
			this.Controls.Add(this.btnLoad);
			this.Name = "FrmLaiLoDangForm";
			this.Text = "Lãi lỗ chi tiết";
			this.Load += new System.EventHandler(this.FrmLaiLoDangForm_Load);
			this.Controls.SetChildIndex(this.btnLoad, 0);
			this.Controls.SetChildIndex(this.btnPreview, 0);
			this.Controls.SetChildIndex(this.groupControl3, 0);
			this.Controls.SetChildIndex(this.gridControl, 0);
			this.Controls.SetChildIndex(this.groupControl1, 0);
			this.Controls.SetChildIndex(this.btnClose, 0);
			this.Controls.SetChildIndex(this.lblKhuyenMai, 0);
			this.Controls.SetChildIndex(this.chkTinhBanle, 0);
			this.Controls.SetChildIndex(this.chkTinhBanBuon, 0);
			((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
			this.groupControl3.ResumeLayout(false);
			this.groupControl3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkChooseAllVatTuHangHoa.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControlDsVatTuHangHoa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.vatTuHangHoaBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsThongKeNhapXuatTon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewDsVatTuHangHoa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rItemLookUpEditDoiTuongNghiepVu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemGridLookUpEdit1View)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rItemGridLookUpEditTienTe)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.detailBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.groupControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmbKyBaoCao.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtNgayKetThuc.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dtNgayBatDau.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}
}
