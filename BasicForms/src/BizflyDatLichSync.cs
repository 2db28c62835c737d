using System;
using System.Data;
using System.Data.SqlClient;
using GeneralLibs;

namespace BasicForms
{
    /// <summary>
    /// Trạng thái đồng bộ sổ khám và lịch hẹn lên CRM (Bizfly): đồng bộ chỉ áp dụng cho cửa
    /// hàng BRIDEREX khi cấu hình bật đẩy bệnh nhân lên CRM. Các cột Bizfly* của hồ sơ khám ghi
    /// việc còn phải đẩy và việc đã đẩy; LoiGanNhat giữ lỗi của lần đồng bộ gần nhất trong phiên.
    /// </summary>
    public static class BizflyDatLichSync
    {
        private static string _LoiGanNhat = "";

        /// <summary>
        /// Lỗi của lần đồng bộ gần nhất trong phiên làm việc; rỗng khi chưa có lỗi.
        /// </summary>
        public static string LoiGanNhat
        {
            get { return _LoiGanNhat; }
            set { _LoiGanNhat = value ?? ""; }
        }

        /// <summary>
        /// Đồng bộ lịch hẹn / sổ khám lên CRM có áp dụng cho cửa hàng này không.
        /// </summary>
        public static bool DuocApDung()
        {
            try
            {
                return Lists.DanhMucStore.CheckStoreName("BRIDEREX") && Config.DuocDayBenhNhanLenCRM;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Nhãn trạng thái đồng bộ CRM của một hồ sơ khám (chuỗi có màu cho LabelControl
        /// AllowHtmlString) và lời giải thích kèm theo (tooltip).
        /// </summary>
        public static string TrangThaiSoKham(Guid hoSoKhamBenhID, out string tooltip)
        {
            tooltip = "";
            if (hoSoKhamBenhID == Guid.Empty)
                return "<color=128,128,128>● Lưu xong sẽ đẩy lên CRM</color>";
            DataTable bang = new DataTable();
            using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
            {
                cn.Open();
                SqlCommand cmd = new SqlCommand("SELECT ISNULL(BizflyCanDayGhiChu, 0) AS CanDayGhiChu, ISNULL(BizflyDaGhiNote, 0) AS DaGhiNote, "
                    + "ISNULL(BizflyCanDayHenKham, 0) AS CanDayHenKham, ISNULL(BizflyNgayHenDaDay, N'') AS NgayHenDaDay "
                    + "FROM Clinic_HoSoKhamBenh WHERE ID = @ID", cn);
                cmd.Parameters.AddWithValue("@ID", hoSoKhamBenhID);
                new SqlDataAdapter(cmd).Fill(bang);
            }
            if (bang.Rows.Count == 0)
                return "<color=128,128,128>● Lưu xong sẽ đẩy lên CRM</color>";
            DataRow row = bang.Rows[0];
            bool canDay = Convert.ToBoolean(row["CanDayGhiChu"]) || Convert.ToBoolean(row["CanDayHenKham"]);
            if (canDay)
            {
                if (_LoiGanNhat != "")
                {
                    tooltip = "Lỗi lần đồng bộ gần nhất: " + _LoiGanNhat + "\nPhần mềm sẽ tự thử lại.";
                    return "<color=200,0,0>● Chưa đẩy được lên CRM</color>";
                }
                return "<color=210,120,0>● Đang chờ đẩy lên CRM</color>";
            }
            string ngayHen = Convert.ToString(row["NgayHenDaDay"]);
            if (Convert.ToBoolean(row["DaGhiNote"]) || ngayHen != "")
            {
                if (ngayHen != "") tooltip = "Lịch hẹn đã đẩy: " + ngayHen;
                return "<color=0,128,0>● Đã đẩy lên CRM</color>";
            }
            return "<color=128,128,128>● Chưa có trên CRM</color>";
        }
    }
}
