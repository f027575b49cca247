/*
 * Business-layer access to a_paper records. Create, update, delete and single fetch pass straight
 * to the data-layer a_paper. GetModelList turns the DataSet from GetList into a list of model
 * objects, parsing typed columns and copying text columns. GetAllList reuses GetList with an empty
 * condition, so all list reads go through the same data-layer query.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Allerex.SMS.Model;
namespace Allerex.SMS.BLL
{
    /// <summary>
    /// a_paper
    /// </summary>
    public class a_paper
    {
        /// <summary>
        /// Shared by all methods; GetList and GetModelList both read through this instance's
        /// GetList.
        /// </summary>
        private readonly Allerex.SMS.DAL.a_paper dal=new Allerex.SMS.DAL.a_paper();
        public a_paper()
        {}
        #region  BasicMethod

        #region  ExtensionMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Allerex.SMS.Model.a_paper model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(Allerex.SMS.Model.a_paper model)
        {
            dal.Update(model);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int paperid)
        {
            
            dal.Delete(paperid);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Allerex.SMS.Model.a_paper GetModel(int paperid)
        {
            
            return dal.GetModel(paperid);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Allerex.SMS.Model.a_paper> GetModelList(string strWhere)
        {
            // Only the first table of the returned DataSet is read; the query must yield at least
            // one table or indexing Tables[0] throws.
            DataSet ds = dal.GetList(strWhere);
            List<Allerex.SMS.Model.a_paper> modelList = new List<Allerex.SMS.Model.a_paper>();
            // With no rows the loop is skipped and an empty list is returned, never null.
            int rowsCount = ds.Tables[0].Rows.Count;
            if (rowsCount > 0)
            {
                Allerex.SMS.Model.a_paper model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new Allerex.SMS.Model.a_paper();
                    // A database null turns into an empty string under ToString, so empty cells
                    // are skipped and the model keeps its default; non-empty text must parse, for
                    // example "12" gives paperid 12, while text like "abc" makes int.Parse throw
                    // FormatException.
                    if (ds.Tables[0].Rows[n]["paperid"].ToString() != "")
                    {
                        model.paperid = int.Parse(ds.Tables[0].Rows[n]["paperid"].ToString());
                    }
                    if (ds.Tables[0].Rows[n]["courseid"].ToString() != "")
                    {
                        model.courseid = int.Parse(ds.Tables[0].Rows[n]["courseid"].ToString());
                    }
                    // Text columns are copied without checks; a null cell becomes an empty title
                    // rather than null.
                    model.title = ds.Tables[0].Rows[n]["title"].ToString();
                    if (ds.Tables[0].Rows[n]["setdate"].ToString() != "")
                    {
                        model.setdate = DateTime.Parse(ds.Tables[0].Rows[n]["setdate"].ToString());
                    }
                    if (ds.Tables[0].Rows[n]["userid"].ToString() != "")
                    {
                        model.userid = int.Parse(ds.Tables[0].Rows[n]["userid"].ToString());
                    }
                    model.myname = ds.Tables[0].Rows[n]["myname"].ToString();
                    model.standard = ds.Tables[0].Rows[n]["standard"].ToString();
                    if (ds.Tables[0].Rows[n]["papertime"].ToString() != "")
                    {
                        // papertime is parsed as decimal, so a value such as "1.5" keeps its
                        // fraction; decimal.Parse uses the current culture's number format.
                        model.papertime = decimal.Parse(ds.Tables[0].Rows[n]["papertime"].ToString());
                    }
                    if (ds.Tables[0].Rows[n]["sortid"].ToString() != "")
                    {
                        model.sortid = int.Parse(ds.Tables[0].Rows[n]["sortid"].ToString());
                    }
                    model.remarks = ds.Tables[0].Rows[n]["remarks"].ToString();
                    modelList.Add(model);
                }
            }
            return modelList;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetAllList()
        {
            // Goes through this class's GetList, not the data layer directly, passing an empty
            // condition string.
            return GetList("");
        }

        #endregion  ExtensionMethod
        #endregion  BasicMethod
    }
}
