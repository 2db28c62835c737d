/*
 * Handles the toolbar, menu and control events of the purchase-invoice editor. Pressing Enter in
 * the item code box either raises the quantity of a matching line or adds a new line, and the
 * decrement shortcut lowers it; both put an "SL+" or "SL-" marker on the stock label. Changing the
 * warehouse regenerates the voucher numbers, and stock-info events start a background stock
 * calculation that writes into lblThongTinTonKho. Lines can also be imported from a purchase tally
 * voucher or from the sales-software database, retail prices refilled from the catalogue, and
 * discounts copied from earlier purchase invoices. These handlers share the form fields _ChungTu,
 * _PhieuNhapKho, _Store and _EditState, and re-posting the ledger is done through a hidden second
 * copy of this form.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using GeneralLibs;
using ListForms;
using BasicForms;

using CustomControls;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

using System.Data.SqlClient;
using Vouchers;
using Lists;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Repository;
using QuanLyKho;
using CustomSecurity;

namespace MuaHang
{
    public partial class FrmEditHoaDonMuaHang : FrmEditChungTu
    {
        /// <summary>
        /// Finds the in-use item whose code is typed in cmbMaHang and lowers the quantity (Value1)
        /// of the first line on the first dependent voucher that holds it. A quantity of 1 is left
        /// as it is, but the method still returns at that first match, so other lines with the same
        /// item are never changed. If the code is unknown or no line matches, nothing happens.
        /// </summary>
        private void TruSoLuongBangPhimTat()
        {
            VatTuHangHoa vthh = Lists.DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);
                
            if (vthh != null)
            {
                foreach (KhoanMucChungTu kmct in _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                {
                    if (kmct.VatTuHangHoa1ID == vthh.ID)
                    {
                        if (kmct.Value1 > 1)
                        {
                            kmct.Value1--;
                            // If the label already has an "SL" marker, "SL+" is flipped to "SL-";
                            // otherwise "SL- | " is put in front, e.g. "Tồn: 5" becomes "SL- |
                            // Tồn: 5".
                            if (this.lblThongTinTonKho.Text.Contains("SL"))
                                this.lblThongTinTonKho.Text = this.lblThongTinTonKho.Text.Replace("SL+", "SL-");
                            else if (!this.lblThongTinTonKho.Text.Contains("SL-"))
                                this.lblThongTinTonKho.Text = string.Format("SL- | {0}", this.lblThongTinTonKho.Text);
                        }

                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Handles Enter in the item code box. Config.KiemTraMaHangTheoNCC selects the mode: with
        /// KhongDuocPhep, items are matched per supplier; otherwise they are matched by code among
        /// in-use items. In both modes a match raises an existing line's quantity by one or adds a
        /// line with quantity 1, and no match leads to the item forms. Every exception, including
        /// the CustomException below, goes to FrmExceptionNotifier.
        /// </summary>
        private void cmbMaHang_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '\r')
                {
                    // Supplier-bound mode: a code only counts as a match when it belongs to the
                    // selected supplier.
                    if (GeneralLibs.Config.KiemTraMaHangTheoNCC == KiemTraMaHangTheoNCC.KhongDuocPhep)
                    {
                        // An empty Guid counts as no supplier. When EditValue is not null, the
                        // cast assumes it holds a Guid.
                        if (cmbDoiTuong.EditValue == null || (Guid)cmbDoiTuong.EditValue == Guid.Empty)
                        {
                            throw new CustomException("Thông tin hàng hóa tạo mới cần gắn với nhà cung cấp. Bạn cần nhập thông tin nhà cung cấp");
                        }

                        // The lookup needs both the typed code and the supplier ID.
                        VatTuHangHoa vthh = Lists.DanhMucVatTuHangHoa.GetHangHoaByMaHangHoaAndDoiTuongNghiepVuID(cmbMaHang.Text ,(Guid)cmbDoiTuong.EditValue);
                                
                        if (vthh != null)
                        {
                            // Only the first line with this item is raised by one before
                            // returning, so duplicate lines for the same item keep their
                            // quantities.
                            foreach (KhoanMucChungTu kmct in _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                            {
                                if (kmct.VatTuHangHoa1ID == vthh.ID)
                                {
                                    kmct.Value1++;
                                    // Mirror of the decrement marker: "SL-" becomes "SL+", or "SL+
                                    // | " is put in front when no marker is present.
                                    if (this.lblThongTinTonKho.Text.Contains("SL"))
                                        this.lblThongTinTonKho.Text = this.lblThongTinTonKho.Text.Replace("SL-", "SL+");
                                    else if (!this.lblThongTinTonKho.Text.Contains("SL+"))
                                        this.lblThongTinTonKho.Text = string.Format("SL+ | {0}", this.lblThongTinTonKho.Text);
                                    return;
                                }
                            }

                            // The new line comes from CreateNew on the first dependent voucher's
                            // list, starts with quantity 1, and is added to
                            // _PhieuNhapKho.DanhSachKhoanMuc.
                            KhoanMucChungTu kmUpdate = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.CreateNew();
                            kmUpdate.VatTuHangHoa1ID = vthh.ID;
                            kmUpdate.Value1 = 1;
                            _PhieuNhapKho.DanhSachKhoanMuc.Add(kmUpdate);
                        }
                        else
                        {
                            // With no match for this supplier, the code is looked up across the
                            // whole catalogue. The result decides between creating a new item and
                            // reporting the existing one.
                            VatTuHangHoa vt = Lists.DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", cmbMaHang.Text); 
                            if (vt == null)
                            {
                                string ma = cmbMaHang.Text; 
                                FrmEditHangHoa frm = null; 
                                // When the store name contains "VALRAREL", the new-item form is
                                // given the scanned code in both code fields; otherwise the first
                                // one is left blank.
                                if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                    frm = new FrmEditHangHoa(ma, ma, Guid.Empty);
                                else 
                                    frm = new FrmEditHangHoa("", ma, Guid.Empty);
                                // On OK the new item's ID is written to cmbMaHang.EditValue; this
                                // handler adds no line itself.
                                if (frm.ShowDialog() == DialogResult.OK)
                                {
                                    VatTuHangHoa hh = (VatTuHangHoa)frm.DoiTuong;
                                    cmbMaHang.EditValue = hh.ID;
                                }
                            }
                            else
                            {
                                // An existing item whose TrangThai is false only produces a
                                // message.
                                if (vt.TrangThai == false)
                                {
                                    MessageBox.Show(string.Format("Hàng này đã có trong danh mục nhưng ở trạng thái không dùng"));                                    
                                }
                                else if (vt.DoiTuongNghiepVu != null)
                                {
                                    // The item exists but is tied to another supplier. On Yes, a
                                    // new item is created for the selected supplier with the typed
                                    // code in both code fields. An active item with no supplier
                                    // falls through with no action.
                                    if (MessageBox.Show(string.Format("Mã này đã nhập cho NCC: '{0}'.\nBạn có muốn tạo mã mới cho NCC này không?", vt.DoiTuongNghiepVu.Ten), "Thông báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                    {
                                        string ma = cmbMaHang.Text; 
                                        FrmEditHangHoa frm = new FrmEditHangHoa(ma,ma, (Guid)cmbDoiTuong.EditValue);
                                        if (frm.ShowDialog() == DialogResult.OK)
                                        {
                                            VatTuHangHoa hh = (VatTuHangHoa)frm.DoiTuong;
                                            cmbMaHang.EditValue = hh.ID;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Mode without the supplier check: the code is matched only against items
                        // that are in use.
                        VatTuHangHoa vthh = Lists.DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);
                                
                        if (vthh != null)
                        {
                            foreach (KhoanMucChungTu kmct in _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                            {
                                if (kmct.VatTuHangHoa1ID == vthh.ID)
                                {
                                    kmct.Value1++;
                                    if (this.lblThongTinTonKho.Text.Contains("SL"))
                                        this.lblThongTinTonKho.Text = this.lblThongTinTonKho.Text.Replace("SL-", "SL+");
                                    else if (!this.lblThongTinTonKho.Text.Contains("SL+"))
                                        this.lblThongTinTonKho.Text = string.Format("SL+ | {0}", this.lblThongTinTonKho.Text);
                                    return;
                                }
                            }

                            KhoanMucChungTu kmUpdate = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.CreateNew();
                            kmUpdate.VatTuHangHoa1ID = vthh.ID;
                            kmUpdate.Value1 = 1;
                            _PhieuNhapKho.DanhSachKhoanMuc.Add(kmUpdate);
                        }
                        else
                        {
                            // The code is looked up among all items, whatever their status, to
                            // decide whether a new item can be created.
                            VatTuHangHoa vt = Lists.DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", cmbMaHang.Text);
                            if (vt == null)
                            {
                                string ma = cmbMaHang.Text;
                                FrmEditHangHoa frm = null;
                                if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                                    frm = new FrmEditHangHoa(ma, ma, Guid.Empty);
                                else
                                    frm = new FrmEditHangHoa("", ma, Guid.Empty);
                                if (frm.ShowDialog() == DialogResult.OK)
                                {
                                    VatTuHangHoa hh = (VatTuHangHoa)frm.DoiTuong;
                                    cmbMaHang.EditValue = hh.ID;
                                }
                            }
                            else
                            {
                                // Reached whenever an item with this code exists but was not found
                                // among the items in use.
                                MessageBox.Show("Hàng này đã có trong danh mục nhưng ở trạng thái không dùng");
                            }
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
        /// Adding from the supplier dropdown opens a blank partner form; on OK the new partner's ID
        /// becomes the selection.
        /// </summary>
        private void cmbDoiTuong_RequestAddNewItem(MultiSearchDropDown sender, EventArgs e)
        {
            try
            {
                FrmEditDoiTac frm = new FrmEditDoiTac(null);

                if (frm.ShowDialog() == DialogResult.OK)
                {
                    DoiTuongNghiepVu dt = (DoiTuongNghiepVu)frm.DoiTuong;
                    cmbDoiTuong.EditValue = dt.ID;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

       
        /// <summary>
        /// Regenerates voucher numbers whenever the warehouse changes. A null or unknown warehouse
        /// leaves the numbers as they are. Exceptions are discarded without a message, so a failed
        /// generation also keeps the previous numbers.
        /// </summary>
        private void cmbKho_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbKho.EditValue == null)
                    return;
                Kho kho = Lists.DanhMucKho.Instance.GetByID((Guid)cmbKho.EditValue);
                if (kho == null)
                    return; 
                // Voucher numbers come from the warehouse code. For "VALRAREL" stores both the
                // receipt and invoice numbers use a 4-digit counter with "PN"/"HĐM" suffixes.
                // Other stores renumber only the receipt, as "NM/" plus the warehouse code with 7
                // digits.
                if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                {
                    // Voucher types are looked up by their codes, and each number sequence is tied
                    // to its own type ID.
                    this.txtSoPhieu.Text = this.GenerateSoChungTuFromConfigInCauHinhKhac(Lists.DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho").ID, kho.Ma + "PN", 4, true);
                    this.txtSo.Text = this.GenerateSoChungTuFromConfigInCauHinhKhac(Lists.DanhMucLoaiChungTu.Instance.GetByMa("HoaDonMuaHang").ID, kho.Ma + "HĐM", 4, true);
                }
                else
                    txtSoPhieu.Text = GenerateSoChungTuFromConfigInCauHinhKhac(Lists.DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho").ID, "NM/" + kho.Ma, 7, true);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shows stock for the highlighted item, but only when the warehouse holds a non-empty
        /// Guid. The warehouse, item, voucher date, form size and target label are passed to
        /// TinhToanVaHienThiTonThread, and the label is made visible right after the call returns.
        /// </summary>
        private void cmbMaHang_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            if (!(this.cmbKho.EditValue is Guid)
                || (Guid)this.cmbKho.EditValue == Guid.Empty)
            {
                return;
            }

            try
            {
                this.TinhToanVaHienThiTonThread((Guid)this.cmbKho.EditValue, vatTuHangHoaID, this.dateNgay.DateTime, this.Width, this.Height, this.lblThongTinTonKho, 0);
                this.lblThongTinTonKho.Visible = true;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }

        }

        private void cmbMaHang_RequireHideThongTinTonKho(object sender)
        {
            this.lblThongTinTonKho.Visible = false;
        }

        /// <summary>
        /// Same as the item-box version, except that errors are discarded instead of being shown
        /// and logged.
        /// </summary>
        private void customGridKhoanMuc_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            if (!(this.cmbKho.EditValue is Guid)
                || (Guid)this.cmbKho.EditValue == Guid.Empty)
            {
                return;
            }

            try
            {
                this.TinhToanVaHienThiTonThread((Guid)this.cmbKho.EditValue, vatTuHangHoaID, this.dateNgay.DateTime, this.Width, this.Height, this.lblThongTinTonKho, 0);
                this.lblThongTinTonKho.Visible = true;
            }
            catch (Exception)
            {
            }
        }

        private void customGridKhoanMuc_RequireHideThongTinTonKho(object sender)
        {
            this.lblThongTinTonKho.Visible = false;
        }

        /// <summary>
        /// Runs when a grid line is deleted. The deletion is logged with both voucher numbers and
        /// the voucher type code, the line is removed from the database, and then, if the voucher
        /// type has NhoGiaMuaBanNhapXuat set, the remembered price for this supplier and item is
        /// rebuilt from history.
        /// </summary>
        private void customGridKhoanMuc_XoaKhoanMuc(object sender, DataRow row)
        {
            try
            {
                Guid vat = Guid.Empty;
                Guid kho = Guid.Empty;
                // The item ID is read only when the cell holds a Guid. A DBNull leaves it empty,
                // and the price refresh below is then skipped.
                if (row["VatTuHangHoa1ID"] is Guid)
                    vat = (Guid)row["VatTuHangHoa1ID"];
                if (cmbKho.EditValue != null && cmbKho.EditValue is Guid && (Guid)cmbKho.EditValue != Guid.Empty)
                    kho = (Guid)cmbKho.EditValue; 
                               
                // Logging runs before the database delete, so a delete that throws still leaves a
                // log entry.
                base.LogXoaKhoanMuc(row, txtSo.Text, txtSoPhieu.Text, Lists.DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ma);
                _PhieuNhapKho.DanhSachKhoanMuc.DeleteSingleKhoanMucFromDB(row);
                if (Lists.DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat == true)
                {
                    if (vat != Guid.Empty)
                        DanhMucNhoGiaMuaBanNhapXuat.Instance.AutoUpdateTheoLichSuMuaBan(_ChungTu.DoiTuongNghiepVu1ID, vat);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        } 


        private void customGridKhoanMuc_RequireEditHangHoa(object sender)
        {
            CallFormSuaHangHoa();
        }
        #region "Control events"

        /// <summary>
        /// Each dependent voucher prints itself, in list order. There is no try/catch here, so a
        /// print error leaves the handler.
        /// </summary>
        private void btnPrintPhieu_Click(object sender, EventArgs e)
        {
            foreach (ChungTu ct in _ChungTu.DanhSachChungTuPhuThuoc)
                ct.PrintChungTu();
        }

        /// <summary>
        /// Opens the item menu at the button's top-left corner.
        /// </summary>
        private void btnTaoVTHH_Click(object sender, EventArgs e)
        {
            contextMenuStripHangHoa.Show(btnTaoVTHH, new Point(0, 0));
        }


        /// <summary>
        /// Re-posts the voucher by opening a second instance of this form on the same _ChungTu.
        /// That instance has zero size, is placed off-screen and is kept out of the taskbar; it is
        /// shown and then hidden before ReSaveLedger is called, and closed afterwards. The progress
        /// display starts on entry and always finishes in the finally block.
        /// </summary>
        protected override void GhiSoLaiChungTu()
        {
            FrmProgressBar.StartShowProgress();
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();

                FrmEditHoaDonMuaHang frm = new FrmEditHoaDonMuaHang(_ChungTu); 
                if (frm != null)
                {
                    frm.FormBorderStyle = FormBorderStyle.None;
                    frm.WindowState = FormWindowState.Normal;

                    frm.ShowInTaskbar = false;
                    frm.Width = 0;
                    frm.Height = 0;
                    frm.Location = new Point(-10000, -10000);

                    // Show comes before ReSaveLedger, so the form's load-time setup has already
                    // run when the ledger is saved again.
                    frm.Show();
                    frm.Visible = false;

                    try
                    {
                        // Starts the progress display again if it is no longer showing at this
                        // point.
                        if (FrmProgressBar.ShowProgressBar == false)
                            FrmProgressBar.StartShowProgress();

                        frm.ReSaveLedger();
                    }
                    catch (Exception ex)
                    {
                        // A ReSaveLedger error appears in a message box that closes itself after
                        // 4000 ms, and the hidden form is still closed.
                        MessageBoxEx.Show(ex.Message, 4000);
                    }                     
                    frm.Close();
                }
                else
                {
                    // Lines and dependent vouchers are loaded on the shared command before
                    // DinhKhoanButToan posts the entries.
                    _ChungTu.LoadKhoanMuc(cmd);
                    _ChungTu.LoadDanhSachChungTuPhuThuoc(cmd);

                    _ChungTu.DinhKhoanButToan(cmd);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                conn.Close();
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Opens the item catalogue for browsing; the dialog result is not used.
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
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Creates a blank item, and on OK selects it in the item box.
        /// </summary>
        private void thêmMớiHàngHóaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                FrmEditHangHoa frm = new FrmEditHangHoa("", "", Guid.Empty);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    VatTuHangHoa hh = (VatTuHangHoa)frm.DoiTuong;
                    cmbMaHang.EditValue = hh.ID;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Imports a "PhieuBangKeMuaHang" voucher: its supplier is selected, and each of its lines
        /// is copied into _PhieuNhapKho with Value1, Value2 and Value8. Value12 is set to the
        /// catalogue GiaBia and Value13 to Value1 × Value12, e.g. 3 × 15000 = 45000. If a row
        /// fails, the rows added before it stay in the table.
        /// </summary>
        private void btnGetDataFromBangKe_Click(object sender, EventArgs e)
        {
            try
            {
                FrmChonPhieuNhapXuatNhanhChoCacNghiepVuDacBiet frm = new FrmChonPhieuNhapXuatNhanhChoCacNghiepVuDacBiet("PhieuBangKeMuaHang");
                if (frm.ShowDialog() == DialogResult.OK && frm.SelectedChungTu != null)
                {
                    cmbDoiTuong.EditValue = frm.SelectedChungTu.DoiTuongNghiepVu1ID;
                    frm.SelectedChungTu.LoadKhoanMuc();
                    foreach (KhoanMucChungTu kmct in frm.SelectedChungTu.DanhSachKhoanMuc)
                    {
                        DataRow row = _PhieuNhapKho.DanhSachKhoanMuc.DataTable.NewRow();
                        row["VatTuHangHoa1ID"] = kmct.VatTuHangHoa1ID;
                        row["Value1"] = kmct.Value1;
                        row["Value2"] = kmct.Value2;
                        row["Value8"] = kmct.Value8;
                        row["Value12"] = Lists.DanhMucVatTuHangHoa.Instance.GetByID(kmct.VatTuHangHoa1ID).GiaBia;
                        // Both casts assume the cells hold decimals. A null GiaBia or an unknown
                        // item throws, and the error is shown by the catch below.
                        row["Value13"] = (decimal)row["Value1"] * (decimal)row["Value12"]; 
                        _PhieuNhapKho.DanhSachKhoanMuc.DataTable.Rows.Add(row);
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Imports a purchase invoice from the sales-software database, which needs
        /// ConnectionStringDMInvoice to be set. The chosen row's partner code and tax code are
        /// matched against the local catalogues; if either is missing, GetByProperty returns null,
        /// accessing .ID throws, and the error is shown.
        /// </summary>
        private void btnDienTuPMBanHang_Click(object sender, EventArgs e)
        { 
            try
            {
                if (GeneralLibs.LocalSettings.ConnectionStringDMInvoice == "")
                {
                    MessageBox.Show("Chưa điền kết nối đến phần mềm bán hàng");
                    return;
                }

                // Lists purchase invoices dated on or after DateFilterInvoice, newest first,
                // excluding tax codes in MaThueFilterInvoice. That setting is inserted verbatim
                // inside IN (...), so it must already be a quoted, comma-separated list.
                string sql = string.Format(@"SELECT A.ChungTuID, A.So, A.Ngay, E.Ma MaDoiTac, E.Ten DoiTac, D.MucThueSuat * 100 MucThueSuat, D.Ma MaThueSuat, A.SoTienNT 
FROM ChungTu A INNER JOIN LoaiChungTu LCT ON LCT.ID = A.LoaiChungTuID AND LCT.Ma IN ('HoaDonMuaHang') 
	INNER JOIN ThueSuat D ON A.ThueSuat1ID = D.ID AND D.Ma NOT IN ({0}) 
	INNER JOIN DoiTuongNghiepVu E ON A.DoiTuongNghiepVu1ID= E.ID 
WHERE A.Ngay >= '{1}'  
ORDER BY A.Ngay DESC 
", GeneralLibs.LocalSettings.MaThueFilterInvoice, GeneralLibs.CommonLib.DateTimeStartDayForSQLToString(GeneralLibs.LocalSettings.DateFilterInvoice));
                FrmChooseChungTu frm = new FrmChooseChungTu(sql);
                if (frm.ShowDialog() == DialogResult.OK && frm._SelectedRow != null)
                {
                    Guid chungTu = GeneralLibs.CommonLib.ConvertToGuid(frm._SelectedRow["ChungTuID"]);
                    string maThueSuat = GeneralLibs.CommonLib.ConvertToString(frm._SelectedRow["MaThueSuat"]);
                    string maDoiTac = GeneralLibs.CommonLib.ConvertToString(frm._SelectedRow["MaDoiTac"]);
                    cmbDoiTuong.EditValue = Lists.DanhMucDoiTuongNghiepVu.Instance.GetByProperty("Ma", maDoiTac).ID;
                    cmbThueSuat.EditValue = Lists.DanhMucThueSuat.Instance.GetByProperty("Ma", maThueSuat).ID;

                    if (chungTu != Guid.Empty)
                    {
                        // Reads the lines of vouchers whose ChungTuGocID is the chosen invoice, in
                        // line order, through the sales-software connection.
                        sql = string.Format(@"SELECT C.VatTuHangHoa1ID, D.Ma, C.Value1 
FROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID 
	INNER JOIN KhoanMucChungTu C ON B.ChungTuID = C.ChungTuID 
	INNER JOIN VatTuHangHoa D ON C.VatTuHangHoa1ID = D.ID 
WHERE A.ChungTuID = '{0}' 
ORDER BY ThuTuKhoanMucTrongChungTu 
",chungTu);

                        DataTable data = CommonLib.GetDataBySql(sql, LocalSettings.ConnectionStringDMInvoice);
                        foreach (DataRow row in data.Rows)
                        {
                            DataRow newrow = _PhieuNhapKho.DanhSachKhoanMuc.DataTable.NewRow();

                            string ma = CommonLib.ConvertToString(row["Ma"]);
                            // Remote item codes are matched to local items by code or name.
                            VatTuHangHoa vt = DanhMucVatTuHangHoa.Instance.GetByMaORTen(ma);
                            if (vt != null)
                            {
                                newrow["VatTuHangHoa1ID"] = vt.ID;
                                newrow["Value1"] = CommonLib.ConvertToDecimal(row["Value1"]);
                            }
                            else
                            {
                                // An unmatched code only produces a message. The new row is still
                                // added below, without an item or quantity.
                                MessageBox.Show("Mã hàng: " + ma + " chưa có trong danh mục. Hãy ấn nút Cập nhật hàng hóa để đồng bộ lại danh mục.");
                            }
                            _PhieuNhapKho.DanhSachKhoanMuc.DataTable.Rows.Add(newrow);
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
        /// Opens the edit form for the item on the first selected grid row. This only happens while
        /// the voucher is being created or modified and the user's rights on this form include
        /// SuaChungTu. On OK the row's item ID is replaced with the returned item's ID. With no
        /// selected row, or a non-Guid item cell, an exception is thrown and then silently
        /// discarded.
        /// </summary>
        private void CallFormSuaHangHoa()
        {
            try
            {
                if (this._EditState == EditState.CreatingNew || this._EditState == EditState.Modifying)
                {
                    // The rights value is a bit mask; the SuaChungTu bit must be set.
                    if (((int)User.CurUser.GetRight(this.Name.ToString()) & (int)ActionInForm.SuaChungTu) > 0)
                    {
                        DataRow row = customGridKhoanMuc.gridViewKhoanMuc.GetDataRow(customGridKhoanMuc.gridViewKhoanMuc.GetSelectedRows()[0]);
                        if (row != null)
                        {
                            VatTuHangHoa vthh = Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);
                            if (vthh != null)
                            {
                                FrmEditHangHoa frm = new FrmEditHangHoa(vthh);

                                if (frm.ShowDialog() == DialogResult.OK)
                                {
                                    VatTuHangHoa h = (VatTuHangHoa)frm.DoiTuong;
                                    row["VatTuHangHoa1ID"] = h.ID;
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
        /// After a Yes confirmation, resets Value12 on every grid row to the catalogue GiaBia. This
        /// only works while the invoice is being created or modified. Rows without a Guid item, or
        /// whose item is no longer in the catalogue, are skipped.
        /// </summary>
        private void điềnLạiGiáBánLẻTừDanhMụcChoCácHàngTrongHóaĐơnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (this._EditState == EditState.CreatingNew || this._EditState == EditState.Modifying)
                {
                    if (MessageBox.Show("Bạn có chắc chắn muốn cập nhật lại Giá bán lẻ cho toàn bộ hàng hóa", "Cảnh báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // Walks the grid view's data rows from 0 to DataRowCount - 1.
                        for (int i = 0; i < customGridKhoanMuc.gridViewKhoanMuc.DataRowCount; i++)
                        {
                            DataRow row = customGridKhoanMuc.gridViewKhoanMuc.GetDataRow(i);
                            if (row != null && row["VatTuHangHoa1ID"] is Guid)
                            {
                                VatTuHangHoa vthh = Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);
                                if (vthh != null)
                                {
                                    row["Value12"] = vthh.GiaBia;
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
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void sửaThôngTinHàngHóaF11ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CallFormSuaHangHoa();
         }

        /// <summary>
        /// Reloads the item catalogue: first from the sales-software database when a connection is
        /// set, then from the main database. Errors are ignored, and the progress display always
        /// finishes.
        /// </summary>
        private void btnReloadHangHoa_Click(object sender, EventArgs e)
        {
            FrmProgressBar.StartShowProgress();
            try
            {
                if (LocalSettings.ConnectionStringDMInvoice != "")
                    DanhMucVatTuHangHoa.LoadDanhMucHangHoaInvoice();
                Lists.DanhMucVatTuHangHoa.Instance.LoadFromDB();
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
        /// Fills in discount fields from earlier purchase invoices, for each line that has a Guid
        /// item. It first looks for the newest purchase-invoice line for that item dated before
        /// this voucher and copies Value6. If there is none, it takes the newest such line of any
        /// date and copies Value8 and Value6. SQL and other errors are discarded without a message.
        /// </summary>
        private void btnCalculateChietKhau_Click(object sender, EventArgs e)
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();

                FrmProgressBar.StartShowProgress();
                int idx = 0;
                foreach (DataRow row in _PhieuNhapKho.DanhSachKhoanMuc.DataTable.Rows)
                {
                    if (row["VatTuHangHoa1ID"] is Guid)
                    {
                        cmd.CommandText = @"SELECT TOP 1 B.Value8, B.Value4, B.Value6 
FROM ChungTu A INNER JOIN KhoanMucChungTu B ON A.ChungTuID = B.ChungTuLienQuanID 
WHERE B.VatTuHangHoa1ID = @VatTuHangHoa1ID 
       AND LoaiChungTuID IN (SELECT ID FROM LoaiChungTu WHERE Ma = 'HoaDonMuaHang') 
       AND A.Ngay <= @Ngay 
ORDER BY A.Ngay DESC";
                        // The same command is reused for every row, so its parameters must be
                        // cleared before each query.
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("@VatTuHangHoa1ID", row["VatTuHangHoa1ID"]);
                        // Subtracting one second keeps earlier lines stamped at exactly this
                        // voucher's date-time out of the first query.
                        cmd.Parameters.AddWithValue("@Ngay", this.dateNgay.DateTime.AddSeconds(-1));
                        // Only one reader can be open on the connection at a time, so each branch
                        // closes it before the next ExecuteReader.
                        SqlDataReader dr = cmd.ExecuteReader();
                        if (dr.Read())
                        {
                            row["Value6"] = dr["Value6"];
                            dr.Close();
                        }
                        else
                        {
                            dr.Close();
                            cmd.CommandText = @"SELECT TOP 1 B.Value8, B.Value4, B.Value6 
FROM ChungTu A INNER JOIN KhoanMucChungTu B ON A.ChungTuID = B.ChungTuLienQuanID 
WHERE B.VatTuHangHoa1ID = @VatTuHangHoa1ID 
       AND LoaiChungTuID IN (SELECT ID FROM LoaiChungTu WHERE Ma = 'HoaDonMuaHang') 
ORDER BY A.Ngay DESC";
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@VatTuHangHoa1ID", row["VatTuHangHoa1ID"]);
                            dr = cmd.ExecuteReader();
                            if (dr.Read())
                            {
                                row["Value8"] = dr["Value8"];
                                row["Value6"] = dr["Value6"];
                                dr.Close();
                            }
                            dr.Close();

                        }
                    }
                    // Counts every row, including rows without an item, against
                    // DanhSachKhoanMuc.Count; after the third row the status reads "3/n".
                    FrmProgressBar.Status = string.Format("Đã tính và điền chiết khấu mua gần nhất được cho {0}/{1} hàng", ++idx, _PhieuNhapKho.DanhSachKhoanMuc.Count);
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

         #endregion
    }
}
