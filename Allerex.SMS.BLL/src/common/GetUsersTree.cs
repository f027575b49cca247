using System.Data;

namespace Allerex.SMS.BLL.common
{
    public class GetUsersTree
    {
        private readonly DAL.common.GetUsersTree dal = new DAL.common.GetUsersTree();
        public GetUsersTree()
        {
            
        }

        /// <summary>
        /// 以下几种情况都会返回uid相同的记录：1.角色部门为空   2.角色包含departmentid为-2   3.角色包含departmentid为空   4.角色包含departmentidtemp为空
        /// </summary>
        /// <param name="flag">
        /// 0：该业务下用户具有的所有角色(包括已经过期)
        /// 1：该业务下用户具有有效角色(包括无限期和有效期内)
        /// 2：该业务下所有角色
        /// </param>
        /// <param name="userid">用户id</param>
        /// <param name="departmentid">业务id</param>
        /// <returns></returns>
        public DataTable Users(int flag,int userid,int departmentid)
        {
            // The flag picks which roles count, as listed above; the argument order is flag,
            // userid, departmentid.
            return dal.Users(flag, userid, departmentid);
        }
    }
}
