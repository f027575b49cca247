/*
 * Saves and removes o_comdetails rows, each tied to a task by taskid. Add and Update run stored
 * procedures with positional SqlParameter arrays, Delete and DelAll remove rows by id or by whole
 * task, and GetList reads a fixed column list through common.exportData. Add and Update send
 * different parameter sets, so a value written by Add is not necessarily changed by Update.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Allerex.Common.DBHelper;
using Allerex.SMS.Model;
namespace Allerex.SMS.DAL
{
    /// <summary>
    /// 数据访问类:o_comdetails
    /// </summary>
    public class o_comdetails
    {
        public o_comdetails()
        { }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Allerex.SMS.Model.o_comdetails model)
        {
            int result;
            // @comdetailid has no size here, unlike its Int,4 twin in Update; for a fixed-length
            // Int the size has no effect. @taskid is Char,17, a fixed-length type of 17
            // characters.
            SqlParameter[] parameters = {
			    new SqlParameter("@comdetailid", SqlDbType.Int),
					new SqlParameter("@userid", SqlDbType.Int,4),
					new SqlParameter("@myname", SqlDbType.NVarChar,20),
					new SqlParameter("@contactman", SqlDbType.VarChar,50),
					new SqlParameter("@contactway", SqlDbType.VarChar,50),
					new SqlParameter("@result", SqlDbType.Int,4),
					new SqlParameter("@failreason", SqlDbType.VarChar,50),
					new SqlParameter("@taskid", SqlDbType.Char,17),
                    new SqlParameter("@contents", SqlDbType.NVarChar,200),
                    new SqlParameter("@num", SqlDbType.Int),
                    new SqlParameter("@account", SqlDbType.NVarChar,100)};
            parameters[0].Direction = ParameterDirection.Output;
            parameters[1].Value = model.userid;
            parameters[2].Value = model.myname;
            parameters[3].Value = model.contactman;
            parameters[4].Value = model.contactway;
            parameters[5].Value = model.result;
            parameters[6].Value = model.failreason;
            parameters[7].Value = model.taskid;
            parameters[8].Value = model.contents;
            // @num takes the model's Number property and @account its account property; Update
            // sends neither.
            parameters[9].Value =model.Number ;
            parameters[10].Value =model.account ;
            SQLHelper.RunProcedure("UP_o_comdetails_ADD", parameters, out result);
            // An unset output comes back as DBNull, whose empty text makes Add return -1;
            // otherwise the new comdetailid is returned.
            return parameters[0].Value.ToString() == string.Empty ? -1 : (int)parameters[0].Value;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Allerex.SMS.Model.o_comdetails model)
        {
            int result;
            SqlParameter[] parameters = {
					new SqlParameter("@comdetailid", SqlDbType.Int,4),
					new SqlParameter("@userid", SqlDbType.Int,4),
					new SqlParameter("@myname", SqlDbType.NVarChar,20),
					new SqlParameter("@contactman", SqlDbType.VarChar,50),
					new SqlParameter("@contactway", SqlDbType.VarChar,50),
					new SqlParameter("@result", SqlDbType.Int,4),
					new SqlParameter("@failreason", SqlDbType.VarChar,50),
					new SqlParameter("@taskid", SqlDbType.Char,17),
                    new SqlParameter("@sec", SqlDbType.Int)};
            // Here @comdetailid is an input filled from model.comid, and Update sends @sec from
            // model.Sequence in place of contents, num and account.
            parameters[0].Value = model.comid;
            parameters[1].Value = model.userid;
            parameters[2].Value = model.myname;
            parameters[3].Value = model.contactman;
            parameters[4].Value = model.contactway;
            parameters[5].Value = model.result;
            parameters[6].Value = model.failreason;
            parameters[7].Value = model.taskid;
            parameters[8].Value = model.Sequence;
            SQLHelper.RunProcedure("UP_o_comdetails_Update", parameters, out result);
            // @comdetailid is not an output in Update, so the value read back is exactly what was
            // sent; the result reflects model.comid rather than anything the procedure reports.
            return parameters[0].Value.ToString() == string.Empty ? -1 : (int)parameters[0].Value;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string comid)
        {

            // comid goes unchanged to SQLHelper.DeleteList against the comdetailid column.
            return SQLHelper.DeleteList("o_comdetails", "comdetailid", comid);
        }
        //删除一项任务所有的沟通记录
        public bool DelAll(string taskid)
        {
            // Single quotes in taskid are doubled so the value stays inside the quoted literal,
            // e.g. a'b becomes 'a''b'; a null taskid becomes the empty string instead of throwing
            // at Replace.
            return SQLHelper.Execute(string.Format("delete from o_comdetails where taskid='{0}'", (taskid ?? string.Empty).Replace("'", "''")));
        }

        public DataTable GetList(string strWhere)
        {
            // The column list has no column for the contents, num or account values that Add
            // sends, so rows read here do not carry them.
            return new common.exportData().DataSource("comdetailid,userid,myname,contactman,contactway,result,failreason,taskid,setdate", "o_comdetails", strWhere);
        }
    }
}
