/*
 * Business-layer wrapper for o_encourage records. Add and Update return the data layer's integer
 * result, and Delete takes its id as a string. GetModelList turns the rows matching a filter into
 * models, converting the reply column into a boolean.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Allerex.SMS.Model;
namespace Allerex.SMS.BLL
{
	/// <summary>
	/// 寄语记录表
	/// </summary>
	public class o_encourage
	{
		private readonly Allerex.SMS.DAL.o_encourage dal=new Allerex.SMS.DAL.o_encourage();
		public o_encourage()
		{}
		#region  成员方法

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Allerex.SMS.Model.o_encourage model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Allerex.SMS.Model.o_encourage model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string endid)
		{
			
			return dal.Delete(endid);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Allerex.SMS.Model.o_encourage> GetModelList(string strWhere)
		{
            DataTable dt = dal.GetList(strWhere);
            // A null table is returned as null rather than as an empty list, so callers must test
            // for both.
            if (dt == null) return null;
            List<Allerex.SMS.Model.o_encourage> modelList = new List<Allerex.SMS.Model.o_encourage>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Allerex.SMS.Model.o_encourage model;
                for (int i = 0; i < rowsCount; i++)
                {
                    model = new Allerex.SMS.Model.o_encourage();
                    // Integer and date columns are skipped when their text is empty, which is how
                    // a NULL cell (DBNull) converts, so that property stays unset.
                    if (dt.Rows[i]["endid"].ToString() != "")
                    {
                        model.endid = int.Parse(dt.Rows[i]["endid"].ToString());
                    }
                    if (dt.Rows[i]["userid"].ToString() != "")
                    {
                        model.userid = int.Parse(dt.Rows[i]["userid"].ToString());
                    }
                    model.contents = dt.Rows[i]["contents"].ToString();
                    model.wordfrom = dt.Rows[i]["wordfrom"].ToString();
                    if (dt.Rows[i]["setdate"].ToString() != "")
                    {
                        model.setdate = DateTime.Parse(dt.Rows[i]["setdate"].ToString());
                    }
                    if (dt.Rows[i]["nowid"].ToString() != "")
                    {
                        model.nowid = int.Parse(dt.Rows[i]["nowid"].ToString());
                    }
                    if (dt.Rows[i]["reply"].ToString() != "")
                    {
                        // reply accepts either form a flag can arrive in: the digit "1" from an
                        // integer column, or "True" from a bit column, compared
                        // case-insensitively.
                        if ((dt.Rows[i]["reply"].ToString() == "1") || (dt.Rows[i]["reply"].ToString().ToLower() == "true"))
                        {
                            model.reply = true;
                        }
                        else
                        {
                            // Any other non-empty value, e.g. "0" or "False", becomes false. Only
                            // an empty or NULL value leaves reply unset.
                            model.reply = false;
                        }
                    }
                    modelList.Add(model);
                }
            }
            // An empty result gives an empty list.
            return modelList;

           
            
		}

		#endregion  成员方法
	}
}
