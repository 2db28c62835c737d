using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using GeneralLibs;
using Lists;

namespace KhuyenMai
{
    /// <summary>
    /// Cache of all discount tiers, with a shared Instance and filtered copies made by Filter.
    /// Enumeration follows each copy's DataView.
    /// </summary>
    public class DanhMucTieuChiKhuyenMaiTheoThoiGian : DanhMucDoiTuong, IEnumerable
    {
        private static DanhMucTieuChiKhuyenMaiTheoThoiGian _Instance;

        /// <summary>
        /// Trả về Instance của danh mục này để lấy cache
        /// </summary>
        public static DanhMucTieuChiKhuyenMaiTheoThoiGian Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new DanhMucTieuChiKhuyenMaiTheoThoiGian();
                    // The shared instance views the whole table, so enumerating it yields every
                    // cached tier.
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                }
                return _Instance;
            }
        }

        /// <summary>
        /// Tên bảng trong cơ sở dữ liệu
        /// </summary>
        public override string TableName
        {
            get { return "TieuChiKhuyenMaiTheoThoiGian"; }
        }

        public IEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }

        /// <summary>
        /// Trả về Tieu Chi Khuyen Mai Theo Thoi Gian từ dòng ở vị trị index trong danh sách DataView
        /// </summary>
        public new TieuChiKhuyenMaiTheoThoiGian this[int index]
        {
            get
            {
                if (0 <= index && index < base.Count)
                {
                    return new TieuChiKhuyenMaiTheoThoiGian(base.DataView[index].Row);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// The new row is detached. The caller must add it to the table and save it.
        /// </summary>
        public TieuChiKhuyenMaiTheoThoiGian NewDoiTuong()
        {
            return new TieuChiKhuyenMaiTheoThoiGian(DataTable.NewRow());
        }

        #region ' Tìm kiếm '

        /// <summary>
        /// Trả về Tieu Chi Khuyen Mai Theo Thoi Gian này
        /// </summary>
        /// <param name="property">Tên Property muốn tìm, nếu không có sẽ báo lỗi</param>
        /// <param name="value">Giá trị muốn tìm của property</param>
        /// <returns>Nếu có thì trả về Tieu Chi Khuyen Mai Theo Thoi Gian đó còn nếu không có trả về null</returns>
        public TieuChiKhuyenMaiTheoThoiGian GetByProperty(string property, object value)
        {
            try
            {
                // Returns only the first matching row.
                DataRow[] drs = base.GetDataRows(property, value);
                if (drs.Length > 0)
                    return new TieuChiKhuyenMaiTheoThoiGian(drs[0]);
                else
                    return null;
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        /// <summary>
        /// Trả về Tieu Chi Khuyen Mai Theo Thoi Gian từ mã
        /// </summary>
        /// <param name="ma">Mã Tieu Chi Khuyen Mai Theo Thoi Gian cần tìm, nếu không có sẽ báo lỗi</param>
        /// <returns>Nếu có thì trả về Tieu Chi Khuyen Mai Theo Thoi Gian đó còn nếu không có trả về null</returns>
        public static TieuChiKhuyenMaiTheoThoiGian GetByMa(string ma)
        {
            try
            {
                // Searches the Ma column of the shared cache.
                return Instance.GetByProperty("Ma", ma);
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        /// <summary>
        /// Trả về DanhMucTieuChiKhuyenMaiTheoThoiGian, toàn bộ danh sách Tieu Chi Khuyen Mai Theo Thoi Gian
        /// </summary>
        /// <returns> trả về DanhMucTieuChiKhuyenMaiTheoThoiGian, toàn bộ danh sách Tieu Chi Khuyen Mai Theo Thoi Gian</returns>
        public static DanhMucTieuChiKhuyenMaiTheoThoiGian GetAll()
        {
            return Instance;
        }

        public static DanhMucTieuChiKhuyenMaiTheoThoiGian Filter(string filterExpression)
        {
            try
            {
                // The copy shares the cached table, so edits through it change the shared cache.
                // Rows marked deleted are left out of the view.
                DanhMucTieuChiKhuyenMaiTheoThoiGian dm = new DanhMucTieuChiKhuyenMaiTheoThoiGian();
                dm.DataView = new DataView(Instance.DataTable, filterExpression, "", DataViewRowState.CurrentRows);

                return dm;
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        /// <summary>
        /// Lấy ra danh sách tiêu chí khuyến mại theo ID chương trình khuyến mãi
        /// </summary>
        public DanhMucTieuChiKhuyenMaiTheoThoiGian GetByChuongTrinhKhuyenMaiID(Guid chuongTrinhKhuyenMaiID)
        {
            try
            {
                // For example, program ID X gives "ChuongTrinhKhuyenMaiID = 'X'", which is all
                // tiers of that program. No tiers gives an empty view, not null.
                string filter = String.Format("ChuongTrinhKhuyenMaiID = '{0}' ", chuongTrinhKhuyenMaiID);
                return Filter(filter);
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        #endregion

        #region ' Chức năng '

        /// <summary>
        /// Trả về Tieu Chi Khuyen Mai Theo Thoi Gian này
        /// </summary>
        /// <param name="chuongTrinhKhuyenMaiID">Mã Chương trình khuyến mại cần tìm</param>
        /// <param name="tyLeTu">Tỷ lệ từ</param>
        /// <param name="tyLeDen">Tỷ lệ đến</param>
        /// <returns>Nếu có thì trả về Tieu Chi Khuyen Mai Theo Thoi Gian đó còn nếu không có trả về null</returns>
        public TieuChiKhuyenMaiTheoThoiGian GetByIDs(Guid chuongTrinhKhuyenMaiID, decimal tyLeTu, decimal tyLeDen)
        {
            try
            {
                string filter;
                // Matches bounds by exact equality. tyLeTu 10 and tyLeDen 20 give "TyLeTu = 10 AND
                // TyLeDen = 20", so a tier stored as 10 to 25 is not found.
                filter = string.Format(CultureInfo.InvariantCulture, "ChuongTrinhKhuyenMaiID = '{0}' AND TyLeTu = {1} AND TyLeDen = {2}", chuongTrinhKhuyenMaiID, tyLeTu, tyLeDen);

                DataRow[] drs = base.GetDataRows(filter);
                if (drs.Length > 0)
                    return new TieuChiKhuyenMaiTheoThoiGian(drs[0]);
                else
                    return null;
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                {
                    throw new Exception(ex.Message);
                }
            }

        }

        /// <summary>
        /// Deletes all tiers of one program, then reloads the whole cache from the database.
        /// </summary>
        public void DeleteTieuChiKhuyenMaiTheoThoiGianByChuongTrinhKhuyenMaiIDFromDB(Guid chuongTrinhKhuyenMaiID)
        {
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();
                DeleteTieuChiKhuyenMaiTheoThoiGianByChuongTrinhKhuyenMaiIDFromDB(cmd, chuongTrinhKhuyenMaiID);
                LoadFromDB();
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                {
                    throw new Exception(ex.Message);
                }
            }
            finally
            {
                cnn.Close();
            }
        }

        public void DeleteTieuChiKhuyenMaiTheoThoiGianByChuongTrinhKhuyenMaiIDFromDB(SqlCommand cmd, Guid chuongTrinhKhuyenMaiID)
        {
            try
            {
                // The database delete runs first. The cache is changed only if it succeeds.
                cmd.CommandText = "DELETE FROM TieuChiKhuyenMaiTheoThoiGian WHERE ChuongTrinhKhuyenMaiID = @ChuongTrinhKhuyenMaiID";
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("ChuongTrinhKhuyenMaiID", chuongTrinhKhuyenMaiID);
                cmd.ExecuteNonQuery();


                //Xóa trong Datatable
                DataRow[] drs = base.DataTable.Select(String.Format("ChuongTrinhKhuyenMaiID = '{0}'", chuongTrinhKhuyenMaiID));
                foreach (DataRow dr in drs)
                {
                    // Remove drops the rows instead of marking them deleted, so no pending change
                    // is left in the table.
                    base.DataTable.Rows.Remove(dr);
                }
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw ex;
                else
                {
                    throw new Exception(ex.Message);
                }
            }
        }

        #endregion

        class TokenEnumerator : IEnumerator
        {
            /// <summary>
            /// The position starts at -1 so that the first MoveNext reaches row 0.
            /// </summary>
            int _Position = -1;
            DanhMucDoiTuong _Dstk;

            public TokenEnumerator(DanhMucDoiTuong dstk)
            {
                _Dstk = dstk;
            }

            // Declare the MoveNext method required by IEnumerator:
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

            // Declare the Reset method required by IEnumerator:
            public void Reset()
            {
                _Position = -1;
            }

            // Declare the Current property required by IEnumerator:
            public Object Current
            {
                get
                {
                    // Returns a new wrapper around the current view row on every read.
                    return new TieuChiKhuyenMaiTheoThoiGian(_Dstk.DataView[_Position].Row);
                }
            }
        }
    }
}
