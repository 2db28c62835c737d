using GeneralLibs;
using CustomSecurity;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Lists
{
}
