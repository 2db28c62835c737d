/*
 * Keeps an in-memory copy of one database table in a DataSet and writes changes back in bulk. The
 * first read of DataTable creates the DataSet and fills it through LoadFromDB. New rows are only
 * attached to the table by InsertToDB. UpdateToDB then pushes every pending insert, update and
 * delete through the shared SqlDataAdapter and raises Change. Subclasses supply the table name,
 * and ReloadAllDanhMuc refreshes a fixed set of singleton lists from the database.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using GeneralLibs;
using Lists;

namespace KhuyenMai
{
    /// <summary>
    /// Base for list classes whose rows live in one DataTable; a subclass must override TableName
    /// or any load or save throws.
    /// </summary>
    public abstract class DanhMucDoiTuongKhongCoCotID
    {
        #region Fields
        public delegate void ChangeHandler();
        /// <summary>
        /// Raised after a successful UpdateToDB so listeners can refresh.
        /// </summary>
        public event ChangeHandler Change;

        public DataSet _DataSet;
        /// <summary>
        /// Shared by LoadFromDB and UpdateToDB: the SELECT set here is what SqlCommandBuilder uses
        /// to derive the write commands.
        /// </summary>
        protected SqlDataAdapter _DataAdapter = new SqlDataAdapter();
        private DataView _DataView;
        #endregion

        #region Properties

        public virtual string TableName
        {
            // Throwing here means a subclass that forgets the override fails on first data access
            // rather than querying a wrong table.
            get { throw new CustomException("Chưa khởi tạo tên bảng cho danh mục. Lỗi lập trình: cần overide TableName"); }
        }

        public DataTable DataTable
        {
            get
            {
                // Lazy load: the first access creates the DataSet before LoadFromDB, which calls
                // Clear on it.
                if (_DataSet == null || _DataSet.Tables.Count == 0)
                {
                    _DataSet = new DataSet();
                    LoadFromDB();
                }
                // Fill creates a single table named TableName, so index 0 is that table.
                return _DataSet.Tables[0];
            }
        }

        public DataView DataView
        {
            // Stays null until a caller assigns a view; Count reads through it.
            get { return _DataView; }
            set { _DataView = value; }
        }
        #endregion

        #region Constructors
        protected DanhMucDoiTuongKhongCoCotID()
        {
        }
        #endregion

        #region Methods

        #region CRUD function

        public void LoadFromDB()
        {

            // The connection is never opened here; Fill opens and closes a closed connection by
            // itself.
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                SqlCommand cmd = cnn.CreateCommand();
                // A few known tables get a sort order so lists load in a stable order; any other
                // table loads unsorted.
                switch (TableName)
                {
                    case "VatTuHangHoa":
                        cmd.CommandText = String.Format("SELECT * FROM {0} ORDER BY Ten", TableName);
                        break;
                    case "DoiTuongNghiepVu":
                        cmd.CommandText = String.Format("SELECT * FROM {0} ORDER BY Ten", TableName);
                        break;
                    case "TaiKhoan":
                        cmd.CommandText = String.Format("SELECT * FROM {0} ORDER BY SoHieu", TableName);
                        break;
                    case "ChiTietKhuyenMaiTheoThoiGian":
                        cmd.CommandText = String.Format("SELECT * FROM {0} ORDER BY ChuongTrinhKhuyenMaiID", TableName);
                        break;
                    case "ChuongTrinhKhuyenMai":
                        cmd.CommandText = String.Format("SELECT * FROM {0} ORDER BY ID", TableName);
                        break;
                    case "DoiTuongKhuyenMai":
                        cmd.CommandText = String.Format("SELECT * FROM {0} ORDER BY ChuongTrinhKhuyenMaiID", TableName);
                        break;
                    default:
                        cmd.CommandText = String.Format("SELECT * FROM {0}", TableName);
                        break;
                }


                _DataAdapter.SelectCommand = cmd;

                // Clear empties the rows but keeps the schema, so a reload replaces old data
                // instead of appending duplicates.
                _DataSet.Clear();
                _DataAdapter.Fill(_DataSet, TableName);

            }
            catch (SqlException ex)
            {
                // SQL errors are turned into the library's message format before reaching callers.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {

                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
            finally
            {
            }
        }
        /// <summary>
        /// Attaches the object's row to the table only; nothing reaches the database until
        /// UpdateToDB. The IndexOf check stops the same row from being added twice.
        /// </summary>
        public void InsertToDB(DoiTuongKhongCoCotID DoiTuongKhongCoCotID)
        {
            if (DataTable.Rows.IndexOf(DoiTuongKhongCoCotID.DataRow) < 0)
                DataTable.Rows.Add(DoiTuongKhongCoCotID.DataRow);
        }



        public void UpdateToDB()
        {
            try
            {
                // The builder derives INSERT, UPDATE and DELETE commands from the adapter's last
                // SELECT, so LoadFromDB must have run first.
                SqlCommandBuilder sqlCommandBuilder = new SqlCommandBuilder(_DataAdapter);
                sqlCommandBuilder.DataAdapter.Update(_DataSet, TableName);
                // Marks all rows unchanged after the save, so the next UpdateToDB does not resend
                // them.
                DataTable.AcceptChanges();
                try
                {
                    // Listener exceptions are swallowed, so a failing handler cannot make an
                    // already committed save look failed.
                    if (Change != null)
                        Change();
                }
                catch (Exception err)
                {
                }
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }
        #endregion

        public int Count
        {
            // Counts rows visible through the assigned view, not the whole table.
            get { return DataView.Count; }
        }

        protected DataRow[] GetDataRows(string filterExpression)
        {
            return DataTable.Select(filterExpression);
        }

        protected DataRow[] GetDataRows(string property, object value)
        {
            string filterExpression = "";
            // Strings get single quotes with embedded quotes doubled, e.g. "O'Ha" becomes Ten =
            // 'O''Ha'. Guids are quoted without escaping, and other values are written raw, e.g. 5
            // gives Gia = 5.
            if (value is string)
            {
                value = (value as String).Replace("'", "''");
                filterExpression = String.Format("{0} = '{1}'", property, value);
            }
            else if (value is Guid)
                filterExpression = String.Format("{0} = '{1}'", property, value);
            else
                filterExpression = String.Format("{0} = {1}", property, value);

            return DataTable.Select(filterExpression);
        }

        /* Define Static Methods */
        public static void ReloadAllDanhMuc()
        {
            try
            {
                // Lists reload one after another; the first failure stops the rest, and the
                // earlier ones keep their new data.
                DanhMucTaiKhoan.Instance.LoadFromDB();
                DanhMucDoiTuongNghiepVu.Instance.LoadFromDB();
                DanhMucVatTuHangHoa.Instance.LoadFromDB();
                DanhMucKho.Instance.LoadFromDB();

                DanhMucPhuongThucThanhToanMuaHang.Instance.LoadFromDB();
                DanhMucPhuongThucThanhToanBanHang.Instance.LoadFromDB();
                DanhMucMayTinh.Instance.LoadFromDB();
                DanhMucChuongTrinhKhuyenMai.Instance.LoadFromDB();
                DanhMucChiTietKhuyenMaiTheoThoiGian.Instance.LoadFromDB();
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        #endregion
    }
}
