namespace BanLe
{
    public partial class FrmEditHoaDonBanLe_2016
    {
        // Danh sách hàm xử lý của hai sự kiện VoucherChanged và RequestAddNew.
        private OnVoucherChanged ao;
        private OnRequestAddNew ap;
    }
}
