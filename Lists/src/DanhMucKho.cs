/*
 * Caches the store list from the Kho table as one shared instance, with a DataView sorted by Ma.
 * Lookups filter the cached DataTable and wrap the first match in a Kho. Enumeration walks the
 * sorted view, while the integer indexer reads table rows in load order. NewDoiTuong only makes a
 * detached row, which reaches the database through the base class's InsertToDB and UpdateToDB.
 */
using System;
using System.Data;
using System.Collections;
using GeneralLibs;

namespace Lists
{	
	public class DanhMucKho : DanhMucDoiTuong, IEnumerable
	{
        //invoke the singleton object
        private static DanhMucKho _Instance;

        /// <summary>
        /// The first access loads the table through the DataTable getter, adds a unique constraint
        /// on Ma and sorts the default view by Ma. If duplicate codes make the constraint throw,
        /// nothing is stored and the next access tries again.
        /// </summary>
        public static DanhMucKho Instance
        {
            get
            {
                if (_Instance == null)
                {
                    DanhMucKho instance = new DanhMucKho();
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
            get { return "Kho";  	}
		}

		#region IEnumerable members
		public IEnumerator GetEnumerator()
		{
            return new TokenEnumerator(this);
		}
		#endregion IEnumerable members

        /// <summary>
        /// Bounds are checked against the view count, but the row comes from DataTable.Rows, so
        /// index order follows load order, not the Ma sort.
        /// </summary>
        public Kho this[int index]
        {
            get
            {
                if (index < 0 || index >= Count) //không ném ra ngoại lệ khi đến hết bảng, giúp dùng trong vòng FOR tiện hơn
                    return null;
                else
                {
                    return new Kho(DataTable.Rows[index]);
                }
            }
        }

        /// <summary>
        /// The new row has the table's columns but is not in the table until InsertToDB adds it.
        /// </summary>
        public Kho NewDoiTuong()
        {
            try
            {
                DanhMucKho dm = DanhMucKho.Instance;
                return new Kho(dm.DataTable.NewRow());
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                    throw new Exception(ex.Message);
            }
        }

		/// <summary>
		/// Returns only the first row when several match, and null when none do.
		/// </summary>
		public Kho GetByProperty(string property, object value)
        {
            try
            {
                DataRow[] selectedRows = GetDataRows(property, value);

                if (selectedRows.Length > 0)
                    return new Kho(selectedRows[0]);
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

        /// <summary>
        /// The Guid is matched as quoted text through GetDataRows.
        /// </summary>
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

        public static DanhMucKho GetAll()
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

		#region Nested Types: class TokenEnumerator : IEnumerator	
		/// <summary>
		/// Each enumerator keeps its own position, which starts before the first view row.
		/// </summary>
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
                // Advances while another view row exists. With 3 rows, the first three calls
                // succeed (positions 0, 1 and 2) and the fourth returns false.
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
                // Each read wraps the row in a new Kho, so two reads give distinct objects over
                // the same DataRow.
                get { return new Kho(_Dstk.DataView[_Position].Row); }
			}
            #endregion IEnumerator Members
		} // endclass: TokenEnumerator : IEnumerator
		#endregion Nested Types: class TokenEnumerator : IEnumerator

        /// <summary>
        /// Store whose code, else whose name, is the given text; null when none.
        /// </summary>
        public Kho GetByMaORTen(string maOrTen)
        {
            // The code is tried before the name, so text that is one store's code and another
            // store's name returns the code match.
            if (string.IsNullOrEmpty(maOrTen)) return null;
            Kho kho = GetByProperty("Ma", maOrTen);
            if (kho == null)
                kho = GetByProperty("Ten", maOrTen);
            return kho;
        }

        /// <summary>
        /// The store this session works in: the one chosen at login, else the first store by
        /// code. Null only when there is no store at all.
        /// </summary>
        public Kho KhoByCurrentUser()
        {
            Kho kho = null;
            if (LocalSettings.KhoIDSelected != Guid.Empty)
                kho = GetByID(LocalSettings.KhoIDSelected);
            // Falls back when no store was chosen or the chosen ID is not in the list; the view's
            // first row has the lowest Ma.
            if (kho == null && DataView.Count > 0)
                kho = new Kho(DataView[0].Row);
            return kho;
        }
	}
}
