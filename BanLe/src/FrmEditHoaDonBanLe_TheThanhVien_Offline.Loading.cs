/*
 * Sets up and drives a retail sale invoice form that can carry a membership card. The Load handler
 * binds lookup lists for customers, warehouses, goods and tax rates, with the layout depending on
 * the current store's name, and tries to add two columns to the ChungTu table. It then either
 * creates a new invoice with a dependent stock-issue voucher whose item lines feed the grid, or
 * fills the controls from an existing invoice. SetEditState switches buttons and the card inputs
 * between editing and saved, and ProcessCmdKey maps function keys to form actions. Several keys
 * act only in certain states held in _EditState.
 */
using BasicForms;
using Excel = Microsoft.Office.Interop.Excel;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Lists;
using GeneralLibs;
using Vouchers;
using CustomControls;
using CustomSecurity;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using KhuyenMai;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_TheThanhVien_Offline : FrmBase
    {

        /// <summary>
        /// Hàm này dành cho việc Load FrmEditHoaDonBanLe
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmEditHoaDonBanLe_Load(object sender, EventArgs e)
        {
            // Returns at once in the designer, so no configuration lookup or database work runs
            // there.
            if (DesignMode)
                return;
            // The image flag and the local connection string are set together on both the goods
            // combo and the line grid, and only when configuration allows images with goods.
            if (Config.HangHoaKemAnh == DuocPhepHangHoaKemAnh.DuocPhep)
            {
                cmbMaHang._ShowImage = customGridKhoanMuc._ShowImage = true;
                cmbMaHang._ConnectionString = customGridKhoanMuc._ConnectionString = LocalSettings.ConnectString;
            }
            // Sets the promotion timer to tick every 1000 ms. This method starts only the other
            // timer, named timer, at the end of a successful load.
            timerKhuyenMai.Interval = 1000;
            // This connection serves only the two ALTER TABLE attempts below. Once opened it stays
            // open until the outer finally closes it.
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                // Default layout shows the item-code combo and hides the plain text box. The
                // THENAME branch below reverses this.
                txtMaHang.Visible = false;
                cmbMaHang.Visible = true;
                cmbMaHang.BringToFront();
                // For THENAME stores, item codes are typed into txtMaHang instead of the combo.
                // ProcessCmdKey's Return case then picks the item through ChooseHangHoaByEnterKey
                // when that box has focus.
                if (DanhMucStore.CurrentStoreNameUpper().Contains("THENAME"))
                {
                    txtMaHang.Visible = false;
                    cmbMaHang.BringToFront();
                    // One 12-point Arial font object is shared by the header and row appearances
                    // of all grids and by the text box.
                    Font _FontGridView = new Font("Arial", 12);
                    // Font định dạng theo nhu cầu chuẩn của tiếng việt :)
                    customGridKhoanMuc.gridViewKhoanMuc.Appearance.HeaderPanel.Font = _FontGridView;
                    customGridKhoanMuc.gridViewKhoanMuc.Appearance.Row.Font = _FontGridView;
                    customGridKhoanMuc.gridViewRef.Appearance.HeaderPanel.Font = _FontGridView;
                    customGridKhoanMuc.gridViewRef.Appearance.Row.Font = _FontGridView;
                    cmbMaHang.gridView.Appearance.HeaderPanel.Font = _FontGridView;
                    cmbMaHang.gridView.Appearance.Row.Font = _FontGridView;
                    txtMaHang.Font = _FontGridView;
                    cmbMaHang.Visible = false;
                    txtMaHang.Visible = true;
                    txtMaHang.BringToFront();
                    txtMaHang.Focus();
                }
                else if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("QUAROVIK")
                    || DanhMucStore.CurrentStore().Ten.ToUpper().Contains("NORRILOR"))
                {
                    // QUAROVIK and NORRILOR stores get the same enlarged grid fonts but keep the
                    // combo for item entry, so txtMaHang stays hidden.
                    Font _FontGridView = new Font("Arial", 12);
                    customGridKhoanMuc.gridViewKhoanMuc.Appearance.HeaderPanel.Font = _FontGridView;
                    customGridKhoanMuc.gridViewKhoanMuc.Appearance.Row.Font = _FontGridView;
                    customGridKhoanMuc.gridViewRef.Appearance.HeaderPanel.Font = _FontGridView;
                    customGridKhoanMuc.gridViewRef.Appearance.Row.Font = _FontGridView;
                    cmbMaHang.gridView.Appearance.HeaderPanel.Font = _FontGridView;
                    cmbMaHang.gridView.Appearance.Row.Font = _FontGridView;
                }
                // Đồng bộ chiều cao textbox theo nhu cầu chuẩn của tiếng việt :)
                cmbMaHang.Size = new Size(cmbMaHang.Width, 26);
                // The popup list font is set to bold 12 point for every store, whichever branch
                // ran above.
                cmbMaHang.popupList.Font = new Font("Arial", 12, FontStyle.Bold);
                #region Addcolumn
                try
                {
                    // Tries to add the membership-card column to ChungTu. When the column already
                    // exists the statement throws and the empty catch lets loading go on, so this
                    // runs on every load.
                    if (conn.State == ConnectionState.Closed)
                        conn.Open();
                    SqlCommand cmd = conn.CreateCommand();
                    // MaTheThanhVien is what the membership-card refresh below reads from _ChungTu
                    // to preselect a card.
                    cmd.CommandText = "ALTER TABLE ChungTu ADD MaTheThanhVien nvarchar(50) DEFAULT ''";
                    cmd.ExecuteNonQuery();

                }
                catch (Exception ex)
                {

                }
                // A separate try block means a failure of the first ALTER, for example when its
                // column exists, does not skip this second one.
                try
                {
                    if (conn.State == ConnectionState.Closed)
                        conn.Open();
                    SqlCommand cmd = conn.CreateCommand();
                    // SoTienTruTichLuy is the stored value shown in txtTienTruThuong when an
                    // existing invoice is opened.
                    cmd.CommandText = "ALTER TABLE ChungTu ADD SoTienTruTichLuy MONEY DEFAULT 0";
                    cmd.ExecuteNonQuery();

                }
                catch (Exception ex)
                {

                }
                #endregion
                // Clears the card holder's details until a card is chosen.
                lblMaThe.Text = "";
                lblHoTen.Text = "";
                lblDienThoai.Text = "";
                lblCMND.Text = "";
                groupControlTheThanhVien.Visible = true;
                // Only ZALTEBEX stores get the add-customer button. This check uses the cached
                // _TenStoreUpper rather than a fresh store lookup.
                if (_TenStoreUpper.Contains("ZALTEBEX"))
                    btnThemKhachHang.Visible = true;
                else
                    btnThemKhachHang.Visible = false;
                // The statistics and foreign-language print buttons start hidden. F10 in
                // ProcessCmdKey calls SaveAndPrintForeignLanguage directly, whatever state the
                // button is in.
                btnThongKe.Visible = false;
                btnThongKe.Enabled = true;
                btnSavePrintForeign.Visible = false;
                btnSavePrintForeign.Enabled = false;

                // The labels show the shortcut keys that ProcessCmdKey maps to focusing the
                // discount box (F5) and the cash-given box (F6).
                label8.Text = "Tiền CK (F5)";
                label8.AutoSize = false;
                label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                label13.Text = "Khách đưa (F6)";
                label13.AutoSize = false;
                label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;


                // The progress window opened here is closed on the success path and in the outer
                // catch, so an exception during setup does not leave it on screen.
                BasicForms.FrmProgressBar.StartShowProgress();
                // The customer picker shows names but its value is the customer ID, which the
                // invoice stores as DoiTuongNghiepVu1ID.
                cmbDoiTuong.DataSource = DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().DataView;
                cmbDoiTuong.DisplayColumn = "Ten";
                cmbDoiTuong.ValueColumn = "ID";
                cmbDoiTuong.AddVisibleColumn("Ma", "Mã");
                cmbDoiTuong.AddVisibleColumn("Ten", "Tên");
                cmbDoiTuong.AddVisibleColumn("DienThoaiCoDinh", "Điện thoại");


                // The warehouse picker works the same way: it shows the name and its value is the
                // ID, which goes into Kho1ID.
                cmbKho.DataSource = DanhMucKho.Instance.DataView;
                cmbKho.DisplayColumn = "Ten";
                cmbKho.ValueColumn = "ID";
                cmbKho.AddVisibleColumn("Ma", "Mã");
                cmbKho.AddVisibleColumn("Ten", "Tên");


                // The three named stores get a 650-pixel popup with a 200-pixel code column. All
                // other stores get 500 pixels with 120/320/70 column widths. Both lists hold only
                // goods currently in use.
                if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("THENAME")
                    || DanhMucStore.CurrentStore().Ten.ToUpper().Contains("QUAROVIK")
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

                // Configuration decides whether the goods combo searches by number.
                if (Config.SuDungSearchWithNumberChoCombo == SuDungSearchWithNumberChoCombo.DuocPhep)
                    cmbMaHang.SearchWithNumber = true;
                else
                    cmbMaHang.SearchWithNumber = false;
                if (Config.SuDungSearchWithNumberChoCombo == SuDungSearchWithNumberChoCombo.DuocPhep)
                    cmbMaHang.SearchWithNumber = true;
                else
                    cmbMaHang.SearchWithNumber = false;



                // The tax-rate picker shows the rate name and stores its ID.
                cmbThueSuat.DataSource = DanhMucThueSuat.Instance.DataView;
                cmbThueSuat.DisplayColumn = "Ten";
                cmbThueSuat.ValueColumn = "ID";
                cmbThueSuat.AddVisibleColumn("Ma", "Mã");
                cmbThueSuat.AddVisibleColumn("Ten", "Tên");

                // Builds the in-grid goods lookup with the same source and columns as cmbMaHang
                // and registers it under the key VatTuHangHoa1ID. Popup widths follow the same
                // store split as the combo.
                DataForGrid gridData = null;
                gridData = new DataForGrid();
                if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("THENAME")
                        || DanhMucStore.CurrentStore().Ten.ToUpper().Contains("QUAROVIK")
                        || DanhMucStore.CurrentStore().Ten.ToUpper().Contains("NORRILOR"))
                {

                    customGridKhoanMuc.PopupHeight = 297;
                    customGridKhoanMuc.PopupWidth = 650;
                    gridData = new DataForGrid();
                    gridData.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
                    gridData.AddVisibleColumn("Ma", "Mã", 200, 1);
                    gridData.AddVisibleColumn("Ten", "Tên", 410, 2);
                    gridData.AddVisibleColumn("GiaBia", "Giá bán", 40, 3);
                    gridData.DisplayColumn = "Ma";
                    gridData.ValueColumn = "ID";
                    customGridKhoanMuc.HtDataForGrid.Add("VatTuHangHoa1ID", gridData);
                }
                else
                {
                    customGridKhoanMuc.PopupHeight = 297;
                    customGridKhoanMuc.PopupWidth = 500;
                    gridData = new DataForGrid();
                    gridData.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
                    gridData.AddVisibleColumn("Ma", "Mã", 100, 1);
                    gridData.AddVisibleColumn("Ten", "Tên", 320, 2);
                    gridData.AddVisibleColumn("GiaBia", "Giá bán", 80, 3);
                    gridData.DisplayColumn = "Ma";
                    gridData.ValueColumn = "ID";
                    customGridKhoanMuc.HtDataForGrid.Add("VatTuHangHoa1ID", gridData);
                }
                // VELRIDEX and ZALTEBEX stores cannot change the tax rate from its default.
                if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("VELRIDEX")
                        || DanhMucStore.CurrentStore().Ten.ToUpper().Contains("ZALTEBEX"))
                    cmbThueSuat.Enabled = false;
                else
                    cmbThueSuat.Enabled = true;




                // A null invoice or one with an empty ID is treated as a new sale. Anything else
                // is loaded for viewing.
                if (_ChungTu == null || _ChungTu.ChungTuID == Guid.Empty)
                {
                    // Creates a HoaDonBanLe invoice and loads its dependent voucher list before
                    // adding a PhieuXuatKho to it. The item lines belong to that stock-issue
                    // voucher, and its loaded line table is what the grid binds to.
                    _ChungTu = _DanhSachChungTu.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe"));
                    _ChungTu.LoadDanhSachChungTuPhuThuoc();
                    ChungTu _PhieuXuatKho = _ChungTu.DanhSachChungTuPhuThuoc.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho"));
                    _PhieuXuatKho.LoadKhoanMuc();
                    customGridKhoanMuc.DataSource = _PhieuXuatKho.DanhSachKhoanMuc.DataTable;
                    // Grid columns are formatted from the interface layout filtered by this
                    // invoice type.
                    customGridKhoanMuc.FormatColumns(Config.GiaoDienChungTu.Filter(_ChungTu.LoaiChungTuID));
                    // Preselects the customer named "Khách lẻ". If no customer has that name, the
                    // picker is left empty.
                    DoiTuong _KhSi = DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().GetByTen("Khách lẻ");
                    if (_KhSi != null)
                    {
                        cmbDoiTuong.EditValue = _KhSi.ID;
                    }
                    cmbMaHang.EditValue = null;
                    if (_TenStoreUpper.Contains("RENVATIX"))
                    {
                        // For RENVATIX the warehouse is fixed to the one coded "TC" and locked. If
                        // that code is missing, _Kho is null and the outer catch reports the
                        // exception.
                        Kho _Kho = (Kho)DanhMucKho.Instance.GetByProperty("Ma", "TC");
                        cmbKho.EditValue = _Kho.ID;
                        cmbKho.Enabled = false;
                    }
                    else if (LocalSettings.HeThong.KhoID != Guid.Empty)
                        cmbKho.EditValue = LocalSettings.HeThong.KhoID;
                    try
                    {

                        // With exactly one warehouse defined, that one is chosen and overrides any
                        // choice made above. With zero or several, the earlier choice stands.
                        if (DanhMucKho.Instance.Count == 1)
                            cmbKho.EditValue = DanhMucKho.Instance[0].ID;
                    }
                    catch (Exception ex)
                    {

                    }
                    // Defaults the tax rate to the one coded "V00". If no rate has that code,
                    // reading ID from the null result throws and the outer catch reports it.
                    cmbThueSuat.EditValue = ((ThueSuat)DanhMucThueSuat.Instance.GetByProperty("Ma", "V00")).ID;
                    // A new sale starts with card payment off. Reset then prepares the form for
                    // entry.
                    _ChungTu.TrueFalse1 = false;
                    Reset();
                }
                else
                {
                    // The two-character machine code is taken from the start of the invoice number
                    // when CommonLib.StartWithSoMay accepts it. Otherwise it comes from this
                    // machine's record found by hardware ID, and it stays empty if no record
                    // matches.
                    string _SoMay = "";
                    if (CommonLib.StartWithSoMay(_ChungTu.So))
                    {
                        _SoMay = _ChungTu.So.Substring(0, 2);
                    }
                    else
                    {
                        MayTinh _Mt = DanhMucMayTinh.Instance.GetByHardwareID(LocalSettings.HeThong.HardwareID);
                        if (_Mt != null) _SoMay = _Mt.GetSoMay();
                    }

                    // Copies the stored invoice fields back into the inputs. The date box gets
                    // only the date part of Ngay.
                    txtDienGiai.Text = _ChungTu.DienGiai;
                    cmbDoiTuong.EditValue = _ChungTu.DoiTuongNghiepVu1ID;
                    cmbKho.EditValue = _ChungTu.Kho1ID;
                    cmbThueSuat.EditValue = _ChungTu.ThueSuat1ID;
                    txtSo.EditValue = _ChungTu.So;
                    dateNgay.EditValue = _ChungTu.Ngay.Date;
                    cmbMaHang.EditValue = null;
                    // An existing invoice opens in the Saved state: save buttons off, print on,
                    // edit on for users with the right, and card inputs locked.
                    if (_ChungTu.GhiSo)
                        SetEditState(EditState.Saved);
                    else
                        SetEditState(EditState.Saved);


                    // For an existing invoice, the first dependent voucher is taken as the stock
                    // issue, and its loaded lines fill the grid.
                    _ChungTu.LoadDanhSachChungTuPhuThuoc();
                    ChungTu _PhieuXuatKho = _ChungTu.DanhSachChungTuPhuThuoc.GetFirstRow();
                    _PhieuXuatKho.LoadKhoanMuc();
                    customGridKhoanMuc.DataSource = _PhieuXuatKho.DanhSachKhoanMuc.DataTable;
                    customGridKhoanMuc.FormatColumns(Config.GiaoDienChungTu.Filter(_ChungTu.LoaiChungTuID));
                    // Total list price is the sum of Value1 × Value12 over _GridDataSouce. For
                    // example, rows (2, 10000) and (1, 5000) give 25000. Field<decimal> throws on
                    // a DBNull cell, and then the sum of non-null Value13 is used instead. If that
                    // sum is DBNull too, Convert.ToDecimal throws to the outer catch.
                    decimal _TongGiaBia = 0;
                    try
                    {
                        _TongGiaBia = _GridDataSouce.AsEnumerable().Sum(r => r.Field<decimal>("Value1") * r.Field<decimal>("Value12"));
                    }
                    catch (Exception ex)
                    {
                        _TongGiaBia = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value13)", "Value13 IS NOT NULL"));
                    }
                    txtTongGiaBia.EditValue = _TongGiaBia;
                    // Totals come from stored fields: SoTienNT for the amount, Value11 for
                    // quantity, Value8 for discount, Value2 for cash given, Value3 for change and
                    // TrueFalse1 for card payment.
                    txtTongSoTien.EditValue = _ChungTu.SoTienNT;
                    txtTongSoLuong.EditValue = _ChungTu.Value11;
                    txtTongChietKhau.EditValue = _ChungTu.Value8;
                    txtSoTienKhachDua.EditValue = _ChungTu.Value2;
                    txtTienTruThuong.EditValue = _ChungTu.SoTienTruTichLuy;
                    txtSoTienTraLai.EditValue = _ChungTu.Value3;
                    chkThanhToanQuaThe.Checked = _ChungTu.TrueFalse1;
                }
                // SupAdmin or any Admin-role user sees the export button. For others its
                // visibility is left as designed.
                if (User.CurUser.UserName == "SupAdmin" || User.CurUser.RoleList.Contains("Admin"))
                    btnExportToExcel.Visible = true;
                // _ShowTheThanhVienCombo chooses between a card picker and a password box. Both
                // are placed at (113, 26), and only one is made visible.
                if (_ShowTheThanhVienCombo)
                {
                    cmbTheThanhVien.Visible = true;
                    cmbTheThanhVien.Location = new Point(113, 26);
                    txtTheThanhVienPassword.Visible = false;
                    // Uses its own connection, opened and closed in the finally block below,
                    // independent of conn.
                    SqlConnection conn1 = new SqlConnection(LocalSettings.ConnectString);
                    try
                    {
                        conn1.Open();
                        SqlDataAdapter da = new SqlDataAdapter();
                        DataTable _BangKetCau = new DataTable();
                        SqlCommand cmd = conn1.CreateCommand();
                        cmd.Parameters.Clear();
                        // Reads every row of A0_DMThanhVien into _TableTheThanhVien. Errors here
                        // are caught, and the picker is then left unbound.
                        cmd.CommandText = String.Format("SELECT * FROM A0_DMThanhVien");
                        cmd.CommandType = CommandType.Text;
                        da.SelectCommand = cmd;
                        da.Fill(_TableTheThanhVien);
                        if (_TableTheThanhVien != null)
                        {
                            cmbTheThanhVien.PopupWidth = 600;
                            cmbTheThanhVien.PopupHeight = 297;
                            // The picker displays HoTen and its value is the id column. The popup
                            // lists code, name, phone and CMND.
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

                    }
                    finally
                    {
                        conn1.Close();
                    }
                }
                else
                {
                    txtTheThanhVienPassword.Visible = true;
                    txtTheThanhVienPassword.Location = new Point(113, 26);
                    cmbTheThanhVien.Visible = false;
                }
                #region Refresh Thẻ thành viên
                try
                {
                    // Selects the card whose MaThe equals the invoice's MaTheThanhVien. If the
                    // lookup gives null, the ID access throws, the catch absorbs it and no card is
                    // selected. This runs even when the picker is hidden.
                    cmbTheThanhVien.EditValue = ((ThanhVien)DanhMucThanhVien.Instance.GetByMaThe(_ChungTu.MaTheThanhVien)).ID;
                }
                catch (Exception ex)
                {

                }
                #endregion
                #region Load Nhân trả lại
                // RENVATIX always shows the return-goods button, whatever the user's rights.
                if (_TenStoreUpper.Contains("RENVATIX"))
                {
                    btnNhanTraLai.Visible = true;
                }
                else
                {
                    // For stores other than RENVATIX, the return-goods button shows only for users
                    // with insert rights on FrmEditHangBanTraLai.
                    btnNhanTraLai.Visible = User.CurUser.CheckPrivilege("FrmEditHangBanTraLai", CustomSecurity.Right.ADD);
                }
                #endregion
                // Formatting runs after all values are set, and it also locks the computed total
                // boxes.
                SetNumberDisplayFormat();

                // The deducted-points amount is display-only. SetNumberDisplayFormat formats this
                // box but does not lock it.
                txtTienTruThuong.ReadOnly = true;
                BasicForms.FrmProgressBar.FinishShowProgress();
                // Starts the general timer only when the whole load has succeeded.
                timer.Start();
            }
            catch (Exception ex)
            {
                // On failure the progress window is closed first so the error dialog is not hidden
                // behind it. The form stays open with whatever setup was completed.
                BasicForms.FrmProgressBar.FinishShowProgress();
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // Closes the connection used for the ALTER TABLE attempts, whether or not loading
                // succeeded.
                conn.Close();
            }
        }

        /// <summary>
        /// Hàm thiết lập trạng thái cho form
        /// </summary>
        /// <param name="editState"></param>
        protected void SetEditState(EditState editState)
        {

            try
            {
                // Only CreatingNew turns on _PrintVoucher. The other states leave it as it was.
                if (editState == EditState.CreatingNew)
                    _PrintVoucher = true;
                // _EditState is stored before anything else, because ProcessCmdKey reads it to
                // decide whether F7, F11 and F12 act.
                _EditState = editState;
                base.SetEditState(EditState);
                switch (editState)
                {
                    // While creating or modifying, saving is allowed and printing is not, so an
                    // unsaved invoice cannot be printed from the button.
                    case EditState.Modifying:
                    case EditState.CreatingNew:
                        btnSave.Enabled = true;
                        btnSaveAndPrint.Enabled = true;
                        // Sua de ex hoa don bang ngoai te >Su dung F10 de in
                        btnSavePrintForeign.Enabled = true;
                        btnPrint.Enabled = false;

                        // The Edit bit is tested on the user's rights for FrmEditHoaDonBanLe. For
                        // example, rights that include Edit give a non-zero AND, and the button is
                        // shown but disabled during editing. Without the bit it is hidden.
                        if (((int)User.CurUser.GetRight("FrmEditHoaDonBanLe") & (int)CustomSecurity.Right.Edit) > 0)
                        {
                            btnEdit.Visible = true;
                            btnEdit.Enabled = false;
                        }
                        else
                        {
                            btnEdit.Visible = false;
                        }
                        // SupAdmin or Admin-role users may always change the date; others only
                        // when this setting allows it.
                        if (Config.DuocPhepSuaNgayHoaDon != DuocPhepSuaNgayHoaDonHayKhong.DuocPhep)
                            dateNgay.Properties.ReadOnly = true;
                        if (User.CurUser.UserName == "SupAdmin" || User.CurUser.RoleList.Contains("Admin"))
                            dateNgay.Properties.ReadOnly = false;
                        else
                            dateNgay.Properties.ReadOnly = Config.DuocPhepSuaNgayHoaDon != DuocPhepSuaNgayHoaDonHayKhong.DuocPhep;
                        // Card entry is enabled only while editing. The Saved branch disables it,
                        // so the card cannot change on a saved invoice.
                        txtTheThanhVienPassword.Enabled = true;
                        cmbTheThanhVien.Enabled = true;
                        break;
                    // The Saved state reverses the editing setup: save off, print on, and edit
                    // enabled for users who hold the Edit right.
                    case EditState.Saved:
                        btnSave.Enabled = false;
                        btnSaveAndPrint.Enabled = false;
                        // Sua de ex hoa don bang ngoai te >Su dung F10 de in
                        btnSavePrintForeign.Enabled = true;
                        btnPrint.Enabled = true;

                        if (((int)User.CurUser.GetRight("FrmEditHoaDonBanLe") & (int)CustomSecurity.Right.Edit) > 0)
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
            catch (SqlException ex)
            {
                // SQL errors become a CustomException with a readable message. A CustomException
                // passes through unchanged. Any other exception is replaced by a new Exception
                // holding only its message.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw (ex);
                throw new Exception(ex.Message);
            }
            finally
            {

            }
        }
        /// <summary>
        /// Hàm format tiền tệ cho các text box và grid view.
        /// </summary>
        protected void SetNumberDisplayFormat()
        {
            try
            {
                // Money formatting covers every total box, including the quantity total.
                BasicForms.FrmBase.FormatTextEdit(txtTongSoLuong, TextFormatType.Money);
                BasicForms.FrmBase.FormatTextEdit(txtSoTienKhachDua, TextFormatType.Money);
                BasicForms.FrmBase.FormatTextEdit(txtTienTruThuong, TextFormatType.Money);
                BasicForms.FrmBase.FormatTextEdit(txtSoTienTraLai, TextFormatType.Money);
                BasicForms.FrmBase.FormatTextEdit(txtTongGiaBia, TextFormatType.Money);
                BasicForms.FrmBase.FormatTextEdit(txtTongSoTien, TextFormatType.Money);
                BasicForms.FrmBase.FormatTextEdit(txtTongChietKhau, TextFormatType.Money);

                // Number formatting is applied to the line grid as well as the text boxes.
                BasicForms.FrmBase.FormatNumberInGridView(customGridKhoanMuc.gridViewKhoanMuc);
                // These totals are computed by the form, so users cannot type into them.
                txtTongSoLuong.Properties.ReadOnly = true;
                txtTongGiaBia.Properties.ReadOnly = true;
                txtTongSoTien.Properties.ReadOnly = true;
                txtSoTienTraLai.Properties.ReadOnly = true;
                // The discount total is locked for MELVEVIO stores and editable everywhere else.
                if (Lists.DanhMucStore.CurrentStore().Ten.ToUpper().Contains("MELVEVIO"))
                {
                    txtTongChietKhau.Properties.ReadOnly = true;
                }
                else txtTongChietKhau.Properties.ReadOnly = false;


                // Turns off the grid's new-row entry, so rows cannot be appended by typing into an
                // empty grid row.
                GridView gridView = (GridView)customGridKhoanMuc.gridViewKhoanMuc;
                gridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw (ex);
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Xử lý phím tắt trên form.
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                // Returning true marks a key as handled, so the focused control never receives it.
                // Keys without a case fall through to the base handler.
                switch (keyData)
                {
                    // F1 is consumed and does nothing.
                    case (Keys.F1):
                        return true;
                    case (Keys.Control | Keys.Right):
                        txtSoTienKhachDua.SelectAll();
                        txtSoTienKhachDua.Focus();
                        return true;
                    // Ctrl+Backspace clears the form and returns focus to the item picker.
                    case (Keys.Control | Keys.Back):
                        this.Reset();
                        cmbMaHang.Focus();
                        return true;
                    case (Keys.Control | Keys.Down):
                        cmbMaHang.Focus();
                        return true;
                    // F2 starts a fresh sale. In text-box entry mode, focus ends in the cleared
                    // txtMaHang rather than the combo.
                    case (Keys.F2):
                        this.Reset();
                        cmbMaHang.Focus();
                        cmbMaHang.Select();
                        txtMaHang.Text = "";
                        if (txtMaHang.Visible)
                        {
                            txtMaHang.Focus();
                            txtMaHang.SelectAll();
                        }
                        return true;
                    // F4 saves, F3 applies the promotion based on invoice total and F8 saves and
                    // prints.
                    case (Keys.F4):
                        this.Save();
                        return true;
                    case (Keys.F3):
                        this.KhuyenMaiTheoTongTienHoaDon();
                        return true;
                    case (Keys.F8):
                        this.SaveAndPrint();
                        return true;
                    // F7 toggles card payment only while creating or modifying. In the Saved state
                    // the key is still consumed.
                    case Keys.F7:
                        if (_EditState == EditState.CreatingNew ||
                            _EditState == EditState.Modifying)
                            chkThanhToanQuaThe.Checked = !chkThanhToanQuaThe.Checked;
                        return true;
                    // F12 prints only a saved invoice, matching the print button's state.
                    case (Keys.F12):
                        if (_EditState == EditState.Saved)
                        {

                            this.Print();
                        }
                        return true;
                    case (Keys.F10):
                        this.SaveAndPrintForeignLanguage();
                        return true;
                    case (Keys.F5):
                        txtTongChietKhau.SelectAll();
                        txtTongChietKhau.Focus();
                        return true;
                    // Alt+F6 and Alt+F9 behave the same as F6 and F9.
                    case (Keys.F6 | Keys.Alt):
                    case (Keys.F6):
                        txtSoTienKhachDua.SelectAll();
                        txtSoTienKhachDua.Focus();
                        return true;
                    case (Keys.F9 | Keys.Alt):
                    case (Keys.F9):
                        cmbMaHang.Focus();
                        cmbMaHang.Select();
                        if (txtMaHang.Visible)
                        {
                            txtMaHang.Focus();
                            txtMaHang.SelectAll();
                        }
                        return true;
                    // Ctrl+Shift+Alt+R imports lines from Excel, and the same chord with E exports
                    // to Excel.
                    case Keys.Shift | Keys.Control | Keys.Alt | Keys.R:
                        ReadFromExcel();
                        return true;
                    case Keys.Shift | Keys.Control | Keys.Alt | Keys.E:
                        ExportExcel();
                        return true;
                    case Keys.Control | Keys.F:
                        cmbTheThanhVien.Focus();
                        cmbTheThanhVien.Select();
                        return true;
                    // F11 reduces a quantity by shortcut, and only while editing.
                    case Keys.F11:
                        if (_EditState == EditState.CreatingNew ||
                            _EditState == EditState.Modifying)
                            TruSoLuongBangPhimTat();
                        return true;

                    // Enter is handled only when the focused control found by FindFocusedControl
                    // has a parent named txtMaHang. Then 13, the Enter key code, is passed to
                    // ChooseHangHoaByEnterKey. Otherwise the key goes to the base handler after
                    // the switch.
                    case Keys.Return:
                        Control _ActiveControl = FindFocusedControl(this);
                        if (_ActiveControl.Parent.Name == "txtMaHang")
                        {
                            ChooseHangHoaByEnterKey(13);
                            return true;
                        }

                        break;

                    default:
                        return base.ProcessCmdKey(ref msg, keyData);
                }
            }
            catch (Exception ex)
            {
                // Any exception from a shortcut, including a null focused control on Enter, is
                // shown and logged. The key is then passed to the base handler.
                FrmExceptionNotifier.ShowAndLog(ex);
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region Click in context menu
        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            // Opens the export menu at the button's top-left corner. Its items lead to a full-info
            // export or the import-template export.
            contextMenuStripExportExcel.Show(btnExportToExcel, new Point(0, 0));
        }
        private void danhSáchTrongHoaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportExcelFullInfo();
        }
        private void mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This menu item runs the same ExportExcel as the Ctrl+Shift+Alt+E shortcut.
            ExportExcel();
        }
        #endregion
    }
}
