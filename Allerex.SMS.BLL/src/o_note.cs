/*
 * Forwards add, update and delete of o_note records to the data layer and converts rows fetched
 * with a filter string into Model.o_note objects. DataTableToList builds the list first and then
 * queries the data layer, so a table without rows gives an empty list. Integer and date columns
 * are parsed only when their text is non-empty, and text columns are copied through ToString.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Allerex.SMS.Model;
namespace Allerex.SMS.BLL
{
	/// <summary>
	/// o_note
	/// </summary>
	public class o_note
	{
		private readonly Allerex.SMS.DAL.o_note dal=new Allerex.SMS.DAL.o_note();
		public o_note()
		{}
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Allerex.SMS.Model.o_note model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Allerex.SMS.Model.o_note model)
        {
            return dal.Update(model);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string noteid)
        {
			
            return dal.Delete(noteid);
        }
        #endregion  BasicMethod
        #region  ExtensionMethod

        /// <summary>
        /// 根据条件返回所有列表
        /// </summary>
        public List<Allerex.SMS.Model.o_note> DataTableToList(string strWhere)
        {
             List<Allerex.SMS.Model.o_note> modelList = new List<Allerex.SMS.Model.o_note>();          
            // The table is used directly. Each row must contain every column read below, or the
            // DataRow indexer throws an ArgumentException.
            DataTable ds = dal.GetList(strWhere);
            int rowsCount = ds.Rows.Count;
            if (rowsCount > 0)
            {
                Allerex.SMS.Model.o_note model;
                for (int n = 0; n < rowsCount; n++)
                {
                    model = new Allerex.SMS.Model.o_note();
                    // A DBNull id gives "" from ToString and is skipped, leaving the default,
                    // while "12" becomes 12.
                    if (ds.Rows[n]["noteid"].ToString() != "")
                    {
                        model.noteid = int.Parse(ds.Rows[n]["noteid"].ToString());
                    }
                    if (ds.Rows[n]["userid"].ToString() != "")
                    {
                        model.userid = int.Parse(ds.Rows[n]["userid"].ToString());
                    }
                    model.myname = ds.Rows[n]["myname"].ToString();
                    if (ds.Rows[n]["custid"].ToString() != "")
                    {
                        model.custid = int.Parse(ds.Rows[n]["custid"].ToString());
                    }
                    model.custname = ds.Rows[n]["custname"].ToString();
                    if (ds.Rows[n]["contactid"].ToString() != "")
                    {
                        model.contactid = int.Parse(ds.Rows[n]["contactid"].ToString());
                    }
                    model.contactman = ds.Rows[n]["contactman"].ToString();
                    model.contents = ds.Rows[n]["contents"].ToString();
                    // phonenumber is kept as text, so leading zeros and symbols survive unchanged.
                    model.phonenumber = ds.Rows[n]["phonenumber"].ToString();
                    if (ds.Rows[n]["setdate"].ToString() != "")
                    {
                        model.setdate = DateTime.Parse(ds.Rows[n]["setdate"].ToString());
                    }
                    if (ds.Rows[n]["direction"].ToString() != "")
                    {
                        // direction uses Convert.ToInt32 instead of int.Parse. For a non-empty
                        // string it parses the same way, so "1" becomes 1 and non-numeric text
                        // throws a FormatException.
                        model.direction = Convert.ToInt32(ds.Rows[n]["direction"].ToString());
                    }
                    model.resultText = ds.Rows[n]["resultText"].ToString();
                    modelList.Add(model);
                }
            }
            return modelList;
        }

        #endregion
	}
}
