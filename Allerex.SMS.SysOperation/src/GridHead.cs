/*
 * Reads per-grid column settings from Config/FTMS-Config.xml under the application startup folder
 * and caches them in a static dictionary keyed by GridTable. GetInstance must run first: it fills
 * the cache once, and until then the readers return null or fail. Reads filter the cached tables
 * with DataTable.Select on columnShow and fieldID and sort by orderbyid, which is why those
 * columns are retyped to Int32. Update replaces one grid's table from the file, and the other
 * readers then see the new rows.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;
using Allerex.SMS.Model;
using System.Xml;
using System.Data.SqlClient;
using System.Data.OleDb;
using Allerex.Common.Functions;

namespace Allerex.SMS.SysOperation
{
    /// <summary>
    /// Grid显示列
    /// </summary>
    public sealed class GridHead
    {
        /// <summary>
        /// 单例 字段列
        /// </summary>
        private static Dictionary<GridTable, DataTable> GirdDictionary = null;

        //单实例
        private static XmlDocument xmldoc = null;
        /// <summary>
        /// 创建唯一实例
        /// </summary>
        public static void GetInstance()
        {
            Int32 columnCount = -1;
            String[] columns = null;
            if (xmldoc == null)
            {
                xmldoc = new XmlDocument();
                // The path is built from Application.StartupPath, so the file must sit in a Config
                // folder beside the executable.
                xmldoc.Load(Application.StartupPath + "//Config//FTMS-Config.xml");
            }
            // Only a call that finds the cache empty builds it; every later call returns here.
            if (GirdDictionary != null)
            {
                return;
            }
            else
            {
                GirdDictionary = new Dictionary<GridTable, DataTable>();
                foreach (GridTable item in System.Enum.GetValues(typeof(GridTable)))
                {
                    // vw_aim gets no entry, so GetGridHeadSet and GetGridHeadSetNo throw
                    // KeyNotFoundException for it, while GetGridHeadTable and GetFieldModel return
                    // null.
                    if (!item.ToString().Equals("vw_aim"))
                    {
                        DataTable dt = XmlToData.GetXmlData(xmldoc, "DocumentElement/" + item.ToString()).Tables[0];
                        // columnCount and the columns array are taken from the first grid's
                        // section and reused for every later one. Values are copied by position,
                        // so all sections need the same columns in the same order.
                        if (columnCount.Equals(-1))
                        {
                            columnCount = dt.Columns.Count;
                        }
                        if (columns == null)
                        {
                            columns = new String[columnCount];
                        }
                        DataTable Table = new DataTable(item.ToString());
                        if (string.IsNullOrEmpty(columns[0]))
                        {
                            for (int i = 0; i < columnCount; i++) { columns[i] = dt.Columns[i].ColumnName; }
                        }
                        foreach (string name in columns)
                        {
                            // fieldID and orderbyid are forced to Int32 so that filters such as
                            // fieldID=5 and the orderbyid sort compare numbers, putting 2 before
                            // 10.
                            if (name.Equals("fieldID"))
                                Table.Columns.Add(name, System.Type.GetType("System.Int32"));
                            else if (name.Equals("orderbyid"))
                                Table.Columns.Add(name, System.Type.GetType("System.Int32"));
                            else
                                Table.Columns.Add(name, dt.Columns[name].DataType);
                        }
                        // Rows are copied in ascending orderbyid order as the source table
                        // compares them. Each value goes by position into the typed table, which
                        // converts it to the column's type, so a fieldID or orderbyid that is not
                        // an integer fails here.
                        DataRow[] rows = dt.Select("", "orderbyid asc");
                        for (int i = 0; i < rows.Length; i++)
                        {
                            DataRow row = Table.NewRow();
                            for (int j = 0; j < columnCount; j++)
                            {
                                row[j] = rows[i][j];
                            }
                            Table.Rows.Add(row);
                        }
                        GirdDictionary.Add(item, Table);
                    }
                }
            }
            // The document is dropped once the cache is built; only the DataTables are kept.
            xmldoc = null;
        }

        /// <summary>
        /// 获取字段列表
        /// </summary>
        /// <param name="tablename">表名称，</param>
        /// <returns></returns>
        public static DataRow[] GetGridHeadSet(GridTable tablename)
        {
            // Returns null until GetInstance has built the cache; a key with no entry throws from
            // the indexer.
            if (GirdDictionary == null) return null;
            // Only rows with columnShow equal to 1, in ascending orderbyid.
            return GirdDictionary[tablename].Select("columnShow=1", "orderbyid asc");

        }

        /// <summary>
        /// 获取其它不显示字段列表
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public static DataRow[] GetGridHeadSetNo(GridTable tablename)
        {
            // GetInstance must have run first, since the dictionary is used here without a null
            // check; rows come back in table order.
            return GirdDictionary[tablename].Select("columnShow=0");

        }

        /// <summary>
        /// 获取整个历表
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public static DataTable GetGridHeadTable(GridTable tablename)
        {
            if (GirdDictionary == null) return null;
            // Returns the cached table itself, so changes made by the caller are seen by every
            // later reader.
            if (GirdDictionary.ContainsKey(tablename))
                return GirdDictionary[tablename];
            else
                return null;

        }
        /// <summary>
        /// 获取选择字段 通讯录列
        /// </summary>
        /// <param name="tablename"></param>
        /// <returns>以“，”组合成字符串返回</returns>
        public static string GetSelectHeadList(GridTable tablename)
        {
            string HeadList = string.Empty;
            // Relies on GetInstance having run: if GetGridHeadSet returns null, dr.Length throws.
            DataRow[] dr = GetGridHeadSet(tablename);
            for (int i = 0; i < dr.Length; i++)
            {
                HeadList += dr[i]["columnname"] + ",";
            }
            char[] cr = { ',' };
            // Each name is followed by a comma and the last comma is trimmed, so mobile and name
            // give "mobile,name"; with no rows the result is an empty string.
            return HeadList.TrimEnd(cr);
        }



        /// <summary>
        /// 通过字段获取model
        /// </summary>
        /// <param name="tablename">表</param>
        /// <param name="fieldid">字段</param>
        /// <returns></returns>
        public static SMS.Model.sys_field GetFieldModel(GridTable tablename, int fieldid)
        {
            if (GirdDictionary == null) return null;

            if (GirdDictionary.ContainsKey(tablename))
            {
                DataTable dt = GirdDictionary[tablename];
                // fieldID is Int32, so only an exact numeric match is found; the first matching
                // row is used.
                string rowFilter = "fieldID=" + fieldid;
                DataRow[] dr = dt.Select(rowFilter);
                if (dr.Length == 0)
                    return null;
                else
                {
                    Model.sys_field model = new Allerex.SMS.Model.sys_field();
                    model.columnName = dr[0]["columnName"].ToString();
                    model.columnShow = Convert.ToInt32(dr[0]["columnShow"].ToString());
                    model.columnText = dr[0]["columnText"].ToString();
                    // columnType is stored as text naming a FieldType member and is parsed
                    // ignoring case; a name that is not a member throws.
                    model.columnType = (int)Enum.Parse(typeof(FieldType), dr[0]["columnType"].ToString(), true);
                    model.columnWidth = Convert.ToInt32(dr[0]["columnWidth"].ToString());
                    model.fieldID = fieldid;
                    model.isfield = Convert.ToBoolean(dr[0]["isfield"]);
                    model.orderbyid = Convert.ToInt32(dr[0]["orderbyid"].ToString());
                    model.valueType = Convert.ToInt32(dr[0]["valueType"].ToString());
                    model.remark = dr[0]["remark"].ToString();
                    // ToString("D") gives the enum's underlying number as text, so a GridTable
                    // member with value 3 becomes tableid 3.
                    model.tableid = int.Parse(tablename.ToString("D"));
                    model.tablename = dr[0]["tablename"].ToString();

                    return model;
                }
            }
            else
                return null;
        }
        /// <summary>
        /// 通过字段获取model
        /// </summary>
        /// <param name="tablename">表</param>
        /// <param name="fieldid">字段</param>
        /// <returns></returns>
        public static SMS.Model.sys_field GetFieldModel(GridTable tablename, string fieldid)
        {
            if (GirdDictionary == null) return null;

            if (GirdDictionary.ContainsKey(tablename))
            {
                DataTable dt = GirdDictionary[tablename];
                // fieldid is placed in the filter unquoted, so it must be an integer in text form,
                // such as "12".
                string rowFilter = "fieldID=" + fieldid;
                DataRow[] dr = dt.Select(rowFilter);
                if (dr.Length == 0)
                    return null;
                else
                {
                    Model.sys_field model = new Allerex.SMS.Model.sys_field();
                    model.columnName = dr[0]["columnName"].ToString();
                    model.columnShow = Convert.ToInt32(dr[0]["columnShow"].ToString());
                    model.columnText = dr[0]["columnText"].ToString();
                    model.columnType = (int)Enum.Parse(typeof(FieldType), dr[0]["columnType"].ToString(), true);
                    model.columnWidth = Convert.ToInt32(dr[0]["columnWidth"].ToString());
                    // Unlike the int overload, fieldID is read back from the matched row, and
                    // valueType is left unset.
                    model.fieldID = Convert.ToInt32(dr[0]["fieldid"].ToString());
                    model.isfield = Convert.ToBoolean(dr[0]["isfield"]);
                    model.orderbyid = Convert.ToInt32(dr[0]["orderbyid"].ToString());
                    model.remark = dr[0]["remark"].ToString();
                    model.tableid = int.Parse(tablename.ToString("D"));
                    model.tablename = dr[0]["tablename"].ToString();

                    return model;
                }
            }
            else
                return null;
        }

        /// <summary>
        /// 修改表
        /// </summary>
        /// <param name="tablename">表枚举</param>
        public static void Update(GridTable tablename)
        {
            Int32 columnCount = -1;
            String[] columns = null;
            // Requires GetInstance to have built the cache. The entry is removed first so that the
            // Add at the end does not throw on a duplicate key.
            GirdDictionary.Remove(tablename);
            // Reads straight from the file path instead of a held document, because GetInstance
            // releases the document after building.
            DataTable dt = XmlToData.GetXmlData(Application.StartupPath + "//Config//FTMS-Config.xml", "DocumentElement/" + tablename.ToString()).Tables[0];
            if (columnCount.Equals(-1))
            {
                columnCount = dt.Columns.Count;
            }
            if (columns == null)
            {
                columns = new String[columnCount];
            }
            DataTable Table = new DataTable(tablename.ToString());
            if (string.IsNullOrEmpty(columns[0]))
            {
                for (int i = 0; i < columnCount; i++) { columns[i] = dt.Columns[i].ColumnName; }
            }
            // The same Int32 retyping as in GetInstance keeps filters and sorts numeric after an
            // update.
            foreach (string name in columns)
            {
                if (name.Equals("fieldID"))
                    Table.Columns.Add(name, System.Type.GetType("System.Int32"));
                else if (name.Equals("orderbyid"))
                    Table.Columns.Add(name, System.Type.GetType("System.Int32"));
                else
                    Table.Columns.Add(name, dt.Columns[name].DataType);
            }
            // No sort is applied, so the rebuilt table keeps the file's row order; GetGridHeadSet
            // still sorts, while GetGridHeadSetNo and GetGridHeadTable return rows in file order.
            DataRow[] rows = dt.Select();
            for (int i = 0; i < rows.Length; i++)
            {
                DataRow row = Table.NewRow();
                for (int j = 0; j < columnCount; j++)
                {
                    row[j] = rows[i][j];
                }
                Table.Rows.Add(row);
            }
            GirdDictionary.Add(tablename, Table);
        }

        /// <summary>
        /// 查询短信表字段，并转换成DataTable
        /// </summary>
        /// <returns>短信c常用查询字段组成的List<a_DBField>集合</returns>
        /// <remarks>
        /// 特别说明：由于数据界面站时，需要显示GridHead表配置好的的字段名称
        /// 故此方法由GridHelper类改为GridHead类实现
        /// </remarks>
        public static List<a_DbField> CloumnDT(GridTable _showtable)
        {
            //从GridHead中获取todaySms列
            DataRow[] columnsList = GetGridHeadSet(_showtable);
            //超始容量就分配,不用自动增删,提高内存命中率,
            List<a_DbField> dba = new List<a_DbField>(columnsList.Length);
            // Each row becomes one a_DbField that pairs its columnText with its columnName, in
            // orderbyid order. GetInstance must have run, because columnsList.Length is read
            // without a null check.
            for (Int32 i = 0; i < columnsList.Length; i++)
            {
                //只要开放列
                if (columnsList[i]["columnShow"].ToString().Equals("1"))
                {
                    a_DbField dbf = new a_DbField();  //创建对象，每条数据都要放在不同的对象里						
                    dbf._FieldChina = columnsList[i]["columnText"].ToString();       //“目的字段名”赋值给FieldChina列，如：号码列
                    dbf._FieldName = columnsList[i]["columnName"].ToString();        //“源字段名”赋值给FieldName列，如：mobile列
                    dba.Add(dbf);                                       //保存到list中
                }
            }
            return dba;//todaySMS所在表的对应gridhead字段
        }


    }
}
