// Stands in for SQL Server's SqlClient provider (SqlConnection), handing the work on to MariaDB.
using System.Data;
using System.Data.Common;
using MySqlConnector;

namespace Allerex.Stubs.SqlServer
{
    /// <summary>
    /// A connection to the MariaDB that stands in for SQL Server. The connection string is MySqlConnector's
    /// (Server, Port, Database, User ID, Password); user variables are allowed, they carry OUT values.
    /// </summary>
    public sealed class SqlServerStandInConnection : DbConnection
    {
        internal readonly MySqlConnection Inner = new MySqlConnection();
        private string connectionString = string.Empty;

        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                connectionString = value ?? string.Empty;
                Inner.ConnectionString = new MySqlConnectionStringBuilder(connectionString) { AllowUserVariables = true }.ConnectionString;
            }
        }

        public override string Database => Inner.Database;

        public override string DataSource => Inner.DataSource;

        public override string ServerVersion => Inner.ServerVersion;

        public override ConnectionState State => Inner.State;

        public override void ChangeDatabase(string databaseName) => Inner.ChangeDatabase(databaseName);

        public override void Open() => Inner.Open();

        public override void Close() => Inner.Close();

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => Inner.BeginTransaction(isolationLevel);

        protected override DbCommand CreateDbCommand() => new SqlServerStandInCommand { Connection = this };

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Inner.Dispose();
            base.Dispose(disposing);
        }
    }
}
