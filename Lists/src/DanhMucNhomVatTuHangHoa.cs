using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using GeneralLibs;

namespace Lists
{
    /// <summary>
    /// Goods group catalog, sorted by Ma rather than by name as the partner catalog is.
    /// </summary>
    public class DanhMucNhomVatTuHangHoa : DanhMucDoiTuong, System.Collections.IEnumerable
    {
        #region Constructors

        public DanhMucNhomVatTuHangHoa()
            : base()
        {
        }

        #endregion Constructors

        #region Properties

        private static DanhMucNhomVatTuHangHoa _Instance;
        /// <summary>
        /// Hiện thực phương thức singleton của Design Pattern
        /// </summary>
        public static DanhMucNhomVatTuHangHoa Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new DanhMucNhomVatTuHangHoa();
                    // Ma must be unique across all groups held in memory.
                    _Instance.DataTable.Constraints.Add(new UniqueConstraint(_Instance.DataTable.Columns["Ma"]));
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                    _Instance.DataView.Sort = "Ma";
                }
                return _Instance;
            }
        }

        /// <summary>
        /// Trả về tên bảng.
        /// </summary>
        public override string TableName
        {
            get { return "NhomVatTuHangHoa"; }
        }

        #endregion Properties

        #region IEnumerable Members

        /// <summary>
        /// Returns the enumerator for a list of nhom vat tu hang hoa.
        /// This enables the foreach routine.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }

        /// <summary>
        /// Implements the TokenEnumerator.
        /// The TokenEnumerator allows for multiple simultaneous enumeration
        /// over the rows of the list's DataView.
        /// </summary>
        private class TokenEnumerator : System.Collections.IEnumerator
        {
            #region Fields

            private DanhMucDoiTuong _Dstk;
            private int _Position = -1;

            #endregion Fields

            #region Constructors

            public TokenEnumerator(DanhMucDoiTuong dstk)
            {
                _Dstk = dstk;
            }

            #endregion Constructors

            #region IEnumerator Members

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
                    return new NhomVatTuHangHoa(_Dstk.DataView[_Position].Row);
                }
            }

            #endregion IEnumerator Members
        }

        #endregion IEnumerable Members

        #region Methods

        #region public
        /// <summary>
        /// Trả về nhóm vật tư hàng hóa tại vị trí index.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("TheItem")]
        public NhomVatTuHangHoa this[int index]
        {
            get
            {
                // Index counts the view's rows; index equal to Count gives null.
                if (0 <= index && index < this.Count)
                {
                    return new NhomVatTuHangHoa(this.DataView[index].Row);
                }
                else
                {
                    return null;
                }
            }
        }
        #endregion public

        /// <summary>
        /// Trả về nhóm vật tư hàng hóa mới.
        /// </summary>
        public NhomVatTuHangHoa NewDoiTuong()
        {
            // No defaults are set, so Ma, Ten and LienQuanDenKho must be assigned before their
            // getters are read.
            return new NhomVatTuHangHoa(this.DataTable.NewRow());            
        }

        /// <summary>
        /// Static, and always filters the shared Instance table, whichever list it is called from.
        /// </summary>
        public static DanhMucNhomVatTuHangHoa Filter(string filterExpression)
        {
            DanhMucNhomVatTuHangHoa DS = new DanhMucNhomVatTuHangHoa();
            DS.DataView = new DataView(Instance.DataTable,
            filterExpression,
                "Ma", DataViewRowState.CurrentRows);
            return DS;
        }

        /// <summary>
        /// Trả về nhóm vật tư hàng hóa theo thuộc tính.
        /// </summary>
        public NhomVatTuHangHoa GetByProperty(string property, object value)
        {
            try
            {
                // Unlike the partner catalog, lookup errors here propagate instead of returning
                // null.
                DataRow[] rows = this.GetDataRows(property, value);
                if (rows.Length > 0)
                    return new NhomVatTuHangHoa(rows[0]);
                else return null;
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw (CustomException)ex;
                else
                    throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Trả về nhóm vật tư hàng hóa theo ID.
        /// </summary>
        public NhomVatTuHangHoa GetByID(Guid objID)
        {
            return GetByProperty("ID", objID);
        }

        /// <summary>
        /// Trả về nhóm vật tư hàng hóa theo Ma.
        /// </summary>
        public NhomVatTuHangHoa GetByMa(string ma)
        {
            return GetByProperty("Ma", ma);
        }

        /// <summary>
        /// Trả về DM Nhom VTHH.
        /// </summary>
        public static DanhMucNhomVatTuHangHoa GetAll()
        {
            return DanhMucNhomVatTuHangHoa.Instance;
        }

        /// <summary>
        /// Returns only direct children; grandchildren need a further call per child.
        /// </summary>
        public DanhMucNhomVatTuHangHoa GetNhomVatTuHangHoaCon(Guid nhomVatTuHangHoaChaID)
        {
            try
            {
                // The Guid is formatted as a quoted string, which the DataView filter converts
                // when comparing against a Guid column.
                string filterExpression = string.Format("NhomVatTuHangHoaChaID = '{0}'",
                                                        nhomVatTuHangHoaChaID);
                return Filter(filterExpression);
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw (CustomException)ex;
                else
                    throw new Exception(ex.Message);
            }
        }
        #endregion Methods
    }
}
