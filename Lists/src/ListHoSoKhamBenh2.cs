/*
 * Keeps one shared, lazily built list of HoSoKhamBenh2 rows over a DataTable, and wraps each row
 * in a new HoSoKhamBenh2 object whenever it is read. GetByProperty and GetByMa search a list
 * through the inherited GetDataRows. The static NewDoiTuong and GetByID query the
 * Clinic_HoSoKhamBenh2 table directly and do not touch the singleton. Filter fills a separate list
 * from SQL rather than narrowing the shared one.
 */
using System;
using System.Data;
using GeneralLibs;
using System.Data.SqlClient;
using CustomSecurity;
using System.Collections;
/// <summary>
/// Danh mục hồ sơ khám bệnh 2
/// </summary>
namespace Lists
{
	#region Danh mục hồ sơ khám bệnh2
	public class DanhMucHoSoKhamBenh2:DanhMucDoiTuong, IEnumerable
	{
    /// <summary>
    /// Static copy of the table name for NewDoiTuong and GetByID, which are static and so cannot
    /// read the TableName property; it must stay equal to the literal that TableName returns.
    /// </summary>
    public static string TableNameFix = "Clinic_HoSoKhamBenh2";
		
    private static DanhMucHoSoKhamBenh2 _Instance;
		/// <summary>
		/// Built on first access and reused after that. The view is the table's DefaultView, so any
		/// sort or filter set on it affects every user of Instance. The constraint and the Sort
		/// share one try: if Ma is missing or holds duplicate values, the error is dropped and the
		/// Sort line is skipped, leaving the view unsorted. Otherwise rows appear in descending Ma
		/// order.
		/// </summary>
		public static DanhMucHoSoKhamBenh2 Instance
		{
			get
			{
				if(_Instance == null)
				{
					_Instance = new DanhMucHoSoKhamBenh2();

					// 3. Tạo ra một cái DataView hoàn toàn mới cho singletoninstance trên
					_Instance.DataView = _Instance.DataTable.DefaultView;

					try
					{
						UniqueConstraint unique = new UniqueConstraint(_Instance.DataTable.Columns["Ma"]);
						_Instance.DataTable.Constraints.Add(unique);
						_Instance.DataView.Sort = "Ma DESC"; 
					}
					catch(Exception){}
				}
				return _Instance; 					
			}
		}

    public override string TableName
    {
        get
        {
            return "Clinic_HoSoKhamBenh2";
        }
    }

    #region IEnumerator: Enumarator tra ve HoSoKhamBenh2 object
    public IEnumerator GetEnumerator()
    {
        return new TokenEnumerator(this);
    }

    /// <summary>
    /// An index outside 0..DataView.Count-1 returns null instead of throwing; for example, with 3
    /// rows, index 3 gives null. Each read wraps the row in a new object, so two reads of one index
    /// are not the same reference.
    /// </summary>
    public HoSoKhamBenh2 this[int index]
    {
        get
        {
            if ((0 <= index) && (index < DataView.Count))
            {

                return new HoSoKhamBenh2(DataView[index].Row);
            }
            else
            {
                return null;
            }
        }
    }

