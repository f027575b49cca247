/*
 * Two small lookups by department id: GetUsers returns myname and userid of the users in u_users
 * with that departmentid, and DepartmentList returns every column from the
 * fn_GetDepartmentListByID table function.
 */
using System.Data;
using System.Data.SqlClient;
using Allerex.Common.DBHelper;
using Allerex.SMS.Model;
namespace Allerex.SMS.DAL.common
{
    /// <summary>
    /// 更据部门ID获得部门下的所有用户
    /// </summary>
    public class GetUsersByDepartmentID
    {
        public DataTable GetUsers(int departmentid)
        {
            // departmentid is an int, so it enters the SQL text as plain digits.
            string strsql = "select myname,userid from u_users where departmentid=" + departmentid;
            return SQLHelper.QueryTable(strsql);
        }
    }
    /// <summary>
    /// 更据部门ID获得子部门列表
    /// </summary>
    public class GetDepartmentListByID
    {
        public DataTable DepartmentList(int departmentid)
        {
            string sqlstr = "select *  from  fn_GetDepartmentListByID(" + departmentid + ")";
            // Query returns a DataSet, and only its first table is used.
            return SQLHelper.Query(sqlstr).Tables[0];
        }
    }
}
