/*
 * Builds SQL text for reading the NhatKySuDung log from filters held in public fields: a date
 * range, an optional user and a sort direction. GetWHEREStatement joins each filter that is set
 * with AND. Both query builders call it and put "1 = 1" in place of an empty result so the WHERE
 * clause stays valid. ToString turns the same filters into a readable Vietnamese phrase. Nothing
 * is cached, so set the fields before calling, and each call reflects their current values.
 */
using System;
using System.Data.SqlClient;

using GeneralLibs;
using CustomSecurity;

namespace Lists
{
	#region DieuKienLocNhatKySuDung
	
	public class DieuKienLocNhatKySuDung
	{
        /// <summary>
        /// Both dates start as empty NullableDate values, so they add no condition until a caller
        /// assigns a date.
        /// </summary>
        public NullableDate TuNgay = new NullableDate();
        public NullableDate DenNgay = new NullableDate();
        /// <summary>
        /// Null means rows from every user are kept; otherwise rows are matched on this user's ID.
        /// </summary>
        public User User = null;
        /// <summary>
        /// Only picks ASC or DESC for the ORDER BY on ThoiGian in both query builders.
        /// </summary>
        public bool ASC = true;

        /// <summary>
        /// Returns "" when no filter is set; callers must handle that case before putting the
        /// result after WHERE.
        /// </summary>
        public string GetWHEREStatement()
        {
            try
            {
                string whereStatement = "";

                // The date goes in through string.Format, so its SQL text is whatever
                // NullableDate's own string conversion produces.
                if (!TuNgay.IsNull)
                    whereStatement += string.Format("{0} <= ThoiGian AND ", TuNgay);
                if (!DenNgay.IsNull)
                    whereStatement += string.Format("ThoiGian <= {0} AND ", DenNgay);
                if (User != null)
                    whereStatement += string.Format("UserID = {0} AND ", User.ID);
                // Removes only the 4 characters "AND ", so one space remains; with TuNgay and User
                // set the result is "<date> <= ThoiGian AND UserID = <id> ".
                if (whereStatement.EndsWith("AND "))
                    whereStatement = whereStatement.Substring(0, whereStatement.Length - 4);

                return whereStatement;
            }
            catch (Exception ex)
            {
                // CustomException passes through unchanged; any other exception is rethrown as a
                // plain Exception that keeps only the message.
                if (ex is CustomException)
                    throw (CustomException)ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Builds the unpaged query, and unlike BuildSqlStatement it also selects DongTu; FullName
        /// is returned under the alias UserName.
        /// </summary>
        public string BuildSqlStatementAllData()
        {
            try
            {
                string whereStatementCondition = GetWHEREStatement();
                if (whereStatementCondition == "")
                    whereStatementCondition = "1 = 1";

                string sqlStatement = string.Format(
                    "SELECT ThoiGian, FullName UserName, DongTu , DienGiai 'Action' \n" +
                    "FROM NhatKySuDung \n" +
                    "WHERE  {0} \n" +
                    "ORDER BY ThoiGian {1} ",
                    whereStatementCondition,
                    ASC ? "ASC" : "DESC");

                return sqlStatement;
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw (CustomException)ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Skips the first itemPerPage * (pageNumber - 1) IDs in the same filter and order, then
        /// takes the next itemPerPage. Example: 20 per page, page 3 gives TOP 20 over the rows left
        /// after excluding TOP 40; page 1 gives an inner TOP 0 that excludes nothing.
        /// </summary>
        public string BuildSqlStatement(int itemPerPage, int pageNumber)
        {
            try
            {
                string whereStatementCondition = GetWHEREStatement();
                if (whereStatementCondition == "")
                    whereStatementCondition = "1 = 1";

                string sqlStatement = string.Format(
                    "SELECT TOP {0} ThoiGian,FullName UserName , DienGiai 'Action' \n" +
                    "FROM NhatKySuDung \n" +
                    "WHERE ID NOT IN ( \n" +
                    "           SELECT TOP {1} ID \n" +
                    "           FROM NhatKySuDung \n" +
                    "           WHERE {2} \n" +
                    "           ORDER BY ThoiGian {3} \n" +
                    "           )  AND {2} \n" +
                    "ORDER BY ThoiGian {3} ",
                    itemPerPage,
                    itemPerPage * (pageNumber - 1),
                    whereStatementCondition,
                    ASC ? "ASC" : "DESC");

                return sqlStatement;
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw (CustomException)ex;
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Each part after the first starts with ". ", and Trim removes only spaces. With only
        /// DenNgay set, the text therefore starts with "."; with no filter it is "".
        /// </summary>
        public override string ToString()
        {
            try
            {
                string stm = "";
                if (!TuNgay.IsNull)
                    stm += string.Format("Từ ngày {0} ", TuNgay.ToVnFormat());
                if (!DenNgay.IsNull)
                    stm += string.Format(". Đến ngày {0} ", DenNgay.ToVnFormat());
                if (User != null)
                    stm += string.Format(". Người dùng {0} ", User.UserName);
                return stm.Trim();
            }
            catch (Exception ex)
            {
                if (ex is CustomException)
                    throw (CustomException)ex;
                throw new Exception(ex.Message);
            }
        }
    }
    #endregion 
}
