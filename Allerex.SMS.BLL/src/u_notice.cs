/*
 * Business-layer wrapper for notice records. Add, Update and Delete forward to the data-access
 * object. GetList returns the raw table for a filter, and GetModelList maps the same query's rows
 * into notice models. GetListEx calls a separate data-layer query and returns its result
 * unchanged.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Allerex.SMS.Model;
namespace Allerex.SMS.BLL
{
	/// <summary>
	/// 公告通知表
	/// </summary>
	public class u_notice
	{
		private readonly Allerex.SMS.DAL.u_notice dal=new Allerex.SMS.DAL.u_notice();
		public u_notice()
		{}
		#region  成员方法

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Allerex.SMS.Model.u_notice model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Allerex.SMS.Model.u_notice model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string u_notice)
		{
			
			return dal.Delete(u_notice);
		}



        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetList(string strWhere)
        {
            DataTable dt =  dal.GetList(strWhere);
            // The null check does not change the result: a null table is returned as null, and any
            // other table as is.
            if (dt == null) return null;
            return dt;
        }

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Allerex.SMS.Model.u_notice> GetModelList(string strWhere)
		{
            // Runs the same query as GetList but copies the rows into models; an empty result
            // gives an empty list.
            DataTable dt = dal.GetList(strWhere);
            List<Allerex.SMS.Model.u_notice> modelList = new List<Allerex.SMS.Model.u_notice>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Allerex.SMS.Model.u_notice model;
                for (int i = 0; i < rowsCount; i++)
                {
                    model = new Allerex.SMS.Model.u_notice();
                    if (dt.Rows[i]["noticeid"].ToString() != "")
                    {
                        model.noticeid = int.Parse(dt.Rows[i]["noticeid"].ToString());
                    }
                    // Only non-empty noticeid, userID and setdate text is parsed; a NULL cell
                    // converts to "" and leaves that property unset.
                    if (dt.Rows[i]["userID"].ToString() != "")
                    {
                        model.userID = int.Parse(dt.Rows[i]["userID"].ToString());
                    }
                    model.title = dt.Rows[i]["title"].ToString();
                    model.contents = dt.Rows[i]["contents"].ToString();
                    if (dt.Rows[i]["setdate"].ToString() != "")
                    {
                        model.setdate = DateTime.Parse(dt.Rows[i]["setdate"].ToString());
                    }
                    model.myname = dt.Rows[i]["myname"].ToString();
                    model.departments = dt.Rows[i]["departments"].ToString();
                    // departmentid is kept as a string, not parsed, so it holds whatever text the
                    // column stores, alongside the departments text.
                    model.departmentid = dt.Rows[i]["departmentid"].ToString();
                    modelList.Add(model);
                }
            }
            return modelList;

           
		}


        /// <summary>
        /// Forwards the filter to the data layer's GetListEx, a different query from GetList, and
        /// returns that table unchanged.
        /// </summary>
        public DataTable GetListEx(string strWhere)
        {
            return dal.GetListEx(strWhere);
        }

		#endregion  成员方法
	}
}
