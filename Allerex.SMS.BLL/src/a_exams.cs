/*
 * Business-layer wrapper for exam question records that passes every call to the same-named
 * data-access class. Update and Delete return nothing, so callers get no success flag and see
 * failures only as exceptions thrown below. GetModelList maps the first table of the returned
 * DataSet to models, parsing numeric, decimal and date columns only when non-empty. GetAllList is
 * GetList with an empty filter.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Allerex.SMS.Model;
namespace Allerex.SMS.BLL
{
	/// <summary>
	/// 培训题库
	/// </summary>
	public class a_exams
	{
		private readonly Allerex.SMS.DAL.a_exams dal=new Allerex.SMS.DAL.a_exams();
		public a_exams()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Allerex.SMS.Model.a_exams model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(Allerex.SMS.Model.a_exams model)
		{
			// Any result from the data layer is discarded; a failure shows up only as an
			// exception.
			dal.Update(model);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int examid)
		{
			
			dal.Delete(examid);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Allerex.SMS.Model.a_exams GetModel(int examid)
		{
			
			// Fetches one model by its integer key; the data layer decides what comes back when no
			// row matches.
			return dal.GetModel(examid);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}
        /// <summary>
        /// 得到对象实体
        /// </summary>
        public List<Allerex.SMS.Model.a_exams> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            List<Allerex.SMS.Model.a_exams> models = new List<Allerex.SMS.Model.a_exams>();
            // Tables[0] must exist; zero rows yield an empty list.
            int rowsCount = ds.Tables[0].Rows.Count;
            if (rowsCount > 0)
            {
                Allerex.SMS.Model.a_exams model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new Allerex.SMS.Model.a_exams();
                    if (ds.Tables[0].Rows[n]["examid"].ToString() != "")
                    {
                        model.examid = int.Parse(ds.Tables[0].Rows[n]["examid"].ToString());
                    }
                    if (ds.Tables[0].Rows[n]["paperid"].ToString() != "")
                    {
                        model.paperid = int.Parse(ds.Tables[0].Rows[n]["paperid"].ToString());
                    }
                    if (ds.Tables[0].Rows[n]["sortid"].ToString() != "")
                    {
                        model.sortid = int.Parse(ds.Tables[0].Rows[n]["sortid"].ToString());
                    }
                    model.subject = ds.Tables[0].Rows[n]["subject"].ToString();
                    model.answer = ds.Tables[0].Rows[n]["answer"].ToString();
                    if (ds.Tables[0].Rows[n]["sorce"].ToString() != "")
                    {
                        // sorce is parsed as a decimal, so fractional scores are kept; the text
                        // must use the current culture's decimal separator.
                        model.sorce = decimal.Parse(ds.Tables[0].Rows[n]["sorce"].ToString());
                    }
                    if (ds.Tables[0].Rows[n]["setdate"].ToString() != "")
                    {
                        model.setdate = DateTime.Parse(ds.Tables[0].Rows[n]["setdate"].ToString());
                    }
                    if (ds.Tables[0].Rows[n]["userid"].ToString() != "")
                    {
                        model.userid = int.Parse(ds.Tables[0].Rows[n]["userid"].ToString());
                    }
                    model.myname = ds.Tables[0].Rows[n]["myname"].ToString();
                    models.Add(model);
                }
            }
            return models;
        }
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetAllList()
		{
			// An empty filter asks GetList for every row.
			return GetList("");
		}
		#endregion  BasicMethod
	}
}
