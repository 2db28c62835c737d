/*
 * Exports the invoice's line grid to Excel in four layouts, keeps the payment-method and
 * debit-account pickers in step, and reacts to save, close and grid row changes. The two short
 * exports add one row per line to a MauNhapHoaDon table, and the two full exports add a
 * KhoanMucChungTu table, a total row and three header lines. The ForValraRel variants use a
 * different table builder and add each line's Text1 as an extra column. All of these read the
 * shared _GridDataSouce and _ChungTu, and the grid events also use _RowNeedDelete,
 * _AllowUpdateNhoGia and _PhieuXuatKho before refreshing totals through FillTongCong.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BasicForms;
using CustomControls;
using System.Collections;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;

using GeneralLibs;

using Lists;
using Vouchers;
using DevExpress.XtraEditors;
using ListForms;

namespace BanHang
{
    public partial class FrmEditHoaDonBanOnline : BasicForms.FrmEditChungTu
    {
        #region Export Excel
        /// <summary>
        /// Builds the short export with one row per grid line whose item is found in the catalog,
        /// then sends it to Excel with a note naming the invoice, the business and the partner.
        /// </summary>
        protected override void ExportExcel()
        {
            DataSet ds = new DataSet();
            // The helper fills ds with named tables, and looking up a table name the DataSet lacks
            // returns null rather than throwing.
            ExportToExcel.PreparingTableForExportExcel(ref ds);
            DataTable DanhMucHangHoa = ds.Tables["DanhMucHangHoa"];
            DataTable HoaDon = ds.Tables["MauNhapHoaDon"];
            string MaVTHH = "";
            string MaNhom = "";
            string TenVTHH = "";
            string DonViTinh = "";
            string SoLuong = "";
            string DonGia = "";
            string ThanhTien = "";
            string ChietKhau = "";
            decimal TyGiaHoiDoai = 0;
            decimal Gia = 0;
            decimal SoLuongMua = 0;
            decimal ThanhTienChuaChietKhau = 0;
            decimal TongThanhTienChuaChietKhau = 0;
            decimal TienDaChietKhau = 0;
            decimal ThanhTienSauChietKhau = 0;
            VatTuHangHoa vt = null;
            // Casting VatTuHangHoa1ID to Guid throws InvalidCastException for a line whose item
            // cell is still DBNull.
            foreach (DataRow row in _GridDataSouce.Rows)
            {
                vt = Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);
                // Lines whose item ID is not in the catalog are skipped, so they add no row to the
                // export.
                if (vt != null)
                {
                    MaVTHH = vt.Ma;
                    // The group code comes from the item's NhomVatTuHangHoa, cast to DoiTuong for
                    // its ID and then looked up in the group catalog.
                    MaNhom = Lists.DanhMucNhomVatTuHangHoa.Instance.GetByID(((DoiTuong)Lists.DanhMucVatTuHangHoa.Instance.GetByID(
                        (Guid)row["VatTuHangHoa1ID"]).NhomVatTuHangHoa).ID).Ma;
                    TenVTHH = Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten;
                    SoLuongMua = (decimal)row["Value12"];
                    Gia = (decimal)row["Value1"];
                    ThanhTienChuaChietKhau = (decimal)row["Value6"];
                    TongThanhTienChuaChietKhau = (decimal)row["Value8"];
                    try
                    {
                        // Rows.Add(object[]) fills columns by position, so this order must match
                        // the MauNhapHoaDon columns: item code, Value1, Value6, Value8.
                        HoaDon.Rows.Add(new object[] { 
                            MaVTHH,Gia,ThanhTienChuaChietKhau,TongThanhTienChuaChietKhau });
                    }
                    catch (Exception ex)
                    {
                        // Only the message is carried into the new exception, so the original
                        // exception type and stack trace do not reach the caller.
                        throw (new Exception(ex.Message));
                    }
                }
            }
            // For example, invoice number HD01 with partner text "ABC" gives "HD01-<business
            // name>-ABC".
            string Note = String.Format("{0}-{1}-{2}", txtSo.Text, GeneralLibs.Config.TenDoanhNghiep, cmbDoiTuong.Text);
            try
            {
                // The progress form opens before the export, and the finally block closes it even
                // when the export throws.
                FrmProgressBar.StartShowProgress();
                ExportToExcel.ExportDataToExcel(HoaDon, Note);

            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Builds the detailed export. Every grid line must have a catalog item, because a missing
        /// item throws on vt.Ma and aborts the whole export.
        /// </summary>
        protected override void ExportExcelFullInfo()
        {
            DataSet ds = new DataSet();
            ExportToExcel.PreparingTableForExportExcel(ref ds);
            DataTable KhoanMucChungTu = ds.Tables["KhoanMucChungTu"];
            
            string MaVTHH = "";
            string TenVTHH = "";
            string DonViTinh = "";
            decimal SoLuongMua = 0;
            decimal TienChietKhau = 0;
            decimal Gia = 0;
            decimal ThanhTienChuaChietKhau = 0;
            decimal ThanhTienSauChietKhau = 0;
            VatTuHangHoa vt = null;
            foreach (DataRow row in _GridDataSouce.Rows)
            {
                try
                {
                    vt = Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);
                    MaVTHH = vt.Ma;
                    TenVTHH = Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten;
                    DonViTinh = vt.DonViTinh;
                    // Value1 fills quantity, Value12 price, Value8 the amount before discount,
                    // Value6 the amount after discount, and Value7 the discount amount.
                    SoLuongMua = (decimal)row["Value1"];
                    Gia = (decimal)row["Value12"];
                    ThanhTienChuaChietKhau = (decimal)row["Value8"];
                    ThanhTienSauChietKhau = (decimal)row["Value6"];
                    TienChietKhau = (decimal)row["Value7"];
                    KhoanMucChungTu.Rows.Add(new object[] { 
                            MaVTHH,TenVTHH, DonViTinh, SoLuongMua,Gia,ThanhTienChuaChietKhau,ThanhTienSauChietKhau,TienChietKhau });
                }
                catch (Exception exc)
                {
                    throw new Exception(exc.Message);
                }

            }
            // Add tổng 
            KhoanMucChungTu.Rows.Add(new object[] { 
                            null,"Tổng:",null, null,null,null,null,_ChungTu.SoTienNT}); 
            // Three header lines go above the table: the voucher type name in upper case, the
            // number and date formatted by ToVnFormat, and the partner name.
            string[] headers = {Lists.DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten.ToUpper(),
                                   String.Format("Số: {0} - Ngày: {1}",_ChungTu.So, (_ChungTu.Ngay).ToVnFormat()),
                               String.Format("Đối tác: {0}",Lists.DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID).Ten) };
            string Note = String.Format("{0}-{1}-{2}", txtSo.Text, GeneralLibs.Config.TenDoanhNghiep, cmbDoiTuong.Text);
            try
            {
                FrmProgressBar.StartShowProgress();
                // This overload takes the header lines as well as the table, unlike the short
                // export.
                ExportToExcel.ExportDataToExcel(headers, KhoanMucChungTu, Note);

            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }

        }
  #endregion
  #region Export ForValraRel

        /// <summary>
        /// Same flow as ExportExcel, but the tables come from the ForValraRel builder and each row
        /// carries the line's Text1 as a fifth column.
        /// </summary>
        protected override void ExportExcelForValraRel()
        {
            DataSet ds = new DataSet();
            ExportToExcel.PreparingTableForExportExcelForValraRel(ref ds);
            DataTable DanhMucHangHoa = ds.Tables["DanhMucHangHoa"];
            DataTable HoaDon = ds.Tables["MauNhapHoaDon"];
            string MaVTHH = "";
            string MaNhom = "";
            string TenVTHH = "";
            string DonViTinh = "";
            string SoLuong = "";
            string DonGia = "";
            string ThanhTien = "";
            string ChietKhau = "";
            decimal TyGiaHoiDoai = 0;
            decimal Gia = 0;
            decimal SoLuongMua = 0;
            decimal ThanhTienChuaChietKhau = 0;
            decimal TongThanhTienChuaChietKhau = 0;
            decimal TienDaChietKhau = 0;
            decimal ThanhTienSauChietKhau = 0;
            string DienGiaiDetail ="";
            VatTuHangHoa vt = null;
            foreach (DataRow row in _GridDataSouce.Rows)
            {
                vt = Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);
                if (vt != null)
                {
                    MaVTHH = vt.Ma;
                    MaNhom = Lists.DanhMucNhomVatTuHangHoa.Instance.GetByID(((DoiTuong)Lists.DanhMucVatTuHangHoa.Instance.GetByID(
                        (Guid)row["VatTuHangHoa1ID"]).NhomVatTuHangHoa).ID).Ma;
                    TenVTHH = Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten;
                    SoLuongMua = (decimal)row["Value12"];
                    Gia = (decimal)row["Value1"];
                    ThanhTienChuaChietKhau = (decimal)row["Value6"];
                    TongThanhTienChuaChietKhau = (decimal)row["Value8"];
                    // Text1 is exported only when it holds a string, so DBNull or any other value
                    // becomes "" and the cell is never null.
                    DienGiaiDetail = row["Text1"] is string ? row["Text1"].ToString() : "";
                    try
                    {
                        HoaDon.Rows.Add(new object[] { 
                            MaVTHH,Gia,ThanhTienChuaChietKhau,TongThanhTienChuaChietKhau, DienGiaiDetail });
                    }
                    catch (Exception ex)
                    {
                        throw (new Exception(ex.Message));
                    }
                }
            }
            string Note = String.Format("{0}-{1}-{2}", txtSo.Text, GeneralLibs.Config.TenDoanhNghiep, cmbDoiTuong.Text);
            try
            {
                FrmProgressBar.StartShowProgress();
                ExportToExcel.ExportDataToExcel(HoaDon, Note);

            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Same flow as ExportExcelFullInfo, with Text1 appended as a ninth column on each line.
        /// </summary>
        protected override void ExportExcelFullInfoForValraRel()
        {
            DataSet ds = new DataSet();
            ExportToExcel.PreparingTableForExportExcelForValraRel(ref ds);
            DataTable KhoanMucChungTu = ds.Tables["KhoanMucChungTu"];
            
            string MaVTHH = "";
            string TenVTHH = "";
            string DonViTinh = "";
            decimal SoLuongMua = 0;
            decimal TienChietKhau = 0;
            decimal Gia = 0;
            decimal ThanhTienChuaChietKhau = 0;
            decimal ThanhTienSauChietKhau = 0;
             string DienGiaiDetail = "";
            VatTuHangHoa vt = null;
            foreach (DataRow row in _GridDataSouce.Rows)
            {
                try
                {
                    vt = Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);
                    MaVTHH = vt.Ma;
                    TenVTHH = Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten;
                    DonViTinh = vt.DonViTinh;
                    SoLuongMua = (decimal)row["Value1"];
                    Gia = (decimal)row["Value12"];
                    ThanhTienChuaChietKhau = (decimal)row["Value8"];
                    ThanhTienSauChietKhau = (decimal)row["Value6"];
                    TienChietKhau = (decimal)row["Value7"];
                    DienGiaiDetail = row["Text1"] is string ? row["Text1"].ToString() : "";
                    KhoanMucChungTu.Rows.Add(new object[] { 
                            MaVTHH,TenVTHH, DonViTinh, SoLuongMua,Gia,ThanhTienChuaChietKhau,ThanhTienSauChietKhau,TienChietKhau, DienGiaiDetail });
                }
                catch (Exception exc)
                {
                    throw new Exception(exc.Message);
                }

            }
            // Add tổng 
            KhoanMucChungTu.Rows.Add(new object[] { 
                            null,"Tổng:",null, null,null,null,null,_ChungTu.SoTienNT,""}); 
            string[] headers = {Lists.DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten.ToUpper(),
                                   String.Format("Số: {0} - Ngày: {1}",_ChungTu.So, (_ChungTu.Ngay).ToVnFormat()),
                               String.Format("Đối tác: {0}",Lists.DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID).Ten) };
            string Note = String.Format("{0}-{1}-{2}", txtSo.Text, GeneralLibs.Config.TenDoanhNghiep, cmbDoiTuong.Text);
            try
            {
                FrmProgressBar.StartShowProgress();
                ExportToExcel.ExportDataToExcel(headers, KhoanMucChungTu, Note);

            }
            catch (Exception exc)
            {
                throw new Exception(exc.Message);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }

        }
        #endregion

        /// <summary>
        /// When a non-empty payment method is picked, the debit account is set to that method's
        /// default payment account.
        /// </summary>
        private void cmbPhuongThucThanhToan_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbPhuongThucThanhToan.EditValue is Guid && (Guid)cmbPhuongThucThanhToan.EditValue != Guid.Empty)
                {
                    // If the method is not found or has no default account, the null reference is
                    // caught below and shown rather than thrown.
                    cmbTaiKhoanNo.EditValue = DanhMucPhuongThucThanhToanBanHang.Instance.GetByID(
                        (Guid)cmbPhuongThucThanhToan.EditValue).TaiKhoanThanhToanMacDinh.ID;
                }
            }
            catch (Exception ex)
            {
                // Errors are shown and logged, and the combo keeps the value the user picked.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Does the reverse lookup: finds the payment method whose default account is the chosen
        /// debit account and selects it.
        /// </summary>
        private void cmbTaiKhoanNo_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!(cmbTaiKhoanNo.EditValue is Guid)) return;
                var phuongThucMacDinh= DanhMucPhuongThucThanhToanBanHang.Instance.GetByProperty("TaiKhoanThanhToanMacDinhID", (Guid)cmbTaiKhoanNo.EditValue);
                // An account that is no method's default leaves the current payment method
                // untouched.
                if (phuongThucMacDinh == null) return;
                // The method is assigned only when it is empty or different, so if both handlers
                // are attached they settle instead of re-assigning each other on every change.
                if (cmbPhuongThucThanhToan.EditValue == null) cmbPhuongThucThanhToan.EditValue = phuongThucMacDinh.ID;
                else if (!cmbPhuongThucThanhToan.EditValue.Equals(phuongThucMacDinh.ID)) cmbPhuongThucThanhToan.EditValue = phuongThucMacDinh.ID;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnPrintHoaDonMauPhu_Click(object sender, EventArgs e)
        {
            // Prints the voucher through the named special template.
            _ChungTu.PrintNhungChungTuDacBiet("PrintChungTuHoaDonBanOnlineMauPhu");
        }
        private void FrmEditHoaDonBanOnline_ReceivedSaveCommandFromUser()
        {
            // Calls the cost-price button handler with null sender and args, so that handler must
            // not rely on either.
            btnTinhGiaXuatKho_Click(null, null);
        }

        /// <summary>
        /// On close, while creating or modifying a voucher whose type remembers buy/sell prices,
        /// deletes the remembered price for the partner and each changed stock-issue line. Errors
        /// are logged and the form still closes, because e.Cancel is never set.
        /// </summary>
        private void FrmEditHoaDonBanOnline_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (Lists.DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat
                     && (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying))
                {
                    Hashtable table = new Hashtable();
                    foreach (KhoanMucChungTu khoanMuc in _PhieuXuatKho.DanhSachKhoanMuc)
                    {
                        // Added, modified and deleted rows all count as changed, and only
                        // Unchanged lines keep their remembered price.
                        if (khoanMuc.DataRow.RowState != DataRowState.Unchanged)
                        {
                            // The table is cleared before each line, so DeleteFromDB always
                            // receives exactly one partner-to-item pair.
                            table.Clear();
                            table.Add(_ChungTu.DoiTuongNghiepVu1ID, khoanMuc.VatTuHangHoa1ID);
                            DanhMucNhoGiaMuaBanNhapXuat.Instance.DeleteFromDB(table, false);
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
        /// Recomputes one line's cost into Value2 from stock for the chosen warehouse and the
        /// voucher date, with Value1 passed as the last argument.
        /// </summary>
        private void TinhGiaVonLaiTungDong(DataRow row)
        {
            ThoiDiemKhoaSo lastThoiDiemKhoaSo = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(dateNgay.DateTime);
            List<decimal> gia = new List<decimal>();
            // If the item, Value1 or warehouse is missing or has the wrong type, Value2 keeps its
            // old value.
            if (row["VatTuHangHoa1ID"] is Guid && row["Value1"] is decimal && cmbKho.EditValue is Guid)
            {
                var hangHoaID = (Guid)row["VatTuHangHoa1ID"];

                row["Value2"] = Lists.TonKho.GetGiaVon((Guid)row["VatTuHangHoa1ID"], (Guid)cmbKho.EditValue, dateNgay.DateTime, (decimal)row["Value1"]);
            }
        }

        /// <summary>
        /// Sets the selling discount or the price for an item according to the configured pricing
        /// mode. Because both are ref parameters, any mode that assigns neither leaves the caller's
        /// values as they were.
        /// </summary>
        private void GetChietKhauBan(VatTuHangHoa vatTuHangHoa, ref decimal chietKhau, ref decimal gia)
        {
            try
            {
                string where = "";
                DataTable table = new DataTable();
                switch (GeneralLibs.Config.CachTinhGiaMuaBanBuon)
                {
                    case CachTinhGiaMuaBanBuon.ChietKhauTheoKhachHang:
                        where = String.Format("VatTuHangHoaID = '{0}' AND DoiTuongNghiepVuID = '{1}'", vatTuHangHoa.ID, _ChungTu.DoiTuongNghiepVu1ID);
                        table = CommonLib.GetDataBySql(String.Format("SELECT * FROM NhoGiaMuaBanNhapXuat WHERE {0}", where));
                        // The remembered values apply only if the voucher type remembers prices;
                        // otherwise the query still runs, but chietKhau stays as passed in.
                        if (Lists.DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat)
                        {
                            if (table != null && table.Rows.Count > 0)
                            {
                                // Only the first matching row is used, and if nothing matches the
                                // discount becomes 0.
                                chietKhau = CommonLib.ConvertToDecimal(table.Rows[0]["ChietKhauBan"]);
                            }
                            else
                            {
                                chietKhau = 0;
                            }
                        }
                        break;
                    case CachTinhGiaMuaBanBuon.GiaTheoKhachHang:
                        where = String.Format("VatTuHangHoaID = '{0}' AND DoiTuongNghiepVuID = '{1}'", vatTuHangHoa.ID, _ChungTu.DoiTuongNghiepVu1ID);
                        table = CommonLib.GetDataBySql(String.Format("SELECT * FROM NhoGiaMuaBanNhapXuat WHERE {0}", where));
                        if (Lists.DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat)
                        {
                            if (table != null && table.Rows.Count > 0)
                            {
                                // In this mode the price, not the discount, comes from memory: for
                                // example a remembered GiaBan of 150 sets gia to 150, and no match
                                // sets it to 0.
                                gia = CommonLib.ConvertToDecimal(table.Rows[0]["GiaBan"]);
                            }
                            else
                            {
                                gia = 0;
                            }
                        }
                        break;
                    case CachTinhGiaMuaBanBuon.LayTrucTiepTuDanhMucHang:
                        // The discount comes straight from the item's catalog entry.
                        chietKhau = vatTuHangHoa.ChietKhauBan;
                        break;
                    case CachTinhGiaMuaBanBuon.TheoChietKhauMuaGanNhat:
                        // The discount comes from the item's most recent purchase discount.
                        chietKhau = Lists.DanhMucVatTuHangHoa.GetCKMuaMuaGanNhat(vatTuHangHoa.ID);
                        break;
                    default:
                        chietKhau = 0;
                        break;
                }
            }
            catch (Exception)
            {
                // Any failure sets the discount to 0 and leaves gia unchanged.
                chietKhau = 0;
            }
        }

        #region Grid event
        /// <summary>
        /// Recomputes totals after a line is deleted, and shows and logs any error.
        /// </summary>
        private void DataTable_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
            try
            {
                FillTongCong();
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        /// <summary>
        /// After any line change, removes the pending row stored in _RowNeedDelete, remembers the
        /// partner's prices for this item when allowed, and then refreshes the totals.
        /// </summary>
        private void DataTable_RowChanged(object sender, DataRowChangeEventArgs e)
        {
            DataRow row = e.Row;
            try
            {
                if (_RowNeedDelete != null)
                {
                    // _RowNeedDelete is cleared only after Remove succeeds, so if Remove throws
                    // the removal is tried again on the next row change.
                    _PhieuXuatKho.DanhSachKhoanMuc.DataTable.Rows.Remove(_RowNeedDelete);
                    _RowNeedDelete = null;
                }
                // Deleted and detached rows have no readable current values, so they skip price
                // saving but still refresh the totals.
                if (row.RowState != DataRowState.Deleted && row.RowState != DataRowState.Detached)
                {
                    // The price is saved only when remembering is allowed, a partner and an item
                    // are set, the grid focuses a real row (a handle of 0 or more), and the
                    // voucher type remembers prices.
                    if (_AllowUpdateNhoGia && cmbDoiTuong.EditValue is Guid && row["VatTuHangHoa1ID"] is Guid
                        && customGridKhoanMuc.gridViewKhoanMuc.FocusedRowHandle >= 0 && Lists.DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat)
                    {
                        // Value8 and Value6 are cast directly, so a DBNull in either throws into
                        // the empty catch below.
                        DanhMucNhoGiaMuaBanNhapXuat.Instance.SaveSingleRow((Guid)cmbDoiTuong.EditValue, (Guid)row["VatTuHangHoa1ID"],
                            false, (decimal)row["Value8"],(decimal)row["Value6"]);
                    }
                }
                // Every exception here is swallowed silently, so a failed save or cast can leave
                // the totals shown unrefreshed until the next change.
                FillTongCong();
            }
            catch (Exception)
            {

            }

        }
        #endregion
    }
}
