/*
 * Business-layer access to departments that passes every call to the same-named data-access class.
 * List lookups return DataTables rather than models, and GetAllList is GetList with an empty
 * filter. GetDownDepartments asks the data layer for the departments below a given one.
 */
using System.Data;
namespace Allerex.SMS.BLL
{
	/// <summary>
	/// 部门
	/// </summary>
	public class u_department
	{
		private readonly Allerex.SMS.DAL.u_department dal=new Allerex.SMS.DAL.u_department();
		public u_department()
		{}

        #region  ExtensionMethod

        /// <summary>
        /// 获得部门的所有下属部门
        /// </summary>
        /// <param name="departmentid"></param>
        /// <returns></returns>
        public DataTable GetDownDepartments(int departmentid)
        {
            // The data layer decides how far down the hierarchy the result reaches.
            return dal.GetDownDepartments(departmentid);
        }
        /// <summary>
        /// 获得部门的列表
        /// </summary>
        /// <returns></returns>
        public DataTable GetList(string strWhere)
        {
            // The filter text is passed through unchanged, and the DataTable is returned as the
            // data layer built it.
            return dal.GetList(strWhere);
        }

        /// <summary>
        /// 获得本公司的所有部门信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllList()
        {
            // An empty filter means all departments.
            return GetList("");
        }

        #endregion  ExtensionMethod

		#region  BasicMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Allerex.SMS.Model.u_department model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Allerex.SMS.Model.u_department model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int departmentid)
		{
			
			return dal.Delete(departmentid);
		}
		#endregion  BasicMethod
	}
}
