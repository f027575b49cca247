/*
 * Persists agenda items of the aim_agenda table. Add and Update send sixteen fields to stored
 * procedures, while Delete and GetList go through generic helpers. Two narrower updates change
 * only the title and colour, or only the check state. Add reports the database-assigned agendaid,
 * or -1 when none is assigned. aimcolor and custid are returned by GetList but never written by
 * Add or Update; aimcolor is set only through UpdateContent.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Allerex.Common.DBHelper;//Please add references
namespace Allerex.SMS.DAL
{
	/// <summary>
	/// 数据访问类:aim_agenda
	/// </summary>
	public class aim_agenda
	{
		public aim_agenda()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Allerex.SMS.Model.aim_agenda model)
		{
			// Parameters are matched to model properties by array position, so this array and the
			// assignments below must stay in step.
			SqlParameter[] parameters = {
					new SqlParameter("@agendaid", SqlDbType.Int,4),
					new SqlParameter("@aimid", SqlDbType.Int,4),
					new SqlParameter("@aimlevel", SqlDbType.Int),
					new SqlParameter("@beginTime", SqlDbType.DateTime),
					new SqlParameter("@endTime", SqlDbType.DateTime),
					new SqlParameter("@title", SqlDbType.NVarChar,100),
					new SqlParameter("@contents", SqlDbType.NVarChar,2000),
					new SqlParameter("@finishid", SqlDbType.Int,4),
					new SqlParameter("@userid", SqlDbType.Int,4),
					new SqlParameter("@executetype", SqlDbType.NChar,5),
					new SqlParameter("@executers", SqlDbType.VarChar,1000),
					new SqlParameter("@executerids", SqlDbType.VarChar,500),
					new SqlParameter("@cycles", SqlDbType.NChar,10),
					new SqlParameter("@checkstate", SqlDbType.Int),
					new SqlParameter("@reqcheck", SqlDbType.BigInt),
                    new SqlParameter("@checkadvice", SqlDbType.NVarChar, 200)};
			// @agendaid is an output that the procedure fills with the new key, so the model's
			// agendaid is not sent on insert.
			parameters[0].Direction = ParameterDirection.Output;
            parameters[1].Value = model.aimid;
            parameters[2].Value = model.aimlevel;
            parameters[3].Value = model.beginTime;
            parameters[4].Value = model.endTime;
            parameters[5].Value = model.title;
            parameters[6].Value = model.contents;
            parameters[7].Value = model.finishid;
            parameters[8].Value = model.userid;
            parameters[9].Value = model.executetype;
            parameters[10].Value = model.executers;
            parameters[11].Value = model.executerids;
            parameters[12].Value = model.cycles;
            parameters[13].Value = model.checkstate;
            parameters[14].Value = model.reqcheck;
            parameters[15].Value = model.checkadvice;
            int result;
            SQLHelper.RunProcedure("UP_aim_agenda_ADD", parameters, out result);

            // An unassigned output comes back as DBNull, whose ToString is an empty string. In
            // that case the method returns -1 instead of reaching the cast below.
            if (parameters[0].Value.ToString() == string.Empty)
            {
                return -1;
            }

            // For example, if the procedure assigns 42, Value holds a boxed int 42 and the cast
            // returns 42.
            return (int)parameters[0].Value;

		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Allerex.SMS.Model.aim_agenda model)
		{
			// Here @agendaid carries the model's key as an input, which selects the row to
			// rewrite, rather than acting as an output as in Add.
			SqlParameter[] parameters = {
					new SqlParameter("@agendaid", SqlDbType.Int,4),
					new SqlParameter("@aimid", SqlDbType.Int,4),
					new SqlParameter("@aimlevel", SqlDbType.NChar,10),
					new SqlParameter("@beginTime", SqlDbType.DateTime),
					new SqlParameter("@endTime", SqlDbType.DateTime),
					new SqlParameter("@title", SqlDbType.NVarChar,100),
					new SqlParameter("@contents", SqlDbType.NVarChar,2000),
					new SqlParameter("@finishid", SqlDbType.Int,4),
					new SqlParameter("@userid", SqlDbType.Int,4),
					new SqlParameter("@executetype", SqlDbType.NChar,5),
					new SqlParameter("@executers", SqlDbType.VarChar,1000),
					new SqlParameter("@executerids", SqlDbType.VarChar,500),
					new SqlParameter("@cycles", SqlDbType.NChar,10),
                    new SqlParameter("@checkstate", SqlDbType.Int),
					new SqlParameter("@reqcheck", SqlDbType.BigInt),
                    new SqlParameter("@checkadvice", SqlDbType.NVarChar, 200)
                                        };
			parameters[0].Value = model.agendaid;
			parameters[1].Value = model.aimid;
			parameters[2].Value = model.aimlevel;
			parameters[3].Value = model.beginTime;
			parameters[4].Value = model.endTime;
			parameters[5].Value = model.title;
			parameters[6].Value = model.contents;
			parameters[7].Value = model.finishid;
			parameters[8].Value = model.userid;
			parameters[9].Value = model.executetype;
			parameters[10].Value = model.executers;
			parameters[11].Value = model.executerids;
			parameters[12].Value = model.cycles;
            parameters[13].Value = model.checkstate;
			parameters[14].Value = model.reqcheck;
            parameters[15].Value = model.checkadvice;


            int result;
            // RunProcedure's own return value is passed back, and the out result is discarded.
            return SQLHelper.RunProcedure("UP_aim_agenda_Update", parameters, out result);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string agendaid)
		{
            // The agendaid string is handed to SQLHelper.DeleteList with the table and key column
            // names, which decides how the string is used.
            return SQLHelper.DeleteList("aim_agenda", "agendaid", agendaid);
		}

		/// <summary>
		/// 得到数据列表
		/// </summary>
		public DataTable GetList(string strWhere)
		{
            string strFields = "agendaid,aimid,aimlevel,beginTime,endTime,checkadvice,title,contents,finishid,userid,executetype,executers,executerids,aimcolor,checkstate,custid,reqcheck,cycles";
            //使用扩展类
            Allerex.SMS.DAL.common.exportData getdt = new Allerex.SMS.DAL.common.exportData();

            return getdt.DataSource(strFields, "aim_agenda", strWhere);
		}

        /// <summary>
        /// 更新标题内容
        /// </summary>
        public bool UpdateContent(Allerex.SMS.Model.aim_agenda model)
        {
            StringBuilder strSql = new StringBuilder();
            // The SET list is built from whichever of title and aimcolor are non-empty; an empty
            // property leaves its column unchanged.
            strSql.Append(" update aim_agenda  set");
            if (!string.IsNullOrEmpty(model.title))
                strSql.AppendFormat(" title='{0}' ", model.title.Replace("'", "''"));
            if(!string.IsNullOrEmpty(model.aimcolor))
                strSql.AppendFormat("{0} aimcolor='{1}' ", string.IsNullOrEmpty(model.title) ? "" : ",", model.aimcolor.Replace("'", "''"));

            // The row is chosen by the model's agendaid, which is formatted into the statement
            // directly.
            strSql.AppendFormat(" where agendaid={0}", model.agendaid);

            return SQLHelper.Execute(strSql.ToString());
        }

        /// <summary>
        /// 班级成绩审核
        /// </summary>
        public bool UpdateCheckState(Allerex.SMS.Model.aim_agenda model, string strid)
        {
            // Calls the shared UP_UpdateCheckState procedure and tells it which table and key
            // column to change. Only model.checkstate is read from the model, and strid, of up to
            // 500 characters, names the rows.
            SqlParameter[] parameters = {
					new SqlParameter("@strid", SqlDbType.VarChar,500),
					new SqlParameter("@tablename", SqlDbType.VarChar,20),
					new SqlParameter("@checkState", SqlDbType.Int),
                    new SqlParameter("@keyid",SqlDbType.VarChar ,100)
                                        };
            parameters[0].Value = strid;
            // The table name and key column are fixed here, so this call can only target
            // aim_agenda rows by agendaid.
            parameters[1].Value = "aim_agenda";
            parameters[2].Value = model.checkstate;
            parameters[3].Value = "agendaid";


            return SQLHelper.RunQuery("UP_UpdateCheckState", parameters);
        }

        #endregion  BasicMethod
	}
}
