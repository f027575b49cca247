/*
 * Passes quotation inserts, updates, deletes and check-state changes straight to the data-access
 * class, and GetModelList turns the rows returned for a filter string into quotation model
 * objects. Each instance creates its own data-access object and keeps no other state, so the
 * methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using Random = System.Random;
using System.Data;

namespace Allerex.SMS.BLL
{
	/// <summary>
	/// 业务类：报价单
	/// </summary>
	public class c_quotation
	{
		private readonly Allerex.SMS.DAL.c_quotation dal=new Allerex.SMS.DAL.c_quotation();
		public c_quotation()
		{}
		#region  插入/删除/更新

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Allerex.SMS.Model.c_quotation model)
		{
			return dal.Add(model);
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Allerex.SMS.Model.c_quotation model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string quotaid)
		{
			
			return dal.Delete(quotaid);
		}
		#endregion  插入/删除/更新

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Allerex.SMS.Model.c_quotation> GetModelList(string strWhere)
		{
			// strWhere goes to the data layer unchanged; this method adds no filtering of its own.
			DataTable dt=dal.GetList(strWhere);
            List<Allerex.SMS.Model.c_quotation> modelList = new List<Allerex.SMS.Model.c_quotation>();
			int rowsCount=dt.Rows.Count; 
			// With no rows the loop is skipped and an empty list, not null, is returned.
			if (rowsCount>0)
			{
                Allerex.SMS.Model.c_quotation model;
				for (int n = 0; n < rowsCount; n++)
				{
                    model = new Allerex.SMS.Model.c_quotation();
					// A database null becomes an empty string through ToString, so this check
					// leaves the property at its default instead of letting int.Parse throw;
					// non-numeric text still throws FormatException.
					if(dt.Rows[n]["quotaid"].ToString()!="")
					{
						model.quotaid=int.Parse(dt.Rows[n]["quotaid"].ToString());
					}
					// Text columns are copied as strings, so a null in the row becomes an empty
					// string on the model, not null.
					model.quotacode=dt.Rows[n]["quotacode"].ToString();
					if(dt.Rows[n]["userid"].ToString()!="")
					{
						model.userid=int.Parse(dt.Rows[n]["userid"].ToString());
					}
					model.myname=dt.Rows[n]["myname"].ToString();
					model.customer=dt.Rows[n]["customer"].ToString();
					model.contactman=dt.Rows[n]["contactman"].ToString();
					model.tel=dt.Rows[n]["tel"].ToString();
					model.fax=dt.Rows[n]["fax"].ToString();
					model.email=dt.Rows[n]["email"].ToString();
					model.address=dt.Rows[n]["address"].ToString();
					model.tiltle=dt.Rows[n]["tiltle"].ToString();
					if(dt.Rows[n]["setdate"].ToString()!="")
					{
						// DateTime.Parse reads the text with the current culture's date formats,
						// so the same stored value can parse differently under another culture.
						model.setdate=DateTime.Parse(dt.Rows[n]["setdate"].ToString());
					}
					if(dt.Rows[n]["sortid"].ToString()!="")
					{
						model.sortid=int.Parse(dt.Rows[n]["sortid"].ToString());
					}
					model.contents=dt.Rows[n]["contents"].ToString();
					if(dt.Rows[n]["custid"].ToString()!="")
					{
						model.custid=int.Parse(dt.Rows[n]["custid"].ToString());
					}
					model.field1=dt.Rows[n]["field1"].ToString();
					model.field2=dt.Rows[n]["field2"].ToString();
					model.field3=dt.Rows[n]["field3"].ToString();
					model.field4=dt.Rows[n]["field4"].ToString();
					model.field5=dt.Rows[n]["field5"].ToString();
					model.field6=dt.Rows[n]["field6"].ToString();
					model.field7=dt.Rows[n]["field7"].ToString();
					model.field8=dt.Rows[n]["field8"].ToString();
					model.field9=dt.Rows[n]["field9"].ToString();
					model.field10=dt.Rows[n]["field10"].ToString();
					model.field11=dt.Rows[n]["field11"].ToString();
					model.field12=dt.Rows[n]["field12"].ToString();
					model.field13=dt.Rows[n]["field13"].ToString();
					model.field14=dt.Rows[n]["field14"].ToString();
					model.field15=dt.Rows[n]["field15"].ToString();
					model.field16=dt.Rows[n]["field16"].ToString();
					model.field17=dt.Rows[n]["field17"].ToString();
					model.field18=dt.Rows[n]["field18"].ToString();
					model.field19=dt.Rows[n]["field19"].ToString();
					model.field20=dt.Rows[n]["field20"].ToString();
					if(dt.Rows[n]["objectid"].ToString()!="")
					{
						model.objectid=int.Parse(dt.Rows[n]["objectid"].ToString());
					}
                    // This column is trimmed before the empty check, so text of only spaces counts
                    // as empty; the checkstate check below compares the untrimmed text but parses
                    // the trimmed value.
                    if(dt.Rows[n]["objectype"].ToString().Trim()!="")
                    model.objectype = int.Parse(dt.Rows[n]["objectype"].ToString().Trim());
                    if(dt.Rows[n]["checkstate"].ToString()!="")
                    model.checkstate = int.Parse(dt.Rows[n]["checkstate"].ToString().Trim());

					// Models are added in row order, so the list keeps the order the data layer
					// returned.
					modelList.Add(model);
				}
			}
			return modelList;
		}

        public bool UpdateCheckState(Model.c_quotation model, string strid)
        {
            return dal.UpdateCheckState(model, strid);
        }
	}
}
