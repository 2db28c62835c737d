/*
 * Saves a purchase invoice form by copying its editor controls onto the invoice voucher (_ChungTu)
 * and onto a linked goods-receipt voucher (_PhieuNhapKho), then refreshing per-line cover price
 * and discount and matching the receipt's line order to the grid. SetChungTuProperties does this
 * in a fixed sequence: a row price pass, the base implementation, invoice header, receipt, price
 * refresh, supplier assignment, then line order. The grid rows (_GridDataSouce), the changed-line
 * list (_ListKhoanMucVTHHIDChanged) and both vouchers are shared state that these steps read and
 * write in turn. GetChietKhauMua supplies a discount or remembered price according to the
 * configured wholesale pricing mode. DataTable_RowChanged stores a remembered price for each
 * edited row, and the closing handler deletes those entries again while the form is still creating
 * a new invoice.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using GeneralLibs;
using Vouchers;
using Lists;
using CustomControls;
using System.Data.SqlClient;
using System.Data;
using System.Collections;
using BasicForms;
using DevExpress.XtraPrinting;
using CrystalDecisions.CrystalReports.Engine;
using DevExpress.XtraGrid.Views.Grid;
using ReportTemplates;

namespace MuaHang
{
	public partial class FrmEditHoaDonMuaHang_Invoice : BasicForms.FrmEditChungTu
	{
		/// <summary>
		/// Prints the receipt voucher rather than the invoice, and only once the invoice has a
		/// non-empty ID. Any error is shown and logged here instead of being passed on.
		/// </summary>
		private void btnPrint_Click(object sender, System.EventArgs e)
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
        /// <summary>
        /// Runs the steps in a fixed order: the row price pass, then the base implementation, then
        /// the header, receipt and line steps inside one connection block. Errors in the price pass
        /// are swallowed. After that, a SqlException becomes a CustomException with the text from
        /// GetSqlExceptionMessage, and a CustomException passes through. Any other exception is
        /// replaced by a plain Exception that carries only its message, so the save stops with one
        /// of these two types.
        /// </summary>
        protected override void SetChungTuProperties()
        {
            try
            {
                // Price pass: Value6 becomes Value4 raised by the percentage in Value10. For
                // example, Value4 = 100 and Value10 = 25 give a rate of 0.25 and Value6 = 125. A
                // rate of zero or less copies Value4 unchanged. A row with no Value4 is left as
                // it is.
                foreach (DataRow drGia in _GridDataSouce.Rows)
                {
                    if (!(drGia["Value4"] is decimal))
                        continue;
                    decimal tyLe = CommonLib.ConvertToDecimal(drGia["Value10"]) / 100;
                    if (tyLe > 0)
                    {
                        // Writes only when Value6 is missing or differs from the computed figure.
                        // For example, Value4 = 80 and a rate of 0.10 require Value6 = 88.
                        if (!(drGia["Value6"] is decimal) || (decimal)drGia["Value6"] != (decimal)drGia["Value4"] * (tyLe + 1))
                            drGia["Value6"] = (decimal)drGia["Value4"] * (tyLe + 1);
                    }
                    else
                    {
                        drGia["Value6"] = (decimal)drGia["Value4"];
                    }
                }
            }
            catch (Exception)
            {
            }
            // The base call comes after the price pass, so any use it makes of the grid rows sees
            // the recomputed Value6.
            base.SetChungTuProperties();
            #region GOCC
            using (SqlConnection con = new SqlConnection(LocalSettings.ConnectString))
            {
                try
                {
                    con.Open();
                    SqlCommand com = con.CreateCommand();
                    #region Thiết lập chứng từ gốc
                    // Only a new invoice is forced to DinhKhoan = true. An existing invoice keeps
                    // its stored flag.
                    if (_EditState == EditState.CreatingNew)
                        _ChungTu.DinhKhoan = true;

                    // When StartWithSoMay accepts the entered number, SoKhongKemSoMay keeps what
                    // CutSoMayWithOutSoChungTu returns. Otherwise it keeps the full text.
                    if (CommonLib.StartWithSoMay(txtSo.Text))
                        _ChungTu.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(txtSo.Text);
                    else
                        _ChungTu.SoKhongKemSoMay = txtSo.Text;
                    _ChungTu.So = txtSo.Text;
                    _ChungTu.Text1 = txtSoChungTuGo.Text;
                    _ChungTu.Ngay = new NullableDate(dateNgay.DateTime);

                    _ChungTu.SoChungTuGoc = txtSoChungTuGo.Text;
                    // An empty lookup leaves EditValue null, so the unboxing cast throws. The
                    // outer handler turns this into a plain Exception and the save stops.
                    _ChungTu.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;
                    _ChungTu.TenNguoiThucHien = txtTenDoiTuong.Text;
                    _ChungTu.DienGiai = txtLyDo.Text;
                    _ChungTu.Kho1ID = (Guid)cmbKho.EditValue;
                    _ChungTu.TaiKhoan1ID = (Guid)cmbTaiKhoanCo.EditValue;
                    _ChungTu.TaiKhoan2ID = (Guid)cmbTaiKhoanVat.EditValue;
                    _ChungTu.ThueSuat1ID = (Guid)cmbThueSuat.EditValue;
                    _ChungTu.TienTeID = (Guid)cmbTienTe.EditValue;
                    _ChungTu.TyGiaThucTe = (decimal)txtTyGia.EditValue;
                    _ChungTu.TaiKhoan1ID = (Guid)cmbTaiKhoanCo.EditValue;
                    _ChungTu.TaiKhoan2ID = (Guid)cmbTaiKhoanVat.EditValue;
                    // These two accounts come from the default account configuration, looked up by
                    // property key, and not from the form.
                    _ChungTu.TaiKhoan3ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("ChietKhauThuongMai");
                    _ChungTu.TaiKhoan4ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("GiaMuaHangHoa");

                    #region Paste So Tien
                    // A tax rate of zero stores the total amount (txtSoTienNT) in Value1. Any
                    // other rate, or a rate that cannot be found, stores the goods amount
                    // (txtTienHangNT).
                    ThueSuat thueSuat = DanhMucThueSuat.Instance.GetByID((Guid)cmbThueSuat.EditValue);
                    if (thueSuat != null && thueSuat.MucThueSuat == 0)
                    {
                        _ChungTu.Value1 = (decimal)txtSoTienNT.EditValue;
                    }
                    else
                    {
                        _ChungTu.Value1 = (decimal)txtTienHangNT.EditValue;
                    }
                    // SoTienThuong receives the VAT amount field.
                    _ChungTu.SoTienThuong = (decimal)txtTienVatNT.EditValue;
                    _ChungTu.Value8 = (decimal)txtTienChietKhauNT.EditValue;
                    _ChungTu.Value11 = (decimal)txtTongSoLuong.EditValue;
                    _ChungTu.Value13 = (decimal)txtTienTheoGiaBiaNT.EditValue;

                    _ChungTu.SoTienNT = (decimal)this.txtSoTienNT.EditValue;
                    _ChungTu.PhuongThucThanhToanMuaBanHangID = (Guid)cmbPhuongThucThanhToan.EditValue;

                    #endregion
                    // Text2 is reset on every save. Later it receives the receipt number plus a
                    // trailing space when the grid has lines; for example, receipt number R1 gives
                    // "R1 ".
                    _ChungTu.Text2 = "";
                    // The payment-days value is overwritten only when the box has text.
                    // Non-numeric text makes Convert.ToInt32 throw, which stops the save.
                    if (nmrSoNgayThanhToan.Text != "")
                        _ChungTu.SoNgayThanhToan = Convert.ToInt32(nmrSoNgayThanhToan.Text);

                    #endregion
                    #region Thiết lập chứng từ liên quan
                    try
                    {
                        // The receipt is filled only when the grid has at least one line. With no
                        // lines, _PhieuNhapKho keeps its earlier values and Text2 stays empty.
                        if (_GridDataSouce.Rows.Count != 0)
                        {
                            #region Thiết lập phương thức thanh toán
                            PhuongThucThanhToanMuaHang pttt = DanhMucPhuongThucThanhToanMuaHang.Instance.GetByID((Guid)cmbPhuongThucThanhToan.EditValue);

                            // Cash or transfer payment methods are matched by code (TIENMAT, TM,
                            // CHUYENKHOAN, CK) or by name after trimming and upper-casing. They
                            // count as paid at once: the invoice becomes its own payment voucher,
                            // and the receipt mirrors that state.
                            if (pttt != null && (pttt.Ma.Trim().ToUpper() == "TIENMAT" || pttt.Ma.Trim().ToUpper() == "TM" || pttt.Ten.Trim().ToUpper() == "TIỀN MẶT" ||
                                pttt.Ma.Trim().ToUpper() == "CHUYENKHOAN" || pttt.Ma.Trim().ToUpper() == "CK" || pttt.Ten.Trim().ToUpper() == "CHUYỂN KHOẢN"))
                            {
                                _ChungTu.DaThanhToan = true;
                                _ChungTu.ChungTuThanhToanID = _ChungTu.ChungTuID;

                                _PhieuNhapKho.DaThanhToan = _ChungTu.DaThanhToan;
                                _PhieuNhapKho.ChungTuThanhToanID = _ChungTu.ChungTuThanhToanID;
                            }
                            else
                            {
                                // For any other method, paid status is cleared only when the
                                // invoice was its own payment voucher. A link to a separate
                                // payment voucher is left untouched.
                                if (_ChungTu.ChungTuThanhToanID == _ChungTu.ChungTuID)
                                {
                                    _ChungTu.DaThanhToan = false;
                                    _ChungTu.ChungTuThanhToanID = System.Guid.Empty;

                                    _PhieuNhapKho.DaThanhToan = _ChungTu.DaThanhToan;
                                    _PhieuNhapKho.ChungTuThanhToanID = System.Guid.Empty;
                                }
                            }
                            #endregion

                            // This method never sets DoiTuongNghiepVu2ID, so the related party's
                            // code comes from whatever value the invoice already holds. A code is
                            // copied only when the party and its code exist.
                            DoiTuongNghiepVu doiTuong = DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID);
                            DoiTuongNghiepVu doiTuongLienQuan = DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu2ID);
                            if (doiTuong != null && doiTuong.Ma != null)
                                _PhieuNhapKho.MaDoiTuongNghiepVu1 = doiTuong.Ma;
                            if (doiTuongLienQuan != null && doiTuongLienQuan.Ma != null)
                                _PhieuNhapKho.MaDoiTuongNghiepVu2 = doiTuongLienQuan.Ma;
                            // The receipt type is looked up by the code "PhieuNhapKho". If no
                            // entry has that code, reading ID throws and the save aborts.
                            _PhieuNhapKho.LoaiChungTuID = ((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho")).ID;
                            _PhieuNhapKho.DinhKhoan = false;
                            _PhieuNhapKho.So = txtSoPhieu.Text;

                            if (CommonLib.StartWithSoMay(txtSoPhieu.Text))
                                _PhieuNhapKho.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(txtSoPhieu.Text);
                            else
                                _PhieuNhapKho.SoKhongKemSoMay = txtSoPhieu.Text;

                            // The receipt takes its date from its own date control. Its
                            // SoChungTuGoc points back to the invoice number.
                            _PhieuNhapKho.Ngay = new NullableDate(dateNgayPhieu.DateTime);
                            _PhieuNhapKho.Ngay.Date.AddHours(DateTime.Now.Hour);
                            _PhieuNhapKho.Ngay.Date.AddMinutes(DateTime.Now.Minute);
                            _PhieuNhapKho.SoChungTuGoc = txtSo.Text;
                            _PhieuNhapKho.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;
                            _PhieuNhapKho.TenNguoiThucHien = txtTenDoiTuong.Text;
                            _PhieuNhapKho.DienGiai = txtLyDo.Text;
                            _PhieuNhapKho.TienTeID = (Guid)cmbTienTe.EditValue;
                            _PhieuNhapKho.TyGiaThucTe = (decimal)txtTyGia.EditValue;
                            // The amounts are written straight into the receipt's DataRow. For
                            // example, 1,000 at a rate of 23,000 stores SoTienQD = 23,000,000.
                            _PhieuNhapKho.DataRow["SoTienNT"] = (decimal)txtSoTienNTPhieu.EditValue;
                            // SoTienQD is the foreign-currency amount converted at the exchange rate.
                            _PhieuNhapKho.DataRow["SoTienQD"] = (decimal)txtSoTienNTPhieu.EditValue * (decimal)txtTyGia.EditValue;
                            _PhieuNhapKho.Kho1ID = (Guid)cmbKho.EditValue;
                            // The receipt's first account comes from the warehouse-account combo.
                            // Its second is the same credit account the invoice uses
                            // (cmbTaiKhoanCo).
                            _PhieuNhapKho.TaiKhoan1ID = (Guid)cmbTaiKhoanKho.EditValue;
                            _PhieuNhapKho.TaiKhoan2ID = (Guid)cmbTaiKhoanCo.EditValue;
                            _PhieuNhapKho.Value13 = (decimal)txtTienTheoGiaBiaNT.EditValue;
                            _PhieuNhapKho.ThueSuat1ID = _ChungTu.ThueSuat1ID;

                            if (nmrSoNgayThanhToan.Text != "")
                                _PhieuNhapKho.SoNgayThanhToan = Convert.ToInt32(nmrSoNgayThanhToan.Text);
                            if (_Store.Ten.ToUpper().Contains("SAMPLESTORE"))
                            {
                                _PhieuNhapKho.DienGiai = _ChungTu.DienGiai;
                            }
                            // DangNhapID is set only when an entry with code NKMH exists.
                            // Otherwise the receipt keeps its current value.
                            if (DanhMucDangNhap.Instance.GetByProperty("Ma", "NKMH") != null)
                                _PhieuNhapKho.DangNhapID = ((DoiTuong)DanhMucDangNhap.Instance.GetByProperty("Ma", "NKMH")).ID;

                            _ChungTu.Text2 += txtSoPhieu.Text + " ";
                        }
                    }
                    catch (SqlException exsql)
                    {
                        throw new CustomException(CustomException.GetSqlExceptionMessage(exsql));
                    }
                    catch (Exception ex)
                    {
                        // A CustomException passes through unchanged. Any other exception is
                        // replaced by a plain Exception that carries only its message.
                        if (ex is CustomException)
                            throw ex;
                        else
                            throw new Exception(ex.Message);
                    }
                    #endregion
                    #region Save Gia Nho

                    // Only added lines, and modified lines whose ID is in
                    // _ListKhoanMucVTHHIDChanged, get their cover price and discount (under
                    // wholesale pricing, the supplier's remembered price) refreshed, and only when
                    // Value12 no longer matches the item's current cover price.
                    foreach (DataRow drDataSource in _GridDataSouce.Rows)
                    {
                        // Both values are reset to zero for each row. GetChietKhauMua sets at most
                        // one of them, depending on the mode, so zero is the default for the
                        // other.
                        decimal chietKhau = 0, gia = 0;
                        if (drDataSource.RowState == DataRowState.Added)
                        {
                            // Any failure for this row, such as a missing item or a null item ID,
                            // is swallowed, and the row keeps whatever was written before the
                            // failure.
                            try
                            {
                                VatTuHangHoa vatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID((Guid)drDataSource["VatTuHangHoa1ID"]);

                                // A refresh happens only when the stored cover price differs from
                                // the item's current one. For example, Value12 = 120 against
                                // GiaBia = 150 refreshes, while equal values skip the row.
                                if (CommonLib.ConvertToDecimal(drDataSource["Value12"]) != vatTuHangHoa.GiaBia)
                                {
                                    GetChietKhauMua(vatTuHangHoa, ref chietKhau, ref gia);
                                    drDataSource["Value12"] = vatTuHangHoa.GiaBia;
                                    // On a new invoice the fresh discount is written, and the
                                    // remembered price is written only in GiaTheoKhachHang mode.
                                    if (_EditState == EditState.CreatingNew)
                                    {
                                        drDataSource["Value8"] = chietKhau;
                                        if (Config.CachTinhGiaMuaBanBuon == CachTinhGiaMuaBanBuon.GiaTheoKhachHang)
                                            drDataSource["Value6"] = gia;
                                    }
                                    else
                                    {
                                        // On an existing invoice, Value12 and Value8 are reloaded
                                        // from this invoice's stored line for the same item,
                                        // replacing the GiaBia just written. If no stored line is
                                        // found, the null access throws and the row keeps GiaBia.
                                        string where = string.Format("VatTuHangHoa1ID = '{0}' AND ChungTuLienQuanID = '{1}'", vatTuHangHoa.ID, _ChungTu.ChungTuID);
                                        KhoanMucChungTu kmChungTu = DanhMucKhoanMucChungTu.Filter(where);
                                        drDataSource["Value12"] = kmChungTu.Value12;
                                        drDataSource["Value8"] = kmChungTu.Value8;
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                        else if (drDataSource.RowState == DataRowState.Modified)
                        {
                            // Modified rows go through the same steps only when their line ID was
                            // recorded in _ListKhoanMucVTHHIDChanged. All other modified rows are
                            // left alone.
                            if (_ListKhoanMucVTHHIDChanged.Contains((Guid)drDataSource["KhoanMucChungTuID"]))
                            {
                                try
                                {
                                    VatTuHangHoa vatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID((Guid)drDataSource["VatTuHangHoa1ID"]);

                                    if (CommonLib.ConvertToDecimal(drDataSource["Value12"]) != vatTuHangHoa.GiaBia)
                                    {
                                        GetChietKhauMua(vatTuHangHoa, ref chietKhau, ref gia);
                                        drDataSource["Value12"] = vatTuHangHoa.GiaBia;
                                        if (_EditState == EditState.CreatingNew)
                                        {
                                            drDataSource["Value8"] = chietKhau;
                                            if (Config.CachTinhGiaMuaBanBuon == CachTinhGiaMuaBanBuon.GiaTheoKhachHang)
                                                drDataSource["Value6"] = gia;
                                        }
                                        else
                                        {
                                            string where = string.Format("VatTuHangHoa1ID = '{0}' AND ChungTuLienQuanID = '{1}'", vatTuHangHoa.ID, _ChungTu.ChungTuID);
                                            KhoanMucChungTu kmChungTu = DanhMucKhoanMucChungTu.Filter(where);
                                            drDataSource["Value12"] = kmChungTu.Value12;
                                            drDataSource["Value8"] = kmChungTu.Value8;
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                    }
                    // The list is cleared after each pass, so the next save considers only changes
                    // made after this one.
                    _ListKhoanMucVTHHIDChanged.Clear();
                    #endregion
                    #region Update Doi Tuong Vat Tu Hang Hoa
                    // In KhongDuocPhep mode, each item on a new or changed receipt line that has
                    // no supplier yet is given this invoice's supplier. The item is written to the
                    // database at once, before the vouchers are saved. Items that already have a
                    // supplier are not changed.
                    if (Config.KiemTraMaHangTheoNCC == KiemTraMaHangTheoNCC.KhongDuocPhep)
                    {
                        try
                        {
                            DoiTuongNghiepVu doiTuongNghiepVu = DanhMucDoiTuongNghiepVu.Instance.GetByID((Guid)cmbDoiTuong.EditValue);
                            if (doiTuongNghiepVu != null)
                            {
                                foreach (KhoanMucChungTu khoanMuc in _PhieuNhapKho.DanhSachKhoanMuc)
                                {
                                    if (khoanMuc.DataRow.RowState == DataRowState.Unchanged)
                                        continue;
                                    VatTuHangHoa vatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID(khoanMuc.VatTuHangHoa1ID);
                                    if (vatTuHangHoa != null && vatTuHangHoa.DoiTuongNghiepVu == null)
                                    {
                                        vatTuHangHoa.DoiTuongNghiepVu = doiTuongNghiepVu;
                                        vatTuHangHoa.UpdateToDB();
                                    }
                                }
                            }
                        }
                        catch (SqlException exsql)
                        {
                            throw new CustomException(CustomException.GetSqlExceptionMessage(exsql));
                        }
                        catch (Exception ex)
                        {
                            if (ex is CustomException)
                                throw ex;
                            else
                                throw new Exception(ex.Message);
                        }
                    }
                    #endregion
                    try
                    {
                        // Gives each receipt line the index of the grid row that holds the same
                        // item. If one item sits at rows 1 and 3, every line for it ends with
                        // index 3, because the later row overwrites the earlier one.
                        for (int i = 0; i < customGridKhoanMuc.gridViewKhoanMuc.DataRowCount; i++)
                        {
                            DataRow row = customGridKhoanMuc.gridViewKhoanMuc.GetDataRow(i);
                            foreach (KhoanMucChungTu khoanMuc in _PhieuNhapKho.DanhSachKhoanMuc)
                            {
                                if (khoanMuc.VatTuHangHoa1ID == (Guid)row["VatTuHangHoa1ID"] && khoanMuc.ThuTuKhoanMucTrongChungTu != i)
                                    khoanMuc.ThuTuKhoanMucTrongChungTu = i;
                            }
                        }
                    }
                    catch (SqlException exsql)
                    {
                        throw new CustomException(CustomException.GetSqlExceptionMessage(exsql));
                    }
                    catch (Exception ex)
                    {
                        if (ex is CustomException)
                            throw ex;
                        else
                            throw new Exception(ex.Message);
                    }
                }
                catch (SqlException exsql)
                {
                    throw new CustomException(CustomException.GetSqlExceptionMessage(exsql));
                }
                catch (Exception ex)
                {
                    if (ex is CustomException)
                        throw ex;
                    else
                        throw new Exception(ex.Message);
                }
            }
			#endregion GOCC
        }

		/// <summary>
		/// Acts only for a voucher type with price memory while the form is still creating a new
		/// invoice. For each new or changed receipt line, it deletes the remembered entry for the
		/// supplier and item, undoing what DataTable_RowChanged stored.
		/// </summary>
		private void FrmEditHoaDonMuaHang_Invoice_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				if (DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat && _EditState == EditState.CreatingNew)
				{
					Hashtable dsDoiTuong = new Hashtable();
					foreach (KhoanMucChungTu khoanMuc in _PhieuNhapKho.DanhSachKhoanMuc)
					{
						if (khoanMuc.DataRow.RowState != DataRowState.Unchanged)
						{
							// The Hashtable is cleared before each use, so it holds a single
							// supplier-to-item pair. This also keeps Add from meeting a duplicate
							// key.
							dsDoiTuong.Clear();
							dsDoiTuong.Add(_ChungTu.DoiTuongNghiepVu1ID, khoanMuc.VatTuHangHoa1ID);
							DanhMucNhoGiaMuaBanNhapXuat.Instance.DeleteFromDB(dsDoiTuong, false);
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
		/// Sets only the output that fits the current mode and leaves the other unchanged. The two
		/// per-customer modes read the remembered row for this item and supplier, and use it only
		/// when the voucher type has price memory; otherwise they leave the outputs alone. The
		/// direct-list mode takes the item's own purchase discount, and the latest-purchase mode
		/// takes GetCKMuaMuaGanNhat. Any other mode gives a discount of zero. On an exception the
		/// discount becomes zero and the price is kept.
		/// </summary>
		private void GetChietKhauMua(VatTuHangHoa vatTuHangHoa, ref decimal chietKhau, ref decimal gia)
		{
			try
			{
				switch (Config.CachTinhGiaMuaBanBuon)
				{
					case CachTinhGiaMuaBanBuon.ChietKhauTheoKhachHang:
						{
							string where = string.Format("VatTuHangHoaID = '{0}' AND DoiTuongNghiepVuID = '{1}'", vatTuHangHoa.ID, _ChungTu.DoiTuongNghiepVu1ID);
							DataTable dt = CommonLib.GetDataBySql(string.Format("SELECT * FROM NhoGiaMuaBanNhapXuat WHERE {0}", where));
							if (DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat)
							{
								if (dt != null && dt.Rows.Count > 0)
								{
									// When several remembered rows match, the first one returned
									// is used. No match means zero.
									chietKhau = CommonLib.ConvertToDecimal(dt.Rows[0]["ChietKhauMua"]);
								}
								else
								{
									chietKhau = 0;
								}
							}
						}
						break;
					case CachTinhGiaMuaBanBuon.GiaTheoKhachHang:
						{
							string where = string.Format("VatTuHangHoaID = '{0}' AND DoiTuongNghiepVuID = '{1}'", vatTuHangHoa.ID, _ChungTu.DoiTuongNghiepVu1ID);
							DataTable dt = CommonLib.GetDataBySql(string.Format("SELECT * FROM NhoGiaMuaBanNhapXuat WHERE {0}", where));
							if (DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat)
							{
								if (dt != null && dt.Rows.Count > 0)
								{
									gia = CommonLib.ConvertToDecimal(dt.Rows[0]["GiaMua"]);
								}
								else
								{
									gia = 0;
								}
							}
						}
						break;
					case CachTinhGiaMuaBanBuon.LayTrucTiepTuDanhMucHang:
						chietKhau = vatTuHangHoa.ChietKhauMua;
						break;
					case CachTinhGiaMuaBanBuon.TheoChietKhauMuaGanNhat:
						chietKhau = DanhMucVatTuHangHoa.GetCKMuaMuaGanNhat(vatTuHangHoa.ID);
						break;
					default:
						chietKhau = 0;
						break;
				}
			}
			catch (Exception)
			{
				chietKhau = 0;
			}
		}

		/// <summary>
		/// Handles each row change in three steps. First it removes any row queued in
		/// _RowNeedDelete. Next it stores the row's discount (Value8) and price (Value6) as the
		/// remembered values for the chosen supplier and item. Last it recomputes the totals.
		/// </summary>
		private void DataTable_RowChanged(object sender, DataRowChangeEventArgs e)
		{
			DataRow row = e.Row;
			try
			{
				if (_RowNeedDelete != null)
				{
					// The queued row is removed only when the grid is bound to a DataTable, but
					// the field is cleared in either case.
					if (customGridKhoanMuc.DataSource is DataTable) (customGridKhoanMuc.DataSource as DataTable).Rows.Remove(_RowNeedDelete);
					_RowNeedDelete = null;
				}
				// Deleted and detached rows are skipped, because their current field values cannot
				// be read.
				if (row.RowState != DataRowState.Deleted && row.RowState != DataRowState.Detached)
				{
					if (cmbDoiTuong.EditValue is Guid && row["VatTuHangHoa1ID"] is Guid && customGridKhoanMuc.gridViewKhoanMuc.FocusedRowHandle >= 0)
					{
						if (DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat)
						{
							// The casts to decimal throw when Value8 or Value6 is DBNull. The
							// empty catch then swallows the error, so FillTongCong is skipped for
							// that change.
							DanhMucNhoGiaMuaBanNhapXuat.Instance.SaveSingleRow((Guid)cmbDoiTuong.EditValue, (Guid)row["VatTuHangHoa1ID"], true, (decimal)row["Value8"], (decimal)row["Value6"]);
						}
					}
				}
				// Totals are recomputed after every handled change, including changes to deleted
				// rows.
				FillTongCong();
			}
			catch (Exception)
			{
			}
		}
	}
}
