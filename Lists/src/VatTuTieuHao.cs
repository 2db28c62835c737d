/*
 * Wraps single Clinic_VatTuTieuHao rows as VatTuTieuHao objects, and keeps a lazily created
 * singleton list of them in DanhMucVatTuTieuHao. The row wrapper reads DichVuID, VatTuHangHoa1ID
 * and SoLuong with typed getters that fall back to Guid.Empty or zero when the stored value is not
 * of the expected type. LoadFromDB(dichVuID) replaces the list's table contents with the rows of
 * one DichVuID. Filter and GetByDichVuID build views over the singleton's table, so filtered
 * results only see what was loaded into Instance.
 */
using System;
using System.Collections.Generic;
using GeneralLibs;
using System.Data;
using System.Data.SqlClient;

namespace Lists
{
    public class VatTuTieuHao : DoiTuong
    {
        public Guid DichVuID
        {
            get
            {
                // DBNull is not a Guid, so an unset column reads as Guid.Empty. The setter stores
                // the value as given, so assigning Guid.Empty writes an empty Guid, not DBNull.
                if (this._DataRow["DichVuID"] is Guid)
                    return (Guid)this._DataRow["DichVuID"];
                else
                    return Guid.Empty;
            }
            set
            {
                this._DataRow["DichVuID"] = value;
            }
        }

        public Guid VatTuHangHoa1ID
        {
            get
            {
                if (this._DataRow["VatTuHangHoa1ID"] is Guid)
                    return (Guid)this._DataRow["VatTuHangHoa1ID"];
                else
                    return Guid.Empty;
            }
            set
            {
                this._DataRow["VatTuHangHoa1ID"] = value;
            }
        }

        public decimal SoLuong
        {
            get
            {
                // Only a boxed decimal is returned as-is. DBNull, or a value of any other numeric
                // type in the column, reads as 0.
                if (this._DataRow["SoLuong"] is decimal)
                    return (decimal)this._DataRow["SoLuong"];
                else
                    return decimal.Zero;
            }
            set
            {
                this._DataRow["SoLuong"] = value;
            }
        }

        public VatTuTieuHao(DataRow dataRow)            
            : base(dataRow)
        {
        }
    }

    public class DanhMucVatTuTieuHao : DanhMucDoiTuong, System.Collections.IEnumerable 
    {      
        private static DanhMucVatTuTieuHao _Instance;

        public static DanhMucVatTuTieuHao Instance
        {
            get
            {
                // Built the same way as the DanhMucPhieu singleton, except that the view is sorted
                // by Ma in ascending order. A failure adding the Ma constraint or the sort is
                // likewise ignored.
                if (_Instance == null)
                {
                    _Instance = new DanhMucVatTuTieuHao();
                    _Instance.DataView = _Instance.DataTable.DefaultView;

                    try
                    {
                        UniqueConstraint constraint = new UniqueConstraint(_Instance.DataTable.Columns["Ma"]);
                        _Instance.DataTable.Constraints.Add(constraint);
                        _Instance.DataView.Sort = "Ma";
                    }
                    catch (Exception ex)
                    {
                    }
                }
                return _Instance;
            }
        }

        public override string TableName
        {
            get
            {
                return "Clinic_VatTuTieuHao";
            }
        }

        // for simpler access to the enumerator :)     
        public System.Collections.IEnumerator GetEnumerator() 
        {
            // Each call starts a new pass before the first row of this instance's DataView.
            return new TokenEnumerator(this);
        }

        // simpler indexed access to the DoiTuongs
        public new VatTuTieuHao this[int index]
        {
            get
            {
                // Returns null instead of throwing outside 0..Count-1.
                if (0 <= index && index < this.Count)
                {
                    return new VatTuTieuHao(this.DataView[index].Row);
                }
                else
                    return null;
            }
        }

