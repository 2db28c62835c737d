/*
 * Wraps one row of the MayTinh table, reading and writing its columns through properties and
 * formatting or assigning the row's order number. GenSoMayBaseOnDB reads the database's current
 * highest OrderNumber and sets this row's value one above it, changing only the in-memory row.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using GeneralLibs;

namespace Lists
{
    /// <summary>
    /// Summary description for MayTinh.
    /// </summary>
    public class MayTinh : DoiTuong
    {
        public int OrderNumber
        {
            // Direct casts mean a DBNull value in OrderNumber, Ten or HardwareID throws rather
            // than returning a default.
            get => (int)_DataRow["OrderNumber"];
            set => _DataRow["OrderNumber"] = value;
        }

        public string Ten
        {
            get => (string)_DataRow["Ten"];
            set => _DataRow["Ten"] = value;
        }

        public string HardwareID
        {
            get => (string)_DataRow["HardwareID"];
            set => _DataRow["HardwareID"] = value;
        }

        public string GetSoMay()
        {
            var zero = "0";
            // Pads to two digits: 7 gives 07, while 12 stays 12.
            if (OrderNumber >= 10)
                zero = "";
            var soMay = zero + OrderNumber.ToString();

            return soMay;
        }

        public void GenSoMayBaseOnDB()
        {
            var conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                var comm = conn.CreateCommand();
                comm.CommandText =
                    $"SELECT MAX(OrderNumber) MaxSoMay FROM MayTinh";
                var dataReader =
                    comm.ExecuteReader();
                // MAX over an empty table yields DBNull, which fails the int check and falls
                // through to 1; with a maximum of 5 the row gets 6.
                if (dataReader.Read() &&
                    (dataReader["MaxSoMay"] is int))
                {
                    var soMayOld = (int)dataReader["MaxSoMay"];
                    OrderNumber = soMayOld + 1;
                }
                else
                {
                    OrderNumber = 1;
                }

                dataReader.Close();
            }
            catch (SqlException ex)
            {
                // SQL errors surface as CustomException with a prepared message, and any other
                // failure leaves OrderNumber at -1.
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception)
            {
                OrderNumber = -1;
            }
            finally
            {
                // Closing in finally releases the connection on every path, including the rethrow
                // above.
                conn.Close();
            }
        }

        public MayTinh(DataRow dataRow) : base(dataRow)
        {
        }

        public string NganHangBIN
        {
            // A DBNull or other non-string value reads as an empty string.
            get => _DataRow["NganHangBIN"] is string ? (string)_DataRow["NganHangBIN"] : "";
            set => _DataRow["NganHangBIN"] = value;
        }

        public string STK
        {
            get => _DataRow["STK"] is string ? (string)_DataRow["STK"] : "";
            set => _DataRow["STK"] = value;
        }
    }
}
