/*
 * Code-behind for a sales invoice editor that also produces a linked stock-issue slip. It handles
 * the invoice date edit, recomputes each line's tax when the "tax before discount" box changes,
 * sums the grid rows into the total boxes, and validates the form before saving. It checks stock,
 * then copies the form into `_ChungTu` (the invoice) and `_PhieuXuatKho` (the slip). Both objects
 * and the grid table `_GridDataSouce` are shared by all the methods. `SetChungTuProperties` reads
 * the boxes that `FillTongCong` fills, so it relies on the totals having been computed first.
 */
namespace BanHang
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using GeneralLibs;
    using CustomControls;
    using Lists;
    using CustomSecurity;
    using System.Data;
    using System.Data.SqlClient;
    using Vouchers;

    public partial class FrmEditHoaDonBanHang_TinhThue : BasicForms.FrmEditChungTu
    {
        #region Các RoutedEvent
        /// <summary>
        /// Guards changes to the invoice date, but only when the current store's name contains a
        /// fixed marker and the user is neither the super-admin name nor in the Admin role. Setting
        /// e.Cancel keeps the old date in the editor.
        /// </summary>
        private void dateNgay_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // The empty catch below swallows any failure, such as a null OldValue or an unparsable
            // date. In that case the change goes through unchecked.
            try
            {
                if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("MIREVEX"))
                {
                    //Có kiểm tra
                    if (User.CurUser.UserName != "SupAdmin" && !User.CurUser.RoleList.Contains("Admin"))
                    {
                        //Không được sửa ngày quá ngày hiện tại
                        if (this._EditState == EditState.CreatingNew || this._EditState == EditState.Modifying)
                        {
                            DateTime OldDate = new DateTime();
                            DateTime NewDate = new DateTime();
                            try
                            {
                                // Values that don't parse as day/month/year with a 24-hour time
                                // are read as dates directly below.
                                OldDate = DateTime.ParseExact(e.OldValue.ToString(), "dd/MM/yyyy HH:mm:ss", null);
                                NewDate = DateTime.ParseExact(e.NewValue.ToString(), "dd/MM/yyyy HH:mm:ss", null);
                            }
                            catch (Exception)
                            {
                                OldDate = Convert.ToDateTime(e.OldValue);
                                NewDate = Convert.ToDateTime(e.NewValue);
                            }
                            // ts is old minus new, so moving the date earlier gives a positive
                            // span. Example: old 10th, new 7th gives 3 days, which is over 2, so
                            // the change is cancelled. Moving the date later gives a negative span
                            // and never trips this check.
                            TimeSpan ts = OldDate - NewDate;
                            if (ts.TotalDays > 2)
                            {
                                MessageBox.Show(string.Format("Không được sửa lùi về quá 2 ngày so với ngày cũ. HIện bạn đã sửa quá {0} ngày", ts.Days));
                                e.Cancel = true;
                            }
                            // Rejects a new date more than one day after the server's system time.
                            // Example: system time on the 5th at noon and a new date of the 7th at
                            // noon gives -2 days, so the change is cancelled.
                            if ((CommonLib.GetSystemDateTime() - NewDate).TotalDays < -1)
                            {
                                MessageBox.Show(string.Format("Không được điền ngày vượt quá ngày hiện tại", Math.Round(((double)ts.Days / (double)360))));
                                e.Cancel = true;
                            }
                            // This test and the log call run after both checks, whatever they set
                            // in e.Cancel. A new document (CreatingNew) is never logged here.
                            if (User.CurUser.UserName != "SupAdmin")
                            {
                                //Chi tiết bên ngoài
                                if (this._EditState == EditState.Modifying)
                                {
                                    NhatKySuDung.Insert2DB("Sửa", string.Format("ngày chứng từ {0} từ {1} thành {2}", _ChungTu.So, OldDate, NewDate));
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Recomputes every row's Value11 as a tax amount from the selected rate. When checked, it
        /// taxes Value6 in full. When unchecked, it taxes Value6 minus Value9. Example with Value6
        /// = 200, Value9 = 20 and a rate stored as 0.1: checked gives 20, unchecked gives 18.
        /// </summary>
        private void chkTinhThueTruocChietKhau_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // With no rate selected, nothing is recomputed and existing Value11 values stay as
                // they are.
                if (this.cmbThueSuat.EditValue is Guid &&
                    ((Guid)this.cmbThueSuat.EditValue) != Guid.Empty)
                {
                    decimal MucThueSuat = DanhMucThueSuat.Instance.GetByID((Guid)this.cmbThueSuat.EditValue).MucThueSuat;
                    DataRow DataRow;
                    if (this.chkTinhThueTruocChietKhau.Checked)
                    {
                        foreach (object rowObj in this._GridDataSouce.Rows)
                        {
                            DataRow = (DataRow)rowObj;
                            // Rows whose Value6 is DBNull or not a decimal are skipped and keep
                            // their old Value11.
                            if (DataRow["Value6"] is decimal) DataRow["Value11"] = (decimal)DataRow["Value6"] * MucThueSuat;
                        }
                    }
                    else
                    {
                        foreach (object rowObj in this._GridDataSouce.Rows)
                        {
                            DataRow = (DataRow)rowObj;
                            if (DataRow["Value6"] is decimal && DataRow["Value9"] is decimal) DataRow["Value11"] = ((decimal)DataRow["Value6"] - (decimal)DataRow["Value9"]) * MucThueSuat;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// Totals the grid into the invoice summary boxes and the slip total. Each LINQ sum uses
        /// Field&lt;decimal&gt;, which throws on a DBNull cell. When that happens, the sum falls
        /// back to DataTable.Compute over a stored column that skips nulls.
        /// </summary>
        protected override void FillTongCong()
        {
            try
            {
                decimal tongTienHang = new decimal(0),
                    tongTienHangSauThue = new decimal(0),
                    tongTienHangTheoGiaBia = new decimal(0),
                    tongChietKhau = new decimal(0),
                    tongTienLyeKeVat = new decimal(0),
                    tongSoLuong = new decimal(0);
                // These three fields are reset to zero here and are not otherwise set in this
                // method.
                this._TongTienBanLe = new decimal(0);
                this._TongTienThanhToan = new decimal(0);
                this._TongTienVon = new decimal(0);

                if (this._GridDataSouce.Rows.Count > 0)
                {
                    // These first values are replaced below when rows exist, unless the LINQ sums
                    // fail and fall back to the same Compute expressions.
                    tongSoLuong = CommonLib.ConvertToDecimal(this._GridDataSouce.Compute("SUM(Value1)", "Value1 IS NOT NULL"));
                    tongChietKhau = CommonLib.ConvertToDecimal(this._GridDataSouce.Compute("SUM(Value5)", "Value5 IS NOT NULL"));
                }
                if (this._GridDataSouce.Rows.Count > 0)
                {
                    try
                    {
                        // The amount after tax is the sum of quantity (Value1) times Value6. The
                        // fallback is the stored row total, Value7.
                        tongTienHangSauThue = this._GridDataSouce.AsEnumerable().Sum(r => r.Field<decimal>("Value1") * r.Field<decimal>("Value6"));
                    }
                    catch (Exception ex)
                    {
                        tongTienHangSauThue = Convert.ToDecimal(this._GridDataSouce.Compute("SUM(Value7)", "Value7 IS NOT NULL"));
                    }
                    try
                    {
                        // The list-price total is the sum of quantity times Value12, falling back
                        // to Value13. If both fail, the nested empty catch leaves it at zero and
                        // the other totals still get set.
                        tongTienHangTheoGiaBia = this._GridDataSouce.AsEnumerable().Sum(r => r.Field<decimal>("Value1") * r.Field<decimal>("Value12"));
                    }
                    catch (Exception exx)
                    {
                        try
                        {
                            tongTienHangTheoGiaBia = Convert.ToDecimal(this._GridDataSouce.Compute("SUM(Value13)", "Value13 IS NOT NULL"));
                        }
                        catch (Exception) { }
                    }
                    try
                    {
                        tongSoLuong = this._GridDataSouce.AsEnumerable().Sum(r => r.Field<decimal>("Value1"));
                    }
                    catch (Exception ex)
                    {
                        tongSoLuong = Convert.ToDecimal(this._GridDataSouce.Compute("SUM(Value1)", "Value1 IS NOT NULL"));
                    }
                    try
                    {
                        // The discount total is the sum of quantity times the per-unit Value4,
                        // falling back to the stored Value5.
                        tongChietKhau = this._GridDataSouce.AsEnumerable().Sum(r => r.Field<decimal>("Value1") * r.Field<decimal>("Value4"));
                    }
                    catch (Exception ex)
                    {
                        tongChietKhau = CommonLib.ConvertToDecimal(this._GridDataSouce.Compute("SUM(Value5)", "Value5 IS NOT NULL"));
                    }
                }
                // Example: an after-tax sum of 1100 and a discount sum of 100 give 1000 here. The
                // VAT box then shows 1000, the goods box shows 1100 − 1000 = 100, and the grand
                // total box shows 1100.
                tongTienLyeKeVat = tongTienHangSauThue - tongChietKhau;

                this.txtTienHangNT.EditValue = tongTienHangSauThue - tongTienLyeKeVat;
                // The discount box shows the list-price total minus the after-tax total. Example:
                // 1200 − 1100 = 100.
                this.txtTienChietKhauNT.EditValue = tongTienHangTheoGiaBia - tongTienHangSauThue;
                this.txtTienVatNT.EditValue = tongTienLyeKeVat;
                this.txtSoTienNT.EditValue = tongTienHangSauThue;
                this.txtTongSoLuong.EditValue = tongSoLuong;
                this.txtTienTheoGiaBiaNT.EditValue = tongTienHangTheoGiaBia;
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
            #region Phiếu xuất kho
            try
            {
                // The slip total is reset first, so it stays zero when the slip has no item rows.
                this.txtSoTienNTPhieu.EditValue = new decimal(0);
                // Row count is taken from the slip's own item table, but the sum below reads
                // column Value3 of the invoice grid.
                if (this._PhieuXuatKho.DanhSachKhoanMuc.DataTable.Rows.Count > 0)
                {
                    decimal tongTienHangPhieu = CommonLib.ConvertToDecimal(this._GridDataSouce.Compute("SUM(Value3)", "Value3 IS NOT NULL"));
                    this.txtSoTienNTPhieu.EditValue = tongTienHangPhieu;
                }
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
            #endregion
        }

        /// <summary>
        /// Hàm thực hiện việc kiểm tra khi bấm nút Ghi
        /// </summary>
        protected override bool CheckFullInfo()
        {
            // Called when saving. It returns true on success and reports every failure by throwing
            // CustomException, so the first failing check stops the rest. A number conflict for
            // the invoice, and then for the slip, is resolved before the number is checked for
            // emptiness. The slip check reads row 0 of DanhSachChungTuPhuThuoc, so at least one
            // dependent voucher row must exist.
            if (this.CheckExistedSoChungTuKhongKemSoMayInDB(this.txtSo.Text, this._ChungTu.ChungTuID) && (
                Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoTungSoMay ||
                Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoTungSoMay))
                this.FrmEditRelativeChungTu_ResolveConflictSoChungTu(this.txtSo.Text, true, false);
            //*** HÓA ĐƠN ***
            if (this.txtSo.Text == "")
            {
                throw new CustomException("Hãy nhập số của hóa đơn");
            }
            if (this.dateNgay.Text == "")
            {
                throw new CustomException("Hãy nhập ngày của hóa đơn");
            }
            // The (Guid) casts in these checks assume that any non-null EditValue is a Guid.
            if (this.cmbDoiTuong.EditValue == null || (Guid)this.cmbDoiTuong.EditValue == Guid.Empty)
            {
                throw new CustomException("Hãy chọn đối tượng thu", ExceptionType.GeneralUserError);
            }
            if (this.cmbTaiKhoanNo.EditValue == null || (Guid)this.cmbTaiKhoanNo.EditValue == Guid.Empty)
            {
                throw new CustomException("Hãy chọn tài khoản nợ", ExceptionType.GeneralUserError);
            }
            if (this.cmbPhuongThucThanhToan.EditValue == null || (Guid)this.cmbPhuongThucThanhToan.EditValue == Guid.Empty)
            {
                throw new CustomException("Hãy chọn phương thức thanh toán", ExceptionType.GeneralUserError);
            }

            if (this.cmbTaiKhoanVat.EditValue == null || (Guid)this.cmbTaiKhoanVat.EditValue == Guid.Empty)
            {
                throw new CustomException("Hãy chọn tài khoản VAT", ExceptionType.GeneralUserError);
            }
            // When the rate combo is disabled, no rate is asked for. Instead the rate with code
            // "V00" is written into the combo.
            if (this.cmbThueSuat.Enabled)
            {
                if (this.cmbThueSuat.EditValue == null || (Guid)this.cmbThueSuat.EditValue == Guid.Empty)
                    throw new CustomException("Hãy chọn thuế suất", ExceptionType.GeneralUserError);
            }
            else this.cmbThueSuat.EditValue = ((DoiTuong)DanhMucThueSuat.Instance.GetByProperty("Ma", "V00")).ID;
            if (this.cmbTienTe.EditValue == null || (Guid)this.cmbTienTe.EditValue == Guid.Empty)
            {
                throw new CustomException("Hãy chọn tiền tệ", ExceptionType.GeneralUserError);
            }
            // Compares the display text with "0" exactly, so the check depends on how the box
            // formats a zero amount.
            if (this.txtSoTienNT.Text == "0")
            {
                throw new CustomException("Hóa đơn phải có giá trị lớn hơn 0, hãy chọn ít nhất một khoản mục", ExceptionType.GeneralUserError);
            }
            //*** PHIẾU XUẤT KHO ***
            if (this.CheckExistedSoChungTuKhongKemSoMayInDB(this.txtSoPhieu.Text, (Guid)this._ChungTu.DanhSachChungTuPhuThuoc.DataTable.Rows[0]["ChungTuID"]) && (
                Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoTungSoMay ||
                Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoTungSoMay))
                this.FrmEditRelativeChungTu_ResolveConflictSoChungTu(this.txtSoPhieu.Text, false, false);
            if (this.txtSoPhieu.Text == "")
            {
                throw new CustomException("Phải điền số của tất cả các phiếu xuất kho", ExceptionType.GeneralUserError);
            }
            if (this.dateNgayPhieu.EditValue == null)
            {
                throw new CustomException("Phải nhập ngày tất cả các phiếu xuất kho", ExceptionType.GeneralUserError);
            }
            // Focus is moved before throwing so the user lands on the missing field.
            if (this.cmbKho.EditValue == null)
            {
                this.cmbKho.Focus();
                throw new CustomException("Phải chọn kho xuất tất cả các phiếu xuất kho", ExceptionType.GeneralUserError);
            }
            if (!(this.cmbTaiKhoanKho.EditValue is Guid))
            {
                this.cmbTaiKhoanKho.Focus();
                throw new CustomException("Phải chọn tài khoản xuất kho", ExceptionType.GeneralUserError);
            }
            // The grid decides what counts as a blank detail line.
            if (!this.customGridKhoanMuc.CheckDetailKhoanMuc())
            {
                throw new CustomException("Không được để dòng trắng trong Phiếu chi tiết", ExceptionType.GeneralUserError);
            }
            // An empty reason blocks saving only for a store whose name contains a fixed marker.
            // For other stores it is allowed.
            if (this.txtLyDo.Text.Trim() == "")
            {
                if (DanhMucStore.CurrentStore().Ten.ToUpper().Contains("DRAVETIX"))
                {
                    this.txtLyDo.Focus();
                    this.txtLyDo.SelectAll();
                    throw new CustomException("Bắt buộc phải điền diễn giải - lý do", ExceptionType.GeneralUserError);
                }
            }
            return true;
        }
        /// <summary>
        /// Checks, row by row, that the chosen warehouse holds enough stock for the quantities on
        /// the invoice. It collects every shortage into one message instead of stopping at the
        /// first. It returns true or throws a CustomException.
        /// </summary>
        protected override bool CheckXuatHangAm()
        {
            // The stock check runs only when negative stock is not allowed. For any other value
            // it returns true at once.
            if (Config.DuocPhepXuatHangAm != DuocPhepXuatHangAmHayKhong.KhongDuocPhep) return true;
            SqlConnection cn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cn.Open();
                SqlCommand cmd = cn.CreateCommand();
                
                // The warehouse check sits inside the try so that its CustomException passes
                // through the rethrow below and the finally still closes the connection.
                if (!(this.cmbKho.EditValue is Guid) || (Guid)this.cmbKho.EditValue == Guid.Empty)
                    throw new CustomException("Chưa chọn kho xuất", ExceptionType.GeneralUserError);
                string nofitication = "Không đủ hàng để xuất:\r\n";
                // Rows without a Guid in VatTuHangHoa1ID are skipped. Each remaining row is
                // compared on its own against the full stock figure for its item.
                foreach (DataRow row in this._GridDataSouce.Rows)
                {
                    if (row["VatTuHangHoa1ID"] is Guid)
                    {
                        // Stock is counted from the latest period close up to one second before
                        // the invoice date. This leaves out movements stamped exactly at the
                        // invoice's own time.
                        decimal soLuongTon = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(cmd,
                            this.dateNgay.DateTime.AddSeconds(-1), (Guid)this.cmbKho.EditValue, (Guid)row["VatTuHangHoa1ID"]).SoLuong;
                        // Example: stock 5 against a row quantity of 7 adds a line with the item
                        // name and "SL tồn: 5". The "0.#" format shows at most one decimal, so 2.5
                        // prints as "2.5".
                        if (soLuongTon < (decimal)row["Value1"])
                            nofitication += string.Format(" '{0}'. SL tồn: {1}\r\n", DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten, soLuongTon.ToString("0.#"));
                    }
                }
                // The message differs from its opening header only if at least one shortage line
                // was appended.
                if (nofitication != "Không đủ hàng để xuất:\r\n" && nofitication != "")
                    throw new CustomException(nofitication, ExceptionType.GeneralUserError);
            }
            catch (SqlException ex)
            {
                // SQL errors are turned into a user-facing CustomException. Other CustomExceptions
                // are rethrown as they are, and anything else is rewrapped as a plain Exception
                // carrying only the message.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                //Closing the connection
                cn.Close();
            }
            return true;
        }
        /// <summary>
        /// Hàm thực hiện việc gắn các thuộc tính do người dung lựa chọn vào ChungTu
        /// </summary>
        protected override void SetChungTuProperties()
        {
            // The base class fills its shared fields first. The values below then override or
            // extend them for both the invoice and the slip. Every cast assumes CheckFullInfo has
            // already passed.
            base.SetChungTuProperties();
            SqlConnection cn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cn.Open();
                SqlCommand cmd = cn.CreateCommand();

                //---Chung---//
                if (this._EditState == EditState.CreatingNew || this._EditState == EditState.Modifying) this._ChungTu.DinhKhoan = true;
                // SoKhongKemSoMay stores the number with its machine prefix removed when it has
                // one. Otherwise it is the text as typed.
                if (CommonLib.StartWithSoMay(this.txtSo.Text)) this._ChungTu.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(this.txtSo.Text); else this._ChungTu.SoKhongKemSoMay = this.txtSo.Text;
                this._ChungTu.So = this.txtSo.Text;
                // Text1 and SoChungTuGoc both take the same source-document box.
                this._ChungTu.Text1 = this.txtSoChungTuGo.Text;
                this._ChungTu.Ngay = new NullableDate(this.dateNgay.DateTime);
                this._ChungTu.SoChungTuGoc = this.txtSoChungTuGo.Text;
                this._ChungTu.DoiTuongNghiepVu1ID = (Guid)this.cmbDoiTuong.EditValue;
                this._ChungTu.TenNguoiThucHien = this.txtTenDoiTuong.Text;
                this._ChungTu.DienGiai = this.txtLyDo.Text;
                this._ChungTu.Kho1ID = (Guid)this.cmbKho.EditValue;

                this._ChungTu.TaiKhoan1ID = (Guid)this.cmbTaiKhoanNo.EditValue;
                this._ChungTu.TaiKhoan2ID = (Guid)this.cmbTaiKhoanVat.EditValue;
                // The discount and revenue accounts come from the default-account configuration,
                // looked up by property name, not from the form.
                this._ChungTu.TaiKhoan3ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("ChietKhauThuongMai");
                this._ChungTu.TaiKhoan4ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("DoanhThuBanHangVaCungCapDichVu");
                this._ChungTu.ThueSuat1ID = (Guid)this.cmbThueSuat.EditValue;

                this._ChungTu.TienTeID = (Guid)this.cmbTienTe.EditValue;
                this._ChungTu.TyGiaThucTe = (decimal)this.txtTyGia.EditValue;

                //Lấy giá trị pần trăm của thuế suất
                ThueSuat LT = DanhMucThueSuat.Instance.GetByID((Guid)this.cmbThueSuat.EditValue);
                // When the VAT box holds a decimal, Value1 takes the goods box. Otherwise it takes
                // the grand total.
                if (this.txtTienVatNT.EditValue != null && this.txtTienVatNT.EditValue is decimal) this._ChungTu.Value1 = (decimal)this.txtTienHangNT.EditValue; else this._ChungTu.Value1 = (decimal)this.txtSoTienNT.EditValue;

                this._ChungTu.Value8 = (decimal)this.txtTienChietKhauNT.EditValue;
                this._ChungTu.Value5 = (decimal)this.txtTienVatNT.EditValue;
                this._ChungTu.Value11 = (decimal)this.txtTongSoLuong.EditValue; //Đây là tổng số lượng
                this._ChungTu.Value13 = (decimal)this.txtTienTheoGiaBiaNT.EditValue; //Đây là tổng số tiền theo giá bìa

                this._ChungTu.SoTienNT = (decimal)this.txtSoTienNT.EditValue; //Toàn bộ tiền hóa đơn gồm thuế
                this._ChungTu.PhuongThucThanhToanMuaBanHangID = (Guid)this.cmbPhuongThucThanhToan.EditValue;
                if (this.nmrSoNgayThanhToan.Text != "")
                    this._ChungTu.SoNgayThanhToan = Convert.ToInt32(this.nmrSoNgayThanhToan.Text);
                // The invoice's own item list is emptied, and Text2 is rebuilt below from the slip
                // number.
                this._ChungTu.DanhSachKhoanMuc.Clear();
                this._ChungTu.Text2 = "";
                // With no grid rows, none of the slip fields are filled in this call.
                if (this._GridDataSouce.Rows.Count == 0)
                {

                }
                else
                {
                    //---Phần xuất kho---//
                    PhuongThucThanhToanBanHang PP = DanhMucPhuongThucThanhToanBanHang.Instance.GetByID((Guid)this.cmbPhuongThucThanhToan.EditValue);
                    // A payment method counts as immediate when its code or name matches cash or
                    // bank transfer. The invoice is then marked paid with itself as the payment
                    // voucher, and the slip copies both values.
                    if (PP != null && ((PP.Ma.Trim().ToUpper() == "TIENMAT") || (PP.Ma.Trim().ToUpper() == "TM") || (PP.Ten.Trim().ToUpper() == "TIỀN MẶT")
                        || (PP.Ma.Trim().ToUpper() == "CHUYENKHOAN") || (PP.Ma.Trim().ToUpper() == "CK") || (PP.Ten.Trim().ToUpper() == "CHUYỂN KHOẢN")))
                    {
                        this._ChungTu.DaThanhToan = true;
                        this._ChungTu.ChungTuThanhToanID = this._ChungTu.ChungTuID;
                        this._PhieuXuatKho.DaThanhToan = this._ChungTu.DaThanhToan;
                        this._PhieuXuatKho.ChungTuThanhToanID = this._ChungTu.ChungTuThanhToanID;
                    }
                    else
                    {
                        // The paid state is undone only when it pointed at this invoice itself. A
                        // payment recorded through another voucher is left as it is.
                        if (this._ChungTu.ChungTuThanhToanID == this._ChungTu.ChungTuID)
                        {
                            this._ChungTu.DaThanhToan = false;
                            this._ChungTu.ChungTuThanhToanID = Guid.Empty;

                            this._PhieuXuatKho.DaThanhToan = this._ChungTu.DaThanhToan;
                            this._PhieuXuatKho.ChungTuThanhToanID = Guid.Empty;
                        }
                    }

                    // DoiTuongNghiepVu2ID is not set in this method, so DT2 depends on whatever
                    // the base class or earlier loading put there.
                    DoiTuongNghiepVu DT1 = DanhMucDoiTuongNghiepVu.Instance.GetByID(this._ChungTu.DoiTuongNghiepVu1ID);
                    DoiTuongNghiepVu DT2 = DanhMucDoiTuongNghiepVu.Instance.GetByID(this._ChungTu.DoiTuongNghiepVu2ID);
                    if (DT1 != null && DT1.Ma != null)
                        this._PhieuXuatKho.MaDoiTuongNghiepVu1 = DT1.Ma;
                    if (DT2 != null && DT2.Ma != null)
                        this._PhieuXuatKho.MaDoiTuongNghiepVu2 = DT2.Ma;

                    // The slip's voucher type is looked up by code. The slip is not posted to the
                    // ledger on its own (DinhKhoan = false).
                    this._PhieuXuatKho.LoaiChungTuID = ((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho")).ID;
                    this._PhieuXuatKho.DinhKhoan = false;
                    //Số chứng từ phiếu

                    this._PhieuXuatKho.So = this.txtSoPhieu.Text;
                    if (CommonLib.StartWithSoMay(this.txtSoPhieu.Text)) this._PhieuXuatKho.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(this.txtSoPhieu.Text); else this._PhieuXuatKho.SoKhongKemSoMay = this.txtSoPhieu.Text;
                    this._PhieuXuatKho.Ngay = new NullableDate(this.dateNgayPhieu.DateTime);
                    // The slip's source-document number is the invoice number, which links the two
                    // vouchers.
                    this._PhieuXuatKho.SoChungTuGoc = this.txtSo.Text;
                    this._PhieuXuatKho.DoiTuongNghiepVu1ID = (Guid)this.cmbDoiTuong.EditValue;
                    this._PhieuXuatKho.TenNguoiThucHien = this.txtTenDoiTuong.Text;
                    this._PhieuXuatKho.DienGiai = this.txtLyDo.Text;
                    this._PhieuXuatKho.TienTeID = (Guid)this.cmbTienTe.EditValue;
                    this._PhieuXuatKho.TyGiaThucTe = (decimal)this.txtTyGia.EditValue;

                    this._PhieuXuatKho.DataRow["SoTienNT"] = (decimal)this.txtSoTienNTPhieu.EditValue;
                    this._PhieuXuatKho.DataRow["SoTienQD"] = (decimal)this.txtSoTienNTPhieu.EditValue; //Tiền sẽ bằng nhau vì phiếu xuất kho là ngoài nước
                    this._PhieuXuatKho.Kho1ID = (Guid)this.cmbKho.EditValue;
                    this._PhieuXuatKho.TaiKhoan1ID = (Guid)this.cmbTaiKhoanGiaVon.EditValue;
                    this._PhieuXuatKho.TaiKhoan2ID = (Guid)this.cmbTaiKhoanKho.EditValue;

                    // The export kind is the record flagged as built-in.
                    this._PhieuXuatKho.DangXuatID = ((DoiTuong)DanhMucDangXuat.Instance.GetByProperty("IsBuildInRecord", true)).ID;
                    this._PhieuXuatKho.Value13 = (decimal)this.txtTienTheoGiaBiaNT.EditValue;
                    this._PhieuXuatKho.ThueSuat1ID = this._ChungTu.ThueSuat1ID;
                    if (this.nmrSoNgayThanhToan.Text != "")
                        this._PhieuXuatKho.SoNgayThanhToan = Convert.ToInt32(this.nmrSoNgayThanhToan.Text);
                    Store store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);
                    // For a store whose name contains a fixed marker, the slip also carries the
                    // invoice's VAT, goods amount and description. Note that this check looks the
                    // store up by Config.StoreID.
                    if (store.Ten.ToUpper().Contains("VALRAREL"))
                    {
                        this._PhieuXuatKho.Value5 = this._ChungTu.Value5;
                        this._PhieuXuatKho.Value1 = this._ChungTu.Value1;
                        this._PhieuXuatKho.DienGiai = this._ChungTu.DienGiai;
                    }
                    // Text2 ends up as the slip number followed by a single space.
                    this._ChungTu.Text2 += this.txtSoPhieu.Text + " ";
                }
                //Sửa thứ tự khoản mục
                try
                {
                    // Each slip item takes as its order the index of the grid row holding the same
                    // item ID. If one item appears on several grid rows, the last matching index
                    // wins.
                    for (int j = 0; j < this.customGridKhoanMuc.gridViewKhoanMuc.DataRowCount; j++)
                    {
                        DataRow row = this.customGridKhoanMuc.gridViewKhoanMuc.GetDataRow(j);
                        foreach (KhoanMucChungTu kmct in this._PhieuXuatKho.DanhSachKhoanMuc)
                        {
                            if (kmct.VatTuHangHoa1ID == (Guid)row["VatTuHangHoa1ID"] && kmct.ThuTuKhoanMucTrongChungTu != j)
                                kmct.ThuTuKhoanMucTrongChungTu = j;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A row with a null item ID makes the cast fail here, and the error is
                    // rewrapped as a plain Exception.
                    if (ex is CustomException) throw ex;
                    throw new Exception(ex.Message);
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
                //Closing the connection
                cn.Close();
            }
        }
        #endregion

        #region LoadData
        /// <summary>
        /// Reports whether enough is known to look up remembered prices. It returns true when an
        /// order-detail table with rows is loaded. Otherwise it requires a customer to be selected.
        /// </summary>
        public bool CheckNeedInfoForNhoGia()
        {
            if (this._DataTableDetailCongCuDatHang != null && this._DataTableDetailCongCuDatHang.Rows.Count > 0) return true;
            if( this.cmbDoiTuong.EditValue == null || (Guid)this.cmbDoiTuong.EditValue == Guid.Empty)
            {
                return false;
            }
            return true;
        }
        #endregion
    }
}
