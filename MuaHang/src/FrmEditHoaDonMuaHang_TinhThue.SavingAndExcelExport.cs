/*
 * Handles the tax-calculating purchase invoice form: keeping the payment method and dates in step,
 * totalling the lines, validating, saving into the invoice and its linked warehouse receipt,
 * exporting to Excel, and clearing remembered prices on close. FillTongCong sums the grid columns
 * into the total boxes. SetChungTuProperties later reads those boxes back into _ChungTu and
 * _PhieuNhapKho, so the totals have to be current before a save. CheckFullInfo checks the invoice
 * header and then the receipt header, and throws on the first missing value. Both export methods
 * walk the _GridDataSouce rows, look each item up in the goods catalog, fill a table prepared by
 * ExportToExcel and write it under a name built from the number, the company and the supplier.
 */
using System;
using System.Linq;
using GeneralLibs;
using System.Windows.Forms;
using CustomSecurity;
using BasicForms;
using CustomControls;
using DevExpress.XtraEditors;
using Lists;
using System.Collections;
using System.Data;
using Vouchers;
using ListForms;
using DevExpress.XtraGrid.Views.Layout;
using System.Data.SqlClient;


namespace MuaHang
{
    public partial class FrmEditHoaDonMuaHang_TinhThue : FrmEditChungTu
    {
        private void cmbTaiKhoanCo_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Finds the purchase payment method whose default payment account is the account
                // just chosen, so picking an account also selects its payment method.
                PhuongThucThanhToanMuaHang phuongThucThanhToan = DanhMucPhuongThucThanhToanMuaHang.Instance.GetByProperty("TaiKhoanThanhToanMacDinhID", (Guid)cmbTaiKhoanCo.EditValue);
                // An empty payment combo is filled first, because the Equals call below would fail
                // on a null EditValue.
                if (cmbPhuongThucThanhToan.EditValue == null)
                    cmbPhuongThucThanhToan.EditValue = ((DoiTuong)phuongThucThanhToan).ID;
                // Writes only when the value differs, so the combo's own change event is not
                // raised again for the same value.
                if (!cmbPhuongThucThanhToan.EditValue.Equals(((DoiTuong)phuongThucThanhToan).ID))
                    cmbPhuongThucThanhToan.EditValue = ((DoiTuong)phuongThucThanhToan).ID;
            }
            catch (Exception exc)
            {
                // A failure here is only logged, not shown, so the user sees no message while
                // typing.
                FrmExceptionNotifier.Log(exc);
            }
        }

        private void dateNgay_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The receipt date follows the invoice date on every change; a receipt date the
                // user set by hand is overwritten when the invoice date changes again.
                dateNgayPhieu.DateTime = dateNgay.DateTime;
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        /// <summary>
        /// Phương thức kế thừa có hỗ trợ xuất các báo cáo theo mẫu hóa đơn Mua hàng
        /// </summary>
        protected override void ExportExcel()
        {
            DataSet ds = new DataSet();

            // Fills ds with the empty template tables that the exports look up by name below.
            ExportToExcel.PreparingTableForExportExcel(ref ds);

            DataTable nhapHoaDonMuaHang = ds.Tables["DanhMucHangHoa"];
            // Only this table is filled and exported; the goods-list table fetched above is not
            // written to.
            DataTable nhapHoaDonCoHanSuDung = ds.Tables["MauNhapHoaDonCoHanSuDung"];


            string MaHang = "";
            string NhomHangHoa = "";
            string TenHang = "";
            decimal GiaMua = 0;
            decimal SoLuong = 0;
            decimal DonGia = 0;
            decimal SoTien = 0;
            decimal BaoHanh = 0;
            decimal DonGiaTamTinh = 0;
            string date = "";

            /*xuat hóa đơn nhập có hsd*/


            VatTuHangHoa _DanhMucVatTuHangHoa;
            // Rows whose item is not found are skipped. A value whose cast fails is exported as
            // its default, because these variables are reset per row.
            foreach (DataRow row in _GridDataSouce.Rows)
            {
                // The item ID cast throws if a grid row has no item, which aborts the whole
                // export.
                _DanhMucVatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);
                if (_DanhMucVatTuHangHoa != null)
                {
                    MaHang = _DanhMucVatTuHangHoa.Ma;
                    // Loads the item's group code; it is not part of the exported row.
                    NhomHangHoa = DanhMucNhomVatTuHangHoa.Instance.GetByID(((DoiTuong)DanhMucVatTuHangHoa.Instance.GetByID(((Guid)row["VatTuHangHoa1ID"])).NhomVatTuHangHoa).ID).Ma;
                    TenHang = DanhMucVatTuHangHoa.Instance.GetByID(((Guid)row["VatTuHangHoa1ID"])).Ten;
                    // The expiry date taken below is formatted as day/month/year without zero
                    // padding, so day 5 of month 3 becomes "5/3/" and then the year; an empty or
                    // unreadable value leaves the date empty.
                    BaoHanh = 0; SoLuong = 0; DonGia = 0; SoTien = 0; date = "";
                    //từng loại hàng
                    try { BaoHanh = (decimal)row["Value12"]; }
                    catch (Exception ex) { }
                    //từng số lượng
                    try { SoLuong = (decimal)row["Value1"]; }
                    catch (Exception ex1) { }
                    //từng đơn giá
                    try { DonGia = (decimal)row["Value4"]; }
                    catch (Exception ex2) { }
                    //từng số tiền
                    try { SoTien = (decimal)row["Value8"]; }
                    catch (Exception ex3) { }
                    //từng date
                    try { DateTime expireDate = Convert.ToDateTime(row["DateExpire"].ToString()); date = string.Format("{0}/{1}/{2}", expireDate.Day, expireDate.Month, expireDate.Year); }
                    catch (Exception ex4) { }
                    try
                    {
                        // The values are positional, so their order has to match the column order
                        // of the prepared table: code, quantity, unit price, amount, expiry date.
                        nhapHoaDonCoHanSuDung.Rows.Add(new object[] {  MaHang,SoLuong, DonGia, 
                   SoTien,date});
                    }
                    catch (Exception ex5)
                    {
                        // Rethrowing with only the message drops the original exception type and
                        // stack trace.
                        throw new Exception(ex5.Message);
                    }
                }
            }
            // The workbook name is number-company-supplier, for example "HD001-" followed by the
            // company name configured in Config and then the supplier text shown in the combo.
            string path = string.Format("{0}-{1}-{2}", txtSo.Text,
                GeneralLibs.Config.TenDoanhNghiep, cmbDoiTuong.Text);
            try
            {
                // The progress form is always closed in the finally block, even when the export
                // throws.
                FrmProgressBar.StartShowProgress();
                ExportToExcel.ExportDataToExcel(nhapHoaDonCoHanSuDung, path);
            }
            catch (System.Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                // ket thuc load bang loading
                FrmProgressBar.FinishShowProgress();
            }

        }


        /// <summary>
        /// Phương thức kế thừa có hỗ trợ xuất các báo cáo theo mẫu hóa đơn Mua hàng
        /// </summary>
        protected override void ExportExcelFullInfo()
        {
            DataSet ds = new DataSet();
            ExportToExcel.PreparingTableForExportExcel(ref ds);
            // The full export fills the tax line-item template, which has ten columns.
            DataTable danhMucHangHoa = ds.Tables["KhoanMucChungTuKhaiThue"];
            string MaHang = "";
            string NhomHangHoa = "";
            string TenHang = "";
            string _DonViTinh = "";
            decimal GiaMua = 0;
            decimal SoLuong = 0;
            decimal DonGia = 0;
            decimal SoTien = 0;
            decimal BaoHanh = 0;
            decimal ThueSuat, TienThueGTGTNT;
            string ngayHetHan = "";
            string soLo = "";
            string soDangKy = "";
            VatTuHangHoa _DanhMucVatTuHangHoa;
            foreach (DataRow row in _GridDataSouce.Rows)
            {
                try
                {
                    // Unlike ExportExcel, an item that cannot be found makes the next line throw,
                    // and the catch below aborts the whole export.
                    _DanhMucVatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);
                    MaHang = _DanhMucVatTuHangHoa.Ma;
                    TenHang = DanhMucVatTuHangHoa.Instance.GetByID(((Guid)row["VatTuHangHoa1ID"])).Ten;

                    _DonViTinh = _DanhMucVatTuHangHoa.DonViTinh;

                    // Quantity comes from Value1, the unit price column from Value10, the VAT
                    // amount from Value6 and the amount from Value7, and each is read through
                    // CommonLib.ConvertToDecimal.
                    SoLuong = CommonLib.ConvertToDecimal(row["Value1"]);
                    DonGia = CommonLib.ConvertToDecimal(row["Value10"]);
                    TienThueGTGTNT = CommonLib.ConvertToDecimal(row["Value6"]);
                    SoTien = CommonLib.ConvertToDecimal(row["Value7"]);

                    ngayHetHan = CommonLib.ConvertToString(row["DateExpire"]);
                    soLo = CommonLib.ConvertToString(row["SoLo"]);
                    soDangKy = CommonLib.ConvertToString(row["SoDangKy"]);

                    // Values are positional and must follow the ten template columns in this
                    // order.
                    danhMucHangHoa.Rows.Add(new object[] {  MaHang,TenHang,_DonViTinh, 
                   SoLuong, DonGia, TienThueGTGTNT,SoTien , ngayHetHan , soLo, soDangKy});
                }
                catch (System.Exception ex)
                {
                    // Any row that fails stops the export, and only the message is kept.
                    throw new Exception(ex.Message);
                }

            }

            // The total row puts "Tổng:" in the name column and the receipt's SoTienNT in the
            // seventh column, under the per-line amounts; the other columns stay empty.
            danhMucHangHoa.Rows.Add(new object[] { null, "Tổng:", null, null, null, null, _PhieuNhapKho.SoTienNT, null, null, null });

            var _DoiTuong = DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID);
            // Three heading lines sit above the table: the document type name in upper case; then
            // the number, date, payment method and reason; then the partner's name and tax code.
            string[] tieuDe = new string[] { DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten.ToUpper()
            , String.Format("Số: {0} || Ngày: {1} || Phương thức: {2} || Lý do: {3}", _ChungTu.So , _ChungTu.Ngay.ToVnFormat() , cmbPhuongThucThanhToan.Text.Trim() ,txtLyDo.Text.Trim())
           , string.Format("Đối tác: {0} || MST: {1}", _DoiTuong.Ten, _DoiTuong.MaSoThue ) };
          
            string path = string.Format("{0}-{1}-{2}", txtSo.Text,
                GeneralLibs.Config.TenDoanhNghiep, cmbDoiTuong.Text);
            try
            {
                FrmProgressBar.StartShowProgress();
                // This overload writes the heading lines before the table.
                ExportToExcel.ExportDataToExcel(tieuDe, danhMucHangHoa, path);
            }
            catch (System.Exception ex)
            {
                throw new Exception(ex.Message);
            }
            finally
            {
                // ket thuc load bang loading
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Sửa đến đây là cập nhật giá trị cập nhật tự động của các nhóm khoản mục
        /// </summary>
        protected override void FillTongCong()
        {
            try
            {
                decimal tienThue = 0;
                decimal ttGTGT = 0;
                decimal tienChietKhauTooltip = 0;
                decimal value1 = 0;

                // The running totals are reset on every call, even when the grid is empty.
                _TongTienBanLe = 0;
                _TongTienThanhToan = 0;
                _TongTienVon = 0;
                // With no rows every sum stays 0, so all total boxes show 0.
                if (_GridDataSouce.Rows.Count > 0)
                {
                    // The filters skip null cells, so a line with a missing value adds nothing to
                    // its sum.
                    ttGTGT = CommonLib.ConvertToDecimal(_GridDataSouce.Compute("SUM(Value5)", "Value5 IS NOT NULL"));
                    tienChietKhauTooltip = CommonLib.ConvertToDecimal(_GridDataSouce.Compute("SUM(Value13)", "Value13 IS NOT NULL"));
                    value1 = CommonLib.ConvertToDecimal(_GridDataSouce.Compute("SUM(Value1)", "Value1 IS NOT NULL"));
                    // The tax is the Value5 total minus the Value7 total; for example 1100 − 1000
                    // = 100.
                    tienThue = ttGTGT - CommonLib.ConvertToDecimal(_GridDataSouce.Compute("SUM(Value7)", "Value7 IS NOT NULL"));
                }
                // With the numbers above, the goods amount is 1100 − 100 = 1000, which is the
                // Value7 total.
                txtTienHangNT.EditValue = ttGTGT - tienThue;
                // The discount is the Value13 total minus the Value5 total; for example 1200 −
                // 1100 = 100.
                txtTienChietKhauNT.EditValue = tienChietKhauTooltip - ttGTGT;
                txtTienVatNT.EditValue = tienThue;
                txtSoTienNT.EditValue = ttGTGT;

                // The total quantity box receives the number of grid rows, not a sum of
                // quantities.
                txtTongSoLuong.EditValue = CommonLib.ConvertToDecimal(_GridDataSouce.Rows.Count.ToString());
                txtTienTheoGiaBiaNT.EditValue = tienChietKhauTooltip;
                // The receipt amount copies the goods amount, which excludes VAT;
                // SetChungTuProperties writes it into the receipt's SoTienNT and SoTienQD.
                txtSoTienNTPhieu.EditValue = (decimal)txtTienHangNT.EditValue;
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        /// <summary>
        /// Returns true only when a non-empty supplier ID is selected.
        /// </summary>
        public bool CheckNeedInfoForNhoGia()
        {
            if (cmbDoiTuong.EditValue == null || ((Guid)cmbDoiTuong.EditValue == Guid.Empty))
            {
                return false;
            }
            else return true;
        }

        /// <summary>
        /// Kiểm tra hợp lệ của form
        /// </summary>
        protected override bool CheckFullInfo()
        {
            {
                // A number that already exists is sent to conflict resolution, but only under the
                // two per-machine numbering modes, and this happens before the empty-number check
                // below.
                if (CheckExistedSoChungTuKhongKemSoMayInDB(txtSo.Text, _ChungTu.ChungTuID) && (GeneralLibs.Config.CachSinhSoChungTu == GeneralLibs.CachSinhSoChungTu.TangTheoTungSoMay || GeneralLibs.Config.CachSinhSoChungTu == GeneralLibs.CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay))
                    FrmEditRelativeChungTu_ResolveConflictSoChungTu(txtSo.Text, true, false);
                // Each check throws on failure, so the user sees only the first problem and the
                // method returns true only when every check passes.
                if (txtSo.Text == "")
                {
                    throw new CustomException("Hãy nhập số của hóa đơn", ExceptionType.InvalidInputInfo);
                }
                if (dateNgay.Text == "")
                {
                    throw new CustomException("Hãy nhập ngày của hóa đơn", ExceptionType.InvalidInputInfo);
                }
                if (cmbDoiTuong.EditValue == null || ((Guid)cmbDoiTuong.EditValue == Guid.Empty))
                {
                    throw new CustomException("Hãy chọn nhà cung cấp", ExceptionType.InvalidInputInfo);
                }
                if (cmbTaiKhoanCo.EditValue == null || ((Guid)cmbTaiKhoanCo.EditValue == Guid.Empty))
                {
                    throw new CustomException("Hãy chọn tài khoản nợ", ExceptionType.InvalidInputInfo);
                }
                if (cmbTienTe.EditValue == null || ((Guid)cmbTienTe.EditValue == Guid.Empty))
                {
                    throw new CustomException("Hãy chọn tiền tệ", ExceptionType.InvalidInputInfo);
                }
                // This compares the displayed text, so the invoice is rejected when the total box
                // shows exactly "0".
                if (txtSoTienNT.Text == "0")
                {
                    throw new CustomException("Hóa đơn phải có giá trị lớn hơn 0, hãy chọn ít nhất một khoản mục", ExceptionType.InvalidInputInfo);
                }
                if (cmbPhuongThucThanhToan.EditValue == null)
                {
                    throw new CustomException("Hãy chọn phương thức thanh toán", ExceptionType.InvalidInputInfo);
                }
            }
            
            //Nhóm phiếu Nhập Kho
            {

                // The receipt number is checked against the first dependent document's ID, so the
                // invoice needs at least one dependent document row.
                if (CheckExistedSoChungTuKhongKemSoMayInDB(txtSoPhieu.Text, (Guid)_ChungTu.DanhSachChungTuPhuThuoc.DataTable.Rows[0]["ChungTuID"]) && (GeneralLibs.Config.CachSinhSoChungTu == GeneralLibs.CachSinhSoChungTu.TangTheoTungSoMay || GeneralLibs.Config.CachSinhSoChungTu == GeneralLibs.CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay))
                    FrmEditRelativeChungTu_ResolveConflictSoChungTu(txtSoPhieu.Text, false, false);
                if (txtSoPhieu.Text == "")
                {
                    throw new CustomException("Phải điền số của tất cả các phiếu nhập kho", ExceptionType.InvalidInputInfo);
                }
                if (dateNgayPhieu.EditValue == null)
                {
                    throw new CustomException("Phải nhập ngày tất cả các phiếu nhập kho", ExceptionType.InvalidInputInfo);
                }
                // The warehouse must be a non-empty Guid, because SetChungTuProperties casts this
                // value.
                if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
                {
                    throw new CustomException("Phải chọn kho xuất tất cả các phiếu nhập kho", ExceptionType.InvalidInputInfo);
                }
                // Only the type is checked here, so an empty Guid passes for the warehouse
                // account.
                if (!(cmbTaiKhoanKho.EditValue is Guid))
                {
                    throw new CustomException("Phải chọn tài khoản nhập kho", ExceptionType.InvalidInputInfo);
                }
                // The grid control reports whether any detail line is left blank.
                if (!customGridKhoanMuc.CheckDetailKhoanMuc())
                {
                    throw new CustomException("Không được để dòng trắng trong Phiếu chi tiết", ExceptionType.InvalidInputInfo);
                }
            }


            return true;
        }

        /// <summary>
        /// Sửa đến đây là gán giá trị cho các nhóm khoản mục
        /// </summary>
        protected override void SetChungTuProperties()
        {
            try
            {
                foreach (DataRow row in _GridDataSouce.Rows)
                {
                    // The Value10 column holds a rate in percent, so 10 becomes 0.1.
                    decimal ThueSuat = CommonLib.ConvertToDecimal(row["Value10"]) / 100;

                    if (ThueSuat > 0)
                    {
                        // Value6 is set to the pre-tax price Value4 / (1 + rate); for example 110
                        // at 10% gives 100. It is written only when it differs, so unchanged rows
                        // keep their row state.
                        if (!(row["Value6"] is decimal && (decimal)row["Value6"] == (((decimal)row["Value4"]) / (1 + ThueSuat))))
                        {
                            row["Value6"] = ((decimal)row["Value4"]) / (1 + ThueSuat);
                        }
                    }

                    else
                    {
                        // With a zero or negative rate, the pre-tax price equals Value4.
                        row["Value6"] = (decimal)row["Value4"];
                    }
                }
            }

            catch (Exception) { }

            SqlConnection con = new SqlConnection(LocalSettings.ConnectString);
            try
            {

                // These fill the local defaults for warehouse, tax rate and payment method only
                // while they are still empty, so the first values saved stay as the defaults.
                if (cmbKho.EditValue is Guid && LocalSettings.HeThong.KhoID == Guid.Empty) LocalSettings.HeThong.KhoID = (Guid)cmbKho.EditValue;
                if (cmbThueSuat.EditValue is Guid && LocalSettings.HeThong.ThueSuatID == Guid.Empty) LocalSettings.HeThong.ThueSuatID = (Guid)cmbThueSuat.EditValue;
                if (cmbPhuongThucThanhToan.EditValue is Guid &&
                    LocalSettings.HeThong.PhuongThucThanhToanMuaHangID == Guid.Empty)
                    LocalSettings.HeThong.PhuongThucThanhToanMuaHangID = (Guid)cmbPhuongThucThanhToan.EditValue;
                // The local settings are written to file on every save, even when nothing was
                // filled in.
                LocalSettings.HeThong.Save2File();


                con.Open();
                SqlCommand commandThuTuSSP = con.CreateCommand();




                // New invoices are marked for posting (DinhKhoan); an edited invoice keeps its
                // current flag.
                if (_EditState == EditState.CreatingNew) _ChungTu.DinhKhoan = true;
                // When the number starts with a machine prefix, the prefix is cut off for
                // SoKhongKemSoMay, while So keeps the full text.
                if (CommonLib.StartWithSoMay(txtSo.Text))
                    _ChungTu.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(txtSo.Text);
                else
                    _ChungTu.SoKhongKemSoMay = txtSo.Text;
                _ChungTu.So = txtSo.Text;
                _ChungTu.Text1 = txtSoChungTuGo.Text;
                _ChungTu.Ngay = new NullableDate(dateNgay.DateTime);
                _ChungTu.SoChungTuGoc = txtSoChungTuGo.Text;
                _ChungTu.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;
                _ChungTu.TenNguoiThucHien = txtTenDoiTuong.Text;
                _ChungTu.DienGiai = txtLyDo.Text;//lý do 
                _ChungTu.Kho1ID = (Guid)cmbKho.EditValue;
                // These casts throw if the combos are empty; CheckFullInfo validates some of them,
                // but the VAT account and tax rate are not checked there.
                _ChungTu.TaiKhoan1ID = (Guid)cmbTaiKhoanCo.EditValue;
                _ChungTu.TaiKhoan2ID = (Guid)cmbTaiKhoanVat.EditValue;
                _ChungTu.ThueSuat1ID = (Guid)cmbThueSuat.EditValue;
                _ChungTu.TienTeID = (Guid)cmbTienTe.EditValue;
                _ChungTu.TyGiaThucTe = (decimal)txtTyGia.EditValue;

                _ChungTu.TaiKhoan1ID = (Guid)cmbTaiKhoanCo.EditValue;
                _ChungTu.TaiKhoan2ID = (Guid)cmbTaiKhoanVat.EditValue;

                // The discount and purchase price accounts come from the default account
                // configuration, looked up by a fixed property key.
                _ChungTu.TaiKhoan3ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("ChietKhauThuongMai");
                _ChungTu.TaiKhoan4ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("GiaMuaHangHoa");

                // These totals are read from the boxes that FillTongCong filled, so it must have
                // run with the current lines.
                _ChungTu.Value1 = (decimal)txtTienHangNT.EditValue;
                _ChungTu.Value7 = (decimal)txtTienVatNT.EditValue;
                _ChungTu.Value8 = (decimal)txtTienChietKhauNT.EditValue;
                _ChungTu.Value11 = (decimal)txtTongSoLuong.EditValue;
                _ChungTu.Value13 = (decimal)txtTienTheoGiaBiaNT.EditValue;
                _ChungTu.SoTienNT = (decimal)txtSoTienNT.EditValue;

                _ChungTu.PhuongThucThanhToanMuaBanHangID = (Guid)cmbPhuongThucThanhToan.EditValue;
                // Text2 is cleared before the receipt number is appended below, so it lists only
                // the current receipt.
                _ChungTu.Text2 = "";

                // The payment days are taken only when the box has text; Convert.ToInt32 throws on
                // text that is not a number.
                if (nmrSoNgayThanhToan.Text != "")
                    _ChungTu.SoNgayThanhToan = Convert.ToInt32(nmrSoNgayThanhToan.Text);

                // The receipt header is filled only when the grid has lines; otherwise
                // _PhieuNhapKho keeps its earlier values.
                if (_GridDataSouce.Rows.Count > 0)
                {
                    //phiếu nhập kho
                    _PhieuNhapKho.LoaiChungTuID = ((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho")).ID;
                    // The receipt itself is not marked for posting (DinhKhoan = false).
                    _PhieuNhapKho.DinhKhoan = false;

                    _PhieuNhapKho.So = txtSoPhieu.Text;
                    if (CommonLib.StartWithSoMay(txtSoPhieu.Text))
                        _PhieuNhapKho.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(txtSoPhieu.Text);
                    else
                        _PhieuNhapKho.SoKhongKemSoMay = txtSoPhieu.Text;
                    _PhieuNhapKho.Ngay = new NullableDate(dateNgayPhieu.DateTime);
                    _PhieuNhapKho.Ngay.Date.AddHours(DateTime.Now.Hour);
                    _PhieuNhapKho.Ngay.Date.AddMinutes(DateTime.Now.Minute);

                    // The receipt records the invoice number as its original document number,
                    // which links the two.
                    _PhieuNhapKho.SoChungTuGoc = txtSo.Text;
                    _PhieuNhapKho.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;
                    _PhieuNhapKho.TenNguoiThucHien = txtTenDoiTuong.Text;
                    _PhieuNhapKho.DienGiai = txtLyDo.Text;
                    _PhieuNhapKho.TienTeID = (Guid)cmbTienTe.EditValue;
                    _PhieuNhapKho.TyGiaThucTe = (decimal)txtTyGia.EditValue;
                    // The receipt amount is written straight into the data row in the document
                    // currency, and converted at the exchange rate.
                    _PhieuNhapKho.DataRow["SoTienNT"] = (decimal)txtSoTienNTPhieu.EditValue;
                    // The converted amount is the receipt amount times the exchange rate; for
                    // example 1000 at a rate of 1 gives 1000.
                    _PhieuNhapKho.DataRow["SoTienQD"] = (decimal)txtSoTienNTPhieu.EditValue * (decimal)txtTyGia.EditValue;
                    _PhieuNhapKho.Kho1ID = (Guid)cmbKho.EditValue;
                    _PhieuNhapKho.TaiKhoan1ID = (Guid)cmbTaiKhoanKho.EditValue;
                    _PhieuNhapKho.TaiKhoan2ID = (Guid)cmbTaiKhoanCo.EditValue;
                    _PhieuNhapKho.Value13 = (decimal)txtTienTheoGiaBiaNT.EditValue;
                    _PhieuNhapKho.ThueSuat1ID = _ChungTu.ThueSuat1ID;
                    if (nmrSoNgayThanhToan.Text != "")
                        _PhieuNhapKho.SoNgayThanhToan = Convert.ToInt32(nmrSoNgayThanhToan.Text);
                    // For a store whose name contains this fixed marker in any letter case, the
                    // receipt takes the invoice's description; since both come from txtLyDo, the
                    // value is the same.
                    if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                    {
                        _PhieuNhapKho.DienGiai = _ChungTu.DienGiai;
                    }

                    // The receipt is tied to the login with code "NKMH" when that login exists;
                    // otherwise DangNhapID is left as it is.
                    if (DanhMucDangNhap.Instance.GetByProperty("Ma",  "NKMH") != null)
                        _PhieuNhapKho.DangNhapID =
                            ((DoiTuong)DanhMucDangNhap.Instance.GetByProperty("Ma", "NKMH")).ID;
                    // The receipt number is followed by a trailing space.
                    _ChungTu.Text2 += txtSoPhieu.Text + " ";

                }
            }
            catch (SqlException sqlException)
            {
                // SQL errors are turned into a CustomException carrying the message built for
                // them.
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlException));
            }
            catch (System.Exception ex)
            {
                // A CustomException passes on as it is; other errors are rewrapped with only their
                // message.
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
            finally
            {
                // The connection is disposed even when filling the properties fails.
                con.Dispose();
            }

            try
            {
                // Each receipt line gets the grid position of its item as its order number, so the
                // saved order follows the grid.
                for (int i = 0; i < customGridKhoanMuc.gridViewKhoanMuc.DataRowCount; i++)
                {
                    var rowKhoanMucChung = customGridKhoanMuc.gridViewKhoanMuc.GetDataRow(i);
                    foreach (KhoanMucChungTu item in _PhieuNhapKho.DanhSachKhoanMuc)
                    {
                        // Matching is by item ID, so when one item is on several grid rows every
                        // matching line ends with the last of those positions.
                        if (item.VatTuHangHoa1ID == (Guid)rowKhoanMucChung["VatTuHangHoa1ID"] && item.ThuTuKhoanMucTrongChungTu != i)
                            item.ThuTuKhoanMucTrongChungTu = i;
                    }
                }
            }
            catch (SqlException sqlException)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlException));
            }
            catch (System.Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }

        }

        /// <summary>
        /// Sự kiện trước khi đóng Form
        /// </summary>
        private void FrmEditHoaDonMuaHang_TinhThue_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // For new invoices of a type that remembers prices, the remembered price of every
                // changed line's item for this supplier is rebuilt on close.
                if (DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat &&
                    _EditState == EditState.CreatingNew)
                {
                    Hashtable hsParam = new Hashtable();
                    // Only lines added or changed in this session reach the delete below.
                    foreach (KhoanMucChungTu headerChild in _PhieuNhapKho.DanhSachKhoanMuc)
                    {
                        if (!(headerChild.DataRow.RowState == DataRowState.Unchanged))
                        {
                            hsParam.Clear();
                            // The key is the supplier ID and the value is the item ID; the table
                            // is cleared for each line, so each delete gets exactly one pair.
                            hsParam.Add(_ChungTu.DoiTuongNghiepVu1ID, headerChild.VatTuHangHoa1ID);
                            DanhMucNhoGiaMuaBanNhapXuat.Instance.DeleteFromDB(hsParam, false);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        /// <summary>
        /// Sửa sự kiện in
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                {
                    // Printing needs a saved invoice, which has a non-empty ID; it prints only the
                    // warehouse receipt.
                    if (_ChungTu.ChungTuID != Guid.Empty)
                    {
                        _PhieuNhapKho.PrintChungTu();
                    }
                }
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        /// <summary>
        /// Sets the purchase discount for an item through the ref argument, according to the
        /// configured way of pricing wholesale purchases.
        /// </summary>
        private void GetChietKhauMua(VatTuHangHoa vatTuHangHoa, ref decimal chietKhau)
        {
            try
            {
                switch (GeneralLibs.Config.CachTinhGiaMuaBanBuon)
                {
                    case CachTinhGiaMuaBanBuon.ChietKhauTheoKhachHang:
                        // The supplier's remembered discount is used only when the document type
                        // remembers prices; otherwise chietKhau keeps the value the caller passed
                        // in.
                        Lists.NhoGiaMuaBanNhapXuat _nhoGiaMuaBanNhapXuat = DanhMucNhoGiaMuaBanNhapXuat.Instance.GetByIDsForNhoGia(_ChungTu.DoiTuongNghiepVu1ID, vatTuHangHoa.ID);
                        if (DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat)
                        {
                            if (_nhoGiaMuaBanNhapXuat != null)
                            {
                                chietKhau = _nhoGiaMuaBanNhapXuat.ChietKhauMua;
                            }
                            else
                            {
                                // A document type that remembers prices but has no remembered
                                // entry for this supplier and item gets a discount of 0.
                                chietKhau = 0;
                            }
                        }
                        break;
                    // In this mode and in the default mode, the item's own purchase discount from
                    // the goods catalog is used.
                    case CachTinhGiaMuaBanBuon.LayTrucTiepTuDanhMucHang:
                        chietKhau = vatTuHangHoa.ChietKhauMua;
                        break;

                    default:
                        chietKhau = vatTuHangHoa.ChietKhauMua;
                        break;
                }

            }
            catch (Exception)
            {
                // Any failure during the lookup gives a discount of 0 instead of an error.
                chietKhau = 0;
            }
        }
    }
}
