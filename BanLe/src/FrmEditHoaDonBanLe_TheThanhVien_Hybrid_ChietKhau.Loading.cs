/*
 * Prepares a retail sales invoice form that carries member-card and discount fields, switches its
 * buttons between editing and saved states, formats its totals, and maps keyboard shortcuts to
 * form actions. On load the form sets grid fonts and which product-code input is shown according
 * to the current store's name. It adds two columns to the ChungTu table, binds the customer,
 * warehouse, product and tax-rate lookups, and then builds either a new invoice or the controls
 * for the existing _ChungTu. The invoice lines live on a dependent stock-issue voucher whose line
 * table feeds customGridKhoanMuc. A progress bar wraps most of loading and is finished on both the
 * success path and the failure path. SetEditState, SetNumberDisplayFormat and ProcessCmdKey all
 * work against the shared _EditState and the same controls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;

using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using System.Drawing.Printing;
using System.Linq;
using BasicForms;
using CustomControls;
using DevExpress.XtraEditors.Repository;
using GeneralLibs;
using Lists;
using Vouchers;
using BanLe.Properties;

using System.ServiceModel;
using System.Runtime.Serialization.Json;

namespace BanLe
{
	public partial class FrmEditHoaDonBanLe_TheThanhVien_Hybrid_ChietKhau : BasicForms.FrmBase
	{
        
		/// <summary>
		/// Load runs in a fixed order: appearance first, then schema columns, lookups, invoice
		/// data, member cards and number formats, and the timer starts last. Any exception not
		/// caught by an inner block ends up in the outer handler at the bottom, which closes the
		/// progress bar and skips the rest of the setup.
		/// </summary>
		private void FrmEditHoaDonBanLe_Load(object sender, System.EventArgs e)
        {
            // In the designer the handler returns at once, so no database connection is opened and
            // no lookups are bound.
            if (DesignMode) return;

            // The product picker and the line grid always receive the image flag and the
            // connection string together. When the config does not allow item images, both keep
            // their defaults.
            if (Config.HangHoaKemAnh == DuocPhepHangHoaKemAnh.DuocPhep)
            {
                cmbMaHang._ShowImage = customGridKhoanMuc._ShowImage = true;
                cmbMaHang._ConnectionString = customGridKhoanMuc._ConnectionString = LocalSettings.ConnectString; 
            }

            // The promotion timer's interval is 1000 ms, so each tick comes one second apart.
            timerKhuyenMai.Interval = 1000;
            // This one connection serves only the two ALTER TABLE statements below. Each of them
            // opens it if it is still closed, and the using block disposes it when loading ends.
            using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
            {
                try
                {  
                    // By default the dropdown product picker sits on top of the plain text box.
                    // The first store-name branch below reverses this, so codes are typed into
                    // txtMaHang and picked up by the Enter handling in ProcessCmdKey.
                    this.txtMaHang.Visible = false;
                    this.cmbMaHang.Visible = true;
                    this.cmbMaHang.BringToFront();

                    //------------------------SET FORMAT CELL DATAGRIDVIEW
                    if (Lists.DanhMucStore.CurrentStoreNameUpper().Contains("THENAME"))
                    {
                        // For this store group every grid header and row, in both the line grid
                        // and the product popup, switches to 12 pt Arial, and so does the code
                        // text box.
                        int fontsize = 12;
                        customGridKhoanMuc.gridViewKhoanMuc.Appearance.HeaderPanel.Font = new System.Drawing.Font("Arial", fontsize);
                        customGridKhoanMuc.gridViewKhoanMuc.Appearance.Row.Font = new System.Drawing.Font("Arial", fontsize);
                        customGridKhoanMuc.gridViewRef.Appearance.HeaderPanel.Font = new System.Drawing.Font("Arial", fontsize);
                        customGridKhoanMuc.gridViewRef.Appearance.Row.Font = new System.Drawing.Font("Arial", fontsize);
                        cmbMaHang.gridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Arial", fontsize);
                        cmbMaHang.gridView.Appearance.Row.Font = new System.Drawing.Font("Arial", fontsize);
                        this.txtMaHang.Font = new System.Drawing.Font("Arial", fontsize);

                        this.cmbMaHang.Visible = false;
                        this.txtMaHang.Visible = true;
                        this.txtMaHang.BringToFront();
                        this.txtMaHang.Focus();
                    }
                    else if (Lists.DanhMucStore.CurrentStore().Ten.ToUpper().Contains("DUCTHANH") || Lists.DanhMucStore.CurrentStore().Ten.ToUpper().Contains("CPIN"))
                    {
                        // The second store group gets the same 12 pt grid fonts, but the dropdown
                        // picker stays visible in place of the text box.
                        int fontsize = 12;
                        customGridKhoanMuc.gridViewKhoanMuc.Appearance.HeaderPanel.Font = new System.Drawing.Font("Arial", fontsize);
                        customGridKhoanMuc.gridViewKhoanMuc.Appearance.Row.Font = new System.Drawing.Font("Arial", fontsize);
                        customGridKhoanMuc.gridViewRef.Appearance.HeaderPanel.Font = new System.Drawing.Font("Arial", fontsize);
                        customGridKhoanMuc.gridViewRef.Appearance.Row.Font = new System.Drawing.Font("Arial", fontsize);
                        cmbMaHang.gridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Arial", fontsize);
                        cmbMaHang.gridView.Appearance.Row.Font = new System.Drawing.Font("Arial", fontsize);
                    }
                    // Every store keeps the picker height at 26 pixels and its popup list in bold
                    // 12 pt. Only the width stays as designed.
                    this.cmbMaHang.Size = new System.Drawing.Size(this.cmbMaHang.Width, 26);
                    this.cmbMaHang.popupList.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold); 

                    // maThanhVien
                    try
                    {
                        // This adds the member-card column to ChungTu. Any failure here, for
                        // example when the column already exists, is swallowed, and loading goes
                        // on.
                        if (cn.State == ConnectionState.Closed) cn.Open();
                        SqlCommand cmd = cn.CreateCommand();
                        cmd.CommandText = "ALTER TABLE ChungTu ADD MaTheThanhVien nvarchar(50) DEFAULT ''";
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        Exception exex = ex;
                    }
                    try
                    {
                        // The column for the amount deducted from accumulated points is added the
                        // same way, and its errors are swallowed too.
                        if (cn.State == ConnectionState.Closed) cn.Open();
                        SqlCommand cmd = cn.CreateCommand();
                        cmd.CommandText = "ALTER TABLE ChungTu ADD SoTienTruTichLuy MONEY DEFAULT 0";
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        Exception exex = ex;
                    }

                    // The member labels start out blank and stay that way until a card is chosen.
                    lblMaThe.Text = "";
                    lblHoTen.Text = "";
                    lblDienThoai.Text = "";
                    lblHangThe.Text = "";
                    groupControlTheThanhVien.Visible = true;
                    // The add-customer button shows only when the cached upper-case store name
                    // contains the tested substring.
                    if (_TenStoreUpper.Contains("MINH"))
                        btnThemKhachHang.Visible = true;
                    else
                        btnThemKhachHang.Visible = false;
                    btnThongKe.Visible = false;
                    btnThongKe.Enabled = true;
                    btnSavePrintForeign.Visible = false;
                    btnSavePrintForeign.Enabled = false;
                    
                    // These labels show the shortcut keys that ProcessCmdKey handles: F5 jumps to
                    // the discount total and F6 to the cash tendered.
                    label8.Text = "Tiền CK (F5)";
                    label8.AutoSize = false;
                    label8.TextAlign = ContentAlignment.MiddleRight;
                    label13.Text = "Khách đưa (F6)";
                    label13.AutoSize = false;
                    label13.TextAlign = ContentAlignment.MiddleRight;
                    // The progress bar is closed at the end of the try block, or by the handler
                    // when an exception is thrown before that point.
                    FrmProgressBar.StartShowProgress();

                    // Customers are shown by name but keyed by ID, so cmbDoiTuong.EditValue holds
                    // a customer ID, as the assignments further down expect.
                    this.cmbDoiTuong.DataSource = DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().DataView;
                    this.cmbDoiTuong.DisplayColumn = "Ten";
                    this.cmbDoiTuong.ValueColumn = "ID";
                    this.cmbDoiTuong.AddVisibleColumn("Ma", "Mã");
                    this.cmbDoiTuong.AddVisibleColumn("Ten", "Tên");
                    this.cmbDoiTuong.AddVisibleColumn("DienThoaiCoDinh", "Điện thoại");

                    this.cmbKho.DataSource = DanhMucKho.Instance.DataView;
                    this.cmbKho.DisplayColumn = "Ten";
                    this.cmbKho.ValueColumn = "ID";
                    this.cmbKho.AddVisibleColumn("Ma", "Mã");
                    this.cmbKho.AddVisibleColumn("Ten", "Tên");

                    // These three store-name matches get a wider product popup, 650 px, with
                    // columns of 200, 410 and 40 px. Every other store gets a 500 px popup with
                    // columns of 120, 320 and 70 px.
                    if (Lists.DanhMucStore.CurrentStore().Ten.ToUpper().Contains("THENAME") || Lists.DanhMucStore.CurrentStore().Ten.ToUpper().Contains("DUCTHANH") || Lists.DanhMucStore.CurrentStore().Ten.ToUpper().Contains("CPIN"))
                    {
                        this.cmbMaHang.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
                        this.cmbMaHang.PopupWidth = 650;
                        this.cmbMaHang.PopupHeight = 297;
                        this.cmbMaHang.DisplayColumn = "Ma";
                        this.cmbMaHang.ValueColumn = "ID";


                        this.cmbMaHang.AddVisibleColumn("Ma", "Mã", 200, 1);
                        this.cmbMaHang.AddVisibleColumn("Ten", "Tên", 410, 2);
                        this.cmbMaHang.AddVisibleColumn("GiaBia", "Giá bán", 40, 3);
                    }
                    else
                    {
                        this.cmbMaHang.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
                        this.cmbMaHang.PopupWidth = 500;
                        this.cmbMaHang.PopupHeight = 297;
                        this.cmbMaHang.DisplayColumn = "Ma";
                        this.cmbMaHang.ValueColumn = "ID";

                        this.cmbMaHang.AddVisibleColumn("Ma", "Mã", 120, 1);
                        this.cmbMaHang.AddVisibleColumn("Ten", "Tên", 320, 2);
                        this.cmbMaHang.AddVisibleColumn("GiaBia", "Giá bán", 70, 3);
                    }
                    // The config setting turns the picker's number-search mode on when it is
                    // allowed and off in every other case.
                    if (Config.SuDungSearchWithNumberChoCombo == SuDungSearchWithNumberChoCombo.DuocPhep)
                        this.cmbMaHang.SearchWithNumber = true;
                    else
                        this.cmbMaHang.SearchWithNumber = false;

                    if (Config.SuDungSearchWithNumberChoCombo == SuDungSearchWithNumberChoCombo.DuocPhep)
                        this.cmbMaHang.SearchWithNumber = true;
                    else
                        this.cmbMaHang.SearchWithNumber = false;

                    this.cmbThueSuat.DataSource = DanhMucThueSuat.Instance.DataView;
                    this.cmbThueSuat.DisplayColumn = "Ten";
                    this.cmbThueSuat.ValueColumn = "ID";
                    this.cmbThueSuat.AddVisibleColumn("Ma", "Mã");
                    this.cmbThueSuat.AddVisibleColumn("Ten", "Tên");

                    //// DATA GRID KHOAN MUC
                    DataForGrid dataForGrid = null;
                    // The DataForGrid is registered under the key VatTuHangHoa1ID, which links the
                    // line grid's product column to the same in-use product list as the picker.
                    // Its popup sizes and column widths follow the same store split as the picker
                    // above.
                    dataForGrid = new DataForGrid();

                    if (Lists.DanhMucStore.CurrentStore().Ten.ToUpper().Contains("THENAME") || Lists.DanhMucStore.CurrentStore().Ten.ToUpper().Contains("DUCTHANH") || Lists.DanhMucStore.CurrentStore().Ten.ToUpper().Contains("CPIN"))
                    {
                        customGridKhoanMuc.PopupHeight = 297;
                        customGridKhoanMuc.PopupWidth = 650;
                        dataForGrid = new DataForGrid();
                        dataForGrid.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;

                        dataForGrid.AddVisibleColumn("Ma", "Mã", 200, 1);
                        dataForGrid.AddVisibleColumn("Ten", "Tên", 410, 2);
                        dataForGrid.AddVisibleColumn("GiaBia", "Giá bán", 40, 3);
                        dataForGrid.DisplayColumn = "Ma";
                        dataForGrid.ValueColumn = "ID";
                        customGridKhoanMuc.HtDataForGrid.Add("VatTuHangHoa1ID", dataForGrid);
                    }
                    else
                    {
                        customGridKhoanMuc.PopupHeight = 297;
                        customGridKhoanMuc.PopupWidth = 500;
                        dataForGrid = new DataForGrid();
                        dataForGrid.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;

                        // In the narrow layout the grid's column widths are 100, 320 and 80 px.
                        // These differ from the picker's 120, 320 and 70 px.
                        dataForGrid.AddVisibleColumn("Ma", "Mã", 100, 1);
                        dataForGrid.AddVisibleColumn("Ten", "Tên", 320, 2);
                        dataForGrid.AddVisibleColumn("GiaBia", "Giá bán", 80, 3);
                        dataForGrid.DisplayColumn = "Ma";
                        dataForGrid.ValueColumn = "ID";
                        customGridKhoanMuc.HtDataForGrid.Add("VatTuHangHoa1ID", dataForGrid);
                    }
                    // For stores matching either of these name checks, the tax-rate combo is
                    // locked and keeps the value set below.
                    if (Lists.DanhMucStore.CurrentStore().Ten.ToUpper().Contains("TTSHN") || Lists.DanhMucStore.CurrentStore().Ten.ToUpper().Contains("MINH"))
                        cmbThueSuat.Enabled = false;
                    else
                        cmbThueSuat.Enabled = true;
                    // A null invoice or one with an empty ChungTuID is treated as a new sale. Any
                    // other invoice is loaded for display.
                    if (_ChungTu == null || _ChungTu.ChungTuID == Guid.Empty)
                    {
                        // A new invoice is of type HoaDonBanLe. Its lines are held by a dependent
                        // PhieuXuatKho voucher, and that voucher's line table becomes the grid's
                        // data source. The columns are then formatted with the layout filtered by
                        // the invoice type.
                        _ChungTu = _DanhSachChungTu.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe"));
                        _ChungTu.LoadDanhSachChungTuPhuThuoc();
                        ChungTu ctKhoanMuc = _ChungTu.DanhSachChungTuPhuThuoc.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho"));
                        ctKhoanMuc.LoadKhoanMuc();
                        customGridKhoanMuc.DataSource = ctKhoanMuc.DanhSachKhoanMuc.DataTable;
                        customGridKhoanMuc.FormatColumns(Config.GiaoDienChungTu.Filter(_ChungTu.LoaiChungTuID));

                        // The customer defaults to the one named "Khách lẻ" if such a customer
                        // exists. Otherwise cmbDoiTuong is left unset.
                        DoiTuongNghiepVu doiTuong = (DoiTuongNghiepVu)DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().GetByTen("Khách lẻ");
                        if (doiTuong != null)
                        {
                            cmbDoiTuong.EditValue = doiTuong.ID;
                        }

                        cmbMaHang.EditValue = null;

                        // The warehouse is picked in this order. A store that matches the name
                        // check forces the warehouse with code TC and locks the combo. Otherwise
                        // the machine's configured KhoID is used when it is not empty. After
                        // either step, a list with exactly one warehouse overrides the choice. So
                        // with one warehouse, that warehouse is selected even when a different
                        // KhoID is configured.
                        if (_TenStoreUpper.Contains("RENVATIX"))
                        {
                            Kho doiTuong_kho = (Kho)DanhMucKho.Instance.GetByProperty("Ma", "TC"); ;
                            if (doiTuong_kho != null)
                            {
                                cmbKho.EditValue = doiTuong_kho.ID;
                            }
                            cmbKho.Enabled = false;
                        }
                        else if (LocalSettings.HeThong.KhoID != Guid.Empty)
                            cmbKho.EditValue = LocalSettings.HeThong.KhoID;
                        try
                        {
                            if (DanhMucKho.Instance.Count == 1)
                                cmbKho.EditValue = DanhMucKho.Instance[0].ID;
                        }
                        catch (Exception ex)
                        {
                            Exception ex1 = ex;
                        }
                        // The tax rate defaults to code V00. If no rate has that code, the
                        // resulting exception goes to the outer handler and the rest of loading is
                        // skipped.
                        cmbThueSuat.EditValue = ((ThueSuat)DanhMucThueSuat.Instance.GetByProperty("Ma", "V00")).ID;

                        // A new sale starts with card payment unticked, which the F7 shortcut can
                        // toggle.
                        _ChungTu.TrueFalse1 = false;

                        Reset();
                    }
                    else
                    {
                        // When the invoice number starts with a machine number, its first two
                        // characters are taken as the machine code. Otherwise the code comes from
                        // the machine registered for this computer's hardware ID, and stays empty
                        // if no such machine is found.
                        string MaMayInHoaDon = "";
                        if (CommonLib.StartWithSoMay(_ChungTu.So))
                        {
                            MaMayInHoaDon = _ChungTu.So.Substring(0, 2);
                        }
                        else
                        {
                            MayTinh maytinh = DanhMucMayTinh.Instance.GetByHardwareID(LocalSettings.HeThong.HardwareID);
                            if (maytinh != null) MaMayInHoaDon = maytinh.GetSoMay();
                        }


                        // The header controls are filled from the stored invoice. The product
                        // picker is cleared so that it does not show a leftover selection.
                        txtDienGiai.Text = _ChungTu.DienGiai;
                        cmbDoiTuong.EditValue = _ChungTu.DoiTuongNghiepVu1ID;
                        cmbKho.EditValue = _ChungTu.Kho1ID;
                        cmbThueSuat.EditValue = _ChungTu.ThueSuat1ID;
                        txtSo.EditValue = _ChungTu.So;
                        dateNgay.EditValue = _ChungTu.Ngay.Date;
                        cmbMaHang.EditValue = null;

                        if (_ChungTu.GhiSo)
                            SetEditState(EditState.Saved);
                        else
                            SetEditState(EditState.Saved);
                        // An existing invoice's lines are read from its first dependent voucher,
                        // and the grid is rebound and formatted the same way as for a new sale.
                        _ChungTu.LoadDanhSachChungTuPhuThuoc();
                        ChungTu ctKhoanMuc = _ChungTu.DanhSachChungTuPhuThuoc.GetFirstRow();
                        ctKhoanMuc.LoadKhoanMuc();
                        customGridKhoanMuc.DataSource = ctKhoanMuc.DanhSachKhoanMuc.DataTable;
                        customGridKhoanMuc.FormatColumns(Config.GiaoDienChungTu.Filter(_ChungTu.LoaiChungTuID));

                        decimal thanhTienTong = 0;

                        try
                        {
                            // The list-price total is the sum of Value1 × Value12 over all lines.
                            // For example, lines (2, 15000) and (1, 30000) give 60000. If a field
                            // cannot be read as decimal, for example a null value, the catch falls
                            // back to summing Value13 over the rows where it is not null.
                            thanhTienTong = (decimal)_GridDataSouce.AsEnumerable().Sum(r => r.Field<decimal>("Value1") * r.Field<decimal>("Value12"));
                        }
                        catch (Exception ex)
                        {
                            Exception exx = ex;
                            thanhTienTong = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value13)", "Value13 IS NOT NULL"));
                        }

                        txtTongGiaBia.EditValue = thanhTienTong;
                        // The remaining totals come straight from the stored invoice: SoTienNT is
                        // the amount due, Value11 the quantity, Value8 the discount, Value2 the
                        // cash tendered and Value3 the change.
                        txtTongSoTien.EditValue = _ChungTu.SoTienNT;
                        txtTongSoLuong.EditValue = _ChungTu.Value11;
                        txtTongChietKhau.EditValue = _ChungTu.Value8;
                        txtSoTienKhachDua.EditValue = _ChungTu.Value2;
                        txtSoTienTraLai.EditValue = _ChungTu.Value3;
                        chkThanhToanQuaThe.Checked = _ChungTu.TrueFalse1;
                    }
                    // The export button is made visible only for SupAdmin or any user with the
                    // Admin role. For everyone else its visibility is left as designed.
                    if (CustomSecurity.User.CurUser.UserName == "SupAdmin" || CustomSecurity.User.CurUser.RoleList.Contains("Admin"))
                        btnExportToExcel.Visible = true;

                    
                    // The member-card combo and the password box share the position (113, 26), and
                    // only one of them is made visible.
                    if (_ShowTheThanhVienCombo)
                    {
                        cmbTheThanhVien.Visible = true;
                        cmbTheThanhVien.Location = new Point(113, 26);
                        txtTheThanhVienPassword.Visible = false;
                        using (SqlConnection conn = new SqlConnection(LocalSettings.ConnectString))
                        {
                            try
                            {
                                // Every row of A0_DMThanhVien is loaded into _TableTheThanhVien.
                                // The combo shows the holder's name and stores the id column as
                                // its value. If the query fails, the error is swallowed and the
                                // combo stays unbound.
                                conn.Open();
                                var cmdAdapter = new SqlDataAdapter();
                                var dataTable = new DataTable();
                                var cmd = conn.CreateCommand();
                                cmd.Parameters.Clear();
                                cmd.CommandText = string.Format("SELECT * FROM A0_DMThanhVien");
                                cmd.CommandType = CommandType.Text;
                                cmdAdapter.SelectCommand = cmd;
                                cmdAdapter.Fill(_TableTheThanhVien);
                                if (_TableTheThanhVien != null)
                                {
                                    this.cmbTheThanhVien.PopupWidth = 600;
                                    this.cmbTheThanhVien.PopupHeight = 297;
                                    this.cmbTheThanhVien.DataSource = _TableTheThanhVien.DefaultView;
                                    this.cmbTheThanhVien.DisplayColumn = "HoTen";
                                    this.cmbTheThanhVien.ValueColumn = "id";
                                    this.cmbTheThanhVien.AddVisibleColumn("MaThe", "Mã", 100, 1);
                                    this.cmbTheThanhVien.AddVisibleColumn("HoTen", "Tên", 200, 2);
                                    this.cmbTheThanhVien.AddVisibleColumn("DienThoai", "Điện thoại", 100, 3);
                                    this.cmbTheThanhVien.AddVisibleColumn("CMND", "CMND", 100, 4);
                                }
                            }
                            catch (Exception ex)
                            {
                                Exception exx = ex;
                            }
                            finally
                            {
                                conn.Close();
                            }
                        }

                    }
                    else
                    {
                        txtTheThanhVienPassword.Visible = true;
                        txtTheThanhVienPassword.Location = new Point(113, 26);
                        cmbTheThanhVien.Visible = false;
                    }

                    try
                    {
                        // The combo selects the member whose card code matches the one stored on
                        // the invoice. If this lookup throws, the error is swallowed and the combo
                        // keeps its current value.
                        cmbTheThanhVien.EditValue = ((DoiTuong)DanhMucThanhVien.Instance.GetByMaThe(_ChungTu.MaTheThanhVien)).ID;
                    }
                    catch (Exception ex)
                    {
                        Exception exx = ex;
                    }
                    if (_TenStoreUpper.Contains("RENVATIX"))
                    {
                        btnNhanTraLai.Visible = true;
                    }
                    else
                    {
                        // Stores whose name contains RENVATIX always see the returns button.
                        // Everywhere else it depends on read rights to FrmEditHangBanTraLai.
                        btnNhanTraLai.Visible = CustomSecurity.User.CurUser.CheckPrivilege("FrmEditHangBanTraLai", CustomSecurity.Right.View);
                    }
                    
                    // Number formats are applied after every control is bound, and the progress
                    // bar closes before the timer starts.
                    SetNumberDisplayFormat();
                    FrmProgressBar.FinishShowProgress();

                    timer.Start();

                }
                catch (Exception ex)
                {
                    FrmProgressBar.FinishShowProgress();
                    BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
                }
            }
        }
        
        /// <summary>
        /// Records the new state and switches the save, print, edit, date and member-card controls
        /// to match it. CreatingNew and Modifying make saving possible and printing impossible,
        /// while Undefined and Saved do the reverse. Exceptions are rethrown. SQL errors become a
        /// CustomException built from their message, CustomException passes through unchanged, and
        /// any other exception is replaced by a plain Exception that carries only its message.
        /// </summary>
        protected void SetEditState(EditState editState)
        {
            try
            {
                // Only the CreatingNew state sets _PrintVoucher to true. The other states leave it
                // as it was.
                if (editState == EditState.CreatingNew) _PrintVoucher = true;
                _EditState = editState;
                base.SetEditState(EditState);

                switch (editState)
                {
                    case EditState.CreatingNew:
                    case EditState.Modifying:
                        btnSave.Enabled = true;
                        btnSaveAndPrint.Enabled = true;
                        btnSavePrintForeign.Enabled = true;
                        btnPrint.Enabled = false;

                        // The edit button appears when the user's rights for FrmEditHoaDonBanLe
                        // include the Edit bit. While an invoice is being edited it stays
                        // disabled.
                        if ((CustomSecurity.User.CurUser.GetRight("FrmEditHoaDonBanLe") & CustomSecurity.Right.Edit) > 0)
                        {
                            btnEdit.Visible = true;
                            btnEdit.Enabled = false;
                        }
                        else
                        {
                            btnEdit.Visible = false;
                        }
                        // SupAdmin or Admin users can always edit the date; others only when the
                        // config allows it.
                        if (Config.DuocPhepSuaNgayHoaDon != DuocPhepSuaNgayHoaDonHayKhong.DuocPhep)
                            this.dateNgay.Properties.ReadOnly = true;
                        if (CustomSecurity.User.CurUser.UserName == "SupAdmin" || CustomSecurity.User.CurUser.RoleList.Contains("Admin"))
                            this.dateNgay.Properties.ReadOnly = false;
                        else
                            this.dateNgay.Properties.ReadOnly = Config.DuocPhepSuaNgayHoaDon != DuocPhepSuaNgayHoaDonHayKhong.DuocPhep;
                        
                        // Member-card input is possible only while creating or modifying, and the
                        // Saved and Undefined branch disables it again.
                        txtTheThanhVienPassword.Enabled = true;
                        cmbTheThanhVien.Enabled = true;
                        break;
                    case EditState.Undefined:
                    case EditState.Saved:
                        btnSave.Enabled = false;
                        btnSaveAndPrint.Enabled = false;
                        // Foreign-language printing is enabled in both state groups, unlike the
                        // other save and print buttons.
                        btnSavePrintForeign.Enabled = true;
                        btnPrint.Enabled = true;

                        if ((CustomSecurity.User.CurUser.GetRight("FrmEditHoaDonBanLe") & CustomSecurity.Right.Edit) > 0)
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
                    default: break;

                }
            }
            catch (SqlException ex)
            {
                // An SQL error becomes a CustomException whose message comes from
                // GetSqlExceptionMessage.
                throw new GeneralLibs.CustomException(GeneralLibs.CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception e)
            {
                if (e is GeneralLibs.CustomException) throw e;
                throw new System.Exception(e.Message);
            }
            finally
            {
            }
           
        }

        /// <summary>
        /// Gives the quantity and money totals money formatting and makes the derived totals
        /// read-only. The discount total stays editable except in stores that match the name check.
        /// It also formats numbers in the line grid and lets the grid add rows.
        /// </summary>
        protected void SetNumberDisplayFormat()
        {
            try
            {
                BasicForms.FrmBase.FormatTextEdit(txtTongSoLuong, BasicForms.TextFormatType.Money);
                BasicForms.FrmBase.FormatTextEdit(txtSoTienKhachDua, BasicForms.TextFormatType.Money);
                BasicForms.FrmBase.FormatTextEdit(txtSoTienTraLai, BasicForms.TextFormatType.Money);
                BasicForms.FrmBase.FormatTextEdit(txtTongGiaBia, BasicForms.TextFormatType.Money);
                BasicForms.FrmBase.FormatTextEdit(txtTongSoTien, BasicForms.TextFormatType.Money);
                BasicForms.FrmBase.FormatTextEdit(txtTongChietKhau, BasicForms.TextFormatType.Money);
                BasicForms.FrmBase.FormatNumberInGridView(customGridKhoanMuc.gridViewKhoanMuc);

                // Quantity, list price, amount due and change are computed values, so the user
                // cannot type into them. Cash tendered stays editable.
                txtTongSoLuong.Properties.ReadOnly = true;
                txtTongGiaBia.Properties.ReadOnly = true;
                txtTongSoTien.Properties.ReadOnly = true;
                txtSoTienTraLai.Properties.ReadOnly = true;
                if (Lists.DanhMucStore.CurrentStore().Ten.ToUpper().Contains("PHOSACHHN"))
                {
                    txtTongChietKhau.Properties.ReadOnly = true;
                }
                else
                    txtTongChietKhau.Properties.ReadOnly = false;
                customGridKhoanMuc.gridViewKhoanMuc.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            }
            catch (SqlException ex)
            {
                throw new GeneralLibs.CustomException(GeneralLibs.CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception e)
            {
                if (e is GeneralLibs.CustomException) throw e;
                throw new System.Exception(e.Message);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Returning true consumes a key before the focused control sees it. The Ctrl+Shift
        /// combinations are checked first. Keys not in the switch go to the base handler through
        /// default. Enter outside txtMaHang, and any exception, reach the base call at the end
        /// after breaking out.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                if (keyData == (Keys.Control | Keys.Shift | Keys.K))
                {
                    txtSoTienKhachDua.SelectAll();
                    txtSoTienKhachDua.Focus();
                    return true;
                }
            
                // Ctrl+Shift+H focuses the product picker. It does not run the extra txtMaHang
                // focus that F9 does.
                if (keyData == (Keys.Control | Keys.Shift | Keys.H))
                {
                    cmbMaHang.Focus();
                    return true;
                }

                switch (keyData)
                {
                    case Keys.F1: 
                        return true;
                    // F2 first calls Reset and focuses the picker. It then clears txtMaHang and,
                    // if the text box is showing, moves focus to it instead.
                    case Keys.F2:
                        Reset();
                        cmbMaHang.Focus();
                        cmbMaHang.Select();
                        this.txtMaHang.Text = "";
                        if (this.txtMaHang.Visible == true)
                        {
                            this.txtMaHang.Focus();
                            this.txtMaHang.SelectAll();
                        }
                        return true;
                    case Keys.F4: Save(); return true;
                    case Keys.F3: KhuyenMaiTheoTongTienHoaDon(); return true;
                    case Keys.F8: SaveAndPrint(); return true;
                    // F7 toggles card payment only while creating or modifying, but the key is
                    // consumed in every state.
                    case Keys.F7:
                        if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                            chkThanhToanQuaThe.Checked = !chkThanhToanQuaThe.Checked; return true;
                    case Keys.F12:
                        // F12 prints only in the Saved or Undefined state, and the key is consumed
                        // in every state.
                        if (_EditState == EditState.Undefined || _EditState == EditState.Saved) { Print(); } 
                        return true;
                    case Keys.F10: SaveAndPrintForeignLanguage(); return true;
                    case Keys.F5:
                        txtTongChietKhau.SelectAll();
                        txtTongChietKhau.Focus();
                        return true;
                    case Keys.F6:
                    // Alt+K behaves like F6 and like Ctrl+Shift+K: it selects and focuses the
                    // cash-tendered box.
                    case Keys.K | Keys.Alt:
                        txtSoTienKhachDua.SelectAll();
                        txtSoTienKhachDua.Focus();
                        return true;
                    case Keys.F9:
                    // F9 and Alt+H go to the picker, or to txtMaHang when that box is the one
                    // shown.
                    case Keys.H | Keys.Alt:
                        cmbMaHang.Focus();
                        cmbMaHang.Select();
                        if (this.txtMaHang.Visible==true)
                        {
                            this.txtMaHang.Focus();
                            this.txtMaHang.SelectAll();
                        }
                        return true;
                    // The two Ctrl+Alt+Shift combinations import lines from Excel (R) and export
                    // them (E).
                    case Keys.Alt | Keys.Shift | Keys.Control | Keys.R:
                        ReadFromExcel();
                        return true;
                    case Keys.Alt | Keys.Shift | Keys.Control | Keys.E:
                        ExportExcel();
                        return true;
                    case Keys.Control | Keys.F:
                        cmbTheThanhVien.Focus();
                        cmbTheThanhVien.Select();
                        return true;
                    case Keys.F11:
                        // F11 runs the quantity-reduction shortcut only while the invoice is
                        // editable.
                        if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                            TruSoLuongBangPhimTat();
                        return true;
                    case Keys.Enter:
                        // The focused control here is the editor's inner text box, so its parent's
                        // name is compared. Enter in txtMaHang calls ChooseHangHoaByEnterKey with
                        // the Enter key code, 13.
                        Control child = FindFocusedControl(this);
                        
                        if (child.Parent.Name == "txtMaHang")
                        {
                            ChooseHangHoaByEnterKey(Convert.ToInt32(Keys.Enter));

                            return true;
                        }
                        break;
                    default: return base.ProcessCmdKey(ref msg, keyData);
                }
            }
            catch (Exception ex)
            {
                // The error is shown and logged, and the key still goes on to the base handler
                // below.
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
		
        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            // The export menu opens at the button's top-left corner. Its items choose between the
            // full-info export and the import-template export.
            contextMenuStripExportExcel.Show(btnExportToExcel, new Point(0, 0));
        }

        private void danhSáchTrongHoaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportExcelFullInfo();
        }

        private void mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportExcel();
        }
    }
}
