/*
 * Maintains task rows of the f_task table, each tied to a stage through stageid. Add and Update
 * call stored procedures and return SQLHelper.RunQuery's boolean. Delete takes both stageid and
 * taskid and returns a flag set by its procedure. GetList selects tasks directly and adds a
 * display label for execneed.
 */
using System;
using System.Data;
using System.Text;
using Allerex.Common.DBHelper;//Please add references
using System.Data.SqlClient;
namespace Allerex.SMS.DAL
{
	/// <summary>
	/// 数据访问类:f_task
	/// </summary>
	public class f_task
	{
		public f_task()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Allerex.SMS.Model.f_task model)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@taskid", SqlDbType.Int,4),
					new SqlParameter("@stageid", SqlDbType.Int,4),
					new SqlParameter("@taskname", SqlDbType.NVarChar,50),
					new SqlParameter("@purpose", SqlDbType.NVarChar,500),
					new SqlParameter("@execneed", SqlDbType.Int,4),
					new SqlParameter("@userneed", SqlDbType.NVarChar,500),
					new SqlParameter("@budgetmin", SqlDbType.Money,8),
					new SqlParameter("@budgetmax", SqlDbType.Money,8)};
            // @taskid is marked as an output so the procedure can assign the key, and the method
            // returns RunQuery's boolean.
            parameters[0].Direction = ParameterDirection.Output;
			parameters[1].Value = model.stageid;
			parameters[2].Value = model.taskname;
			parameters[3].Value = model.purpose;
			parameters[4].Value = model.execneed;
			parameters[5].Value = model.userneed;
			parameters[6].Value = model.budgetmin;
			parameters[7].Value = model.budgetmax;

			return SQLHelper.RunQuery("UP_f_task_ADD", parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Allerex.SMS.Model.f_task model)
		{
			// stageid is not part of Update, so this method cannot move an existing task to
			// another stage.
			SqlParameter[] parameters = {
					new SqlParameter("@taskid", SqlDbType.Int,4),
					new SqlParameter("@taskname", SqlDbType.NVarChar,50),
					new SqlParameter("@purpose", SqlDbType.NVarChar,500),
					new SqlParameter("@execneed", SqlDbType.Int,4),
					new SqlParameter("@userneed", SqlDbType.NVarChar,500),
					new SqlParameter("@budgetmin", SqlDbType.Money,8),
					new SqlParameter("@budgetmax", SqlDbType.Money,8)};
			parameters[0].Value = model.taskid;
			parameters[1].Value = model.taskname;
			parameters[2].Value = model.purpose;
			parameters[3].Value = model.execneed;
			parameters[4].Value = model.userneed;
			parameters[5].Value = model.budgetmin;
			parameters[6].Value = model.budgetmax;

			return SQLHelper.RunQuery("UP_f_task_Update", parameters); 
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int stageid, int taskid)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@stageid", SqlDbType.Int,4),
					new SqlParameter("@taskid", SqlDbType.Int,4),
                    new SqlParameter("@result", SqlDbType.Bit)
                 };
			parameters[0].Value = stageid;
			parameters[1].Value = taskid;
			parameters[2].Direction = ParameterDirection.Output;
			// RunQuery's return value is ignored; the method's result comes from the procedure's
			// @result bit instead.
			SQLHelper.RunQuery("UP_f_task_Delete", parameters); 
            // Convert.ToBoolean turns the bit read back after the call into true or false.
            return Convert.ToBoolean(parameters[2].Value);
		}


		/// <summary>
		/// 得到数据列表
		/// </summary>
		public DataTable GetList(string strWhere)
		{
            StringBuilder strSql = new StringBuilder();
            // The CASE maps execneed 0 and 1 to display labels in the execneeds column. Because
            // there is no ELSE branch, any other value yields NULL.
            strSql.Append("select taskid,stageid,taskname,execneed,case execneed when 0 then '可选' when 1 then '必须执行' end as execneeds,budgetmin,budgetmax,purpose,userneed,setdate,updatetime ");
            strSql.Append(" FROM f_task ");
            // strWhere must not be null, because Trim is called on it; blank text returns every
            // task.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            // QueryTable returns a DataTable, whereas the other GetList methods that call
            // SQLHelper.Query return a DataSet.
            return SQLHelper.QueryTable(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
