using System;
using System.Data;
using GeneralLibs;
using Lists;

namespace ListForms
{
    /// <summary>
    /// Danh sách báo giá khách hàng: the quotations of this kind, newest first; adding and opening go through FrmEditBaoGiaKhachHang.
    /// </summary>
    public class FrmDanhSachBaoGiaKhachHang : FrmDanhSachBaoGia
    {
        public FrmDanhSachBaoGiaKhachHang()
        {
            this._LoaiBaoGia = LoaiBaoGia.KhachHang;
            this.Name = "FrmDanhSachBaoGiaKhachHang";
            this.Text = "Danh sách báo giá khách hàng";
        }

        public override void CreateNew()
        {
            FrmEditBaoGiaKhachHang frm = new FrmEditBaoGiaKhachHang((BaoGia)null);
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
            FrmEditBaoGiaKhachHang frm = new FrmEditBaoGiaKhachHang(baoGia);
            frm.ShowDialog();
            LoadData();
        }
    }
}
