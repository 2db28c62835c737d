using System;
using System.Data;
using GeneralLibs;
using Lists;

namespace ListForms
{
    /// <summary>
    /// Danh sách báo giá nhà cung cấp: the quotations of this kind, newest first; adding and opening go through FrmEditBaoGiaNhaCungCap.
    /// </summary>
    public class FrmDanhSachBaoGiaNhaCungCap : FrmDanhSachBaoGia
    {
        public FrmDanhSachBaoGiaNhaCungCap()
        {
            this._LoaiBaoGia = LoaiBaoGia.NhaCungCap;
            this.Name = "FrmDanhSachBaoGiaNhaCungCap";
            this.Text = "Danh sách báo giá nhà cung cấp";
        }

        public override void CreateNew()
        {
            FrmEditBaoGiaNhaCungCap frm = new FrmEditBaoGiaNhaCungCap((BaoGia)null);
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
            FrmEditBaoGiaNhaCungCap frm = new FrmEditBaoGiaNhaCungCap(baoGia);
            frm.ShowDialog();
            LoadData();
        }
    }
}
