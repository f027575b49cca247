/*
 * Forwards field-definition add, update, delete and ordering calls to the data-access layer, and
 * maps its rows into field models. GetAllList goes through GetList with an empty condition.
 * GetModelList reads the same data-access query, turns text into ints and booleans, and reduces
 * columnType to a 0 or 1 code.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Allerex.SMS.Model;
namespace Allerex.SMS.BLL
{
    /// <summary>
    /// 字段管理
    /// </summary>
    public class sys_field
    {
        private readonly Allerex.SMS.DAL.sys_field dal = new Allerex.SMS.DAL.sys_field();
        public sys_field()
        { }
        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Allerex.SMS.Model.sys_field model)
        {
            return dal.Add(model);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Update(Allerex.SMS.Model.sys_field model)
        {
            // Update and Delete return nothing, so callers get no success signal unless the
            // data-access call throws.
            dal.Update(model);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(int fieldID)
        {

            dal.Delete(fieldID);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllList()
        {
            // An empty condition string is passed down; the data-access GetList decides what it
            // selects.
            return GetList("");
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public List<Model.sys_field> GetModelList(string strWhere)
        {
            // dt is used without a null check; zero rows give an empty list.
            DataTable dt = dal.GetList(strWhere);
            List<Model.sys_field> modelList = new List<Model.sys_field>();
            int rowsCount = dt.Rows.Count;
            if (rowsCount > 0)
            {
                Model.sys_field model;
                for (int i = 0; i < rowsCount; i++)
                {
                    model = new Model.sys_field();
                    if (dt.Rows[i]["fieldID"].ToString() != "")
                    {
                        model.fieldID = int.Parse(dt.Rows[i]["fieldID"].ToString());
                    }
                    model.tablename = dt.Rows[i]["tablename"].ToString();
                    if (dt.Rows[i]["tableid"].ToString() != "")
                    {
                        model.tableid = int.Parse(dt.Rows[i]["tableid"].ToString());
                    }
                    model.columnName = dt.Rows[i]["columnName"].ToString();
                    if (dt.Rows[i]["columnType"].ToString() != "")
                    {
                        // columnType is stored as a code: the literal text 字典 becomes 1, and any
                        // other non-empty text becomes 0, so a column holding "1" maps to 0. An
                        // empty column leaves the default.
                        model.columnType = dt.Rows[i]["columnType"].ToString() == "字典" ? 1 : 0;
                    }
                    model.columnText = dt.Rows[i]["columnText"].ToString();
                    if (dt.Rows[i]["columnWidth"].ToString() != "")
                    {
                        model.columnWidth = int.Parse(dt.Rows[i]["columnWidth"].ToString());
                    }
                    if (dt.Rows[i]["columnShow"].ToString() != "")
                    {
                        model.columnShow = int.Parse(dt.Rows[i]["columnShow"].ToString());
                    }
                    if (dt.Rows[i]["valueType"].ToString() != "")
                    {
                        model.valueType = int.Parse(dt.Rows[i]["valueType"].ToString());
                    }
                    if (dt.Rows[i]["isfield"].ToString() != "")
                    {
                        // isfield is true for "1", or "true" in any case, false for other
                        // non-empty text, and left at its default when empty.
                        if ((dt.Rows[i]["isfield"].ToString() == "1") || (dt.Rows[i]["isfield"].ToString().ToLower() == "true"))
                        {
                            model.isfield = true;
                        }
                        else
                        {
                            model.isfield = false;
                        }
                    }
                    if (dt.Rows[i]["orderbyid"].ToString() != "")
                    {
                        model.orderbyid = int.Parse(dt.Rows[i]["orderbyid"].ToString());
                    }
                    model.remark = dt.Rows[i]["remark"].ToString();
                    modelList.Add(model);
                }
            }
            return modelList;
        }

        /// <summary>
        /// 更新一条或多条数据
        /// </summary>
        /// <param name="orderbyIDList"></param>
        /// <param name="tableID"></param>
        /// <returns></returns>
        public int updateOrderbyID(string orderbyIDList, string tableID)
        {
            // Both the order list and the table id are passed as strings; the data-access method
            // sets the list's format, and its integer result is returned unchanged.
            return dal.updateOrderbyID(orderbyIDList, tableID);
        }


        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool updatefield(Allerex.SMS.Model.sys_field model)
        {
            // Unlike Update, which returns nothing, this returns the data-access bool.
            return dal.updatefield(model);
        }
        #endregion
    }
}
