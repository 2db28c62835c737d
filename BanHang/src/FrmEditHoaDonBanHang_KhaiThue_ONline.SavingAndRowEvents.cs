/*
 * Copies the form's inputs into the voucher record _ChungTu and, when the grid has lines, into the
 * linked stock-issue voucher _PhieuXuatKho, after the base implementation has run. It also exports
 * the grid lines to Excel in two layouts and keeps the payment-method and debit-account combos in
 * step with each other. Grid row changes and deletions refresh the totals, and row changes can
 * record a remembered price for the selected partner and item. The grid table _GridDataSouce, the
 * two voucher objects and the pending row _RowNeedDelete are state shared by these handlers.
 */
#region

using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using BasicForms;
using CustomControls;
using GeneralLibs;
using Lists;
using QuanLyKho;
using Vouchers;

#endregion

namespace BanHang
{
  public partial class FrmEditHoaDonBanHang_KhaiThue_ONline : FrmEditChungTu
  {
    protected override void SetChungTuProperties()
    {
      try
      {
      }
      catch { }
      // The base implementation runs first, so every assignment below overrides whatever it set
      // for the same properties.
      base.SetChungTuProperties();


      // The connection is opened inside the try block and is closed in the finally block, whether
      // the copying succeeds or throws.
      SqlConnection sqlConnectionLocal = new SqlConnection(LocalSettings.ConnectString);
      // The store record is read here so that its name can later decide whether extra totals are
      // copied to the stock-issue voucher.
      var _store = DanhMucStore.Instance.GetByStoreID(Config.StoreID);

      try
      {
        // Store, tax rate and payment method are written to local settings only while the stored
        // value is still Guid.Empty. The first values saved become the persisted defaults, and
        // later choices never replace them. The settings file is rewritten on every save
        // regardless.
        if (cmbKho.EditValue is Guid && LocalSettings.HeThong.KhoID == Guid.Empty) LocalSettings.HeThong.KhoID = (Guid)cmbKho.EditValue;
        if (cmbThueSuat.EditValue is Guid && LocalSettings.HeThong.ThueSuatID == Guid.Empty) LocalSettings.HeThong.ThueSuatID = (Guid)cmbThueSuat.EditValue;
        if (cmbPTTT.EditValue is Guid   && LocalSettings.HeThong.PhuongThucThanhToanBanHangID == Guid.Empty) LocalSettings.HeThong.PhuongThucThanhToanBanHangID = (Guid)cmbPTTT.EditValue;
        LocalSettings.HeThong.Save2File();
        sqlConnectionLocal.Open();
        SqlCommand coomandSqlLocal = sqlConnectionLocal.CreateCommand();

        // Only a new voucher is forced to DinhKhoan true; an edited voucher keeps its stored flag.
        if (_EditState == EditState.CreatingNew) _ChungTu.DinhKhoan = true;
        // A number longer than six characters that CommonLib.StartWithSoMay accepts is stored with
        // that prefix cut off. Any other text, including a short one, is stored unchanged.
        if (txtSo.EditValue != null && txtSo.Text.Length > 6 && CommonLib.StartWithSoMay(txtSo.Text)) _ChungTu.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(txtSo.Text);
        else _ChungTu.SoKhongKemSoMay = txtSo.Text;
        _ChungTu.So = txtSo.Text;
        _ChungTu.Text1 = cmbKyHieuHoaDonInvoice.Text;
        _ChungTu.Ngay = new NullableDate(dateNgay.DateTime);
        _ChungTu.SoChungTuGoc = cmbKyHieuHoaDonInvoice.Text;

        // These direct casts need the combos to hold Guids. An empty combo makes the unboxing
        // throw, and the outer catch turns that into an Exception that aborts the save.
        _ChungTu.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;
        _ChungTu.TenNguoiThucHien = txtCty.Text;
        _ChungTu.DienGiai = txtLyDo.Text;

        _ChungTu.TaiKhoan1ID = (Guid)cmbTaiKhoanNo.EditValue;
        _ChungTu.TaiKhoan2ID = (Guid)cmbTaiKhoanVat.EditValue;
        // Accounts 3 and 4 are not taken from the form; they come from the default-account
        // configuration, looked up by property name.
        _ChungTu.TaiKhoan3ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("ChietKhauThuongMai");
        _ChungTu.TaiKhoan4ID = (Guid)DanhMucCauHinhTaiKhoanMacDinh.Instance.GetTaiKhoanIDByTinhChat("DoanhThuBanHangVaCungCapDichVu");

        _ChungTu.ThueSuat1ID = (Guid)cmbThueSuat.EditValue;
        // The exchange rate is fixed at 1, so foreign-currency and converted amounts are equal
        // throughout this voucher.
        _ChungTu.TyGiaThucTe = 1;
        _ChungTu.Value1 = (decimal)txtTienHangNT.EditValue;
        _ChungTu.Value8 = (decimal)txtTienChietKhauNT.EditValue;
        _ChungTu.Value7 = (decimal)txtTienVatNT.EditValue;
        _ChungTu.Value11 = (decimal)txtTongSoLuong.EditValue;
        _ChungTu.Value13 = (decimal)txtTienTheoGiaBiaNT.EditValue;
        _ChungTu.SoTienNT = (decimal)txtSoTienNT.EditValue;
        _ChungTu.PhuongThucThanhToanMuaBanHangID = CommonLib.ConvertToGuid(cmbPTTT.EditValue);
        // A blank days box leaves SoNgayThanhToan at whatever value it already had.
        if (nmrSoNgayThanhToan.Text != "") _ChungTu.SoNgayThanhToan = Convert.ToInt32(nmrSoNgayThanhToan.Text);
        _ChungTu.HoTenBenhNhan = txtHoTenBN.Text.Trim();
        _ChungTu.DiaChi_DienThoaiBenhNhan = txtDiaChi.Text.Trim();
        _ChungTu.DiaChi_DienThoaiBacSy = txtSDTBN.Text.Trim();
        // Bank and account are joined with " - ". For example, bank "B" and account "123" give "B
        // - 123". A null EditValue in either box throws here.
        _ChungTu.MaTheThanhVien = txtNganHang.EditValue.ToString() + " - " + txtSTK.EditValue.ToString();

        _ChungTu.DanhSachKhoanMuc.Clear();
        _ChungTu.Text2 = ""; //Lưu danh sách số phiếu xuất kho để sửa các mẫu báo cáo theo số phiếu xuất kho
        // ThongTinHoaDon packs seven fields separated by " |;| " in this fixed order: address,
        // account number, bank, email, invoice symbol, the literal TM/CK, and the CCCD box. Code
        // that splits this string relies on that order.
        string itemLine = txtDiaChi.EditValue.ToString() + " |;| " + txtSTK.EditValue.ToString() + " |;| " + txtNganHang.EditValue.ToString() + " |;| " + txtEmail.EditValue.ToString() + " |;| " + cmbKyHieuHoaDonInvoice.EditValue.ToString() + " |;| TM/CK |;| " + txtCCCD.EditValue.ToString();
        _ChungTu.ThongTinHoaDon = itemLine;
        #region Dòng phiếu xuất kho
        // An empty optional money box is converted rather than cast, so the matching ChungTu value
        // follows what the user entered.
        try
        {
          // If the conversion throws, the exception is swallowed and Value9 keeps its previous
          // value. The same applies to Value10 and Value12 below.
          _ChungTu.Value9 = CommonLib.ConvertToDecimal(txtTienTraTruoc.EditValue);
        }
        catch (Exception ex) { }
        try
        {
          _ChungTu.Value10 = CommonLib.ConvertToDecimal(txtSoNoCu.EditValue);
        }
        catch (Exception ex) { }
        try
        {
          _ChungTu.Value12 = CommonLib.ConvertToDecimal(txtSoNoMoi.EditValue);
        }
        catch (Exception ex) { }
        // The stock-issue voucher is filled only when the grid has rows. With no rows, Text2 stays
        // the empty string set above.
        if (_GridDataSouce.Rows.Count > 0)
        {
          // The voucher type is looked up by the code "PhieuXuatKho". If that type is missing, the
          // cast or the .ID access throws and the save is aborted.
          _PhieuXuatKho.LoaiChungTuID = ((DoiTuong)DanhMucLoaiChungTu.Instance.GetByMa("PhieuXuatKho")).ID;
          _PhieuXuatKho.DinhKhoan = false;
          _PhieuXuatKho.So = txtSoPhieu.Text;
          if (CommonLib.StartWithSoMay(txtSoPhieu.Text)) _PhieuXuatKho.SoKhongKemSoMay = CommonLib.CutSoMayWithOutSoChungTu(txtSoPhieu.Text);
          else _PhieuXuatKho.SoKhongKemSoMay = txtSoPhieu.Text;
          _PhieuXuatKho.Ngay = new NullableDate(dateNgayPhieu.DateTime);
          // The issue voucher's SoChungTuGoc holds the invoice number, which links the two
          // vouchers.
          _PhieuXuatKho.SoChungTuGoc = txtSo.Text;

          _PhieuXuatKho.DoiTuongNghiepVu1ID = (Guid)cmbDoiTuong.EditValue;
          _PhieuXuatKho.TenNguoiThucHien = txtCty.Text;
          _PhieuXuatKho.DienGiai = txtLyDo.Text;

          _PhieuXuatKho.TyGiaThucTe = 1;
          // Both amount columns get the same value, which matches the fixed rate of 1.
          _PhieuXuatKho.DataRow["SoTienNT"] = (decimal)txtSoTienNTPhieu.EditValue;
          _PhieuXuatKho.DataRow["SoTienQD"] = (decimal)txtSoTienNTPhieu.EditValue;

          _PhieuXuatKho.Kho1ID = (Guid)cmbKho.EditValue;
          _PhieuXuatKho.TaiKhoan1ID = (Guid)cmbTaiKhoanGiaVon.EditValue;
          _PhieuXuatKho.TaiKhoan2ID = (Guid)cmbTaiKhoanKho.EditValue;

          // The issue kind is the DanhMucDangXuat record flagged IsBuildInRecord.
          _PhieuXuatKho.DangXuatID = ((DoiTuong)DanhMucDangXuat.Instance.GetByProperty("IsBuildInRecord", true)).ID;
          _PhieuXuatKho.Value13 = (decimal)txtTienTheoGiaBiaNT.EditValue;
          _PhieuXuatKho.ThueSuat1ID = _ChungTu.ThueSuat1ID;
          if (nmrSoNgayThanhToan.Text != "") _PhieuXuatKho.SoNgayThanhToan = Convert.ToInt32(nmrSoNgayThanhToan.Text);
          // The match ignores case because the name is upper-cased first. Only for such a store
          // are the invoice's VAT, goods amount and description copied onto the issue voucher.
          if (_store.Ten.ToUpper().Contains("VALRAREL"))
          {
            _PhieuXuatKho.ThueSuat1ID = _ChungTu.ThueSuat1ID;
            _PhieuXuatKho.Value7 = _ChungTu.Value7;
            _PhieuXuatKho.Value1 = _ChungTu.Value1;
            _PhieuXuatKho.DienGiai = _ChungTu.DienGiai;
          }
          // Text2 was reset to "" above, so it ends up holding a single issue number followed by a
          // space, for example "PX01 ".
          _ChungTu.Text2 = _ChungTu.Text2 + txtSoPhieu.Text + " "; //Lưu danh sách số phiếu xuất kho để sửa các mẫu báo cáo theo số phiếu xuất kho
        }
        #endregion

        try
        {
          // Sets each stock-issue line's order to the grid row it belongs to, matched by item ID.
          // For example, if grid row 0 is item A and row 1 is item B, A's lines get 0 and B's
          // lines get 1. If one item sits on rows 0 and 2, its lines end with 2.
          for (int i = 0; i < customGridKhoanMuc.gridViewKhoanMuc.DataRowCount; i++)
          {
            DataRow row = customGridKhoanMuc.gridViewKhoanMuc.GetDataRow(i);

            #region Dòng hàng hóa
            foreach (KhoanMucChungTu _kmct in _PhieuXuatKho.DanhSachKhoanMuc)
            {
              if (_kmct.VatTuHangHoa1ID == (Guid)row["VatTuHangHoa1ID"] && _kmct.ThuTuKhoanMucTrongChungTu != i) _kmct.ThuTuKhoanMucTrongChungTu = i;
            }
            #endregion
          }
        }
        catch (Exception ex)
        {
          // A CustomException is rethrown as it is; any other exception is rewrapped with only its
          // message.
          if (ex is CustomException) throw ex;
          else throw new Exception(ex.Message);
        }
      }
      catch (SqlException ex)
      {
        // SQL errors are turned into a CustomException whose message comes from
        // CustomException.GetSqlExceptionMessage.
        throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
      }
      catch (Exception ex)
      {
        if (ex is CustomException) throw ex;
        else throw new Exception(ex.Message);
      }
      finally
      {
        sqlConnectionLocal.Close();
      }
    }
    /// <summary>
    /// Returns true whenever the ordered-tool detail table has rows. Otherwise it returns true only
    /// when a non-empty partner is selected. A non-null partner value that is not a Guid makes the
    /// cast throw.
    /// </summary>
    public bool CheckNeedInfoForNhoGia()
    {
      if (_DataTableDetailCongCuDatHang != null && _DataTableDetailCongCuDatHang.Rows.Count > 0) return true;
      else
        if (cmbDoiTuong.EditValue == null || (Guid)cmbDoiTuong.EditValue == Guid.Empty) return false;
      return true;
    }

