/*
 * Handles two actions on the order edit form: removing the payment receipt for the order, and
 * filling the patient fields from a scanned card code. Receipt removal depends on a local setting:
 * with KhongDuocPhep it finds the voucher linked to the order, deletes it, then clears the paid
 * flag; otherwise it only clears the paid flag and ThuNgan2ID on the order. The card reader splits
 * the text on '|' and picks one of two field layouts. Both actions use shared form state:
 * ucPhieuInfo1._PhieuClinic, the paid checkbox and its two buttons, and _EditState.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using GeneralLibs;

using DevExpress.XtraCharts;
using ListForms._raldeDor;

namespace ClinicManagement
{
    public partial class FrmEditPhieuChiDinh_V2 : BasicForm.FrmBaseEditClinic
    {
        private void btnXoaPhieuThu_Click(object sender, EventArgs e)
        {
            try
            {
                // An order without an ID has never been stored, so the click does nothing.
                if (ucPhieuInfo1._PhieuClinic.ID != Guid.Empty)
                {
                    if (LocalSettings.DuocPhepSuDungPhieuThuKhiDangKy == DuocPhepSuDungPhieuThuKhiĐKHayKhong.KhongDuocPhep)
                    {
                        Vouchers.DanhSachChungTu list = new Vouchers.DanhSachChungTu();
                        // Loads the vouchers that point to this order through Clinic_PhieuID; only
                        // the first one found is removed.
                        list.LoadOneFromDBBRefData("Clinic_PhieuID", ucPhieuInfo1._PhieuClinic.ID);
                        Vouchers.ChungTu ct = null;
                        if (list.Count > 0) ct = list[0];
                        if (ct != null)
                        {
                            if (MessageBox.Show("Bạn có chắc chắn muốn xóa phiếu thu?", "Xác nhận", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                // The order code is added to the description and saved first, so
                                // the stored voucher carries that note before it is deleted.
                                ct.DienGiai += string.Format(" - xóa trực tiếp trong PCĐ {0}", ucPhieuInfo1.txtMa.Text);
                                ct.Update2DB();
                                ct.DeleteFromDB();
                                // The receipt is already deleted here, so the form shows the
                                // order unpaid before the order is saved; if that save fails, the
                                // error is shown and a later save of the form stores it unpaid.
                                try
                                {
                                    ucPhieuInfo1._PhieuClinic.DaThuTien = false;
                                    ucPhieuInfo1.chkDaThuTien.Text = string.Format("Đã thu tiền");
                                    // The chained assignment unchecks the box and disables the
                                    // delete button with the same false. The generate button is
                                    // then set to the opposite, which keeps the two buttons
                                    // mutually exclusive.
                                    this.btnXoaPhieuThu.Enabled = ucPhieuInfo1.chkDaThuTien.Checked = false;
                                    this.btnSinhPhieuThu.Enabled = !ucPhieuInfo1.chkDaThuTien.Checked;
                                    ucPhieuInfo1._PhieuClinic.UpdateToDB();
                                }
                                catch (Exception ex) { BasicForms.FrmExceptionNotifier.ShowAndLog(ex); }
                            }
                        }
                    }
                    else
                    {
                        // No voucher is touched here. The save runs before the buttons change, so
                        // if it throws, the outer catch reports it and the buttons stay as they
                        // were.
                        ucPhieuInfo1._PhieuClinic.DaThuTien = false;
                        ucPhieuInfo1._PhieuClinic.ThuNgan2ID = Guid.Empty;
                        ucPhieuInfo1._PhieuClinic.UpdateToDB();
                        this.btnXoaPhieuThu.Enabled = ucPhieuInfo1.chkDaThuTien.Checked = false;
                        this.btnSinhPhieuThu.Enabled = !ucPhieuInfo1.chkDaThuTien.Checked;
                    }
                }
            }
            catch (Exception ex) { BasicForms.FrmExceptionNotifier.ShowAndLog(ex); }
        }

        private void label4_Click(object sender, EventArgs e)
        {

        }

        private void ctrl_grid5_1_3_0_Click(object sender, EventArgs e)
        {

        }

        private void xtraTabPage2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void ctrl_grid5_2_3_0_Click(object sender, EventArgs e)
        {

        }

        private void btnReadInfo_Click(object sender, EventArgs e)
        {
            // Empty or whitespace-only input returns without a message.
            if (txtQRCodeBHYT.Text.Trim() == "") return;
            try
            {
                string qrcode = txtQRCodeBHYT.Text;
                string maBHYT = "";
                string hoTen = "";
                string ngaysinh = "";
                string gioitinh = "";
                string diachi = "";
                string cccd = "";
                DateTime dt = DateTime.MinValue;

                // A code ending in "|$" uses the insurance layout: number, hex-encoded name, birth
                // date, gender code and hex-encoded address. The birth date is ddMMyyyy, so
                // "05031990" gives day 5, month 3, year 1990.
                string[] ss = qrcode.Split('|');
                if (qrcode.Trim().EndsWith("|$"))
                {
                    maBHYT = ss[0];
                    hoTen = CommonLib.HextoString(ss[1]);
                    ngaysinh = ss[2];
                    int day = int.Parse(ngaysinh.Substring(0, 2));
                    int month = int.Parse(ngaysinh.Substring(2, 2));
                    int year = int.Parse(ngaysinh.Substring(4, 4));
                    dt = new DateTime(year, month, day);
                    gioitinh = ss[3];
                    // Gender codes other than 1 or 2 are kept exactly as read.
                    if (gioitinh.Trim() == "1") gioitinh = "Nam";
                    else if (gioitinh.Trim() == "2") gioitinh = "Nữ";
                    diachi = "";
                    try
                    {
                        diachi = CommonLib.HextoString(ss[4]);
                    }
                    catch (Exception)
                    {
                        // If decoding field 4 throws, the sixteenth field is decoded instead; a
                        // failure there goes to the outer catch.
                        diachi = CommonLib.HextoString(ss[15]);
                    }
                }
                else
                {
                    // Otherwise the ID card layout is used: ID number, plain-text name in field 2,
                    // birth date in field 3 (same ddMMyyyy form), gender text in field 4 and
                    // address in field 5. Field 1 is not read, and any gender other than "Nam"
                    // becomes "Nữ".
                    cccd = ss[0];
                    hoTen = ss[2];
                    ngaysinh = ss[3];
                    int day = int.Parse(ngaysinh.Substring(0, 2));
                    int month = int.Parse(ngaysinh.Substring(2, 2));
                    int year = int.Parse(ngaysinh.Substring(4, 4));
                    dt = new DateTime(year, month, day);
                    if (ss[4] == "Nam") gioitinh = "Nam";
                    else gioitinh = "Nữ";
                    diachi = ss[5];
                }
                // An insurance card's number replaces the one shown, before the edit-mode prompt;
                // an ID card has none and leaves it as it is.
                if (maBHYT != "") ucBenhNhanInfo1.txtSoTheBHYT.Text = maBHYT;
                // A new order is filled in directly, with the ID card number when the card has one.
                // An existing order asks first, and only then is the ID card number written.
                if (this._EditState == EditState.CreatingNew)
                {
                    ucBenhNhanInfo1.txtTen.Text = hoTen;
                    if (dt != DateTime.MinValue)
                        ucBenhNhanInfo1.dateNgaySinh.EditValue = dt;
                    ucBenhNhanInfo1.cmbGioiTinh.EditValue = gioitinh;
                    ucBenhNhanInfo1.txtDiaChi.Text = diachi;
                    if (cccd != "") ucBenhNhanInfo1.txtCCCD.Text = cccd;
                }
                else if (this._EditState == EditState.Modifying)
                {
                    if (MessageBox.Show("Phiếu này đang ở trạng thái sửa.\nBạn có muốn cập nhật lại: họ tên, tuổi, năm sinh, địa chỉ của bệnh nhân theo thông tin BHYT không?", "Thông báo", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        ucBenhNhanInfo1.txtTen.Text = hoTen;
                        if (dt != DateTime.MinValue)
                            ucBenhNhanInfo1.dateNgaySinh.EditValue = dt;
                        ucBenhNhanInfo1.cmbGioiTinh.EditValue = gioitinh;
                        ucBenhNhanInfo1.txtDiaChi.Text = diachi;
                        ucBenhNhanInfo1.txtCCCD.Text = cccd;
                    }
                }
            }catch(Exception)
            {
                // Too few fields, a bad date or bad hex all end here. Parsing finishes before any
                // field is written, so a failure leaves the form unchanged.
                MessageBox.Show("Lỗi khi đọc thẻ: không dịch được thông tin thẻ!");
            }
        }

        /// <summary>
        /// Designer components are released only on an explicit dispose, before the base form
        /// cleans up.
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
