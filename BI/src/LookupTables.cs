/*
 * Declares seven static string-to-integer dictionaries that the whole assembly shares as lookup
 * tables.
 */
using System.Collections.Generic;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Windows.Forms;
using GeneralLibs;
using System.Security.Policy;
using System.Security.Permissions;
using Lists;

internal class LookupTables
{
    /// <summary>
    /// None is created here, so each stays null until assigned.
    /// </summary>
    internal static Dictionary<string, int> Weights,
        Offsets,
        Indexes,
        Ranks,
        Widths,
        Heights,
        Codes;
}
