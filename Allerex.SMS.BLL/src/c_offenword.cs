/*
 * Business-layer access to common phrase records. Writes are forwarded to the same-named
 * data-access class, and GetModelList maps the DataTable from its GetList into models. A null
 * table gives a null list, while an empty table gives an empty list. The ishare flag accepts
 * either "1" or a true/false string, and the integer columns, including objectType, keep the
 * model's defaults when empty.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Allerex.SMS.Model;
namespace Allerex.SMS.BLL
{
	/// <summary>
	/// 常用语
	/// </summary>
	public class c_offenword
	{
		private readonly Allerex.SMS.DAL.c_offenword dal=new Allerex.SMS.DAL.c_offenword();
		public c_offenword()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Allerex.SMS.Model.c_offenword model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Allerex.SMS.Model.c_offenword model)
		{
			return dal.Update(model);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string offenid)
		{
			
			return dal.Delete(offenid);
		}

        /// <summary>
        /// 得到对象实体
        /// </summary>
        public List<Allerex.SMS.Model.c_offenword> GetModelList(string strWhere)
        {
            DataTable tb = dal.GetList(strWhere);
            // A null from the data layer passes through as null, so callers must handle both null
            // and empty.
            if (tb == null)
            {
                return null;
            }
            else
            {
                List<Allerex.SMS.Model.c_offenword> models = new List<Allerex.SMS.Model.c_offenword>();
                int rowsCount = tb.Rows.Count;
                if (rowsCount > 0)
                {
                    Allerex.SMS.Model.c_offenword model;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        model = new Allerex.SMS.Model.c_offenword();
                        if (tb.Rows[n]["offenid"].ToString() != "")
                        {
                            model.offenid = int.Parse(tb.Rows[n]["offenid"].ToString());
                        }
                        if (tb.Rows[n]["userid"].ToString() != "")
                        {
                            model.userid = int.Parse(tb.Rows[n]["userid"].ToString());
                        }
                        model.title = tb.Rows[n]["title"].ToString();
                        model.contents = tb.Rows[n]["contents"].ToString();
                        if (tb.Rows[n]["ishare"].ToString() != "")
                        {
                            // "1" and any casing of "true" give true; other non-empty values, such
                            // as "0" or "False", give false.
                            if ((tb.Rows[n]["ishare"].ToString() == "1") || (tb.Rows[n]["ishare"].ToString().ToLower() == "true"))
                            {
                                model.ishare = true;
                            }
                            else
                            {
                                model.ishare = false;
                            }
                        }
                        if (tb.Rows[n]["sortid"].ToString() != "")
                        {
                            model.sortid = int.Parse(tb.Rows[n]["sortid"].ToString());
                        }
                        // objectType is read by this exact column name; int.Parse throws on
                        // non-numeric text.
                        if (tb.Rows[n]["objectType"].ToString() != "")
                        {
                            model.objectType = int.Parse(tb.Rows[n]["objectType"].ToString());
                        }
                        models.Add(model);
                    }
                }
                // An empty table yields an empty list here.
                return models;
            }
        }
		#endregion  BasicMethod
	}
}
