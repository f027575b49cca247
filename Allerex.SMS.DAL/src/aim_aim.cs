/*
 * Persists rows of the aim_aim table. Add and Update send sixteen parameters in the same order to
 * their own stored procedures; Delete removes rows by key through a shared helper; GetList reads a
 * fixed column list through the exportData helper with the caller's filter. Values are assigned by
 * position, so the parameter arrays of Add and Update must stay aligned index for index.
 */
using System.Data;
using System.Data.SqlClient;
using Allerex.SMS.Model;
using Allerex.Common.DBHelper;
using Allerex.SMS.DAL.common;

namespace Allerex.SMS.DAL
{
	/// <summary>
	/// 数据访问类:aim_aim
	/// </summary>
	public class aim_aim
	{
		public aim_aim()
		{}
		#region Method

		/// <summary>
		/// 增加一条数据_SP
		/// </summary>
		public int Add(Allerex.SMS.Model.aim_aim model)
		{
            int rowsAffected;
			SqlParameter[] parameters = {
					new SqlParameter("@aimid", SqlDbType.Int,4),
					new SqlParameter("@contents", SqlDbType.NVarChar,2000),
					new SqlParameter("@methods", SqlDbType.NVarChar,2000),
					new SqlParameter("@begintime", SqlDbType.SmallDateTime),
					new SqlParameter("@endtime", SqlDbType.SmallDateTime),
					new SqlParameter("@finishid", SqlDbType.Int,4),
					new SqlParameter("@userid", SqlDbType.Int,4),
					new SqlParameter("@salemoney", SqlDbType.Money),
					new SqlParameter("@parentid", SqlDbType.Int,4),
					new SqlParameter("@aimtypeid", SqlDbType.Int,4),
					new SqlParameter("@cycles", SqlDbType.NChar,10),
					new SqlParameter("@aimstate", SqlDbType.NVarChar,2000),
					new SqlParameter("@unreason", SqlDbType.NVarChar,2000),
					new SqlParameter("@overcome", SqlDbType.NVarChar,2000),
					new SqlParameter("@harvest", SqlDbType.NVarChar,2000),
					new SqlParameter("@myname", SqlDbType.NVarChar,20)};
				// @aimid carries the new key back from the procedure, so it is marked Output and
				// given no value.
				parameters[0].Direction = ParameterDirection.Output;
            parameters[1].Value = model.contents;
            parameters[2].Value = model.methods;
            parameters[3].Value = model.begintime;
            parameters[4].Value = model.endtime;
            parameters[5].Value = model.finishid;
            parameters[6].Value = model.userid;
            parameters[7].Value = model.salemoney;
            parameters[8].Value = model.parentid;
            parameters[9].Value = model.aimtypeid;
            parameters[10].Value = model.cycles;
            parameters[11].Value = model.aimstate;
            parameters[12].Value = model.unreason;
            parameters[13].Value = model.overcome;
            parameters[14].Value = model.harvest;
            parameters[15].Value = model.myname;

            SQLHelper.RunProcedure("UP_aim_aim_ADD", parameters, out rowsAffected);
            // An output the procedure left NULL comes back as DBNull, whose text is empty, and Add
            // then returns -1. Otherwise the value is cast to int, so a written 42 returns 42.
            // Callers can test for -1 to see that no key was produced.
            return parameters[0].Value.ToString() == string.Empty ? -1 : (int)parameters[0].Value;
            
            
		}
		/// <summary>
        /// 更新一条数据
		/// </summary>
        public int Update(Allerex.SMS.Model.aim_aim model)
		{
            int rowsAffected;
			SqlParameter[] parameters = {
					new SqlParameter("@aimid", SqlDbType.Int,4),
					new SqlParameter("@contents", SqlDbType.NVarChar,2000),
					new SqlParameter("@methods", SqlDbType.NVarChar,2000),
					new SqlParameter("@begintime", SqlDbType.SmallDateTime),
					new SqlParameter("@endtime", SqlDbType.SmallDateTime),
					new SqlParameter("@finishid", SqlDbType.Int,4),
					new SqlParameter("@userid", SqlDbType.Int,4),
					new SqlParameter("@salemoney", SqlDbType.Money),
					new SqlParameter("@parentid", SqlDbType.Int,4),
					new SqlParameter("@aimtypeid", SqlDbType.Int,4),
					new SqlParameter("@cycles", SqlDbType.NChar,10),
					new SqlParameter("@aimstate", SqlDbType.NVarChar,2000),
					new SqlParameter("@unreason", SqlDbType.NVarChar,2000),
					new SqlParameter("@overcome", SqlDbType.NVarChar,2000),
					new SqlParameter("@harvest", SqlDbType.NVarChar,2000),
					new SqlParameter("@myname", SqlDbType.NVarChar,20)};
			parameters[0].Value = model.aimid;
			parameters[1].Value = model.contents;
			parameters[2].Value = model.methods;
			parameters[3].Value = model.begintime;
			parameters[4].Value = model.endtime;
			parameters[5].Value = model.finishid;
			parameters[6].Value = model.userid;
			parameters[7].Value = model.salemoney;
			parameters[8].Value = model.parentid;
			parameters[9].Value = model.aimtypeid;
			parameters[10].Value = model.cycles;
			parameters[11].Value = model.aimstate;
			parameters[12].Value = model.unreason;
			parameters[13].Value = model.overcome;
			parameters[14].Value = model.harvest;
			parameters[15].Value = model.myname;

            // Unlike a_exams.Update, this method returns the int that RunProcedure gives back,
            // passed through unchanged.
            return SQLHelper.RunProcedure("UP_aim_aim_Update", parameters, out rowsAffected);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string aimid)
		{
			// aimid is taken as a string and handed to DeleteList together with the table and key
			// column names. Which forms of id text are accepted is decided by that helper.
			return SQLHelper.DeleteList("aim_aim", "aimid", aimid);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataTable GetList(string  strWhere)
		{
            // createtime is read here but is never sent by Add or Update, so its value is set on
            // the database side. The column list is a single comma-separated string passed on
            // unchanged.
            string fileds = "aimid,contents,methods,begintime,endtime,finishid,userid,salemoney,parentid,createtime,aimtypeid,cycles,aimstate,unreason,overcome,harvest,myname";
            exportData data = new Allerex.SMS.DAL.common.exportData();
            return data.DataSource(fileds, "aim_aim", strWhere);
		}

		#endregion  Method
	}
}
