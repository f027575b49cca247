/*
 * Business layer for short messages between users. Add, update and delete go straight to the
 * data-access object. GetModelList maps each row of a filtered query into a message model with the
 * sid and rid ids, the sname and rname texts, title, contents, date and read flag.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Allerex.SMS.Model;
using Allerex.SMS.DAL;
namespace Allerex.SMS.BLL
{
	/// <summary>
	/// 用户短消息
	/// </summary>
	public class u_message
	{
		private readonly Allerex.SMS.DAL.u_message dal=new Allerex.SMS.DAL.u_message();
		public u_message()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(Allerex.SMS.Model.u_message model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Allerex.SMS.Model.u_message model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string msgid)
		{
			
			return dal.Delete(msgid);
		}


		/// <summary>
		/// 得到一个对象实体，从DataTable
		/// </summary>
		public List<Allerex.SMS.Model.u_message> GetModelList(string strWhere)
		{
            DataTable ds = dal.GetList(strWhere);
			// A null table gives null rather than an empty list, while a table with no rows gives
			// an empty list.
			if (ds == null) return null;
            List<Allerex.SMS.Model.u_message> modelList = new List<Allerex.SMS.Model.u_message>();
			int rowsCount = ds.Rows.Count;
			if(rowsCount>0)
			{
                Allerex.SMS.Model.u_message model;
				for (int n = 0; n < rowsCount; n++)
				{
					model=new Allerex.SMS.Model.u_message();
					// Null cells print as empty strings, so msgid, sid, rid and setdate keep model
					// defaults when missing.
					if(ds.Rows[n]["msgid"].ToString()!="")
					{
						model.msgid=int.Parse(ds.Rows[n]["msgid"].ToString());
					}
					if(ds.Rows[n]["sid"].ToString()!="")
					{
						model.sid=int.Parse(ds.Rows[n]["sid"].ToString());
					}
					if(ds.Rows[n]["rid"].ToString()!="")
					{
						model.rid=int.Parse(ds.Rows[n]["rid"].ToString());
					}
					model.sname=ds.Rows[n]["sname"].ToString();
					model.rname=ds.Rows[n]["rname"].ToString();
					model.contents=ds.Rows[n]["contents"].ToString();
					model.title=ds.Rows[n]["title"].ToString();
					if(ds.Rows[n]["setdate"].ToString()!="")
					{
						model.setdate=DateTime.Parse(ds.Rows[n]["setdate"].ToString());
					}
					// isread is true for "1" or "true" in any case and false for other text such
					// as "0"; an empty cell leaves the default.
					if(ds.Rows[n]["isread"].ToString()!="")
					{
                        if ((ds.Rows[n]["isread"].ToString() == "1") || (ds.Rows[n]["isread"].ToString().ToLower() == "true"))
						{
							model.isread=true;
						}
						else
						{
							model.isread=false;
						}
					}
					modelList.Add(model);
				}
			}
            return modelList;
		}

		#endregion  BasicMethod
	}
}
