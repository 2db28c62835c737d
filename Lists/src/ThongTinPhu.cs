/*
 * Holds the program's version text, taken from the executing assembly's version before first use,
 * and overwritable by any caller through PhienBan.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using GeneralLibs;

namespace Lists
{
	public class ThongTinPhu  
	{
        private static string _PhienBan = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
        #region Properties
        
        public static string PhienBan
		{
            get { return _PhienBan; }
			set{ _PhienBan = value;}
		}

        #endregion Properties

	}
}
