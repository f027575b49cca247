/*
 * Business-layer wrapper for user answers that forwards Add, Update, Delete and single-record
 * lookup to the same-named data-access class; the write methods return no success flags.
 * GetModelList maps the first table of the DataSet from GetList into models, copying the key,
 * question id, answer text and success value. GetAllList is GetList with no filter.
 */
using System.Data;
using System.Collections.Generic;
using Allerex.SMS.Model;
namespace Allerex.SMS.BLL
{
	/// <summary>
	/// 用户答题表
	/// </summary>
	public class a_useranswer
	{
		private readonly Allerex.SMS.DAL.a_useranswer dal=new Allerex.SMS.DAL.a_useranswer();
		public a_useranswer()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(Allerex.SMS.Model.a_useranswer model)
		{
			// Nothing is returned, so this method does not give the caller the new record's key.
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(Allerex.SMS.Model.a_useranswer model)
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
		public Allerex.SMS.Model.a_useranswer GetModel(int eid)
		{
			
			return dal.GetModel(eid);
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}
        /// <summary>
        /// 得到对象实体
        /// </summary>
        public List<Allerex.SMS.Model.a_useranswer> GetModelList(string strWhere)
        {
            DataSet ds = dal.GetList(strWhere);
            List<Allerex.SMS.Model.a_useranswer> models = new List<Allerex.SMS.Model.a_useranswer>();
            // Only the first table is read; no rows gives an empty list.
            int rowsCount = ds.Tables[0].Rows.Count;
            if (rowsCount > 0)
            {
                Allerex.SMS.Model.a_useranswer model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new Allerex.SMS.Model.a_useranswer();
                    if (ds.Tables[0].Rows[n]["eid"].ToString() != "")
                    {
                        model.eid = int.Parse(ds.Tables[0].Rows[n]["eid"].ToString());
                    }
                    if (ds.Tables[0].Rows[n]["examid"].ToString() != "")
                    {
                        model.examid = int.Parse(ds.Tables[0].Rows[n]["examid"].ToString());
                    }
                    model.answer = ds.Tables[0].Rows[n]["answer"].ToString();
                    if (ds.Tables[0].Rows[n]["success"].ToString() != "")
                    {
                        // success is stored as an int and parsed only when the column is
                        // non-empty; non-numeric text throws.
                        model.success = int.Parse(ds.Tables[0].Rows[n]["success"].ToString());
                    }
                    models.Add(model);
                }
            }
            return models;
        }
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetAllList()
		{
			// An empty filter returns all rows.
			return GetList("");
		}
		#endregion  BasicMethod
	}
}
