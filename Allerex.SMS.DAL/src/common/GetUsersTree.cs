/*
 * Fetches the department and user tree as a DataTable by passing three integer parameters to
 * UP_u_GetUsersTree, which does all of the filtering.
 */
using System.Data;
using System.Data.SqlClient;
using Allerex.Common.DBHelper;
namespace Allerex.SMS.DAL.common
{
    /// <summary>
    /// 数据访问类:GetUsersTree
    /// </summary>
    public class GetUsersTree
    {
        #region 获取部门信息

        /// <summary>
        /// 获取部门树
        /// </summary>
        /// <param name="flag">0全网1部门</param>
        /// <param name="userid"></param>
        /// <param name="departmentid"></param>
        /// <returns></returns>
        public DataTable Users(int flag, int userid, int departmentid)
        {
            SqlParameter[] parameters = { 
                                            new SqlParameter("@flag", SqlDbType.Int),
                                            new SqlParameter("@userid",SqlDbType.Int),	
                                            new SqlParameter("@departmentid",SqlDbType.Int)
                                        };
            // Per the parameter doc, flag 0 asks for the whole network and 1 for a single
            // department. userid and departmentid are sent whichever flag is used.
            parameters[0].Value = flag;
            parameters[1].Value = userid;
            parameters[2].Value = departmentid;
            return SQLHelper.RunProcedureTable("UP_u_GetUsersTree", parameters);
        }

        #endregion
    }
}
