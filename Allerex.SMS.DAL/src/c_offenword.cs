/*
 * Manages each user's saved common phrases (c_offenword). Add and Update bind model fields by
 * position and call the UP_c_offenword_* procedures, with Add returning the new key or -1. Delete
 * hands the id text to SQLHelper.DeleteList with the table and key column names. GetList reads the
 * listed columns through exportData.DataSource.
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
	/// 常用语库(每个人自己偏爱的常用短语)数据库访问类:c_offenword
	/// </summary>
	public class c_offenword
	{
		public c_offenword()
		{}
		#region  Method


        /// <summary>
        /// 新增一条数据
        /// </summary>
        public int Add(Allerex.SMS.Model.c_offenword model)
        {
            // The seven parameters are read by index below, so their order must stay in step with
            // the assignments.
            SqlParameter[] parameters = {
                    new SqlParameter("@offenid", SqlDbType.Int,4),
                     new SqlParameter("@userid", SqlDbType.Int,4),
                    new SqlParameter("@title", SqlDbType.NVarChar,30),
                    new SqlParameter("@contents", SqlDbType.NVarChar,1000),
                    new SqlParameter("@ishare", SqlDbType.Bit,1),
                    new SqlParameter("@sortid", SqlDbType.Int,4),
                    new SqlParameter("@objectType", SqlDbType.Int,4)};
            // offenid is filled by the procedure as the new key.
            parameters[0].Direction = ParameterDirection.Output;
            parameters[1].Value = model.userid;
            parameters[2].Value = model.title;
            parameters[3].Value = model.contents;
            parameters[4].Value = model.ishare;
            parameters[5].Value = model.sortid;
            parameters[6].Value = model.objectType;

            SQLHelper.RunProcedure("UP_c_offenword_ADD", parameters, out int rows);
            // An output left unset becomes DBNull, whose text is empty, so -1 is returned.
            // Otherwise the value is unboxed as an int.
            return parameters[0].Value.ToString()==string.Empty?-1:(int)parameters[0].Value;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Allerex.SMS.Model.c_offenword model)
        {
            // userid is not sent, so an update cannot move a phrase to another user.
            SqlParameter[] parameters = {
                    new SqlParameter("@offenid", SqlDbType.Int,4),
                    new SqlParameter("@title", SqlDbType.NVarChar,30),
                    new SqlParameter("@contents", SqlDbType.NVarChar,1000),
                    new SqlParameter("@ishare", SqlDbType.Bit,1),
                    new SqlParameter("@sortid", SqlDbType.Int,4),
                    new SqlParameter("@objectType", SqlDbType.Int,4)};
            parameters[0].Value = model.offenid;
            parameters[1].Value = model.title;
            parameters[2].Value = model.contents;
            parameters[3].Value = model.ishare;
            parameters[4].Value = model.sortid;
            parameters[5].Value = model.objectType;

            // Returns the helper's int result for the procedure call.
            return SQLHelper.RunProcedure("UP_c_offenword_Update", parameters, out int rows);
        }
  
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string offenid)
        {
            // The table name, key column and id text go to SQLHelper.DeleteList. ToString on a
            // string returns the same text, and a null offenid throws NullReferenceException.
            return SQLHelper.DeleteList("c_offenword","offenid",offenid.ToString());
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetList(string strWhere)
        {
            exportData common = new exportData();
            // Only these seven columns are selected from c_offenword, with strWhere passed through
            // as the filter.
            return common.DataSource("offenid,userid,title,contents,ishare,sortid,objectType", "c_offenword", strWhere);
        }

		#endregion  Method

	}
}
