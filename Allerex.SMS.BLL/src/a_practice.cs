/*
 * Forwards add, update and delete of a_practice records to the data layer and turns the rows
 * returned by GetList into Model.a_practice objects. GetModelList returns null when the data layer
 * returns no table and an empty list when the table has no rows. Each row must carry every column
 * read below, including coursename, myname and chapternames, because a missing column makes the
 * DataRow indexer throw.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Allerex.SMS.Model;
namespace Allerex.SMS.BLL
{
	public class a_practice
	{
		private readonly Allerex.SMS.DAL.a_practice dal=new Allerex.SMS.DAL.a_practice();
		public a_practice()
		{}
			#region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
		public int  Add(Allerex.SMS.Model.a_practice model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int  Update(Allerex.SMS.Model.a_practice model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string practiceid)
		{
			
			return dal.Delete(practiceid);
		}
		#endregion  BasicMethod
			#region  ExtensionMethod

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Allerex.SMS.Model.a_practice> GetModelList(string strWhere)
        {
            DataTable ds = dal.GetList(strWhere);
            if (ds == null) return null;
            List<Allerex.SMS.Model.a_practice> modelList = new List<Allerex.SMS.Model.a_practice>();
            int rowsCount = ds.Rows.Count;
            if (rowsCount > 0)
            {
                Allerex.SMS.Model.a_practice model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new Allerex.SMS.Model.a_practice();
                    // Each id column is parsed only when its text is non-empty. A DBNull id
                    // therefore leaves the property at its default instead of throwing, while text
                    // such as "7" becomes 7.
                    if (ds.Rows[n]["practiceid"].ToString() != "")
                    {
                        model.practiceid = int.Parse(ds.Rows[n]["practiceid"].ToString());
                    }
                    if (ds.Rows[n]["tranid"].ToString() != "")
                    {
                        model.tranid = int.Parse(ds.Rows[n]["tranid"].ToString());
                    }
                    if (ds.Rows[n]["courseid"].ToString() != "")
                    {
                        model.courseid = int.Parse(ds.Rows[n]["courseid"].ToString());
                    }
                    // chapterid is stored as text, not parsed. Unlike the other text columns, it
                    // is only assigned when non-empty, so an empty value leaves the property at
                    // whatever the model starts with rather than setting it to "".
                    if (ds.Rows[n]["chapterid"].ToString() != "")
                    {
                        model.chapterid = ds.Rows[n]["chapterid"].ToString();
                    }
                    model.title = ds.Rows[n]["title"].ToString();
                    model.contents = ds.Rows[n]["contents"].ToString();
                    if (ds.Rows[n]["kind"].ToString() != "")
                    {
                        model.kind = int.Parse(ds.Rows[n]["kind"].ToString());
                    }
                    // begintime and endtime are parsed independently, and nothing here checks that
                    // one precedes the other. Either one may stay at its default while the other
                    // is set.
                    if (ds.Rows[n]["begintime"].ToString() != "")
                    {
                        model.begintime = DateTime.Parse(ds.Rows[n]["begintime"].ToString());
                    }
                    if (ds.Rows[n]["endtime"].ToString() != "")
                    {
                        model.endtime = DateTime.Parse(ds.Rows[n]["endtime"].ToString());
                    }
                    // actionerid and actioners are kept as raw text without any parsing, and a
                    // DBNull in either becomes "".
                    model.actionerid = ds.Rows[n]["actionerid"].ToString();
                    model.actioners = ds.Rows[n]["actioners"].ToString();
                    if (ds.Rows[n]["setdate"].ToString() != "")
                    {
                        model.setdate = DateTime.Parse(ds.Rows[n]["setdate"].ToString());
                    }
                    if (ds.Rows[n]["userid"].ToString() != "")
                    {
                        model.userid = int.Parse(ds.Rows[n]["userid"].ToString());
                    }
                    model.coursename = ds.Rows[n]["coursename"].ToString();
                    model.myname = ds.Rows[n]["myname"].ToString();
                    model.chapternames = ds.Rows[n]["chapternames"].ToString();
                    modelList.Add(model);
                }
            }
            return modelList;
        }

		#endregion  ExtensionMethod
	}
}
