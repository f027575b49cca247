/*
 * Reads and writes rows of the c_carecontactman table, each linking a taskid to a contactid and a
 * custid. Add and Update copy model fields into stored-procedure parameters and run them through
 * SQLHelper.RunProcedure. Delete goes through SQLHelper.DeleteList on the id column, and GetList
 * hands a column list and a filter to common.exportData.DataSource. Every call builds its own
 * parameters, so an instance keeps no state between calls.
 */
using System.Data;
using System.Data.SqlClient;
using Allerex.Common.DBHelper;
using Allerex.SMS.Model;
namespace Allerex.SMS.DAL
{
	/// <summary>
	/// 数据访问类:c_carecontactman
	/// </summary>
	public class c_carecontactman
	{
		public c_carecontactman()
		{}
		#region  Method

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Allerex.SMS.Model.c_carecontactman model)
		{
            SqlParameter[] parameters = new SqlParameter[] {
					new SqlParameter("@id", SqlDbType.Int,4) ,            
                    new SqlParameter("@taskid", SqlDbType.NChar,32) ,            
                    new SqlParameter("@contactid", SqlDbType.Int,4) ,            
                    new SqlParameter("@custid", SqlDbType.Int,4)             
              };
            // @id is output-only, so the procedure fills it with the new row's key; the other
            // three carry the model values in array order.
            parameters[0].Direction = ParameterDirection.Output;
            parameters[1].Value = model.taskid;
            parameters[2].Value = model.contactid;
            parameters[3].Value = model.custid;
            int result;
            SQLHelper.RunProcedure("UP_c_carecontactman_ADD", parameters, out result);
  
            // The value the procedure placed in @id is cast straight to int and returned as the
            // new key.
            return (int)parameters[0].Value ;
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Allerex.SMS.Model.c_carecontactman model)
		{
			int result = 0;
			// Only id, taskid and contactid are sent, so custid is not part of an update.
			SqlParameter[] parameters = new SqlParameter[] {
					new SqlParameter("@id", SqlDbType.Int,4) ,            
                    new SqlParameter("@taskid", SqlDbType.NChar,32) ,            
                    new SqlParameter("@contactid", SqlDbType.Int,4)             
              };
            parameters[0].Value = model.id;
            parameters[1].Value = model.taskid;
            parameters[2].Value = model.contactid;

            SQLHelper.RunProcedure("UP_c_carecontactman_Update", parameters, out result);
			// Any positive value in result counts as success; zero or a negative value gives
			// false.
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
		    
			// The table name, the key column and the id string go to SQLHelper.DeleteList, and its
			// boolean is returned unchanged.
			return SQLHelper.DeleteList("c_carecontactman", "id",id.ToString());
		}
 
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataTable GetList(string strWhere)
		{
            common.exportData export = new common.exportData();
            // strWhere is passed on as given, and the DataTable holds the four listed columns.
            return export.DataSource("id,taskid,contactid,custid", "c_carecontactman", strWhere);
		}


		#endregion  Method
	}
}
