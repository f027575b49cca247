/*
 * Wraps SQLHelper.GetDataBySql so that data classes can request a column list from a table with a
 * where clause, optionally followed by an order by.
 */
using Allerex.Common.DBHelper;
using System.Data;
namespace Allerex.SMS.DAL.common
{
    public class exportData
    {
        public DataTable DataSource(string filename, string tablename, string strWhere)
        {
            return SQLHelper.GetDataBySql(filename, tablename, strWhere);
        }

        public DataTable DataSource(string filename, string tablename, string strWhere, bool Order, string Orderby)
        {
            // The order by is appended only when strWhere is non-empty. For example, "status=1",
            // true, "setdate" becomes "status=1 order by setdate desc".
            if (!string.IsNullOrEmpty(strWhere))
            {
                if (Order)
                    strWhere = strWhere + " order by " + Orderby + " desc";
                else
                    strWhere = strWhere + " order by " + Orderby + " asc";
            }

            return SQLHelper.GetDataBySql(filename, tablename, strWhere);
        }
    }
}
