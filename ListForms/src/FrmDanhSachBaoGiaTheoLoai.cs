using System;
using System.Data;
using System.Windows.Forms;
using GeneralLibs;
using Lists;

namespace ListForms
{
    /// <summary>
    /// Quotation list of one kind (_LoaiBaoGia): adding and opening a quotation go through the
    /// kind's own editor (TaoFormEdit), and the list is reloaded when the editor closes.
    /// </summary>
    public abstract class FrmDanhSachBaoGiaTheoLoai : FrmDanhSachBaoGia
    {
        /// <param name="baoGia">the quotation to open, or null for a new one</param>
        protected abstract Form TaoFormEdit(BaoGia baoGia);

        public override void CreateNew()
        {
            Form frm = TaoFormEdit((BaoGia)null);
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
            Form frm = TaoFormEdit(baoGia);
            frm.ShowDialog();
            LoadData();
        }
    }
}
