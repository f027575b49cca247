// Stands in for SQL Server's SqlClient provider (its T-SQL text), handing the work on to MariaDB.
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Allerex.Stubs.SqlServer
{
    /// <summary>
    /// Rewrites a T-SQL text command into MariaDB's dialect, only where the two differ for what the
    /// program's own SQL uses. String literals are set aside first, so no rewrite touches their text.
    /// </summary>
    internal static class TSqlRewriter
    {
        private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.CultureInvariant;

        private static readonly Regex Literal = new Regex(@"'(?:[^']|'')*'");
        private static readonly Regex Placeholder = new Regex(@"^\x01(\d+)\x01$");

        // [name] -> `name` (DAL/sys_area.cs:64, DAL/sys_base.cs:95, DAL/f/f_contactman.cs:23, SysOp/OtherOptionsList.cs:172)
        private static readonly Regex Bracketed = new Regex(@"\[([^\]]+)\]");

        // projectid=5order by -> projectid=5 order by (BLL/f_followstage.cs:54, BLL/f_stage.cs:165)
        private static readonly Regex GluedNumber = new Regex(@"(?<![\w.@])(\d+)(order)\b", Options);

        // set online='True' -> set online=1: C# bools formatted into bit columns (DAL/u_users.cs:175, DAL/u_msgaccount.cs:78, DAL/o_task.cs:101)
        private static readonly Regex BoolLiteral = new Regex(@"=\s*\x01(\d+)\x01");

        // substring(title,0,10) -> substring(title,1,9): T-SQL counts the characters before position 1 (DAL/u_notice.cs:92)
        private static readonly Regex SubstringFromZero = new Regex(@"\bsubstring\s*\(\s*([^,()]+?)\s*,\s*0\s*,\s*(\d+)\s*\)", Options);

        // a + 'text' -> CONCAT(a, 'text') (DAL/u_notice.cs:92); an operand is a literal, a name or a call with one level of nesting
        private const string Operand = @"\x01\d+\x01|[\w.@]+(?:\s*\((?:[^()]|\([^()]*\))*\))?";
        private static readonly Regex Joined = new Regex(@"(?<op>" + Operand + @")(?:\s*\+\s*(?<op>" + Operand + @"))+");

        // statements run together: a new one starts at ; or at INSERT/UPDATE/DELETE (DAL/f/f_contactman.cs:34-40)
        private static readonly Regex StatementStart = new Regex(@";|(?=\b(?:insert|update|delete)\b)", Options);

        // delete t where ... -> DELETE FROM t where ... (DAL/f/f_contactman.cs:49, DAL/sys/sys_custsort.cs:84)
        private static readonly Regex DeleteWithoutFrom = new Regex(@"^\s*delete\s+(?!from\b)", Options);

        // select top n ... -> select ... LIMIT n (DAL/sys_base.cs:77,95, DAL/u_notice.cs:92)
        private static readonly Regex Top = new Regex(@"^(\s*select\s+)top\s+(\d+)\s+", Options);

        // select * from fn_x(...) -> CALL fn_x(...): a table-valued function is a procedure that selects its rows
        // (DAL/u_department.cs:23, DAL/common/GetUsersByDepartmentID.cs:25)
        private static readonly Regex TableFunction = new Regex(@"^\s*select\s+\*\s*from\s+(fn_\w+\s*\(.*\))\s*$", Options | RegexOptions.Singleline);

        public static string Rewrite(string sql)
        {
            if (string.IsNullOrEmpty(sql))
                return sql;
            List<string> literals = new List<string>();
            string code = Literal.Replace(sql, m =>
            {
                literals.Add(m.Value);
                return "\x01" + (literals.Count - 1) + "\x01";
            });

            code = Bracketed.Replace(code, "`$1`");
            code = GluedNumber.Replace(code, "$1 $2");
            code = BoolLiteral.Replace(code, m =>
            {
                string literal = literals[int.Parse(m.Groups[1].Value)];
                return literal == "'True'" ? "=1" : literal == "'False'" ? "=0" : m.Value;
            });
            code = SubstringFromZero.Replace(code, m => "substring(" + m.Groups[1].Value + ",1," + (int.Parse(m.Groups[2].Value) - 1) + ")");
            code = Joined.Replace(code, m =>
            {
                List<string> operands = m.Groups["op"].Captures.Cast<Capture>().Select(c => c.Value).ToList();
                return operands.Any(o => Placeholder.IsMatch(o)) ? "CONCAT(" + string.Join(", ", operands) + ")" : m.Value;
            });

            IEnumerable<string> statements = StatementStart.Split(code)
                .Where(s => s.Trim().Length > 0)
                .Select(RewriteStatement);
            code = string.Join(";\n", statements);

            // a backslash is plain text in T-SQL but an escape in MariaDB: double it (user text spliced into literals)
            return Regex.Replace(code, @"\x01(\d+)\x01", m => literals[int.Parse(m.Groups[1].Value)].Replace(@"\", @"\\"));
        }

        private static string RewriteStatement(string statement)
        {
            statement = DeleteWithoutFrom.Replace(statement, "DELETE FROM ");
            statement = TableFunction.Replace(statement, "CALL $1");
            Match top = Top.Match(statement);
            if (top.Success)
                statement = Top.Replace(statement, "$1") + " LIMIT " + top.Groups[2].Value;
            return statement;
        }
    }
}
