/*
 * Creates, updates, deletes and reads exam paper rows (a_paper). Writes go through the
 * UP_a_paper_* stored procedures, with the fields bound by position into SqlParameter arrays.
 * GetModel runs a procedure and copies the first returned row into a new model, returning null
 * when no row comes back. GetList builds a plain SELECT with an optional caller-supplied WHERE
 * text and runs it through SQLHelper.Query.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;//字符组装
using Allerex.Common.DBHelper;//数据库访问类
using Allerex.SMS.Model;//对应的实体
namespace Allerex.SMS.DAL
{
	/// <summary>
	/// 试卷说明表a_paper数据库访问类:a_paper
	/// </summary>
	public class a_paper
	{
		public a_paper()
		{}

		#region  Method
		/// <summary>
		/// 新增一条数据
		/// </summary>
		public int Add(Allerex.SMS.Model.a_paper model)
		{
			// Add and Update use the same ten parameters in the same order. The indexes below
			// depend on this order.
			SqlParameter[] parameters = {
					new SqlParameter("@paperid", SqlDbType.Int,4),
					new SqlParameter("@courseid", SqlDbType.Int,4),
					new SqlParameter("@title", SqlDbType.NVarChar,50),
					new SqlParameter("@setdate", SqlDbType.SmallDateTime),
					new SqlParameter("@userid", SqlDbType.Int,4),
					new SqlParameter("@myname", SqlDbType.NVarChar,50),
					new SqlParameter("@standard", SqlDbType.NVarChar,1000),
					new SqlParameter("@papertime", SqlDbType.Decimal,5),
					new SqlParameter("@sortid", SqlDbType.Int,4),
					new SqlParameter("@remarks", SqlDbType.NVarChar,500)};
			// paperid is an output, filled by the procedure with the new key.
			parameters[0].Direction = ParameterDirection.Output;
			parameters[1].Value = model.courseid;
			parameters[2].Value = model.title;
			parameters[3].Value = model.setdate;
			parameters[4].Value = model.userid;
			parameters[5].Value = model.myname;
			parameters[6].Value = model.standard;
			parameters[7].Value = model.papertime;
			parameters[8].Value = model.sortid;
			parameters[9].Value = model.remarks;

			SQLHelper.RunProcedure("UP_a_paper_ADD",parameters,out int rows);
			// The output is unboxed directly, so a procedure that leaves it null raises
			// InvalidCastException here, where a_course.Add returns -1.
			return (int)parameters[0].Value;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(Allerex.SMS.Model.a_paper model)
		{
			// Unlike Add, paperid is an input here and picks the row to update. Every other field,
			// including userid and myname, is overwritten.
			SqlParameter[] parameters = {
					new SqlParameter("@paperid", SqlDbType.Int,4),
					new SqlParameter("@courseid", SqlDbType.Int,4),
					new SqlParameter("@title", SqlDbType.NVarChar,50),
					new SqlParameter("@setdate", SqlDbType.SmallDateTime),
					new SqlParameter("@userid", SqlDbType.Int,4),
					new SqlParameter("@myname", SqlDbType.NVarChar,50),
					new SqlParameter("@standard", SqlDbType.NVarChar,1000),
					new SqlParameter("@papertime", SqlDbType.Decimal,5),
					new SqlParameter("@sortid", SqlDbType.Int,4),
					new SqlParameter("@remarks", SqlDbType.NVarChar,500)};
			parameters[0].Value = model.paperid;
			parameters[1].Value = model.courseid;
			parameters[2].Value = model.title;
			parameters[3].Value = model.setdate;
			parameters[4].Value = model.userid;
			parameters[5].Value = model.myname;
			parameters[6].Value = model.standard;
			parameters[7].Value = model.papertime;
			parameters[8].Value = model.sortid;
			parameters[9].Value = model.remarks;

			// The row count is ignored and nothing is returned, so the caller cannot tell whether
			// a row matched.
			SQLHelper.RunProcedure("UP_a_paper_Update",parameters,out int rows);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int paperid)
		{
			
			SqlParameter[] parameters = {
					new SqlParameter("@paperid", SqlDbType.Int,4)			};
			// The key is sent as an Int, so only a single paper can be deleted per call.
			parameters[0].Value = paperid;

			SQLHelper.RunProcedure("UP_a_paper_Delete",parameters,out int rows);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Allerex.SMS.Model.a_paper GetModel(int paperid)
		{
			
			SqlParameter[] parameters = {
					new SqlParameter("@paperid", SqlDbType.Int,4)			};
			parameters[0].Value = paperid;

			// The model is created before the query but is returned only when a row exists.
			Allerex.SMS.Model.a_paper model=new Allerex.SMS.Model.a_paper();
			// This RunProcedure overload returns a DataSet, and only its first table is read.
			DataSet ds=SQLHelper.RunProcedure("UP_a_paper_GetModel",parameters,"ds");
			// Only the first row is used. An empty result returns null rather than an empty model.
			if(ds.Tables[0].Rows.Count>0)
			{
				// Numeric and date columns are parsed only when their text is non-empty, so a
				// DBNull column leaves the model's default value in place.
				if(ds.Tables[0].Rows[0]["paperid"].ToString()!="")
				{
					model.paperid=int.Parse(ds.Tables[0].Rows[0]["paperid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["courseid"].ToString()!="")
				{
					model.courseid=int.Parse(ds.Tables[0].Rows[0]["courseid"].ToString());
				}
				// String columns are copied directly, so a DBNull becomes an empty string.
				model.title=ds.Tables[0].Rows[0]["title"].ToString();
				if(ds.Tables[0].Rows[0]["setdate"].ToString()!="")
				{
					// The date goes through its text form and back, so parsing relies on
					// DateTime.ToString and DateTime.Parse using the same culture.
					model.setdate=DateTime.Parse(ds.Tables[0].Rows[0]["setdate"].ToString());
				}
				if(ds.Tables[0].Rows[0]["userid"].ToString()!="")
				{
					model.userid=int.Parse(ds.Tables[0].Rows[0]["userid"].ToString());
				}
				model.myname=ds.Tables[0].Rows[0]["myname"].ToString();
				model.standard=ds.Tables[0].Rows[0]["standard"].ToString();
				if(ds.Tables[0].Rows[0]["papertime"].ToString()!="")
				{
					// papertime goes through text in the same way, so decimal.Parse depends on the
					// current culture's decimal separator.
					model.papertime=decimal.Parse(ds.Tables[0].Rows[0]["papertime"].ToString());
				}
				if(ds.Tables[0].Rows[0]["sortid"].ToString()!="")
				{
					model.sortid=int.Parse(ds.Tables[0].Rows[0]["sortid"].ToString());
				}
				model.remarks=ds.Tables[0].Rows[0]["remarks"].ToString();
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
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select paperid,courseid,title,setdate,userid,myname,standard,papertime,sortid,remarks ");
			strSql.Append(" FROM a_paper ");
			// A blank or whitespace strWhere adds no WHERE clause. A null strWhere throws
			// NullReferenceException at Trim.
			if(strWhere.Trim()!="")
			{
				// strWhere is appended verbatim after " where ", so it must be a complete SQL
				// condition without the keyword.
				strSql.Append(" where "+strWhere);
			}
			// SQLHelper.Query runs the assembled text and returns its DataSet.
			return SQLHelper.Query(strSql.ToString());
		}
		
		#endregion  Method

	}
}
