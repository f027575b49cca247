/*
 * Business-layer access to pain-point records tied to a customer id. Writes go straight to the
 * same-named data-access class, and GetModelList turns the data layer's DataTable into models. A
 * null table returns null and an empty table returns an empty list. Ids and updatetime are parsed
 * only when non-empty, while text columns such as reason, painer and influence are copied as
 * strings and become empty for database nulls.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Allerex.SMS.Model;
namespace Allerex.SMS.BLL
{
	/// <summary>
	/// 痛点表
	/// </summary>
	public class c_pain
	{
		private readonly Allerex.SMS.DAL.c_pain dal=new Allerex.SMS.DAL.c_pain();
		public c_pain()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Allerex.SMS.Model.c_pain model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Allerex.SMS.Model.c_pain model)
		{
			return dal.Update(model);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string painid)
		{
			
			// The id is passed as a string, and any parsing happens in the data layer.
			return dal.Delete(painid);
		}

        /// <summary>
        /// 得到对象实体
        /// </summary>
        public List<Allerex.SMS.Model.c_pain> GetModelList(string strWhere)
        {
            DataTable tb = dal.GetList(strWhere);
            // A null table is returned to the caller unchanged.
            if (tb == null)
            {
                return null;
            }
            else
            {
                List<Allerex.SMS.Model.c_pain> models = new List<Allerex.SMS.Model.c_pain>();
                int rowsCount = tb.Rows.Count;
                if (rowsCount > 0)
                {
                    Allerex.SMS.Model.c_pain model;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        model = new Allerex.SMS.Model.c_pain();
                        if (tb.Rows[n]["painid"].ToString() != "")
                        {
                            model.painid = int.Parse(tb.Rows[n]["painid"].ToString());
                        }
                        if (tb.Rows[n]["custid"].ToString() != "")
                        {
                            model.custid = int.Parse(tb.Rows[n]["custid"].ToString());
                        }
                        if (tb.Rows[n]["userid"].ToString() != "")
                        {
                            model.userid = int.Parse(tb.Rows[n]["userid"].ToString());
                        }
                        model.myname = tb.Rows[n]["myname"].ToString();
                        model.contents = tb.Rows[n]["contents"].ToString();
                        model.reason = tb.Rows[n]["reason"].ToString();
                        model.painer = tb.Rows[n]["painer"].ToString();
                        model.influence = tb.Rows[n]["influence"].ToString();
                        if (tb.Rows[n]["updatetime"].ToString() != "")
                        {
                            // Parsed with the current culture; a missing value leaves the model's
                            // default.
                            model.updatetime = DateTime.Parse(tb.Rows[n]["updatetime"].ToString());
                        }
                        models.Add(model);
                    }
                }
                return models;
            }
        }

		#endregion  BasicMethod
	}
}
