/*
 * Replaces the scheduler's built-in English captions with Vietnamese ones by subclassing the
 * DevExpress scheduler localizer. KichHoat installs one instance of this class as the process-wide
 * active localizer. A static flag makes later calls do nothing. After that, the scheduler asks
 * this instance for each caption through GetLocalizedString. That method answers from a switch on
 * the string id and passes every unlisted id to the base localizer. Captions are only Vietnamese
 * once KichHoat has run.
 */
using DevExpress.XtraScheduler.Localization;

namespace ClinicManagement
{
    /// <summary>
    /// Holds no per-instance state. All translation lives in the GetLocalizedString override, so
    /// the single instance placed in Active serves every caption request.
    /// </summary>
    public class SchedulerLocalizerTiengViet : SchedulerLocalizer
    {
        /// <summary>
        /// Static, so it is shared by the whole process. It stays false until KichHoat has finished
        /// assigning Active once.
        /// </summary>
        static bool _DaKichHoat;

        /// <summary>
        /// Kích hoạt để tiếng Việt ghi đè lên tiếng Anh.
        /// </summary>
        public static void KichHoat()
        {
            // The early return makes repeated calls harmless. Without it, each call would build a
            // new localizer and replace the one already active.
            if (_DaKichHoat) return;

            // kích hoạt ngôn ngữ thời khóa biểu là tiếng Việt cho toàn dự án
            Active = new SchedulerLocalizerTiengViet();
            // The flag is set only after Active has been assigned. If creating the localizer
            // throws, the flag stays false and a later call tries again.
            _DaKichHoat = true;
        }