        public VatTuTieuHao NewDoiTuong()
        {
            try
            {
                // The row takes its schema from the singleton's cached table, without a database
                // query. It stays detached until a caller adds it.
                VatTuTieuHao doiTuong = new VatTuTieuHao(Instance.DataTable.NewRow());
                return doiTuong;
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        public VatTuTieuHao GetByProperty(string property, object value)      
        {
            try
            {
                // Returns the first row that GetDataRows matches, or null when there is none.
                DataRow[] rows = GetDataRows(property, value);
                if (rows.Length > 0)
                {
                    VatTuTieuHao doiTuong = new VatTuTieuHao(rows[0]);      
                    return doiTuong;
                }
                else
                    return null;
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }  

        public VatTuTieuHao GetByID(Guid objID)      
        {
            try
            {
                // Looks up the ID column through GetByProperty.
                return GetByProperty("ID", objID);
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }  

        public VatTuTieuHao GetByMa(string ma)
        {
            try
            {
                // Queries this instance's DataTable directly rather than its DataView, so any view
                // filter does not apply. Null is treated as an empty string, and single quotes are
                // doubled: O'Brien becomes 'O''Brien'.
                DataRow[] rows = DataTable.Select(string.Format("Ma = '{0}'", (ma ?? "").Replace("'", "''")));
                if (rows.Length > 0)
                {
                    VatTuTieuHao doiTuong = new VatTuTieuHao(rows[0]);      
                    return doiTuong;
                }
                else
                    return null;
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }  

        public static DanhMucVatTuTieuHao GetAll()
        {
            try
            {
                // Returns the shared singleton, not a copy.
                return Instance;
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        public DanhMucVatTuTieuHao  GetByDichVuID(Guid dichVuID)           
        {
            try
            {
                // Only rows already loaded into the singleton's table can match. The usual order
                // is LoadFromDB(dichVuID) on Instance, then this method.
                string filter = string.Format("DichVuID = '{0}'", dichVuID);
                return Filter(filter);
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        public DanhMucVatTuTieuHao Filter(string filterExpression)     
        {
            try
            {
                DanhMucVatTuTieuHao tmp = new DanhMucVatTuTieuHao();      
                // An empty sort string keeps table order. CurrentRows leaves out deleted rows.
                tmp.DataView = new DataView(DanhMucVatTuTieuHao.Instance.DataTable, filterExpression, "", DataViewRowState.CurrentRows);
                return tmp;
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        public void LoadFromDB(Guid dichVuID)     
        {
            // Opens and owns its own connection for the load, and closes it in finally even when
            // the load fails.
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                SqlCommand command = conn.CreateCommand();
                LoadFromDB(command, dichVuID);
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        public void LoadFromDB(SqlCommand cmd, Guid dichVuID)
        {
            try
            {
                cmd.CommandText = string.Format(
                    "SELECT * FROM [{0}] WHERE DichVuID = '{1}'", TableName, dichVuID);
                SqlDataAdapter adapter = new SqlDataAdapter(cmd);
                // Clearing first means only the rows for this DichVuID remain, so rows of any
                // other service are dropped from the cache.
                this.DataTable.Rows.Clear();
                // If the fetched rows repeat a Ma while the unique constraint is in place, Fill
                // throws and the error is rewrapped below.
                adapter.Fill(DataTable);
                // AcceptChanges marks the loaded rows as unchanged, so they are not treated as new
                // inserts.
                this.DataTable.AcceptChanges();
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is GeneralLibs.CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Same forward-only enumerator as in DanhMucPhieu. Each Current read wraps the view row in
        /// a new VatTuTieuHao, and reading outside a valid position makes the DataView indexer
        /// throw.
        /// </summary>
        private class TokenEnumerator : System.Collections.IEnumerator
        {
            private DanhMucDoiTuong _Dstk;
            private int _Position = -1;

            public TokenEnumerator(DanhMucDoiTuong dstk)
            {
                _Dstk = dstk;
            }

            public bool MoveNext()
            {
                if (_Position < _Dstk.DataView.Count - 1)
                {
                    _Position++;
                    return true;
                }
                else
                    return false;
            }

            public void Reset()
            {
                _Position = -1;
            }

            public object Current
            {
                get
                {
                    return new VatTuTieuHao(_Dstk.DataView[_Position].Row);
                }
            }
        }
    }
}
