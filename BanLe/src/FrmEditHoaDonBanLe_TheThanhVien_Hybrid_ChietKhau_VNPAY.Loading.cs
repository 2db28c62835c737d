/*
 * Sets up a retail sales invoice editing form when it loads, tracks its edit state, and maps
 * keyboard shortcuts to its actions. The load handler configures lookup combos and the line-item
 * grid according to the store name, tries to add two columns to the ChungTu table, and then either
 * creates a new invoice with a dependent warehouse-issue voucher or fills the controls from an
 * existing invoice. SetEditState switches the save, print and edit buttons and the member-card
 * inputs according to the state and the user's rights. ProcessCmdKey routes function keys and key
 * combinations to save, print, reset, promotion and Excel actions, and some of these depend on the
 * current edit state.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BasicForms;
using CustomControls;
using CustomSecurity;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Excel = Microsoft.Office.Interop.Excel;
using GeneralLibs;
using KhuyenMai;
using Lists;
using System.Data.SqlClient;
using Vouchers;
using ListForms;
using System.ServiceModel;
using BanHang;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_TheThanhVien_Hybrid_ChietKhau_VNPAY : FrmBase
    {
        /// <summary>
        /// Runs the whole setup in a fixed order: store-specific layout, schema changes, combo data
        /// sources, then either a new invoice or an existing one, then the member-card picker,
        /// button visibility and number formats. The last step starts the timer. Any exception in
        /// the outer try is shown and logged, and the form stays open with whatever setup had
        /// already run.
        /// </summary>
        private void FrmEditHoaDonBanLe_Load(object sender, EventArgs e)
        {
            // Returns early in the designer so that no database code runs at design time.
            if (DesignMode) return;            
            // Item images are enabled only when the configuration allows them, and both controls
            // get the connection string they need to load those images.
            if (Config.HangHoaKemAnh == DuocPhepHangHoaKemAnh.DuocPhep)
            {
                cmbMaHang._ShowImage = customGridKhoanMuc._ShowImage = true;
                cmbMaHang._ConnectionString = customGridKhoanMuc._ConnectionString = LocalSettings.ConnectString;                
            }
            // Sets the promotion timer to tick every 1000 ms. This handler does not start that
            // timer; it starts the separate `timer` at the end.
            timerKhuyenMai.Interval = 1000;
            // The two ALTER TABLE steps open this connection only if it is needed, and the outer
            // finally closes it.
            SqlConnection connection = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                // By default the item-code combo is shown and the plain text box is hidden. The
                // THENAME branch below reverses this.
                txtMaHang.Visible = false;
                cmbMaHang.Visible = true;
                cmbMaHang.BringToFront();
                // THENAME stores get 12pt Arial on the grids and a plain text box for item codes,
                // which takes focus. The Enter key in that box is handled in ProcessCmdKey through
                // ChooseHangHoaByEnterKey.
                if (DanhMucStore.CurrentStoreNameUpper().Contains("THENAME"))
                {
                    int Size = 12;
                    customGridKhoanMuc.gridViewKhoanMuc.Appearance.HeaderPanel.Font = new System.Drawing.Font("Arial", Size);
                    customGridKhoanMuc.gridViewKhoanMuc.Appearance.Row.Font = new System.Drawing.Font("Arial", Size);
                    customGridKhoanMuc.gridViewRef.Appearance.HeaderPanel.Font = new System.Drawing.Font("Arial", Size);
                    customGridKhoanMuc.gridViewRef.Appearance.Row.Font = new System.Drawing.Font("Arial", Size);
                    cmbMaHang.gridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Arial", Size);
                    cmbMaHang.gridView.Appearance.Row.Font = new System.Drawing.Font("Arial", Size);
                    txtMaHang.Font = new System.Drawing.Font("Arial", Size);
                    cmbMaHang.Visible = false;
                    txtMaHang.Visible = true;
                    txtMaHang.BringToFront();
                    txtMaHang.Focus();
                }
                else if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("QUAROVIK") || DanhMucStore.CurrentStore().Ten.ToUpper().Contains("NORRILOR"))
                {
                    // QUAROVIK and NORRILOR stores get the same 12pt fonts but keep the item-code
                    // combo.
                    int Size = 12;
                    customGridKhoanMuc.gridViewKhoanMuc.Appearance.HeaderPanel.Font = new System.Drawing.Font("Arial", Size);
                    customGridKhoanMuc.gridViewKhoanMuc.Appearance.Row.Font = new System.Drawing.Font("Arial", Size);
                    customGridKhoanMuc.gridViewRef.Appearance.HeaderPanel.Font = new System.Drawing.Font("Arial", Size);
                    customGridKhoanMuc.gridViewRef.Appearance.Row.Font = new System.Drawing.Font("Arial", Size);
                    cmbMaHang.gridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Arial", Size);
                    cmbMaHang.gridView.Appearance.Row.Font = new System.Drawing.Font("Arial", Size);
                }
                // The combo height is set to 26 for every store, whichever branch ran above.
                cmbMaHang.Size = new Size(cmbMaHang.Width, 26);
                cmbMaHang.popupList.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
                try
                {
                    // The connection is opened only when it is closed, so the second ALTER step
                    // reuses the connection that the first step opened.
                    if (connection.State == ConnectionState.Closed) connection.Open();
                    SqlCommand command = connection.CreateCommand();
                    // Adds the member-card code column with an empty default. If the column
                    // already exists, SQL Server raises an error, the empty catch swallows it, and
                    // loading continues.
                    command.CommandText = "ALTER TABLE ChungTu ADD MaTheThanhVien nvarchar(50) DEFAULT ''";
                    command.ExecuteNonQuery();
                }
                catch (Exception error)
                {
                }
                try
                {
                    if (connection.State == ConnectionState.Closed) connection.Open();
                    SqlCommand command = connection.CreateCommand();
                    // Adds a money column with a default of 0, following the same pattern as the
                    // step above.
                    command.CommandText = "ALTER TABLE ChungTu ADD SoTienTruTichLuy MONEY DEFAULT 0";
                    command.ExecuteNonQuery();
                }
                catch (Exception error)
                {
                }
                // Clears the member-card detail labels so that no card is shown until one is
                // chosen.
                lblMaThe.Text = "";
                lblHoTen.Text = "";
                lblDienThoai.Text = "";
                lblHangThe.Text = "";
                groupControlTheThanhVien.Visible = true;
                // The add-customer button appears only when the upper-cased store name contains
                // MINH.
                if (_TenStoreUpper.Contains("MINH")) btnThemKhachHang.Visible = true; else btnThemKhachHang.Visible = false;
                // The statistics button is hidden but left enabled.
                btnThongKe.Visible = false;
                btnThongKe.Enabled = true;
                // The label texts show the F5 and F6 shortcuts, which ProcessCmdKey maps to the
                // discount and cash-given boxes.
                label8.Text = "Tiền CK (F5)";
                label8.AutoSize = false;
                label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                label13.Text = "Khách đưa (F6)";
                label13.AutoSize = false;
                label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                FrmProgressBar.StartShowProgress();
                // The customer combo shows the name and stores the ID, with the code, name and
                // phone columns visible in its popup.
                cmbDoiTuong.DataSource = DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().DataView;
                cmbDoiTuong.DisplayColumn = "Ten";
                cmbDoiTuong.ValueColumn = "ID";
                cmbDoiTuong.AddVisibleColumn("Ma", "Mã");
                cmbDoiTuong.AddVisibleColumn("Ten", "Tên");
                cmbDoiTuong.AddVisibleColumn("DienThoaiCoDinh", "Điện thoại");
                cmbKho.DataSource = DanhMucKho.Instance.DataView;
                cmbKho.DisplayColumn = "Ten";
                cmbKho.ValueColumn = "ID";
                cmbKho.AddVisibleColumn("Ma", "Mã");
                cmbKho.AddVisibleColumn("Ten", "Tên");

                // The same three store names select a wider popup, 650 instead of 500, with column
                // widths 200/410/40 instead of 120/320/70.
                if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("THENAME") || DanhMucStore.CurrentStore().Ten.ToUpper().Contains("QUAROVIK")
                    || DanhMucStore.CurrentStore().Ten.ToUpper().Contains("NORRILOR"))
                {
                    cmbMaHang.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
                    cmbMaHang.PopupWidth = 650;
                    cmbMaHang.PopupHeight = 297;
                    cmbMaHang.DisplayColumn = "Ma";
                    cmbMaHang.ValueColumn = "ID";
                    cmbMaHang.AddVisibleColumn("Ma", "Mã", 200, 1);
                    cmbMaHang.AddVisibleColumn("Ten", "Tên", 410, 2);
                    cmbMaHang.AddVisibleColumn("GiaBia", "Giá bán", 40, 3);
                }
                else
                {
                    cmbMaHang.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
                    cmbMaHang.PopupWidth = 500;
                    cmbMaHang.PopupHeight = 297;
                    cmbMaHang.DisplayColumn = "Ma";
                    cmbMaHang.ValueColumn = "ID";
                    cmbMaHang.AddVisibleColumn("Ma", "Mã", 120, 1);
                    cmbMaHang.AddVisibleColumn("Ten", "Tên", 320, 2);
                    cmbMaHang.AddVisibleColumn("GiaBia", "Giá bán", 70, 3);
                }
                if (Config.SuDungSearchWithNumberChoCombo == SuDungSearchWithNumberChoCombo.DuocPhep) cmbMaHang.SearchWithNumber = true;
                else
                    cmbMaHang.SearchWithNumber = false;
                if (Config.SuDungSearchWithNumberChoCombo == SuDungSearchWithNumberChoCombo.DuocPhep)
                    cmbMaHang.SearchWithNumber = true;
                else
                    cmbMaHang.SearchWithNumber = false;

                // The tax-rate combo displays Ten and stores ID.
                cmbThueSuat.DataSource = DanhMucThueSuat.Instance.DataView;
                cmbThueSuat.DisplayColumn = "Ten";
                cmbThueSuat.ValueColumn = "ID";
                cmbThueSuat.AddVisibleColumn("Ma", "Mã");
                cmbThueSuat.AddVisibleColumn("Ten", "Tên");                
                // The DataForGrid describes the in-cell lookup for the grid column
                // VatTuHangHoa1ID. It is registered in HtDataForGrid under that column name.
                DataForGrid cmbvattuDataForGrid = null;                
                cmbvattuDataForGrid = new DataForGrid();
                // The same store split sets the in-cell lookup size and column widths: 650 with
                // 200/410/40, or 500 with 100/320/80.
                if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("THENAME") || DanhMucStore.CurrentStore().Ten.ToUpper().Contains("QUAROVIK") || DanhMucStore.CurrentStore().Ten.ToUpper().Contains("NORRILOR"))
                {
                    customGridKhoanMuc.PopupHeight = 297;
                    customGridKhoanMuc.PopupWidth = 650;

                    cmbvattuDataForGrid = new DataForGrid();
                    cmbvattuDataForGrid.DataSource =
                        DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
                    cmbvattuDataForGrid.AddVisibleColumn("Ma", "Mã", 200, 1);
                    cmbvattuDataForGrid.AddVisibleColumn("Ten", "Tên", 410, 2);
                    cmbvattuDataForGrid.AddVisibleColumn("GiaBia", "Giá bán", 40, 3);
                    cmbvattuDataForGrid.DisplayColumn = "Ma";
                    cmbvattuDataForGrid.ValueColumn = "ID";

                    customGridKhoanMuc.HtDataForGrid.Add("VatTuHangHoa1ID", cmbvattuDataForGrid);
                }
                else
                {
                    customGridKhoanMuc.PopupHeight = 297;
                    customGridKhoanMuc.PopupWidth = 500;

                    cmbvattuDataForGrid = new DataForGrid();
                    cmbvattuDataForGrid.DataSource =
                        DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
                    cmbvattuDataForGrid.AddVisibleColumn("Ma", "Mã", 100, 1);
                    cmbvattuDataForGrid.AddVisibleColumn("Ten", "Tên", 320, 2);
                    cmbvattuDataForGrid.AddVisibleColumn("GiaBia", "Giá bán", 80, 3);
                    cmbvattuDataForGrid.DisplayColumn = "Ma";
                    cmbvattuDataForGrid.ValueColumn = "ID";

                    customGridKhoanMuc.HtDataForGrid.Add("VatTuHangHoa1ID", cmbvattuDataForGrid);
                }
                // The tax-rate combo is locked for stores whose name contains VELRIDEX or MINH.
                if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("VELRIDEX") || DanhMucStore.CurrentStore().Ten.ToUpper().Contains("MINH"))
                    cmbThueSuat.Enabled = false;
                else
                    cmbThueSuat.Enabled = true;                
                // A new invoice is created when there is no voucher or when its ID is Guid.Empty.
                if (_ChungTu == null || _ChungTu.ChungTuID == Guid.Empty)
                {
                    //tao moi chung tu
                    _ChungTu = _DanhSachChungTu.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe"));
                    _ChungTu.LoadDanhSachChungTuPhuThuoc();
                    ChungTu PXK = _ChungTu.DanhSachChungTuPhuThuoc.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho"));
                    PXK.LoadKhoanMuc();
                    // The grid is bound to the child's item table, so rows entered in the grid
                    // become items of the issue voucher.
                    customGridKhoanMuc.DataSource = PXK.DanhSachKhoanMuc.DataTable;
                    // Grid columns are formatted with the layout configuration filtered by the
                    // invoice type ID.
                    customGridKhoanMuc.FormatColumns(Config.GiaoDienChungTu.Filter(_ChungTu.LoaiChungTuID));

                    // Defaults the customer to the record named "Khách lẻ" when one exists;
                    // otherwise the combo stays empty.
                    DoiTuongNghiepVu KhachLe = DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().GetByTen("Khách lẻ");
                    if (KhachLe != null)
                    {
                        cmbDoiTuong.EditValue = KhachLe.ID;
                    }
                    cmbMaHang.EditValue = null;
                    // In RENVATIX stores the warehouse is fixed to the one with code TC, and the
                    // combo is disabled so it cannot be changed.
                    if (_TenStoreUpper.Contains("RENVATIX"))
                    {
                        Kho _KhoBanLeCRM = DanhMucKho.Instance.GetByProperty("Ma", "TC");
                        cmbKho.EditValue = _KhoBanLeCRM.ID;
                        cmbKho.Enabled = false;
                    }
                    else if (LocalSettings.HeThong.KhoID != Guid.Empty)
                        cmbKho.EditValue = LocalSettings.HeThong.KhoID;
                    try
                    {
                        // With exactly one warehouse that warehouse always wins, even over the
                        // RENVATIX or system default chosen above; the empty catch guards the
                        // indexer.
                        if (DanhMucKho.Instance.Count == 1)
                            cmbKho.EditValue = DanhMucKho.Instance[0].ID;
                    }
                    catch (Exception error)
                    {
                    }
                    // A new invoice starts with the tax rate whose code is V00.
                    cmbThueSuat.EditValue = DanhMucThueSuat.Instance.GetByProperty("Ma", "V00").ID;
                    // A new invoice starts as not paid by card. For existing invoices this flag is
                    // loaded into chkThanhToanQuaThe.
                    _ChungTu.TrueFalse1 = false;

                    // Reset is called after all defaults are set.
                    Reset();
                }
                else
                {
                    string v00 = "";
                    if (CommonLib.StartWithSoMay(_ChungTu.So))
                    {
                        v00 = _ChungTu.So.Substring(0, 2);
                    }
                    else
                    {
                        MayTinh mayTinh = DanhMucMayTinh.Instance.GetByHardwareID(LocalSettings.HeThong.HardwareID);
                        if (mayTinh != null) v00 = mayTinh.GetSoMay();
                    }
                    // Copies the header fields of the existing invoice into the controls.
                    txtDienGiai.Text = _ChungTu.DienGiai;
                    cmbDoiTuong.EditValue = _ChungTu.DoiTuongNghiepVu1ID;
                    cmbKho.EditValue = _ChungTu.Kho1ID;
                    cmbThueSuat.EditValue = _ChungTu.ThueSuat1ID;

                    txtSo.EditValue = _ChungTu.So;
                    dateNgay.EditValue = _ChungTu.Ngay.Date;
                    // Text1 holds the VNPAY bill number for the invoice.
                    txtBillNumberVNPAY.Text = _ChungTu.Text1;

                    //bỏ chọn vật tư lần trước chọn
                    cmbMaHang.EditValue = null;

                    // Both branches choose Saved, so an opened invoice starts with Save disabled,
                    // Print enabled and, for users with the Edit right, Edit enabled.
                    if (_ChungTu.GhiSo) SetEditState(EditState.Saved);
                    else SetEditState(EditState.Saved);
                    //load danh sach khoan muc cua chung tu.
                    _ChungTu.LoadDanhSachChungTuPhuThuoc();
                    // The first dependent voucher is taken as the issue voucher, and its items are
                    // bound to the grid.
                    ChungTu PXK = _ChungTu.DanhSachChungTuPhuThuoc.GetFirstRow();
                    PXK.LoadKhoanMuc();
                    customGridKhoanMuc.DataSource = PXK.DanhSachKhoanMuc.DataTable;
                    customGridKhoanMuc.FormatColumns(Config.GiaoDienChungTu.Filter(_ChungTu.LoaiChungTuID));

                    //hien tong giá bán
                    decimal TongThanhTien = new decimal();
                    try
                    {
                        // Totals the list price as the sum of Value1 × Value12 over the grid rows;
                        // for example, rows (2, 50 000) and (1, 30 000) give 130 000. If a null
                        // value makes Field<decimal> throw, the fallback sums Value13 instead.
                        TongThanhTien = _GridDataSouce.AsEnumerable().Sum(r => r.Field<decimal>("Value1") * r.Field<decimal>("Value12"));
                    }
                    catch (Exception error)
                    {
                        TongThanhTien = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value13)", "Value13 IS NOT NULL"));
                    }
                    txtTongGiaBia.EditValue = TongThanhTien;
                    // The totals come from voucher fields: SoTienNT is the amount, Value11 the
                    // quantity, Value8 the discount, Value2 the cash given and Value3 the change.
                    txtTongSoTien.EditValue = _ChungTu.SoTienNT;
                    txtTongSoLuong.EditValue = _ChungTu.Value11;
                    txtTongChietKhau.EditValue = _ChungTu.Value8;
                    txtSoTienKhachDua.EditValue = _ChungTu.Value2;
                    txtSoTienTraLai.EditValue = _ChungTu.Value3;
                    chkThanhToanQuaThe.Checked = _ChungTu.TrueFalse1;
                }
                // The export button is made visible for SupAdmin or any user in the Admin role.
                // For other users its visibility is left unchanged.
                if (CustomSecurity.User.CurUser.UserName == "SupAdmin" || CustomSecurity.User.CurUser.RoleList.Contains("Admin")) btnExportToExcel.Visible = true;
                // _ShowTheThanhVienCombo chooses between a member-card picker combo and a password
                // text box. Both are placed at the same spot, (113, 26).
                if (_ShowTheThanhVienCombo)
                {
                    cmbTheThanhVien.Visible = true;
                    cmbTheThanhVien.Location = new System.Drawing.Point(113, 26);
                    txtTheThanhVienPassword.Visible = false;
                    //gan data cho combobox, neu co thi load tu dts
                    SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
                    try
                    {
                        conn.Open();
                        SqlDataAdapter dataAdap = new SqlDataAdapter();
                        System.Data.DataTable dataTable = new System.Data.DataTable();

                        // Uses the form's cmd field to read every row of A0_DMThanhVien into
                        // _TableTheThanhVien. Fill adds rows to whatever the table already holds.
                        cmd = conn.CreateCommand();
                        cmd.Parameters.Clear();
                        cmd.CommandText = string.Format("SELECT * FROM A0_DMThanhVien");
                        cmd.CommandType = CommandType.Text;
                        dataAdap.SelectCommand = cmd;
                        dataAdap.Fill(_TableTheThanhVien);
                        // The combo displays HoTen and stores id, with the card code, name, phone
                        // and CMND columns in its popup.
                        if (_TableTheThanhVien != null)
                        {
                            cmbTheThanhVien.PopupWidth = 600;
                            cmbTheThanhVien.PopupHeight = 297;
                            cmbTheThanhVien.DataSource = _TableTheThanhVien.DefaultView;
                            cmbTheThanhVien.DisplayColumn = "HoTen";
                            cmbTheThanhVien.ValueColumn = "id";
                            cmbTheThanhVien.AddVisibleColumn("MaThe", "Mã", 100, 1);
                            cmbTheThanhVien.AddVisibleColumn("HoTen", "Tên", 200, 2);
                            cmbTheThanhVien.AddVisibleColumn("DienThoai", "Điện thoại", 100, 3);
                            cmbTheThanhVien.AddVisibleColumn("CMND", "CMND", 100, 4);
                        }
                    }
                    catch (Exception error)
                    {
                    }
                    finally
                    {
                        // This separate connection is closed whether the query succeeded or
                        // failed.
                        conn.Close();
                    }
                }
                else
                {
                    txtTheThanhVienPassword.Visible = true;
                    txtTheThanhVienPassword.Location = new System.Drawing.Point(113, 26);
                    cmbTheThanhVien.Visible = false;
                }
                try
                {
                    // Preselects the member whose card code is stored on the invoice. If no member
                    // is found, the empty catch leaves the combo unset.
                    cmbTheThanhVien.EditValue = (DanhMucThanhVien.Instance.GetByMaThe(_ChungTu.MaTheThanhVien)).ID;
                }
                catch
                {
                }
                if (_TenStoreUpper.Contains("RENVATIX"))
                {
                    btnNhanTraLai.Visible = true;
                }
                else
                {

                    // Outside RENVATIX, the return-goods button appears only for users who have the
                    // Add right on the sales-return form.
                    btnNhanTraLai.Visible = User.CurUser.CheckPrivilege("FrmEditHangBanTraLai", CustomSecurity.Right.ADD);
                }
                // Applies the number formats and read-only rules once the controls hold their
                // values.
                SetNumberDisplayFormat();
                // The progress bar is closed here on success; an exception jumps to the
                // handler, which closes it.
                FrmProgressBar.FinishShowProgress();
                // The timer is started only when loading succeeds.
                timer.Start();
            }
            catch (Exception error)
            {
                FrmProgressBar.FinishShowProgress();
                // Errors are shown and logged rather than rethrown, so the form stays open.
                FrmExceptionNotifier.ShowAndLog(error);
            }
            finally
            {
                // Closes the schema connection on every path.
                connection.Close();
            }
        }

        /// <summary>
        /// Records the state in _EditState, calls the base version, and then enables or disables
        /// controls for that state. Entering CreatingNew also sets _PrintVoucher to true. Any error
        /// is rethrown: SQL errors become a CustomException with a readable message, and other
        /// errors are wrapped in a new Exception that keeps only the message.
        /// </summary>
        protected void SetEditState(EditState editState)
        {
            try
            {
                if (editState == EditState.CreatingNew) _PrintVoucher = true;
                _EditState = editState;
                base.SetEditState(EditState);
                switch (editState)
                {
                    case EditState.CreatingNew:
                    case EditState.Modifying:
                        {
                            btnSave.Enabled = true;
                            btnSaveAndPrint.Enabled = true;
                            btnPrint.Enabled = false;
                            // GetRight returns a set of rights as bit flags. A non-zero AND with
                            // Right.Edit means the user may edit, so the Edit button is shown but
                            // stays disabled while editing is already in progress.
                            if (((int)CustomSecurity.User.CurUser.GetRight("FrmEditHoaDonBanLe") & (int)CustomSecurity.Right.Edit) > 0)
                            {
                                btnEdit.Visible = true;
                                btnEdit.Enabled = false;
                            }
                            else
                            {
                                btnEdit.Visible = false;
                            }
                            if (Config.DuocPhepSuaNgayHoaDon != DuocPhepSuaNgayHoaDonHayKhong.DuocPhep) dateNgay.Properties.ReadOnly = true;
                            // Admins can always edit the date; everyone else only when the
                            // DuocPhepSuaNgayHoaDon setting allows it.
                            if (CustomSecurity.User.CurUser.UserName == "SupAdmin" || CustomSecurity.User.CurUser.RoleList.Contains("Admin")) dateNgay.Properties.ReadOnly = false;
                            else dateNgay.Properties.ReadOnly = Config.DuocPhepSuaNgayHoaDon != DuocPhepSuaNgayHoaDonHayKhong.DuocPhep;
                            // The member-card inputs are enabled only while creating or modifying,
                            // and they are disabled again in the Saved state.
                            txtTheThanhVienPassword.Enabled = true;
                            cmbTheThanhVien.Enabled = true;
                            break;
                        }
                    // A saved invoice can be printed but not saved again. The Edit button is
                    // enabled for users who hold the Edit right.
                    case EditState.Saved:
                        {
                            btnSave.Enabled = false;
                            btnSaveAndPrint.Enabled = false;
                            btnPrint.Enabled = true;
                            if (((int)CustomSecurity.User.CurUser.GetRight("FrmEditHoaDonBanLe") & (int)CustomSecurity.Right.Edit) > 0)
                            {
                                btnEdit.Visible = true;
                                btnEdit.Enabled = true;
                            }
                            else
                            {
                                btnEdit.Visible = false;
                            }
                            txtTheThanhVienPassword.Enabled = false;
                            cmbTheThanhVien.Enabled = false;
                            break;
                        }
                }
            }
            catch (SqlException error)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(error));
            }
            catch (Exception error)
            {
                if (error is CustomException)
                    throw (error);
                else
                    throw new Exception(error.Message);
            }
            finally
            {
            }
        }
        /// <summary>
        /// Applies the money format to the six total and payment boxes and to the numbers in the
        /// item grid. Any error is rethrown in the same way as in SetEditState.
        /// </summary>
        protected void SetNumberDisplayFormat()
        {
            try
            {
                FormatTextEdit(txtTongSoLuong, TextFormatType.Money);
                FormatTextEdit(txtSoTienKhachDua, TextFormatType.Money);
                FormatTextEdit(txtSoTienTraLai, TextFormatType.Money);
                FormatTextEdit(txtTongGiaBia, TextFormatType.Money);
                FormatTextEdit(txtTongSoTien, TextFormatType.Money);
                FormatTextEdit(txtTongChietKhau, TextFormatType.Money);
                FormatNumberInGridView(customGridKhoanMuc.gridViewKhoanMuc);
                // The totals and change fields are computed values, so they are read-only; the
                // discount field stays editable except in the MELVEVIO store.
                txtTongSoLuong.Properties.ReadOnly = true;
                txtTongGiaBia.Properties.ReadOnly = true;
                txtTongSoTien.Properties.ReadOnly = true;
                txtSoTienTraLai.Properties.ReadOnly = true;
                if(DanhMucStore.CurrentStore().Ten.ToUpper().Contains("MELVEVIO"))
                {
                    txtTongChietKhau.Properties.ReadOnly = true;
                }
                else txtTongChietKhau.Properties.ReadOnly = false;
                // The grid offers no new-item row, so items are added through the item lookup
                // rather than typed into the grid.
                customGridKhoanMuc.gridViewKhoanMuc.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
            }
            catch (SqlException error)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(error));
            }
            catch (Exception error)
            {
                if (error is CustomException)
                    throw (error);
                else
                    throw new Exception(error.Message);
            }
        }

        /// <summary>
        /// Returning true consumes the key. Unmatched keys go to the base handler. If an action
        /// throws, the error is shown and logged, and the key is still passed to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                // Ctrl+Alt+K and Ctrl+Alt+H are compared as integers first. They lead to the same
                // actions as Alt+K and Alt+H further down.
                switch ((int)keyData)
                {
                    case (int)(Keys.Control | Keys.Alt | Keys.K):
                        txtSoTienKhachDua.SelectAll();
                        txtSoTienKhachDua.Focus();
                        return true;
                    case (int)(Keys.Control | Keys.Alt | Keys.H):
                        cmbMaHang.Focus();
                        return true;
                }
                switch (keyData)
                {
                    // F1 is consumed and does nothing.
                    case Keys.F1:
                        return true;
                    // F2 starts a fresh invoice with Reset, then moves focus to item entry. When
                    // the text box is visible it is cleared and focused.
                    case Keys.F2:
                        Reset();
                        cmbMaHang.Focus();
                        cmbMaHang.Select();
                        txtMaHang.Text = "";
                        if (txtMaHang.Visible)
                        {
                            txtMaHang.Focus();
                            txtMaHang.SelectAll();
                        }
                        return true;
                    // F4 saves, F3 applies the promotion by invoice total, F8 saves and prints,
                    // and F10 saves and prints in a foreign language.
                    case Keys.F4:
                        Save();
                        return true;
                    case Keys.F3:
                        KhuyenMaiTheoTongTienHoaDon();
                        return true;
                    case Keys.F8:
                        SaveAndPrint();
                        return true;
                    // F7 toggles card payment, but only while the invoice is being created or
                    // modified.
                    case Keys.F7:
                        if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                            chkThanhToanQuaThe.Checked = !chkThanhToanQuaThe.Checked;
                        return true;
                    // F12 reprints, but only an invoice that is already saved.
                    case Keys.F12:
                        if (_EditState == EditState.Saved)
                        {
                            Print();
                        }
                        return true;
                    case Keys.F10:
                        SaveAndPrintForeignLanguage();
                        return true;
                    // F5 selects and focuses the discount box, matching the label set on load.
                    case Keys.F5:
                        txtTongChietKhau.SelectAll();
                        txtTongChietKhau.Focus();
                        return true;
                    case Keys.F6:
                    case Keys.Alt | Keys.K:
                        txtSoTienKhachDua.SelectAll();
                        txtSoTienKhachDua.Focus();
                        return true;
                    case Keys.F9:
                    case Keys.Alt | Keys.H:
                        cmbMaHang.Focus();
                        cmbMaHang.Select();
                        if (txtMaHang.Visible)
                        {
                            txtMaHang.Focus();
                            txtMaHang.SelectAll();
                        }
                        return true;
                    // Ctrl+Shift+Alt+R imports items from Excel, and Ctrl+Shift+Alt+E exports
                    // them.
                    case Keys.Control | Keys.Shift | Keys.Alt | Keys.R:
                        ReadFromExcel();
                        return true;
                    case Keys.Control | Keys.Shift | Keys.Alt | Keys.E:
                        ExportExcel();
                        return true;
                    case Keys.Control | Keys.F:
                        cmbTheThanhVien.Focus();
                        cmbTheThanhVien.Select();
                        return true;
                    // F11 lowers an item quantity, but only while the invoice is being created or
                    // modified.
                    case Keys.F11:
                        if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying) TruSoLuongBangPhimTat();
                        return true;
                    // Enter is consumed only when the focused control sits inside txtMaHang. In
                    // that case it picks the typed item; in every other case it falls through to
                    // the base handler.
                    case Keys.Enter:
                        Control FocusedControl = FindFocusedControl(this);
                        if (FocusedControl.Parent.Name == "txtMaHang")
                        {
                            ChooseHangHoaByEnterKey((Int32)Keys.Enter);
                            return true;
                        }
                        break;
                    default:
                        return base.ProcessCmdKey(ref msg, keyData);
                }
            }
            catch (Exception error)
            {
                FrmExceptionNotifier.ShowAndLog(error);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Opens the export menu at the top-left corner of the button.
        /// </summary>
        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            contextMenuStripExportExcel.Show(btnExportToExcel, new Point(0, 0));
        }

        /// <summary>
        /// This menu item exports the list with full item information.
        /// </summary>
        private void danhSáchTrongHoaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportExcelFullInfo();
        }

        /// <summary>
        /// This menu item exports in the program's own Excel import template.
        /// </summary>
        private void mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportExcel();
        }
    }
}
