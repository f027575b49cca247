/*
 * Business layer for care reminders. It forwards add, update and delete to its data-access object
 * and maps query results into care models. GetModelList reads the DataTable from dal.GetList and
 * returns null if none came back. Otherwise it copies each row into a new model, parsing id, date
 * and key columns only when their cells have text.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Allerex.SMS.Model;
using Allerex.SMS.DAL;
namespace Allerex.SMS.BLL
{
	/// <summary>
	/// 关怀备忘
	/// </summary>
	public class c_care
	{
		private readonly Allerex.SMS.DAL.c_care dal=new Allerex.SMS.DAL.c_care();
		public c_care()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(Allerex.SMS.Model.c_care model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Allerex.SMS.Model.c_care model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string careid)
		{
			return dal.Delete(careid);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public List<Allerex.SMS.Model.c_care> GetModelList(string strWhere)
		{
            DataTable dt = dal.GetList(strWhere);
            // A null table yields a null result rather than an empty list, so callers have to
            // handle both a null return and an empty list.
            if (dt == null) return null;
            List<Allerex.SMS.Model.c_care> modelList = new List<Allerex.SMS.Model.c_care>();
			int rowsCount = dt.Rows.Count;
			if(rowsCount>0)
			{
                Allerex.SMS.Model.c_care model;
				for (int n = 0; n < rowsCount; n++)
				{
					model=new Allerex.SMS.Model.c_care();
					// Database nulls print as empty strings, so each guarded column keeps the
					// model's default when its cell is null or blank. Non-numeric text makes
					// int.Parse throw and abandons the whole list.
					if(dt.Rows[n]["careid"].ToString()!="")
					{
						model.careid=int.Parse(dt.Rows[n]["careid"].ToString());
					}
					model.title=dt.Rows[n]["title"].ToString();
					if(dt.Rows[n]["setdate"].ToString()!="")
					{
						model.setdate=DateTime.Parse(dt.Rows[n]["setdate"].ToString());
					}
					if(dt.Rows[n]["custid"].ToString()!="")
					{
						model.custid=int.Parse(dt.Rows[n]["custid"].ToString());
					}
					// Text columns are copied as they are, with a null cell becoming an empty
					// string rather than null.
					model.custname=dt.Rows[n]["custname"].ToString();
					if(dt.Rows[n]["contactmanid"].ToString()!="")
					{
						model.contactmanid=int.Parse(dt.Rows[n]["contactmanid"].ToString());
					}
					model.contactman=dt.Rows[n]["contactman"].ToString();
					model.contents=dt.Rows[n]["contents"].ToString();
					if(dt.Rows[n]["dealid"].ToString()!="")
					{
						model.dealid=int.Parse(dt.Rows[n]["dealid"].ToString());
					}
					model.dealname=dt.Rows[n]["dealname"].ToString();
					if(dt.Rows[n]["userid"].ToString()!="")
					{
						model.userid=int.Parse(dt.Rows[n]["userid"].ToString());
					}
					if(dt.Rows[n]["sortid"].ToString()!="")
					{
						model.sortid=int.Parse(dt.Rows[n]["sortid"].ToString());
					}
					model.feedback=dt.Rows[n]["feedback"].ToString();
					model.remarks=dt.Rows[n]["remarks"].ToString();
					model.myname=dt.Rows[n]["myname"].ToString();

					modelList.Add(model);
				}
			}
            return modelList;
		}

		#endregion  BasicMethod
	}
}
