/*
 * Wraps one DataRow of the ChiTietKhuyenMaiTheoThoiGianNhomHang table, which holds a promotion
 * program, a product group and a discount, and writes that row back to SQL Server. The pair
 * ChuongTrinhKhuyenMaiID and NhomVatTuHangHoaID identifies the row in both UPDATE and DELETE. Each
 * parameterless method opens its own connection from LocalSettings.ConnectString, while each
 * overload that takes a SqlCommand expects the caller's connection to be open already.
 */
using System;
using System.Data.SqlClient;
using GeneralLibs;

namespace KhuyenMai
{
    public class ChiTietKhuyenMaiTheoThoiGianNhomHang : Lists.DoiTuong
    {
        private decimal _ChietKhauKhuyenMai;

        /// <summary>
        /// Looks up the stored ChuongTrinhKhuyenMaiID in the cached DanhMucChuongTrinhKhuyenMai
        /// list. A cell that does not hold a Guid, such as DBNull on a fresh row, gives null, and
        /// assigning null writes DBNull back.
        /// </summary>
        public ChuongTrinhKhuyenMai ChuongTrinhKhuyenMai
        {
            get
            {
                if (_DataRow["ChuongTrinhKhuyenMaiID"] is Guid)
                    return DanhMucChuongTrinhKhuyenMai.Instance.GetByID((Guid)_DataRow["ChuongTrinhKhuyenMaiID"]);
                else
                    return null;
            }
            set
            {
                if (value != null)
                    _DataRow["ChuongTrinhKhuyenMaiID"] = value.ID;
                else
                    _DataRow["ChuongTrinhKhuyenMaiID"] = System.DBNull.Value;
            }
        }

        /// <summary>
        /// Works like ChuongTrinhKhuyenMai, but looks up NhomVatTuHangHoaID in the cached
        /// DanhMucNhomVatTuHangHoa list.
        /// </summary>
        public Lists.NhomVatTuHangHoa NhomVatTuHangHoa
        {
            get
            {
                if (_DataRow["NhomVatTuHangHoaID"] is Guid)
                    return Lists.DanhMucNhomVatTuHangHoa.Instance.GetByID((Guid)_DataRow["NhomVatTuHangHoaID"]);
                else
                    return null;
            }
            set
            {
                if (value != null)
                    _DataRow["NhomVatTuHangHoaID"] = value.ID;
                else
                    _DataRow["NhomVatTuHangHoaID"] = System.DBNull.Value;
            }
        }

        public decimal ChietKhauKhuyenMai
        {
            get
            {
                // This is a direct cast, so a DBNull cell throws InvalidCastException instead of
                // returning 0.
                return (decimal)_DataRow["ChietKhauKhuyenMai"];
            }
            set
            {
                _DataRow["ChietKhauKhuyenMai"] = value;
            }
        }

