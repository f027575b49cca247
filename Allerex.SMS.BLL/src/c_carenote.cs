/*
 * Business layer for short care notes. Add, update and delete pass straight to the data-access
 * object. DataTableToList maps the rows of a filtered query into note models, and GetAllList
 * returns the raw DataTable for an empty filter.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Allerex.SMS.Model;
using Allerex.SMS.DAL;
namespace Allerex.SMS.BLL
{
	/// <summary>
	/// 关怀简要信息
	/// </summary>
	public class c_carenote
	{
		private readonly Allerex.SMS.DAL.c_carenote dal=new Allerex.SMS.DAL.c_carenote();
		public c_carenote()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(Allerex.SMS.Model.c_carenote model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Allerex.SMS.Model.c_carenote model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string id)
		{
			return dal.Delete(id);
		}

		/// <summary>
		/// 得到一个对象实体，从DataTable
		/// </summary>
		public List<Allerex.SMS.Model.c_carenote> DataTableToList(string strWhere)
		{
            // Each row becomes one model in row order, and a table with no rows gives an empty
            // list.
            DataTable ds = dal.GetList(strWhere);
            List<Allerex.SMS.Model.c_carenote> modelList = new List<Allerex.SMS.Model.c_carenote>();
            int rowsCount = ds.Rows.Count;
            if (rowsCount > 0)
            {
                Allerex.SMS.Model.c_carenote model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new Allerex.SMS.Model.c_carenote();
                    if(ds.Rows[n]["id"].ToString()!="")
					{
						model.id=int.Parse(ds.Rows[n]["id"].ToString());
					}
					// taskid is kept as text, unlike the integer id and userid columns, so it is
					// copied without any parsing.
					model.taskid=ds.Rows[n]["taskid"].ToString();
					model.contents=ds.Rows[n]["contents"].ToString();
					if(ds.Rows[n]["userid"].ToString()!="")
					{
						model.userid=int.Parse(ds.Rows[n]["userid"].ToString());
					}
					model.myname=ds.Rows[n]["myname"].ToString();
					if(ds.Rows[n]["setdate"].ToString()!="")
					{
						model.setdate=DateTime.Parse(ds.Rows[n]["setdate"].ToString());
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
            // Passes an empty filter string and returns the DataTable as it comes, without mapping
            // it to models.
            return dal.GetList("");
        }

		#endregion  BasicMethod
	}
}
