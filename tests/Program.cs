// Test helper: points the program's own connection settings (LocalSettings.HeThong) at the SQL Server stand-in.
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
}
