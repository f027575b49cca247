/*
 * Reads and updates phone configuration through the data layer: GetList returns the data-layer
 * DataTable, and Update passes a single configuration string and returns the data layer's success
 * flag.
 */
using System.Data;
namespace Allerex.SMS.BLL
{
	/// <summary>
	/// sys_phoneconfig
	/// </summary>
	public class sys_phoneconfig
	{
        /// <summary>
        /// The data-layer class used is c_phoneconfig, while this class is named sys_phoneconfig.
        /// </summary>
        private readonly DAL.c_phoneconfig dal = new DAL.c_phoneconfig();
        public sys_phoneconfig()
		{}
		#region  BasicMethod

        #region  ExtensionMethod

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="phoneconfig"></param>
        /// <returns></returns>
        public bool Update(string phoneconfig)
        {
            return dal.Update(phoneconfig);
        }
        #endregion  ExtensionMethod
		#endregion  BasicMethod
	}
}
