/*
 * Fetches customer categories by running the UP_c_GetCustomerSort stored procedure through
 * SQLHelper on the connection string the caller supplies, and returns the result rows as a
 * DataTable.
 */
using System.Data;
using System.Data.SqlClient;
using Allerex.Common.DBHelper;
using Allerex.SMS.Model;

namespace Allerex.SMS.DAL
{
	/// <summary>
	/// 类c_catalogCustomer。
	/// </summary>
	public class c_catalogCustomer
	{
		public c_catalogCustomer()
		{}
        /// <summary>
		/// 得到客户分类
		/// </summary>
        public System.Data.DataTable GetCustomerSort(string conStr)
		{
            SqlParameter[] sp = {new SqlParameter("@strWhere",SqlDbType.VarChar,10)};
            DataTable dtCustomerSort = SQLHelper.RunProcedureTable(conStr, "UP_c_GetCustomerSort", sp, 4000);
			return dtCustomerSort;
		}
    }
}
