/*
 * Business-layer front for o_curves records: each method forwards to one shared DAL instance, and
 * GetAllList reuses GetList with an empty condition.
 */
using System.Data;
namespace Allerex.SMS.BLL
{
	/// <summary>
	/// o_curves
	/// </summary>
	public class o_curves
	{
		/// <summary>
		/// This DAL instance is used by every method.
		/// </summary>
		private readonly Allerex.SMS.DAL.o_curves dal=new Allerex.SMS.DAL.o_curves();
		public o_curves()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Allerex.SMS.Model.o_curves model)
		{
            return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Allerex.SMS.Model.o_curves model)
		{
            return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string curveid)
		{
			// curveid is taken as a string and passed through unchanged.
			return dal.Delete(curveid);
		}
  
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// strWhere goes to the data layer unchanged as its filter condition.
			return dal.GetList(strWhere);
		}
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetAllList()
        {
            return GetList("");
        }

		#endregion  BasicMethod
	}
}
