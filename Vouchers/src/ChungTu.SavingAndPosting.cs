/*
 * Saves a voucher (ChungTu) with its line items (KhoanMucChungTu), dependent vouchers and related
 * vouchers to the database, and posts or unposts its journal entries. Each method without a
 * command parameter opens a connection, begins a transaction and binds one SqlCommand to it. It
 * then hands that command to the overload that takes it, so the header, items, recursive dependent
 * saves and related-voucher updates all commit or roll back together. Insert paths first check
 * that the voucher number is unique within its year. Update paths try Insert2DB and fall back to
 * Update2DB when it throws. Posting sets the posted flag and date, saves, then rebuilds entries
 * through DinhKhoanButToan; BoGhiSo clears them again.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;
using System.Diagnostics;
using GeneralLibs;
using CustomSecurity;
using Lists;

namespace Vouchers
{
    /// <summary>
    /// Dùng để thêm chứng từ vào database
    /// Cập nhật ChungTu và KhoanMucChungTu
    /// </summary>
    public partial class ChungTu
    {
        #region InsertAllRelatedInfo2DB
        /// <summary>
        /// Runs the command overload inside its own transaction and commits only if the whole
        /// recursive save returns. A SqlException is turned into a CustomException with text from
        /// CustomException.GetSqlExceptionMessage. Any other CustomException is rethrown as is, and
        /// every other exception is rewrapped in a plain Exception that keeps only its message.
        /// </summary>
        public virtual void InsertAllRelatedInfo2DB(bool thucHienChoChungTuPhuThuocVaLienQuan)
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            // trans starts as null so the catch blocks can tell a failure in Open or
            // BeginTransaction, where there is nothing to roll back, from a failure after the
            // transaction began.
            SqlTransaction trans = null;
            try
            {
                conn.Open();
                trans = conn.BeginTransaction();
                SqlCommand cmd = conn.CreateCommand();
                // SqlClient refuses to run a command on a connection with a pending local
                // transaction unless the command is enlisted in it, so this must be set before the
                // first statement.
                cmd.Transaction = trans;

                InsertAllRelatedInfo2DB(cmd, thucHienChoChungTuPhuThuocVaLienQuan);

                trans.Commit();
            }
            catch (SqlException e)
            {
                try
                {
                    // Rolling back undoes everything written through cmd: the header, line items,
                    // dependent vouchers and related-voucher updates.
                    if (trans != null) trans.Rollback();
                }
                catch (SqlException ex)
                {
                    // If the rollback itself fails while the transaction still has a connection,
                    // that error is thrown instead of the original SQL error. If Connection is
                    // already null, the rollback error is dropped and the original error is thrown
                    // below.
                    if (trans.Connection != null)
                    {
                        throw new CustomException("An exception of type " + ex.GetType() +
                            " was encountered while attempting to roll back the transaction.");
                    }
                }

                throw new CustomException(CustomException.GetSqlExceptionMessage(e));
            }
            catch (Exception e)
            {
                try
                {
                    if (trans != null) trans.Rollback();
                }
                catch (SqlException ex)
                {
                    if (trans.Connection != null)
                    {
                        throw new CustomException("An exception of type " + ex.GetType() +
                            " was encountered while attempting to roll back the transaction.");
                    }
                }
                // CustomException passes through unchanged, so its ExceptionType (for example
                // SoChungTuDaCo from the duplicate check) still reaches the caller.
                if (e is CustomException) throw e;
                else throw new Exception(e.Message);
            }
            finally
            {
                // Runs on every path, including when Open itself failed.
                conn.Close();
            }
        }
        /// <summary>
        /// Phương thức ảo
        /// </summary>
        public virtual void InsertAllRelatedInfo2DB(SqlCommand cmd, bool thucHienChoChungTuPhuThuocVaLienQuan)
        {
            // Stores whose name contains "QUAMEVIA" (compared in upper case) skip the
            // duplicate-number check.
            if (!(DanhMucStore.CurrentStore().Ten.ToUpper().Contains("QUAMEVIA")))
            {
                // Counts other vouchers with the same number in the same calendar year, compared
                // case-insensitively, and excludes this voucher's own ID so re-saving it does not
                // collide with itself. Example: a new "pc001" dated in 2023 conflicts with an
                // existing "PC001" dated in 2023, but not with one dated in 2022. Only the number
                // is a parameter; the year and ID are formatted into the text.
                cmd.CommandText = string.Format("SELECT Count(*) AS NumOfRow FROM ChungTu WHERE UPPER(So) = UPPER(@So) AND DATEPART(YYYY, Ngay) = {0} AND ChungTuID <> '{1}'",
                    Ngay.Date.Year, ChungTuID);
                // cmd is shared by every statement in the transaction, so parameters left over
                // from earlier statements are removed first.
                cmd.Parameters.Clear();
                // The ?? keeps the parameter from holding a null reference, which would leave @So
                // without a value when the command executes.
                cmd.Parameters.AddWithValue("@So", So ?? "");
                // The reader is closed on every branch, including before the throw, because no
                // other statement can run on this connection while it is open.
                SqlDataReader sqlDataReader = cmd.ExecuteReader();
                if (sqlDataReader.Read())
                {
                    // COUNT(*) returns an int, so the direct cast holds.
                    if ((int)sqlDataReader["NumOfRow"] > 0)
                    {
                        sqlDataReader.Close();
                        // Thrown before anything is inserted, so the rollback has no rows of this
                        // voucher to undo.
                        throw new CustomException(string.Format("Đã có chứng từ số {0} cùng năm tài chính tồn tại. Hãy chọn số chứng từ khác", So), ExceptionType.SoChungTuDaCo);
                    }
                    sqlDataReader.Close();
                }
                else sqlDataReader.Close();
            }      
            try
            {
                // When both the current login name and password are non-empty, the user logs in
                // again and User.CurUser is replaced. Otherwise the existing CurUser is used, and
                // its ID is recorded as the voucher's creator.
                if (LocalSettings.HeThong.TenTruyCapHienTai != "" && LocalSettings.HeThong.PasswordHienTai != "")
                    User.CurUser = User.Login(LocalSettings.HeThong.TenTruyCapHienTai, LocalSettings.HeThong.PasswordHienTai);
                UserID = User.CurUser.ID;
                //Xử lý ngày tạo : Ngày tạo - NgàyTạoHiệnTại
                //                 <= 1 giờ => Giữ nguyên
                //                 >  1 giờ => Ngày tạo = ngày tạo hiện tại              
                if (TenAnh != "Bù trừ")
                {
                    // The span is measured from the voucher's date and time, in total hours.
                    var TimeSpan = CommonLib.GetSystemDateTime() - Ngay.Date;
                    // Example: a voucher dated three days before the system time gives about 72
                    // hours, which is more than 1, so Ngay becomes the current system date-time. A
                    // date within the last hour, or one in the future (negative span), is kept.
                    // Vouchers whose TenAnh is "Bù trừ" always keep their date.
                    if (TimeSpan.TotalHours > 1)
                        Ngay = new NullableDate(CommonLib.GetSystemDateTime());
                }                             
            }
            catch (Exception)
            {
                // A failure while logging in, reading CurUser or adjusting the date only shows a
                // message box. The save then continues with UserID and Ngay as they stood at that
                // point.
                MessageBox.Show("Lỗi lấy tên người tạo phiếu");            
            }
            

            // The header goes in before the line items because each item takes its ChungTuID from
            // it. CheckSumUserCreateChungTu then runs against the inserted row inside the same
            // transaction.
            Insert2DB(cmd);
            CheckSumUserCreateChungTu(cmd);

            //Thực hiện insert vào khoản mục chứng từ
            foreach (KhoanMucChungTu khoanMucChungTu in _DanhSachKhoanMuc)
            {
                // Each item receives the parent ID, and its ChungTuLienQuanID is copied from this
                // voucher's ChungTuGocID before it is inserted.
                khoanMucChungTu.ChungTuID = ChungTuID;
                khoanMucChungTu.DataRow["ChungTuLienQuanID"] = DataRow["ChungTuGocID"];
                khoanMucChungTu.Insert2DB(cmd);
            }
            // Runs after every item is inserted, so the total check sees them within the
            // transaction. A failure here propagates and rolls back the whole save.
            CheckSumTongTienChungTu(cmd);
            //Chạy cho chứng từ phụ thuộc nếu tham số thực hiện chứng từ phụ thuộc = true
            if (thucHienChoChungTuPhuThuocVaLienQuan)
            {
                // A dependent with at least one line item is saved recursively with ChungTuGocID
                // pointing to this voucher and the same posted flag. A dependent with no items is
                // deleted instead. Passing the same flag down means dependents of dependents are
                // processed too.
                foreach (ChungTu chungTu in _DanhSachChungTuPhuThuoc)
                {
                    if (chungTu.DanhSachKhoanMuc.Count > 0)
                    {
                        chungTu.ChungTuGocID = ChungTuID;
                        //Ghi số cho chứng từ phụ thuộc
                        chungTu.GhiSo = GhiSo;
                        chungTu.InsertAllRelatedInfo2DB(cmd, thucHienChoChungTuPhuThuocVaLienQuan);
                    }
                    else
                    {
                        chungTu.DeleteFromDB(cmd);
                    }

                }
                // Related vouchers are relinked only after all dependents are written.
                UpdateChungTuLienQuan(cmd);
            }
            // The header row is added to the in-memory list table only when it is absent, so
            // saving the same object twice does not add it twice.
            if (_DanhSachChungTu.DataTable.Rows.IndexOf(_DataRow) < 0)
            {
                _DanhSachChungTu.DataTable.Rows.Add(_DataRow);
            }            
        }
        #endregion
        #region UpdateAllRelatedInfo2DB
        /// <summary>
        /// Same transaction wrapper as the insert version, but it delegates to the update overload.
        /// </summary>
        public virtual void UpdateAllRelatedInfo2DB(bool thucHienChoChungTuPhuThuocVaLienQuan)
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            SqlTransaction trans = null;
            try
            {
                conn.Open();
                trans = conn.BeginTransaction();
                SqlCommand cmd = conn.CreateCommand();
                cmd.Transaction = trans;

                UpdateAllRelatedInfo2DB(cmd, thucHienChoChungTuPhuThuocVaLienQuan);
                trans.Commit();
            }
            catch (SqlException e)
            {
                try
                {
                    if (trans != null) trans.Rollback();
                }
                catch (SqlException ex)
                {
                    if (trans.Connection != null)
                    {
                        throw new CustomException("An exception of type " + ex.GetType() +
                            " was encountered while attempting to roll back the transaction.");
                    }
                }
                throw new CustomException(CustomException.GetSqlExceptionMessage(e));
            }
            catch (Exception e)
            {
                try
                {
                    if (trans != null) trans.Rollback();
                }
                catch (SqlException ex)
                {
                    if (trans.Connection != null)
                    {
                        throw new CustomException("An exception of type " + ex.GetType() +
                            " was encountered while attempting to roll back the transaction.");
                    }
                }
                if (e is CustomException) throw e;
                else throw new Exception(e.Message);
            }
            finally
            {
                conn.Close();
            }
        }
        /// <summary>
        /// No duplicate-number check is made on this path. Insert2DB is tried first, and any
        /// exception from it switches to Update2DB, so one call handles both new and existing
        /// vouchers.
        /// </summary>
        public virtual void UpdateAllRelatedInfo2DB(SqlCommand cmd, bool thucHienChoChungTuPhuThuocVaLienQuan)
        {
            try
            {
                Insert2DB(cmd);
            }
            catch (Exception)
            {
                Update2DB(cmd);
            }         

            //Thực hiện insert vào khoản mục chứng từ
            foreach (KhoanMucChungTu khoanMucChungTu in _DanhSachKhoanMuc)
            {
                // Items whose row is Unchanged are skipped, so only rows added or edited since
                // loading are written through InsertOrUpdate2DB.
                if (khoanMucChungTu.DataRow.RowState != DataRowState.Unchanged)
                {
                    khoanMucChungTu.ChungTuID = ChungTuID;
                    khoanMucChungTu.DataRow["ChungTuLienQuanID"] = DataRow["ChungTuGocID"];
                    khoanMucChungTu.InsertOrUpdate2DB(cmd);
                }
            }
            try
            {
                // Unlike the insert path, a failed total check here is ignored and the save
                // continues.
                CheckSumTongTienChungTu(cmd);
            }
            catch (Exception)
            { }
            //Chạy cho chứng từ phụ thuộc nếu tham số thực hiện chứng từ phụ thuộc = true
            if (thucHienChoChungTuPhuThuocVaLienQuan)
            {
                // Before the remaining dependents are saved, dependents stored for this voucher
                // that are no longer in _DanhSachChungTuPhuThuoc are deleted.
                DeleteChungTuKhongConPhuThuoc(cmd);
                bool needCheckSum = false;
                string ma = Lists.DanhMucLoaiChungTu.Instance.GetByID(LoaiChungTuID).Ma;
                // needCheckSum is false only when this voucher's type code is "PhieuChuyenKho".
                // Example: the dependents of a transfer voucher are saved without the total check,
                // while those of a "PhieuXuatKho" are checked.
                if (Lists.DanhMucLoaiChungTu.Instance.GetByID(LoaiChungTuID).Ma != "PhieuChuyenKho")
                    needCheckSum = true;
                foreach (ChungTu chungTu in _DanhSachChungTuPhuThuoc)
                {
                    if (chungTu.DanhSachKhoanMuc.Count > 0)
                    {
                        chungTu.ChungTuGocID = ChungTuID;
                        //Ghi số cho chứng từ phụ thuộc
                        chungTu.GhiSo = GhiSo;
                        // This calls the three-argument overload, which in turn calls the
                        // two-argument one for its own dependents, so deeper levels go back to the
                        // type-based decision.
                        chungTu.UpdateAllRelatedInfo2DB(cmd, thucHienChoChungTuPhuThuocVaLienQuan, needCheckSum);
                    }
                    else
                    {
                        chungTu.DeleteFromDB(cmd);
                    }                   
                }
                UpdateChungTuLienQuan(cmd);
            }     
        }
        #endregion


        #region InsertAllRelatedInfo2DB need confirm checksum
        /// <summary>
        /// Transaction wrapper for the insert overload that lets the caller decide whether the
        /// total check runs.
        /// </summary>
        public virtual void InsertAllRelatedInfo2DB(bool thucHienChoChungTuPhuThuocVaLienQuan, bool needCheckSum)
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            SqlTransaction trans = null;
            try
            {
                conn.Open();
                trans = conn.BeginTransaction();
                SqlCommand cmd = conn.CreateCommand();
                cmd.Transaction = trans;

                InsertAllRelatedInfo2DB(cmd, thucHienChoChungTuPhuThuocVaLienQuan, needCheckSum);

                trans.Commit();
            }
            catch (SqlException e)
            {
                try
                {
                    if (trans != null) trans.Rollback();
                }
                catch (SqlException ex)
                {
                    if (trans.Connection != null)
                    {
                        throw new CustomException("An exception of type " + ex.GetType() +
                            " was encountered while attempting to roll back the transaction.");
                    }
                }

                throw new CustomException(CustomException.GetSqlExceptionMessage(e));
            }
            catch (Exception e)
            {
                try
                {
                    if (trans != null) trans.Rollback();
                }
                catch (SqlException ex)
                {
                    if (trans.Connection != null)
                    {
                        throw new CustomException("An exception of type " + ex.GetType() +
                            " was encountered while attempting to roll back the transaction.");
                    }
                }
                if (e is CustomException) throw e;
                else throw new Exception(e.Message);
            }
            finally
            {
                conn.Close();
            }
        }
        /// <summary>
        /// Phương thức ảo
        /// </summary>
        public virtual void InsertAllRelatedInfo2DB(SqlCommand cmd, bool thucHienChoChungTuPhuThuocVaLienQuan, bool needCheckSum)
        {
            // Same duplicate-number check as the two-argument insert: same number in the same
            // year, other than this voucher, makes the save fail with SoChungTuDaCo.
            if (!(DanhMucStore.CurrentStore().Ten.ToUpper().Contains("QUAMEVIA")))
            {
                cmd.CommandText = string.Format("SELECT Count(*) AS NumOfRow FROM ChungTu WHERE UPPER(So) = UPPER(@So) AND DATEPART(YYYY, Ngay) = {0} AND ChungTuID <> '{1}'",
                    Ngay.Date.Year, ChungTuID);
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@So", So ?? "");
                SqlDataReader sqlDataReader = cmd.ExecuteReader();
                if (sqlDataReader.Read())
                {
                    if ((int)sqlDataReader["NumOfRow"] > 0)
                    {
                        sqlDataReader.Close();
                        throw new CustomException(string.Format("Đã có chứng từ số {0} cùng năm tài chính tồn tại. Hãy chọn số chứng từ khác", So), ExceptionType.SoChungTuDaCo);
                    }
                    sqlDataReader.Close();
                }
                else sqlDataReader.Close();
            }
            // Unlike the two-argument insert, this path only records the creator; it leaves Ngay
            // unchanged.
            try
            {
                //Thêm người tạo phiếu bằng que
                if (LocalSettings.HeThong.TenTruyCapHienTai != "" && LocalSettings.HeThong.PasswordHienTai != "")
                    User.CurUser = User.Login(LocalSettings.HeThong.TenTruyCapHienTai, LocalSettings.HeThong.PasswordHienTai);
                UserID = User.CurUser.ID;
            }
            catch (Exception)
            {
                MessageBox.Show("Lỗi lấy tên người tạo phiếu");
            }


            Insert2DB(cmd);
            CheckSumUserCreateChungTu(cmd);

            //Thực hiện insert vào khoản mục chứng từ
            foreach (KhoanMucChungTu khoanMucChungTu in _DanhSachKhoanMuc)
            {
                khoanMucChungTu.ChungTuID = ChungTuID;
                khoanMucChungTu.DataRow["ChungTuLienQuanID"] = DataRow["ChungTuGocID"];
                khoanMucChungTu.Insert2DB(cmd);
            }
            // When needCheckSum is true and the total check fails, the exception propagates and
            // rolls back the save; when false, the check is skipped entirely.
            if (needCheckSum)
                CheckSumTongTienChungTu(cmd);
            
            //Chạy cho chứng từ phụ thuộc nếu tham số thực hiện chứng từ phụ thuộc = true
            if (thucHienChoChungTuPhuThuocVaLienQuan)
            {
                foreach (ChungTu chungTu in _DanhSachChungTuPhuThuoc)
                {
                    if (chungTu.DanhSachKhoanMuc.Count > 0)
                    {
                        chungTu.ChungTuGocID = ChungTuID;
                        //Ghi số cho chứng từ phụ thuộc
                        chungTu.GhiSo = GhiSo;
                        // Dependents go through the two-argument insert, which always runs the
                        // total check and adjusts their dates.
                        chungTu.InsertAllRelatedInfo2DB(cmd, thucHienChoChungTuPhuThuocVaLienQuan);
                    }
                    else
                    {
                        chungTu.DeleteFromDB(cmd);
                    }

                }
                UpdateChungTuLienQuan(cmd);
            }
            if (_DanhSachChungTu.DataTable.Rows.IndexOf(_DataRow) < 0)
            {
                _DanhSachChungTu.DataTable.Rows.Add(_DataRow);
            }
            
        }
        #endregion

        #region UpdateAllRelatedInfo2DB need confirm checksum
        /// <summary>
        /// Transaction wrapper for the update overload with the caller-chosen total check.
        /// </summary>
        public virtual void UpdateAllRelatedInfo2DB(bool thucHienChoChungTuPhuThuocVaLienQuan, bool needCheckSum)
        {
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            SqlTransaction trans = null;
            try
            {
                conn.Open();
                trans = conn.BeginTransaction();
                SqlCommand cmd = conn.CreateCommand();
                cmd.Transaction = trans;

                UpdateAllRelatedInfo2DB(cmd, thucHienChoChungTuPhuThuocVaLienQuan, needCheckSum);
                trans.Commit();
            }
            catch (SqlException e)
            {
                try
                {
                    if (trans != null) trans.Rollback();
                }
                catch (SqlException ex)
                {
                    if (trans.Connection != null)
                    {
                        throw new CustomException("An exception of type " + ex.GetType() +
                            " was encountered while attempting to roll back the transaction.");
                    }
                }

                throw new CustomException(CustomException.GetSqlExceptionMessage(e));
            }
            catch (Exception e)
            {
                try
                {
                    if (trans != null) trans.Rollback();
                }
                catch (SqlException ex)
                {
                    if (trans.Connection != null)
                    {
                        throw new CustomException("An exception of type " + ex.GetType() +
                            " was encountered while attempting to roll back the transaction.");
                    }
                }
                if (e is CustomException) throw e;
                else throw new Exception(e.Message);
            }
            finally
            {
                conn.Close();
            }
        }
        /// <summary>
        /// Same insert-then-update order as the two-argument update. A failed total check is
        /// ignored even when it runs.
        /// </summary>
        public virtual void UpdateAllRelatedInfo2DB(SqlCommand cmd, bool thucHienChoChungTuPhuThuocVaLienQuan, bool needCheckSum)
        {
            try
            {
                Insert2DB(cmd);
            }
            catch (Exception)
            {
                Update2DB(cmd);
            }            

            //Thực hiện insert vào khoản mục chứng từ
            foreach (KhoanMucChungTu khoanMucChungTu in _DanhSachKhoanMuc)
            {
                if (khoanMucChungTu.DataRow.RowState != DataRowState.Unchanged)
                {
                    khoanMucChungTu.ChungTuID = ChungTuID;
                    khoanMucChungTu.DataRow["ChungTuLienQuanID"] = DataRow["ChungTuGocID"];
                    khoanMucChungTu.InsertOrUpdate2DB(cmd);
                }
            }
            if (needCheckSum)
            {
                try
                {
                    CheckSumTongTienChungTu(cmd);
                }
                catch (Exception)
                { }
            }
            
            //Chạy cho chứng từ phụ thuộc nếu tham số thực hiện chứng từ phụ thuộc = true
            if (thucHienChoChungTuPhuThuocVaLienQuan)
            {
                DeleteChungTuKhongConPhuThuoc(cmd);
                foreach (ChungTu chungTu in _DanhSachChungTuPhuThuoc)
                {
                    if (chungTu.DanhSachKhoanMuc.Count > 0)
                    {
                        chungTu.ChungTuGocID = ChungTuID;
                        //Ghi số cho chứng từ phụ thuộc
                        chungTu.GhiSo = GhiSo;
                        // Dependents are saved through the two-argument update, which decides
                        // their own dependents' total check by voucher type.
                        chungTu.UpdateAllRelatedInfo2DB(cmd, thucHienChoChungTuPhuThuocVaLienQuan);
                    }
                    else
                    {
                        chungTu.DeleteFromDB(cmd);
                    }
                }
                UpdateChungTuLienQuan(cmd);
            }            
        }
        #endregion

        #region InsertAndGhiSo
        /// <summary>
        /// Inserts and posts in one transaction. The closing-date guard runs before any connection
        /// is opened.
        /// </summary>
        public void InsertAndGhiSo()
        {
            // The check uses GhiSo as it stands before the call. Example: with the last closing
            // point at 2023-12-31, a voucher dated 2023-12-15 whose GhiSo is already true is
            // rejected here.
            if (GhiSo && Ngay.Date < DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem)
            {
                throw new CustomException("Không thể lưu chứng từ vào thời điểm trước khi khóa sổ");
            }
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            SqlTransaction trans = null;
            // ChungTuID is captured so that after a SQL rollback the object's ID can be put back
            // to what it was before the attempt.
            Guid oldID = ChungTuID;
            try
            {
                conn.Open();
                trans = conn.BeginTransaction();
                SqlCommand cmd = conn.CreateCommand();

                cmd.Transaction = trans;
                InsertAndGhiSo(cmd);
                trans.Commit();
            }
            catch (SqlException e)
            {
                // Clearing GhiSo keeps the object from reporting itself as posted when the posting
                // did not commit.
                GhiSo = false;
                try
                {
                    if (trans != null) trans.Rollback();
                    ChungTuID = oldID;
                }
                catch (SqlException ex)
                {
                    if (trans.Connection != null)
                    {
                        // A failed rollback is only traced, and the original SQL error is still
                        // thrown.
                        Trace.WriteLine("An exception of type " + ex.GetType() +
                            " was encountered while attempting to roll back the transaction.");
                    }
                }
                throw new CustomException(CustomException.GetSqlExceptionMessage(e));
            }
            catch (CustomException ce)
            {
                // CustomException and other exceptions get no explicit rollback here. Closing the
                // connection in finally ends the uncommitted transaction, which rolls it back.
                throw ce;
            }
            catch (Exception e)
            {
                throw new CustomException("Lỗi khi ghi sổ (insert): " + e.Message);
            }
            finally
            {
                conn.Close();
            }
        }
        //Chèn chứng từ vào database và ghi sổ
        public virtual void InsertAndGhiSo(SqlCommand cmd)
        {
            // The flag and posting date are set before saving so the header row is written as
            // posted, and the recursion copies GhiSo into each dependent. Entries are rebuilt only
            // after all rows exist.
            GhiSo = true;
            NgayGhiSo = new NullableDate(CommonLib.GetSystemDateTime());
            // Passing true includes dependent and related vouchers in the save.
            InsertAllRelatedInfo2DB(cmd, true);
            DinhKhoanButToan(cmd);
            // A failure from this check propagates and rolls back the insert, unlike in
            // UpdateAndGhiSo where it is ignored.
            CheckKhongDinhKhoanButToan(cmd, ChungTuID);
            if (b != null) b(cmd);
        }
        #endregion


        /// <summary>
        /// Same closing-date guard and transaction handling as InsertAndGhiSo, delegating to the
        /// update variant.
        /// </summary>
        public void UpdateAndGhiSo()
        {
            if (GhiSo && Ngay.Date < DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem)
            {
                throw new CustomException("Không thể lưu chứng từ vào thời điểm trước khi khóa sổ");
            }
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            SqlTransaction trans = null;
            Guid oldID = ChungTuID;
            try
            {
                conn.Open();
                trans = conn.BeginTransaction();
                SqlCommand cmd = conn.CreateCommand();
                cmd.Transaction = trans;
                UpdateAndGhiSo(cmd);
                trans.Commit();

            }
            catch (SqlException e)
            {
                GhiSo = false;
                try
                {
                    // Here the ID is restored only when a transaction existed to roll back.
                    if (trans != null)
                    {
                        trans.Rollback();
                        ChungTuID = oldID;
                    }
                }
                catch (SqlException ex)
                {
                    if (trans.Connection != null)
                    {
                        Trace.WriteLine("An exception of type " + ex.GetType() +
                            " was encountered while attempting to roll back the transaction.");
                    }
                }
                throw new CustomException(CustomException.GetSqlExceptionMessage(e));
            }
            catch (CustomException ce)
            {
                throw ce;
            }
            catch (Exception e)
            {
                throw new CustomException("Lỗi khi ghi sổ (update): " + e.Message);
            }
            finally
            {
                conn.Close();
            }
        }
        //Cập nhật chứng từ vào database
        //Và ghi sổ
        public virtual void UpdateAndGhiSo(SqlCommand cmd)
        {
            // Saves through the update path with dependents, then rebuilds entries. A failure from
            // CheckKhongDinhKhoanButToan is ignored.
            GhiSo = true;
            NgayGhiSo = new NullableDate(CommonLib.GetSystemDateTime());
            UpdateAllRelatedInfo2DB(cmd, true);
            DinhKhoanButToan(cmd);
            try
            {
                CheckKhongDinhKhoanButToan(cmd, ChungTuID);
            }
            catch (Exception)
            { }
            if (b != null) b(cmd);
        }

        //Cập nhật chứng từ vào database có ghi sổ (RE-SAVE)
        public void UpdateAndGhiSoReSave()
        {
            // Same guard and transaction handling as UpdateAndGhiSo. The save differs only in
            // using the ReSave update methods.
            if (GhiSo && Ngay.Date < DanhMucThoiDiemKhoaSo.Instance.GetThoiDiemKhoaSoCuoiCung().ThoiDiem)
            {
                throw new CustomException("Không thể lưu chứng từ vào thời điểm trước khi khóa sổ");
            }
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            SqlTransaction trans = null;
            Guid oldID = ChungTuID;
            try
            {
                conn.Open();
                trans = conn.BeginTransaction();
                SqlCommand cmd = conn.CreateCommand();

                cmd.Transaction = trans;
                UpdateAndGhiSoReSave(cmd);
                trans.Commit();

            }
            catch (SqlException e)
            {
                GhiSo = false;
                try
                {
                    if (trans != null) trans.Rollback();
                    ChungTuID = oldID;
                }
                catch (SqlException ex)
                {
                    if (trans.Connection != null)
                    {
                        Trace.WriteLine("An exception of type " + ex.GetType() +
                            " was encountered while attempting to roll back the transaction.");
                    }
                }
                throw new CustomException(CustomException.GetSqlExceptionMessage(e));
            }
            catch (CustomException ce)
            {
                throw ce;
            }
            catch (Exception e)
            {
                throw new CustomException("Lỗi khi ghi sổ (update): " + e.Message);
            }
            finally
            {
                conn.Close();
            }
        }
        //Cập nhật chứng từ vào database
        //Và ghi sổ
        public virtual void UpdateAndGhiSoReSave(SqlCommand cmd)
        {
            GhiSo = true;
            NgayGhiSo = new NullableDate(CommonLib.GetSystemDateTime());
            // The ReSave path falls back to Update2DBReSave instead of Update2DB when the insert
            // throws.
            UpdateAllRelatedInfo2DBReSave(cmd, true);
            DinhKhoanButToan(cmd);
            try
            {
                CheckKhongDinhKhoanButToan(cmd, ChungTuID);
            }
            catch (Exception)
            { }
            if (b != null) b(cmd);
        }

        /// <summary>
        /// Phương thức ảo
        /// </summary>
        public virtual void UpdateAllRelatedInfo2DBReSave(SqlCommand cmd, bool thucHienChoChungTuPhuThuocVaLienQuan)
        {
            // Mirrors the two-argument update, but falls back to Update2DBReSave and recurses
            // through the ReSave overloads.
            try
            {
                Insert2DB(cmd);
            }
            catch (Exception)
            {
                Update2DBReSave(cmd);
            }

            //Thực hiện insert vào khoản mục chứng từ
            foreach (KhoanMucChungTu khoanMucChungTu in _DanhSachKhoanMuc)
            {
                if (khoanMucChungTu.DataRow.RowState != DataRowState.Unchanged)
                {
                    khoanMucChungTu.ChungTuID = ChungTuID;
                    khoanMucChungTu.DataRow["ChungTuLienQuanID"] = DataRow["ChungTuGocID"];
                    khoanMucChungTu.InsertOrUpdate2DB(cmd);
                }
            }
            try
            {
                CheckSumTongTienChungTu(cmd);
            }
            catch (Exception)
            { }
            //Chạy cho chứng từ phụ thuộc nếu tham số thực hiện chứng từ phụ thuộc = true
            if (thucHienChoChungTuPhuThuocVaLienQuan)
            {
                DeleteChungTuKhongConPhuThuoc(cmd);
                bool needCheckSum = false;
                // As in the plain update, only a "PhieuChuyenKho" parent turns off the total check
                // for its dependents.
                string ma = Lists.DanhMucLoaiChungTu.Instance.GetByID(LoaiChungTuID).Ma;
                if (Lists.DanhMucLoaiChungTu.Instance.GetByID(LoaiChungTuID).Ma != "PhieuChuyenKho")
                    needCheckSum = true;
                foreach (ChungTu chungTu in _DanhSachChungTuPhuThuoc)
                {
                    if (chungTu.DanhSachKhoanMuc.Count > 0)
                    {
                        chungTu.ChungTuGocID = ChungTuID;
                        //Ghi số cho chứng từ phụ thuộc
                        chungTu.GhiSo = GhiSo;
                        chungTu.UpdateAllRelatedInfo2DBReSave(cmd, thucHienChoChungTuPhuThuocVaLienQuan, needCheckSum);
                    }
                    else
                    {
                        chungTu.DeleteFromDB(cmd);
                    }
                }
                UpdateChungTuLienQuan(cmd);
            }
        }

        /// <summary>
        /// Mirrors the three-argument update, using Update2DBReSave as the fallback.
        /// </summary>
        public virtual void UpdateAllRelatedInfo2DBReSave(SqlCommand cmd, bool thucHienChoChungTuPhuThuocVaLienQuan, bool needCheckSum)
        {
            try
            {
                Insert2DB(cmd);
            }
            catch (Exception)
            {
                Update2DBReSave(cmd);
            }            

            //Thực hiện insert vào khoản mục chứng từ
            foreach (KhoanMucChungTu khoanMucChungTu in _DanhSachKhoanMuc)
            {
                if (khoanMucChungTu.DataRow.RowState != DataRowState.Unchanged)
                {
                    khoanMucChungTu.ChungTuID = ChungTuID;
                    khoanMucChungTu.DataRow["ChungTuLienQuanID"] = DataRow["ChungTuGocID"];
                    khoanMucChungTu.InsertOrUpdate2DB(cmd);
                }
            }
            if (needCheckSum)
            {
                try
                {
                    CheckSumTongTienChungTu(cmd);
                }
                catch (Exception)
                { }
            }

            //Chạy cho chứng từ phụ thuộc nếu tham số thực hiện chứng từ phụ thuộc = true
            if (thucHienChoChungTuPhuThuocVaLienQuan)
            {
                DeleteChungTuKhongConPhuThuoc(cmd);
                foreach (ChungTu chungTu in _DanhSachChungTuPhuThuoc)
                {
                    if (chungTu.DanhSachKhoanMuc.Count > 0)
                    {
                        chungTu.ChungTuGocID = ChungTuID;
                        //Ghi số cho chứng từ phụ thuộc
                        chungTu.GhiSo = GhiSo;
                        // Dependents go through the two-argument ReSave overload, which decides
                        // their own dependents' total check by type.
                        chungTu.UpdateAllRelatedInfo2DBReSave(cmd, thucHienChoChungTuPhuThuocVaLienQuan);
                    }
                    else
                    {
                        chungTu.DeleteFromDB(cmd);
                    }
                }
                UpdateChungTuLienQuan(cmd);
            }            
        }


        /// <summary>
        /// Tạo lệnh cho việc định khoản
        /// </summary>
        public virtual void DinhKhoanButToan(SqlCommand cmd)
        {
            try
            {
                // Existing entries are deleted whenever the voucher has an ID, even when DinhKhoan
                // is false. In that case the voucher ends with no entries.
                if (ChungTuID != Guid.Empty)
                {
                    //Xóa bút toán trước khi định khoản
                    ButToan.DeleteFromDB(cmd, ChungTuID);
                }
                if (DinhKhoan)
                {
                    LoaiChungTu loaiCt = DanhMucLoaiChungTu.Instance.GetByID(LoaiChungTuID);
                    // The type code chooses the posting routine, and "PhieuKetChuyenTuDong" reuses
                    // the routine for "PhieuKeToan". A code not listed falls through, so only the
                    // deletion above takes effect.
                    switch (loaiCt.Ma)
                    {
                        case "PhieuChi":
                            GhiSoButToanPhieuChi(cmd);
                            break;
                        case "PhieuThu":
                            GhiSoButToanPhieuThu(cmd);
                            break;
                        case "GiayBaoNo":
                            GhiSoButToanGiayBaoNo(cmd);
                            break;
                        case "GiayBaoCo":
                            GhiSoButToanGiayBaoCo(cmd);
                            break;
                        case "PhieuNhapKho":
                            GhiSoButToanPhieuNhapKho(cmd);
                            break;
                        case "PhieuXuatKho":
                            GhiSoButToanPhieuXuatKho(cmd);
                            break;
                        case "PhieuChuyenKho":
                            GhiSoButToanPhieuChuyenKho(cmd);
                            break;
                        case "HoaDonBanHang":
                            GhiSoButToanHoaDonBanHang(cmd);
                            break;
                        case "HoaDonBanDichVu":
                            GhiSoButToanHoaDonBanDichVu(cmd);
                            break;
                        case "HangBanTraLai":
                            GhiSoButToanHangBanTraLai(cmd);
                            break;
                        case "HangBanGiamGia":
                            GhiSoButToanHangBanGiamGia(cmd);
                            break;
                        case "HoaDonBanLe":
                            GhiSoButToanHoaDonBanLe(cmd);
                            break;
                        case "HoaDonMuaHang":
                            GhiSoButToanHoaDonMuaHang(cmd);
                            break;
                        case "HangMuaTraLai":
                            GhiSoButToanHangMuaTraLai(cmd);
                            break;
                        case "PhieuPhanBoPhiMuaHang":
                            GhiSoButToanPhieuPhanBoPhiMuaHang(cmd);
                            break;
                        case "PhieuPhanBoPhiMuaNguyenVatLieu":
                            GhiSoButToanPhieuPhanBoPhiMuaNguyenVatLieu(cmd);
                            break;
                        case "HoaDonMuaDichVu":
                            GhiSoButToanHoaDonMuaDichVu(cmd);
                            break;
                        case "PhieuKeToan":
                            GhiSoButToanPhieuKeToan(cmd);
                            break;
                        case "PhieuBuTruCongNo":
                            GhiSoButToanPhieuBuTruCongNo(cmd);
                            break;
                        case "PhieuKetChuyenTuDong":
                            GhiSoButToanPhieuKeToan(cmd);
                            break;                       
                    }
                    // The counter goes up on every run with DinhKhoan true, including when no case
                    // matched.
                    _TriedDinhKhoanButToan++;
                }
            }
            catch (Exception e)
            {
                // The error is rewrapped as a plain Exception with a prefix. In InsertAndGhiSo it
                // then reaches the general catch and is wrapped again as a CustomException.
                throw new Exception("Lỗi khi định khoản bút toán: " + e.Message);
            }
        }
        /// <summary>
        /// Bỏ ghi sổ chứng từ 
        /// </summary>
        public void BoGhiSo()
        {
            // Only SqlException is caught. Any other exception propagates after finally closes the
            // connection, which rolls back the uncommitted transaction.
            SqlConnection conn = new SqlConnection(LocalSettings.ConnectString);
            SqlTransaction trans = null;
            try
            {
                conn.Open();
                trans = conn.BeginTransaction();
                SqlCommand cmd = conn.CreateCommand();
                cmd.Transaction = trans;
                BoGhiSo(cmd);
                trans.Commit();
            }
            catch (SqlException e)
            {
                // Leaves the object marked unposted whether or not the rollback succeeds.
                GhiSo = false;
                try
                {
                    if (trans != null) trans.Rollback();
                }
                catch (SqlException ex)
                {
                    if (trans.Connection != null)
                    {
                        Trace.WriteLine("An exception of type " + ex.GetType() +
                            " was encountered while attempting to roll back the transaction.");
                    }
                }
                throw new CustomException(CustomException.GetSqlExceptionMessage(e));
            }
            finally
            {
                conn.Close();
            }
        }
        public virtual void BoGhiSo(SqlCommand cmd)
        {
            // The flag and date are cleared before Update2DB so the saved header row records the
            // unposted state. NullableDate() gives an empty date.
            GhiSo = false;
            NgayGhiSo = new NullableDate();
            //Bỏ bút toán của chứng từ
            Lists.ButToan.DeleteFromDB(cmd, ChungTuID);
            //Cập nhật trạng thái đã ghi sổ và bỏ bút toán của các chứng từ phụ thuộc
            Update2DB(cmd);
            // Entries of dependent vouchers are removed as well. Each dependent is saved as not
            // posted.
            foreach (ChungTu chungTu in _DanhSachChungTuPhuThuoc)
            {
                Lists.ButToan.DeleteFromDB(cmd, chungTu.ChungTuID);
                chungTu.GhiSo = false;
                chungTu.Update2DB(cmd);
            }
        }

        /// <summary>
        /// Xóa bỏ các chứng từ phụ thuộc
        /// Có liên quan đến chừng từ hiện tại
        /// </summary>
        private void DeleteChungTuKhongConPhuThuoc(SqlCommand cmd)
        {
            // Nothing is deleted for a voucher that has no ID yet.
            if (ChungTuID == Guid.Empty) return;
            // Guid.Empty opens the NOT IN list so the list is never empty even with no saved
            // dependents. Example: with dependents A and an unsaved B, the clause is NOT IN
            // (Guid.Empty, 'A'), deleting every other voucher whose ChungTuGocID is this voucher.
            string s = string.Format("WHERE ChungTuGocID = '{0}' AND ChungTuID NOT IN ('{1}' ",
                ChungTuID, Guid.Empty);
            foreach (ChungTu ct in _DanhSachChungTuPhuThuoc)
            {
                // Unsaved dependents are left out, since their ID is still Guid.Empty.
                if(ct.ChungTuID != Guid.Empty)
                    s += ", '" + ct.ChungTuID.ToString() + "'";
            }
            s += ")";
            cmd.CommandText = "DELETE FROM ChungTu " + s;
            cmd.CommandType = CommandType.Text;
            // The DELETE takes no parameters, so any left from the duplicate check or earlier
            // statements are cleared.
            cmd.Parameters.Clear();
            cmd.ExecuteNonQuery();
        }
        private void UpdateChungTuLienQuan(SqlCommand cmd)
        {
            // Does nothing when there are no related vouchers. Otherwise, vouchers linked to this
            // one but missing from the list are unlinked first, then each listed voucher is linked
            // and saved.
            if (_DanhSachChungTuLienQuan.Count > 0)
            {
                if (ChungTuID != Guid.Empty)
                {
                    // Same Guid.Empty-first list as the dependent delete. Related vouchers not in
                    // _DanhSachChungTuLienQuan get ChungTuLienQuanID set to NULL.
                    string s = string.Format("WHERE ChungTuLienQuanID = '{0}' AND ChungTuID NOT IN ('{1}' ",
                                ChungTuID, Guid.Empty);
                    foreach (ChungTu ct in _DanhSachChungTuLienQuan)
                    {
                        if (ct.ChungTuID != Guid.Empty)
                            s += ", '" + ct.ChungTuID.ToString() + "'";
                    }
                    s += ")";
                    cmd.CommandText = "UPDATE ChungTu SET ChungTuLienQuanID = NULL " + s;
                    cmd.CommandType = CommandType.Text;
                    cmd.ExecuteNonQuery();
                }
                foreach (ChungTu ct in _DanhSachChungTuLienQuan)
                {
                    // Each related voucher is pointed at this one and saved through the full
                    // update with true, which in turn processes its own dependents and related
                    // vouchers in the same transaction.
                    ct.ChungTuLienQuanID = ChungTuID;
                    ct.UpdateAllRelatedInfo2DB(cmd, true);
                }
            }
        }
    }
}
