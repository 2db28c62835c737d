/*
 * Caches the tax-rate list from the ThueSuat table, set up the same way as the store list: one
 * shared instance, a unique Ma and a view sorted by Ma. Lookups filter the cached DataTable and
 * return a ThueSuat wrapped around the first match, or null. Enumeration follows the sorted view,
 * while the integer indexer follows table row order.
 */
using System;
using System.Data;
using System.Collections;
using GeneralLibs;

namespace Lists
{	
	public class DanhMucThueSuat : DanhMucDoiTuong, IEnumerable
	{
        //invoke the singleton object
        private static DanhMucThueSuat _Instance;

        public static DanhMucThueSuat Instance
        {
            get
            {
                if (_Instance == null)
                {
                    DanhMucThueSuat instance = new DanhMucThueSuat();
                    // The first DataTable read loads the data. Repeated Ma values in the data make
                    // this constraint throw, and then no instance is kept.
                    UniqueConstraint constraint = new UniqueConstraint(instance.DataTable.Columns["Ma"]);
                    instance.DataTable.Constraints.Add(constraint);
                    instance.DataView = instance.DataTable.DefaultView;
                    instance.DataView.Sort = "Ma";
                    _Instance = instance;
                }

                return _Instance;
            }
        }

		public override string TableName
		{
            get { return "ThueSuat"; }
		}

		#region IEnumerable members
		public IEnumerator GetEnumerator()
		{
            return new TokenEnumerator(this);
		}
		#endregion IEnumerable members

        public ThueSuat this[int index]
		{
			get
			{
				if (index < 0 || index >= Count) //không ném ra ngoại lệ khi đến hết bảng, giúp dùng trong vòng FOR tiện hơn
					return null;
				else
				{
                    // The range check uses the view count, but the row comes from DataTable.Rows
                    // in load order.
                    return new ThueSuat(DataTable.Rows[index]);
				}
			}
		}

        /// <summary>
        /// The row is detached: it has the table's columns but joins the table only through
        /// InsertToDB.
        /// </summary>
        public ThueSuat NewDoiTuong()
        {
            return new ThueSuat(DataTable.NewRow());
        }

		/// <summary>
		/// Returns null when nothing matches, and only the first row when several do.
		/// </summary>
		public ThueSuat GetByProperty(string property, object value)
        {
            try
            {
                DataRow[] selectedRows = GetDataRows(property, value);

                if (selectedRows.Length > 0)
                    return new ThueSuat(selectedRows[0]);
                else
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

        public ThueSuat GetByID(Guid objID)
        {
            return GetByProperty("ID", objID);
        }

        public static DanhMucThueSuat GetAll()
		{
			return Instance;
		}

		#region Nested Types: class TokenEnumerator : IEnumerator	
		private class TokenEnumerator : IEnumerator
		{
            private DanhMucDoiTuong _Dstk;
			private int _Position = -1;

            public TokenEnumerator(DanhMucDoiTuong dstk)
			{
                _Dstk = dstk;
			}

            #region IEnumerator Members

			public bool MoveNext()
			{
                // Walks the sorted view; an empty view makes the first call return false.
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
                // Reading Current before MoveNext has returned true indexes the view at -1 and
                // throws.
                get { return new ThueSuat(_Dstk.DataView[_Position].Row); }
			}
            #endregion IEnumerator Members
		} // endclass: TokenEnumerator : IEnumerator
		#endregion Nested Types: class TokenEnumerator : IEnumerator
	}
}
