/*
 * Maps SuKienLichXe rows to typed objects and manages them as a lazily created, ID-sorted
 * singleton list. LoadFromDB fetches one SuKienID's rows in two groups, those with a LichMayBayID
 * set and those without, and passes the query to the inherited string overload. GetByIDFromDB,
 * GetFromDB and NewDoiTuong query the database into temporary tables. FilterFromDB does the same
 * but returns its result as a new list. Filter reads the singleton's in-memory table whichever
 * list it is called on, and GetAll returns the singleton.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using GeneralLibs;
using System.Windows.Forms;

namespace Lists
{
    /// <summary>
    /// Row wrapper. DBNull or wrongly typed cells read as Guid.Empty, 0, an empty string, false, or
    /// null for ThoiGianNgay. LoaiDonTien is the one exception and reads as -1.
    /// </summary>
    public class SuKienLichXe : DoiTuong
    {
        public Guid SuKienID
        {
            get { if (_DataRow["SuKienID"] is Guid) return (Guid)_DataRow["SuKienID"]; else return Guid.Empty; }
            set { _DataRow["SuKienID"] = value; }
        }

        public Guid LichMayBayID
        {
            get { if (_DataRow["LichMayBayID"] is Guid) return (Guid)_DataRow["LichMayBayID"]; else return Guid.Empty; }
            set { _DataRow["LichMayBayID"] = value; }
        }

        public int STT
        {
            get { if (_DataRow["STT"] is int) return (int)_DataRow["STT"]; else return 0; }
            set { _DataRow["STT"] = value; }
        }

        public DateTime? ThoiGianNgay
        {
            get { if (_DataRow["ThoiGianNgay"] is DateTime) return (DateTime?)_DataRow["ThoiGianNgay"]; else return null; }
            // Boxing a null DateTime? gives null, so the ?? stores DBNull.Value. The getter then
            // reads that DBNull back as null.
            set { _DataRow["ThoiGianNgay"] = (object)value ?? DBNull.Value; }
        }

        public string ThoiGianGio
        {
            get { if (_DataRow["ThoiGianGio"] is string) return (string)_DataRow["ThoiGianGio"]; else return ""; }
            set { _DataRow["ThoiGianGio"] = value; }
        }

        public string ChuyenBaySoHieu
        {
            get { if (_DataRow["ChuyenBaySoHieu"] is string) return (string)_DataRow["ChuyenBaySoHieu"]; else return ""; }
            set { _DataRow["ChuyenBaySoHieu"] = value; }
        }

        public string ChuyenBayGioBay
        {
            get { if (_DataRow["ChuyenBayGioBay"] is string) return (string)_DataRow["ChuyenBayGioBay"]; else return ""; }
            set { _DataRow["ChuyenBayGioBay"] = value; }
        }

        public string ChuyenBayGioHaCanh
        {
            get { if (_DataRow["ChuyenBayGioHaCanh"] is string) return (string)_DataRow["ChuyenBayGioHaCanh"]; else return ""; }
            set { _DataRow["ChuyenBayGioHaCanh"] = value; }
        }

        public string TinhThanh
        {
            get { if (_DataRow["TinhThanh"] is string) return (string)_DataRow["TinhThanh"]; else return ""; }
            set { _DataRow["TinhThanh"] = value; }
        }

        public string DiemDon
        {
            get { if (_DataRow["DiemDon"] is string) return (string)_DataRow["DiemDon"]; else return ""; }
            set { _DataRow["DiemDon"] = value; }
        }

        public string DiemTra
        {
            get { if (_DataRow["DiemTra"] is string) return (string)_DataRow["DiemTra"]; else return ""; }
            set { _DataRow["DiemTra"] = value; }
        }

        public bool QuaDem
        {
            get { if (_DataRow["QuaDem"] is bool) return (bool)_DataRow["QuaDem"]; else return false; }
            set { _DataRow["QuaDem"] = value; }
        }

        public bool HaiChieu
        {
            get { if (_DataRow["HaiChieu"] is bool) return (bool)_DataRow["HaiChieu"]; else return false; }
            set { _DataRow["HaiChieu"] = value; }
        }

        public string ThongTinKhach
        {
            get { if (_DataRow["ThongTinKhach"] is string) return (string)_DataRow["ThongTinKhach"]; else return ""; }
            set { _DataRow["ThongTinKhach"] = value; }
        }

        public string NguoiPhuTrachTen
        {
            get { if (_DataRow["NguoiPhuTrachTen"] is string) return (string)_DataRow["NguoiPhuTrachTen"]; else return ""; }
            set { _DataRow["NguoiPhuTrachTen"] = value; }
        }

        public string NguoiPhuTrachSDT
        {
            get { if (_DataRow["NguoiPhuTrachSDT"] is string) return (string)_DataRow["NguoiPhuTrachSDT"]; else return ""; }
            set { _DataRow["NguoiPhuTrachSDT"] = value; }
        }

        public int LoaiXeSoCho
        {
            // A DBNull value reads as 0, the same as a stored 0.
            get { if (_DataRow["LoaiXeSoCho"] is int) return (int)_DataRow["LoaiXeSoCho"]; else return 0; }
            set { _DataRow["LoaiXeSoCho"] = value; }
        }

        public string LaiXeTen
        {
            get { if (_DataRow["LaiXeTen"] is string) return (string)_DataRow["LaiXeTen"]; else return ""; }
            set { _DataRow["LaiXeTen"] = value; }
        }

        public string LaiXeSDT
        {
            get { if (_DataRow["LaiXeSDT"] is string) return (string)_DataRow["LaiXeSDT"]; else return ""; }
            set { _DataRow["LaiXeSDT"] = value; }
        }

        public string GhiChu
        {
            get { if (_DataRow["GhiChu"] is string) return (string)_DataRow["GhiChu"]; else return ""; }
            set { _DataRow["GhiChu"] = value; }
        }

        public string NguonLuc
        {
            get { if (_DataRow["NguonLuc"] is string) return (string)_DataRow["NguonLuc"]; else return ""; }
            set { _DataRow["NguonLuc"] = value; }
        }

        public Guid DoiTuongNghiepVuID
        {
            get { if (_DataRow["DoiTuongNghiepVuID"] is Guid) return (Guid)_DataRow["DoiTuongNghiepVuID"]; else return Guid.Empty; }
            set { _DataRow["DoiTuongNghiepVuID"] = value; }
        }

        public decimal GiaMua
        {
            // GiaMua and GiaBan both read a DBNull cell as 0, so a missing price cannot be told
            // apart from a stored zero.
            get { if (_DataRow["GiaMua"] is decimal) return (decimal)_DataRow["GiaMua"]; else return 0; }
            set { _DataRow["GiaMua"] = value; }
        }

        public decimal GiaBan
        {
            get { if (_DataRow["GiaBan"] is decimal) return (decimal)_DataRow["GiaBan"]; else return 0; }
            set { _DataRow["GiaBan"] = value; }
        }

        public bool LinkedLichMayBay
        {
            get { if (_DataRow["LinkedLichMayBay"] is bool) return (bool)_DataRow["LinkedLichMayBay"]; else return false; }
            set { _DataRow["LinkedLichMayBay"] = value; }
        }

        public int LoaiDonTien
        {
            // The fallback is -1, not 0, so a DBNull cell reads differently from a stored 0.
            get { if (_DataRow["LoaiDonTien"] is int) return (int)_DataRow["LoaiDonTien"]; else return -1; }
            set { _DataRow["LoaiDonTien"] = value; }
        }
        
        public SuKienLichXe(DataRow dataRow) : base(dataRow) { }
    }

    public class DanhMucSuKienLichXe : DanhMucDoiTuong, System.Collections.IEnumerable
    {
        public static string TableNameFix = "SuKienLichXe";

        /// <summary>
        /// The shared list, assigned only by the Instance getter on first access.
        /// </summary>
        private static DanhMucSuKienLichXe _Instance;
        public static DanhMucSuKienLichXe Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new DanhMucSuKienLichXe();
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                    // The indexer and the enumerator read this view, so positions count in ID
                    // order, not in the order LoadFromDB's query returns rows.
                    _Instance.DataView.Sort = "ID";
                }
                return _Instance;
            }
        }

        public override string TableName
        {
            get { return "SuKienLichXe"; }
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }

        public SuKienLichXe this[int index]
        {
            get
            {
                // Out-of-range indexes return null rather than throwing.
                if ((0 <= index) && (index < Count))
                    return new SuKienLichXe(DataView[index].Row);
                else
                    return null;
            }
        }

        public static SuKienLichXe NewDoiTuong()
        {
            try
            {
                // TOP 0 fetches only the column schema, so NewRow yields an empty SuKienLichXe
                // row.
                string strSql = string.Format("SELECT TOP 0 * FROM [{0}]", TableNameFix);
                DataTable objTable = CommonLib.GetDataBySql(strSql);
                // The new row belongs to this temporary table, not to the singleton's, and it is
                // not added to either one.
                objTable.TableName = TableNameFix;
                return new SuKienLichXe(objTable.NewRow());
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public void LoadFromDB(Guid suKienID)
        {
            try
            {
                // {0} and {1} each appear twice, and string.Format fills every occurrence. ISNULL
                // maps a NULL LichMayBayID to the all-zero GUID, so the first SELECT takes rows
                // with any other value and the second takes NULL or all-zero ones. The two
                // conditions are exact complements, so UNION ALL returns each row of the SuKienID
                // once.
                string strSql = string.Format(
                    "SELECT * FROM [{0}] WHERE SuKienID = '{1}' AND ISNULL(LichMayBayID, '00000000-0000-0000-0000-000000000000') <> '00000000-0000-0000-0000-000000000000' \n" +
                    "UNION ALL \n" +
                    "SELECT * FROM [{0}] WHERE SuKienID = '{1}' AND ISNULL(LichMayBayID, '00000000-0000-0000-0000-000000000000') = '00000000-0000-0000-0000-000000000000' \n",
                    TableName, suKienID
                );
                
                LoadFromDB(strSql);
            }
            catch (SqlException se)
            {
                // A database error becomes a CustomException whose text comes from
                // GetSqlExceptionMessage.
                throw new CustomException(CustomException.GetSqlExceptionMessage(se));
            }
            catch (Exception ex)
            {
                // Any other CustomException is rethrown. Everything else is rewrapped with its
                // message only.
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
            finally
            {
            }
        }

        public SuKienLichXe GetByProperty(string property, object value)
        {
            try
            {
                // Wraps only the first matching row. A miss or any exception returns null.
                DataRow[] drs = GetDataRows(property, value);
                if (drs.Length > 0)
                    return new SuKienLichXe(drs[0]);
                else
                    return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public SuKienLichXe GetByID(Guid objID)
        {
            // Looks up by the ID column through GetByProperty, so a miss returns null rather than
            // throwing.
            return this.GetByProperty("ID", objID);
        }

        public static SuKienLichXe GetByIDFromDB(Guid objID)
        {
            string strSql = string.Format(
                "SELECT * FROM [{0}] WHERE ID = '{1}'",
                TableNameFix, objID
            );

            DataTable objTable = CommonLib.GetDataBySql(strSql);
            objTable.TableName = TableNameFix;

            // Uses only the first row. With no matching ID, the result is null.
            if (objTable != null && objTable.Rows.Count > 0)
            {
                return new SuKienLichXe(objTable.Rows[0]);
            }
            else
                return null;
        }

        /// <summary>
        /// Finds the row that matches both SuKienID and LichMayBayID. If several match, only the
        /// first returned row is used, and no match gives null. A NULL LichMayBayID never satisfies
        /// the equality, so such rows are never returned here.
        /// </summary>
        public static SuKienLichXe GetFromDB(Guid suKienID, Guid lichBayID)
        {
            string strSql = string.Format(
                "SELECT * FROM [{0}] WHERE SuKienID = '{1}' AND LichMayBayID = '{2}'",
                TableNameFix, suKienID, lichBayID
            );

            DataTable objTable = CommonLib.GetDataBySql(strSql);
            objTable.TableName = TableNameFix;

            if (objTable != null && objTable.Rows.Count > 0)
            {
                return new SuKienLichXe(objTable.Rows[0]);
            }
            else
                return null;
        }

        public DanhMucSuKienLichXe FilterFromDB(string filterExpression)
        {
            try
            {
                DanhMucSuKienLichXe dstk = new DanhMucSuKienLichXe();
                // filterExpression is inserted as the SQL WHERE clause, so it must be written in
                // SQL syntax. Filter, by contrast, takes DataView RowFilter syntax.
                string strSql = string.Format("SELECT * FROM [{0}] WHERE {1}", TableName, filterExpression);
                
                DataTable objTable = CommonLib.GetDataBySql(strSql);
                // Naming the table keeps rows from this result consistent with the TableName the
                // list reports.
                objTable.TableName = TableName;
                
                // An empty filter and sort show every current row of objTable in the order the
                // query returned them. The list owns this table and shares no rows with the
                // singleton.
                dstk.DataView = new DataView(objTable, "", "", DataViewRowState.CurrentRows);
                
                return dstk;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
        }

        public DanhMucSuKienLichXe Filter(string filterExpression)
        {
            try
            {
                DanhMucSuKienLichXe dstk = new DanhMucSuKienLichXe();
                // Builds the view over Instance's table, not this list's, so the list it is called
                // on has no effect on the result.
                dstk.DataView = new DataView(Instance.DataTable, filterExpression, "", DataViewRowState.CurrentRows);
                return dstk;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
        }

        public static DanhMucSuKienLichXe GetAll()
        {
            try
            {
                // Only an exception raised while Instance is first created can reach the catch
                // below.
                return Instance;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
        }

        private class TokenEnumerator : System.Collections.IEnumerator
        {
            private DanhMucDoiTuong _Dstk;
            /// <summary>
            /// Starts before the first row, so Current is meaningful only after MoveNext has
            /// returned true.
            /// </summary>
            private int _Position = -1;
            public TokenEnumerator(DanhMucDoiTuong dstk)
            {
                _Dstk = dstk;
            }

            public bool MoveNext()
            {
                // With Count 2, the position moves -1→0→1, and the third call returns false.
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
                // Moves the position back before the first row, so the next MoveNext starts again
                // at index 0.
                _Position = -1;
            }

            public object Current
            {
                get
                {
                    // Reads the live DataView, so rows added or removed while iterating change
                    // which row a position refers to.
                    return new SuKienLichXe(_Dstk.DataView[_Position].Row);
                }
            }
        }
    }
}
