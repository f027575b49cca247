using System.Data;
using Allerex.SMS.Model;
namespace Allerex.SMS.BLL
{
	/// <summary>
	/// 项目任务表
	/// </summary>
	public class f_task
	{
		private readonly Allerex.SMS.DAL.f_task dal=new Allerex.SMS.DAL.f_task();
		public f_task()
		{}
		#region  成员方法

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Allerex.SMS.Model.f_task model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Allerex.SMS.Model.f_task model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int stageid, int taskid)
		{			
			// A task is identified by the pair of stage and task ids, so both are needed to delete
			// it.
			return dal.Delete(stageid, taskid);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataTable GetList(string strWhere)
		{
			// Rows are returned as a DataTable with no conversion into model objects.
			return dal.GetList(strWhere);
		}

		#endregion  成员方法
	}
}
