using Vouchers;

namespace QuanLyQuy
{
    /// <summary>
    /// The payment form opened when Config.TypePhieuThuChi is 2, with the payment form's own layout.
    /// </summary>
    public class FrmEditPhieuChi_Type2 : FrmEditPhieuChi
    {
        public FrmEditPhieuChi_Type2(ChungTu phieuChi)
            : base(phieuChi)
        {
        }
    }
}
