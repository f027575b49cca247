/*
 * Business layer for products. Add, Update, Delete and GetList forward to one data-access object.
 * GetModelList reads the first table of the DataSet from dal.GetList and copies each row into a
 * product model. Numeric, price and date columns are parsed only when their cell has text, and the
 * picture column is taken as a byte array. GetAllList asks GetList for an empty filter.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Allerex.SMS.Model;
using Allerex.SMS.DAL;
namespace Allerex.SMS.BLL
{
	/// <summary>
	/// 产品表(bd_stock 存储产品的库存)
	/// </summary>
	public class sys_product
	{
		private readonly Allerex.SMS.DAL.sys_product dal=new Allerex.SMS.DAL.sys_product();
		public sys_product()
		{}
		#region  BasicMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(Allerex.SMS.Model.sys_product model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Allerex.SMS.Model.sys_product model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string productid)
		{
			return dal.Delete(productid);
		}
		/// <summary>
		/// 得到数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// This returns the DataSet itself rather than a DataTable, and GetModelList expects
			// the product rows to be in its first table.
			return dal.GetList(strWhere);
		}

        /// <summary>
        /// 查询产品信息(供产品列表使用)
        /// </summary>
        public List<Allerex.SMS.Model.sys_product> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            List<Allerex.SMS.Model.sys_product> modelList = new List<Allerex.SMS.Model.sys_product>();
            // Only Tables[0] is read, so any further tables in the DataSet are ignored; a DataSet
            // with no tables makes this index throw.
            int rowsCount = ds.Tables[0].Rows.Count;
            if (rowsCount > 0)
            {
                Allerex.SMS.Model.sys_product model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new Allerex.SMS.Model.sys_product();
                    // Database nulls print as empty strings, so guarded columns keep model
                    // defaults when their cell is null or blank.
                    if (ds.Tables[0].Rows[n]["productid"].ToString() != "")
                    {
                        model.productid = int.Parse(ds.Tables[0].Rows[n]["productid"].ToString());
                    }
                    model.product = ds.Tables[0].Rows[n]["product"].ToString();
                    model.code = ds.Tables[0].Rows[n]["code"].ToString();
                    if (ds.Tables[0].Rows[n]["sortid"].ToString() != "")
                    {
                        model.sortid = int.Parse(ds.Tables[0].Rows[n]["sortid"].ToString());
                    }
                    model.unit = ds.Tables[0].Rows[n]["unit"].ToString();
                    // The cell object is cast directly, so a non-null picture must be stored as a
                    // byte array. A byte array prints as its type name, which is never empty, so
                    // any stored picture passes the test, while a null cell leaves pic unset.
                    if (!string.IsNullOrEmpty(ds.Tables[0].Rows[n]["pic"].ToString())) model.pic = (byte[])ds.Tables[0].Rows[n]["pic"];
                    // priceout, pricein and profit are each parsed from their own column with the
                    // current culture. profit is read as stored, not computed here from the two
                    // prices.
                    if (ds.Tables[0].Rows[n]["priceout"].ToString() != "")
                    {
                        model.priceout = decimal.Parse(ds.Tables[0].Rows[n]["priceout"].ToString());
                    }
                    if (ds.Tables[0].Rows[n]["pricein"].ToString() != "")
                    {
                        model.pricein = decimal.Parse(ds.Tables[0].Rows[n]["pricein"].ToString());
                    }
                    if (ds.Tables[0].Rows[n]["profit"].ToString() != "")
                    {
                        model.profit = decimal.Parse(ds.Tables[0].Rows[n]["profit"].ToString());
                    }
                    model.remark = ds.Tables[0].Rows[n]["remark"].ToString();
                    if (ds.Tables[0].Rows[n]["setdate"].ToString() != "")
                    {
                        model.setdate = DateTime.Parse(ds.Tables[0].Rows[n]["setdate"].ToString());
                    }
                    model.field1 = ds.Tables[0].Rows[n]["field1"].ToString();
                    model.field2 = ds.Tables[0].Rows[n]["field2"].ToString();
                    model.field3 = ds.Tables[0].Rows[n]["field3"].ToString();
                    model.field4 = ds.Tables[0].Rows[n]["field4"].ToString();
                    model.field5 = ds.Tables[0].Rows[n]["field5"].ToString();
                    model.field6 = ds.Tables[0].Rows[n]["field6"].ToString();
                    model.field7 = ds.Tables[0].Rows[n]["field7"].ToString();
                    model.field8 = ds.Tables[0].Rows[n]["field8"].ToString();
                    model.field9 = ds.Tables[0].Rows[n]["field9"].ToString();
                    model.field10 = ds.Tables[0].Rows[n]["field10"].ToString();
                    // sortText must be present in the result, like every indexed column; a missing
                    // name makes the indexer throw ArgumentException.
                    model.sortText = ds.Tables[0].Rows[n]["sortText"].ToString();
                    modelList.Add(model);
                }
            }
            return modelList;
        }

        /// <summary>
        /// 查询产品列表
        /// </summary>
        public DataSet GetAllList()
        {
            // Calls this class's GetList with an empty filter, so whatever the empty string
            // selects is decided in the data layer.
            return GetList("");
        }

		#endregion  BasicMethod
	}
}
