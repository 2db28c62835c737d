/*
 * Drives a DevExpress scheduler that shows treatment-card sessions for the current record. Three
 * check buttons act as a day/week/month switch, and a label shows the visible date range.
 * Custom-draw handlers rewrite headers and the time ruler with Vietnamese weekday names and
 * "07h"-style hours. DieuHuongDenNgayCoDuLieu moves the view to the earliest dated row, while
 * edits go through a separate dialog over a DataRow and the schedule is reloaded from the table on
 * OK. SetTheLieuTrinhEditMode turns all appointment customization and the save button on or off
 * together.
 */
namespace ClinicManagement
{
    using BasicForms;
    using Lists;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Runtime.InteropServices;
    using DevExpress.XtraEditors;
    using DevExpress.XtraScheduler;
    using DevExpress.XtraScheduler.Drawing;
    using GeneralLibs;
    using System.Windows.Forms;

    public partial class FrmEditHoSoKhamBenh_V2 : BasicForm.FrmBaseEditKetQuaClinic
    {
        #region Scheduler TheLieuTrinh con lai

        /// <summary>
        /// One handler serves all three view buttons. Setting Checked on the other buttons raises
        /// this same event, so _DangCapNhatNutXemLich marks those nested calls for an immediate
        /// return.
        /// </summary>
        private void btnXemLichTheLieuTrinh_CheckedChanged(object sender, EventArgs e)
        {
            if (_DangCapNhatNutXemLich)
                return;

            CheckButton btn = sender as CheckButton;
            // Unchecking is ignored, so only a button that has just become checked changes the
            // view.
            if (btn == null || !btn.Checked)
                return;

            try
            {
                _DangCapNhatNutXemLich = true;
                // Each button is set to whether it is the sender: the sender stays checked and the
                // other two are cleared, and those assignments re-enter this handler and stop at
                // the flag.
                btnXemNgayTheLieuTrinh.Checked = btn == btnXemNgayTheLieuTrinh;
                btnXemTuanTheLieuTrinh.Checked = btn == btnXemTuanTheLieuTrinh;
                btnXemThangTheLieuTrinh.Checked = btn == btnXemThangTheLieuTrinh;

                if (btn == btnXemThangTheLieuTrinh)
                {
                    schedulerControlTheLieuTrinh.ActiveViewType = SchedulerViewType.Month;
                }
                else
                {
                    // Day and week both use the Day view, and week is just a seven-day DayView.
                    // For example, the week button gives DayCount 7 and the day button gives 1.
                    schedulerControlTheLieuTrinh.Views.DayView.DayCount = btn == btnXemNgayTheLieuTrinh ? 1 : 7;
                    schedulerControlTheLieuTrinh.ActiveViewType = SchedulerViewType.Day;
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
            finally
            {
                // Resetting the flag in finally matters, because a throw while switching views
                // would otherwise leave every later click ignored.
                _DangCapNhatNutXemLich = false;
            }

            // The label is refreshed after the view switch, whether or not the switch succeeded.
            CapNhatNhanKhoangNgay();
        }

        private void SchedulerControlTheLieuTrinh_VisibleIntervalChanged(object sender, EventArgs e)
        {
            CapNhatNhanKhoangNgay();
        }

        /// <summary>
        /// Sunday is the only day left, so the default case covers it.
        /// </summary>
        private static string GetThuTiengViet(DateTime ngay)
        {
            switch (ngay.DayOfWeek)
            {
                case DayOfWeek.Monday:
                    return "Thứ Hai";
                case DayOfWeek.Tuesday:
                    return "Thứ Ba";
                case DayOfWeek.Wednesday:
                    return "Thứ Tư";
                case DayOfWeek.Thursday:
                    return "Thứ Năm";
                case DayOfWeek.Friday:
                    return "Thứ Sáu";
                case DayOfWeek.Saturday:
                    return "Thứ Bảy";
                default:
                    return "Chủ Nhật";
            }
        }

        /// <summary>
        /// Two-letter forms for the day-of-week headers, with Sunday again falling to the default.
        /// </summary>
        private static string GetThuNganTiengViet(DateTime ngay)
        {
            switch (ngay.DayOfWeek)
            {
                case DayOfWeek.Monday:
                    return "T2";
                case DayOfWeek.Tuesday:
                    return "T3";
                case DayOfWeek.Wednesday:
                    return "T4";
                case DayOfWeek.Thursday:
                    return "T5";
                case DayOfWeek.Friday:
                    return "T6";
                case DayOfWeek.Saturday:
                    return "T7";
                default:
                    return "CN";
            }
        }

        private void SchedulerControlTheLieuTrinh_CustomDrawDayHeader(object sender, CustomDrawObjectEventArgs e)
        {
            try
            {
                DayHeader header = e.ObjectInfo as DayHeader;
                if (header == null)
                    return;

                DateTime ngay = header.Interval.Start;
                // The first day of the header interval decides the caption, so a Monday column
                // reads "Thứ Hai dd/MM".
                header.Caption = string.Format("{0} {1:dd/MM}", GetThuTiengViet(ngay), ngay);
            }
            catch (Exception)
            {
                // Bỏ qua để scheduler vẫn tự vẽ bình thường khi lỗi định dạng.
            }
        }

        private void SchedulerControlTheLieuTrinh_CustomDrawDayOfWeekHeader(object sender, CustomDrawObjectEventArgs e)
        {
            try
            {
                // Caption is set through the general header type, while the cast below supplies
                // the interval that gives the weekday; both casts are on the same object.
                SchedulerHeader header = e.ObjectInfo as SchedulerHeader;
                if (header == null)
                    return;

                DayOfWeekHeader dayOfWeekHeader = e.ObjectInfo as DayOfWeekHeader;
                if (dayOfWeekHeader == null)
                    return;

                header.Caption = GetThuNganTiengViet(dayOfWeekHeader.Interval.Start);
            }
            catch (Exception)
            {
                // Bỏ qua để scheduler vẫn tự vẽ bình thường khi lỗi định dạng.
            }
        }

        /// <summary>
        /// Builds the label from the scheduler's Start and active view. The month view shows only
        /// month and year; otherwise the day count from SoNgayDangHienThi chooses a single-date or
        /// a range form.
        /// </summary>
        private void CapNhatNhanKhoangNgay()
        {
            try
            {
                // Returns quietly when either control is null.
                if (lblKhoangNgayTheLieuTrinh == null || schedulerControlTheLieuTrinh == null)
                    return;

                DateTime start = schedulerControlTheLieuTrinh.Start;
                if (schedulerControlTheLieuTrinh.ActiveViewType == SchedulerViewType.Month)
                {
                    lblKhoangNgayTheLieuTrinh.Text = string.Format("Tháng {0:MM/yyyy}", start);
                    return;
                }

                int soNgay = SoNgayDangHienThi();
                // One day or fewer shows the weekday and date. Otherwise the end is start plus
                // count minus one, so seven days starting on the 10th end on the 16th.
                if (soNgay <= 1)
                {
                    lblKhoangNgayTheLieuTrinh.Text = string.Format("{0}, {1:dd/MM/yyyy}", GetThuTiengViet(start), start);
                }
                else
                {
                    DateTime end = start.AddDays(soNgay - 1);
                    lblKhoangNgayTheLieuTrinh.Text = string.Format("Tuần {0:dd/MM/yyyy} - {1:dd/MM/yyyy}", start, end);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Finds the earliest Ngay among usable rows. DateTime.MaxValue is the "none found" value,
        /// and in that case the view falls back to today from CommonLib.GetSystemDateTime.
        /// </summary>
        private void DieuHuongDenNgayCoDuLieu(DataTable dataTable)
        {
            try
            {
                DateTime ngayNho = DateTime.MaxValue;
                if (dataTable != null)
                {
                    foreach (DataRow r in dataTable.Rows)
                    {
                        // Reading a field of a Deleted row through the default version throws in
                        // ADO.NET, so such rows are skipped first.
                        if (r.RowState == DataRowState.Deleted)
                            continue;
                        // DBNull or non-date values in Ngay are skipped rather than cast.
                        if (!(r["Ngay"] is DateTime))
                            continue;
                        DateTime ngay = (DateTime)r["Ngay"];
                        if (ngay < ngayNho)
                            ngayNho = ngay;
                    }
                }

                // Only the date part is used, so the view starts at midnight of the earliest day.
                schedulerControlTheLieuTrinh.Start = ngayNho == DateTime.MaxValue ? CommonLib.GetSystemDateTime().Date : ngayNho.Date;
                CapNhatNhanKhoangNgay();
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }
        }

        private void SchedulerControlTheLieuTrinh_CustomDrawDayViewTimeRuler(object sender, CustomDrawObjectEventArgs e)
        {
            // Rút bớt chữ cho đồng bộ với lịch hẹn: 07h thay vì 07:00.
            try
            {
                TimeRulerViewInfo ruler = e.ObjectInfo as TimeRulerViewInfo;
                if (ruler == null || ruler.Items == null)
                    return;

                for (int i = 0; i < ruler.Items.Count; i++)
                {
                    TimeRulerTickmarkTextItem text = ruler.Items[i] as TimeRulerTickmarkTextItem;
                    if (text == null)
                        continue;
                    // The hour is taken by truncating TotalHours. For example, 7:30 gives 7.5,
                    // then 7, then "07h", and the modulo turns a 24:00 tick into "00h".
                    text.Text = ((int)text.TimeOfDay.TotalHours % 24).ToString("00") + "h";
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The flyout hides reminders and shows start and end. Its location line is reused for the
        /// KTV value and the description, joined by a line break, and it is hidden when both are
        /// empty.
        /// </summary>
        private void SchedulerControlTheLieuTrinh_CustomizeAppointmentFlyout(object sender, CustomizeAppointmentFlyoutEventArgs e)
        {
            try
            {
                e.ShowReminder = false;
                e.ShowStartDate = true;
                e.ShowEndDate = true;

                string ktv = Convert.ToString(e.Appointment.CustomFields["KTV"]);
                string ghiChu = e.Appointment.Description;
                string viTri = "";
                if (!string.IsNullOrEmpty(ktv))
                    viTri = "KTV: " + ktv;
                if (!string.IsNullOrEmpty(ghiChu))
                {
                    if (viTri != "")
                        viTri += "\r\n";
                    viTri += ghiChu;
                }

                e.ShowLocation = viTri != "";
                e.Location = viTri;
            }
            catch (Exception)
            {
            }
        }

        private void SchedulerControlTheLieuTrinh_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // Removing the menu turns off the scheduler's right-click menu entirely.
            e.Menu = null;
        }

        private void SetTheLieuTrinhEditMode(bool choPhepSua)
        {
            if (schedulerControlTheLieuTrinh == null)
                return;

            // Default allows and None forbids each of the five appointment actions, and the save
            // button follows the same flag.
            UsedAppointmentType mode = choPhepSua ? UsedAppointmentType.Default : UsedAppointmentType.None;
            schedulerControlTheLieuTrinh.OptionsCustomization.AllowAppointmentCreate = mode;
            schedulerControlTheLieuTrinh.OptionsCustomization.AllowAppointmentEdit = mode;
            schedulerControlTheLieuTrinh.OptionsCustomization.AllowAppointmentDelete = mode;
            schedulerControlTheLieuTrinh.OptionsCustomization.AllowAppointmentDrag = mode;
            schedulerControlTheLieuTrinh.OptionsCustomization.AllowAppointmentResize = mode;
            btnSaveTheLieuTrinh.Enabled = choPhepSua;
        }

        /// <summary>
        /// Text is the subject plus the SoPhut field. Convert.ToString turns a null field into an
        /// empty string, so a missing value shows as "Name ( phút)".
        /// </summary>
        private void SchedulerControlTheLieuTrinh_InitAppointmentDisplayText(object sender, AppointmentDisplayTextEventArgs e)
        {
            try
            {
                Appointment appointment = e.Appointment;
                string ten = appointment.Subject;
                string ktv = Convert.ToString(appointment.CustomFields["KTV"]);
                string phut = Convert.ToString(appointment.CustomFields["SoPhut"]);
                string ghiChu = appointment.Description;

                e.Text = string.Format("{0} ({1} phút)", ten, phut);
                if (!string.IsNullOrEmpty(ktv))
                {
                    // When KTV is present it is placed above the description; otherwise the
                    // description is used as is.
                    e.Description = string.Format("KTV: {0}\r\n{1}", ktv, ghiChu);
                }
                else
                {
                    e.Description = ghiChu;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Replaces the scheduler's own edit form with FrmEditAppointmentTheLieuTrinh, working on a
        /// wrapper around either a new row or the row matched to the appointment.
        /// </summary>
        private void SchedulerControlTheLieuTrinh_EditAppointmentFormShowing(object sender, AppointmentFormEventArgs e)
        {
            try
            {
                Appointment appointment = e.Appointment;
                bool dangThem = schedulerControlTheLieuTrinh.DataStorage.Appointments.IsNewAppointment(appointment);
                if (_DataTableTheLieuTrinh == null)
                    return;

                KhoanMucHoSoKhamBenhTheLieuTrinh khoanMuc;
                if (dangThem)
                {
                    // NewRow gives a detached row with the table's schema, pre-filled with a fresh
                    // Guid and the current record's ID.
                    DataRow rowMoi = _DataTableTheLieuTrinh.NewRow();
                    rowMoi["ID"] = Guid.NewGuid();
                    rowMoi["HoSoKhamBenhID"] = _HoSoKhamBenh.ID;
                    khoanMuc = new KhoanMucHoSoKhamBenhTheLieuTrinh(rowMoi);
                }
                else
                {
                    // An existing appointment with no matching row is left without a dialog.
                    DataRow rowEdit = TimRowTheoAppointment(appointment);
                    if (rowEdit == null)
                        return;
                    khoanMuc = new KhoanMucHoSoKhamBenhTheLieuTrinh(rowEdit);
                }

                // The default date comes from the appointment start, then the selected interval,
                // then the system clock, with DateTime.MinValue meaning "not set" at each step.
                DateTime ngayMacDinh = appointment.Start;
                if (ngayMacDinh == DateTime.MinValue)
                    ngayMacDinh = schedulerControlTheLieuTrinh.SelectedInterval.Start;
                if (ngayMacDinh == DateTime.MinValue)
                    ngayMacDinh = CommonLib.GetSystemDateTime();

                using (FrmEditAppointmentTheLieuTrinh frm = new FrmEditAppointmentTheLieuTrinh(khoanMuc, _HoSoKhamBenh.ID, ngayMacDinh))
                {
                    if (frm.ShowDialog(this) == DialogResult.OK)
                    {
                        // The schedule is rebuilt from the DataTable only when the dialog returns
                        // OK.
                        NapLichTuDataTable();
                    }
                }
            }
            catch (Exception ex)
            {
                FrmExceptionNotifier.ShowAndLog(ex);
            }

            // This is reached after the dialog closes or after a logged exception, and marking the
            // event handled stops the built-in form from also opening.
            e.Handled = true;
        }
        #endregion

        /// <summary>
        /// Disposes the designer's components container before the base form's cleanup.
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
