/*
 * Maps rows of Clinic_MauDonThuoc, where a row can point to another row through MauDonThuocChaID,
 * and keeps them in a shared collection. LoadKhoanMuc on one object queries the database for the
 * rows pointing to it and keeps them in that object's own table. Collection lookups by ID, Ma, Ten
 * or either one search rows already in memory. Filter and the enumerator read a DataView over the
 * shared table, and errors other than CustomException become a plain Exception carrying only the
 * message.
 */
using System;
using System.Collections;
using System.Data;
using GeneralLibs;

namespace Lists
{
	#region MauDonThuoc
	public class MauDonThuoc : DoiTuong
	{
		/// <summary>
		/// The table is public and starts empty. LoadKhoanMuc replaces it with a new table, so
		/// references taken before the load still point at the old one.
		/// </summary>
		public DataTable _DanhSachThuocTheoDon = new DataTable();

		public MauDonThuoc(DataRow dataRow): base(dataRow) { }

		/// <summary>
		/// MaDon
		/// </summary>
		public string MaDon
		{
			get { if (_DataRow["MaDon"] is string) return (string)_DataRow["MaDon"]; else return ""; }
			set { _DataRow["MaDon"] = value; }
		}

		/// <summary>
		/// TenDon
		/// </summary>
		public string TenDon
		{
			get { if (_DataRow["TenDon"] is string) return (string)_DataRow["TenDon"]; else return ""; }
			set { _DataRow["TenDon"] = value; }
		}

		/// <summary>
		/// VatTuHangHoa1ID
		/// </summary>
		public Guid VatTuHangHoa1ID
		{
			get { if (_DataRow["VatTuHangHoa1ID"] is Guid) return (Guid)_DataRow["VatTuHangHoa1ID"]; else return Guid.Empty; }
			set { _DataRow["VatTuHangHoa1ID"] = value; }
		}

		/// <summary>
		/// TenThuoc_Temp
		/// </summary>
		public string TenThuoc_Temp
		{
			get { if (_DataRow["TenThuoc_Temp"] is string) return (string)_DataRow["TenThuoc_Temp"]; else return ""; }
			set { _DataRow["TenThuoc_Temp"] = value; }
		}

		/// <summary>
		/// SoLuong
		/// </summary>
		public decimal SoLuong
		{
			// A value that is not decimal, such as DBNull, reads as 0.
			get { if (_DataRow["SoLuong"] is decimal) return (decimal)_DataRow["SoLuong"]; else return 0; }
			set { _DataRow["SoLuong"] = value; }
		}

		/// <summary>
		/// HuongDanSuDung
		/// </summary>
		public string HuongDanSuDung
		{
			get { if (_DataRow["HuongDanSuDung"] is string) return (string)_DataRow["HuongDanSuDung"]; else return ""; }
			set { _DataRow["HuongDanSuDung"] = value; }
		}

		/// <summary>
		/// ThuTuHienThi
		/// </summary>
		public int ThuTuHienThi
		{
			get { if (_DataRow["ThuTuHienThi"] is int) return (int)_DataRow["ThuTuHienThi"]; else return 0; }
			set { _DataRow["ThuTuHienThi"] = value; }
		}

		/// <summary>
		/// MauDonThuocChaID
		/// </summary>
		public Guid MauDonThuocChaID
		{
			// DBNull or any value that is not a Guid reads as Guid.Empty, which is what a row with
			// no MauDonThuocChaID returns.
			get { if (_DataRow["MauDonThuocChaID"] is Guid) return (Guid)_DataRow["MauDonThuocChaID"]; else return Guid.Empty; }
			set { _DataRow["MauDonThuocChaID"] = value; }
		}

		public void LoadKhoanMuc()
		{
			try
			{
				_DanhSachThuocTheoDon.TableName = DanhMucMauDonThuoc.Instance.TableName;
				// Selects the rows whose MauDonThuocChaID equals this object's ID, ordered by
				// ThuTuHienThi, and replaces the field's table with the result.
				_DanhSachThuocTheoDon = CommonLib.GetDataBySql(string.Format("SELECT * FROM Clinic_MauDonThuoc WHERE MauDonThuocChaID = '{0}' ORDER BY ThuTuHienThi ASC", ID));
			}
			catch(Exception ex)
			{
				if(ex is CustomException) throw ex;
				throw new Exception(ex.Message);
			}
		}
	}
	#endregion

