/*
 * Wraps SQLHelper.ByPage so that every paged query in the data layer goes through one place, with
 * one overload using the default connection and one taking an explicit connection string. Both
 * check the table and key names, then pass every argument through unchanged; the helper builds and
 * runs the paged query and writes the total row count back through the ref Count.
 */
using System.Data;
using System.Data.SqlClient;
using Allerex.Common.DBHelper;//数据库访问类
using Allerex.SMS.Model;//对应的实体

namespace Allerex.SMS.DAL
{
    /// <summary>
	/// 数据库分页访问类 DPage
	/// </summary>
	public class DPage
	{
		/// <summary>
		/// 数据库分页函数
		/// </summary>
		/// <param name="currentPage">当前页</param>
		/// <param name="PageSize">每页记录个数</param>
		/// <param name="Count">总记录个数</param>
		/// <param name="TableName">表名（联合查询时可用子查询）</param>
		/// <param name="Key">主键字段名</param>
		/// <param name="Field">查询字段（联合查询时可用子查询）</param>
		/// <param name="Where">SQL中的where字段（不含“where”）</param>
		/// <param name="orderBy">排序字段（不含“order by”）</param>
		/// <param name="Order">升序与否</param>
		public DataTable ByPage(int currentPage,int PageSize,ref int Count,string TableName,string Key,string Field,string Where,string orderBy,bool Order)
		{
			// Only empty strings are rejected. A null TableName or Key fails both comparisons and
			// is passed on to the helper.
			if(TableName == "" || Key == "") {
				return null;
			}
			// Count is passed by ref so the helper can write the total record count back to the
			// caller, who can use it to work out the number of pages.
			return SQLHelper.ByPage(currentPage,PageSize,ref Count,TableName,Key,Field,Where,orderBy,Order);
		}
		/// <summary>
		/// 数据库分页函数
		/// </summary>
		/// <param name="currentPage">当前页</param>
		/// <param name="PageSize">每页记录个数</param>
		/// <param name="Count">总记录个数</param>
		/// <param name="TableName">表名（联合查询时可用子查询）</param>
		/// <param name="Key">主键字段名</param>
		/// <param name="Field">查询字段（联合查询时可用子查询）</param>
		/// <param name="Where">SQL中的where字段（不含“where”）</param>
		/// <param name="orderBy">排序字段（不含“order by”）</param>
		/// <param name="Order">升序与否</param>
		/// <param name="constr">数据库连接参数</param>
		public DataTable ByPage(string constr,int currentPage,int PageSize,ref int Count,string TableName,string Key,string Field,string Where,string orderBy,bool Order)
		{
			// The same empty-name guard as the overload above, so both overloads return null for a
			// blank table or key.
			if(TableName == "" || Key == "") {
				return null;
			}
            // Matches the overload above except that constr picks the database connection instead
            // of the helper's default.
            return SQLHelper.ByPage(constr, currentPage, PageSize, ref Count, TableName, Key, Field, Where, orderBy, Order);
		}

	}
}
