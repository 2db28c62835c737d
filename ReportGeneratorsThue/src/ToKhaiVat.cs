/*
 * Keeps one tax return of decimal ChiTieu values per Thang and Nam pair in the ToKhaiVat table of
 * a SQL Server database reached through SqlClient. TongHopToKhaiVat builds a new return from the
 * six result sets of a stored procedure and then fills the derived values with
 * TinhCacChiTieuTongHop. GetFromDB reloads a stored row, Insert2DB replaces the row for a period
 * and Update2DB overwrites that row's values in place. Each method opens its own connection from
 * LocalSettings.ConnectString and closes it in a finally block, so no connection is shared between
 * calls. Every WHERE clause matches on Thang and Nam, and none uses ID. SqlExceptions are written
 * to Trace: the save methods then return -2 and the static methods do not rethrow.
 */
#region Imports

using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using BasicForms;
using GeneralLibs;

#endregion

namespace ReportGenerators.Thue
{
    /// <summary>
    /// Plain data holder plus its own persistence. It has no constructor logic, so every numeric
    /// field starts at zero, and zero is also what the summing code reads for any value nobody has
    /// set.
    /// </summary>
    public class ToKhaiVat
    {
        #region Private Members

        /// <summary>
        /// Holds the row identity: Insert2DB sets it from the new identity and GetFromDB sets it
        /// from the ToKhaiVatID column. Update2DB only returns it.
        /// </summary>
        private int _ID;
        /// <summary>
        /// Thang and Nam together pick the row in every DELETE, UPDATE and SELECT, so they must be
        /// set before either save method is called.
        /// </summary>
        private int _Thang;
        private int _Nam;
        /// <summary>
        /// Stored in money columns. Some of these are loaded from the stored procedure, some are
        /// derived in TinhCacChiTieuTongHop, and the rest stay at whatever a caller sets.
        /// </summary>
        private decimal _ChiTieu11;
        private decimal _ChiTieu12;
        private decimal _ChiTieu13;
        private decimal _ChiTieu14;
        private decimal _ChiTieu15;
        private decimal _ChiTieu16;
        private decimal _ChiTieu17;
        private decimal _ChiTieu18;
        private decimal _ChiTieu19;
        private decimal _ChiTieu20;
        private decimal _ChiTieu21;
        private decimal _ChiTieu22;
        private decimal _ChiTieu23;
        private decimal _ChiTieu24;
        private decimal _ChiTieu25;
        private decimal _ChiTieu26;
        private decimal _ChiTieu27;
        private decimal _ChiTieu28;
        private decimal _ChiTieu29;
        private decimal _ChiTieu30;
        private decimal _ChiTieu31;
        private decimal _ChiTieu32;
        private decimal _ChiTieu33;
        private decimal _ChiTieu34;
        private decimal _ChiTieu35;
        private decimal _ChiTieu36;
        private decimal _ChiTieu37;
        private decimal _ChiTieu38;
        private decimal _ChiTieu39;
        private decimal _ChiTieu40;
        private decimal _ChiTieu41;
        private decimal _ChiTieu42;
        private decimal _ChiTieu43;
        #endregion

        #region Public Properties

        /// <summary>
        /// Not written by Update2DB. After a failed Insert2DB it keeps its earlier value.
        /// </summary>
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        /// <summary>
        /// A Thang and Nam pair that matches no row makes Update2DB change nothing and GetFromDB
        /// return null.
        /// </summary>
        public int Thang
        {
            get { return _Thang; }
            set { _Thang = value; }
        }

        public int Nam
        {
            get { return _Nam; }
            set { _Nam = value; }
        }

        public decimal ChiTieu11
        {
            get { return _ChiTieu11; }
            set { _ChiTieu11 = value; }
        }

        public decimal ChiTieu12
        {
            get { return _ChiTieu12; }
            set { _ChiTieu12 = value; }
        }

        public decimal ChiTieu13
        {
            get { return _ChiTieu13; }
            set { _ChiTieu13 = value; }
        }

        public decimal ChiTieu14
        {
            get { return _ChiTieu14; }
            set { _ChiTieu14 = value; }
        }

        public decimal ChiTieu15
        {
            get { return _ChiTieu15; }
            set { _ChiTieu15 = value; }
        }

        public decimal ChiTieu16
        {
            get { return _ChiTieu16; }
            set { _ChiTieu16 = value; }
        }

        public decimal ChiTieu17
        {
            get { return _ChiTieu17; }
            set { _ChiTieu17 = value; }
        }

        public decimal ChiTieu18
        {
            get { return _ChiTieu18; }
            set { _ChiTieu18 = value; }
        }

        public decimal ChiTieu19
        {
            get { return _ChiTieu19; }
            set { _ChiTieu19 = value; }
        }

        public decimal ChiTieu20
        {
            get { return _ChiTieu20; }
            set { _ChiTieu20 = value; }
        }

