/*
 * Wraps rows of the DangXuat table as typed objects and keeps one shared, lazily built list of
 * them. A DangXuat reads and writes its columns directly on its DataRow, so each change shows up
 * in the list's DataTable at once. DanhMucDangXuat requires Ma to be unique, enumerates through a
 * view sorted by Ma, and answers lookups by wrapping the first matching row in a new DangXuat.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using GeneralLibs;

namespace Lists
{
    public class DangXuat : DoiTuong
    {
        #region Thuoc tinh

        public string Ma
        {
            get
            { return (string)_DataRow["Ma"]; }
            set
            { _DataRow["Ma"] = value; }
        }

        public string Ten
        {
            get
            { return (string)_DataRow["Ten"]; }
            set
            { _DataRow["Ten"] = value; }
        }

        public bool IsBuiltInRecord
        {
            get
            { return (bool)_DataRow["IsBuiltInRecord"]; }
            set
            { _DataRow["IsBuiltInRecord"] = value; }
        }

        #endregion Thuoc tinh

        #region Khoi tao

        public DangXuat(DataRow dataRow) : base(dataRow) { }

        #endregion Khoi tao

    }

    public class DanhMucDangXuat:DanhMucDoiTuong, IEnumerable
	{

        #region Members
        /// <summary>
        /// Built on the first read of Instance, then returned to every later caller, including
        /// GetAll.
        /// </summary>
        private static DanhMucDangXuat _Instance;

        public static DanhMucDangXuat Instance
        {
            get
            {
                if (_Instance == null)
                {
                    DanhMucDangXuat instance = new DanhMucDangXuat();
                    // If two rows would share a Ma value, the DataTable raises a
                    // ConstraintException when the second row is added or edited.
                    UniqueConstraint uc = new UniqueConstraint(instance.DataTable.Columns["Ma"]);
                    instance.DataTable.Constraints.Add(uc);
                    // Enumeration reads this view. Rows added as "B" then "A" are therefore
                    // yielded as "A", "B".
                    instance.DataView = instance.DataTable.DefaultView;
                    instance.DataView.Sort = "Ma";
                    _Instance = instance;
                }
                return _Instance;
            }
        }
        #endregion Members
        #region Properties

        public override string TableName
		{
			get{ return "DangXuat";}
        }
        #endregion Properties

        #region Methods

        /// <summary>
        /// Each call returns a new enumerator positioned before the first row of DataView, so
        /// separate loops do not share a position.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }
        private class TokenEnumerator : IEnumerator
        {
            int _Position = -1;
            DanhMucDoiTuong _Dstk;

            public TokenEnumerator(DanhMucDoiTuong dstk)
            {
                _Dstk = dstk;
            }
			// Xét sang dòng tiếp theo
			public bool MoveNext()
			{
				// Count is read again on every call. With 3 rows, positions 0, 1 and 2 return true
				// and the fourth call returns false.
				if(_Position < _Dstk.DataView.Count-1) 
				{
					_Position++;
					return true;
				}
				else 
				{
					return false;
				}
			}

			// Khởi tạo về ban đầu
			public void Reset()
			{
				_Position = -1;
			}
			// Trả về dòng hiện tại
			public object Current
			{
				get
				{
					// Each read builds a new wrapper around the same DataRow. Two reads give
					// different objects that edit the same data.
					return new DangXuat(_Dstk.DataView[_Position].Row);
				}
			}
		}
        /// <summary>
        /// Reads DataTable.Rows in the table's own order rather than the Ma-sorted view. An index
        /// outside 0 to Count-1 returns null instead of throwing.
        /// </summary>
        public DangXuat this[int index]
        {
            get
            {
                if (0 <= index && index < Count)
                {
                    return new DangXuat(DataTable.Rows[index]);
                }
                else return null;
            }
        }

        public DangXuat NewDoiTuong()
        {
            // NewRow gives a detached row with the table's schema. It does not appear in Rows or
            // the view until something adds it.
            return new DangXuat(DataTable.NewRow());
        }

        public DangXuat GetByProperty(string property, object value)
        {
            try
            {
                DataRow[] list = GetDataRows(property, value);
                // Only the first matching row is returned. No match gives null.
                if (list.Length > 0) return new DangXuat(list[0]);
                else return null;
            }
            catch (Exception ex)
            {
                // A CustomException passes through unchanged. Any other exception is replaced by a
                // plain Exception that keeps only the message.
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        public DangXuat GetByID(Guid objID)
        {
            return GetByProperty("ID", objID);
        }


        public static DanhMucDangXuat GetAll()
        {
            return Instance;
        }
        #endregion

	}
}
