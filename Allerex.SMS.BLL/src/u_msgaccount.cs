/*
 * Business-layer access to message accounts linked to users. Writes, the enable/disable toggle,
 * per-user deletion and send-count updates are all forwarded to the same-named data-access class.
 * DataTableToList maps the DataTable from the data layer's GetList into models, returning null for
 * a null table and an empty list when there are no rows. UpdateSendnum passes a user id and a
 * count that defaults to 1.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Allerex.SMS.Model;
namespace Allerex.SMS.BLL
{
	/// <summary>
    /// 短信账户名称
	/// </summary>
	public class u_msgaccount
	{
        private readonly Allerex.SMS.DAL.u_msgaccount dal = new Allerex.SMS.DAL.u_msgaccount();
		public u_msgaccount()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
        /// <param name="model"></param>
		/// <returns></returns>
		public int Add(Allerex.SMS.Model.u_msgaccount model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
		public bool Update(Allerex.SMS.Model.u_msgaccount model)
        {
            // Returns the data layer's bool success flag unchanged.
            return dal.Update(model);
		}

        /// <summary>
        /// 启用和禁用
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool UpdateIsOpen(Allerex.SMS.Model.u_msgaccount model)
        {
            // The enable/disable toggle goes through its own data-layer call instead of the
            // general Update.
            return dal.UpdateIsOpen(model);
        }
		/// <summary>
		/// 删除一条数据
		/// </summary>
        /// <param name="mcid"></param>
        /// <returns></returns>
		public bool Delete(string mcid)
		{
			
			// The id is passed as a string, and the data layer does any parsing.
			return dal.Delete(mcid);
		}

        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="userids"></param>
        /// <param name="accountid"></param>
        /// <returns></returns>
        public bool DeleteAccountByuser(string userids,int accountid)
        {

            // userids is a single string, so it can name several users at once; the data layer
            // decides its separator and how it combines with accountid.
            return dal.DeleteAccountByuser(userids,accountid);
        }
		#endregion  BasicMethod
        #region  ExtensionMethod
        /// <summary>
        /// 获得数据列表
        /// </summary>
        /// <param name="_strWhere"></param>
        /// <returns></returns>
        public List<Allerex.SMS.Model.u_msgaccount> DataTableToList(string _strWhere)
        {

            DataTable tb = dal.GetList(_strWhere);
            // A null table gives null, not an empty list, so callers must check for both.
            if (tb == null)
            {
                return null;
            }
            else
            {
                List<Allerex.SMS.Model.u_msgaccount> models = new List<Allerex.SMS.Model.u_msgaccount>();
                int rowsCount = tb.Rows.Count;
                if (rowsCount > 0)
                {
                    Allerex.SMS.Model.u_msgaccount model;
                    for (int n = 0; n < rowsCount; n++)
                    {
                        model = new Allerex.SMS.Model.u_msgaccount();
                        if (tb.Rows[n]["mcid"].ToString() != "")
                        {
                            model.mcid = int.Parse(tb.Rows[n]["mcid"].ToString());
                        }
                        if (tb.Rows[n]["userid"].ToString() != "")
                        {
                            model.userid = int.Parse(tb.Rows[n]["userid"].ToString());
                        }
                        model.account = tb.Rows[n]["account"].ToString();
                        if (tb.Rows[n]["msgsum"].ToString() != "")
                        {
                            model.msgsum = int.Parse(tb.Rows[n]["msgsum"].ToString());
                        }
                        if (tb.Rows[n]["isopen"].ToString() != "")
                        {
                            // "1" or any casing of "true" gives true, and other non-empty text
                            // gives false; an empty value leaves the model's default.
                            if ((tb.Rows[n]["isopen"].ToString() == "1") || (tb.Rows[n]["isopen"].ToString().ToLower() == "true"))
                            {
                                model.isopen = true;
                            }
                            else
                            {
                                model.isopen = false;
                            }
                        }
                        if (tb.Rows[n]["accountid"].ToString() != "")
                        {
                            model.accountid = int.Parse(tb.Rows[n]["accountid"].ToString());
                        }
                        if (tb.Rows[n]["sendnum"].ToString() != "")
                        {
                            model.sendnum = int.Parse(tb.Rows[n]["sendnum"].ToString());
                        }
                        model.backs = tb.Rows[n]["backs"].ToString();
                        // comType is optional: empty text leaves the default, while non-numeric
                        // text makes Int32.Parse throw and aborts the list.
                        if (!String.IsNullOrEmpty(tb.Rows[n]["comType"].ToString()))
                            model.comType = Int32.Parse(tb.Rows[n]["comType"].ToString());
                        models.Add(model);
                    }
                }
                return models;
            }
        }

        /// <summary>
        /// num defaults to 1, so UpdateSendnum(id) passes a count of one for that user to the data
        /// layer.
        /// </summary>
        public void UpdateSendnum(int userid, int num=1)
        {
            dal.UpdateSendnum(userid, num);
        }
        #endregion  ExtensionMethod
	}
}
