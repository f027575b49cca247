// Stands in for SQL Server's SqlClient provider (SqlClientFactory), handing the work on to MariaDB.
using System.Data.Common;
using System.Data.SqlClient;

namespace Allerex.Stubs.SqlServer
{
    /// <summary>
    /// The provider factory that DbProviderFactories hands out for the invariant name "Allerex.Stubs.SqlServer".
    /// </summary>
    public sealed class SqlServerStandInFactory : DbProviderFactory
    {
        public static readonly SqlServerStandInFactory Instance = new SqlServerStandInFactory();

        public override DbConnection CreateConnection() => new SqlServerStandInConnection();

        public override DbCommand CreateCommand() => new SqlServerStandInCommand();

        public override DbDataAdapter CreateDataAdapter() => new SqlServerStandInDataAdapter();

        public override DbParameter CreateParameter() => new SqlParameter();
    }
}
