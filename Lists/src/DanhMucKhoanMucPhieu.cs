/*
 * Wraps Clinic_KhoanMucPhieu rows as KhoanMucPhieu line items of a slip. A shared list, made
 * unique and sorted on Ma when possible, serves lookups. LoadFromDB fills an instance with one
 * slip's lines in their stored order. Filter fetches matching rows straight from the database into
 * a new list. UpdateDaXyLyToDB writes the handled flag, handling doctor and handling department
 * for one service on one slip, through a command the caller supplies with an already open
 * connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections;
using GeneralLibs;

namespace Lists
{
    public class DanhMucKhoanMucPhieu: DanhMucDoiTuong, IEnumerable
    {
        private static DanhMucKhoanMucPhieu _Instance = null;
        public static DanhMucKhoanMucPhieu Instance
        {
            get
            {
                if(_Instance == null)
                {
                    _Instance = new DanhMucKhoanMucPhieu();
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                    try
                    {
                        // Adds a unique constraint on Ma, then sorts the view by it. If either
                        // step throws, the empty catch leaves the instance without the constraint
                        // and unsorted.
                        UniqueConstraint constraint = new UniqueConstraint(_Instance.DataTable.Columns["Ma"]);
                        _Instance.DataTable.Constraints.Add(constraint);
                        _Instance.DataView.Sort = "Ma";
                    }
                    catch(Exception)
                    {

                    }
                }
                return DanhMucKhoanMucPhieu._Instance;
            }
        }

        public override string TableName
        {
            get
            {
                return "Clinic_KhoanMucPhieu";
            }
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }
        public KhoanMucPhieu this[int index]
        {
            get
            {
                // Bounds are checked against Count, but the row comes from DataTable.Rows. The
                // index therefore follows table order, not the view's sort or filter.
                if (0 <= index && index < Count)
                {
                    return new KhoanMucPhieu((DataRow)DataTable.Rows[index]);
                }
                else
                {
                    return null;
                }						
            }
        }

        public KhoanMucPhieu NewDoiTuong()
        {
            try
            {
                // The row gets the shared table's schema but is not added to it.
                return new KhoanMucPhieu(DanhMucKhoanMucPhieu.Instance.DataTable.NewRow());
            }
            catch(Exception ex)
            {
                if(ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        private class TokenEnumerator: IEnumerator
        {
            private DanhMucDoiTuong _Dstk;
            private int _Position = -1;
			
            public TokenEnumerator(DanhMucDoiTuong dstk)
            {
                _Dstk = dstk;
			}

            public bool MoveNext()
            {
                // Enumeration walks the view, not the table, so it follows the view's order. Each
                // Current read builds a new wrapper.
                if(_Position < _Dstk.DataView.Count -1)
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
                    return new KhoanMucPhieu(_Dstk.DataView[_Position].Row);
                }
            }
        }

        public KhoanMucPhieu GetByProperty(string property, object value)
        {
            try
            {
                DataRow[] rows = GetDataRows(property, value);
			
                // Returns only the first match. No match gives null.
                if (rows.Length > 0)
                    return new KhoanMucPhieu(rows[0]);
                else
                    return null;
            }
            catch(Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        public KhoanMucPhieu GetByID(Guid objID)
        {
            try
            {
                return GetByProperty("ID", objID);
            }
            catch(Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        public static DanhMucKhoanMucPhieu GetAll()
        {
            try
            {
                // Returns the shared object, so changes through it reach all users.
                return DanhMucKhoanMucPhieu.Instance;
            }
            catch(Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        public DanhMucKhoanMucPhieu Filter(string filterExpression)
        {
            try
            {
                DanhMucKhoanMucPhieu khoanMucPhieuList = new DanhMucKhoanMucPhieu();
                // Unlike the other Filter methods, this one queries the database. The expression
                // is placed after WHERE as SQL text, so it must be valid SQL for this table, not
                // DataView syntax.
                string sql = string.Format("SELECT * FROM [{0}] WHERE {1}", this.TableName, filterExpression);
                khoanMucPhieuList.DataTable.Clear();
                // Merges the fetched rows into the new list's cleared table, then puts a plain
                // unsorted view over them.
                khoanMucPhieuList.DataTable.Merge(CommonLib.GetDataBySql(sql));
                khoanMucPhieuList.DataView = new DataView(khoanMucPhieuList.DataTable);
                return khoanMucPhieuList;
            }
            catch(Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }


        public void LoadFromDB(Guid phieuID)
        {
            
            try
            {
                // Returns the slip's lines ordered by ThuTuKhoanMucTrongChungTu ascending, so the
                // list keeps the item order of the slip.
                string cmdText = string.Format("SELECT * " +
                    "FROM [{0}] " +
                    "WHERE PhieuID = '{1}' ORDER BY ThuTuKhoanMucTrongChungTu ASC",
                    this.TableName, phieuID);
                   LoadFromDB(cmdText);
            }
            catch (SqlException exSql)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(exSql));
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

        public static void UpdateDaXyLyToDB(SqlCommand cmd, Guid phieuID, Guid dichVuID, Guid bacSiXuLyID, Guid phongBanXuLyID, bool daXyLy)
        {
            // Rejects a command whose connection is not open. Opening and closing that connection
            // stays with the caller.
            if (cmd.Connection.State != System.Data.ConnectionState.Open)
                throw new CustomException("Chưa mở connection");
            
            // The flag is written into the SQL text as 0 or 1.
            int tmpDongY = 0;
            if (daXyLy)
                tmpDongY = 1;
            string cmdText;
            // Updates every row that matches the slip and service. If one service appears twice on
            // a slip, both rows receive the same values.
            cmdText=string.Format("UPDATE [Clinic_KhoanMucPhieu] SET DaXuLy = {0}, BacSiXuLyID = '{1}', PhongBanXuLyID = '{2}' \n" +
                	            "WHERE PhieuID = '{3}' AND DichVuID = '{4}' ", tmpDongY, bacSiXuLyID, phongBanXuLyID, phieuID, dichVuID);
                // Overwrites the CommandText of the caller's command before running it.
                cmd.CommandText = cmdText;
                cmd.ExecuteNonQuery();
        }
    }

}
