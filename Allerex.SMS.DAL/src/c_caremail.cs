/*
 * Stores and fetches care e-mail records in the c_caremail table: a task id, title, contents, file
 * name, sender name and user id. Add and Update map the model onto stored-procedure parameters and
 * run them through SQLHelper.RunProcedure. Delete hands the id to SQLHelper.DeleteList, and
 * GetList reads through common.exportData.DataSource. Reads also return a setdate column that
 * neither write path sends.
 */
using System.Data;
using System.Data.SqlClient;
using Allerex.Common.DBHelper;
using Allerex.SMS.Model;
namespace Allerex.SMS.DAL
{
	/// <summary>
	/// 数据访问类:c_caremail
	/// </summary>
	public class c_caremail
	{
		public c_caremail()
		{}
		#region  Method

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Allerex.SMS.Model.c_caremail model)
		{
            SqlParameter[] parameters = new SqlParameter[] {
					new SqlParameter("@id", SqlDbType.Int) ,            
                    new SqlParameter("@taskid", SqlDbType.NChar,32) ,            
                    new SqlParameter("@title", SqlDbType.NVarChar,200) ,            
                    new SqlParameter("@contents", SqlDbType.NVarChar,2000) ,            
                    new SqlParameter("@filename", SqlDbType.NVarChar,150) ,            
                    new SqlParameter("@myname", SqlDbType.NChar,20) ,            
                    new SqlParameter("@userid", SqlDbType.Int,4)             
              };
            // @id is declared output so the procedure can return the generated key; parameters 1
            // to 6 follow the order of the array above.
            parameters[0].Direction = ParameterDirection.Output;
            parameters[1].Value = model.taskid;
            parameters[2].Value = model.title;
            parameters[3].Value = model.contents;
            parameters[4].Value = model.filename;
            parameters[5].Value = model.myname;
            parameters[6].Value = model.userid;
            int result;
            SQLHelper.RunProcedure("UP_c_caremail_ADD", parameters, out result);
  
            // If @id comes back with empty text, as DBNull does, -1 is returned instead of
            // attempting the cast; otherwise the new key is returned as an int.
            return parameters[0].Value.ToString() == string.Empty ? -1 : (int)parameters[0].Value ;
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Allerex.SMS.Model.c_caremail model)
		{
			int result = 0;
			SqlParameter[] parameters = new SqlParameter[] {
					new SqlParameter("@id", SqlDbType.Int) ,            
                    new SqlParameter("@taskid", SqlDbType.NChar,32) ,            
                    new SqlParameter("@title", SqlDbType.NVarChar,200) ,            
                    new SqlParameter("@contents", SqlDbType.NVarChar,2000) ,            
                    new SqlParameter("@filename", SqlDbType.NVarChar,150) ,            
                    new SqlParameter("@myname", SqlDbType.NChar,20) ,            
                    new SqlParameter("@userid", SqlDbType.Int,4)             
              };
            // Here @id is an input that carries the key of the row to change. All seven fields are
            // sent, so the model must hold every value, not only the changed ones.
            parameters[0].Value = model.id;
            parameters[1].Value = model.taskid;
            parameters[2].Value = model.title;
            parameters[3].Value = model.contents;
            parameters[4].Value = model.filename;
            parameters[5].Value = model.myname;
            parameters[6].Value = model.userid;

            SQLHelper.RunProcedure("UP_c_caremail_Update", parameters, out result);
			// Any positive value written to result by RunProcedure counts as success; zero or a
			// negative value returns false.
			if (result > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string id)
		{
			
			// Returns whatever SQLHelper.DeleteList reports for deleting by the id column of
			// c_caremail.
			return SQLHelper.DeleteList("c_caremail", "id",id.ToString());
		}
 
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataTable GetList(string strWhere)
		{
            common.exportData export = new common.exportData();
            // setdate is read here, though Add and Update never send it.
            return export.DataSource("id,taskid,title,contents,filename,myname,userid,setdate", "c_caremail", strWhere);
		}

		#endregion  Method
	}
}
