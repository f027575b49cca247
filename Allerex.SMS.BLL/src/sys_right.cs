/*
 * Read-only business layer for system rights: GetList passes a filter to the data-access object
 * and returns its DataTable, and GetAllList calls GetList with an empty filter.
 */
using System.Data;
using Allerex.SMS.Model;
using Allerex.SMS.DAL;
namespace Allerex.SMS.BLL
{
	/// <summary>
	/// 系统权限类
	/// </summary>
	public class sys_right
	{
		private readonly Allerex.SMS.DAL.sys_right dal=new Allerex.SMS.DAL.sys_right();
		public sys_right()
		{}
		#region  BasicMethod

        /// <summary>
        /// 获得查询列表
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
            return GetList("");
        }
		#endregion  BasicMethod
	}
}
