using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GeneralLibs
{
    /// <summary>
    /// Lỗi nghiệp vụ của chương trình: thông báo cho người dùng bằng tiếng Việt, kèm loại lỗi và
    /// chi tiết (nếu có).
    /// </summary>
    public class CustomException : Exception
    {
        private ExceptionType _ExceptionType = ExceptionType.GeneralUserError;
        /// <summary>
        /// Loại lỗi; mặc định là lỗi người dùng chung.
        /// </summary>
        public ExceptionType ExceptionType
        {
            get { return _ExceptionType; }
            set { _ExceptionType = value; }
        }

        private string _ChiTiet = "";
        /// <summary>
        /// Chi tiết kỹ thuật đi kèm thông báo (ví dụ thông báo gốc của lỗi bên dưới).
        /// </summary>
        public string ChiTiet
        {
            get { return _ChiTiet; }
            set { _ChiTiet = value ?? ""; }
        }

        public CustomException(string message)
            : base(message)
        {
        }

        public CustomException(string message, ExceptionType type)
            : base(message)
        {
            _ExceptionType = type;
        }

        public CustomException(string message, string chiTiet)
            : base(message)
        {
            ChiTiet = chiTiet;
        }

        public CustomException(string message, Exception innerException)
            : base(message, innerException)
        {
            if (innerException != null) ChiTiet = innerException.Message;
        }

        /// <summary>
        /// Hiện thông báo lỗi cho người dùng
        /// </summary>
        public void Show()
        {
            string noiDung = Message;
            if (ChiTiet != "") noiDung += "\n" + ChiTiet;
            MessageBoxIcon icon = MessageBoxIcon.Warning;
            if (_ExceptionType == ExceptionType.XuatHangAm || _ExceptionType == ExceptionType.XuatTienAm) icon = MessageBoxIcon.Error;
            MessageBox.Show(noiDung, "Thông báo", MessageBoxButtons.OK, icon);
        }

        /// <summary>
        /// Chuyển lỗi của SQL Server thành thông báo tiếng Việt theo số lỗi
        /// </summary>
        public static string GetSqlExceptionMessage(SqlException ex)
        {
            if (ex == null) return "";
            string message = ex.Message ?? "";
            switch (ex.Number)
            {
                case 547:
                    if (message.Contains("DELETE"))
                        return "Không thể xóa vì dữ liệu này đang được sử dụng ở nơi khác.";
                    if (message.Contains("CHECK"))
                        return "Dữ liệu không thỏa mãn điều kiện ràng buộc trong cơ sở dữ liệu.";
                    return "Dữ liệu tham chiếu đến một đối tượng không tồn tại trong cơ sở dữ liệu.";
                case 2601:
                case 2627:
                    return "Dữ liệu bị trùng: đã tồn tại bản ghi có cùng mã/khóa trong cơ sở dữ liệu.";
                case 515:
                    return "Thiếu thông tin bắt buộc: có trường dữ liệu không được để trống.";
                case 8152:
                case 2628:
                    return "Dữ liệu nhập vào dài hơn độ dài cho phép.";
                case 245:
                case 8114:
                case 241:
                case 242:
                    return "Dữ liệu nhập vào không đúng kiểu.";
                case 8115:
                    return "Giá trị số vượt quá giới hạn cho phép.";
                case 8134:
                    return "Lỗi chia cho 0.";
                case 1205:
                    return "Cơ sở dữ liệu đang bận (xung đột giao dịch). Hãy thực hiện lại.";
                case -2:
                    return "Hết thời gian chờ phản hồi từ máy chủ cơ sở dữ liệu.";
                case 2:
                case 53:
                case -1:
                case 10060:
                case 10061:
                    return "Không kết nối được đến máy chủ cơ sở dữ liệu.";
                case 18456:
                    return "Đăng nhập vào máy chủ cơ sở dữ liệu không thành công: sai tên truy cập hoặc mật khẩu.";
                case 4060:
                    return "Không mở được cơ sở dữ liệu đã chọn.";
                case 208:
                    return "Cơ sở dữ liệu thiếu bảng hoặc view: " + message;
                case 207:
                    return "Cơ sở dữ liệu thiếu cột: " + message;
                case 2812:
                    return "Cơ sở dữ liệu thiếu thủ tục: " + message;
                default:
                    // RAISERROR/THROW của thủ tục (50000 trở lên) đã là thông báo cho người dùng
                    return message;
            }
        }
    }
}
