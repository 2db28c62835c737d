/*
 * Supports a retail invoice editing form: it computes cost prices for the voucher lines, generates
 * retail invoice numbers and checks them for duplicates, shows stock on hand, switches the item
 * lookup lists, exports lines to Excel, attaches an image file, imports hospital prescription
 * lines and spreads a total discount over the grid rows. The methods share the form's _ChungTu
 * voucher, its _GridDataSouce table, _EditState and editors such as txtSo, cmbKho and dateNgay. A
 * generated number is written into txtSo, whose change event can then pull prescription lines from
 * an Oracle database into the first dependent voucher. Many handlers pass errors to
 * FrmExceptionNotifier, while helper methods rethrow them.
 */
#region Using Directives

using System;
using System.Data;
using System.Data.SqlClient;

using System.Windows.Forms;

using DevExpress.XtraEditors;
using System.Net.Sockets;
using System.Linq;
using BasicForms;
using CustomControls;
using Vouchers;
using GeneralLibs;
using Lists;
using Oracle.DataAccess.Client;
using System.IO;
using ListForms;
using System.Diagnostics;
using KhuyenMai;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Data.Common;
using DevExpress.XtraGrid;
using System.Security.Cryptography;
using CustomSecurity;

#endregion

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe1366x768_KhaiThue : BasicForms.FrmBase
    {
        #region TinhGiaMuaXuat
        /// <summary>
        /// Fills Value2 of every voucher line with an average cost across all stores, computed from
        /// the closing point returned for the voucher date up to that date. The progress window
        /// shows a running count while it works.
        /// </summary>
        private void btnTinhGiaXuatKho_Click(object sender, System.EventArgs e)
        {
            try
            {
                FrmProgressBar.StartShowProgress();
                FrmProgressBar.Status = "Đang tính giá vốn thuốc xuất kho";
                try
                {
                    int SoBanGhiDaTinh = 0;
                    foreach (KhoanMucChungTu kmct in _ChungTu.DanhSachKhoanMuc)
                    {
                        // The closing point depends only on dateNgay, so each line gets the same
                        // period start.
                        var thoiDiemKhoaSo = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(this.dateNgay.DateTime);
                        decimal giaVon = 0;
                        // With the BinhQuanGiaNhap setting, the receipt-average cost is used
                        // directly. Any other setting tries the purchase average first.
                        if (Config.PhuongPhapTinhGiaTonKho == GeneralLibs.PhuongPhapTinhGiaTonKho.BinhQuanGiaNhap)
                        {
                            giaVon = DanhMucVatTuHangHoa.Instance.GetGiaVonNhapTrungBinhToanBoCacKhoByID(
                                kmct.VatTuHangHoa1ID, thoiDiemKhoaSo.ID, thoiDiemKhoaSo.ThoiDiem, this.dateNgay.DateTime);
                        }
                        else
                        {
                            giaVon = DanhMucVatTuHangHoa.Instance.GetGiaVonMuaTrungBinhToanBoCacKhoByID(
                                kmct.VatTuHangHoa1ID, thoiDiemKhoaSo.ID, thoiDiemKhoaSo.ThoiDiem, this.dateNgay.DateTime);
                            // A purchase average of zero or below falls back to the receipt
                            // average. For example, an item with no purchases in the period
                            // returns 0 here and then takes its receipt-average cost.
                            if (giaVon <= 0)
                                giaVon = DanhMucVatTuHangHoa.Instance.GetGiaVonNhapTrungBinhToanBoCacKhoByID(
                                    kmct.VatTuHangHoa1ID, thoiDiemKhoaSo.ID, thoiDiemKhoaSo.ThoiDiem, this.dateNgay.DateTime);
                        }
                        // Value2 is the line field that holds the computed cost. It is overwritten
                        // on every run.
                        kmct.Value2 = giaVon;
                        SoBanGhiDaTinh = SoBanGhiDaTinh + 1;
                        // With 10 lines, the status reads "Đã tính 3/10" after the third line is
                        // done.
                        FrmProgressBar.Status = string.Format("Đã tính {0}/{1}", SoBanGhiDaTinh, _ChungTu.DanhSachKhoanMuc.Count);
                    }
                }
                #region catch sqlexception
                catch (SqlException ex)
                {
                    // SQL errors become a CustomException whose text comes from
                    // GetSqlExceptionMessage. The outer catch then shows it.
                    throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
                }
                #endregion

                #region catch exception
                catch (Exception exp)
                {
                    // A CustomException is rethrown as it is. Any other exception is replaced by a
                    // plain Exception that carries only its message.
                    if (exp is CustomException) throw exp;
                    else
                        throw new Exception(exp.Message);
                }
                #endregion
                // The progress bar is closed here on success, and by the outer catch after an
                // error.
                FrmProgressBar.FinishShowProgress();
            }
            catch (Exception exp)
            {
                // Closes the progress window on the failure path before the error dialog is shown.
                FrmProgressBar.FinishShowProgress();
                BasicForms.FrmExceptionNotifier.ShowAndLog(exp);
            }
        }
        #endregion TinhGiaMuaXuat

        /// <summary>
        /// Maps Config.CachSinhSoChungTu onto the two flags that GetSoChungTuMacDinh takes.
        /// TangTheoTungSoMay passes (true, true), TangTheoToanBoHeThong_KhongCoSoMay passes (false,
        /// false), and TangTheoToanBoHeThong_CoSoMay and any unlisted mode pass (true, false). SQL
        /// errors are rethrown as CustomException. Other errors return an empty string.
        /// </summary>
        public string GenerateSoChungTuFromConfigInCauHinhKhac(Guid loaiChungTuID, bool tangTheoTungSoMay_ChiDungKhiChonFixTrongCode)
        {
            try
            {
                // Only in FixTrongCode mode does the caller's flag matter: it is passed as both
                // flags. For example, true gives (true, true), the same as TangTheoTungSoMay.
                if (Config.CachSinhSoChungTu == CachSinhSoChungTu.FixTrongCode)
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode,
                        tangTheoTungSoMay_ChiDungKhiChonFixTrongCode);
                }

                if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoTungSoMay)
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, true, true);
                }

                if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_KhongCoSoMay)
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, false, false);
                }

                if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay)
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, true, false);
                }

                // A mode value that matches none of the checks above gets the same flags as
                // TangTheoToanBoHeThong_CoSoMay.
                return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, true, false);
            }
            #region catch sqlexception

            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }

            #endregion

            #region catch exception

            catch (Exception)
            {
                // A non-SQL failure yields "", so callers such as the button handlers write an
                // empty number into txtSo.
                return "";
            }

            #endregion
        }
        /// <summary>
        /// Uses the same mode-to-flag mapping as the overload above. It also passes the caller's
        /// prefix and digit count through to GetSoChungTuMacDinh.
        /// </summary>
        public string GenerateSoChungTuFromConfigInCauHinhKhac(Guid loaiChungTuID, string prefix, int noDigits, bool tangTheoTungSoMay_ChiDungKhiChonFixTrongCode)
        {
            try
            {
                if (Config.CachSinhSoChungTu == CachSinhSoChungTu.FixTrongCode)
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, tangTheoTungSoMay_ChiDungKhiChonFixTrongCode,
                        tangTheoTungSoMay_ChiDungKhiChonFixTrongCode);
                }

                if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoTungSoMay)
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, true, true);
                }

                if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_KhongCoSoMay)
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, false, false);
                }

                if (Config.CachSinhSoChungTu == CachSinhSoChungTu.TangTheoToanBoHeThong_CoSoMay)
                {
                    return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, true, false);
                }

                return CommonLib.GetSoChungTuMacDinh(loaiChungTuID, prefix, noDigits, true, false);
            }
            #region catch sqlexception

            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }

            #endregion

            #region catch exception

            catch (Exception)
            {
                return "";
            }

            #endregion
        }

        /// <summary>
        /// Returns true when a different voucher dated in the configured fiscal year already has
        /// the same number once the machine prefix is removed. The connection is opened here and
        /// closed in the finally block.
        /// </summary>
        public bool CheckExistedSoChungTuKhongKemSoMayInDB(string soChungTu, Guid chungTuID)
        {
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();

                // Strips a leading machine number so the value compares against the bare number
                // stored in SoKhongKemSoMay.
                if (CommonLib.StartWithSoMay(soChungTu))
                    soChungTu = CommonLib.CutSoMayWithOutSoChungTu(soChungTu);

                SqlCommand cmd = cnn.CreateCommand();
                // The fiscal year is formatted into the SQL text. The number and the ID are bound
                // as parameters.
                cmd.CommandText = string.Format("SELECT * " +
                    " FROM ChungTu " +
                    " WHERE DATEPART(yyyy, Ngay) = {0} AND SoKhongKemSoMay = @SoKhongKemSoMay AND ChungTuID <> @ChungTuID ",
                    Config.NamTaiChinh);
                // A null number is sent as DBNull. With SQL Server's default ANSI_NULLS, "= NULL"
                // matches no row, so the method returns false.
                cmd.Parameters.AddWithValue("@SoKhongKemSoMay", (object)soChungTu ?? DBNull.Value);
                // Excluding the voucher's own ID stops an existing voucher from matching itself
                // while it is being edited.
                cmd.Parameters.AddWithValue("@ChungTuID", chungTuID);
                SqlDataReader rdr = cmd.ExecuteReader();
                // One row is enough to decide. No column is read.
                if (rdr.Read())
                    return true;
                return false;
            }
            finally
            {
                // Runs on both return paths and on exceptions.
                cnn.Close();
            }
        }

        /// <summary>
        /// Acts only for the main voucher: isChungTuGoc false does nothing. It replaces txtSo with
        /// a freshly generated HoaDonBanLe number, either directly or after the user answers Yes
        /// when showQuestion is set.
        /// </summary>
        private void FrmEditRelativeChungTu_ResolveConflictSoChungTu(string soChungTu, bool isChungTuGoc, bool showQuestion)
        {
            try
            {
                if (isChungTuGoc)
                {
                    if (showQuestion)
                    {
                        if (MessageBox.Show(string.Format("Đã có chứng từ số {0} cùng năm tài chính tồn tại trong CSDL.\nBạn có muốn tự động tăng số chứng từ lên không?", soChungTu), "Thông báo",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                        {
                            this.txtSo.Text = this.GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);
                        }
                    }
                    else
                    {
                        this.txtSo.Text = this.GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);
                    }
                }
            }
            #region catch
            catch (Exception exp)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(exp);
            }
            #endregion
        }

        //Tinh Toán Và Hiện Thị Hàng tồn kho
        #region Tinhtoanvahienthihangtonkho
        private void cmbMaHang_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            // Does nothing until cmbKho holds a non-empty Guid, so no stock is computed before a
            // store is chosen.
            if (!(this.cmbKho.EditValue is Guid) || (Guid)this.cmbKho.EditValue == Guid.Empty)
                return;
            try
            {
                // Errors from the stock calculation, including converted SQL errors, are shown
                // here rather than propagated.
                this.TinhToanVaHienThiTon((Guid)this.cmbKho.EditValue, vatTuHangHoaID);
            }
            #region catch

            catch (Exception exp)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(exp);
            }

            #endregion

        }

        /// <summary>
        /// Hides the stock label. It is shown again only by TinhToanVaHienThiTon.
        /// </summary>
        private void cmbMaHang_RequireHideThongTinTonKho(object sender)
        {
            this.lblThongTinTonKho.Visible = false;
        }

        /// <summary>
        /// Does the same as the combo handler, but is triggered from the line grid.
        /// </summary>
        private void customGridKhoanMuc_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            if (!(this.cmbKho.EditValue is Guid) || (Guid)this.cmbKho.EditValue == Guid.Empty)
                return;
            try
            {
                this.TinhToanVaHienThiTon((Guid)this.cmbKho.EditValue, vatTuHangHoaID);
            }
            #region catch

            catch (Exception exp)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(exp);
            }

            #endregion
        }

        private void customGridKhoanMuc_RequireHideThongTinTonKho(object sender)
        {
            this.lblThongTinTonKho.Visible = false;
        }

        /// <summary>
        /// Computes stock for one item in one store, from the most recent closing point up to just
        /// before the voucher time, and shows it in lblThongTinTonKho. An empty store or item ID
        /// returns without touching the label.
        /// </summary>
        private void TinhToanVaHienThiTon(Guid khoID, Guid vatTuHangHoaID)
        {
            if (khoID == Guid.Empty || vatTuHangHoaID == Guid.Empty)
                return;
            // For a new voucher, dateNgay is first set to the system time, so the figure reflects
            // stock as of now.
            if (_EditState == EditState.CreatingNew)
                this.dateNgay.EditValue = CommonLib.GetSystemDateTime();
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);

            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();

                VatTuHangHoa vatTu = DanhMucVatTuHangHoa.Instance.GetByID(vatTuHangHoaID);
                // The end point is one second before the voucher time. For example, a voucher at
                // 10:00:00 uses 09:59:59 as the cut-off.
                TonKho ton = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(cmd, this.dateNgay.DateTime.AddSeconds(-1), khoID, vatTuHangHoaID);
                // The int cast truncates toward zero. For example, 12.7 shows as 12 and -0.5 shows
                // as 0.
                lblThongTinTonKho.Text = string.Format(" Tồn tại quầy: {0}", (int)ton.SoLuong);
                lblThongTinTonKho.Visible = true;
            }

            #region catch sqlexception

            catch (SqlException ex)
            {
                // Rethrown as CustomException so the calling handler can show a readable message.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }

            #endregion

            #region catch exception

            catch (Exception exp)
            {
                if (exp is CustomException) throw exp;
                else
                    throw new Exception(exp.Message);
            }

            #endregion
            finally
            {
                cnn.Close();
            }
        }

        #endregion
        //Xóa khoan mục
        #region Xóakhoanmục
        private void customGridKhoanMuc_XoaKhoanMuc(object sender, System.Data.DataRow row)
        {
            try
            {
                // Deletes the line through the voucher's line list. A failure is shown, and the
                // grid row passed in is left to the list to handle.
                _ChungTu.DanhSachKhoanMuc.DeleteSingleKhoanMucFromDB(row);
            }
            #region catch
            catch (Exception exp)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(exp);
            }
            #endregion
        }
        #endregion
        //cheko ETC
        private void chkIsETC_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecked loads the OTC item list and checked loads the non-OTC list. Both the code
            // combo and the grid's popup lookup are rebuilt from the same choice.
            try
            {
                if (!chkIsETC.Checked)
                    cmbMaHang.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaForOTC().DataView;
                else
                    cmbMaHang.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaForNoneOTC().DataView;
                CustomControls.DataForGrid dataForGridDMVatTuHangHoa = null;
                dataForGridDMVatTuHangHoa = new CustomControls.DataForGrid();

                // The popup size is fixed at 550 by 297 on every toggle.
                customGridKhoanMuc.PopupHeight = 297;
                customGridKhoanMuc.PopupWidth = 550;
                if (!chkIsETC.Checked)
                    dataForGridDMVatTuHangHoa.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaForOTC().DataView;
                else
                    dataForGridDMVatTuHangHoa.DataSource = DanhMucVatTuHangHoa.GetDanhMucHangHoaForNoneOTC().DataView;
                // Each column is given as field name, caption, width and display order.
                dataForGridDMVatTuHangHoa.AddVisibleColumn("Ma", "Mã", 100, 1);
                dataForGridDMVatTuHangHoa.AddVisibleColumn("Ten", "Tên", 150, 2);
                dataForGridDMVatTuHangHoa.AddVisibleColumn("HoatChat", "Hoạt chất", 150, 3);
                dataForGridDMVatTuHangHoa.AddVisibleColumn("GiaBia", "Giá bán", 35, 4);
                // The user sees the item code while the grid stores the item ID.
                dataForGridDMVatTuHangHoa.DisplayColumn = "Ma";
                dataForGridDMVatTuHangHoa.ValueColumn = "ID";
                // Clearing the table first leaves VatTuHangHoa1ID as the only lookup column. Any
                // lookup set elsewhere for other columns is removed.
                customGridKhoanMuc.HtDataForGrid.Clear();
                customGridKhoanMuc.HtDataForGrid.Add("VatTuHangHoa1ID", dataForGridDMVatTuHangHoa);
            }
            #region catch
            catch (Exception exp)
            {
               BasicForms.FrmExceptionNotifier.ShowAndLog(exp);
            }
            #endregion
        }

        /// <summary>
        /// Builds the export table from the template's KhoanMucChungTu table, adding one row per
        /// grid row and then a total row. It then writes the table with three caption lines to an
        /// Excel file named after the voucher, company and partner.
        /// </summary>
        protected void ExportExcelFullInfo()
        {
            DataSet objDS = new DataSet();
            ExportToExcel.PreparingTableForExportExcel(ref objDS);
            DataTable dtKhoanMucChungTu = objDS.Tables["KhoanMucChungTu"];
            string Ma = "";
            string TenVTHH = "";
            string DonViTinh = "";
            decimal SoLuong = 0;
            decimal ThanhTien_untax = 0;
            decimal ThanhTien_tax = 0;
            decimal SoLuong_ton = 0;
            decimal SoTienThue = 0;

            foreach (DataRow rowKhoanMuc in this._GridDataSouce.Rows)
            {
                try
                {
                    // A row whose VatTuHangHoa1ID is not a Guid throws here, and the export stops
                    // with that message.
                    VatTuHangHoa vatTu = DanhMucVatTuHangHoa.Instance.GetByID((Guid)rowKhoanMuc["VatTuHangHoa1ID"]);

                    Ma = vatTu.Ma;
                    TenVTHH = DanhMucVatTuHangHoa.Instance.GetByID((Guid)rowKhoanMuc["VatTuHangHoa1ID"]).Ten;
                    DonViTinh = vatTu.DonViTinh;
                    // Direct casts need decimal cells. A DBNull value throws InvalidCastException,
                    // which is rethrown with the same message and aborts the export.
                    SoLuong = (decimal)rowKhoanMuc["Value1"];
                    ThanhTien_tax = (decimal)rowKhoanMuc["Value12"];
                    ThanhTien_untax = (decimal)rowKhoanMuc["Value8"];
                    SoLuong_ton = (decimal)rowKhoanMuc["Value6"];
                    SoTienThue = (decimal)rowKhoanMuc["Value7"];

                    // The argument order must match the template's column order, with the taxed
                    // amount placed before the untaxed amount.
                    dtKhoanMucChungTu.Rows.Add( Ma, TenVTHH, DonViTinh, SoLuong, ThanhTien_tax, ThanhTien_untax, SoLuong_ton, SoTienThue);
                }

                #region catch

                catch (Exception exp)
                {
                    throw new Exception(exp.Message);
                }
                #endregion
            }
            // The total row puts "Tổng:" in the name column and _ChungTu.SoTienNT in the last
            // column, under the tax amount.
            dtKhoanMucChungTu.Rows.Add(null, "Tổng:", null, null, null, null, null, _ChungTu.SoTienNT);

            DoiTuongNghiepVu doiTuongNghiepVu = Lists.DanhMucDoiTuongNghiepVu.Instance.GetByID(this._ChungTu.DoiTuongNghiepVu1ID);
            // The captions are the voucher type name in upper case, then the number and date, then
            // the partner name.
            string[] captions = {   DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten.ToUpper(),
                                    string.Format("Số: {0} - Ngày: {1}", this._ChungTu.So, this._ChungTu.Ngay.ToVnFormat()),
                                     string.Format("Đối tác: {0}",doiTuongNghiepVu.Ten)};

            // For example, number 0012, company X and partner Y give the file name "0012-X-Y".
            string filename = string.Format("{0}-{1}-{2}", txtSo.Text, Config.TenDoanhNghiep, cmbDoiTuong.Text);
            try
            {
                FrmProgressBar.StartShowProgress();
                ExportToExcel.ExportDataToExcel(captions, dtKhoanMucChungTu, filename);
            }
            #region catch

            catch (Exception exp)
            {
                throw new Exception(exp.Message);
            }
            #endregion

            finally
            {
                // Closes the progress window whether or not the export succeeded.
                FrmProgressBar.FinishShowProgress();
            }

        }
        private void btnExportToExcel_Click(object sender, EventArgs e)
        {
            try
            {
                ExportExcelFullInfo();
            }

            #region catch

            catch (Exception exp)
            {
               BasicForms.FrmExceptionNotifier.ShowAndLog(exp);
            }

            #endregion
        }
        /// <summary>
        /// Any result other than Cancel loads the chosen file into the voucher.
        /// </summary>
        private void btnLuuAnh_Click(object sender, EventArgs e)
        {
            //1. Đường dẫn file đơn thuốc
            string SourceFolder = "";
            OpenFileDialog dlg = new OpenFileDialog();
            if (!(dlg.ShowDialog() == DialogResult.Cancel))
            {
                CreateAttachment(dlg.FileName);
            }
        }

        private void btnXemAnh_Click(object sender, EventArgs e)
        {
            SaveAttachment();
        }
        /// <summary>
        /// Reads the whole file into memory and stores its bytes and bare file name on _ChungTu.
        /// Nothing is written to the database here.
        /// </summary>
        private void CreateAttachment(string strFile)
        {
            try
            {
                //Read the data from the file selected
                FileStream objfilestream = new FileStream(strFile, FileMode.Open, FileAccess.Read);
                // Convert.ToInt32 throws OverflowException for files larger than int.MaxValue
                // bytes. The notifier then shows it.
                int len = Convert.ToInt32(objfilestream.Length);
                byte[] rawdata = new byte[len];
                // Splitting on backslash keeps the last segment. For example, "C:\Scans\don1.jpg"
                // gives "don1.jpg".
                string[] testname = strFile.Split(Convert.ToChar(@"\"));
                objfilestream.Read(rawdata, 0, len);
                objfilestream.Close();


                _ChungTu.AnhHoaDon = rawdata;
                _ChungTu.TenAnh = testname[testname.Length - 1];
            }
            #region catch

            catch (Exception exp)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(exp);
            }

            #endregion
        }
        /// <summary>
        /// Writes the stored attachment bytes to an AnhKemHoaDon folder under the application's
        /// startup path, then opens the file with the shell's associated program.
        /// </summary>
        private void SaveAttachment()
        {
            try
            {
                // An attachment of zero bytes is reported as missing and nothing is written.
                if (_ChungTu.AnhHoaDon.GetType().ToString() == "System.DBNull" || _ChungTu.AnhHoaDon.Length <= 0)
                {
                    MessageBox.Show("Hóa đơn này không có đơn thuốc lưu kèm");
                    return;
                }

                byte[] rawdata = _ChungTu.AnhHoaDon;
                string strfileneme = "";



                // For example, So "HD0012" and TenAnh "don1.jpg" give
                // "<startup>\AnhKemHoaDon\HD0012-don1.jpg".
                strfileneme = System.Windows.Forms.Application.StartupPath + string.Format(@"\AnhKemHoaDon\{0}-{1}", _ChungTu.So, _ChungTu.TenAnh);
                string path = Application.StartupPath + @"\AnhKemHoaDon";

                // Creates the folder on first use.
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                // FileMode.Create overwrites an earlier copy with the same voucher number and
                // name.
                FileStream objfilestream = new FileStream(strfileneme, FileMode.Create, FileAccess.Write);
                objfilestream.Write(rawdata, 0, rawdata.Length);
                objfilestream.Close();

                Process process = new Process();
                try
                {
                    if (strfileneme != "")
                    {
                        // Starting a file path launches the associated application. A failure is
                        // shown in a plain message box instead of the notifier.
                        System.Diagnostics.Process.Start(strfileneme);
                    }

                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }


            }
            #region catch

            catch (Exception exp)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(exp);
            }
            #endregion
        }

        /// <summary>
        /// When the number changes, the handler looks up a hospital dispensing slip in Oracle by
        /// the number's first four and last four characters. If a slip is found, it adds or updates
        /// the matching items in the first dependent voucher. Every failure inside is swallowed by
        /// the empty catch.
        /// </summary>
        private void txtSo_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                try
                {
                    // The hospital lookup only runs when the store name contains "QUAMEVIA", compared
                    // in upper case, and only while inserting or editing.
                    if(_Store.Ten.ToUpper().Contains("QUAMEVIA"))
                    {
                        if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                        {
                            int indexCut = 4;
                            string sohieu = "";
                            string stt = "";
                            string sBefore = "";
                            sBefore = this.txtSo.Text;

                            // For example, "PX24000157" gives "PX24" for so_phieu_tg and "0157"
                            // for so_phieu_stt. A number shorter than four characters makes
                            // Substring throw, and the import silently stops.
                            sohieu = sBefore.Substring(0, indexCut);
                            stt = sBefore.Substring(this.txtSo.Text.Length - 4, indexCut);

                            // The using block disposes the Oracle connection on every exit from
                            // the lookup.
                            using (OracleConnection con = new OracleConnection())
                            {
                                con.ConnectionString = LocalSettings.OracleConnectionString;
                                con.Open();

                                OracleCommand cmd = con.CreateCommand();
                                string commandtext = "SELECT * FROM thuoc_xuat WHERE so_phieu_tg = :so_phieu_tg and so_phieu_stt = :so_phieu_stt";
                                cmd.CommandText = commandtext;
                                cmd.Parameters.Add("so_phieu_tg", sohieu);
                                cmd.Parameters.Add("so_phieu_stt", stt);
                                OracleDataAdapter adap = new OracleDataAdapter();
                                adap.SelectCommand = cmd;
                                System.Data.DataTable dtb = new System.Data.DataTable();
                                adap.Fill(dtb);
                                System.Data.DataRow drow = null;

                                // Only the first matching slip header is used.
                                if (dtb.Rows.Count > 0)
                                    drow = dtb.Rows[0];
                                if (drow != null)
                                {
                                    // A new voucher is reset before import. A voucher being
                                    // modified keeps its existing lines, which are then updated or
                                    // extended.
                                    if (_EditState != EditState.Modifying)
                                        Reset(false);

                                    // These direct casts need non-null values. A DBNull patient
                                    // field throws, and the empty catch ends the import without a
                                    // message.
                                    int thuoc_xuat_id = Convert.ToInt32(drow["THUOC_XUAT_ID"].ToString());
                                    string tenkhachhang = (string)drow["TEN_BNHAN"];
                                    DateTime ngaysinh = (DateTime)drow["NGAY_SINH"];
                                    string gioitinh = (string)drow["GIOI_TINH"];
                                    string diachi = CommonLib.ConvertToString(drow["DIA_CHI"]);
                                    string sodienthoai = CommonLib.ConvertToString(drow["SO_DTHOAI"]);
                                    string tenbacsi = (string)drow["TEN_BSY_KE"];


                                    //Lay tuoi
                                    int Year = 0;
                                    Year = DateTime.Now.Year - ngaysinh.Year;

                                    //Detail

                                    commandtext = string.Format("SELECT * FROM thuoc_xuat_ctiet WHERE thuoc_xuat_id = {0}", thuoc_xuat_id);
                                    // The two slip-number parameters are cleared because the
                                    // detail query uses none. Leaving them bound would not match
                                    // the new command text.
                                    cmd.Parameters.Clear();
                                    cmd.CommandText = commandtext;
                                    adap = new OracleDataAdapter();
                                    adap.SelectCommand = cmd;
                                    System.Data.DataTable dtb2 = new System.Data.DataTable();
                                    adap.Fill(dtb2);
                                    if (dtb2.Rows.Count > 0)
                                    {
                                        string tenthuoc = "";
                                        string cachdung = "";
                                        int soluong = 0;
                                        // Each detail row gives the hospital drug code, the
                                        // quantity and the usage text.
                                        foreach (DataRow row in dtb2.Rows)
                                        {
                                            tenthuoc = (string)row["MA_THUOC"];
                                            soluong = Convert.ToInt32(row["SO_LUONG"].ToString());
                                            cachdung = (string)row["CACH_DUNG"];

                                            // Hospital drug codes are matched against the note
                                            // field of items that are in use. A code with no match
                                            // is reported, except in stores whose name contains
                                            // "VALRAREL".
                                            var vatTu = DanhMucVatTuHangHoa.GetByGhiChuInHangHoaDangSuDung(tenthuoc);
                                            if (vatTu != null && _ChungTu != null)
                                            {
                                                // Only the first matching row is updated, and the
                                                // loop then moves on to the next prescription
                                                // row.
                                                DataRow[] dToRemove = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Select("VatTuHangHoa1ID = '" + vatTu.ID.ToString() + "'");

                                                // The quantity is replaced, not added. For example,
                                                // a line holding 2 becomes 5 when the slip says 5.
                                                if (dToRemove.Length > 0)
                                                {
                                                    dToRemove[0]["Value1"] = soluong;
                                                    dToRemove[0]["CachDung"] = cachdung;
                                                    continue;
                                                }

                                                // Items not yet on the dependent voucher get a new
                                                // line with the item ID, quantity and usage.
                                                KhoanMucChungTu n0 = this._ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.CreateNew(); ;

                                                n0.VatTuHangHoa1ID = vatTu.ID;
                                                n0.Value1 = soluong;
                                                n0.CachDung = cachdung;
                                                this._ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.Add(n0);
                                            }
                                            else if (vatTu == null)
                                            {
                                                if (!_Store.Ten.ToUpper().Contains("VALRAREL"))
                                                {
                                                    MessageBox.Show(string.Format("Thuốc có ký hiệu {0} chưa có trong danh mục.", tenthuoc));
                                                }
                                            }
                                        }

                                        // Focus goes to txtSo here, and then the finally block
                                        // selects the form itself.
                                        this.txtSo.Select();
                                        this.txtSo.Focus();
                                    }
                                }
                            }
                        }

                    }
                }
                catch (Exception)
                { }
            }
            finally
            {
                // Runs on every exit, including the paths where no lookup took place.
                FrmProgressBar.FinishShowProgress();
                this.Focus();
                this.Select();
            }
        }

        /// <summary>
        /// Writes a freshly generated HoaDonBanLe number into txtSo, which can trigger the
        /// prescription import. Errors are only logged, not shown.
        /// </summary>
        private void btnSinhSoHoaDonNew_Click(object sender, EventArgs e)
        {
            try
            {
                this.txtSo.Text = this.GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe").ID, true);
            }
            #region catch
            catch (Exception exp)
            {
                BasicForms.FrmExceptionNotifier.Log(exp);
            }
            #endregion
        }

        /// <summary>
        /// Keeps a single FrmEditHoaDonBanLe_ForShow: an open one is brought to front, otherwise a
        /// new one is shown modelessly.
        /// </summary>
        private void btnMoFormPhu_Click(object sender, EventArgs e)
        {
            try
            {

                FormCollection allFrm = Application.OpenForms;
                foreach (Form frm in allFrm)
                {
                    if (frm is FrmEditHoaDonBanLe_ForShow)
                    {
                        frm.BringToFront();
                        return;
                    }
                }
                
                

                Form formEdit = new FrmEditHoaDonBanLe_ForShow();
                formEdit.Show();
               
            }
            #region catch

            catch (Exception exp)
            {
                BasicForms.FrmExceptionNotifier.Log(exp);
            }
            #endregion

        }

        private void btnThemKhachHang_Click(object sender, EventArgs e)
        {
            try
            {
                // Holding Ctrl opens the loyal-customer list instead of the new-customer dialog.
                if (Control.ModifierKeys == Keys.Control)
                {
                    FrmDanhMucKhachHangThanThiet frm = new FrmDanhMucKhachHangThanThiet();
                    frm.ShowDialog();
                    return;
                }

                FrmEditKhachHangThanThiet frmEdit = new FrmEditKhachHangThanThiet(null);
                if (frmEdit.ShowDialog() == DialogResult.OK)
                {
                    // The new customer is selected in cmbDoiTuong only when the dialog returns OK.
                    DoiTuongNghiepVu newDT = (DoiTuongNghiepVu)frmEdit.DoiTuong;
                    cmbDoiTuong.EditValue = newDT.ID;
                }
            }
            #region catch
            catch (Exception exp)
            {
                BasicForms.FrmExceptionNotifier.Log(exp);
            }
            #endregion
        }

        /// <summary>
        /// Turns the total discount into a percentage of the total cover price and writes it into
        /// Value8 of every grid row. While this runs, _PreventFillTongCong holds off total
        /// refreshes, and the finally block recalculates the totals once at the end.
        /// </summary>
        private void txtTongChietKhau_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                _PreventFillTongCong = true;
                decimal tiledichvukemtheo = 0;
                decimal chietkhautiente = 0;
                decimal giabia = 0;
                decimal thanhtientruocghichu = 0;

                // Convert.ToDecimal parses with the current culture. Non-numeric text throws
                // FormatException, which is shown, and the totals are still refreshed in finally.
                if ((txtTongChietKhau.EditValue != null) && (txtTongChietKhau.EditValue.ToString().Trim() != ""))
                    chietkhautiente = System.Convert.ToDecimal(txtTongChietKhau.EditValue.ToString().Trim());

                if ((txtTongGiaBia.EditValue != null) && (txtTongGiaBia.EditValue.ToString().Trim() != ""))
                    giabia = System.Convert.ToDecimal(txtTongGiaBia.EditValue.ToString().Trim());

                if ((txtTongSoTien.EditValue != null) && (txtTongSoTien.EditValue.ToString().Trim() != ""))
                    thanhtientruocghichu = System.Convert.ToDecimal(txtTongSoTien.EditValue.ToString().Trim());

                // A zero cover-price total skips the division, so the rows keep their previous
                // Value8. For example, a discount of 50000 on a total of 1000000 gives 5.
                if (giabia != 0)
                {
                    tiledichvukemtheo = chietkhautiente * 100 / giabia;
                    foreach (DataRow dr in _GridDataSouce.Rows)
                    {
                        dr["Value8"] = tiledichvukemtheo;
                    }
                }
            }
            #region catch

            catch (Exception exp)
            {
                FrmExceptionNotifier.ShowAndLog(exp);
            }

            #endregion
            finally
            {
                // The flag must be cleared before FillTongCong, otherwise the refresh would be
                // suppressed.
                _PreventFillTongCong = false;
                this.FillTongCong();
            }
        }

       
        /// <summary>
        /// Clicking the paid-amount box recalculates the totals.
        /// </summary>
        private void txtSoTienKhachDua_MouseClick(object sender, MouseEventArgs e)
        {
            FillTongCong();
        }

        /// <summary>
        /// Takes the selected customer text of the form "name | contact", copies invoice details
        /// from that customer's latest retail invoice and puts the part after the bar into txtSDT.
        /// All errors are swallowed.
        /// </summary>
        private void cmbTenKH_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Blank text returns early and leaves txtSDT unchanged.
                if (cmbTenKH.Text.Trim() == "") return;
                string[] arrThongTin = CommonLib.ConvertToString(this.cmbTenKH.EditValue).Split('|');

                string sdt = "";
                // Matches the stored name and contact joined with " | ". Single quotes are doubled
                // for the SQL literal, and ORDER BY Ngay DESC with TOP 1 picks the newest invoice.
                string sql = string.Format(@"SELECT TOP 1 ThongTinHoaDon, Text1 Cty, Text2 MST 
 FROM ChungTu A INNER JOIN LoaiChungTu B ON A.LoaiChungTuID = B.ID AND B.Ma = 'HoaDonBanLe' 
 WHERE HoTenBenhNhan + ' | ' + DiaChi_DienThoaiBenhNhan = N'{0}'
 ORDER BY A.Ngay DESC ", CommonLib.ConvertToString(this.cmbTenKH.EditValue).Replace("'", "''"));
                DataTable dtb = CommonLib.GetDataBySql(sql);
                if (dtb != null && dtb.Rows.Count > 0)
                {
                    string thongTinHoaDon = CommonLib.ConvertToString(dtb.Rows[0]["ThongTinHoaDon"]);
                    string cty = CommonLib.ConvertToString(dtb.Rows[0]["Cty"]);
                    string mst = CommonLib.ConvertToString(dtb.Rows[0]["MST"]);

                    // Passes the saved invoice information, company (Text1) and tax code (Text2)
                    // to SetThongTinKH.
                    SetThongTinKH(thongTinHoaDon, cty, mst, false);
                }



                // Text without a bar gives a one-element array, so index 1 throws. sdt stays empty
                // and txtSDT is cleared.
                try
                {
                    sdt = arrThongTin[1].Trim();
                }
                catch (Exception ex)
                { }

                this.txtSDT.EditValue = sdt;

            }
            catch (Exception ex)
            { }
        }
    }

}
