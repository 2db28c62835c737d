namespace BanLe
{
    public partial class FrmEditHoaDonBanLe1366x768_WelleRen
    {
        // Danh sách hàm xử lý của hai sự kiện VoucherChanged và RequestAddNew.
        private OnVoucherChanged aq;
        private OnRequestAddNew ar;
    }
}
