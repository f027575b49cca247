/*
 * Converts competitor rows from the data-access layer into competitor models, and forwards add,
 * update and delete. GetModelList parses numeric columns only when they are non-empty and copies
 * text columns as they are, so a null column leaves the model's default.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Allerex.SMS.Model;
namespace Allerex.SMS.BLL
{
	/// <summary>
	/// 竞争对手
	/// </summary>
	public class u_competitor
	{
		private readonly Allerex.SMS.DAL.u_competitor dal=new Allerex.SMS.DAL.u_competitor();
		public u_competitor()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Allerex.SMS.Model.u_competitor model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Allerex.SMS.Model.u_competitor model)
		{
			return dal.Update(model);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string cmpid)
		{
			
			// The id is forwarded as a string to the data-access Delete.
			return dal.Delete(cmpid);
		}
        /// <summary>
        /// 获得数据列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns>竞争对手Modellist</returns>
        public List<Model.u_competitor> GetModelList(string strWhere)
        {
            DataTable dt = dal.GetList(strWhere);
            // A null table gives null, and a table with no rows gives an empty list.
            if (dt == null) return null;
            else
            {
                List<Model.u_competitor> modelList = new List<Model.u_competitor>();
                int rowsCount = dt.Rows.Count;
                if (rowsCount > 0)
                {
                    Model.u_competitor model;
                    for (int i = 0; i < rowsCount; i++)
                    {
                        model = new Model.u_competitor();
                        // Each numeric column is parsed only when its text is non-empty. Null
                        // columns read as empty strings and leave the property at its default,
                        // while non-numeric text makes int.Parse throw FormatException.
                        if (dt.Rows[i]["cmpid"].ToString() != "")
                        {
                            model.cmpid = int.Parse(dt.Rows[i]["cmpid"].ToString());
                        }
                        if (dt.Rows[i]["objectid"].ToString() != "")
                            model.objectid = int.Parse(dt.Rows[i]["objectid"].ToString());
                        model.company = dt.Rows[i]["company"].ToString();
                        if (dt.Rows[i]["bizid"].ToString() != "")
                        {
                            model.bizid = int.Parse(dt.Rows[i]["bizid"].ToString());
                        }
                        model.industry = dt.Rows[i]["industry"].ToString();
                        model.contactman = dt.Rows[i]["contactman"].ToString();
                        model.phone = dt.Rows[i]["phone"].ToString();
                        model.fax = dt.Rows[i]["fax"].ToString();
                        model.email = dt.Rows[i]["email"].ToString();
                        model.website = dt.Rows[i]["website"].ToString();
                        model.address = dt.Rows[i]["address"].ToString();
                        // provice and city are read as integers, and cityName and provinceName as
                        // separate text columns, so the query must supply all four.
                        if (dt.Rows[i]["provice"].ToString() != "")
                        {
                            model.provice = int.Parse(dt.Rows[i]["provice"].ToString());
                        }
                        if (dt.Rows[i]["city"].ToString() != "")
                        {
                            model.city = int.Parse(dt.Rows[i]["city"].ToString());
                        }
                        model.cityName = dt.Rows[i]["cityName"].ToString();
                        model.provinceName = dt.Rows[i]["provinceName"].ToString();
                        // pepoles is copied as text, not parsed as a number.
                        model.pepoles = dt.Rows[i]["pepoles"].ToString();
                        if (dt.Rows[i]["cmptype"].ToString() != "")
                        {
                            model.cmptype = int.Parse(dt.Rows[i]["cmptype"].ToString());
                        }
                        // stepdescrip and advantage are copied untrimmed, like the other text
                        // columns.
                        model.stepdescrip = dt.Rows[i]["stepdescrip"].ToString();
                        model.advantage = dt.Rows[i]["advantage"].ToString();
                        model.weakness = dt.Rows[i]["weakness"].ToString();
                        if (dt.Rows[i]["userid"].ToString() != "")
                        {
                            model.userid = int.Parse(dt.Rows[i]["userid"].ToString());
                        }
                        model.myname = dt.Rows[i]["myname"].ToString();
                        // setdate is parsed with DateTime.Parse, which uses the current culture;
                        // text in another date format throws FormatException.
                        if (dt.Rows[i]["setdate"].ToString() != "")
                        {
                            model.setdate = DateTime.Parse(dt.Rows[i]["setdate"].ToString());
                        }
                        // The ten extra field columns are copied as text; any typing of their
                        // contents is left to callers.
                        model.field1 = dt.Rows[i]["field1"].ToString();
                        model.field2 = dt.Rows[i]["field2"].ToString();
                        model.field3 = dt.Rows[i]["field3"].ToString();
                        model.field4 = dt.Rows[i]["field4"].ToString();
                        model.field5 = dt.Rows[i]["field5"].ToString();
                        model.field6 = dt.Rows[i]["field6"].ToString();
                        model.field7 = dt.Rows[i]["field7"].ToString();
                        model.field8 = dt.Rows[i]["field8"].ToString();
                        model.field9 = dt.Rows[i]["field9"].ToString();
                        model.field10 = dt.Rows[i]["field10"].ToString();
                        modelList.Add(model);
                    }
                }
                // Models keep the row order the data-access query returned.
                return modelList;
            }
        }
		#endregion  BasicMethod
	}
}
