/*
 * Moves exam-result records between Model.a_userexam objects and the database. Add, Update and
 * Delete each build a fixed parameter array and pass it to SQLHelper.RunProcedure, and Add reads
 * the new key back from an output parameter. GetModel copies the first row returned by the get
 * procedure into a new model and returns null when no row comes back. GetList is the one method
 * that builds SQL text: it appends an optional filter to a fixed column list.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Allerex.Common.DBHelper;
using Allerex.SMS.Model;
namespace Allerex.SMS.DAL
{
	/// <summary>
	/// 数据访问类:a_userexam
	/// </summary>
	public class a_userexam
	{
		public a_userexam()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(Allerex.SMS.Model.a_userexam model)
		{
			int rowsAffected;
			SqlParameter[] parameters = {
					new SqlParameter("@eid", SqlDbType.Int,4),
					new SqlParameter("@userid", SqlDbType.Int,4),
					new SqlParameter("@myname", SqlDbType.NVarChar,50),
					new SqlParameter("@begintime", SqlDbType.DateTime),
					new SqlParameter("@endtime", SqlDbType.DateTime),
					new SqlParameter("@paperid", SqlDbType.Int,4),
					new SqlParameter("@title", SqlDbType.NVarChar,50),
					new SqlParameter("@scorce", SqlDbType.Decimal,5),
					new SqlParameter("@appraise", SqlDbType.NVarChar,2000)};
			// @eid is output only: it is never set from the model, and the procedure's value is
			// read back after the call.
			parameters[0].Direction = ParameterDirection.Output;
			parameters[1].Value = model.userid;
			parameters[2].Value = model.myname;
			parameters[3].Value = model.begintime;
			parameters[4].Value = model.endtime;
			parameters[5].Value = model.paperid;
			parameters[6].Value = model.title;
			parameters[7].Value = model.scorce;
			parameters[8].Value = model.appraise;

			SQLHelper.RunProcedure("UP_a_userexam_ADD",parameters,out rowsAffected);

			// An output parameter only holds the procedure's value once the call has run. If the
			// procedure leaves it DBNull, this direct cast throws InvalidCastException rather than
			// returning a number.
			return (int)parameters[0].Value;
		}
        /// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(Allerex.SMS.Model.a_userexam model)
		{
			int rowsAffected;
			SqlParameter[] parameters = {
					new SqlParameter("@eid", SqlDbType.Int,4),
					new SqlParameter("@userid", SqlDbType.Int,4),
					new SqlParameter("@myname", SqlDbType.NVarChar,50),
					new SqlParameter("@begintime", SqlDbType.DateTime),
					new SqlParameter("@endtime", SqlDbType.DateTime),
					new SqlParameter("@paperid", SqlDbType.Int,4),
					new SqlParameter("@title", SqlDbType.NVarChar,50),
					new SqlParameter("@scorce", SqlDbType.Decimal,5),
					new SqlParameter("@appraise", SqlDbType.NVarChar,2000)};
			// Unlike Add, eid is an input here and selects the row to overwrite. The other eight
			// values replace every column, so a model with unset fields writes their defaults.
			parameters[0].Value = model.eid;
			parameters[1].Value = model.userid;
			parameters[2].Value = model.myname;
			parameters[3].Value = model.begintime;
			parameters[4].Value = model.endtime;
			parameters[5].Value = model.paperid;
			parameters[6].Value = model.title;
			parameters[7].Value = model.scorce;
			parameters[8].Value = model.appraise;

			// Update returns nothing, so the caller gets no count of matched rows.
			SQLHelper.RunProcedure("UP_a_userexam_Update",parameters,out rowsAffected);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int eid)
		{
			int rowsAffected;
			SqlParameter[] parameters = {
					new SqlParameter("@eid", SqlDbType.Int,4)			};
			parameters[0].Value = eid;

			SQLHelper.RunProcedure("UP_a_userexam_Delete",parameters,out rowsAffected);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Allerex.SMS.Model.a_userexam GetModel(int eid)
		{
			
			SqlParameter[] parameters = {
					new SqlParameter("@eid", SqlDbType.Int,4)			};
			parameters[0].Value = eid;

			Allerex.SMS.Model.a_userexam model=new Allerex.SMS.Model.a_userexam();
			DataSet ds=SQLHelper.RunProcedure("UP_a_userexam_GetModel",parameters,"ds");
			// Only the first row is used. Any further rows the procedure returns are ignored.
			if(ds.Tables[0].Rows.Count>0)
			{
				// A NULL column reads as "" through ToString, so each check skips the parse and
				// leaves the model's default. For example, a NULL scorce never reaches
				// decimal.Parse.
				if(ds.Tables[0].Rows[0]["eid"].ToString()!="")
				{
					model.eid=int.Parse(ds.Tables[0].Rows[0]["eid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["userid"].ToString()!="")
				{
					model.userid=int.Parse(ds.Tables[0].Rows[0]["userid"].ToString());
				}
				// Text columns are copied without a check, so NULL becomes an empty string rather
				// than null.
				model.myname=ds.Tables[0].Rows[0]["myname"].ToString();
				if(ds.Tables[0].Rows[0]["begintime"].ToString()!="")
				{
					model.begintime=DateTime.Parse(ds.Tables[0].Rows[0]["begintime"].ToString());
				}
				if(ds.Tables[0].Rows[0]["endtime"].ToString()!="")
				{
					model.endtime=DateTime.Parse(ds.Tables[0].Rows[0]["endtime"].ToString());
				}
				if(ds.Tables[0].Rows[0]["paperid"].ToString()!="")
				{
					model.paperid=int.Parse(ds.Tables[0].Rows[0]["paperid"].ToString());
				}
				model.title=ds.Tables[0].Rows[0]["title"].ToString();
				if(ds.Tables[0].Rows[0]["scorce"].ToString()!="")
				{
					model.scorce=decimal.Parse(ds.Tables[0].Rows[0]["scorce"].ToString());
				}
				model.appraise=ds.Tables[0].Rows[0]["appraise"].ToString();
				return model;
			}
			else
			{
				// No matching row gives null, not an empty model, so callers must test before
				// using the result.
				return null;
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select eid,userid,myname,begintime,endtime,paperid,title,scorce,appraise ");
			strSql.Append(" FROM a_userexam ");
			// A null strWhere throws on Trim. An empty or blank one lists every row. For example,
			// "userid=5" produces "... FROM a_userexam  where userid=5".
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return SQLHelper.Query(strSql.ToString());
		}

		#endregion
	}
}
