using System;
using System.Data;
using GeneralLibs;
using Lists;

namespace ListForms
{
    /// <summary>
    /// Danh sách báo giá hàng ngày: the quotations of this kind, newest first; adding and opening go through FrmEditBaoGiaHangNgay.
    /// </summary>
    public class FrmDanhSachBaoGiaHangNgay : FrmDanhSachBaoGia
    {
        public FrmDanhSachBaoGiaHangNgay()
        {
            this._LoaiBaoGia = LoaiBaoGia.NhaCungCap_HangNgay;
            this.Name = "FrmDanhSachBaoGiaHangNgay";
            this.Text = "Danh sách báo giá hàng ngày";
        }

        public override void CreateNew()
        {
            FrmEditBaoGiaHangNgay frm = new FrmEditBaoGiaHangNgay((BaoGia)null);
            frm.ShowDialog();
            LoadData();
        }

        protected override void Edit()
        {
            int[] rows = gridViewDs.GetSelectedRows();
            if (rows == null || rows.Length == 0) return;
            DataRowView row = gridViewDs.GetRow(rows[0]) as DataRowView;
            if (row == null) return;
            BaoGia baoGia = DanhMucBaoGia.Instance.GetByID(CommonLib.ConvertToGuid(row["ID"]));
            if (baoGia == null) return;
            FrmEditBaoGiaHangNgay frm = new FrmEditBaoGiaHangNgay(baoGia);
            frm.ShowDialog();
            LoadData();
        }
    }
}
