/*
 * Caches option rows in a static dictionary keyed by tableid, one DataTable per table, built once
 * by GetInstance from a DataTable of all options. GetOptionListByColID returns copies of one
 * column's options sorted by orderbyid, and GetValueOrText translates between an option's text and
 * its id. UpdateOption, UpdateItem, Add, AddTableAndOption and Delete change the cached tables in
 * place; UpdateOption reloads a column through the BLL layer. The other methods use the dictionary
 * without a null check, so GetInstance must run first.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Allerex.SMS.Model;
using Allerex.SMS.BLL;
using Allerex.Common.Functions;

namespace Allerex.SMS.SysOperation
{
    /// <summary>
    /// 表选项类
    /// </summary>
    public sealed class OptionsList
    {
        /// <summary>
        /// 单例 字段列
        /// </summary>
        private static Dictionary<int, DataTable> optionsDic = null;
        /// <summary>
        /// 创建唯一实例
        /// </summary>
        public static Boolean GetInstance(DataTable dtOptions)
        {
            // A built cache is never rebuilt; true is returned without looking at dtOptions.
            if (optionsDic != null)
            {
                return true;
            }
            else
            {
                BLL.sys_options bll_options = new BLL.sys_options();
                // The dictionary is created before the null check, so a null dtOptions leaves an
                // empty cache, and later calls return true at once.
                optionsDic = new Dictionary<Int32, DataTable>();
                if (dtOptions == null) return false;

                //获取表列列表                
                DataTable dtTableName = dtOptions.DefaultView.ToTable(true, "tablename", "tableid");

                Int32 columnCount = dtOptions.Columns.Count;
                // Every per-table DataTable copies the full schema of dtOptions; the names are
                // filled once from the first table and reused.
                String[] columns = new String[columnCount];
                //得到 option 中的表名
                foreach (DataRow dr in dtTableName.Rows)
                {
                    int tableID = Convert.ToInt32(dr["tableid"]);
                    DataTable Table = new DataTable(dr["tablename"].ToString());
                    if (string.IsNullOrEmpty(columns[0]))
                    {
                        for (int i = 0; i < columnCount; i++) { columns[i] = dtOptions.Columns[i].ColumnName; }
                    }
                    foreach (string name in columns)
                    {
                        Table.Columns.Add(name, dtOptions.Columns[name].DataType);
                    }
                    // The id is quoted, and the expression engine converts it to the column's type
                    // for the comparison; values are then copied by position.
                    DataRow[] rows = dtOptions.Select("tableid='" + tableID + "'");
                    for (int index = 0; index < rows.Length; index++)
                    {
                        DataRow row = Table.NewRow();
                        for (int j = 0; j < columnCount; j++)
                        {
                            row[j] = rows[index][j];
                        }
                        Table.Rows.Add(row);
                    }
                    if (!optionsDic.ContainsKey(tableID))
                        optionsDic.Add(tableID, Table);
                }
            }
            return true;

        }
        /// <summary>
        /// 获取选项
        /// </summary>
        /// <param name="table">表</param>
        /// <param name="columnid">列</param>
        /// <returns></returns>
        public static DataTable GetOptionListByColID(OptionTable table, Int32 columnid)
        {
            // ToString("D") turns the enum member into its number, so a member with value 4 looks
            // up tableid 4.
            return GetOptionListByColID(int.Parse(table.ToString("D")), columnid);
        }
        /// <summary>
        /// 获取选项
        /// </summary>
        /// <param name="table">表</param>
        /// <param name="columnid">列</param>
        /// <returns></returns>
        public static DataTable GetOptionListByColID(FiledTable table, Int32 columnid)
        {
            return GetOptionListByColID(int.Parse(table.ToString("D")), columnid);

        }

        /// <summary>
        /// 获取选项
        /// </summary>
        /// <param name="tableid">表id</param>
        /// <param name="columnid">列id</param>
        /// <returns></returns>
        public static DataTable GetOptionListByColID(Int32 tableid, Int32 columnid)
        {
            // When both ids are zero, null is returned before the cache is touched. An unknown
            // table or a column with no options also returns null, never an empty table.
            if (tableid == 0 && columnid == 0) return null;
            if (!optionsDic.ContainsKey(tableid)) return null;
            // Clone copies only the schema, so the rows below go into a new table, and callers can
            // change the result without touching the cache.
            DataTable dt = optionsDic[tableid].Clone();
            if (dt == null) return null;
            // The matching rows come back sorted by orderbyid and are copied value by value.
            DataRow[] dr = optionsDic[tableid].Select("columnid=" + columnid, "orderbyid asc");
            if (dr == null || dr.Length == 0) return null;
            foreach (DataRow item in dr)
            {
                DataRow newrow = dt.NewRow();
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    newrow[i] = item[i];
                }
                dt.Rows.Add(newrow);
            }
            return dt;

        }
        /// <summary>
        /// 修改选项表
        /// </summary>
        /// <param name="tableid">表id</param>
        /// <param name="columnid">列id</param>
        public static void UpdateOption(Int32 tableid, Int32 columnid)
        {
            if (!optionsDic.ContainsKey(tableid)) return;//如果表不存在
            DataRow[] dr = optionsDic[tableid].Select("columnid=" + columnid);
            if (dr == null || dr.Length == 0) return;//如果字段选项为空
            //删除这几行
            for (int i = 0; i < dr.Length; i++)
            {
                // Delete removes rows added since the last AcceptChanges outright and marks other
                // rows deleted; either way the default Select no longer returns them.
                dr[i].Delete();
            }
            // Reloads options by columnid alone, not by tableid, and copies values by position, so
            // the BLL result must list its columns in the cache's order.
            DataTable dt = new BLL.sys_options().GetList("columnid=" + columnid).Tables[0];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow newrow = optionsDic[tableid].NewRow();
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    newrow[j] = dt.Rows[i][j];
                }
                optionsDic[tableid].Rows.Add(newrow);
            }
        }
        /// <summary>
        /// 修改选项
        /// </summary>
        /// <param name="tableid">表id</param>
        /// <param name="optionID">选项id</param>
        /// <param name="optionText">修改内容</param>
        public static void UpdateItem(Int32 tableid, Int32 optionID, string optionText)
        {
            if (!optionsDic.ContainsKey(tableid)) return;
            // Only the first row with this optionID is changed; with no such row, nothing happens.
            DataRow[] rows = optionsDic[tableid].Select("optionID=" + optionID);
            if (rows.Length == 0) return;
            DataRow dr = rows[0];
            if (dr == null) return;
            dr["optionText"] = optionText;
        }

        /// <summary>
        /// 添加选项model
        /// </summary>
        public static void Add(Model.sys_options model)
        {
            // Options for tables that are not yet cached are dropped here; AddTableAndOption
            // creates the table first.
            if (!optionsDic.ContainsKey(model.tableid))
                return;

            DataRow NewDr = optionsDic[model.tableid].NewRow();
            NewDr["optionID"] = model.optionID;
            NewDr["optionText"] = model.optionText;
            NewDr["tableid"] = model.tableid;
            NewDr["tablename"] = model.tablename;
            NewDr["columnid"] = model.columnid;
            NewDr["orderbyid"] = model.orderbyid;
            NewDr["columnname"] = model.columnname;
            NewDr["remark"] = model.remark;
            NewDr["iswrite"] = model.iswrite;
            optionsDic[model.tableid].Rows.Add(NewDr);
        }

        /// <summary>
        /// 添加表及表的选项
        /// </summary>
        /// <param name="model"></param>
        public static void AddTableAndOption(Model.sys_options model)
        {
            if (optionsDic.ContainsKey(model.tableid))
                Add(model);
            else
            {
                // The loop only borrows the schema of the first table the dictionary enumerates.
                // The break right after adding a key ends the enumeration before the changed
                // dictionary is stepped again. With an empty cache, nothing is added.
                foreach (int tableid in optionsDic.Keys)
                {
                    DataTable dt = new DataTable(model.tablename);
                    int columnCount = optionsDic[tableid].Columns.Count;
                    String[] columns = new String[columnCount];
                    for (int i = 0; i < columnCount; i++) { columns[i] = optionsDic[tableid].Columns[i].ColumnName; }
                    foreach (string name in columns)
                    {
                        dt.Columns.Add(name, optionsDic[tableid].Columns[name].DataType);

                    }
                    optionsDic.Add(model.tableid, dt);
                    Add(model);
                    break;
                }
            }
        }

        /// <summary>
        /// 删除选项
        /// </summary>
        /// <param name="tableid"></param>
        /// <param name="optionid"></param>
        public static void Delete(int tableid, int optionid)
        {
            if (!optionsDic.ContainsKey(tableid))
                return;
            // The option must exist: with no match, indexing [0] throws IndexOutOfRangeException.
            optionsDic[tableid].Select("optionid=" + optionid)[0].Delete();
        }

        /// <summary>
        /// 获取选项列表里的值或文本
        /// </summary>
        /// <param name="tableid">表id</param>
        /// <param name="columnid">列id</param>
        /// <param name="selectType">选择相应的值或文本</param>
        /// <param name="TextOrValue">选择相应的值或文本</param>
        /// <returns>与输入值或文本相应的值或文本</returns>
        /// <remarks>
        /// 例：根据选项列表里如果输入：外贸，则返回：8
        /// </remarks>
        public static string GetValueOrText(int tableid, int columnid, BindComBoBox.SelectType selectType, string TextOrValue)
        {
            //检验表名是否存在
            if (!optionsDic.ContainsKey(tableid) || optionsDic[tableid] == null)
                return null;
            //检验列名是否存在
            if (optionsDic[tableid].Select("columnid=" + columnid).Length == 0)
                return null;
            //如果选择类型是文本
            DataRow[] found;
            // Text mode looks up optionid by optiontext and doubles single quotes, so O'Neil stays
            // one literal. Value mode looks up optiontext by optionid, which is inserted unquoted,
            // so TextOrValue must be numeric there.
            if (selectType == BindComBoBox.SelectType.Text)
                found = optionsDic[tableid].Select("columnid=" + columnid + " and optiontext='" + TextOrValue.Trim().Replace("'", "''") + "'");
            else
                found = optionsDic[tableid].Select("columnid=" + columnid + " and optionid=" + TextOrValue.Trim());
            if (found.Length == 0)
                return null;
            // Reads the column opposite to the one searched and trims the result; the first match
            // wins.
            return found[0][selectType == BindComBoBox.SelectType.Text ? "optionid" : "optiontext"].ToString().Trim();
        }


    }
}
