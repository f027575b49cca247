/*
 * Business layer for mail body texts. Add, update and delete go straight to the data-access
 * object, and DataTableToList maps each row of a filtered query into a mail content model.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Allerex.SMS.Model;
using Allerex.SMS.DAL;
namespace Allerex.SMS.BLL
{
	/// <summary>
	/// 邮件正文内容
	/// </summary>
	public class o_mailcontents
	{
		private readonly Allerex.SMS.DAL.o_mailcontents dal=new Allerex.SMS.DAL.o_mailcontents();
		public o_mailcontents()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(Allerex.SMS.Model.o_mailcontents model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Allerex.SMS.Model.o_mailcontents model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除数据
		/// </summary>
		public bool Delete(string mailid)
		{
			
			return dal.Delete(mailid);
		}

		/// <summary>
		/// 得到一个实体，从DataTable
		/// </summary>
		public List<Allerex.SMS.Model.o_mailcontents> DataTableToList(string strWhere)
		{
            List<Allerex.SMS.Model.o_mailcontents> modelList = new List<Allerex.SMS.Model.o_mailcontents>();
            DataTable ds = dal.GetList(strWhere);
			// The empty list created above is discarded when the table is null, and null is
			// returned instead. A table with no rows returns the empty list.
			if (ds == null) return null;
			int rowsCount = ds.Rows.Count;
			if(rowsCount>0)
			{
                Allerex.SMS.Model.o_mailcontents model;
				for (int n = 0; n < rowsCount; n++)
				{
					model=new Allerex.SMS.Model.o_mailcontents();
					// Null cells print as empty strings, so mailid, userid and setdate keep model
					// defaults when missing, while title, contents and myname receive empty
					// strings.
					if(ds.Rows[n]["mailid"].ToString()!="")
					{
						model.mailid=int.Parse(ds.Rows[n]["mailid"].ToString());
					}
					model.title=ds.Rows[n]["title"].ToString();
					model.contents=ds.Rows[n]["contents"].ToString();
					model.myname=ds.Rows[n]["myname"].ToString();
					if(ds.Rows[n]["userid"].ToString()!="")
					{
						model.userid=int.Parse(ds.Rows[n]["userid"].ToString());
					}
					// DateTime.Parse reads the text with the current culture and throws on text it
					// cannot read, which stops the whole list.
					if(ds.Rows[n]["setdate"].ToString()!="")
					{
						model.setdate=DateTime.Parse(ds.Rows[n]["setdate"].ToString());
					}
					modelList.Add(model);
				}
			}

            return modelList;
		}

		#endregion  BasicMethod
	}
}
