// Stands in for SQL Server's SqlClient provider (stored-procedure commands), handing the work on to MariaDB.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Text;
using MySqlConnector;

namespace Allerex.Stubs.SqlServer
{
    /// <summary>
    /// Runs a stored-procedure command as CALL `name`(...). Arguments follow the procedure's own parameter
    /// list (information_schema.PARAMETERS, cached): each is bound by name to the caller's parameter, and one
    /// the caller leaves out gets NULL, as a T-SQL default would. OUT and INOUT parameters go through session
    /// variables whose values are written back into the caller's Output/InputOutput parameters afterwards.
    /// </summary>
    internal static class ProcedureCall
    {
        private sealed class Declared
        {
            public string Name;
            public bool IsOut;
        }

        private static readonly Dictionary<string, Declared[]> Cache = new Dictionary<string, Declared[]>(StringComparer.OrdinalIgnoreCase);

        public static T Run<T>(MySqlCommand command, string procedure, SqlServerStandInParameterCollection given, Func<MySqlCommand, T> execute)
        {
            procedure = procedure.Trim();
            Declared[] declared = Declare(command.Connection, procedure);
            foreach (DbParameter parameter in given)
            {
                string name = SqlServerStandInParameterCollection.Normalize(parameter.ParameterName);
                // A parameter the procedure doesn't declare, such as one added for its return
                // value, fails here with an ArgumentException before anything runs; with SqlClient
                // the server rejects it and a SqlException comes back.
                if (Array.FindIndex(declared, d => string.Equals(d.Name, name, StringComparison.OrdinalIgnoreCase)) < 0)
                    throw new ArgumentException(procedure + " has no parameter named " + parameter.ParameterName + ".");
            }

            StringBuilder call = new StringBuilder("CALL `" + procedure.Replace("`", "``") + "`(");
            StringBuilder setOut = new StringBuilder();
            StringBuilder readOut = new StringBuilder();
            List<DbParameter> outTargets = new List<DbParameter>();
            for (int i = 0; i < declared.Length; i++)
            {
                int index = given.IndexOf(declared[i].Name);
                // A declared parameter the caller leaves out is bound as NULL here, even where the
                // procedure sets no default. SQL Server instead fails that call and names the
                // parameter that was not supplied.
                DbParameter parameter = index < 0 ? null : given[index];
                string value = "@p" + i;
                command.Parameters.Add(SqlServerStandInCommand.Bind(value, parameter));
                if (declared[i].IsOut)
                {
                    string variable = "@out_" + i;
                    setOut.Append(setOut.Length == 0 ? "SET " : ", ").Append(variable).Append(" = ").Append(value);
                    readOut.Append(readOut.Length == 0 ? "SELECT " : ", ").Append(variable);
                    outTargets.Add(parameter != null && parameter.Direction != ParameterDirection.Input ? parameter : null);
                    value = variable;
                }
                call.Append(i == 0 ? "" : ", ").Append(value);
            }
            call.Append(")");

            if (setOut.Length > 0)
            {
                command.CommandText = setOut.ToString();
                command.ExecuteNonQuery();
            }
            command.CommandText = call.ToString();
            T result = execute(command);

            if (readOut.Length > 0)
            {
                command.Parameters.Clear();
                command.CommandText = readOut.ToString();
                using (MySqlDataReader reader = command.ExecuteReader())
                {
                    reader.Read();
                    for (int i = 0; i < outTargets.Count; i++)
                        if (outTargets[i] != null)
                            outTargets[i].Value = Coerce(reader.GetValue(i), outTargets[i].DbType);
                }
            }
            return result;
        }

        /// <summary>
        /// The procedure's parameters in declaration order; a procedure that isn't found (or has none) isn't cached.
        /// </summary>
        private static Declared[] Declare(MySqlConnection connection, string procedure)
        {
            string key = connection.DataSource + "/" + connection.Database + "/" + procedure;
            lock (Cache)
            {
                Declared[] declared;
                if (Cache.TryGetValue(key, out declared))
                    return declared;
            }
            List<Declared> list = new List<Declared>();
            using (MySqlCommand command = new MySqlCommand(
                "SELECT PARAMETER_NAME, PARAMETER_MODE FROM information_schema.PARAMETERS"
                + " WHERE SPECIFIC_SCHEMA = DATABASE() AND SPECIFIC_NAME = @name AND ROUTINE_TYPE = 'PROCEDURE'"
                + " ORDER BY ORDINAL_POSITION", connection))
            {
                command.Parameters.AddWithValue("@name", procedure);
                using (MySqlDataReader reader = command.ExecuteReader())
                    while (reader.Read())
                        list.Add(new Declared { Name = reader.GetString(0), IsOut = reader.GetString(1) != "IN" });
            }
            if (list.Count > 0)
                lock (Cache)
                    Cache[key] = list.ToArray();
            return list.ToArray();
        }

        /// <summary>
        /// A session variable's value as the type that SqlClient would give for the caller's parameter
        /// (an INT comes back from a variable as a 64-bit integer, a datetime as text).
        /// </summary>
        private static object Coerce(object value, DbType type)
        {
            if (value == null || value == DBNull.Value)
                return DBNull.Value;
            Type target;
            switch (type)
            {
                case DbType.Boolean: target = typeof(bool); break;
                case DbType.Byte: target = typeof(byte); break;
                case DbType.Int16: target = typeof(short); break;
                case DbType.Int32: target = typeof(int); break;
                case DbType.Int64: target = typeof(long); break;
                case DbType.Currency:
                case DbType.Decimal: target = typeof(decimal); break;
                case DbType.Double: target = typeof(double); break;
                case DbType.Single: target = typeof(float); break;
                case DbType.Date:
                case DbType.DateTime: target = typeof(DateTime); break;
                case DbType.AnsiString:
                case DbType.AnsiStringFixedLength:
                case DbType.String:
                case DbType.StringFixedLength: target = typeof(string); break;
                default: return value;
            }
            byte[] bytes = value as byte[];
            if (bytes != null && target == typeof(string))
                return Encoding.UTF8.GetString(bytes);
            return Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
        }
    }
}
