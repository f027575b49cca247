/*
 * Records sending tasks in o_task, including their total, success, failure and unsent counts. Add
 * and Update go through stored procedures. Add returns the new Id, and Update finds the row by
 * taskid and rewrites only the end time and the four counts. Delete removes rows by Id through
 * SQLHelper.DeleteList. GetList reads a fixed column list through exportData, and UpdateGetFaxFlag
 * sets GetFlag with a direct statement.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Allerex.Common.DBHelper;
using Allerex.SMS.Model;
using Allerex.SMS.DAL.common;
namespace Allerex.SMS.DAL
{
	/// <summary>
	/// 数据访问类:o_task
	/// </summary>
	public class o_task
	{
		public o_task()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(Allerex.SMS.Model.o_task model)
		{
			int rowsAffected;
			SqlParameter[] parameters = {
					new SqlParameter("@Id", SqlDbType.Int),
					new SqlParameter("@taskid", SqlDbType.Char,17),
					new SqlParameter("@userid", SqlDbType.Int,4),
					new SqlParameter("@myname", SqlDbType.NChar,20),
					new SqlParameter("@tasktotal", SqlDbType.Int,4),
					new SqlParameter("@successtotal", SqlDbType.Int,4),
					new SqlParameter("@failtotal", SqlDbType.Int,4),
					new SqlParameter("@notsendtotal", SqlDbType.Int,4),
					new SqlParameter("@subject", SqlDbType.VarChar,100),
					new SqlParameter("@contentlist", SqlDbType.NVarChar),
					new SqlParameter("@accessory", SqlDbType.NVarChar,200),
					new SqlParameter("@objectType", SqlDbType.Int,4),
					new SqlParameter("@starttime", SqlDbType.DateTime),
					new SqlParameter("@endtime", SqlDbType.DateTime),
					new SqlParameter("@account", SqlDbType.VarChar,50)};
			// @Id is filled by the procedure. No model value is sent for it.
			parameters[0].Direction = ParameterDirection.Output;
			parameters[1].Value = model.taskid;
			parameters[2].Value = model.userid;
			parameters[3].Value = model.myname;
			parameters[4].Value = model.tasktotal;
			parameters[5].Value = model.successtotal;
			parameters[6].Value = model.failtotal;
			parameters[7].Value = model.notsendtotal;
			parameters[8].Value = model.subject;
			parameters[9].Value = model.contentlist;
			parameters[10].Value = model.accessory;
			parameters[11].Value = model.objecttype;
			parameters[12].Value = model.starttime;
			parameters[13].Value = model.endtime;
			parameters[14].Value = model.account;

			SQLHelper.RunProcedure("UP_o_task_ADD",parameters,out rowsAffected);
            // An output left NULL reads as "" through ToString and becomes -1, and any other text
            // is parsed as the new Id. For example, DBNull gives -1 and "42" gives 42.
            return (parameters[0].Value.ToString() == string.Empty ? -1  : int.Parse(parameters[0].Value.ToString()));
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Allerex.SMS.Model.o_task model)
		{
			int rowsAffected;
			// Only the key and five progress fields are sent. taskid (Char 17), not Id, selects
			// the row, and the subject, content and owner columns are not touched.
			SqlParameter[] parameters = {
					new SqlParameter("@taskid", SqlDbType.Char,17),
					new SqlParameter("@endtime", SqlDbType.DateTime),
					new SqlParameter("@tasktotal", SqlDbType.Int,4),
					new SqlParameter("@successtotal", SqlDbType.Int,4),
					new SqlParameter("@failtotal", SqlDbType.Int,4),
					new SqlParameter("@notsendtotal", SqlDbType.Int,4)};
			parameters[0].Value = model.taskid;
			parameters[1].Value = model.endtime;
			parameters[2].Value = model.tasktotal;
			parameters[3].Value = model.successtotal;
			parameters[4].Value = model.failtotal;
			parameters[5].Value = model.notsendtotal;

			// The method returns RunProcedure's int result as it is.
			return SQLHelper.RunProcedure("UP_o_task_Update",parameters,out rowsAffected);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string taskid)
		{
			// The argument is matched against the Id column, not the taskid column.
			return SQLHelper.DeleteList("o_task","Id",taskid);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataTable GetList(string strWhere)
		{
		    exportData export =new exportData();
            // The column list is fixed here. How strWhere is applied is left to
            // exportData.DataSource.
            return export.DataSource("Id,taskid,objectType,userid,myname,starttime,endtime,tasktotal,successtotal,failtotal,notsendtotal,subject,contentlist,accessory,account", "o_task",strWhere);
		}
		#endregion

        public bool UpdateGetFaxFlag(string taskid)
        {
            // Formatting true writes 'True' into the statement. A null taskid becomes empty, and
            // single quotes are doubled, so "A'1" becomes where taskid='A''1'.
            return SQLHelper.Execute(string.Format("update o_task set GetFlag='{0}'  where taskid='{1}'", true,(taskid ?? string.Empty).Replace("'", "''")));
        }
	}
}
