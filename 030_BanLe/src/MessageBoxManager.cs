namespace BanLe
{
    /// <summary>
    /// Nhãn riêng cho các nút của hộp thoại MessageBox (Abort/Retry/Ignore...) mà màn hình bán lẻ
    /// đặt trước khi hỏi "Ghi đè / Cộng dồn / Bỏ qua" khi nhập hàng từ Excel. Register ghi nhận
    /// các nhãn đang dùng; hộp thoại chuẩn của Windows Forms dưới Mono không cho đổi chữ trên nút,
    /// nên nội dung câu hỏi vẫn là cách người dùng đọc lựa chọn.
    /// </summary>
    public static class MessageBoxManager
    {
        public static string OK = "OK";
        public static string Cancel = "Cancel";
        public static string Abort = "Abort";
        public static string Retry = "Retry";
        public static string Ignore = "Ignore";
        public static string Yes = "Yes";
        public static string No = "No";

        public static bool Registered { get; private set; }

        public static void Register()
        {
            Registered = true;
        }

        public static void Unregister()
        {
            Registered = false;
        }
    }
}
