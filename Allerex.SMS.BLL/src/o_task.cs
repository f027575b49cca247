/*
 * Converts task rows from the data-access layer into task models, and forwards add, update, delete
 * and the fax-flag update. DataTableToList walks the filtered list query row by row. It parses
 * counters and times only where the column is non-empty and copies text columns as they are.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Allerex.SMS.Model;

namespace Allerex.SMS.BLL
{
    /// <summary>
    /// 任务
    /// </summary>
    public class o_task
    {
        private readonly Allerex.SMS.DAL.o_task dal = new Allerex.SMS.DAL.o_task();
        public o_task()
        { }
        #region  BasicMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Allerex.SMS.Model.o_task model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Allerex.SMS.Model.o_task model)
        {
            return dal.Update(model);
        }

        /// <summary>
        /// Forwards the task id string and returns the data-access result unchanged.
        /// </summary>
        public bool UpdateGetFaxFlag(string TaskId)
        {
            return dal.UpdateGetFaxFlag(TaskId);
        }

        /// <summary>
        /// 删除任务及任务详细
        /// </summary>
        public bool Delete(string taskid)
        {
            return dal.Delete(taskid);
        }

        /// <summary>
        /// 将返回的datatable映射成list
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public List<Model.o_task> DataTableToList(string strWhere)
        {
            List<Model.o_task> modelList = new List<Model.o_task>();
            // The returned table is used without a null check, so GetList must return a table; no
            // rows give an empty list.
            DataTable dt = dal.GetList(strWhere);
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Model.o_task model;
                for (int i = 0; i < rowsCount; i++)
                {
                    model = new Model.o_task();
                    // taskid is kept as text, while Id is the integer column; both come from the
                    // same row.
                    model.taskid = dt.Rows[i]["taskid"].ToString();
                    // Id has no empty check. Convert.ToInt32 on the empty string from a null
                    // column throws FormatException, so every row must carry an Id.
                    model.Id = Convert.ToInt32(dt.Rows[i]["Id"].ToString());

                    if (dt.Rows[i]["userid"].ToString() != "")
                    {
                        model.userid = int.Parse(dt.Rows[i]["userid"].ToString());
                    }
                    model.myname = dt.Rows[i]["myname"].ToString();
                    // An empty time column leaves starttime or endtime at the model's default
                    // instead of failing.
                    if (dt.Rows[i]["starttime"].ToString() != "")
                    {
                        model.starttime = DateTime.Parse(dt.Rows[i]["starttime"].ToString());
                    }
                    if (dt.Rows[i]["endtime"].ToString() != "")
                    {
                        model.endtime = DateTime.Parse(dt.Rows[i]["endtime"].ToString());
                    }
                    // The four counters are parsed independently and stored as given. For example,
                    // tasktotal 10, successtotal 7, failtotal 2 and notsendtotal 1 land in the
                    // model unchanged, with no cross-check between them.
                    if (dt.Rows[i]["tasktotal"].ToString() != "")
                    {
                        model.tasktotal = int.Parse(dt.Rows[i]["tasktotal"].ToString());
                    }
                    if (dt.Rows[i]["successtotal"].ToString() != "")
                    {
                        model.successtotal = int.Parse(dt.Rows[i]["successtotal"].ToString());
                    }
                    if (dt.Rows[i]["failtotal"].ToString() != "")
                    {
                        model.failtotal = int.Parse(dt.Rows[i]["failtotal"].ToString());
                    }
                    if (dt.Rows[i]["notsendtotal"].ToString() != "")
                    {
                        model.notsendtotal = int.Parse(dt.Rows[i]["notsendtotal"].ToString());
                    }
                    if (dt.Rows[i]["objecttype"].ToString() != "")
                    {
                        model.objecttype = int.Parse(dt.Rows[i]["objecttype"].ToString());
                    }
                    // account, subject, contentlist and accessory are copied as raw text, without
                    // trimming.
                    model.account = dt.Rows[i]["account"].ToString();
                    model.subject = dt.Rows[i]["subject"].ToString();
                    model.contentlist = dt.Rows[i]["contentlist"].ToString();
                    model.accessory = dt.Rows[i]["accessory"].ToString();
                    modelList.Add(model);
                }
            }
            return modelList;
        }
        #endregion
    }
}
