using System;
using BasicForms;
using Vouchers;

namespace BanHang
{
    /// <summary>
    /// Sales return ("Nhận lại hàng đã bán"): the customer brings goods back; they are received into
    /// stock and the sale is reversed. The same voucher (HangBanTraLai with its stock receipt) as the
    /// retail return form, opened from the menu, the home panel and the return list, with its own title.
    /// </summary>
    public class FrmEditHangBanTraLai : FrmEditHangBanTraLaiBanLe
    {
        public FrmEditHangBanTraLai(ChungTu chungTuGoc)
            : base(chungTuGoc)
        {
            this.Name = "FrmEditHangBanTraLai";
            this.Text = "Hàng bán bị trả lại";
        }
    }
}