        public decimal ChiTieu21
        {
            get { return _ChiTieu21; }
            set { _ChiTieu21 = value; }
        }

        public decimal ChiTieu22
        {
            get { return _ChiTieu22; }
            set { _ChiTieu22 = value; }
        }

        public decimal ChiTieu23
        {
            get { return _ChiTieu23; }
            set { _ChiTieu23 = value; }
        }

        public decimal ChiTieu24
        {
            get { return _ChiTieu24; }
            set { _ChiTieu24 = value; }
        }

        public decimal ChiTieu25
        {
            get { return _ChiTieu25; }
            set { _ChiTieu25 = value; }
        }

        public decimal ChiTieu26
        {
            get { return _ChiTieu26; }
            set { _ChiTieu26 = value; }
        }

        public decimal ChiTieu27
        {
            get { return _ChiTieu27; }
            set { _ChiTieu27 = value; }
        }

        public decimal ChiTieu28
        {
            get { return _ChiTieu28; }
            set { _ChiTieu28 = value; }
        }

        public decimal ChiTieu29
        {
            get { return _ChiTieu29; }
            set { _ChiTieu29 = value; }
        }

        public decimal ChiTieu30
        {
            get { return _ChiTieu30; }
            set { _ChiTieu30 = value; }
        }

        public decimal ChiTieu31
        {
            get { return _ChiTieu31; }
            set { _ChiTieu31 = value; }
        }

        public decimal ChiTieu32
        {
            get { return _ChiTieu32; }
            set { _ChiTieu32 = value; }
        }

        public decimal ChiTieu33
        {
            get { return _ChiTieu33; }
            set { _ChiTieu33 = value; }
        }

        public decimal ChiTieu34
        {
            get { return _ChiTieu34; }
            set { _ChiTieu34 = value; }
        }

        public decimal ChiTieu35
        {
            get { return _ChiTieu35; }
            set { _ChiTieu35 = value; }
        }

        public decimal ChiTieu36
        {
            get { return _ChiTieu36; }
            set { _ChiTieu36 = value; }
        }

        public decimal ChiTieu37
        {
            get { return _ChiTieu37; }
            set { _ChiTieu37 = value; }
        }

        public decimal ChiTieu38
        {
            get { return _ChiTieu38; }
            set { _ChiTieu38 = value; }
        }

        public decimal ChiTieu39
        {
            get { return _ChiTieu39; }
            set { _ChiTieu39 = value; }
        }

        public decimal ChiTieu40
        {
            get { return _ChiTieu40; }
            set { _ChiTieu40 = value; }
        }

        public decimal ChiTieu41
        {
            get { return _ChiTieu41; }
            set { _ChiTieu41 = value; }
        }

        public decimal ChiTieu42
        {
            get { return _ChiTieu42; }
            set { _ChiTieu42 = value; }
        }

