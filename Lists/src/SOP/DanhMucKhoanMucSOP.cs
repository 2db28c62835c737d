/*
 * Exposes the KhoanMucSOP table as a list of KhoanMucSOP wrappers over its DataRows, with one
 * shared Instance whose view sorts by ThuTuKhoanMuc descending. Filter, and the GetByMainSOPID and
 * GetByDanhMucMainSOP methods that call it, return new list objects whose DataView reads rows from
 * Instance.DataTable instead of loading rows of their own. Enumeration and the indexer walk
 * whatever DataView the object holds and wrap each row when it is asked for. GetNextThuTuKhoanMuc
 * queries the database rather than the in-memory table to find the next order number for a
 * MainSOPID.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using GeneralLibs;

namespace Lists.SOP
{
    public class DanhMucKhoanMucSOP : DanhMucDoiTuong, IEnumerable
    {
        /// <summary>
        /// Steps through the list's DataView by index. Position starts at -1, so the first MoveNext
        /// lands on row 0.
        /// </summary>
        private class TokenEnumerator : IEnumerator
        {
            private DanhMucDoiTuong _Dstk;
            private int _Position = -1;

            public TokenEnumerator(DanhMucDoiTuong dstk)
            {
                _Dstk = dstk;
            }

            /// <summary>
            /// Advances only while a next row exists. With 3 rows, positions go 0, 1, 2, and the
            /// fourth call returns false with position still at 2. The count is read on every call,
            /// so rows that enter or leave the view mid-enumeration change where it stops.
            /// </summary>
            public bool MoveNext()
            {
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
                // Builds a new KhoanMucSOP on each read, so two reads give distinct wrappers over
                // the same DataRow. Valid only after MoveNext has returned true.
                get { return new KhoanMucSOP(_Dstk.DataView[_Position].Row); }
            }
        }

        /// <summary>
        /// Created on the first read of Instance. Filtered lists built later read their rows from
        /// its DataTable.
        /// </summary>
        static DanhMucKhoanMucSOP _Instance;
        public static DanhMucKhoanMucSOP Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new DanhMucKhoanMucSOP();
                    // Sets Sort on the table's DefaultView, which is a single object per table, so
                    // anything else using that DefaultView sees the descending order too. Views
                    // made by Filter sort ascending instead.
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                    _Instance.DataView.Sort = "ThuTuKhoanMuc DESC";
                }
                return _Instance;
            }
        }
        public override string TableName
        {
            get { return "KhoanMucSOP"; }
        }
        public IEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }

        /// <summary>
        /// Returns null instead of throwing for an index outside 0..Count-1, for example -1 or
        /// Count itself.
        /// </summary>
        public KhoanMucSOP this[int index]
        {
            get
            {
                if (0 <= index && index < Count)
                {
                    return new KhoanMucSOP(this.DataView[index].Row);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// NewRow gives a detached row with the table's schema. The caller must add it to the table
        /// before it shows in any view.
        /// </summary>
        public KhoanMucSOP NewDoiTuong()
        {
            return new KhoanMucSOP(this.DataTable.NewRow());
        }
        /// <summary>
        /// Any exception from GetDataRows turns into null, so a null result can mean either no
        /// match or a failed lookup. Only the first matching row is used.
        /// </summary>
        public KhoanMucSOP GetByProperty(string property, object value)
        {
            try
            {
                DataRow[] rows = GetDataRows(property, value);
                if (rows.Length > 0)
                    return new KhoanMucSOP(rows[0]);
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }
        public KhoanMucSOP GetByID(Guid KhoanMucSOPID)
        {
            return GetByProperty("ID", KhoanMucSOPID);
        }
        /// <summary>
        /// Searches the whole DataTable, not this object's DataView, so filters on this list do not
        /// narrow the result. A CustomException is rethrown as is; any other error becomes a plain
        /// Exception that carries only the message.
        /// </summary>
        public KhoanMucSOP GetByMa(string ma)
        {
            try
            {
                DataRow[] rows = DataTable.Select(string.Format("Ma = '{0}'", ma));
                if (rows.Length > 0)
                    return new KhoanMucSOP(rows[0]);
                return null;
            }
            catch (Exception e)
            {
                if (e is CustomException)
                    throw e;
                throw new Exception(e.Message);
            }
        }

        public static DanhMucKhoanMucSOP GetAll()
        {
            return Instance;
        }
        /// <summary>
        /// Builds one CONVERT('{id}','System.Guid') term per MainSOP so that the view expression
        /// compares Guids, not strings. Two items give MainSOPID IN (CONVERT('{a}','System.Guid'),
        /// CONVERT('{b}','System.Guid')).
        /// </summary>
        public static DanhMucKhoanMucSOP GetByDanhMucMainSOP(DanhMucMainSOP dmMainSop)
        {
            string strMainSOPID = "";
            foreach (MainSOP mSap in dmMainSop)
            {
                strMainSOPID += "CONVERT('{" + mSap.ID.ToString() + "}','System.Guid'), ";
            }

            // Strips the trailing ", " left after the last item. An empty logbook list gives a
            // view with no rows.
            if (strMainSOPID.EndsWith(", "))
                strMainSOPID = strMainSOPID.Remove(strMainSOPID.Length - 2);
            if (strMainSOPID.Length == 0)
                return Filter("1 = 0");

            string filterExpression = string.Format("MainSOPID IN ({0})", strMainSOPID);
            return Filter(filterExpression);
        }
        /// <summary>
        /// Same filter shape as GetByDanhMucMainSOP, but with a single Guid term.
        /// </summary>
        public static DanhMucKhoanMucSOP GetByMainSOPID(Guid mainSOPID)
        {
            string strMainSOPID = "CONVERT('{" + mainSOPID + "}','System.Guid') ";

            string filterExpression = string.Format("MainSOPID IN ({0})", strMainSOPID);
            return Filter(filterExpression);
        }
        /// <summary>
        /// Each call returns a new list object whose view is built over Instance.DataTable, sorted
        /// ascending by ThuTuKhoanMuc and showing only current rows, so deleted rows are hidden. An
        /// invalid expression throws here and is rewrapped the same way as in GetByMa.
        /// </summary>
        public static DanhMucKhoanMucSOP Filter(string filterExpression)
        {
            try
            {
                DanhMucKhoanMucSOP dstk = new DanhMucKhoanMucSOP();
                dstk.DataView = new DataView(Instance.DataTable, filterExpression,
                    "ThuTuKhoanMuc", DataViewRowState.CurrentRows);
                return dstk;
            }
            catch (Exception e)
            {
                if (e is CustomException)
                    throw e;
                throw new Exception(e.Message);
            }
        }
        /// <summary>
        /// The bool parameter only tells this overload apart from the other Filter. The result is
        /// the view's first row, or null when nothing matches.
        /// </summary>
        public static KhoanMucSOP Filter(string filterExpression, bool a)
        {
            try
            {
                DanhMucKhoanMucSOP dstk = new DanhMucKhoanMucSOP();
                dstk.DataView = new DataView(Instance.DataTable, filterExpression,
                    "ThuTuKhoanMuc", DataViewRowState.CurrentRows);
                if (dstk.DataView.Count > 0)
                    return new KhoanMucSOP(dstk.DataView[0].Row);
                return null;
            }
            catch (Exception e)
            {
                if (e is CustomException)
                    throw e;
                throw new Exception(e.Message);
            }
        }
        /// <summary>
        /// Opens its own connection for this one call and closes it in finally, even after a
        /// return. Any failure, including a failed Open, returns 0, while a MainSOPID with no rows
        /// returns 1.
        /// </summary>
        public int GetNextThuTuKhoanMuc(Guid mainSOPID)
        {
            SqlConnection con = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                con.Open();
                SqlCommand cmd = con.CreateCommand();
                return GetNextThuTuKhoanMuc(cmd, mainSOPID);
            }
            catch (Exception)
            {
                return 0;
            }
            finally
            {
                con.Close();
            }
        }
        /// <summary>
        /// Uses the caller's command, so the query runs on whatever connection the caller set up.
        /// The command's text and parameters are overwritten. MAX over no rows gives one row
        /// holding DBNull, which is not int, so the result is 1; a maximum of 7 gives 8.
        /// </summary>
        public int GetNextThuTuKhoanMuc(SqlCommand cmd, Guid mainSOPID)
        {
            try
            {
                cmd.CommandText = @"SELECT MAX(ThuTuKhoanMuc) ThuTu FROM KhoanMucSOP WHERE MainSOPID = @MainSOPID";
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@MainSOPID", mainSOPID);
                SqlDataAdapter da = new SqlDataAdapter();
                da.SelectCommand = cmd;
                DataTable table = new DataTable();
                da.Fill(table);

                if (table != null && table.Rows.Count >= 1
                    && table.Rows[0]["ThuTu"] is int)
                    return (int)(table.Rows[0]["ThuTu"]) + 1;
                return 1;
            }
            catch (Exception)
            {
                return 0;
            }
        }
    }
}
