/*
 * Forwards add, update and batch delete of contact records to the data-layer c_caredetails and
 * converts query results into Model.c_caredetails objects. Update here returns a bool, unlike the
 * int returned by Add. DataTableToList takes a filter string, not a table: it fetches rows through
 * the data layer itself and maps each one by column name.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Allerex.SMS.Model;
namespace Allerex.SMS.BLL
{
    /// <summary>
    /// 联系记录
    /// </summary>
    public class c_caredetails
    {
        private readonly Allerex.SMS.DAL.c_caredetails dal = new Allerex.SMS.DAL.c_caredetails();
        public c_caredetails()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Allerex.SMS.Model.c_caredetails model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Allerex.SMS.Model.c_caredetails model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool DeleteList(string idlist)
        {

            // idlist is forwarded unchanged, with no splitting or validation in this layer.
            return dal.DeleteList(idlist);
        }
        #endregion  BasicMethod
        #region  ExtensionMethod
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Allerex.SMS.Model.c_caredetails> DataTableToList(string strWhere)
        {
            // The returned table is used directly. A table with no rows produces an empty list
            // rather than null.
            DataTable ds = dal.GetList(strWhere);
            List<Allerex.SMS.Model.c_caredetails> modelList = new List<Allerex.SMS.Model.c_caredetails>();
            int rowsCount = ds.Rows.Count;
            if (rowsCount > 0)
            {
                Allerex.SMS.Model.c_caredetails model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new Allerex.SMS.Model.c_caredetails();
                    if (ds.Rows[n]["id"].ToString() != "")
                    {
                        model.id = int.Parse(ds.Rows[n]["id"].ToString());
                    }
                    // taskid is copied as text, while contactid and userid beside it are parsed as
                    // integers only when non-empty. A DBNull in taskid becomes "", and a DBNull in
                    // either integer column is skipped.
                    model.taskid = ds.Rows[n]["taskid"].ToString();
                    if (ds.Rows[n]["contactid"].ToString() != "")
                    {
                        model.contactid = int.Parse(ds.Rows[n]["contactid"].ToString());
                    }
                    if (ds.Rows[n]["caredate"].ToString() != "")
                    {
                        model.caredate = DateTime.Parse(ds.Rows[n]["caredate"].ToString());
                    }
                    model.myname = ds.Rows[n]["myname"].ToString();
                    if (ds.Rows[n]["userid"].ToString() != "")
                    {
                        model.userid = int.Parse(ds.Rows[n]["userid"].ToString());
                    }
                    if (ds.Rows[n]["setdate"].ToString() != "")
                    {
                        model.setdate = DateTime.Parse(ds.Rows[n]["setdate"].ToString());
                    }
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        #endregion  ExtensionMethod
    }
}
