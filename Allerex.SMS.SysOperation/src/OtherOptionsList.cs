/*
 * Caches several option lists in a static dictionary keyed by OtherOptionsField. GetInstance
 * builds it once: rows of dt are split by their type column, 0, 1 and 2, into the tables of the
 * first three enum values. It stores dt1 as sys_biz, and the province list comes from
 * BLL.sys_area. GetListByTableName and OptionDt read entries, GetValue maps a display name to its
 * numeric code, and Update reloads a single entry from the BLL layer.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Allerex.SMS.Model;
using Allerex.SMS.BLL;

namespace Allerex.SMS.SysOperation
{
    /// <summary>
	/// 其它字段选项类
	/// </summary>
    public class OtherOptionsList
    {
        /// <summary>
        /// 单例“其它”的字典集，Key为各个枚举类型的Tostring，Value为DataTable，每个属性对应一个DataTable,并返回
        /// </summary>
        private static Dictionary<OtherOptionsField, DataTable> OtherOptionDic = null;

        /// <summary>
        /// 创建“其它”列表对象
        /// </summary>
        /// <param name="dt1"> 返回的数据表，</param>
        public static void GetInstance(DataTable dt, DataTable dt1)
        {
            // Once built, the cache is kept, and dt and dt1 are ignored on later calls.
            if (OtherOptionDic != null)
            {
                return;
            }
            else
            {
                OtherOptionDic = new Dictionary<OtherOptionsField, DataTable>();

                #region 抽象行业
                // The column-name array is filled from dt on the first pass and reused for all
                // three tables, which share dt's schema.
                String[] columns = new String[dt.Columns.Count];
                //第一步将字段 1=====抽象语句存至数据集
                //第二步将字段 2=====回访
                //第三步将字段 3=====批次
                for (int index = 0; index < 3; index++)
                {
                    // The loop index doubles as the enum value, so type 0 rows go to
                    // (OtherOptionsField)0, and likewise for 1 and 2.
                    DataTable Table = new DataTable(((OtherOptionsField)index).ToString());
                    if (string.IsNullOrEmpty(columns[0]))
                    {
                        for (int i = 0; i < dt.Columns.Count; i++) { columns[i] = dt.Columns[i].ColumnName; }
                    }
                    foreach (string name in columns)
                    {
                        Table.Columns.Add(name, dt.Columns[name].DataType);

                    }
                    // type is compared as text, so index 1 becomes [type]='1'; a type with no rows
                    // still gets an empty table.
                    DataRow[] rows = dt.Select("[type]='" + index + "'");
                    for (int i = 0; i < rows.Length; i++)
                    {
                        DataRow row = Table.NewRow();
                        for (int j = 0; j < dt.Columns.Count; j++)
                        {
                            row[j] = rows[i][j];
                        }
                        Table.Rows.Add(row);
                    }
                    OtherOptionDic.Add((OtherOptionsField)index, Table);
                }
                #endregion



                #region 行业
                // dt1 itself is stored, not a copy, and its TableName is changed on the caller's
                // table.
                dt1.TableName = OtherOptionsField.sys_biz.ToString();
                OtherOptionDic.Add(OtherOptionsField.sys_biz, dt1);
                #endregion

                #region 省市
                // dt is reused to hold the province list; GetProviceCity is called with an empty
                // string.
                dt = new BLL.sys_area().GetProviceCity(string.Empty);
                dt.TableName = OtherOptionsField.sys_province.ToString();
                OtherOptionDic.Add(OtherOptionsField.sys_province, dt);
                #endregion
            }
        }

        /// <summary>
        /// 获取其它选项
        /// </summary>
        /// <param name="option">其它选项枚举</param>
        /// <returns></returns>
        public static DataTable GetListByTableName(OtherOptionsField option)
        {
            if (null == OtherOptionDic) return null;
            // Returns null before GetInstance has run. An option with no entry throws
            // KeyNotFoundException, whereas OptionDt returns null.
            return OtherOptionDic[option];

        }

        /// <summary>
        /// 根据名称返回选项对应的值
        /// </summary>
        /// <returns>找到时返回对应的值，否则返回-1</returns>
        public static int GetValue(OtherOptionsField option, string content)
        {
            DataRow[] rows = null;
            // Each case picks the column holding the name and the column holding the value; the
            // first match wins, and -1 means not found. For example, sys_biz searches bizName and
            // returns bizID, while the default case returns sortid.
            switch (option)
            {
                case OtherOptionsField.sys_area:
                    {
                        rows = GetListByTableName(option).Select("name='" + content + "'");
                        int count = rows.Length;
                        if (count.Equals(0)) return -1;
                        // The code is read with int.Parse, so a code that is not an integer throws
                        // instead of returning -1.
                        return int.Parse(rows[0]["code"].ToString());

                    }
                case OtherOptionsField.sys_biz:
                    {
                        rows = GetListByTableName(option).Select("bizName='" + content + "'");
                        int count = rows.Length;
                        if (count.Equals(0)) return -1;
                        return int.Parse(rows[0]["bizID"].ToString());
                    }
                case OtherOptionsField.sys_city:
                    {
                        rows = GetListByTableName(option).Select("name='" + content + "'");
                        int count = rows.Length;
                        if (count.Equals(0)) return -1;
                        return int.Parse(rows[0]["code"].ToString());
                    }
                case OtherOptionsField.sys_province:
                    {
                        rows = GetListByTableName(option).Select("name='" + content + "'");
                        int count = rows.Length;
                        if (count.Equals(0)) return -1;
                        return int.Parse(rows[0]["code"].ToString());
                    }
                default:
                    {
                        rows = GetListByTableName(option).Select("[name]='" + content + "'");
                        int count = rows.Length;
                        if (count.Equals(0)) return -1;

                        return int.Parse(rows[0]["sortid"].ToString());

                    }
            }
        }

        /// <summary>
        /// 根据”其它选项枚举"更新数据
        /// </summary>
        /// <param name="FiledTable">“其它枚举选项”</param>
        public static void Update(OtherOptionsField FiledTable)
        {
            if (OtherOptionDic == null)
                return;
            // Nothing happens before GetInstance; otherwise the old entry is removed first so that
            // the Add below cannot hit a duplicate key. For values outside the five cases, the
            // entry is removed and not reloaded.
            OtherOptionDic.Remove(FiledTable);
            DataTable dt = null;
            #region
            switch (FiledTable)
            {
                case OtherOptionsField.sys_biz:
                    dt = new BLL.sys_biz().GetAllList().Tables[0];
                    dt.TableName = OtherOptionsField.sys_biz.ToString();
                    OtherOptionDic.Add(OtherOptionsField.sys_biz, dt);
                    break;
                case OtherOptionsField.sys_sort:
                    // sys_sort, sys_note and sys_note1 reload rows filtered on type 0, 1 and 2
                    // respectively, and each table is renamed to match its key.
                    dt = new BLL.sys_sort().GetList("[type]=0").Tables[0];
                    dt.TableName = OtherOptionsField.sys_sort.ToString();
                    OtherOptionDic.Add(OtherOptionsField.sys_sort, dt);
                    break;
                case OtherOptionsField.sys_note:
                    dt = new BLL.sys_sort().GetList("[type]=1").Tables[0];
                    dt.TableName = OtherOptionsField.sys_note.ToString();
                    OtherOptionDic.Add(OtherOptionsField.sys_note, dt);
                    break;
                case OtherOptionsField.sys_note1:
                    dt = new BLL.sys_sort().GetList("[type]=2").Tables[0];
                    dt.TableName = OtherOptionsField.sys_note1.ToString();
                    OtherOptionDic.Add(OtherOptionsField.sys_note1, dt);
                    break;
                case OtherOptionsField.sys_province:
                    dt = new BLL.sys_area().GetProviceCity(string.Empty);
                    dt.TableName = OtherOptionsField.sys_province.ToString();
                    OtherOptionDic.Add(OtherOptionsField.sys_province, dt);
                    break;
            }
            #endregion
        }
        /// <summary>
        /// 根据"其它枚举选项"获取结果集返回
        /// </summary>
        /// <param name="FiledTable">“其它枚举选项”</param>
        /// <returns>数据集</returns>
        public static DataTable OptionDt(OtherOptionsField FiledTable)
        {
            // Returns null for a missing entry, but it still requires GetInstance to have built
            // the dictionary.
            if (OtherOptionDic.ContainsKey(FiledTable))
                return OtherOptionDic[FiledTable];
            else
                return null;
        }



    }
}
