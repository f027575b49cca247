/*
 * Builds a two-column Text/Value DataTable of comparison operators for a field, choosing the list
 * by field type. A positive columnType short-circuits to a single equality row. Numeric types get
 * six relational operators, string-like types get equality and like, and any other type yields
 * null. Each entry is a Text/Value pair joined by '/' and split into the two columns.
 */
using System;
using System.Data;

namespace Allerex.SMS.SysOperation
{
    public class CompareFieldType
    {
        public DataTable CompareTable(field _field, int columnType)
        {
            DataTable dt = new DataTable();
            if (!dt.Columns.Contains("Text")) { dt.Columns.Add("Text", System.Type.GetType("System.String")); }
            if (!dt.Columns.Contains("Value")) { dt.Columns.Add("Value", System.Type.GetType("System.String")); }
            // Any columnType above zero wins over the field type: the table holds only the "="
            // row, whatever _field is.
            if (columnType > 0)
            {
                DataRow row;
                row = dt.NewRow();
                row[0] = "等于";
                row[1] = "=";
                dt.Rows.InsertAt(row, 0);
                return dt;
            }
            switch (_field)
            {
                case field.bigint:
                case field.tinyint:
                case field.bit:
                case field.Float:
                case field.Int:
                case field.money:
                case field.Decimal:
                case field.numeric:
                case field.smallmoney:
                case field.percent:         //数值类型
                    {
                        String[] field ={ "等于/=", "大于/>", "大于等于/>=", "小于/<", "小于等于/<=", "不等于/<>" };
                        int i = 0;
                        foreach (String real in field)
                        {
                            DataRow row = dt.NewRow();
                            // Text is the part before '/' and Value is the part after it, so the
                            // entry ending in "/>=" gives Value ">=".
                            row[0] = real.Split('/')[0];
                            row[1] = real.Split('/')[1];
                            // i always equals the current row count, so InsertAt appends and the
                            // rows keep the array's order.
                            dt.Rows.InsertAt(row, i);
                            i++;
                        }
                        return dt;
                    }
                case field.varchar:
                case field.sysname:
                case field.ntext:
                case field.nchar:       //字符类型
                case field.text:
                case field.varbinary:
                    {
                        String[] field =
        {
            "等于/=","相似于/like"
        };
                        int i = 0;
                        foreach (String real in field)
                        {
                            DataRow row = dt.NewRow();
                            row[0] = real.Split('/')[0];
                            row[1] = real.Split('/')[1];
                            dt.Rows.InsertAt(row, i);
                            i++;
                        }
                        return dt;
                    }
                // Callers must handle a null table for any field type not listed in the cases
                // above.
                default:
                    {
                        return null;
                    }
            }
        }
    }
}
