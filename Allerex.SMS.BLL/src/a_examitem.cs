/*
 * Business-layer wrapper for exam item records. Add, Update and Delete pass the model or id
 * straight to the data-access object. GetModelList turns the table the data layer returns for a
 * filter string into a list of exam item models, one per row in row order.
 */
using System.Data;
using System.Collections.Generic;
using Allerex.SMS.Model;
namespace Allerex.SMS.BLL
{
	/// <summary>
	/// 考试分项内容
	/// </summary>
	public class a_examitem
	{
		/// <summary>
		/// One data-access instance is created with this object and used by every method; this
		/// class keeps no other state.
		/// </summary>
		private readonly Allerex.SMS.DAL.a_examitem dal=new Allerex.SMS.DAL.a_examitem();
		public a_examitem()
		{}
		#region  成员方法

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Allerex.SMS.Model.a_examitem model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(Allerex.SMS.Model.a_examitem model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int eitemid)
		{
			
			dal.Delete(eitemid);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<Allerex.SMS.Model.a_examitem> GetModelList(string strWhere)
		{
            DataTable dt = dal.GetList(strWhere);
            List<Allerex.SMS.Model.a_examitem> modelList = new List<Allerex.SMS.Model.a_examitem>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Allerex.SMS.Model.a_examitem model;
                for (int i = 0; i < rowsCount; i++)
                {
                    model = new Allerex.SMS.Model.a_examitem();
                    // DBNull converts to an empty string, so a NULL eitemid or examid leaves that
                    // property unset. Non-numeric text makes int.Parse throw FormatException.
                    if (dt.Rows[i]["eitemid"].ToString() != "")
                    {
                        model.eitemid = int.Parse(dt.Rows[i]["eitemid"].ToString());
                    }
                    if (dt.Rows[i]["examid"].ToString() != "")
                    {
                        model.examid = int.Parse(dt.Rows[i]["examid"].ToString());
                    }
                    model.itemtitle = dt.Rows[i]["itemtitle"].ToString();
                    modelList.Add(model);
                }
            }
            // An empty result yields an empty list, not null.
            return modelList;
            
		}

		#endregion  成员方法
	}
}
