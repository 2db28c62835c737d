/*
 * Wraps a DataRow whose Ten reads as an empty string unless it holds a string.
 */
using System.Data;
using GeneralLibs;

namespace Lists
{
	public class NhomLyDo : DoiTuong
	{
		public NhomLyDo(DataRow dataRow): base(dataRow) { }

		/// <summary>
		/// Ten
		/// </summary>
		public string Ten
		{
			get { if (_DataRow["Ten"] is string) return (string)_DataRow["Ten"]; else return ""; }
			set { _DataRow["Ten"] = value; }
		}
	}
}
