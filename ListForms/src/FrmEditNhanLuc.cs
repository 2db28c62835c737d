/*
 * Shows the event's SuKienNguonLuc rows that have a UserID: a staff column that looks up the
 * user's FullName, plus a task column. FrmEditNguonLuc uses the same _DanhSachSuKienNguonLuc list,
 * and only the RowFilter "UserID IS NOT NULL" tells the two sets apart.
 */
using System.Data;
using CustomSecurity;
using Lists;

namespace ListForms
{
    /// <summary>
    /// Staff of an event (rows of SuKienNguonLuc that name a user) and their task.
    /// </summary>
    public class FrmEditNhanLuc : FrmEditSuKienDanhSach
    {
        public FrmEditNhanLuc(SuKien suKien)
            : base(suKien)
        {
            this.Name = "FrmEditNhanLuc";
            // This is the same loader that the outside-resources form calls, because both forms
            // read one list.
            _SuKien.LoadKhoanMucNguonLuc();
            AddLookUpColumn("UserID", "Nhân sự", 200, UserList.Instance.DataTable.DefaultView, "FullName");
            AddColumn("Ten", "Công việc", 300);
        }

        protected override string TieuDe
        {
            get { return "Nhân lực"; }
        }

        protected override string RowFilter
        {
            get { return "UserID IS NOT NULL"; }
        }

        protected override DanhMucDoiTuong DanhSach
        {
            get { return _SuKien._DanhSachSuKienNguonLuc; }
        }

        protected override DoiTuong NewDoiTuong(DataRow row)
        {
            return new SuKienNguonLuc(row);
        }
    }
}
