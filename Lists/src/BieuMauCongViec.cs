/*
 * Wraps one row of the BieuMauCongViec table and exposes its columns as typed properties over the
 * row held by the DoiTuong base. Each getter reads its column through _DataRow and returns a
 * default when the stored value is DBNull or of another type. Each setter writes straight into the
 * row. LoadKhoanMuc runs its own query for the rows whose BieuMauCongViecChaID equals this
 * object's ID, so rows link to one another as parent and children through that column.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using GeneralLibs;
using CustomSecurity;

namespace Lists
{
    public class BieuMauCongViec : DoiTuong
    {
        public int  STT
        {
            get
            {
                // The is-test makes DBNull, or any value that is not a boxed Int32 (an Int64 from
                // a bigint column, for example), read as 0 instead of throwing an
                // InvalidCastException.
                if (this._DataRow["STT"] is int ) return (int)this._DataRow["STT"];
                return 0;
            }
            set
            {
                this._DataRow["STT"] = value;
            }
        }
        public String Ma
        {
            get
            {
                if (this._DataRow["Ma"] is String) return (String)this._DataRow["Ma"];
                return "";
            }
            set
            {
                this._DataRow["Ma"] = value;
            }
        }
        public String Ten
        {
            get
            {
                if (this._DataRow["Ten"] is String) return (String)this._DataRow["Ten"];
                return "";
            }
            set
            {
                this._DataRow["Ten"] = value;
            }
        }
        public Guid CongViecID
        {
            get
            {
                if (this._DataRow["CongViecID"] is Guid) return (Guid)this._DataRow["CongViecID"];
                return Guid.Empty;
            }
            set
            {
                this._DataRow["CongViecID"] = value;
            }
        }
        public Guid BieuMauCongViecChaID
        {
            get
            {
                // Guid.Empty here means the row holds no parent value; LoadKhoanMuc on another
                // object matches its children by comparing this column with that object's ID.
                if (this._DataRow["BieuMauCongViecChaID"] is Guid) return (Guid)this._DataRow["BieuMauCongViecChaID"];
                return Guid.Empty;
            }
            set
            {
                this._DataRow["BieuMauCongViecChaID"] = value;
            }
        }

        /// <summary>
        /// Starts as an empty table and is replaced, not refilled, by each LoadKhoanMuc call, so a
        /// reference taken before the call keeps the old rows.
        /// </summary>
        public DataTable _DanhSachCongViecTheBieuMau = new DataTable();

        public BieuMauCongViec(DataRow dataRow)
            : base(dataRow)
        {

        }
        public void LoadKhoanMuc()
        {
            try
            {

                if (this == null) ID = Guid.Empty;
                // The ID is formatted into the query as a quoted GUID literal, and the child rows
                // come back ordered by STT ascending.
                _DanhSachCongViecTheBieuMau = CommonLib.GetDataBySql(String.Format("SELECT * FROM BieuMauCongViec WHERE BieuMauCongViecChaID = '{0}' ORDER BY STT ASC", ID));
            }
            catch (Exception ex)
            {
                // A CustomException passes through as is; any other exception becomes a plain
                // Exception carrying only the message, so its original type and inner exception do
                // not reach the caller.
                if (ex is CustomException) throw ex;
                throw new Exception(ex.Message);
            }
        }
    }
}
