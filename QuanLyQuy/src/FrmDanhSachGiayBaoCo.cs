namespace QuanLyQuy
{
    /// <summary>
    /// List of bank credit notes: the debit-note list (FrmDanhSachGiayBaoNo) for the "GiayBaoCo"
    /// document type, opening FrmEditGiayBaoCo.
    /// </summary>
    public class FrmDanhSachGiayBaoCo : FrmDanhSachGiayBaoNo
    {
        public FrmDanhSachGiayBaoCo()
        {
            Name = "FrmDanhSachGiayBaoCo";
            Text = "Danh sách giấy báo có";
        }
        protected override string MaLoaiChungTu { get { return "GiayBaoCo"; } }
        protected override FrmEditGiayBaoNo CreateEditForm(Vouchers.ChungTu chungTu) { return new FrmEditGiayBaoCo(chungTu); }
        protected override FrmEditGiayBaoNo CreateEditForm(Vouchers.ChungTu chungTuGoc, Vouchers.ChungTu chungTuNew) { return new FrmEditGiayBaoCo(chungTuGoc, chungTuNew); }
    }
}
