/*
 * Forwards add, update and delete of sys_sort records to the data layer. It exposes the query
 * DataSet through GetList and GetAllList, and maps the first table of that DataSet into
 * Model.sys_sort objects. Delete takes a second argument, Tpye, alongside the id and forwards
 * both. Each mapped row carries an id, a name, a parent id, a layer and a type.
 */
using System.Data;
using System.Collections.Generic;
using Allerex.SMS.Model;
namespace Allerex.SMS.BLL
{
	/// <summary>
	/// sys_sort
	/// </summary>
	public class sys_sort
	{
		private readonly Allerex.SMS.DAL.sys_sort dal=new Allerex.SMS.DAL.sys_sort();
		public sys_sort()
		{}
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Allerex.SMS.Model.sys_sort model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Allerex.SMS.Model.sys_sort model)
        {
            return dal.Update(model);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string sortid, int Tpye)
        {
			
            // sortid and Tpye are forwarded together, and the data layer decides how Tpye affects
            // the delete.
            return dal.Delete(sortid,Tpye);
        }
        #endregion  BasicMethod
        #region  ExtensionMethod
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
        public List<Allerex.SMS.Model.sys_sort> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            List<Allerex.SMS.Model.sys_sort> modelList = new List<Allerex.SMS.Model.sys_sort>();
            // Only Tables[0] is read, so the DataSet must hold at least one table. A first table
            // with no rows yields an empty list.
            int rowsCount = ds.Tables[0].Rows.Count;
            if (rowsCount > 0)
            {
                Allerex.SMS.Model.sys_sort model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new Allerex.SMS.Model.sys_sort();
                    // sortid, parentid, layer and type are parsed only when non-empty. A DBNull
                    // parentid, for example, gives "" and leaves the property at its default.
                    if (ds.Tables[0].Rows[n]["sortid"].ToString() != "")
                    {
                        model.sortid = int.Parse(ds.Tables[0].Rows[n]["sortid"].ToString());
                    }
                    model.name = ds.Tables[0].Rows[n]["name"].ToString();
                    if (ds.Tables[0].Rows[n]["parentid"].ToString() != "")
                    {
                        model.parentid = int.Parse(ds.Tables[0].Rows[n]["parentid"].ToString());
                    }
                    if (ds.Tables[0].Rows[n]["layer"].ToString() != "")
                    {
                        model.layer = int.Parse(ds.Tables[0].Rows[n]["layer"].ToString());
                    }
                    if (ds.Tables[0].Rows[n]["type"].ToString() != "")
                    {
                        model.type = int.Parse(ds.Tables[0].Rows[n]["type"].ToString());
                    }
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
            // Passes an empty filter string to GetList, so the rows returned depend on the data
            // layer.
            return GetList("");
        }

        #endregion  ExtensionMethod
	}
}
