/*
 * Handles the events of an internal purchase invoice editing form whose goods lines sit in a
 * dependent warehouse receipt (_PhieuNhapKho). Goods are added by typing a code and pressing
 * Enter, found per supplier or by code alone depending on configuration. Picking a warehouse
 * regenerates the receipt and invoice numbers. Deleting a line logs it, removes it from the
 * database and recalculates remembered prices. Lines can be imported from a purchase list voucher,
 * retail prices refilled from the catalog, and the ledger re-posted through a hidden second form
 * instance. Most handlers share _ChungTu, _PhieuNhapKho, _EditState and the stock label
 * lblThongTinTonKho.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors;
using System.Data.SqlClient;
using System.Data;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using CustomControls;
using Vouchers;
using GeneralLibs;
using BasicForms;
using DevExpress.XtraBars;
using Lists;
using ListForms;
using QuanLyKho;
using DevExpress.XtraGrid.Views.Base;
using CustomSecurity;
using DevExpress.Utils;

namespace MuaHang
{
    public partial class FrmEditHoaDonMuaHang_NoiBo : FrmEditChungTu
    {
        #region Account

        /// <summary>
        /// Adds goods when Enter is pressed in the code box. With KiemTraMaHangTheoNCC set to
        /// DuocPhep, the code is looked up together with the selected supplier; otherwise it is
        /// looked up among goods in use, ignoring the supplier. A found item either increments an
        /// existing line or becomes a new line with quantity 1. An unfound code leads to creating a
        /// new catalog item or to a message.
        /// </summary>
        private void cmbMaHang_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Only the Enter key does anything; every other key passes through untouched.
                if (e.KeyChar == '\r')
                {
                    if (GeneralLibs.Config.KiemTraMaHangTheoNCC == KiemTraMaHangTheoNCC.DuocPhep)
                    {
                        // Supplier-bound lookup needs a selected supplier; the thrown
                        // CustomException is caught below and shown through FrmExceptionNotifier.
                        if (cmbDoiTuong.EditValue == null || (Guid)cmbDoiTuong.EditValue == Guid.Empty)
                        {
                            throw new CustomException("Thông tin hàng hóa tạo mới cần gắn với nhà cung cấp. Bạn cần nhập thông tin nhà cung cấp");
                        }
                        VatTuHangHoa vth = DanhMucVatTuHangHoa.GetHangHoaByMaHangHoaAndDoiTuongNghiepVuID(cmbMaHang.Text, (Guid)cmbDoiTuong.EditValue);
                        if (vth != null)
                        {
                            // Scans the lines of the first dependent voucher, so that voucher list
                            // must hold at least one entry.
                            foreach (KhoanMucChungTu k in _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                            {
                                if (k.VatTuHangHoa1ID == vth.ID)
                                {
                                    // A repeated code raises the quantity of the existing line
                                    // instead of adding a line, e.g. Value1 of 3 becomes 4.
                                    k.Value1 = k.Value1 + 1;
                                    // Marks the stock label. Text containing "SL" has "SL-"
                                    // replaced by "SL+", e.g. "SL- | Tồn 5" becomes "SL+ | Tồn 5".
                                    // Text without "SL" is prefixed, e.g. "Tồn 5" becomes "SL+ |
                                    // Tồn 5".
                                    if (lblThongTinTonKho.Text.Contains("SL"))
                                        lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL-", "SL+");
                                    else if (!lblThongTinTonKho.Text.Contains("SL+"))
                                        lblThongTinTonKho.Text = string.Format("SL+ | {0}", lblThongTinTonKho.Text);
                                    // Returns at the first matching line, so only one line is
                                    // incremented and no new line is created.
                                    return;
                                }
                            }
                            // The new line is created from the first dependent voucher's list and
                            // then added to the receipt's list with quantity 1.
                            KhoanMucChungTu k1 = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.CreateNew();
                            k1.VatTuHangHoa1ID = vth.ID;
                            k1.Value1 = 1;

                            _PhieuNhapKho.DanhSachKhoanMuc.Add(k1);
                        }
                        else
                        {
                            // No match for this supplier, so the code is looked up across the
                            // whole catalog by its Ma property, whatever its supplier.
                            VatTuHangHoa vth2 = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", cmbMaHang.Text) as VatTuHangHoa;
                            if (vth2 == null)
                            {
                                string newMa = cmbMaHang.Text;
                                FrmEditHangHoa frm;
                                // The code exists nowhere, so the new-goods form opens with the
                                // typed code and no supplier. On OK, the new item is selected in
                                // the code box.
                                frm = new FrmEditHangHoa("", newMa, Guid.Empty);

                                if (frm.ShowDialog() == DialogResult.OK)
                                {
                                    VatTuHangHoa item = frm.DoiTuong as VatTuHangHoa;
                                    cmbMaHang.EditValue = item.ID;
                                }
                            }
                            else
                            {
                                // An inactive catalog item only gets a message, and no line is
                                // added.
                                if (!vth2.TrangThai)
                                {
                                    MessageBox.Show(string.Format("Hàng này đã có trong danh mục nhưng ở trạng thái không dùng"));
                                    return;
                                }
                                // The code already belongs to another supplier, named in the
                                // prompt. On Yes, a new item is created with the same code, tied
                                // to the currently selected supplier.
                                if (vth2.DoiTuongNghiepVu != null)
                                {
                                    if (MessageBox.Show(string.Format("Mã này đã nhập cho NCC: '{0}'.\nBạn có muốn tạo mã mới cho NCC này không?", vth2.DoiTuongNghiepVu.Ten), "Thông báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                    {
                                        string newMa = cmbMaHang.Text;
                                        FrmEditHangHoa frm = new FrmEditHangHoa(newMa, newMa, (Guid)cmbDoiTuong.EditValue);
                                        if (frm.ShowDialog() == DialogResult.OK)
                                        {
                                            VatTuHangHoa item = frm.DoiTuong as VatTuHangHoa;
                                            cmbMaHang.EditValue = item.ID;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        //Chi kiem tra ma va ko kiem tra doi tac
                        VatTuHangHoa vth = DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);
                        // Supplier-independent branch, following the same increment-or-add steps
                        // as above.
                        if (vth != null)
                        {
                            foreach (KhoanMucChungTu k in _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                            {
                                if (k.VatTuHangHoa1ID == vth.ID)
                                {
                                    k.Value1 = k.Value1 + 1;
                                    if (lblThongTinTonKho.Text.Contains("SL"))
                                        lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL-", "SL+");
                                    else if (!lblThongTinTonKho.Text.Contains("SL+"))
                                        lblThongTinTonKho.Text = string.Format("SL+ | {0}", lblThongTinTonKho.Text);
                                    return;
                                }
                            }
                            KhoanMucChungTu k1 = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.CreateNew();
                            k1.VatTuHangHoa1ID = vth.ID;
                            k1.Value1 = 1;

                            _PhieuNhapKho.DanhSachKhoanMuc.Add(k1);
                        }
                        else
                        {
                            VatTuHangHoa vth2 = DanhMucVatTuHangHoa.Instance.GetByProperty("Ma", cmbMaHang.Text) as VatTuHangHoa;
                            if (vth2 == null)
                            {
                                string newMa = cmbMaHang.Text;
                                FrmEditHangHoa frm;

                                frm = new FrmEditHangHoa("", newMa, Guid.Empty);

                                if (frm.ShowDialog() == DialogResult.OK)
                                {
                                    VatTuHangHoa item = frm.DoiTuong as VatTuHangHoa;
                                    cmbMaHang.EditValue = item.ID;
                                }
                            }
                            else
                            {
                                // The code is in the catalog but was not returned by the in-use
                                // lookup, so the user is told it is not in use.
                                MessageBox.Show("Hàng này đã có trong danh mục nhưng ở trạng thái không dùng");
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in this handler, including the missing-supplier one, is shown and
                // logged rather than thrown to the form.
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        #endregion

        #region HangHoa

        /// <summary>
        /// Creates a new partner from the supplier drop-down's add request and selects it when the
        /// dialog returns OK.
        /// </summary>
        private void cmbDoiTuong_RequestAddNewItem(MultiSearchDropDown sender, EventArgs e)
        {
            try
            {
                FrmEditDoiTac frm = new FrmEditDoiTac(null);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    DoiTuongNghiepVu item = frm.DoiTuong as DoiTuongNghiepVu;
                    cmbDoiTuong.EditValue = item.ID;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);

            }
        }
        #endregion

        /// <summary>
        /// Regenerates voucher numbers from the selected warehouse's code. If the store name
        /// contains the checked text (case-insensitive), both the receipt and the invoice are
        /// numbered with 4 digits, e.g. warehouse "K1" gives prefixes "K1PN" and "K1HĐM". Otherwise
        /// only the receipt is renumbered, with prefix "NM/K1" and 7 digits, and the invoice number
        /// is left as it is.
        /// </summary>
        private void cmbKho_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // With no warehouse selected, or an ID missing from the warehouse list, the
                // existing numbers are kept. Any exception below is swallowed silently.
                if (cmbKho.EditValue == null)
                    return;
                Kho k = DanhMucKho.Instance.GetByID((Guid)cmbKho.EditValue);
                if (k == null)
                    return;
                if (_Store.Ten.ToUpper().Contains("VALRAREL"))
                {
                    txtSoPhieu.Text = GenerateSoChungTuFromConfigInCauHinhKhac((DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho")).ID, k.Ma + "PN", 4, true);
                    txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac((DanhMucLoaiChungTu.Instance.GetByMa("PhieuMuaNoiBo")).ID, k.Ma + "HĐM", 4, true);
                }
                else
                    txtSoPhieu.Text = GenerateSoChungTuFromConfigInCauHinhKhac((DanhMucLoaiChungTu.Instance.GetByMa("PhieuNhapKho")).ID, "NM/" + k.Ma, 7, true);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Shows stock for the item highlighted in the code box, but only when a non-empty
        /// warehouse Guid is selected. It passes the voucher date, the form size and the label to
        /// TinhToanVaHienThiTonThread.
        /// </summary>
        private void cmbMaHang_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
                return;
            try
            {
                TinhToanVaHienThiTonThread((Guid)cmbKho.EditValue, vatTuHangHoaID, dateNgay.DateTime, this.Width, this.Height, lblThongTinTonKho, 0);
                lblThongTinTonKho.Visible = true;

            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Hides the stock label when the code box requests it.
        /// </summary>
        private void cmbMaHang_RequireHideThongTinTonKho(object sender)
        {
            lblThongTinTonKho.Visible = false;
        }

        /// <summary>
        /// Grid counterpart of the code-box stock display; here failures are ignored instead of
        /// being shown.
        /// </summary>
        private void customGridKhoanMuc_RequireShowThongTinTonKho(object sender, Guid vatTuHangHoaID)
        {
            if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
                return;
            try
            {
                TinhToanVaHienThiTonThread((Guid)cmbKho.EditValue, vatTuHangHoaID, dateNgay.DateTime, this.Width, this.Height, lblThongTinTonKho, 0);
                lblThongTinTonKho.Visible = true;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Hides the stock label when the grid requests it.
        /// </summary>
        private void customGridKhoanMuc_RequireHideThongTinTonKho(object sender)
        {
            lblThongTinTonKho.Visible = false;
        }

        /// <summary>
        /// Deletes one grid line. It logs first, then deletes the row from the database, then
        /// recalculates remembered prices. The item ID is read from the row before deletion so it
        /// can still be used afterwards.
        /// </summary>
        private void customGridKhoanMuc_XoaKhoanMuc(object sender, DataRow row)
        {
            try
            {
                Guid vatTuHangHoa = Guid.Empty;
                Guid khoID = Guid.Empty;
                if (row["VatTuHangHoa1ID"] is Guid) vatTuHangHoa = (Guid)row["VatTuHangHoa1ID"];
                if (cmbKho.EditValue != null && cmbKho.EditValue is Guid && (Guid)cmbKho.EditValue != Guid.Empty) khoID = (Guid)cmbKho.EditValue;
                // The log entry carries the invoice number, the receipt number and the voucher
                // type's code along with the row.
                LogXoaKhoanMuc(row, txtSo.Text, txtSoPhieu.Text, DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).Ma);



                _PhieuNhapKho.DanhSachKhoanMuc.DeleteSingleKhoanMucFromDB(row);

                // For voucher types that remember purchase and sale prices, the remembered price
                // for this supplier and item is recalculated from the remaining history. This
                // happens after the line itself is deleted from the database.
                if (DanhMucLoaiChungTu.Instance.GetByID(_ChungTu.LoaiChungTuID).NhoGiaMuaBanNhapXuat)
                {
                    // Recalculation needs both a supplier on the voucher and an item ID on the
                    // deleted row; otherwise it is skipped.
                    if (_ChungTu.DoiTuongNghiepVu1ID != null && vatTuHangHoa != Guid.Empty)
                        DanhMucNhoGiaMuaBanNhapXuat.Instance.AutoUpdateTheoLichSuMuaBan(_ChungTu.DoiTuongNghiepVu1ID, vatTuHangHoa);
                }

            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);

            }
        }

        /// <summary>
        /// The grid's edit-goods request uses the same path as the F11 menu item.
        /// </summary>
        private void customGridKhoanMuc_RequireEditHangHoa(object sender)
        {
            CallFormSuaHangHoa();
        }

        /// <summary>
        /// Prints each dependent voucher in list order; the loop does not print the main voucher
        /// itself.
        /// </summary>
        private void btnPrintPhieu_Click(object sender, EventArgs e)
        {
            // Print Phieu nhap kho
            foreach (ChungTu ct in _ChungTu.DanhSachChungTuPhuThuoc)
            {
                ct.PrintChungTu();
            }

        }

        #region OnEvents Form
        /// <summary>
        /// Opens the goods menu anchored at the button's top-left corner.
        /// </summary>
        private void btnTaoVTHH_Click(object sender, EventArgs e)
        {
            contextMenuStripHangHoa.Show(btnTaoVTHH, new Point(0, 0));
        }
        #endregion
        /// <summary>
        /// Re-posts the voucher to the ledger by opening a second instance of this form on the same
        /// _ChungTu and calling ReSaveLedger on it. That instance is borderless, zero-sized, placed
        /// far offscreen and left out of the taskbar, so the user never sees it. The connection is
        /// always closed and the progress display finished, even on error.
        /// </summary>
        protected override void GhiSoLaiChungTu()
        {
            FrmProgressBar.StartShowProgress();
            SqlConnection conn = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
            try
            {
                SqlCommand cmd = null;
                conn.Open();
                cmd = conn.CreateCommand();

                FrmEditHoaDonMuaHang_NoiBo frm = new FrmEditHoaDonMuaHang_NoiBo(_ChungTu) as FrmEditHoaDonMuaHang_NoiBo;
                if (frm != null)
                {
                    frm.WindowState = FormWindowState.Normal;
                    frm.FormBorderStyle = FormBorderStyle.None;
                    frm.ShowInTaskbar = false;
                    frm.Width = 0;
                    frm.Height = 0;
                    frm.Location = new System.Drawing.Point(-10000, -10000);
                    // Show creates the window and raises its Load event; setting Visible to false
                    // right after hides it again.
                    frm.Show();
                    frm.Visible = false;

                    try
                    {
                        // Restarts the progress display if it is no longer showing at this point,
                        // so it stays up during posting.
                        if (!BasicForms.FrmProgressBar.ShowProgressBar)
                            FrmProgressBar.StartShowProgress();
                        frm.ReSaveLedger();
                    }
                    catch (Exception ex)
                    {
                        // A posting error is shown in a message box that closes after 4000 ms.
                        // Execution then continues, so the hidden form is still closed.
                        BasicForms.MessageBoxEx.Show(ex.Message, 4000);
                    }
                    
                    frm.Close();
                }
                else
                {
                    //Load danh sách khoản mục
                    _ChungTu.LoadKhoanMuc(cmd);

                    //Load danh sách chứng từ phụ thuộc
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

        #region danhmuc

        /// <summary>
        /// Opens the goods catalog as a dialog; its result is not used.
        /// </summary>
        private void danhMụcHàngHóaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try{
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
        /// Creates a goods item with empty code and no supplier, then selects it in the code box on
        /// OK.
        /// </summary>
        private void thêmMớiHàngHóaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                FrmEditHangHoa frm = new FrmEditHangHoa("","",Guid.Empty);
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    VatTuHangHoa item = frm.DoiTuong as VatTuHangHoa;
                    cmbMaHang.EditValue = item.ID;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);

            }
        }

        #endregion


        /// <summary>
        /// Imports lines from a chosen purchase list voucher (type "PhieuBangKeMuaHang"). It copies
        /// the supplier and each line's item, Value1, Value2 and Value8, and appends them after the
        /// existing rows. Value12 takes the item's catalog GiaBia, and Value13 is Value1 times
        /// Value12, e.g. 2 × 15000 = 30000. The decimal casts require both columns to hold
        /// decimals.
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
                        foreach (KhoanMucChungTu k in frm.SelectedChungTu.DanhSachKhoanMuc)
                        {
                            DataRow row = _PhieuNhapKho.DanhSachKhoanMuc.DataTable.NewRow();
                            row["VatTuHangHoa1ID"] = k.VatTuHangHoa1ID;
                            row["Value1"] = k.Value1;
                            row["Value2"] = k.Value2;
                            row["Value8"] = k.Value8;
                            row["Value12"] = DanhMucVatTuHangHoa.Instance.GetByID(k.VatTuHangHoa1ID).GiaBia;
                            row["Value13"] = (decimal)row["Value1"] * (decimal)row["Value12"];

                            _PhieuNhapKho.DanhSachKhoanMuc.DataTable.Rows.Add(row);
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
        /// Overwrites Value12 of every grid row with the catalog GiaBia of its item, after
        /// confirmation. This works only while the voucher is being created or modified. Rows
        /// without a Guid item, or whose item is not in the catalog, are skipped.
        /// </summary>
        private void điềnLạiGiáBánLẻTừDanhMụcChoCácHàngTrongHóaĐơnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                {
                  
                    if (MessageBox.Show("Bạn có chắc chắn muốn cập nhật lại Giá bán lẻ cho toàn bộ hàng hóa", "Cảnh báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        for (int i = 0; i < customGridKhoanMuc.gridViewKhoanMuc.DataRowCount; i++)
                        {
                            DataRow row = customGridKhoanMuc.gridViewKhoanMuc.GetDataRow(i);
                            if (row == null || !(row["VatTuHangHoa1ID"] is Guid)) continue;
                            VatTuHangHoa v = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);
                            if (v == null)
                                continue;
                            row["Value12"] = v.GiaBia;
                        }
                    }
                }
                else
                {
                    // In any other edit state, nothing changes and a message says the invoice is
                    // saved or posted.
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
        /// Edits the catalog item of the first selected grid row and writes the returned item ID
        /// back into that row. This runs only in the creating or modifying state and only when the
        /// user has the Edit right for this form. If no row is selected, indexing the empty
        /// selection throws and the empty catch ends the method silently.
        /// </summary>
        private void CallFormSuaHangHoa()
        {
            try
            {
                if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                {
                    // Rights are a bit mask read by form name; the call proceeds when the Edit bit
                    // is set in the user's value for this form.
                    if (((int)(User.CurUser.GetRight(this.Name.ToString())) & (int)CustomSecurity.Right.Edit) > 0)
                    {
                        DataRow row = customGridKhoanMuc.gridViewKhoanMuc.GetDataRow(customGridKhoanMuc.gridViewKhoanMuc.GetSelectedRows()[0]);
                        if (row == null) return;
                        VatTuHangHoa v = DanhMucVatTuHangHoa.Instance.GetByID((Guid)row["VatTuHangHoa1ID"]);
                        if (v == null)
                            return;
                        FrmEditHangHoa frm = new FrmEditHangHoa(v);
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            VatTuHangHoa k = frm.DoiTuong as VatTuHangHoa;
                            row["VatTuHangHoa1ID"] = k.ID;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reloads the whole goods catalog from the database behind a progress display. Load errors
        /// are ignored, and the display is closed in every case.
        /// </summary>
        private void btnReloadHangHoa_Click(object sender, EventArgs e)
        {
            FrmProgressBar.StartShowProgress();
            try
            {
                DanhMucVatTuHangHoa.Instance.LoadFromDB();
            }
            catch (Exception) { }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Releases the designer components before the base form disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
    
}
