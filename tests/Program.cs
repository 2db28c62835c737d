// Test helper: points the program's own connection settings (LocalSettings.HeThong) at the SQL Server stand-in,
// and reads that database back (Db) as the tests check it.
using System.Data.SqlClient;
using GeneralLibs;

namespace Tests
{
    public static class Program
    {
        public static void UseStandIn()
        {
            SqlServerStandIn server = SqlServerStandIn.Shared;
            LocalSettings.HeThong.DB_Server = "127.0.0.1," + server.Port;
            LocalSettings.HeThong.DB_Name = SqlServerStandIn.Database;
            LocalSettings.HeThong.DB_UID = "sa";
            LocalSettings.HeThong.DB_PASS = "sa";
            LocalSettings.HeThong.UseExpertMode = false;
        }
    }

    public static class Db
    {
        /// <summary>Runs sql on the program's database (LocalSettings.ConnectString) with the parameters given as
        /// name, value, name, value...; returns the first value it gives back.</summary>
        public static object Scalar(string sql, params object[] namesAndValues)
        {
            using (var cn = new SqlConnection(LocalSettings.ConnectString))
            {
                cn.Open();
                var cmd = new SqlCommand(sql, cn);
                for (int i = 0; i < namesAndValues.Length; i += 2)
                    cmd.Parameters.AddWithValue((string)namesAndValues[i], namesAndValues[i + 1]);
                return cmd.ExecuteScalar();
            }
        }
    }
}
