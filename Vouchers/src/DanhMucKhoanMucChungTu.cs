/*
 * Gives access to the rows of the KhoanMucChungTu table as KhoanMucChungTu objects, through a
 * lazily created shared Instance whose DataView is its DataTable's default view. The enumerator
 * and the indexer both read positions of the current DataView and wrap each DataRow in a new
 * KhoanMucChungTu, so wrappers share rows with the table instead of holding copies of the values.
 * Filter queries the database and returns the first match, while Filters builds a list whose
 * DataView filters the shared Instance's in-memory table. Two static methods run set-based UPDATE
 * statements over items of vouchers whose source voucher is a HoaDonBanHang or HoaDonBanLe voucher
 * dated in a range.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

using GeneralLibs;
using Lists;

namespace Vouchers
{
    public class DanhMucKhoanMucChungTu : DanhMucDoiTuong, IEnumerable
    {

        #region Members Definition

        /// <summary>
        /// Table name the base list works against.
        /// </summary>
        public override string TableName
        {
            get { return "KhoanMucChungTu"; }
        }

        /// <summary>
        /// Built on first read of Instance; later reads return the same object.
        /// </summary>
        private static DanhMucKhoanMucChungTu _Instance;
        public static DanhMucKhoanMucChungTu Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new DanhMucKhoanMucChungTu();
                    // Pointing the view at the table's default view lets the enumerator and
                    // indexer see the table's current rows unless a caller replaces the view.
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                }
                return _Instance;
            }
        }
        #endregion

        #region Constructors

        public DanhMucKhoanMucChungTu()
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// Each call returns a new enumerator with its own position, so repeated or nested foreach
        /// loops over the same list don't disturb each other.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }
        /// <summary>
        /// Walks the list's DataView by index and reads it live, so rows added or removed during a
        /// loop change both Count and what Current returns.
        /// </summary>
        private class TokenEnumerator : IEnumerator
        {
            private DanhMucDoiTuong _Dstk;
            /// <summary>
            /// -1 is before the first row; Current is only valid after MoveNext has returned true.
            /// </summary>
            private int _Position = -1;

            public TokenEnumerator(DanhMucDoiTuong dstk)
            {
                _Dstk = dstk;
            }

            public bool MoveNext()
            {
                // With 3 rows MoveNext moves the position to 0, 1, then 2, and the fourth call
                // returns false, leaving it at 2; with an empty view the first call returns false.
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

            public void Reset()
            {
                _Position = -1;
            }

            public object Current
            {
                get
                {
                    // The enumerator yields KhoanMucChungTu objects for each row in the DataView.
                    return new KhoanMucChungTu(_Dstk.DataView[_Position].Row);
                }
            }
        }



        /// <summary>
        /// Indexes into the DataView, and returns null when the index
        /// is out of range.
        /// </summary>
        public KhoanMucChungTu this[int index]
        {
            get
            {
                // Each read builds a new wrapper over the same DataRow, so two reads of one index
                // give different objects that edit one row.
                if (0 <= index && index < this.DataView.Count)
                {
                    return new KhoanMucChungTu(this.DataView[index].Row);
                }
                return null;
            }
        }
        public KhoanMucChungTu NewDoiTuong()
        {
            // NewRow gives a row with the table's columns that is not yet added to the table; the
            // wrapper can still be saved through InsertOrUpdate2DB.
            return new KhoanMucChungTu(this.DataTable.NewRow());
        }

        /// <summary>
        /// Returns the first row GetDataRows matches, or null when none does.
        /// </summary>
        public KhoanMucChungTu GetByProperty(string property, object value)
        {
            try
            {
                DataRow[] drs = GetDataRows(property, value);
                if (drs.Length > 0)
                    return new KhoanMucChungTu(drs[0]);
                else
                    return null;
            }
            catch (SqlException ex)
            {
                // SQL errors are turned into a CustomException carrying the formatted message;
                // other exceptions, unless already CustomException, are rethrown as a plain
                // Exception with only the message.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Queries the database, not the cached table: filterExpression becomes the WHERE clause
        /// and must be valid T-SQL. The first row is returned in a wrapper over a private DataTable
        /// that has no link to Instance, or null when no row matches.
        /// </summary>
        public static KhoanMucChungTu Filter(string filterExpression)
        {
            SqlConnection cn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cn.Open();
                SqlCommand cmd = cn.CreateCommand();
                DanhMucKhoanMucChungTu dskhoanmuc = new DanhMucKhoanMucChungTu();
                cmd.CommandText = String.Format("SELECT * FROM KhoanMucChungTu WHERE {0}", filterExpression);
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                DataTable dt = new DataTable();
                da.Fill(dt);
                KhoanMucChungTu kmc = null;
                if (dt.Rows.Count > 0)
                    kmc = new KhoanMucChungTu(dt.Rows[0]);
                return kmc;
            }

            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
            finally
            {
                // Closing in finally releases the connection whether the method returns or throws.
                cn.Close();
            }
        }

        /// <summary>
        /// Filters the shared Instance's table in memory; filterExpression is DataView filter
        /// syntax, not SQL. The returned list shares its rows with Instance, so edits made through
        /// it change Instance's rows.
        /// </summary>
        public static DanhMucKhoanMucChungTu Filters(string filterExpression)
        {
            SqlConnection cn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cn.Open();
                SqlCommand cmd = cn.CreateCommand();
                DanhMucKhoanMucChungTu dskhoanmucchungtu = new DanhMucKhoanMucChungTu();
                // CurrentRows leaves out deleted rows, and the empty sort string keeps the table's
                // order.
                dskhoanmucchungtu.DataView = new DataView(DanhMucKhoanMucChungTu.Instance.DataTable, filterExpression, "", System.Data.DataViewRowState.CurrentRows);
                return dskhoanmucchungtu;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
            finally
            {
                cn.Close();
            }
        }

        /// <summary>
        /// Sets Value3, then Value5, to 0 where still NULL on items of vouchers whose source
        /// voucher (ChungTuGocID) is of type HoaDonBanHang or HoaDonBanLe and dated between the two
        /// dates inclusive. The columns are updated by separate statements, so an item with only
        /// Value5 NULL gets Value5 set to 0 while its Value3 stays as it is.
        /// </summary>
        public static void UpdateValue3and5NotNull(DateTime ngayBatDau, DateTime ngayKetThuc)
        {
            string cmdText = String.Format(@"UPDATE KhoanMucChungTu SET Value3 = 0 
WHERE KhoanMucChungTuID IN ( 
SELECT C.KhoanMucChungTuID--, C.Value3, C.Value5  
FROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID 
	INNER JOIN LoaiChungTu D ON D.ID = A.LoaiChungTuID AND D.Ma IN ('HoaDonBanHang', 'HoaDonBanLe') 
	INNER JOIN KhoanMucChungTu C ON C.ChungTuID= B.ChungTuID 
WHERE C.Value3 IS NULL AND '{0}' <= A.Ngay AND A.Ngay <= '{1}') 
", CommonLib.DateTimeRealDayForSQLToString(ngayBatDau),CommonLib.DateTimeRealDayForSQLToString(ngayKetThuc));
            CommonLib.RunSQLNonQueryNoShowError(cmdText);

            cmdText = String.Format(@"UPDATE KhoanMucChungTu SET Value5 = 0 
WHERE KhoanMucChungTuID IN ( 
SELECT C.KhoanMucChungTuID--, C.Value3, C.Value5  
FROM ChungTu A INNER JOIN ChungTu B ON A.ChungTuID = B.ChungTuGocID 
	INNER JOIN LoaiChungTu D ON D.ID = A.LoaiChungTuID AND D.Ma IN ('HoaDonBanHang', 'HoaDonBanLe') 
	INNER JOIN KhoanMucChungTu C ON C.ChungTuID= B.ChungTuID 
WHERE C.Value5 IS NULL AND '{0}' <= A.Ngay AND A.Ngay <= '{1}') 
", CommonLib.DateTimeRealDayForSQLToString(ngayBatDau), CommonLib.DateTimeRealDayForSQLToString(ngayKetThuc));
            CommonLib.RunSQLNonQueryNoShowError(cmdText);
        }
        /// <summary>
        /// Fills the tax columns left empty on the items of vouchers derived from sales invoices or retail
        /// invoices dated within the range: Value10 takes the invoice's VAT rate, Value5 (amount before tax)
        /// and Value4 (price before tax) are worked back from Value7 (amount paid) with that rate.
        /// </summary>
        public static void UpdateVAT(DateTime ngayBatDau, DateTime ngayKetThuc)
        {
            // The using block disposes the connection even if the update throws; errors here reach
            // the caller unwrapped.
            using (SqlConnection cn = new SqlConnection(LocalSettings.ConnectString))
            {
                cn.Open();
                SqlCommand cmd = cn.CreateCommand();
                // ISNULL keeps any value already present. Worked case with Value7 = 110,
                // MucThueSuat = 0.1 and Value1 = 2: Value10 = 0.1, Value5 = 110 / 1.1 = 100,
                // Value4 = 100 / 2 = 50. Value1 of 0 or NULL gives Value4 = 0, and a missing tax
                // rate from the LEFT JOIN counts as 0, so Value5 equals Value7.
                cmd.CommandText = @"UPDATE C SET Value10 = ISNULL(C.Value10, ISNULL(T.MucThueSuat, 0)),
    Value5 = ISNULL(C.Value5, ISNULL(C.Value7, 0) / (1 + ISNULL(T.MucThueSuat, 0))),
    Value4 = ISNULL(C.Value4, CASE WHEN ISNULL(C.Value1, 0) = 0 THEN 0 ELSE ISNULL(C.Value7, 0) / (1 + ISNULL(T.MucThueSuat, 0)) / C.Value1 END)
FROM KhoanMucChungTu C INNER JOIN ChungTu B ON C.ChungTuID = B.ChungTuID
    INNER JOIN ChungTu A ON A.ChungTuID = B.ChungTuGocID
    INNER JOIN LoaiChungTu D ON D.ID = A.LoaiChungTuID AND D.Ma IN ('HoaDonBanHang', 'HoaDonBanLe')
    LEFT JOIN ThueSuat T ON T.ID = A.ThueSuat1ID
WHERE (C.Value10 IS NULL OR C.Value5 IS NULL OR C.Value4 IS NULL) AND @TuNgay <= A.Ngay AND A.Ngay <= @DenNgay";
                // Dates go in as parameters and are compared with A.Ngay exactly as given, time of
                // day included.
                cmd.Parameters.AddWithValue("@TuNgay", ngayBatDau);
                cmd.Parameters.AddWithValue("@DenNgay", ngayKetThuc);
                cmd.ExecuteNonQuery();
            }
        }
        #endregion
        
    }
}
