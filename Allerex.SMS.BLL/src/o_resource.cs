/*
 * Business-layer wrapper for resource records. Add, Update and Delete forward to one data-access
 * instance. GetModelList turns the table from that instance's GetList into a list of models,
 * returning null when the table is null and an empty list when it has no rows.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Allerex.SMS.Model;
namespace Allerex.SMS.BLL
{
	/// <summary>
	/// 资源表
	/// </summary>
	public class o_resource
	{
		private readonly Allerex.SMS.DAL.o_resource dal=new Allerex.SMS.DAL.o_resource();
		public o_resource()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Allerex.SMS.Model.o_resource model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Allerex.SMS.Model.o_resource model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string resid)
		{
			return dal.Delete(resid);
		}

		/// <summary>
		/// 得到对象实体列表
		/// </summary>
		public List<Allerex.SMS.Model.o_resource> GetModelList(string strWhere)
		{
            DataTable dt = dal.GetList(strWhere);
			if(dt==null)
			{
				return null;
			}

            List<Allerex.SMS.Model.o_resource> lstmodel = new List<Allerex.SMS.Model.o_resource>();
            int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				Allerex.SMS.Model.o_resource model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new Allerex.SMS.Model.o_resource();
					if(dt.Rows[n]["resid"].ToString()!="")
					{
						model.resid=int.Parse(dt.Rows[n]["resid"].ToString());
					}
					if(dt.Rows[n]["userid"].ToString()!="")
					{
						model.userid=int.Parse(dt.Rows[n]["userid"].ToString());
					}
					model.name=dt.Rows[n]["name"].ToString();
					model.website=dt.Rows[n]["website"].ToString();
					// sort is parsed only when non-empty; a null cell leaves the model's default.
					if(!string.IsNullOrEmpty(dt.Rows[n]["sort"].ToString()))model.sort=int.Parse(dt.Rows[n]["sort"].ToString());
					model.industry=dt.Rows[n]["industry"].ToString();
					model.myname=dt.Rows[n]["myname"].ToString();
					// share is true for "1" or "true" in any case and false for other non-empty
					// text such as "0"; it is left at its default when empty.
					if(dt.Rows[n]["share"].ToString()!="")
					{
						if((dt.Rows[n]["share"].ToString()=="1")||(dt.Rows[n]["share"].ToString().ToLower()=="true"))
						{
						model.share=true;
						}
						else
						{
							model.share=false;
						}
					}
					// setdate is parsed with DateTime.Parse under the current culture, so the
					// stored text must match its date format.
					if(dt.Rows[n]["setdate"].ToString()!="")
					{
						model.setdate=DateTime.Parse(dt.Rows[n]["setdate"].ToString());
					}
					model.remark=dt.Rows[n]["remark"].ToString();
                    lstmodel.Add(model);
				}
			}
            return lstmodel;
		}
		#endregion  BasicMethod
	}
}