	#region DanhMucMauDonThuoc
	public class DanhMucMauDonThuoc : DanhMucDoiTuong, IEnumerable
	{
		private static DanhMucMauDonThuoc _Instance;

		public static DanhMucMauDonThuoc Instance
		{
			get
			{
				if (_Instance == null)
				{
					_Instance = new DanhMucMauDonThuoc();
					_Instance.DataView = _Instance.DataTable.DefaultView;
					try
					{
						// The constraint is on Ma while the view sorts on MaDon. Both sit in one
						// try, so if adding the constraint throws, the sort is skipped and the
						// error is dropped.
						UniqueConstraint uniqueConstraint = new UniqueConstraint(_Instance.DataTable.Columns["Ma"]);
						_Instance.DataTable.Constraints.Add(uniqueConstraint);
						_Instance.DataView.Sort = "MaDon";
					}
					catch (Exception) { }
				}
				return _Instance;
			}
		}

		public override string TableName
		{
			get { return "Clinic_MauDonThuoc"; }
		}

		public DanhMucMauDonThuoc() { }

		public IEnumerator GetEnumerator()
		{
			return new TokenEnumerator(this);
		}

		public MauDonThuoc this[int index]
		{
			get
			{
				// Outside 0 to Count - 1 the indexer returns null rather than throwing.
				if (0 <= index && !(index >= Count)) return new MauDonThuoc(DataView[index].Row);
				return null;
			}
		}

		public MauDonThuoc NewDoiTuong()
		{
			try {
				// The row gets the shared table's schema, but NewRow does not add it to that
				// table.
				return new MauDonThuoc(Instance.DataTable.NewRow());
			} catch(Exception ex) {
				if(ex is CustomException) throw ex;
				throw new Exception(ex.Message);
			}
		}

		public MauDonThuoc GetByProperty(string property, object value)
		{
			try {
				DataRow[] drs = GetDataRows(property, value);
				if (drs.Length > 0) return new MauDonThuoc(drs[0]);
				return null;
			} catch(Exception ex)
			{
				if(ex is CustomException) throw ex;
				throw new Exception(ex.Message);
			}
		}

		public MauDonThuoc GetByID(Guid objID)
		{
			try {
				return GetByProperty("ID", objID);
			}
			catch(Exception ex)
			{
				if(ex is CustomException) throw ex;
				throw new Exception(ex.Message);
			}
		}

		public MauDonThuoc GetByMa(string ma)
		{
			try {
				return GetByProperty("Ma", ma);
			}
			catch(Exception ex)
			{
				if(ex is CustomException) throw ex;
				throw new Exception(ex.Message);
			}
		}

		public MauDonThuoc GetByTen(string ten)
		{
			try {
				return GetByProperty("Ten", ten);
			}
			catch(Exception ex)
			{
				if(ex is CustomException) throw ex;
				throw new Exception(ex.Message);
			}
		}

		public MauDonThuoc GetByMaOrTen(string text)
		{
			try {
				// Ma is tried first and Ten only when there is no Ma match. If the text equals one
				// row's Ma and another row's Ten, the Ma row is returned.
				MauDonThuoc mauDonThuoc = GetByProperty("Ma", text);
				if (mauDonThuoc == null) mauDonThuoc = GetByProperty("Ten", text);
				return mauDonThuoc;
			}
			catch(Exception ex)
			{
				if(ex is CustomException) throw ex;
				throw new Exception(ex.Message);
			}
		}

		public static DanhMucMauDonThuoc GetAll()
		{
			try
			{
				return Instance;
			}
			catch(Exception ex)
			{
				if(ex is CustomException) throw ex;
				throw new Exception(ex.Message);
			}
		}

		public DanhMucMauDonThuoc Filter(string filterExpression)
		{
			try
			{
				DanhMucMauDonThuoc danhMuc = new DanhMucMauDonThuoc();
				// The view shares the singleton's rows, but its empty sort keeps table order
				// rather than the MaDon order of Instance's view.
				danhMuc.DataView = new DataView(Instance.DataTable, filterExpression, "", DataViewRowState.CurrentRows);
				return danhMuc;
			}
			catch(Exception ex)
			{
				if(ex is CustomException) throw ex;
				throw new Exception(ex.Message);
			}
		}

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
				// Position starts at -1, so with 3 rows MoveNext returns true three times and then
				// false.
				if (_Position < _Dstk.DataView.Count - 1)
				{
					_Position++;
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
				get { return new MauDonThuoc(_Dstk.DataView[_Position].Row); }
			}
		}
	}
	#endregion
}
