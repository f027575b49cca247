/*
 * Business-layer wrapper for care-email records. Add, Update and Delete pass straight through to a
 * single data-access instance. DataTableToList and GetAllList read rows through the same
 * instance's GetList. DataTableToList turns each returned row into a model, parsing numeric and
 * date columns only when their text is non-empty.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Allerex.SMS.Model;
namespace Allerex.SMS.BLL
{
	/// <summary>
	/// 关怀邮件
	/// </summary>
	public class c_caremail
	{
		/// <summary>
		/// One data-access object per instance; every method in this class goes through it, and the
		/// class holds no state of its own.
		/// </summary>
		private readonly Allerex.SMS.DAL.c_caremail dal=new Allerex.SMS.DAL.c_caremail();
		public c_caremail()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Allerex.SMS.Model.c_caremail model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Allerex.SMS.Model.c_caremail model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除数据
		/// </summary>
		public bool Delete(string idlist )
		{
			return dal.Delete(idlist );
		}

		/// <summary>
		/// 得到对象实体列表
		/// </summary>
		public List<Allerex.SMS.Model.c_caremail> DataTableToList(string strWhere)
		{
            DataTable dt = dal.GetList(strWhere);
            List<Allerex.SMS.Model.c_caremail> modelList = new List<Allerex.SMS.Model.c_caremail>();
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				Allerex.SMS.Model.c_caremail model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new Allerex.SMS.Model.c_caremail();
					// DBNull.ToString() gives an empty string, so a null id leaves the model's
					// default instead of reaching int.Parse; non-numeric text would still make
					// int.Parse throw.
					if(dt.Rows[n]["id"].ToString()!="")
					{
						model.id=int.Parse(dt.Rows[n]["id"].ToString());
					}
					model.taskid=dt.Rows[n]["taskid"].ToString();
					model.title=dt.Rows[n]["title"].ToString();
					model.contents=dt.Rows[n]["contents"].ToString();
					model.filename=dt.Rows[n]["filename"].ToString();
					model.myname=dt.Rows[n]["myname"].ToString();
					if(dt.Rows[n]["userid"].ToString()!="")
					{
						model.userid=int.Parse(dt.Rows[n]["userid"].ToString());
					}
					if(dt.Rows[n]["setdate"].ToString()!="")
					{
						model.setdate=DateTime.Parse(dt.Rows[n]["setdate"].ToString());
					}
					modelList.Add(model);
				}
			}
			return modelList;
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataTable GetAllList()
		{
			// Passes an empty filter string and returns whatever dal.GetList yields for it as a
			// raw table, without converting it to models.
			return dal.GetList("");
		}
	
		#endregion  BasicMethod
	}
}
