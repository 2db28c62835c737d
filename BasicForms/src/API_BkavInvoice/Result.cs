namespace BasicForms.API_BkavInvoice
{
    /// <summary>
    /// Kết quả một lệnh gửi tới dịch vụ hóa đơn điện tử Bkav: Status 0 là thành công, Object là
    /// dữ liệu trả về (chuỗi JSON của danh sách kết quả hoặc của tập tin hóa đơn), khi lỗi là
    /// thông báo lỗi.
    /// </summary>
    public class Result
    {
        public int Status { get; set; }
        public object Object { get; set; }
        public bool isOk { get; set; }
        public bool isError { get; set; }
    }
}
