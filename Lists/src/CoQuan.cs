/*
 * Wraps one DataRow of an organisation table as string properties that read and write its cells
 * directly, so edits land in the row and saving is left to the base type.
 */
using System;
using System.Linq;
using System.Data;

namespace Lists
{
    public class CoQuan : DoiTuong
    {        
        public string Ma { get { if (_DataRow["Ma"] is string) return (string)_DataRow["Ma"]; else return ""; } set { _DataRow["Ma"] = value; } }
        public string Ten { get { if (_DataRow["Ten"] is string) return (string)_DataRow["Ten"]; else return ""; } set { _DataRow["Ten"] = value; } }
        /// <summary>
        /// MaSoThue is optional: when the table lacks the column, the getter returns an empty
        /// string and the setter does nothing.
        /// </summary>
        public string MaSoThue { get { if (_DataRow.Table.Columns.Contains("MaSoThue") && _DataRow["MaSoThue"] is string) return (string)_DataRow["MaSoThue"]; else return ""; } set {  if (_DataRow.Table.Columns.Contains("MaSoThue")) _DataRow["MaSoThue"] = value; } }
        public string DiaChi { get { if (_DataRow["DiaChi"] is string) return (string)_DataRow["DiaChi"]; else return ""; } set { _DataRow["DiaChi"] = value; } }
        public string GhiChu { get { if (_DataRow["GhiChu"] is string) return (string)_DataRow["GhiChu"]; else return ""; } set { _DataRow["GhiChu"] = value; } }

        public CoQuan(DataRow dataRow)
            : base(dataRow)
        {

        }        
    }    
}
