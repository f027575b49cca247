/*
 * Business-layer access to training plan records. Add, Update and Delete are forwarded to the
 * same-named data-access class, and GetModelList maps the DataTable that class returns into
 * models. There is no null check on the table, so a null result throws here instead of returning
 * null as the chapter and phrase mappers do. Empty date columns are set explicitly to null, while
 * empty integer columns keep the model's default. checkstate is converted with Convert.ToInt32
 * rather than int.Parse.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Allerex.SMS.Model;
namespace Allerex.SMS.BLL
{
	/// <summary>
	/// 培训计划
	/// </summary>
	public class a_trainplan
	{
		private readonly Allerex.SMS.DAL.a_trainplan dal=new Allerex.SMS.DAL.a_trainplan();
		public a_trainplan()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Allerex.SMS.Model.a_trainplan model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Allerex.SMS.Model.a_trainplan model)
		{
			return dal.Update(model);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string tranid)
		{
			
			return dal.Delete(tranid);
		}

        /// <summary>
        /// 得到对象实体
        /// </summary>
        public List<Allerex.SMS.Model.a_trainplan> GetModelList(string strWhere)
        {
            // The table is used without a null test; a null return makes the Rows access below
            // throw a NullReferenceException.
            DataTable tb = dal.GetList(strWhere);
            List<Allerex.SMS.Model.a_trainplan> models = new List<Allerex.SMS.Model.a_trainplan>();
            int rowsCount = tb.Rows.Count;
            if (rowsCount > 0)
            {
                Allerex.SMS.Model.a_trainplan model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new Allerex.SMS.Model.a_trainplan();
                    if (tb.Rows[n]["tranid"].ToString() != "")
                    {
                        model.tranid = int.Parse(tb.Rows[n]["tranid"].ToString());
                    }
                    model.title = tb.Rows[n]["title"].ToString();
                    model.purpose = tb.Rows[n]["purpose"].ToString();
                    model.reason = tb.Rows[n]["reason"].ToString();
                    model.tplan = tb.Rows[n]["tplan"].ToString();
                    if (tb.Rows[n]["kind"].ToString() != "")
                    {
                        model.kind = int.Parse(tb.Rows[n]["kind"].ToString());
                    }
                    // Empty text, as produced by DBNull, sets begintime to null explicitly, so a
                    // missing date stays distinct from a real one.
                    if (!String.IsNullOrEmpty(tb.Rows[n]["begintime"].ToString()))
                    {
                        model.begintime = DateTime.Parse(tb.Rows[n]["begintime"].ToString());
                    }
                    else
                        model.begintime = null;
                    if (!String.IsNullOrEmpty(tb.Rows[n]["endtime"].ToString()))
                    {
                        model.endtime = DateTime.Parse(tb.Rows[n]["endtime"].ToString());
                    }
                    else
                        model.endtime = null;
                    // checkmanid keeps its default when empty, unlike the date fields around it,
                    // which are cleared to null.
                    if (tb.Rows[n]["checkmanid"].ToString() != "")
                    {
                        model.checkmanid = int.Parse(tb.Rows[n]["checkmanid"].ToString());
                    }
                    model.checkman = tb.Rows[n]["checkman"].ToString();
                    if (!String.IsNullOrEmpty(tb.Rows[n]["checkdate"].ToString()))
                    {
                        model.checkdate = DateTime.Parse(tb.Rows[n]["checkdate"].ToString());
                    }
                    else
                        model.checkdate = null;
                    model.department = tb.Rows[n]["department"].ToString();
                    model.actionerid = tb.Rows[n]["actionerid"].ToString();
                    model.actioners = tb.Rows[n]["actioners"].ToString();
                    // setdate follows the same rule as the other dates: parsed when present, null
                    // otherwise.
                    if (!String.IsNullOrEmpty(tb.Rows[n]["setdate"].ToString()))
                    {
                        model.setdate = DateTime.Parse(tb.Rows[n]["setdate"].ToString());
                    }
                    else
                        model.setdate = null;
                    if (tb.Rows[n]["userid"].ToString() != "")
                    {
                        model.userid = int.Parse(tb.Rows[n]["userid"].ToString());
                    }
                    if (!string.IsNullOrEmpty(tb.Rows[n]["checkstate"].ToString()))
                    {
                        // For string input, Convert.ToInt32 behaves like int.Parse: non-numeric
                        // text throws, so one bad row aborts the whole list.
                        model.checkstate = Convert.ToInt32(tb.Rows[n]["checkstate"].ToString());
                    }
                    model.myname = tb.Rows[n]["myname"].ToString();
                    models.Add(model);
                }
            }
            // Models keep the row order the data layer returned, and an empty table gives an empty
            // list.
            return models;
        }
		#endregion  BasicMethod
	}
}
