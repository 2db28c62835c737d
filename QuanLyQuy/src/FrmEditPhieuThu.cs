using System.Data;
using Vouchers;

namespace QuanLyQuy
{
    /// <summary>
    /// Cash receipt: the payment form (FrmEditPhieuChi) with the cash account on the debit side, the
    /// "PhieuThu" document type and "PT" numbers, and the customer's on-credit sales invoices, less
    /// sales returns, to settle.
    /// </summary>
    public class FrmEditPhieuThu : FrmEditPhieuChi
    {
        public FrmEditPhieuThu(ChungTu phieuThu)
            : base(phieuThu)
        {
            SetCaptions();
        }
        public FrmEditPhieuThu(ChungTu chungTuGocCopy, ChungTu chungTuNew)
            : base(chungTuGocCopy, chungTuNew)
        {
            SetCaptions();
        }
        public FrmEditPhieuThu(ChungTu phieuThu, DataRow rowImport, bool autoSave)
            : base(phieuThu, rowImport, autoSave)
        {
            SetCaptions();
        }
        protected override string ThuChi { get { return "thu"; } }
        protected override string MaLoaiPhieu { get { return "PhieuThu"; } }
        protected override string TienToSo { get { return "PT"; } }
        protected override string BenTaiKhoan { get { return "nợ"; } }
        protected override string MaHoaDon { get { return "HoaDonBanHang"; } }
        protected override string MaTraLai { get { return "HangBanTraLai"; } }
        protected override void SetPhuongThucCongNo() { _DieuKiemTimKiemChungTu.MaPhuongThucThanhToanBanHang = "CONGNO"; }

        private void SetCaptions()
        {
            cmbTaiKhoanCo.Name = "cmbTaiKhoanNo";
            lblTitle.Text = "Phiếu thu";
            label2.Text = "Ghi nợ";
            label10.Text = "Người nộp tiền";
            Name = "FrmEditPhieuThu";
            Text = "Phiếu thu";
        }
    }
}