    /// <summary>
    /// Builds the MauNhapHoaDon table from the grid, one row per line whose item is found. Each row
    /// holds the item code, quantity (Value1), unit price (Value4) and Value8, and the table is
    /// then written to an Excel file.
    /// </summary>
    protected override void ExportExcel()
    {
      DataSet ds = new DataSet();
      ExportToExcel.PreparingTableForExportExcel(ref ds);
      DataTable table1 = ds.Tables["DanhMucHangHoa"];
      DataTable table2 = ds.Tables["MauNhapHoaDon"];

      string MaVatTuHangHoa = "";
      string MaNhomVatTuHangHoa = "";
      string TenVatTuHangHoa = "";
      string MaKho = "";
      string MaPhuongTienVanTai = "";
      string MaBoPhanThucHien = "";
      string SoChungTuGoc = "";
      string DienGiai = "";
      decimal SoLuong = 0;
      decimal DonGia = 0;
      decimal BuuChinhPhiFunc = 0;
      decimal BuuChinhVATPhiFunc = 0;
      decimal StockPrice = 0;
      decimal SaleVAT = 0;
      decimal ThanhTien = 0;
      // Grid lines whose item ID has no catalogue entry are skipped. The item ID is still cast, so
      // a line without a Guid there throws.
      foreach (DataRow row in _GridDataSouce.Rows)
      {
        VatTuHangHoa vthh = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);
        if (vthh != null)
        {
          MaVatTuHangHoa = vthh.Ma;
          MaNhomVatTuHangHoa = DanhMucNhomVatTuHangHoa.Instance.GetByID(((DoiTuong)DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).NhomVatTuHangHoa).ID).Ma;
          TenVatTuHangHoa = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten;
          ThanhTien = CommonLib.ConvertToDecimal(row["Value12"]);

          SoLuong = CommonLib.ConvertToDecimal(row["Value1"]);
          DonGia = CommonLib.ConvertToDecimal(row["Value4"]);
          StockPrice = CommonLib.ConvertToDecimal(row["Value8"]);
          SaleVAT = CommonLib.ConvertToDecimal(row["Value8"]);
          try
          {
            // The order of these values must match the column layout that
            // PreparingTableForExportExcel gives the MauNhapHoaDon table.
            table2.Rows.Add(new object[] { MaVatTuHangHoa, SoLuong, DonGia, StockPrice });
          }
          catch (Exception ex)
          {
            throw new Exception(ex.Message);
          }
        }
      }
      // The file name is number, company name and partner text joined by dashes. For example,
      // number 0001 gives "0001-<company>-<partner>".
      string fileName = string.Format("{0}-{1}-{2}", txtSo.Text, Config.TenDoanhNghiep, cmbDoiTuong.Text);
      try
      {
        // The progress window is closed in the finally block even when the export throws.
        FrmProgressBar.StartShowProgress();
        ExportToExcel.ExportDataToExcel(table2, fileName);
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
    /// Writes every grid line to the KhoanMucChungTuKhaiThue table, then adds a closing total row.
    /// The table goes to Excel under three header lines.
    /// </summary>
    protected override void ExportExcelFullInfo()
    {
      DataSet ds = new DataSet();
      ExportToExcel.PreparingTableForExportExcel(ref ds);
      DataTable table = ds.Tables["KhoanMucChungTuKhaiThue"];
      foreach (DataRow row in _GridDataSouce.Rows)
      {
        string MaHang = "";
        string TenHang = "";
        string DonVi = "";
        string Lot = "";
        string HandlingDate = "";
        string RegNumber = "";
        decimal POPrice = 0;
        decimal POPriceQD = 0;
        decimal SaleQuantity = 0;
        decimal ReceiptPrice = 0;
        decimal SalePrice = 0;
        decimal SalePriceQD = 0;
        try
        {
          VatTuHangHoa vatTu = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);
          MaHang = vatTu.Ma;
          TenHang = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]).Ten;
          DonVi = vatTu.DonViTinh;
          // These casts need decimal cells. A DBNull value throws, and the whole export stops with
          // only the exception's message.
          POPrice = (decimal)row["Value1"];
          POPriceQD = (decimal)row["Value12"];
          SaleQuantity = (decimal)row["Value11"];
          ReceiptPrice = (decimal)row["Value6"];
          SalePrice = (decimal)row["Value7"];
          SalePriceQD = (decimal)row["Value10"];
          Lot = CommonLib.ConvertToString(row["SoLo"]);
          RegNumber = CommonLib.ConvertToString(row["SoDangKy"]);
          // A missing or unparsable expiry date comes back as DateTime.MinValue, which leaves the
          // date cell blank instead of printing that value.
          if (CommonLib.ConvertToDateTime(row["DateExpire"]) != DateTime.MinValue)
            HandlingDate = CommonLib.DateTimeVNToString(CommonLib.ConvertToDateTime(row["DateExpire"]));

          table.Rows.Add(new object[] { MaHang, TenHang, DonVi, POPrice, SalePriceQD, ReceiptPrice, SalePrice, HandlingDate, Lot, RegNumber });
        }
        catch (Exception ex)
        {
          throw new Exception(ex.Message);
        }
      }
      // The closing row carries the label "Tổng:" and the voucher total SoTienNT; its other cells
      // are null.
      table.Rows.Add(new object[] { null, "Tổng:", null, null, null, null, null, _ChungTu.SoTienNT });
      DoiTuongNghiepVu nghiepVu = DanhMucDoiTuongNghiepVu.Instance.GetByID(_ChungTu.DoiTuongNghiepVu1ID);
      // The header lines are the voucher type name in upper case, the number with its date in
      // Vietnamese format, and the partner name. If the partner is not found, nghiepVu.Ten throws.
      string[] strTop = { DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ten.ToUpper(), string.Format("Số: {0} - Ngày: {1}", _ChungTu.So, _ChungTu.Ngay.ToVnFormat()), string.Format("Đối tác: {0}", nghiepVu.Ten) };
      string fileName = string.Format("{0}-{1}-{2}", txtSo.Text, Config.TenDoanhNghiep, cmbDoiTuong.Text);
      try
      {
        FrmProgressBar.StartShowProgress();
        ExportToExcel.ExportDataToExcel(strTop, table, fileName);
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

    private void cmbPhuongThucThanhToan_EditValueChanged(object sender, EventArgs e)
    {
      try
      {
        // Choosing a non-empty payment method moves the debit account to that method's default
        // payment account. Clearing the method leaves the account unchanged.
        if (cmbPTTT.EditValue is Guid && (Guid)cmbPTTT.EditValue != Guid.Empty)
        {
          cmbTaiKhoanNo.EditValue = ((DoiTuong)DanhMucPhuongThucThanhToanBanHang.Instance.GetByID((Guid)cmbPTTT.EditValue).TaiKhoanThanhToanMacDinh).ID;
        }
      }
      catch (Exception ex)
      {
        FrmExceptionNotifier.ShowAndLog(ex);
      }
    }

    /// <summary>
    /// This handler and the payment-method handler trigger each other. Because the method is
    /// reassigned only when it differs, the pair settles after one round trip instead of looping.
    /// </summary>
    private void cmbTaiKhoanNo_EditValueChanged(object sender, EventArgs e)
    {
      try
      {
        // When the account is cleared or no payment method uses it, the payment method is left
        // unchanged.
        if (!(cmbTaiKhoanNo.EditValue is Guid)) return;
        PhuongThucThanhToanBanHang ptttBanHang = DanhMucPhuongThucThanhToanBanHang.Instance.GetByProperty("TaiKhoanThanhToanMacDinhID", (Guid)cmbTaiKhoanNo.EditValue);
        if (ptttBanHang == null) return;

        // A null method is filled first, so the Equals call below always has a non-null value to
        // compare.
        if (cmbPTTT.EditValue == null) cmbPTTT.EditValue = ptttBanHang.ID;

        if (!cmbPTTT.EditValue.Equals(ptttBanHang.ID))
          cmbPTTT.EditValue = ptttBanHang.ID;
      }
      catch (Exception ex)
      {
        FrmExceptionNotifier.ShowAndLog(ex);
      }
    }

    private void btnPrintHoaDonMauPhu_Click(object sender, EventArgs e)
    {
      _ChungTu.PrintNhungChungTuDacBiet("PrintChungTuHoaDonBanHangMauPhu");
    }

    private void FrmEditHoaDonBanHang_KhaiThue_ONline_ReceivedSaveCommandFromUser()
    {
      // A save command from the user first runs the issue-price calculation through its button
      // handler, passing null arguments.
      btnTinhGiaXuatKho_Click(null, null);
    }

    #region chua kiem tra lai
    private void FrmEditHoaDonBanHang_KhaiThue_ONline_FormClosing(object sender, FormClosingEventArgs e)
    {
      try
      {
        // Runs only for a new voucher whose type remembers prices. For each stock-issue line whose
        // row has changed, it deletes the remembered-price entry for the current partner and that
        // line's item.
        if (DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat && _EditState == EditState.CreatingNew)
        {
          Hashtable table = new Hashtable();
          foreach (KhoanMucChungTu khoanMuc in _PhieuXuatKho.DanhSachKhoanMuc)
          {
            if (khoanMuc.DataRow.RowState != DataRowState.Unchanged)
            {
              // The table is keyed by partner, so it is refilled and passed for deletion for the
              // item of each changed line in turn.
              table.Clear();
              table.Add(_ChungTu.DoiTuongNghiepVu1ID, khoanMuc.VatTuHangHoa1ID);
              DanhMucNhoGiaMuaBanNhapXuat.Instance.DeleteFromDB(table, false);
            }
          }
        }
      }
      catch (Exception ex)
      {
        FrmExceptionNotifier.ShowAndLog(ex);
      }
    }

    private void TinhGiaVonLaiTungDong(DataRow row)
    {
      try
      {
        // Prices are averaged from the most recent closing point before the voucher date. If no
        // closing point is found, thoiDiemKhoaSo.ID throws and the exception propagates.
        ThoiDiemKhoaSo thoiDiemKhoaSo = DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemChotSoDuGanNhat(dateNgay.DateTime);

        // Value2 is filled only when the row has a Guid item, a decimal quantity and a store is
        // selected; otherwise the row is left as it is.
        if (row["VatTuHangHoa1ID"] is Guid && row["Value1"] is decimal && cmbKho.EditValue is Guid)
        {
          Guid vatTuHangHoaID = (Guid)row["VatTuHangHoa1ID"];
          decimal value2 = 0;
          // FIFO uses the average import cost across all stores. Other methods use the average
          // purchase cost and fall back to the import average when that result is zero or
          // negative.
          if (Config.PhuongPhapTinhGiaTonKho == GeneralLibs.PhuongPhapTinhGiaTonKho.FIFO)
          {
            value2 = DanhMucVatTuHangHoa.Instance.GetGiaVonNhapTrungBinhToanBoCacKhoByID(vatTuHangHoaID, thoiDiemKhoaSo.ID, thoiDiemKhoaSo.ThoiDiem, dateNgay.DateTime);
          }
          else
          {
            value2 = DanhMucVatTuHangHoa.Instance.GetGiaVonMuaTrungBinhToanBoCacKhoByID(vatTuHangHoaID, thoiDiemKhoaSo.ID, thoiDiemKhoaSo.ThoiDiem, dateNgay.DateTime);
            if (value2 <= 0)
              value2 = DanhMucVatTuHangHoa.Instance.GetGiaVonNhapTrungBinhToanBoCacKhoByID(vatTuHangHoaID, thoiDiemKhoaSo.ID, thoiDiemKhoaSo.ThoiDiem, dateNgay.DateTime);
          }

          row["Value2"] = value2;
        }
      }
      catch (Exception ex)
      {
        throw ex;
      }
    }

    private void GetChietKhauBan(VatTuHangHoa vatTuHangHoa, ref decimal chietKhau)
    {
      try
      {
        // Chooses where the sale discount comes from according to the configured wholesale pricing
        // mode.
        switch (Config.CachTinhGiaMuaBanBuon)
        {
          case CachTinhGiaMuaBanBuon.ChietKhauTheoKhachHang:
            NhoGiaMuaBanNhapXuat nhoGia = DanhMucNhoGiaMuaBanNhapXuat.Instance.GetByIDsForNhoGia(_ChungTu.DoiTuongNghiepVu1ID, vatTuHangHoa.ID);
            // In the per-customer mode the value is set only if the voucher type remembers prices.
            // It is the remembered discount, or 0 when nothing is remembered; otherwise chietKhau
            // keeps the value the caller passed in.
            if (DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat)
            {
              if (nhoGia != null)
              {
                chietKhau = nhoGia.ChietKhauBan;
              }
              else
              {
                chietKhau = 0;
              }
            }
            break;
          case CachTinhGiaMuaBanBuon.LayTrucTiepTuDanhMucHang:
            chietKhau = vatTuHangHoa.ChietKhauBan;
            break;
          default:
            chietKhau = vatTuHangHoa.ChietKhauBan;
            break;
        }
      }
      catch (Exception ex)
      {
        // Any lookup failure yields a discount of 0 instead of an error.
        chietKhau = 0;
      }
    }

    private void TinhToanTon(Guid khoID, Guid vatTuHangHoaID, ref TonKho tonTaiKhoNay, ref TonKho tonToanBo)
    {
      SqlConnection sqlConnectionLocal = new SqlConnection(LocalSettings.ConnectString);
      try
      {
        // With an empty store or item ID nothing is queried, and both ref arguments keep their
        // incoming values.
        if (khoID != Guid.Empty && vatTuHangHoaID != Guid.Empty)
        {
          sqlConnectionLocal.Open();
          SqlCommand sqlCommandLocal = sqlConnectionLocal.CreateCommand();
          VatTuHangHoa vattu = DanhMucVatTuHangHoa.Instance.GetByID(vatTuHangHoaID);
          // tonTaiKhoNay receives the stock for this store, counted from the latest closing point
          // up to the voucher date.
          tonTaiKhoNay = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(sqlCommandLocal, dateNgay.DateTime, khoID, vatTuHangHoaID);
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
      finally
      {
        sqlConnectionLocal.Close();
      }
    }

    #endregion chua kiem tra lai

    private void DataTable_RowDeleted(object sender, DataRowChangeEventArgs e)
    {
      try
      {
        // Totals are recomputed after a line is deleted so that the summary boxes match the
        // remaining rows.
        FillTongCong();        
      }
      catch (Exception ex)
      { FrmExceptionNotifier.ShowAndLog(ex); }
    }

    /// <summary>
    /// Viết lại sự kiện của khoanMucDataTable Rows Delete và rows changed vì khoanMucDataTable của ChungTu đã có sự kiện RowChanged
    /// và RowDelete xử lý việc gộp khoản mục trên hóa đơn/hóa đơn dịch vụ. Nếu gán lên _KhoanMucDataTable như phiếu xuất kho thì sẽ bị 
    /// trùng sự kiện làm cho lần tính toán tiếp theo bị sai
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void DataTable_RowChanged(object sender, DataRowChangeEventArgs e)
    {
      DataRow row = e.Row;
      SqlConnection sqlConnectionLocal = new SqlConnection(LocalSettings.ConnectString);
      try
      {
        sqlConnectionLocal.Open();
        SqlCommand sqlCommandLocal = sqlConnectionLocal.CreateCommand();

        #region Cập nhật hàng hóa nhớ giá nếu cho phép
        // A row marked for removal earlier is removed from the stock-issue table first and then
        // cleared, so it is removed only once.
        if (_RowNeedDelete != null)
        {
          _PhieuXuatKho.DanhSachKhoanMuc.DataTable.Rows.Remove(_RowNeedDelete);
          _RowNeedDelete = null;
        }
        // Deleted or detached rows are skipped because their fields can no longer be read.
        if (row.RowState != DataRowState.Deleted && row.RowState != DataRowState.Detached)
        {
          // The price is remembered only when both the partner and the item are Guids, a grid row
          // has focus, and the voucher type remembers prices. Value8 must be a decimal for the
          // cast to succeed.
          if (cmbDoiTuong.EditValue is Guid && row["VatTuHangHoa1ID"] is Guid && customGridKhoanMuc.gridViewKhoanMuc.FocusedRowHandle >= 0 && DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat)
          {
            DanhMucNhoGiaMuaBanNhapXuat.Instance.SaveSingleRow((Guid)cmbDoiTuong.EditValue, (Guid)row["VatTuHangHoa1ID"], false, (decimal)row["Value8"]);
          }
        }
        #endregion Cập nhật hàng hóa nhớ giá nếu cho phép

        // Totals are refreshed after every change, including rows that were skipped above.
        FillTongCong();
      }
      catch (Exception ex)
      { }
      finally
      {
        sqlConnectionLocal.Close();
      }
    }
  }
}
