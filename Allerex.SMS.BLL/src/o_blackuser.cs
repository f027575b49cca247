/*
 * Maps blacklist rows from the data-access layer into models and phone-number lists, and forwards
 * add, update and batch delete. DataTableToList builds one model per row of the filtered list
 * query. GetAllList returns the raw table for an empty condition, and GetPhoneList collects the
 * non-empty phone numbers from a separate query.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Allerex.SMS.Model;
namespace Allerex.SMS.BLL
{
    /// <summary>
    /// 黑名单
    /// </summary>
    public class o_blackuser
    {
        private readonly Allerex.SMS.DAL.o_blackuser dal = new Allerex.SMS.DAL.o_blackuser();
        public o_blackuser()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Allerex.SMS.Model.o_blackuser model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(Allerex.SMS.Model.o_blackuser model)
        {
            return dal.Update(model);
        }

        /// <summary>
        ///批量删除数据
        /// </summary>
        public bool DeleteList(string blackidlist)
        {

            // The id list is forwarded as one string, in whatever format the data-access
            // DeleteList expects.
            return dal.DeleteList(blackidlist);
        }

        /// <summary>
        /// 将黑名单信息转换为list形式；
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public List<Model.o_blackuser> DataTableToList(string strWhere)
        {
            List<Model.o_blackuser> modelList = new List<Model.o_blackuser>();
            DataTable dt = dal.GetList(strWhere);
            // The table from GetList is used directly, so it must be non-null; zero rows give an
            // empty list.
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Model.o_blackuser model;
                for (int i = 0; i < rowsCount; i++)
                {
                    model = new Model.o_blackuser();
                    if (dt.Rows[i]["blackid"].ToString() != "")
                    {
                        model.blackid = int.Parse(dt.Rows[i]["blackid"].ToString());
                    }
                    model.phonenumber = dt.Rows[i]["phonenumber"].ToString();
                    if (dt.Rows[i]["userid"].ToString() != "")
                    {
                        model.userid = int.Parse(dt.Rows[i]["userid"].ToString());
                    }
                    model.myname = dt.Rows[i]["myname"].ToString();
                    model.remark = dt.Rows[i]["remark"].ToString();
                    // status must hold an integer. Unlike the other numeric columns it has no
                    // empty check, so a null status makes int.Parse throw FormatException.
                    model.status = int.Parse(dt.Rows[i]["status"].ToString());
                    int phonetype;
                    // TryParse sets phonetype to 0 when the column is empty or not a number, so
                    // such rows read as type 0.
                    int.TryParse(dt.Rows[i]["phonetype"].ToString(), out phonetype);
                    model.phonetype = phonetype;
                    if (dt.Rows[i]["setdate"].ToString() != "")
                    {
                        model.setdate = DateTime.Parse(dt.Rows[i]["setdate"].ToString());
                    }
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        #endregion

        public DataTable GetAllList()
        {
            return dal.GetList(string.Empty);
        }

        public List<string> GetPhoneList(string strWhere)
        {
            DataTable dt = dal.GetPhoneList(strWhere);
            // Capacity is set to the row count up front; the list may end up shorter because empty
            // numbers are skipped.
            List<string> strList = new List<string>(dt.Rows.Count);
            foreach (DataRow row in dt.Rows)
            {
                // Empty or null phone numbers are skipped, and duplicates are kept in row order.
                if (!string.IsNullOrEmpty(row["phonenumber"].ToString()))
                {
                    strList.Add(row["phonenumber"].ToString());
                }
            }
            return strList;
        }
    }
}
