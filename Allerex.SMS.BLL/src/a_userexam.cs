/*
 * Business-layer wrapper over the a_userexam data-access object. Add, Update, Delete, GetModel and
 * GetList forward straight to one shared DAL instance. GetModelList turns the rows of the DataSet
 * returned by the DAL into model objects, and GetAllList reuses GetList with an empty condition.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Allerex.SMS.Model;
namespace Allerex.SMS.BLL
{
	/// <summary>
	/// 业务逻辑类a_userexam 的摘要说明。
	/// </summary>
	public class a_userexam
	{
		/// <summary>
		/// One DAL instance is created per business object and shared by every method; the class
		/// keeps no other state.
		/// </summary>
		private readonly Allerex.SMS.DAL.a_userexam dal=new Allerex.SMS.DAL.a_userexam();
		public a_userexam()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Allerex.SMS.Model.a_userexam model)
		{
			return dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(Allerex.SMS.Model.a_userexam model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int eid)
		{
			
			
			dal.Delete(eid);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Allerex.SMS.Model.a_userexam GetModel(int eid)
		{
			
			return dal.GetModel(eid);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// strWhere is handed unchanged to the data layer as its filter condition.
			return dal.GetList(strWhere);
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<Allerex.SMS.Model.a_userexam> GetModelList(string strWhere)
        {
            // Only the first table of the returned DataSet is read, and its rows map one to one
            // onto model objects in the same order.
            DataSet ds = dal.GetList(strWhere);
            List<Allerex.SMS.Model.a_userexam> list = new List<Allerex.SMS.Model.a_userexam>();
            int rowsCount = ds.Tables[0].Rows.Count;
            if (rowsCount > 0)
            {
              Allerex.SMS.Model.a_userexam model;
              for (int n = 0; n < rowsCount; n++)
                {
                    model = new Allerex.SMS.Model.a_userexam();
                    // A database null becomes an empty string through ToString, so an empty column
                    // is skipped and the model keeps that field's default. A non-empty value that
                    // is not a valid integer makes int.Parse throw, which aborts the whole list.
                    if (ds.Tables[0].Rows[n]["eid"].ToString() != "")
                    {
                        model.eid = int.Parse(ds.Tables[0].Rows[n]["eid"].ToString());
                    }
                    if (ds.Tables[0].Rows[n]["userid"].ToString() != "")
                    {
                        model.userid = int.Parse(ds.Tables[0].Rows[n]["userid"].ToString());
                    }
                    // Text columns are copied as they are, with null becoming an empty string.
                    model.myname = ds.Tables[0].Rows[n]["myname"].ToString();
                    if (ds.Tables[0].Rows[n]["begintime"].ToString() != "")
                    {
                        // DateTime.Parse reads the text form of the column value using the current
                        // culture.
                        model.begintime = DateTime.Parse(ds.Tables[0].Rows[n]["begintime"].ToString());
                    }
                    if (ds.Tables[0].Rows[n]["endtime"].ToString() != "")
                    {
                        model.endtime = DateTime.Parse(ds.Tables[0].Rows[n]["endtime"].ToString());
                    }
                    if (ds.Tables[0].Rows[n]["paperid"].ToString() != "")
                    {
                        model.paperid = int.Parse(ds.Tables[0].Rows[n]["paperid"].ToString());
                    }
                    model.title = ds.Tables[0].Rows[n]["title"].ToString();

                    if (ds.Tables[0].Rows[n]["scorce"].ToString() != "")
                    {
                        // scorce is parsed as a decimal, so a stored 87.5 stays 87.5 without
                        // rounding.
                        model.scorce = decimal.Parse(ds.Tables[0].Rows[n]["scorce"].ToString());
                    }

                    model.appraise = ds.Tables[0].Rows[n]["appraise"].ToString();
                    list.Add(model);
                }
            }
            // When there are no rows, an empty list is returned rather than null.
            return list;
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataSet GetAllList()
        {
            return GetList("");
        }

		#endregion  BasicMethod
	}
}
