/*
 * Business-layer wrapper for task configuration detail records. Add, Update, Delete and DelAll
 * forward to one data-access instance. DataTableToList converts the rows of that instance's
 * GetList table into models in table order, parsing integer and date columns only when their text
 * is non-empty.
 */
using System;
using Allerex.SMS.Model;
using System.Data;
using System.Data.Sql ;
using Allerex.SMS.DAL ;
using System.Collections.Generic;
namespace Allerex.SMS.BLL
{
	/// <summary>
	/// 任务配置
	/// </summary>
	public class o_comdetails
	{
        private readonly Allerex.SMS.DAL.o_comdetails dal = new Allerex.SMS.DAL.o_comdetails();
        public o_comdetails()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Allerex.SMS.Model.o_comdetails model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Allerex.SMS.Model.o_comdetails model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string comid)
		{
			return dal.Delete(comid);
		}
        /// <summary>
        /// 删除某任务的所有任务配置
        /// </summary>
        /// <param name="taskid"></param>
        /// <returns></returns>
        public bool DelAll(string taskid)
        {
            // Removes records by task id rather than by record id, through the data layer's
            // DelAll; its bool result is returned unchanged.
            return dal.DelAll(taskid);
        }
		/// <summary>
		/// 得到对象实体列表
		/// </summary>
        public List<Allerex.SMS.Model.o_comdetails> DataTableToList(string strWhere)
		{
            List<Allerex.SMS.Model.o_comdetails> modelList = new List<Allerex.SMS.Model.o_comdetails>();
            DataTable dt = dal.GetList(strWhere);
			// dt is used without a null check, so GetList must return a table; zero rows give an
			// empty list.
			int rowsCount = dt.Rows.Count;
			if (rowsCount > 0)
			{
				Allerex.SMS.Model.o_comdetails model;
				for (int n = 0; n < rowsCount; n++)
				{
					model = new Allerex.SMS.Model.o_comdetails();
					if(dt.Rows[n]["comdetailid"].ToString()!="")
					{
						// The record key is read from the comdetailid column into the model's
						// comid property.
						model.comid=int.Parse(dt.Rows[n]["comdetailid"].ToString());
					}
					if(dt.Rows[n]["userid"].ToString()!="")
					{
						model.userid=int.Parse(dt.Rows[n]["userid"].ToString());
					}
					model.myname=dt.Rows[n]["myname"].ToString();
					model.contactman=dt.Rows[n]["contactman"].ToString();
					model.contactway=dt.Rows[n]["contactway"].ToString();
					// result must be empty or integer text; anything else makes int.Parse throw
					// and no list is returned.
					if(dt.Rows[n]["result"].ToString()!="")
					{
						model.result=int.Parse(dt.Rows[n]["result"].ToString());
					}
					model.failreason=dt.Rows[n]["failreason"].ToString();
					model.taskid=dt.Rows[n]["taskid"].ToString();
					if(dt.Rows[n]["setdate"].ToString()!="")
					{
						model.setdate=DateTime.Parse(dt.Rows[n]["setdate"].ToString());
					}
                    modelList.Add(model);
				}
			}
            return modelList;
		}

		#endregion  BasicMethod
	}
}
