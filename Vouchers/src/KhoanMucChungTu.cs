/*
 * Wraps one DataRow of the KhoanMucChungTu table and exposes its columns as typed properties, each
 * reading NULL as Guid.Empty, 0, false, null or an empty string depending on its type. Setters
 * write straight into the row, so wrappers over the same row see each other's changes. Saving goes
 * through InsertOrUpdate2DB, which asks the database whether the ID exists and then runs Insert2DB
 * or Update2DB; both build their SQL from every column of the row's table and send empty Guids as
 * NULL. Other methods write Value2 and Value3 by ID on a caller's command.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using GeneralLibs;
using Lists;
namespace Vouchers
{	
	 public class KhoanMucChungTu
     {
        #region Members Definition

        /// <summary>
        /// Every property reads and writes this row, so it must be set and its table must hold each
        /// column a property touches, or the DataRow indexer throws.
        /// </summary>
        protected DataRow _DataRow = null;

		public DataRow DataRow 
		{
			get { return this._DataRow; }
			set { this._DataRow = value; }
		}
		public Guid  KhoanMucChungTuID	
		{
			// Casts only when the stored value is a Guid, so NULL reads as Guid.Empty; Insert2DB
			// treats Empty as an ID not yet assigned.
			get { if (_DataRow["KhoanMucChungTuID"]	 is Guid) return (Guid)_DataRow["KhoanMucChungTuID"];	else return Guid.Empty;  }
			set { _DataRow["KhoanMucChungTuID"]	 = value; }
		}
        public Guid ChungTuID
        {
            get { if (_DataRow["ChungTuID"] is Guid) return (Guid)_DataRow["ChungTuID"]; else return Guid.Empty; }
            set { _DataRow["ChungTuID"] = value; }
        }
        public Guid ChungTuLienQuanID
        {
            // Tests for DBNull rather than for Guid; a NULL reads as Guid.Empty.
            get { if (DataRow["ChungTuLienQuanID"] is DBNull)return Guid.Empty; else return (Guid)DataRow["ChungTuLienQuanID"]; }
            set { DataRow["ChungTuLienQuanID"] = value; }
        }
        public Guid KhoanMucChungTuGocID
        {
            get { if (_DataRow["KhoanMucChungTuGocID"] is Guid) return (Guid)_DataRow["KhoanMucChungTuGocID"]; else return Guid.Empty; }
            set { _DataRow["KhoanMucChungTuGocID"] = value; }
        }
        public string Text1
        {
            // NULL reads as null for the Text columns, while CachDung, SoLo and SoDangKy read NULL
            // as an empty string.
            get { if (_DataRow["Text1"] is DBNull)return null; else return (string)_DataRow["Text1"]; }
            set { _DataRow["Text1"] = value; }
        }
        public string Text2
        {
            get { if (_DataRow["Text2"] is DBNull)return null; else return (string)_DataRow["Text2"]; }
            set { _DataRow["Text2"] = value; }
        }
        public string Text3
        {
            get { if (_DataRow["Text3"] is DBNull)return null; else return (string)_DataRow["Text3"]; }
            set { _DataRow["Text3"] = value; }
        }
        public string Text4
        {
            get { if (_DataRow["Text4"] is DBNull)return null; else return (string)_DataRow["Text4"]; }
            set { _DataRow["Text4"] = value; }
        }
        public string Text5
        {
            get { if (_DataRow["Text5"] is DBNull)return null; else return (string)_DataRow["Text5"]; }
            set { _DataRow["Text5"] = value; }
        }
        public decimal Value1
        {
            // Any non-decimal value, DBNull included, reads as 0, so a NULL and a stored 0 look
            // alike through these getters; code that must tell them apart has to test the DataRow
            // itself.
            get { if (_DataRow["Value1"] is decimal)return (decimal)_DataRow["Value1"]; else return 0; }
            set { _DataRow["Value1"] = value; }
        }
        public decimal Value2
        {
            get { if (_DataRow["Value2"] is decimal)return (decimal)_DataRow["Value2"]; else return 0; }
            set { _DataRow["Value2"] = value; }
        }
        public decimal Value3
        {
            get { if (_DataRow["Value3"] is decimal)return (decimal)_DataRow["Value3"]; else return 0; }
            set { _DataRow["Value3"] = value; }
        }
        public decimal Value4
        {
            get { if (_DataRow["Value4"] is decimal)return (decimal)_DataRow["Value4"]; else return 0; }
            set { _DataRow["Value4"] = value; }
        }
        public decimal Value5
        {
            get { if (_DataRow["Value5"] is decimal)return (decimal)_DataRow["Value5"]; else return 0; }
            set { _DataRow["Value5"] = value; }
        }
        public decimal Value6
        {
            get { if (_DataRow["Value6"] is decimal)return (decimal)_DataRow["Value6"]; else return 0; }
            set { _DataRow["Value6"] = value; }
        }
        public decimal Value7
        {
            get { if (_DataRow["Value7"] is decimal)return (decimal)_DataRow["Value7"]; else return 0; }
            set { _DataRow["Value7"] = value; }
        }
        public decimal Value8
        {
            get { if (_DataRow["Value8"] is decimal)return (decimal)_DataRow["Value8"]; else return 0; }
            set { _DataRow["Value8"] = value; }
        }
        public decimal Value9
        {
            get { if (_DataRow["Value9"] is decimal)return (decimal)_DataRow["Value9"]; else return 0; }
            set { _DataRow["Value9"] = value; }
        }
        public decimal Value10
        {
            get { if (_DataRow["Value10"] is decimal)return (decimal)_DataRow["Value10"]; else return 0; }
            set { _DataRow["Value10"] = value; }
        }
        public decimal Value11
        {
            get { if (_DataRow["Value11"] is decimal)return (decimal)_DataRow["Value11"]; else return 0; }
            set { _DataRow["Value11"] = value; }
        }
        public decimal Value12
        {
            get { if (_DataRow["Value12"] is decimal)return (decimal)_DataRow["Value12"]; else return 0; }
            set { _DataRow["Value12"] = value; }
        }
        public decimal Value13
        {
            get { if (_DataRow["Value13"] is decimal)return (decimal)_DataRow["Value13"]; else return 0; }
            set { _DataRow["Value13"] = value; }
        }

        public NullableDate DateTime1
        {
            // NULL becomes an empty NullableDate; otherwise the stored DateTime is wrapped.
            get { if (_DataRow["DateTime1"] is System.DBNull) return new NullableDate(); else return new NullableDate((DateTime)DataRow["DateTime1"]); }
            set { _DataRow["DateTime1"] = value.Date; }
        }
        public NullableDate DateExpire
        {
            get { if (_DataRow["DateExpire"] is System.DBNull) return new NullableDate(); else return new NullableDate((DateTime)DataRow["DateExpire"]); }
            set { _DataRow["DateExpire"] = value.Date; }
        }

        public bool TrueFalse1
        {
            // A non-bool value, NULL included, reads as false; the save methods set this to true
            // after writing the row.
            get { if (_DataRow["TrueFalse1"] is bool)return (bool)_DataRow["TrueFalse1"]; else return false; }
            set { _DataRow["TrueFalse1"] = value; }
        }

        public Guid TaiKhoan1ID
        {
            get { if (_DataRow["TaiKhoan1ID"] is Guid) return (Guid)_DataRow["TaiKhoan1ID"]; else return Guid.Empty; }
            set { _DataRow["TaiKhoan1ID"] = value; }
        }
        public Guid TaiKhoan2ID
        {
            get { if (_DataRow["TaiKhoan2ID"] is Guid) return (Guid)_DataRow["TaiKhoan2ID"]; else return Guid.Empty; }
            set { _DataRow["TaiKhoan2ID"] = value; }
        }
        public Guid TaiKhoan3ID
        {
            get { if (_DataRow["TaiKhoan3ID"] is Guid) return (Guid)_DataRow["TaiKhoan3ID"]; else return Guid.Empty; }
            set { _DataRow["TaiKhoan3ID"] = value; }
        }
        public Guid TaiKhoan4ID
        {
            get { if (_DataRow["TaiKhoan4ID"] is Guid) return (Guid)_DataRow["TaiKhoan4ID"]; else return Guid.Empty; }
            set { _DataRow["TaiKhoan4ID"] = value; }
        }
        public Guid TaiKhoan5ID
        {
            get { if (_DataRow["TaiKhoan5ID"] is Guid) return (Guid)_DataRow["TaiKhoan5ID"]; else return Guid.Empty; }
            set { _DataRow["TaiKhoan5ID"] = value; }
        }
        public Guid VatTuHangHoa1ID
        {
            get { if (_DataRow["VatTuHangHoa1ID"] is Guid) return (Guid)_DataRow["VatTuHangHoa1ID"]; else return Guid.Empty; }
            set { _DataRow["VatTuHangHoa1ID"] = value; }
        }
        public Guid Kho1ID
        {
            get { if (_DataRow["Kho1ID"] is Guid) return (Guid)_DataRow["Kho1ID"]; else return Guid.Empty; }
            set { _DataRow["Kho1ID"] = value; }
        }
        public Guid YeuToChiPhi1ID
        {
            get { if (_DataRow["YeuToChiPhi1ID"] is Guid) return (Guid)_DataRow["YeuToChiPhi1ID"]; else return Guid.Empty; }
            set { _DataRow["YeuToChiPhi1ID"] = value; }
        }
        public Guid VuViec1ID
        {
            get { if (_DataRow["VuViec1ID"] is Guid) return (Guid)_DataRow["VuViec1ID"]; else return Guid.Empty; }
            set { _DataRow["VuViec1ID"] = value; }
        }
        public Guid TaiSanCoDinh1ID
        {
            // A null TaiSanCoDinh1ID reads as Guid.Empty, like the other Guid getters.
            get { if (_DataRow["TaiSanCoDinh1ID"] is Guid) return (Guid)_DataRow["TaiSanCoDinh1ID"]; else return Guid.Empty; }
            set { _DataRow["TaiSanCoDinh1ID"] = value; }
        }

        public Guid ThueSuat1ID
        {
            get { if (_DataRow["ThueSuat1ID"] is Guid) return (Guid)_DataRow["ThueSuat1ID"]; else return Guid.Empty; }
            set { _DataRow["ThueSuat1ID"] = value; }
        }

        public Guid ChuongTrinhKhuyenMaiID
        {
            get { if (_DataRow["ChuongTrinhKhuyenMaiID"] is Guid) return (Guid)_DataRow["ChuongTrinhKhuyenMaiID"]; else return Guid.Empty; }
            set { _DataRow["ChuongTrinhKhuyenMaiID"] = value; }
        }

        public int ThuTuKhoanMucTrongChungTu
        {
            // A non-int value, NULL included, reads as 0.
            get { if (_DataRow["ThuTuKhoanMucTrongChungTu"] is int)return (int)_DataRow["ThuTuKhoanMucTrongChungTu"]; else return 0; }
            set { _DataRow["ThuTuKhoanMucTrongChungTu"] = value; }
        }

        public string CachDung
        {
            // NULL reads as an empty string, never null.
            get { if (_DataRow["CachDung"] is DBNull)return ""; else return (string)_DataRow["CachDung"]; }
            set { _DataRow["CachDung"] = value; }
        }
        public string SoLo
        {
            get { if (_DataRow["SoLo"] is DBNull)return ""; else return (string)_DataRow["SoLo"]; }
            set { _DataRow["SoLo"] = value; }
        }
        public string SoDangKy
        {
            get { if (_DataRow["SoDangKy"] is DBNull)return ""; else return (string)_DataRow["SoDangKy"]; }
            set { _DataRow["SoDangKy"] = value; }
        }
        #endregion

        /// <summary>
        /// Column names of the KhoanMucChungTu table, for filters written against the lines'
        /// DataTable (DataTable.Select).
        /// </summary>
        public static class _
        {
            public const string VatTuHangHoa1ID = "VatTuHangHoa1ID";
            public const string ChungTuLienQuanID = "ChungTuLienQuanID";
        }

        /// <summary>
        /// Keeps the row reference, not a copy; a row from NewRow gives an unsaved item that
        /// InsertOrUpdate2DB will insert.
        /// </summary>
        public KhoanMucChungTu(DataRow dr)
		{
			_DataRow = dr;
		}

        /// <summary>
        /// Reuses the caller's command, and so its connection and transaction, replacing its text
        /// and parameters. Returns null when no row has the ID; the row found sits in a private
        /// DataTable built from the query's columns.
        /// </summary>
        public static KhoanMucChungTu LoadByID(SqlCommand cmd, Guid khoanMucChungTuID)
        {
            try
            {
                cmd.CommandText = "SELECT * FROM KhoanMucChungTu WHERE KhoanMucChungTuID  = @KhoanMucChungTuID";
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("KhoanMucChungTuID", khoanMucChungTuID);
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                DataTable dt = new DataTable();
                da.Fill(dt);
                KhoanMucChungTu kmct = null;
                if (dt.Rows.Count > 0)
                    kmct = new KhoanMucChungTu(dt.Rows[0]);
                return kmct;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Opens its own connection and transaction around InsertOrUpdate2DB(cmd) and commits only
        /// if that call returns; on any error it rolls back and throws a CustomException holding
        /// the full exception text.
        /// </summary>
        public virtual void InsertOrUpdate2DB()
        {
            SqlConnection cn = new SqlConnection(LocalSettings.ConnectString);
            SqlTransaction tran = null;
            try
            {
                cn.Open();
                tran = cn.BeginTransaction();
                SqlCommand cmd = cn.CreateCommand();
                cmd.Transaction = tran;
                InsertOrUpdate2DB(cmd);
                tran.Commit();
            }
            catch (System.Exception ex)
            {
                try
                {
                    // tran is still null when Open or BeginTransaction failed, and then there is
                    // nothing to roll back.
                    if (tran != null) tran.Rollback();
                }
                catch (SqlException exRollback)
                {
                    // The transaction's Connection is null once the transaction has already
                    // completed; a rollback failure in that case is ignored and the original error
                    // is reported.
                    if (tran.Connection != null)
                    {
                        throw new CustomException("An exception of type " + exRollback.GetType() +
                            " was encountered while attempting to roll back the transaction.");
                    }
                }
                throw new CustomException("Lỗi khi Insert Chứng từ vào CSDL " + ex.ToString());
            }
            finally
            {
                cn.Close();
            }
        }

        /// <summary>
        /// Chooses insert or update by asking the database whether this ID exists; Filter opens its
        /// own connection, so that check runs outside cmd's transaction.
        /// </summary>
        public void InsertOrUpdate2DB(SqlCommand cmd)
        {
            try
            {
                // An item whose ID is still Guid.Empty finds no row and goes to Insert2DB, which
                // assigns it a new ID.
                KhoanMucChungTu kmct = DanhMucKhoanMucChungTu.Filter(String.Format("KhoanMucChungTuID = '{0}'", KhoanMucChungTuID));
                if (kmct == null)
                {
                    Insert2DB(cmd);
                }
                else
                {
                    Update2DB(cmd);
                }
                // AcceptChanges marks the row Unchanged, so its table no longer counts it as added
                // or modified.
                DataRow.AcceptChanges();
                TrueFalse1 = true;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
        }
        public virtual void Insert2DB(SqlCommand cmd)
        {
            try
            {
                // A new sequential Guid is assigned only when none is set, so callers may supply
                // their own ID.
                if (KhoanMucChungTuID == Guid.Empty) KhoanMucChungTuID = CustomGuid.NewSequentialId(); 
                
                cmd.Parameters.Clear();
                string angCols = "", angVals = "";

                // LastUpdated is stamped when the table has that column; any error, such as the
                // column being absent, is swallowed so the insert still proceeds.
                try
                {
                    DataRow["LastUpdated"] = CommonLib.GetSystemDateTime();
                }
                catch (Exception ex) { }

                // Every column of the row's table becomes both an insert column and a parameter of
                // the same name, so the DataTable's columns must match the database table's.
                foreach (DataColumn col in DataRow.Table.Columns)
                {
                    angCols += "@" + col.ColumnName + ", ";
                    angVals += "[" + col.ColumnName + "], ";
                    // Empty Guids are sent as NULL, so unset reference columns are stored as NULL.
                    if (DataRow[col.ColumnName] is Guid && (Guid)DataRow[col.ColumnName] == Guid.Empty)
                    {

                        cmd.Parameters.AddWithValue(col.ColumnName, DBNull.Value);
                    }
                    else
                    {
                        if (col.ColumnName == "Value3" || col.ColumnName == "Value5")
                        {
                            // Value3 and Value5 pass through CommonLib.ConvertToDecimal; every
                            // other column is sent as stored in the row.
                            cmd.Parameters.AddWithValue(col.ColumnName, CommonLib.ConvertToDecimal(DataRow[col.ColumnName]));
                        }
                        else
                            cmd.Parameters.AddWithValue(col.ColumnName, DataRow[col.ColumnName]);
                    }

                   
                }
                // Trims the trailing separator: "@A, @B, " becomes "@A, @B".
                if (angCols.EndsWith(", ")) angCols = angCols.Substring(0, angCols.Length - 2);
                if (angVals.EndsWith(", ")) angVals = angVals.Substring(0, angVals.Length - 2);
                // angVals holds the bracketed column names and fills the column list, while
                // angCols holds the @-names and fills VALUES.
                cmd.CommandText = String.Format("INSERT INTO {0}({1}) VALUES({2})", "KhoanMucChungTu", angVals, angCols);
                cmd.CommandType = CommandType.Text;
                cmd.ExecuteNonQuery();
                TrueFalse1 = true; 
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception("Lỗi tại Insert2DB KhoanMucChungTu(SqlCommand cmd)" + ex.Message);
            }
        }

        /// <summary>
        /// Writes the row's columns back by KhoanMucChungTuID, with the same NULL and decimal rules
        /// as Insert2DB; the ID must already be set.
        /// </summary>
        public virtual void Update2DB(SqlCommand cmd)
        {
            try
            {             
                cmd.Parameters.Clear();
                string angStr = "";

                try
                {
                    DataRow["LastUpdated"] = CommonLib.GetSystemDateTime();
                }
                catch (Exception ex) { }

                foreach (DataColumn col in DataRow.Table.Columns)
                {
                    if (col.ColumnName != DataRow.Table.TableName + "KhoanMucChungTuID")
                    {
                        angStr += String.Format("{0} = @{0}, ", col.ColumnName);
                        if (DataRow[col.ColumnName] is Guid && (Guid)DataRow[col.ColumnName] == Guid.Empty)
                        {

                            cmd.Parameters.AddWithValue(col.ColumnName, DBNull.Value);
                        }
                        else
                        {
                            if (col.ColumnName == "Value3" || col.ColumnName == "Value5")
                            {
                                cmd.Parameters.AddWithValue(col.ColumnName, CommonLib.ConvertToDecimal(DataRow[col.ColumnName]));
                            }
                            else
                                cmd.Parameters.AddWithValue(col.ColumnName, DataRow[col.ColumnName]);
                        }

                       
                    }
                }
                if (angStr.EndsWith(", ")) angStr = angStr.Substring(0, angStr.Length - 2);
                // Adds the key parameter only if the loop didn't, so the WHERE clause has
                // @KhoanMucChungTuID without a duplicate parameter name.
                if (!cmd.Parameters.Contains("KhoanMucChungTuID"))
                    cmd.Parameters.AddWithValue("KhoanMucChungTuID", DataRow["KhoanMucChungTuID"]);
                cmd.CommandText = String.Format("UPDATE {0} SET {1} WHERE KhoanMucChungTuID = @KhoanMucChungTuID",
                    "KhoanMucChungTu", angStr);
                cmd.CommandType = CommandType.Text;
                cmd.ExecuteNonQuery();
                TrueFalse1 = true;
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception("Lỗi tại Update2DB(SqlCommand cmd)" + ex.Message);
            }
        }
        /// <summary>
        /// Writes donGia to Value2 and thanhTienNT to Value3 on this item, then on every item whose
        /// KhoanMucChungTuGocID is this item's ID, all on the caller's command and transaction.
        /// Only the database changes; this object's DataRow keeps its old values.
        /// </summary>
        public void UpdateGiaVon2DB(SqlCommand cmd, decimal donGia, decimal thanhTienNT)
        {
            try
            {
                cmd.CommandText = @"UPDATE KhoanMucChungTu SET Value2 = @Value2, Value3 = @Value3 
WHERE KhoanMucChungTuID = @KhoanMucChungTuID";
                cmd.Parameters.Clear();            
                // Money parameters hold four decimal places, so finer values are rounded on the
                // way in.
                cmd.Parameters.Add(new SqlParameter("Value2", SqlDbType.Money));
                cmd.Parameters["Value2"].Value = donGia;
                cmd.Parameters.Add(new SqlParameter("Value3", SqlDbType.Money));
                cmd.Parameters["Value3"].Value = thanhTienNT;
                cmd.Parameters.Add(new SqlParameter("KhoanMucChungTuID", SqlDbType.UniqueIdentifier));
                cmd.Parameters["KhoanMucChungTuID"].Value = this.KhoanMucChungTuID;
                cmd.CommandType = CommandType.Text;
                cmd.ExecuteNonQuery();

                // The second statement carries the same values to derived items; Clear comes first
                // so the parameters aren't added twice.
                cmd.CommandText = @"UPDATE KhoanMucChungTu SET Value2 = @Value2, Value3 = @Value3 
WHERE KhoanMucChungTuGocID = @KhoanMucChungTuID";

                cmd.Parameters.Clear();
                cmd.Parameters.Add(new SqlParameter("Value2", SqlDbType.Money));
                cmd.Parameters["Value2"].Value = donGia;
                cmd.Parameters.Add(new SqlParameter("Value3", SqlDbType.Money));
                cmd.Parameters["Value3"].Value = thanhTienNT;
                cmd.Parameters.Add(new SqlParameter("KhoanMucChungTuID", SqlDbType.UniqueIdentifier));
                cmd.Parameters["KhoanMucChungTuID"].Value = this.KhoanMucChungTuID;
                cmd.CommandType = CommandType.Text;
                cmd.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// The single-row update of UpdateGiaVon2DB's first statement, for an ID the caller
        /// supplies; AddWithValue infers Decimal parameters instead of Money, and derived items are
        /// left untouched.
        /// </summary>
        public static void UpdateGiaVonPhieuXuat_ByKhoanMucChungTuID(SqlCommand cmd, Guid khoanMucChungTuID, decimal donGiaVon, decimal thanhTienVon)
        {
            try
            {
                cmd.CommandText = @"UPDATE KhoanMucChungTu SET Value2 = @Value2, Value3 = @Value3 
WHERE KhoanMucChungTuID = @KhoanMucChungTuID";
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("KhoanMucChungTuID", khoanMucChungTuID);
                cmd.Parameters.AddWithValue("Value2", donGiaVon);
                cmd.Parameters.AddWithValue("Value3", thanhTienVon);                
                cmd.CommandType = CommandType.Text;
                // No error is raised when no row has the ID; the update just affects zero rows.
                cmd.ExecuteNonQuery();
            }
            catch (SqlException ex)
            {
                throw new CustomException(CustomException.GetSqlExceptionMessage(ex));
            }
            catch (Exception ex)
            {
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
        }
    }
}
