/*
 * Exports a retail sales invoice's lines to Excel and imports them back, and runs the form's edit,
 * reset, save-and-print, payment-check and order-total discount steps. All of these work on the
 * invoice in _ChungTu, whose first dependent document holds the line items in a DataTable. The
 * export methods read rows from _GridDataSouce into tables prepared by GeneralLibs.ExportToExcel
 * and hand them to its export call. The import appends rows to the dependent's line table and then
 * recalculates totals with FillTongCong. Edit and Reset attach the ColumnChanged, RowChanged and
 * RowDeleted handlers to that table and end by switching the form's edit state. Most methods wrap
 * failures the same way: a SqlException becomes a CustomException with a database message, a
 * CustomException passes through, and anything else is rethrown as a plain Exception carrying only
 * the message.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using Lists;
using ListForms;
using BasicForms;
using CustomControls;
using GeneralLibs;
using Vouchers;
using CustomSecurity;
using System.Xml.XPath;
using Excel = Microsoft.Office.Interop.Excel;
using System.Runtime.InteropServices;
namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_TheThanhVien_Hybrid_ChietKhau_VNPAY : FrmBase
    {
        /// <summary>
        /// Builds the import-template table with one row per grid line whose item lookup is not
        /// null, and exports it. Each row holds the item code, Value1, Value4 and Value8, the same
        /// row fields ReadFromExcel fills from sheet columns 2 to 5. Lines whose item lookup gives
        /// null are skipped silently. A line whose VatTuHangHoa1ID holds DBNull fails the Guid cast
        /// and stops the export.
        /// </summary>
        protected void ExportExcel()
        {


            DataSet _DataSet = new DataSet();
            // PreparingTableForExportExcel fills the empty DataSet with named tables. The lookups
            // below take tables by name, and a name that is not found gives null. Rows.Add must
            // match the MauNhapHoaDon column count and types.
            GeneralLibs.ExportToExcel.PreparingTableForExportExcel(ref _DataSet);


            DataTable _Dt = _DataSet.Tables["DanhMucHangHoa"];
            DataTable _DtMau = _DataSet.Tables["MauNhapHoaDon"];


            string _Ma = "";
            string _NhomHang = "";
            string _TenHang = "";
            string _DonVi = "";
            string _TenTaiKhoanNo = "";
            string _TenTaiKhoanCo = "";
            string _TenLien1 = "";
            string _TenLien2 = "";

            decimal _Gia = 0;

            decimal _SLPTT = 0;
            decimal _SLPK = 0;
            decimal _SLKM = 0;
            decimal _DonGia = 0;
            decimal _PhanTram = 0;


            Lists.VatTuHangHoa _VatHang;
            foreach (DataRow _Row in _GridDataSouce.Rows)
            {
                // The null check below is what skips lines whose item cannot be found.
                _VatHang = Lists.DanhMucVatTuHangHoa.Instance.GetByID((System.Guid)_Row["VatTuHangHoa1ID"]);

                if (_VatHang != null)
                {
                    _Ma = _VatHang.Ma;
                    _NhomHang = Lists.DanhMucNhomVatTuHangHoa.Instance.GetByID(Lists.DanhMucVatTuHangHoa.Instance.GetByID((System.Guid)_Row["VatTuHangHoa1ID"]).NhomVatTuHangHoa.ID).Ma;
                    _TenHang = Lists.DanhMucVatTuHangHoa.Instance.GetByID((System.Guid)_Row["VatTuHangHoa1ID"]).Ten;

                    // The price after the percent in Value8 is taken off. Example: Value12 =
                    // 200000 and Value8 = 10 give 200000 × (1 − 0.1) = 180000.
                    _Gia = ((decimal)_Row["Value12"])*( 1-((decimal)_Row["Value8"])/100);
                    _SLPTT = (decimal)_Row["Value1"];
                    _SLPK = (decimal)_Row["Value4"];
                    _SLKM = (decimal)_Row["Value8"];

                    try
                    {
                        // Rows.Add converts each value to its column type and throws if there are
                        // more values than columns or a value does not convert.
                        _DtMau.Rows.Add(_Ma, _SLPTT, _SLPK, _SLKM);
                    }
                    catch (Exception ex)
                    {
                        // Only the message survives the rethrow, so callers see a plain Exception
                        // without the original type or stack trace.
                        throw new Exception(ex.Message);
                    }
                }
            }

            // Voucher number HD001, company name ABC and customer text Khách lẻ give the file name
            // HD001-ABC-Khách lẻ.
            string _TenFile = string.Format("{0}-{1}-{2}", this.txtSo.Text, Config.TenDoanhNghiep, cmbDoiTuong.Text);


            try
            {
                // The progress display starts inside the try so the finally block closes it even
                // when the export throws.
                FrmProgressBar.StartShowProgress();

                GeneralLibs.ExportToExcel.ExportDataToExcel(_DtMau, _TenFile);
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
        /// Exports the full line detail with a title block and a total row. Stores whose name
        /// contains "VELRIDEX" use a second table layout with no unit column, so both branches must
        /// keep their Rows.Add argument counts in step with their own table.
        /// </summary>
        protected void ExportExcelFullInfo()
        {

            DataTable _Dt = null;
            // The store name is upper-cased before the search, so the match ignores case.
            if (!Lists.DanhMucStore.CurrentStore().Ten.ToUpper().Contains("VELRIDEX"))
            {
                DataSet _DataSet = new DataSet();
                GeneralLibs.ExportToExcel.PreparingTableForExportExcel(ref _DataSet);


                // This table takes eight values per row: code, name, unit, then Value1, Value12,
                // Value8, Value6 and Value7 in that order.
                _Dt = _DataSet.Tables["KhoanMucChungTu"];

                string _Ma = "";
                string _TenHang = "";
                string _DonVi = "";
                decimal _GiaVonKho = 0;
                decimal _GiaBan = 0;
                decimal _TyLe = 0;
                decimal _ThanhTien = 0;
                decimal _TrangThai = 0;

                foreach (object _Object in _GridDataSouce.Rows)
                {
                    DataRow _Row = (DataRow)_Object;

                    try
                    {
                        // The item is looked up three times. If a lookup yields null, the member
                        // access throws and the whole export stops, whereas ExportExcel skips such
                        // lines.
                        _Ma = Lists.DanhMucVatTuHangHoa.Instance.GetByID((System.Guid)_Row["VatTuHangHoa1ID"]).Ma;
                        _TenHang = Lists.DanhMucVatTuHangHoa.Instance.GetByID((System.Guid)_Row["VatTuHangHoa1ID"]).Ten;
                        _DonVi = Lists.DanhMucVatTuHangHoa.Instance.GetByID((System.Guid)_Row["VatTuHangHoa1ID"]).DonViTinh;
                        _GiaVonKho = ((decimal)_Row["Value1"]);
                        _GiaBan = ((decimal)_Row["Value12"]);
                        _TyLe = ((decimal)_Row["Value8"]);
                        _ThanhTien = ((decimal)_Row["Value6"]);
                        _TrangThai = ((decimal)_Row["Value7"]);
                        _Dt.Rows.Add(_Ma, _TenHang, _DonVi, _GiaVonKho, _GiaBan, _TyLe, _ThanhTien, _TrangThai);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
                // The total row puts the label in the name column and the invoice amount SoTienNT
                // in the eighth column. The nulls become empty cells.
                _Dt.Rows.Add(null, "Tổng:", null, null, null, null, null, _ChungTu.SoTienNT);
            }
            else
            {
                DataSet _DataSet = new DataSet();
                GeneralLibs.ExportToExcel.PreparingTableForExportExcel(ref _DataSet);
                // This layout has no unit column, so each row has seven values and the total goes
                // in the seventh.
                _Dt = _DataSet.Tables["KhoanMucChungTuDorriLia"];

                string _Ma = "";
                string _TenHang = "";
                decimal _GiaVonKho = 0;
                decimal _GiaBan = 0;
                decimal _TyLe = 0;
                decimal _ThanhTien = 0;
                decimal _TrangThai = 0;

                foreach (object _Object in _GridDataSouce.Rows)
                {
                    DataRow _Row = (DataRow)_Object;

                    try
                    {
                        _Ma = Lists.DanhMucVatTuHangHoa.Instance.GetByID((System.Guid)_Row["VatTuHangHoa1ID"]).Ma;
                        _TenHang = Lists.DanhMucVatTuHangHoa.Instance.GetByID((System.Guid)_Row["VatTuHangHoa1ID"]).Ten;
                        _GiaVonKho = ((decimal)_Row["Value1"]);
                        _GiaBan = ((decimal)_Row["Value12"]);
                        _TyLe = ((decimal)_Row["Value8"]);
                        _ThanhTien = ((decimal)_Row["Value6"]);
                        _TrangThai = ((decimal)_Row["Value7"]);
                        _Dt.Rows.Add(_Ma, _TenHang, _GiaVonKho, _GiaBan, _TyLe, _ThanhTien, _TrangThai);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
                _Dt.Rows.Add(null, "Tổng:", null, null, null, null, _ChungTu.SoTienNT);
            }





            // DT feeds the partner line of the header. If the lookup gives null, DT.Ten throws
            // before anything is exported.
            DoiTuongNghiepVu DT = Lists.DanhMucDoiTuongNghiepVu.Instance.GetByID(this._ChungTu.DoiTuongNghiepVu1ID);

            // These three header lines go above the table: the document type name in capitals, the
            // number with the date in ToVnFormat, and the partner name.
            string[] value = new string[]
            {
                    Lists.DanhMucLoaiChungTu.Instance.GetByID(this._ChungTu.LoaiChungTuID).Ten.ToUpper(),                    //0
                    string.Format("Số: {0} - Ngày: {1}", this._ChungTu.So, _ChungTu.Ngay.ToVnFormat()),
                    string.Format("Đối tác: {0}", DT.Ten)
             };

            string _Name = string.Format("{0}-{1}-{2}", this.txtSo.Text, Config.TenDoanhNghiep, cmbDoiTuong.Text);

            try
            {
                FrmProgressBar.StartShowProgress();
                // This overload takes the header lines as well as the table, unlike the call in
                // ExportExcel.
                GeneralLibs.ExportToExcel.ExportDataToExcel(value, _Dt, _Name);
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
        /// Imports lines from the active sheet of a chosen workbook into the first dependent
        /// document's line table. Row 1 is skipped as a header. From row 2 on, each row gives the
        /// code (column 2), Value1 (3), Value4 (4) and Value8 (5), and Value12 comes from the
        /// item's GiaBia. A cell that is empty or does not parse leaves its value at 0, or leaves
        /// the code empty. If the dialog is cancelled nothing is read, but the finally block still
        /// recalculates totals.
        /// </summary>
        private void ReadFromExcel()
        {
            Excel.ApplicationClass _excel = null;
            Excel.Workbook _book = null;
            try
            {
                OpenFileDialog _OpenFileDialog = new OpenFileDialog();
                _OpenFileDialog.Filter = "Excel file|*.xlsx;*.xls";

                if (_OpenFileDialog.ShowDialog() == DialogResult.OK)
                {
                    FrmProgressBar.StartShowProgress();
                    string _file = _OpenFileDialog.FileName;
                    _excel = new Excel.ApplicationClass();
                    // Opens the workbook read-only, with no link updates, so the source file is
                    // not modified.
                    _book = _excel.Workbooks.Open(_file, 0, true, 5, "", "", true, Excel.XlPlatform.xlWindows, "\t", false, false, 0, true, 1, 0);


                    Excel.Worksheet _sheet = (Excel.Worksheet)_book.ActiveSheet;
                    // Cells are indexed from the used range's top-left corner, so column 2 here is
                    // sheet column B only when the used range starts at column A.
                    Excel.Range _range = _sheet.UsedRange;

                    // A sheet with fewer than four used columns is ignored entirely. An empty or
                    // missing fifth column only leaves the percent at 0.
                    if (_range.Columns.Count >= 4)
                    {
                        // Collects each distinct code that had no matching item. The ContainsKey
                        // check is needed because Hashtable.Add throws on an existing key.
                        Hashtable _IgnoredList = new Hashtable();

                        // Starts at 2 to skip the header row. Rows.Count is read again through COM
                        // on every pass.
                        for (int _i = 2; _i <= _range.Rows.Count; _i++)
                        {
                            try
                            {
                                string _Ma = "";
                                decimal _SLPTT = 0;
                                decimal _DonGia = 0;
                                decimal _PhanTram = 0;


                                Lists.VatTuHangHoa _VatHang = null;

                                try
                                {
                                    // Text is the displayed cell text, so a code in a
                                    // number-formatted cell is read as shown rather than as the
                                    // raw number.
                                    _Ma = ((_range.Cells[_i, 2] as Excel.Range).Text).ToString().Trim();
                                }
                                catch (Exception ex)
                                { }
                                try
                                {
                                    // Value2 is the raw cell value. A blank cell gives null,
                                    // ToString throws, and the empty catch keeps 0. The string is
                                    // parsed with the current culture.
                                    _SLPTT = Convert.ToDecimal(((_range.Cells[_i, 3] as Excel.Range).Value2).ToString().Trim());
                                }
                                catch (Exception ex)
                                { }
                                try
                                {
                                    _DonGia = decimal.Parse(((_range.Cells[_i, 4] as Excel.Range).Value2).ToString().Trim());
                                }
                                catch (Exception ex)
                                { }
                                try
                                {
                                    _PhanTram = decimal.Parse(((_range.Cells[_i, 5] as Excel.Range).Value2).ToString().Trim());
                                }
                                catch (Exception ex)
                                { }

                                try
                                {
                                    _VatHang = Lists.DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", _Ma);
                                }
                                catch (Exception ex)
                                { }


                                // A row is reported only when its code is empty but both quantity
                                // and price are non-zero. A fully blank row falls to the else
                                // branch and ends up in the ignored list under an empty key. The
                                // message shows _i − 2, so sheet row 5 is reported as 3.
                                if ((_Ma == "") && (_SLPTT != 0) && (_DonGia != 0))
                                {

                                    MessageBox.Show(string.Format("Mã hàng ở dòng số {0} không hợp lệ", _i - 2));

                                }
                                else
                                {

                                    if ((_Ma != "") && (_VatHang != null))
                                    {
                                        // NewRow gives a row with the table's schema, but the row
                                        // joins the table only at Rows.Add, which raises
                                        // RowChanged for any handler Edit or Reset attached.
                                        DataRow _newRow = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.NewRow();
                                        _newRow["VatTuHangHoa1ID"] = _VatHang.ID;
                                        _newRow["Value1"] = _SLPTT;
                                        _newRow["Value4"] = _DonGia;
                                        _newRow["Value8"] = _PhanTram;
                                        // The list price comes from the item record, not from the
                                        // sheet.
                                        _newRow["Value12"] = _VatHang.GiaBia;
                                        _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Rows.Add(_newRow);
                                    }
                                    else
                                    {
                                        if (!_IgnoredList.ContainsKey(_Ma)) _IgnoredList.Add(_Ma, null);
                                    }
                                }




                            }
                            catch (SqlException ex)
                            {
                                // An error on any row stops the import. Rows already added stay in
                                // the table because nothing removes them.
                                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                            }
                            catch (Exception ex)
                            {
                                if (ex is CustomException) throw ex;

                                throw new Exception(ex.Message);
                            }



                        }
                    }








                    // The workbook is closed here on the success path; after an error, and for the
                    // Excel application object, finally does it.
                    _book.Close(false, _file, true);
                    // Clearing _book keeps the finally block from closing the workbook a second
                    // time.
                    _book = null;
                }
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;

                throw new Exception(ex.Message);
            }
            finally
            {
                // Runs in finally, so totals are recalculated after a cancel or a failure as well,
                // and they include rows added before the failure.
                FillTongCong();

                FrmProgressBar.FinishShowProgress();
                if (_book != null) _book.Close(false, Type.Missing, Type.Missing);
                // Excel exists only when a file was chosen, so both checks are skipped after a
                // cancel.
                if (_excel != null) _excel.Quit();
            }
        }


        /// <summary>
        /// Reopens a saved invoice for editing. A user named SupAdmin, or one whose role list has
        /// Admin as a key or a value, skips the date limit. Other users are refused once the
        /// invoice is older than the configured number of days. The invoice is then unposted with
        /// BoGhiSo, the line-table handlers are attached, and the form switches to Modifying.
        /// </summary>
        private void Edit()
        {


            try
            {
                System.DateTime Ngay = new DateTime();
                System.DateTime NgayNow = new DateTime();
                if (Config.SoNgayDuocPhepSuaHoaDon > 0)
                {
                    if (CustomSecurity.User.CurUser.UserName != "SupAdmin" && !CustomSecurity.User.CurUser.RoleList.ContainsKey("Admin") && !CustomSecurity.User.CurUser.RoleList.ContainsValue("Admin"))
                    {
                        // Only the date parts are kept, so whole days are compared.
                        Ngay = _ChungTu.Ngay.Date;
                        NgayNow = DateTime.Now.Date;
                        // With a limit of 3 and an invoice dated day 10, day 13 passes (10+3 is
                        // not before 13) and day 14 is refused.
                        if (Ngay.AddDays(Config.SoNgayDuocPhepSuaHoaDon) < NgayNow)
                        {
                            // A CustomException of type GeneralUserError passes through the catch
                            // below unchanged, so the user sees this message.
                            throw new CustomException(string.Format("Hạn sửa lại hóa đơn - chứng từ là {0} ngày. Hóa đơn - chứng từ này đã hết hạn. Liên hệ với quản lý để biết thêm thông tin.", Config.SoNgayDuocPhepSuaHoaDon), GeneralLibs.ExceptionType.GeneralUserError);
                        }

                    }
                }
                else if (Config.SoNgayDuocPhepSuaHoaDon == 0)
                {
                    if (CustomSecurity.User.CurUser.UserName != "SupAdmin" && !CustomSecurity.User.CurUser.RoleList.ContainsKey("Admin") && !CustomSecurity.User.CurUser.RoleList.ContainsValue("Admin"))
                    {
                        Ngay = _ChungTu.Ngay.Date;
                        NgayNow = DateTime.Now.Date;
                        // With a limit of 0 only an invoice dated today (or later) can be edited.
                        // A negative limit skips the date check entirely.
                        if (Ngay.AddDays(Config.SoNgayDuocPhepSuaHoaDon) < NgayNow)
                        {
                            throw new CustomException(string.Format("Hạn sửa lại hóa đơn - chứng từ là {0} ngày. Hóa đơn - chứng từ này đã hết hạn. Liên hệ với quản lý để biết thêm thông tin.", Config.SoNgayDuocPhepSuaHoaDon), GeneralLibs.ExceptionType.GeneralUserError);
                        }

                    }
                }

                FrmProgressBar.StartShowProgress();

                // Unposting comes before the handlers and the state change. If it throws, the form
                // keeps its previous state.
                _ChungTu.BoGhiSo();


                // With these handlers, column, row and delete changes reach the form while
                // editing. Using += adds to any handlers already attached to this table.
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.ColumnChanged += new DataColumnChangeEventHandler(DataTable_ColumnChanged);
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowChanged += new DataRowChangeEventHandler(DataTable_RowChanged);
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowDeleted += new DataRowChangeEventHandler(DataTable_RowDeleted);

                cmbMaHang.EditValue = null;


                SetEditState(EditState.Modifying);
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;

                throw new Exception(ex.Message);
            }

            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Starts a new, blank invoice. When the current one is new or being edited and has lines,
        /// leaving it may first need an admin or a verified password. If it is unposted, the user
        /// may be asked to post it, and declining logs the discarded lines. A HoaDonBanLe document
        /// with a PhieuXuatKho dependent is then created, the grid is bound to the dependent's
        /// lines, numbers are generated, and every total and member-card field is cleared.
        /// </summary>
        private void Reset()
        {

            try
            {
                //Kiểm tra số lượng hàng hóa nếu có thì yêu cầu nhập admin
                int value = 0;
                // A grid not bound to a DataTable counts as having no lines, so both checks below
                // are skipped.
                if (customGridKhoanMuc.DataSource is System.Data.DataTable)
                    value = (customGridKhoanMuc.DataSource as System.Data.DataTable).Rows.Count;
                bool result = true;
                if ((_EditState == EditState.Modifying || _EditState == EditState.CreatingNew) && value > 0)
                {
                    if (Config.MoXoaHangCanQuetThe == DuocPhepMoXoaHangCanQuetThe.KhongDuocPhep)
                    {
                        // Here the admin test uses Contains, while Edit checks the role list's
                        // keys and values separately.
                        if (CustomSecurity.User.CurUser.RoleList.Contains("Admin") || CustomSecurity.User.CurUser.UserName == "SupAdmin")
                        {
                            result = true;
                        }
                        else
                        {
                            CustomControls.FrmVerifiedPassword VerfyPass = new FrmVerifiedPassword();
                            // Cancelling the dialog sets result to false, and Reset returns with
                            // nothing changed.
                            if (VerfyPass.ShowDialog() == DialogResult.OK) result = true;
                            else result = false;
                        }
                    }
                    else
                        result = true;
                }

                if (!result)
                    return;
                //Hết kiểm tra


                //Kiểm tra thông báo nguồn lỗi
                if (Config.KiemTraHoaDonBanLeKhongLuu == KiemTraHoaDonBanLeKhongLuu.KhongDuocPhep && _ChungTu.GhiSo == false && value > 0)
                {
                    if (MessageBox.Show("Chứng từ này chưa ghi sổ. Bạn có muốn ghi sổ không?"
                        , "Cảnh báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // If the save fails, Reset stops and the current invoice stays on screen.
                        if (!Save())
                        {
                            return;
                        }
                    }
                    else
                    {
                        // Declining logs the item names joined with " | " (for example "Bút | Vở |
                        // ") together with the number and the shown total, then the reset goes on.
                        ChungTu _Parent = _ChungTu.DanhSachChungTuPhuThuoc[0];

                        string _HangHoa = "";
                        foreach (KhoanMucChungTu _KMCT in _Parent.DanhSachKhoanMuc)
                        {
                            VatTuHangHoa _vt = DanhMucVatTuHangHoa.Instance.GetByID(_KMCT.VatTuHangHoa1ID);

                            if (_vt != null)
                            {
                                _HangHoa = _HangHoa + _vt.Ten + " | ";
                            }
                        }

                        NhatKySuDung.Insert2DB("Xóa ", string.Format("HĐBL: {0}, Thành tiền = {1} VNĐ (Gồm: {2}) mà không lưu", this.txtSo.Text.Trim(), ((DevExpress.XtraEditors.TextEdit)this.txtTongSoTien).Text.Trim(), _HangHoa));
                    }
                }

                FrmProgressBar.StartShowProgress();
                // The customer named Khách lẻ becomes the default when found. Otherwise the
                // current customer stays selected.
                DoiTuongNghiepVu DT = Lists.DanhMucDoiTuongNghiepVu.GetDanhMucKhachHang().GetByTen("Khách lẻ");
                if (DT != null)
                {
                    this.cmbDoiTuong.EditValue = DT.ID;
                }

                this.cmbMaHang.Focus();


                // From here on _ChungTu refers to the new document, so everything after works on
                // it.
                _ChungTu = _DanhSachChungTu.CreateNew(Lists.DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe"));
                _ChungTu.LoadDanhSachChungTuPhuThuoc();

                //Chứng từ phụ thuộc thứ 1
                ChungTu _DependentShareCode = _ChungTu.DanhSachChungTuPhuThuoc.CreateNew(Lists.DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho"));
                this.chkThanhToanQuaThe.Checked = false;
                var _Store = Lists.DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID);
                // The voucher number is only set when a warehouse is selected. Its prefix depends
                // on the store (VALRAREL uses "PXBL", others "/XL/") and on whether the warehouse is
                // found. If it is not found, the receipt document type is used with "PNBL" or
                // "XL".
                if (cmbKho.EditValue is System.Guid)
                {
                    var Kho1ID = (Guid)cmbKho.EditValue;
                    var Kho1 = Lists.DanhMucKho.Instance.GetByID(Kho1ID);

                    if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                    {
                        // For warehouse code K01 the prefix becomes K01PXBL. In the other branch
                        // it is K01/XL/.
                        if (Kho1 != null)
                            _DependentShareCode.So = GenerateSoChungTuFromConfigInCauHinhKhac(Lists.DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho").ID, Kho1.Ma + "PXBL", 7, true);
                        else _DependentShareCode.So = GenerateSoChungTuFromConfigInCauHinhKhac(Lists.DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho").ID, "PNBL", 7, true);
                    }
                    else
                    {
                        if (Kho1 != null)
                            _DependentShareCode.So = GenerateSoChungTuFromConfigInCauHinhKhac(Lists.DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho").ID, Kho1.Ma + "/XL/", 7, true);
                        else _DependentShareCode.So = GenerateSoChungTuFromConfigInCauHinhKhac(Lists.DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho").ID, "XL", 7, true);
                    }
                }

                // Without a selected warehouse, the dependent's So is not assigned in this method.
                _ChungTu.DanhSachChungTuPhuThuoc.Add(_DependentShareCode);

                //Load View chứng từ phụ thuộc
                _DependentShareCode.LoadKhoanMuc();

                // The grid is bound to the new dependent's line table, so lines added later show
                // up in it.
                customGridKhoanMuc.DataSource = _DependentShareCode.DanhSachKhoanMuc.DataTable;
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.ColumnChanged += new DataColumnChangeEventHandler(DataTable_ColumnChanged);
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowChanged += new DataRowChangeEventHandler(DataTable_RowChanged);
                _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowDeleted += new DataRowChangeEventHandler(DataTable_RowDeleted);

                cmbMaHang.EditValue = null;

                string _Tien_To = CommonLib.TaoTienToSoPhieuTheoChuan("BL");
                // The VNPAY bill number uses its own prefix BLV, separate from the invoice number
                // in txtSo.
                this.txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(Lists.DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);
                this.txtBillNumberVNPAY.Text = CommonLib.GetSoChungTuMacDinhByYearMonthDayHourMinuteSecond(Lists.DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, "BLV", "ChungTu", "So");
                this.dateNgay.EditValue = CommonLib.GetSystemDateTime();
                // Totals are set to decimal 0m so the `is decimal` checks in CheckTienThuaThieu
                // and KhuyenMaiTheoTongTienHoaDon succeed.
                this.txtTongSoLuong.EditValue = 0m;
                this.txtTongChietKhau.EditValue = 0m;
                this.txtTongGiaBia.EditValue = 0m;
                this.txtTongSoTien.EditValue = 0m;
                this.txtSoTienKhachDua.EditValue = 0m;
                this.txtSoTienTraLai.EditValue = 0m;
                _ChungTu.GhiSo = false;

                this.txtTheThanhVienPassword.Text = "";
                this.cmbTheThanhVien.EditValue = null;
                this.cmbTheThanhVien.Text = "";
                this.lblMaThe.Text = "";
                this.lblHoTen.Text = "";
                this.lblDienThoai.Text = "";
                this.lblHangThe.Text = "";
                // The card discount percent is cleared along with the card fields, so it does not
                // carry over to the new invoice.
                _PhanTramCK = 0;
                SetEditState(GeneralLibs.EditState.CreatingNew);
                // There is no finally here, so this line runs only when every step above succeeds.
                FrmProgressBar.FinishShowProgress();
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;

                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Prints only when the form is creating or modifying and Save returns true. In any other
        /// state it does nothing.
        /// </summary>
        protected void SaveAndPrint()
        {
            try
            {
                if (_EditState == GeneralLibs.EditState.CreatingNew || _EditState == GeneralLibs.EditState.Modifying)
                {
                    if (Save()) Print();
                }
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;

                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Stores whose name contains "VALRAREL" print two copies. Unlike other stores, they also
        /// print when the invoice is not being edited, without saving.
        /// </summary>
        protected void SaveAndPrintForeignLanguage()
        {
            try
            {
                if (Lists.DanhMucStore.CurrentStore().Ten.ToUpper().Contains("VALRAREL"))
                {
                    if (_EditState == GeneralLibs.EditState.CreatingNew || _EditState == GeneralLibs.EditState.Modifying)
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
                    if (_EditState == GeneralLibs.EditState.CreatingNew || _EditState == GeneralLibs.EditState.Modifying)
                    {
                        // Other stores print one copy, and only after a successful save.
                        if (Save()) PrintForeignLanguage(false);
                    }
                }

            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;

                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Returns true when the cash given, rounded to whole units, covers the rounded total.
        /// _TienTraLai stays 0. Example: a total of 99999.6 rounds to 100000, so cash of 100000
        /// passes, while cash of 99999.4 rounds to 99999 and fails. Math.Round sends a .5 to the
        /// even neighbour. The second block runs only if the first throws after logging. It
        /// compares the raw values when both are decimals and otherwise returns false.
        /// </summary>
        protected bool CheckTienThuaThieu()
        {
            decimal _TongSoTien = 0;
            decimal _TienMat = 0;
            decimal _TienTraLai = 0;

            try
            {
                _TongSoTien = 0;
                _TienMat = 0;
                _TienTraLai = 0;

                _TongSoTien = GeneralLibs.CommonLib.ConvertToDecimal(this.txtTongSoTien.EditValue);
                _TienMat = GeneralLibs.CommonLib.ConvertToDecimal(this.txtSoTienKhachDua.EditValue);
                if (Math.Round((_TienMat + _TienTraLai), 0) >= Math.Round(_TongSoTien, 0)) return true;
                else return false;

            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }

            try
            {
                if ((this.txtSoTienKhachDua.EditValue is decimal) && (this.txtTongSoTien.EditValue is decimal))
                {

                    if (Math.Round((decimal)this.txtSoTienKhachDua.EditValue, 0) >= Math.Round((decimal)this.txtTongSoTien.EditValue, 0)) return true;
                    else return false;

                }

                return false;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;

                throw new Exception(ex.Message);
            }


        }

        /// <summary>
        /// Applies an order-total discount to every line, only while creating a new invoice and
        /// when the config value is KhongDuocPhep. A total from 500000 to 1000000 inclusive sets
        /// Value8 to 5, a total above 1000000 up to 3000000 sets it to 10, and any other total
        /// leaves the lines unchanged. Example: 1000000 gets 5, 1000001 gets 10, and 3000001 gets
        /// nothing.
        /// </summary>
        private void KhuyenMaiTheoTongTienHoaDon() // Kiểm tra từng vùng.
        {
            try
            {
                var Store = Lists.DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID);
                string StoreTenUpper = Store.Ten.ToUpper();

                if (!(_EditState == GeneralLibs.EditState.CreatingNew)) return;
                if (Config.MoChietKhauTheoTongTienHoaDon == GeneralLibs.DuocPhepMoChietKhauTheoTongTienHoaDon.KhongDuocPhep)
                {
                    decimal _TotalMoney = 0;
                    // A total that is not a decimal leaves _TotalMoney at 0, so no band matches.
                    if (this.txtTongSoTien.EditValue != null && this.txtTongSoTien.EditValue is decimal) _TotalMoney = (decimal)this.txtTongSoTien.EditValue;

                    if (500000 <= _TotalMoney && _TotalMoney <= 1000000)
                    {
                        foreach (KhoanMucChungTu _KhoanMucChungTu in _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                        {
                            // Value8 is the percent that ExportExcel divides by 100 in its price
                            // formula.
                            _KhoanMucChungTu.Value8 = 5;
                        }
                    }
                    else if (1000000 < _TotalMoney && _TotalMoney <= 3000000)
                    {
                        foreach (KhoanMucChungTu _KhoanMucChungTu in _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                        {
                            _KhoanMucChungTu.Value8 = 10;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Rethrowing with throw ex keeps the same exception object but restarts its stack
                // trace here.
                throw ex;
            }
        }
    }
}
