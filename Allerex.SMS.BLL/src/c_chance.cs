/*
 * Forwards add, update and delete of c_chance records to the data layer and maps its query results
 * to Model.c_chance objects in two steps. GetModelList fetches a table with the filter string and
 * hands it to DataTableToList. DataTableToList is public, so a table obtained elsewhere can be
 * converted the same way as long as it has the same columns. A null table from the data layer
 * gives a null list.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Allerex.SMS.Model;
namespace Allerex.SMS.BLL
{
	/// <summary>
	/// c_chance
	/// </summary>
	public class c_chance
	{
		private readonly Allerex.SMS.DAL.c_chance dal=new Allerex.SMS.DAL.c_chance();
		public c_chance()
		{}
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Allerex.SMS.Model.c_chance model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Allerex.SMS.Model.c_chance model)
        {
            return dal.Update(model);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string chanceid)
        {
			
            return dal.Delete(chanceid);
        }
        #endregion  BasicMethod
        #region  ExtensionMethod

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Allerex.SMS.Model.c_chance> GetModelList(string strWhere)
        {

            DataTable ds = dal.GetList(strWhere);

            if (ds == null) return null;
            else return DataTableToList(ds);
        }
        /// <summary>
        /// 将DataTable转成类
        /// </summary>
        public List<Allerex.SMS.Model.c_chance> DataTableToList(DataTable dt)
        {
            // The list is created before the row count is checked, so a table with no rows still
            // returns an empty list and never null.
            List<Allerex.SMS.Model.c_chance> modelList = new List<Allerex.SMS.Model.c_chance>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Allerex.SMS.Model.c_chance model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new Allerex.SMS.Model.c_chance();
                    // Integer and date columns are parsed only when their text is non-empty. For
                    // example, a chanceid of DBNull becomes "" and is skipped, while "15" becomes
                    // 15. Any column name missing from the table makes the DataRow indexer throw
                    // an ArgumentException.
                    if (dt.Rows[n]["chanceid"].ToString() != "")
                    {
                        model.chanceid = int.Parse(dt.Rows[n]["chanceid"].ToString());
                    }
                    if (dt.Rows[n]["custid"].ToString() != "")
                    {
                        model.custid = int.Parse(dt.Rows[n]["custid"].ToString());
                    }
                    if (dt.Rows[n]["contactmanid"].ToString() != "")
                    {
                        model.contactmanid = int.Parse(dt.Rows[n]["contactmanid"].ToString());
                    }
                    if (dt.Rows[n]["userid"].ToString() != "")
                    {
                        model.userid = int.Parse(dt.Rows[n]["userid"].ToString());
                    }
                    // title, provider, contents and sorts are copied as text through ToString, so
                    // a DBNull ends up as an empty string.
                    model.title = dt.Rows[n]["title"].ToString();
                    if (dt.Rows[n]["chancedate"].ToString() != "")
                    {
                        model.chancedate = DateTime.Parse(dt.Rows[n]["chancedate"].ToString());
                    }
                    model.provider = dt.Rows[n]["provider"].ToString();
                    model.contents = dt.Rows[n]["contents"].ToString();
                    if (dt.Rows[n]["stepid"].ToString() != "")
                    {
                        model.stepid = int.Parse(dt.Rows[n]["stepid"].ToString());
                    }
                    if (dt.Rows[n]["setdate"].ToString() != "")
                    {
                        model.setdate = DateTime.Parse(dt.Rows[n]["setdate"].ToString());
                    }
                    model.sorts = dt.Rows[n]["sorts"].ToString();
                    modelList.Add(model);
                }
            }
            return modelList;
        }

        #endregion
    }
}
