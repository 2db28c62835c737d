/*
 * Caches the currency list from the TienTe table, set up like the other lists: one shared
 * instance, a unique Ma and a view sorted by Ma. Lookups filter the cached DataTable and wrap the
 * first match in a TienTe. GetTienHoachToan picks the currency whose LaTienHoachToan flag is set.
 */
using System;
using System.Data;
using System.Collections;
using GeneralLibs;

namespace Lists
{	
	public class DanhMucTienTe : DanhMucDoiTuong, IEnumerable
	{
        //invoke the singleton object
        private static DanhMucTienTe _Instance;

        public static DanhMucTienTe Instance
        {
            get
            {
                if (_Instance == null)
                {
                    DanhMucTienTe instance = new DanhMucTienTe();
                    // Duplicate Ma values in the loaded data make this throw, and then no instance
                    // is kept, so the next access retries.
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
            get { return "TienTe"; }
		}

		#region IEnumerable members
		public IEnumerator GetEnumerator()
		{
            return new TokenEnumerator(this);
		}
		#endregion IEnumerable members

        public TienTe this[int index]
		{
			get
			{
				if (index < 0 || index >= Count) //không ném ra ngoại lệ khi đến hết bảng, giúp dùng trong vòng FOR tiện hơn
					return null;
				else
				{
                    // The range check uses the view count, but the row is read from DataTable.Rows
                    // in load order.
                    return new TienTe(DataTable.Rows[index]);
				}
			}
		}

        public TienTe NewDoiTuong()
        {
            // The row is detached until InsertToDB adds it to the cached table.
            return new TienTe(DataTable.NewRow());
        }

		public TienTe GetByProperty(string property, object value)
        {
            try
            {
                DataRow[] selectedRows = GetDataRows(property, value);

                if (selectedRows.Length > 0)
                    return new TienTe(selectedRows[0]);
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

        public TienTe GetByID(Guid objID)
        {
            // The Guid is matched as quoted text through GetDataRows.
            return GetByProperty("ID", objID);
        }

        public TienTe GetTienHoachToan()
        {
            try
            {
                // Takes the first row with the flag set. When no row has it, indexing the empty
                // result throws IndexOutOfRangeException, which reaches the caller as a plain
                // Exception with the same message.
                return new TienTe(DataTable.Select("LaTienHoachToan = 1")[0]);
            }            
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        public static DanhMucTienTe GetAll()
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
                // Walks the view sorted by Ma; with 2 rows, the third call returns false.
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
                // Each read wraps the current view row in a new TienTe.
                get { return new TienTe(_Dstk.DataView[_Position].Row); }
			}
            #endregion IEnumerator Members
		} // endclass: TokenEnumerator : IEnumerator
		#endregion Nested Types: class TokenEnumerator : IEnumerator
	}
}
