/*
 * Saves a voucher held in a DataRow to the ChungTu table, and deletes it along with the rows that
 * hang off it. The constructor binds the row and its owning DanhSachChungTu, and fills defaults
 * when the row has no ChungTuID yet. Each wrapper without a SqlCommand opens its own connection
 * and transaction, passes an enlisted command to the matching SqlCommand overload, and commits. A
 * SqlException rolls back and is rethrown as a CustomException. Insert and update build their SQL
 * from every column of the row's table. A caller that already holds a transaction can call the
 * SqlCommand overloads directly, so several saves or deletes commit together.
 */
namespace Vouchers
{
	using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Diagnostics;
    using GeneralLibs;

    public partial class ChungTu
    {
        /// <summary>
        /// Keeps the row and its owning list, and always creates the three child lists empty. The
        /// defaults below are applied only when ChungTuID is DBNull, which marks a row not yet
        /// stored. A row loaded with an ID keeps its values unchanged.
        /// </summary>
        public ChungTu(DataRow dr, DanhSachChungTu dsChungTu)
        {
			_DataRow = dr;
			_DanhSachChungTu = dsChungTu;
			_DanhSachKhoanMuc = new DanhSachKhoanMucChungTu();
			_DanhSachChungTuPhuThuoc = new DanhSachChungTu();
			_DanhSachChungTuLienQuan = new DanhSachChungTu();
			                                
			try
			{
				if (_DataRow["ChungTuID"] == DBNull.Value)
				{
				    ChungTuID = Guid.Empty;
                    So = "";
                    Ngay = new NullableDate();
                    NgayGhiSo = new NullableDate();
                    ChungTuGocID = Guid.Empty;
                    SoChungTuGoc = "";
                    NgayChungTuGoc = new NullableDate();
                    DoiTuongNghiepVu1ID = Guid.Empty;
                    DoiTuongNghiepVu2ID = Guid.Empty;
                    TenNguoiThucHien = "";
                    DienGiai = "";
                    TienTeID = Guid.Empty;
                    TyGiaThucTe = 0;
                    SoTienNT = 0;
                    SoTienQD = 0;
                    // DinhKhoan and GhiSo start as true. TrueFalse1, IsETC and NoiBo start as
                    // false.
                    DinhKhoan = true;
                    GhiSo = true;
                    Text1 = "";
                    Text2 = "";
                    Value1 = 0;
                    Value2 = 0;
                    Value3 = 0;
                    Value4 = 0;
                    Value5 = 0;
                    Value6 = 0;
                    Value7 = 0;
                    Value8 = 0;
                    Value9 = 0;
                    Value10 = 0;
                    Value11 = 0;
                    Value12 = 0;
                    Value13 = 0;
                    ThueSuat1ID = Guid.Empty;
                    TaiKhoan1ID = Guid.Empty;
                    TaiKhoan2ID = Guid.Empty;
                    TaiKhoan3ID = Guid.Empty;
                    TaiKhoan4ID = Guid.Empty;
                    Kho1ID = Guid.Empty;
                    Kho2ID = Guid.Empty;
                    DangNhapID = Guid.Empty;
                    DangXuatID = Guid.Empty;
                    TrueFalse1 = false;
                    UserID = Guid.Empty;
                    LastEditByUserID = Guid.Empty;
                    State = ChungTuState.Undefined;   
					PhuongThucThanhToanMuaBanHangID = Guid.Empty;
					HoTenBenhNhan = "";
					TuoiBenhNhan = 0;
					DiaChi_DienThoaiBenhNhan = "";
					NguoiGiamHoBenhNhan = "";
					GhiChu = "";
					// The image field starts as a zero-length byte array rather than null.
					AnhHoaDon = new byte[0] {};
					TenAnh = "";
                    IsETC = false;
                    NoiBo = false;
				}	
			}
			catch (Exception ex)
			{
			}
        }

