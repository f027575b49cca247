/*
 * Short message records in u_message are stored through stored procedures and listed or deleted
 * through shared helpers. Add sends sender and receiver names, title and contents, and returns the
 * new msgid or -1. Update changes only the title and read flag. Delete and GetList use DeleteList
 * and exportData against the u_message table.
 */
using System.Data;
using Allerex.Common.DBHelper;
using System.Data.SqlClient;
using Allerex.SMS.Model;
namespace Allerex.SMS.DAL
{
	/// <summary>
	/// 数据访问类:短信记录
	/// </summary>
	public class u_message
	{
  
		public u_message()
		{}
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Allerex.SMS.Model.u_message model)
        {
            int _ret;
			// sname and rname allow only 10 characters each. Index 0 (@msgid) becomes the output
			// key below.
			SqlParameter[] arrParams = { 
				             new SqlParameter("@msgid", SqlDbType.Int,4),	   
						     new SqlParameter("@sid", SqlDbType.Int,4),			
						     new SqlParameter("@sname", SqlDbType.NVarChar,10),			
						     new SqlParameter("@rname", SqlDbType.NVarChar,10),			
						     new SqlParameter("@contents", SqlDbType.NVarChar,500),			
						     new SqlParameter("@title", SqlDbType.NVarChar,100)};
            arrParams[0].Direction = ParameterDirection.Output;
            arrParams[1].Value = model.sid;
            arrParams[2].Value = model.sname;
            arrParams[3].Value = model.rname;
            arrParams[4].Value = model.contents;
            arrParams[5].Value = model.title;

            SQLHelper.RunProcedure("UP_u_message_ADD", arrParams, out _ret);

            // DBNull reads as empty text, so a missing key returns -1. Otherwise the msgid is cast
            // to int.
            return arrParams[0].Value.ToString() == string.Empty ? -1 : (int)arrParams[0].Value;

        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Allerex.SMS.Model.u_message model)
        {			
            int retResult=0;
            // Update touches only title and isread for the given msgid, sending isread as a single
            // Bit.
            SqlParameter[] arrParams = { 
				             new SqlParameter("@msgid", SqlDbType.Int,4),	   						
						     new SqlParameter("@title", SqlDbType.NVarChar,100),			
						     new SqlParameter("@isread", SqlDbType.Bit,1)};
            arrParams[0].Value = model.msgid;
            arrParams[1].Value = model.title;              
            arrParams[2].Value = model.isread;
            // The helper's int result is returned directly rather than turned into a bool.
            return SQLHelper.RunProcedure("UP_u_message_Update", arrParams,out retResult);
            
        }
        //删除
        public bool Delete(string msgid)
        {
            // A null msgid throws NullReferenceException at ToString before any delete is
            // attempted.
            return SQLHelper.DeleteList("u_message", "msgid", msgid.ToString());

        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public DataTable GetList(string strWhere)
        {

            // The column list includes rid, which Add never sends, and setdate, which is filled by
            // the database.
            return new common.exportData().DataSource("msgid,sid,rid,sname,rname,contents,title,setdate,isread ", "u_message", strWhere);

        }
	}
}
