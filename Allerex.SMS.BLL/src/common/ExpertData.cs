/*
 * Fetches tables for list export by forwarding a column list, table name and condition to the
 * data-layer exportData; the second overload also passes an ordering flag and an order expression.
 * v_customer's GetModelList calls the same data-layer DataSource with a comma-separated column
 * list and a view name.
 */
using System.Data;
using Allerex.SMS.DAL.common;
using Allerex.SMS.Model;

namespace Allerex.SMS.BLL.common
{
    /// <summary>
    /// 列表信息导出，数据导出到Excel文件
    /// </summary>
    public class ExpertData
    {
        /// <summary>
        /// One exportData instance per ExpertData, used by both overloads.
        /// </summary>
        private exportData dal = new exportData();

        /// <summary>
        /// 获得某个部门全部客户
        /// </summary>
        /// <param name="filename">视图字段名称</param>
        /// <param name="tablename">表名</param>
        /// <param name="strWhere">条件</param>
        /// <returns></returns>
        public DataTable DataSource(string filename, string tablename, string strWhere)
        {
            return dal.DataSource(filename, tablename, strWhere);
        }
        /// <summary>
        /// 获得某个部门全部客户
        /// </summary>
        /// <param name="filename">视图字段名称</param>
        /// <param name="tablename">表名</param>
        /// <param name="strWhere">条件</param>
        /// <param name="Order">排序表达式</param>
        /// <returns></returns>
        public DataTable DataSource(string filename, string tablename, string strWhere, bool Order, string Orderby)
        {
            // Order and Orderby are passed on unchanged; how they are applied is left to the data
            // layer.
            return dal.DataSource(filename, tablename, strWhere, Order, Orderby);
        }
    }
}
