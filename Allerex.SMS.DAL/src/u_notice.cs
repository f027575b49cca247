/*
 * Stores notices in u_notice, each with an author, title, contents and target departments. Add
 * runs through SQLHelper.RunProcedure so it can return the new noticeid, Update runs through
 * SQLHelper.RunQuery and returns a success flag, and Delete goes through SQLHelper.DeleteList.
 * GetList returns full rows and GetListEx a short preview list. Both are built by
 * common.exportData.DataSource from a column list, the table name and a filter.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Allerex.Common.DBHelper;
using Allerex.SMS.Model;
namespace Allerex.SMS.DAL
{
	/// <summary>
	/// 数据访问类:u_notice
	/// </summary>
	public class u_notice
	{
		public u_notice()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Allerex.SMS.Model.u_notice model)
		{
			
            // Add sends both departments and departmentid but no setdate.
            SqlParameter[] parameters = new SqlParameter[] {
					new SqlParameter("@noticeid", SqlDbType.Int,4) ,            
                    new SqlParameter("@userID", SqlDbType.Int,4) ,            
                    new SqlParameter("@title", SqlDbType.NVarChar,100) ,            
                    new SqlParameter("@contents", SqlDbType.NText) ,             
                    new SqlParameter("@myname", SqlDbType.NVarChar,30) ,            
                    new SqlParameter("@departments", SqlDbType.NVarChar,500) ,
                    new SqlParameter("@departmentid", SqlDbType.VarChar,100) };      
            // @noticeid is output-only and receives the generated key.
            parameters[0].Direction = ParameterDirection.Output;
            parameters[1].Value = model.userID;
            parameters[2].Value = model.title;
            parameters[3].Value = model.contents;
            parameters[4].Value = model.myname;
            parameters[5].Value = model.departments;
            parameters[6].Value = model.departmentid;
            int reval=0;          
            SQLHelper.RunProcedure("UP_u_notice_ADD", parameters, out reval);
			// If @noticeid has empty text, as DBNull does, the method returns -1; otherwise the
			// key is cast to int and returned.
			return parameters[0].Value.ToString()==string.Empty?-1:(int)parameters[0].Value;
           
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool  Update(Allerex.SMS.Model.u_notice model)
		{
			
			// Update takes setdate from the model, so the caller must set it; departmentid is not
			// sent.
			SqlParameter[] parameters = new SqlParameter[] {
					new SqlParameter("@noticeid", SqlDbType.Int,4) ,            
                    new SqlParameter("@userID", SqlDbType.Int,4) ,            
                    new SqlParameter("@title", SqlDbType.NVarChar,100) ,            
                    new SqlParameter("@contents", SqlDbType.NText) ,            
                    new SqlParameter("@setdate", SqlDbType.DateTime) ,            
                    new SqlParameter("@myname", SqlDbType.NVarChar,30) ,            
                    new SqlParameter("@departments", SqlDbType.VarChar,100)             
              };
            parameters[0].Value = model.noticeid;
            parameters[1].Value = model.userID;
            parameters[2].Value = model.title;
            parameters[3].Value = model.contents;
            parameters[4].Value = model.setdate;
            parameters[5].Value = model.myname;
            parameters[6].Value = model.departments;

            return SQLHelper.RunQuery("UP_u_notice_Update", parameters);
		}

		
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string noticeid)
		{
			// Returns DeleteList's result for the noticeid key column.
			return SQLHelper.DeleteList("u_notice","noticeid",noticeid.ToString());
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataTable GetList(string strWhere)
		{
            
            common.exportData export = new common.exportData();
            // All eight columns come back, including contents and departmentid, for rows matching
            // strWhere.
            return export.DataSource(" noticeid,userID,title,contents,setdate,myname,departments,departmentid", "u_notice", strWhere);
		}
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetListEx(string strWhere)
        {
            common.exportData export = new common.exportData();
            // The column list carries its own top 4, so at most four rows come back. SQL Server's
            // substring from position 0 with length 10 yields at most the first nine characters,
            // and '...' is always appended, so ABCDEFGHIJKL becomes ABCDEFGHI... and Hi becomes
            // Hi....
            return export.DataSource("top 4 noticeid,substring(title,0,10)+'...' as title,myname,setdate", "u_notice", strWhere);
        }

		#endregion  BasicMethod
	}
}
