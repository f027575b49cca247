/*
 * Manages option entries by forwarding calls to the data-access layer, and builds an option model
 * from the row that the data-access Add returns. The parameterised Add combines caller arguments
 * with values from that first row. The other methods return the data-access results unchanged.
 */
using System;
using System.Data;
using Allerex.SMS.Model;
namespace Allerex.SMS.BLL
{
	/// <summary>
	/// 下拉菜单
	/// </summary>
	public class sys_options
	{
		private readonly Allerex.SMS.DAL.sys_options dal=new Allerex.SMS.DAL.sys_options();
		public sys_options()
		{}
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public Allerex.SMS.Model.sys_options Add(int columnid, string optiontext, string tablename, int tableid, string columnname, string remark, int orderbyid)
        {
            // The data-access Add returns a table describing the stored option; a null table
            // yields a null model.
            DataTable dt = dal.Add(columnid, optiontext, tablename, tableid, columnname, remark, orderbyid);
            if (null == dt)
                return null;
            else
            {
                Model.sys_options model = new Model.sys_options();
                // columnid and optionText come from the arguments, not the returned row; every
                // other property is read from row 0.
                model.columnid = columnid;
                // Only the first row is read, so the table must hold at least one row or Rows[0]
                // throws; extra rows are ignored.
                model.columnname = dt.Rows[0]["columnname"].ToString().Trim();
                // iswrite, optionID, orderbyid and tableid go through Convert, so a DB null in any
                // of them throws InvalidCastException.
                model.iswrite = Convert.ToBoolean(dt.Rows[0]["iswrite"]);
                model.optionID = Convert.ToInt32(dt.Rows[0]["optionID"]);
                model.optionText = optiontext;
                model.orderbyid = Convert.ToInt32(dt.Rows[0]["orderbyid"]);
                model.remark = dt.Rows[0]["remark"].ToString().Trim();
                model.tableid = Convert.ToInt32(dt.Rows[0]["tableid"]);
                model.tablename = dt.Rows[0]["tablename"].ToString().Trim();
                return model;
            }
        }

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Allerex.SMS.Model.sys_options model)
		{
			return dal.Add(model);
		}
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(int columnid, int optionID, string optionText)
        {
            return dal.Update(columnid, optionID, optionText);
        }
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int optionID)
		{
			
			return dal.Delete(optionID);
		}
        /// <summary>
        /// 更新一条或多条数据
        /// </summary>
        /// <param name="orderbyIDList"></param>
        /// <returns></returns>
        public bool updateOrderbyID(string orderbyIDList)
        {
            return dal.updateOrderbyID(orderbyIDList);
        }
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}
        /// <summary>
        /// 获得数据列表
        /// </summary>
        /// <returns></returns>
        public DataSet GetAllList()
        {
            // Reuses GetList with an empty condition string.
            return GetList("");
        }

		#endregion  BasicMethod
	}
}
