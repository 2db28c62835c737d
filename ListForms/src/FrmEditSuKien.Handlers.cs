/*
 * Event handlers for the event edit form. Picking a customer fills the staff combo with that
 * customer's working staff and copies the customer's requirements text into _SuKien. The start
 * date, customer and province combine into the code in txtMa, rebuilt when any of them changes.
 * Other handlers delete FinalSetup grid rows from the database with a log entry, close the event
 * once every uploaded document is checked, derive the warning date from a day count, open child
 * dialogs bound to _SuKien and create a restore point.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using BasicForms;
using GeneralLibs;
using CustomSecurity;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;

using Lists;
using CustomControls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;

namespace ListForms
{
    public partial class FrmEditSuKien : FrmBaseEditForm
    {
        #region Delegate, Event

        public delegate void OnClosedForm();

        #endregion

        #region Thao tac tren control

        /// <summary>
        /// The code is rebuilt first, outside the try, so it refreshes even if loading the staff
        /// list below fails.
        /// </summary>
        private void cmbKhachHang_EditValueChanged(object sender, EventArgs e)
        {
            SinhMaEvent();
            try
            {
                // An empty or unconvertible customer value gives Guid.Empty, so the staff combo
                // and the customer requirements text are cleared rather than left from the
                // previous customer.
                if (CommonLib.ConvertToGuid(cmbKhachHang.EditValue) == Guid.Empty)
                {
                    cmbNhanVienTrucThuoc.DataSource = null;
                    cmbNhanVienTrucThuoc.EditValue = null;

                    _SuKien.YeuCauKhiLamViecCty = "";
                }
                else
                {
                    Hashtable columnNames = new Hashtable();
                    columnNames.Add("Ten", "Tên");

                    // The staff list is reloaded for each customer change, so a staff member
                    // chosen under another customer does not stay available.
                    FrmBase.SetDatasourceToCmb(cmbNhanVienTrucThuoc,
                        DanhMucDoiTuongNghiepVuNhanVien.GetDanhMucNhanVienDoiTacConLamViecByDoiTuongNghiepVuID(CommonLib.ConvertToGuid(cmbKhachHang.EditValue)).DefaultView,
                         "Ten", "ID", columnNames);

                    DoiTuongNghiepVu dtnvKH = DanhMucDoiTuongNghiepVu.Instance.GetByID(CommonLib.ConvertToGuid(cmbKhachHang.EditValue));
                    if (dtnvKH != null)
                    {
                        _SuKien.YeuCauKhiLamViecCty = dtnvKH.YeuCauKhiLamViec;
                    }


                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void cmbNhanVienTrucThuoc_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Copies the selected staff member's requirements text into _SuKien; clearing the
                // selection resets it to an empty string.
                if (CommonLib.ConvertToGuid(cmbNhanVienTrucThuoc.EditValue) != Guid.Empty)
                {
                    DoiTuongNghiepVuNhanVien nv = DanhMucDoiTuongNghiepVuNhanVien.Instance.GetByID(CommonLib.ConvertToGuid(cmbNhanVienTrucThuoc.EditValue));
                    _SuKien.YeuCauKhiLamViec = nv.YeuCauKhiLamViec;
                }
                else
                {
                    _SuKien.YeuCauKhiLamViec = "";
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void cmbTinhTP_EditValueChanged(object sender, EventArgs e)
        {
            SinhMaEvent();
        }

        /// <summary>
        /// Builds the code as yyMMdd.customer code.province code, for example start date 5 March
        /// 2024, customer Ma "KH01" and province Ma "HN" give "240305.KH01.HN". Nothing happens
        /// until all three inputs are set, and an unconvertible date (MinValue) also stops it.
        /// </summary>
        private void SinhMaEvent()
        {
            try
            {
                if (dateNgayBatDau.EditValue != null && cmbTinhTP.EditValue != null && cmbKhachHang.EditValue != null)
                {
                    DateTime d = CommonLib.ConvertToDateTime(dateNgayBatDau.EditValue);
                    if (d == DateTime.MinValue) return;
                    int year = d.Year;
                    int month = d.Month;
                    int day = d.Day;
                    // Keeps the last two digits of the year, e.g. "2024" becomes "24".
                    string yearStr = year.ToString().Substring(2, 2);

                    string monthStr = month.ToString();
                    string dayStr = day.ToString();
                    // Pads month and day to two digits so the date part is always six characters,
                    // e.g. month 3 becomes "03".
                    if (month < 10)
                        monthStr = "0" + month.ToString();
                    if (day < 10)
                        dayStr = "0" + day.ToString();

                    // mã khách hàng
                    DoiTuongNghiepVu dtnv = DanhMucDoiTuongNghiepVu.Instance.GetByID(CommonLib.ConvertToGuid(cmbKhachHang.EditValue));
                    string makh = "";
                    if (dtnv != null)
                        makh = dtnv.Ma;

                    // mã tỉnh TP
                    TinhThanh tinhthanh = DanhMucTinhThanh.Instance.GetByProperty("Ten", CommonLib.ConvertToString(cmbTinhTP.EditValue));
                    string matinhthanh = "";
                    if (tinhthanh != null)
                        matinhthanh = tinhthanh.Ma;

                    // Only a new or modified record gets a new code; in other states txtMa keeps
                    // what it has.
                    if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
                        txtMa.Text = string.Format("{0}{1}{2}.{3}.{4}", yearStr, monthStr, dayStr, makh, matinhthanh);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            FrmInAn frm = new FrmInAn();
            // Prints the FinalSetup grid with the form title, and the event's formatted
            // description lines, joined by newlines, as the header text.
            frm.PrintWithHeader(true, gridControlFINALSETUP, false, false, lblTitle.Text, string.Join(Environment.NewLine, DanhMucSuKien.FormatStringToPrint(_SuKien)));
        }

        private void repositoryItemMemoEditButtonDelete_Click(object sender, EventArgs e)
        {
            Delete();
        }

        /// <summary>
        /// Only the first selected row is handled. If the row has a database record, the user
        /// confirms, the record and the grid row are deleted, then a log entry holds the row's
        /// values. A row with no record is removed from the grid without asking.
        /// </summary>
        protected void Delete()
        {
            try
            {
                int[] selectedRowHandles = gridViewFINALSETUP.GetSelectedRows();
                if (selectedRowHandles != null && selectedRowHandles.Length > 0)
                {
                    int rowHandle = selectedRowHandles[0];
                    object row = gridViewFINALSETUP.GetRow(rowHandle);
                    if (row != null && row is DataRowView)
                    {
                        Guid id = CommonLib.ConvertToGuid((row as DataRowView)["ID"]);

                        SuKienFinalSetup obj = DanhMucSuKienFinalSetup.GetByIDFromDB(id);

                        String sDetail = string.Format("Sự kiện: mã {0} - tên: {1}, chi tiết: ", _SuKien.Ma, _SuKien.Ten);
                        if (obj != null)
                        {
                            // The log detail keeps each column value except Guid, DateTime and
                            // DBNull values, separated by " | ".
                            foreach (object val in obj.DataRow.ItemArray)
                            {
                                string type = val.GetType().ToString();
                                if (!(val is Guid) && !(val is DateTime) && type != "System.DBNull")
                                    sDetail += val.ToString() + " | ";
                            }

                            if (MessageBox.Show("Bạn có thực sự muốn xóa?", "Xác nhận",
                                MessageBoxButtons.YesNo) == DialogResult.No)
                                return;

                            // The database record is deleted before the grid row, so the grid only
                            // loses the row once the database delete has returned.
                            obj.DeleteFromDBTrucTiep();
                            (row as DataRowView).Delete();

                            NhatKySuDung.Insert2DB("Xóa", string.Format("công việc FinalSetup - chi tiết: {0}",
                                sDetail));
                        }
                        else
                        {
                            (row as DataRowView).Delete();
                        }
                       
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions whose message contains the null-reference text are swallowed; a
                // CustomException is rethrown as is, any other is rethrown as a plain Exception
                // carrying only the message.
                if (!ex.Message.Contains("Object reference not set to an instance of an object."))
                {
                    if (ex is CustomException)
                        throw ex;
                    throw new Exception(ex.Message);
                }
            }
        }

        private void btnBuaAn_Click(object sender, EventArgs e)
        {
            FrmEditBuaAn frmBuaAn = new FrmEditBuaAn(_SuKien);
            frmBuaAn.ShowDialog();
        }

        private void btnVanDeGiaiPhap_Click(object sender, EventArgs e)
        {
            FrmEditSuKienVanDeGiaiPhap frmVDGP = new FrmEditSuKienVanDeGiaiPhap(null, _SuKien);
            frmVDGP.ShowDialog();
        }

        private void btnHoiDapThuongGap_Click(object sender, EventArgs e)
        {
            FrmEditSuKienHoiDap frmHoiDapThuongGap = new FrmEditSuKienHoiDap(null, _SuKien);
            frmHoiDapThuongGap.ShowDialog();
        }

        private void btnNhanLuc_Click(object sender, EventArgs e)
        {
            FrmEditNhanLuc frmNhanLuc = new FrmEditNhanLuc(_SuKien);
            frmNhanLuc.ShowDialog();

        }

        /// <summary>
        /// Closing needs every uploaded document checked. The status row named "Hoàn thành" must
        /// exist in the status list, and the user must confirm before the change is saved and
        /// logged.
        /// </summary>
        private void btnDongSuKien_Click(object sender, EventArgs e)
        {
            try
            {
                _SuKien.LoadKhoanMucUploadFile(); // bắt buộc load khoản mục để tính ra tổng tiền thực tế
                // A document counts as unchecked when DaKiemTra is 0 or has no value; any such row
                // blocks the close.
                DataRow[] dr = _SuKien._DanhSachSuKienUploadFile.DataTable.Select("DaKiemTra = 0 OR DaKiemTra IS NULL");
                if (dr != null && dr.Length > 0)
                {
                    MessageBox.Show(string.Format("Vẫn còn chứng từ chưa được kiểm tra và xác nhận của sự kiện {0}.\nKhông thể đóng sự kiện này.", _SuKien.Ma));
                    return;
                }

                if (MessageBox.Show("Bạn có chắc chắn muốn chuyển trạng thái Hoàn thành cho sự kiện?", "Xác nhận",
                    MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    TrangThaiSuKien trangThai = DanhMucTrangThaiSuKien.Instance.GetByProperty("Ten", "Hoàn thành");
                    if (trangThai == null)
                    {
                        MessageBox.Show("Không tìm thấy trạng thái 'Hoàn thành', cần thêm vào danh mục trạng thái sự kiện để dùng được chức năng này");
                        return;
                    }
                    // Sets both the combo and _SuKien so the form shows the saved status; User5ID
                    // records the current user as the one who closed the event.
                    cmbTrangThai.EditValue = _SuKien.TrangThaiID = trangThai.ID;
                    _SuKien.User5ID = CustomSecurity.User.CurUser.ID;

                   
                    _SuKien.UpdateToDB();
                    NhatKySuDung.Insert2DB("Sửa", string.Format("đã chuyển trạng thái sự kiện Hoàn thành- mã: {0} - tên: {1}", _SuKien.Ma, _SuKien.Ten));
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// While editing, zero days clears the warning date; N days sets it to the start-of-day
        /// value of the start date minus N days, e.g. start 10 June with 3 days gives 7 June.
        /// </summary>
        private void nmrSoNgayCanhBao_EditValueChanged(object sender, EventArgs e)
        {
            if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
            {
                if (nmrSoNgayCanhBao.Value == 0)
                    dateNgayCanhBao.EditValue = null;
                else if (nmrSoNgayCanhBao.Value > 0)
                    dateNgayCanhBao.DateTime = CommonLib.ConvertToDateTimeStartDay(dateNgayBatDau.DateTime).AddDays((double)-nmrSoNgayCanhBao.Value);
            }
        }
        /// <summary>
        /// Rejects a negative count or a non-zero count while no start date is set, resetting the
        /// count to 0 and cancelling the change. Outside new or modified states any value is
        /// accepted.
        /// </summary>
        private void nmrSoNgayCanhBao_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (_EditState == EditState.CreatingNew || _EditState == EditState.Modifying)
            {
                if (CommonLib.convertInt(e.NewValue) < 0)
                {
                    MessageBox.Show("Không được điền số âm");
                    nmrSoNgayCanhBao.Value = 0;
                    e.Cancel = true;
                }

                // MinValue is treated as no start date being entered.
                if (CommonLib.ConvertToDateTime(dateNgayBatDau.DateTime) == DateTime.MinValue &&  CommonLib.convertInt(e.NewValue)!=0)
                {
                    MessageBox.Show("Chưa điền ngày bắt đầu thì không thể điền ngày cảnh báo");
                    nmrSoNgayCanhBao.Value = 0;
                    dateNgayCanhBao.EditValue = null;
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Shows the selected customer's requirements text in an 800 by 600 warning window; nothing
        /// is shown when no customer is selected or it is not found.
        /// </summary>
        private void lblLuuYCty_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (CommonLib.ConvertToGuid(cmbKhachHang.EditValue) != Guid.Empty)
                {
                    DoiTuongNghiepVu dtnv = DanhMucDoiTuongNghiepVu.Instance.GetByID(CommonLib.ConvertToGuid(cmbKhachHang.EditValue));
                    if (dtnv != null)
                    {
                        FrmWarning.Show("Yêu cầu khi làm việc với Khách hàng", dtnv.YeuCauKhiLamViec, 800, 600);
                    }

                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// Shows the selected staff member's requirements text in the same kind of warning window,
        /// only when a staff member is selected.
        /// </summary>
        private void lblLuuYNhanVien_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (CommonLib.ConvertToGuid(cmbNhanVienTrucThuoc.EditValue) != Guid.Empty)
                {
                    DoiTuongNghiepVuNhanVien nv = DanhMucDoiTuongNghiepVuNhanVien.Instance.GetByID(CommonLib.ConvertToGuid(cmbNhanVienTrucThuoc.EditValue));
                    FrmWarning.Show("Yêu cầu khi làm việc với Phụ trách này", nv.YeuCauKhiLamViec, 800, 600);
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        /// <summary>
        /// The progress display is closed in finally, so it ends even when saving the restore point
        /// fails.
        /// </summary>
        private void btnCreateRestorePoint_Click(object sender, EventArgs e)
        {
            try
            {
                FrmProgressBar.StartShowProgress();

                SaveRestorePoint();

                try
                {
                    // The button stays enabled only while the record is saved and no restore point
                    // exists yet for this event; if that check throws, the button keeps its
                    // current state.
                    btnCreateRestorePoint.Enabled = _EditState == EditState.Saved &&
                        !DanhMucSuKienFinalSetupRestorePoint.CheckExistedBySuKienID(_SuKien.ID);
                }
                catch (Exception)
                {
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                FrmProgressBar.FinishShowProgress();
            }
        }
        #endregion
    }
}
