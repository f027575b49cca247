/*
 * Stores and reads contact records through stored procedures and one shared table-reading helper.
 * Add, AddCareDetails and GetCustDetailsByContactID each build a positional SqlParameter array,
 * fill it by index, call SQLHelper, and then read their results back from output parameters.
 * Update sends a subset of the model's fields keyed by contactid. Delete and GetList hand their
 * string arguments on to SQLHelper.DeleteList and exportData.DataSource. Every method builds its
 * own parameters on each call, so the class keeps no state between calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Allerex.Common.DBHelper;
using Allerex.SMS.Model;
using Allerex.SMS.DAL.common;
namespace Allerex.SMS.DAL
{
    /// <summary>
	/// 数据访问类:c_contact_DAL
	/// </summary>
	public class c_contact
	{
		/// <summary>
		/// 增加一条数据Returns:新增加ID号
		/// </summary>
		public int  Add(Allerex.SMS.Model.c_contact model)
		{
		    // Result receives the procedure's out value, but Add ignores it; the new id comes from
		    // the @contactid output parameter instead.
		    int Result;
			SqlParameter[] parameters = {
					new SqlParameter("@contactid", SqlDbType.Int,4),
					new SqlParameter("@custid", SqlDbType.Int,4),
					new SqlParameter("@contactmanid", SqlDbType.Int,4),
					new SqlParameter("@userid", SqlDbType.Int,4),
					new SqlParameter("@contents", SqlDbType.NVarChar,1000),
					new SqlParameter("@contactype", SqlDbType.Int),
					new SqlParameter("@objectid", SqlDbType.Int),
					new SqlParameter("@objectype", SqlDbType.Int),
					new SqlParameter("@stepid", SqlDbType.Int),
                    new SqlParameter("@numbers",SqlDbType.NVarChar,50),
                    new SqlParameter("@myname",SqlDbType.NVarChar,10)};
            // @contactid is output-only, so model.contactid is never sent; the procedure fills
            // this parameter in during the call.
            parameters[0].Direction = ParameterDirection.Output;
			parameters[1].Value =model.custid;
			parameters[2].Value =model.contactmanid;
			parameters[3].Value =model.userid;
			parameters[4].Value =model.contents;
			parameters[5].Value =model.contactype;
			parameters[6].Value =model.objectid;
			parameters[7].Value =model.objectype;
			parameters[8].Value =model.stepid;
            parameters[9].Value = model.numbers;
            parameters[10].Value = model.myname;
			SQLHelper.RunProcedure("UP_c_contact_ADD", parameters,out Result);
            // A DBNull output becomes an empty string through ToString, so a missing id yields -1;
            // otherwise the boxed value is cast straight to int.
            return (parameters[0].Value.ToString() == string.Empty ? -1 : (int)parameters[0].Value);
		}


		/// <summary>
		/// 更新一条数据Returns:影响的记录数
		/// </summary>
		public int Update(Allerex.SMS.Model.c_contact model)
		{
		    int Result;
			SqlParameter[] parameters = {
					new SqlParameter("@contactid", SqlDbType.Int,4),
					new SqlParameter("@custid", SqlDbType.Int,4),
					new SqlParameter("@contactmanid", SqlDbType.Int,4),
					new SqlParameter("@contents", SqlDbType.NVarChar,1000),
					new SqlParameter("@contactype", SqlDbType.Int,4),
                                        new SqlParameter("@stepid",SqlDbType.Int),
                    new SqlParameter("@numbers",SqlDbType.NVarChar,50)};
			// The row is keyed by model.contactid, and only these seven fields are sent; userid,
			// objectid, objectype and myname cannot be changed through Update.
			parameters[0].Value =model.contactid;
			parameters[1].Value =model.custid;
			parameters[2].Value =model.contactmanid;
			parameters[3].Value =model.contents;
			parameters[4].Value =model.contactype;
            parameters[5].Value = model.stepid;
            parameters[6].Value = model.numbers;
			return SQLHelper.RunProcedure("UP_c_contact_Update", parameters,out Result);
		}

		/// <summary>
		/// 删除自写明细部分
		/// </summary>
		public bool Delete(string contactid)
		{
            // The id string goes unchanged to SQLHelper.DeleteList together with the table name
            // and key column name, and its bool result is returned as it is.
            return SQLHelper.DeleteList("c_contact", "contactid", contactid);		
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataTable GetList(string strWhere)
		{
            exportData objDs = new exportData();
            // Every name in this comma-separated list must be a column of vw_contact; strWhere is
            // passed along to exportData.DataSource untouched.
            string strfields = "contactid,contents,contactypeText,stepText,contactman,contactmanid,custid,custname, userid,objectid,objectype,numbers,setdate,myname";
            return objDs.DataSource(strfields, "vw_contact", strWhere);
		}
        /// <summary>
        /// 联系人生产任务明细（向导）
        /// </summary>
        public int AddCareDetails( int result, Allerex.SMS.Model.c_contactman model, string contents, int contactype, int objectType, int stepid,string failreason,string taskid)
        {
            int Result;
            SqlParameter[] parameters = {
					new SqlParameter("@resultid", SqlDbType.Int,4),
					new SqlParameter("@custid", SqlDbType.Int,4),
					new SqlParameter("@contactmanid", SqlDbType.Int,4),
					new SqlParameter("@contents", SqlDbType.NVarChar,1000),
					new SqlParameter("@contactype", SqlDbType.Int),
					new SqlParameter("@objectid", SqlDbType.Int),
					new SqlParameter("@objectype", SqlDbType.Int),
					new SqlParameter("@stepid", SqlDbType.Int),
					new SqlParameter("@numbers", SqlDbType.NVarChar,50),
			        new SqlParameter("@userid",SqlDbType.Int,4),
                    new SqlParameter("@myname",SqlDbType.NVarChar,10),
                    new SqlParameter("@result",SqlDbType.Int),
                    new SqlParameter("@failreason",SqlDbType.NVarChar,50),
                    new SqlParameter("@contactman",SqlDbType.NVarChar,20),
                    new SqlParameter("@taskid",SqlDbType.NChar,32),
                    new SqlParameter("@dismantlenum",SqlDbType.Int)};
            // The @resultid output is read back after the call in the same way Add reads
            // @contactid.
            parameters[0].Direction = ParameterDirection.Output;
            parameters[1].Value = model.custid;
            // Both @contactmanid here and @objectid below take model.contactid; @numbers takes the
            // person's mobile, and @contactman takes their name.
            parameters[2].Value = model.contactid;
            parameters[3].Value = contents;
            parameters[4].Value = contactype;
            parameters[5].Value = model.contactid;
            parameters[6].Value = objectType;
            parameters[7].Value = stepid;
            parameters[8].Value = model.mobile;
            parameters[9].Value = model.userid;
            parameters[10].Value = model.myname;
            parameters[11].Value = result;
            parameters[12].Value = failreason;
            parameters[13].Value = model.name;
            parameters[14].Value = taskid;
            // Only the trimmed text is measured, but the untrimmed contents are what gets sent;
            // contents must not be null, because Trim is called on it.
            int v = contents.Trim().Length;
            // The count is the number of 70-character pieces, rounded up: 150 characters give
            // 150/70 = 2, plus 1 for the remainder of 10, so 3; 140 give exactly 2; blank text
            // gives 0.
            parameters[15].Value = (v / 70) + (v % 70 > 0 ? 1 : 0);
            SQLHelper.RunProcedure("UP_c_careTaskdetails_ADD", parameters, out Result);
            // An empty @resultid output returns -1, as in Add.
            return (parameters[0].Value.ToString() == string.Empty ? -1 : (int)parameters[0].Value);
        }
        /// <summary>
        /// 取得客户信息
        /// </summary>
        public void GetCustDetailsByContactID(int contactid,ref int custid,ref int interid,ref string custname)
        {
            SqlParameter[] parameters = {
				    new SqlParameter("@contactid", SqlDbType.Int,4),
					new SqlParameter("@custid", SqlDbType.Int,4),
					new SqlParameter("@interid", SqlDbType.Int,4),
					new SqlParameter("@custname", SqlDbType.NVarChar,200)
						
				};
            parameters[0].Value = contactid;
            // Only @contactid is an input; the other three parameters are filled by the procedure.
            parameters[1].Direction = ParameterDirection.Output;
            parameters[2].Direction = ParameterDirection.Output;
            parameters[3].Direction = ParameterDirection.Output;
            SQLHelper.RunQuery("UP_c_getCustidByContactID",parameters);
            // The ref arguments are overwritten only after RunQuery returns, and its bool result
            // is never checked before they are converted.
            custid = Convert.ToInt32(parameters[1].Value);
            interid = Convert.ToInt32(parameters[2].Value);
            custname = parameters[3].Value.ToString();   
        }
	}
}
