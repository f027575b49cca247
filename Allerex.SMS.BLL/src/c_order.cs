/*
 * Forwards add, update and delete of c_order records to the data layer, exposes its query DataSet,
 * and converts the first table of that DataSet into Model.c_order objects. Add also takes an
 * isCreate flag, and GetAllList is GetList with an empty filter string. UpdateCheckState and
 * UpdateDIYSort forward batch updates keyed by string id lists. Most of the logic sits in
 * GetModelList, which reads 46 columns per row by name and applies different empty-value rules to
 * integers, decimals, dates and text.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Allerex.SMS.Model;
namespace Allerex.SMS.BLL
{
	/// <summary>
	/// c_order
	/// </summary>
	public class c_order
	{
		private readonly Allerex.SMS.DAL.c_order dal=new Allerex.SMS.DAL.c_order();
		public c_order()
		{}
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
		public int  Add(Allerex.SMS.Model.c_order model,bool isCreate)
		{
			// isCreate is handed to the data layer unchanged together with the model, and the int
			// result comes straight back.
			return dal.Add(model,isCreate);
		}
        /// <summary>
        /// 更新一条数据
        /// </summary>
		public int Update(Allerex.SMS.Model.c_order model)
		{
			return dal.Update(model);
		}
        /// <summary>
        /// 删除一条数据
        /// </summary>
		public bool Delete(string orderid)
		{
			
			return dal.Delete(orderid);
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
        public List<Allerex.SMS.Model.c_order> GetModelList(string strWhere)
        {
            // Only the first table of the returned DataSet is read, so the DataSet must hold at
            // least one table. A first table with no rows yields an empty list.
            DataSet ds = dal.GetList(strWhere);
            List<Allerex.SMS.Model.c_order> modelList = new List<Allerex.SMS.Model.c_order>();
            int rowsCount = ds.Tables[0].Rows.Count;
            if (rowsCount > 0)
            {
                Allerex.SMS.Model.c_order model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new Allerex.SMS.Model.c_order();
                    // Integer columns are parsed only when their text is non-empty. For example,
                    // an orderid of "1001" becomes 1001, while a DBNull gives "" and the property
                    // keeps its default.
                    if (ds.Tables[0].Rows[n]["orderid"].ToString() != "")
                    {
                        model.orderid = int.Parse(ds.Tables[0].Rows[n]["orderid"].ToString());
                    }
                    model.ordercode = ds.Tables[0].Rows[n]["ordercode"].ToString();
                    if (ds.Tables[0].Rows[n]["custid"].ToString() != "")
                    {
                        model.custid = int.Parse(ds.Tables[0].Rows[n]["custid"].ToString());
                    }
                    if (ds.Tables[0].Rows[n]["contactmanid"].ToString() != "")
                    {
                        model.contactmanid = int.Parse(ds.Tables[0].Rows[n]["contactmanid"].ToString());
                    }
                    if (ds.Tables[0].Rows[n]["userid"].ToString() != "")
                    {
                        model.userid = int.Parse(ds.Tables[0].Rows[n]["userid"].ToString());
                    }
                    // myname, follower, custname and contactman are copied as text, so a DBNull
                    // becomes "".
                    model.myname = ds.Tables[0].Rows[n]["myname"].ToString();
                    if (ds.Tables[0].Rows[n]["followerid"].ToString() != "")
                    {
                        model.followerid = int.Parse(ds.Tables[0].Rows[n]["followerid"].ToString());
                    }
                    model.follower = ds.Tables[0].Rows[n]["follower"].ToString();
                    model.custname = ds.Tables[0].Rows[n]["custname"].ToString();
                    model.contactman = ds.Tables[0].Rows[n]["contactman"].ToString();
                    // Money columns use decimal.Parse, which reads the text with the current
                    // culture. For example, "1234.50" becomes 1234.50m where the dot is the
                    // decimal separator. An empty value leaves the property at its default.
                    if (ds.Tables[0].Rows[n]["account"].ToString() != "")
                    {
                        model.account = decimal.Parse(ds.Tables[0].Rows[n]["account"].ToString());
                    }
                    if (ds.Tables[0].Rows[n]["profit"].ToString() != "")
                    {
                        model.profit = decimal.Parse(ds.Tables[0].Rows[n]["profit"].ToString());
                    }
                    if (ds.Tables[0].Rows[n]["payment"].ToString() != "")
                    {
                        model.payment = decimal.Parse(ds.Tables[0].Rows[n]["payment"].ToString());
                    }
                    if (ds.Tables[0].Rows[n]["notpay"].ToString() != "")
                    {
                        model.notpay = decimal.Parse(ds.Tables[0].Rows[n]["notpay"].ToString());
                    }
                    if (ds.Tables[0].Rows[n]["productnum"].ToString() != "")
                    {
                        model.productnum = int.Parse(ds.Tables[0].Rows[n]["productnum"].ToString());
                    }
                    if (ds.Tables[0].Rows[n]["paystate"].ToString() != "")
                    {
                        model.paystate = int.Parse(ds.Tables[0].Rows[n]["paystate"].ToString());
                    }
                    if (ds.Tables[0].Rows[n]["goodsstate"].ToString() != "")
                    {
                        model.goodsstate = int.Parse(ds.Tables[0].Rows[n]["goodsstate"].ToString());
                    }
                    if (ds.Tables[0].Rows[n]["paytype"].ToString() != "")
                    {
                        model.paytype = int.Parse(ds.Tables[0].Rows[n]["paytype"].ToString());
                    }
                    if (ds.Tables[0].Rows[n]["invoicetype"].ToString() != "")
                    {
                        model.invoicetype = int.Parse(ds.Tables[0].Rows[n]["invoicetype"].ToString());
                    }
                    if (ds.Tables[0].Rows[n]["invoicepay"].ToString() != "")
                    {
                        model.invoicepay = decimal.Parse(ds.Tables[0].Rows[n]["invoicepay"].ToString());
                    }
                    // Date columns are tested after Trim, so a value made only of spaces counts as
                    // empty. In that case, and for DBNull, the nullable property is set to null
                    // explicitly rather than left alone. For example, a planpaytime of "  " gives
                    // null, while parsable text goes through DateTime.Parse under the current
                    // culture.
                    if (!string.IsNullOrEmpty(ds.Tables[0].Rows[n]["planpaytime"].ToString().Trim()))
                    {
                        model.planpaytime = DateTime.Parse(ds.Tables[0].Rows[n]["planpaytime"].ToString());
                    }
                    else model.planpaytime = null;
                    if (!string.IsNullOrEmpty(ds.Tables[0].Rows[n]["plangoodstime"].ToString().Trim()))
                    {
                        model.plangoodstime = DateTime.Parse(ds.Tables[0].Rows[n]["plangoodstime"].ToString());
                    }
                    else model.plangoodstime = null;
                    if (!string.IsNullOrEmpty(ds.Tables[0].Rows[n]["paytime"].ToString().Trim()))
                    {
                        model.paytime = DateTime.Parse(ds.Tables[0].Rows[n]["paytime"].ToString());
                    }
                    else model.paytime = null;
                    if (!string.IsNullOrEmpty(ds.Tables[0].Rows[n]["goodstime"].ToString().Trim()))
                    {
                        model.goodstime = DateTime.Parse(ds.Tables[0].Rows[n]["goodstime"].ToString());
                    }
                    else model.goodstime = null;
                    if (!string.IsNullOrEmpty(ds.Tables[0].Rows[n]["visittime"].ToString().Trim()))
                    {
                        model.visittime = DateTime.Parse(ds.Tables[0].Rows[n]["visittime"].ToString());
                    }
                    else model.visittime = null;
                    if (!string.IsNullOrEmpty(ds.Tables[0].Rows[n]["endtime"].ToString().Trim()))
                    {
                        model.endtime = DateTime.Parse(ds.Tables[0].Rows[n]["endtime"].ToString());
                    }
                    else model.endtime = null;
                    // setdate follows the same nullable pattern as the dates above, so blank or
                    // null text gives null rather than a default date.
                    if (!string.IsNullOrEmpty(ds.Tables[0].Rows[n]["setdate"].ToString().Trim()))
                    {
                        model.setdate = DateTime.Parse(ds.Tables[0].Rows[n]["setdate"].ToString());
                    }
                    else model.setdate = null;
                    // stepid and state go back to the plain non-empty check without Trim, like the
                    // integer columns above.
                    if (ds.Tables[0].Rows[n]["stepid"].ToString() != "")
                    {
                        model.stepid = int.Parse(ds.Tables[0].Rows[n]["stepid"].ToString());
                    }
                    if (ds.Tables[0].Rows[n]["state"].ToString() != "")
                    {
                        model.state = int.Parse(ds.Tables[0].Rows[n]["state"].ToString());
                    }
                    // descrips and field1 through field15 are stored as raw text with no parsing,
                    // and a DBNull in any of them becomes "".
                    model.descrips = ds.Tables[0].Rows[n]["descrips"].ToString();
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
                    model.field11 = ds.Tables[0].Rows[n]["field11"].ToString();
                    model.field12 = ds.Tables[0].Rows[n]["field12"].ToString();
                    model.field13 = ds.Tables[0].Rows[n]["field13"].ToString();
                    model.field14 = ds.Tables[0].Rows[n]["field14"].ToString();
                    model.field15 = ds.Tables[0].Rows[n]["field15"].ToString();
                    // checkstate uses IsNullOrEmpty without Trim. Because ToString gives "" for
                    // DBNull, this check behaves like the exact empty-string checks above.
                    if (!string.IsNullOrEmpty(ds.Tables[0].Rows[n]["checkstate"].ToString())) model.checkstate = int.Parse(ds.Tables[0].Rows[n]["checkstate"].ToString());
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
            // The empty string is passed as the filter, and the data layer decides which rows that
            // selects.
            return GetList("");
        }

        /// <summary>
        /// 更新订单审核状态
        /// </summary>
        public bool UpdateCheckState(Allerex.SMS.Model.c_order model, string strid)
        {
            // strid and the model are forwarded unchanged, and the bool result comes straight from
            // the data layer.
            return dal.UpdateCheckState(model, strid);
        }

        /// <summary>
        /// 更新订单DIY表类型
        /// </summary>
        /// <param name="orderids">订单编号列表</param>
        public bool UpdateDIYSort(string orderids, int sortid)
        {
            // orderids is a single string carrying several order numbers. It is forwarded
            // unchanged together with sortid.
            return dal.UpdateDIYSort(orderids, sortid);
        }
	
		#endregion  ExtensionMethod
	}
}
