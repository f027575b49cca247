/*
 * Stores and reads manager advice records in table c_manageradvice. Inserts and content updates go
 * through stored procedures with typed parameters, while deletes and listings go through shared
 * helpers that take table and column names. Each method stands alone, and no state is kept between
 * calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Allerex.SMS.Model;
using Allerex.SMS.DAL.common;
using Allerex.Common.DBHelper;
namespace Allerex.SMS.DAL.c
{
	/// <summary>
	/// 数据访问类:c_manageradvice
	/// </summary>
	public class c_manageradvice
	{
		public c_manageradvice()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Allerex.SMS.Model.c_manageradvice model)
		{
			int ret;
			SqlParameter[] parameters = {
					new SqlParameter("@adviceid", SqlDbType.Int,4),
					new SqlParameter("@custid", SqlDbType.Int,4),
					new SqlParameter("@userid", SqlDbType.Int,4),
					new SqlParameter("@myname", SqlDbType.NVarChar,20),
					new SqlParameter("@contents", SqlDbType.NVarChar,500),
					new SqlParameter("@setdate", SqlDbType.DateTime),
					new SqlParameter("@interid", SqlDbType.Int,4),
					new SqlParameter("@custname", SqlDbType.NVarChar,200)};
			// adviceid is output only. The procedure fills it, and Add reads it back after the
			// call.
			parameters[0].Direction = ParameterDirection.Output;
			parameters[1].Value = model.custid;
			parameters[2].Value = model.userid;
			parameters[3].Value = model.myname;
			parameters[4].Value = model.contents;
			parameters[5].Value = model.setdate;
			parameters[6].Value = model.interid;
			parameters[7].Value = model.custname;
			
			SQLHelper.RunProcedure("UP_c_manageradvice_ADD",parameters,out ret);

			// Returns -1 when no value came back; otherwise it returns the new adviceid, parsed
			// from the output value's text.
			return parameters[0].Value==null? -1:int.Parse(parameters[0].Value.ToString());
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Allerex.SMS.Model.c_manageradvice model)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@adviceid", SqlDbType.Int,4),
					new SqlParameter("@contents", SqlDbType.NVarChar,500)};
			// Only contents is sent with the key, so every other column keeps its stored value.
			parameters[0].Value = model.adviceid;
			parameters[1].Value = model.contents;
			
			return SQLHelper.RunQuery("UP_c_manageradvice_Update",parameters);
        }
        public bool Delete(string adviceid)
        {
            // Removes rows of c_manageradvice whose adviceid matches the given text, through the
            // shared list-delete helper.
            return SQLHelper.DeleteList("c_manageradvice", "adviceid", adviceid.ToString());
        }
        
        public System.Data.DataTable GetList(string strWhere)
        {
            // custname and interid are written by Add but are not in this column list, so the
            // returned table lacks them.
            return new Allerex.SMS.DAL.common.exportData().DataSource("adviceid,custid,userid,myname,contents,setdate", "c_manageradvice", strWhere);
        }
               
		#endregion  BasicMethod
	}
}
