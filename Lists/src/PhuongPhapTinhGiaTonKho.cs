/*
 * Wraps rows of the PhuongPhapTinhGiaTonKho table as typed objects with Ma, Ten and DiaChi
 * columns, and keeps one shared list of them. The list is built on first use with Ma held unique
 * and a default view sorted by Ma. foreach walks that sorted view, while the indexer walks raw
 * table rows. Lookups go through GetDataRows and wrap only the first match.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using GeneralLibs;

namespace Lists
{
	public class PhuongPhapTinhGiaTonKho: DoiTuong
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

        public string DiaChi
        {
            get
            { return (string)_DataRow["DiaChi"]; }
            set
            { _DataRow["DiaChi"] = value; }
        }

        #endregion Thuoc tinh

        #region Khoi tao

        public PhuongPhapTinhGiaTonKho(DataRow dataRow) : base(dataRow) { }
        #endregion Khoi tao
	}

	public class DanhMucPhuongPhapTinhGiaTonKho:DanhMucDoiTuong, IEnumerable
	{

        #region Members
        /// <summary>
        /// Set once by the Instance getter and returned from then on. GetAll simply forwards to it.
        /// </summary>
        private static DanhMucPhuongPhapTinhGiaTonKho _Instance;

        public static DanhMucPhuongPhapTinhGiaTonKho Instance
        {
            get
            {
                if (_Instance == null)
                {
                    DanhMucPhuongPhapTinhGiaTonKho instance = new DanhMucPhuongPhapTinhGiaTonKho();
                    // A row that repeats an existing Ma is rejected by the DataTable with a
                    // ConstraintException.
                    UniqueConstraint uc = new UniqueConstraint(instance.DataTable.Columns["Ma"]);
                    instance.DataTable.Constraints.Add(uc);
                    instance.DataView = instance.DataTable.DefaultView;
                    // foreach yields rows in this Ma order, not in the order they were loaded.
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
			get{ return "PhuongPhapTinhGiaTonKho";}
        }
        #endregion Properties

        #region Methods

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
				// Stops once the position reaches the last index of the current view. An empty
				// view returns false on the first call.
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
					// A new wrapper is built for the current view row on every read of Current.
					return new PhuongPhapTinhGiaTonKho(_Dstk.DataView[_Position].Row);
				}
			}
		}
        public PhuongPhapTinhGiaTonKho this[int index]
        {
            get
            {
                // Reads table rows in their stored order. An index outside 0 to Count-1 returns
                // null.
                if (0 <= index && index < Count)
                {
                    return new PhuongPhapTinhGiaTonKho(DataTable.Rows[index]);
                }
                else return null;
            }
        }

        public PhuongPhapTinhGiaTonKho GetByID(Guid objID)
        {
            // Delegates to GetByProperty on the "ID" column, so an unknown ID gives null rather
            // than an exception.
            return GetByProperty("ID", objID);
        }

        public PhuongPhapTinhGiaTonKho NewDoiTuong()
        {
            // The row comes from this list's table but is not yet part of it.
            return new PhuongPhapTinhGiaTonKho(DataTable.NewRow());
        }

        public PhuongPhapTinhGiaTonKho GetByProperty(string property, object value)
        {
            try
            {
                DataRow[] list = GetDataRows(property, value);
                // Wraps the first row found, or returns null when there is none.
                if (list.Length > 0) return new PhuongPhapTinhGiaTonKho(list[0]);
                else return null;
            }
            catch (Exception ex)
            {
                // A CustomException is rethrown as is. Any other exception is replaced by an
                // Exception carrying only its message.
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        public static DanhMucPhuongPhapTinhGiaTonKho GetAll()
        {
            return Instance;
        }
        #endregion

	}
}
