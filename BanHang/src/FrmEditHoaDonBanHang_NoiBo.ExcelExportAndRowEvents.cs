/*
 * Builds Excel exports of the internal sales invoice lines and handles edit-time events for its
 * combos, grid rows and form closing. All four export methods follow the same order: a DataSet is
 * prepared by GeneralLibs.ExportToExcel, one of its named tables is filled from _GridDataSouce,
 * and the table is handed back to ExportToExcel while a progress form is shown. The two ValraRel
 * variants add a Phan column taken from each line's Text1. The event handlers keep the payment
 * method and debit account combos in step, save or delete remembered partner prices in
 * DanhMucNhoGiaMuaBanNhapXuat, and refresh totals through FillTongCong.
 */
namespace BanHang
{
    using BasicForms;
    using Lists;
    using System;
    using Vouchers;

    public partial class FrmEditHoaDonBanHang_NoiBo : FrmEditChungTu
    {
        #region ExportToExcel
        /// <summary>
        /// Short layout: each line becomes one row of item code and the line's Value1, Value6 and
        /// Value8, in the column order of the prepared MauNhapHoaDon table; there is no heading and
        /// no total row.
        /// </summary>
        protected override void ExportExcel()
        {
            System.Data.DataSet dsExportToExcel = new System.Data.DataSet();
            // The DataSet comes back already holding the named tables used below, so rows must be
            // added with exactly the number and order of columns those tables define.
            GeneralLibs.ExportToExcel.PreparingTableForExportExcel(ref dsExportToExcel);

            System.Data.DataTable tblMauNhapHoaDon = dsExportToExcel.Tables["DanhMucHangHoa"];
            System.Data.DataTable tblExport = dsExportToExcel.Tables["MauNhapHoaDon"];

            string ma = "", maNhom = "", ten = "";
            string tenChungTu = "", diachi = "", ms = "", dienthoai = "", nguoimua = "", tencty = "", lydoxuathoadon = "";
            string gb = "", mk = "", md = "", mb = "", mt = "", mp = "", mn = "", tsb = "";
            decimal giaban = 0, soluong = 0, chietKhau = 0, thuetsgt = 0;
            // Lines whose VatTuHangHoa1ID does not resolve to a catalog item fall into the empty
            // else branch and are left out of the export.
            foreach (System.Data.DataRow drHangHoaCTBH in _GridDataSouce.Rows)
            {
                Lists.VatTuHangHoa vthh = Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)drHangHoaCTBH["VatTuHangHoa1ID"]);
                if (vthh != null)
                {
                    ma = vthh.Ma;
                    maNhom = Lists.DanhMucNhomVatTuHangHoa.Instance.GetByID(Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)drHangHoaCTBH["VatTuHangHoa1ID"]).NhomVatTuHangHoa.ID).Ma;
                    ten = Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)drHangHoaCTBH["VatTuHangHoa1ID"]).Ten;

                    chietKhau = (decimal)drHangHoaCTBH["Value12"];
                    giaban = (decimal)drHangHoaCTBH["Value1"];
                    soluong = (decimal)drHangHoaCTBH["Value6"];
                    thuetsgt = (decimal)drHangHoaCTBH["Value8"];
                    try
                    {
                        // Values are passed positionally, so the export sheet gets the item code,
                        // then Value1, Value6 and Value8, in that order.
                        tblExport.Rows.Add(new object[] { ma, giaban, soluong, thuetsgt });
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


            // The suggested file name joins the voucher number, the enterprise name from config
            // and the partner combo text with hyphens, e.g. number HD01, enterprise ABC and
            // partner Khach A give HD01-ABC-Khach A.
            string DefaultFileName = string.Format("{0}-{1}-{2}", txtSo.Text, GeneralLibs.Config.TenDoanhNghiep, cmbDoiTuong.Text);
            try
            {
                // The progress form is started just before the workbook is written and closed in
                // the finally block, so it is dismissed whether the export succeeds or throws.
                FrmProgressBar.StartShowProgress();
                GeneralLibs.ExportToExcel.ExportDataToExcel(tblExport, DefaultFileName);                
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
        /// Full layout: each line becomes a row with code, name and unit of measure plus five
        /// numeric fields, followed by a total row and a three-line heading.
        /// </summary>
        protected override void ExportExcelFullInfo()
        {
            System.Data.DataSet dsExportToExcel = new System.Data.DataSet();
            GeneralLibs.ExportToExcel.PreparingTableForExportExcel(ref dsExportToExcel);

            System.Data.DataTable tblExport = dsExportToExcel.Tables["KhoanMucChungTu"];

            string ma = "", ten = "", dvt = "";

            decimal sl = 0, gia = 0, tt = 0, sl_hd = 0, gia_hd = 0;
            foreach (System.Data.DataRow drHangHoaCTBH in _GridDataSouce.Rows)
            {
                // A line whose item cannot be found or whose fields are not of the cast types ends
                // the whole export, since the exception is rethrown as a new Exception carrying
                // only the original message.
                try
                {
                    VatTuHangHoa vthh = Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)drHangHoaCTBH["VatTuHangHoa1ID"]);
                    ma = vthh.Ma;
                    ten = Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)drHangHoaCTBH["VatTuHangHoa1ID"]).Ten;
                    dvt = vthh.DonViTinh;
                    sl = (decimal)drHangHoaCTBH["Value1"];
                    gia = (decimal)drHangHoaCTBH["Value12"];
                    gia_hd = (decimal)drHangHoaCTBH["Value8"];
                    sl_hd = (decimal)drHangHoaCTBH["Value6"];
                    tt = (decimal)drHangHoaCTBH["Value7"];
                    // Column order is code, name, unit, then Value1, Value12, Value8, Value6 and
                    // Value7.
                    tblExport.Rows.Add(new object[] { ma, ten, dvt, sl, gia, gia_hd, sl_hd, tt });
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }
            // The total row puts the label in the name column and the voucher's SoTienNT in the
            // last column, under the Value7 figures; the other cells are left null.
            tblExport.Rows.Add(new object[] { null, "Tổng:", null, null, null, null, null, _ChungTu.SoTienNT });

            DoiTuongNghiepVu doiTuong = Lists.DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID);
            // The heading lines are the upper-cased voucher type name, the number and date
            // formatted by ToVnFormat, and the partner name looked up from DoiTuongNghiepVu1ID.
            string[] CompanyHeading = { DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten.ToUpper(), String.Format("Số: {0} - Ngày: {1}", _ChungTu.So, _ChungTu.Ngay.ToVnFormat()), String.Format("Đối tác: {0}", doiTuong.Ten) };

            string DefaultFileName = string.Format("{0}-{1}-{2}", txtSo.Text, GeneralLibs.Config.TenDoanhNghiep, cmbDoiTuong.Text);
            try
            {
                FrmProgressBar.StartShowProgress();
                GeneralLibs.ExportToExcel.ExportDataToExcel(CompanyHeading, tblExport, DefaultFileName);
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
        /// Same as the short layout, but the DataSet is prepared by the ValraRel variant and each
        /// row carries a fifth column, Phan.
        /// </summary>
        protected override void ExportExcelForValraRel()
        {
            System.Data.DataSet dsExportToExcel = new System.Data.DataSet();
            GeneralLibs.ExportToExcel.PreparingTableForExportExcelForValraRel(ref dsExportToExcel);

            System.Data.DataTable tblMauNhapHoaDon = dsExportToExcel.Tables["DanhMucHangHoa"];
            System.Data.DataTable tblExport = dsExportToExcel.Tables["MauNhapHoaDon"];

            string ma = "", maNhom = "", ten = "";
            string tenChungTu = "", diachi = "", ms = "", dienthoai = "", nguoimua = "", tencty = "", lydoxuathoadon = "";
            string gb = "", mk = "", md = "", mb = "", mt = "", mp = "", mn = "", tsb = "";
            decimal giaban = 0, soluong = 0, chietKhau = 0, thuetsgt = 0;

            string Phan = "";
            foreach (System.Data.DataRow drHangHoaCTBH in _GridDataSouce.Rows)
            {
                Lists.VatTuHangHoa vthh = Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)drHangHoaCTBH["VatTuHangHoa1ID"]);
                if (vthh != null)
                {
                    ma = vthh.Ma;
                    maNhom = Lists.DanhMucNhomVatTuHangHoa.Instance.GetByID(Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)drHangHoaCTBH["VatTuHangHoa1ID"]).NhomVatTuHangHoa.ID).Ma;
                    ten = Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)drHangHoaCTBH["VatTuHangHoa1ID"]).Ten;

                    chietKhau = (decimal)drHangHoaCTBH["Value12"];
                    giaban = (decimal)drHangHoaCTBH["Value1"];
                    soluong = (decimal)drHangHoaCTBH["Value6"];
                    thuetsgt = (decimal)drHangHoaCTBH["Value8"];

                    // A line whose Text1 is not a string gets an empty Phan.
                    Phan = drHangHoaCTBH["Text1"] is string ? drHangHoaCTBH["Text1"].ToString() : "";

                    try
                    {
                        // Five values per row: the four of the short layout followed by Phan.
                        tblExport.Rows.Add(new object[] { ma, giaban, soluong, thuetsgt, Phan });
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


            string DefaultFileName = string.Format("{0}-{1}-{2}", txtSo.Text, GeneralLibs.Config.TenDoanhNghiep, cmbDoiTuong.Text);
            try
            {
                FrmProgressBar.StartShowProgress();
                GeneralLibs.ExportToExcel.ExportDataToExcel(tblExport, DefaultFileName);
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
        /// Same as the full layout, but with the ValraRel DataSet and a ninth column, Phan, after
        /// the Value7 figure.
        /// </summary>
        protected override void ExportExcelFullInfoForValraRel()
        {
            System.Data.DataSet dsExportToExcel = new System.Data.DataSet();
            GeneralLibs.ExportToExcel.PreparingTableForExportExcelForValraRel(ref dsExportToExcel);

            System.Data.DataTable tblExport = dsExportToExcel.Tables["KhoanMucChungTu"];

            string ma = "", ten = "", dvt = "", Phan = "";

            decimal sl = 0, gia = 0, tt = 0, sl_hd = 0, gia_hd = 0;
            foreach (System.Data.DataRow drHangHoaCTBH in _GridDataSouce.Rows)
            {
                try
                {
                    VatTuHangHoa vthh = Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)drHangHoaCTBH["VatTuHangHoa1ID"]);
                    ma = vthh.Ma;
                    ten = Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)drHangHoaCTBH["VatTuHangHoa1ID"]).Ten;
                    dvt = vthh.DonViTinh;
                    sl = (decimal)drHangHoaCTBH["Value1"];
                    gia = (decimal)drHangHoaCTBH["Value12"];
                    gia_hd = (decimal)drHangHoaCTBH["Value8"];
                    sl_hd = (decimal)drHangHoaCTBH["Value6"];
                    tt = (decimal)drHangHoaCTBH["Value7"];

                    // As in the short layout, Phan is empty when Text1 is not a string.
                    Phan = drHangHoaCTBH["Text1"] is string ? drHangHoaCTBH["Text1"].ToString() : "";

                    tblExport.Rows.Add(new object[] { ma, ten, dvt, sl, gia, gia_hd, sl_hd, tt, Phan });
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message);
                }
            }
            // The trailing empty string fills the Phan column, keeping the total row at nine
            // values like the line rows.
            tblExport.Rows.Add(new object[] { null, "Tổng:", null, null, null, null, null, _ChungTu.SoTienNT, "" });

            DoiTuongNghiepVu doiTuong = Lists.DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID);
            string[] CompanyHeading = { DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten.ToUpper(), String.Format("Số: {0} - Ngày: {1}", _ChungTu.So, _ChungTu.Ngay.ToVnFormat()), String.Format("Đối tác: {0}", doiTuong.Ten) };

            string DefaultFileName = string.Format("{0}-{1}-{2}", txtSo.Text, GeneralLibs.Config.TenDoanhNghiep, cmbDoiTuong.Text);
            try
            {
                FrmProgressBar.StartShowProgress();
                GeneralLibs.ExportToExcel.ExportDataToExcel(CompanyHeading, tblExport, DefaultFileName);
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
        #endregion
        /// <summary>
        /// Picking a payment method copies that method's default payment account into the debit
        /// account combo, which in turn fires cmbTaiKhoanNo_EditValueChanged.
        /// </summary>
        private void cmbPhuongThucThanhToan_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // A cleared combo or Guid.Empty leaves the debit account untouched.
                if (cmbPhuongThucThanhToan.EditValue is Guid && ((Guid)cmbPhuongThucThanhToan.EditValue) != Guid.Empty)
                    cmbTaiKhoanNo.EditValue = Lists.DanhMucPhuongThucThanhToanBanHang.Instance.GetByID((Guid)cmbPhuongThucThanhToan.EditValue).TaiKhoanThanhToanMacDinh.ID;
            }
            catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
        }
        /// <summary>
        /// Reverse direction: choosing a debit account selects the payment method that
        /// GetByProperty returns for that default account.
        /// </summary>
        private void cmbTaiKhoanNo_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // When EditValue is not a Guid, or no payment method uses this account, the
                // payment method combo is left as it was.
                if (!(cmbTaiKhoanNo.EditValue is Guid)) return;
                PhuongThucThanhToanBanHang phuongThucMacDinh = Lists.DanhMucPhuongThucThanhToanBanHang.Instance.GetByProperty("TaiKhoanThanhToanMacDinhID", (Guid)cmbTaiKhoanNo.EditValue);
                if (phuongThucMacDinh == null) return;
                if (cmbPhuongThucThanhToan.EditValue == null)
                    cmbPhuongThucThanhToan.EditValue = phuongThucMacDinh.ID;
                // The method is written only when it differs from the current value, so the chain
                // started from cmbPhuongThucThanhToan ends here instead of re-setting both combos
                // back and forth; after the null branch assigns the ID, this Equals check is true
                // and nothing more is written.
                if (!cmbPhuongThucThanhToan.EditValue.Equals(phuongThucMacDinh.ID))
                    cmbPhuongThucThanhToan.EditValue = phuongThucMacDinh.ID;
            }
            catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
        }
        /// <summary>
        /// Prints the voucher through its special print routine, selected by the name
        /// PrintChungTuHoaDonBanHangMauPhu.
        /// </summary>
        private void btnPrintHoaDonMauPhu_Click(object sender, EventArgs e)
        {
            _ChungTu.PrintNhungChungTuDacBiet("PrintChungTuHoaDonBanHangMauPhu");
        }
        /// <summary>
        /// Xử lý sự kiện khi nhấn Ctrl + S
        /// </summary>
        private void FrmEditHoaDonBanHang_NoiBo_ReceivedSaveCommandFromUser()
        {
            // Save shortcut reruns the stock-issue price calculation through its button handler,
            // passing null sender and event arguments.
            btnTinhGiaXuatKho_Click(null, null);
        }
        /// <summary>
        /// Xóa Đơn giá mua bán nhập xuất đã nhớ của đối tượng này
        /// </summary>
        private void FrmEditHoaDonBanHang_NoiBo_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            try
            {
                // Remembered prices are cleared only when the voucher type remembers purchase and
                // sale prices and the form is in CreatingNew or Modifying state; a form opened for
                // viewing deletes nothing.
                if (DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat && (_EditState == GeneralLibs.EditState.CreatingNew || _EditState == GeneralLibs.EditState.Modifying))
                {
                    System.Collections.Hashtable hasRows = new System.Collections.Hashtable();
                    //Kiểm tra xem dòng nào có sửa xóa
                    foreach (KhoanMucChungTu kmct in _PhieuXuatKho.DanhSachKhoanMuc)
                    {
                        // Any row state other than Unchanged, so added, modified and deleted lines
                        // all have their remembered price removed.
                        if (kmct.DataRow.RowState != System.Data.DataRowState.Unchanged)
                        {
                            // The key is always the voucher's one business partner, so the table
                            // is refilled and passed on for each changed line's item in turn.
                            hasRows.Clear();
                            hasRows.Add(_ChungTu.DoiTuongNghiepVu1ID, kmct.VatTuHangHoa1ID);
                            Lists.DanhMucNhoGiaMuaBanNhapXuat.Instance.DeleteFromDB(hasRows, false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        /// <summary>
        /// Recomputes the cost price of one line into Value2 from the item, the selected warehouse,
        /// the voucher date and the line's Value1 via TonKho.GetGiaVon.
        /// </summary>
        private void TinhGiaVonLaiTungDong(System.Data.DataRow row)
        {
            Lists.ThoiDiemKhoaSo thoiDiemUpdateGanNhat = Lists.DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(dateNgay.DateTime);
            System.Collections.Generic.List<decimal> DonGiaVonBQGQ = new System.Collections.Generic.List<decimal>();
            // When the item, Value1 or warehouse is missing or of another type, Value2 keeps its
            // current value.
            if (row["VatTuHangHoa1ID"] is Guid && row["Value1"] is decimal && cmbKho.EditValue is Guid)
            {
                Guid id = ((Guid)row["VatTuHangHoa1ID"]);
                row["Value2"] = Lists.TonKho.GetGiaVon((Guid)row["VatTuHangHoa1ID"], (Guid)cmbKho.EditValue, dateNgay.DateTime, (decimal)row["Value1"]);
            }
        }
        /// <summary>
        /// Fills chietKhau and/or gia by reference according to the configured wholesale pricing
        /// mode; values the chosen mode does not set keep what the caller passed in.
        /// </summary>
        private void GetChietKhauBan(VatTuHangHoa vatTuHangHoa, ref decimal chietKhau, ref decimal gia)
        {
            try
            {
                string strWhere = "";
                System.Data.DataTable dt = new System.Data.DataTable();
                switch (GeneralLibs.Config.CachTinhGiaMuaBanBuon)
                {
                    case GeneralLibs.CachTinhGiaMuaBanBuon.ChietKhauTheoKhachHang:

                        strWhere = string.Format("VatTuHangHoaID = '{0}' AND DoiTuongNghiepVuID = '{1}'", vatTuHangHoa.ID, _ChungTu.DoiTuongNghiepVu1ID);
                        dt = GeneralLibs.CommonLib.GetDataBySql(string.Format("SELECT * FROM NhoGiaMuaBanNhapXuat WHERE {0}", strWhere));
                        // The remembered values are applied only when the voucher type remembers
                        // prices; otherwise chietKhau keeps its incoming value even though the
                        // query has run. With remembering on and no stored row, the discount
                        // becomes 0.
                        if (Lists.DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat)
                        {
                            if (dt != null && dt.Rows.Count > 0)
                            {
                                chietKhau = GeneralLibs.CommonLib.ConvertToDecimal(dt.Rows[0]["ChietKhauBan"]);
                            }
                            else
                            {
                                chietKhau = 0;
                            }
                        }
                        break;
                    case GeneralLibs.CachTinhGiaMuaBanBuon.GiaTheoKhachHang:
                        strWhere = string.Format("VatTuHangHoaID = '{0}' AND DoiTuongNghiepVuID = '{1}'", vatTuHangHoa.ID, _ChungTu.DoiTuongNghiepVu1ID);
                        dt = GeneralLibs.CommonLib.GetDataBySql(string.Format("SELECT * FROM NhoGiaMuaBanNhapXuat WHERE {0}", strWhere));
                        // Same rule for the per-customer price: with remembering on, a stored
                        // GiaBan is used, and no stored row gives gia = 0; this mode never changes
                        // chietKhau.
                        if (Lists.DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat)
                        {
                            if (dt != null && dt.Rows.Count > 0)
                            {
                                gia = GeneralLibs.CommonLib.ConvertToDecimal(dt.Rows[0]["GiaBan"]);
                            }
                            else
                            {
                                gia = 0;
                            }
                        }
                        break;
                    // Takes the discount stored on the catalog item itself.
                    case GeneralLibs.CachTinhGiaMuaBanBuon.LayTrucTiepTuDanhMucHang:
                        chietKhau = vatTuHangHoa.ChietKhauBan;
                        break;
                    // Takes the discount from the item's most recent purchase.
                    case GeneralLibs.CachTinhGiaMuaBanBuon.TheoChietKhauMuaGanNhat:
                        chietKhau = Lists.DanhMucVatTuHangHoa.GetCKMuaMuaGanNhat(vatTuHangHoa.ID);
                        break;

                    default:
                        chietKhau = 0;
                        break;
                }
            }
            catch (Exception)
            {
                // Any failure, including in the lookups, resets only chietKhau to 0; gia keeps
                // whatever value it had reached.
                chietKhau = 0;
            }
        }
        /// <summary>
        /// Deleting a line only needs the totals recalculated.
        /// </summary>
        private void DataTable_RowDeleted(object sender, System.Data.DataRowChangeEventArgs e)
        {
            try
            {
                FillTongCong();
            }
            catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
        }
        /// <summary>
        /// Runs after every change to a line: applies a deferred row removal, remembers the
        /// partner's price for the line's item, then refreshes the totals.
        /// </summary>
        private void DataTable_RowChanged(object sender, System.Data.DataRowChangeEventArgs e)
        {
            System.Data.DataRow row = e.Row;
            try
            {
                // _RowNeedDelete holds a row queued for removal elsewhere; it is removed from the
                // line table here and cleared so the removal is done once.
                if (_RowNeedDelete != null)
                {
                    _PhieuXuatKho.DanhSachKhoanMuc.DataTable.Rows.Remove(_RowNeedDelete);
                    _RowNeedDelete = null;
                }

                // Deleted and detached rows are skipped because their current field values cannot
                // be read.
                if (row.RowState != System.Data.DataRowState.Deleted && row.RowState != System.Data.DataRowState.Detached)
                {
                    // The price is remembered only when a partner is chosen, the line has an item,
                    // and the grid's focused row handle is not negative.
                    if (cmbDoiTuong.EditValue is Guid && row["VatTuHangHoa1ID"] is Guid && this.customGridKhoanMuc.gridViewKhoanMuc.FocusedRowHandle >= 0)
                        if (Lists.DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat)
                        {
                            Lists.DanhMucNhoGiaMuaBanNhapXuat.Instance.SaveSingleRow((Guid)cmbDoiTuong.EditValue, (Guid)row["VatTuHangHoa1ID"], false, (decimal)row["Value8"], (decimal)row["Value6"]);
                        }
                }
                // Totals are recalculated for every change, including changes to deleted or
                // detached rows.
                FillTongCong();
            }
            catch (Exception) { }
        }
    }
}
