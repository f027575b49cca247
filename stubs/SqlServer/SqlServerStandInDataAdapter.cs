// Stands in for SQL Server's SqlClient provider (SqlDataAdapter), handing the work on to MariaDB.
using System.Data.Common;

namespace Allerex.Stubs.SqlServer
{
    /// <summary>
    /// Fills DataSets and DataTables from a stand-in command: every result set becomes a table.
    /// </summary>
    public sealed class SqlServerStandInDataAdapter : DbDataAdapter
    {
    }
}
