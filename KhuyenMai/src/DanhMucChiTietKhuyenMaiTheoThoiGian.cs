/*
 * Gives list access to the rows of the ChiTietKhuyenMaiTheoThoiGian table held by the
 * DanhMucDoiTuong base, with key lookups, filtered views and a bulk delete by promotion. The
 * singleton Instance reads through the table's DefaultView. Filter builds a new list whose
 * DataView is a filtered view over the singleton's table, so both share the same rows. The
 * indexer, lookups and enumerator wrap rows in new ChiTietKhuyenMaiTheoThoiGian objects on every
 * call instead of caching them. The bulk delete removes matching rows both in the database and in
 * the in-memory table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using GeneralLibs;
using Lists;

namespace KhuyenMai
{
    public class DanhMucChiTietKhuyenMaiTheoThoiGian : DanhMucDoiTuong, IEnumerable
    {
        #region Singleton
        private static DanhMucChiTietKhuyenMaiTheoThoiGian _Instance;

        public static DanhMucChiTietKhuyenMaiTheoThoiGian Instance
        {
            get
            {
                // Created on first access; pointing DataView at the table's DefaultView lets the
                // indexer and enumerator, which read through DataView, see the table's rows.
                if (_Instance == null)
                {
                    _Instance = new DanhMucChiTietKhuyenMaiTheoThoiGian();
                    _Instance.DataView = _Instance.DataTable.DefaultView;
                }
                return _Instance;
            }
        }
        #endregion

        #region Constructors
        public DanhMucChiTietKhuyenMaiTheoThoiGian()
            : base()
        {
        }
        #endregion

        public override string TableName
        {
            get { return "ChiTietKhuyenMaiTheoThoiGian"; }
        }

        public IEnumerator GetEnumerator()
        {
            // Each call starts a fresh enumerator over this list's own DataView, so a list made by
            // Filter enumerates only its filtered rows.
            return new TokenEnumerator(this);
        }

        public ChiTietKhuyenMaiTheoThoiGian this[int index]
        {
            get
            {
                // An index outside 0 to Count - 1 returns null instead of throwing.
                if (index >= 0 && index < Count)
                {
                    // A new wrapper per call, so two reads of the same index give different
                    // objects over the same DataRow.
                    return new ChiTietKhuyenMaiTheoThoiGian(DataView[index].Row);
                }
                else
                {
                    return null;
                }
            }
        }

        public ChiTietKhuyenMaiTheoThoiGian NewDoiTuong()
        {
            // The new row has the table's columns but is not added to the table; the caller must
            // add it before it appears in the list.
            return new ChiTietKhuyenMaiTheoThoiGian(DataTable.NewRow());
        }

        public ChiTietKhuyenMaiTheoThoiGian GetByProperty(string property, object value)
        {
            try
            {
                // Only the first matching row is wrapped; no match gives null.
                DataRow[] rows = GetDataRows(property, value);
                if (rows.Length > 0)
                    return new ChiTietKhuyenMaiTheoThoiGian(rows[0]);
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

        public ChiTietKhuyenMaiTheoThoiGian GetByKey(Guid chuongTrinhKhuyenMaiID, Guid vatTuHangHoaID)
        {
            try
            {
                // The Guids are written into a quoted row filter in their default hyphenated form,
                // as ChuongTrinhKhuyenMaiID = '<guid>' AND VatTuHangHoaID = '<guid>', and the
                // first match wins.
                string rowFilter = string.Format("ChuongTrinhKhuyenMaiID = '{0}' AND VatTuHangHoaID = '{1}'", chuongTrinhKhuyenMaiID, vatTuHangHoaID);
                DataRow[] rows = GetDataRows(rowFilter);
                if (rows.Length > 0)
                    return new ChiTietKhuyenMaiTheoThoiGian(rows[0]);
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

        public static DanhMucChiTietKhuyenMaiTheoThoiGian GetAll()
        {
            // Returns the singleton itself, not a copy, so changes made through it are seen by
            // every other user of Instance.
            return Instance;
        }

        public static DanhMucChiTietKhuyenMaiTheoThoiGian Filter(string filterExpression)
        {
            try
            {
                DanhMucChiTietKhuyenMaiTheoThoiGian dsKhoanMuc = new DanhMucChiTietKhuyenMaiTheoThoiGian();
                // The filter uses DataColumn expression syntax over the singleton's table with
                // CurrentRows, so rows marked Deleted are left out and later changes to the shared
                // table show through; an invalid expression throws here and is rethrown by the
                // catch below.
                dsKhoanMuc.DataView = new DataView(Instance.DataTable, filterExpression, "", DataViewRowState.CurrentRows);

                return dsKhoanMuc;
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
        /// Same lookup as GetByKey, with the same filter and first-match rule.
        /// </summary>
        public ChiTietKhuyenMaiTheoThoiGian GetByIDs(Guid chuongTrinhKhuyenMaiID, Guid vatTuHangHoaID)
        {
            try
            {
                string rowFilter = string.Format("ChuongTrinhKhuyenMaiID = '{0}' AND VatTuHangHoaID = '{1}'", chuongTrinhKhuyenMaiID, vatTuHangHoaID);
                DataRow[] rows = GetDataRows(rowFilter);
                if (rows.Length > 0)
                    return new ChiTietKhuyenMaiTheoThoiGian(rows[0]);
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

        public void DeleteChiTietKhuyenMaiTheoThoiGianByChuongTrinhKhuyenMaiIDFromDB(Guid chuongTrinhKhuyenMaiID)
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                var cmd = conn.CreateCommand();
                // The delete runs on this connection before LoadFromDB is called, so a failing
                // delete skips the LoadFromDB call.
                DeleteChiTietKhuyenMaiTheoThoiGianByChuongTrinhKhuyenMaiIDFromDB(cmd, chuongTrinhKhuyenMaiID);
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
                    throw new Exception(ex.Message);
            }
            finally
            {
                conn.Close();
            }
        }

        public void DeleteChiTietKhuyenMaiTheoThoiGianByChuongTrinhKhuyenMaiIDFromDB(SqlCommand cmd, Guid chuongTrinhKhuyenMaiID)
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                // Deletes every row of the promotion in one statement, whatever its item.
                cmd.CommandText = "DELETE FROM ChiTietKhuyenMaiTheoThoiGian WHERE ChuongTrinhKhuyenMaiID = @ChuongTrinhKhuyenMaiID";
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@ChuongTrinhKhuyenMaiID", chuongTrinhKhuyenMaiID);
                cmd.ExecuteNonQuery();

                // The matching rows are collected by Select before any is removed, so removal does
                // not disturb the loop; Rows.Remove takes them out of the table entirely instead
                // of marking them Deleted.
                DataRow[] rows = DataTable.Select(string.Format("ChuongTrinhKhuyenMaiID = '{0}'", chuongTrinhKhuyenMaiID));
                foreach (DataRow row in rows)
                {
                    DataTable.Rows.Remove(row);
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
                    throw new Exception(ex.Message);
            }
        }

        #region An iterator built using C# 2.0
        /// <summary>
        /// Walks DataView by position starting at -1. With three rows, MoveNext returns true for
        /// positions 0, 1 and 2 and false after that; with no rows, -1 &lt; -1 fails at once.
        /// Current must follow a successful MoveNext, and it builds a new wrapper each time.
        /// </summary>
        private class TokenEnumerator : IEnumerator
        {
            DanhMucDoiTuong _Dstk;
            int _Position = -1;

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
                    return new ChiTietKhuyenMaiTheoThoiGian(_Dstk.DataView[_Position].Row);
                }
            }
        }
        #endregion
    }
}
