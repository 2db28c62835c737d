/*
 * Gives typed read and write access to the columns of one DataRow. Every getter checks the stored
 * value's type and returns a default when it does not match, for example on DBNull: an empty
 * string for text, 0 for numbers and DateTime.MinValue for dates. Setters store the value as
 * given, with no checks.
 */
using System;
using GeneralLibs;
using System.Data;
namespace Lists
{
    public class TheoDoiDiem : DoiTuong
    {
        //Properties
        public String Nhom
        {
            get { if (_DataRow["Nhom"] is String) return (string)_DataRow["Nhom"];else return ""; }
            set { _DataRow["Nhom"] = value; }
        }
        public String HoTen
        {
            get { if (_DataRow["HoTen"] is String) return (string)_DataRow["HoTen"]; else return "";}
            set { _DataRow["HoTen"] = value; }
        }
        public String DienThoai
        {
            get { if (_DataRow["DienThoai"] is String) return (string)_DataRow["DienThoai"]; else return ""; }
            set { _DataRow["DienThoai"] = value; }
        }
        public DateTime NgaySinh
        {
            // DateTime.MinValue stands for a missing or non-date cell, so callers must test for it
            // rather than for null.
            get { if (_DataRow["NgaySinh"] is DateTime) return (DateTime)_DataRow["NgaySinh"]; else return DateTime.MinValue; }
            set { _DataRow["NgaySinh"] = value; }
        }
        public String SoChungTu
        {
            get { if (_DataRow["SoChungTu"] is String) return (string)_DataRow["SoChungTu"]; else return ""; }
            set { _DataRow["SoChungTu"] = value; }
        }
        public int DiemCong
        {
            // The test needs a boxed int exactly: a column holding a long or short value also
            // reads as 0, not its number.
            get { if (_DataRow["DiemCong"] is int) return (int)_DataRow["DiemCong"]; else return 0; }
            set { _DataRow["DiemCong"] = value; }
        }
        public int DiemTruMuaHang
        {
            get { if (_DataRow["DiemTruMuaHang"] is int) return (int)_DataRow["DiemTruMuaHang"]; else return 0; }
            set { _DataRow["DiemTruMuaHang"] = value; }
        }
        public int DiemTruTangQua
        {
            get { if (_DataRow["DiemTruTangQua"] is int) return (int)_DataRow["DiemTruTangQua"]; else return 0; }
            set { _DataRow["DiemTruTangQua"] = value; }
        }
        //Dữ liệu treo dùng chung
        public Decimal Value1
        {
            // Likewise a double stored in Value1 fails the decimal test and reads as 0.
            get { if (_DataRow["Value1"] is Decimal) return (decimal)_DataRow["Value1"]; else return 0; }
            set { _DataRow["Value1"] = value; }
        }
        public Decimal Value2
        {
            get { if (_DataRow["Value2"] is Decimal) return (decimal)_DataRow["Value2"]; else return 0; }
            set { _DataRow["Value2"] = value; }
        }
        public DateTime InsertDate
        {
            get { if (_DataRow["InsertDate"] is DateTime) return (DateTime)_DataRow["InsertDate"]; else return DateTime.MinValue; }
            set { _DataRow["InsertDate"] = value; }
        }
        /// <summary>
        /// The row is passed to the base constructor; every property here reads and writes
        /// _DataRow.
        /// </summary>
        public TheoDoiDiem(DataRow dataRow)
            : base(dataRow)
        {
        }
    }
}
