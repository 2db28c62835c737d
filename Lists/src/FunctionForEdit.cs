/*
 * Gives typed read and write access to the ParentFunctionID, Name, Description and PosibleRight
 * columns of one DataRow.
 */
using System;
using System.Data;

namespace Lists
{
    public class FunctionForEdit : DoiTuong
    {
        public Guid ParentFunctionID // required
        {
            get
            {
                // The getters here cast directly, so a DBNull in any of these columns throws
                // InvalidCastException instead of returning a default.
                return (Guid)_DataRow["ParentFunctionID"];
            }
            set
            {
                _DataRow["ParentFunctionID"] = value;
            }
        }

        public String Name // required
        {
            get
            {
                return (String)_DataRow["Name"];
            }
            set
            {
                _DataRow["Name"] = value;
            }
        }

        public String Description // required
        {
            get
            {
                return (String)_DataRow["Description"];
            }
            set
            {
                _DataRow["Description"] = value;
            }
        }

        public int PosibleRight // required
        {
            get
            {
                // The unboxing cast needs the column to hold an int; a value of any other numeric
                // type in the row fails the cast.
                return (int)_DataRow["PosibleRight"];
            }
            set
            {
                _DataRow["PosibleRight"] = value;
            }
        }

        public FunctionForEdit(DataRow dataRow)
            : base(dataRow)
        {
        }
    }
}
