/*
 * Business layer for roles. It lists roles, adds one by name and deletes by id. It updates either
 * the rightset or the rolename column of one role by handing the data-access object a ready-made
 * assignment text.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Allerex.SMS.Model;
using Allerex.SMS.DAL;
namespace Allerex.SMS.BLL
{
	/// <summary>
	/// 角色类
    /// 主要是用来定义用户角色和权限
	/// </summary>
	public class u_role
	{
		private readonly Allerex.SMS.DAL.u_role dal=new Allerex.SMS.DAL.u_role();
		public u_role()
		{}

        /// <summary>
        /// 获取某条件下角色列表
        /// </summary>
        public DataTable GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetAllList()
        {
            // Passes an empty filter to GetList above and returns its DataTable unchanged.
            return GetList("");
        }

        /// <summary>
        /// 添加
        /// </summary>
        public int Add(string rolename)
        {
            return dal.Add(rolename);
        }

        /// <summary>
        /// 修改角色权限
        /// </summary>
        public bool UpdateRightlist(int roleID,string rightset)
        {
            // Builds the assignment rightset='...' for dal.Update. A null rightset becomes empty,
            // and each apostrophe is doubled so the value stays inside the quoted literal: a'b
            // becomes rightset='a''b'.
            return dal.Update(roleID,"rightset='"+(rightset ?? string.Empty).Replace("'", "''")+"'");
        }

        /// <summary>
        /// 修改角色名称
        /// </summary>
        public bool UpdateRoleName(int roleID, string roleName)
        {
            // rolename is built the same way: null becomes rolename='' and it's becomes
            // rolename='it''s'.
            return dal.Update(roleID, "rolename='" + (roleName ?? string.Empty).Replace("'", "''") + "'");
        }

        /// <summary>
        /// 删除
        /// </summary>
        public bool Delete(int roleID)
        {
            return dal.Delete(roleID);
        }
    }
}
