/*
 * Business layer for mail sending accounts. Add, update and delete forward to the data-access
 * object. DataTableToList maps each row of a filtered query into an account model holding server,
 * port, login details and send counters. Two further calls record a sent mail and count mails
 * through the same object.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Allerex.SMS.Model;
using Allerex.SMS.DAL;
namespace Allerex.SMS.BLL
{
	/// <summary>
	/// 邮件类(发送邮件)
	/// </summary>
	public class u_mail
	{
		private readonly Allerex.SMS.DAL.u_mail dal=new Allerex.SMS.DAL.u_mail();
		public u_mail()
		{}
		#region  BasicMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(Allerex.SMS.Model.u_mail model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Allerex.SMS.Model.u_mail model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string mailID)
		{
			return dal.Delete(mailID);
		}

		/// <summary>
		/// 得到一个对象实体，从DataTable
		/// </summary>
		public List<Allerex.SMS.Model.u_mail> DataTableToList(string strWhere)
		{
            List<Allerex.SMS.Model.u_mail> modelList = new List<Allerex.SMS.Model.u_mail>();
            DataTable ds = dal.GetList(strWhere);
            // A null table returns null, dropping the empty list built above; a table with no rows
            // returns that empty list.
            if (ds == null) return null;
			int rowsCount = ds.Rows.Count;
			if(rowsCount>0)
			{
                Allerex.SMS.Model.u_mail model;
				for (int n = 0; n < rowsCount; n++)
				{
                    model = new Allerex.SMS.Model.u_mail();
					if(ds.Rows[n]["mailID"].ToString()!="")
					{
						model.mailID=int.Parse(ds.Rows[n]["mailID"].ToString());
					}
					model.smtpServer=ds.Rows[n]["smtpServer"].ToString();
					if(ds.Rows[n]["SMTPPort"].ToString()!="")
					{
						model.SMTPPort=int.Parse(ds.Rows[n]["SMTPPort"].ToString());
					}
                    // IsESMTP is true for "1" or "true" in any case and false for any other
                    // non-empty text, so "0", "False" and "yes" all give false. An empty or null
                    // cell leaves the model default.
                    if (ds.Rows[n]["IsESMTP"].ToString()!="")
					{
                        if ((ds.Rows[n]["IsESMTP"].ToString() == "1") || (ds.Rows[n]["IsESMTP"].ToString().ToLower() == "true"))
						{
							model.IsESMTP=true;
						}
						else
						{
							model.IsESMTP=false;
						}
					}
					model.username=ds.Rows[n]["username"].ToString();
					// The stored password text is copied as it is, with no transformation in this
					// layer.
					model.pwd=ds.Rows[n]["pwd"].ToString();
					model.Email=ds.Rows[n]["Email"].ToString();
					if(ds.Rows[n]["userid"].ToString()!="")
					{
						model.userid=int.Parse(ds.Rows[n]["userid"].ToString());
					}
                    // todaynum, totalnum and errornum are parsed only when present, so a null
                    // counter keeps the model's default rather than being set here.
                    if (!string.IsNullOrEmpty(ds.Rows[n]["todaynum"].ToString()))
					{
                        model.todaynum = int.Parse(ds.Rows[n]["todaynum"].ToString());
					}
                    if (!string.IsNullOrEmpty(ds.Rows[n]["totalnum"].ToString()))
					{
                        model.totalnum = int.Parse(ds.Rows[n]["totalnum"].ToString());
					}
                    if (!string.IsNullOrEmpty(ds.Rows[n]["errornum"].ToString()))
					{
                        model.errornum = int.Parse(ds.Rows[n]["errornum"].ToString());
					}
                    if (!string.IsNullOrEmpty(ds.Rows[n]["sendTime"].ToString()))
					{
                        model.sendTime = DateTime.Parse(ds.Rows[n]["sendTime"].ToString());
					}
					modelList.Add(model);
				}
			}
            return modelList;
		}

        /// <summary>
        /// Passes the contact, the account id, the error id and the outcome flag unchanged to
        /// dal.AddMailContent, and returns its flag.
        /// </summary>
        public bool AddMailContent(Allerex.SMS.Model.c_contact model, int mailID, int errorID, bool result)
        {
            return dal.AddMailContent(model, mailID, errorID, result);
        }

        /// <summary>
        /// strsql is handed to the data layer as it is, and the count that comes back is returned
        /// unchanged.
        /// </summary>
        public int GetEmailCountByUserId(string strsql)
        {
            return dal.GetEmailCountByUserId(strsql);
        }
		#endregion  BasicMethod
	}
}
