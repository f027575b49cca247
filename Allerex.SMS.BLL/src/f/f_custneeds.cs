/*
 * Business layer for customer needs attached to a project; each method passes its argument
 * straight to the matching data-access call and returns that call's result unchanged.
 */
using System.Data;
using Allerex.SMS.Model;
using Allerex.SMS.DAL;
namespace Allerex.SMS.BLL.f
{
	/// <summary>
	/// 客户把需求添加到项目中去
	/// </summary>
	public class f_custneeds
	{
		private readonly Allerex.SMS.DAL.f.f_custneeds dal=new Allerex.SMS.DAL.f.f_custneeds();
		public f_custneeds()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Allerex.SMS.Model.f.f_custneeds model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Allerex.SMS.Model.f.f_custneeds model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int needid)
		{
			return dal.Delete(needid);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Allerex.SMS.Model.f.f_custneeds GetModel(int needid)
		{
			// Returns whatever model dal.GetModel produces for needid, with no mapping done in
			// this layer.
			return dal.GetModel(needid);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataTable GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}


		#endregion  BasicMethod
	}
}
