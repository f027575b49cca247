/*
 * Runs SQL text and stored procedures against the database named in configuration. Every public
 * call opens its own connection through Open, builds a command with BuildCommand, runs or fills
 * it, and disposes both, so no connection is shared between calls. Procedure calls take the
 * caller's SqlParameter objects and detach them afterwards so they can be reused. The text, table,
 * paging and RunQuery methods catch every exception, log it with MyLog.error and return null or
 * false, whereas both RunProcedure overloads let exceptions reach the caller.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Text;
using Allerex.Common.LogNet;

namespace Allerex.Common.DBHelper
{
    /// <summary>
    /// 数据库访问类：连接串取配置里名为 ConnectionString 的一项，按其 providerName 从
    /// DbProviderFactories 取数据提供程序；命令带调用方自己的 SqlParameter，输出值回写到这些参数上
    /// </summary>
    public static class SQLHelper
    {
        /// <summary>
        /// Read from configuration on every use; with no entry named ConnectionString this is null,
        /// and the first access to one of its properties throws NullReferenceException.
        /// </summary>
        private static ConnectionStringSettings Setting
        {
            get { return ConfigurationManager.ConnectionStrings["ConnectionString"]; }
        }

        /// <summary>
        /// Looked up again on each call; ProviderName must be a registered invariant name or
        /// GetFactory throws. BuildCommand adds SqlParameter objects to the provider's command, so
        /// calls with parameters need the SqlClient provider.
        /// </summary>
        private static DbProviderFactory Factory
        {
            get { return DbProviderFactories.GetFactory(Setting.ProviderName); }
        }

        #region 存储过程

        /// <summary>
        /// 执行存储过程，返回影响的记录数
        /// </summary>
        public static int RunProcedure(string storedProcName, SqlParameter[] parameters, out int rowsAffected)
        {
            // Nothing is caught here: open and execute failures reach the caller, unlike the text
            // methods.
            using (DbConnection connection = Open(Setting.ConnectionString))
            using (DbCommand command = BuildCommand(connection, storedProcName, CommandType.StoredProcedure, parameters))
            {
                // For a stored procedure, ExecuteNonQuery counts the rows its statements changed,
                // or gives -1 when the procedure sets NOCOUNT ON. The finally detaches the
                // caller's parameters even on failure, because a SqlParameter already in one
                // collection cannot be added to another command; output values stay on the
                // parameter objects.
                try
                {
                    rowsAffected = command.ExecuteNonQuery();
                    return rowsAffected;
                }
                finally
                {
                    command.Parameters.Clear();
                }
            }
        }

        /// <summary>
        /// 执行存储过程，返回 DataSet，第一个表名为 tableName
        /// </summary>
        public static DataSet RunProcedure(string storedProcName, SqlParameter[] parameters, string tableName)
        {
            DataSet ds = new DataSet();
            using (DbConnection connection = Open(Setting.ConnectionString))
            using (DbCommand command = BuildCommand(connection, storedProcName, CommandType.StoredProcedure, parameters))
            {
                // Errors are not caught here. Fill names the first result table tableName and
                // later ones tableName1, tableName2 and so on.
                Fill(command, ds, tableName);
            }
            return ds;
        }

        /// <summary>
        /// 执行存储过程，返回含全部结果集的 DataSet
        /// </summary>
        public static DataSet RunProcedure(string storedProcName, SqlParameter[] parameters)
        {
            // A null table name makes Fill use the adapter's default names Table, Table1 and so
            // on.
            return RunProcedure(storedProcName, parameters, (string)null);
        }

        /// <summary>
        /// 执行存储过程，返回第一个结果集；出错返回 null
        /// </summary>
        public static DataTable RunProcedureTable(string storedProcName, SqlParameter[] parameters)
        {
            // Keeps the provider's default command timeout, which is 30 seconds for SqlClient;
            // returns null both on error and when the procedure returns no result set.
            return ProcedureTable(Setting.ConnectionString, storedProcName, parameters, null);
        }

        /// <summary>
        /// 在指定连接上执行存储过程，返回第一个结果集；times 为命令超时（秒）
        /// </summary>
        public static DataTable RunProcedureTable(string connectionString, string storedProcName, SqlParameter[] parameters, int times)
        {
            return ProcedureTable(connectionString, storedProcName, parameters, times);
        }

        /// <summary>
        /// 执行存储过程，执行无误返回 true
        /// </summary>
        public static bool RunQuery(string storedProcName, SqlParameter[] parameters)
        {
            // True means only that no exception was thrown; the row count is discarded.
            return Query(storedProcName, parameters, null);
        }

        /// <summary>
        /// 执行存储过程，times 为命令超时（秒），执行无误返回 true
        /// </summary>
        public static bool RunQuery(string storedProcName, SqlParameter[] parameters, int times)
        {
            return Query(storedProcName, parameters, times);
        }

        #endregion

        #region SQL 语句

        /// <summary>
        /// 执行 SQL 语句，有记录受影响返回 true
        /// </summary>
        public static bool Execute(string sql)
        {
            try
            {
                using (DbConnection connection = Open(Setting.ConnectionString))
                using (DbCommand command = BuildCommand(connection, sql, CommandType.Text, null))
                {
                    // False covers both an error and zero changed rows; statements that report -1,
                    // such as DDL, also give false.
                    return command.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception ex)
            {
                MyLog.error("SQLHelper.Execute: " + sql, ex);
                return false;
            }
        }

        /// <summary>
        /// 执行查询，返回 DataSet；出错返回 null
        /// </summary>
        public static DataSet Query(string sql)
        {
            // Null means an exception was logged; a statement with no result set gives an empty
            // DataSet.
            return TextQuery(Setting.ConnectionString, sql, null);
        }

        /// <summary>
        /// 执行查询，返回第一个表；出错返回 null
        /// </summary>
        public static DataTable QueryTable(string sql)
        {
            return FirstTable(TextQuery(Setting.ConnectionString, sql, null));
        }

        /// <summary>
        /// 在指定连接上执行查询，返回第一个表；times 为命令超时（秒）
        /// </summary>
        public static DataTable QueryTable(string sql, int times, string connectionString)
        {
            return FirstTable(TextQuery(connectionString, sql, times));
        }

        /// <summary>
        /// 返回查询结果的第一行第一列；无记录或为 NULL 时返回 null
        /// </summary>
        public static object GetSingle(string sql)
        {
            try
            {
                using (DbConnection connection = Open(Setting.ConnectionString))
                using (DbCommand command = BuildCommand(connection, sql, CommandType.Text, null))
                {
                    object obj = command.ExecuteScalar();
                    // ExecuteScalar gives null when there is no row and DBNull.Value when the
                    // first column is NULL; both become null here, as does an error, so callers
                    // cannot tell the three apart.
                    return obj == DBNull.Value ? null : obj;
                }
            }
            catch (Exception ex)
            {
                MyLog.error("SQLHelper.GetSingle: " + sql, ex);
                return null;
            }
        }

        /// <summary>
        /// select count(1) ... 的结果大于 0 返回 true
        /// </summary>
        public static bool Exists(string sql)
        {
            object obj = GetSingle(sql);
            // A null result (no row, NULL or error) gives false. Example: COUNT 3 gives true, 0
            // gives false. A value Convert.ToInt64 cannot convert, such as non-numeric text,
            // throws, since this method has no catch.
            return obj != null && Convert.ToInt64(obj) > 0;
        }

        /// <summary>
        /// 按逗号分隔的主键列表删除记录，有记录被删返回 true
        /// </summary>
        public static bool DeleteList(string tableName, string keyField, string idList)
        {
            // Example: "1, 2,,3" splits into "1", " 2" and "3", because empty entries are dropped;
            // each is trimmed below. A null or empty list returns false without opening a
            // connection.
            string[] ids = (idList ?? string.Empty).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            if (ids.Length == 0)
                return false;
            try
            {
                using (DbConnection connection = Open(Setting.ConnectionString))
                using (DbCommand command = BuildCommand(connection, null, CommandType.Text, null))
                {
                    string[] names = new string[ids.Length];
                    for (int i = 0; i < ids.Length; i++)
                    {
                        // Each id is bound as a string parameter @id0, @id1, and so on, and the
                        // server converts it to the key's type.
                        names[i] = AddValue(command, "@id" + i, ids[i].Trim());
                    }
                    // The text is set only after the values are added, because the placeholder
                    // names come back from AddValue. Example: three ids give DELETE FROM t WHERE k
                    // IN (@id0,@id1,@id2).
                    command.CommandText = "DELETE FROM " + tableName + " WHERE " + keyField + " IN (" + string.Join(",", names) + ")";
                    return command.ExecuteNonQuery() > 0;
                }
            }
            catch (Exception ex)
            {
                MyLog.error("SQLHelper.DeleteList: " + tableName + "." + keyField + " in (" + idList + ")", ex);
                return false;
            }
        }

        /// <summary>
        /// select fields from tableName [where strWhere]；strWhere 可带 order by
        /// </summary>
        public static DataTable GetDataBySql(string fields, string tableName, string strWhere)
        {
            string sql = "SELECT " + fields + " FROM " + tableName;
            // A null, empty or blank strWhere adds no WHERE clause; otherwise it is appended
            // unchanged, which is why it may end with ORDER BY.
            if (!string.IsNullOrEmpty(strWhere) && strWhere.Trim() != "")
                sql += " WHERE " + strWhere;
            // Null on error or when no table comes back.
            return FirstTable(TextQuery(Setting.ConnectionString, sql, null));
        }

        #endregion

        #region 分页

        /// <summary>
        /// 分页查询：currentPage 从 0 开始，count 返回总记录数，order 为 true 时升序（DPage：升序与否）
        /// </summary>
        public static DataTable ByPage(int currentPage, int pageSize, ref int count, string tableName, string key, string fields, string where, string orderBy, bool order)
        {
            return Page(Setting.ConnectionString, currentPage, pageSize, ref count, tableName, key, fields, where, orderBy, order);
        }

        /// <summary>
        /// 在指定连接上分页查询
        /// </summary>
        public static DataTable ByPage(string connectionString, int currentPage, int pageSize, ref int count, string tableName, string key, string fields, string where, string orderBy, bool order)
        {
            return Page(connectionString, currentPage, pageSize, ref count, tableName, key, fields, where, orderBy, order);
        }

        private static DataTable Page(string connectionString, int currentPage, int pageSize, ref int count, string tableName, string key, string fields, string where, string orderBy, bool order)
        {
            string filter = string.IsNullOrEmpty(where) || where.Trim() == "" ? "" : " WHERE " + where;
            // The direction is appended once to the whole list. So orderBy "a, b" with order false
            // sorts a by the default ascending order and only b descending.
            string sort = (string.IsNullOrEmpty(orderBy) ? key : orderBy) + (order ? " ASC" : " DESC");
            StringBuilder sql = new StringBuilder();
            sql.Append("SELECT * FROM (SELECT " + fields + ", ROW_NUMBER() OVER (ORDER BY " + sort + ") AS RowNumber");
            sql.Append(" FROM " + tableName + filter + ") AS PageTable");
            sql.Append(" WHERE RowNumber > @first AND RowNumber <= @last ORDER BY RowNumber");
            try
            {
                using (DbConnection connection = Open(connectionString))
                {
                    // The total runs first on the same open connection. If the page query then
                    // fails, count already holds the new total while null is returned; if the
                    // count itself fails, count is left unchanged.
                    using (DbCommand command = BuildCommand(connection, "SELECT COUNT(1) FROM " + tableName + filter, CommandType.Text, null))
                    {
                        count = Convert.ToInt32(command.ExecuteScalar());
                    }
                    using (DbCommand command = BuildCommand(connection, sql.ToString(), CommandType.Text, null))
                    {
                        // ROW_NUMBER starts at 1, and the outer filter keeps rows first+1 to last.
                        // Example: currentPage 2 and pageSize 10 give @first 20 and @last 30, so
                        // rows 21 to 30 are returned.
                        AddValue(command, "@first", currentPage * pageSize);
                        AddValue(command, "@last", (currentPage + 1) * pageSize);
                        DataSet ds = new DataSet();
                        Fill(command, ds, null);
                        return FirstTable(ds);
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.error("SQLHelper.ByPage: " + sql, ex);
                return null;
            }
        }

        #endregion

        #region 内部方法

        private static DbConnection Open(string connectionString)
        {
            // Even when a connection string is passed in, the provider still comes from the
            // configured ConnectionString entry, so that entry must exist. The connection is
            // returned already open, and the caller must dispose it.
            DbConnection connection = Factory.CreateConnection();
            connection.ConnectionString = connectionString;
            connection.Open();
            return connection;
        }

        /// <summary>
        /// 建命令并加入调用方的参数对象（不复制，输出值回写到原对象）；C# null 作 NULL 传
        /// </summary>
        private static DbCommand BuildCommand(DbConnection connection, string commandText, CommandType commandType, SqlParameter[] parameters)
        {
            DbCommand command = connection.CreateCommand();
            command.CommandText = commandText;
            command.CommandType = commandType;
            if (parameters != null)
            {
                foreach (SqlParameter parameter in parameters)
                {
                    // SqlClient treats a parameter whose Value is null as not supplied, so null
                    // input values are replaced with DBNull.Value to send SQL NULL. This writes
                    // into the caller's object. Output and return-value parameters keep their
                    // Value.
                    if (parameter.Value == null && (parameter.Direction == ParameterDirection.Input || parameter.Direction == ParameterDirection.InputOutput))
                        parameter.Value = DBNull.Value;
                    // Parameters are added as they are, not copied, which is why every path clears
                    // the collection after running.
                    command.Parameters.Add(parameter);
                }
            }
            return command;
        }

        private static string AddValue(DbCommand command, string name, object value)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value;
            command.Parameters.Add(parameter);
            // Returning the name lets DeleteList collect the placeholders while it adds the
            // values.
            return name;
        }

        /// <summary>
        /// 用数据提供程序的 DataAdapter 填充；读完后参数从命令上摘下，调用方可再用
        /// </summary>
        private static void Fill(DbCommand command, DataSet ds, string tableName)
        {
            try
            {
                // The connection is already open, so the adapter leaves it open, and the caller's
                // using block closes it.
                using (DbDataAdapter adapter = Factory.CreateDataAdapter())
                {
                    adapter.SelectCommand = command;
                    if (tableName == null)
                        adapter.Fill(ds);
                    else
                        adapter.Fill(ds, tableName);
                }
            }
            finally
            {
                command.Parameters.Clear();
            }
        }

        private static DataTable ProcedureTable(string connectionString, string storedProcName, SqlParameter[] parameters, int? times)
        {
            try
            {
                DataSet ds = new DataSet();
                using (DbConnection connection = Open(connectionString))
                using (DbCommand command = BuildCommand(connection, storedProcName, CommandType.StoredProcedure, parameters))
                {
                    // Null keeps the provider default and 0 means no limit. A negative value
                    // throws ArgumentException, which the catch logs and turns into null.
                    if (times.HasValue)
                        command.CommandTimeout = times.Value;
                    Fill(command, ds, null);
                }
                return FirstTable(ds);
            }
            catch (Exception ex)
            {
                MyLog.error("SQLHelper.RunProcedureTable: " + storedProcName, ex);
                return null;
            }
        }

        private static bool Query(string storedProcName, SqlParameter[] parameters, int? times)
        {
            try
            {
                using (DbConnection connection = Open(Setting.ConnectionString))
                using (DbCommand command = BuildCommand(connection, storedProcName, CommandType.StoredProcedure, parameters))
                {
                    try
                    {
                        // The same timeout rule as ProcedureTable applies; any failure, including
                        // a negative times, returns false.
                        if (times.HasValue)
                            command.CommandTimeout = times.Value;
                        command.ExecuteNonQuery();
                        return true;
                    }
                    finally
                    {
                        command.Parameters.Clear();
                    }
                }
            }
            catch (Exception ex)
            {
                MyLog.error("SQLHelper.RunQuery: " + storedProcName, ex);
                return false;
            }
        }

        private static DataSet TextQuery(string connectionString, string sql, int? times)
        {
            try
            {
                DataSet ds = new DataSet();
                using (DbConnection connection = Open(connectionString))
                using (DbCommand command = BuildCommand(connection, sql, CommandType.Text, null))
                {
                    if (times.HasValue)
                        command.CommandTimeout = times.Value;
                    Fill(command, ds, null);
                }
                return ds;
            }
            catch (Exception ex)
            {
                MyLog.error("SQLHelper.Query: " + sql, ex);
                return null;
            }
        }

        private static DataTable FirstTable(DataSet ds)
        {
            // Any result sets after the first are dropped.
            return ds == null || ds.Tables.Count == 0 ? null : ds.Tables[0];
        }

        #endregion
    }
}
