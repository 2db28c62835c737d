namespace BanLe
{
    public partial class FrmEditHoaDonBanLe1366x768_TheThanhVien_Offline
    {
        // Danh sách hàm xử lý của hai sự kiện VoucherChanged và RequestAddNew.
        private OnVoucherChanged c;
        private OnRequestAddNew d;
    }
}
