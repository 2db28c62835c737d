/*
 * Handles user actions on the purchase-invoice editing form. Item codes typed into cmbMaHang add
 * lines or raise quantities in the item lists. Warehouse and supplier selections drive voucher
 * numbering, stock display and item lookups. Toolbar and menu handlers import lines from other
 * vouchers or from the sales software's database, reload or reprice the item catalog, fill
 * discounts from earlier purchases and re-post the ledger. They share the form's _ChungTu invoice,
 * the _PhieuNhapKho receipt whose DanhSachKhoanMuc.DataTable backs the line grid, and the
 * _EditState flag. Most handlers catch exceptions and pass them to FrmExceptionNotifier, but some
 * discard them silently.
 */
#region Using directives

using System;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using GeneralLibs;
using BasicForms;
using ListForms;
using Lists;
using Vouchers;
using CustomSecurity;
using CustomControls;
using QuanLyKho;
using System.Linq;

#endregion

namespace MuaHang
{
    public partial class FrmEditHoaDonMuaHang_Invoice : FrmEditChungTu
    {
        /// <summary>
        /// Reacts only to Enter. The typed text is treated as an item code and looked up in one of
        /// two ways, chosen by the KiemTraMaHangTheoNCC setting. When the setting is DuocPhep, the
        /// lookup is by code plus the selected supplier. Otherwise it is by code among items in
        /// use. A match either raises the quantity of an existing line or appends a new line. No
        /// match leads to the catalog checks that may open the item editor.
        /// </summary>
        private void cmbMaHang_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == (char)Keys.Enter)
                {
                    if (GeneralLibs.Config.KiemTraMaHangTheoNCC == GeneralLibs.KiemTraMaHangTheoNCC.DuocPhep)
                    {
                        // A supplier must be chosen before a supplier-bound lookup. The
                        // CustomException thrown here is caught at the bottom of the method and
                        // shown through FrmExceptionNotifier. Nothing is added.
                        if (cmbDoiTuong.EditValue == null || (Guid)cmbDoiTuong.EditValue == Guid.Empty)
                        {
                            throw new CustomException("Thông tin hàng hóa tạo mới cần gắn với nhà cung cấp. Bạn cần nhập thông tin nhà cung cấp");
                        }
                        Lists.VatTuHangHoa hangHoa = DanhMucVatTuHangHoa.GetHangHoaByMaHangHoaAndDoiTuongNghiepVuID(cmbMaHang.Text, (Guid)this.cmbDoiTuong.EditValue);

                        if (hangHoa != null)
                        {
                            // Lines are scanned in the first dependent voucher's item list. The
                            // first line with the same item gets its quantity raised instead of a
                            // duplicate line being added.
                            foreach (KhoanMucChungTu khoanMuc in _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                            {
                                if (khoanMuc.VatTuHangHoa1ID == hangHoa.ID)
                                {
                                    // Value1 is the quantity here. Scanning a code twice turns a
                                    // line with 1 into 2.
                                    khoanMuc.Value1++;
                                    // Marks the stock label with "SL+". If the text already
                                    // contains "SL", an "SL-" in it becomes "SL+". Otherwise, a
                                    // label reading X becomes "SL+ | X".
                                    if (lblThongTinTonKho.Text.Contains("SL"))
                                        lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL-", "SL+");
                                    else if (lblThongTinTonKho.Text.Contains("SL+") == false)
                                        lblThongTinTonKho.Text = string.Format("SL+ | {0}", lblThongTinTonKho.Text);
                                    // Returning here skips the new-line creation below, so each
                                    // scan touches only one line.
                                    return;
                                }
                            }
                            // The new line is created from the dependent voucher's list but
                            // appended to the receipt's list. It carries the found item and a
                            // quantity of 1.
                            KhoanMucChungTu khoanMucMoi = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.CreateNew();
                            khoanMucMoi.VatTuHangHoa1ID = hangHoa.ID;
                            khoanMucMoi.Value1 = 1;
                            _PhieuNhapKho.DanhSachKhoanMuc.Add(khoanMucMoi);
                        }
                        else
                        {
                            // No item matched this code for this supplier, so the whole catalog is
                            // searched by code alone to decide why.
                            Lists.VatTuHangHoa hangHoaCheck = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", cmbMaHang.Text) as Lists.VatTuHangHoa;
                            if (hangHoaCheck == null)
                            {
                                string s = cmbMaHang.Text;
                                FrmEditHangHoa frm = null;
                                // Stores whose name contains this marker get the typed code passed
                                // as both the first and second editor argument. Other stores get
                                // it only as the second. No supplier is attached (Guid.Empty).
                                if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                    frm = new FrmEditHangHoa(s, s, Guid.Empty);
                                else
                                    frm = new FrmEditHangHoa("", s, Guid.Empty);

                                // Only a confirmed dialog changes the selection. The new item's ID
                                // is written to cmbMaHang.EditValue, and Cancel leaves it as it
                                // was.
                                if (frm.ShowDialog() == DialogResult.OK)
                                {
                                    Lists.VatTuHangHoa doiTuong = frm.DoiTuong as Lists.VatTuHangHoa;
                                    this.cmbMaHang.EditValue = doiTuong.ID;
                                }
                            }
                            else if (hangHoaCheck.TrangThai == false)
                            {
                                // The code exists but its TrangThai is false, so the user is told
                                // it is in the catalog but not in use. No line is added.
                                MessageBox.Show(string.Format("Hàng này đã có trong danh mục nhưng ở trạng thái không dùng"));
                                return;
                            }
                            else if (hangHoaCheck.DoiTuongNghiepVu != null)
                            {
                                // The code is already tied to another supplier. The user is asked
                                // whether to create a new code for the current supplier, and Yes
                                // opens the editor bound to the selected supplier's ID. An
                                // existing, in-use item with no supplier falls through all three
                                // branches and nothing happens.
                                if (MessageBox.Show(string.Format("Mã này đã nhập cho NCC: '{0}'.\nBạn có muốn tạo mã mới cho NCC này không?", hangHoaCheck.DoiTuongNghiepVu.Ten), "Thông báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                {
                                    string s = cmbMaHang.Text;
                                    FrmEditHangHoa frm = new FrmEditHangHoa(s, s, (Guid)cmbDoiTuong.EditValue);
                                    if (frm.ShowDialog() == DialogResult.OK)
                                    {
                                        Lists.VatTuHangHoa doiTuong = frm.DoiTuong as Lists.VatTuHangHoa;
                                        this.cmbMaHang.EditValue = doiTuong.ID;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Without the supplier rule, the code is looked up only among items in
                        // use, and no supplier is required.
                        Lists.VatTuHangHoa hangHoa = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);
                        if (hangHoa != null)
                        {
                            // Same increment-or-append logic as the supplier branch, including the
                            // "SL+" label marking and the early return.
                            foreach (KhoanMucChungTu khoanMuc in _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                            {
                                if (khoanMuc.VatTuHangHoa1ID == hangHoa.ID)
                                {
                                    khoanMuc.Value1++;

                                    if (lblThongTinTonKho.Text.Contains("SL"))
                                        lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL-", "SL+");
                                    else if (lblThongTinTonKho.Text.Contains("SL+") == false)
                                        lblThongTinTonKho.Text = string.Format("SL+ | {0}", lblThongTinTonKho.Text);
                                    return;
                                }
                            }

                            KhoanMucChungTu khoanMucMoi = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.CreateNew();
                            khoanMucMoi.VatTuHangHoa1ID = hangHoa.ID;
                            khoanMucMoi.Value1 = 1;
                            _PhieuNhapKho.DanhSachKhoanMuc.Add(khoanMucMoi);
                        }
                        else
                        {
                            // In this branch, any catalog item with the code leads straight to the
                            // not-in-use message below, without TrangThai being read. Only an
                            // unknown code opens the item editor.
                            Lists.VatTuHangHoa hangHoaCheck = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", cmbMaHang.Text) as Lists.VatTuHangHoa;
                            if (hangHoaCheck == null)
                            {
                                string s = cmbMaHang.Text;
                                FrmEditHangHoa frm = null;
                                if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                    frm = new FrmEditHangHoa(s, s, Guid.Empty);
                                else
                                    frm = new FrmEditHangHoa("", s, Guid.Empty);

                                if (frm.ShowDialog() == DialogResult.OK)
                                {
                                    Lists.VatTuHangHoa doiTuong = frm.DoiTuong as Lists.VatTuHangHoa;
                                    this.cmbMaHang.EditValue = doiTuong.ID;
                                }
                            }
                            else
                            {
                                MessageBox.Show("Hàng này đã có trong danh mục nhưng ở trạng thái không dùng");
                            }
                        }
                    }



                }
            }
            catch (Exception exc)
            {
                // Also receives the missing-supplier CustomException thrown above.
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        /// <summary>
        /// Handles the supplier dropdown's add-new request. It opens the partner editor for a new
        /// record (null argument), and on OK selects the created partner by its ID.
        /// </summary>
        private void cmbDoiTuong_RequestAddNewItem(MultiSearchDropDown sender, EventArgs e)
        {
            try
            {
                FrmEditDoiTac frm = new FrmEditDoiTac(null);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    DoiTuongNghiepVu doiTuong = frm.DoiTuong as DoiTuongNghiepVu;
                    this.cmbDoiTuong.EditValue = doiTuong.ID;
                }
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        /// <summary>
        /// Regenerates voucher numbers from the chosen warehouse's code. An empty selection or an
        /// ID not found in DanhMucKho leaves the numbers unchanged, and any error is discarded.
        /// </summary>
        private void cmbKho_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbKho.EditValue == null)
                    return;

                Kho kho = DanhMucKho.Instance.GetByID((Guid)cmbKho.EditValue);
                if (kho == null)
                    return;
                // Stores with the marker name get two numbers. The receipt number uses the
                // warehouse code plus "PN" and the invoice number uses the code plus "HĐM", both
                // with 4 as the length argument. Other stores get only the receipt number, with
                // prefix "NM/" plus the code and 7 as the argument; a warehouse coded K1 yields
                // prefix "NM/K1".
                if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                {
                    this.txtSoPhieu.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho").ID, kho.Ma + "PN", 4, true);
                    this.txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("HoaDonMuaHang").ID, kho.Ma + "HĐM", 4, true);
                }
                else
                    this.txtSoPhieu.Text = GenerateSoChungTuFromConfigInCauHinhKhac(DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho").ID, "NM/" + kho.Ma, 7, true);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shows stock for the item selected in the code box, but only when cmbKho holds a
        /// non-empty Guid. The warehouse, item, voucher date, form size and label are passed to
        /// TinhToanVaHienThiTonThread, which is given the label to fill. The label is made visible
        /// after the call.
        /// </summary>
        private void cmbMaHang_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            if (this.cmbKho.EditValue is Guid == false || (Guid)cmbKho.EditValue == Guid.Empty)
                return;
            else
            {
                try
                {
                    TinhToanVaHienThiTonThread((Guid)cmbKho.EditValue, vatTuHangHoaID, this.dateNgay.DateTime, this.Width, this.Height, this.lblThongTinTonKho, 0);
                    this.lblThongTinTonKho.Visible = true;
                }
                catch (Exception exc)
                {
                    FrmExceptionNotifier.ShowAndLog(exc);
                }
            }
        }

        /// <summary>
        /// Hides the stock label. Its text is kept, which the "SL+" marking in the key handler
        /// relies on when it edits the existing text.
        /// </summary>
        private void cmbMaHang_RequireHideThongTinTonKho(object sender)
        {
            this.lblThongTinTonKho.Visible = false;
        }

        /// <summary>
        /// Grid counterpart of the code-box stock display, with the same warehouse precondition.
        /// Unlike the code-box version, errors here are discarded without notice.
        /// </summary>
        private void customGridKhoanMuc_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            if (this.cmbKho.EditValue is Guid == false || (Guid)cmbKho.EditValue == Guid.Empty)
                return;
            else
            {
                try
                {
                    TinhToanVaHienThiTonThread((Guid)cmbKho.EditValue, vatTuHangHoaID, this.dateNgay.DateTime, this.Width, this.Height, this.lblThongTinTonKho, 0);
                    this.lblThongTinTonKho.Visible = true;
                }
                catch (Exception)
                {
                }
            }
            return;
        }

        private void customGridKhoanMuc_RequireHideThongTinTonKho(object sender)
        {
            this.lblThongTinTonKho.Visible = false;
        }

        /// <summary>
        /// Runs when a grid line is deleted. The item ID is read from the row first, falling back
        /// to Guid.Empty when the cell is not a Guid, because the remembered-price update below
        /// needs it.
        /// </summary>
        private void customGridKhoanMuc_XoaKhoanMuc(object sender, DataRow row)
        {
            try
            {


                Guid vatTuHangHoa1ID = Guid.Empty;
                Guid khoID = Guid.Empty;
                if (row["VatTuHangHoa1ID"] is Guid)
                    vatTuHangHoa1ID = (Guid)row["VatTuHangHoa1ID"];
                if (this.cmbKho.EditValue != null && cmbKho.EditValue is Guid && (Guid)cmbKho.EditValue != Guid.Empty)
                    khoID = (Guid)cmbKho.EditValue;

                // The deletion is logged with the invoice number, receipt number and voucher type
                // code before the row is removed from the database.
                this.LogXoaKhoanMuc(row, this.txtSo.Text, this.txtSoPhieu.Text,
                    DanhMucLoaiChungTu.Instance.GetByID(this._ChungTu.LoaiChungTuID).Ma);

                this._PhieuNhapKho.DanhSachKhoanMuc.DeleteSingleKhoanMucFromDB(row);

                // For voucher types that remember purchase and sale prices, the remembered price
                // for this supplier and item is rebuilt from purchase history after the line goes
                // away.
                if (DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat)
                {
                    //xóa khoản mục, kiểm tra chứng từ này có nhớ giá mua bán ko
                    //nếu có thì cập nhật theo chứng từ gần nhất theo NCC

                    Guid doiTuongID = this._ChungTu.DoiTuongNghiepVu1ID;
                    // A line without an item has no remembered price to rebuild, so the update is
                    // skipped for it.
                    if (vatTuHangHoa1ID != Guid.Empty)
                        DanhMucNhoGiaMuaBanNhapXuat.Instance.AutoUpdateTheoLichSuMuaBan(doiTuongID, vatTuHangHoa1ID);
                }
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        private void customGridKhoanMuc_RequireEditHangHoa(object sender)
        {
            // Same action as the F11 menu entry, sharing CallFormSuaHangHoa.
            CallFormSuaHangHoa();
        }
        private void btnPrintPhieu_Click(object sender, EventArgs e)
        {
            // Prints each dependent voucher of the invoice in list order. There is no try/catch,
            // so a print error is not handled here.
            foreach (ChungTu ctpt in _ChungTu.DanhSachChungTuPhuThuoc)
            {
                ctpt.PrintChungTu();
            }
        }

        private void btnTaoVTHH_Click(object sender, EventArgs e)
        {
            // Opens the item menu anchored at the button's top-left corner.
            this.contextMenuStripHangHoa.Show(this.btnTaoVTHH, new Point(0, 0));
        }

        /// <summary>
        /// Re-posts the invoice's ledger entries. A second instance of this form is built over the
        /// same _ChungTu and shown off-screen with zero size. Showing it runs its normal loading,
        /// and then its ReSaveLedger is called.
        /// </summary>
        protected override void GhiSoLaiChungTu()
        {
            BasicForms.FrmProgressBar.StartShowProgress();
            SqlConnection conn = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
            try
            {
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();

                FrmEditHoaDonMuaHang_Invoice frm = new FrmEditHoaDonMuaHang_Invoice(this._ChungTu);
                if (frm != null)
                {
                    frm.FormBorderStyle = FormBorderStyle.None;
                    frm.WindowState = FormWindowState.Normal;
                    frm.ShowInTaskbar = false;
                    frm.Width = 0;
                    frm.Height = 0;
                    // Borderless, zero-sized, off the taskbar and placed far off-screen so the
                    // user does not see the helper window while it is shown.
                    frm.Location = new Point(-10000, -10000);
                    frm.Show();
                    frm.Visible = false;
                    try
                    {
                        // The shared progress bar is started again if it is not showing once the
                        // helper form has loaded.
                        if (!BasicForms.FrmProgressBar.ShowProgressBar)
                            BasicForms.FrmProgressBar.StartShowProgress();
                        frm.ReSaveLedger();
                    }
                    catch (Exception exc1)
                    {
                        // A failure in ReSaveLedger is reported in an auto-closing message box,
                        // given 4000 as its display argument. The helper form is still closed
                        // afterwards.
                        MessageBoxEx.Show(exc1.Message, 4000);
                    }
                    frm.Close();

                }
                else
                {
                    // Loads the lines, then the dependent vouchers, then builds the entries on the
                    // open command. The entries depend on the lines and vouchers loaded before
                    // them.
                    _ChungTu.LoadKhoanMuc(cmd);
                    this._ChungTu.LoadDanhSachChungTuPhuThuoc(cmd);
                    this._ChungTu.DinhKhoanButToan(cmd);
                }
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
            finally
            {
                // The connection and progress bar are released on every path, including failures.
                conn.Close();
                BasicForms.FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Opens the item catalog for browsing. The dialog result is not used.
        /// </summary>
        private void danhMụcHàngHóaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                FrmDanhMucVatTuHangHoa frm = new FrmDanhMucVatTuHangHoa();
                if (frm.ShowDialog() == DialogResult.OK)
                {

                }
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        /// <summary>
        /// Creates an item from an empty editor. On OK, the new item becomes the code box's
        /// selection.
        /// </summary>
        private void thêmMớiHàngHóaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                FrmEditHangHoa frm = new FrmEditHangHoa("", "", Guid.Empty);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    Lists.VatTuHangHoa doiTuong = frm.DoiTuong as Lists.VatTuHangHoa;
                    this.cmbMaHang.EditValue = doiTuong.ID;
                }
            }
            catch (Exception exc)
            {
                FrmExceptionNotifier.ShowAndLog(exc);
            }
        }

        /// <summary>
        /// Imports lines from a voucher of type "PhieuBangKeMuaHang". The voucher's supplier
        /// becomes this invoice's supplier, and each of its lines is appended as a new grid row.
        /// </summary>
        private void btnGetDataFromBangKe_Click(object sender, EventArgs e)
        {
            try
            {
                FrmChonPhieuNhapXuatNhanhChoCacNghiepVuDacBiet frm = new FrmChonPhieuNhapXuatNhanhChoCacNghiepVuDacBiet("PhieuBangKeMuaHang");
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    if (frm.SelectedChungTu != null)
                    {
                        cmbDoiTuong.EditValue = frm.SelectedChungTu.DoiTuongNghiepVu1ID;
                        frm.SelectedChungTu.LoadKhoanMuc();
                        foreach (KhoanMucChungTu khoanMuc in frm.SelectedChungTu.DanhSachKhoanMuc)
                        {
                            DataRow row = _PhieuNhapKho.DanhSachKhoanMuc.DataTable.NewRow();
                            row["VatTuHangHoa1ID"] = khoanMuc.VatTuHangHoa1ID;
                            row["Value1"] = khoanMuc.Value1;
                            row["Value2"] = khoanMuc.Value2;
                            row["Value8"] = khoanMuc.Value8;
                            // Value12 is taken from the catalog's GiaBia rather than from the
                            // source line. Value13 is Value1 × Value12, so 3 units at 25000 give
                            // 75000. An item ID missing from the catalog makes GetByID's result
                            // null and ends the import in the catch.
                            row["Value12"] = DanhMucVatTuHangHoa.Instance.GetByID(khoanMuc.VatTuHangHoa1ID).GiaBia;
                            row["Value13"] = (decimal)row["Value1"] * (decimal)row["Value12"];
                            _PhieuNhapKho.DanhSachKhoanMuc.DataTable.Rows.Add(row);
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
        /// Imports lines from the sales software's database. It first checks that a connection
        /// string is configured, then lists that database's purchase invoices for the user to
        /// choose from.
        /// </summary>
        private void btnDienTuPMBanHang_Click(object sender, EventArgs e)
        {
            try
            {
                if (GeneralLibs.LocalSettings.ConnectionStringDMInvoice == "")
                {
                    MessageBox.Show("Chưa điền kết nối đến phần mềm bán hàng"); return;
                }
                // Lists HoaDonMuaHang vouchers dated on or after DateFilterInvoice, newest first.
                // Tax codes in MaThueFilterInvoice are excluded; that setting is inserted into the
                // IN list as written. The rate is multiplied by 100 for display, so 0.1 shows as
                // 10.
                string sql = string.Format(@"SELECT A.ChungTuID, A.So, A.Ngay, E.Ma MaDoiTac, E.Ten DoiTac, D.MucThueSuat * 100 MucThueSuat, D.Ma MaThueSuat, A.SoTienNT 
FROM ChungTu A INNER JOIN LoaiChungTu LCT ON LCT.ID = A.LoaiChungTuID AND LCT.Ma IN ('HoaDonMuaHang') 
	INNER JOIN ThueSuat D ON A.ThueSuat1ID = D.ID AND D.Ma NOT IN ({0}) 
	INNER JOIN DoiTuongNghiepVu E ON A.DoiTuongNghiepVu1ID= E.ID 
WHERE A.Ngay >= '{1}'  
ORDER BY A.Ngay DESC 
",GeneralLibs.LocalSettings.MaThueFilterInvoice, GeneralLibs.CommonLib.DateTimeStartDayForSQLToString(GeneralLibs.LocalSettings.DateFilterInvoice));
                FrmChooseChungTu frm = new FrmChooseChungTu(sql);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    if (frm._SelectedRow != null)
                    {
                        Guid chungTuID = GeneralLibs.CommonLib.ConvertToGuid(frm._SelectedRow["ChungTuID"]);
                        string thueSuatMa = GeneralLibs.CommonLib.ConvertToString(frm._SelectedRow["MaThueSuat"]);
                        string doiTuongMa = GeneralLibs.CommonLib.ConvertToString(frm._SelectedRow["MaDoiTac"]);
                        // The supplier and tax rate are matched into the local catalogs by code. A
                        // code missing locally makes GetByProperty return nothing, and the
                        // resulting error is caught below.
                        this.cmbDoiTuong.EditValue = DanhMucDoiTuongNghiepVu.Instance.GetByProperty("Ma", doiTuongMa).ID;
                        this.cmbThueSuat.EditValue = DanhMucThueSuat.Instance.GetByProperty("Ma", thueSuatMa).ID;

                        if (chungTuID != Guid.Empty)
                        {
                            // Reads the lines of the vouchers whose ChungTuGocID is the chosen
                            // invoice, in their original line order, from the sales database.
                            sql = string.Format(@"SELECT C.VatTuHangHoa1ID, D.Ma, C.Value1 
FROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID 
	INNER JOIN KhoanMucChungTu C ON B.ChungTuID = C.ChungTuID 
	INNER JOIN VatTuHangHoa D ON C.VatTuHangHoa1ID = D.ID 
WHERE A.ChungTuID = '{0}' 
ORDER BY ThuTuKhoanMucTrongChungTu 
", chungTuID);
                            DataTable dataTable = GeneralLibs.CommonLib.GetDataBySql(sql, GeneralLibs.LocalSettings.ConnectionStringDMInvoice);
                            foreach (DataRow row in dataTable.Rows)
                            {
                                DataRow newRow = _PhieuNhapKho.DanhSachKhoanMuc.DataTable.NewRow();
                                string vatTuMa = GeneralLibs.CommonLib.ConvertToString(row["Ma"]);
                                // Each line is matched locally by code or name. An unmatched code
                                // triggers a message, but an empty row is still appended for it.
                                Lists.VatTuHangHoa vatTu = (Lists.VatTuHangHoa)Lists.DanhMucVatTuHangHoa.Instance.GetByMaORTen(vatTuMa);
                                if (vatTu != null)
                                {
                                    newRow["VatTuHangHoa1ID"] = vatTu.ID;
                                    newRow["Value1"] = GeneralLibs.CommonLib.ConvertToDecimal(row["Value1"]);
                                }
                                else
                                { MessageBox.Show("Mã hàng: " + vatTuMa + " chưa có trong danh mục. Hãy ấn nút Cập nhật hàng hóa để đồng bộ lại danh mục."); }
                                _PhieuNhapKho.DanhSachKhoanMuc.DataTable.Rows.Add(newRow);
                            }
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
         /// Opens the editor for the item on the first selected grid line. This is allowed only
         /// while creating or modifying, and only if the user holds the Edit right on this form's
         /// name, upper-cased with "_INVOICE" removed. On OK, the returned item's ID is written
         /// back to the row. Errors such as an empty selection are discarded.
         /// </summary>
         void CallFormSuaHangHoa()
        {
            try
            {
                if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                {
                    // kiểm tra quyền sửa danh mục
                    if (((int)User.CurUser.GetRight(this.Name.ToString().ToUpper().Replace("_INVOICE","")) & (int)RightType.Edit) > 0)
                     {
                        DataRow row = this.customGridKhoanMuc.gridViewKhoanMuc.GetDataRow(this.customGridKhoanMuc.gridViewKhoanMuc.GetSelectedRows()[0]);
                     if (row != null)
                     {
                        Lists.VatTuHangHoa vatTuHangHoaNhapTay = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);
                         if (vatTuHangHoaNhapTay != null)
                         {
                             FrmEditHangHoa frm = new FrmEditHangHoa(vatTuHangHoaNhapTay);
                             if (frm.ShowDialog() == DialogResult.OK)
                             {
                                 Lists.VatTuHangHoa doiTuong = frm.DoiTuong as Lists.VatTuHangHoa;
                                 row["VatTuHangHoa1ID"] = doiTuong.ID;
                             }
                         }
                     }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
         /// <summary>
         /// After confirmation, resets Value12 on every grid row to the catalog's GiaBia for the
         /// row's item. Rows without a Guid item or with an unknown item are left alone. In any
         /// state other than creating or modifying, the user is told the invoice is saved or
         /// posted.
         /// </summary>
         private void điềnLạiGiáBánLẻTừDanhMụcChoCácHàngTrongHóaĐơnToolStripMenuItem_Click(object sender, EventArgs e)
         {
             try
             {
               if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                {
                     if (MessageBox.Show ("Bạn có chắc chắn muốn cập nhật lại Giá bán lẻ cho toàn bộ hàng hóa","Cảnh báo",MessageBoxButtons.YesNo) == DialogResult.Yes)
                     {
                         for (int i = 0; i < this.customGridKhoanMuc.gridViewKhoanMuc.DataRowCount; i++)
                        {
                            DataRow row = this.customGridKhoanMuc.gridViewKhoanMuc.GetDataRow(i);
                            if (row != null && row["VatTuHangHoa1ID"] is Guid)
                         {
                            Lists.VatTuHangHoa vatTuHangHoaNhapTay = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);
                             if (vatTuHangHoaNhapTay != null)
                             {
                                 row["Value12"] = vatTuHangHoaNhapTay.GiaBia;
                             }
                         }
                     }
                     }

                 }
                 else
                 {
                      MessageBox.Show("Hóa đơn đang ở trạng thái Lưu hoặc Ghi sổ, không thể cập nhật được");
                 }
             }
             catch (Exception exc)
             {
                 FrmExceptionNotifier.ShowAndLog(exc);
             }
         }

         /// <summary>
         /// Menu entry for editing the selected line's item. It shares CallFormSuaHangHoa with the
         /// grid's edit request.
         /// </summary>
         private void sửaThôngTinHàngHóaF11ToolStripMenuItem_Click(object sender, EventArgs e)
         {
             CallFormSuaHangHoa();

         }

        /// <summary>
        /// Reloads the item catalog. The sales software's catalog is loaded first, only when its
        /// connection string is set, and then the local catalog is reloaded from the database.
        /// Errors are discarded, and the progress bar always finishes.
        /// </summary>
        private void btnReloadHangHoa_Click(object sender, EventArgs e)
        {
            FrmProgressBar.StartShowProgress();
            try
            {
                if (LocalSettings.ConnectionStringDMInvoice != "")
                    DanhMucVatTuHangHoa.LoadDanhMucHangHoaInvoice();
                DanhMucVatTuHangHoa.Instance.LoadFromDB();

            }
            catch (Exception)
            {
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Fills discounts on each grid row that has a Guid item from the latest earlier
        /// purchase-invoice line for that item. Rows without an item are skipped but still counted
        /// in the progress text.
        /// </summary>
        private void btnCalculateChietKhau_Click(object sender, EventArgs e)
        {
            SqlConnection conn = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
            try
            {
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();
                Guid doiTuongNghiepVuID = this._ChungTu.DoiTuongNghiepVu1ID;

                FrmProgressBar.StartShowProgress();

                int count = 0;
                foreach(DataRow _khoanmuc in this._PhieuNhapKho.DanhSachKhoanMuc.DataTable.Rows)
                {
                    if (_khoanmuc["VatTuHangHoa1ID"] is Guid)
                    {
                        // Searches purchase invoices dated up to one second before this voucher's
                        // date. A voucher at 00:00:00 therefore looks back to 23:59:59 of the
                        // previous day. A hit copies only Value6.
                        cmd.CommandText = string.Format(@"SELECT TOP 1 B.Value8, B.Value4, B.Value6 
FROM ChungTu A INNER JOIN KhoanMucChungTu B ON A.ChungTuID = B.ChungTuLienQuanID 
WHERE B.VatTuHangHoa1ID = '{1}' 
       AND LoaiChungTuID IN (SELECT ID FROM LoaiChungTu WHERE Ma = 'HoaDonMuaHang') 
       AND A.Ngay <= '{2}' 
ORDER BY A.Ngay DESC"
                        , doiTuongNghiepVuID, _khoanmuc["VatTuHangHoa1ID"], GeneralLibs.CommonLib.DateTimeRealDayForSQLToString(this.dateNgay.DateTime.AddSeconds(-1)));
                        SqlDataReader reader = cmd.ExecuteReader();
                        if (reader.Read())
                        {
                            _khoanmuc["Value6"] = reader["Value6"];
                            // Each reader is closed before the next query because the single
                            // connection and command run the queries one after another.
                            reader.Close();

                        }
                        else
                        {
                            reader.Close();
                            // Fallback used when nothing earlier exists: the same search without
                            // the date limit. A hit here copies both Value8 and Value6.
                            cmd.CommandText = string.Format(@"SELECT TOP 1 B.Value8, B.Value4, B.Value6 
FROM ChungTu A INNER JOIN KhoanMucChungTu B ON A.ChungTuID = B.ChungTuLienQuanID 
WHERE B.VatTuHangHoa1ID = '{1}' 
       AND LoaiChungTuID IN (SELECT ID FROM LoaiChungTu WHERE Ma = 'HoaDonMuaHang') 
ORDER BY A.Ngay DESC", doiTuongNghiepVuID, _khoanmuc["VatTuHangHoa1ID"]);
                            reader = cmd.ExecuteReader();
                            if (reader.Read())
                            {
                                _khoanmuc["Value8"] = reader["Value8"];
                                _khoanmuc["Value6"] = reader["Value6"];
                                reader.Close();
                            }
                            reader.Close();
                        }
                    }
                    
                    // Progress shows the processed count against the line list's Count, for
                    // example "3/10".
                    FrmProgressBar.Status = string.Format("Đã tính và điền chiết khấu mua gần nhất được cho {0}/{1} hàng", ++count, this._PhieuNhapKho.DanhSachKhoanMuc.Count);
                }

            }
            catch (SqlException)
            {
            }
            catch (Exception)
            {
            }
            finally
            {
                conn.Close();
                FrmProgressBar.FinishShowProgress();
                
            }

        }

        /// <summary>
        /// Disposes the designer-created components when disposing, then lets the base form release
        /// its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
