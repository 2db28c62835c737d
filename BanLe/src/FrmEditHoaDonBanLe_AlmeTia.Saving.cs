/*
 * Edits a retail sale voucher of type "HoaDonBanLe" that owns one dependent stock-issue voucher of
 * type "PhieuXuatKho", whose line table is bound to the grid. Reset builds both vouchers, numbers
 * them, hooks the line table's events and clears the form; Save validates via CheckFullInfo,
 * copies the form into both vouchers, splits VAT, prices each line at issue cost, aligns line
 * order with the grid and inserts or updates. FillTongCong derives the footer totals that Save and
 * CheckFullInfo read, so Reset must run before either, because both index
 * DanhSachChungTuPhuThuoc[0]. _EditState, shared by all methods, decides whether Save inserts or
 * updates and whether closing prompts.
 */
using BanLe.Properties;
using BasicForms;
using CustomControls;
using DevExpress.XtraEditors;
using GeneralLibs;
using Lists;
using Vouchers;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_AlmeTia : FrmBase
    {
        #region Methods
        //Khởi tạo dữ liệu
        private void Reset(bool changeSoPhieu)
        {
            // Every public step here uses one catch pattern: SqlException becomes a
            // CustomException with a readable message, a CustomException passes through, and any
            // other exception is rethrown as a plain Exception carrying only its message.
            try
            {
                int dcount = 0;
                if (this.customGridKhoanMuc.DataSource is DataTable)
                    dcount = (this.customGridKhoanMuc.DataSource as DataTable).Rows.Count;

                // FinishShowProgress is reached only when no step before it throws.
                FrmProgressBar.StartShowProgress();

                this.cmbMaHang.Focus();

                // Replaces the current voucher with a fresh one, so any unsaved voucher on the
                // form is dropped.
                this._ChungTu = this._DanhSachChungTu.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe"));
                this._ChungTu.LoadDanhSachChungTuPhuThuoc();

                ChungTu ctpt = this._ChungTu.DanhSachChungTuPhuThuoc.CreateNew(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho"));

                Kho kh = null;
                // Numbering the stock issue needs a selected warehouse; when cmbKho holds no Guid,
                // ctpt.So is left unset here.
                if (this.cmbKho.EditValue is Guid)
                {
                    // A found warehouse gives a number prefixed with its code plus "/XL/", e.g.
                    // code "K1" gives "K1/XL/"; an unknown warehouse ID falls back to the
                    // "PhieuNhapKho" numbering config with prefix "XL".
                    kh = DanhMucKho.Instance.GetByID((System.Guid)this.cmbKho.EditValue);
                    if (kh != null)
                        ctpt.So = this.GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho").ID,
                            kh.Ma + "/XL/", 7, true);
                    else
                        ctpt.So = this.GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho").ID,
                            "XL", 7, true);
                }

                this._ChungTu.DanhSachChungTuPhuThuoc.Add(ctpt);
                ctpt.LoadKhoanMuc();

                // The grid edits the stock-issue lines directly, so every row typed in the grid is
                // a line of the dependent voucher.
                this.customGridKhoanMuc.DataSource = ctpt.DanhSachKhoanMuc.DataTable;

                // Handlers go on the freshly created table so totals follow edits; RowDeleted, for
                // one, recalls FillTongCong.
                this._ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.ColumnChanged += DataTable_ColumnChanged;
                this._ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowChanged += DataTable_RowChanged;
                this._ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.RowDeleted += DataTable_RowDeleted;

                this.cmbMaHang.EditValue = null;

                // With changeSoPhieu false the number already in txtSo is kept; the New button
                // passes true.
                if (changeSoPhieu)
                {
                    this.txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);
                }

                // Bug 6112:  nếu như Ngày này có Input=> để lại Ngày Input, ngược lại lấy Ngày hệ thống                
                if (_NgayInput != null)
                    this.dateNgay.DateTime = _NgayInput.Value;
                else
                    this.dateNgay.DateTime = CommonLib.GetSystemDateTime();

                // Totals are reset to decimal 0m, not null, because CheckFullInfo unboxes
                // txtTongSoLuong as decimal and CheckTienThuaThieu requires decimals.
                this.txtTongSoLuong.EditValue = 0m;
                this.txtTongChietKhau.EditValue = 0m;
                this.txtTongGiaBia.EditValue = 0m;
                this.txtTongSoTien.EditValue = 0m;
                this.txtSoTienKhachDua.EditValue = 0m;
                this.txtSoTienTraLai.EditValue = 0m;
                this.txtHoTenNguoiMua.Text = "";
                this.nmrTuoi.Text = "";
                this.txtDiaChi_SDT.Text = "";
                this.txtNguoiGiamHo.Text = "";
                this.txtChuanDoanBacSy.Text = "";
                this.txtHoTenBacSy.Text = "";
                this.txtDiaChiDienThoaiBacSy.Text = "";
                this.dateEditNgayKeDon.EditValue = null;
                this.cmbAlmeTia.EditValue = null;
                //thanh toán online 
                this.chkMuaOnline.Checked = this.chkDaThanhToan.Checked = false;
                this.dateNgayThanhToanOnline.EditValue = null;
                this.cmbBenhNhan.EditValue = null;

                // CreatingNew makes the next Save insert rather than update and makes FormClosing
                // treat the voucher as unsaved.
                SetEditState(EditState.CreatingNew);

                this.cmbMaHang.Focus();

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

        //Lưu và in chứng từ
        protected void SaveAndPrint()
        {
            try
            {

                // In any other edit state, such as Saved, nothing is saved or printed.
                if (this._EditState == EditState.CreatingNew || this._EditState == EditState.Modifying)
                {
                    // Printing follows only a successful save; Save returns false after a shown
                    // error or a failed check.
                    if (this.Save())
                        this.Print();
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

        protected bool CheckTienThuaThieu()
        {
            try
            {
                // Both values must be boxed decimals; a null or other type yields false. Example:
                // 100000 paid against a total of 85000 gives true, 80000 gives false.
                if (this.txtSoTienKhachDua.EditValue is decimal && this.txtTongSoTien.EditValue is decimal)
                {
                    if ((decimal)this.txtSoTienKhachDua.EditValue >= (decimal)this.txtTongSoTien.EditValue)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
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

        //Lưu chứng từ
        protected bool Save()
        {
            try
            {
                // Moves focus off the input editors before their values are read.
                btnSave.Focus();
                //bug 14014 chống tình trạng bán hàng vài trăm khi đang dang dở kho T2 đang mở chậm
                if (_AllowSave == false)
                {
                    // A call made while _AllowSave is false only re-arms the flag and returns
                    // false without saving, so the next call proceeds normally.
                    _AllowSave = true;
                    this.cmbMaHang.Focus();
                    return false;
                }
                // Totals are recomputed first so the quantity check in CheckFullInfo and the
                // amounts copied below see current grid data.
                FillTongCong();
                try
                {
                    // CheckFullInfo signals problems by throwing CustomException; the inner catch
                    // below shows the message and returns false.
                    if (!CheckFullInfo()) return false;

                    this._ChungTu.So = this.txtSo.Text;
                    //Bug 36045 ISO_BanLe_Sổ chứng từ
                    if (CommonLib.StartWithSoMay(this.txtSo.Text))
                        this._ChungTu.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(this.txtSo.Text);
                    else
                        this._ChungTu.SoKhongKemSoMay = this.txtSo.Text;
                    this._ChungTu.Ngay = new NullableDate(this.dateNgay.DateTime);

                    // Safe to unbox because CheckFullInfo has already required a non-empty Guid in
                    // cmbDoiTuong, cmbKho and cmbThueSuat.
                    this._ChungTu.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;
                    this._ChungTu.TenNguoiThucHien = DanhMucDoiTuongNghiepVu.Instance.GetByID(this._ChungTu.DoiTuongNghiepVu1ID).Ten;

                    // Receivable, output VAT and revenue accounts come from the default-account
                    // configuration, looked up by these keys.
                    this._ChungTu.TaiKhoan1ID = (System.Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_NoTienThuVe");
                    this._ChungTu.TaiKhoan2ID = (System.Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("VatDauRa");
                    this._ChungTu.TaiKhoan4ID = (System.Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_CoDoanhThu");

                    this._ChungTu.ThueSuat1ID = (Guid)this.cmbThueSuat.EditValue;

                    this._ChungTu.TienTeID = DanhMucTienTe.Instance.GetTienHoachToan().ID;
                    this._ChungTu.TyGiaThucTe = 1;
                    this._ChungTu.Kho1ID = (Guid)cmbKho.EditValue;

                    this._ChungTu.SoTienNT = this._ChungTu.SoTienQD = (decimal)this.txtTongSoTien.EditValue;
                    // Value2, the amount handed over, is changed only when the editor holds a
                    // decimal; otherwise it keeps its prior value.
                    if (this.txtSoTienKhachDua.EditValue is decimal)
                        this._ChungTu.Value2 = (decimal)this.txtSoTienKhachDua.EditValue;
                    // Value3 is the change due: paid 200000 on a total of 150000 gives 50000;
                    // underpayment gives a negative value.
                    this._ChungTu.Value3 = this._ChungTu.Value2 - this._ChungTu.SoTienNT;

                    // The total includes VAT, so it is split back out: at rate 0.05 a total of
                    // 105000 gives Value6 = 100000 net and Value5 = 5000 tax, which always add
                    // back to the total.
                    decimal thueSuat = DanhMucThueSuat.Instance.GetByID(this._ChungTu.ThueSuat1ID).MucThueSuat;
                    this._ChungTu.Value6 = this._ChungTu.SoTienQD / (1 + thueSuat);
                    this._ChungTu.Value5 = (this._ChungTu.SoTienQD * thueSuat) / (1 + thueSuat);
                    // Value8 repeats the discount FillTongCong derived as cover price total minus
                    // sale total.
                    this._ChungTu.Value13 = (Decimal)this.txtTongGiaBia.EditValue;
                    this._ChungTu.Value8 = (Decimal)this.txtTongChietKhau.EditValue;
                    // Any exception inside this block is swallowed: fields after the failing line
                    // stay unassigned and the save goes on.
                    try
                    {
                        this._ChungTu.HoTenBenhNhan = this.txtHoTenNguoiMua.Text;
                        // An empty age stores 0; non-numeric text makes Convert.ToInt32 throw into
                        // the empty catch.
                        if (this.nmrTuoi.Text != "")
                            this._ChungTu.TuoiBenhNhan = Convert.ToInt32(this.nmrTuoi.Text);
                        else
                            this._ChungTu.TuoiBenhNhan = 0;
                        this._ChungTu.DiaChi_DienThoaiBenhNhan = this.txtDiaChi_SDT.Text;
                        this._ChungTu.NguoiGiamHoBenhNhan = this.txtNguoiGiamHo.Text;
                        this._ChungTu.ChuanDoanBacSy = this.txtChuanDoanBacSy.Text;
                        this._ChungTu.GioiTinh = this.txtGioiTinhBN.Text;
                        this._ChungTu.Clinic_HoSoKhamBenhID = CommonLib.ConvertToGuid(this.cmbSoHoSokhamBenh.EditValue);
                    }
                    catch (Exception)
                    { }
                    try
                    {
                        this._ChungTu.HoTenBacSy = this.txtHoTenBacSy.Text;
                        this._ChungTu.DiaChi_DienThoaiBacSy = this.txtDiaChiDienThoaiBacSy.Text;

                        // Any date whose year is below 1975, such as DateTime.MinValue, is stored
                        // as no prescription date.
                        if (this.dateEditNgayKeDon.DateTime.Year < 1975)
                            this._ChungTu.NgayKeDonBacSy = null;
                        else
                            this._ChungTu.NgayKeDonBacSy = this.dateEditNgayKeDon.DateTime;

                        this._ChungTu.IsETC = this.chkIsETC.Checked;
                    }
                    catch (Exception)
                    { }
                    // The link is written only when the combo converts to a non-empty Guid;
                    // otherwise the voucher's existing value stays.
                    if (CommonLib.ConvertToGuid(this.cmbAlmeTia.EditValue) != Guid.Empty)
                        this._ChungTu.AlmeTiaID = (Guid)this.cmbAlmeTia.EditValue;
                    try
                    {
                        //thanh toán online 
                        if (this.dateNgayThanhToanOnline.Text == "")
                            this._ChungTu.NgayThanhToanOnline = null;
                        else
                            this._ChungTu.NgayThanhToanOnline = this.dateNgayThanhToanOnline.DateTime;
                        // As with AlmeTiaID, the patient link is only written when a non-empty
                        // Guid is chosen.
                        if (CommonLib.ConvertToGuid(this.cmbBenhNhan.EditValue) != Guid.Empty)
                            this._ChungTu.Clinic_BenhNhanNopTienID = (Guid)this.cmbBenhNhan.EditValue;
                        this._ChungTu.MuaOnline = this.chkMuaOnline.Checked;
                        this._ChungTu.DaThanhToan = this.chkDaThanhToan.Checked;
                    }
                    catch (Exception)
                    { }

                    // GhiSo is set before InsertAndGhiSo or UpdateAndGhiSo runs at the end.
                    this._ChungTu.GhiSo = true;

                    ChungTu ctpt = this._ChungTu.DanhSachChungTuPhuThuoc[0];

                    // The type is reassigned on every save, including for a voucher loaded for
                    // editing.
                    ctpt.LoaiChungTuID = DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho").ID;

                    ctpt.DinhKhoan = false;

                    FrmProgressBar.StartShowProgress();
                   FrmProgressBar.Status = "Đang tính giá vốn thuốc xuất kho";
                    try
                    {
                        foreach (KhoanMucChungTu kmct in ctpt.DanhSachKhoanMuc)
                        {
                            // Each line's Value2 becomes its issue cost price for the item, the
                            // chosen warehouse, the voucher date and the line quantity Value1.
                            kmct.Value2 = VatTuHangHoa.CalculateGiaXuatKho(kmct.VatTuHangHoa1ID
                                , (Guid)this.cmbKho.EditValue
                                , this.dateNgay.DateTime
                                , kmct.Value1);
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
                    FrmProgressBar.FinishShowProgress();


                    // The stock issue takes the invoice date, customer and invoice number as its
                    // source document number.
                    ctpt.Ngay = this._ChungTu.Ngay;
                    ctpt.SoChungTuGoc = this.txtSo.Text;
                    ctpt.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;
                    ctpt.TenNguoiThucHien = this.cmbDoiTuong.Text;
                    ctpt.DienGiai = "Xuất kho bán lẻ";

                    // The stock issue posts against its own cost and inventory accounts, separate
                    // from the invoice's accounts.
                    ctpt.TaiKhoan1ID = (System.Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_NoGiaVon");
                    ctpt.TaiKhoan2ID = (System.Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("BanLe_CoXuatKho");

                    ctpt.TienTeID = this._ChungTu.TienTeID;
                    ctpt.TyGiaThucTe = this._ChungTu.TyGiaThucTe;
                    ctpt.Kho1ID = (Guid)this.cmbKho.EditValue;
                    // The issue kind is the DangXuat record whose IsBuildInRecord is true.
                    ctpt.DangXuatID = ((DoiTuong)DanhMucDangXuat.Instance.GetByProperty("IsBuildInRecord", true)).ID;
                    //Bug 36045 ISO_BanLe_Sổ chứng từ
                    if (CommonLib.StartWithSoMay(ctpt.So))
                        ctpt.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(ctpt.So);
                    else
                        ctpt.SoKhongKemSoMay = ctpt.So;
                    // The stock-issue total is the sum of Value3 over lines whose Value3 is a
                    // decimal; DBNull lines are skipped, so 30000, DBNull and 12000 give 42000.
                    ctpt.SoTienNT = 0;
                    foreach (KhoanMucChungTu kmct in ctpt.DanhSachKhoanMuc)
                    {
                        if (kmct.DataRow["Value3"] is decimal)
                            ctpt.SoTienNT += kmct.Value3;
                    }
                    ctpt.SoTienQD = ctpt.SoTienNT;

                    //Bug #11631: Update lại DataRow.
                    //Chú ý thứ tự dòng và thứ tự ThuTuKhoanMucTrongChungTu phải giống nhau cho cả Bảng Bán và Xuất
                    #region Update lại DataRow.
                    for (int w = 0; w < this.customGridKhoanMuc.gridViewKhoanMuc.DataRowCount; w++)
                    {
                        // Rows are read in the view's display order, which can differ from the
                        // table's own row order.
                        DataRow rCT = this.customGridKhoanMuc.gridViewKhoanMuc.GetDataRow(w);
                        // Tìm DataRow tương ứng trên gridview Xuất kho để update ThuTuKhoanMucTrongChungTu theo            
                        foreach (KhoanMucChungTu kmct in ctpt.DanhSachKhoanMuc)
                        {
                            // Every line with the same item receives the index; when an item
                            // appears twice, both lines end with the later grid position. For grid
                            // rows A, B, A, both A lines get 2 and B gets 1.
                            if (kmct.VatTuHangHoa1ID == (Guid)rCT["VatTuHangHoa1ID"])
                            {
                                if (kmct.ThuTuKhoanMucTrongChungTu == w)
                                    continue;
                                kmct.ThuTuKhoanMucTrongChungTu = w;
                            }
                        }
                    }
                    #endregion Update lại DataRow.
                    // Edit state picks insert for a new voucher and update for one being modified.
                    if (this._EditState == EditState.CreatingNew)
                        this._ChungTu.InsertAndGhiSo();
                    else if (this._EditState == EditState.Modifying)
                        this._ChungTu.UpdateAndGhiSo();

                    // Saved stops FormClosing from prompting and makes SaveAndPrint skip a second
                    // save.
                    this.SetEditState(EditState.Saved);
                    return true;
                }
                catch (Exception ex)
                {
                    //Bug 8885 Không thông báo lỗi hệ thống SQLServer trùng Số chứng từ kèm số máy, mà hiện thị Số chứng từ bình thường
                    if (ex is CustomException && (ex as CustomException).ExceptionType == ExceptionType.SoChungTuDaCo)
                    {
                        // A duplicate voucher number is identified by which number appears in the
                        // error text, the invoice's first.
                        ChungTu ctpt1 = this._ChungTu.DanhSachChungTuPhuThuoc[0];
                        // The clashing invoice number is advanced one step through
                        // TangSoChungTuTuDong and shown in txtSo before retrying.
                        if (ex.Message.Contains(this.txtSo.Text))
                            this.txtSo.Text = CommonLib.TangSoChungTuTuDong(this.txtSo.Text, 1);
                        else if (ex.Message.Contains(ctpt1.So))
                        {
                            // Only the stock-issue number changes in this branch; the invoice
                            // number stays as typed.
                            if (this._ChungTu.DanhSachChungTuPhuThuoc.Count >= 1)//Bug 51015
                            {
                                ctpt1.So = CommonLib.TangSoChungTuTuDong(ctpt1.So, 1);
                            }
                        }
                        else
                        {
                            FrmExceptionNotifier.ShowAndLog(ex);
                            return false;
                        }
                        // Save calls itself again, so a run of taken numbers is stepped through
                        // until one saves or an error names neither number.
                        return this.Save();
                    }
                    else
                        FrmExceptionNotifier.ShowAndLog(ex);
                    // Errors other than a duplicate number, including validation messages from
                    // CheckFullInfo, are shown and end the save with false.
                    return false;
                }
            }
            catch (SqlException ex)
            {
                // This outer handler only sees exceptions that escape the inner catch, such as
                // those thrown while handling the duplicate or during the retry.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;

                throw new Exception(ex.Message);
            }
        }

        //In chứng từ
        protected void PrintQuaCrystalReport()
        {
            try
            {
                // Printing needs a voucher with a non-empty ChungTuID; otherwise nothing happens
                // and no message is shown.
                if (this._ChungTu != null && this._ChungTu.ChungTuID != Guid.Empty)
                {
                    // The Print button uses this report path, while SaveAndPrint goes through
                    // Print and PrintChungTu.
                    this._ChungTu.PrintHĐBLQuaCrystalReport();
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

        protected void Print()
        {
            try
            {
                // Same guard as PrintQuaCrystalReport, but prints through the voucher's general
                // PrintChungTu.
                if (this._ChungTu != null && this._ChungTu.ChungTuID != Guid.Empty)
                {
                    this._ChungTu.PrintChungTu();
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

        private void FillTongCong()
        {
            try
            {
                // While _PreventFillTongCong is set the footer keeps its current values.
                if (this._PreventFillTongCong) return;

                decimal tongThueSuat = 0m;
                decimal mucThue = 0m;
                decimal tongSoTienThue = 0m;
                decimal tongGiaBia = 0m;
                decimal tongSoTien = 0m;
                // Sums are taken only when the grid source has rows; an empty source leaves every
                // total at 0.
                if (this._GridDataSouce.Rows.Count > 0)
                {
                    tongSoTien = Convert.ToDecimal(this._GridDataSouce.Compute("SUM(Value7)", "Value7 IS NOT NULL"));
                    // SUM over no non-null values returns DBNull, which is mapped to 0 for the
                    // cover-price total.
                    object tongValue13 = this._GridDataSouce.Compute("SUM(Value13)", "Value13 IS NOT NULL");
                    tongGiaBia = tongValue13 is DBNull ? 0m : Convert.ToDecimal(tongValue13);
                    tongSoTienThue = Convert.ToDecimal(this._GridDataSouce.Compute("SUM(Value5)", "Value5 IS NOT NULL"));
                }

                if (this.cmbThueSuat.EditValue is Guid && (Guid)this.cmbThueSuat.EditValue != Guid.Empty)
                {
                    mucThue = DanhMucThueSuat.Instance.GetByID((System.Guid)cmbThueSuat.EditValue).MucThueSuat;
                    tongThueSuat = tongSoTien * mucThue;
                }

                this.txtTongGiaBia.EditValue = tongGiaBia;
                this.txtTongSoTien.EditValue = tongSoTien;
                // COUNT(Value1) counts lines that have an item and a quantity rather than adding
                // quantities: lines with quantities 3 and 5 give 2. CheckFullInfo uses this count
                // to require at least one line.
                this.txtTongSoLuong.EditValue = Convert.ToDecimal(this._ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Compute("COUNT (Value1)", "VatTuHangHoa1ID IS NOT NULL").ToString().Trim());
                // Discount is the cover-price total minus the sale total: 120000 − 100000 gives
                // 20000.
                this.txtTongChietKhau.EditValue = tongGiaBia - tongSoTien;
            }
            catch (Exception ex)
            {
                // Errors are shown here rather than rethrown, so Save goes on after a failed
                // recalculation.
                FrmExceptionNotifier.ShowAndLog(ex);
            }

        }

        //Kiểm tra đủ thông tin
        protected bool CheckFullInfo()
        {
            // The resolver runs before the empty-number check, so it may change txtSo before the
            // remaining checks read it.
            if (this.CheckExistedSoChungTuKhongKemSoMayInDB(this.txtSo.Text, this._ChungTu.ChungTuID)
                && (GeneralLibs.Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_KhongCoSoMay || GeneralLibs.Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay))
            {//Bug 35168: chỉ xử lý khi So chứng từ trùng So không kèm Số máy && cách đánh số Đóng do là phạm vi cần xử lý
                this.FrmEditRelativeChungTu_ResolveConflictSoChungTu(this.txtSo.Text, true, false);
            }

            // Checks run in a fixed order and the first failure focuses its field and throws; the
            // method never returns false.
            if (this.txtSo.Text == "")
            {
                this.txtSo.Focus();
                throw new CustomException("Hãy nhập số", ExceptionType.GeneralUserError);
            }


            if (this.dateNgay.Text == "")
            {
                this.dateNgay.Focus();
                throw new CustomException("Hãy nhập ngày", ExceptionType.GeneralUserError);
            }

            if (!(this.cmbDoiTuong.EditValue is Guid) || (Guid)this.cmbDoiTuong.EditValue == Guid.Empty)
            {
                this.cmbDoiTuong.Focus();
                throw new CustomException("Hãy chọn khách hàng", ExceptionType.GeneralUserError);
            }

            if (!(this.cmbKho.EditValue is Guid) || (Guid)this.cmbKho.EditValue == Guid.Empty)
            {
                this.cmbKho.Focus();
                throw new CustomException("Hãy chọn kho xuất", ExceptionType.GeneralUserError);
            }

            if (!(this.cmbThueSuat.EditValue is Guid) || (Guid)this.cmbThueSuat.EditValue == Guid.Empty)
            {
                this.cmbThueSuat.Focus();
                throw new CustomException("Hãy chọn thuế suất", ExceptionType.GeneralUserError);
            }

            // The unbox relies on FillTongCong or Reset having stored a decimal in txtTongSoLuong.
            if ((decimal)txtTongSoLuong.EditValue == 0m)
            {
                this.cmbMaHang.Focus();
                throw new CustomException("Hãy chọn thuốc cho hóa đơn", ExceptionType.GeneralUserError);
            }

            // For prescription (ETC) drugs, patient name, contact, age, doctor details, diagnosis
            // and prescription date all become mandatory.
            if (chkIsETC.Checked == true)
            {
                if (this.txtHoTenNguoiMua.Text == "")
                {
                    this.txtHoTenNguoiMua.Focus();
                    throw new CustomException("Bạn đang chọn nhập thuốc cần kê đơn (ETC). Hãy nhập họ tên bệnh nhân", ExceptionType.GeneralUserError);
                }

                if (this.txtDiaChi_SDT.Text == "")
                {
                    this.txtDiaChi_SDT.Focus();
                    throw new CustomException("Bạn đang chọn nhập thuốc cần kê đơn (ETC). Hãy nhập họ địa chỉ - điện thoại của bệnh nhân", ExceptionType.GeneralUserError);
                }

                if (this.nmrTuoi.Text == "")
                {
                    this.nmrTuoi.Focus();
                    throw new CustomException("Bạn đang chọn nhập thuốc cần kê đơn (ETC). Hãy nhập tuổi bệnh nhân", ExceptionType.GeneralUserError);
                }

                // A patient under 6 (under 72 months) must have a guardian. Age text that is not
                // numeric makes Convert.ToInt32 throw here.
                if (Convert.ToInt32(this.nmrTuoi.Text) < 6 && this.txtNguoiGiamHo.Text == "")
                {
                    this.txtNguoiGiamHo.Focus();
                    throw new CustomException("Bạn đang chọn nhập thuốc cần kê đơn (ETC). Bệnh nhân dưới 72 tháng tuổi cần nhập thông tin người giám hộ", ExceptionType.GeneralUserError);
                }

                if (this.txtHoTenBacSy.Text == "")
                {
                    this.txtHoTenBacSy.Focus();
                    throw new CustomException("Bạn đang chọn nhập thuốc cần kê đơn (ETC). Hãy nhập họ tên bác sỹ", ExceptionType.GeneralUserError);
                }

                if (this.txtDiaChiDienThoaiBacSy.Text == "")
                {
                    this.txtDiaChiDienThoaiBacSy.Focus();
                    throw new CustomException("Bạn đang chọn nhập thuốc cần kê đơn (ETC). Hãy nhập họ địa chỉ - điện thoại của bác sỹ", ExceptionType.GeneralUserError);
                }
                if (this.txtChuanDoanBacSy.Text == "")
                {
                    this.txtChuanDoanBacSy.Focus();
                    throw new CustomException("Bạn đang chọn nhập thuốc cần kê đơn (ETC). Hãy nhập chuẩn đoán của bác sỹ", ExceptionType.GeneralUserError);
                }

                if (this.dateEditNgayKeDon.Text == "")
                {
                    this.dateEditNgayKeDon.Focus();
                    throw new CustomException("Bạn đang chọn nhập thuốc cần kê đơn (ETC). Hãy nhập ngày kê đơn", ExceptionType.GeneralUserError);
                }
            }

            return true;
        }

        //Kiểm tra và xử lý các trường hợp xuất hàng âm
        protected bool CheckXuatHangAm()
        {
            // A warehouse is required even when negative stock is allowed; this message carries
            // the default exception type.
            if (!(this.cmbKho.EditValue is Guid) || (Guid)this.cmbKho.EditValue == Guid.Empty)
            {
                throw new CustomException("Phải chọn kho trước khi bán thuốc.");
            }

            // Any setting other than KhongDuocPhep skips the stock check entirely.
            if (Config.DuocPhepXuatHangAm != DuocPhepXuatHangAmHayKhong.KhongDuocPhep)
                return true;

            // The connection is shared with every per-line stock query through cmd and is closed
            // in finally on every path.
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();
                ChungTu ctpt = this._ChungTu.DanhSachChungTuPhuThuoc[0];

                ThoiDiemKhoaSo tdks = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(this.dateNgay.DateTime);
                foreach (KhoanMucChungTu kmct in ctpt.DanhSachKhoanMuc)
                {
                    // Stock is computed up to one second before the voucher's date and time, for
                    // the chosen warehouse and the line's item.
                    TonKho tk = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(cmd, this.dateNgay.DateTime.AddSeconds(-1), (System.Guid)this.cmbKho.EditValue, kmct.VatTuHangHoa1ID);

                    // The first line whose stock is below its quantity stops the check: stock 2
                    // against quantity 5 throws, naming the item.
                    if (tk.SoLuong < kmct.Value1)
                        throw new CustomException(string.Format("Không đủ thuốc {0} để xuất", DanhMucVatTuHangHoa.Instance.GetByID(kmct.VatTuHangHoa1ID).Ten), ExceptionType.GeneralUserError);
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
                conn.Close();
            }

            // Reached only when every line has enough stock.
            return true;
        }
        #endregion

        #region EventHandlers

        #region Menu bar
        /// <summary>
        /// Handlers at this level show errors instead of rethrowing, so a failure in Save never
        /// escapes the click.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                this.Save();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnSaveAndPrint_Click(object sender, EventArgs e)
        {
            try
            {
                this.SaveAndPrint();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// The Print button prints through the Crystal report path and does not save first.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                this.PrintQuaCrystalReport();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Starts a new voucher with a freshly generated number, dropping the current one without a
        /// prompt.
        /// </summary>
        private void btnCreateNew_Click(object sender, EventArgs e)
        {
            try
            {
                Reset(true);
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Close raises FormClosing, which may ask to save and can cancel the close.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                this.Edit();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        #endregion

        #region FormClosing


        /// <summary>
        /// Only a voucher with a non-empty ChungTuID can trigger the save prompt; otherwise closing
        /// goes ahead.
        /// </summary>
        private void FrmEditHoaDonBanLe_FormClosing(object sender, FormClosingEventArgs e)
        {

            try
            {
                if (this._ChungTu != null && this._ChungTu.ChungTuID != Guid.Empty)
                {
                    string maLoaiChungTu = DanhMucLoaiChungTu.Instance.GetByID(this._ChungTu.LoaiChungTuID).Ma;

                    // The prompt also requires at least one row in the grid's table, so an unsaved
                    // voucher with no lines closes silently.
                    int dcount = 0;
                    if (this.customGridKhoanMuc.DataSource is DataTable)
                        dcount = (this.customGridKhoanMuc.DataSource as DataTable).Rows.Count;
                    //Bug 31816: bỏ điều kiện Insert, không lưu ChungTu.DanhSachChungTuPhuThuoc[0] và không có nó thì không thể In
                    if (this._EditState != EditState.Saved
                        && this._EditState != EditState.Undefined
                        && maLoaiChungTu != "PhieuDatHang"
                        && maLoaiChungTu != "PhieuKiemKe"
                        && dcount > 0)
                    {
                        // Answering No closes without saving; answering Yes runs the full Save
                        // with its validation.
                        if (MessageBox.Show("Chứng từ này chưa Lưu. Bạn có muốn Lưu không?", "Cảnh báo",
                            MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            // A failed save keeps the form open so the user can correct the data.
                            if (!this.Save()) e.Cancel = true;
                        }
                    }
                }
                else
                    e.Cancel = false;
            }
            catch (Exception ex)
            {
                // Any error during the check keeps the form open rather than closing with possibly
                // unsaved data.
                e.Cancel = true;
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion

        #region DataTable_RowDeleted
        /// <summary>
        /// Deleting a grid row recomputes the footer totals so they stay in step with the remaining
        /// lines.
        /// </summary>
        private void DataTable_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
            try
            {
                this.FillTongCong();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion

        #endregion

    }
}
