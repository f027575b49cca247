/*
 * Manages o_remind entries. Add and Update map model fields onto stored-procedure parameters by
 * index, and Add reads the new id back through an output parameter. Delete passes the key to a
 * generic delete helper, and GetList reads a fixed set of columns using the caller's filter.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Allerex.Common.DBHelper;
using Allerex.SMS.DAL.common;
using Allerex.SMS.Model;
namespace Allerex.SMS.DAL
{
	/// <summary>
	/// 数据访问类:o_remind
	/// </summary>
	public class o_remind
	{
		public o_remind()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Allerex.SMS.Model.o_remind model)
		{
			int rows;
			// The declared size caps contents at 50 characters.
			SqlParameter[] parameters = {
					new SqlParameter("@remindid", SqlDbType.Int,4),
					new SqlParameter("@userid", SqlDbType.Int,4),
					new SqlParameter("@contents", SqlDbType.NVarChar,50),
					new SqlParameter("@important", SqlDbType.Int,4),
					new SqlParameter("@remindtime", SqlDbType.DateTime),
					new SqlParameter("@state", SqlDbType.Bit),
					new SqlParameter("@objectid", SqlDbType.Int),
					new SqlParameter("@objectype", SqlDbType.Int),
					new SqlParameter("@myname", SqlDbType.NVarChar,10)};
			// The new remindid comes back through this output parameter after UP_o_remind_ADD
			// finishes.
			parameters[0].Direction = ParameterDirection.Output;
			parameters[1].Value = model.userid;
			parameters[2].Value = model.contents;
			parameters[3].Value = model.important;
			parameters[4].Value = model.remindtime;
			parameters[5].Value = model.state;
			parameters[6].Value = model.objectid;
			parameters[7].Value = model.objectype;
			parameters[8].Value = model.myname;

            SQLHelper.RunProcedure("UP_o_remind_ADD", parameters, out rows);
            // If the output has no text, the method returns -1, so callers can check for failure
            // without a cast error.
            if (parameters[0].Value.ToString() == string.Empty)
            {
                return -1;
            }
            return (int)parameters[0].Value;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Allerex.SMS.Model.o_remind model)
		{
			int rows;
            // Update leaves out userid and myname, so the reminder's owner cannot be changed this
            // way.
            SqlParameter[] parameters = {
					new SqlParameter("@remindid", SqlDbType.Int,4),
					new SqlParameter("@contents", SqlDbType.NVarChar,50),
					new SqlParameter("@important", SqlDbType.Int,4),
					new SqlParameter("@remindtime", SqlDbType.DateTime),
					new SqlParameter("@state", SqlDbType.Bit,1),
					new SqlParameter("@objectid", SqlDbType.Int),
					new SqlParameter("@objectype", SqlDbType.Int)};
			parameters[0].Value = model.remindid;
			parameters[1].Value = model.contents;
			parameters[2].Value = model.important;
			parameters[3].Value = model.remindtime;
			// state is declared as Bit, so the model's value must convert to a boolean.
			parameters[4].Value = model.state;
			parameters[5].Value = model.objectid;
			parameters[6].Value = model.objectype;

            // The helper's int result is returned directly, and the row count in rows is ignored.
            return SQLHelper.RunProcedure("UP_o_remind_Update", parameters, out rows);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string remindid)
		{
			return SQLHelper.DeleteList("o_remind","remindid",remindid.ToString());
		}

        public DataTable GetList(string strWhere)
        {
            // myname is not among the selected columns, even though Add stores it.
            return new exportData().DataSource("remindid,userid,contents,important,remindtime,state,setdate,objectid,objectype", "o_remind", strWhere);
        }
		#endregion  BasicMethod
        
	}
}
