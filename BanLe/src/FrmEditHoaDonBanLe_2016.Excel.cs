/*
 * Holds the Excel, editing, reset, printing, payment and discount parts of the retail invoice edit
 * form. Every method works on the current invoice _ChungTu and on the item table of its first
 * dependent voucher (DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable). Edit and Reset attach
 * the form's ColumnChanged, RowChanged and RowDeleted handlers to that table. ReadFromExcel adds
 * spreadsheet rows to the table and then calls FillTongCong to refresh the totals, and
 * KhuyenMaiTheoTongTienHoaDon reads the total box to set a discount on every item. Most methods
 * turn a SqlException into a CustomException, let a CustomException pass unchanged, and rewrap any
 * other exception as a plain Exception that keeps only the message.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using CustomControls;
using CustomSecurity;
using DevExpress.XtraEditors.Repository;
using GeneralLibs;
using Vouchers;
using ListForms;
using Lists;
using KhuyenMai;
using BasicForms;
using KHUYENMAI = KhuyenMai;
using System.Data.SqlClient;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_2016 : FrmBase
    {
        /// <summary>
        /// Builds the sheet from the rows of _GridDataSouce, takes the heading from _ChungTu and
        /// takes the third export argument from the form's text boxes, so all three must describe
        /// the same invoice.
        /// </summary>
        protected void ExportExcelFullInfo()
        {
            DataTable dtable = null;

            DataSet dt;
            // Stores other than VELRIDEX get the KhoanMucChungTu layout, which includes a unit
            // column. VELRIDEX uses KhoanMucChungTuDorriLia, which has no unit column, so each row
            // passes one value fewer.
            if (DanhMucStore.CheckStoreName("VELRIDEX") == false)
            {
                dt = new DataSet();
                // PreparingTableForExportExcel fills the DataSet with its prepared layouts, and
                // the table is then picked by name; an absent name returns null from the table
                // collection, so the first Rows.Add would throw.
                ExportToExcel.PreparingTableForExportExcel(ref dt);
                dtable = dt.Tables["KhoanMucChungTu"];

                string code = "";
                string name = "";
                string donvitinh = "";
                decimal soluong = 0;
                decimal cuoc = 0;
                decimal chietkhau = 0;
                decimal thue = 0;
                decimal giabia = 0;
                // Each grid row becomes one sheet row: code, name, unit, quantity from Value1,
                // cuoc from Value12, chietkhau from Value8, thue from Value6 and giabia from
                // Value7.
                foreach (DataRow rownew in _GridDataSouce.Rows)
                {
                    try
                    {
                        // The item ID must be a Guid, because a DBNull in VatTuHangHoa1ID makes
                        // the cast throw; the catalog is then queried a second time for the name.
                        VatTuHangHoa vt = DanhMucVatTuHangHoa.Instance.GetByID((Guid)rownew["VatTuHangHoa1ID"]);
                        code = vt.Ma;
                        name =
                            DanhMucVatTuHangHoa.Instance.GetByID((Guid)rownew["VatTuHangHoa1ID"]).Ten;
                        donvitinh = vt.DonViTinh;
                        // Each value cell must hold a boxed decimal, so a DBNull in any of the
                        // five columns throws an InvalidCastException.
                        soluong = (decimal)(rownew["Value1"]);
                        cuoc = (decimal)(rownew["Value12"]);
                        chietkhau = (decimal)(rownew["Value8"]);
                        thue = (decimal)(rownew["Value6"]);
                        giabia = (decimal)(rownew["Value7"]);
                        dtable.Rows.Add(code, name, donvitinh, soluong, cuoc, chietkhau, thue, giabia);
                    }
                    catch (Exception ex)
                    {
                        // Only the message is kept, and the first bad row ends the whole export
                        // before ExportDataToExcel is reached.
                        throw new Exception(ex.Message);
                    }
                }
                // The total row passes eight values to match the eight columns of each item row,
                // with the label second and _ChungTu.SoTienNT in the last column.
                dtable.Rows.Add("", "Tổng:", "", "", "", "", "", _ChungTu.SoTienNT);
            }
            else
            {
                dt = new DataSet();
                ExportToExcel.PreparingTableForExportExcel(ref dt);
                dtable = dt.Tables["KhoanMucChungTuDorriLia"];

                string code = "";
                string name = "";
                decimal soluong = 0;
                decimal cuoc = 0;
                decimal chietkhau = 0;
                decimal thue = 0;
                decimal giabia = 0;
                foreach (DataRow rownew in _GridDataSouce.Rows)
                {
                    try
                    {
                        VatTuHangHoa vt = DanhMucVatTuHangHoa.Instance.GetByID((Guid)rownew["VatTuHangHoa1ID"]);
                        code = vt.Ma;
                        name =
                            DanhMucVatTuHangHoa.Instance.GetByID((Guid)rownew["VatTuHangHoa1ID"]).Ten;
                        soluong = (decimal)(rownew["Value1"]);
                        cuoc = (decimal)(rownew["Value12"]);
                        chietkhau = (decimal)(rownew["Value8"]);
                        thue = (decimal)(rownew["Value6"]);
                        giabia = (decimal)(rownew["Value7"]);
                        // This layout has no unit column, so seven values are passed in the same
                        // order as above.
                        dtable.Rows.Add(code, name, soluong, cuoc, chietkhau, thue, giabia);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
                // Seven values for the seven-column layout, with _ChungTu.SoTienNT again in the
                // last column.
                dtable.Rows.Add("", "Tổng:", "", "", "", "", _ChungTu.SoTienNT);
            }

            //Lấy tên khách hàng
            DoiTuongNghiepVu doituong = DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID);
            // Three heading lines: the voucher type name in upper case, the number and date, and
            // the partner name, which throws if the partner lookup above returned null.
            string[] heading = new string[]{
                    DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten.ToUpper(),
                    string.Format("Số: {0} - Ngày: {1}", _ChungTu.So, _ChungTu.Ngay.ToVnFormat()),
                    string.Format("Đối tác: {0}",doituong.Ten)
            };
            // Joins the on-screen number, the company name and the customer combo text with
            // dashes; for example "0001", "ABC" and "Khách lẻ" give "0001-ABC-Khách lẻ".
            string tenBangThuChi =
                string.Format("{0}-{1}-{2}", txtSo.Text, GeneralLibs.Config.TenDoanhNghiep, cmbDoiTuong.Text);

            try
            {
                // The progress form wraps only the export call, and the finally block closes it
                // even when the export throws.
                FrmProgressBar.StartShowProgress();
                ExportToExcel.ExportDataToExcel(heading, dtable, tenBangThuChi);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally { FrmProgressBar.FinishShowProgress(); }
        }
        /// <summary>
        /// Appends spreadsheet rows to the first dependent voucher's item table. A row is added
        /// when its code matches a catalog item. A row with no code but a nonzero quantity and cuoc
        /// gets a message, and any other unmatched code is collected and reported once at the end.
        /// </summary>
        private void ReadFromExcel()
        {
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "Excel file|*.xlsx;*.xls";
                // Cancelling skips the whole import, but the outer finally still runs FillTongCong
                // and FinishShowProgress.
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    FrmProgressBar.StartShowProgress();
                    string path = openFileDialog.FileName;
                    Microsoft.Office.Interop.Excel.ApplicationClass _Excel =
                        new Microsoft.Office.Interop.Excel.ApplicationClass();
                    // The arguments follow the positional order of Workbooks.Open, as the trailing
                    // notes label them; the file opens read-only and not editable.
                    Microsoft.Office.Interop.Excel.Workbook wb = _Excel.Workbooks.Open(path, //Filename
                                 0, //UpdateLinks
                                 true, //ReadOnly
                                 5, //Format
                                 "", //Password
                                 "", //WriteResPassword
                                 true, //IgnoreReadOnlyRecommended
                                 Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, //Origin
                                 "\t", //Delimiter
                                 false, //Editable
                                 false, //Notify
                                 0, //Converter
                                 true, //AddToMru
                                 1,//local
                                 0); //Corrupt Load
                    // Only the sheet that is active when the file opens is read.
                    Microsoft.Office.Interop.Excel.Worksheet sheets =
                        (Microsoft.Office.Interop.Excel.Worksheet)wb.ActiveSheet;
                    // Cell indexes below are relative to UsedRange, so row 1 means the range's top
                    // used row, which is not always sheet row 1.
                    Microsoft.Office.Interop.Excel.Range range = sheets.UsedRange;
                    // With fewer than four used columns no row is read and no message appears, but
                    // the workbook is still closed.
                    if (range.Columns.Count >= 4)//Excel phải có ít nhất 4 cột ( Mã hàng, số lượng, cước, chiết khấu )
                    {
                        Hashtable mahangloi = new Hashtable();
                        // Starting at 2 skips the header row; a used range of 11 rows gives 10
                        // data rows.
                        for (int index = 2; index <= range.Rows.Count; index++)
                        {
                            try
                            {
                                string mahang = "";
                                decimal soluong = 0;
                                decimal cuoc = 0;
                                decimal chieckhau = 0;
                                VatTuHangHoa vthh = null;
                                try
                                {
                                    // The code comes from column 2 through Text, the cell's
                                    // displayed string; a failure leaves it empty.
                                    mahang = ((object)(range.Cells[index, 2] as Microsoft.Office.Interop.Excel.Range).Text).ToString().Trim();
                                }
                                catch (Exception eee)
                                {
                                }
                                try
                                {
                                    // The numbers come from Value2. An empty cell gives null, so
                                    // ToString throws, the empty catch swallows it and the value
                                    // stays 0; text that does not parse also leaves 0.
                                    soluong = Convert.ToDecimal(((object)(range.Cells[index, 3] as Microsoft.Office.Interop.Excel.Range).Value2).ToString().
                                        Trim());
                                }
                                catch (Exception eee)
                                {

                                }
                                try
                                {
                                    // Column 4 is cuoc and column 5 is the discount, both with the
                                    // same fallback to 0.
                                    cuoc = decimal.Parse(((object)(range.Cells[index, 4] as Microsoft.Office.Interop.Excel.Range).Value2).ToString().Trim());

                                }
                                catch (Exception eee)
                                {


                                }

                                try
                                {
                                    chieckhau = decimal.Parse(((object)(range.Cells[index, 5] as Microsoft.Office.Interop.Excel.Range).Value2).ToString().Trim());

                                }
                                catch (Exception eee)
                                {


                                }

                                //Lấy VTHH trong CSDL

                                try
                                {
                                    // A failed lookup is swallowed, so vthh stays null and the
                                    // code goes to the missing list below.
                                    vthh = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", mahang);
                                }
                                catch (Exception eee)
                                {
                                }
                                // A blank code is reported only when both quantity and cuoc are
                                // nonzero. The row number shown is index - 2, so range row 5 is
                                // reported as row 3. The continue keeps the row out of the missing
                                // list.
                                if (mahang == "" && soluong != 0 && cuoc != 0)
                                {
                                    MessageBox.Show(string.Format("Mã hàng ở dòng số {0} không hợp lệ", index - 2));
                                    continue;
                                }
                                if (mahang != "" && vthh != null)
                                {
                                    // Each matching spreadsheet row adds its own new item row, so
                                    // a code that appears twice gives two rows.
                                    DataRow dataRow1 = this._ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.NewRow();
                                    dataRow1["VatTuHangHoa1ID"] = vthh.ID;
                                    dataRow1["Value1"] = soluong;
                                    dataRow1["Value4"] = cuoc;
                                    dataRow1["Value8"] = chieckhau;
                                    // On import, the spreadsheet's freight goes into Value4 and
                                    // the item's GiaBia goes into Value12. The export reads
                                    // Value4 as its freight column, so the two column mappings
                                    // match.
                                    dataRow1["Value12"] = vthh.GiaBia;
                                    // Adding the row raises the table's RowChanged event, so the
                                    // handlers attached in Edit or Reset run once per imported
                                    // row.
                                    this._ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Rows.Add(dataRow1);
                                }
                                else
                                {
                                    // Keying the Hashtable by code keeps one entry per unknown
                                    // code; blank codes from empty rows also land here.
                                    if (!mahangloi.ContainsKey(mahang))
                                        mahangloi.Add(mahang, null);
                                }
                            }
                            catch (SqlException err1)
                            {
                                // A SqlException raised outside the inner catches is turned into a
                                // CustomException, which stops the import but keeps the rows
                                // already added.
                                throw new CustomException(CustomException.GetSqlExceptionMessage(err1));
                            }
                            catch (Exception err)
                            {
                                // A CustomException passes unchanged and any other error is
                                // rewrapped, so either one stops the loop after the rows already
                                // added.
                                if (err is CustomException)
                                    throw err;
                                throw new Exception(err.Message);
                            }
                        }
                        // Blank keys are dropped, and the rest are joined as "A1; B2; ". Hashtable
                        // enumeration order is not insertion order, so the list may not follow
                        // sheet order.
                        string dsMaLoi = "";
                        foreach (DictionaryEntry maLoi in mahangloi)
                            if ((string)maLoi.Key != "") dsMaLoi += maLoi.Key + "; ";
                        if (dsMaLoi != "")
                            MessageBox.Show(string.Format("Các mã hàng sau không có trong danh mục: {0}", dsMaLoi));
                    }
                    // The workbook is closed, and the Excel application quit and released, only
                    // when the used range is read without an exception.
                    wb.Close(false, path, true);
                    // Quit closes the Excel process that this import started, and the COM wrapper
                    // is then released.
                    _Excel.Quit();
                    if (System.Runtime.InteropServices.Marshal.IsComObject(_Excel))
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(_Excel);
                }
            }
            catch (SqlException err1)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(err1));
            }
            catch (Exception err)
            {
                if (err is CustomException) throw err;
                throw new Exception(err.Message);
            }
            finally
            {
                // FillTongCong recalculates the totals after an import, a cancel or a failure.
                FillTongCong();
                FrmProgressBar.FinishShowProgress();
            }
        }
        /// <summary>
        /// Non-admin users may edit an invoice only within the configured number of days. The
        /// method then calls BoGhiSo on the invoice, attaches the change handlers to its first
        /// dependent item table and puts the form in Modifying state.
        /// </summary>
        private void Edit()
        {
            try
            {
                if (Config.SoNgayDuocPhepSuaHoaDon > 0)
                {
                    // SupAdmin and any user with "Admin" as a RoleList key or value skip the date
                    // check.
                    if (User.CurUser.UserName != "SupAdmin" && !User.CurUser.RoleList.ContainsKey("Admin") &&
                        !User.CurUser.RoleList.ContainsValue("Admin"))
                    {
                        // Only the date parts are compared.
                        DateTime datecheck = _ChungTu.Ngay.Date;
                        DateTime datetoday = DateTime.Now.Date;
                        // With a period of 3 and an invoice dated the 10th, the limit is the 13th:
                        // editing is refused from the 14th on and allowed on the 13th.
                        if (datecheck.AddDays(GeneralLibs.Config.SoNgayDuocPhepSuaHoaDon) < datetoday)
                        {
                            throw new CustomException(
                                String.Format(
                                    "Hạn sửa lại hóa đơn - chứng từ là {0} ngày. Hóa đơn - chứng từ này đã hết hạn. Liên hệ với quản lý để biết thêm thông tin.",
                                    GeneralLibs.Config.SoNgayDuocPhepSuaHoaDon), ExceptionType.GeneralUserError);
                        }
                    }
                }
                else if (Config.SoNgayDuocPhepSuaHoaDon == 0)
                {
                    if (User.CurUser.UserName != "SupAdmin" && !User.CurUser.RoleList.ContainsKey("Admin") &&
                        !User.CurUser.RoleList.ContainsValue("Admin"))
                    {
                        DateTime datecheck = _ChungTu.Ngay.Date;
                        DateTime datetoday = DateTime.Now.Date;
                        // When the period is zero, an invoice can be edited on its own date only.
                        // A negative period matches neither branch, so it skips the date check for
                        // everyone.
                        if (datecheck.AddDays(GeneralLibs.Config.SoNgayDuocPhepSuaHoaDon) < datetoday)
                        {
                            throw new CustomException(
                                String.Format(
                                    "Hạn sửa lại hóa đơn - chứng từ là {0} ngày. Hóa đơn - chứng từ này đã hết hạn. Liên hệ với quản lý để biết thêm thông tin.",
                                    GeneralLibs.Config.SoNgayDuocPhepSuaHoaDon), ExceptionType.GeneralUserError);
                        }
                    }
                }

                FrmProgressBar.StartShowProgress();
                // BoGhiSo runs before the handlers are attached and the state changes, so if it
                // throws, the form keeps its current state.
                _ChungTu.BoGhiSo();
                // The handlers are added with += and are not removed in this method, so each Edit
                // call on the same voucher adds one more subscription.
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.ColumnChanged +=
                    new System.Data.DataColumnChangeEventHandler(DataTable_ColumnChanged);
                this._ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowChanged +=
                    new DataRowChangeEventHandler(DataTable_RowChanged);
                this._ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowDeleted +=
                    new DataRowChangeEventHandler(DataTable_RowDeleted);
                // Clearing the item combo leaves no item selected when editing starts.
                cmbMaHang.EditValue = null;
                SetEditState(EditState.Modifying);
            }
            catch (SqlException sqlError)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlError));
            }
            catch (Exception err)
            {
                if (err is CustomException)
                {
                    throw err;
                }
                throw new Exception(err.Message);
            }
            finally { FrmProgressBar.FinishShowProgress(); }
        }

        /// <summary>
        /// Replaces the form's invoice with a new blank retail invoice that has one new
        /// warehouse-issue dependent. A permission check comes first, and an unposted invoice can
        /// be saved or logged before it is dropped.
        /// </summary>
        private void Reset()
        {
            try
            {
                int countkhoanmuc = 0;

                // If the grid is not bound to a DataTable, the count stays 0 and both checks below
                // are skipped.
                if (customGridKhoanMuc.DataSource is DataTable)
                {
                    countkhoanmuc = (customGridKhoanMuc.DataSource as DataTable).Rows.Count;
                }
                bool thuchien = true;
                if ((_EditState == EditState.Modifying || _EditState == EditState.CreatingNew) && countkhoanmuc > 0)
                {
                    // The password prompt applies only when the setting is KhongDuocPhep and the
                    // invoice being edited or created already has items.
                    if (GeneralLibs.Config.MoXoaHangCanQuetThe == DuocPhepMoXoaHangCanQuetThe.KhongDuocPhep)
                    {
                        if (User.CurUser.RoleList.Contains("Admin") || User.CurUser.UserName == "SupAdmin")
                        {
                            thuchien = true;
                        }
                        else
                        {
                            FrmVerifiedPassword verified = new FrmVerifiedPassword();
                            // Any result other than OK, including closing the dialog, stops the
                            // reset and leaves the current invoice untouched.
                            thuchien = (verified.ShowDialog() == System.Windows.Forms.DialogResult.OK);
                        }
                    }
                    else
                    {
                        thuchien = true;
                    }
                }
                if (thuchien == false)
                {
                    return;
                }

                if (GeneralLibs.Config.KiemTraHoaDonBanLeKhongLuu == KiemTraHoaDonBanLeKhongLuu.KhongDuocPhep)
                {
                    // The unsaved-invoice prompt appears only when the setting is KhongDuocPhep
                    // and the invoice is not posted (GhiSo is false) and has items.
                    if ((!_ChungTu.GhiSo) && countkhoanmuc > 0)
                    {
                        if (MessageBox.Show("Chứng từ này chưa ghi sổ. Bạn có muốn ghi sổ không?", "Cảnh báo",
                                            MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            // A failed save keeps the current invoice on screen.
                            if (!Save()) return;
                        }
                        else
                        {
                            // Declining the save writes a usage-log entry with the number, the
                            // total and the item names joined by " | ", then drops the invoice.
                            ChungTu chungTu = this._ChungTu.DanhSachChungTuPhuThuoc[0];
                            string name = "";
                            foreach (KhoanMucChungTu khoanMucChungTu in chungTu.DanhSachKhoanMuc)
                            {
                                VatTuHangHoa vatTuHangHoa =
                                    DanhMucVatTuHangHoa.Instance.GetByID(khoanMucChungTu.VatTuHangHoa1ID);
                                if (vatTuHangHoa != null)
                                {
                                    name += vatTuHangHoa.Ten + " | ";
                                }
                            }
                            NhatKySuDung.Insert2DB("Xóa ",
                                                    string.Format("HĐBL: {0}, Thành tiền = {1} VNĐ (Gồm: {2}) mà không lưu",
                                                                  txtSo.Text.Trim(), txtTongSoTien.Text.Trim(), name));
                        }
                    }
                }
                FrmProgressBar.StartShowProgress();

                // The default customer is looked up by the name "Khách lẻ"; if none is found, the
                // combo keeps its previous customer.
                DoiTuongNghiepVu defaultDefaultDoiTuongNghiepVu =
                    DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().GetByTen("Khách lẻ");
                if (defaultDefaultDoiTuongNghiepVu != null)
                {
                    this.cmbDoiTuong.EditValue = defaultDefaultDoiTuongNghiepVu.ID;
                }
                cmbMaHang.Focus();

                // _ChungTu is replaced here, so the old invoice survives only if it was saved
                // above.
                _ChungTu = _DanhSachChungTu.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe"));
                _ChungTu.LoadDanhSachChungTuPhuThuoc();
                ChungTu chungTuNew = _ChungTu.DanhSachChungTuPhuThuoc.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho"));
                chkThanhToanQuaThe.Checked = false;
                Store storeDefault = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                Kho khoDefault = null;
                // The dependent voucher gets a number only when the warehouse combo holds a Guid;
                // otherwise its So stays as CreateNew set it and khoDefault stays null.
                if (cmbKho.EditValue is Guid)
                {
                    khoDefault = DanhMucKho.Instance.GetByID((Guid)cmbKho.EditValue);
                    // In VALRAREL stores the dependent number is the warehouse code plus "PXBL",
                    // or "PNBL" under the PhieuNhapKho type ID when the warehouse is not found.
                    if (storeDefault.Ten.ToUpper().Contains("VALRAREL"))
                    {
                        if (khoDefault != null)
                            chungTuNew.So =
                                GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho").ID,
                                                               khoDefault.Ma + "PXBL", 7, true);
                        else
                            chungTuNew.So =
                                GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho").ID,
                                                               "PNBL", 7, true);
                    }
                    else
                    {
                        // In other stores a warehouse code such as "K01" gives the prefix
                        // "K01/XL/", and an unknown warehouse gives "XL" under the PhieuNhapKho
                        // type ID.
                        if (khoDefault != null)
                            chungTuNew.So =
                                GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho").ID,
                                                               khoDefault.Ma + "/XL/", 7, true);
                        else
                            chungTuNew.So =
                                GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho").ID,
                                                               "XL", 7, true);
                    }
                }
                _ChungTu.DanhSachChungTuPhuThuoc.Add(chungTuNew);
                chungTuNew.LoadKhoanMuc();
                // The grid shows chungTuNew's table while the handlers attach to
                // DanhSachChungTuPhuThuoc[0]; both are the same table when chungTuNew is first in
                // that list.
                this.customGridKhoanMuc.DataSource =
                    chungTuNew.DanhSachKhoanMuc.DataTable;

                this._ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.ColumnChanged +=
                   new System.Data.DataColumnChangeEventHandler(DataTable_ColumnChanged);
                this._ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowChanged +=
                    new DataRowChangeEventHandler(DataTable_RowChanged);
                this._ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowDeleted +=
                    new DataRowChangeEventHandler(DataTable_RowDeleted);
                cmbMaHang.EditValue = null;

                // For VALRAREL stores, the invoice number is prefixed with the warehouse code plus
                // "BL" when a warehouse is known. All other stores use the default numbering.
                if (storeDefault.Ten.ToUpper().Contains("VALRAREL"))
                {
                    if (khoDefault != null)
                        this.txtSo.Text =
                            GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID,
                                                           khoDefault.Ma + "BL", 7, true);
                    else
                        this.txtSo.Text =
                            GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);
                }
                else
                {
                    this.txtSo.Text =
                        GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);
                }
                // The new date comes from CommonLib.GetSystemDateTime, while Edit compares dates
                // against DateTime.Now.
                this.dateNgay.EditValue = CommonLib.GetSystemDateTime();
                // The totals are set to decimal zeros, so CheckTienThuaThieu sees decimals and
                // returns true for an empty invoice (0 >= 0).
                this.txtTongSoLuong.EditValue = 0m;
                this.txtTongChietKhau.EditValue = 0m;
                this.txtTongGiaBia.EditValue = 0m;
                this.txtTongSoTien.EditValue = 0m;
                this.txtSoTienKhachDua.EditValue = 0m;
                this.txtSoTienTraLai.EditValue = 0m;
                this._ChungTu.GhiSo = false;
                // The state changes only after the new voucher, the bindings and the number are in
                // place.
                SetEditState(EditState.CreatingNew);


                FrmProgressBar.FinishShowProgress();
            }
            catch (SqlException err1)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(err1));
            }
            catch (Exception err)
            {
                if (err is CustomException)
                {
                    throw err;
                }
                throw new Exception(err.Message);
            }

        }
        /// <summary>
        /// The &amp;&amp; short-circuits, so outside CreatingNew and Modifying nothing is saved or
        /// printed, and Print runs only when Save returns true.
        /// </summary>
        protected void SaveAndPrint()
        {
            try
            {
                if ((_EditState == EditState.CreatingNew || _EditState == EditState.Modifying) && Save())
                {
                    Print();
                }
            }
            catch (SqlException err1)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(err1));
            }
            catch (Exception err)
            {
                if (err is CustomException)
                {
                    throw err;
                }
                throw new Exception(err.Message);
            }

        }
        /// <summary>
        /// Errors from Save or from printing are converted in the same way as in the other methods.
        /// </summary>
        protected void SaveAndPrintForeignLanguage()
        {
            try
            {
                // VALRAREL stores print the foreign-language invoice twice, and do so even without
                // saving when the form is not being edited. Other stores print once, and only
                // after a successful save.
                if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("VALRAREL"))
                {
                    if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                    {
                        // A failed save prints nothing.
                        if (Save())
                        {
                            PrintForeignLanguage(false);
                            PrintForeignLanguage(false);
                        }
                    }
                    else
                    {
                        PrintForeignLanguage(false);
                        PrintForeignLanguage(false);
                    }

                }
                else
                {
                    if ((_EditState == EditState.CreatingNew || _EditState == EditState.Modifying) && Save())
                    {
                        PrintForeignLanguage(false);
                    }
                }

            }
            catch (SqlException err1)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(err1));
            }
            catch (Exception err)
            {
                if (err is CustomException)
                {
                    throw err;
                }
                throw new Exception(err.Message);
            }

        }

        /// <summary>
        /// Returns true only when both the paid amount and the total are decimals and the paid
        /// amount covers the total; 200000 paid against 150000 gives true, as does an exact match.
        /// </summary>
        protected bool CheckTienThuaThieu()
        {
            try
            {
                // A null or non-decimal value in either box gives false.
                if (txtSoTienKhachDua.EditValue is decimal && txtTongSoTien.EditValue is decimal)
                {
                    if ((decimal)txtSoTienKhachDua.EditValue >= (decimal)txtTongSoTien.EditValue)
                        return true;
                    else
                        return false;
                }
                else
                    return false;

            }
            catch (SqlException err1)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(err1));
            }
            catch (Exception err)
            {
                if (err is CustomException)
                {
                    throw err;
                }
                throw new Exception(err.Message);
            }
        }

        /// <summary>
        /// Sets the same discount value on every item of a new invoice, based on the invoice total.
        /// </summary>
        private void KhuyenMaiTheoTongTienHoaDon()
        {
            try
            {
                Store storeSelectted = DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID);
                string storeSelecttedName = storeSelectted.Ten.ToUpper();
                // The method returns early unless the form is creating a new invoice and the
                // setting equals KhongDuocPhep.
                if (this._EditState != EditState.CreatingNew || GeneralLibs.Config.MoChietKhauTheoTongTienHoaDon != DuocPhepMoChietKhauTheoTongTienHoaDon.KhongDuocPhep)
                {
                    return;
                }
                decimal total = 0;
                // A total that is not a decimal counts as 0 and matches no tier.
                if (txtTongSoTien.EditValue != null && txtTongSoTien.EditValue is decimal)
                {
                    total = (decimal)txtTongSoTien.EditValue;
                }
                // From 500000 to 1000000 inclusive the tier is 5, above 1000000 up to 3000000 it
                // is 10. A total of exactly 1000000 gets 5 and 1000001 gets 10.
                if (500000 <= total && total <= 1000000)
                {
                    foreach (KhoanMucChungTu khoanMucChungTu in this._ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                    {
                        // Value8, which the import fills from the discount column and the export
                        // reads as chietkhau, is overwritten on every item. Totals below 500000 or
                        // above 3000000 leave it unchanged.
                        khoanMucChungTu.Value8 = 5;
                    }
                }
                    else if (1000000 < total && total <= 3000000)
                    {
                        foreach (KhoanMucChungTu khoanMucChungTu in this._ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                        {
                            khoanMucChungTu.Value8 = 10;
                        }
                    }
            }
            catch (Exception ex)
            {
                // The caught exception object is rethrown as it is, with no wrapping.
                throw ex;
            }
        }
    }
}
