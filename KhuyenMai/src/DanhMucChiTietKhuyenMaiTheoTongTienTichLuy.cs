/*
 * Holds the shared in-memory list of accumulated-total promotion bands and looks rows up in it,
 * returning each hit as a new ChiTietKhuyenMaiTheoTongTienTichLuy wrapper. The Instance
 * singleton's view is sorted by TongTienTu; the enumerator and indexer read through DataView, the
 * lookups through the base GetDataRows, and Filter builds extra lists that view the singleton's
 * table. The database methods delete all bands of one program, removing the same rows from the
 * cached table, and total a customer's NhatKyXuatKho amounts over a date range. As in the row
 * class, each database method has an owning overload and one that runs on a caller's SqlCommand,
 * which DanhMucChuongTrinhKhuyenMai uses inside its transaction.
 */
using System.Collections.Generic;
using System.Data;
using System;
using System.Data.SqlClient;
using System.Collections;
using BasicForms;
using Lists;
using GeneralLibs;

namespace KhuyenMai
{
    //============================================
    //Class DanhMucChiTietKhuyenMaiTheoTongTienTichLuy
    //============================================
    public class DanhMucChiTietKhuyenMaiTheoTongTienTichLuy : DanhMucDoiTuong, IEnumerable
    {
        #region Singleton instance variable
        //Singleton
        private static DanhMucChiTietKhuyenMaiTheoTongTienTichLuy _Instance = null;
        //Singleton instance property
        public static DanhMucChiTietKhuyenMaiTheoTongTienTichLuy Instance
        {
            // Created on first access and kept from then on; the default view is sorted by
            // TongTienTu, so enumeration and index access give bands in ascending lower bound.
            get
            {
                if (_Instance == null)
                {
                    _Instance = new DanhMucChiTietKhuyenMaiTheoTongTienTichLuy();
                    _Instance.DataTable.DefaultView.Sort = "TongTienTu";
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                }
                return _Instance;
            }
        }
        #endregion

