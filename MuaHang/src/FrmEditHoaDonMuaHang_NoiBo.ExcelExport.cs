/*
 * Handles the purchase invoice form's date-change guard, its Excel exports, its totals and its
 * pre-save validation. The four override exports walk the rows of _GridDataSouce, look up each
 * item in the goods catalogue by VatTuHangHoa1ID, and copy codes and selected numeric columns into
 * a table prepared by ExportToExcel. Each then hands that table to the exporter while a progress
 * display is shown. The silent export builds the same short table without the progress display.
 * FillTongCong reduces the same grid rows to the totals shown in the summary boxes. CheckFullInfo
 * then reads those boxes, the header controls and _ChungTu, and throws a CustomException at the
 * first missing value.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using CustomControls;
using CustomSecurity;
using Lists;
using GeneralLibs;
using BasicForms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;

namespace MuaHang
{
    public partial class FrmEditHoaDonMuaHang_NoiBo : BasicForms.FrmEditChungTu
    {
        /// <summary>
        /// Restricts date edits to non-admin users of stores whose name contains a particular text,
        /// and only while creating or modifying. The change is cancelled if it moves the date back
        /// more than two days from the old value, or sets it more than one day past the system
        /// time. A modification is also written to the usage log with its old and new values. Any
        /// exception inside is swallowed, which leaves the change uncancelled.
        /// </summary>
        private void dateNgay_EditValueChanging(object sender, ChangingEventArgs e)
        {
            try
            {
                if (Lists.DanhMucStore.CurrentStore().Ten.ToUpper().Contains("MIREVEX") && User.CurUser.UserName != "SupAdmin" && !User.CurUser.RoleList.Contains("Admin"))
                {
                    if (_EditState == EditState.Modifying || _EditState == EditState.CreatingNew)
                    {
                        // Both start at today's date, and New keeps that date when the new value
                        // neither parses nor is a DateTime.
                        DateTime Old = DateTime.Now.Date;
                        DateTime New = DateTime.Now.Date;
                        try
                        {
                            // Both values must match day/month/year plus a 24-hour time. If
                            // parsing fails, the catch takes the values directly as dates, and an
                            // empty old value is treated as equal to the new one.
                            Old = DateTime.ParseExact(e.OldValue.ToString(), "dd/MM/yyyy HH:mm:ss", null);
                            New = DateTime.ParseExact(e.NewValue.ToString(), "dd/MM/yyyy HH:mm:ss", null);
                        }
                        catch(Exception ex)
                        {
                            if (e.OldValue is DateTime) Old = (DateTime)e.OldValue;
                            if (e.NewValue is DateTime) New = (DateTime)e.NewValue;
                            if (!(e.OldValue is DateTime)) Old = New;
                        }
                        
                        // Positive when the new date is earlier than the old one: old day 10 at
                        // noon and new day 7 at noon give 3 days and cancel, while new day 8 gives
                        // exactly 2 and is allowed.
                        TimeSpan delta = Old - New;

                        if (delta.TotalDays > 2)
                        {
                            // delta.Days truncates, so 2.5 days back is reported as 2.
                            MessageBox.Show(string.Format("Không được sửa lùi về quá 2 ngày so với ngày cũ. HIện bạn đã sửa quá {0} ngày", delta.Days));
                            e.Cancel = true;
                        }

                        // Allows up to one day ahead of the system time: system day 10 at 09:00
                        // and new day 11 at 12:00 give -1.125 and cancel, while day 11 at 08:00
                        // gives about -0.96 and passes. Both checks run independently, so both
                        // messages can appear.
                        if ((CommonLib.GetSystemDateTime() - New).TotalDays < -1)
                        {
                            MessageBox.Show(string.Format("Không được điền ngày vượt quá ngày hiện tại"));
                            e.Cancel = true;
                        }


                        if (User.CurUser.UserName != "SupAdmin")
                        {
                            // Only modifications of an existing document are logged, with the
                            // document number and both values; the log is written whether or not
                            // the checks above set Cancel.
                            if (_EditState == EditState.Modifying)
                                Lists.NhatKySuDung.Insert2DB("Sửa", string.Format("ngày chứng từ {0} từ {1} thành {2}", _ChungTu.So, Old, New));
                        }

                    }
                }
            }
            catch(Exception ex)
            {

            }
        }

        /// <summary>
        /// Builds the short item table from the grid and writes it to Excel without a progress
        /// display, swallowing errors from adding rows and from writing the file; the file name
        /// carries the form's header values instead of the company name.
        /// </summary>
        protected void ExportExcelSilent()
        {
            DataSet _myDataSet = new DataSet();
            // The prepared data set is expected to hold the MauNhapHoaDon table; its column layout
            // comes from ExportToExcel, and the values added below are matched to it by position.
            ExportToExcel.PreparingTableForExportExcel(ref _myDataSet);

            DataTable _myDanhMucHangHoaTable = _myDataSet.Tables["DanhMucHangHoa"];

            DataTable _myMauNhapHoaDonTable = _myDataSet.Tables["MauNhapHoaDon"];

            string _ma = "";
            string _maNhom = "";
            string _vui = "";
            string _phukien1 = "";
            string _phukien2 = "";
            string _donvi = "";
            string _cty = "";
            string _tenTat = "";

            decimal _gia = 0;
            decimal _da = 0;
            decimal _no = 0;
            decimal _baohanh = 0;
            decimal _soLuong = 0;
            decimal _chietKhau = 0;
            decimal _triGia = 0;

            foreach (DataRow row in this._GridDataSouce.Rows)
            {
                // The Guid cast throws on a DBNull item id and sits outside any try here, so such
                // a row stops the export; a well-formed id with no catalogue entry is simply
                // skipped.
                VatTuHangHoa _vt = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);

                if (_vt != null)
                {
                    _ma = _vt.Ma;
                    _maNhom = DanhMucNhomVatTuHangHoa.Instance.GetByID(((DoiTuong)(DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"])).NhomVatTuHangHoa).ID).Ma;
                    _vui = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten;
                    // Value12 goes into the quantity variable, Value1 the price, Value6 the value
                    // and Value8 the discount; only the code, Value1, Value6 and Value8 reach the
                    // exported row.
                    _soLuong = (decimal)row["Value12"];
                    _gia = (decimal)row["Value1"];
                    _triGia = (decimal)row["Value6"];
                    _chietKhau = (decimal)row["Value8"];

                    try
                    {
                        // A row the table rejects is left out without notice.
                        _myMauNhapHoaDonTable.Rows.Add(_ma, _gia, _triGia, _chietKhau);
                    }
                    catch (Exception ex)
                    {
                    }
                }
                else
                {
                }
            }

            // Date parts are not zero-padded, so hour 9 and minute 5 end the text with _9h5.
            string _ngay = string.Format("{0}-{1}-{2}_{3}h{4}", dateNgay.DateTime.Day, dateNgay.DateTime.Month, dateNgay.DateTime.Year, dateNgay.DateTime.Hour, dateNgay.DateTime.Minute);

            // Empty header fields still keep their separators, so an empty reason leaves the name
            // ending in an underscore.
            string _name = string.Format("{0}_{1}_{2}_{3}_{4}_{5}", txtSo.Text.Trim(), _ngay, cmbDoiTuong.Text.Trim(), cmbPhuongThucThanhToan.Text.Trim(), cmbThueSuat.Text.Trim(), txtLyDo.Text.Trim());

            try
            {

                ExportToExcel.ExportDataToExcelSilent(_myMauNhapHoaDonTable, _name);
            }
            catch (Exception ex)
            {
            }
            finally
            {
            }
        }

        /// <summary>
        /// Same row mapping as the silent export, but any failure is rethrown as a plain Exception
        /// carrying only the original message, so the original type and stack trace are not passed
        /// on.
        /// </summary>
        protected override void ExportExcel()
        {
            DataSet _myDataSet = new DataSet();
            ExportToExcel.PreparingTableForExportExcel(ref _myDataSet);

            DataTable _myDanhMucHangHoaTable = _myDataSet.Tables["DanhMucHangHoa"];

            DataTable _myMauNhapHoaDonTable = _myDataSet.Tables["MauNhapHoaDon"];

            string _ma= "";
            string _maNhom = "";
            string _vui = "";
            string _phukien1 = "";
            string _phukien2 = "";
            string _donvi = "";
            string _cty = "";
            string _tenTat = "";

            decimal _gia = 0;
            decimal _da = 0;
            decimal _no = 0;
            decimal _baohanh = 0;
            decimal _soLuong=0;
            decimal _chietKhau = 0;
            decimal _triGia = 0;

            foreach (DataRow row in this._GridDataSouce.Rows)
            {
                 VatTuHangHoa _vt = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);

                if (_vt != null)
                {
                    _ma = _vt.Ma;
                    _maNhom = DanhMucNhomVatTuHangHoa.Instance.GetByID(((DoiTuong)(DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"])).NhomVatTuHangHoa).ID).Ma;
                   
                    _vui = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten;
                    _soLuong = (decimal)row["Value12"];
                    _gia = (decimal)row["Value1"];
                    _triGia = (decimal)row["Value6"];
                    _chietKhau = (decimal)row["Value8"];
                  


                    try
                    {
                        _myMauNhapHoaDonTable.Rows.Add(_ma, _gia, _triGia, _chietKhau);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
                else
                {
                }
            }

            // The file name joins the invoice number, the company name from Config and the
            // supplier text with hyphens.
            string _name = string.Format("{0}-{1}-{2}", txtSo.Text, Config.TenDoanhNghiep, cmbDoiTuong.Text); 
            
            try
            {
                // FinishShowProgress runs in finally, so the progress display closes even when the
                // export throws.
                FrmProgressBar.StartShowProgress();
                ExportToExcel.ExportDataToExcel(_myMauNhapHoaDonTable, _name);
            }
            catch(Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Exports every grid row with code, name, unit and five numbers, then a totals row, under
        /// a three-line title. Unlike the short export, an id with no catalogue entry is not
        /// skipped: _vt.Ma then throws and the whole export stops with that message.
        /// </summary>
        protected override void ExportExcelFullInfo()
        {
            DataSet _myDataSet = new DataSet();
            ExportToExcel.PreparingTableForExportExcel(ref _myDataSet);

            DataTable _myChungTuTable = _myDataSet.Tables["KhoanMucChungTu"];

            string _ma = "";
            string _ten = "";
            string _donVi = "";

            decimal _gia = 0;
            decimal _so = 0;
            decimal _thue = 0;
            decimal _triGia = 0;

            foreach (DataRow row in _GridDataSouce.Rows)
            {
                try
                {
                    VatTuHangHoa _vt = Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);
                    _ma = _vt.Ma;
                    _ten = Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten;
                    _donVi = _vt.DonViTinh;
                    // Value1 and Value12 are taken the opposite way round from the short export:
                    // Value1 fills the fourth position and Value12 the fifth.
                    _so = (decimal)row["Value1"];
                    _gia = (decimal)row["Value12"];
                    _thue = (decimal)row["Value8"];
                    _triGia = (decimal)row["Value6"];

                    // Value7, the column FillTongCong sums for the document amount, fills the
                    // eighth position.
                    _myChungTuTable.Rows.Add(_ma, _ten, _donVi, _so, _gia, _thue, _triGia, (decimal)row["Value7"]);
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }
            // Added after the loop so it is the last row: the label goes in the name column and
            // the document's SoTienNT under the Value7 column, with the rest left empty.
            _myChungTuTable.Rows.Add(null,"Tổng:", null, null,null,null,null,_ChungTu.SoTienNT);

            DoiTuongNghiepVu _doiTac = DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID);

            // Title lines are the document type's name in upper case, then number and date in the
            // Vietnamese format, then the partner's name.
            string[] _title = new string[] { DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten.ToUpper(), string.Format("Số: {0} - Ngày: {1}", _ChungTu.So, _ChungTu.Ngay.ToVnFormat()), string.Format("Đối tác: {0}", _doiTac.Ten) };

            string _name = string.Format("{0}-{1}-{2}", txtSo.Text, Config.TenDoanhNghiep, cmbDoiTuong.Text);

            try
            {
                FrmProgressBar.StartShowProgress();
                ExportToExcel.ExportDataToExcel(_title, _myChungTuTable, _name);
            }
            catch(Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Variant of ExportExcel using the table layout from the ForValraRel preparation, whose
        /// rows take a fifth value, the row's Text1 text.
        /// </summary>
        protected override void ExportExcelForValraRel()
        {
            DataSet _myDataSet = new DataSet();
            ExportToExcel.PreparingTableForExportExcelForValraRel(ref _myDataSet);

            DataTable _myDanhMucHangHoaTable = _myDataSet.Tables["DanhMucHangHoa"];

            DataTable _myMauNhapHoaDonTable = _myDataSet.Tables["MauNhapHoaDon"];

            string _ma = "";
            string _maNhom = "";
            string _vui = "";
            string _phukien1 = "";
            string _phukien2 = "";
            string _donvi = "";
            string _cty = "";
            string _tenTat = "";

            decimal _gia = 0;
            decimal _da = 0;
            decimal _no = 0;
            decimal _baohanh = 0;
            decimal _soLuong = 0;
            decimal _chietKhau = 0;
            decimal _triGia = 0;
            string _ckSoT = string.Empty;

            foreach (DataRow row in this._GridDataSouce.Rows)
            {
                VatTuHangHoa _vt = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);

                if (_vt != null)
                {
                    _ma = _vt.Ma;
                    _maNhom = DanhMucNhomVatTuHangHoa.Instance.GetByID(((DoiTuong)(DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"])).NhomVatTuHangHoa).ID).Ma;

                    _vui = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten;
                    _soLuong = (decimal)row["Value12"];
                    _gia = (decimal)row["Value1"];
                    _triGia = (decimal)row["Value6"];
                    _chietKhau = (decimal)row["Value8"];
                    // When Text1 is not a string, for example DBNull, _ckSoT is empty.
                    _ckSoT = row["Text1"] is string ? row["Text1"].ToString() : string.Empty;


                    try
                    {
                        _myMauNhapHoaDonTable.Rows.Add(_ma, _gia, _triGia, _chietKhau, _ckSoT);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
                else
                {
                }
            }

            string _name = string.Format("{0}-{1}-{2}", txtSo.Text, Config.TenDoanhNghiep, cmbDoiTuong.Text);

            try
            {
                FrmProgressBar.StartShowProgress();
                ExportToExcel.ExportDataToExcel(_myMauNhapHoaDonTable, _name);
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
        /// Variant of ExportExcelFullInfo for the ForValraRel layout; each row carries Text1 as a
        /// ninth value, and the totals row fills that column with an empty string.
        /// </summary>
        protected override void ExportExcelFullInfoForValraRel()
        {
            DataSet _myDataSet = new DataSet();
            ExportToExcel.PreparingTableForExportExcelForValraRel(ref _myDataSet);

            DataTable _myChungTuTable = _myDataSet.Tables["KhoanMucChungTu"];

            string _ma = "";
            string _ten = "";
            string _donVi = "";

            decimal _gia = 0;
            decimal _so = 0;
            decimal _thue = 0;
            decimal _triGia = 0;
            string _dg0ct = string.Empty;

            foreach (DataRow row in _GridDataSouce.Rows)
            {
                try
                {
                    VatTuHangHoa _vt = Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);
                    _ma = _vt.Ma;
                    _ten = Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten;
                    _donVi = _vt.DonViTinh;
                    _so = (decimal)row["Value1"];
                    _gia = (decimal)row["Value12"];
                    _thue = (decimal)row["Value8"];
                    _triGia = (decimal)row["Value6"];
                    // _dg0ct is empty in the same way when Text1 is not a string.
                    _dg0ct = row["Text1"] is string ? row["Text1"].ToString() : string.Empty;

                    _myChungTuTable.Rows.Add(_ma, _ten, _donVi, _so, _gia, _thue, _triGia, (decimal)row["Value7"], _dg0ct);
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }
            _myChungTuTable.Rows.Add(null, "Tổng:", null, null, null, null, null, _ChungTu.SoTienNT, "");

            DoiTuongNghiepVu _doiTac = DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID);

            string[] _title = new string[] { DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten.ToUpper(), string.Format("Số: {0} - Ngày: {1}", _ChungTu.So, _ChungTu.Ngay.ToVnFormat()), string.Format("Đối tác: {0}", _doiTac.Ten) };

            string _name = string.Format("{0}-{1}-{2}", txtSo.Text, Config.TenDoanhNghiep, cmbDoiTuong.Text);

            try
            {
                FrmProgressBar.StartShowProgress();
                ExportToExcel.ExportDataToExcel(_title, _myChungTuTable, _name);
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
        /// Recomputes the summary boxes from the grid rows. Value7 is summed as the tax-inclusive
        /// amount, Value13 as the list-price total and Value1 as the quantity. The tax is then
        /// split out of the Value7 sum using the selected rate. Any failure is shown and logged
        /// instead of thrown.
        /// </summary>
        protected override void FillTongCong()
        {
            decimal _tongThue = 0;
            decimal _tongHang = 0;
            decimal _tongChietKhau = 0;
            decimal _tongSoLuong = 0;

            try
            {

                // These three totals are only reset here; nothing later in this method adds to
                // them.
                _TongTienBanLe = 0;

                _TongTienThanhToan = 0;

                _TongTienVon = 0;

                

                if (_GridDataSouce.Rows.Count > 0)
                {
                    try
                    {
                        // Compute returns DBNull when no row passes the filter; Convert.ToDecimal
                        // then throws, the empty catch swallows it, and the sum stays 0.
                        _tongHang = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value7)", "Value7 IS NOT NULL"));
                    }
                    catch (Exception ex)
                    {
                    }
                    try
                    {
                        _tongChietKhau = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value13)", "Value13 IS NOT NULL"));
                    }
                    catch (Exception ex)
                    {
                    }
                    try
                    {
                        _tongSoLuong = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value1)", "Value1 IS NOT NULL"));
                    }
                    catch (Exception ex)
                    {
                    }
                }

                // The rate is applied only for a non-empty Guid selection; otherwise the tax stays
                // 0 and the whole Value7 sum counts as goods value.
                if (cmbThueSuat.EditValue is Guid && (Guid)cmbThueSuat.EditValue != Guid.Empty)
                {
                    decimal _vatRate = DanhMucThueSuat.Instance.GetByID((Guid)cmbThueSuat.EditValue).MucThueSuat;

                    // Extracts the tax contained in a tax-inclusive sum: with a rate of 0.1 and a
                    // Value7 sum of 110, tax is 110 - 110 / 1.1 = 10, so the goods box shows 100.
                    if (_vatRate > 0)
                        _tongThue = _tongHang - _tongHang / (1 + _vatRate);
                }

                 txtTienHangNT.EditValue = _tongHang - _tongThue;
                
                 // Value13 sum minus Value7 sum: 120 and 110 put 10 here.
                 txtTienChietKhauNT.EditValue = _tongChietKhau - _tongHang;

                 txtTienVatNT.EditValue = _tongThue;
                
                 txtSoTienNT.EditValue = _tongHang;
               
                 txtTongSoLuong.EditValue = _tongSoLuong;
                
                 txtTienTheoGiaBiaNT.EditValue = _tongChietKhau;

                 // Copies the goods value, net of tax, into the receipt amount box.
                 txtSoTienNTPhieu.EditValue = (decimal)txtTienHangNT.EditValue;

            }
            catch (Exception ex)
            {
                
                FrmExceptionNotifier.ShowAndLog(ex);
            }

        }

        /// <summary>
        /// Reports only whether a supplier is selected; a non-null value that is not a Guid makes
        /// the cast throw.
        /// </summary>
        public bool CheckNeedInfoForNhoGia()
        {
            if (cmbDoiTuong.EditValue == null || (Guid)cmbDoiTuong.EditValue == Guid.Empty)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Validates the invoice header, then the warehouse receipt, then the detail grid and the
        /// reason, throwing a CustomException with a user message at the first failure. Reaching
        /// the end returns true. It can also change the form along the way: a number conflict may
        /// be resolved and a disabled tax combo is filled.
        /// </summary>
        protected override bool CheckFullInfo()
        {   
           // When CheckExistedSoChungTuKhongKemSoMayInDB reports the invoice number as existing
           // and numbering is per machine or system-wide with machine number, the conflict
           // resolver runs before any field is checked.
           if (CheckExistedSoChungTuKhongKemSoMayInDB(txtSo.Text, _ChungTu.ChungTuID) && (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoTungSoMay || Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay)) FrmEditRelativeChungTu_ResolveConflictSoChungTu(txtSo.Text, true, false);
            
            #region Hoa don
            if (txtSo.Text == "")
            {
                throw new CustomException("Hãy nhập số của hóa đơn", ExceptionType.GeneralUserError);
            }

            if (dateNgay.Text == "")
            {
                throw new CustomException("Hãy nhập ngày của hóa đơn", ExceptionType.GeneralUserError);
            }

            if (cmbDoiTuong.EditValue == null || (Guid)cmbDoiTuong.EditValue == Guid.Empty)
            {
                throw new CustomException("Hãy chọn nhà cung cấp", ExceptionType.GeneralUserError);
            }

            if (cmbTaiKhoanCo.EditValue == null || (Guid)cmbTaiKhoanCo.EditValue == Guid.Empty)
            {
                throw new CustomException("Hãy chọn tài khoản nợ", ExceptionType.GeneralUserError);
            }

            if (cmbTaiKhoanVat.EditValue == null || (Guid)cmbTaiKhoanVat.EditValue == Guid.Empty)
            {
                throw new CustomException("Hãy chọn tài khoản VAT", ExceptionType.GeneralUserError);
            }

           

            if (cmbThueSuat.Enabled)
            {
                if (cmbThueSuat.EditValue == null || (Guid)cmbThueSuat.EditValue == Guid.Empty)
                {
                    cmbThueSuat.Focus();
                    throw new CustomException("Hãy chọn thuế suất hàng", ExceptionType.GeneralUserError);
                }
            }
            else
                cmbThueSuat.EditValue = ((DoiTuong)DanhMucThueSuat.Instance.GetByProperty("Ma", "V00")).ID;

            if (cmbTienTe.EditValue == null || (Guid)cmbTienTe.EditValue == Guid.Empty)
            {
                throw new CustomException("Hãy chọn tiền tệ", ExceptionType.GeneralUserError);
            }

            // Compares the displayed text, which FillTongCong fills from the Value7 sum.
            if (txtSoTienNT.Text == "0")
            {
                throw new CustomException("Hóa đơn phải có giá trị lớn hơn 0, hãy chọn ít nhất một khoản mục", ExceptionType.GeneralUserError);
            }

            if (cmbPhuongThucThanhToan.EditValue == null)
            {
                throw new CustomException("Hãy chọn phương thức thanh toán", ExceptionType.GeneralUserError);
            }
            #endregion

            // Same conflict handling for the receipt number, checked against the id in the first
            // row of the dependent documents list, so that list must have at least one row or this
            // line throws.
            if (CheckExistedSoChungTuKhongKemSoMayInDB(txtSoPhieu.Text, (Guid)_ChungTu.DanhSachChungTuPhuThuoc.DataTable.Rows[0]["ChungTuID"]) && (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoTungSoMay || Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay)) FrmEditRelativeChungTu_ResolveConflictSoChungTu(txtSoPhieu.Text, false, false);

            #region Phieu nhap kho
            
            if (txtSoPhieu.Text == "")
            {
                throw new CustomException("Phải điền số của tất cả các phiếu nhập kho", ExceptionType.GeneralUserError);
            }

            if (dateNgayPhieu.EditValue == null)
            {
                throw new CustomException("Phải nhập ngày tất cả các phiếu nhập kho", ExceptionType.GeneralUserError);
            }

            if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
            {
                throw new CustomException("Phải chọn kho xuất tất cả các phiếu nhập kho", ExceptionType.GeneralUserError);
            }

            // Requires only that the value is a Guid.
            if(!(cmbTaiKhoanKho.EditValue is Guid))
            {
                throw new CustomException("Phải chọn tài khoản nhập kho", ExceptionType.GeneralUserError);
            }
            #endregion

            // The grid decides which detail rows count as blank.
            if (!customGridKhoanMuc.CheckDetailKhoanMuc())
            {
                throw new CustomException("Không được để dòng trắng trong Phiếu chi tiết", ExceptionType.GeneralUserError);
            }

            #region check description
            // The reason is mandatory only for stores whose name contains a particular text; focus
            // and selection move to the box first, so the user lands on it after the message.
            if (this.txtLyDo.Text.Trim() == "")
            {
                if(Lists.DanhMucStore.CurrentStore().Ten.ToUpper().Contains("DRAVETIX"))
                {
                    this.txtLyDo.Focus();
                    this.txtLyDo.SelectAll();
                    throw new CustomException("Bắt buộc phải điền diễn giải - lý do", ExceptionType.GeneralUserError);
                }
            }
            #endregion

            return true;
        }
    }
}
