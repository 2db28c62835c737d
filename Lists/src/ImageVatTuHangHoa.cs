/*
 * Wraps rows of the ImageVatTuHangHoa table. ImageVatTuHangHoa gives typed access to one row's
 * VatTuHangHoaID and AnhImage columns, and DanhMucImageVatTuHangHoa is a lazily created shared
 * list over the inherited DataTable. Items are built from rows on demand: by enumeration over the
 * DataView, by index over DataTable.Rows, or by lookup through GetDataRows. None are cached, so
 * each access creates a new wrapper. GetByVatTuHangHoaID and DeleteFromDBByVTHHID query the
 * database directly through CommonLib rather than the loaded table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GeneralLibs;
using System.Data.SqlClient;
using System.Collections;
using System.Windows.Forms;

namespace Lists
{
    /// <summary>
    /// Holds no values of its own; getters and setters read and write _DataRow directly.
    /// </summary>
    public class ImageVatTuHangHoa : DoiTuong
    {
        #region Properties
        public Guid VatTuHangHoaID
        {
            get
            {
                // A value that is not a Guid, such as DBNull for a null column, yields Guid.Empty
                // instead of failing the cast.
                if (_DataRow["VatTuHangHoaID"] is Guid)
                    return (Guid)_DataRow["VatTuHangHoaID"];
                else
                    return Guid.Empty;
            }
            set
            {
                _DataRow["VatTuHangHoaID"] = value;
            }
        }

        public byte[] AnhImage
        {
            get
            {
                // A DBNull column returns a new empty array, so callers get Length 0 rather than
                // null.
                if (_DataRow["AnhImage"] is Byte[])
                    return (Byte[])_DataRow["AnhImage"];
                else
                    return new Byte[0];
            }
            set
            {
                _DataRow["AnhImage"] = value;
            }
        }

        #endregion

        public ImageVatTuHangHoa(DataRow dataRow)
            : base(dataRow)
        {

        }
    }

    public class DanhMucImageVatTuHangHoa : DanhMucDoiTuong, IEnumerable
    {
        #region Fields
        private static DanhMucImageVatTuHangHoa _Instance;
        #endregion

        #region Properties
        public static DanhMucImageVatTuHangHoa Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new DanhMucImageVatTuHangHoa();
                    // The DataView has to be set here, before any enumeration, because
                    // TokenEnumerator reads DataView.Count. Any sort or filter applied to
                    // DefaultView changes what enumeration yields.
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                }
                return _Instance;
            }
        }

        public override string TableName
        {
            get
            {
                return "ImageVatTuHangHoa";
            }
        }

        #endregion

        #region Iterator - Chỉ dùng lại khi cần duyệt qua danh mục
        public IEnumerator GetEnumerator()
        {
            // Each call returns an independent cursor that starts before the first row, so nested
            // or repeated foreach loops do not share a position.
            return new TokenEnumerator(this);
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
                // The position runs from -1 up to Count - 1. With 3 rows, MoveNext succeeds three
                // times (positions 0, 1 and 2) and the fourth call returns false. The count is
                // reread on every call, so rows added or removed during a loop change where it
                // stops.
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
                    // Before the first successful MoveNext the position is -1, which the view
                    // indexer rejects. After MoveNext returns false, the position stays on the
                    // last row.
                    return new ImageVatTuHangHoa(_Dstk.DataView[_Position].Row);
                }
            }
        }

        public ImageVatTuHangHoa this[int index]
        {
            get
            {

                // Indexes DataTable.Rows, not the DataView, so the index can point at a different
                // row than enumeration yields. An index outside 0..Count-1 gives null.
                if (0 <= index && index < Count)
                {
                    return new ImageVatTuHangHoa(DataTable.Rows[index]);
                }
                else
                {
                    return null;
                }
            }
        }
        #endregion

        #region NewDoiTuong
        public ImageVatTuHangHoa NewDoiTuong()
        {
            // NewRow gives a row with the table's schema that is not yet in DataTable.Rows. It
            // does not appear in the indexer or enumeration until it is added to the table.
            return new ImageVatTuHangHoa(DataTable.NewRow());
        }
        #endregion NewDoiTuong

        #region GetByProperty
        public ImageVatTuHangHoa GetByProperty(string property, object value)
        {
            try
            {
                // Only the first match is used, so duplicate values resolve to whichever row
                // GetDataRows returns first. No match gives null.
                DataRow[] rows = GetDataRows(property, value);
                if (rows.Length > 0)
                    return new ImageVatTuHangHoa(rows[0]);
                else return null;
            }
            catch (Exception ex)
            {
                // CustomException passes through unchanged. Any other exception is replaced by a
                // plain Exception that carries only its message.
                if (ex is CustomException) throw ex;
                else throw (new Exception(ex.Message));
            }
        }
        #endregion GetByProperty
        #region GetByID
        /// <summary>
        /// Hàm này dùng để lấy ra 1 row theo ID
        /// </summary>
        public ImageVatTuHangHoa GetByID(Guid objID)
        {
            return GetByProperty("ID", objID);
        }
        #endregion GetByID

        #region GetByVatTuHangHoaID
        /// <summary>
        /// Hàm này dùng để lấy ra ảnh theo VatTuHangHoaID
        /// </summary>
        public Byte[] GetByVatTuHangHoaID(Guid objID)
        {
            Byte[] bytes = null;
            try
            {
                // The Guid is written into the quoted literal in hyphenated form, for example
                // 'd3b07384-d9a0-4c9b-8e2f-1a2b3c4d5e6f'.
                string sql = string.Format("SELECT * FROM [ImageVatTuHangHoa] WHERE VatTuHangHoaID = '{0}'", objID);
                DataTable dt = CommonLib.GetDataBySql(sql);
                if (dt != null && dt.Rows.Count > 0)
                {
                    // Only the first row's image is read. If AnhImage is DBNull, the cast throws
                    // and the catch returns null, so null can mean no row, a null image or a
                    // failed query.
                    bytes = (Byte[])dt.Rows[0]["AnhImage"];
                }
            }
            catch (Exception)
            {
                return null;
            }
            return bytes;
        }
        #endregion GetByVatTuHangHoaID

        #region GetAll
        /// <summary>
        /// Hàm này dùng để lấy ra static danh mục
        /// </summary>
        public static DanhMucImageVatTuHangHoa GetAll()
        {
            return Instance;
        }
        #endregion

        #region DeleteFromDB

        /// <summary>
        /// Hàm này dùng để xóa trong CSDL
        /// </summary>
        public void DeleteFromDBByVTHHID(Guid objID)
        {
            // Removes every database row with this VatTuHangHoaID; this line does nothing to the
            // in-memory DataTable.
            CommonLib.RunSQLNonQueryNoShowError(
                string.Format(@"DELETE FROM [ImageVatTuHangHoa] WHERE VatTuHangHoaID = '{0}'", objID));
        }
        #endregion
    }
}
