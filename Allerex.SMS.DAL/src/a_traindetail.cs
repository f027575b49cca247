/*
 * Data access for a_traindetail rows, identified by tranid and courseid together. Add, Update and
 * Delete fill typed Int parameters and run stored procedures. GetModel reads one procedure result
 * into a model. GetList builds a plain select with an optional where clause supplied by the
 * caller.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Allerex.Common.DBHelper;//Please add references
namespace Allerex.SMS.DAL
{
	/// <summary>
	/// 数据访问类:a_traindetail
	/// </summary>
	public class a_traindetail
	{
		public a_traindetail()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(Allerex.SMS.Model.a_traindetail model)
		{
			// Values are set by index below, so this order must stay 0 tranid, 1 courseid, 2
			// orderid.
			SqlParameter[] parameters = {
					new SqlParameter("@tranid", SqlDbType.Int,4),
					new SqlParameter("@courseid", SqlDbType.Int,4),
					new SqlParameter("@orderid", SqlDbType.Int,4)};
			parameters[0].Value = model.tranid;
			parameters[1].Value = model.courseid;
			parameters[2].Value = model.orderid;

            int result;
            SQLHelper.RunProcedure("UP_a_traindetail_ADD", parameters, out result);

		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(Allerex.SMS.Model.a_traindetail model)
		{
			// Update sends the same three parameters as Add; the procedure decides which row
			// changes.
			SqlParameter[] parameters = {
					new SqlParameter("@tranid", SqlDbType.Int,4),
					new SqlParameter("@courseid", SqlDbType.Int,4),
					new SqlParameter("@orderid", SqlDbType.Int,4)};
			parameters[0].Value = model.tranid;
			parameters[1].Value = model.courseid;
			parameters[2].Value = model.orderid;

            int result;
            SQLHelper.RunProcedure("UP_a_traindetail_Update", parameters, out result);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int tranid,int courseid)
		{
		    SqlParameter[] parameters = {
					new SqlParameter("@tranid", SqlDbType.Int,4),
					new SqlParameter("@courseid", SqlDbType.Int,4)};
			parameters[0].Value = tranid;
			parameters[1].Value = courseid;

            int result;
            SQLHelper.RunProcedure("UP_a_traindetail_Delete", parameters, out result);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Allerex.SMS.Model.a_traindetail GetModel(int tranid,int courseid)
		{
		    SqlParameter[] parameters = {
					new SqlParameter("@tranid", SqlDbType.Int,4),
					new SqlParameter("@courseid", SqlDbType.Int,4)};
			parameters[0].Value = tranid;
			parameters[1].Value = courseid;
		    Allerex.SMS.Model.a_traindetail model=new Allerex.SMS.Model.a_traindetail();
			DataSet ds=SQLHelper.RunProcedure("UP_a_traindetail_GetModel", parameters, "ds");
            // Only the first row is read, and zero rows return null rather than an empty model.
            if (ds.Tables[0].Rows.Count > 0)
			{
				// Empty text, as from DBNull, keeps the field's default instead of making
				// int.Parse throw.
				if(ds.Tables[0].Rows[0]["tranid"].ToString()!="")
				{
					model.tranid=int.Parse(ds.Tables[0].Rows[0]["tranid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["courseid"].ToString()!="")
				{
					model.courseid=int.Parse(ds.Tables[0].Rows[0]["courseid"].ToString());
				}
				if(ds.Tables[0].Rows[0]["orderid"].ToString()!="")
				{
					model.orderid=int.Parse(ds.Tables[0].Rows[0]["orderid"].ToString());
				}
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
			strSql.Append("select tranid,courseid,orderid ");
			strSql.Append(" FROM a_traindetail ");
			// A blank or whitespace-only strWhere selects every row. For example, "tranid=3" gives
			// select tranid,courseid,orderid FROM a_traindetail where tranid=3.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return SQLHelper.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
