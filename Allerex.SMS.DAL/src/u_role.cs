/*
 * Handles role rows. GetList reads roleID, rolename and rightset through exportData, and Add
 * creates a role from a name alone. Update runs an SQL statement built from a SET clause that the
 * caller supplies. Delete asks a procedure whether the role was removed.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Allerex.Common.DBHelper;
using Allerex.SMS.DAL.common;
using Allerex.SMS.Model;
using Allerex.Common;
namespace Allerex.SMS.DAL
{
	public class u_role
	{
		public u_role()
		{}
		#region  BasicMethod
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetList(string strWhere)
        {
            exportData clsExport = new exportData();
            return clsExport.DataSource("roleID,rolename,rightset", "u_role", strWhere);
        }
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(int roleID, string strValue)
		{
			// strValue must be a complete SET list. For roleID 3 and strValue rightset='1,2', the
			// text run is: update u_role set rightset='1,2' where roleid=3.
			return SQLHelper.Execute("update u_role set "+strValue+" where roleid="+roleID+"");
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(string rolename)
		{
			int RowsID;
			SqlParameter[] parameters = {
					new SqlParameter("@roleID", SqlDbType.Int,4),						
					new SqlParameter("@rolename", SqlDbType.VarChar,20),						
					new SqlParameter("@rightset", SqlDbType.VarChar,1000),
					new SqlParameter("@remark", SqlDbType.NVarChar,200)};
			parameters[0].Direction = ParameterDirection.Output;
			
			parameters[1].Value = rolename;
			// A new role starts with an empty rightset and remark; rightset can later be written
			// through Update.
			parameters[2].Value = "";
			parameters[3].Value = "";

			SQLHelper.RunProcedure("UP_u_role_ADD", parameters,out RowsID);
			return (int)parameters[0].Value;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int roleID)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@roleID", SqlDbType.Int,4),
					new SqlParameter("@result", SqlDbType.Bit)};
			parameters[0].Value = roleID;

			parameters[1].Direction=ParameterDirection.Output;

			// Delete returns true only when RunQuery succeeds and the procedure sets @result to 1.
			// A failed query returns false without reading @result.
			if (SQLHelper.RunQuery("UP_u_role_Delete",parameters)) return Convert.ToBoolean(parameters[1].Value);
			else return false;
		}
		#endregion  BasicMethod
	}
}