        #region Public methods
        //--------------------------------
        // TableName property
        //--------------------------------
        public override string TableName
        {
            get { return "ChiTietKhuyenMaiTheoTongTienTichLuy"; }
        }
        #endregion
        #region Enumerator
        //-----------------------
        //Enumerator inner class
        //-----------------------
        private class TokenEnumerator : IEnumerator
        {
            //-----------------------
            //Member variables
            //-----------------------
            private DanhMucDoiTuong _Dstk;
            /// <summary>
            /// Starts before the first row, so Current is only valid after MoveNext has returned
            /// true.
            /// </summary>
            int _Position = -1;
            //-----------------------
            //Constructor
            //-----------------------
            public TokenEnumerator(DanhMucDoiTuong dstk)
            {
                _Dstk = dstk;
            }
            //-----------------------
            //MoveNext
            //-----------------------
            public bool MoveNext()
            {
                // Advances while a next row exists in the live view: with 3 rows MoveNext returns
                // true for positions 0, 1 and 2 and false on the fourth call. Because Count is
                // read on each call, rows added or removed during iteration change where it stops.
                if (_Position < _Dstk.DataView.Count - 1)
                {
                    _Position++;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            //-----------------------
            //Reset
            //-----------------------
            public void Reset()
            {
                _Position = -1;
            }
            //-----------------------
            //Current property
            //-----------------------
            public Object Current
            {
                // Each read creates a new wrapper around the same DataRow, so two reads give
                // different objects that share one row's data.
                get { return new ChiTietKhuyenMaiTheoTongTienTichLuy(_Dstk.DataView[_Position].Row); }
            }
        }
        //-----------------------
        //GetEnumerator public method
        //-----------------------
        public IEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }
        //Indexer property
        public ChiTietKhuyenMaiTheoTongTienTichLuy this[int index]
        {
            get
            {
                // Out-of-range indices, negatives included, give null instead of throwing.
                if (0 <= index && index < Count)
                {
                    return new ChiTietKhuyenMaiTheoTongTienTichLuy(DataView[index].Row);
                }
                else
                {
                    return null;
                }
            }
        }
        #endregion
        #region New Doi Tuong
        //--------------------------------
        //New Doi Tuong
        //--------------------------------
        public ChiTietKhuyenMaiTheoTongTienTichLuy NewDoiTuong()
        {
            // DataTable.NewRow returns a detached row that has the table's columns but is not in
            // DataTable.Rows, so it is not in this list or its views until added.
            return new ChiTietKhuyenMaiTheoTongTienTichLuy(DataTable.NewRow());
        }
        #endregion
        #region Populate by property
        //--------------------------------
        //Populate data by property
        //--------------------------------
        public ChiTietKhuyenMaiTheoTongTienTichLuy GetByProperty(string property, object value)
        {
            try
            {
                // Only the first match is returned, and null means no row matched. Errors other
                // than CustomException are rethrown as a plain Exception carrying only the
                // message.
                DataRow[] rows = GetDataRows(property, value);
                if (rows.Length > 0) return new ChiTietKhuyenMaiTheoTongTienTichLuy(rows[0]);
                else return null;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
        #endregion
        #region Populate by Keys
        //--------------------------------
        //Get data by keys
        //--------------------------------
        public ChiTietKhuyenMaiTheoTongTienTichLuy GetByKey(Guid chuongTrinhKhuyenMaiID, int tongTienTu, int tongTienDen)
        {
            try
            {
                // Builds a DataTable filter string with the Guid quoted and the amounts bare. For
                // an ID g with 1000 and 5000 it gives "ChuongTrinhKhuyenMaiID = 'g' AND TongTienTu
                // = 1000 AND TongTienDen = 5000".
                string keysFilter = string.Format("ChuongTrinhKhuyenMaiID = '{0}' AND TongTienTu = {1} AND TongTienDen = {2}",chuongTrinhKhuyenMaiID, tongTienTu, tongTienDen);
                DataRow[] rows = GetDataRows(keysFilter);
                if (rows.Length > 0) return new ChiTietKhuyenMaiTheoTongTienTichLuy(rows[0]);
                else return null;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
        #endregion
        #region GetAll, Filter
        //--------------------------------
        //Get all 
        //--------------------------------
        public static DanhMucChiTietKhuyenMaiTheoTongTienTichLuy GetAll()
        {
            // Returns the shared singleton itself, so changes made through the result are seen by
            // every other user of Instance.
            return Instance;
        }
        //--------------------------------
        //Filter base on the condition
        //--------------------------------
        public static DanhMucChiTietKhuyenMaiTheoTongTienTichLuy Filter(string filterExpression)
        {
            try
            {
                // The result is a separate list object, but its view runs over the singleton's
                // DataTable, so rows edited through it change the shared data. Unlike Instance,
                // the view has no sort, and only current rows pass, so Deleted rows are left out.
                // A malformed expression throws while the DataView is built.
                DanhMucChiTietKhuyenMaiTheoTongTienTichLuy kq = new DanhMucChiTietKhuyenMaiTheoTongTienTichLuy();
                kq.DataView = new DataView(Instance.DataTable, filterExpression, "", DataViewRowState.CurrentRows);
                return kq;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            } 
        }
        #endregion
  
        
        #region User Defined methods
        //--------------------------------
        //Get ChiTietKhuyenMaiTheoTongTienTichLuy by IDs
        //--------------------------------
        public ChiTietKhuyenMaiTheoTongTienTichLuy GetByIDs(Guid chuongTrinhKhuyenMaiID, decimal tongTienTu, decimal tongTienDen)
        {
            try
            {
                // Same filter shape as GetByKey, but the amounts are decimals and every value is
                // put in quotes, e.g. "TongTienTu = '1000'" for 1000.
                string filterExpression = string.Format(
                    "ChuongTrinhKhuyenMaiID = '{0}' AND TongTienTu = '{1}' AND TongTienDen = '{2}'", chuongTrinhKhuyenMaiID, tongTienTu, tongTienDen);
                DataRow[] rows = GetDataRows(filterExpression);
                if (rows.Length > 0) return new ChiTietKhuyenMaiTheoTongTienTichLuy(rows[0]);
                else return null;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
        //--------------------------------
        //Get the ChuongTrinhKhuyenMaiTheoTongTienTichLuy By ChuongTrinhKhuyenMaiID
        //--------------------------------
        public DanhMucChiTietKhuyenMaiTheoTongTienTichLuy GetByChuongTrinhKhuyenMaiID(Guid chuongTrinhKhuyenMaiID)
        {
            try
            {
                string filterExpression = string.Format("ChuongTrinhKhuyenMaiID = '{0}'", chuongTrinhKhuyenMaiID);
                // Filter is static and always reads the singleton's table, so the result is the
                // same whichever instance this is called on.
                return DanhMucChiTietKhuyenMaiTheoTongTienTichLuy.Filter(filterExpression);
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
        #endregion
        #region Database Operation Methods
        //--------------------------------
        //Delete ChiTietKhuyenMaiTheoTongTienTichLuy By ChuongTrinhKhuyenMai from database
        //--------------------------------
        public void DeleteChiTietKhuyenMaiTheoTongTienTichLuyByChuongTrinhKhuyenMaiIDFromDB(Guid chuongTrinhKhuyenMaiID)
        {
            SqlConnection _conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                _conn.Open();
                SqlCommand _cmd = _conn.CreateCommand();
                DeleteChiTietKhuyenMaiTheoTongTienTichLuyByChuongTrinhKhuyenMaiIDFromDB(_cmd, chuongTrinhKhuyenMaiID);
                // Runs only after the delete succeeded, while the connection is still open; errors
                // are translated as in the row class.
                base.LoadFromDB();
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                _conn.Close();
            }
        }
        public void DeleteChiTietKhuyenMaiTheoTongTienTichLuyByChuongTrinhKhuyenMaiIDFromDB(SqlCommand cmd,Guid chuongTrinhKhuyenMaiID)
        {
            try
            {
                // Removes every band of the program in one statement; a program with no bands
                // deletes nothing and raises no error.
                cmd.CommandText =
                    "DELETE FROM ChiTietKhuyenMaiTheoTongTienTichLuy WHERE ChuongTrinhKhuyenMaiID = @ChuongTrinhKhuyenMaiID";
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChuongTrinhKhuyenMaiID", chuongTrinhKhuyenMaiID);
                cmd.ExecuteNonQuery();
                // The cached table is updated with Rows.Remove rather than DataRow.Delete, so the
                // rows leave the table entirely with no Deleted entries left behind. This runs
                // only if ExecuteNonQuery did not throw.
                DataRow[] rows = DataTable.Select(string.Format(
                    "ChuongTrinhKhuyenMaiID = '{0}'",chuongTrinhKhuyenMaiID));
                foreach (DataRow row in rows)
                    DataTable.Rows.Remove(row);
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
        //--------------------------------
        //Tính tổng tiền tích lũy xuất kho trong khoảng thời gian của khách hàng
        //--------------------------------
        public decimal CalculateTongTienTichLuyTheoKhachHang(Guid doiTuongNghiepVuID, DateTime? ngayBatDauTinh, DateTime? ngayKetThucTinh)
        {
            // Starts at 0 and is passed by ref, so a period with no matching rows returns 0.
            decimal kq = 0;
            SqlConnection _conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                _conn.Open();
                SqlCommand _cmd = _conn.CreateCommand();
                CalculateTongTienTichLuyTheoKhachHang(_cmd, doiTuongNghiepVuID, ngayBatDauTinh, ngayKetThucTinh, ref kq);
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
            finally
            {
                _conn.Close();
            }
            return kq;
        }
        public void CalculateTongTienTichLuyTheoKhachHang(SqlCommand cmd, Guid doiTuongNghiepVuID, DateTime? ngayBatDauTinh, DateTime? ngayKetThucTinh, ref decimal sumTongTienTichLuy)
        {
            // Adds up ThanhTienQD over the customer's NhatKyXuatKho rows dated between the two
            // bounds inclusive, so a row dated on either bound counts. A null bound makes the
            // comparison unknown for every row in SQL, so SUM yields NULL and the result keeps its
            // starting value.
            cmd.CommandText =
                "SELECT SUM(ThanhTienQD) TongTien FROM NhatKyXuatKho  \n" +
                "WHERE DoiTuongNghiepVu1ID = @DoiTuongNghiepVuID AND @NgayBatDauTinh <= Ngay AND Ngay <= @NgayKetThucTinh";
            cmd.Parameters.Clear();
            cmd.Parameters.AddWithValue("@DoiTuongNghiepVuID", doiTuongNghiepVuID);
            // A null start or end date is bound as a database null value.
            cmd.Parameters.AddWithValue("@NgayBatDauTinh", (object)ngayBatDauTinh ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@NgayKetThucTinh", (object)ngayKetThucTinh ?? DBNull.Value);
            // Only reading the result is inside the try below; a failure in ExecuteReader itself
            // propagates without the warning.
            SqlDataReader reader = cmd.ExecuteReader();
            try
            {
                if (reader.Read())
                {
                    // When the SUM is NULL, the ref value keeps what the caller passed in (0 from
                    // the wrapper).
                    if (reader["TongTien"] != DBNull.Value)
                        sumTongTienTichLuy = Convert.ToDecimal(reader["TongTien"]);
                }
            }
            catch (Exception)
            {
                // Errors are shown to the user and then thrown, so callers can tell a failed
                // total from a zero total.
                DoiTuongNghiepVu khachHang = DanhMucDoiTuongNghiepVu.Instance.GetByID(doiTuongNghiepVuID);
                // When the customer is not found, the message shows the ID instead of a name; the
                // bare throw that follows rethrows the original exception with its stack.
                FrmWarning.Show("Sự cố", string.Format(
                    "Không tính được tổng tiền của khách hàng '{0}' trong khoảng thời gian {1} đến {2}",
                    khachHang != null ? khachHang.Ten : doiTuongNghiepVuID.ToString(), ngayBatDauTinh, ngayKetThucTinh));
                throw;
            }
        }
        #endregion
    }
}
