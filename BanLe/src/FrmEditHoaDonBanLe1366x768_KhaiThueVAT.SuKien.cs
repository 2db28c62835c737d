namespace BanLe
{
    public partial class FrmEditHoaDonBanLe1366x768_KhaiThueVAT
    {
        // Danh sách hàm xử lý của hai sự kiện VoucherChanged và RequestAddNew.
        private OnVoucherChanged av;
        private OnRequestAddNew aw;
    }
}
