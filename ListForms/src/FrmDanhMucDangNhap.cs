using System;
using Lists;

namespace ListForms
{
    /// <summary>
    /// Danh mục lý do đăng nhập.
    /// </summary>
    public class FrmDanhMucDangNhap : FrmDanhMucMaTen
    {
        public FrmDanhMucDangNhap()
        {
            this.Name = "FrmDanhMucDangNhap";
            this.Text = "Danh mục lý do đăng nhập";
        }

        protected override DanhMucDoiTuong DanhMuc
        {
            get { return DanhMucDangNhap.Instance; }
        }

        protected override DoiTuong TaoMoi()
        {
            return DanhMucDangNhap.Instance.NewDoiTuong();
        }

        protected override DoiTuong GetByID(Guid id)
        {
            return DanhMucDangNhap.Instance.GetByID(id);
        }

        protected override string TenLoai
        {
            get { return "lý do đăng nhập"; }
        }
    }
}
