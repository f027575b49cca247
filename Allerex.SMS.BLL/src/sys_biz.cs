/*
 * Business-layer wrapper for sys_biz records. It forwards add, update, delete and lookups to one
 * data-access instance. GetModelList builds models from the first table of the DataSet that
 * GetList returns.
 */
using System.Data;
using System.Collections.Generic;
using Allerex.SMS.Model;
namespace Allerex.SMS.BLL
{
	/// <summary>
	/// 业务逻辑类:sys_biz
	/// </summary>
	public class sys_biz
	{
		private readonly Allerex.SMS.DAL.sys_biz dal=new Allerex.SMS.DAL.sys_biz();
		public sys_biz()
		{}
		#region  Method

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Allerex.SMS.Model.sys_biz model)
		{
			return dal.Add(model);
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(Allerex.SMS.Model.sys_biz model)
		{
			// This method returns nothing, so callers get no result from the update here.
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int bizID)
		{
			
			dal.Delete(bizID);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Allerex.SMS.Model.sys_biz GetModel(int bizID)
		{
			
			return dal.GetModel(bizID);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}
		/// <summary>
		/// 得到对象实体列表
		/// </summary>
		public List<Allerex.SMS.Model.sys_biz> GetModelList(string strWhere)
		{
			DataSet ds = dal.GetList(strWhere);
			List<Allerex.SMS.Model.sys_biz> modelList = new List<Allerex.SMS.Model.sys_biz>();
			// Only the first table of the DataSet is read, so it must contain at least one table;
			// zero rows give an empty list.
			int rowsCount = ds.Tables[0].Rows.Count;
			if (rowsCount > 0)
			{
				Allerex.SMS.Model.sys_biz model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new Allerex.SMS.Model.sys_biz();
					if(ds.Tables[0].Rows[n]["bizID"].ToString()!="")
					{
						model.bizID=int.Parse(ds.Tables[0].Rows[n]["bizID"].ToString());
					}
					model.bizName=ds.Tables[0].Rows[n]["bizName"].ToString();
					model.description=ds.Tables[0].Rows[n]["description"].ToString();
					modelList.Add(model);
				}
			}
			return modelList;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetAllList()
		{
			// Goes through this class's GetList with an empty filter rather than calling the data
			// layer directly.
			return GetList("");
		}
		#endregion  Method
	}
}
