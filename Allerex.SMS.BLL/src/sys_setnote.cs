/*
 * Business-layer wrapper for sys_setnote rows, keyed by accountid. Add, Update, Delete and GetList
 * forward to the data-access object. DataTableToList runs the same GetList query and maps each row
 * into a model, turning openstate into a boolean.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Allerex.SMS.Model;
namespace Allerex.SMS.BLL
{
	public class sys_setnote
	{
		private readonly Allerex.SMS.DAL.sys_setnote dal=new Allerex.SMS.DAL.sys_setnote();
		public sys_setnote()
		{}
		#region  成员方法

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Allerex.SMS.Model.sys_setnote model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Allerex.SMS.Model.sys_setnote model)
		{
			return dal.Update(model);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string accountid)
		{
			
			return dal.Delete(accountid);
		}



		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataTable GetList(string strWhere)
		{
			// Returns the data layer's table as is; DataTableToList uses the same query and
			// converts the result.
			return dal.GetList(strWhere);
		}
		
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Allerex.SMS.Model.sys_setnote> DataTableToList(string strWhere)
		{
            // The list is created before the query, so it is what gets returned when no rows
            // match.
            List<Allerex.SMS.Model.sys_setnote> modellist = new List<Allerex.SMS.Model.sys_setnote>();
            DataTable dt = dal.GetList(strWhere);
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Allerex.SMS.Model.sys_setnote model;
                for (int i = 0; i < rowsCount; i++)
                {
                    model = new Allerex.SMS.Model.sys_setnote();
                    if (dt.Rows[i]["accountid"].ToString() != "")
                    {
                        model.accountid = int.Parse(dt.Rows[i]["accountid"].ToString());
                    }
                    model.account = dt.Rows[i]["account"].ToString();
                    model.ps = dt.Rows[i]["ps"].ToString();
                    if (dt.Rows[i]["openstate"].ToString() != "")
                    {
                        // openstate is true for "1" or any casing of "true", and false for any
                        // other non-empty value. It is left unset when the cell is NULL.
                        if ((dt.Rows[i]["openstate"].ToString() == "1") || (dt.Rows[i]["openstate"].ToString().ToLower() == "true"))
                        {
                            model.openstate = true;
                        }
                        else
                        {
                            model.openstate = false;
                        }
                    }
                    // Text columns, including uesedeps and uesedepids, are copied as they are; a
                    // NULL becomes an empty string, and no splitting is done here.
                    model.enterprise = dt.Rows[i]["enterprise"].ToString();
                    model.uesedeps = dt.Rows[i]["uesedeps"].ToString();
                    model.uesedepids = dt.Rows[i]["uesedepids"].ToString();
                    modellist.Add(model);
                }
            }
            return modellist;
		}

		#endregion  成员方法
	}
}