        /// <summary>
        /// SqlException becomes a CustomException with a readable message, a CustomException passes
        /// through unchanged, and any other error is rethrown as a plain Exception carrying only
        /// its message. The connection is closed in every case.
        /// </summary>
        public override void UpdateToDB()
        {
            SqlConnection cnn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();
                UpdateToDB(cmd);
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

        public override void UpdateToDB(SqlCommand cmd)
        {
            // The caller owns the connection and must open it first. This overload neither opens
            // nor closes it.
            if (cmd.Connection.State != System.Data.ConnectionState.Open)
                throw new CustomException("Chưa mở connection");

            string tmpStr = "";
            // Clearing first lets one command be reused for several rows without keeping stale
            // parameters.
            cmd.Parameters.Clear();
            foreach (System.Data.DataColumn column in DataRow.Table.Columns)
            {
                // Every column goes into the SET list, keys included. For columns A and B the text
                // becomes "A = @A, B = @B, " and the trailing comma is trimmed below. An empty
                // Guid is sent as NULL.
                tmpStr += string.Format( "{0} = @{0}, ", column.ColumnName);
                if (DataRow[column.ColumnName] is Guid && (Guid)DataRow[column.ColumnName] == Guid.Empty)
                {
                    cmd.Parameters.AddWithValue(column.ColumnName, System.DBNull.Value);
                }
                else
                {
                    cmd.Parameters.AddWithValue(column.ColumnName, DataRow[column.ColumnName]);
                }
            }
            decimal test = (decimal)DataRow["ChietKhauKhuyenMai"];
            if (tmpStr.EndsWith(", "))
                tmpStr = tmpStr.Substring(0, tmpStr.Length - 2);
            cmd.CommandText = String.Format("UPDATE ChiTietKhuyenMaiTheoThoiGianNhomHang SET {0} WHERE ChuongTrinhKhuyenMaiID = @KhoaChuongTrinhKhuyenMaiID AND NhomVatTuHangHoaID = @KhoaNhomVatTuHangHoaID", tmpStr);
            // Matching on the Original version finds the stored row even after a key was edited.
            // For example, a row loaded with group G1 and changed to G2 sets NhomVatTuHangHoaID to
            // G2 WHERE it equals G1. A row with no Original version is matched on its current
            // values.
            System.Data.DataRowVersion khoaVersion = DataRow.HasVersion(System.Data.DataRowVersion.Original) ? System.Data.DataRowVersion.Original : System.Data.DataRowVersion.Current;
            cmd.Parameters.AddWithValue("KhoaChuongTrinhKhuyenMaiID", DataRow["ChuongTrinhKhuyenMaiID", khoaVersion]);
            cmd.Parameters.AddWithValue("KhoaNhomVatTuHangHoaID", DataRow["NhomVatTuHangHoaID", khoaVersion]);
            cmd.ExecuteNonQuery();
        }

        public override void DeleteFromDB()
        {
            SqlConnection cnn = new SqlConnection((LocalSettings.ConnectString));
            try
            {
                cnn.Open();
                SqlCommand cmd = cnn.CreateCommand();
                cmd.CommandText = "DELETE FROM ChiTietKhuyenMaiTheoThoiGianNhomHang WHERE ChuongTrinhKhuyenMaiID = @ChuongTrinhKhuyenMaiID AND NhomVatTuHangHoaID = @NhomVatTuHangHoaID";
                cmd.Parameters.AddWithValue("ChuongTrinhKhuyenMaiID", DataRow["ChuongTrinhKhuyenMaiID"]);
                cmd.Parameters.AddWithValue("NhomVatTuHangHoaID", DataRow["NhomVatTuHangHoaID"]);
                cmd.ExecuteNonQuery();

                // The cached row is marked deleted only after the SQL statement succeeds. If
                // ExecuteNonQuery throws, the cached row is left as it was.
                _DataRow.Delete();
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

        /// <summary>
        /// Runs on the caller's command and its already open connection, and leaves that connection
        /// open. Parameters are cleared because the command may still carry those of an earlier
        /// statement.
        /// </summary>
        public override void DeleteFromDB(SqlCommand cmd)
        {
            try
            {
                cmd.CommandText = "DELETE FROM ChiTietKhuyenMaiTheoThoiGianNhomHang WHERE ChuongTrinhKhuyenMaiID = @ChuongTrinhKhuyenMaiID AND NhomVatTuHangHoaID = @NhomVatTuHangHoaID";
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("ChuongTrinhKhuyenMaiID", DataRow["ChuongTrinhKhuyenMaiID"]);
                cmd.Parameters.AddWithValue("NhomVatTuHangHoaID", DataRow["NhomVatTuHangHoaID"]);
                cmd.ExecuteNonQuery();

                _DataRow.Delete();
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

        /// <summary>
        /// Wraps an existing row. NewDoiTuong in the list class passes a fresh DataTable.NewRow()
        /// here.
        /// </summary>
        public ChiTietKhuyenMaiTheoThoiGianNhomHang(System.Data.DataRow dataRow)
            : base(dataRow)
        { }
    }
}
