/*
 * Guards paged queries before handing them to the data-layer DPage. Both overloads return null at
 * once when the table name or key field is an empty string. Otherwise they forward every argument,
 * including the by-ref total row count, to the matching data-layer overload. The second overload
 * differs only in taking a connection string as its first argument.
 */
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using Allerex.SMS.DAL;

namespace Allerex.SMS.BLL
{
    public class DPage
    {
        private readonly Allerex.SMS.DAL.DPage dal = new Allerex.SMS.DAL.DPage();
        public DPage()
        { }

        /// <summary>
        /// 分页显示
        /// </summary>
        /// <param name="TableName">需要分页的数据表</param>
        /// <param name="Key">需要分页数据的唯一字段</param>
        /// <param name="Field">要显示的字段格式1,2,3</param>
        /// <param name="currentPage">当前也index从0开始</param>
        /// <param name="PageSize">显示条数</param>
        /// <param name="Count">返回的总行数</param>
        /// <returns>返回因返回数据集</returns>
        public DataTable ByPage(int currentPage, int PageSize, ref int Count, string TableName, string Key, string Field, string Where, string orderBy, bool Order)
        {
            // Only an exact empty string stops the call. A null TableName or Key is not equal to
            // "" and is therefore forwarded. On this early return Count is never written, so the
            // caller keeps whatever value it passed in.
            if (TableName == "" || Key == "") { return null; }//判断取得值是否有效
            else
            {

                return dal.ByPage(currentPage, PageSize, ref Count, TableName, Key, Field, Where, orderBy, Order);

            }
        }

        /// <summary>
        /// 分页显示
        /// </summary>
        /// <param name="TableName">需要分页的数据表</param>
        /// <param name="Key">需要分页数据的唯一字段</param>
        /// <param name="Field">要显示的字段格式1,2,3</param>
        /// <param name="currentPage">当前也index从0开始</param>
        /// <param name="PageSize">显示条数</param>
        /// <param name="Count">返回的总行数</param>
        /// <returns>返回因返回数据集</returns>
        public DataTable ByPage(string constr, int currentPage, int PageSize, ref int Count, string TableName, string Key, string Field, string Where, string orderBy, bool Order)
        {
            // Same guard as the overload above. The connection string is passed on only when the
            // guard passes, so an empty table name or key never reaches the data layer, whatever
            // constr holds.
            if (TableName == "" || Key == "") { return null; }//判断取得值是否有效
            else
            {
                return dal.ByPage(constr, currentPage, PageSize, ref Count, TableName, Key, Field, Where, orderBy, Order);
            }
        }
    }
}
