/*
 * Manages sys_setnote rows: Add and Update run the UP_sys_setnote_ADD and UP_sys_setnote_Update
 * procedures with positional parameters, Delete removes the row together with matching
 * u_msgaccount rows, and GetList reads them with a built select. The methods share no state.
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
	/// 数据访问类:sys_setnote
	/// </summary>
	public class sys_setnote
	{
		public sys_setnote()
		{}
		
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Allerex.SMS.Model.sys_setnote model)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@accountid", SqlDbType.Int,4),
					new SqlParameter("@account", SqlDbType.VarChar,20),
					new SqlParameter("@ps", SqlDbType.NVarChar,32),
					new SqlParameter("@openstate", SqlDbType.Bit,1),
                    new SqlParameter("@comType", SqlDbType.Int),
                    new SqlParameter("@enterprise", SqlDbType.NVarChar,30),
                    new SqlParameter("@uesedeps", SqlDbType.NVarChar,200),
                    new SqlParameter("@uesedepids", SqlDbType.NVarChar,200)};
			// @accountid is an output; Add returns it by a direct cast with no empty check, so an
			// unset output arrives as DBNull and the cast throws InvalidCastException.
			parameters[0].Direction = ParameterDirection.Output;
			parameters[1].Value = model.account;
			parameters[2].Value = model.ps;
			parameters[3].Value = model.openstate;
            // @comType is sent only by Add; Update has no such parameter, so it cannot change that
            // value.
            parameters[4].Value = model.comType;
            parameters[5].Value = model.enterprise;
            parameters[6].Value = model.uesedeps;
            parameters[7].Value = model.uesedepids;
            // The -1 start value is overwritten through the out argument, and neither method reads
            // result afterwards.
            int result = -1;
            SQLHelper.RunProcedure("UP_sys_setnote_ADD", parameters, out result);
			return (int)parameters[0].Value;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int  Update(Allerex.SMS.Model.sys_setnote model)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@accountid", SqlDbType.Int,4),
					new SqlParameter("@account", SqlDbType.VarChar,20),
					new SqlParameter("@ps", SqlDbType.NVarChar,32),
					new SqlParameter("@openstate", SqlDbType.Bit,1),
                    new SqlParameter("@enterprise", SqlDbType.NVarChar,30),
                    new SqlParameter("@uesedeps", SqlDbType.NVarChar,200),
                    new SqlParameter("@uesedepids", SqlDbType.NVarChar,200)};
			parameters[0].Value = model.accountid;
			parameters[1].Value = model.account;
			parameters[2].Value = model.ps;
			parameters[3].Value = model.openstate;
            parameters[4].Value = model.enterprise;
            parameters[5].Value = model.uesedeps;
            parameters[6].Value = model.uesedepids;
            int result = -1;
            // Update returns the int that RunProcedure returns.
            return  SQLHelper.RunProcedure("UP_sys_setnote_Update", parameters,out result);
		}
        

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string accountid)
		{
            // Both deletes always run, because the second call is evaluated before && flag; the
            // method returns true only when both report success. A null accountid throws
            // NullReferenceException at ToString.
            bool flag = SQLHelper.DeleteList("sys_setnote", "accountid", accountid.ToString());
            if ((SQLHelper.DeleteList("u_msgaccount", "accountid", accountid.ToString())) && flag)
                return true;
            else
                return false;
		}

        public DataTable GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select accountid,account,ps,openstate,enterprise,uesedeps,uesedepids");
            strSql.Append(" FROM sys_setnote ");
            // An empty or whitespace-only strWhere gives an unfiltered select, and a null one
            // throws at Trim. The column list leaves out comType.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return SQLHelper.QueryTable(strSql.ToString());
        }

   
	}
}
