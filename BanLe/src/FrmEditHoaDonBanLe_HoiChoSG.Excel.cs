/*
 * Builds and maintains a retail invoice on this form. It exports the invoice lines to Excel,
 * imports lines from a worksheet, unlocks a posted invoice for editing and resets the form to a
 * fresh invoice. It also saves and prints, checks whether the payment covers the total, and
 * applies a discount based on the invoice total. These methods share `_ChungTu` and its first
 * dependent document, `DanhSachChungTuPhuThuoc[0]`, whose `DanhSachKhoanMuc.DataTable` holds the
 * lines that imports add to and discounts change. `Reset` must run before lines are imported or
 * edited, because it creates that dependent document, binds its table to the grid and attaches the
 * row and column event handlers. `_EditState` decides whether saving, discounting and password
 * checks apply.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BasicForms;
using CustomControls;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using GeneralLibs;
using Lists;
using Vouchers;
using CustomSecurity;
using Microsoft.Office.Interop.Excel;
using DevExpress.XtraGrid;
using System.Data.SqlClient;
using DataTable = System.Data.DataTable;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_HoiChoSG : FrmBase
    {
        /// <summary>
        /// Writes one row per invoice line into the "MauNhapHoaDon" template table. The value order
        /// must match that table's column order: item code, quantity (Value1), unit price (Value4),
        /// price after discount (Value8).
        /// </summary>
        protected void ExportExcel()
        {
            // PreparingTableForExportExcel fills the data set with the named template tables, so
            // the tables read below are only as present as that helper makes them.
            DataSet ds = new DataSet();
            ExportToExcel.PreparingTableForExportExcel(ref ds);

            DataTable dtDanhMucHangHoa = ds.Tables["DanhMucHangHoa"];
            
            DataTable dt = ds.Tables["MauNhapHoaDon"];

            string vMaHangHoa = "";

            string vNhomHang = "";

            string vTenSanPham = "";

            string vTenPhanTinh = "";

            string vNamPhanTinh = "";

            string vTamTrinh = "";

            string vDVTDungThu = "";

            string vDVTToanBo = "";
            
            decimal vGiaBanLe = 0;

            decimal vSoLuong = 0;


            decimal vDonGia = 0;
            
            decimal vDonGiaSauCK = 0;

            decimal vGiaNhapGoc = 0;

            // Each grid row becomes one template row, and rows whose item id is not in the
            // catalogue are skipped without a message.
            foreach (DataRow r in _GridDataSouce.Rows)
            {
                VatTuHangHoa v1 = DanhMucVatTuHangHoa.Instance.GetByID((Guid)r["VatTuHangHoa1ID"]);

                if (v1 != null)
                {
                    vMaHangHoa = v1.Ma;
                    vNhomHang = DanhMucNhomVatTuHangHoa.Instance.GetByID(DanhMucVatTuHangHoa.Instance.GetByID((Guid)r["VatTuHangHoa1ID"]).NhomVatTuHangHoa.ID).Ma;
                    vTenSanPham = DanhMucVatTuHangHoa.Instance.GetByID((Guid)r["VatTuHangHoa1ID"]).Ten;
                    vGiaNhapGoc = (decimal)r["Value12"];
                    vSoLuong = (decimal)r["Value1"];
                    vDonGia = (decimal)r["Value4"];
                    vDonGiaSauCK = (decimal)r["Value8"];

                    try
                    {
                        // The row is added by position, so a template that gains or reorders
                        // columns would need this array to change with it.
                        dt.Rows.Add(new object[] { vMaHangHoa, vSoLuong, vDonGia, vDonGiaSauCK});
                    }
                    catch (Exception ex)
                    {
                        // Only the message of the failure is kept in the rethrown exception, so
                        // the first bad row stops the whole export.
                        throw new Exception(ex.Message);
                    }
                }
            }

            // The file name joins the invoice number, the business name and the customer text with
            // hyphens; number 15, business A and customer B give "15-A-B".
            string strFileName = string.Format("{0}-{1}-{2}", txtSo.Text, GeneralLibs.Config.TenDoanhNghiep, cmbDoiTuong.Text);

            try
            {

                // The progress window covers only the Excel write, and the finally block closes it
                // whether or not the export throws.
                FrmProgressBar.StartShowProgress();

                ExportToExcel.ExportDataToExcel(dt, strFileName);

            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }
        /// <summary>
        /// There are two layouts. Stores whose name contains the marker checked below use
        /// "KhoanMucChungTuDorriLia", which has no unit column. Every other store uses
        /// "KhoanMucChungTu" with the unit column after the name.
        /// </summary>
        protected void ExportExcelFullInfo()
        {
            DataSet ds = new DataSet();
            DataTable dt = null;
            if (!Lists.DanhMucStore.CurrentStore().Ten.ToUpper().Contains("VELRIDEX"))
            {
                ExportToExcel.PreparingTableForExportExcel(ref ds);
                // This layout takes eight values per row: code, name, unit, then Value1, Value12,
                // Value8, Value6 and Value7.
                dt = ds.Tables["KhoanMucChungTu"];
                string MaVatTuHangHoa = "";
                string TenVatTuHangHoa = "";
                string ThongTinThem = "";
                decimal Value1 = 0;
                decimal Value12 = 0;
                decimal Value8 = 0;
                decimal Value6 = 0;
                decimal Value7 = 0;
                foreach (DataRow r in _GridDataSouce.Rows)
                {
                    try
                    {
                        // The lookup result is used without a null check here, so an unknown item
                        // id throws inside the try, and the rewrapped error ends the export.
                        VatTuHangHoa v = DanhMucVatTuHangHoa.Instance.GetByID((Guid)r["VatTuHangHoa1ID"]);
                        MaVatTuHangHoa = v.Ma;
                        TenVatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID((Guid)r["VatTuHangHoa1ID"]).Ten;
                        ThongTinThem = v.DonViTinh;
                        Value1 = (decimal)r["Value1"];
                        Value12 = (decimal)r["Value12"];
                        Value8 = (decimal)r["Value8"];
                        Value6 = (decimal)r["Value6"];
                        Value7 = (decimal)r["Value7"];
                        dt.Rows.Add(MaVatTuHangHoa, TenVatTuHangHoa, ThongTinThem, Value1, Value12, Value8, Value6, Value7);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
                // A closing row puts the label in the name column and the invoice total
                // `_ChungTu.SoTienNT` in the last column, leaving every other cell empty.
                dt.Rows.Add(null, "Tổng:", null, null, null, null, null, _ChungTu.SoTienNT);
            }
            else
            {
                ExportToExcel.PreparingTableForExportExcel(ref ds);
                // Same loop as above but without the unit value, so each row has seven values and
                // the total row has one fewer leading null.
                dt = ds.Tables["KhoanMucChungTuDorriLia"];
                string MaVatTuHangHoa = "";
                string TenVatTuHangHoa = "";
                string ThongTinThem = "";
                decimal Value1 = 0;
                decimal Value12 = 0;
                decimal Value8 = 0;
                decimal Value6 = 0;
                decimal Value7 = 0;
                foreach (DataRow r in _GridDataSouce.Rows)
                {
                    try
                    {
                        VatTuHangHoa v = DanhMucVatTuHangHoa.Instance.GetByID((Guid)r["VatTuHangHoa1ID"]);
                        MaVatTuHangHoa = v.Ma;
                        TenVatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID((Guid)r["VatTuHangHoa1ID"]).Ten;
                        Value1 = (decimal)r["Value1"];
                        Value12 = (decimal)r["Value12"];
                        Value8 = (decimal)r["Value8"];
                        Value6 = (decimal)r["Value6"];
                        Value7 = (decimal)r["Value7"];
                        dt.Rows.Add(MaVatTuHangHoa, TenVatTuHangHoa, Value1, Value12, Value8, Value6, Value7);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
                dt.Rows.Add(null, "Tổng:", null, null, null, null, _ChungTu.SoTienNT);
            }
            // The partner name for the header comes from the invoice's `DoiTuongNghiepVu1ID`.
            DoiTuongNghiepVu doiTunhNghiepVu = DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID);
            
            string strFileName = string.Format("{0}-{1}-{2}", txtSo.Text, GeneralLibs.Config.TenDoanhNghiep, cmbDoiTuong.Text);
            // Three header lines go above the table: the voucher type name in upper case, the
            // number with the date formatted by ToVnFormat, and the partner name.
            string[] infoHeader = { Lists.DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten.ToUpper(), string.Format("Số: {0} - Ngày: {1}", _ChungTu.So, _ChungTu.Ngay.ToVnFormat()), string.Format("Đối tác: {0}", doiTunhNghiepVu.Ten) };
            try
            {

                FrmProgressBar.StartShowProgress();

                ExportToExcel.ExportDataToExcel(infoHeader, dt, strFileName);

            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }
        /// <summary>
        /// Imports invoice lines from the active sheet of a chosen workbook and appends them to the
        /// first dependent document's line table. Sheet row 1 is treated as a header, and columns B
        /// to E hold code, quantity, unit price and discount.
        /// </summary>
        private void ReadFromExcel()
        {
            try
            {
                OpenFileDialog ofdFileName = new OpenFileDialog();
                ofdFileName.Filter = "Excel file|*.xlsx;*.xls";
                // Cancelling the dialog skips the import, but the outer finally still recalculates
                // totals and closes the progress window.
                if (ofdFileName.ShowDialog() == DialogResult.OK)
                {

                    FrmProgressBar.StartShowProgress();

                    string filepath = ofdFileName.FileName;

                    ApplicationClass app = new ApplicationClass();
                    Workbook wb = null;
                    try
                    {
                    // The workbook opens read-only, and the finally block below closes it without
                    // saving and quits the Excel instance on every path.
                    wb = app.Workbooks.Open(filepath, 0, true, 5, "", "", true, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0);
                    Worksheet sheet = (Worksheet)wb.ActiveSheet;
                    Range currentRange = sheet.UsedRange;
                    
                    // Fewer than four used columns imports nothing; the discount column E may be
                    // absent, in which case its value stays 0.
                    if (currentRange.Columns.Count >= 4)
                    {
                        Hashtable arrayHashMaHangHoaKhongHopLe = new Hashtable();
                        // Rows start at 2 to skip the header, and UsedRange.Rows.Count sets the
                        // last row read.
                        for (int i = 2; i <= currentRange.Rows.Count; i++)
                        {
                            try
                            {
                                string vMaHangHoa = "";

                                decimal vSoLuong = 0;

                                decimal vDonGia = 0;

                                decimal ck = 0;

                                VatTuHangHoa v = null;

                                // Each cell is read in its own try, so an unreadable or
                                // non-numeric cell keeps its default ("" or 0) instead of dropping
                                // the whole row.
                                try
                                {
                                    vMaHangHoa = ((currentRange.Cells[i, 2] as Range).Text).ToString().Trim();
                                }
                                catch (Exception ex)
                                {
                                }

                                try
                                {
                                    // Value2 returns the raw cell value rather than the displayed
                                    // text, so a formatted number such as "1,000" still converts
                                    // from its numeric value.
                                    vSoLuong = System.Convert.ToDecimal(((currentRange.Cells[i, 3] as Range).Value2).ToString().Trim());
                                }
                                catch (Exception ex)
                                {

                                }

                                try
                                {
                                    vDonGia = decimal.Parse(((currentRange.Cells[i, 4] as Range).Value2).ToString().Trim());
                                }
                                catch (Exception ex)
                                {
                                }

                                try
                                {
                                    ck = decimal.Parse(((currentRange.Cells[i, 5] as Range).Value2).ToString().Trim());
                                }
                                catch (Exception ex)
                                {
                                }

                                try
                                {
                                    v = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", vMaHangHoa);
                                }
                                catch (Exception ex)
                                {
                                }


                                // A row with no code but a nonzero quantity and price is reported
                                // and skipped; the message shows i - 2, so sheet row 5 is reported
                                // as row 3.
                                if (vMaHangHoa == "" && vSoLuong != 0 && vDonGia != 0)
                                {
                                    System.Windows.Forms.MessageBox.Show(string.Format("Mã hàng ở dòng số {0} không hợp lệ", i - 2));
                                    continue;
                                }



                                // A line is added only when the code is non-empty and matches a
                                // catalogue item by its Ma property.
                                if (vMaHangHoa != "" && v != null)
                                {
                                    DataRow rNew = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.NewRow();

                                    rNew["VatTuHangHoa1ID"] = v.ID;

                                    rNew["Value1"] = vSoLuong;

                                    rNew["Value4"] = vDonGia;

                                    rNew["Value8"] = ck;

                                    // The cover price comes from the catalogue, not from the
                                    // sheet.
                                    rNew["Value12"] = v.GiaBia;

                                    // Adding the row raises the table's RowChanged event that
                                    // Reset attached, so those handlers run once for each imported
                                    // line.
                                    _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Rows.Add(rNew);
                                }
                                else
                                {
                                    // Codes that do not match, including the empty code of blank
                                    // rows, are gathered once each; a duplicate is not added
                                    // twice.
                                    if (!arrayHashMaHangHoaKhongHopLe.ContainsKey(vMaHangHoa)) arrayHashMaHangHoaKhongHopLe.Add(vMaHangHoa, null);
                                }
                            }
                            catch (SqlException ex)
                            {
                                // SQL errors become a CustomException carrying the message from
                                // GetSqlExceptionMessage; a CustomException passes through
                                // unchanged, and any other error is rewrapped with its message
                                // only.
                                throw new GeneralLibs.CustomException(GeneralLibs.CustomException.GetSqlExceptionMessage(ex));
                            }

                            catch (Exception ex)
                            {
                                if (ex is GeneralLibs.CustomException) throw ex;
                                throw new Exception(ex.Message);
                            }
                        }
                    }

                    }
                    finally
                    {
                        if (wb != null) wb.Close(false, filepath, true);
                        app.Quit();
                    }

                }
            }
            catch (SqlException ex)
            {
                throw new GeneralLibs.CustomException(GeneralLibs.CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException) throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                // Totals are recalculated after every import attempt, including failed or
                // cancelled ones, so the summary boxes match whatever rows were added.
                FillTongCong();
                FrmProgressBar.FinishShowProgress();
            }

        }
        /// <summary>
        /// Unposts the current invoice and switches the form to modifying, after a check on the
        /// invoice's age. Admins skip that check.
        /// </summary>
        private void Edit()
        {
            try
            {
                // Both branches apply the same rule, so a limit of zero or more is enforced, while
                // a negative limit means no age check at all.
                if (Config.SoNgayDuocPhepSuaHoaDon > 0)
                {
                    // A user counts as admin when the user name matches the literal or "Admin"
                    // appears as a key or a value of RoleList.
                    if (User.CurUser.UserName != "SupAdmin" && !User.CurUser.RoleList.ContainsKey("Admin") && !User.CurUser.RoleList.ContainsValue("Admin"))
                    {
                        DateTime NgayChungTu = _ChungTu.Ngay.Date;

                        DateTime NgayHienTai = DateTime.Now.Date;

                        // Dates are compared without time. With a limit of 3, an invoice from the
                        // 10th is still editable on the 13th (13 < 13 is false) but not on the
                        // 14th; a limit of 0 allows only same-day edits.
                        if (NgayChungTu.AddDays(Config.SoNgayDuocPhepSuaHoaDon) < NgayHienTai)
                        {
                            throw new GeneralLibs.CustomException(string.Format("Hạn sửa lại hóa đơn - chứng từ là {0} ngày. Hóa đơn - chứng từ này đã hết hạn. Liên hệ với quản lý để biết thêm thông tin.", Config.SoNgayDuocPhepSuaHoaDon), GeneralLibs.ExceptionType.GeneralUserError);
                        }
                    }
                }
                else if (Config.SoNgayDuocPhepSuaHoaDon == 0)
                {
                    if (User.CurUser.UserName != "SupAdmin" && !User.CurUser.RoleList.ContainsKey("Admin") && !User.CurUser.RoleList.ContainsValue("Admin"))
                    {
                        DateTime NgayChungTu = _ChungTu.Ngay.Date;

                        DateTime NgayHienTai = DateTime.Now.Date;

                        if (NgayChungTu.AddDays(Config.SoNgayDuocPhepSuaHoaDon) < NgayHienTai)
                        {
                            throw new GeneralLibs.CustomException(string.Format("Hạn sửa lại hóa đơn - chứng từ là {0} ngày. Hóa đơn - chứng từ này đã hết hạn. Liên hệ với quản lý để biết thêm thông tin.", Config.SoNgayDuocPhepSuaHoaDon), GeneralLibs.ExceptionType.GeneralUserError);
                        }
                    }
                }
                FrmProgressBar.StartShowProgress();

                // Posting is undone before the state changes, so the invoice is unposted even
                // though Save has not run yet.
                _ChungTu.BoGhiSo();
                cmbMaHang.EditValue = null;

                SetEditState(EditState.Modifying);
            }
            catch (SqlException ex)
            {
                throw new GeneralLibs.CustomException(GeneralLibs.CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException) throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }
        /// <summary>
        /// Replaces the current invoice with a new blank retail invoice and its dependent stock
        /// issue document. When the current invoice has unsaved lines, it may first ask for a
        /// password and offer to save.
        /// </summary>
        private void Reset()
        {
            try
            {
                int dem = 0;
                // `dem` counts the grid's current rows; a grid bound to anything other than a
                // DataTable counts as empty.
                if (customGridKhoanMuc.DataSource is DataTable)
                    dem = (customGridKhoanMuc.DataSource as DataTable).Rows.Count;
                bool chophep = true;
                // A password is needed only when lines exist in an editable state and the config
                // forbids removing scanned lines; admins and the named user are exempt.
                if ((_EditState == EditState.Modifying || _EditState == EditState.CreatingNew) && dem > 0)
                {
                    if (Config.MoXoaHangCanQuetThe == DuocPhepMoXoaHangCanQuetThe.KhongDuocPhep)
                    {
                        if (User.CurUser.RoleList.Contains("Admin") || User.CurUser.UserName == "SupAdmin")
                        {
                            chophep = true;
                        }
                        else
                        {
                            FrmVerifiedPassword f = new FrmVerifiedPassword();
                            if (f.ShowDialog() == DialogResult.OK)
                                chophep = true;
                            else
                                chophep = false;
                        }
                    }
                    else
                    {
                        chophep = true;
                    }
                }

                if (!chophep) return;
                // The prompt appears only for an unposted invoice that has lines and only when the
                // config enables the check.
                if (GeneralLibs.Config.KiemTraHoaDonBanLeKhongLuu == KiemTraHoaDonBanLeKhongLuu.DuocPhep && !_ChungTu.GhiSo && dem > 0)
                {
                    if (MessageBox.Show("Chứng từ này chưa ghi sổ. Bạn có muốn ghi sổ không?", "Cảnh báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        if (!Save())
                        {
                            // If the user chooses to save and Save fails, the reset stops and the
                            // current invoice stays on screen.
                            return;
                        }
                    }
                    else
                    {
                        ChungTu chtl = _ChungTu.DanhSachChungTuPhuThuoc[0];

                        string ttin = "";

                        foreach (KhoanMucChungTu km in chtl.DanhSachKhoanMuc)
                        {
                            VatTuHangHoa vt = DanhMucVatTuHangHoa.Instance.GetByID(km.VatTuHangHoa1ID);
                            if (vt != null)
                            {
                                ttin += vt.Ten + " | ";
                            }
                        }

                        // Declining to save logs the discarded invoice's number, total and item
                        // names to the usage journal before the data is replaced.
                        NhatKySuDung.Insert2DB("Xóa ", string.Format("HĐBL: {0}, Thành tiền = {1} VNĐ (Gồm: {2}) mà không lưu", txtSo.Text.Trim(), txtTongSoTien.Text.Trim(), ttin));
                    }
                }

                FrmProgressBar.StartShowProgress();
                // The customer defaults to the customer named "Khách lẻ" when one exists;
                // otherwise the previous selection stays.
                DoiTuongNghiepVu kh1 = DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().GetByTen("Khách lẻ");
                if (kh1 != null)
                {
                    cmbDoiTuong.EditValue = kh1.ID;
                }

                cmbMaHang.Focus();

                // The new invoice replaces `_ChungTu`, so every later step, and the other methods,
                // work on this new document.
                _ChungTu = _DanhSachChungTu.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe"));

                _ChungTu.LoadDanhSachChungTuPhuThuoc();

                ChungTu chtl1 = _ChungTu.DanhSachChungTuPhuThuoc.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho"));

                chkThanhToanQuaThe.Checked = false;

                Store store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                Kho kho = null;
                // The stock document number is set only when a warehouse Guid is selected; the
                // store name marker picks between the two number prefix schemes.
                if (cmbKho.EditValue is Guid)
                {
                    kho = DanhMucKho.Instance.GetByID((Guid)cmbKho.EditValue);
                    if (store.Ten.ToUpper().Contains("VALRAREL"))
                        if (kho != null)
                            chtl1.So = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho").ID, kho.Ma + "PXBL",7, true);
                        else
                            chtl1.So = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho").ID, kho.Ma + "PNBL", 7, true);
                    else
                        if (kho != null)
                            chtl1.So = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho").ID, kho.Ma + "/XL/",7, true);
                        else
                            chtl1.So = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho").ID, "XL",7, true);
                }

                // The dependent document is added before its lines load, so
                // `DanhSachChungTuPhuThuoc[0]` below refers to `chtl1`.
                _ChungTu.DanhSachChungTuPhuThuoc.Add(chtl1);
                chtl1.LoadKhoanMuc();
                customGridKhoanMuc.DataSource = chtl1.DanhSachKhoanMuc.DataTable;

                // The handlers are attached to the new table; without them, edits to lines on this
                // invoice would not reach the code that handles column and row changes.
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.ColumnChanged += new DataColumnChangeEventHandler(DataTable_ColumnChanged);
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowChanged += new DataRowChangeEventHandler(DataTable_RowChanged);
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowDeleted += new DataRowChangeEventHandler(DataTable_RowDeleted);


                cmbMaHang.EditValue = null;
                string pKy = CommonLib.TaoTienToSoPhieuTheoChuan("BL");
                if (store.Ten.ToUpper().Contains("VALRAREL"))
                {
                    // With the marker store and a selected warehouse, the invoice number uses the
                    // warehouse code plus "BL" as prefix; every other case uses the default
                    // numbering for the voucher type.
                    if (kho != null) txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, kho.Ma + "BL",7, true);
                    else
                        txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);
                }
                else
                    txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);

                dateNgay.EditValue = CommonLib.GetSystemDateTime();
                txtTongSoLuong.EditValue = 0;
                txtTongChietKhau.EditValue = 0m;
                txtTongGiaBia.EditValue = 0;

                txtTongSoTien.EditValue = 0;

                txtSoTienKhachDua.EditValue = 0;
                txtTienTruThuong.EditValue = 0;
                txtSoTienTraLai.EditValue = 0;

                // The new invoice starts unposted, which the unsaved-invoice prompt above relies
                // on the next time the form resets.
                _ChungTu.GhiSo = false;

                // Reset Thông tin thẻ thành viên
                txtTheThanhVienPassword.Text = "";
                cmbTheThanhVien.EditValue = 0;
                cmbTheThanhVien.Text = "";
                lblMaThe.Text = "";
                lblHoTen.Text = "";
                lblDienThoai.Text = "";
                lblCMND.Text = "";
                chkTruDiemTichLuy.Checked = false;
                chkTruDiemTichLuy.Visible = false;
                // The state is set after the fields are cleared, so anything tied to the state
                // change sees the blank invoice.
                SetEditState(EditState.CreatingNew);
                FrmProgressBar.FinishShowProgress();
            }
            catch (SqlException ex)
            {
                throw new GeneralLibs.CustomException(GeneralLibs.CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Saves only in the new or modifying state and prints only if Save reports success; in any
        /// other state nothing happens.
        /// </summary>
        protected void SaveAndPrint()
        {
            try
            {
                if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                {
                    if (Save()) Print();
                }
            }
            catch (SqlException ex)
            {
                throw new GeneralLibs.CustomException(GeneralLibs.CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Prints with the foreign-language layout. The marker store gets two copies and can print
        /// without saving when not editing; other stores print one copy and only after a successful
        /// save.
        /// </summary>
        protected void SaveAndPrintForeignLanguage()
        {
            try
            {
                if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("VALRAREL"))
                {
                    if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                    {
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
                    if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                    {
                        if (Save())
                            PrintForeignLanguage(false);
                    }
                }
            }
            catch (SqlException ex)
            {
                throw new GeneralLibs.CustomException(GeneralLibs.CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Returns whether the rounded sum of cash given and the second payment box covers the
        /// rounded invoice total. Example: a total of 100000.4 rounds to 100000 and a payment of
        /// 99999.6 rounds to 100000, so the result is true.
        /// </summary>
        protected bool CheckTienThuaThieu()
        {
            try
            {
                decimal ck1 = 0, tienmat1 = 0, tienthe1 = 0;
                ck1 = GeneralLibs.CommonLib.ConvertToDecimal(txtTongSoTien.EditValue);

                tienmat1 = GeneralLibs.CommonLib.ConvertToDecimal(txtSoTienKhachDua.EditValue);

                tienthe1 = GeneralLibs.CommonLib.ConvertToDecimal(txtTienTruThuong.EditValue);

                // Math.Round on decimal rounds halves to the even neighbour, so 0.5 becomes 0 and
                // 1.5 becomes 2 before the comparison.
                if (Math.Round(tienmat1 + tienthe1, 0) >= Math.Round(ck1, 0)) return true;
                else return false;
            }
            catch (Exception ex)
            {
                // When conversion fails, the error is shown and logged, and the method falls
                // through to a second check that compares cash alone against the total.
                FrmExceptionNotifier.ShowAndLog(ex);

            }

            try
            {
                // The fallback succeeds only when both editors hold boxed decimals; any other
                // value type returns false.
                if (txtSoTienKhachDua.EditValue is decimal && txtTongSoTien.EditValue is decimal)
                {
                    if (Math.Round((decimal)txtSoTienKhachDua.EditValue, 0) >= Math.Round((decimal)txtTongSoTien.EditValue, 0)) return true;
                    else return false;
                }
                else return false;
            }
            catch (SqlException ex)
            {
                throw new GeneralLibs.CustomException(GeneralLibs.CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Sets the discount field Value8 on every line of the first dependent document from the
        /// invoice total, and only while a new invoice is being created.
        /// </summary>
        void KhuyenMaiTheoTongTienHoaDon()
        {
            try
            {
                Store store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                string s1 = store.Ten.ToUpper();
                if (_EditState != EditState.CreatingNew) return;
                // The discount is applied only when the config value equals KhongDuocPhep; any
                // other setting leaves the lines unchanged.
                if (GeneralLibs.Config.MoChietKhauTheoTongTienHoaDon == DuocPhepMoChietKhauTheoTongTienHoaDon.KhongDuocPhep)
                {

                    decimal val = 0;
                    // A total that is null or not a boxed decimal counts as 0, which falls below
                    // both bands.
                    if (txtTongSoTien.EditValue != null && txtTongSoTien.EditValue is decimal) val = (decimal)txtTongSoTien.EditValue;
                    // The bands are 500000 to 1000000 inclusive for 5, and above 1000000 up to
                    // 3000000 for 10. So 1000000 gives 5, 1000001 gives 10, and 3000001 or 499999
                    // leaves Value8 as it was.
                    if ((new decimal(500000) <= val) && (val <= new decimal(1000000)))
                    {
                        foreach (KhoanMucChungTu km in _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                        {
                            km.Value8 = new decimal(5);
                        }
                    }
                    else if (new decimal(1000000) < val && val <= new decimal(3000000))
                    {
                        foreach (KhoanMucChungTu km in _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                        {
                            km.Value8 = new decimal(10);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
