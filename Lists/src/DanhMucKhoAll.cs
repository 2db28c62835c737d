/*
 * Keeps one shared, lazily built DanhMucKhoAll whose DataTable holds Kho rows, with a unique
 * constraint on Ma and a default view sorted by Ma. Lookups and the indexer wrap rows from that
 * table in new Kho objects and return null when nothing matches. Enumeration walks the DataView
 * through the nested TokenEnumerator. Exceptions other than CustomException are rethrown as a
 * plain Exception that carries only the message.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

using GeneralLibs;

namespace Lists
{
	public class DanhMucKhoAll : DanhMucDoiTuong, IEnumerable 
	{
		/// <summary>
		/// Created on the first read of Instance and reused after that; NewDoiTuong also goes
		/// through Instance, so it builds rows for this shared table.
		/// </summary>
		private static DanhMucKhoAll _Instance;

		public static DanhMucKhoAll Instance 
		{
			get 
			{
				if (_Instance == null)
				{
					DanhMucKhoAll instance = new DanhMucKhoAll();
					// The constraint makes adding a second row with an existing Ma fail, and the
					// Ma sort on the default view sets the order the enumerator returns.
					UniqueConstraint uniConstraint = new UniqueConstraint(instance.DataTable.Columns["Ma"]);
					instance.DataTable.Constraints.Add(uniConstraint);
					instance.DataView = instance.DataTable.DefaultView;
					instance.DataView.Sort = "Ma";
					_Instance = instance;
				}
				return _Instance;
			}
		}

        public override string TableName
        {
            get
            {
                return "KhoAll";
            }
        }
		
		public IEnumerator GetEnumerator() 
        {
            return new TokenEnumerator(this);
        }
        
        /// <summary>
        /// Reads DataTable.Rows, so index 0 is the first stored row rather than the first by Ma as
        /// in enumeration; an index out of range gives null.
        /// </summary>
        public Kho this[int index]
        {
            get
            {
                if (0 <= index && index < this.Count)
                {
                    return new Kho(this.DataTable.Rows[index]);
                }
                else
                {
                    return null;
                }
            }
        }

        public Kho NewDoiTuong()
        {
            try
            {
                // NewRow gives a row with the shared table's columns that is not yet in the table;
                // the caller has to add it for it to be stored.
                return new Kho(Instance.DataTable.NewRow());
            }
            catch(Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }
        public Kho GetByProperty(string property, object value)
        {
            try
            {
                DataRow[] rows =GetDataRows(property, value);
                // Only the first matching row is wrapped; any further matches are ignored.
                if (rows.Length > 0) return new Kho(rows[0]);
                return null;
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

		public Kho GetByID(Guid objID)
		{
            try
            {
                return GetByProperty("ID", objID);
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
		}

        public static DanhMucKhoAll GetAll()
        {
            try
            {
                return Instance;
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        #region Constructor

        public DanhMucKhoAll() : base()
        {
        }

        #endregion

        /// <summary>
        /// Đối tượng xác định việc lặp qua một 
        /// collection Kho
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
            /// Positions run from -1 up to DataView.Count - 1, so MoveNext must have returned true
            /// before Current is read.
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
                get
                {
                    // Each read of Current wraps the row in a fresh Kho.
                    return new Kho(_Dstk.DataView[_Position].Row);
                }
            }
        }
	}
}
