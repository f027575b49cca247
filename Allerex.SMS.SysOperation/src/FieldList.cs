/*
 * Keeps a static cache of field-definition rows, with one DataTable for each FiledTable value.
 * GetInstance fills the cache once, splitting a supplied table on its tableid column.
 * GetListByTableName and GetFieldModel read from the cache, and Update replaces a single entry by
 * reloading it through the business layer. GetInstance must succeed first: until then
 * GetListByTableName throws, GetFieldModel returns null and Update fails.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using Allerex.SMS.Model;
using System.Windows.Forms;

namespace Allerex.SMS.SysOperation
{
    public sealed class FieldList
    {
        /// <summary>
        /// 获得所有字段管理中已经启用的字段
        /// </summary>
        public static bool GetInstance(DataTable dt)
        {
            // Once the cache is built it is never rebuilt here, so every later call ignores dt,
            // even a different table.
            if (null != FiledDictionary)
            {
                return true;
            }
            // The dictionary is created after the null check. A call with null dt returns false
            // and leaves the cache unbuilt, so a later call with a table can still load it.
            if (dt == null)
            {
                return false;
            }
            FiledDictionary = new Dictionary<FiledTable, DataTable>();
            int num = dt.Columns.Count;
            foreach (FiledTable table in Enum.GetValues(typeof(FiledTable)))
            {
                if (!table.ToString().Equals("vw_complaint"))
                {
                    // Each copy takes dt's column names, but Columns.Add(string) creates
                    // string-typed columns, so the copied values become strings; GetFieldModel
                    // turns them back into numbers with Convert and Parse.
                    DataTable table2 = new DataTable(table.ToString());
                    string[] strArray = new string[num];
                    for (int j = 0; j < num; j++)
                    {
                        strArray[j] = dt.Columns[j].ColumnName;
                    }
                    foreach (string str in strArray)
                    {
                        table2.Columns.Add(str);
                    }
                    // The filter uses the enum's integer as text, so FiledTable.vw_customer gives
                    // tableid='25'. A table with no matching rows is still cached, empty.
                    DataRow[] rowArray = dt.Select("tableid='" + ((int)table).ToString("D") + "'");
                    for (int k = 0; k < rowArray.Length; k++)
                    {
                        DataRow row = table2.NewRow();
                        for (int m = 0; m < num; m++)
                        {
                            row[m] = rowArray[k][m];
                        }
                        table2.Rows.Add(row);
                    }
                    if (!FiledDictionary.ContainsKey(table))
                    {
                        FiledDictionary.Add(table, table2);
                    }
                    continue;
                }

            }
            return true;
        }


        /// <summary>
        /// 根据表名获得字段列表
        /// </summary>
        public static DataTable GetListByTableName(FiledTable filedtable)
        {
            if (null == FiledDictionary)
            {
                throw new Exception("字典没有初始化");
            }
            // The indexer throws KeyNotFoundException for a missing key. That happens when Update
            // removed the entry and its reload returned null.
            return FiledDictionary[filedtable];
        }


        public static sys_field GetFieldModel(FiledTable tablename, string fieldid)
        {
            if (FiledDictionary == null)
                return null;
            DataTable dt;
            FiledDictionary.TryGetValue(tablename, out dt);
            if (dt == null)
                return null;
            // fieldid is put into the filter as written and later parsed with int.Parse, so it
            // must be numeric text; only the first matching row is read.
            DataRow[] dr = dt.Select("fieldid=" + fieldid);
            if (dr.Length == 0)
                return null;
            sys_field sf = new sys_field();
            sf.columnName = dr[0]["columnName"].ToString();
            sf.columnShow = Convert.ToInt32(dr[0]["columnShow"].ToString());
            sf.columnText = dr[0]["columnText"].ToString();
            // columnType must hold a FieldType name, matched ignoring case, or its number. It is
            // stored as the number: 文本 gives 0 and 字典 gives 1.
            sf.columnType = (int ) (FieldType)Enum.Parse(typeof(FieldType), dr[0]["columnType"].ToString(), true); ;
            sf.columnWidth = Convert.ToInt32(dr[0]["columnWidth"].ToString());
            sf.fieldID = int.Parse(fieldid);
            sf.isfield = Convert.ToBoolean(dr[0]["isfield"]);
            sf.orderbyid = Convert.ToInt32(dr[0]["orderbyid"].ToString());
            sf.remark = dr[0]["remark"].ToString();
            sf.tableid = int.Parse(((int)tablename).ToString("D"));
            sf.tablename = dr[0]["tablename"].ToString();
            return sf;
        }

        public static void Update(FiledTable tablename)
        {
            // The entry is dropped before the reload, so a null result leaves the table absent
            // rather than stale.
            FiledDictionary.Remove(tablename);
            // Unlike GetInstance, which copies every row for the table, this reload asks only for
            // rows with isfield=1 and keeps whatever schema the business layer returns.
            DataTable dt = new Allerex.SMS.BLL.sys_field().GetList("tableid=" + ((int)tablename).ToString("D") + "  and isfield=1");
            if (dt == null)
                return;
            FiledDictionary.Add(tablename, dt);
        }

        private static Dictionary<FiledTable, DataTable> FiledDictionary = null;
    }
}
