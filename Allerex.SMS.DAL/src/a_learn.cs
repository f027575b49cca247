/*
 * Handles learning records: an existence check and a list query built from a caller-supplied where
 * clause, add and update through stored procedures, and a batch delete by an id list. Add sends
 * eleven positional parameters, with the first as an output for the new key. Update sends nine,
 * leaving out userid and myname, so the owner recorded at creation is never passed on update. The
 * list query also returns setdate, which neither write sends.
 */
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Allerex.SMS.Model;
using Allerex.SMS.DAL.common;
using Allerex.Common.DBHelper;
namespace Allerex.SMS.DAL
{
	/// <summary>
	/// 数据访问类:a_learn
	/// </summary>
	public class a_learn
	{
		public a_learn()
		{}
		#region  BasicMethod
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// count(1) yields a single number, and SQLHelper.Exists turns it into true or false.
			// Unlike the list methods, strWhere is not checked, so an empty value leaves a bare
			// "where" in the statement.
			strSql.Append("select count(1) from a_learn");
			strSql.Append(" where "+strWhere);
			return SQLHelper.Exists(strSql.ToString());
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Allerex.SMS.Model.a_learn model)
		{
			
			SqlParameter[] parameters = {
					new SqlParameter("@learnid", SqlDbType.Int,4),
					new SqlParameter("@courseid", SqlDbType.Int,4),
					new SqlParameter("@chapterid", SqlDbType.Int,4),
					new SqlParameter("@title", SqlDbType.NVarChar,50),
					new SqlParameter("@begintime", SqlDbType.SmallDateTime),
					new SqlParameter("@endtime", SqlDbType.SmallDateTime),
					new SqlParameter("@experiences", SqlDbType.NText),
					new SqlParameter("@userid", SqlDbType.Int,4),
					new SqlParameter("@myname", SqlDbType.NVarChar,50),
                    new SqlParameter("@kind", SqlDbType.Int,4),
                    new SqlParameter("@finished", SqlDbType.Int,4)};
			// With Output direction, the id generated by UP_a_learn_ADD is read back from this
			// slot once the call returns.
			parameters[0].Direction = ParameterDirection.Output;
			parameters[1].Value = model.courseid;
			parameters[2].Value = model.chapterid;
			parameters[3].Value = model.title;
			parameters[4].Value = model.begintime;
			parameters[5].Value = model.endtime;
			parameters[6].Value = model.experiences;
			parameters[7].Value = model.userid;
			parameters[8].Value = model.myname;
			parameters[9].Value = model.kind;
			parameters[10].Value = model.finished;
            int rows;
			SQLHelper.RunProcedure("UP_a_learn_ADD",parameters, out rows);
            return (int)parameters[0].Value;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Allerex.SMS.Model.a_learn model)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@learnid", SqlDbType.Int,4),
					new SqlParameter("@courseid", SqlDbType.Int,4),
					new SqlParameter("@chapterid", SqlDbType.Int,4),
					new SqlParameter("@title", SqlDbType.NVarChar,50),
					new SqlParameter("@begintime", SqlDbType.SmallDateTime),
					new SqlParameter("@endtime", SqlDbType.SmallDateTime),
					new SqlParameter("@experiences", SqlDbType.NText),
					new SqlParameter("@kind", SqlDbType.Int,4),
					new SqlParameter("@finished", SqlDbType.Int,4)};
			// Values are assigned by array position, so adding a parameter to the list above means
			// shifting every later index here.
			parameters[0].Value = model.learnid;
			parameters[1].Value = model.courseid;
			parameters[2].Value = model.chapterid;
			parameters[3].Value = model.title;
			parameters[4].Value = model.begintime;
			parameters[5].Value = model.endtime;
			parameters[6].Value = model.experiences;
			parameters[7].Value = model.kind;
			parameters[8].Value = model.finished;

            int rows;
			// Returns the int result of RunProcedure directly. The row count written to rows is
			// discarded.
			return SQLHelper.RunProcedure("UP_a_learn_Update",parameters, out rows);
		}

		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool Delete(string learnid)
		{
			// learnid is passed as the id list to SQLHelper.DeleteList along with the table and
			// key column names. Calling ToString on a string returns the same text.
			return SQLHelper.DeleteList("a_learn","learnid",learnid.ToString());
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetList(string strWhere)
        {
            return new exportData().DataSource("learnid,courseid,chapterid,title,begintime,endtime,experiences,setdate,userid,myname,kind,finished",
                   "a_learn", strWhere);
        }


		#endregion  BasicMethod
	}
}
