/*
 * Returns the users under one department by passing the department id to the data-layer class of
 * the same name and returning its DataTable unchanged; no check is made on the id here.
 */
using System.Data;
using Allerex.SMS.DAL;

namespace Allerex.SMS.BLL.common
{
    /// <summary>
    /// 获得某个经营单位下的所有人员
    /// </summary>
    public class GetUsersByDepartmentID
    {
        private Allerex.SMS.DAL.common.GetUsersByDepartmentID dal = new Allerex.SMS.DAL.common.GetUsersByDepartmentID();

        /// <summary>
        /// 获得某个经营单位下的所有人员
        /// </summary>
        /// <param name="departmentid">经营单位的id</param>
        /// <returns></returns>
        public DataTable GetUsers(int departmentid)
        {
            return dal.GetUsers(departmentid);
        }
    }
}
