/*
 * Ribbon handlers for the main form's event and report buttons. Closing and uploading act on the
 * default record returned by DanhMucSuKien.Instance.GetSuKienMacDinh(), and each shows a message
 * and stops when there is none. The remaining handlers open report or comparison dialogs modally,
 * or hand off to CallFunction and Logout.
 */
using BasicForms;
using CustomControls;
using CustomSecurity;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using GeneralLib;
using Ionic.Zip;
using ListForms;
using ListForms._UserControls;
using ListForms.Dialogs;
using Lists;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Portal
{
    /// <summary>
    /// Form Velletix doanh
    /// </summary>
    public partial class FrmVelletixDoanh : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Closing goes through three gates in order: a default record must exist, none of its
        /// upload-file rows may be unchecked, and the user must answer Yes. Any exception is shown
        /// and logged rather than propagated.
        /// </summary>
        private void btnDongSuKien_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                SuKien su = DanhMucSuKien.Instance.GetSuKienMacDinh();
                if (su == null)
                {
                    MessageBox.Show("Chưa chọn sự kiện mặc định");
                    return;
                }
                // Called just before the unchecked-row query, which reads
                // _DanhSachSuKienUploadFile.
                su.LoadKhoanMucUploadFile();
                // NULL is tested separately because "= 0" does not match null values in a
                // DataTable.Select expression. For example, rows with DaKiemTra 1, 0 and null
                // select two rows, and closing is refused.
                DataRow[] lstUnChecked = su._DanhSachSuKienUploadFile.DataTable.Select("DaKiemTra = 0 OR DaKiemTra IS NULL");
                if (lstUnChecked != null && lstUnChecked.Length > 0)
                {
                    MessageBox.Show(string.Format("Vẫn còn chứng từ chưa được kiểm tra và xác nhận của sự kiện {0}.\nKhông thể đóng sự kiện này.", su.Ma));
                    return;
                }

                DialogResult dlg = MessageBox.Show("Bạn có chắc chắn muốn đóng Sự kiện?", "Xác nhận", MessageBoxButtons.YesNo);
                if (dlg == DialogResult.Yes)
                {
                    // Both fields are set before UpdateToDB so the saved record carries them. The
                    // usage log entry is written only if the save returns without throwing.
                    su.DaDong = true;
                    su.User5ID = CustomSecurity.User.CurUser.ID;

                    su.UpdateToDB();
                    NhatKySuDung.Insert2DB(string.Format("Đã đóng sự kiện - mã: {0} - tên: {1}", su.Ma, su.Ten));
                }
            }
            catch (Exception ex) { FrmExceptionNotifier.ShowAndLog(ex); }
        }

        /// <summary>
        /// This and the next two handlers open a new report form modally without passing it any
        /// data.
        /// </summary>
        private void barButtonItem114_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FrmCaoCaoNhanSuTheoPhanCong frm = new FrmCaoCaoNhanSuTheoPhanCong();
            frm.ShowDialog();
        }

        private void barButtonItem115_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FrmCaoCaoCongViecChuaHoanThanh frm = new FrmCaoCaoCongViecChuaHoanThanh();
            frm.ShowDialog();
        }

        private void barButtonItem116_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FrmCaoCaoCongViecSapDenHan frm = new FrmCaoCaoCongViecSapDenHan();
            frm.ShowDialog();
        }

        private void btnLogout_Click(object sender, EventArgs e)
        {
            Logout();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Unlike closing, uploading runs no check on the existing rows before the editor opens.
        /// </summary>
        private void btnUploadFile_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                SuKien su = DanhMucSuKien.Instance.GetSuKienMacDinh();
                if (su != null)
                {
                    FrmEditUploadFile frm = new FrmEditUploadFile(su, false);
                    frm.ShowDialog();
                }
                else
                {
                    MessageBox.Show("Chưa chọn sự kiện mặc định");
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnNhanLuc_ItemClick_1(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The item's Tag selects the function. A Tag that is not a string reaches CallFunction
            // as null.
            CallFunction(e.Item.Tag as string);
        }

        /// <summary>
        /// Opened modally without passing it any data.
        /// </summary>
        private void btnBaoCaoTongHopPurchasing_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ListForms.FrmBaoCaoTongHopPurchasing frm = new ListForms.FrmBaoCaoTongHopPurchasing();
            frm.ShowDialog();
        }

        private void btnTongHopSLSuKien_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ListForms.FrmCaoCaoTongSLSuKienTheoGiaiDoan frm = new ListForms.FrmCaoCaoTongSLSuKienTheoGiaiDoan();
            frm.ShowDialog();
        }

        /// <summary>
        /// This comparison dialog is also created fresh on each click and shown modally.
        /// </summary>
        private void btnCompareCongViec_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FrmSoSanhFinalSetup frm = new FrmSoSanhFinalSetup();
            frm.ShowDialog();
        }
    }
}
