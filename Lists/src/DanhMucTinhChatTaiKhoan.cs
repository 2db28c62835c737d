/*
 * Defines the account-property record, which reads and writes Ma and Ten through its DataRow. It
 * also defines a shared list of such records, backed by one DataTable with a unique Ma column and
 * a Ma-sorted default view. The list follows the same pattern as the account list: a lazily built
 * Instance, lookups by property or ID that wrap the first matching row, and an enumerator that
 * walks the view.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using GeneralLibs;

namespace Lists
{
    public class TinhChatTaiKhoan : DoiTuong
    {
    	#region Properties
        public string Ma
        {
            set 
            {
                this._DataRow["Ma"] = value;
            }
            get 
            {
                // A DBNull value in the Ma column makes this cast throw InvalidCastException; Ten
                // behaves the same way.
                return (string)this._DataRow["Ma"];
            }
        }

        public string Ten
        {
            set
            {
                this._DataRow["Ten"] = value;
            }
            get 
            {
                return (string)this._DataRow["Ten"];
            }
        }
        #endregion

        public TinhChatTaiKhoan(DataRow dataRow)
            : base(dataRow)
        {	
            
        }
    }

    public class DanhMucTinhChatTaiKhoan : DanhMucDoiTuong, IEnumerable
    {
        /// <summary>
        /// Hàm cho IEnumerable
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }

        private static DanhMucTinhChatTaiKhoan _Instance;

        public static DanhMucTinhChatTaiKhoan Instance
        {
            get
            {
                // Uses lazy initialization.
                // Note: if there are multiple threads that can access
                // _Instance, this is not safe!
                if (_Instance == null)
                {
                    DanhMucTinhChatTaiKhoan instance = new DanhMucTinhChatTaiKhoan();
                    // With this constraint, loading or adding a row whose Ma already exists
                    // throws, so a lookup by Ma finds at most one row.
                    UniqueConstraint uc = new UniqueConstraint(instance.DataTable.Columns["Ma"]);
                    instance.DataTable.Constraints.Add(uc);
                    instance.DataView = instance.DataTable.DefaultView;
                    instance.DataView.Sort = "Ma";
                    _Instance = instance;
                }
                return _Instance;
            }
        }

        public override string TableName
        {
            get { return "TinhChatTaiKhoan"; }
        }
        #region Properties
        public TinhChatTaiKhoan this[int index]
        {
            get
            {
                // Reads DataTable.Rows by position, so the index follows table row order, while
                // enumeration follows the Ma-sorted view; an out-of-range index returns null.
                if (index >= 0 && index < Count)
                {
                    return new TinhChatTaiKhoan(DataTable.Rows[index]);
                }
                return null;
            }
        }
        #endregion
        public TinhChatTaiKhoan NewDoiTuong()
        {
            // The row gets the table's schema but is not added to the table; the caller must add
            // it.
            return new TinhChatTaiKhoan(DataTable.NewRow());
        }
        public TinhChatTaiKhoan GetByProperty(string property, object value)
        {
            try
            {
                // Only the first matching row is wrapped; null comes back when none match.
                DataRow[] rows = GetDataRows(property, value);
                if (rows.Length > 0) return new TinhChatTaiKhoan(rows[0]);
                return null;
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }

        public TinhChatTaiKhoan GetByID(Guid objID)
        {
            try
            {
                // Matches on the ID column, so a missing ID gives null rather than an error.
                return (TinhChatTaiKhoan)GetByProperty("ID", objID);
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
        public static DanhMucTinhChatTaiKhoan GetAll()
        {
            return Instance;
        }
        /// <summary>
        /// This constructor is public, unlike the account list's, so code can create a list apart
        /// from Instance.
        /// </summary>
        public DanhMucTinhChatTaiKhoan()
        {                        
        }
    	
		#region CLASS TokenEnumerator
		/// <summary>
		/// Lớp Con cho IEnumerable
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
				// Advances only while a next row exists in the view; after it returns false the
				// position stays on the last row.
				if (_Position < (_Dstk.DataView.Count - 1))
				{
					_Position ++;
					return true;
				}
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
					
					// Wraps the row at the current view position in a new TinhChatTaiKhoan on each
					// read; reading before the first MoveNext uses position -1 and throws.
					return new TinhChatTaiKhoan(_Dstk.DataView[_Position].Row);
				}
			}
		}
		#endregion
    }
}
