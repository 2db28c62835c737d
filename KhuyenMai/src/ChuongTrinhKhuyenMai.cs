/*
 * Wraps one promotion program's DataRow, exposing its columns as typed properties and inserting
 * the row into the database. The required date columns read back as DateTime.MinValue when DBNull,
 * while the two optional cumulative-total dates map DBNull to null and back. The parameterless
 * InsertToDB opens its own connection and hands a command to the command overload. That overload
 * can also run on a caller's open command. It writes every column except LastUpdated, then makes
 * sure the row is in its own table and in the shared program list's table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Lists;
using GeneralLibs;

namespace KhuyenMai
{
    //============================================
    //Class ChuongTrinhKhuyenMai
    //============================================
    public class ChuongTrinhKhuyenMai : DoiTuong
    {
        #region Private variables
        /// <summary>
        /// Not used; KieuKhuyenMai reads from the data row.
        /// </summary>
        private int _KieuKhuyenMai;
        /// <summary>
        /// Set through the DanhSachChuongTrinhKhuyenMai property, but InsertToDB(SqlCommand)
        /// overwrites it with the shared list instance.
        /// </summary>
        private DanhSachChuongTrinhKhuyenMai _DanhSachChuongTrinhKhuyenMai;
        #endregion
        #region Public Properties
        public string Ma
        {
            // A DBNull here throws InvalidCastException, unlike the date properties, so a new row
            // needs Ma set before it is read.
            get { return (string)_DataRow["Ma"]; }
            set { _DataRow["Ma"] = value; }
        }
        public string DienGiai
        {
            get { return (string)_DataRow["DienGiai"]; }
            set { _DataRow["DienGiai"] = value; }
        }
        public DateTime NgayBatDau
        {
            // A DBNull date reads back as DateTime.MinValue, so callers test for MinValue to mean
            // "not set".
            get 
            {
                if (_DataRow["NgayBatDau"] is DateTime)
                {
                    return (DateTime)_DataRow["NgayBatDau"];
                }
                else return DateTime.MinValue;
            }
            set { _DataRow["NgayBatDau"] = value; }
        }
        public DateTime NgayKetThuc
        {
            get 
            {
                if (_DataRow["NgayKetThuc"] is DateTime)
                {
                    return (DateTime)_DataRow["NgayKetThuc"];
                }
                else return DateTime.MinValue; 
            }
            set { _DataRow["NgayKetThuc"] = value; }
        }
        public int KieuKhuyenMai
        {
            // Cast straight to int, so DBNull throws; DeleteAllRelatedFromDB reads this value and
            // branches on 0 and 1.
            get { return (int)_DataRow["KieuKhuyenMai"]; }
            set { _DataRow["KieuKhuyenMai"] = value; }
        }
        public DateTime NgayTao
        {
            get
            {
                if (_DataRow["NgayTao"] is DateTime)
                {
                    return (DateTime)_DataRow["NgayTao"];
                }
                else return DateTime.MinValue;

            }
            set { _DataRow["NgayTao"] = value; }
        }
        public DateTime? NgayBatDauTinhTongTien
        {
            get 
            {
                // Unlike the required dates, these optional limits read back as null when the
                // column is DBNull.
                if (_DataRow["NgayBatDauTinhTongTien"] is DateTime)
                {
                    return (DateTime)_DataRow["NgayBatDauTinhTongTien"];
                }
                else return default(DateTime?);
            }
            set 
            {
                // Null is stored as DBNull so the column is written back empty.
                if (value == null) _DataRow["NgayBatDauTinhTongTien"] = DBNull.Value;
                else _DataRow["NgayBatDauTinhTongTien"] = value;
            }
        }
        public DateTime? NgayKetThucTinhTongTien
        {
            get 
            {
                if (_DataRow["NgayKetThucTinhTongTien"] is DateTime)
                {
                    return (DateTime)_DataRow["NgayKetThucTinhTongTien"];
                }
                else return default(DateTime?);
            }
            set 
            {
                if (value == null) _DataRow["NgayKetThucTinhTongTien"] = DBNull.Value;
                else _DataRow["NgayKetThucTinhTongTien"] = value;
            }
        }
        #endregion
        #region User Defined Properties
        public DanhSachChuongTrinhKhuyenMai DanhSachChuongTrinhKhuyenMai
        {
            get { return _DanhSachChuongTrinhKhuyenMai; }
            set { _DanhSachChuongTrinhKhuyenMai = value; }
        }
        #endregion
        #region Database Operation Methods
        //--------------------------------
        //Insert new data to database
        //--------------------------------
        public override void InsertToDB()
        {
            // The connection is closed in finally, whether the insert succeeds or throws.
            SqlConnection _conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                _conn.Open();
                SqlCommand _cmd = _conn.CreateCommand();               
                InsertToDB(_cmd);
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                // A CustomException from the precondition check is rethrown unchanged; any other
                // error keeps only its message.
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                _conn.Close();
            }
        }
        /// <summary>
        /// Runs on the caller's open connection, which lets it join a caller's transaction.
        /// </summary>
        public override void InsertToDB(SqlCommand cmd)
        {
            // Precondition: the caller must have opened the connection, otherwise nothing is sent
            // to the database.
            if (cmd.Connection.State != ConnectionState.Open)
                throw new CustomException(
                    "Chưa mở connection");

            string strCols = "", strValues = "";
            cmd.Parameters.Clear();
            // The column list and the value list are built in the same order, so each @name lines
            // up with its column; for columns ID, Ma, LastUpdated this gives "ID, Ma" and "@ID,
            // @Ma".
            foreach (DataColumn col in DataRow.Table.Columns)
                if (col.ColumnName != "LastUpdated")
                {
                    strValues += "@" + col.ColumnName + ", ";
                    strCols += col.ColumnName + ", ";
                    // Values go in as they are held in the row, so DBNull becomes NULL and an
                    // empty Guid is sent unchanged.
                    cmd.Parameters.AddWithValue(col.ColumnName, DataRow[col.ColumnName]);
                }
            if (strValues.EndsWith(", ")) strValues = strValues.Substring(0, strValues.Length - 2);
            if (strCols.EndsWith(", ")) strCols = strCols.Substring(0, strCols.Length - 2);
            // The table name is read from the row's DataTable, so that table must carry the
            // database table's name.
            cmd.CommandText = string.Format("INSERT INTO {0}({1}) VALUES({2})", DataRow.Table.TableName, strCols, strValues);
            cmd.ExecuteNonQuery();
            // Adds the row to its table only if it is not already in it, so inserting a row that
            // is already there does not add it twice.
            if (DataRow.Table.Rows.IndexOf(DataRow) < 0) DataRow.Table.Rows.Add(DataRow);
            // Replaces any list assigned through the property, so after an insert the object
            // always points at the shared instance.
            _DanhSachChuongTrinhKhuyenMai = KhuyenMai.DanhSachChuongTrinhKhuyenMai.Instance;
            // IndexOf looks for this exact row object, so the import is skipped only when the row
            // already belongs to the shared table.
            if (_DanhSachChuongTrinhKhuyenMai.DataTable.Rows.IndexOf(_DataRow) < 0)
            {
                // Copies the new row into the shared list's table, keeping every program already
                // in it.
                _DanhSachChuongTrinhKhuyenMai.DataTable.ImportRow(_DataRow);
            }
        }
        #endregion

        #region Constructor
        //--------------------------------
        //Constructor 
        //--------------------------------
        public ChuongTrinhKhuyenMai(DataRow dataRow)
            : base(dataRow) { _DataRow = dataRow; }
        #endregion
    }
}
