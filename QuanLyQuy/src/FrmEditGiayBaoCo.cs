namespace QuanLyQuy
{
    /// <summary>
    /// Bank credit note: the debit note form (FrmEditGiayBaoNo) with the bank account on the debit
    /// side and the customer's on-credit sales invoices, less sales returns, to settle. The document
    /// type and its numbers come from the voucher it is given ("GiayBaoCo").
    /// </summary>
    public class FrmEditGiayBaoCo : FrmEditGiayBaoNo
    {
        public FrmEditGiayBaoCo(Vouchers.ChungTu chungTu)
            : base(chungTu)
        {
            SetCaptions();
        }
        public FrmEditGiayBaoCo(Vouchers.ChungTu chungTuGocCopy, Vouchers.ChungTu chungTuNew)
            : base(chungTuGocCopy, chungTuNew)
        {
            SetCaptions();
        }
        protected override string BenTaiKhoan { get { return "nợ"; } }
        protected override string MaHoaDon { get { return "HoaDonBanHang"; } }
        protected override string MaTraLai { get { return "HangBanTraLai"; } }
        protected override void SetPhuongThucCongNo() { _DieuKiemTimKiemChungTu.MaPhuongThucThanhToanBanHang = "CONGNO"; }

        private void SetCaptions()
        {
            cmbTaiKhoanCo.Name = "cmbTaiKhoanNo";
            lblTitle.Text = "Giấy báo có";
            label17.Text = "Lý do thu";
            divider1.DisplayText = "Đối tượng nộp tiền - Ngân hàng";
            label2.Text = "Ghi nợ";
            Name = "FrmEditGiayBaoCo";
        }
    }
}
