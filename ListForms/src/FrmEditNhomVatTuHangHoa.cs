/*
 * Builds the goods-group editor from field declarations. Init binds the form to the goods-group
 * catalog with a factory for new groups, and each Add call then adds one text, checkbox or lookup
 * field for a column. All five account lookups share one DataView of the account catalog. A new
 * group is marked as kept in stock twice: once on its row and once on the checkbox.
 */
using System;
using System.Data;
using Lists;

namespace ListForms
{
    /// <summary>
    /// Editor of a goods group: code, name, parent group, whether its goods are kept in stock,
    /// the VAT rate and the accounts its goods post to.
    /// </summary>
    public class FrmEditNhomVatTuHangHoa : FrmEditDanhMucTheoCot
    {
        public FrmEditNhomVatTuHangHoa(NhomVatTuHangHoa nhom)
        {
            Init(nhom, DanhMucNhomVatTuHangHoa.Instance, () => DanhMucNhomVatTuHangHoa.Instance.NewDoiTuong(), "nhóm vật tư hàng hóa");
            DataView taiKhoan = ((DanhMucDoiTuong)DanhMucTaiKhoan.Instance).DataView;
            AddText("Ma", "Mã", true);
            AddText("Ten", "Tên", true);
            // This parent list is a separate DataView over the group table, so the catalog's own
            // view is not affected. No filter is applied, so the group being edited is listed too.
            AddLookup("NhomVatTuHangHoaChaID", "Nhóm cha", false, new DataView(DanhMucNhomVatTuHangHoa.Instance.DataTable), "Ma", "Mã");
            AddCheck("LienQuanDenKho", "Hàng có theo dõi kho");
            AddLookup("PhuongPhapTinhGiaTonKhoID", "Cách tính giá tồn kho", false, ((DanhMucDoiTuong)DanhMucPhuongPhapTinhGiaTonKho.Instance).DataView, "Ten", "Tên");
            AddLookup("ThueSuatID", "Thuế suất", false, ((DanhMucDoiTuong)DanhMucThueSuat.Instance).DataView, "Ma", "Mã");
            AddLookup("TaiKhoanKhoID", "Tài khoản kho", false, taiKhoan, "SoHieu", "Số hiệu");
            AddLookup("TaiKhoanGiaVonID", "Tài khoản giá vốn", false, taiKhoan, "SoHieu", "Số hiệu");
            AddLookup("TaiKhoanDoanhThuID", "Tài khoản doanh thu", false, taiKhoan, "SoHieu", "Số hiệu");
            AddLookup("TaiKhoanVatVaoID", "Tài khoản VAT đầu vào", false, taiKhoan, "SoHieu", "Số hiệu");
            AddLookup("TaiKhoanVatRaID", "Tài khoản VAT đầu ra", false, taiKhoan, "SoHieu", "Số hiệu");
            this.Name = "FrmEditNhomVatTuHangHoa";
        }

        protected override void NewDefaults(DataRow row)
        {
            // The default is set only when the table has this column.
            if (row.Table.Columns.Contains("LienQuanDenKho")) row["LienQuanDenKho"] = true;
        }

        protected override void FillData()
        {
            base.FillData();
            // For a new group, the checkbox is ticked after base.FillData has run. The control is
            // found by the name txtLienQuanDenKho; if no CheckEdit has that name, nothing happens.
            if (_EditState == GeneralLibs.EditState.CreatingNew)
            {
                System.Windows.Forms.Control chk = this.Controls["txtLienQuanDenKho"];
                if (chk is DevExpress.XtraEditors.CheckEdit) (chk as DevExpress.XtraEditors.CheckEdit).Checked = true;
            }
        }
    }
}
