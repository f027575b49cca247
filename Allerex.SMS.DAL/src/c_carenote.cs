/*
 * Care notes are written through stored procedures and read or removed through shared helpers. Add
 * and Update copy a c_carenote model's fields into typed SqlParameter arrays and run the matching
 * UP_c_carenote procedure. Delete hands the id column and value to SQLHelper.DeleteList. GetList
 * reads fixed columns of the c_carenote table through exportData with a caller-built filter. The
 * methods share no instance state, so one instance can serve any order of calls.
 */
using System.Data;
using Allerex.Common.DBHelper;
using System.Data.SqlClient;
using Allerex.SMS.Model;

namespace Allerex.SMS.DAL
{
	///<summary>
	///客户关注
	///</summary>
	public class c_carenote
	{
        public c_carenote()
        {}
       
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Allerex.SMS.Model.c_carenote model)
        {
            int retResult;
            // The array positions fix the indexes used below. @id is Output so the procedure can
            // return the new key. The other sizes cap what is sent, for example contents at 500
            // characters.
            SqlParameter[] arrParams = { 
                                         new SqlParameter("@id", SqlDbType.Int,4),
					                     new SqlParameter("@taskid", SqlDbType.NChar,32),			
						                 new SqlParameter("@contents", SqlDbType.NVarChar,500),
                                         new SqlParameter("@userid", SqlDbType.Int,4),          
						                 new SqlParameter("@myname", SqlDbType.NChar,20)};
            
            arrParams[0].Direction = ParameterDirection.Output;
            arrParams[1].Value = model.taskid;
            arrParams[2].Value = model.contents;
            arrParams[3].Value = model.userid;
            arrParams[4].Value = model.myname;

            SQLHelper.RunProcedure("UP_c_carenote_ADD", arrParams,out retResult);
            // The key is read back from @id only after the procedure has run. If it comes back
            // NULL, the value is DBNull and this cast throws InvalidCastException, where the other
            // Add methods here return -1 instead.
            return (int)arrParams[0].Value;
        }
        
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Allerex.SMS.Model.c_carenote model)
        {			
             int _ret=0;
            SqlParameter[] arrParams = { 
                                         new SqlParameter("@id", SqlDbType.Int,4),
					                     new SqlParameter("@taskid", SqlDbType.NChar,32),			
						                 new SqlParameter("@contents", SqlDbType.NVarChar,500)};
            
            arrParams[0].Value = model.id;
            arrParams[1].Value = model.taskid;
            arrParams[2].Value = model.contents;

            SQLHelper.RunProcedure("UP_c_carenote_Update", arrParams, out _ret);
            // The helper's out value decides the result: any positive count gives true, while 0 or
            // a negative value gives false.
            if (_ret > 0)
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
            // The id travels as text to DeleteList. A null id throws NullReferenceException at
            // ToString before any database call.
            return SQLHelper.DeleteList("c_carenote", "id", id.ToString());
        }

        public DataTable GetList(string strWhere)
        {
            // The column list fixes the shape of the returned DataTable, including setdate, which
            // Add never sends and so must be filled by the database.
            return new common.exportData().DataSource("id,taskid,contents,userid,myname,setdate ", "c_carenote", strWhere);
        }
		

	}
}