        /// <summary>
        /// Commits only if Insert2DB(cmd) returns without throwing. Only SqlException is caught
        /// here. Any other exception passes straight through the finally block, which closes the
        /// connection.
        /// </summary>
        public virtual void Insert2DB()
        {
            SqlConnection cn = new SqlConnection(LocalSettings.ConnectString);
            SqlTransaction transaction = null;
            try
            {
                cn.Open();
                transaction = cn.BeginTransaction();
				SqlCommand cmd = cn.CreateCommand();
                // SqlClient requires a command on a connection with a pending local transaction to
                // carry that transaction, otherwise executing it throws.
                cmd.Transaction = transaction;
                Insert2DB(cmd);
                transaction.Commit();
            }
            catch (SqlException sqlex)
            {
                try
                {
                    if (transaction != null) transaction.Rollback();
                }
                catch (SqlException ex)
                {
                    if (transaction.Connection != null)
                    {
                        Trace.WriteLine(
                            "An exception of type " + ex.GetType() +
                            " was encountered while attempting to roll back the transaction.");
                    }
                }
                // The caller sees the message from GetSqlExceptionMessage. A failure during
                // rollback is only traced and does not replace that error.
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlex));
            }
            finally
            {
                cn.Close();
            }
        }
        /// <summary>
        /// Runs on the caller's command and transaction. It fills in missing ID, machine and user
        /// values, stamps LastUpdated, then inserts one row built from all the row's columns.
        /// </summary>
        public virtual void Insert2DB(SqlCommand cmd)
        {
            if (Ngay.Date.Hour == 0 && Ngay.Date.Minute == 0)
            {
                Ngay.Date.AddMinutes(1);
            }
            cmd.CommandTimeout = Config.TimeOut;
            // A caller-supplied ID is kept. A generated one stays on ChungTuID after the call, so
            // the caller can read it afterwards.
            if (ChungTuID == Guid.Empty) ChungTuID = CustomGuid.NewSequentialId(); 

			try
			{
                // Any failure while looking up the current machine is swallowed, so the insert
                // goes ahead with whatever MayTinhID already held.
                if (Lists.DanhMucMayTinh.GetCurrent() != null) MayTinhID = Lists.DanhMucMayTinh.GetCurrent().ID;
			}
			catch (Exception err)
			{
			}
			try
			{
				// UserID is filled only when it is empty. If the stored user name and password are
				// both non-empty, the code logs in again first and stores the result as CurUser.
				// Any failure is swallowed, and UserID keeps its previous value.
				if (UserID == Guid.Empty)
				{
                    if (LocalSettings.HeThong.TenTruyCapHienTai != "" && LocalSettings.HeThong.PasswordHienTai != "")
                        CustomSecurity.User.CurUser = CustomSecurity.User.Login(LocalSettings.HeThong.TenTruyCapHienTai, LocalSettings.HeThong.PasswordHienTai);
                    UserID = CustomSecurity.User.CurUser.ID;
				}
			}
			catch (Exception err)
			{
			}

            // Clearing the parameters lets one command be reused across several saves. Parameter
            // names left over from an earlier save would otherwise be added a second time.
            cmd.Parameters.Clear();
			string paramList = "";
            string cols = "";
			try
			{
				// The stamp is written before the column loop, so the new LastUpdated is included
				// in the INSERT.
				DataRow["LastUpdated"] = CommonLib.GetSystemDateTime();				
			}
			catch (Exception ex)
			{
			}

			// Each column gives a bracketed column name and a parameter of the same name, so the
			// row's table must match ChungTu column for column. For example, columns ChungTuID and
			// So give "[ChungTuID], [So], " and "@ChungTuID, @So, ".
			foreach (DataColumn c in DataRow.Table.Columns)
            {
                paramList += "@" + c.ColumnName + ", ";
                cols += "[" + c.ColumnName + "], ";
                
				// Chuyển Guid.Empty := DBNull.Value trước khi lưu
				if (DataRow[c.ColumnName] is Guid && (Guid)DataRow[c.ColumnName] == Guid.Empty)
				{
					// An unset Guid reference is stored as NULL instead of as Guid.Empty.
					cmd.Parameters.AddWithValue(c.ColumnName, DBNull.Value);
				}
				else
				{
					cmd.Parameters.AddWithValue(c.ColumnName, DataRow[c.ColumnName]);
				}
            }            
			
			// Strips the trailing separator. The example above becomes "[ChungTuID], [So]" and
			// "@ChungTuID, @So".
			if (paramList.EndsWith(", ")) paramList = paramList.Substring(0, paramList.Length - 2);
            if (cols.EndsWith(", ")) cols = cols.Substring(0, cols.Length - 2);

			// The table name is fixed. Every value reaches the server as a parameter, not as text
			// inside the SQL.
			cmd.CommandText = string.Format("INSERT INTO {0}({1}) VALUES({2})", "ChungTu", cols, paramList);            
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.ExecuteNonQuery();
		}

        /// <summary>
        /// Works like Insert2DB(): one connection and one transaction around Update2DB(cmd), with
        /// SqlException rolled back and rethrown as CustomException.
        /// </summary>
        public virtual void Update2DB()
        {
            SqlConnection cn = new SqlConnection(LocalSettings.ConnectString);
            SqlTransaction transaction = null;
            try
            {
                cn.Open();
                transaction = cn.BeginTransaction();
                SqlCommand cmd = cn.CreateCommand();
                cmd.Transaction = transaction;                
                Update2DB(cmd);
                transaction.Commit();
            }
            catch (SqlException sqlex)
            {
                try
                {
                    if (transaction != null) transaction.Rollback();
                }
                catch (SqlException ex)
                {
                    if (transaction.Connection != null)
                    {
                        Trace.WriteLine(
                            "An exception of type " + ex.GetType() +
                            " was encountered while attempting to roll back the transaction.");
                    }
                }
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlex));
            }
            finally
            {
                cn.Close();
            }
        }

        /// <summary>
        /// Cập nhật hệ thống và nhận biết trên Command
        /// </summary>
        public virtual void Update2DB(SqlCommand cmd)
        {                        
            if (Ngay.Date.Hour == 0 && Ngay.Date.Minute == 0)
            {
                Ngay.Date.AddMinutes(1);
            }
            
			try
			{
				// Fills an empty UserID in the same way the insert does, and also swallows any
				// failure.
				if (UserID == Guid.Empty)
				{
                    if (LocalSettings.HeThong.TenTruyCapHienTai != "" && LocalSettings.HeThong.PasswordHienTai != "")
                        CustomSecurity.User.CurUser = CustomSecurity.User.Login(LocalSettings.HeThong.TenTruyCapHienTai, LocalSettings.HeThong.PasswordHienTai);
                    UserID = CustomSecurity.User.CurUser.ID;
				}
			}
			catch (Exception err)
			{
			}

            cmd.CommandTimeout = Config.TimeOut;

            // Clearing the parameters lets the caller reuse one command across several updates.
            cmd.Parameters.Clear();
            string paramList = "";
			try
			{
				// Stamping LastUpdated before the loop puts the new time into the SET list.
				DataRow["LastUpdated"] = CommonLib.GetSystemDateTime();				
			}
			catch (Exception ex)
			{
			}
            // ChungTuID is left out of SET and used only in WHERE, so the key never changes. For
            // example, columns ChungTuID, So and Ngay give "So = @So, Ngay = @Ngay, ", which is
            // trimmed to "So = @So, Ngay = @Ngay".
            foreach (DataColumn c in DataRow.Table.Columns)
            {
                if (c.ColumnName != "ChungTuID")
                {	paramList += string.Format("{0} = @{0}, ", c.ColumnName);

					// Chuyển Guid.Empty := DBNull.Value trước khi lưu
                    if (DataRow[c.ColumnName] is Guid && (Guid)DataRow[c.ColumnName] == Guid.Empty)
                    {
                        cmd.Parameters.AddWithValue(c.ColumnName, DBNull.Value);
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue(c.ColumnName, DataRow[c.ColumnName]);
                    }
                }
            }

            if (paramList.EndsWith(", ")) paramList = paramList.Substring(0, paramList.Length -2);

				// The key parameter is added as is, without the Guid.Empty-to-DBNull mapping used
				// for the other columns.
				cmd.Parameters.AddWithValue("ChungTuID", DataRow["ChungTuID"]);
				cmd.CommandText = string.Format("UPDATE {0} SET {1} WHERE ChungTuID = @ChungTuID", "ChungTu", paramList);
				cmd.CommandType = System.Data.CommandType.Text;
				cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Like Update2DB(cmd), but it does not fill UserID and does not stamp LastUpdated.
        /// LastUpdated is also left out of the SET list, so the stored value stays as it was.
        /// </summary>
        public virtual void Update2DBReSave(SqlCommand cmd)
        {                        
            if (Ngay.Date.Hour == 0 && Ngay.Date.Minute == 0)
            {
                Ngay.Date.AddMinutes(1);
            }            

            cmd.CommandTimeout = Config.TimeOut;

            cmd.Parameters.Clear();
            string paramList = "";
            foreach (DataColumn c in DataRow.Table.Columns)
            {
                // Leaving out LastUpdated here is what keeps the stored timestamp intact. Adding
                // it back would overwrite the stored value with the in-memory one.
                if (c.ColumnName != "ChungTuID" && c.ColumnName != "LastUpdated")
                {
                    paramList += string.Format("{0} = @{0}, ", c.ColumnName);

                    // Chuyển Guid.Empty := DBNull.Value trước khi lưu
                    if (DataRow[c.ColumnName] is Guid && (Guid)DataRow[c.ColumnName] == Guid.Empty)
                    {
                        cmd.Parameters.AddWithValue(c.ColumnName, DBNull.Value);
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue(c.ColumnName, DataRow[c.ColumnName]);
                    }
                }
            }

            if (paramList.EndsWith(", ")) paramList = paramList.Substring(0, paramList.Length - 2);

            cmd.Parameters.AddWithValue("ChungTuID", DataRow["ChungTuID"]);
            cmd.CommandText = string.Format("UPDATE {0} SET {1} WHERE ChungTuID = @ChungTuID", "ChungTu", paramList);
            cmd.CommandType = System.Data.CommandType.Text;
            cmd.ExecuteNonQuery();
        }

		/// <summary>
		/// Catches SqlException and all other exceptions, and rolls back in both cases. It sets a
		/// 600-second timeout, which the overload's own code does not change.
		/// </summary>
		public void DeleteFromDB()
		{
            SqlConnection cn = new SqlConnection(LocalSettings.ConnectString);
            SqlTransaction transaction = null;
            try
            {
                cn.Open();
                transaction = cn.BeginTransaction();
                SqlCommand cmd = cn.CreateCommand();
                cmd.CommandTimeout = 600;
                cmd.Transaction = transaction;
                DeleteFromDB(cmd);
                transaction.Commit();
            }
            catch (SqlException sqlex)
            {
                try
                {
                    if (transaction != null) transaction.Rollback();
                }
                catch (SqlException ex)
                {
                    if (transaction.Connection != null)
                    {
                        Trace.WriteLine(
                            "An exception of type " + ex.GetType() +
                            " was encountered while attempting to roll back the transaction.");
                    }
                }
                // A SQL failure leaves this method as a CustomException built from the database
                // message.
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlex));
            }
            catch (Exception ex)
            {
                try
                {
                    if (transaction != null) transaction.Rollback();
                }
                catch (SqlException exrb)
                {
                    if (transaction.Connection != null)
                    {
                        Trace.WriteLine(
                            "An exception of type " + exrb.GetType() +
                            " was encountered while attempting to roll back the transaction.");
                    }
                }
                // A CustomException is rethrown as is. Any other exception is replaced by a plain
                // Exception that keeps only the message.
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
            finally
            {
                cn.Close();
            }            
		}
        /// <summary>
        /// Deletes in order: the usage log entry, the ButToan rows, the line items, the vouchers
        /// whose ChungTuGocID is this one, then this voucher.
        /// </summary>
        public virtual void DeleteFromDB(SqlCommand cmd)
        {
            // The log text is the voucher type's Ten followed by So. The type lookup runs before
            // any delete statement.
            Lists.NhatKySuDung.Insert2DB("Xóa", ChungTuID, Lists.DanhMucLoaiChungTu.Instance.GetByID(LoaiChungTuID).Ten + " " + So);
            Lists.ButToan.DeleteFromDB(cmd, ChungTuID); 
            // Line items are deleted first, while the subquery can still reach the dependent
            // vouchers through ChungTuGocID. Deleting those vouchers first would leave their line
            // items out of the match.
            cmd.CommandText = string.Format("DELETE FROM KhoanMucChungTu \nWHERE ChungTuID IN ( \n   SELECT ChungTuID FROM ChungTu  \n   WHERE ChungTuID = '{0}' OR ChungTuGocID = '{0}' )", ChungTuID);
            cmd.ExecuteNonQuery();
            // Removes vouchers created from this one. Only one level is removed: rows that point
            // to those dependents are not matched.
            cmd.CommandText = string.Format("DELETE FROM ChungTu WHERE ChungTuGocID = '{0}'", ChungTuID);
            cmd.ExecuteNonQuery();
            cmd.CommandText = string.Format("DELETE FROM ChungTu WHERE ChungTuID = '{0}'", ChungTuID);
            cmd.ExecuteNonQuery();          
            // The in-memory list is updated inside the overload, before the wrapper commits. If a
            // statement throws, the object stays in the list.
            _DanhSachChungTu.Remove(this);
        }

        /// <summary>
        /// Same wrapper as DeleteFromDB(), but the rows deleted belong to the voucher passed in,
        /// not to this one.
        /// </summary>
        public void DeleteFromDB(ChungTu chungTu)
        {
            SqlConnection cn = new SqlConnection(LocalSettings.ConnectString);
            SqlTransaction transaction = null;
            try
            {
                cn.Open();
                transaction = cn.BeginTransaction();
                SqlCommand cmd = cn.CreateCommand();
                cmd.CommandTimeout = 600;
                cmd.Transaction = transaction;
                DeleteFromDB(cmd,chungTu);
                transaction.Commit();
            }
            catch (SqlException sqlex)
            {
                try
                {
                    if (transaction != null) transaction.Rollback();
                }
                catch (SqlException ex)
                {
                    if (transaction.Connection != null)
                    {
                        Trace.WriteLine(
                            "An exception of type " + ex.GetType() +
                            " was encountered while attempting to roll back the transaction.");
                    }
                }
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlex));
            }
            catch (Exception ex)
            {
                try
                {
                    if (transaction != null) transaction.Rollback();
                }
                catch (SqlException exrb)
                {
                    if (transaction.Connection != null)
                    {
                        Trace.WriteLine(
                            "An exception of type " + exrb.GetType() +
                            " was encountered while attempting to roll back the transaction.");
                    }
                }
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
            finally
            {
                cn.Close();
            }
        }

        /// <summary>
        /// Every delete statement targets chungTu.ChungTuID. The log text uses chungTu's type name
        /// but this voucher's So plus a fixed suffix. The entry removed from _DanhSachChungTu is
        /// this instance.
        /// </summary>
        public virtual void DeleteFromDB(SqlCommand cmd,ChungTu chungTu)
        {
            Lists.NhatKySuDung.Insert2DB("Xóa", chungTu.ChungTuID, Lists.DanhMucLoaiChungTu.Instance.GetByID(chungTu.LoaiChungTuID).Ten + " " + So + "-phiếu phụ thuộc trắng");
            Lists.ButToan.DeleteFromDB(cmd, chungTu.ChungTuID);
            // Line items go before any ChungTu rows, for the same subquery reason as in
            // DeleteFromDB(cmd).
            cmd.CommandText = string.Format("DELETE FROM KhoanMucChungTu \nWHERE ChungTuID IN ( \n   SELECT ChungTuID FROM ChungTu  \n   WHERE ChungTuID = '{0}' OR ChungTuGocID = '{0}' )", chungTu.ChungTuID);
            cmd.ExecuteNonQuery();
            cmd.CommandText = string.Format("DELETE FROM ChungTu WHERE ChungTuGocID = '{0}'", chungTu.ChungTuID);
            cmd.ExecuteNonQuery();
            cmd.CommandText = string.Format("DELETE FROM ChungTu WHERE ChungTuID = '{0}'", chungTu.ChungTuID);
            cmd.ExecuteNonQuery();
            _DanhSachChungTu.Remove(this);
        }

        /// <summary>
        /// Unlike DeleteFromDB(), no timeout is set here, and the overload sets none either. Unless
        /// ButToan.DeleteFromDB sets one, the command runs with SqlCommand's default of 30 seconds.
        /// </summary>
        public void DeleteFromDB(bool logNhatKySuDung)
        {
            SqlConnection cn = new SqlConnection(LocalSettings.ConnectString);
            SqlTransaction transaction = null;
            try
            {
                cn.Open();
                transaction = cn.BeginTransaction();
                SqlCommand cmd = cn.CreateCommand();
                cmd.Transaction = transaction;
                // A false flag lets a caller delete without writing a usage log entry.
                DeleteFromDB(cmd, logNhatKySuDung);
                transaction.Commit();
            }
            catch (SqlException sqlex)
            {
                try
                {
                    if (transaction != null) transaction.Rollback();
                }
                catch (SqlException ex)
                {
                    if (transaction.Connection != null)
                    {
                        Trace.WriteLine(
                            "An exception of type " + ex.GetType() +
                            " was encountered while attempting to roll back the transaction.");
                    }
                }
                throw new CustomException(CustomException.GetSqlExceptionMessage(sqlex));
            }
            catch (Exception ex)
            {
                try
                {
                    if (transaction != null) transaction.Rollback();
                }
                catch (SqlException exrb)
                {
                    if (transaction.Connection != null)
                    {
                        Trace.WriteLine(
                            "An exception of type " + exrb.GetType() +
                            " was encountered while attempting to roll back the transaction.");
                    }
                }
                if (ex is CustomException) throw ex;
                else throw new Exception(ex.Message);
            }
            finally
            {
                cn.Close();
            }
        }

        /// <summary>
        /// Does the same work as DeleteFromDB(cmd), except that the usage log entry is written only
        /// when logNhatKySuDung is true.
        /// </summary>
        public virtual void DeleteFromDB(SqlCommand cmd, bool logNhatKySuDung)
        {
            if (logNhatKySuDung) Lists.NhatKySuDung.Insert2DB("Xóa", ChungTuID, Lists.DanhMucLoaiChungTu.Instance.GetByID(LoaiChungTuID).Ten + " " + So);
            Lists.ButToan.DeleteFromDB(cmd, ChungTuID);
            // This runs before the ChungTu deletes, because the subquery needs the dependent
            // voucher rows to still exist.
            cmd.CommandText = string.Format("DELETE FROM KhoanMucChungTu \nWHERE ChungTuID IN ( \n   SELECT ChungTuID FROM ChungTu  \n   WHERE ChungTuID = '{0}' OR ChungTuGocID = '{0}' )", ChungTuID);
            cmd.ExecuteNonQuery();
            cmd.CommandText = string.Format("DELETE FROM ChungTu WHERE ChungTuGocID = '{0}'", ChungTuID);
            cmd.ExecuteNonQuery();
            cmd.CommandText = string.Format("DELETE FROM ChungTu WHERE ChungTuID = '{0}'", ChungTuID);
            cmd.ExecuteNonQuery();
            // The object leaves the owning list only after all three delete statements have run.
            _DanhSachChungTu.Remove(this);
        }
    }
}
