/*
 * Stores, changes, deletes and lists care-task records through stored procedures and a shared list
 * helper. Add sends the full task and reads the new id back from an output parameter. Update
 * resends a smaller set of fields, including who made the change and when. DeleteList passes a
 * list of ids as a single string, and GetList fetches named columns from c_caretask using the
 * caller's filter text.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Allerex.SMS.DAL.common;
using Allerex.Common.DBHelper; 
using Allerex.SMS.Model;
namespace Allerex.SMS.DAL
{
	/// <summary>
	/// 数据访问类:c_caretask
	/// </summary>
	public class c_caretask
	{
		public c_caretask()
		{}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Allerex.SMS.Model.c_caretask model)
		{
			int rows;
			// The assignments below address the array by index, so the order of parameters
			// matters: inserting a new one shifts every later index.
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4),
					new SqlParameter("@taskid", SqlDbType.NChar,32),
					new SqlParameter("@status", SqlDbType.Int,4),
					new SqlParameter("@tasktype", SqlDbType.Int,4),
					new SqlParameter("@taskconfig", SqlDbType.NVarChar,1000),
					new SqlParameter("@total", SqlDbType.Int,4),
					new SqlParameter("@successnum", SqlDbType.Int,4),
					new SqlParameter("@waitnum", SqlDbType.Int,4),
					new SqlParameter("@failednum", SqlDbType.Int,4),
					new SqlParameter("@usedmoney", SqlDbType.Money,8),
					new SqlParameter("@dismantlenum", SqlDbType.Int,4),
					new SqlParameter("@userid", SqlDbType.Int,4),
					new SqlParameter("@myname", SqlDbType.NChar,17),
					new SqlParameter("@remark", SqlDbType.NVarChar,200),
					new SqlParameter("@contactids", SqlDbType.NText),
                    new SqlParameter("@carestyle", SqlDbType.Int)};
			// @id takes no input. The procedure fills it, and its value is read after the call.
			parameters[0].Direction = ParameterDirection.Output;
			parameters[1].Value = model.taskid;
			parameters[2].Value = model.status;
			parameters[3].Value = model.tasktype;
			parameters[4].Value = model.taskconfig;
			parameters[5].Value = model.total;
			parameters[6].Value = model.successnum;
			parameters[7].Value = model.waitnum;
			parameters[8].Value = model.failednum;
			parameters[9].Value = model.usedmoney;
			parameters[10].Value = model.dismantlenum;
			parameters[11].Value = model.userid;
			parameters[12].Value = model.myname;
			parameters[13].Value = model.remark;
			// contactids is sent as NText, so unlike the other text fields it has no length cap
			// here.
			parameters[14].Value = model.contactids;
            parameters[15].Value = model.carestyle;

  			// Add does not use the row count that comes back through rows.
  			SQLHelper.RunProcedure("UP_c_caretask_ADD",parameters,out rows);
            // The cast expects the output to hold an int after the call. For example, if the
            // procedure sets @id to 57, Add returns 57.
            return (int)parameters[0].Value;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Allerex.SMS.Model.c_caretask model)
		{
			int rows=0;
			// Update does not send failednum, usedmoney, dismantlenum, userid, myname or
			// carestyle, so the model's values for those fields have no effect here.
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4),
					new SqlParameter("@taskid", SqlDbType.NChar,32),
					new SqlParameter("@status", SqlDbType.Int,4),
					new SqlParameter("@tasktype", SqlDbType.Int,4),
					new SqlParameter("@taskconfig", SqlDbType.NVarChar,1000),
					new SqlParameter("@total", SqlDbType.Int,4),
					new SqlParameter("@successnum", SqlDbType.Int,4),
					new SqlParameter("@waitnum", SqlDbType.Int,4),
					new SqlParameter("@updatetime", SqlDbType.DateTime),
					new SqlParameter("@motifyuserid", SqlDbType.Int,4),
					new SqlParameter("@motifyusername", SqlDbType.NChar,17),
					new SqlParameter("@remark", SqlDbType.NVarChar,200),
					new SqlParameter("@contactids", SqlDbType.NText)};
			parameters[0].Value = model.id;
			parameters[1].Value = model.taskid;
			parameters[2].Value = model.status;
			parameters[3].Value = model.tasktype;
			parameters[4].Value = model.taskconfig;
			parameters[5].Value = model.total;
			parameters[6].Value = model.successnum;
			parameters[7].Value = model.waitnum;
			// updatetime and the modifier fields come from the model, so the caller must fill them
			// in before calling Update.
			parameters[8].Value = model.updatetime;
			parameters[9].Value = model.motifyuserid;
			parameters[10].Value = model.motifyusername;
			parameters[11].Value = model.remark;
			parameters[12].Value = model.contactids;

			SQLHelper.RunProcedure("UP_c_caretask_Update",parameters,out rows);
			// The result is true only when the row count reported through rows is at least one. A
			// count of 0 gives false.
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool DeleteList(string idlist)
        {
            SqlParameter[] parameters ={
					new SqlParameter("@strid", SqlDbType.NVarChar,4000)		};
            parameters[0].Value = idlist;

            // The whole id list is sent as one NVarChar of up to 4000 characters. Its format is
            // whatever UP_CareTask_delete parses.
            return SQLHelper.RunQuery("UP_CareTask_delete", parameters);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetList(string strWhere)
        {
            // setdate is read here, even though Add never sends it.
            return new exportData().DataSource("id,taskid,status,tasktype,carestyle,taskconfig,total,successnum,waitnum,failednum,usedmoney,dismantlenum,userid,myname,setdate,updatetime,motifyuserid,motifyusername,remark,contactids", "c_caretask", strWhere);
        }
	}
}
