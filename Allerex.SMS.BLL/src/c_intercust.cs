/*
 * Business layer for internal-customer records. Add, update, delete, order creation and the batch
 * operations for transfer, assist users, step, state, color and custom sort are one-line forwards
 * to a single data-access instance, and their results are passed back unchanged. GetModelList and
 * GetInterCustModel do the real work here: they copy each row's columns from the data layer's
 * table into a model, parsing numbers, decimals, dates and flags from their text. Empty text,
 * which is what a database null becomes after ToString, either skips the parse or sets an explicit
 * null or -1, depending on the field.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Allerex.SMS.Model;
using System.Data.SqlClient;
using Allerex.SMS.DAL;

namespace Allerex.SMS.BLL
{
    /// <summary>
    /// 内部客户表
    /// </summary>
    public class c_intercust
    {
        /// <summary>
        /// Created once per instance and shared by every method; the class keeps no other state.
        /// </summary>
        private readonly Allerex.SMS.DAL.c_intercust dal = new Allerex.SMS.DAL.c_intercust();
        public c_intercust()
        { }

        #region  BasicMethod

        /// <summary>
        /// Returns the data layer's int result from adding the model, unchanged.
        /// </summary>
        public int Add(Allerex.SMS.Model.c_intercust model)
        {
            return dal.Add(model);
        }

        /// <summary>
        /// Update returns an int here, unlike the bool results of the batch methods; the value is
        /// whatever dal.Update reports.
        /// </summary>
        public int Update(Allerex.SMS.Model.c_intercust model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// interid arrives as a string and goes to the data layer as is; the bool result is passed
        /// back.
        /// </summary>
        public bool Delete(string interid)
        {
            return dal.Delete(interid);
        }
        public bool UpdateTrailInterCust(Allerex.SMS.Model.c_intercust model)
        {
             return dal.UpdateTrailInterCust(model);
        }
        /// <summary>
        /// 得到对象实体列表
        /// </summary>
        public List<Allerex.SMS.Model.c_intercust> GetModelList(string strWhere)
        {
            DataTable dt = dal.GetList(strWhere);
            
            // A null table yields null rather than an empty list, so callers must check for null
            // as well as for zero items; a table with no rows gives an empty list.
            if (dt == null)
            {
                return null;
            }

            // Created only after the null check, so a non-null table always yields a list,
            // possibly empty.
            List<Allerex.SMS.Model.c_intercust> lstmodel = new List<Allerex.SMS.Model.c_intercust>();

            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Allerex.SMS.Model.c_intercust model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new Allerex.SMS.Model.c_intercust();
                    // Each integer key is parsed only when its text is non-empty. A DBNull becomes
                    // "" through ToString and leaves the model's default, while text that is not
                    // an integer makes int.Parse throw and stops the whole conversion.
                    if (dt.Rows[n]["interid"].ToString() != "")
                    {
                        model.interid = int.Parse(dt.Rows[n]["interid"].ToString());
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
                    // isupdate and isdelete are converted from the raw cell rather than its text.
                    // A bit column gives its bool value, while a null cell makes Convert.ToBoolean
                    // throw InvalidCastException, so these columns must be non-null.
                    model.isupdate = Convert.ToBoolean(dt.Rows[n]["isupdate"]);
                    model.isdelete = Convert.ToBoolean(dt.Rows[n]["isdelete"]);
                    // Text columns such as myname, followerid, followers and custname are copied
                    // without a check; a null cell becomes an empty string.
                    model.myname = dt.Rows[n]["myname"].ToString();
                    model.followerid = dt.Rows[n]["followerid"].ToString();
                    model.followers = dt.Rows[n]["followers"].ToString();
                    model.custname = dt.Rows[n]["custname"].ToString();
                    if (dt.Rows[n]["stepid"].ToString() != "")
                    {
                        model.stepid = int.Parse(dt.Rows[n]["stepid"].ToString());
                    }
                    if (dt.Rows[n]["stepstate"].ToString() != "")
                    {
                        model.stepstate = int.Parse(dt.Rows[n]["stepstate"].ToString());
                    }
                    // visitdate and forecasttime are nullable here: empty text gives null,
                    // otherwise DateTime.Parse reads the text with the current culture.
                    if (!String.IsNullOrEmpty(dt.Rows[n]["visitdate"].ToString()))
                    {
                        model.visitdate = DateTime.Parse(dt.Rows[n]["visitdate"].ToString());
                    }
                    else
                    {
                        model.visitdate = null;
                    }
                    // endstate is true for "1" or "true" in any letter case and false for any
                    // other non-empty text; for example "True" gives true and "0" or "False" gives
                    // false. Empty text leaves the default.
                    if (dt.Rows[n]["endstate"].ToString() != "")
                    {
                        if ((dt.Rows[n]["endstate"].ToString() == "1") || (dt.Rows[n]["endstate"].ToString().ToLower() == "true"))
                        {
                            model.endstate = true;
                        }
                        else
                        {
                            model.endstate = false;
                        }
                    }
                    // reason uses Convert.ToInt32 on the string, which for non-empty text behaves
                    // like int.Parse.
                    if (!String.IsNullOrEmpty(dt.Rows[n]["reason"].ToString()))
                    {
                        model.reason = Convert.ToInt32(dt.Rows[n]["reason"].ToString());
                    }
                    // rate, forecastsum and profit are decimals parsed with the current culture's
                    // separators.
                    if (dt.Rows[n]["rate"].ToString() != "")
                    {
                        model.rate = decimal.Parse(dt.Rows[n]["rate"].ToString());
                    }
                    // endtime, like setdate, is left at its default when empty, whereas visitdate
                    // and forecasttime are explicitly set to null.
                    if (dt.Rows[n]["endtime"].ToString() != "")
                    {
                        model.endtime = DateTime.Parse(dt.Rows[n]["endtime"].ToString());
                    }
                    model.descrips = dt.Rows[n]["descrips"].ToString();
                    if (dt.Rows[n]["forecastsum"].ToString() != "")
                    {
                        model.forecastsum = decimal.Parse(dt.Rows[n]["forecastsum"].ToString());
                    }
                    if (dt.Rows[n]["productnum"].ToString() != "")
                    {
                        model.productnum = int.Parse(dt.Rows[n]["productnum"].ToString());
                    }
                    if (!String.IsNullOrEmpty(dt.Rows[n]["forecasttime"].ToString()))
                    {
                        model.forecasttime = DateTime.Parse(dt.Rows[n]["forecasttime"].ToString());
                    }
                    else
                    {
                        model.forecasttime = null;
                    }
                    if (dt.Rows[n]["profit"].ToString() != "")
                    {
                        model.profit = decimal.Parse(dt.Rows[n]["profit"].ToString());
                    }
                    if (dt.Rows[n]["setdate"].ToString() != "")
                    {
                        model.setdate = DateTime.Parse(dt.Rows[n]["setdate"].ToString());
                    }
                    // The twenty generic field columns and contactman are copied as text; a null
                    // cell becomes an empty string.
                    model.field1 = dt.Rows[n]["field1"].ToString();
                    model.field2 = dt.Rows[n]["field2"].ToString();
                    model.field3 = dt.Rows[n]["field3"].ToString();
                    model.field4 = dt.Rows[n]["field4"].ToString();
                    model.field5 = dt.Rows[n]["field5"].ToString();
                    model.field6 = dt.Rows[n]["field6"].ToString();
                    model.field7 = dt.Rows[n]["field7"].ToString();
                    model.field8 = dt.Rows[n]["field8"].ToString();
                    model.field9 = dt.Rows[n]["field9"].ToString();
                    model.field10 = dt.Rows[n]["field10"].ToString();
                    model.field11 = dt.Rows[n]["field11"].ToString();
                    model.field12 = dt.Rows[n]["field12"].ToString();
                    model.field13 = dt.Rows[n]["field13"].ToString();
                    model.field14 = dt.Rows[n]["field14"].ToString();
                    model.field15 = dt.Rows[n]["field15"].ToString();
                    model.field16 = dt.Rows[n]["field16"].ToString();
                    model.field17 = dt.Rows[n]["field17"].ToString();
                    model.field18 = dt.Rows[n]["field18"].ToString();
                    model.field19 = dt.Rows[n]["field19"].ToString();
                    model.field20 = dt.Rows[n]["field20"].ToString();
                    model.contactman = dt.Rows[n]["contactman"].ToString();
                    lstmodel.Add(model);
                }
            }
            return lstmodel;
        }

        #endregion  BasicMethod

        #region 扩展方法

        /// <summary>
        /// 根据内部客户编号查询明细信息
        /// </summary>
        /// <param name="interid"></param>
        /// <returns></returns>
        public Allerex.SMS.Model.c_intercust GetInterCustModel(int interid)
        {
            // Starts as null, so a table with no rows returns null.
            Allerex.SMS.Model.c_intercust model = null;
            // dt is used without a null check, so the data layer must return a table for this
            // interid.
            DataTable dt = dal.GetInterCustModel(interid);
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                // Every row builds a fresh model and replaces the previous one, so with several
                // rows only the last row's values are returned.
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new Allerex.SMS.Model.c_intercust();
                    if (!String.IsNullOrEmpty(dt.Rows[n]["custid"].ToString()))
                    {
                        model.custid = int.Parse(dt.Rows[n]["custid"].ToString());
                    }
                    // Contact and company details are copied as text; null cells become empty
                    // strings.
                    model.business = dt.Rows[n]["business"].ToString();
                    model.mobile = dt.Rows[n]["mobile"].ToString();
                    model.phone = dt.Rows[n]["phone"].ToString();
                    model.fax = dt.Rows[n]["fax"].ToString();
                    model.post = dt.Rows[n]["post"].ToString();
                    model.email = dt.Rows[n]["email"].ToString();
                    model.peoples = dt.Rows[n]["peoples"].ToString();
                    model.harvest = dt.Rows[n]["harvest"].ToString();
                    model.remark = dt.Rows[n]["remark"].ToString();
                    if (!String.IsNullOrEmpty(dt.Rows[n]["visitdate"].ToString()))
                    {
                        model.visitdate = DateTime.Parse(dt.Rows[n]["visitdate"].ToString());
                    }
                    else
                    {
                        model.visitdate = null;
                    }
                    model.provincename = dt.Rows[n]["provincename"].ToString();
                    model.cityname = dt.Rows[n]["cityname"].ToString();
                    model.bizName = dt.Rows[n]["bizName"].ToString();
                    model.sourcetext = dt.Rows[n]["sourcetext"].ToString();
                    model.custname = dt.Rows[n]["custname"].ToString();
                    model.sortext = dt.Rows[n]["sortext"].ToString();
                    model.field1 = dt.Rows[n]["field1"].ToString();
                    model.field2 = dt.Rows[n]["field2"].ToString();
                    model.field3 = dt.Rows[n]["field3"].ToString();
                    model.field4 = dt.Rows[n]["field4"].ToString();
                    model.field5 = dt.Rows[n]["field5"].ToString();
                    model.field6 = dt.Rows[n]["field6"].ToString();
                    model.industrys = dt.Rows[n]["industrys"].ToString();
                    model.field7 = dt.Rows[n]["field7"].ToString();
                    model.field8 = dt.Rows[n]["field8"].ToString();
                    model.field9 = dt.Rows[n]["field9"].ToString();
                    model.field10 = dt.Rows[n]["field10"].ToString();
                    model.field11 = dt.Rows[n]["field11"].ToString();
                    model.field12 = dt.Rows[n]["field12"].ToString();
                    model.field13 = dt.Rows[n]["field13"].ToString();
                    model.field14 = dt.Rows[n]["field14"].ToString();
                    model.field15 = dt.Rows[n]["field15"].ToString();
                    model.field16 = dt.Rows[n]["field16"].ToString();
                    model.address = dt.Rows[n]["address"].ToString();
                    model.field17 = dt.Rows[n]["field17"].ToString();
                    model.field18 = dt.Rows[n]["field18"].ToString();
                    model.field19 = dt.Rows[n]["field19"].ToString();
                    model.field20 = dt.Rows[n]["field20"].ToString();
                    model.website = dt.Rows[n]["website"].ToString();
                    // The contactman column is stored in the model's name property here, whereas
                    // GetModelList puts it in contactman.
                    model.name = dt.Rows[n]["contactman"].ToString();
                    model.sex = dt.Rows[n]["sex"].ToString();
                    model.department = dt.Rows[n]["department"].ToString();
                    model.imnumber = dt.Rows[n]["imnumber"].ToString();
                    // impression and cm_sortid use -1 when empty, so an absent value stays
                    // distinguishable from a stored 0.
                    if (!String.IsNullOrEmpty(dt.Rows[n]["impression"].ToString())) model.impression = int.Parse(dt.Rows[n]["impression"].ToString());
                    else model.impression = -1;
                    model.otherphone = dt.Rows[n]["otherphone"].ToString();
                    // isremind defaults to false when empty. Otherwise Convert.ToBoolean parses
                    // the text, which accepts "True" or "False" in any case but throws
                    // FormatException for text such as "1".
                    if (String.IsNullOrEmpty(dt.Rows[n]["isremind"].ToString())) model.isremind = false;
                    else model.isremind = Convert.ToBoolean(dt.Rows[n]["isremind"].ToString());
                    // The emptiness test trims birthday, so a whitespace-only value gives null
                    // instead of reaching Convert.ToDateTime.
                    if (!String.IsNullOrEmpty(dt.Rows[n]["birthday"].ToString().Trim())) model.birthday = Convert.ToDateTime(dt.Rows[n]["birthday"].ToString());
                    else model.birthday = null;
                    // setdate, contactid, reason, rate, stepid, forecastsum, productnum and profit
                    // are left at their defaults when empty, with no explicit null or sentinel.
                    if (!String.IsNullOrEmpty(dt.Rows[n]["setdate"].ToString())) model.setdate = Convert.ToDateTime(dt.Rows[n]["setdate"].ToString());
                    if (!String.IsNullOrEmpty(dt.Rows[n]["cm_sortid"].ToString())) model.cm_sortid = int.Parse(dt.Rows[n]["cm_sortid"].ToString());
                    else model.cm_sortid = -1;
                    // contactid has no sentinel: empty text leaves whatever default the model
                    // gives it, unlike cm_sortid just above.
                    if (!String.IsNullOrEmpty(dt.Rows[n]["contactid"].ToString())) model.contactid = int.Parse(dt.Rows[n]["contactid"].ToString());
                    model.followers = dt.Rows[n]["followers"].ToString();
                    model.followerid = dt.Rows[n]["followerid"].ToString();
                    // isupdate and isdelete are converted from the raw cell as in GetModelList, so
                    // these columns must not be null here either.
                    model.isupdate = Convert.ToBoolean(dt.Rows[n]["isupdate"]);
                    model.isdelete = Convert.ToBoolean(dt.Rows[n]["isdelete"]);
                    model.cm_sortext = dt.Rows[n]["cm_sortText"].ToString();
                    model.descrips = dt.Rows[n]["descrips"].ToString();
                    if (!String.IsNullOrEmpty(dt.Rows[n]["reason"].ToString())) model.reason = Convert.ToInt32(dt.Rows[n]["reason"].ToString());
                    if (!String.IsNullOrEmpty(dt.Rows[n]["rate"].ToString())) model.rate = Convert.ToDecimal(dt.Rows[n]["rate"].ToString());
                    if (!String.IsNullOrEmpty(dt.Rows[n]["stepid"].ToString())) model.stepid = Convert.ToInt32(dt.Rows[n]["stepid"].ToString());
                    if (!String.IsNullOrEmpty(dt.Rows[n]["forecasttime"].ToString())) model.forecasttime = Convert.ToDateTime(dt.Rows[n]["forecasttime"].ToString());
                    else model.forecasttime = null;
                    if (!String.IsNullOrEmpty(dt.Rows[n]["forecastsum"].ToString())) model.forecastsum = Convert.ToDecimal(dt.Rows[n]["forecastsum"].ToString());
                    if (!String.IsNullOrEmpty(dt.Rows[n]["productnum"].ToString())) model.productnum = Convert.ToInt32(dt.Rows[n]["productnum"].ToString());
                    if (!String.IsNullOrEmpty(dt.Rows[n]["profit"].ToString())) model.profit = Convert.ToDecimal(dt.Rows[n]["profit"].ToString());
                    // userid and stepstate are converted with no emptiness check, so these cells
                    // must hold integer text; an empty value makes Convert.ToInt32 throw
                    // FormatException.
                    model.userid = Convert.ToInt32(dt.Rows[n]["userid"].ToString());
                    model.myname = dt.Rows[n]["myname"].ToString();
                    model.stepstate = Convert.ToInt32(dt.Rows[n]["stepstate"].ToString());
                    // The remaining text columns nickname, mandemand and mansolution are copied as
                    // strings with no check.
                    model.nickname = dt.Rows[n]["nickname"].ToString();
                    model.mandemand = dt.Rows[n]["mandemand"].ToString();
                    model.mansolution = dt.Rows[n]["mansolution"].ToString();
                }
            }
            return model;
        }

        /// <summary>
        /// 下单
        /// </summary>
        /// <param name="model"></param>
        /// <param name="interid"></param>
        /// <param name="reason"></param>
        /// <param name="endstate"></param>
        /// <returns></returns>
        public int InterCreateOrder(Allerex.SMS.Model.c_order model, int interid, int reason, bool endstate) 
        {
            // Forwards the order model together with the customer id, reason code and end-state
            // flag; the int result is returned as the data layer produced it.
            return dal.InterCreateOrder(model, interid, reason, endstate);
        }

        /// <summary>
        /// 批量内部客户转出
        /// </summary>
        /// <param name="interids"></param>
        /// <param name="userid"></param>
        /// <param name="username"></param>
        /// <param name="olduserid"></param>
        /// <param name="oldusername"></param>
        /// <returns></returns>
        public bool InterCustTransferToUsers(string interids, int userid, string username, int olduserid, string oldusername) 
        {
            // Takes the new user's id and name and the previous owner's id and name alongside the
            // id string; how the id string is split is left to the data layer.
            return dal.InterCustTransferToUsers(interids, userid, username, olduserid, oldusername);
        }

        /// <summary>
        /// 批量内部客户增加协同人
        /// </summary>
        /// <param name="interids"></param>
        /// <param name="usernames"></param>
        /// <param name="userids"></param>
        /// <returns></returns>
        public bool InterCustAddAssistUsers(string interids, string usernames, string userids)
        {
            // The user name and id strings are passed separately as given; no pairing or splitting
            // happens in this layer.
            return dal.InterCustAddAssistUsers(interids, usernames, userids);
        }

        /// <summary>
        /// 批量修改内部客户状态
        /// </summary>
        /// <param name="interids"></param>
        /// <param name="stepstate"></param>
        /// <returns></returns>
        public bool UpdateInterCustStepState(string interids,int stepstate)
        {
            // Like the color, step and custom sort updates, this passes the id string and new
            // value straight through and returns the data layer's bool result unchanged.
            return dal.UpdateInterCustStepState(interids, stepstate);
        }

        /// <summary>
        /// 批量修改内部客户颜色
        /// </summary>
        /// <param name="interids"></param>
        /// <param name="color"></param>
        /// <returns></returns>
        public bool UpdateColor(string interids, string color) 
        {
            return dal.UpdateColor(interids, color);
        }

        /// <summary>
        /// 批量修改内部客户阶段
        /// </summary>
        /// <param name="interids"></param>
        /// <param name="stepid"></param>
        public bool UpdateStep(string interids, int stepid)
        {
            return dal.UpdateStep(interids, stepid);
        }

        /// <summary>
        /// 批量获取客户最近一次联系日志
        /// </summary>
        /// <param name="strWhere"></param>
        public DataTable GetLastContact(string strWhere)
        {
            // Returns the data layer's table for the given filter as is; no conversion into models
            // is done.
            return dal.GetLastContact(strWhere);
        }
        #endregion

        /// <summary>
        /// 批量修改内部客户自定义分类
        /// </summary>
        /// <param name="interids"></param>
        /// <param name="sortid"></param>
        /// <returns></returns>
        public bool UpdateDIYSort(string interids, int sortid)
        {
            // Sits outside the extension region but works like the batch updates: the id string
            // and sort id are passed through and the bool result returned.
            return dal.UpdateDIYSort(interids, sortid);
        }
    }
}
