/*
 * Handles item entry, the change display and a few background jobs on the retail invoice edit
 * form. Typing or scanning a goods code and pressing Enter looks the item up among goods in use.
 * It then either adds 1 to the quantity of the matching line in the first dependent voucher's line
 * list or adds a new line with quantity 1. Configured shortcut keys go instead to helpers that
 * raise, lower or delete quantities, start a new invoice or print. Changing the warehouse stores
 * it as the local default and regenerates the voucher number. Two timers reload the goods
 * catalogue, at most every 3 minutes, and refresh the promotion label, reading and writing
 * _EditState, _ChungTu and _ActiveChuongTrinhKhuyenMai.
 */
using System;
using System.Windows.Forms;
using ListForms.VatTuHangHoa;
using ListForms;
using BasicForms;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe : BasicForms.FrmBase
    {
        /// <summary>
        /// Works out stock for one goods item in one warehouse, from the latest closing point up to
        /// the date in dateNgay, and writes it into tonTaiKhoNay. When either ID is Guid.Empty, no
        /// query runs and both ref arguments keep the values the caller passed. tonToanBo is not
        /// assigned on any path here.
        /// </summary>
        private void TinhToanTon(Guid khoID, Guid vatTuHangHoaID, ref Lists.TonKho tonTaiKhoNay, ref Lists.TonKho tonToanBo)
        {
            // The connection is created before the try so that the finally block can always reach
            // it and close it. Closing a SqlConnection that was never opened does nothing.
            SqlConnection cnn = new SqlConnection(GeneralLibs.LocalSettings.ConnectString);
            try
            {
                if (khoID != Guid.Empty &&
                    vatTuHangHoaID != Guid.Empty)
                {
                    cnn.Open();
                    SqlCommand cmd = cnn.CreateCommand();
                    Lists.VatTuHangHoa objVatTuHangHoa = Lists.DanhMucVatTuHangHoa.Instance.GetByID(vatTuHangHoaID);

                    #region tồn tại kho này
                    // The end point is read from the form's date control, so the result depends on
                    // the date the user has selected at the time of the call.
                    tonTaiKhoNay = Lists.TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(cmd, dateNgay.DateTime, khoID, vatTuHangHoaID);
                    #endregion
                }

            }
            catch (SqlException ex)
            {
                // SQL errors are turned into CustomException with a readable message, so callers
                // only need to handle one error type.
                throw new GeneralLibs.CustomException(GeneralLibs.CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                // A CustomException is thrown on as it is. Any other error is replaced by a plain
                // Exception that carries only the original message text.
                if (ex is GeneralLibs.CustomException) throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                cnn.Close();
            }
        }

        /// <summary>
        /// Recomputes the difference between the amount paid and the total when the total changes.
        /// This only happens when both values are decimal; otherwise the previous result stays. The
        /// shown amount is never negative. With paid 500000 and total 320000, the label reads "Tiền
        /// thừa" and the amount is 180000. With paid 300000, the label reads "Tiền thiếu " and the
        /// amount is 20000. The field's background colour is not touched here; it keeps whatever
        /// the paid-amount handler last set.
        /// </summary>
        private void txtTongSoTien_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if ((txtSoTienKhachDua.EditValue is decimal) && (txtTongSoTien.EditValue is decimal))
                {

                    // Equal amounts count as change due, with a difference of 0.
                    if (((decimal)txtSoTienKhachDua.EditValue) >= ((decimal)txtTongSoTien.EditValue))
                    {
                        lblTienThua.Text = "Tiền thừa";
                        txtSoTienTraLai.EditValue = ((decimal)txtSoTienKhachDua.EditValue) - ((decimal)txtTongSoTien.EditValue);

                    }
                    else
                    {
                        lblTienThua.Text = "Tiền thiếu ";
                        txtSoTienTraLai.EditValue = ((decimal)txtTongSoTien.EditValue) - ((decimal)txtSoTienKhachDua.EditValue);
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #region khi khách nhập tiền


        /// <summary>
        /// Does the same change or shortfall calculation as the total handler, but runs when the
        /// customer's amount changes. It also colours the result field: SkyBlue when change is due,
        /// LightSalmon when money is still owed.
        /// </summary>
        private void txtSoTienKhachDua_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if ((txtSoTienKhachDua.EditValue is decimal) && (txtTongSoTien.EditValue is decimal))
                {
                    if (((decimal)txtSoTienKhachDua.EditValue) >= ((decimal)txtTongSoTien.EditValue))
                    {
                        lblTienThua.Text = "Tiền thừa";
                        txtSoTienTraLai.EditValue = ((decimal)txtSoTienKhachDua.EditValue) - ((decimal)txtTongSoTien.EditValue);
                        txtSoTienTraLai.BackColor = System.Drawing.Color.SkyBlue;
                    }
                    else
                    {
                        lblTienThua.Text = "Tiền thiếu ";
                        txtSoTienTraLai.EditValue = ((decimal)txtTongSoTien.EditValue) - ((decimal)txtSoTienKhachDua.EditValue);
                        txtSoTienTraLai.BackColor = System.Drawing.Color.LightSalmon;
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
        #endregion

        #region in

        /// <summary>
        /// Opens the preview form on the current grid data source. It uses Show, not ShowDialog, so
        /// the invoice form stays usable while the preview is open.
        /// </summary>
        private void btnThongKe_Click(object sender, EventArgs e)
        {
            try
            {
                FrmEditHoaDonBanLe_MInvoice frmPre = new FrmEditHoaDonBanLe_MInvoice(_GridDataSouce);
                frmPre.Show();
            }
            catch (Exception ex)
            {

                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        #endregion
        #region các sự kiện lọc doi tuong collectionbox
        /// <summary>
        /// Pressing Enter (character 13) in the customer box sends a Tab keystroke, which moves
        /// focus to the next control in tab order.
        /// </summary>
        private void cmbDoiTuong_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                SendKeys.Send("{TAB}");
            }
        }

        #endregion
        /// <summary>
        /// Runs when the warehouse changes. A non-empty warehouse that differs from the saved
        /// default becomes the new default and is written to the settings file; an unchanged value
        /// causes no file write. The voucher number is then regenerated for the invoice document
        /// type.
        /// </summary>
        private void cmbKho_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                #region đặt lại kho mặc định hiện tại

                if (cmbKho.EditValue is Guid && (Guid)cmbKho.EditValue != Guid.Empty && (Guid)cmbKho.EditValue != GeneralLibs.LocalSettings.HeThong.KhoID)
                {
                    GeneralLibs.LocalSettings.HeThong.KhoID = (Guid)cmbKho.EditValue;
                    GeneralLibs.LocalSettings.HeThong.Save2File();
                }
                // A cleared combo is set to Guid.Empty so that the Guid cast in the lookup below
                // receives a value.
                if (cmbKho.Text == "" && cmbKho.EditValue == null) cmbKho.EditValue = Guid.Empty;

                // objKho is null for Guid.Empty or for an ID that is not in the warehouse list;
                // the numbering branch below handles that case.
                Lists.Kho objKho = Lists.DanhMucKho.Instance.GetByID((Guid)cmbKho.EditValue);

                #region gán so chung tu
                // For the current store, the branch depends on a fixed marker in the store name.
                // When the marker is there and a warehouse is known, numbering uses the overload
                // that also takes the warehouse code followed by "BL". In all other cases the
                // shorter overload is used.
                Lists.Store currentStore = Lists.DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID);

                // ToUpper makes the marker check ignore case.
                if (currentStore.Ten.ToUpper().Contains("VALRAREL"))
                {
                    if (objKho != null)
                        txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(((Lists.DoiTuong)Lists.DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe")).ID, objKho.Ma + "BL", 7, true);//sinh số chứng từ
                    else
                        txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(((Lists.DoiTuong)Lists.DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe")).ID, true);//sinh số chứng từ
                }
                else
                {
                    txtSo.Text = GenerateSoChungTuFromConfigInCauHinhKhac(((Lists.DoiTuong)Lists.DanhMucLoaiChungTu.Instance.GetByMa("HoaDonBanLe")).ID, true);//sinh số chứng từ
                }

                #endregion

                #endregion
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Shortcut to lower a quantity. It finds the item by the code in cmbMaHang, or by the code
        /// in txtMaHang when CheckStoreName matches. It then walks the lines of the first dependent
        /// voucher. At the first line for that item it returns, whether or not anything changed, so
        /// only the first of any duplicate lines is affected.
        /// </summary>
        private void TruSoLuongBangPhimTat()
        {

            Lists.VatTuHangHoa vattu = Lists.DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);
            if (Lists.DanhMucStore.CheckStoreName("THENAME"))
            {
                vattu = Lists.DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(txtMaHang.Text);
            }
            if (vattu != null)
            {
                if (_ChungTu != null)
                {
                    foreach (Vouchers.KhoanMucChungTu khoanmuc in _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc)
                    {
                        if (khoanmuc.VatTuHangHoa1ID == vattu.ID)
                        {
                            #region trừ số lượng đi
                            // The quantity is lowered only while it is above 1: 3 becomes 2, 2
                            // becomes 1, and 1 stays at 1. Removing a line is left to the delete
                            // shortcut.
                            if (khoanmuc.Value1 > 1)//trừ khi còn hàng
                            {
                                khoanmuc.Value1 -= 1;
                                // Updates the marker on the stock label. If the text already
                                // contains "SL", any "SL+" becomes "SL-", so "SL+ | abc" turns
                                // into "SL- | abc". Otherwise "SL- | " is put in front of the
                                // current text.
                                if (lblThongTinTonKho.Text.Contains("SL"))
                                    lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL+", "SL-");
                                else
                                    if (!lblThongTinTonKho.Text.Contains("SL-"))
                                        lblThongTinTonKho.Text = string.Format("SL- | {0}", lblThongTinTonKho.Text);
                            }
                            return;
                            #endregion
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Key handler for the goods-code combo. It only acts while the form is modifying or
        /// creating a voucher. A warehouse and a tax rate must both be chosen before any key is
        /// handled, shortcuts included. Configured shortcut characters are checked before Enter.
        /// Every path, including the early returns, ends in the finally block that reselects
        /// cmbMaHang.
        /// </summary>
        private void cmbMaHang_KeyPress(object sender, KeyPressEventArgs e)
        {

            try
            {

                if (_EditState == GeneralLibs.EditState.Modifying || _EditState == GeneralLibs.EditState.CreatingNew)//nếu chế độ đang là chỉnh sửa hoặc thêm
                {
                    if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
                    {
                        FrmWarning.Show("Thông báo", "Chưa chọn kho.");
                        return;
                    }
                    // The Guid cast is only reached when EditValue is not null, so the tax-rate
                    // combo must hold a Guid whenever it has a value.
                    if (cmbThueSuat.EditValue == null || (Guid)cmbThueSuat.EditValue == Guid.Empty)
                    {
                        FrmWarning.Show("Thông báo", "Chưa chọn thuế suất");
                        cmbThueSuat.Focus();
                        return;
                    }
                    // Each shortcut runs its helper and returns at once, so a shortcut character
                    // is never also treated as part of a code.
                    if ((e.KeyChar == GeneralLibs.Config.PhimTatTangSoLuongDamBanLe) ||
                        (e.KeyChar == GeneralLibs.Config.PhimTatGiamSoLuongDamBanLe) ||
                        (e.KeyChar == GeneralLibs.Config.PhimTatXoaDamBanLe) ||
                        (e.KeyChar == GeneralLibs.Config.PhimTatTaoHoaDonMoi) ||
                        (e.KeyChar == GeneralLibs.Config.PhimTatInHoaDon))
                    {
                        if (e.KeyChar == GeneralLibs.Config.PhimTatTangSoLuongDamBanLe)
                        {
                            TangSoLuongBangPhimTat();
                            return;
                        }
                        if (e.KeyChar == GeneralLibs.Config.PhimTatGiamSoLuongDamBanLe)
                        {
                            TruSoLuongBangPhimTat();
                            return;
                        }
                        if (e.KeyChar == GeneralLibs.Config.PhimTatXoaDamBanLe)
                        {
                            XoaDongHienTaiBangPhimTat();
                            return;
                        }
                        if (e.KeyChar == GeneralLibs.Config.PhimTatTaoHoaDonMoi)
                        {
                            TaoHoaDonMoiBangPhimTat();
                            return;
                        }
                        if (e.KeyChar == GeneralLibs.Config.PhimTatInHoaDon)
                        {
                            InVoucherPhieuNapKho();
                            return;
                        }

                    }
                    else if (e.KeyChar == '\r')//nếu ấn phím enter
                    {
                        // Enter: looks up the text typed in cmbMaHang among goods currently in
                        // use.
                        Lists.VatTuHangHoa objDanhMuc = Lists.DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(cmbMaHang.Text);

                        #region nếu tìm thấy danh mục


                        if (objDanhMuc != null && _ChungTu != null)
                        {
                            // Finds existing lines for the item by filtering the line table on its
                            // ID in quotes. On a match, 1 is added to Value1 of the first matching
                            // row, and a non-decimal value such as DBNull counts as 0: DBNull
                            // becomes 1, and 2 becomes 3. The label marker then changes from "SL-"
                            // to "SL+", or "SL+ | " is put in front.
                            DataRow[] dts = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Select("VatTuHangHoa1ID = '" + objDanhMuc.ID + "'");
                            if (dts.Length > 0)
                            {
                                if (!(dts[0]["Value1"] is decimal)) dts[0]["Value1"] = 0;
                                dts[0]["Value1"] = ((decimal)dts[0]["Value1"]) + 1;

                                #region hiển thị lên nhãn thông tin tồn kho
                                if (lblThongTinTonKho.Text.Contains("SL"))
                                    lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL-", "SL+");
                                else
                                    if (!lblThongTinTonKho.Text.Contains("SL+"))
                                        lblThongTinTonKho.Text = string.Format("SL+ | {0}", lblThongTinTonKho.Text);
                                #endregion



                                return;
                            }


                            // No line exists yet, so a new one is created. The item ID is set and
                            // the quantity defaults to 1 when it converts to 0, and only then is
                            // the line added to the list.
                            Vouchers.KhoanMucChungTu objKhoanMuc = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.CreateNew();
                            objKhoanMuc.VatTuHangHoa1ID = ((Lists.DoiTuong)objDanhMuc).ID;

                            #region gán số lượng mặc định là 1
                            if (GeneralLibs.CommonLib.convertInt(objKhoanMuc.Value1) == 0) objKhoanMuc.Value1 = 1;
                            #endregion
                            _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.Add(objKhoanMuc);

                        }
                        #endregion

                        #region khi mã hàng không có trong danh mục
                        else
                            if (objDanhMuc == null)
                            {


                                // Outside the marked store, an unknown code only shows a message
                                // and refocuses the code input. In the marked store, when
                                // configuration allows it, the user is offered a quick-create
                                // dialog filled in with the typed code. On OK the new item's ID
                                // goes into cmbMaHang.EditValue, which raises
                                // cmbMaHang_EditValueChanged; no invoice line is added. Cancelling
                                // the dialog sends Tab.
                                Lists.Store curStore = Lists.DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID);
                                if (!curStore.Ten.ToUpper().Contains("VALRAREL"))
                                {
                                    MessageBox.Show("Hàng hóa chưa có trong danh mục.");
                                    cmbMaHang.Focus();
                                    cmbMaHang.Select();
                                    if (txtMaHang.Visible)
                                    {
                                        txtMaHang.Focus();
                                        txtMaHang.SelectAll();
                                    }
                                }
                                else
                                {
                                    #region nếu được phép thêm hàng có hay không có trong danh mục đang cho phép
                                    if (GeneralLibs.Config.DuocPhepTaoHangMoiBanLe == GeneralLibs.DuocPhepTaoMoiHangHoaTrongManHinhBanLeHayKhong.DuocPhep)
                                    {
                                        if (MessageBox.Show("Hàng hóa chưa có trong danh mục.\n Bạn có muốn nhập hàng hóa mới", "Thông báo",
                                                        MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
                                        {

                                            FrmEditHangHoa_RutGonChoBanLe frmEditDanhMuc_RutGonChoBanLe = new FrmEditHangHoa_RutGonChoBanLe(cmbMaHang.Text, "Nhập tên hàng hóa vào đây");

                                            if (frmEditDanhMuc_RutGonChoBanLe.ShowDialog() == DialogResult.OK)
                                            {
                                                Lists.VatTuHangHoa objAdd = (Lists.VatTuHangHoa)frmEditDanhMuc_RutGonChoBanLe.DoiTuong;
                                                cmbMaHang.EditValue = objAdd.ID;
                                            }
                                            else
                                            {
                                                SendKeys.Send("{TAB}");
                                            }
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("Hàng hóa chưa có trong danh mục.");
                                        cmbMaHang.Focus();
                                        cmbMaHang.Select();
                                        if (txtMaHang.Visible)
                                        {
                                            txtMaHang.Focus();
                                            txtMaHang.SelectAll();
                                        }
                                    }
                                    #endregion
                                }

                            }
                        #endregion
                        // Reselects the code box after handling Enter; the finally block selects
                        // it again on every path.
                        cmbMaHang.Select();

                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                cmbMaHang.Select();
            }
        }

        /// <summary>
        /// Runs when the combo value becomes a Guid that is not in the goods catalogue: it shows a
        /// warning and may focus txtMaHang. Focus always ends on cmbMaHang, because the last two
        /// calls run whatever happened before them.
        /// </summary>
        private void cmbMaHang_EditValueChanged(object sender, EventArgs e)
        {
            try
            {

                if (cmbMaHang.EditValue is Guid)
                {
                    Lists.VatTuHangHoa objDanhMuc = Lists.DanhMucVatTuHangHoa.Instance.GetByID((Guid)cmbMaHang.EditValue);
                    if (objDanhMuc == null)
                    {
                        MessageBox.Show("Hàng hóa chưa có trong danh mục");
                        cmbMaHang.Focus();
                        cmbMaHang.Select();
                        if (txtMaHang.Visible)
                        {
                            txtMaHang.Focus();
                            txtMaHang.SelectAll();
                        }
                    }
                }
                cmbMaHang.Focus();
                cmbMaHang.Select();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Does the same Enter and shortcut handling as cmbMaHang_KeyPress, but takes the key as an
        /// int and reads the code from txtMaHang. It also moves the grid focus to an existing line
        /// that has been incremented, and returns focus to txtMaHang with its text selected, ready
        /// for the next scan. There is no finally block here, so refocusing is done on each path
        /// separately.
        /// </summary>
        private void ChooseHangHoaByEnterKey(int KeyChar)
        {

            try
            {

                if (_EditState == GeneralLibs.EditState.Modifying || _EditState == GeneralLibs.EditState.CreatingNew)//nếu chế độ đang là chỉnh sửa hoặc thêm
                {
                    if (!(cmbKho.EditValue is Guid) || (Guid)cmbKho.EditValue == Guid.Empty)
                    {
                        FrmWarning.Show("Thông báo", "Chưa chọn kho.");
                        return;
                    }
                    if (cmbThueSuat.EditValue == null || (Guid)cmbThueSuat.EditValue == Guid.Empty)
                    {
                        FrmWarning.Show("Thông báo", "Chưa chọn thuế suất");
                        cmbThueSuat.Focus();
                        return;
                    }
                    if ((KeyChar == GeneralLibs.Config.PhimTatTangSoLuongDamBanLe) ||
                        (KeyChar == GeneralLibs.Config.PhimTatGiamSoLuongDamBanLe) ||
                        (KeyChar == GeneralLibs.Config.PhimTatXoaDamBanLe) ||
                        (KeyChar == GeneralLibs.Config.PhimTatTaoHoaDonMoi) ||
                        (KeyChar == GeneralLibs.Config.PhimTatInHoaDon))
                    {
                        if (KeyChar == GeneralLibs.Config.PhimTatTangSoLuongDamBanLe)
                        {
                            TangSoLuongBangPhimTat();
                            return;
                        }
                        if (KeyChar == GeneralLibs.Config.PhimTatGiamSoLuongDamBanLe)
                        {
                            TruSoLuongBangPhimTat();
                            return;
                        }
                        if (KeyChar == GeneralLibs.Config.PhimTatXoaDamBanLe)
                        {
                            XoaDongHienTaiBangPhimTat();
                            return;
                        }
                        if (KeyChar == GeneralLibs.Config.PhimTatTaoHoaDonMoi)
                        {
                            TaoHoaDonMoiBangPhimTat();
                            return;
                        }
                        if (KeyChar == GeneralLibs.Config.PhimTatInHoaDon)
                        {
                            InVoucherPhieuNapKho();
                            return;
                        }

                    }
                    else if (KeyChar == 13)//nếu ấn phím enter
                    {
                        Lists.VatTuHangHoa objDanhMuc = Lists.DanhMucVatTuHangHoa.GetByMaInHangHoaDangSuDung(txtMaHang.Text);

                        #region nếu tìm thấy danh mục


                        if (objDanhMuc != null && _ChungTu != null)
                        {
                            DataRow[] dts = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Select("VatTuHangHoa1ID = '" + objDanhMuc.ID + "'");
                            // rowIndex stays -1 when nothing matched: dts[0] then throws, the
                            // empty catch swallows it, and the grid focus step below is skipped.
                            int rowIndex = -1;
                            try
                            {
                                rowIndex = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.DataTable.Rows.IndexOf(dts[0]);
                            }
                            catch (Exception)
                            {

                            }
                            // Adds 1 to the existing line in the same way as the combo handler: a
                            // non-decimal Value1 counts as 0 before the increment.
                            if (dts.Length > 0)
                            {
                                if (!(dts[0]["Value1"] is decimal)) dts[0]["Value1"] = 0;
                                dts[0]["Value1"] = ((decimal)dts[0]["Value1"]) + 1;

                                if (rowIndex > -1)
                                {
                                    // Converts the row's index in the data table into a grid row
                                    // handle and focuses that row, so the cashier can see which
                                    // line grew.
                                    customGridKhoanMuc.gridViewKhoanMuc.FocusedRowHandle = customGridKhoanMuc.gridViewKhoanMuc.GetRowHandle(rowIndex);
                                    cmbMaHang.Focus();
                                    cmbMaHang.Select();
                                    if (txtMaHang.Visible)
                                    {
                                        txtMaHang.Focus();
                                        txtMaHang.SelectAll();
                                    }
                                }

                                #region hiển thị lên nhãn thông tin tồn kho
                                // Marker update: any "SL-" becomes "SL+". When the label has no
                                // "SL" yet, "SL+ | " is put in front of it.
                                if (lblThongTinTonKho.Text.Contains("SL"))
                                {
                                    lblThongTinTonKho.Text = lblThongTinTonKho.Text.Replace("SL-", "SL+");
                                }
                                else
                                    if (!lblThongTinTonKho.Text.Contains("SL+"))
                                        lblThongTinTonKho.Text = string.Format("SL+ | {0}", lblThongTinTonKho.Text);
                                #endregion



                                return;
                            }


                            // Adds a new line for an item that is not on the invoice yet, with
                            // quantity 1 when it converts to 0, and then returns focus to the code
                            // input.
                            Vouchers.KhoanMucChungTu objKhoanMuc = _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.CreateNew();
                            objKhoanMuc.VatTuHangHoa1ID = ((Lists.DoiTuong)objDanhMuc).ID;

                            #region gán số lượng mặc định là 1
                            if (GeneralLibs.CommonLib.convertInt(objKhoanMuc.Value1) == 0) objKhoanMuc.Value1 = 1;
                            #endregion
                            _ChungTu.DanhSachChungTuPhuThuoc[0].DanhSachKhoanMuc.Add(objKhoanMuc);

                            cmbMaHang.Focus();
                            cmbMaHang.Select();
                            if (txtMaHang.Visible)
                            {
                                txtMaHang.Focus();
                                txtMaHang.SelectAll();
                            }

                        }
                        #endregion

                        #region khi mã hàng không có trong danh mục
                        else
                            if (objDanhMuc == null)
                            {


                                // An unknown code is handled as in the combo handler. The
                                // difference is on OK in the quick-create dialog: here the new
                                // code is written back into txtMaHang.
                                Lists.Store curStore = Lists.DanhMucStore.Instance.GetByStoreID(GeneralLibs.Config.StoreID);
                                if (!curStore.Ten.ToUpper().Contains("VALRAREL"))
                                {
                                    MessageBox.Show("Hàng hóa chưa có trong danh mục.");
                                    cmbMaHang.Focus();
                                    cmbMaHang.Select();
                                    if (txtMaHang.Visible)
                                    {
                                        txtMaHang.Focus();
                                        txtMaHang.SelectAll();
                                    }
                                }
                                else
                                {
                                    #region nếu được phép thêm hàng có hay không có trong danh mục đang cho phép
                                    if (GeneralLibs.Config.DuocPhepTaoHangMoiBanLe == GeneralLibs.DuocPhepTaoMoiHangHoaTrongManHinhBanLeHayKhong.DuocPhep)
                                    {
                                        if (MessageBox.Show("Hàng hóa chưa có trong danh mục.\n Bạn có muốn nhập hàng hóa mới", "Thông báo",
                                                        MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
                                        {

                                            // The quick-create dialog is filled in with the code
                                            // from txtMaHang, not from cmbMaHang.
                                            FrmEditHangHoa_RutGonChoBanLe frmEditDanhMuc_RutGonChoBanLe = new FrmEditHangHoa_RutGonChoBanLe(txtMaHang.Text, "Nhập tên hàng hóa vào đây");

                                            if (frmEditDanhMuc_RutGonChoBanLe.ShowDialog() == DialogResult.OK)
                                            {
                                                Lists.VatTuHangHoa objAdd = (Lists.VatTuHangHoa)frmEditDanhMuc_RutGonChoBanLe.DoiTuong;
                                                // Here the new code is put in the code box, so the
                                                // next Enter adds the line.
                                                txtMaHang.Text = objAdd.Ma;
                                            }
                                            else
                                            {
                                                SendKeys.Send("{TAB}");
                                            }
                                        }
                                        cmbMaHang.Focus();
                                        cmbMaHang.Select();
                                        if (txtMaHang.Visible)
                                        {
                                            txtMaHang.Focus();
                                            txtMaHang.SelectAll();
                                        }
                                    }
                                    else
                                    {
                                        MessageBox.Show("Hàng hóa chưa có trong danh mục.");
                                        cmbMaHang.Focus();
                                        cmbMaHang.Select();
                                        if (txtMaHang.Visible)
                                        {
                                            txtMaHang.Focus();
                                            txtMaHang.SelectAll();
                                        }
                                    }
                                    #endregion
                                }

                            }
                        #endregion
                        // Every Enter path that has not returned ends with the code input focused
                        // and its text selected.
                        cmbMaHang.Focus();
                        cmbMaHang.Select();
                        if (txtMaHang.Visible)
                        {
                            txtMaHang.Focus();
                            txtMaHang.SelectAll();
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
        /// Reloads the goods catalogue. The time is recorded first, so the 3-minute limit in
        /// btnReload_Click counts from the start of the attempt even if loading fails. Off the UI
        /// thread, the load is run on the UI thread through Invoke and blocks until it finishes. On
        /// the UI thread, a new worker thread does the load and this method returns at once. If
        /// either step throws, the method falls back to a blocking load with the progress form
        /// shown.
        /// </summary>
        private void ReloadDanhMuc()
        {
            #region Thực hiện reload dữ liệu vao grid
            try
            {
                _TimeReloadLatest = DateTime.Now;//luu lai thời điểm reload gần nhất 

                if (this.InvokeRequired)
                {
                    #region khi không thể truy cập vào thread để sửa dữ liệu
                    this.Invoke(new MethodInvoker(delegate()
                    {
                        Lists.DanhMucVatTuHangHoa.Instance.LoadFromDB();//Load danh mục
                    }));
                    #endregion
                }
                else
                {
                    #region tạo thread mới và load lại danh mục
                    System.Threading.Thread workerThread = new System.Threading.Thread(Lists.DanhMucVatTuHangHoa.Instance.LoadFromDB);
                    workerThread.Start();
                    #endregion
                }
            }
            catch (Exception)
            {
                FrmProgressBar.StartShowProgress();
                Lists.DanhMucVatTuHangHoa.Instance.LoadFromDB();//Load danh mục
            }
            finally
            {
                // FinishShowProgress runs on every path, including the two paths where the
                // progress form was never started.
                FrmProgressBar.FinishShowProgress();
            }
            #endregion
        }

        private void btnReload_Click(object sender, EventArgs e)
        {
            try
            {
                // Limits reloads to one every 3 minutes: 2.5 minutes after the last reload the
                // call returns without loading, and at 3 minutes or later it reloads.
                if ((DateTime.Now - _TimeReloadLatest).TotalMinutes < 3) return;
                ReloadDanhMuc();

                
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Timer-driven reload. It only runs while a voucher is being edited or created, and it
        /// goes through btnReload_Click, so the 3-minute limit still applies.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {


            try
            {
                if (_EditState == GeneralLibs.EditState.Modifying || _EditState == GeneralLibs.EditState.CreatingNew)//nếu chế độ đang là chỉnh sửa hoặc thêm
                {
                    btnReload_Click(null, null);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Refreshes the promotion label. After the first tick the interval is set to 60000 ms, so
        /// later ticks come once a minute. Promotion programmes are scanned in catalogue order, and
        /// within each the rows of its participant list. The first row whose participant ID equals
        /// the chosen customer, inside the programme's time window, becomes the active programme
        /// and ends both loops. Each row that does not match sets the field to null.
        /// </summary>
        private void timerKhuyenMai_Tick(object sender, EventArgs e)
        {
            try
            {
                timerKhuyenMai.Interval = 60000;
                DateTime now = GeneralLibs.CommonLib.GetSystemDateTime();

                foreach (KhuyenMai.ChuongTrinhKhuyenMai chuongTrinhKhuyenMai in KhuyenMai.DanhMucChuongTrinhKhuyenMai.Instance)
                {
                    bool active = false;
                    KhuyenMai.DanhMucDoiTuongKhuyenMai danhMucDTKM = KhuyenMai.DanhMucDoiTuongKhuyenMai.GetByChuongTrinhKhuyenMaiID(chuongTrinhKhuyenMai.ID);
                    foreach (DataRow rowDoiTuong in danhMucDTKM.DataTable.Rows)
                    {
                        // The cast assumes DoiTuongNghiepVuID always holds a Guid; a DBNull would
                        // throw, and the error goes to the notifier.
                        Guid doiTuongID = (Guid)rowDoiTuong["DoiTuongNghiepVuID"];
                        // The window includes its start and excludes its end: a programme whose
                        // NgayKetThuc equals now is already inactive.
                        if (rowDoiTuong != null && cmbDoiTuong.EditValue != null
                            && (doiTuongID == ((Guid)cmbDoiTuong.EditValue))
                            && chuongTrinhKhuyenMai.NgayBatDau <= now
                            && now < chuongTrinhKhuyenMai.NgayKetThuc)
                        {
                            _ActiveChuongTrinhKhuyenMai = chuongTrinhKhuyenMai;
                            active = true;
                            break;
                        }
                        else
                            _ActiveChuongTrinhKhuyenMai = null;
                    }
                    if (active)
                        break;
                }

                // The label is shown only while editing, with an active programme and a chosen
                // customer. If GetByIDs finds no entry, the label is shown with empty text. In
                // every other case it is hidden.
                if (_ActiveChuongTrinhKhuyenMai != null
                    && (_EditState == GeneralLibs.EditState.Modifying || _EditState == GeneralLibs.EditState.CreatingNew))
                {
                    KhuyenMai.DoiTuongKhuyenMai doiTuongKM = null;
                    if (!(cmbDoiTuong.EditValue is Guid) || (Guid)cmbDoiTuong.EditValue == Guid.Empty)
                    {
                        if (lblKhuyenMai.Visible)
                            lblKhuyenMai.Visible = false;
                    }
                    else
                    {
                        doiTuongKM = KhuyenMai.DanhMucDoiTuongKhuyenMai.Instance.GetByIDs(_ActiveChuongTrinhKhuyenMai.ID, (Guid)cmbDoiTuong.EditValue);

                        if (doiTuongKM != null)
                        {
                            lblKhuyenMai.Text = string.Format("{0} đang tham gia chương trình khuyến mại: {1}. Thời gian từ {2} đến {3}",
                                                            doiTuongKM.DoiTuongNghiepVu.Ten,
                                                            _ActiveChuongTrinhKhuyenMai.Ma,
                                                            _ActiveChuongTrinhKhuyenMai.NgayBatDau,
                                                            _ActiveChuongTrinhKhuyenMai.NgayKetThuc);
                        }
                        else
                            lblKhuyenMai.Text = "";
                        if (!lblKhuyenMai.Visible)
                            lblKhuyenMai.Visible = true;
                    }
                }
                else if (lblKhuyenMai.Visible)
                    lblKhuyenMai.Visible = false;
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Re-evaluates the promotion as soon as the customer changes, instead of waiting up to a
        /// minute for the next tick.
        /// </summary>
        private void cmbDoiTuong_EditValueChanged(object sender, EventArgs e)
        {
            timerKhuyenMai_Tick(null, null);
        }

        /// <summary>
        /// Recomputes cost prices for the voucher's lines, showing progress while it runs. Only
        /// lines whose DataRow is not Unchanged, meaning added or modified rows, get a new Value2
        /// from GetGiaVon. GetGiaVon receives the item, the chosen warehouse, the form date and the
        /// line quantity.
        /// </summary>
        private void btnTinhGiaXuatKho_Click(object sender, EventArgs e)
        {
            try
            {
                FrmProgressBar.StartShowProgress();
                FrmProgressBar.Status = "Đang tính giá vốn hàng xuất kho";
                Lists.ThoiDiemKhoaSo thoiDiemKhoaSoGanNhat = Lists.DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoGanNhat(dateNgay.DateTime);
                try
                {
                    int solanTinh = 0;
                    foreach (Vouchers.KhoanMucChungTu khoanmuc in _ChungTu.DanhSachKhoanMuc)
                    {
                        if (khoanmuc.DataRow.RowState != DataRowState.Unchanged)//tức chỉ tính lại giá xuất kho cho những khoản mục mới
                        {
                            // The Guid cast needs a warehouse to be chosen. Without one the cast
                            // throws, and the error is wrapped and passed to the outer catch.
                            khoanmuc.Value2 = Lists.TonKho.GetGiaVon(khoanmuc.VatTuHangHoa1ID, (Guid)cmbKho.EditValue, dateNgay.DateTime, khoanmuc.Value1);
                        }
                        // The counter counts every line, including skipped ones, so with 10 lines
                        // the status reads "Đã tính 3/10" after the third line whether it was
                        // recomputed or not.
                        solanTinh += 1;
                        FrmProgressBar.Status = string.Format("Đã tính {0}/{1}", solanTinh, _ChungTu.DanhSachKhoanMuc.Count);
                    }
                }
                catch (SqlException ex)
                {
                    // SQL errors from the cost lookup are turned into CustomException. Other
                    // errors are rewrapped with their message only, and all of them reach the
                    // outer catch.
                    throw new GeneralLibs.CustomException(GeneralLibs.CustomException.GetSqlExceptionMessage(ex));
                }
                catch (Exception ex)
                {
                    if (ex is GeneralLibs.CustomException) throw ex;
                    throw new Exception(ex.Message);
                }
                // On an error this line is skipped; the catch below closes the progress bar and
                // shows the message through FrmExceptionNotifier.
                FrmProgressBar.FinishShowProgress();
            }
            catch (Exception ex)
            {
                FrmProgressBar.FinishShowProgress();
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }
    }
}
