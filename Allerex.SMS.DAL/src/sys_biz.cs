/*
 * Provides add, update, delete and single-row read for business-type records through the
 * UP_sys_biz_* stored procedures, plus a list query built from a where clause. Add returns the
 * bizID the procedure generates through an output parameter. GetModel rebuilds a model from the
 * first returned row, or returns null when there is none.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Allerex.SMS.Model;
using Allerex.Common.DBHelper;
namespace Allerex.SMS.DAL
{
	/// <summary>
	/// 数据访问类:sys_biz
	/// </summary>
	public class sys_biz
	{
		public sys_biz()
		{}		
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Allerex.SMS.Model.sys_biz model)
		{
			
			SqlParameter[] parameters = {
					new SqlParameter("@bizID", SqlDbType.Int,4),
					new SqlParameter("@bizName", SqlDbType.NVarChar,50),
					new SqlParameter("@description", SqlDbType.NText)};
			// bizID carries no input value. After RunProcedure it holds the new key, which is cast
			// to int on return.
			parameters[0].Direction = ParameterDirection.Output;
			parameters[1].Value = model.bizName;
			parameters[2].Value = model.description;

            int rows;
			SQLHelper.RunProcedure("UP_sys_biz_ADD",parameters, out rows);
            return (int)parameters[0].Value;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(Allerex.SMS.Model.sys_biz model)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@bizID", SqlDbType.Int,4),
					new SqlParameter("@bizName", SqlDbType.NVarChar,50),
					new SqlParameter("@description", SqlDbType.NText)};
			parameters[0].Value = model.bizID;
			parameters[1].Value = model.bizName;
			parameters[2].Value = model.description;

			int rows;
			// Nothing is returned, and the affected-row count in rows is not passed on.
			SQLHelper.RunProcedure("UP_sys_biz_Update",parameters,out rows);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int bizID)
		{
            int rows;
			SqlParameter[] parameters = {
					new SqlParameter("@bizID", SqlDbType.Int,4)
			};
			parameters[0].Value = bizID;

			SQLHelper.RunProcedure("UP_sys_biz_Delete",parameters,out rows);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Allerex.SMS.Model.sys_biz GetModel(int bizID)
		{
			
			SqlParameter[] parameters = {
					new SqlParameter("@bizID", SqlDbType.Int,4)			};
			parameters[0].Value = bizID;

			Allerex.SMS.Model.sys_biz model=new Allerex.SMS.Model.sys_biz();
			DataSet ds=SQLHelper.RunProcedure("UP_sys_biz_GetModel",parameters,"ds");
            
			if(ds.Tables[0].Rows.Count>0)
			{
				// Empty text means a DBNull bizID, so the parse is skipped and bizID keeps its
				// default. bizName and description are copied as text, with nulls becoming empty
				// strings.
				if(ds.Tables[0].Rows[0]["bizID"].ToString()!="")
				{
					model.bizID=int.Parse(ds.Tables[0].Rows[0]["bizID"].ToString());
				}
				model.bizName=ds.Tables[0].Rows[0]["bizName"].ToString();
				model.description=ds.Tables[0].Rows[0]["description"].ToString();
				return model;
			}
			else
			{
				return null;
			}
		}
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select bizID,bizName,description ");
            strSql.Append(" FROM sys_biz ");
            // Trim throws when strWhere is null, and empty or blank text lists all rows.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return SQLHelper.Query(strSql.ToString());
        }
    }
}
