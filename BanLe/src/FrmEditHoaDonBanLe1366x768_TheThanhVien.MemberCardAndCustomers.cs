/*
 * Runs the loyalty-customer and payment parts of a retail invoice form. The cashier finds or adds
 * a customer, that customer's points are loaded, and some of them can be spent toward the bill,
 * which recomputes the change or the amount still owed. _DiemTichLuy holds the selected customer's
 * points. The customer search and add handlers and the clear button set it, and the points-entry
 * handler reads it as the upper limit. Three payment-type checkboxes are kept mutually exclusive,
 * and a timer auto-saves a non-admin user's edits five minutes after saving. A button lists the
 * focused item's stock in the other warehouses, and a second timer runs a periodic points update.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CustomControls;
using Vouchers;
using GeneralLibs;
using System.Drawing;
using CustomSecurity;
using BasicForms;
using Lists;
using Excel = Microsoft.Office.Interop.Excel;
using DevExpress.XtraEditors.Repository;
using ListForms;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe1366x768_TheThanhVien : FrmBase
    {
        private void txtDiemTruThuong_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The limit check applies only while creating or modifying. In any other state an
                // amount above the balance is still used in the calculation below.
                if (CommonLib.ConvertToDecimal(txtDiemTruThuong.EditValue) > _DiemTichLuy && (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying))
                {
                    MessageBox.Show("Khách hàng này hiện có " + _DiemTichLuy.ToString("### ### ### ##0.##") + " điểm, bạn đang điền quá số điểm đó. Vui lòng điền lại");
                    // Clears both the value and the displayed text, then moves focus off the box
                    // and back onto it so the cashier re-enters the amount.
                    txtDiemTruThuong.EditValue = 0m;
                    txtDiemTruThuong.Text = "";
                    txtSoTienKhachDua.Focus();
                    txtDiemTruThuong.Focus();
                    return;
                }
                decimal TongSoTien = 0;
                decimal SoTienKhachDua = 0;
                decimal GiaTriDiemQuyDoi = 0;
                TongSoTien = CommonLib.ConvertToDecimal(txtTongSoTien.EditValue);
                SoTienKhachDua = CommonLib.ConvertToDecimal(txtSoTienKhachDua.EditValue);
                // Points turn into money at Config.SoTienDuoc1Diem each. With a rate of 1000,
                // spending 50 points is worth 50,000.
                GiaTriDiemQuyDoi = CommonLib.ConvertToDecimal(txtDiemTruThuong.EditValue) * Config.SoTienDuoc1Diem;
                // Example: total 300,000, cash 260,000 and points worth 50,000 give 310,000, which
                // is enough, so the change is 10,000 in blue. With cash of 200,000 the sum is
                // 250,000, so the shortfall is 50,000 in pink.
                if (SoTienKhachDua + GiaTriDiemQuyDoi >= TongSoTien)
                {
                    lblTienThua.Text = "Tiền thừa";
                    txtSoTienTraLai.EditValue = SoTienKhachDua + GiaTriDiemQuyDoi - TongSoTien;
                    txtSoTienTraLai.BackColor = Color.SkyBlue;
                }
                else
                {
                    lblTienThua.Text = "Tiền thiếu ";
                    txtSoTienTraLai.EditValue = TongSoTien - (SoTienKhachDua + GiaTriDiemQuyDoi);
                    txtSoTienTraLai.BackColor = Color.Pink;
                }
            }
            catch (Exception Ex)
            {
                FrmExceptionNotifier.ShowAndLog(Ex);
            }
        }
        private void chkTruDiem_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Points can be typed in only while the deduct-points box is ticked.
                txtDiemTruThuong.Properties.ReadOnly = chkTruDiem.Checked == false;
            }
            catch (Exception Ex)
            {
                FrmExceptionNotifier.Log(Ex);
            }
        }
        private void btnTimKH_Click(object sender, EventArgs e)
        {
            try
            {
                FrmDanhMucKhachHangTichDiem frmSearch = new FrmDanhMucKhachHangTichDiem(false);
                if (frmSearch.ShowDialog() == DialogResult.OK)
                {
                    DataRowView drSelected = frmSearch._RowSelected;
                    txtHoTenKH.EditValue = CommonLib.ConvertToString(drSelected["HoTen"]);
                    dateEditNgaySinh.EditValue = CommonLib.ConvertToDateTimeOrNull(drSelected["NgaySinh"]);
                    txtDiaChi.EditValue = CommonLib.ConvertToString(drSelected["DienThoai"]);
                    txtNhom.EditValue = CommonLib.ConvertToString(drSelected["Nhom"]);
                    // The row's ID value is the key passed to both points calls below.
                    string SDT = CommonLib.ConvertToString(drSelected["ID"]);
                    // Any points spending set up for the previous customer is reset, so it cannot
                    // be carried over to the new one.
                    chkTruDiem.Checked = false;
                    chkTangQua.Checked = false;
                    txtDiemTruThuong.EditValue = 0;
                    txtDiemTruThuong.Properties.ReadOnly = true;
                    // A failure in the points lookup is only logged, and the name, birth date and
                    // other fields already filled stay in place.
                    try
                    {
                        // Duplicates are removed first, so the total below is computed from the
                        // cleaned-up entries.
                        DanhMucTheoDoiDiem.XoaTheoDoiDiemDuplicate(SDT);
                        _DiemTichLuy = DanhMucTheoDoiDiem.TinhToanDiem(SDT);
                        lblDiemDaCo.Visible = true;
                        lblDiemDaCo.Text = "Đã tích được: " + _DiemTichLuy.ToString("### ### ### ##0.##");
                        chkTangQua.Visible = chkTruDiem.Visible = true;
                        // Shows _DiemTichLuyChungTuHienTai as it stands; this handler does not
                        // recompute it.
                        lblDiemCuaHoaDonNay.Text = "Điểm sẽ được tích từ đơn này: " + _DiemTichLuyChungTuHienTai.ToString("### ### ### ##0.##");
                    }
                    catch (Exception Ex)
                    {
                        FrmExceptionNotifier.Log(Ex);
                    }
                }
            }
            catch (Exception Ex)
            {
                FrmExceptionNotifier.Log(Ex);
            }
        }
        private void btnThemKH_Click(object sender, EventArgs e)
        {

            try
            {
                DataTable dtTable = new DataTable();
                // These lists from the server are handed to the customer entry form.
                List<DataTable> lstDistinct = DanhMucTheoDoiDiem.GetDistinctFromServer();
                FrmEditKhachHangTichDiem frmKHTD = new FrmEditKhachHangTichDiem(true, null, lstDistinct);
                if (frmKHTD.ShowDialog() == DialogResult.OK)
                {
                    // Positions 0, 1 and 2 of the returned list fill the name, birth date and
                    // address boxes.
                    List<string> _LstObj = frmKHTD._LstObj;
                    txtHoTenKH.EditValue = CommonLib.ConvertToString(_LstObj[0]);
                    dateEditNgaySinh.EditValue = CommonLib.ConvertToDateTimeOrNull(_LstObj[1]);
                    txtDiaChi.EditValue = CommonLib.ConvertToString(_LstObj[2]);
                    // A newly added customer starts with no points, so the balance label is hidden
                    // and spending points is capped at zero.
                    _DiemTichLuy = 0;
                    lblDiemDaCo.Visible = false;
                    lblDiemDaCo.Text = "Đã tích được: " + _DiemTichLuy.ToString("### ### ### ##0.##");
                }
            }
            catch (Exception Ex)
            {
                FrmExceptionNotifier.Log(Ex);
            }
        }

        private void btnBoChon_Click(object sender, EventArgs e)
        {
            txtHoTenKH.EditValue = "";
            dateEditNgaySinh.EditValue = "";
            txtDiaChi.EditValue = "";
            _DiemTichLuy = 0;
            lblDiemDaCo.Visible = false;
            lblDiemDaCo.Text = "";
            lblDiemCuaHoaDonNay.Text = "";
            // The chained assignment sets Visible to false first, then Checked to false.
            chkTangQua.Checked = chkTangQua.Visible = false;
            chkTruDiem.Checked = chkTruDiem.Visible = false;
            // Clearing the points box here means the next payment calculation no longer subtracts
            // the removed customer's points.
            txtDiemTruThuong.EditValue = 0m;
        }
        /// <summary>
        /// Uses the Gregorian leap-year rule: 2000 is a leap year, 1900 is not, and 2024 is.
        /// </summary>
        private bool CheckNamNhuan(int year)
        {
            if (year % 400 == 0) return true;
            else if (year % 4 == 0 && year % 100 != 0) return true;
            return false;
        }

        private void btnDSDaTangQua_Click(object sender, EventArgs e)
        {
            FrmDanhSachTangQua frmTangQua = new FrmDanhSachTangQua();
            frmTangQua.ShowDialog();
        }

        private void customGridKhoanMuc_Load(object sender, EventArgs e)
        {

        }

        private void timerEdit_Tick(object sender, EventArgs e)
        {
            try
            {
                // SupAdmin, users with the Admin role, and user names containing QUANLY in any
                // case are exempt from the edit time limit.
                if (User.CurUser.UserName == "SupAdmin" || User.CurUser.RoleList.ContainsKey("Admin") || User.CurUser.UserName.ToUpper().Contains("QUANLY"))
                    return;
                DateTime dtNow = DateTime.Now;
                // DateTime1.Date is the full date and time the NullableDate holds, so the elapsed
                // time is measured from that moment.
                DateTime dtNgayKhoa = CommonLib.ConvertToDateTime(_ChungTu.DateTime1.Date);
                //Auto Save sau 5 phút
                if (_EditState == EditState.Modifying && dtNgayKhoa != DateTime.MinValue && !btnEdit.Enabled)
                {
                    // The time is measured from the voucher's saved moment. Once it reaches 300
                    // seconds, which is five minutes, the voucher is saved automatically.
                    TimeSpan span = (dtNow - dtNgayKhoa);
                    if (span.TotalSeconds >= 300)
                    {
                        SaveAndPrint();
                        MessageBox.Show("Bạn chỉ được sửa đơn trong vòng 5 phút sau khi lưu, đã quá thời gian và phần mềm tự lưu.");
                    }
                }
            }
            catch (Exception Ex)
            {
                FrmExceptionNotifier.Log(Ex);
            }
        }

        private void chkLoaiThanhToan_CheckedChanged(object sender, EventArgs e)
        {
            // One handler is shared by the three payment checkboxes. It tells them apart by their
            // Text, and texts that match no case are ignored.
            CheckBox tmp = (CheckBox)sender;
            // Unticking a box changes nothing; only ticking one clears the other two.
            if (tmp.Checked == false)
                return;
            switch (tmp.Text)
            {
                case "Chuyển khoản":
                    chkVNPay.Checked = chkQuetThe.Checked = false;
                    break;
                case "VNPay":
                    chkChuyenKhoan.Checked = chkQuetThe.Checked = false;
                    break;
                case "Quẹt thẻ":
                    chkChuyenKhoan.Checked = chkVNPay.Checked = false;
                    break;
                default:
                    break;
            }
        }

        private void btnShowTonCacCSKhac_Click(object sender, EventArgs e)
        {
            try
            {
                this.ShowTonKhoCacCoSoKhac(customGridKhoanMuc, lblThongTinTonKho);
            }
            catch (Exception Ex)
            {
                FrmExceptionNotifier.ShowAndLog(Ex);
            }
            finally
            {
                // The progress bar is closed here even when the lookup returns early before
                // starting it or throws an exception.
                FrmProgressBar.FinishShowProgress();
            }
        }

        /// <summary>
        /// Stock of the focused line's goods in every warehouse other than the one chosen on the
        /// invoice (the other branches), up to the invoice date, written on the label.
        /// </summary>
        private void ShowTonKhoCacCoSoKhac(CustomGrid grid, DevExpress.XtraEditors.LabelControl label)
        {
            DataRow row = grid.gridViewKhoanMuc.GetFocusedDataRow();
            // A missing row or a DBNull item ID shows a hint on the label instead.
            if (row == null || !(row["VatTuHangHoa1ID"] is Guid))
            {
                label.Text = "Chọn một dòng hàng để xem tồn các cơ sở khác.";
                return;
            }
            Guid vatTuID = (Guid)row["VatTuHangHoa1ID"];
            // With no warehouse chosen, Guid.Empty is skipped in the loop instead.
            Guid khoDangChon = cmbKho.EditValue is Guid ? (Guid)cmbKho.EditValue : Guid.Empty;
            FrmProgressBar.StartShowProgress();
            List<string> tonCacKho = new List<string>();
            foreach (Kho kho in DanhMucKho.Instance)
            {
                if (kho.ID == khoDangChon) continue;
                // A null result counts as zero stock for that warehouse.
                TonKho ton = TonKho.CalculateTonTuThoiDiemKhoaSoGanNhatDenThoiDiemNhapVaoTheoKho(dateNgay.DateTime, kho.ID, vatTuID);
                // Each entry reads like "Kho A: 1,234.5"; the entries are joined with " | " below.
                tonCacKho.Add(string.Format("{0}: {1:#,##0.##}", kho.Ten, ton != null ? ton.SoLuong : 0m));
            }
            VatTuHangHoa hang = DanhMucVatTuHangHoa.Instance.GetByID(vatTuID);
            // When the item is not found in the catalogue, its code is left blank.
            label.Text = string.Format("Tồn các cơ sở khác - {0}: {1}", hang != null ? hang.Ma : "",
                tonCacKho.Count > 0 ? string.Join(" | ", tonCacKho) : "không có cơ sở khác");
        }

        private void timerUpdateTheoDoiDiem_Tick(object sender, EventArgs e)
        {
            try
            {
                DanhMucTheoDoiDiem.UpdateInfoBySDTDuplicate();
            }
            catch (Exception Ex)
            {
                // Errors are both shown and logged, so a failure that repeats on every tick brings
                // up a message each time.
                FrmExceptionNotifier.ShowAndLog(Ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer's component container is disposed only on an explicit dispose, not when
            // called from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
