/*
 * Exposes the A0_Bep table through a lazily created single instance whose DataTable enforces
 * unique Ma values and whose default view is sorted by Ma. Lookups go through GetDataRows and wrap
 * the first matching row in a new Bep. The static finders all route to that shared instance, and
 * GetByMaORTen tries Ma before Ten. Filter builds a separate DanhMucBep whose view is a live,
 * filtered window onto the shared table. GetNextSTT re-sorts the shared view, so indexer and
 * enumeration order depend on whether it has been called.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GeneralLibs;

namespace Lists
{
    /// <summary>
    /// Kitchen catalog kept as one shared in-memory table; enumeration and the indexer walk the
    /// DataView.
    /// </summary>
    public class DanhMucBep : DanhMucDoiTuong, System.Collections.IEnumerable
    {
        /// <summary>
        /// Null until Instance is first read; the static members reach the table through it.
        /// </summary>
        static DanhMucBep _Instance = null;
        public static DanhMucBep Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new DanhMucBep();

                    // With this constraint, adding a second row with an existing Ma fails in
                    // memory with a ConstraintException.
                    UniqueConstraint unique = new UniqueConstraint(_Instance.DataTable.Columns["Ma"]);
                    _Instance.DataTable.Constraints.Add(unique);

                    // The indexer and enumerator read DataView, so this sort by Ma sets their
                    // order until GetNextSTT changes it.
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                    _Instance.DataView.Sort = "Ma";
                }
                return _Instance;
            }
        }

        public override string TableName
        {
            get { return "A0_Bep"; }
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }

        public Bep this[int index]
        {
            get
            {
                // Valid indexes run 0 to Count - 1; any other gives null.
                if (0 <= index && index < Count)
                {
                    // Each read wraps the row in a new Bep, so two reads of one index give
                    // separate objects over the same DataRow.
                    return new Bep(DataView[index].Row);
                }
                else
                {
                    return null;
                }
            }
        }

        public Bep NewDoiTuong()
        {
            try
            {
                // NewRow gives a detached row with the shared table's columns that is in neither
                // the table nor any view until added; the shared table is used even when this is
                // called on a Filter result.
                return new Bep(Instance.DataTable.NewRow());
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Returns the first row GetDataRows yields for the column and value, or null when none
        /// match.
        /// </summary>
        public Bep GetByProperty(string property, object value)
        {
            try
            {
                DataRow[] dataRows = GetDataRows(property, value);
                if (dataRows.Length > 0) return new Bep(dataRows[0]);
                return null;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        public Bep GetByID(Guid objID)
        {
            try
            {
                return GetByProperty("ID", objID);
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary> Tìm bếp theo mã </summary>
        public static Bep GetByMa(string ma)
        {
            try
            {
                return Instance.GetByProperty("Ma", ma);
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary> Tìm bếp theo tên </summary>
        public static Bep GetByTen(string ten)
        {
            try
            {
                return Instance.GetByProperty("Ten", ten);

            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        ///<summary> Tìm bếp theo mã hoặc tên</summary>
        public static Bep GetByMaORTen(string maORten)
        {
            try
            {
                Bep vth = null;
                // Ma is tried first: if the text equals one kitchen's Ma and another's Ten, the Ma
                // match wins, and Ten is searched only when no Ma matches.
                vth = GetByMa(maORten);
                if (vth == null)
                    vth = GetByTen(maORten);
                return vth;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary> Lấy danh mục bếp </summary>
        public static DanhMucBep GetAll()
        {
            try
            {
                // Hands back the shared instance itself, so changes made through the result reach
                // every other user of the catalog.
                return Instance;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        public static int GetNextSTT()
        {
            try
            {
                DataView dataView = Instance.DataView;
                // The sort is set on the shared Instance view, so afterwards the indexer and
                // enumerator follow STT descending instead of Ma.
                dataView.Sort = "STT DESC";
                int MaxSTT = 0;
                try
                {
                    // Row 0 now holds the largest STT; for example, STT values 3, 7 and 5 give 7
                    // and a result of 8. An empty view, or text that is not an integer, throws
                    // here and the method returns 1.
                    MaxSTT = Convert.ToInt32(dataView[0]["STT"].ToString());
                }
                catch (Exception) { return 1; }
                // A maximum of zero or below also restarts numbering at 1.
                if (MaxSTT > 0) return MaxSTT + 1;
                return 1;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary> Lấy danh sách đối tượng phù hợp với điều kiện lọc </summary>
        public static DanhMucBep Filter(string filterExpression)
        {
            try
            {
                // The new object gets its own DataView over the shared table, filtered by the
                // expression and sorted by Ma. CurrentRows leaves out rows marked Deleted, and the
                // view is live, so later changes to the shared table show in it. A malformed
                // expression throws from the DataView constructor and comes back as a plain
                // Exception.
                DanhMucBep DSBep = new DanhMucBep();
                DSBep.DataView = new DataView(Instance.DataTable, filterExpression, "Ma"
                    , DataViewRowState.CurrentRows);
                return DSBep;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Walks a DanhMucDoiTuong's DataView by position and creates a Bep for each row.
        /// </summary>
        class TokenEnumerator : System.Collections.IEnumerator
        {
            int _Position = -1;
            DanhMucDoiTuong _Dstk;

            public TokenEnumerator(DanhMucDoiTuong dstk)
            {
                _Dstk = dstk;
            }
            #region IEnumerator Members

            public bool MoveNext()
            {
                // Count is read on each call, so rows added to the view during enumeration are
                // still reached.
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
                    // Before the first MoveNext the position is -1 and this read throws; each read
                    // makes a new wrapper.
                    return new Bep(_Dstk.DataView[_Position].Row);
                }
            }
            #endregion
        }
    }
}
