/*
 * Passes sales-script inserts, updates and deletes straight to the data-access class, and
 * GetModelList converts the rows returned for a filter string into o_sellwords models. The only
 * state is the data-access instance created with each object.
 */
using System;
using System.Collections.Generic;
using Random = System.Random;
using System.Data;

namespace Allerex.SMS.BLL
{
	/// <summary>
	/// 业务实现类：话术
	/// </summary>
	public class o_sellwords
	{
		private readonly Allerex.SMS.DAL.o_sellwords dal=new Allerex.SMS.DAL.o_sellwords();
		public o_sellwords()
		{}
		#region  插入/删除/更新

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Allerex.SMS.Model.o_sellwords model)
		{
			return dal.Add(model);
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Allerex.SMS.Model.o_sellwords model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string wordid)
		{
			
			return dal.Delete(wordid);
		}
		#endregion  插入/删除/更新


        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Allerex.SMS.Model.o_sellwords> GetModelList(string strWhere)
        {
            DataTable dt = dal.GetList(strWhere);
            // When the data layer yields no table the caller gets null, unlike the empty list
            // returned for a table with no rows.
            if (dt == null)
                return null;
            List<Allerex.SMS.Model.o_sellwords> modelList = new List<Allerex.SMS.Model.o_sellwords>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Allerex.SMS.Model.o_sellwords model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new Allerex.SMS.Model.o_sellwords();
                    // Empty text, which is what a database null gives through ToString, leaves the
                    // numeric and date properties at their defaults.
                    if (dt.Rows[n]["wordid"].ToString() != "")
                    {
                        model.wordid = int.Parse(dt.Rows[n]["wordid"].ToString());
                    }
                    if (dt.Rows[n]["userid"].ToString() != "")
                    {
                        model.userid = int.Parse(dt.Rows[n]["userid"].ToString());
                    }
                    model.title = dt.Rows[n]["title"].ToString();
                    if (dt.Rows[n]["sort"].ToString() != "")
                    {
                        model.sort = int.Parse(dt.Rows[n]["sort"].ToString());
                    }
                    model.contents = dt.Rows[n]["contents"].ToString();
                    // Empty text leaves share at its default; otherwise "1" or "true" in any
                    // letter case gives true and any other text gives false.
                    if (dt.Rows[n]["share"].ToString() != "")
                    {
                        if ((dt.Rows[n]["share"].ToString() == "1") || (dt.Rows[n]["share"].ToString().ToLower() == "true"))
                        {
                            model.share = true;
                        }
                        else
                        {
                            model.share = false;
                        }
                    }
                    model.myname = dt.Rows[n]["myname"].ToString();
                    if (dt.Rows[n]["setdate"].ToString() != "")
                    {
                        // Parsed with the current culture's date formats; text that does not parse
                        // throws FormatException.
                        model.setdate = DateTime.Parse(dt.Rows[n]["setdate"].ToString());
                    }
                    modelList.Add(model);
                }
            }
            return modelList;
        }
	}
}
