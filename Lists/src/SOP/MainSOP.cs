/*
 * Wraps one MainSOP DataRow with typed column properties, but State goes to the database on every
 * read and write instead of relying on the row. Reading State reloads both State and
 * LastEditByUserID from the MainSOP table into the row, so LastEditByUserID is current only after
 * State has been read. CheckBeingEditedByOtherUser depends on that order: it reads State first and
 * then compares the freshly loaded editor with the current user.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Lists.SOP
{
    public class MainSOP : DoiTuong
    {
        public MainSOP(DataRow dataRow) : base(dataRow) { }

        #region Properties list
        public Guid LoaiSoSOPID { get { if (_DataRow["LoaiSoSOPID"] is Guid) return (Guid)_DataRow["LoaiSoSOPID"]; else return Guid.Empty; } set { _DataRow["LoaiSoSOPID"] = value; } }
        public Guid VatTuHangHoaID { get { if (_DataRow["VatTuHangHoaID"] is Guid) return (Guid)_DataRow["VatTuHangHoaID"]; else return Guid.Empty; } set { _DataRow["VatTuHangHoaID"] = value; } }
        public int Thang { get { if (_DataRow["Thang"] is int) return (int)_DataRow["Thang"]; else return 0; } set { _DataRow["Thang"] = value; } }
        public int Nam { get { if (_DataRow["Nam"] is int) return (int)_DataRow["Nam"]; else return 0; } set { _DataRow["Nam"] = value; } }
        /// <summary>
        /// Any failure, SQL errors included, reads as MainSOPState.Undefined rather than throwing.
        /// If no row matches the ID, the row's cached State is used. State must come back as a byte
        /// (tinyint) for the enum cast; any other type also gives Undefined.
        /// </summary>
        public MainSOPState State { get { try { SqlConnection con = new SqlConnection(GeneralLibs.LocalSettings.ConnectString); try { con.Open(); SqlCommand cmd = con.CreateCommand(); cmd.CommandText = @"SELECT State, LastEditByUserID FROM MainSOP WHERE ID = @ID"; cmd.Parameters.AddWithValue("@ID", this.ID); SqlDataReader reader = cmd.ExecuteReader(); if (reader.Read()) { DataRow["State"] = reader["State"]; DataRow["LastEditByUserID"] = reader["LastEditByUserID"]; } reader.Close(); if (DataRow["State"] is byte) return (MainSOPState)(byte)(DataRow["State"]); return MainSOPState.Undefined; } catch (SqlException e) { throw new GeneralLibs.CustomException(GeneralLibs.CustomException.GetSqlExceptionMessage(e)); } catch (Exception) { return MainSOPState.Undefined; } finally { con.Close(); } } catch { return MainSOPState.Undefined; } }
            // Updates the database first and the row only afterwards, so a failed update leaves
            // the row unchanged and raises a CustomException for SQL errors. For users other than
            // SupAdmin it also stamps LastEditByUserID in the database. For SupAdmin the command
            // text leaves that column out, so the previous editor is kept. The row's
            // LastEditByUserID is not changed here; the next read of State refreshes it.
            set { SqlConnection con = new SqlConnection(GeneralLibs.LocalSettings.ConnectString); try { con.Open(); SqlCommand cmd = con.CreateCommand(); if (CustomSecurity.User.CurUser.UserName != "SupAdmin") { cmd.CommandText = @"UPDATE MainSOP Set State = @State, LastEditByUserID = @LastEditByUserID WHERE ID = @ID"; } else { cmd.CommandText = @"UPDATE MainSOP Set State = @State WHERE ID = @ID"; } cmd.CommandType = System.Data.CommandType.Text; cmd.Parameters.Clear(); cmd.Parameters.AddWithValue("@State", (byte)value); cmd.Parameters.AddWithValue("@LastEditByUserID", CustomSecurity.User.CurUser.ID); cmd.Parameters.AddWithValue("@ID", this.ID); cmd.ExecuteNonQuery(); DataRow["State"] = (byte)value; } catch (SqlException e) { throw new GeneralLibs.CustomException(GeneralLibs.CustomException.GetSqlExceptionMessage(e)); } finally { con.Close(); } }
        }
        public Guid LastEditByUserID { get { if (DataRow["LastEditByUserID"] is Guid) return (Guid)DataRow["LastEditByUserID"]; else return Guid.Empty; } set { DataRow["LastEditByUserID"] = value; } }
        public int SoLanKhongDamBaoNhietDo { get { if (_DataRow["SoLanKhongDamBaoNhietDo"] is int) return (int)_DataRow["SoLanKhongDamBaoNhietDo"]; else return 0; } set { _DataRow["SoLanKhongDamBaoNhietDo"] = value; } }
        public string LyDoKhongDamBaoNhietDo { get { if (_DataRow["LyDoKhongDamBaoNhietDo"] is string) return (string)_DataRow["LyDoKhongDamBaoNhietDo"]; else return ""; } set { _DataRow["LyDoKhongDamBaoNhietDo"] = value; } }
        public int SoLanKhongDamBaoDoAm { get { if (_DataRow["SoLanKhongDamBaoDoAm"] is int) return (int)_DataRow["SoLanKhongDamBaoDoAm"]; else return 0; } set { _DataRow["SoLanKhongDamBaoDoAm"] = value; } }
        public string LyDoKhongDamBaoDoAm { get { if (_DataRow["LyDoKhongDamBaoDoAm"] is string) return (string)_DataRow["LyDoKhongDamBaoDoAm"]; else return ""; } set { _DataRow["LyDoKhongDamBaoDoAm"] = value; } }
        #endregion

        /// <summary>
        /// Throws only when all four conditions hold: the state is Modifying, an editor is
        /// recorded, that editor is not the current user, and the current user is not SupAdmin. The
        /// message names the editor as found in UserList.
        /// </summary>
        public void CheckBeingEditedByOtherUser()
        {
            if (this.State == Lists.SOP.MainSOPState.Modifying &&
                this.LastEditByUserID != Guid.Empty &&
                this.LastEditByUserID != CustomSecurity.User.CurUser.ID &&
                CustomSecurity.User.CurUser.UserName != "SupAdmin")
            {
                string message = string.Format(
@"SOP này đang được sửa bởi {0}",
                    CustomSecurity.UserList.Instance.GetByID(this.LastEditByUserID).UserName);
                throw new GeneralLibs.CustomException(message, GeneralLibs.ExceptionType.GeneralUserError);
            }
        }
    }
}
