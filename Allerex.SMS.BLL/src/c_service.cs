/*
 * Business layer for customer service and daily work records. Add, Update and Delete hand the
 * model or key to one data-access object. GetModelList turns each row of the table from
 * dal.GetList into a service model, parsing integer and decimal columns only when their cell has
 * text. Five of the six date columns are set to null explicitly when empty, while setdate keeps
 * whatever the new model holds. The fifteen spare text columns and the service code are copied as
 * plain strings.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Allerex.SMS.Model;
using Allerex.SMS.DAL;
namespace Allerex.SMS.BLL
{
	/// <summary>
	/// 客户事务(日常工作记录、客户服务记录)
	/// </summary>
	public class c_service
	{
		private readonly Allerex.SMS.DAL.c_service dal=new Allerex.SMS.DAL.c_service();
		public c_service()
		{}

        #region  BasicMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Allerex.SMS.Model.c_service model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Allerex.SMS.Model.c_service model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string serviceid)
        {
            return dal.Delete(serviceid);
        }

        /// <summary>
        /// 得到一个对象实体，从DataTable
        /// </summary>
        public List<Allerex.SMS.Model.c_service> GetModelList(string strWhere)
        {
            // The filter text goes to dal.GetList unchanged. Rows are mapped one to one in the
            // order returned, and a table with no rows gives an empty list.
            DataTable dt = dal.GetList(strWhere);
            List<Allerex.SMS.Model.c_service> modelList = new List<Allerex.SMS.Model.c_service>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Allerex.SMS.Model.c_service model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new Allerex.SMS.Model.c_service();
                    // A database null prints as an empty string, so these guards skip null and
                    // blank cells and leave the model default. Text that is not a valid integer
                    // makes int.Parse throw and abandons the whole list.
                    if (dt.Rows[n]["serviceid"].ToString() != "")
                    {
                        model.serviceid = int.Parse(dt.Rows[n]["serviceid"].ToString());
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
                    model.myname = dt.Rows[n]["myname"].ToString();
                    model.custname = dt.Rows[n]["custname"].ToString();
                    model.contactman = dt.Rows[n]["contactman"].ToString();
                    if (dt.Rows[n]["dealid"].ToString() != "")
                    {
                        model.dealid = int.Parse(dt.Rows[n]["dealid"].ToString());
                    }
                    model.dealname = dt.Rows[n]["dealname"].ToString();
                    if (dt.Rows[n]["dealtype"].ToString() != "")
                    {
                        model.dealtype = int.Parse(dt.Rows[n]["dealtype"].ToString());
                    }
                    if (dt.Rows[n]["sortid"].ToString() != "")
                    {
                        model.sortid = int.Parse(dt.Rows[n]["sortid"].ToString());
                    }
                    if (dt.Rows[n]["urgentlevel"].ToString() != "")
                    {
                        model.urgentlevel = int.Parse(dt.Rows[n]["urgentlevel"].ToString());
                    }
                    if (dt.Rows[n]["source"].ToString() != "")
                    {
                        model.source = int.Parse(dt.Rows[n]["source"].ToString());
                    }
                    // reqtime is set to null when the cell is empty, so the model holds null
                    // rather than any date for a missing value. The same pattern is used for
                    // custtime, activetime, begintime and endtime.
                    if (!string.IsNullOrEmpty(dt.Rows[n]["reqtime"].ToString()))
                    {
                        model.reqtime = DateTime.Parse(dt.Rows[n]["reqtime"].ToString());
                    }
                    else model.reqtime = null;
                    // setdate has no else branch, unlike the nullable times around it, so it keeps
                    // whatever value the model starts with when the cell is empty.
                    if (!string.IsNullOrEmpty(dt.Rows[n]["setdate"].ToString()))
                    {
                        model.setdate = DateTime.Parse(dt.Rows[n]["setdate"].ToString());
                    }
                    // charge and pay are read with decimal.Parse under the current culture; an
                    // empty cell leaves the model default.
                    if (dt.Rows[n]["charge"].ToString() != "")
                    {
                        model.charge = decimal.Parse(dt.Rows[n]["charge"].ToString());
                    }
                    if (dt.Rows[n]["pay"].ToString() != "")
                    {
                        model.pay = decimal.Parse(dt.Rows[n]["pay"].ToString());
                    }
                    model.title = dt.Rows[n]["title"].ToString();
                    model.contents = dt.Rows[n]["contents"].ToString();
                    model.dealcontent = dt.Rows[n]["dealcontent"].ToString();
                    model.feedback = dt.Rows[n]["feedback"].ToString();
                    // result and the statisfied column are parsed the same guarded way. The name
                    // used in each indexer must match the table's column exactly, or the indexer
                    // throws ArgumentException.
                    if (dt.Rows[n]["result"].ToString() != "")
                    {
                        model.result = int.Parse(dt.Rows[n]["result"].ToString());
                    }
                    if (dt.Rows[n]["statisfied"].ToString() != "")
                    {
                        model.statisfied = int.Parse(dt.Rows[n]["statisfied"].ToString());
                    }
                    if (!string.IsNullOrEmpty(dt.Rows[n]["custtime"].ToString()))
                    {
                        model.custtime = DateTime.Parse(dt.Rows[n]["custtime"].ToString());
                    }
                    else model.custtime = null;
                    if (!string.IsNullOrEmpty(dt.Rows[n]["activetime"].ToString()))
                    {
                        model.activetime = DateTime.Parse(dt.Rows[n]["activetime"].ToString());
                    }
                    else model.activetime = null;
                    if (!string.IsNullOrEmpty(dt.Rows[n]["begintime"].ToString()))
                    {
                        model.begintime = DateTime.Parse(dt.Rows[n]["begintime"].ToString());
                    }
                    else model.begintime = null;
                    if (!string.IsNullOrEmpty(dt.Rows[n]["endtime"].ToString()))
                    {
                        model.endtime = DateTime.Parse(dt.Rows[n]["endtime"].ToString());
                    }
                    else model.endtime = null;
                    model.remarks = dt.Rows[n]["remarks"].ToString();
                    // field1 to field15 are copied as strings, with null cells becoming empty
                    // strings. Any of these columns missing from the query's result makes the
                    // indexer throw, so the query has to return all fifteen.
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
                    // The model is added only after every column has been read. An exception on
                    // any column therefore leaves no partial model behind, and no list is returned
                    // at all.
                    model.servicecode = dt.Rows[n]["servicecode"].ToString();
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        #endregion  BasicMethod
	}
}