        /// <summary>
        /// Dịch ngôn ngữ Tiếng Anh --> Tiếng Việt.
        /// </summary>
        public override string GetLocalizedString(SchedulerStringId id)
        {
            // Each case returns a fixed literal with no formatting or lookup, so the result
            // depends only on id. Any id with no matching case falls out of the switch to the base
            // call at the end.
            switch (id)
            {
                // các lệnh tạo sự kiện
                
                case SchedulerStringId.Menu_NewAppointment:
                    // Adding a translation for another id only needs a new case with its literal.
                    // No registration is required, because the scheduler asks this method for each
                    // id it shows.
                    return "Thêm lượt trị liệu";

                case SchedulerStringId.Menu_NewAllDayAppointment:
                    return "Thêm lượt cả ngày";

                case SchedulerStringId.Menu_NewRecurringAppointment:
                    return "Thêm lượt lặp lại";

                case SchedulerStringId.Menu_NewRecurringEvent:
                    return "Thêm sự kiện lặp lại";
                
                // các phím tắt sau khi chọn sự kiện

                case SchedulerStringId.Menu_OpenAppointment:
                    return "Mở chi tiết";

                case SchedulerStringId.Menu_DeleteAppointment:
                    return "Xóa lượt trị liệu";

                case SchedulerStringId.Menu_Print:
                    return "In";

                case SchedulerStringId.Menu_EditSeries:
                    return "Sửa chuỗi lặp";

                case SchedulerStringId.Menu_DeleteThisOccurrence:
                    return "Xóa lượt này";

                // các phím tắt mũi tên di chuyển trục thời gian ở giao diện chính

                case SchedulerStringId.Menu_ViewDayHorizontal:
                    return "Về hôm nay";

                case SchedulerStringId.Menu_ViewDayVertical:
                    return "Xem ngày này";

                case SchedulerStringId.Menu_ViewGoToDate:
                    return "Đến ngày...";

                case SchedulerStringId.Menu_ViewGotoToday:
                    return "Chuyển lịch về ngày hôm nay";

                // các phím tắt trong ô điều hướng context menu

                case SchedulerStringId.Menu_ViewTypesCaption_Navigator:
                    return "Kiểu xem";

                case SchedulerStringId.Menu_ViewDay_Navigator:
                    return "Theo ngày";

                case SchedulerStringId.Menu_ViewWorkWeek_Navigator:
                    return "Theo tuần làm việc";

                case SchedulerStringId.Menu_ViewWeek_Navigator:
                    return "Theo tuần";

                case SchedulerStringId.Menu_ViewFullWeek_Navigator:
                    return "Cả tuần";

                case SchedulerStringId.Menu_ViewMonth_Navigator:
                    return "Theo tháng";

                case SchedulerStringId.Menu_ViewTimeLine_Navigator:
                    return "Dòng thời gian";

                case SchedulerStringId.Menu_ViewList_Navigator:
                    return "Danh sách";

                case SchedulerStringId.Menu_ViewYear_Navigator:
                    return "Theo năm";

                // các phím tắt trên ribbon (thanh ngang trên cùng)

                case SchedulerStringId.Caption_ViewDay:
                    return "Ngày";

                case SchedulerStringId.Caption_ViewWorkWeek:
                    return "Tuần làm việc";

                case SchedulerStringId.Caption_ViewWeek:
                    return "Tuần";

                case SchedulerStringId.Caption_ViewFullWeek:
                    // Gives the same text as Menu_ViewFullWeek_Navigator, so the full-week view
                    // has matching labels in the navigator menu and on the ribbon.
                    return "Cả tuần";

                case SchedulerStringId.Caption_ViewMonth:
                    return "Tháng";

                case SchedulerStringId.Caption_ViewTimeline:
                    return "Dòng thời gian";

                case SchedulerStringId.Caption_ViewList:
                    return "Danh sách";

                case SchedulerStringId.Caption_ViewYear:
                    return "Năm";

                // các phím tắt nút gạt cỡ chữ thước chiều doc

                case SchedulerStringId.Menu_TimeScales:
                    // Heads the time-scale group. The cases after it caption each scale step, from
                    // 5 up to 60 minutes.
                    return "Bước thời gian";

                case SchedulerStringId.Menu_5Min:
                    return "5 phút";

                case SchedulerStringId.Menu_6Min:
                    return "6 phút";

                case SchedulerStringId.Menu_10Min:
                    return "10 phút";

                case SchedulerStringId.Menu_15Min:
                    return "15 phút";

                case SchedulerStringId.Menu_20Min:
                    return "20 phút";

                case SchedulerStringId.Menu_30Min:
                    return "30 phút";

                case SchedulerStringId.Menu_1Hour:
                    // Menu_1Hour is captioned in minutes as 60 rather than as one hour. This keeps
                    // the unit the same as the other steps, for example Menu_30Min giving 30.
                    return "60 phút";

                // các phím tắt khác

                case SchedulerStringId.ViewOptions:
                    return "Tùy chỉnh thước thời gian";

                case SchedulerStringId.MoreOptions:
                    return "Tùy chỉnh kiểu xem";

                case SchedulerStringId.Menu_MoreSettings:
                    return "Thiết lập khác";

                // tình trạng thời khóa biểu

                case SchedulerStringId.MenuLabel_ShowApptstatus:
                    // The status cases that follow give one caption per availability state: free,
                    // busy, tentative, out of office and working elsewhere.
                    return "Hiển thị trạng thái";

                case SchedulerStringId.Status_Free:
                    return "Rảnh";

                case SchedulerStringId.Status_Busy:
                    return "Bận";

                case SchedulerStringId.Status_Tentative:
                    return "Tạm thời";

                case SchedulerStringId.Status_OutOfOffice:
                    return "Vắng mặt";

                case SchedulerStringId.Status_WorkingElsewhere:
                    return "Làm việc nơi khác";

                // nhãn

                case SchedulerStringId.Menu_Labels:
                    return "Gắn nhãn";

                case SchedulerStringId.LabelNone:
                    return "Không nhãn";

                // trị liệu

                case SchedulerStringId.MenuLabel_Appointments:
                    return "Lượt trị liệu";

                // các ghi chú riêng lẻ

                case SchedulerStringId.Appointment_Unnamed:
                    return "(Chưa đặt tên)";

                case SchedulerStringId.MenuLabel_ReadOnly:
                    return "Chỉ xem";

                case SchedulerStringId.Menu_Today:
                    return "Hôm nay";

                // các phím tắt chọn chế độ xem liệt kê toàn bộ trị liệu
                
                case SchedulerStringId.Menu_FindPrevious:
                    return "Lượt trị liệu trước";

                case SchedulerStringId.Menu_FindNext:
                    return "Lượt trị liệu sau";

                // hộp thoại nhắc lịch
                
                case SchedulerStringId.Reminders_Dlg_Menu_Snooze:
                    // The cases from here to Reminders_Dlg_Dismiss label the menu, fields and
                    // buttons of the reminder dialog.
                    return "Ngủ gật...";

                case SchedulerStringId.Reminders_Dlg_Menu_OpenItem:
                    return "Mở sự kiện này";


                case SchedulerStringId.Reminders_Dlg_Start:
                    return "Bắt đầu";

                case SchedulerStringId.Reminders_Dlg_End:
                    return "Kết thúc";

                case SchedulerStringId.Reminders_Dlg_Location:
                    return "Ghi chú";

                case SchedulerStringId.Reminders_Dlg_Reminder:
                    return "Nhắc hẹn";

                case SchedulerStringId.Reminders_Dlg_Dismiss:
                    return "Không";

                case SchedulerStringId.Appointment_Recurrence_Caption:
                    return "Nhắc hẹn";

                case SchedulerStringId.Column_Subject:
                    return "Nhắc hẹn";

                case SchedulerStringId.Column_Start:
                    return "Giờ bắt đầu";
            }
            // Any id without a case gets the base localizer's result. For example, an error
            // message or a dialog string not listed above still shows the library's default
            // English wording instead of an empty caption.
            return base.GetLocalizedString(id);
        }
    }
}
