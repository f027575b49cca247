// Stands in for SQL Server's SqlClient provider (SqlCommand), handing the work on to MariaDB.
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using MySqlConnector;

namespace Allerex.Stubs.SqlServer
{
    /// <summary>
    /// A text command runs as rewritten by TSqlRewriter; a stored-procedure command becomes a CALL
    /// (see ProcedureCall). Result sets are read whole before the reader is handed out, so OUT values
    /// are already in the caller's parameters while it reads.
    /// </summary>
    public sealed class SqlServerStandInCommand : DbCommand
    {
        private readonly SqlServerStandInParameterCollection parameters = new SqlServerStandInParameterCollection();
        private SqlServerStandInConnection connection;

        public override string CommandText { get; set; }

        public override int CommandTimeout { get; set; } = 30;

        public override CommandType CommandType { get; set; } = CommandType.Text;

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource { get; set; }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set { connection = (SqlServerStandInConnection)value; }
        }

        protected override DbParameterCollection DbParameterCollection => parameters;

        protected override DbTransaction DbTransaction { get; set; }

        public override void Cancel()
        {
        }

        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter() => new SqlParameter();

        public override int ExecuteNonQuery() => Run(command => command.ExecuteNonQuery());

        public override object ExecuteScalar()
        {
            object value;
            using (DbDataReader reader = ExecuteDbDataReader(CommandBehavior.Default))
                value = reader.Read() ? reader.GetValue(0) : null;
            // MariaDB counts in BIGINT where SQL Server's COUNT gives an int; the schema holds no BIGINT column.
            return value is long && (long)value >= int.MinValue && (long)value <= int.MaxValue ? (int)(long)value : value;
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            DataSet results = new DataSet();
            Run(command => new MySqlDataAdapter(command).Fill(results));
            if ((behavior & CommandBehavior.CloseConnection) != 0)
                connection.Close();
            DataTable[] tables = results.Tables.Cast<DataTable>().ToArray();
            return new DataTableReader(tables.Length > 0 ? tables : new[] { new DataTable() });
        }

        private T Run<T>(Func<MySqlCommand, T> execute)
        {
            using (MySqlCommand command = new MySqlCommand())
            {
                command.Connection = connection.Inner;
                command.Transaction = Transaction as MySqlTransaction;
                command.CommandTimeout = CommandTimeout;
                if (CommandType == CommandType.StoredProcedure)
                    return ProcedureCall.Run(command, CommandText, parameters, execute);
                command.CommandText = TSqlRewriter.Rewrite(CommandText);
                foreach (DbParameter parameter in parameters)
                    command.Parameters.Add(Bind("@" + SqlServerStandInParameterCollection.Normalize(parameter.ParameterName), parameter));
                return execute(command);
            }
        }

        /// <summary>
        /// The caller's value (C# null and DBNull as NULL) under the given name, typed after the caller's
        /// DbType where MariaDB needs it: SqlDbType.Image/VarBinary/Binary as a blob, Bit as a boolean,
        /// DateTime/SmallDateTime as a datetime, Money/Decimal as a decimal; other types follow the value. A string
        /// longer than the parameter's Size is cut to it, as SqlClient does.
        /// </summary>
        internal static MySqlParameter Bind(string name, DbParameter parameter)
        {
            MySqlParameter bound = new MySqlParameter(name, parameter == null ? DBNull.Value : parameter.Value ?? DBNull.Value);
            if (parameter == null)
                return bound;
            string text = parameter.Value as string;
            if (text != null && parameter.Size > 0 && text.Length > parameter.Size)
                bound.Value = text.Substring(0, parameter.Size);
            switch (parameter.DbType)
            {
                case DbType.Binary: bound.MySqlDbType = MySqlDbType.Blob; break;
                case DbType.Boolean: bound.MySqlDbType = MySqlDbType.Bool; break;
                case DbType.DateTime: bound.MySqlDbType = MySqlDbType.DateTime; break;
                case DbType.Currency:
                case DbType.Decimal: bound.MySqlDbType = MySqlDbType.NewDecimal; break;
            }
            return bound;
        }
    }
}
