/*
 * Wraps a data-layer a_course for add, update and delete, and converts its query results into a
 * list of Model.a_course objects. Add, Update and Delete forward their argument and return the
 * data layer's result as is. GetModelList reads each row of the returned table by column name and
 * copies it into a new model.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Allerex.SMS.Model;
namespace Allerex.SMS.BLL
{
	/// <summary>
	/// a_course
	/// </summary>
	public class a_course
	{
		private readonly Allerex.SMS.DAL.a_course dal=new Allerex.SMS.DAL.a_course();
		public a_course()
		{}
			#region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
		public int  Add(Allerex.SMS.Model.a_course model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int  Update(Allerex.SMS.Model.a_course model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string courseid)
		{
			return dal.Delete(courseid);
		}
		#endregion  BasicMethod
			#region  ExtensionMethod

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Allerex.SMS.Model.a_course> GetModelList(string strWhere)
        {
            // A null table from the data layer gives a null result, while a table with no rows
            // gives an empty list, so callers need to handle both outcomes.
            DataTable ds = dal.GetList(strWhere);
            if (ds == null) return null;
            List<Allerex.SMS.Model.a_course> modelList = new List<Allerex.SMS.Model.a_course>();
            int rowsCount = ds.Rows.Count;
            if (rowsCount > 0)
            {
                Allerex.SMS.Model.a_course model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new Allerex.SMS.Model.a_course();
                    // Numeric and date columns are parsed only when their text is non-empty. A
                    // DBNull value turns into "" through ToString and leaves the model property at
                    // its default. For example, a courseid of "42" becomes 42, while a null
                    // courseid is skipped. Non-numeric text makes int.Parse throw a
                    // FormatException.
                    if (ds.Rows[n]["courseid"].ToString() != "")
                    {
                        model.courseid = int.Parse(ds.Rows[n]["courseid"].ToString());
                    }
                    // Text columns are copied through ToString, so a DBNull becomes an empty
                    // string rather than null.
                    model.coursename = ds.Rows[n]["coursename"].ToString();
                    model.sourceText = ds.Rows[n]["sourceText"].ToString();
                    model.remarks = ds.Rows[n]["remarks"].ToString();
                    if (ds.Rows[n]["setdate"].ToString() != "")
                    {
                        // DateTime.Parse reads the text using the current culture's date format.
                        model.setdate = DateTime.Parse(ds.Rows[n]["setdate"].ToString());
                    }
                    if (ds.Rows[n]["userid"].ToString() != "")
                    {
                        model.userid = int.Parse(ds.Rows[n]["userid"].ToString());
                    }
                    model.myname = ds.Rows[n]["myname"].ToString();
                    model.sortText = ds.Rows[n]["sortText"].ToString();
                    model.actionText = ds.Rows[n]["actionText"].ToString();
                    model.TrainText = ds.Rows[n]["TrainText"].ToString();
                    modelList.Add(model);
                }
            }
            return modelList;
        }

		#endregion  ExtensionMethod
	}
}
