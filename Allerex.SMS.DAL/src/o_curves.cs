/*
 * Data access for o_curves rows: a titled, per-user record with an optional remark, the int fields
 * secondCon to fifthCon and everyCon, and a creator name. Add and Update call stored procedures.
 * GetList builds a select statement itself and returns a DataSet. Delete goes through
 * SQLHelper.DeleteList.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Allerex.Common.DBHelper;
namespace Allerex.SMS.DAL
{
	/// <summary>
	/// ˝æ›∑√Œ ¿‡°£
	/// </summary>
	public class o_curves
	{
		public o_curves()
		{}
		#region  ∑Ω∑®
		/// <summary>
		/// ∑™ªÿ¿‡∂‘œÛ
		/// </summary>
		/// <param name="model">¿‡∂‘œÛ</param>
		public int Add(Allerex.SMS.Model.o_curves model)
		{
			SqlParameter[] parameters ={
									   new SqlParameter("@curveid",SqlDbType.Int,4),
									   new SqlParameter("@userid",SqlDbType.Int,4),
									   new SqlParameter("@title",SqlDbType.NVarChar,30),
									   new SqlParameter("@remark",SqlDbType.NVarChar,50),
									   new SqlParameter("@secondCon",SqlDbType.Int,4),
									   new SqlParameter("@thirdCon",SqlDbType.Int,4),
									   new SqlParameter("@fourthCon",SqlDbType.Int,4),
									   new SqlParameter("@fifthCon",SqlDbType.Int,4),
									   new SqlParameter("@everyCon",SqlDbType.Int,4),
									   new SqlParameter("@myname",SqlDbType.NVarChar,10)};
			
			// @curveid is output only; the procedure supplies the key.
			parameters[0].Direction=ParameterDirection.Output;
			parameters[1].Value = model.userid;
			parameters[2].Value = model.title;
			parameters[3].Value = model.remark;
			parameters[4].Value = model.secondCon;
			parameters[5].Value = model.thirdCon;
			parameters[6].Value = model.fourthCon;
			parameters[7].Value = model.fifthCon;
			parameters[8].Value = model.everyCon;
			parameters[9].Value = model.myname;
            int o;
            SQLHelper.RunProcedure("UP_o_curves_ADD", parameters, out o);
            // Unlike the other Add methods, the output is unboxed directly with no empty check, so
            // a DBNull output makes this cast throw InvalidCastException.
            return (int)parameters[0].Value;
			
		}
		/// <summary>
		/// ∏¸–¬“ª∏ˆ ˝æ›
		/// </summary>
		public int Update(Allerex.SMS.Model.o_curves model)
		{
			
			// Update omits userid and myname, so the owner and creator name set by Add are not
			// sent again.
			SqlParameter[] parameters = {
					new SqlParameter("@curveid", SqlDbType.Int,4),
					new SqlParameter("@title", SqlDbType.NVarChar,30),
					new SqlParameter("@remark", SqlDbType.NVarChar,50),
					new SqlParameter("@secondCon", SqlDbType.Int,4),
					new SqlParameter("@thirdCon", SqlDbType.Int,4),
					new SqlParameter("@fourthCon", SqlDbType.Int,4),
					new SqlParameter("@fifthCon", SqlDbType.Int,4),
					new SqlParameter("@everyCon", SqlDbType.Int,4)};
			parameters[0].Value = model.curveid;
			parameters[1].Value = model.title;
			parameters[2].Value = model.remark;
			parameters[3].Value = model.secondCon;
			parameters[4].Value = model.thirdCon;
			parameters[5].Value = model.fourthCon;
			parameters[6].Value = model.fifthCon;
			parameters[7].Value = model.everyCon;
            int o;
            // Returns the helper's int unchanged.
            return SQLHelper.RunProcedure("UP_o_curves_Update", parameters, out o);
		}

		/// <summary>
		/// …æ≥˝“ª¥¯ ˝æ›
		/// </summary>
		public bool Delete(string curveid)
		{
			
			return SQLHelper.DeleteList("o_curves", "curveid",curveid.ToString());
		}

		/// <summary>
		/// ªÒµ√”√ªß◊‘∑®“Ío°ÔcurveØ
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// Selects a fixed column set that leaves out myname, so that field never comes back
			// through this method.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select curveid,userid,title,remark,secondCon,thirdCon,fourthCon,fifthCon,everyCon ");
			strSql.Append(" FROM o_curves ");
			// Whitespace-only filters skip the where clause and return every row; a null strWhere
			// throws NullReferenceException at Trim.
			if(strWhere.Trim()!="")
			{
				// The filter is appended verbatim; for example "userid=5" yields "select ... FROM
				// o_curves  where userid=5".
				strSql.Append(" where "+strWhere);
			}
			return SQLHelper.Query(strSql.ToString());
		}

		#endregion  ∑Ω∑®
	}
}
