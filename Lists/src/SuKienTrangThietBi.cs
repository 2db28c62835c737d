/*
 * Exposes one SuKienTrangThietBi DataRow as typed properties that read and write _DataRow
 * directly. Getters fall back to Guid.Empty, an empty string, 0, DateTime.MinValue or false when
 * the value is DBNull or of another type. Setters write values as given with no DBNull path, so
 * the date, number and flag columns cannot be set to DBNull here.
 */
using System;
using System.Data;

namespace Lists
{
    public class SuKienTrangThietBi : DoiTuong
    {
        #region " Properties "

        public Guid SuKienID
        {
            get
            {
                if (_DataRow["SuKienID"] is Guid)
                    return (Guid)_DataRow["SuKienID"];
                else
                    return Guid.Empty;
            }
            set { _DataRow["SuKienID"] = value; }
        }
				

        public Guid TrangThietBiID
        {
            get
            {
                if (_DataRow["TrangThietBiID"] is Guid)
                    return (Guid)_DataRow["TrangThietBiID"];
                else
                    return Guid.Empty;
            }
            set { _DataRow["TrangThietBiID"] = value; }
        }
				

        public string Ten
        {
            get
            {
                if (_DataRow["Ten"] is string)
                    return (string)_DataRow["Ten"];
                else
                    return "";
            }
            set { _DataRow["Ten"] = value; }
        }
				

        public int SoLuong
        {
            get
            {
                // A SoLuong value read as another integer type, such as short, fails the int test
                // and returns 0.
                if (_DataRow["SoLuong"] is int)
                    return (int)_DataRow["SoLuong"];
                else
                    return 0;
            }
            set { _DataRow["SoLuong"] = value; }
        }
				

        public System.DateTime NgayMuon
        {
            get
            {
                // DBNull reads as DateTime.MinValue, and writing that value back stores MinValue
                // itself, not DBNull.
                if (_DataRow["NgayMuon"] is System.DateTime)
                    return (System.DateTime)_DataRow["NgayMuon"];
                else
                    return System.DateTime.MinValue;
            }
            set { _DataRow["NgayMuon"] = value; }
        }
				

        public System.DateTime NgayTra
        {
            get
            {
                if (_DataRow["NgayTra"] is System.DateTime)
                    return (System.DateTime)_DataRow["NgayTra"];
                else
                    return System.DateTime.MinValue;
            }
            set { _DataRow["NgayTra"] = value; }
        }
				

        public bool Checked
        {
            get
            {
                // A null Checked reads as false, so it cannot be told apart from a stored false.
                if (_DataRow["Checked"] is bool)
                    return (bool)_DataRow["Checked"];
                else
                    return false;
            }
            set { _DataRow["Checked"] = value; }
        }

        #endregion

        #region " Methods "

        /// <summary>
        /// Hands the row to the DoiTuong base; the properties above all use _DataRow.
        /// </summary>
        public SuKienTrangThietBi(DataRow dataRow) : base(dataRow) { }

        #endregion
    }
}
