/*
 * Reads the sys_right table, returning rigthid, rightname, parentid and layer for every row, or
 * only for rows matching a where condition the caller supplies.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Allerex.Common.DBHelper;
namespace Allerex.SMS.DAL
{
	/// <summary>
	/// 数据访问类:sys_right
	/// </summary>
	public class sys_right
	{
		public sys_right()
		{}
		#region  BasicMethod

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataTable GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select rigthid,rightname,parentid,layer");
			strSql.Append(" FROM sys_right ");
			// A blank filter returns all rows; otherwise the text follows where exactly as given.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return SQLHelper.QueryTable(strSql.ToString());
		}
		

		

		#endregion  BasicMethod
	}
}
