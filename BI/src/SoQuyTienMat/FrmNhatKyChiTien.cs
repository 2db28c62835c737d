using System;
using System.Data;
using Lists;

namespace BI.SoQuyTienMat
{
    /// <summary>
    /// Cash payments journal: every posted entry that credits cash (1111) or a bank account (112)
    /// against another account in the chosen period (NhatKyThuChi.NhatKyChiTien), with the total
    /// paid out; the same screen as the receipts journal.
    /// </summary>
    public partial class FrmNhatKyChiTien : FrmNhatKyThuTien
    {
        public FrmNhatKyChiTien()
        {
            this.Name = "FrmNhatKyChiTien";
            this.Text = "Sổ nhật ký chi tiền";
        }

        protected override DataTable LayNhatKy(DateTime ngayBatDau, DateTime ngayKetThuc)
        {
            return NhatKyThuChi.NhatKyChiTien(ngayBatDau, ngayKetThuc);
        }
    }
}
