using Vouchers;

namespace QuanLyQuy
{
    /// <summary>
    /// The payment form opened when Config.TypePhieuThuChi is 2. No other layout of it is in the
    /// code, so it shows the payment form's own layout.
    /// </summary>
    public class FrmEditPhieuChi_Type2 : FrmEditPhieuChi
    {
        public FrmEditPhieuChi_Type2(ChungTu phieuChi)
            : base(phieuChi)
        {
        }
    }
}
