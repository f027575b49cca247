/*
 * Business layer for training detail rows, keyed by the pair tranid and courseid. Each method
 * hands its arguments to one shared DAL instance and returns that instance's result.
 */
using System.Data;
using Allerex.SMS.Model;
namespace Allerex.SMS.BLL
{
	/// <summary>
	/// a_traindetail
	/// </summary>
    public class a_traindetail
	{
        private readonly Allerex.SMS.DAL.a_traindetail dal = new Allerex.SMS.DAL.a_traindetail();
        public a_traindetail()
		{}
		#region  BasicMethod

        #region  ExtensionMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(Allerex.SMS.Model.a_traindetail model)
		{
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(Allerex.SMS.Model.a_traindetail model)
		{
			dal.Update(model);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int tranid,int courseid)
		{
			dal.Delete(tranid,courseid);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Allerex.SMS.Model.a_traindetail GetModel(int tranid,int courseid)
		{
			
			// Null comes back when the procedure returns no row.
			return dal.GetModel(tranid,courseid);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// strWhere goes into the DAL's SQL text as given; it must not be null, because the DAL
			// trims it.
			return dal.GetList(strWhere);
		}
        #endregion  ExtensionMethod
		#endregion  BasicMethod
	}
}
