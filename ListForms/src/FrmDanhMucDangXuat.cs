using System;
using Lists;

namespace ListForms
{
    /// <summary>
    /// Danh mục lý do đăng xuất.
    /// </summary>
    public class FrmDanhMucDangXuat : FrmDanhMucMaTen
    {
        public FrmDanhMucDangXuat()
        {
            this.Name = "FrmDanhMucDangXuat";
            this.Text = "Danh mục lý do đăng xuất";
        }

        protected override DanhMucDoiTuong DanhMuc
        {
            get { return DanhMucDangXuat.Instance; }
        }

        protected override DoiTuong TaoMoi()
        {
            return DanhMucDangXuat.Instance.NewDoiTuong();
        }

        protected override DoiTuong GetByID(Guid id)
        {
            return DanhMucDangXuat.Instance.GetByID(id);
        }

        protected override string TenLoai
        {
            get { return "lý do đăng xuất"; }
        }
    }
}
