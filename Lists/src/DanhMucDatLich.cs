/*
 * Exposes the Clinic_DatLich rows as one shared collection of DatLich objects, each built over a
 * DataRow, with lookup, filtering, new-row creation and two database helpers. The shared Instance
 * sorts its DataView by Ma descending, and the enumerator, the indexer and Filter all read through
 * a DataView, so they return rows in that order. GetByID and NewDoiTuong query the database
 * directly, while GetByMa and Filter search the in-memory table. KiemTraLichChuaCoPhieu takes an
 * application lock and counts existing Clinic_Phieu rows inside the caller's transaction.
 */
using System;
using System.Collections;
using System.Data;
using GeneralLibs;

namespace Lists
{
    #region DanhMucDatLich
    public class DanhMucDatLich : DanhMucDoiTuong, IEnumerable // Lớp Tập Hợp
    {
        #region Properties
        /// <summary>
        /// Static methods cannot reach the TableName override, so they use this copy; both must
        /// name the same table.
        /// </summary>
        public static string TableNameFix = "Clinic_DatLich";

        private static DanhMucDatLich _Instance;
        public static DanhMucDatLich Instance  // Singleton Pattern
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new DanhMucDatLich();
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                    try
                    {
                        // The unique constraint makes later rows with a duplicate Ma throw. If the
                        // loaded data already has duplicates, the Add fails and the catch skips
                        // the Sort line, so the view keeps its default order.
                        UniqueConstraint uc = new UniqueConstraint(_Instance.DataTable.Columns["Ma"]);
                        _Instance.DataTable.Constraints.Add(uc);
                        _Instance.DataView.Sort = "Ma DESC";
                    }
                    catch (Exception) { }
                    
                }
                return _Instance;
            }
        }

        public override string TableName
        {
            get { return "Clinic_DatLich"; }
        }
        #endregion Properties

        #region Các hàm Enumerate
        public IEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }

        /// <summary>
        /// This indexes the DataView, in the same order the enumerator walks.
        /// </summary>
        public DatLich this[int index]
        {
            get
            {
                // An out-of-range index gives null instead of throwing: with 3 rows, index 3
                // returns null.
                if (0 <= index && index < DataView.Count)
                    return new DatLich(DataView[index].Row);
                else
                    return null;
            }
        }

        /// <summary>
        /// Each read of Current builds a new DatLich over the row at the current position, so two
        /// reads give different objects for the same row.
        /// </summary>
        private class TokenEnumerator : IEnumerator
        {
            private DanhMucDoiTuong _Dstk;
            private int _Position = -1;

            public TokenEnumerator(DanhMucDoiTuong dstk)
            {
                _Dstk = dstk;
            }

            public bool MoveNext()
            {
                // Count is read on every call. With 3 rows the position goes 0, 1, 2 and then the
                // call returns false.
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
                get { return new DatLich(_Dstk.DataView[_Position].Row); }
            }
        }
        #endregion Enumerate

        #region Các Hàm Get
        public static DatLich NewDoiTuong()
        {
            try
            {
                // TOP 0 fetches only the schema, so NewRow gets the table's columns, and the
                // returned row is not attached to any loaded table.
                string unitCmd = string.Format("SELECT TOP 0 * FROM [{0}]", TableNameFix);
                DataTable dataTable = CommonLib.GetDataBySql(unitCmd);
                dataTable.TableName = TableNameFix;
                return new DatLich(dataTable.NewRow());
            }
            catch (Exception ex)
            {
                // Only the message is carried into the new Exception.
                throw new Exception(ex.Message);
            }
        }

        public DatLich GetByProperty(string property, object value)
        {
            try
            {
                DataRow[] drs = GetDataRows(property, value);
                if (drs.Length > 0) return new DatLich(drs[0]);
                return null;
            }
            catch (Exception ex)
            {
                // A CustomException reaches the caller with its own type, while any other
                // exception becomes a plain Exception with the same message.
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
        }

        public static new DatLich GetByID(Guid objID)
        {
            try
            {
                string unitCmd = string.Format(
                    "SELECT * FROM [{1}] WHERE ID = '{0}'"
                    , objID
                    , TableNameFix
                );
                DataTable dataTable = CommonLib.GetDataBySql(unitCmd);
                dataTable.TableName = TableNameFix;
                // Only the first matching row is used, and null is returned when no row matches.
                if (dataTable != null && dataTable.Rows.Count > 0)
                    return new DatLich(dataTable.Rows[0]);
                return null;
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
        }

        public DatLich GetByMa(string ma)
        {
            try
            {
                // Apostrophes are doubled, so O'B becomes 'O''B' in the expression. A null ma
                // formats as an empty string and matches rows whose Ma is empty.
                DataRow[] rows = DataTable.Select(string.Format("Ma = '{0}'", ma == null ? ma : ma.Replace("'", "''")));
                if (rows.Length > 0) return new DatLich(rows[0]);
                return null;
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
        }

        public static DanhMucDatLich GetAll()
        {
            try
            {
                // Returns the shared instance rather than a copy, so every caller sees the same
                // rows.
                return DanhMucDatLich.Instance;
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
        }

        public DanhMucDatLich Filter(string filterExpression)
        {
            try
            {
                DanhMucDatLich kq = new DanhMucDatLich();
                // The view reads the singleton's table rather than kq's own, so later changes to
                // the shared table appear in the result. CurrentRows leaves out deleted rows.
                kq.DataView = new DataView(
                    DanhMucDatLich.Instance.DataTable
                    , filterExpression
                    , "Ma DESC"
                    , DataViewRowState.CurrentRows
                );
                return kq;
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                throw new Exception(ex.Message);
            }
        }
        #endregion Get

        public static void KiemTraLichChuaCoPhieu(System.Data.SqlClient.SqlCommand cmd, Guid datLichID, Guid phieuID)
        {
            cmd.Parameters.Clear();
            // sp_getapplock returns a negative value when the lock is not granted within the 15000
            // ms timeout. With the Transaction owner, the lock is held until the caller commits or
            // rolls back. The count leaves out @Phieu, so saving the same record again does not
            // count itself.
            cmd.CommandText = @"DECLARE @r INT; 
EXEC @r = sp_getapplock @Resource = @Khoa, @LockMode = 'Exclusive', @LockOwner = 'Transaction', @LockTimeout = 15000; 
SELECT CASE WHEN @r < 0 THEN -1 ELSE (SELECT COUNT(*) FROM Clinic_Phieu WHERE DatLichID = @DatLich AND ID <> @Phieu) END";
            // The lock name is derived from the appointment ID, so callers working on different
            // IDs do not block each other.
            cmd.Parameters.AddWithValue("@Khoa", "DatLich_" + datLichID);
            cmd.Parameters.AddWithValue("@DatLich", datLichID);
            cmd.Parameters.AddWithValue("@Phieu", phieuID);
            int resource = (int)cmd.ExecuteScalar();
            cmd.Parameters.Clear();

            // -1 means the lock was not obtained, and a count of 1 or more means another record
            // already points at this appointment. 0 returns normally with the lock still held.
            if (resource < 0)
                throw new CustomException("Máy khác đang tạo phiếu cho lịch này, vui lòng thử lại");
            else if (resource > 0)
                throw new CustomException("Lịch này đã có phiếu đăng ký khám");
        }

        public static void UpdateDatLichDaXuLy(Guid datLichID, bool daXuLy)
        {
            try
            {
                // The bool is written as 1 or 0 for the bit column.
                string cmd = string.Format("UPDATE Clinic_DatLich SET DaXuLy = {0} WHERE ID = '{1}'"
                    , daXuLy ? 1 : 0
                    , datLichID
                );
                CommonLib.RunSQLNonQueryNoShowError(cmd);
            }
            catch (Exception)
            {
            }
        }
    }
    #endregion Collection
}
