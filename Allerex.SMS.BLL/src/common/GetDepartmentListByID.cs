/*
 * Passes a department id to the data-access layer and returns its DataTable unchanged; the class
 * holds only that data-access instance and adds no logic.
 */
using System.Data;

namespace Allerex.SMS.BLL.common
{
    /// <summary>
    /// 获取部门的层次关系
    /// </summary>
    public class GetDepartmentListByID
    {
        private DAL.common.GetDepartmentListByID dal = new DAL.common.GetDepartmentListByID();
        public GetDepartmentListByID()
        {}

        /// <summary>
        /// 获得层次列表
        /// </summary>
        /// <param name="departmentid"></param>
        /// <returns></returns>
        public DataTable DepartmentList(int departmentid)
        {
            return dal.DepartmentList(departmentid);
        }
    }
}
