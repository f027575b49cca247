/*
 * Maintains sort entries in sys_sort, each with a name, a parentid, a layer and a type. Add
 * returns the database-assigned sortid, or -1 if none is assigned. Update rewrites name, parentid
 * and layer but not type. Delete passes an id string together with a type, and GetList selects
 * rows with an optional where clause.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Allerex.Common.DBHelper;//Please add references
namespace Allerex.SMS.DAL
{
	/// <summary>
	/// 数据访问类:sys_sort
	/// </summary>
	public class sys_sort
    {
        #region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Allerex.SMS.Model.sys_sort model)
		{
		    SqlParameter[] parameters = {
					new SqlParameter("@sortid", SqlDbType.Int,4),
					new SqlParameter("@name", SqlDbType.NVarChar,100),
					new SqlParameter("@parentid", SqlDbType.Int,4),
					new SqlParameter("@layer", SqlDbType.Int,4),
					new SqlParameter("@type", SqlDbType.Int,4)};
			// @sortid is an output that the procedure fills with the new key; model.sortid is not
			// sent on insert.
			parameters[0].Direction = ParameterDirection.Output;
			parameters[1].Value = model.name;
			parameters[2].Value = model.parentid;
			parameters[3].Value = model.layer;
			parameters[4].Value = model.type;
            int result;
            SQLHelper.RunProcedure("UP_sys_sort_ADD", parameters, out result);

            // DBNull.ToString gives an empty string, so a missing key returns -1. Otherwise the
            // text is parsed, so "17" becomes 17.
            if (parameters[0].Value.ToString() == "")
            {
                return -1;
            }
            return Convert.ToInt32(parameters[0].Value.ToString());

		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Allerex.SMS.Model.sys_sort model)
		{
		    // type is not sent, so an entry keeps the type it was given in Add.
		    SqlParameter[] parameters = {
					new SqlParameter("@sortid", SqlDbType.Int,4),
					new SqlParameter("@name", SqlDbType.NVarChar,100),
					new SqlParameter("@parentid", SqlDbType.Int,4),
					new SqlParameter("@layer", SqlDbType.Int,4)};
			parameters[0].Value = model.sortid;
			parameters[1].Value = model.name;
			parameters[2].Value = model.parentid;
			parameters[3].Value = model.layer;

            int result;
            return SQLHelper.RunProcedure("UP_sys_sort_Update", parameters, out result);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string strid, int Type)
		{
		    // strid holds up to 1000 characters and Type is passed alongside it;
		    // UP_sys_sort_Delete decides how both are used.
		    SqlParameter[] parameters = {
					new SqlParameter("@strid", SqlDbType.VarChar,1000),
                    new SqlParameter("@Type", SqlDbType.Int)			};
			parameters[0].Value = strid;
			parameters[1].Value = Type;
		    return SQLHelper.RunQuery("UP_sys_sort_Delete", parameters); 
		}

		/// <summary>
		/// 得到数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select sortid,name,parentid,layer,type");
			strSql.Append(" FROM sys_sort ");
			// strWhere must not be null, because Trim is called on it; a blank filter returns
			// every row.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return SQLHelper.Query(strSql.ToString());
		}

		#endregion  BasicMethod

	}
}
