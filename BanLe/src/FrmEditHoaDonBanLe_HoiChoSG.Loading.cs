/*
 * Sets up the retail sales-invoice editing form when it loads, switches its buttons and fields
 * between editing and saved states, formats its number fields, and maps keyboard shortcuts to its
 * actions. The Load handler first tries to add two columns to ChungTu, then binds the lookup
 * combos and the item grid, with wider columns and larger fonts for one store. It then either
 * creates a new invoice with a dependent PhieuXuatKho voucher or reloads an existing invoice, its
 * dependent voucher and its stored totals. SetEditState records the current state in _EditState,
 * and ProcessCmdKey reads that field to decide whether F7, F11 and F12 may act.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Linq;
using System.ComponentModel;

using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;

using BasicForms;
using CustomControls;
using CustomSecurity;
using GeneralLibs;
using Lists;
using ListForms;
using KhuyenMai;
using Vouchers;
using BanHang;

using Excel = Microsoft.Office.Interop.Excel;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_HoiChoSG : FrmBase
    {
        /// <summary>
        /// Runs once when the form opens. Everything after the design-mode check sits in one try,
        /// so a failure anywhere is shown and logged through FrmExceptionNotifier instead of
        /// escaping. The rest of the setup after the failing step is then skipped, and the
        /// connection is closed in finally whether or not it was ever opened.
        /// </summary>
        private void FrmEditHoaDonBanLe_Load(object sender, EventArgs e)
        {
            // In the form designer there is no database or current store, so returning here keeps
            // the load code from failing inside the designer.
            if (this.DesignMode) return;
//BEGIN TIỆN ÍCH
timerKhuyenMai.Interval = 1000;
//END TIỆN ÍCH


            SqlConnection connection = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                //BEGIN TIỆN ÍCH
                txtMaHang.Visible = false;
                // The combo is the default code-entry control; the store check below can swap it
                // for the text box.
                cmbMaHang.Visible = true;
                cmbMaHang.BringToFront();
                // For GARVELIX, item codes are typed into a plain text box instead of the combo,
                // with larger fonts. The Enter-key handling below depends on which of the two is
                // visible.
                if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("GARVELIX"))
                {
                    // One size is reused for both grid views of the item grid, the code combo's
                    // popup and the text box, so every place that shows item codes uses Arial 12
                    // for this store.
                    Int32 garvelixCoKhaiInBillFontSize = 12;
                    customGridKhoanMuc.gridViewKhoanMuc.Appearance.HeaderPanel.Font = new Font("Arial", garvelixCoKhaiInBillFontSize);
                    customGridKhoanMuc.gridViewKhoanMuc.Appearance.Row.Font = new Font("Arial", garvelixCoKhaiInBillFontSize);
                    customGridKhoanMuc.gridViewRef.Appearance.HeaderPanel.Font = new Font("Arial", garvelixCoKhaiInBillFontSize);
                    customGridKhoanMuc.gridViewRef.Appearance.Row.Font = new Font("Arial", garvelixCoKhaiInBillFontSize);
                    cmbMaHang.gridView.Appearance.HeaderPanel.Font = new Font("Arial", garvelixCoKhaiInBillFontSize);
                    cmbMaHang.gridView.Appearance.Row.Font = new Font("Arial", garvelixCoKhaiInBillFontSize);
                    txtMaHang.Font = new Font("Arial", garvelixCoKhaiInBillFontSize);
                    cmbMaHang.Visible = false;
                    txtMaHang.Visible = true;
                    txtMaHang.BringToFront();
                    txtMaHang.Focus();
                }
                // The height of 26 is set after the store switch, so it applies whether or not the
                // combo ends up visible.
                cmbMaHang.Size = new Size(cmbMaHang.Width, 26);
                cmbMaHang.popupList.Font = new Font("Arial", 12, FontStyle.Bold);
                try
                {
                    // These two steps add the MaTheThanhVien and SoTienTruTichLuy columns to
                    // ChungTu, with defaults of '' and 0 so that existing rows get values. Once a
                    // column exists, the ALTER fails on every later load and the empty catch
                    // discards that error. The form therefore runs the same way on a database that
                    // already has the columns.
                    if (connection.State == System.Data.ConnectionState.Closed)
                        connection.Open();
                    SqlCommand command = connection.CreateCommand();
                    command.CommandText = "ALTER TABLE ChungTu ADD MaTheThanhVien nvarchar(50) DEFAULT ''";
                    command.ExecuteNonQuery();
                }
                catch (Exception ex)
                {

                }
                try
                {
                    // Checked again because the first step may have failed while opening; if it
                    // did open, this step reuses the same open connection.
                    if (connection.State == System.Data.ConnectionState.Closed)
                        connection.Open();
                    SqlCommand command = connection.CreateCommand();
                    command.CommandText = "ALTER TABLE ChungTu ADD SoTienTruTichLuy MONEY DEFAULT 0";
                    command.ExecuteNonQuery();
                }
                catch (Exception ex)
                {

                }
                //END TIỆN ÍCH

                lblMaThe.Text = "";
                // The card labels start blank. Further down, lblMaThe is reused to show the error
                // text from the member-card server check.
                lblHoTen.Text = "";
                lblDienThoai.Text = "";
                lblCMND.Text = "";
                cmbTimKiemHangHoa.Visible = true;
                labelTimKiem.Visible = true;
                lblThongTinTonKhoTimKiem.Visible = true;
                groupControlTheThanhVien.Visible = true;
                // _TenStoreUpper is compared with upper-case tokens; only stores whose name
                // contains this token get the add-customer button.
                if (_TenStoreUpper.Contains("MINH")) btnThemKhachHang.Visible = true;
                else btnThemKhachHang.Visible = false;
                if (_TenStoreUpper.Contains("VALRAREL"))
                {
                    btnThongKe.Visible = false;
                    btnThongKe.Enabled = true;
                }
                else
                {
                    btnThongKe.Visible = false;
                    btnThongKe.Enabled = false;
                }
                // The label texts name the shortcut keys handled in ProcessCmdKey: F5 jumps to
                // txtTongChietKhau and F6 to txtSoTienKhachDua. AutoSize is turned off so that the
                // right alignment can push the text against the field.
                label8.Text = "Tiền CK (F5)";
                label8.AutoSize = false;
                label8.TextAlign = ContentAlignment.MiddleRight;
                label13.Text = "Khách đưa (F6)";
                label13.AutoSize = false;
                label13.TextAlign = ContentAlignment.MiddleRight;

                // The progress window covers the slow list loading below and is closed by
                // FinishShowProgress near the end of setup.
                FrmProgressBar.StartShowProgress();

                // The customer combo shows Ten but its EditValue is the ID column. Both the
                // default customer and the saved DoiTuongNghiepVu1ID are assigned as IDs later in
                // this method.
                cmbDoiTuong.DataSource = DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().DataView;
                cmbDoiTuong.DisplayColumn = "Ten";
                cmbDoiTuong.ValueColumn = "ID";
                cmbDoiTuong.AddVisibleColumn("Ma", "Mã");
                cmbDoiTuong.AddVisibleColumn("Ten", "Tên");
                cmbDoiTuong.AddVisibleColumn("DienThoaiCoDinh", "Điện thoại");

                // Same pattern as the customer combo: EditValue holds a warehouse ID, which is set
                // from the store rule, local settings or the saved voucher below.
                cmbKho.DataSource = DanhMucKho.Instance.DataView;
                cmbKho.DisplayColumn = "Ten";
                cmbKho.ValueColumn = "ID";
                cmbKho.AddVisibleColumn("Ma", "Mã");
                cmbKho.AddVisibleColumn("Ten", "Tên");

                if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("GARVELIX"))
                {
                    // Both branches bind the same list of items in use and differ only in sizes: a
                    // popup 650 wide with columns of 200/410/40, or one 500 wide with 120/320/70.
                    // DisplayColumn Ma means the combo shows the code of the chosen item.
                    cmbMaHang.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
                    cmbMaHang.PopupWidth = 650; cmbMaHang.PopupHeight = 297;
                    cmbMaHang.DisplayColumn = "Ma";
                    cmbMaHang.ValueColumn = "ID";
                    cmbMaHang.AddVisibleColumn("Ma", "Mã", 200, 1);
                    cmbMaHang.AddVisibleColumn("Ten", "Tên", 410, 2);
                    cmbMaHang.AddVisibleColumn("GiaBia", "Giá bán", 40, 3);
                }
                else
                {
                    cmbMaHang.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
                    cmbMaHang.PopupWidth = 500; cmbMaHang.PopupHeight = 297;
                    cmbMaHang.DisplayColumn = "Ma";
                    cmbMaHang.ValueColumn = "ID";
                    cmbMaHang.AddVisibleColumn("Ma", "Mã", 120, 1);
                    cmbMaHang.AddVisibleColumn("Ten", "Tên", 320, 2);
                    cmbMaHang.AddVisibleColumn("GiaBia", "Giá bán", 70, 3);
                }
                // SearchWithNumber follows the configuration flag; any value other than DuocPhep
                // turns it off.
                if (Config.SuDungSearchWithNumberChoCombo == SuDungSearchWithNumberChoCombo.DuocPhep)
                    cmbMaHang.SearchWithNumber = true;
                else cmbMaHang.SearchWithNumber = false;

                {
                    // This second items combo shows Ten instead of Ma, so it is used to search by
                    // name, and it takes the same number-search setting as cmbMaHang.
                    cmbTimKiemHangHoa.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
                    cmbTimKiemHangHoa.PopupWidth = 500; cmbTimKiemHangHoa.PopupHeight = 297;
                    cmbTimKiemHangHoa.DisplayColumn = "Ten";
                    cmbTimKiemHangHoa.ValueColumn = "ID";
                    cmbTimKiemHangHoa.AddVisibleColumn("Ma", "Mã", 120, 1);
                    cmbTimKiemHangHoa.AddVisibleColumn("Ten", "Tên", 320, 2);
                    cmbTimKiemHangHoa.AddVisibleColumn("GiaBia", "Giá bán", 70, 3);
                    if (Config.SuDungSearchWithNumberChoCombo == SuDungSearchWithNumberChoCombo.DuocPhep)
                        cmbTimKiemHangHoa.SearchWithNumber = true;
                    else cmbTimKiemHangHoa.SearchWithNumber = false;
                }

                // The tax-rate combo stores the rate ID. New invoices get the V00 rate further
                // down.
                cmbThueSuat.DataSource = DanhMucThueSuat.Instance.DataView;
                cmbThueSuat.DisplayColumn = "Ten";
                cmbThueSuat.ValueColumn = "ID";
                cmbThueSuat.AddVisibleColumn("Ma", "Mã");
                cmbThueSuat.AddVisibleColumn("Ten", "Tên");

                // The grid column VatTuHangHoa1ID gets its own lookup, registered in HtDataForGrid
                // under that column name. Its popup and column sizes follow the same store split
                // as cmbMaHang.
                DataForGrid dataForGrid = null;
                dataForGrid = new DataForGrid();
                if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("GARVELIX"))
                {
                    customGridKhoanMuc.PopupHeight = 297; customGridKhoanMuc.PopupWidth = 650;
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
                    customGridKhoanMuc.PopupHeight = 297; customGridKhoanMuc.PopupWidth = 500;
                    dataForGrid = new DataForGrid();
                    dataForGrid.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaDangSuDung().DataView;
                    dataForGrid.AddVisibleColumn("Ma", "Mã", 100, 1);
                    dataForGrid.AddVisibleColumn("Ten", "Tên", 320, 2);
                    dataForGrid.AddVisibleColumn("GiaBia", "Giá bán", 80, 3);
                    dataForGrid.DisplayColumn = "Ma";
                    dataForGrid.ValueColumn = "ID";
                    customGridKhoanMuc.HtDataForGrid.Add("VatTuHangHoa1ID", dataForGrid);
                }

                // For stores matching either token the tax rate cannot be changed, so a new
                // invoice there keeps the V00 default set below.
                if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("VELRIDEX") || DanhMucStore.CurrentStore().Ten.ToUpper().Contains("MINH")) cmbThueSuat.Enabled = false;
                else cmbThueSuat.Enabled = true;

                // A voucher that is null or has an empty ID is handled as a new invoice; any other
                // voucher is reloaded from its saved values.
                if (_ChungTu == null || _ChungTu.ChungTuID == Guid.Empty) // chứng từ mới
                {
                    // The new sales invoice gets one dependent PhieuXuatKho voucher. The grid is
                    // bound directly to that dependent voucher's line-item table, so the lines
                    // entered on this form belong to the dependent voucher, not to the invoice.
                    // Each load call runs before the collection it fills is read.
                    _ChungTu = _DanhSachChungTu.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe"));
                    _ChungTu.LoadDanhSachChungTuPhuThuoc();
                    ChungTu phieuXuatKho = _ChungTu.DanhSachChungTuPhuThuoc.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho"));
                    phieuXuatKho.LoadKhoanMuc();
                    customGridKhoanMuc.DataSource = phieuXuatKho.DanhSachKhoanMuc.DataTable;
                    // Column layout comes from the interface settings filtered by the invoice's
                    // voucher type, not by the dependent voucher's type.
                    customGridKhoanMuc.FormatColumns(Config.GiaoDienChungTu.Filter(_ChungTu.LoaiChungTuID));

                    // If no customer named "Khách lẻ" exists, the customer combo is left empty.
                    DoiTuongNghiepVu default_DoiTuongNghiepVu = DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().GetByTen("Khách lẻ");
                    if (default_DoiTuongNghiepVu != null)
                    {
                        cmbDoiTuong.EditValue = default_DoiTuongNghiepVu.ID;
                    }

                    cmbMaHang.EditValue = null;
                    // Warehouse choice for a new invoice: stores matching this token are fixed to
                    // the warehouse with code TC and the combo is locked. Other stores take the
                    // warehouse from local settings when one is set there.
                    if (_TenStoreUpper.Contains("RENVATIX"))
                    {
                        Kho khotc = DanhMucKho.Instance.GetByProperty("Ma", "TC");
                        cmbKho.EditValue = khotc.ID;
                        cmbKho.Enabled = false;
                    }
                    else if (LocalSettings.HeThong.KhoID != Guid.Empty)
                        cmbKho.EditValue = LocalSettings.HeThong.KhoID;

                    try
                    {
                        // A single warehouse always wins over the RENVATIX or local-settings choice
                        // made just above.
                        if (DanhMucKho.Instance.Count == 1)
                            cmbKho.EditValue = DanhMucKho.Instance[0].ID;
                    }
                    catch (Exception ex)
                    {
                    }

                    // New invoices default to the tax rate with code V00.
                    cmbThueSuat.EditValue = DanhMucThueSuat.Instance.GetByProperty("Ma", "V00").ID;

                    // TrueFalse1 is the flag copied into chkThanhToanQuaThe when an invoice is
                    // reloaded, so a new invoice starts as not paid by card.
                    _ChungTu.TrueFalse1 = false;
                    Reset();
                }
                else
                {
                    string soMay = "";
                    if (CommonLib.StartWithSoMay(_ChungTu.So))
                    {
                        soMay = _ChungTu.So.Substring(0, 2);
                    }
                    else
                    {
                        MayTinh mayTinh = DanhMucMayTinh.Instance.GetByHardwareID(LocalSettings.HeThong.HardwareID);
                        if (mayTinh != null) soMay = mayTinh.GetSoMay();
                    }

                    // For an existing invoice, the header combos and fields are restored from the
                    // saved voucher, and the item combo is left empty for the next entry.
                    cmbDoiTuong.EditValue = _ChungTu.DoiTuongNghiepVu1ID;
                    cmbKho.EditValue = _ChungTu.Kho1ID;
                    cmbThueSuat.EditValue = _ChungTu.ThueSuat1ID;

                    txtSo.EditValue = _ChungTu.So;
                    dateNgay.EditValue = _ChungTu.Ngay.Date;
                    cmbMaHang.EditValue = null;
                    // GhiSo picks the state. Posted invoices become Saved and the rest
                    // SavedButNotInLedger; in SetEditState both states disable Save and enable
                    // Print.
                    if (_ChungTu.GhiSo) SetEditState(EditState.Saved);
                    else SetEditState(EditState.SavedButNotInLedger);
                    _ChungTu.LoadDanhSachChungTuPhuThuoc();
                    // The first dependent voucher is taken as the one whose lines fill the grid,
                    // matching the single PhieuXuatKho created for new invoices.
                    ChungTu phieuXuatKho = _ChungTu.DanhSachChungTuPhuThuoc.GetFirstRow();
                    phieuXuatKho.LoadKhoanMuc();
                    customGridKhoanMuc.DataSource = phieuXuatKho.DanhSachKhoanMuc.DataTable;
                    customGridKhoanMuc.FormatColumns(Config.GiaoDienChungTu.Filter(_ChungTu.LoaiChungTuID));

                    // The cover-price total is the sum of Value1 × Value12 over the rows of
                    // _GridDataSouce. Example: rows of 2 × 50,000 and 1 × 30,000 give 130,000.
                    // Field<decimal> throws on a null cell, which sends control to the fallback
                    // below.
                    decimal value1 = 0;
                    try
                    {
                        value1 = _GridDataSouce.AsEnumerable().Sum(r => r.Field<decimal>("Value1") * r.Field<decimal>("Value12"));
                    }
                    catch (Exception ex)
                    {//BEGIN TIỆN ÍCH
                        // The fallback sums Value13 instead and skips rows where it is null.
                        // When no row has Value13, Compute returns DBNull, which is taken as 0.
                        object tongValue13 = _GridDataSouce.Compute("SUM(Value13)", "Value13 IS NOT NULL");
                        // Example: Value13 values of 10, null and 5 give 15.
                        value1 = tongValue13 is DBNull ? 0m : Convert.ToDecimal(tongValue13);
                        //END TIỆN ÍCH
                    }
                    // These totals are read straight from the stored voucher fields and are not
                    // recomputed from the grid.
                    txtTongGiaBia.EditValue = value1;
                    txtTongSoTien.EditValue = _ChungTu.SoTienNT;
                    txtTongSoLuong.EditValue = _ChungTu.Value11;
                    txtTongChietKhau.EditValue = _ChungTu.Value8;
                    txtSoTienKhachDua.EditValue = _ChungTu.Value2;
                    txtTienTruThuong.EditValue = _ChungTu.SoTienTruTichLuy;
                    txtSoTienTraLai.EditValue = _ChungTu.Value3;
                    chkThanhToanQuaThe.Checked = _ChungTu.TrueFalse1;
                }

                // Only the SupAdmin user or a user with the Admin role gets the export button
                // shown here; for everyone else it keeps its designer setting.
                if (CustomSecurity.User.CurUser.UserName == "SupAdmin" || CustomSecurity.User.CurUser.RoleList.Contains("Admin"))
                    btnExportToExcel.Visible = true;

                //BEGIN TIỆN ÍCH
                if (_ShowTheThanhVienCombo)
                {
                    // The check returns an empty string when the card server is usable. Any other
                    // text is shown in lblMaThe, and the visibility of both card controls is left
                    // unchanged.
                    string err = CommonLib.TestServerTheThanhVienOK();
                    if (err != "") { lblMaThe.Text = err; }
                    else
                    {
                        cmbTheThanhVien.Visible = true;
                        // The combo here and the password box in the else branch are placed at the
                        // same point (113, 26), so whichever one is visible fills the same slot.
                        cmbTheThanhVien.Location = new Point(113, 26);
                        txtTheThanhVienPassword.Visible = false;
                        // The member list comes from a separate database whose connection string
                        // depends on the store name. A failed query is dropped, which leaves the
                        // combo unbound, and the connection is closed in finally either way.
                        SqlConnection connTheThanhVien = new SqlConnection(LocalSettings.ConnectStringForTheThanhVien(_TenStoreUpper));
                        try
                        {
                            connTheThanhVien.Open();
                            SqlDataAdapter adap = new SqlDataAdapter();
                            DataTable table = new DataTable();
                            cmd = connTheThanhVien.CreateCommand();
                            cmd.Parameters.Clear();
                            // Every member is loaded with its usage status joined in. The alias
                            // TenTrangTHai, spelled this way, is the name the fifth visible column
                            // binds to.
                            cmd.CommandText = string.Format("SELECT A.*, B.Ma MaTrangThai, B.Ten TenTrangTHai FROM A0_DMThanhVien A INNER JOIN A0_DMTrangThaiSuDung B ON A.TrangThaiSuDungID = B.id\n");
                            cmd.CommandType = CommandType.Text;
                            adap.SelectCommand = cmd;
                            // The rows go into the _TableTheThanhVien field rather than a local
                            // table, and the combo binds that field's DefaultView.
                            adap.Fill(_TableTheThanhVien);
                            if (_TableTheThanhVien != null)
                            {
                                cmbTheThanhVien.PopupWidth = 600; cmbTheThanhVien.PopupHeight = 297;
                                cmbTheThanhVien.DataSource = _TableTheThanhVien.DefaultView;
                                cmbTheThanhVien.DisplayColumn = "HoTen";
                                cmbTheThanhVien.ValueColumn = "id";
                                cmbTheThanhVien.AddVisibleColumn("MaThe", "Mã", 100, 1);
                                cmbTheThanhVien.AddVisibleColumn("HoTen", "Tên", 200, 2);
                                cmbTheThanhVien.AddVisibleColumn("DienThoai", "Điện thoại", 100, 3);
                                cmbTheThanhVien.AddVisibleColumn("CMND", "CMND", 100, 4);
                                cmbTheThanhVien.AddVisibleColumn("TenTrangTHai", "Trạng thái", 100, 5);
                            }
                        }
                        catch (Exception ex)
                        {
                        }
                        finally
                        {
                            connTheThanhVien.Close();
                        }
                    }
                }
                else
                {
                    // Without the combo, the card is entered by typing into the password box,
                    // which takes the combo's slot.
                    txtTheThanhVienPassword.Visible = true;
                    txtTheThanhVienPassword.Location = new Point(113, 26);
                    cmbTheThanhVien.Visible = false;
                }
                //END TIỆN ÍCH


                if (_TenStoreUpper.Contains("RENVATIX"))
                {
                    // Stores matching this token always see the returns button, whatever the
                    // user's rights.
                    btnNhanTraLai.Visible = true;
                }
                else
                {
                    // Outside RENVATIX, the returns button follows the user's View right on the
                    // returns form.
                    btnNhanTraLai.Visible = CustomSecurity.User.CurUser.CheckPrivilege("FrmEditHangBanTraLai", CustomSecurity.Right.View);
                }

                // Formatting runs after both branches have bound their values. txtTienTruThuong is
                // made read-only separately because SetNumberDisplayFormat formats it but does not
                // lock it.
                SetNumberDisplayFormat();
                txtTienTruThuong.Properties.ReadOnly = true;//THÊM MỚI
                 FrmProgressBar.FinishShowProgress();

                // The timer only starts when the whole setup succeeded; an exception above skips
                // this line.
                timer.Start();

            }
            catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
            finally
            {
                connection.Close();
            }
        }
        /// <summary>
        /// Keeps _EditState and the enabled or visible state of the buttons and card controls in
        /// step. CreatingNew also sets _PrintVoucher, so each new invoice starts with it set to
        /// true.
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
                        btnSave.Enabled = true;
                        btnSaveAndPrint.Enabled = true;//THÊM MỚI
                        btnSavePrintForeign.Enabled = true;
                        btnPrint.Enabled = false;
                        // The user's right on FrmEditHoaDonBanLe is a set of bits; masking it with
                        // Edit gives a value above 0 only when the Edit bit is present, for
                        // example View|Edit. While an invoice is being edited the Edit button is
                        // shown but disabled, because editing is already under way.
                        if ((((int)CustomSecurity.User.CurUser.GetRight("FrmEditHoaDonBanLe")) & ((int)(CustomSecurity.Right.Edit))) > 0)
                        {
                            btnEdit.Visible = true;
                            btnEdit.Enabled = false;
                        }
                        else
                        {
                            btnEdit.Visible = false;
                        }
                        if (Config.DuocPhepSuaNgayHoaDon != DuocPhepSuaNgayHoaDonHayKhong.DuocPhep)
                            dateNgay.Properties.ReadOnly = true;
                        // SupAdmin and Admin may always edit the date; for others the
                        // configuration decides.
                        if (CustomSecurity.User.CurUser.UserName == "SupAdmin" || CustomSecurity.User.CurUser.RoleList.Contains("Admin"))
                            dateNgay.Properties.ReadOnly = false;
                        else dateNgay.Properties.ReadOnly = Config.DuocPhepSuaNgayHoaDon != DuocPhepSuaNgayHoaDonHayKhong.DuocPhep;
                        //BEGIN TIỆN ÍCH
                        txtTheThanhVienPassword.Enabled = true;
                        cmbTheThanhVien.Enabled = true;
                        //END TIỆN ÍCH
                        break;
                    // Once saved, Save is locked and Print is enabled. Users with the Edit right
                    // get an enabled Edit button to reopen the invoice, and the card controls are
                    // locked so the saved card cannot change.
                    case EditState.SavedButNotInLedger:
                    case EditState.Saved:
                        btnSave.Enabled = false;
                        btnSaveAndPrint.Enabled = false;//THÊM MỚI
                        btnSavePrintForeign.Enabled = true;//THÊM MỚI
                        btnPrint.Enabled = true;
                        if ((((int)CustomSecurity.User.CurUser.GetRight("FrmEditHoaDonBanLe")) & ((int)(CustomSecurity.Right.Edit))) > 0)
                        {
                            btnEdit.Visible = true;
                            btnEdit.Enabled = true;
                        }
                        else
                        {
                            btnEdit.Visible = false;
                        }
                        //BEGIN TIỆN ÍCH
                        txtTheThanhVienPassword.Enabled = false;
                        cmbTheThanhVien.Enabled = false;
                        //END TIỆN ÍCH
                        break;
                }
            }
            catch (SqlException ex)
            {
                // SQL errors become a CustomException with a readable message, and a
                // CustomException is rethrown as it is. Any other error is rethrown as a plain
                // Exception that carries only its message.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Applies the money format to the totals fields and the number format to the item grid. It
        /// locks the totals that are computed, while txtSoTienKhachDua stays editable for the
        /// amount the customer pays. It also turns off the grid's new-item row, so rows cannot be
        /// added by typing into the grid itself.
        /// </summary>
        protected void SetNumberDisplayFormat()
        {
            try
            {
                FrmBase.FormatTextEdit(txtTongSoLuong, TextFormatType.Money);
                FrmBase.FormatTextEdit(txtSoTienKhachDua, TextFormatType.Money);
                FrmBase.FormatTextEdit(txtTienTruThuong, TextFormatType.Money);
                FrmBase.FormatTextEdit(txtSoTienTraLai, TextFormatType.Money);
                FrmBase.FormatTextEdit(txtTongGiaBia, TextFormatType.Money);
                FrmBase.FormatTextEdit(txtTongSoTien, TextFormatType.Money);
                FrmBase.FormatTextEdit(txtTongChietKhau, TextFormatType.Money);

                FrmBase.FormatNumberInGridView(customGridKhoanMuc.gridViewKhoanMuc);

                txtTongSoLuong.Properties.ReadOnly = true;
                txtTongGiaBia.Properties.ReadOnly = true;
                txtTongSoTien.Properties.ReadOnly = true;
                txtSoTienTraLai.Properties.ReadOnly = true;

                //BEGIN TIỆN ÍCH
                if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("MELVEVIO"))
                {
                    // In MELVEVIO stores the discount total cannot be typed in.
                    txtTongChietKhau.Properties.ReadOnly = true;
                }
                else txtTongChietKhau.Properties.ReadOnly = false;
                //END TIỆN ÍCH

                customGridKhoanMuc.gridViewKhoanMuc.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            }
            catch (SqlException ex)
            {
                // Exceptions are converted the same way as in SetEditState.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Catches shortcut keys before the focused control sees them. Returning true consumes the
        /// key; keys not matched here, and Enter outside txtMaHang, go on to base.ProcessCmdKey. An
        /// exception from a handler is shown and logged, and the key is then passed to the base as
        /// well.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                // The outer switch on the int value catches the Ctrl+Alt combinations. Every other
                // key drops into the inner switch on Keys. Ctrl+Alt+K does what F6 and Alt+K do,
                // and Ctrl+Alt+H focuses cmbMaHang without the txtMaHang handling.
                switch ((int)keyData)
                {
                    case (int)Keys.Control | (int)Keys.Alt | (int)Keys.K:
                        {
                            txtSoTienKhachDua.SelectAll();
                            txtSoTienKhachDua.Focus();
                            return true;
                        }
                    case (int)Keys.Control | (int)Keys.Alt | (int)Keys.H:
                        {
                            cmbMaHang.Focus();//TRỞ VỀ Ô MÃ HÀNG
                            return true;
                        }
                    default:
                        switch (keyData)
                        {
                            // F1 is consumed with no action, so the base handling never receives
                            // it.
                            case Keys.F1:
                                return true;
                            case Keys.F2:
                                {
                                    // F2 starts a fresh entry. Reset runs, txtMaHang is cleared,
                                    // and focus ends on whichever code-entry control is visible:
                                    // the text box takes focus last when it is shown.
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
                                }
                            case Keys.F3:
                                {
                                    // Recalculation runs before the total-based promotion step.
                                    SapXepVaTinhTien();
                                    KhuyenMaiTheoTongTienHoaDon();
                                    return true;
                                }
                            case Keys.F4:
                                // Unlike F7, F11 and F12, the save keys F4, F8 and F10 are not
                                // checked against _EditState here.
                                Save();
                                return true;//THÊM MỚI

                            case Keys.F8:
                                SaveAndPrint();
                                return true;
                            case Keys.F7:
                                // Card payment can only be toggled while the voucher is new or
                                // being edited.
                                if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                                    chkThanhToanQuaThe.Checked = !chkThanhToanQuaThe.Checked;
                                return true;
                            case Keys.F12:
                                // F12 prints only a saved invoice; in any other state the key is
                                // consumed and nothing happens.
                                if (_EditState == EditState.SavedButNotInLedger || _EditState == EditState.Saved)
                                {
                                    Print();
                                }
                                return true;//THÊM MỚI
                            case Keys.F10:
                                {
                                    SaveAndPrintForeignLanguage();
                                    return true;
                                }
                            case Keys.F5:
                                {
                                    // The text is selected before focus, so typing replaces the
                                    // whole discount amount.
                                    txtTongChietKhau.SelectAll();
                                    txtTongChietKhau.Focus();
                                    return true;
                                }
                            case Keys.F6:
                            case Keys.Alt | Keys.K:
                                {
                                    txtSoTienKhachDua.SelectAll();
                                    txtSoTienKhachDua.Focus();
                                    return true;
                                }
                            case Keys.F9://THÊM MỚI
                            case Keys.Alt | Keys.H:
                                {
                                    // F9 and Alt+H go back to code entry with the same focus rule
                                    // as F2, but without Reset or clearing txtMaHang.
                                    cmbMaHang.Focus();
                                    cmbMaHang.Select();
                                    if (txtMaHang.Visible)
                                    {
                                        txtMaHang.Focus();
                                        txtMaHang.SelectAll();
                                    }
                                    return true;
                                }
                            case Keys.Alt | Keys.Control | Keys.Shift | Keys.R:
                                {
                                    // Ctrl+Alt+Shift+R imports lines from Excel. Ctrl+Alt+Shift+E
                                    // runs the same ExportExcel that the export menu item calls.
                                    ReadFromExcel();
                                    return true;
                                }
                            case Keys.Alt | Keys.Control | Keys.Shift | Keys.E:
                                {
                                    ExportExcel();
                                    return true;//THÊM MỚI
                                }
                            case Keys.Control | Keys.F:
                                {
                                    {
                                        // Ctrl+F moves focus to the member-card combo.
                                        cmbTheThanhVien.Focus();
                                        cmbTheThanhVien.Select();
                                    }
                                    return true;//THÊM MỚI
                                }
                            case Keys.F11://THÊM MỚI
                                // Reducing quantity by shortcut is only allowed while the voucher
                                // is new or being edited.
                                if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                                {
                                    TruSoLuongBangPhimTat();
                                }
                                return true;
                            // Enter is consumed only when the focused control's parent is named
                            // txtMaHang, and then 13, the numeric value of Keys.Enter, is passed
                            // to ChooseHangHoaByEnterKey. In all other cases the break lets Enter
                            // continue to the base handling.
                            case Keys.Enter:
                                Control c = FindFocusedControl(this);
                                if (c.Parent.Name == "txtMaHang")//THÊM MỚI
                                {
                                    ChooseHangHoaByEnterKey(13);
                                    return true;
                                }
                                break;
                        }
                        break;
                }
            }
            catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            // The menu opens at the button's top-left corner and offers the two export items
            // handled below.
            contextMenuStripExportExcel.Show(btnExportToExcel, new Point(0, 0));
        }

        private void danhSáchTrongHoaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportExcelFullInfo();
        }

        private void mẫuNhậpExcelCủaPhầnMềmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This menu item and the Ctrl+Alt+Shift+E shortcut lead to the same export.
            ExportExcel();
        }
    }
}
