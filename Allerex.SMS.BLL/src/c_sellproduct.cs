/*
 * Forwards add, update and delete of c_sellproduct records to the data layer and turns its query
 * results into Model.c_sellproduct objects. Every column GetModelList reads is numeric or a date,
 * so each one is parsed, and each one is skipped when its text is empty. A null table from the
 * data layer gives a null list, while a table with no rows gives an empty list.
 */
using System;
using System.Data;
using System.Collections.Generic;
namespace Allerex.SMS.BLL
{
	 	//c_sellproduct
		
		
	/// <summary>
	/// c_sellproduct
	/// </summary>
	public class c_sellproduct
	{
		private readonly Allerex.SMS.DAL.c_sellproduct dal=new Allerex.SMS.DAL.c_sellproduct();
		public c_sellproduct()
		{}
			#region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
		public int  Add(Allerex.SMS.Model.c_sellproduct model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int  Update(Allerex.SMS.Model.c_sellproduct model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string sellid)
		{
			
			return dal.Delete(sellid);
		}
		#endregion  BasicMethod
			#region  ExtensionMethod

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Allerex.SMS.Model.c_sellproduct> GetModelList(string strWhere)
        {
            DataTable ds = dal.GetList(strWhere);
            if (ds == null) return null;
            List<Allerex.SMS.Model.c_sellproduct> modelList = new List<Allerex.SMS.Model.c_sellproduct>();
            int rowsCount = ds.Rows.Count;
            if (rowsCount > 0)
            {
                Allerex.SMS.Model.c_sellproduct model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new Allerex.SMS.Model.c_sellproduct();
                    // Each id is parsed with int.Parse only when its text is non-empty. For
                    // example, a productid of "8" becomes 8, and a DBNull productid leaves the
                    // property at its default. The column read as intertid must exist under
                    // exactly that name, or the indexer throws.
                    if (ds.Rows[n]["sellid"].ToString() != "")
                    {
                        model.sellid = int.Parse(ds.Rows[n]["sellid"].ToString());
                    }
                    if (ds.Rows[n]["productid"].ToString() != "")
                    {
                        model.productid = int.Parse(ds.Rows[n]["productid"].ToString());
                    }
                    if (ds.Rows[n]["orderid"].ToString() != "")
                    {
                        model.orderid = int.Parse(ds.Rows[n]["orderid"].ToString());
                    }
                    if (ds.Rows[n]["intertid"].ToString() != "")
                    {
                        model.intertid = int.Parse(ds.Rows[n]["intertid"].ToString());
                    }
                    if (ds.Rows[n]["userid"].ToString() != "")
                    {
                        model.userid = int.Parse(ds.Rows[n]["userid"].ToString());
                    }
                    if (ds.Rows[n]["custid"].ToString() != "")
                    {
                        model.custid = int.Parse(ds.Rows[n]["custid"].ToString());
                    }
                    if (ds.Rows[n]["setdate"].ToString() != "")
                    {
                        model.setdate = DateTime.Parse(ds.Rows[n]["setdate"].ToString());
                    }
                    // productnum and pricesum are read separately, and nothing here checks that
                    // the two agree.
                    if (ds.Rows[n]["productnum"].ToString() != "")
                    {
                        model.productnum = int.Parse(ds.Rows[n]["productnum"].ToString());
                    }
                    if (ds.Rows[n]["pricesum"].ToString() != "")
                    {
                        // pricesum is parsed with decimal.Parse under the current culture, so
                        // "99.90" becomes 99.90m where the dot is the decimal separator.
                        model.pricesum = decimal.Parse(ds.Rows[n]["pricesum"].ToString());
                    }
                    modelList.Add(model);
                }
            }
            return modelList;
        }

		#endregion  ExtensionMethod
	}
}
