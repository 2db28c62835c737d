/*
 * Supports the purchase invoice edit form: it checks the entered data, computes totals, copies
 * form values into the invoice `_ChungTu` and its linked `_PhieuNhapKho`, and handles export,
 * printing and closing. `FillTongCong` sums the grid columns into the total text boxes, taking the
 * tax back out of a tax-inclusive total. `CheckFullInfo` throws on the first missing field.
 * `SetChungTuProperties` reads those same boxes and combo values, casting them directly, so it
 * relies on the totals having been filled and the checks having passed. It also reprices new or
 * changed grid rows and puts the note lines into grid order. `_GridDataSouce`, `_EditState` and
 * `_ListKhoanMucVTHHIDChanged` are state shared by these methods.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GeneralLibs;
using BasicForms;
using CustomControls;
using Lists;
using Vouchers;
using Excel = Microsoft.Office.Interop.Excel;

namespace MuaHang
{
    public partial class FrmEditHoaDonMuaHang : FrmEditChungTu
    {
        /// <summary>
        /// Builds a spreadsheet from the grid. Each grid line becomes one row holding the item
        /// code, name and unit plus Value1, Value12, Value8, Value6, Value7 and Text1. A final
        /// total row follows, and the title lines show the document type, the number and date, and
        /// the partner.
        /// </summary>
        protected override void ExportExcelFullInfoForValraRel()
        {
            DataSet dataSet = new DataSet();
            // The helper supplies a table named "KhoanMucChungTu". `Rows.Add` below fills its
            // columns by position, so the order of the values must match that table's columns.
            GeneralLibs.ExportToExcel.PreparingTableForExportExcelForValraRel(ref dataSet);
            DataTable table = dataSet.Tables["KhoanMucChungTu"];
            string MaVTHH = "";
            string TenVTHH = "";
            string DVT = "";
            decimal SoLuong = 0;
            decimal ThanhTien = 0;
            decimal GiaNhapChuaThue = 0;
            decimal TyLeCKMH = 0;
            decimal GiaTriThue = 0;
            string MoTa = "";

            foreach (DataRow dataRow in _GridDataSouce.Rows)
            {
                try
                {
                    // The casts below need a Guid item id and decimal amounts in every row; a
                    // DBNull cell throws and ends the whole export.
                    VatTuHangHoa structVatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID((Guid)dataRow["VatTuHangHoa1ID"]);
                    MaVTHH = structVatTuHangHoa.Ma;
                    TenVTHH = DanhMucVatTuHangHoa.Instance.GetByID((Guid)dataRow["VatTuHangHoa1ID"]).Ten;
                    DVT = structVatTuHangHoa.DonViTinh;
                    SoLuong = (decimal)dataRow["Value1"];
                    ThanhTien = (decimal)dataRow["Value12"];
                    GiaNhapChuaThue = (decimal)dataRow["Value8"];
                    TyLeCKMH = (decimal)dataRow["Value6"];
                    GiaTriThue = (decimal)dataRow["Value7"];
                    // The description is kept only when it is a string. A null or DBNull cell
                    // gives an empty description.
                    MoTa = dataRow["Text1"] is string ? dataRow["Text1"].ToString() : "";
                    table.Rows.Add(MaVTHH, TenVTHH, DVT, SoLuong, ThanhTien, GiaNhapChuaThue,
                                   TyLeCKMH, GiaTriThue, MoTa);
                }
                catch (Exception ex)
                {
                    // The exception is wrapped in a plain Exception that keeps only the message.
                    throw new Exception(ex.Message);
                }
            }
            // The total row has a label in the name column and the document's stored `SoTienNT` in
            // the amount column; every other column is left empty.
            table.Rows.Add(null, "Tổng:", null, null, _ChungTu.SoTienNT, null, null, null, "");
            
            DoiTuongNghiepVu doiTuong = DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID);
            string[] titleStrings = new string[]
                                        {
                                            DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten.ToUpper(),
                                            string.Format("Số: {0} - Ngày: {1}", _ChungTu.So, _ChungTu.Ngay.ToVnFormat()),
                                            string.Format("Đối tác: {0}", doiTuong.Ten)
                                        };
            // The sheet name joins the number text, the configured company name and the partner
            // combo text with hyphens.
            string sheetName = string.Format("{0}-{1}-{2}", this.txtSo.Text, GeneralLibs.Config.TenDoanhNghiep, this.cmbDoiTuong.Text);
            try
            {
                // The progress display is opened before the export and closed in the finally
                // block, so it also closes when the export throws.
                FrmProgressBar.StartShowProgress();
                GeneralLibs.ExportToExcel.ExportDataToExcel(titleStrings, table, sheetName);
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
        /// Recomputes every total box from the grid rows and the chosen tax rate. It treats the
        /// Value7 sum as the tax-inclusive amount payable and derives the tax and the net goods
        /// amount from it.
        /// </summary>
        protected override void FillTongCong()
        {
            
            try
            {
                
                /*
                    //Cách tính: GIẢI THÍCH
                    - Tiền thuế cũng tính theo tổng tiền thanh toán rồi mới tính ngược lại
                     + TTTT = Tổng tiền hàng không thuế + Thuế VAT
                     + Thuế VAT = Tổng tiền hàng không thuế X Thuế suất  => TTTT = Tổng tiền hàng không thuế X (1+ thuế suất)
                     => Tổng tiền hàng không thuế = TTTT / (1+ thuế suất)
                */
                
                decimal phantramthue = 0, tientinhthueVAT = 0, giathanhquidoi = 0, tigia;
                if (cmbTienTe.EditValue is Guid && (Guid)cmbTienTe.EditValue != Guid.Empty)
                {
                    tigia = FindForm() is FrmEditChungTu ? ((FrmEditChungTu)FindForm()).GetTiGiaNgoaiTuTheoTiGiaThucTe((Guid)cmbTienTe.EditValue, this.txtTyGia.Text) : 1;
                }
                else tigia = 1;

                decimal TongSoTienNT = 0, SoLuong = 0, tongthanhtien = 0, tongtienve = 0, tongtienvedaqd = 0, tongtiengiabiaNT = 0, tongtienchietkhauNT = 0;

                // These running totals are reset to zero on every recomputation.
                _TongTienBanLe = 0;
                _TongTienThanhToan = 0;
                _TongTienVon = 0;
                #region Tong Tien
                // On an empty table, or when every cell is null, Compute returns DBNull and
                // Convert.ToDecimal throws. The guard and the empty catches then leave that total
                // at 0.
                if (_GridDataSouce.Rows.Count > 0)
                {
                    // Value1 gives the total quantity, Value12 the cover-price total, and Value7
                    // the amount payable.
                    try { SoLuong = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value1)", "Value1 IS NOT NULL")); }
                    catch (Exception) { }
                    try { tongtiengiabiaNT = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value12)", "Value12 IS NOT NULL")); }
                    catch (Exception) { }
                    try { tongthanhtien = Convert.ToDecimal(_GridDataSouce.Compute("SUM(Value7)", "Value7 IS NOT NULL")); }
                    catch (Exception) { }


                }
                // Tax is taken out only when a rate is chosen and it is above zero. The formula
                // treats `MucThueSuat` as a fraction: with a total of 110 and a rate of 0.1, 110 /
                // 1.1 = 100, so the tax is 10.
                if (this.cmbThueSuat.EditValue is Guid && (Guid)this.cmbThueSuat.EditValue != Guid.Empty)
                {
                    ThueSuat thue = DanhMucThueSuat.Instance.GetByID((Guid)this.cmbThueSuat.EditValue);
                    phantramthue = thue.MucThueSuat;
                    if (phantramthue > 0)
                        tientinhthueVAT = tongthanhtien - tongthanhtien / (1 + phantramthue);
                }
                // The net goods amount is the payable total minus the tax; in the example above
                // that is 110 - 10 = 100.
                txtTienHangNT.EditValue = tongthanhtien - tientinhthueVAT;
                // The discount is the cover-price total minus the payable total: a cover total of
                // 130 against a payable total of 110 gives 20. It goes negative if the payable
                // total is larger.
                this.txtTienChietKhauNT.EditValue = tongtiengiabiaNT - tongthanhtien;
                this.txtTienVatNT.EditValue = tientinhthueVAT;
                this.txtSoTienNT.EditValue = tongthanhtien;
                this.txtTongSoLuong.EditValue = SoLuong;
                this.txtTienTheoGiaBiaNT.EditValue = tongtiengiabiaNT;
                // The note amount mirrors the net goods amount. The unboxing cast works because
                // the box was just given a decimal.
                this.txtSoTienNTPhieu.EditValue = (decimal)this.txtTienHangNT.EditValue;

                #endregion
            }
            catch (Exception ex)
            {
                // Failures are shown and logged, not thrown, so callers carry on with whatever the
                // boxes already hold.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Kiểm tra điều kiện mới nhớ giá
        /// </summary>
        public bool CheckNeedInfoForNhoGia()
        {
            // A null value or Guid.Empty means no partner is chosen. A non-null value that is not
            // a Guid makes the cast throw.
            if (cmbDoiTuong.EditValue == null || (Guid)cmbDoiTuong.EditValue == Guid.Empty)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Runs the checks in a fixed order and stops at the first failure by throwing a
        /// CustomException of type InvalidInputInfo. It returns true only after every check passes
        /// and never returns false.
        /// </summary>
        protected override bool CheckFullInfo()
        {

            // In the two numbering modes listed, an invoice number that already exists in the
            // database is passed to the conflict resolver before any field is validated.
            if (CheckExistedSoChungTuKhongKemSoMayInDB(this.txtSo.Text, _ChungTu.ChungTuID)
                && (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoTungSoMay
                || Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay))
                FrmEditRelativeChungTu_ResolveConflictSoChungTu(txtSo.Text, true, false);

            // The text checks compare with "" only, so text made of spaces passes.
            if (this.txtSo.Text == "")
            {
                throw new CustomException("Hãy nhập số của hóa đơn", ExceptionType.InvalidInputInfo);
            }
            if (this.dateNgay.Text == "")
            {
                throw new CustomException("Hãy nhập ngày của hóa đơn", ExceptionType.InvalidInputInfo);
            }
            if (this.cmbDoiTuong.EditValue == null || (Guid)this.cmbDoiTuong.EditValue == Guid.Empty)
            {
                throw new CustomException("Hãy chọn nhà cung cấp", ExceptionType.InvalidInputInfo);
            }
            if (this.cmbTaiKhoanCo.EditValue == null || (Guid)this.cmbTaiKhoanCo.EditValue == Guid.Empty)
            {
                throw new CustomException("Hãy chọn tài khoản nợ", ExceptionType.InvalidInputInfo);
            }
            if (this.cmbTaiKhoanVat.EditValue == null || (Guid)this.cmbTaiKhoanVat.EditValue == Guid.Empty)
            {
                throw new CustomException("Hãy chọn tài khoản VAT", ExceptionType.InvalidInputInfo);
            }
            // When the tax-rate box is disabled, its value is not checked. It is set to the rate
            // whose Ma is "V00" instead, and saving later reads that value.
            if (this.cmbThueSuat.Enabled)
            {
                if (this.cmbThueSuat.EditValue == null || (Guid)this.cmbThueSuat.EditValue == Guid.Empty)
                {
                    this.cmbThueSuat.Focus();
                    throw new CustomException("Hãy chọn thuế suất hàng", ExceptionType.InvalidInputInfo);
                }
            }
            else this.cmbThueSuat.EditValue = ((DoiTuong)DanhMucThueSuat.Instance.GetByProperty("Ma", "V00")).ID;
            if (this.cmbTienTe.EditValue == null || (Guid)this.cmbTienTe.EditValue == Guid.Empty)
            {
                throw new CustomException("Hãy chọn tiền tệ", ExceptionType.InvalidInputInfo);
            }
            // Only the exact text "0" is rejected, so the result depends on how the box formats
            // its value.
            if (this.txtSoTienNT.Text == "0")
            {
                throw new CustomException("Hóa đơn phải có giá trị lớn hơn 0, hãy chọn ít nhất một khoản mục", ExceptionType.InvalidInputInfo);
            }
            // Only null is rejected here. `SetChungTuProperties` later casts this value to a Guid.
            if (this.cmbPhuongThucThanhToan.EditValue == null)
            {
                throw new CustomException("Hãy chọn phương thức thanh toán", ExceptionType.InvalidInputInfo);
            }
            // Same conflict handling for the note number, using the ChungTuID of the first
            // dependent document. The dependent list must have at least one row or `Rows[0]`
            // throws.
            if (CheckExistedSoChungTuKhongKemSoMayInDB(this.txtSoPhieu.Text,
                                                    (Guid)
                                                    _ChungTu.DanhSachChungTuPhuThuoc.DataTable.Rows[0][
                                                        "ChungTuID"]) 
                && (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoTungSoMay
                || Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay))
                FrmEditRelativeChungTu_ResolveConflictSoChungTu(txtSoPhieu.Text, false, false);

            if (this.txtSoPhieu.Text == "")
            {
                throw new CustomException("Phải điền số của tất cả các phiếu nhập kho", ExceptionType.InvalidInputInfo);
            }
            if (this.dateNgayPhieu.EditValue == null)
            {
                throw new CustomException("Phải nhập ngày tất cả các phiếu nhập kho", ExceptionType.InvalidInputInfo);
            }
            if (!(this.cmbKho.EditValue is Guid) || (Guid)this.cmbKho.EditValue == Guid.Empty)
            {
                throw new CustomException("Phải chọn kho xuất tất cả các phiếu nhập kho", ExceptionType.InvalidInputInfo);
            }
            // Only the type is checked here, so Guid.Empty passes.
            if (!(this.cmbTaiKhoanKho.EditValue is Guid))
            {
                throw new CustomException("Phải chọn tài khoản nhập kho", ExceptionType.InvalidInputInfo);
            }
            // The grid control decides which detail lines count as blank.
            if (!this.customGridKhoanMuc.CheckDetailKhoanMuc())
            {
                throw new CustomException("Không được để dòng trắng trong Phiếu chi tiết", ExceptionType.InvalidInputInfo);
            }

            // A blank reason is refused only when the current store's name contains the marker
            // tested below. The box is focused and its text selected so the user can type it
            // straight away.
            if (txtLyDo.Text.Trim() == "")
            {
                if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("DRAVETIX"))
                {
                    this.txtLyDo.Focus();
                    txtLyDo.SelectAll();
                    throw new CustomException("Bắt buộc phải điền diễn giải - lý do", ExceptionType.InvalidInputInfo);
                }
            }
            return true;
        }

        /// <summary>
        /// Copies the form into `_ChungTu` after the base class has set its part. When the grid has
        /// rows it also fills `_PhieuNhapKho`, reprices grid rows and orders the note lines. SQL
        /// errors come out as CustomException with a readable message; other errors are rethrown
        /// with their message.
        /// </summary>
        protected override void SetChungTuProperties()
        
           { 
            base.SetChungTuProperties();
            SqlConnection connection = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                connection.Open();
                SqlCommand commandcode = connection.CreateCommand();

                // Only new documents are set to DinhKhoan = true; an edited document keeps its
                // stored flag.
                if(_EditState == EditState.CreatingNew)
                    _ChungTu.DinhKhoan = true; 

                // When `CommonLib.StartWithSoMay` finds its prefix, `SoKhongKemSoMay` stores the
                // number with that prefix cut off; otherwise it stores the full text.
                if (CommonLib.StartWithSoMay(txtSo.Text))
                {
                    _ChungTu.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(txtSo.Text);
                }
                else _ChungTu.SoKhongKemSoMay = txtSo.Text;
                _ChungTu.So = txtSo.Text;
                // Both Text1 and SoChungTuGoc take the same box.
                _ChungTu.Text1 = txtSoChungTuGo.Text;
                _ChungTu.Ngay = new NullableDate(dateNgay.DateTime);
                _ChungTu.SoChungTuGoc = txtSoChungTuGo.Text;
                // These direct casts rely on `CheckFullInfo` having confirmed that each combo
                // holds a Guid.
                _ChungTu.DoiTuongNghiepVu1ID = (Guid) cmbDoiTuong.EditValue;
                _ChungTu.TenNguoiThucHien = this.txtTenDoiTuong.Text;
                _ChungTu.DienGiai = this.txtLyDo.Text;
                _ChungTu.Kho1ID = (Guid)cmbKho.EditValue;
                _ChungTu.TaiKhoan1ID = (Guid)cmbTaiKhoanCo.EditValue;
                _ChungTu.TaiKhoan2ID = (Guid)cmbTaiKhoanVat.EditValue;
                _ChungTu.ThueSuat1ID = (Guid)cmbThueSuat.EditValue;
                _ChungTu.TienTeID = (Guid)cmbTienTe.EditValue;
                    _ChungTu.TyGiaThucTe = (decimal)this.txtTyGia.EditValue;
                _ChungTu.TaiKhoan1ID = (Guid)cmbTaiKhoanCo.EditValue;
                _ChungTu.TaiKhoan2ID = (Guid)cmbTaiKhoanVat.EditValue;
                // TaiKhoan3ID and TaiKhoan4ID come from the default-account configuration, looked
                // up by the keys shown.
                _ChungTu.TaiKhoan3ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("ChietKhauThuongMai");
                _ChungTu.TaiKhoan4ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("GiaMuaHangHoa");
                ThueSuat thuesuat = DanhMucThueSuat.Instance.GetByID((Guid) this.cmbThueSuat.EditValue);
                // At a zero rate `FillTongCong` writes the same figure to both boxes, so the two
                // branches differ only if the boxes changed in between.
                if (thuesuat != null && thuesuat.MucThueSuat == 0)
                    _ChungTu.Value1 = (decimal) this.txtSoTienNT.EditValue;
                else _ChungTu.Value1 = (decimal) this.txtTienHangNT.EditValue;
                // Each amount is unboxed from a box that `FillTongCong` filled with a decimal.
                _ChungTu.Value5 = (decimal) this.txtTienVatNT.EditValue;
                _ChungTu.Value8 = (decimal) this.txtTienChietKhauNT.EditValue;
                _ChungTu.Value11 = (decimal) this.txtTongSoLuong.EditValue;
                _ChungTu.Value13 = (decimal) this.txtTienTheoGiaBiaNT.EditValue;
                _ChungTu.SoTienNT = (decimal)this.txtSoTienNT.EditValue;
                _ChungTu.PhuongThucThanhToanMuaBanHangID = (Guid)cmbPhuongThucThanhToan.EditValue;
                // Text2 is cleared here and later gets the note number plus a space, but only when
                // the grid has rows.
                _ChungTu.Text2 = "";
                // Payment days are set only when the box has text; otherwise the stored value
                // stays.
                if (nmrSoNgayThanhToan.Text != "")
                    _ChungTu.SoNgayThanhToan =
                        Convert.ToInt32(nmrSoNgayThanhToan.Text);

                ///Cập nhật phiếu nhập kho
                #region Update Phieu Nhap kho
                try
                {
                    // With no grid rows the whole note update is skipped.
                    if (_GridDataSouce.Rows.Count != 0)
                    {
                        PhuongThucThanhToanMuaHang phuongThucThanhToan = DanhMucPhuongThucThanhToanMuaHang.Instance.GetByID((Guid)cmbPhuongThucThanhToan.EditValue);
                        // When the payment method's code or name matches one of the listed values,
                        // the invoice is treated as paid by itself.
                        if (phuongThucThanhToan != null && ((phuongThucThanhToan.Ma.Trim().ToUpper() == "TIENMAT"
                            || phuongThucThanhToan.Ma.Trim().ToUpper() == "TM"
                            || phuongThucThanhToan.Ten.Trim().ToUpper() == "TIỀN MẶT"
                            || phuongThucThanhToan.Ma.Trim().ToUpper() == "CHUYENKHOAN"
                            || phuongThucThanhToan.Ma.Trim().ToUpper() == "CK"
                            || phuongThucThanhToan.Ten.Trim().ToUpper() == "CHUYỂN KHOẢN")))
                        {
                            // A self-paid invoice points ChungTuThanhToanID at its own id, and the
                            // note copies both fields.
                            _ChungTu.DaThanhToan = true;
                            _ChungTu.ChungTuThanhToanID = _ChungTu.ChungTuID;
                            _PhieuNhapKho.DaThanhToan = _ChungTu.DaThanhToan;
                            _PhieuNhapKho.ChungTuThanhToanID = _ChungTu.ChungTuThanhToanID;
                        }
                        else
                        {
                            // The payment link is cleared only if it pointed at this invoice, so a
                            // link to a separate payment document is kept.
                            if (_ChungTu.ChungTuThanhToanID == _ChungTu.ChungTuID)
                            {
                                _ChungTu.DaThanhToan = false;
                                _ChungTu.ChungTuThanhToanID = Guid.Empty;
                                _PhieuNhapKho.DaThanhToan = _ChungTu.DaThanhToan;
                                _PhieuNhapKho.ChungTuThanhToanID = Guid.Empty;
                            }
                        }

                        DoiTuongNghiepVu doituongnghiepvu1 = DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID);
                        DoiTuongNghiepVu doituongnghiepvu2 = DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu2ID);
                        // Partner codes are copied only when the partner is found and has a code;
                        // otherwise the note keeps its old value.
                        if (doituongnghiepvu1 != null && doituongnghiepvu1.Ma != null)
                            _PhieuNhapKho.MaDoiTuongNghiepVu1 = doituongnghiepvu1.Ma;
                        if (doituongnghiepvu2 != null && doituongnghiepvu2.Ma != null)
                            _PhieuNhapKho.MaDoiTuongNghiepVu2 = doituongnghiepvu2.Ma;


                        //Cap nhat cac thong tin vao phieu nhap kho
                        _PhieuNhapKho.LoaiChungTuID = ((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho")).ID;
                        // The note is always saved with DinhKhoan = false, whatever the invoice's
                        // setting.
                        _PhieuNhapKho.DinhKhoan = false;
                        _PhieuNhapKho.So = txtSoPhieu.Text;
                        if (CommonLib.StartWithSoMay(txtSoPhieu.Text))
                        {
                            _PhieuNhapKho.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(txtSoPhieu.Text);
                        }
                        else _PhieuNhapKho.SoKhongKemSoMay = txtSoPhieu.Text;
                        _PhieuNhapKho.Ngay = new NullableDate(dateNgayPhieu.DateTime);
                        DateTime temp = _PhieuNhapKho.Ngay.Date;
                        temp.AddHours(DateTime.Now.Hour);
                        temp = _PhieuNhapKho.Ngay.Date;
                        temp.AddMinutes(DateTime.Now.Minute);
                        // The note's SoChungTuGoc holds the invoice number, which ties the note to
                        // the invoice.
                        _PhieuNhapKho.SoChungTuGoc = txtSo.Text;
                        _PhieuNhapKho.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;
                        _PhieuNhapKho.TenNguoiThucHien = txtTenDoiTuong.Text;
                        _PhieuNhapKho.DienGiai = txtLyDo.Text;
                        _PhieuNhapKho.TienTeID = (Guid)cmbTienTe.EditValue;
                        _PhieuNhapKho.TyGiaThucTe = (decimal)this.txtTyGia.EditValue;
                        // The note's original-currency amount is the net amount; its converted
                        // amount applies the exchange rate.
                        _PhieuNhapKho.DataRow["SoTienNT"] = (decimal)this.txtSoTienNTPhieu.EditValue;
                        // For example, a net amount of 100 at a rate of 23000 gives a converted
                        // amount of 2,300,000.
                        _PhieuNhapKho.DataRow["SoTienQD"] = (decimal)this.txtSoTienNTPhieu.EditValue * (decimal)this.txtTyGia.EditValue;
                        _PhieuNhapKho.Kho1ID = (Guid)cmbKho.EditValue;
                        // The note's first account is the stock account and its second is the
                        // invoice's `cmbTaiKhoanCo` account.
                        _PhieuNhapKho.TaiKhoan1ID = (Guid)cmbTaiKhoanKho.EditValue;
                        _PhieuNhapKho.TaiKhoan2ID = (Guid)cmbTaiKhoanCo.EditValue;
                        _PhieuNhapKho.Value13 = (decimal)this.txtTienTheoGiaBiaNT.EditValue;
                        _PhieuNhapKho.ThueSuat1ID = _ChungTu.ThueSuat1ID;
                        if (nmrSoNgayThanhToan.Text != "")
                            _PhieuNhapKho.SoNgayThanhToan = Convert.ToInt32(nmrSoNgayThanhToan.Text);
                        if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                        {
                            _PhieuNhapKho.DienGiai = _ChungTu.DienGiai;
                        }
                        // DangNhapID is set to the DangNhap entry whose Ma is "NKMH", and only
                        // when that entry exists.
                        if (DanhMucDangNhap.Instance.GetByProperty("Ma", "NKMH") != null) _PhieuNhapKho.DangNhapID = ((DoiTuong) DanhMucDangNhap.Instance.GetByProperty("Ma", "NKMH")).ID;
                        _ChungTu.Text2 += txtSoPhieu.Text + " ";
                    }
                }
                catch (SqlException ex)
                {
                    // SQL errors become a CustomException with a readable message. A
                    // CustomException is rethrown, and any other error is rethrown carrying only
                    // its message.
                    throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                }
                catch (Exception ex)
                {
                    if (ex is CustomException) throw ex;
                    else throw new Exception(ex.Message);
                }
                #endregion
                #region Save rows in grid gridView
                // Reprices grid rows whose cover price Value12 differs from the item's catalogue
                // GiaBia. Added rows are always checked; modified rows are checked only when their
                // line id was recorded as having its item changed.
                foreach (DataRow rw in _GridDataSouce.Rows)
                {


                    // The discount and price are reset for each row so values from an earlier row
                    // are never reused.
                    decimal chietkhau = 0, giatrithue = 0;
                    if (rw.RowState == DataRowState.Added)
                    {
                        try
                        {
                            VatTuHangHoa vthh = DanhMucVatTuHangHoa.Instance.GetByID((Guid)rw["VatTuHangHoa1ID"]);
                            // A row already at the catalogue cover price is left untouched.
                            if (CommonLib.ConvertToDecimal(rw["Value12"]) != vthh.GiaBia)
                            {
                                // `GetChietKhauMua` fills the two locals through ref.
                                GetChietKhauMua(vthh, ref chietkhau, ref giatrithue);
                                rw["Value12"] = vthh.GiaBia;
                                // New and copied invoices take the catalogue discount, or under
                                // wholesale pricing the supplier's remembered price. An edited
                                // invoice restores the cover price and discount already saved for
                                // that item on this invoice, which undoes the catalogue overwrite
                                // above.
                                if (_EditState == EditState.CreatingNew)
                                {
                                    rw["Value8"] = chietkhau;
                                    if (Config.CachTinhGiaMuaBanBuon == CachTinhGiaMuaBanBuon.GiaTheoKhachHang)
                                        rw["Value6"] = giatrithue;
                                }
                                else
                                {
                                    // Looks up the line already saved for this item on this
                                    // invoice, filtering on the item id and the invoice id.
                                    string filter = string.Format("VatTuHangHoa1ID = '{0}' AND ChungTuLienQuanID = '{1}'",
                                        vthh.ID, _ChungTu.ChungTuID);
                                    KhoanMucChungTu kmct = DanhMucKhoanMucChungTu.Filter(filter);
                                    rw["Value12"] = kmct.Value12;
                                    rw["Value8"] = kmct.Value8;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Errors are ignored, so the row keeps whatever values it had been
                            // given before the failure.
                            ex.ToString();
                        }
                    }
                    else if (rw.RowState == DataRowState.Modified)
                    {
                        // The cast needs a non-null KhoanMucChungTuID; ids enter this list
                        // elsewhere when a line's item changes.
                        if (_ListKhoanMucVTHHIDChanged.Contains((Guid)rw["KhoanMucChungTuID"]))
                        {
                            try
                            {
                                VatTuHangHoa vthh = DanhMucVatTuHangHoa.Instance.GetByID((Guid)rw["VatTuHangHoa1ID"]);
                                if (CommonLib.ConvertToDecimal(rw["Value12"]) != vthh.GiaBia)
                                {
                                    GetChietKhauMua(vthh, ref chietkhau, ref giatrithue);
                                    rw["Value12"] = vthh.GiaBia;
                                    // Same repricing rules as the added-row branch above.
                                    if (_EditState == EditState.CreatingNew)
                                    {
                                        rw["Value8"] = chietkhau;
                                        if (Config.CachTinhGiaMuaBanBuon == CachTinhGiaMuaBanBuon.GiaTheoKhachHang)
                                            rw["Value6"] = giatrithue;
                                    }
                                    else
                                    {
                                        string filter = string.Format("VatTuHangHoa1ID = '{0}' AND ChungTuLienQuanID = '{1}'",
                                            vthh.ID, _ChungTu.ChungTuID);
                                        KhoanMucChungTu kmct = DanhMucKhoanMucChungTu.Filter(filter);
                                        rw["Value12"] = kmct.Value12;
                                        rw["Value8"] = kmct.Value8;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                ex.ToString();
                            }
                        }
                    }
                }
                // The list is emptied after the loop, so each recorded change triggers repricing
                // on one save only.
                _ListKhoanMucVTHHIDChanged.Clear();

                // When the configuration allows it, items with no partner yet are assigned the
                // invoice's supplier. Each such item is written with its own UpdateToDB call.
                if (Config.KiemTraMaHangTheoNCC == KiemTraMaHangTheoNCC.DuocPhep)
                {
                    try
                    {
                        DoiTuongNghiepVu doiTuong = DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)cmbDoiTuong.EditValue);
                        if (doiTuong != null)
                        {
                            foreach (KhoanMucChungTu khoanMuc in _PhieuNhapKho.DanhSachKhoanMuc)
                            {
                                // Unchanged note lines are skipped, so only new or edited lines
                                // can assign a supplier.
                                if (khoanMuc.DataRow.RowState == DataRowState.Unchanged) continue;
                                VatTuHangHoa vatTu = DanhMucVatTuHangHoa.Instance.GetByID(
                                    khoanMuc.VatTuHangHoa1ID);
                                if (vatTu != null && vatTu.DoiTuongNghiepVu == null)
                                {
                                    vatTu.DoiTuongNghiepVu = doiTuong;
                                    vatTu.UpdateToDB();
                                } 
                                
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
                        else throw new Exception(ex.Message);
                    }
                }
                
                #endregion
                #region Set MaSort in saving
                //Set MaSort in saving
                // Update associated KhoanMaChungTu
                try
                {
                    // Each note line gets, as its order, the index of the grid row holding the
                    // same item. If an item sits on grid rows 0 and 2, every note line for that
                    // item ends up with 2.
                    for (int i = 0; i < customGridKhoanMuc.gridViewKhoanMuc.DataRowCount; i++)
                    {
                        DataRow rw = customGridKhoanMuc.gridViewKhoanMuc.GetDataRow(i);
                        foreach (KhoanMucChungTu id in _PhieuNhapKho.DanhSachKhoanMuc)
                        {

                            if (id.VatTuHangHoa1ID == (Guid)rw["VatTuHangHoa1ID"])
                            {
                                // The order is assigned only when it differs, so lines already in
                                // place are not touched.
                                if (id.ThuTuKhoanMucTrongChungTu != i)
                                    id.ThuTuKhoanMucTrongChungTu = i;
                            }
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
                    else throw new Exception(ex.Message);
                }
                #endregion

            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
            finally
            {
                connection.Close();
            }
        }

        /// <summary>
        /// When the document type remembers prices and the form was creating a new document, this
        /// removes the remembered-price entry for each new or changed note line. Each call gets a
        /// one-entry table mapping the supplier id to the item id.
        /// </summary>
        private void FrmEditHoaDonMuaHang_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat
                    && _EditState == EditState.CreatingNew)
                {
                    Hashtable htCheck = new Hashtable();
                    foreach (KhoanMucChungTu kmct in _PhieuNhapKho.DanhSachKhoanMuc)
                    {

                        // Unchanged lines keep their remembered price; the table is cleared so it
                        // holds only the current pair.
                        if (kmct.DataRow.RowState != DataRowState.Unchanged)
                        {
                            htCheck.Clear();
                            htCheck.Add(_ChungTu.DoiTuongNghiepVu1ID, kmct.VatTuHangHoa1ID);
                            DanhMucNhoGiaMuaBanNhapXuat.Instance.DeleteFromDB(htCheck, false);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are shown and logged, and the form still closes.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Prints the linked note, not the invoice. Nothing happens while ChungTuID is Guid.Empty.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                if (_ChungTu.ChungTuID != Guid.Empty)
                {
                    _PhieuNhapKho.PrintChungTu();
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

    }   
}
