/*
 * Customer operations over the customer view, mostly forwarding to the data-layer v_customer. Add
 * and Update fill blank contact fields with defaults before saving, and the bulk updates,
 * transfers, conversions and deletes take id lists straight to the data layer. GetModelList reads
 * vw_customer through the shared exportData query with a fixed column list and maps every row into
 * a c_contactman. GetCustListCallout does a similar, smaller mapping on the data layer's call-out
 * query. No state is kept between calls beyond the two data-layer instances.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Allerex.SMS.Model;


namespace Allerex.SMS.BLL
{
	/// <summary>
	/// v_customer 离客户基础视图
	/// </summary>
	public class v_customer
	{
        /// <summary>
        /// custname is passed on with no trimming or other change before the check.
        /// </summary>
        public bool Exists(string custname) 
        {
            return dalcust.Exists(custname);
        }
        public int Add(Allerex.SMS.Model.c_contactman model,out int contactid) 
        {
            // Blank business becomes "未知", blank sex "男", and a cm_sortid of 0 becomes 174, the
            // same defaults c_insertdata applies; contactid is set by the data layer's Add and
            // returned through out.
            if (string.IsNullOrEmpty(model.business)) model.business = "未知";
            if (string.IsNullOrEmpty(model.sex)) model.sex = "男";
            if (model.cm_sortid == 0) model.cm_sortid = 174;
            return dalcust.Add(model,out contactid);
        }
        public int Update(Allerex.SMS.Model.c_contactman model) 
        {
            // Update applies the same three defaults as Add, so a contact saved through either
            // method never reaches the data layer with these fields blank or cm_sortid 0.
            if (string.IsNullOrEmpty(model.business)) model.business = "未知";
            if (string.IsNullOrEmpty(model.sex)) model.sex = "男";
            if (model.cm_sortid == 0) model.cm_sortid = 174;
            return dalcust.Update(model);
        }
        /// <summary>
        /// UpdateSort, UpdateDIYSort and UpdateStep pass the id string and new value straight
        /// through; splitting custids is left to the data layer.
        /// </summary>
        public bool UpdateSort(string custids, int sortid)
        {
            return dalcust.UpdateSort(custids, sortid);
        }
        public bool UpdateDIYSort(string custids, int sortid)
        {
            return dalcust.UpdateDIYSort(custids, sortid);
        }
        public bool UpdateStep(string custids, int stepid) 
        {
            return dalcust.UpdateStep(custids, stepid);
        }
        /// <summary>
        /// The two data-layer instances are declared after the methods that use them; C# runs field
        /// initializers when the object is constructed, so their position does not matter. dal
        /// serves only GetModelList, and every other method uses dalcust.
        /// </summary>
        private readonly Allerex.SMS.DAL.common.exportData dal = new Allerex.SMS.DAL.common.exportData();
        private readonly Allerex.SMS.DAL.v_customer dalcust = new Allerex.SMS.DAL.v_customer();
        /// <summary>
        /// 获得某个部门全部客户
        /// </summary>
        /// <param name="strWhere">条件</param>
        /// <returns></returns>
        public List<Allerex.SMS.Model.c_contactman> GetModelList(string strWhere)
        {
            // The column list must include every column read below, since indexing a DataRow by a
            // missing column name throws; the contactman and cm_sortText columns are mapped onto
            // model.name and model.cm_sortext.
            string sqlString = " custid,business,mobile,phone,fax,shortname,post,email,peoples,harvest,remark,myname,nickname,mandemand," +
        "mansolution,comanpytype,follower,visitdate,provincename,province,city,cityname,bizName,sourcetext,step,custname,sortext," +
        "followstatetext,isfirsttext,followstate,state,field1,field2,field3,field4,field5,industrys,field6,field7,field8,field9,field10," +
        "field11,field12,field13,field14,field15,field16,address,field17,field18,field19,field20,lastcontent, website,contactman,sex,department,imnumber,impression," +
        "otherphone,isremind, birthday,cm_sortid,contactid,setdate,followerid,follower,isupdate,isdelete,cm_sortText,userid,sortid," +
        "stepid,sourceid,bizid";
            // Fetches the rows from the vw_customer view with the caller's condition; the result
            // is a DataTable despite the variable name ds.
            DataTable ds = dal.DataSource(sqlString, "vw_customer", strWhere);
            List<Allerex.SMS.Model.c_contactman> modelList = new List<Allerex.SMS.Model.c_contactman>();
            // No rows give an empty list, never null.
            int rowsCount = ds.Rows.Count;
            if (rowsCount > 0)
            {
                Allerex.SMS.Model.c_contactman model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new Allerex.SMS.Model.c_contactman();
                    // Each numeric column is parsed only when non-empty; a database null becomes
                    // an empty string under ToString and leaves the model default, while text such
                    // as "abc" makes int.Parse or Convert.ToInt32 throw FormatException.
                    if (!string.IsNullOrEmpty(ds.Rows[n]["custid"].ToString()))
                    {
                        model.custid = int.Parse(ds.Rows[n]["custid"].ToString());
                    }
                    if (!string.IsNullOrEmpty(ds.Rows[n]["state"].ToString()))
                        model.state = int.Parse(ds.Rows[n]["state"].ToString());
                    // Text columns are copied as is; a database null becomes an empty string, not
                    // null.
                    model.business = ds.Rows[n]["business"].ToString();
                    model.mobile = ds.Rows[n]["mobile"].ToString();
                    model.phone = ds.Rows[n]["phone"].ToString();
                    model.fax = ds.Rows[n]["fax"].ToString();
                    model.post = ds.Rows[n]["post"].ToString();
                    model.shortname = ds.Rows[n]["shortname"].ToString();
                    model.email = ds.Rows[n]["email"].ToString();
                    model.peoples = ds.Rows[n]["peoples"].ToString();
                    model.harvest = ds.Rows[n]["harvest"].ToString();
                    model.remark = ds.Rows[n]["remark"].ToString();

                    // sortid, stepid, sourceid and bizid use Convert.ToInt32 on the string, which
                    // behaves like int.Parse for non-empty text.
                    if (!string.IsNullOrEmpty(ds.Rows[n]["sortid"].ToString()))
                        model.sortid = Convert.ToInt32(ds.Rows[n]["sortid"].ToString());
                    if (!string.IsNullOrEmpty(ds.Rows[n]["stepid"].ToString()))
                        model.stepid = Convert.ToInt32(ds.Rows[n]["stepid"].ToString());
                    if (!string.IsNullOrEmpty(ds.Rows[n]["sourceid"].ToString()))
                        model.sourceid = Convert.ToInt32(ds.Rows[n]["sourceid"].ToString());
                    if (!string.IsNullOrEmpty(ds.Rows[n]["bizid"].ToString()))
                        model.bizid = Convert.ToInt32(ds.Rows[n]["bizid"].ToString());
                    model.comanpytype = ds.Rows[n]["comanpytype"].ToString();
                    model.follower = ds.Rows[n]["follower"].ToString();
                    // visitdate is set to null when empty rather than left at a default;
                    // DateTime.Parse follows the current culture's date format.
                    if (!string.IsNullOrEmpty(ds.Rows[n]["visitdate"].ToString()))
                        model.visitdate = DateTime.Parse(ds.Rows[n]["visitdate"].ToString());
                    else
                        model.visitdate = null;
                    model.provincename = ds.Rows[n]["provincename"].ToString();
                    model.cityname = ds.Rows[n]["cityname"].ToString();
                    if (!string.IsNullOrEmpty(ds.Rows[n]["province"].ToString()))
                        model.province = int.Parse(ds.Rows[n]["province"].ToString());
                    if (!string.IsNullOrEmpty(ds.Rows[n]["city"].ToString()))
                        model.city = int.Parse(ds.Rows[n]["city"].ToString());
                    model.bizName = ds.Rows[n]["bizName"].ToString();
                    model.sourcetext = ds.Rows[n]["sourcetext"].ToString();
                    model.step = ds.Rows[n]["step"].ToString();
                    model.custname = ds.Rows[n]["custname"].ToString();
                    model.sortext = ds.Rows[n]["sortext"].ToString();
                    model.followstatetext = ds.Rows[n]["followstatetext"].ToString();
                    if (!string.IsNullOrEmpty(ds.Rows[n]["followstate"].ToString()))
                        model.followstate = Convert.ToInt32(ds.Rows[n]["followstate"].ToString());
                    model.isfirsttext = ds.Rows[n]["isfirsttext"].ToString();
                    model.field1 = ds.Rows[n]["field1"].ToString();
                    model.field2 = ds.Rows[n]["field2"].ToString();
                    model.field3 = ds.Rows[n]["field3"].ToString();
                    model.field4 = ds.Rows[n]["field4"].ToString();
                    model.field5 = ds.Rows[n]["field5"].ToString();
                    model.field6 = ds.Rows[n]["field6"].ToString();
                    model.industrys = ds.Rows[n]["industrys"].ToString();
                    model.field7 = ds.Rows[n]["field7"].ToString();
                    model.field8 = ds.Rows[n]["field8"].ToString();
                    model.field9 = ds.Rows[n]["field9"].ToString();
                    model.field10 = ds.Rows[n]["field10"].ToString();
                    model.field11 = ds.Rows[n]["field11"].ToString();
                    model.field12 = ds.Rows[n]["field12"].ToString();
                    model.field13 = ds.Rows[n]["field13"].ToString();
                    model.field14 = ds.Rows[n]["field14"].ToString();
                    model.field15 = ds.Rows[n]["field15"].ToString();
                    model.field16 = ds.Rows[n]["field16"].ToString();
                    model.address = ds.Rows[n]["address"].ToString();
                    model.field17 = ds.Rows[n]["field17"].ToString();
                    model.field18 = ds.Rows[n]["field18"].ToString();
                    model.field19 = ds.Rows[n]["field19"].ToString();
                    model.field20 = ds.Rows[n]["field20"].ToString();
                    model.website = ds.Rows[n]["website"].ToString();
                    // The view's contactman column fills model.name.
                    model.name = ds.Rows[n]["contactman"].ToString();
                    model.sex = ds.Rows[n]["sex"].ToString();
                    model.lastcontent = ds.Rows[n]["lastcontent"].ToString();
                    model.department = ds.Rows[n]["department"].ToString();
                    model.imnumber = ds.Rows[n]["imnumber"].ToString();
                    // An empty impression becomes -1; for example a null cell gives -1 and "3"
                    // gives 3.
                    if (!string.IsNullOrEmpty(ds.Rows[n]["impression"].ToString()))
                        model.impression = int.Parse(ds.Rows[n]["impression"].ToString());
                    else
                        model.impression = -1;
                    model.otherphone = ds.Rows[n]["otherphone"].ToString();
                    // isremind is false when empty; otherwise the text must be "True" or "False"
                    // in any case, since Convert.ToBoolean on a string accepts nothing else.
                    if (string.IsNullOrEmpty(ds.Rows[n]["isremind"].ToString()))
                        model.isremind = false;
                    else
                        model.isremind = Convert.ToBoolean(ds.Rows[n]["isremind"].ToString());
                    // The birthday check trims first, so a whitespace-only cell counts as empty
                    // and gives null.
                    if (!string.IsNullOrEmpty(ds.Rows[n]["birthday"].ToString().Trim()))
                        model.birthday = Convert.ToDateTime(ds.Rows[n]["birthday"].ToString());
                    else
                        model.birthday = null;
                    // setdate has no else branch: an empty cell leaves the model default.
                    if (!string.IsNullOrEmpty(ds.Rows[n]["setdate"].ToString()))
                        model.setdate = Convert.ToDateTime(ds.Rows[n]["setdate"].ToString());
                    
                    // Like impression, an empty cm_sortid becomes -1, which differs from the 0
                    // that Add and Update replace with 174.
                    if (!string.IsNullOrEmpty(ds.Rows[n]["cm_sortid"].ToString()))
                        model.cm_sortid = int.Parse(ds.Rows[n]["cm_sortid"].ToString());
                    else
                        model.cm_sortid = -1;
                    if (!string.IsNullOrEmpty(ds.Rows[n]["contactid"].ToString()))
                        model.contactid = int.Parse(ds.Rows[n]["contactid"].ToString());
                    model.follower = ds.Rows[n]["follower"].ToString();
                    // followerid is kept as text, not parsed.
                    model.followerid = ds.Rows[n]["followerid"].ToString();
                    // isupdate, isdelete and userid are converted without an empty check, so every
                    // row must carry a value in these columns or the conversion throws.
                    model.isupdate = Convert.ToBoolean(ds.Rows[n]["isupdate"]);
                    model.isdelete = Convert.ToBoolean(ds.Rows[n]["isdelete"]);
                    model.cm_sortext = ds.Rows[n]["cm_sortText"].ToString();
                    model.userid = Convert.ToInt32(ds.Rows[n]["userid"].ToString());
                    model.myname = ds.Rows[n]["myname"].ToString();
                    model.nickname = ds.Rows[n]["nickname"].ToString();
                    model.mandemand = ds.Rows[n]["mandemand"].ToString();
                    model.mansolution = ds.Rows[n]["mansolution"].ToString();
                    modelList.Add(model);
                }
            }
            
            return modelList;
        }

        /// <summary>
        /// 删除客户
        /// </summary>
        /// <param name="custid">custid集合，使用逗号分隔</param>
        /// <returns></returns>
        public bool Delete(string custid, out int projectnum, out int intercustnum, out int ordernum, out int delnum, out int carenum)
        {
            // Forwards the id list and returns the data layer's result; the five out counts are
            // set by the data layer and reach the caller unchanged.
            return dalcust.Delete(custid, out projectnum, out intercustnum, out ordernum, out delnum, out carenum);
        }
        /// <summary>
        /// 客户状态设置
        /// </summary>
        /// <param name="model">实体</param>
        /// <returns></returns>
        public bool UpdateState(Allerex.SMS.Model.c_custdetail model, string custids)
        {
            return dalcust.UpdateState(model, custids);
        }
        /// <summary>
        /// 客户批量转移
        /// </summary>
        /// <param name="custids">custid集合，使用逗号分隔</param>
        /// <param name="userid">转移后负责人的ID</param>
        /// <param name="username">转移后负责人</param>
        /// <param name="olduserid">转移前负责人的ID</param>
        /// <param name="oldusername">转移前负责人</param>
        /// <returns></returns>
        public bool CustTransferToUsers(string custids, int userid, string username,
            int olduserid, string oldusername)
        {
            // Both the new and the old owner's id and name are forwarded; nothing here checks that
            // they differ.
            return dalcust.CustTransferToUsers(custids, userid, username, olduserid, oldusername);
        }
        /// <summary>
        /// 客户批量增加协助or注销负责人
        /// </summary>
        /// <param name="custids">custid集合，使用逗号分隔</param>
        /// <param name="usernames">增加的协助负责人or注销的负责人</param>
        /// <param name="userids">与usernames相对应的单位id</param>
        /// <returns></returns>
        public bool CustAddAssistUsers(string custids, string usernames, string userids)
        {
            // usernames and userids are separate strings and nothing here pairs them, so the
            // caller must keep their entries in the same order.
            return dalcust.CustAddAssistUsers(custids, usernames, userids);
        }
        /// <summary>
        /// 意向客户转为客户
        /// </summary>
        /// <param name="interids">意向客户的ID</param>
        /// <param name="followstate">跟单状态</param>
        /// <param name="state">状态</param>
        /// <returns></returns>
        public bool InterCustToCust(string interids, int followstate, int state)
        {
            return dalcust.InterCustToCust(interids, followstate, state);
        }
        /// <summary>
        /// Same as the overload above but also returns interid from the data layer through out.
        /// </summary>
        public bool InterCustToCust(string interids, int followstate, int state,out int interid)
        {
            return dalcust.InterCustToCust(interids, followstate, state, out interid);
        }

        /// <summary>
        /// 订单客户转为客户
        /// </summary>
        /// <param name="strids"></param>
        /// <param name="followstate"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public bool OrderCustToCust(string strids, int followstate, int state)
        {
            // Takes the same followstate and state arguments as InterCustToCust and forwards them
            // unchanged.
            return dalcust.OrderCustToCust(strids,followstate,state);
        }
        public bool UpdateAssistState(Allerex.SMS.Model.c_contactman model)
        {
            return dalcust.UpdateAssistState(model);
        }
        /// <summary>
        /// 分配客户
        /// </summary>
        /// <param name="strid">客户编号集合</param>
        /// <returns></returns>
        public bool DistributeCust(string strid, Allerex.SMS.Model.c_contactman model)
        {
            return dalcust.DistributeCust(strid, model);
        }
        /// <summary>
        /// 例行会
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <returns></returns>
        public bool workmeeting(string strWhere, ref int custnum, ref int intercustnum, ref int ordernum, ref int quotationum,
            ref int projectnum, ref int documentnum, ref int sellwordsnum, ref int carenum, ref int complaintnum,
            ref int servicenum, ref int contactnum, ref int oldcustnum)
        {
            // All twelve counters are ref, so they must be assigned before the call; the values
            // the data layer writes reach the caller.
            return dalcust.workmeeting(strWhere, ref custnum, ref intercustnum, ref ordernum, ref quotationum,
            ref projectnum, ref documentnum, ref sellwordsnum, ref carenum, ref complaintnum,
            ref servicenum, ref contactnum, ref oldcustnum);
        }
        /// <summary>
        /// 获取呼出界面的客户信息
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <returns></returns>
        public List<Allerex.SMS.Model.c_contactman> GetCustListCallout(string strWhere)
        {
            // Reads from the data layer's call-out query, not vw_customer, and maps a smaller set
            // of fields; the contact name comes from a column called name and the sort text from
            // sortText.
            DataTable ds = dalcust.GetCustListCallout(strWhere);
            List<Allerex.SMS.Model.c_contactman> modelList = new List<Allerex.SMS.Model.c_contactman>();
            int rowsCount = ds.Rows.Count;
            if (rowsCount > 0)
            {
                Allerex.SMS.Model.c_contactman model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new Allerex.SMS.Model.c_contactman();
                    // Only custid and contactid are parsed, each only when non-empty; birthday
                    // becomes null when empty, and everything else is copied as text.
                    if (!string.IsNullOrEmpty(ds.Rows[n]["custid"].ToString()))
                    {
                        model.custid = int.Parse(ds.Rows[n]["custid"].ToString());
                    }
                    if (!string.IsNullOrEmpty(ds.Rows[n]["contactid"].ToString()))
                    {
                        model.contactid = int.Parse(ds.Rows[n]["contactid"].ToString());
                    }
                    model.custname = ds.Rows[n]["custname"].ToString();
                    model.provincename = ds.Rows[n]["provincename"].ToString();
                    model.name = ds.Rows[n]["name"].ToString();
                    model.sex = ds.Rows[n]["sex"].ToString();
                    model.business = ds.Rows[n]["business"].ToString();
                    model.mobile = ds.Rows[n]["mobile"].ToString();
                    model.phone = ds.Rows[n]["phone"].ToString();
                    model.fax = ds.Rows[n]["fax"].ToString();
                    model.post = ds.Rows[n]["post"].ToString();
                    model.email = ds.Rows[n]["email"].ToString();
                    if (!string.IsNullOrEmpty(ds.Rows[n]["birthday"].ToString()))
                        model.birthday = Convert.ToDateTime(ds.Rows[n]["birthday"].ToString());
                    else
                        model.birthday = null;
                    model.imnumber = ds.Rows[n]["imnumber"].ToString();
                    model.department = ds.Rows[n]["department"].ToString();
                    model.otherphone = ds.Rows[n]["otherphone"].ToString();
                    model.cm_sortext = ds.Rows[n]["sortText"].ToString();
                    model.industrys = ds.Rows[n]["industrys"].ToString();
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        /// <summary>
        /// 更新客户颜色
        /// </summary>
        /// <param name="custids">客户编号</param>
        /// <param name="color">颜色</param>
        /// <returns></returns>
        public bool UpdateColor(string custids, string color)
        {
            // color is forwarded as text without any validation here.
            return dalcust.UpdateColor(custids, color);
        }

        /// <summary>
        /// 获取某个部门全部客户(方向模型里的sql语句)
        /// </summary>
        /// <param name="sqlstr">sql语句</param>
        /// <returns></returns>
        public DataTable GetTable(string sqlstr, string constr)
        {
            // Passes the SQL text and the connection string straight to the data layer and returns
            // its table; nothing is added or checked here.
            return dalcust.GetTable(sqlstr,constr);
        }

        /// <summary>
        /// 获取最后联系记录
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataTable GetLastContact(string strWhere)
        {
            return dalcust.GetLastContact(strWhere);
        }
	}
}
