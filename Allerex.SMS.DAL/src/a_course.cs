/*
 * Saves and reads course catalogue rows (a_course) through stored procedures, and lists them from
 * the vw_course view. Add and Update build positional SqlParameter arrays from the model and run
 * the UP_a_course_* procedures. Add reads the new key back from an output parameter, Update
 * returns the helper's result and Delete passes the id text to a procedure through RunQuery.
 * GetList does not use a procedure: it hands the filter to exportData.DataSource.
 */
using System.Data;
using System.Data.SqlClient;
using System.Text;//字符组装
using Allerex.Common.DBHelper;//数据库访问类
using Allerex.SMS.Model;//对应的实体
using Allerex.SMS.DAL.common;
namespace Allerex.SMS.DAL
{
	/// <summary>
	/// 题库目录表a_course数据库访问类:a_course
	/// </summary>
	public class a_course
	{
		public a_course()
		{}
		#region  Method


        /// <summary>
        /// 新增一条数据
        /// </summary>
        public int Add(Allerex.SMS.Model.a_course model)
        {
            // The positions in this array are used by index below, so adding or reordering a
            // parameter means updating every parameters[n] assignment.
            SqlParameter[] parameters = {
                    new SqlParameter("@courseid", SqlDbType.Int,4),
                     new SqlParameter("@coursename", SqlDbType.NVarChar,50),
                    new SqlParameter("@source", SqlDbType.Int,4),
                    new SqlParameter("@remarks", SqlDbType.NVarChar,1000),
                    new SqlParameter("@userid", SqlDbType.Int,4),
                    new SqlParameter("@myname", SqlDbType.NVarChar,50),
                    new SqlParameter("@sortid", SqlDbType.Int,4),
                    new SqlParameter("@actionid", SqlDbType.Int,4),
                    new SqlParameter("@tranid", SqlDbType.Int,4),
                    new SqlParameter("@orderid", SqlDbType.Int,4)};
            // courseid gets no value from the model. It is an output the procedure fills with the
            // new key.
            parameters[0].Direction = ParameterDirection.Output;
            parameters[1].Value = model.coursename;
            parameters[2].Value = model.source;
            parameters[3].Value = model.remarks;
            parameters[4].Value = model.userid;
            parameters[5].Value = model.myname;
            parameters[6].Value = model.sortid;
            parameters[7].Value = model.actionid;
            parameters[8].Value = model.tranid;
            parameters[9].Value = model.orderid;
            // The affected-row count in rows is discarded; the outcome is read from the output
            // parameter instead.
            SQLHelper.RunProcedure("UP_a_course_ADD", parameters, out int rows);
            // DBNull.ToString() gives an empty string, so an unset output yields -1. For example,
            // an output of 12 returns 12, while a procedure that never assigns it returns -1.
            return parameters[0].Value.ToString()==string.Empty?-1:(int)parameters[0].Value;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Allerex.SMS.Model.a_course model)
        {
            // Update sends only six fields: userid, myname, tranid and orderid are not passed, so
            // this call does not change them.
            SqlParameter[] parameters = {
                    new SqlParameter("@courseid", SqlDbType.Int,4),
                     new SqlParameter("@coursename", SqlDbType.NVarChar,50),
                    new SqlParameter("@source", SqlDbType.Int,4),
                    new SqlParameter("@remarks", SqlDbType.NVarChar,1000),
                    new SqlParameter("@sortid", SqlDbType.Int,4),
                    new SqlParameter("@actionid", SqlDbType.Int,4)};
            parameters[0].Value = model.courseid;
            parameters[1].Value = model.coursename;
            parameters[2].Value = model.source;
            parameters[3].Value = model.remarks;
            parameters[4].Value = model.sortid;
            parameters[5].Value = model.actionid;

            // Returns the helper's int result for the procedure call, not a value computed here.
            return SQLHelper.RunProcedure("UP_a_course_Update", parameters, out int rows);
        }
  
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string courseid)
        {
            // The id is sent as VarChar(1000) text, unlike the Int key in Add, so the procedure
            // receives the caller's string exactly as given.
            SqlParameter[] parameters = {
                    new SqlParameter("@courseid", SqlDbType.VarChar,1000)			        };
            parameters[0].Value = courseid;

            // The bool comes straight from SQLHelper.RunQuery.
            return SQLHelper.RunQuery("UP_a_course_Delete",parameters);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetList(string strWhere)
        {
            // Selects every column of vw_course, with strWhere passed through to
            // exportData.DataSource as the filter.
            exportData common = new exportData();
           return common.DataSource(" * ", "vw_course", strWhere);
        }

		#endregion  Method

	}
}
