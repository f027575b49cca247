/*
 * Business-layer access to chapter records, forwarding inserts, updates, deletes and reordering to
 * the matching data-access class. In GetModelList the data layer returns a DataTable directly. A
 * null table yields a null list rather than an empty one, so callers must check for null. Each row
 * becomes a model, with numeric and date columns parsed only when their text is non-empty.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Allerex.SMS.Model;
namespace Allerex.SMS.BLL
{
	/// <summary>
	/// 章节表
	/// </summary>
	public class a_chapter
	{
		private readonly Allerex.SMS.DAL.a_chapter dal=new Allerex.SMS.DAL.a_chapter();
		public a_chapter()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Allerex.SMS.Model.a_chapter model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Allerex.SMS.Model.a_chapter model)
		{
			return dal.Update(model);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string chapterid)
		{
			
			return dal.Delete(chapterid);
		}

        /// <summary>
        /// 得到对象实体
        /// </summary>
        public List<Allerex.SMS.Model.a_chapter> GetModelList(string strWhere)
        {
            DataTable tb = dal.GetList(strWhere);
            // A null table from the data layer is passed on as null, so callers cannot assume they
            // always get a list.
            if (tb == null)
            {
                return null;
            }
            else
            {
                List<Allerex.SMS.Model.a_chapter> models = new List<Allerex.SMS.Model.a_chapter>();
                int rowsCount = tb.Rows.Count;
                // An empty but non-null table gives an empty list.
                if (rowsCount > 0)
                {
                    Allerex.SMS.Model.a_chapter model;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        model = new Allerex.SMS.Model.a_chapter();
                        if (tb.Rows[n]["chapterid"].ToString() != "")
                        {
                            // int.Parse throws on non-numeric text, which aborts the whole list
                            // instead of skipping the row.
                            model.chapterid = int.Parse(tb.Rows[n]["chapterid"].ToString());
                        }
                        if (tb.Rows[n]["courseid"].ToString() != "")
                        {
                            model.courseid = int.Parse(tb.Rows[n]["courseid"].ToString());
                        }
                        model.title = tb.Rows[n]["title"].ToString();
                        if (tb.Rows[n]["orderid"].ToString() != "")
                        {
                            model.orderid = int.Parse(tb.Rows[n]["orderid"].ToString());
                        }
                        model.contents = tb.Rows[n]["contents"].ToString();
                        model.remarks = tb.Rows[n]["remarks"].ToString();
                        if (tb.Rows[n]["sortid"].ToString() != "")
                        {
                            model.sortid = int.Parse(tb.Rows[n]["sortid"].ToString());
                        }
                        if (tb.Rows[n]["setdate"].ToString() != "")
                        {
                            model.setdate = DateTime.Parse(tb.Rows[n]["setdate"].ToString());
                        }
                        if (tb.Rows[n]["userid"].ToString() != "")
                        {
                            model.userid = int.Parse(tb.Rows[n]["userid"].ToString());
                        }
                        model.myname = tb.Rows[n]["myname"].ToString();
                        models.Add(model);
                    }
                }
                return models;
            }
        }

        /// <summary>
        /// Forwards one string holding the new ordering to the data layer. The data layer decides
        /// how the string is formatted and split, and the bool it returns is its success flag.
        /// </summary>
        public bool  updateOrderbyID(string orderbyIDList)
        {
            return dal.updateOrderbyID(orderbyIDList);
        }
		#endregion  BasicMethod
	}
}
