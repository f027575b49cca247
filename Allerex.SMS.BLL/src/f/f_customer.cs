/*
 * Business layer linking customers to projects. Add, update and delete forward to the data-access
 * object. GetCustList turns the project's customer rows into a single comma-separated id string.
 */
using System;
using System.Data;
using Allerex.SMS.Model;
using Allerex.SMS.DAL;
namespace Allerex.SMS.BLL.f
{
	/// <summary>
	/// 项目客户表(把客户添加到项目中)
	/// </summary>
	public class f_customer
	{
		private readonly Allerex.SMS.DAL.f.f_customer dal=new Allerex.SMS.DAL.f.f_customer();
		public f_customer()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(Allerex.SMS.Model.f.f_customer model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Allerex.SMS.Model.f.f_customer model)
		{
			return dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int fcustid,int custid,int projectid)
		{
			return dal.Delete(fcustid, custid, projectid);
		}

		public string GetCustList(int projectid)
		{
            string list = string.Empty;
            DataTable resultTable = dal.GetCustList(projectid);

            // A null table and a table with no rows both give an empty string, so callers cannot
            // tell the two cases apart.
            if (resultTable == null || resultTable.Rows.Count == 0) return string.Empty;

            for (int i = 0; i < resultTable.Rows.Count; i++)
            {
                // Each id is trimmed and prefixed with a comma, then TrimStart drops the leading
                // commas. Ids 3 and 7 build ",3,7" and return "3,7". An empty first id also loses
                // its comma, so "" followed by 7 gives "7".
                list += ("," + resultTable.Rows[i]["custid"].ToString().Trim());
            }
            return list.TrimStart(',');
		}

		#endregion  BasicMethod
	}
}
