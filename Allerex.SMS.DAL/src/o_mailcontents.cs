/*
 * Mail templates in o_mailcontents are inserted and edited through stored procedures and removed
 * or listed through shared helpers. Add returns the generated mailid from an output parameter, or
 * -1 when none comes back. Update changes only the title and contents of an existing mailid.
 * Delete and GetList work on the o_mailcontents table through DeleteList and exportData.
 */
using System.Data;
using Allerex.Common.DBHelper;
using System.Data.SqlClient;
using Allerex.SMS.Model;

namespace Allerex.SMS.DAL
{
	///<summary>
	///o_mailcontents 的摘要说明
	///</summary>
	public class o_mailcontents
	{
		public o_mailcontents()
		{}
        #region 类方法
       
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Allerex.SMS.Model.o_mailcontents model)
        {
            int _ret = -1;
            // contents is NText with no size, so long bodies are not capped here. Index 0
            // (@mailid) is set to Output below.
            SqlParameter[] arrParams = { 
                                         new SqlParameter("@mailid", SqlDbType.Int,4),
					                     new SqlParameter("@title", SqlDbType.NVarChar,200),			
						                 new SqlParameter("@contents", SqlDbType.NText),			
						                 new SqlParameter("@myname", SqlDbType.NVarChar,20),
                                         new SqlParameter("@userid", SqlDbType.Int,4)			
						};
            arrParams[0].Direction = ParameterDirection.Output;
            arrParams[1].Value = model.title;
            arrParams[2].Value = model.contents;
            arrParams[3].Value = model.myname;
            arrParams[4].Value = model.userid;

            SQLHelper.RunProcedure("UP_o_mailcontents_ADD", arrParams, out _ret);
            // DBNull turns into an empty string, so a missing key returns -1. Otherwise the value
            // is cast to int.
            return arrParams[0].Value.ToString() == string.Empty ? -1 : (int)arrParams[0].Value;
        }
        
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Allerex.SMS.Model.o_mailcontents model)
        {			

            // Only mailid, title and contents are sent, so myname and userid cannot be changed
            // through Update.
            SqlParameter[] arrParams = { 
                                         new SqlParameter("@mailid", SqlDbType.Int,4),
					                     new SqlParameter("@title", SqlDbType.NVarChar,200),			
						                 new SqlParameter("@contents", SqlDbType.NText)};
            arrParams[0].Value = model.mailid;
            arrParams[1].Value = model.title;
            arrParams[2].Value = model.contents;
            // The bool from RunQuery is returned directly as the result of the update.
            return SQLHelper.RunQuery("UP_o_mailcontents_Update", arrParams);
        }
        
        public bool Delete(string mailid)
        {
            return SQLHelper.DeleteList("o_mailcontents","mailid",mailid);
        }

        public DataTable GetList(string strWhere)
        {
            // setdate is listed although Add never sends it, so its value comes from the database.
            return new common.exportData().DataSource("mailid,title,contents,myname,userid,setdate", "o_mailcontents", strWhere);
        }

        #endregion
        
        

	}
}
