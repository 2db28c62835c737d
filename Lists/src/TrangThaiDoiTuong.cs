/*
 * Wraps one DataRow of the object-state list. It reads and writes that row's columns directly and
 * sends inserts, updates and deletes through the shared DanhMucTrangThaiDoiTuong instance.
 */
using GeneralLibs;

namespace Lists
{
    /// <summary>
    /// Danh mục Trạng thái đối tượng
    /// </summary>
    public class TrangThaiDoiTuong : DoiTuong
    {
        public TrangThaiDoiTuong(System.Data.DataRow dataRow)
        {
            _DataRow = dataRow;
        }

        public int TrangThaiDoiTuongID
        {
            // Values are cast straight from the row, so a null column throws instead of giving a
            // default.
            get { return (int)_DataRow["TrangThaiDoiTuongID"]; }

            set { _DataRow["TrangThaiDoiTuongID"] = value; }
        }

        /// <summary>
        /// Mã trạng thái 
        /// </summary> 
        public string Ma
        {
            get { return (string)_DataRow["Ma"]; }

            set { _DataRow["Ma"] = value; }
        }

        /// <summary>
        /// Tên trạng thái
        /// </summary>
        public string Ten
        {
            get { return (string)_DataRow["Ten"]; }

            set { _DataRow["Ten"] = value; }
        }

        public override void InsertToDB()
        {
            DanhMucTrangThaiDoiTuong.Instance.InsertToDB(this);
        }

        public override void UpdateToDB()
        {
            // No row is passed, so which changes get saved is decided by the shared list.
            DanhMucTrangThaiDoiTuong.Instance.UpdateToDB();
        }

        public override void DeleteFromDB()
        {
            // The row is marked deleted first so that the list update that follows carries the
            // deletion.
            _DataRow.Delete();
            DanhMucTrangThaiDoiTuong.Instance.UpdateToDB();
        }
    }
}
