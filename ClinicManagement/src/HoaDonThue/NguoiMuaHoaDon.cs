using System;

namespace ClinicManagement.HoaDonThue
{
    /// <summary>
    /// Người mua trên hóa đơn thuế của phòng khám: thông tin bệnh nhân, bộ thông tin cơ quan và
    /// bộ thông tin cá nhân; ApDungXuatCho chọn bộ nào thành TenDonVi/MaSoThue/DiaChi.
    /// </summary>
    public class NguoiMuaHoaDon
    {
        public const string XuatChoCoQuan = "Cơ quan";
        public const string XuatChoCaNhan = "Cá nhân";

        public Guid BenhNhanID { get; set; }
        public string MaBN { get; set; } = "";
        public string Ten { get; set; } = "";
        public string DiaChi { get; set; } = "";
        public string DienThoai { get; set; } = "";
        public string Email { get; set; } = "";
        public string SoCMND { get; set; } = "";

        /// <summary>Đơn vị và mã số thuế ghi trên hóa đơn (theo Xuất cho).</summary>
        public string TenDonVi { get; set; } = "";
        public string MaSoThue { get; set; } = "";

        public string TenCoQuan { get; set; } = "";
        public string MstCoQuan { get; set; } = "";
        public string DiaChiCoQuan { get; set; } = "";
        public string MstCaNhan { get; set; } = "";
        public string DiaChiCaNhan { get; set; } = "";

        /// <summary>"Cơ quan" hoặc "Cá nhân".</summary>
        public string XuatCho { get; set; } = "";

        /// <summary>
        /// "Cơ quan": đơn vị, MST và địa chỉ lấy từ cơ quan; còn lại (cá nhân): không ghi đơn vị,
        /// MST và địa chỉ là của cá nhân.
        /// </summary>
        public void ApDungXuatCho(string xuatCho)
        {
            if ((xuatCho ?? "").Trim() == XuatChoCoQuan)
            {
                XuatCho = XuatChoCoQuan;
                TenDonVi = TenCoQuan ?? "";
                MaSoThue = MstCoQuan ?? "";
                DiaChi = DiaChiCoQuan ?? "";
            }
            else
            {
                XuatCho = XuatChoCaNhan;
                TenDonVi = "";
                MaSoThue = MstCaNhan ?? "";
                DiaChi = DiaChiCaNhan ?? "";
            }
        }
    }
}
