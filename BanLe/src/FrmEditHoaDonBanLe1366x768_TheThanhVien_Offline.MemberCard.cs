/*
 * Member-card handling for the retail sale invoice form: adding a card, looking up its details,
 * clearing the detail labels, and checking redeemed points when taking payment. Lookup runs when
 * the card combo changes, after a new card is saved, on the find button, or on Enter in the
 * password box. The password handlers share _TimeStart, _TimeEnd and _Finished: typing stamps the
 * times, and the Enter handler reads them to decide whether lookup runs. The points check relies
 * on _DiemTichLuy and _EditState.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using GeneralLibs;
using BasicForms;
using ListForms;
using Lists;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using CustomControls;
using CustomSecurity;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors.Controls;
using Vouchers;
using System.Drawing;
using Microsoft.Office.Interop.Excel;
using DevExpress.XtraEditors.ViewInfo;

namespace BanLe
{
    public partial class FrmEditHoaDonBanLe1366x768_TheThanhVien_Offline : BasicForms.FrmBase
    {
        private void btnNewTheThanhVien_Click(object sender, EventArgs e)
        {
            FrmEditKhachHangThanThiet f = new FrmEditKhachHangThanThiet(null);
            // Only on OK is the list reloaded before the combo is set, so the new ID is present in
            // the datasource.
            if (f.ShowDialog() == DialogResult.OK)
            {
                SetDatasourceTheThanhVien();
                ThanhVien khachHangThanThiet = (ThanhVien)f.DoiTuong;
                cmbTheThanhVien.EditValue = khachHangThanThiet.ID;
                // Lookup goes through the button handler so any exception is shown and logged
                // rather than thrown.
                btnTimTheThanhVien_Click(null, null);
            }
        }

        private void btnTimTheThanhVien_Click(object sender, EventArgs e)
        {
            try
            {
                TimThongTinTheThanhVien();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void cmbTheThanhVien_EditValueChanged(object sender, EventArgs e)
        {
            // Empty or whitespace-only text clears every detail label; any other value triggers a
            // lookup.
            if (cmbTheThanhVien.Text.Trim() == "")
            {
                lblMaThe.Text = "";
                lblHoTen.Text = "";
                lblDienThoai.Text = "";
                lblCMND.Text = "";
                lblDiemDaCo.Text = "";
            }
            else
            {
                btnTimTheThanhVien_Click(null, null);
            }
        }

        private void txtTienTruThuong_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The limit applies only while creating or modifying; otherwise any amount passes
                // through to the totals.
                if (CommonLib.ConvertToDecimal(this.txtTienTruThuong.EditValue) > _DiemTichLuy && (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying))
                {
                    MessageBox.Show(string.Format("Khách hàng này hiện có {0} điểm, bạn đang điền quá số điểm đó. Vui lòng điền lại", _DiemTichLuy.ToString("### ### ### ##0.##")));
                    this.txtTienTruThuong.EditValue = 0M;
                    this.txtTienTruThuong.Text = "";

                    this.txtSoTienKhachDua.Focus();
                    this.txtTienTruThuong.Focus();

                    return;
                }

                decimal TongTienCuaHoaDon = 0;
                decimal SoTienKhachDua = 0;
                decimal TienTruThuong = 0;

                // ConvertToDecimal is applied to all three boxes so blank values enter the sums as
                // numbers.
                TongTienCuaHoaDon = CommonLib.ConvertToDecimal(txtTongSoTien.EditValue);
                SoTienKhachDua = CommonLib.ConvertToDecimal(txtSoTienKhachDua.EditValue);
                TienTruThuong = CommonLib.ConvertToDecimal(this.txtTienTruThuong.EditValue);

                // Points count as payment: total 500,000, cash 450,000, points 60,000 gives
                // 510,000, so change 10,000 in sky blue; with cash 400,000 it is a shortfall of
                // 40,000 in light salmon.
                if ((SoTienKhachDua + TienTruThuong) >= TongTienCuaHoaDon)
                {
                    lblTienThua.Text = "Tiền thừa";
                    txtSoTienTraLai.EditValue = (SoTienKhachDua + TienTruThuong - TongTienCuaHoaDon);
                    txtSoTienTraLai.BackColor = Color.SkyBlue;
                }
                else
                {
                    lblTienThua.Text = "Tiền thiếu ";
                    txtSoTienTraLai.EditValue = TongTienCuaHoaDon - (SoTienKhachDua + TienTruThuong);
                    txtSoTienTraLai.BackColor = Color.LightSalmon;
                }
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void txtTheThanhVienPassword_TextChanged(object sender, EventArgs e)
        {
            // Length 1 starts timing and clears the finished flag; length 13 stamps the end.
            // Deleting back to one character restarts it, and text longer than 13 keeps the
            // earlier end time.
            if (txtTheThanhVienPassword.Text.Length == 1) 
            {
                _TimeStart = DateTime.Now;
                _Finished = false;
            }
            if (txtTheThanhVienPassword.Text.Length == 13)
            {
                _TimeEnd = DateTime.Now;
                _Finished = true;
            }
            // Only clears the labels; unlike the combo handler it never triggers a lookup.
            if (cmbTheThanhVien.Text.Trim() == "")
            {
                lblMaThe.Text = "";
                lblHoTen.Text = "";
                lblDienThoai.Text = "";
                lblCMND.Text = "";
                lblDiemDaCo.Text = "";
            }
        }

        /// <summary>
        /// Returns true only when the 13th character arrived and the time from first to 13th
        /// character is under one second. Otherwise it writes the not-found message into lblMaThe
        /// and returns false, as it also does on any exception.
        /// </summary>
        private bool CheckNhapPassTuMayQuetMaVach(DateTime timeStart, DateTime timeEnd, bool finished)
        {
            try
            {
                if (!finished)
                {
                    lblMaThe.Text = "Không tìm thấy thẻ thành viên nào có thông tin như trên";
                    return false;
                }
                TimeSpan gap = timeEnd - timeStart;
                if (gap.TotalSeconds < 1)
                    return true;
                else
                {
                    lblMaThe.Text = "Không tìm thấy thẻ thành viên nào có thông tin như trên";
                    return false;
                }

            }
            catch (Exception)
            {
                return false;
            }
        }

        private void txtTheThanhVienPassword_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Key value 13 is Enter; the text is selected afterwards so the next entry
                // replaces it.
                if (e.KeyValue == 13)
                {
                    if (CheckNhapPassTuMayQuetMaVach(_TimeStart, _TimeEnd, _Finished))
                        TimThongTinTheThanhVien();
                    txtTheThanhVienPassword.SelectAll();
                }
            }
            catch (Exception ex)
            {
                BasicForms.FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        #region DELETEGATE
        public delegate void OnRequestAddNew();
        public delegate void OnVoucherChanged(ChungTu chungTu);
        private delegate void ReloadVatTuHangHoaCallBack(BasicForms.FrmProgressBar form);
        private delegate void dlReloadDanhMuc();

        /// <summary>
        /// Reloads the shared item catalog instance from the database.
        /// </summary>
        private static void LoadDanhMucVatTuHangHoa()
        {
            DanhMucVatTuHangHoa.Instance.LoadFromDB();
        }
        #endregion
    }
}
