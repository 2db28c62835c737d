using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using GeneralLibs;
using Lists;

namespace KhuyenMai
{
    /// <summary>
    /// Cache of all group-discount rows, with a shared Instance and filtered copies made by Filter.
    /// Enumeration follows DataView, so a filtered copy yields only its matching rows.
    /// </summary>
    public class DanhMucChiTietKhuyenMaiTheoThoiGianNhomHang : DanhMucDoiTuong, IEnumerable
    {
        private static DanhMucChiTietKhuyenMaiTheoThoiGianNhomHang _Instance;

        public static DanhMucChiTietKhuyenMaiTheoThoiGianNhomHang Instance
        {
            get
            {
                if (_Instance == null)
                {
                    _Instance = new DanhMucChiTietKhuyenMaiTheoThoiGianNhomHang();
                    // The shared instance views the whole table through its default view.
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                }
                return _Instance;
            }
        }

        public override string TableName
        {
            get { return "ChiTietKhuyenMaiTheoThoiGianNhomHang"; }
        }

        public IEnumerator GetEnumerator()
        {
            return new TokenEnumerator(this);
        }

        /// <summary>
        /// Indexes the DataView, so a filtered copy indexes only its matching rows.
        /// </summary>
        public new ChiTietKhuyenMaiTheoThoiGianNhomHang this[int index]
        {
            get
            {
                if (0 <= index && index < base.Count)
                {
                    return new ChiTietKhuyenMaiTheoThoiGianNhomHang(base.DataView[index].Row);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// The new row is not added to the table. The caller must add it and save it.
        /// </summary>
        public ChiTietKhuyenMaiTheoThoiGianNhomHang NewDoiTuong()
        {
            return new ChiTietKhuyenMaiTheoThoiGianNhomHang(DataTable.NewRow());
        }

        /// <summary>
        /// Trả về Chi Tiết Khuyến Mại theo thời gian và nhóm hàng này
        /// </summary>
        /// <param name="property">Tên Property muốn tìm, nếu không có sẽ báo lỗi</param>
        /// <param name="value">Giá trị muốn tìm của property</param>
        /// <returns>Nếu có thì trả về CHi Tiết Khuyến Mại theo thời gian theo nhóm hàng đó còn nếu không có trả về null</returns>
        public ChiTietKhuyenMaiTheoThoiGianNhomHang GetByProperty(string property, object value)
        {
            try
            {
                // Returns only the first match when several rows share the value.
                DataRow[] drs = base.GetDataRows(property, value);
                if (drs.Length > 0)
                    return new ChiTietKhuyenMaiTheoThoiGianNhomHang(drs[0]);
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
        /// Trả về Chi Tiết Khuyến Mại theo thời gian theo nhóm hàng này
        /// </summary>
        /// <param name="chuongTrinhKhuyenMaiID">Ma Chương trình khuyến mại cần tìm, nếu không có sẽ báo lỗi</param>
        /// <param name="NhomVatTuHangHoaID">Mã Chi Tiết Khuyến Mại theo thời gian theo nhóm hàng cần tìm, nếu không có sẽ báo lỗi</param>
        /// <returns>Nếu có thì trả về Chi Tiết Khuyến Mại theo thời gian theo nhóm hàng đó còn nếu không có trả về null</returns>
        public ChiTietKhuyenMaiTheoThoiGianNhomHang GetByKey(Guid chuongTrinhKhuyenMaiID, Guid NhomVatTuHangHoaID)
        {
            try
            {
                string filter;
                // Guids are quoted for the DataTable expression, giving for example
                // "ChuongTrinhKhuyenMaiID = '…' AND NhomVatTuHangHoaID = '…'". At most one row is
                // expected per pair.
                filter = string.Format("ChuongTrinhKhuyenMaiID = '{0}' AND NhomVatTuHangHoaID = '{1}'", chuongTrinhKhuyenMaiID, NhomVatTuHangHoaID);

                DataRow[] drs = base.GetDataRows(filter);
                if (drs.Length > 0)
                    return new ChiTietKhuyenMaiTheoThoiGianNhomHang(drs[0]);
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
        /// Trả về DanhMucChiTietKhuyenMaiTheoThoiGianNhomHang, toàn bộ danh sách Chi Tiết Khuyến Mại theo thời gian và nhóm hàng
        /// </summary>
        /// <returns> trả về DanhMucChiTietKhuyenMaiTheoThoiGianNhomHang, toàn bộ danh sách Chi Tiết Khuyến Mại theo thời gian và nhóm hàng</returns>
        public static DanhMucChiTietKhuyenMaiTheoThoiGianNhomHang GetAll()
        {
            return DanhMucChiTietKhuyenMaiTheoThoiGianNhomHang.Instance;
        }

        public static DanhMucChiTietKhuyenMaiTheoThoiGianNhomHang Filter(string filterExpression)
        {
            try
            {
                // The copy shares the cached DataTable, so edits through it change the shared
                // cache. CurrentRows leaves out rows marked deleted.
                DanhMucChiTietKhuyenMaiTheoThoiGianNhomHang dm = new DanhMucChiTietKhuyenMaiTheoThoiGianNhomHang();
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
        /// Trả về Chi Tiết Khuyến Mại theo thời gian và nhóm hàng này
        /// </summary>
        /// <param name="chuongTrinhKhuyenMaiID">Mã Chương trình khuyến mại cần tìm</param>
        /// <param name="NhomVatTuHangHoaID">Mã Nhóm vật tư hàng hoá cần tìm</param>
        /// <returns>Nếu có thì trả về Chi Tiết Khuyến Mại theo thời gian và nhóm hàng đó còn nếu không có trả về null</returns>
        public ChiTietKhuyenMaiTheoThoiGianNhomHang GetByIDs(Guid chuongTrinhKhuyenMaiID, Guid NhomVatTuHangHoaID)
        {
            try
            {
                string filter;
                filter = string.Format("ChuongTrinhKhuyenMaiID = '{0}' AND NhomVatTuHangHoaID = '{1}'", chuongTrinhKhuyenMaiID, NhomVatTuHangHoaID);

                DataRow[] drs = base.GetDataRows(filter);
                if (drs.Length > 0)
                    return new ChiTietKhuyenMaiTheoThoiGianNhomHang(drs[0]);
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
        /// Deletes every group discount of one program, then reloads the whole cache from the
        /// database.
        /// </summary>
        public void DeleteChiTietKhuyenMaiTheoThoiGianNhomHangByChuongTrinhKhuyenMaiIDFromDB(Guid chuongTrinhKhuyenMaiID)
        {
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();
                DeleteChiTietKhuyenMaiTheoThoiGianNhomHangByChuongTrinhKhuyenMaiIDFromDB(cmd, chuongTrinhKhuyenMaiID);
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

        public void DeleteChiTietKhuyenMaiTheoThoiGianNhomHangByChuongTrinhKhuyenMaiIDFromDB(SqlCommand cmd, Guid chuongTrinhKhuyenMaiID)
        {
            try
            {
                // The database delete runs first. The cache rows are touched only if it succeeds.
                cmd.CommandText = "DELETE FROM ChiTietKhuyenMaiTheoThoiGianNhomHang WHERE ChuongTrinhKhuyenMaiID = @ChuongTrinhKhuyenMaiID";
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("ChuongTrinhKhuyenMaiID", chuongTrinhKhuyenMaiID);
                cmd.ExecuteNonQuery();

                //Xóa trong Datatable
                DataRow[] drs = base.DataTable.Select(String.Format("ChuongTrinhKhuyenMaiID = '{0}'", chuongTrinhKhuyenMaiID));
                foreach (DataRow dr in drs)
                {
                    // Rows.Remove drops the rows outright instead of marking them deleted, so
                    // nothing is left pending for a later save.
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

        class TokenEnumerator : IEnumerator
        {
            /// <summary>
            /// The position starts at -1 so that the first MoveNext lands on row 0.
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
                // Count is read on every call, so the number of rows reflects the view at that
                // moment.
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
                    // Each read of Current wraps the row in a new object. Two reads are equal only
                    // by row, not by reference.
                    return new ChiTietKhuyenMaiTheoThoiGianNhomHang(_Dstk.DataView[_Position].Row);
                }
            }
        }
    }
}
