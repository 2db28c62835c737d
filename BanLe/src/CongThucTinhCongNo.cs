namespace BanLe
{
    /// <summary>
    /// Công thức tính công nợ của một mặt hàng khi tính tồn (tham số ra của TinhToanTon trong bản
    /// màn hình bán lẻ thẻ thành viên offline); bản này không dùng thành phần nào của nó.
    /// </summary>
    public class CongThucTinhCongNo
    {
    }
}