    /// <summary>
    /// Walks the list's DataView by position, starting at -1, before the first row. With 3 rows,
    /// MoveNext returns true three times (positions 0, 1, 2) and false on the fourth call. Current
    /// may only be read after MoveNext has returned true.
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
                return new HoSoKhamBenh2(_Dstk.DataView[_Position].Row);
            }
        }
    }
    #endregion

    #region Hàm lấy dữ liệu
    /// <summary>
    /// The TOP 0 query returns no rows, only the table's columns, so the new row has the stored
    /// schema. The row is not added to any Rows collection; adding or saving it is left to the
    /// caller. Any failure is rethrown as a plain Exception that keeps only the message.
    /// </summary>
    public static HoSoKhamBenh2 NewDoiTuong()
    {
        try
        {
            string sql = string.Format("SELECT TOP 0 * FROM [{0}]", TableNameFix);
            DataTable dt = CommonLib.GetDataBySql(sql);
            dt.TableName = TableNameFix;
            return new HoSoKhamBenh2(dt.NewRow());
        }
        catch (Exception exc)
        {
            throw new Exception(exc.Message);
        }
    }

    /// <summary>
    /// Lấy đối tượng từ dãy cột và cột chỉ ra giá trị tìm kiếm
    /// giá trị value tìm kiếm có thể là kiểu int, decimal là datetime hoặc string.
    /// </summary>
    public HoSoKhamBenh2 GetByProperty(string property, object value)
    {
        try
        {
            // Only drs[0] is used, so when several rows match, the result depends on the order
            // GetDataRows returns them in. No match gives null rather than an exception.
            DataRow[] drs = GetDataRows(property, value);

            // Nếu tìm thấy trả về
            if (drs.Length > 0)
                return new HoSoKhamBenh2(drs[0]);

            // Không tìm thấy
            return null;
        }
        catch (Exception exc)
        {
            // A CustomException passes through unchanged; any other error is replaced by a plain
            // Exception holding only its message.
            if (exc is CustomException)
                throw exc;
            else
                throw new Exception(exc.Message);
        }
    }

    /// <summary>
    /// Lấy hồ sơ khám bệnh2 theo ID.
    /// </summary>
    public static HoSoKhamBenh2 GetByID(Guid objID)
    {
        try
        {
            // Reads the database, not Instance, so the row is found even if the shared list was
            // never built or is out of date. The Guid is written into a quoted ID literal.
            string sql = string.Format("SELECT * FROM [{1}] WHERE ID = '{0}'", objID, TableNameFix);

            DataTable dt = CommonLib.GetDataBySql(sql);

            dt.TableName = TableNameFix;

            // With no matching row, execution leaves the try block and reaches the return null
            // below.
            if (dt != null && dt.Rows.Count > 0)
            {
                return new HoSoKhamBenh2(dt.Rows[0]);
            }

        }
        catch (Exception exc)
        {
            if (exc is CustomException)
                throw exc;
            else
                throw new Exception(exc.Message);
        }
        // Not found return null
        return null;
    }

    /// <summary>
    /// Lấy đối tượng từ Mã.
    /// </summary>
    public HoSoKhamBenh2 GetByMa(string ma)
    {
        try
        {
            // Delegates to GetByProperty on the Ma column, so only the first matching row counts.
            return GetByProperty("Ma", ma);
        }
        catch (Exception exc)
        {
            if (exc is CustomException)
                throw exc;
            else
                throw new Exception(exc.Message);
        }
    }

    /// <summary>
    /// Lấy toàn bộ dữ liệu 
    /// </summary>
    public static DanhMucHoSoKhamBenh2 GetAll()
    {
        // Returns the shared Instance itself, not a copy, so changes made through it are seen by
        // every caller.
        try{return Instance;}
        catch (Exception exc)
        {
            if (exc is CustomException)
                throw exc;
            else
                throw new Exception(exc.Message);
        }
    }

    /// <summary>
    /// Filter bằng câu lệnh sql 
    /// </summary>
    public DanhMucHoSoKhamBenh2 Filter(string filterExpression)
    {
        try
        {
            DanhMucHoSoKhamBenh2 dstk = new DanhMucHoSoKhamBenh2();
            // filterExpression is inserted as written after WHERE, so it must be valid SQL for
            // this table, for example "Ma LIKE 'A%'". Results are ordered by Ma ascending, the
            // reverse of Instance's DESC sort, and they land in a new list that is separate from
            // Instance.
            string sql = string.Format("SELECT * FROM [{0}] WHERE {1} ORDER BY Ma ASC", TableName, filterExpression);
            dstk.LoadFromDB(sql);
            return dstk;
        }
        catch (Exception exc)
        {
            if (exc is CustomException)
                throw exc;
            else
                throw new Exception(exc.Message);
        }
    }
    #endregion
    }
	#endregion
}
