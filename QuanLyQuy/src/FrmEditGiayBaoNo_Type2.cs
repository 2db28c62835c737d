using Vouchers;

namespace QuanLyQuy
{
    /// <summary>
    /// The bank debit note form opened when Config.TypePhieuThuChi is 2, with the bank debit note
    /// form's own layout.
    /// </summary>
    public class FrmEditGiayBaoNo_Type2 : FrmEditGiayBaoNo
    {
        public FrmEditGiayBaoNo_Type2(ChungTu giayBaoNo)
            : base(giayBaoNo)
        {
        }
    }
}