        public decimal ChiTieu43
        {
            get { return _ChiTieu43; }
            set { _ChiTieu43 = value; }
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Saves the return as the only row for its Thang and Nam. The delete and the insert share
        /// one transaction, so a failure part-way leaves the earlier row in place instead of no row
        /// at all. Returns the new identity. On a SqlException the transaction is rolled back, ID
        /// keeps whatever value it had before and -2 is returned, as Update2DB does. Other exception
        /// types are not caught here: they leave through the finally block, which still closes the
        /// connection.
        /// </summary>
        public int Insert2DB()
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            SqlTransaction transaction = null;
            try
            {
                conn.Open();
                // Begun before any command runs and attached to the command just below. SqlClient
                // refuses to run a command that has no transaction on a connection that has one
                // pending.
                transaction = conn.BeginTransaction();
                SqlCommand cmd = conn.CreateCommand();
                cmd.Transaction = transaction;
                // Removes any row for the same period first, so the INSERT leaves at most one row
                // per Thang and Nam when only this method writes them.
                cmd.CommandText = "DELETE FROM ToKhaiVat WHERE Thang = @Thang AND Nam = @Nam";
                cmd.Parameters.Add(new SqlParameter("@Thang", SqlDbType.Int));
                cmd.Parameters["@Thang"].Value = Thang;
                cmd.Parameters.Add(new SqlParameter("@Nam", SqlDbType.Int));
                cmd.Parameters["@Nam"].Value = Nam;
                cmd.ExecuteNonQuery();
                cmd.CommandText =
                @"INSERT INTO ToKhaiVat (Thang, Nam, ChiTieu11, ChiTieu12, ChiTieu13, ChiTieu14, ChiTieu15, ChiTieu16, ChiTieu17, ChiTieu18, ChiTieu19, 
ChiTieu20, ChiTieu21, ChiTieu22, ChiTieu23, ChiTieu24, ChiTieu25, ChiTieu26, ChiTieu27, ChiTieu28, ChiTieu29, 
ChiTieu30, ChiTieu31, ChiTieu32, ChiTieu33, ChiTieu34, ChiTieu35, ChiTieu36, ChiTieu37, ChiTieu38, ChiTieu39, 
ChiTieu40, ChiTieu41, ChiTieu42, ChiTieu43) 
VALUES (@Thang,@Nam, 
@ChiTieu11, @ChiTieu12, @ChiTieu13, @ChiTieu14, @ChiTieu15, @ChiTieu16, @ChiTieu17, @ChiTieu18, @ChiTieu19, 
@ChiTieu20, @ChiTieu21, @ChiTieu22, @ChiTieu23, @ChiTieu24, @ChiTieu25, @ChiTieu26, @ChiTieu27, @ChiTieu28, @ChiTieu29,
@ChiTieu30, @ChiTieu31, @ChiTieu32, @ChiTieu33, @ChiTieu34, @ChiTieu35, @ChiTieu36, @ChiTieu37, @ChiTieu38, @ChiTieu39, 
@ChiTieu40, @ChiTieu41, @ChiTieu42, @ChiTieu43) ";
                // The DELETE's @Thang and @Nam are still in the collection. Clearing it lets the
                // INSERT parameters be added fresh without a duplicate name.
                cmd.Parameters.Clear();
                cmd.Parameters.Add(new SqlParameter("@Thang", SqlDbType.Int));
                cmd.Parameters["@Thang"].Value = Thang;
                cmd.Parameters.Add(new SqlParameter("@Nam", SqlDbType.Int));
                cmd.Parameters["@Nam"].Value = Nam;
                // Each value is added under the same string that is then used to index the
                // collection. Both strings must change together if one of them is renamed.
                cmd.Parameters.Add(new SqlParameter("ChiTieu11", SqlDbType.Money));
                cmd.Parameters["ChiTieu11"].Value = ChiTieu11;
                cmd.Parameters.Add(new SqlParameter("ChiTieu12", SqlDbType.Money));
                cmd.Parameters["ChiTieu12"].Value = ChiTieu12;
                cmd.Parameters.Add(new SqlParameter("ChiTieu13", SqlDbType.Money));
                cmd.Parameters["ChiTieu13"].Value = ChiTieu13;
                cmd.Parameters.Add(new SqlParameter("ChiTieu14", SqlDbType.Money));
                cmd.Parameters["ChiTieu14"].Value = ChiTieu14;
                cmd.Parameters.Add(new SqlParameter("ChiTieu15", SqlDbType.Money));
                cmd.Parameters["ChiTieu15"].Value = ChiTieu15;
                cmd.Parameters.Add(new SqlParameter("ChiTieu16", SqlDbType.Money));
                cmd.Parameters["ChiTieu16"].Value = ChiTieu16;
                cmd.Parameters.Add(new SqlParameter("ChiTieu17", SqlDbType.Money));
                cmd.Parameters["ChiTieu17"].Value = ChiTieu17;
                cmd.Parameters.Add(new SqlParameter("ChiTieu18", SqlDbType.Money));
                cmd.Parameters["ChiTieu18"].Value = ChiTieu18;
                cmd.Parameters.Add(new SqlParameter("ChiTieu19", SqlDbType.Money));
                cmd.Parameters["ChiTieu19"].Value = ChiTieu19;
                cmd.Parameters.Add(new SqlParameter("ChiTieu20", SqlDbType.Money));
                cmd.Parameters["ChiTieu20"].Value = ChiTieu20;
                cmd.Parameters.Add(new SqlParameter("ChiTieu21", SqlDbType.Money));
                cmd.Parameters["ChiTieu21"].Value = ChiTieu21;
                cmd.Parameters.Add(new SqlParameter("ChiTieu22", SqlDbType.Money));
                cmd.Parameters["ChiTieu22"].Value = ChiTieu22;
                cmd.Parameters.Add(new SqlParameter("ChiTieu23", SqlDbType.Money));
                cmd.Parameters["ChiTieu23"].Value = ChiTieu23;
                cmd.Parameters.Add(new SqlParameter("ChiTieu24", SqlDbType.Money));
                cmd.Parameters["ChiTieu24"].Value = ChiTieu24;
                cmd.Parameters.Add(new SqlParameter("ChiTieu25", SqlDbType.Money));
                cmd.Parameters["ChiTieu25"].Value = ChiTieu25;
                cmd.Parameters.Add(new SqlParameter("ChiTieu26", SqlDbType.Money));
                cmd.Parameters["ChiTieu26"].Value = ChiTieu26;
                cmd.Parameters.Add(new SqlParameter("ChiTieu27", SqlDbType.Money));
                cmd.Parameters["ChiTieu27"].Value = ChiTieu27;
                cmd.Parameters.Add(new SqlParameter("ChiTieu28", SqlDbType.Money));
                cmd.Parameters["ChiTieu28"].Value = ChiTieu28;
                cmd.Parameters.Add(new SqlParameter("ChiTieu29", SqlDbType.Money));
                cmd.Parameters["ChiTieu29"].Value = ChiTieu29;
                cmd.Parameters.Add(new SqlParameter("ChiTieu30", SqlDbType.Money));
                cmd.Parameters["ChiTieu30"].Value = ChiTieu30;
                cmd.Parameters.Add(new SqlParameter("ChiTieu31", SqlDbType.Money));
                cmd.Parameters["ChiTieu31"].Value = ChiTieu31;
                cmd.Parameters.Add(new SqlParameter("ChiTieu32", SqlDbType.Money));
                cmd.Parameters["ChiTieu32"].Value = ChiTieu32;
                cmd.Parameters.Add(new SqlParameter("ChiTieu33", SqlDbType.Money));
                cmd.Parameters["ChiTieu33"].Value = ChiTieu33;
                cmd.Parameters.Add(new SqlParameter("ChiTieu34", SqlDbType.Money));
                cmd.Parameters["ChiTieu34"].Value = ChiTieu34;
                cmd.Parameters.Add(new SqlParameter("ChiTieu35", SqlDbType.Money));
                cmd.Parameters["ChiTieu35"].Value = ChiTieu35;
                cmd.Parameters.Add(new SqlParameter("ChiTieu36", SqlDbType.Money));
                cmd.Parameters["ChiTieu36"].Value = ChiTieu36;
                cmd.Parameters.Add(new SqlParameter("ChiTieu37", SqlDbType.Money));
                cmd.Parameters["ChiTieu37"].Value = ChiTieu37;
                cmd.Parameters.Add(new SqlParameter("ChiTieu38", SqlDbType.Money));
                cmd.Parameters["ChiTieu38"].Value = ChiTieu38;
                cmd.Parameters.Add(new SqlParameter("ChiTieu39", SqlDbType.Money));
                cmd.Parameters["ChiTieu39"].Value = ChiTieu39;
                cmd.Parameters.Add(new SqlParameter("ChiTieu40", SqlDbType.Money));
                cmd.Parameters["ChiTieu40"].Value = ChiTieu40;
                cmd.Parameters.Add(new SqlParameter("ChiTieu41", SqlDbType.Money));
                cmd.Parameters["ChiTieu41"].Value = ChiTieu41;
                cmd.Parameters.Add(new SqlParameter("ChiTieu42", SqlDbType.Money));
                cmd.Parameters["ChiTieu42"].Value = ChiTieu42;
                cmd.Parameters.Add(new SqlParameter("ChiTieu43", SqlDbType.Money));
                cmd.Parameters["ChiTieu43"].Value = ChiTieu43;
                // Text is already the default command type, so this line only states it.
                cmd.CommandType = CommandType.Text;
                cmd.ExecuteNonQuery();
                // Runs on the same connection and inside the same transaction as the INSERT, so it
                // can read the identity just generated. @@Identity reports the latest identity
                // made on this connection in any scope.
                cmd.CommandText = String.Format("SELECT @@Identity AS ID");
                SqlDataReader reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    // SQL Server returns @@Identity as a numeric value, which the reader hands
                    // back as a decimal. It must be unboxed as decimal before it is narrowed to
                    // int, because unboxing straight to int throws InvalidCastException.
                    ID = (int)(decimal)reader["ID"];
                }
                // The reader is closed before Commit because SqlClient will not run anything else
                // on a connection while a reader on it is still open.
                reader.Close();
                transaction.Commit();
            }
            catch (SqlException ex)
            {
                try
                {
                    // If the SqlException came from conn.Open, no transaction was ever started.
                    // Any exception from this call is then shown through FrmExceptionNotifier
                    // instead of leaving the method.
                    transaction.Rollback();
                }
                catch (Exception ex2)
                {
                    FrmExceptionNotifier.ShowAndLog(ex2);
                }
                Trace.WriteLine(ex.ToString());
                // Returned after the rollback attempt, even when that attempt itself failed.
                return -2;
            }
            finally
            {
                conn.Close();
            }
            // Equals the identity just read. If the identity query returned no row, it is the
            // value ID had before the call.
            return _ID;
        }

        /// <summary>
        /// Overwrites the ChiTieu values of the row matching Thang and Nam, all in one transaction.
        /// It returns the object's current ID, not anything read back, and it still commits when no
        /// row matches, because the affected-row count is not checked. A SqlException rolls back
        /// and returns -2.
        /// </summary>
        public int Update2DB()
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            SqlTransaction transaction = null;
            try
            {
                conn.Open();
                transaction = conn.BeginTransaction();
                SqlCommand cmd = conn.CreateCommand();
                cmd.Transaction = transaction;
                // Thang and Nam appear only in the WHERE clause, so a row's period is never
                // changed here. Moving a return to another period needs Insert2DB.
                cmd.CommandText =
@"UPDATE ToKhaiVat SET ChiTieu11 =@ChiTieu11, ChiTieu12 =@ChiTieu12, ChiTieu13 =@ChiTieu13, ChiTieu14 =@ChiTieu14, ChiTieu15 =@ChiTieu15, 
ChiTieu16 =@ChiTieu16, ChiTieu17 =@ChiTieu17, ChiTieu18 =@ChiTieu18, ChiTieu19 =@ChiTieu19, ChiTieu20 =@ChiTieu20, 
ChiTieu21 =@ChiTieu21, ChiTieu22 =@ChiTieu22, ChiTieu23 =@ChiTieu23, ChiTieu24 =@ChiTieu24, ChiTieu25 =@ChiTieu25, 
ChiTieu26 =@ChiTieu26, ChiTieu27 =@ChiTieu27, ChiTieu28 =@ChiTieu28, ChiTieu29 =@ChiTieu29, ChiTieu30 =@ChiTieu30, 
ChiTieu31 =@ChiTieu31, ChiTieu32 =@ChiTieu32, ChiTieu33 =@ChiTieu33, ChiTieu34 =@ChiTieu34, ChiTieu35 =@ChiTieu35, 
ChiTieu36 =@ChiTieu36, ChiTieu37 =@ChiTieu37, ChiTieu38 =@ChiTieu38, ChiTieu39 =@ChiTieu39, ChiTieu40 =@ChiTieu40, 
ChiTieu41 =@ChiTieu41, ChiTieu42 =@ChiTieu42, ChiTieu43 =@ChiTieu43 
WHERE Thang = @Thang AND Nam = @Nam";
                // SqlClient binds these parameters by name, so the order of the Add calls need not
                // follow their order in the SQL text.
                cmd.Parameters.Add("@ChiTieu11", SqlDbType.Money).Value = ChiTieu11;
                cmd.Parameters.Add("@ChiTieu12", SqlDbType.Money).Value = ChiTieu12;
                cmd.Parameters.Add("@ChiTieu13", SqlDbType.Money).Value = ChiTieu13;
                cmd.Parameters.Add("@ChiTieu14", SqlDbType.Money).Value = ChiTieu14;
                cmd.Parameters.Add("@ChiTieu15", SqlDbType.Money).Value = ChiTieu15;
                cmd.Parameters.Add("@ChiTieu16", SqlDbType.Money).Value = ChiTieu16;
                cmd.Parameters.Add("@ChiTieu17", SqlDbType.Money).Value = ChiTieu17;
                cmd.Parameters.Add("@ChiTieu18", SqlDbType.Money).Value = ChiTieu18;
                cmd.Parameters.Add("@ChiTieu19", SqlDbType.Money).Value = ChiTieu19;
                cmd.Parameters.Add("@ChiTieu20", SqlDbType.Money).Value = ChiTieu20;
                cmd.Parameters.Add("@ChiTieu21", SqlDbType.Money).Value = ChiTieu21;
                cmd.Parameters.Add("@ChiTieu22", SqlDbType.Money).Value = ChiTieu22;
                cmd.Parameters.Add("@ChiTieu23", SqlDbType.Money).Value = ChiTieu23;
                cmd.Parameters.Add("@ChiTieu24", SqlDbType.Money).Value = ChiTieu24;
                cmd.Parameters.Add("@ChiTieu25", SqlDbType.Money).Value = ChiTieu25;
                cmd.Parameters.Add("@ChiTieu26", SqlDbType.Money).Value = ChiTieu26;
                cmd.Parameters.Add("@ChiTieu27", SqlDbType.Money).Value = ChiTieu27;
                cmd.Parameters.Add("@ChiTieu28", SqlDbType.Money).Value = ChiTieu28;
                cmd.Parameters.Add("@ChiTieu29", SqlDbType.Money).Value = ChiTieu29;
                cmd.Parameters.Add("@ChiTieu30", SqlDbType.Money).Value = ChiTieu30;
                cmd.Parameters.Add("@ChiTieu31", SqlDbType.Money).Value = ChiTieu31;
                cmd.Parameters.Add("@ChiTieu32", SqlDbType.Money).Value = ChiTieu32;
                cmd.Parameters.Add("@ChiTieu33", SqlDbType.Money).Value = ChiTieu33;
                cmd.Parameters.Add("@ChiTieu34", SqlDbType.Money).Value = ChiTieu34;
                cmd.Parameters.Add("@ChiTieu35", SqlDbType.Money).Value = ChiTieu35;
                cmd.Parameters.Add("@ChiTieu36", SqlDbType.Money).Value = ChiTieu36;
                cmd.Parameters.Add("@ChiTieu37", SqlDbType.Money).Value = ChiTieu37;
                cmd.Parameters.Add("@ChiTieu38", SqlDbType.Money).Value = ChiTieu38;
                cmd.Parameters.Add("@ChiTieu39", SqlDbType.Money).Value = ChiTieu39;
                cmd.Parameters.Add("@ChiTieu40", SqlDbType.Money).Value = ChiTieu40;
                cmd.Parameters.Add("@ChiTieu41", SqlDbType.Money).Value = ChiTieu41;
                cmd.Parameters.Add("@ChiTieu42", SqlDbType.Money).Value = ChiTieu42;
                cmd.Parameters.Add("@ChiTieu43", SqlDbType.Money).Value = ChiTieu43;
                cmd.Parameters.Add("@Thang", SqlDbType.Int).Value = Thang;
                cmd.Parameters.Add("@Nam", SqlDbType.Int).Value = Nam;
                cmd.ExecuteNonQuery();
                transaction.Commit();
            }
            catch (SqlException ex)
            {
                try
                {
                    // The null check covers a failure in conn.Open or BeginTransaction, where no
                    // transaction exists yet to roll back.
                    if (transaction != null)
                        transaction.Rollback();
                }
                catch (SqlException ex2)
                {
                    // SqlTransaction.Connection becomes null once the transaction has completed. A
                    // failed rollback is therefore traced only while the transaction is still
                    // attached to its connection. A non-SqlException from Rollback is not caught
                    // here.
                    if (transaction.Connection != null)
                    {
                        Trace.WriteLine("An exception of type " + ex2.GetType() +
                            " was encountered while attempting to roll back the transaction.");
                    }
                }

                Trace.WriteLine(ex.ToString());
                return -2;
            }
            finally
            {
                conn.Close();
            }
            return _ID;
        }

        /// <summary>
        /// Loads the row for the given month and year, reading only the first row if several match.
        /// It returns null when no row matches or when a SqlException occurs. A NULL in any ChiTieu
        /// column makes the decimal cast throw InvalidCastException, which is not caught and leaves
        /// after the connection is closed.
        /// </summary>
        public static ToKhaiVat GetFromDB(int thang, int nam)
        {
            ToKhaiVat tkv = null;
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();
                // SELECT * makes the reads below depend on column names, not on column positions.
                cmd.CommandText = @"SELECT * FROM ToKhaiVat WHERE Thang = @Thang AND Nam = @Nam";
                cmd.Parameters.Add("@Thang", SqlDbType.Int).Value = thang;
                cmd.Parameters.Add("@Nam", SqlDbType.Int).Value = nam;
                SqlDataReader reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    tkv = new ToKhaiVat();
                    // Thang and Nam are copied from the arguments, not from the row. They equal
                    // the row's values only because the WHERE clause matched on them.
                    tkv.Thang = thang;
                    tkv.Nam = nam;
                    // The identity column is read under the name ToKhaiVatID, while Insert2DB
                    // reads the identity under the alias ID.
                    tkv.ID = (int)reader["ToKhaiVatID"];
                    tkv.ChiTieu11 = (decimal)reader["ChiTieu11"];
                    tkv.ChiTieu12 = (decimal)reader["ChiTieu12"];
                    tkv.ChiTieu13 = (decimal)reader["ChiTieu13"];
                    tkv.ChiTieu14 = (decimal)reader["ChiTieu14"];
                    tkv.ChiTieu15 = (decimal)reader["ChiTieu15"];
                    tkv.ChiTieu16 = (decimal)reader["ChiTieu16"];
                    tkv.ChiTieu17 = (decimal)reader["ChiTieu17"];
                    tkv.ChiTieu18 = (decimal)reader["ChiTieu18"];
                    tkv.ChiTieu19 = (decimal)reader["ChiTieu19"];
                    tkv.ChiTieu20 = (decimal)reader["ChiTieu20"];
                    tkv.ChiTieu21 = (decimal)reader["ChiTieu21"];
                    tkv.ChiTieu22 = (decimal)reader["ChiTieu22"];
                    tkv.ChiTieu23 = (decimal)reader["ChiTieu23"];
                    tkv.ChiTieu24 = (decimal)reader["ChiTieu24"];
                    tkv.ChiTieu25 = (decimal)reader["ChiTieu25"];
                    tkv.ChiTieu26 = (decimal)reader["ChiTieu26"];
                    tkv.ChiTieu27 = (decimal)reader["ChiTieu27"];
                    tkv.ChiTieu28 = (decimal)reader["ChiTieu28"];
                    tkv.ChiTieu29 = (decimal)reader["ChiTieu29"];
                    tkv.ChiTieu30 = (decimal)reader["ChiTieu30"];
                    tkv.ChiTieu31 = (decimal)reader["ChiTieu31"];
                    tkv.ChiTieu32 = (decimal)reader["ChiTieu32"];
                    tkv.ChiTieu33 = (decimal)reader["ChiTieu33"];
                    tkv.ChiTieu34 = (decimal)reader["ChiTieu34"];
                    tkv.ChiTieu35 = (decimal)reader["ChiTieu35"];
                    tkv.ChiTieu36 = (decimal)reader["ChiTieu36"];
                    tkv.ChiTieu37 = (decimal)reader["ChiTieu37"];
                    tkv.ChiTieu38 = (decimal)reader["ChiTieu38"];
                    tkv.ChiTieu39 = (decimal)reader["ChiTieu39"];
                    tkv.ChiTieu40 = (decimal)reader["ChiTieu40"];
                    tkv.ChiTieu41 = (decimal)reader["ChiTieu41"];
                    tkv.ChiTieu42 = (decimal)reader["ChiTieu42"];
                    tkv.ChiTieu43 = (decimal)reader["ChiTieu43"];
                }
            }
            catch (SqlException ex)
            {
                Trace.WriteLine(ex.ToString());
            }
            finally
            {
                // Closing the connection also closes the reader left open above.
                conn.Close();
                conn = null;
            }
            return tkv;
        }

        /// <summary>
        /// Builds a new, unsaved return from stored aggregates for the given month and year, then
        /// derives the totals. Thang, Nam and ID stay zero on the result, so a caller must set
        /// Thang and Nam before calling Insert2DB. It returns null if the procedure does not yield
        /// exactly six result sets or if a SqlException occurs.
        /// </summary>
        public static ToKhaiVat TongHopToKhaiVat(int thang, int nam)
        {
            ToKhaiVat tkv = null;
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            try
            {
                conn.Open();
                SqlCommand cmd = conn.CreateCommand();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = @"Select_TongHopToKhaiVat";
                cmd.Parameters.Clear();
                // AddWithValue infers the parameter type from the boxed int, so both parameters go
                // out as Int.
                cmd.Parameters.AddWithValue("@Thang", thang);
                cmd.Parameters.AddWithValue("@Nam", nam);
                SqlDataAdapter daTong = new SqlDataAdapter(cmd);
                DataSet dsTong = new DataSet();
                // Fill puts each result set of the procedure into its own table, in the order the
                // procedure returns them. The index checks below rely on that order.
                daTong.Fill(dsTong);
                // Any other result set count leaves tkv null, without logging anything, so callers
                // cannot tell that case apart from a SqlException.
                if (dsTong.Tables.Count == 6)
                {
                    tkv = new ToKhaiVat();

                    //Chi tieu 11
                    if (dsTong.Tables[0].Rows.Count == 1)
                    {
                        // The type test skips DBNull, for example an aggregate over no matching
                        // rows. The value then stays 0 instead of throwing. A table with zero rows
                        // or more than one row leaves its values at 0 as well.
                        if (dsTong.Tables[0].Rows[0]["ChiTieu11"] is decimal)
                            tkv.ChiTieu11 = (decimal)dsTong.Tables[0].Rows[0]["ChiTieu11"];
                    }

                    //Chi tieu 14, 15
                    if (dsTong.Tables[1].Rows.Count == 1)
                    {
                        if (dsTong.Tables[1].Rows[0]["ChiTieu14"] is decimal)
                            tkv.ChiTieu14 = (decimal)dsTong.Tables[1].Rows[0]["ChiTieu14"];
                        if (dsTong.Tables[1].Rows[0]["ChiTieu15"] is decimal)
                            tkv.ChiTieu15 = (decimal)dsTong.Tables[1].Rows[0]["ChiTieu15"];
                    }

                    //Chi tieu 16, 17
                    if (dsTong.Tables[2].Rows.Count == 1)
                    {
                        if (dsTong.Tables[2].Rows[0]["ChiTieu16"] is decimal)
                            tkv.ChiTieu16 = (decimal)dsTong.Tables[2].Rows[0]["ChiTieu16"];
                        if (dsTong.Tables[2].Rows[0]["ChiTieu17"] is decimal)
                            tkv.ChiTieu17 = (decimal)dsTong.Tables[2].Rows[0]["ChiTieu17"];
                    }

                    //Chi tieu 29
                    if (dsTong.Tables[3].Rows.Count == 1)
                    {
                        if (dsTong.Tables[3].Rows[0]["ChiTieu29"] is decimal)
                            tkv.ChiTieu29 = (decimal)dsTong.Tables[3].Rows[0]["ChiTieu29"];
                    }

                    //Chi tieu 30, 31
                    if (dsTong.Tables[4].Rows.Count == 1)
                    {
                        if (dsTong.Tables[4].Rows[0]["ChiTieu30"] is decimal)
                            tkv.ChiTieu30 = (decimal)dsTong.Tables[4].Rows[0]["ChiTieu30"];
                        if (dsTong.Tables[4].Rows[0]["ChiTieu31"] is decimal)
                            tkv.ChiTieu31 = (decimal)dsTong.Tables[4].Rows[0]["ChiTieu31"];
                    }

                    //Chi tieu 32, 33
                    if (dsTong.Tables[5].Rows.Count == 1)
                    {
                        if (dsTong.Tables[5].Rows[0]["ChiTieu32"] is decimal)
                            tkv.ChiTieu32 = (decimal)dsTong.Tables[5].Rows[0]["ChiTieu32"];
                        if (dsTong.Tables[5].Rows[0]["ChiTieu33"] is decimal)
                            tkv.ChiTieu33 = (decimal)dsTong.Tables[5].Rows[0]["ChiTieu33"];

                    }

                    // Only ChiTieu11, 14 to 17 and 29 to 33 are loaded above. Every other input to
                    // the sums, such as ChiTieu19, 21, 26, 34, 36, 37 and 42, is still zero at
                    // this point.
                    tkv.TinhCacChiTieuTongHop();
                }
            }
            catch (SqlException ex)
            {
                Trace.WriteLine(ex.ToString());
            }
            finally
            {
                conn.Close();
                conn = null;
            }
            return tkv;
        }

        /// <summary>
        /// Recomputes ChiTieu12, 13, 22 to 25, 27, 28 and 38 to 41 and 43 from the other values on
        /// the object, overwriting them. The statements run in dependency order: each total is
        /// assigned before the line that reads it, so reordering them would feed stale values
        /// forward. Calling it again on unchanged inputs gives the same results.
        /// </summary>
        public void TinhCacChiTieuTongHop()
        {

            // ===============================================
            // Các chỉ tiêu tổng hợp từ Hóa đơn bán ra (GTGT)
            // ===============================================

            // Tổng doanh số bán
            ChiTieu12 = ChiTieu14 + ChiTieu16;

            // Thuế GTGT đầu ra
            ChiTieu13 = ChiTieu15 + ChiTieu17;

            // ===============================================

            // =================================================
            // Các chỉ tiêu tổng hợp từ Hóa đơn mua vào (GTGT)
            // =================================================

            // Tổng các chỉ tiêu (13 + 19 – 21)
            ChiTieu22 = ChiTieu13 + ChiTieu19 - ChiTieu21;

            // Trong đó thuế GTGT được khấu trừ của hàng hoá mua vào trong kỳ
            ChiTieu23 = ChiTieu22;

            // Tổng giá trị hàng hoá, dịch vụ mua vào trong kỳ 
            ChiTieu27 = ChiTieu29 + ChiTieu30 + ChiTieu32;

            // Tổng thuế GTGT của hàng hoá, dịch vụ mua vào trong kỳ 
            ChiTieu28 = ChiTieu31 + ChiTieu33;

            // Chỉ tiêu 24 (tổng giá trị hàng hoá mua vào) & chỉ tiêu 25 (tổng thuế GTGT)
            ChiTieu24 = ChiTieu26 + ChiTieu27;
            // ChiTieu24 and ChiTieu25 must be set before ChiTieu38 and ChiTieu39 below read them.
            // In turn, ChiTieu27 and ChiTieu28 must already be set before these two lines.
            ChiTieu25 = ChiTieu28;
            // ===================================================

            // ===============================================
            // Các chỉ tiêu tổng hợp khác
            // ===============================================

            // Xác định giá trị tiền thuế GTGT được khấu trừ mua vào và chưa xác định được hàng hoá dịch vụ chịu thuế GTGT được khấu trừ
            ChiTieu38 = ChiTieu24 + ChiTieu34 - ChiTieu36;
            // Xác định giá trị tiền thuế GTGT được khấu trừ mua vào và chưa xác định được hàng hoá dịch vụ chịu thuế GTGT không được khấu trừ bao gồm cả hàng hoá mua vào và chưa xác định được hàng hoá dịch vụ chịu thuế GTGT
            ChiTieu39 = ChiTieu25 + ChiTieu36 - ChiTieu37;

            // Xác định nghĩa vụ thuế GTGT phải nộp NSNN hoặc giá trị tiền thuế GTGT đề nghị hoàn
            // = [39] - [23] - [11]
            ChiTieu40 = ChiTieu39 - ChiTieu23 - ChiTieu11;

            // [41] = -[40]
            ChiTieu41 = -ChiTieu40;

            //-------------------------------------------------
            // [40] < 0 thì [40] = 0

            bool hasPositiveNghiaVuThue = ChiTieu40 < 0;

            //-------------------------------------------------
            // [41] < 0 thì [41] = 0
            Boolean hasNegativeNghiaVuThue = ChiTieu41 < 0;

            // hasPositiveNghiaVuThue is true when ChiTieu40 is negative. Both flags are taken from
            // the values before either one is zeroed, and since ChiTieu41 is the negation of
            // ChiTieu40, at most one of them is cleared. For example, ChiTieu39 = 500, ChiTieu23 =
            // 300 and ChiTieu11 = 100 give ChiTieu40 = 100 and ChiTieu41 = -100, so ChiTieu41
            // becomes 0 and ChiTieu40 stays 100.
            if (hasPositiveNghiaVuThue)
            {
                ChiTieu40 = 0;
            }

            if (hasNegativeNghiaVuThue)
            {
                // When ChiTieu40 comes out as exactly 0, both flags are false and both values stay
                // 0.
                ChiTieu41 = 0;
            }

            //-------------------------------------------------
            //[43] Số thuế còn được khấu trừ kỳ này chuyển sang kỳ sau
            //[43] = [41] - [42]

            ChiTieu43 = ChiTieu41 - ChiTieu42;

        }
        #endregion
    }
}
