/*
 * Business-layer wrapper for care-task records. Add, Update, DeleteList and GetList forward to one
 * data-access instance, and DataTableToList builds typed models from that instance's GetList
 * table. Each row becomes a model in table order. Numeric, decimal and date columns are parsed
 * only when their text is non-empty, so nulls keep the model's defaults. Text columns are copied
 * as strings, with a null cell becoming an empty string.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Allerex.SMS.Model;
namespace Allerex.SMS.BLL
{
	/// <summary>
	/// 关怀任务
	/// </summary>
	public class c_caretask
	{
		private readonly Allerex.SMS.DAL.c_caretask dal=new Allerex.SMS.DAL.c_caretask();
		public c_caretask()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Allerex.SMS.Model.c_caretask model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Allerex.SMS.Model.c_caretask model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool DeleteList(string idlist )
		{
			return dal.DeleteList(idlist );
		}
        /// <summary>
        /// 获得列表
        /// </summary>
        public DataTable GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}

		/// <summary>
		/// 得到对象实体列表
		/// </summary>
		public List<Allerex.SMS.Model.c_caretask> DataTableToList(string strWhere)
		{
            // Unlike GetList, this returns models rather than the raw table; the same filter
            // string is passed to the data layer unchanged.
            DataTable dt = dal.GetList(strWhere);
            List<Allerex.SMS.Model.c_caretask> modelList = new List<Allerex.SMS.Model.c_caretask>();
			// With zero rows the loop is skipped and an empty list, not null, is returned.
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				Allerex.SMS.Model.c_caretask model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new Allerex.SMS.Model.c_caretask();
					if(dt.Rows[n]["id"].ToString()!="")
					{
						model.id=int.Parse(dt.Rows[n]["id"].ToString());
					}
					model.taskid=dt.Rows[n]["taskid"].ToString();
					// Counters such as status, total, successnum, waitnum and failednum follow the
					// same rule. Empty or null text is skipped, and any other text must parse as
					// an integer or int.Parse throws, aborting the whole list.
					if(dt.Rows[n]["status"].ToString()!="")
					{
						model.status=int.Parse(dt.Rows[n]["status"].ToString());
					}
					if(dt.Rows[n]["tasktype"].ToString()!="")
					{
						model.tasktype=int.Parse(dt.Rows[n]["tasktype"].ToString());
					}
					model.taskconfig=dt.Rows[n]["taskconfig"].ToString();
					if(dt.Rows[n]["total"].ToString()!="")
					{
						model.total=int.Parse(dt.Rows[n]["total"].ToString());
					}
					if(dt.Rows[n]["successnum"].ToString()!="")
					{
						model.successnum=int.Parse(dt.Rows[n]["successnum"].ToString());
					}
					if(dt.Rows[n]["waitnum"].ToString()!="")
					{
						model.waitnum=int.Parse(dt.Rows[n]["waitnum"].ToString());
					}
					if(dt.Rows[n]["failednum"].ToString()!="")
					{
						model.failednum=int.Parse(dt.Rows[n]["failednum"].ToString());
					}
					if(dt.Rows[n]["usedmoney"].ToString()!="")
					{
						// decimal.Parse and DateTime.Parse use the current culture, so the text
						// from the data layer must match its number and date formats; for example
						// "12.50" reads as 12.5 only where "." is the decimal separator.
						model.usedmoney=decimal.Parse(dt.Rows[n]["usedmoney"].ToString());
					}
					if(dt.Rows[n]["dismantlenum"].ToString()!="")
					{
						model.dismantlenum=int.Parse(dt.Rows[n]["dismantlenum"].ToString());
					}
					if(dt.Rows[n]["userid"].ToString()!="")
					{
						model.userid=int.Parse(dt.Rows[n]["userid"].ToString());
					}
					model.myname=dt.Rows[n]["myname"].ToString();
					if(dt.Rows[n]["setdate"].ToString()!="")
					{
						model.setdate=DateTime.Parse(dt.Rows[n]["setdate"].ToString());
					}
					if(dt.Rows[n]["updatetime"].ToString()!="")
					{
						model.updatetime=DateTime.Parse(dt.Rows[n]["updatetime"].ToString());
					}
					if(dt.Rows[n]["motifyuserid"].ToString()!="")
					{
						model.motifyuserid=int.Parse(dt.Rows[n]["motifyuserid"].ToString());
					}
                    if (dt.Rows[n]["carestyle"].ToString() != "")
					{
                        model.carestyle = int.Parse(dt.Rows[n]["carestyle"].ToString());
					}
					// String columns are copied without a check, so a null value becomes an empty
					// string rather than null in the model.
					model.motifyusername=dt.Rows[n]["motifyusername"].ToString();
					model.remark=dt.Rows[n]["remark"].ToString();
					model.contactids=dt.Rows[n]["contactids"].ToString();
					modelList.Add(model);
				}
			}
			return modelList;
		}

		#endregion  BasicMethod
	}
}
