/*
 * Business-layer wrapper for contact-record entries. Most methods forward straight to the
 * data-access object. The one with logic of its own is the DeleteList overload that takes a
 * dictionary: it joins the keys into a comma-separated id string and hands it to the same
 * data-layer delete the string overload uses. DataTableToList runs a filter through the data layer
 * and turns each returned row into a record model.
 */
using System;
using System.Data;
using System.Collections.Generic;
namespace Allerex.SMS.BLL
{
    /// <summary>
    /// 联系记录表
    /// </summary>
    public class c_recordlist
    {
        private readonly Allerex.SMS.DAL.c_recordlist dal = new Allerex.SMS.DAL.c_recordlist();
        public c_recordlist()
        { }
        #region  成员方法

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string phone, int userid)
        {
            // Existence is decided by the data layer from the pair of phone number and user id.
            return dal.Exists(phone, userid);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Allerex.SMS.Model.c_recordlist model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 增加一条关联联系人数据
        /// </summary>
        /// <param name="model">c_recordlist</param>
        /// <returns>int</returns>
        public int AddContact(Allerex.SMS.Model.c_recordlist model)
        {
            return dal.AddContact(model);
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string recordidlist)
        {
            return dal.DeleteList(recordidlist);
        }

        /// <summary>
        /// 批量删除数据(方法重载)
        /// </summary>
        /// <param name="recordlist">int类型：联系记录关联附件的ID,string类型：联系记录存放的文件物理路径</param>
        /// <returns></returns>
        public bool DeleteList(Dictionary<int, string> recordlist)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder("");
            // Only the keys go into the id list; the string values are not read here. Keys are
            // appended in the dictionary's enumeration order, each followed by a comma.
            foreach (int key in recordlist.Keys)
            {
                sb.Append(key.ToString());
                sb.Append(",");
            }
            string Ids = string.Empty;
            // The guard skips trimming when the dictionary is empty, where Substring(0, -1) would
            // throw. Ids then stays string.Empty and is still passed to the data layer.
            if (!string.IsNullOrEmpty(sb.ToString()))
            {
                // Drops the trailing comma: keys 3 and 7 build "3,7,", which becomes "3,7".
                Ids = sb.ToString().Substring(0, sb.ToString().Length - 1);
            }
            return dal.DeleteList(Ids);
        }
        /// <summary>
        /// Makes the same call as DeleteList(string): the argument goes to the data layer
        /// unchanged.
        /// </summary>
        public bool delete(string recordlist)
        {
            return dal.DeleteList(recordlist);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Allerex.SMS.Model.c_recordlist> DataTableToList(string strWhere)
        {
            // Takes a filter, not a table, despite the name. Every column read below must be in
            // the result, or the row indexer throws ArgumentException.
            DataTable dt = dal.GetList(strWhere);
            List<Allerex.SMS.Model.c_recordlist> modelList = new List<Allerex.SMS.Model.c_recordlist>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Allerex.SMS.Model.c_recordlist model;
                for (int i = 0; i < rowsCount; i++)
                {
                    model = new Allerex.SMS.Model.c_recordlist();
                    // Each numeric or date column is parsed only when its text is non-empty, since
                    // DBNull.ToString() returns "". Text columns such as customer and callphone
                    // are copied directly, with NULL becoming an empty string.
                    if (dt.Rows[i]["recordid"].ToString() != "")
                    {
                        model.recordid = int.Parse(dt.Rows[i]["recordid"].ToString());
                    }
                    if (dt.Rows[i]["customerid"].ToString() != "")
                    {
                        model.customerid = int.Parse(dt.Rows[i]["customerid"].ToString());
                    }
                    model.customer = dt.Rows[i]["customer"].ToString();
                    model.contactman = dt.Rows[i]["contactman"].ToString();
                    model.fileurl = dt.Rows[i]["fileurl"].ToString();
                    if (dt.Rows[i]["userid"].ToString() != "")
                    {
                        model.userid = int.Parse(dt.Rows[i]["userid"].ToString());
                    }
                    model.myname = dt.Rows[i]["myname"].ToString();
                    model.direction = dt.Rows[i]["direction"].ToString();
                    model.callphone = dt.Rows[i]["callphone"].ToString();
                    if (dt.Rows[i]["callstarttime"].ToString() != "")
                    {
                        model.callstarttime = DateTime.Parse(dt.Rows[i]["callstarttime"].ToString());
                    }
                    if (dt.Rows[i]["talkstarttime"].ToString() != "")
                    {
                        model.talkstarttime = DateTime.Parse(dt.Rows[i]["talkstarttime"].ToString());
                    }
                    if (dt.Rows[i]["talkendtime"].ToString() != "")
                    {
                        model.talkendtime = DateTime.Parse(dt.Rows[i]["talkendtime"].ToString());
                    }
                    if (dt.Rows[i]["setdate"].ToString() != "")
                    {
                        model.setdate = DateTime.Parse(dt.Rows[i]["setdate"].ToString());
                    }
                    if (dt.Rows[i]["contactid"].ToString() != "")
                    {
                        model.contactid = int.Parse(dt.Rows[i]["contactid"].ToString());
                    }
                    model.strResult = dt.Rows[i]["strResult"].ToString();
                    // string.IsNullOrEmpty has the same effect here as the != "" checks above,
                    // because a DBNull cell already converts to "".
                    if (!string.IsNullOrEmpty(dt.Rows[i]["istalk"].ToString()))
                    {
                        model.istalk = int.Parse(dt.Rows[i]["istalk"].ToString());
                    }
                    
                    modelList.Add(model);
                }
            }
            return modelList;
        }


        /// <summary>
        /// 修改联系方式
        /// </summary>
        /// <param name="model">c_recordlist类对象</param>
        /// <param name="contents">contents字段的json字符串</param>
        /// <returns>操作成功返回true，失败返回false</returns>
        public bool UpdateContents(Allerex.SMS.Model.c_recordlist model, string contents)
        {
            // The JSON text is not parsed or checked here; the data layer receives it exactly as
            // given, along with the model.
            return dal.UpdateContents(model, contents);
        }
        #endregion  成员方法
    }
}
