/*
 * Business-layer wrapper for learning records. Exists, Add, Update and Delete forward their
 * arguments to the data-access object and return its result unchanged; the filter and the id are
 * passed as strings. GetModelList asks the data layer for the rows matching a filter and copies
 * each row into a learning model. Numeric and date columns are parsed, and text columns are copied
 * as they are.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Allerex.SMS.Model;
namespace Allerex.SMS.BLL
{
	/// <summary>
	/// 学习主表
	/// </summary>
	public class a_learn
	{
		private readonly Allerex.SMS.DAL.a_learn dal=new Allerex.SMS.DAL.a_learn();
		public a_learn()
		{}
		#region  成员方法

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string strWhere)
		{
			return dal.Exists(strWhere);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Allerex.SMS.Model.a_learn model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Allerex.SMS.Model.a_learn model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string learnid)
		{
			
			return dal.Delete(learnid);
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Allerex.SMS.Model.a_learn> GetModelList(string strWhere)
        {
            DataTable dt = dal.GetList(strWhere);
            // A null table from the data layer is passed on as null, so callers must handle both
            // null and an empty list.
            if (dt == null) return null;
            List<Allerex.SMS.Model.a_learn> modelList = new List<Allerex.SMS.Model.a_learn>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Allerex.SMS.Model.a_learn model;
                for (int i = 0; i < rowsCount; i++)
                {
                    model = new Allerex.SMS.Model.a_learn();
                    // Each nullable column is checked for an empty string first, since
                    // DBNull.ToString() returns "". A NULL value therefore leaves the model
                    // property unset instead of failing to parse. Every column named here must
                    // exist in the result, or the row indexer throws ArgumentException.
                    if (dt.Rows[i]["learnid"].ToString() != "")
                    {
                        model.learnid = int.Parse(dt.Rows[i]["learnid"].ToString());
                    }
                    if (dt.Rows[i]["courseid"].ToString() != "")
                    {
                        model.courseid = int.Parse(dt.Rows[i]["courseid"].ToString());
                    }
                    if (dt.Rows[i]["chapterid"].ToString() != "")
                    {
                        model.chapterid = int.Parse(dt.Rows[i]["chapterid"].ToString());
                    }
                    model.title = dt.Rows[i]["title"].ToString();
                    // DateTime.Parse reads the text with the current culture, the same culture
                    // DateTime.ToString uses, so a date column round-trips. A string column
                    // holding a date in another format can throw FormatException.
                    if (dt.Rows[i]["begintime"].ToString() != "")
                    {
                        model.begintime = DateTime.Parse(dt.Rows[i]["begintime"].ToString());
                    }
                    if (dt.Rows[i]["endtime"].ToString() != "")
                    {
                        model.endtime = DateTime.Parse(dt.Rows[i]["endtime"].ToString());
                    }
                    // Text columns need no check: a NULL becomes an empty string.
                    model.experiences = dt.Rows[i]["experiences"].ToString();
                    if (dt.Rows[i]["setdate"].ToString() != "")
                    {
                        model.setdate = DateTime.Parse(dt.Rows[i]["setdate"].ToString());
                    }
                    if (dt.Rows[i]["userid"].ToString() != "")
                    {
                        model.userid = int.Parse(dt.Rows[i]["userid"].ToString());
                    }
                    model.myname = dt.Rows[i]["myname"].ToString();
                    if (dt.Rows[i]["kind"].ToString() != "")
                    {
                        model.kind = int.Parse(dt.Rows[i]["kind"].ToString());
                    }
                    if (dt.Rows[i]["finished"].ToString() != "")
                    {
                        model.finished = int.Parse(dt.Rows[i]["finished"].ToString());
                    }
                    modelList.Add(model);
                }
            }
            // Models keep the order in which the data layer returned the rows.
            return modelList;
        }
		#endregion  成员方法
	}
}
