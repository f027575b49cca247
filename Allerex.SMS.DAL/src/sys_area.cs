/*
 * Reads province and city reference data with ad-hoc selects: a query on sys_area, separate city
 * and province queries with an optional where clause, and a combined list of both for building a
 * tree.
 */
using System;
using System.Data;
using System.Text;
using Allerex.Common.DBHelper;

namespace Allerex.SMS.DAL
{
    /// <summary>
    /// 数据访问类:sys_area
    /// </summary>
    public class sys_area
    {
        public sys_area()
        { }

        /// <summary>
        /// 获得数据列表，把省、市加载到一起
        /// </summary>
        public DataSet GetAreaList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT *FROM sys_area ");
            // A whitespace-only strWhere is treated as empty, so all rows are returned.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return SQLHelper.Query(strSql.ToString());
        }
        /// <summary>
        /// 获得市的列表
        /// </summary>
        public DataTable GetCityList(string strWhere)
        {   
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" SELECT * FROM sys_city ");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            DataSet ds = SQLHelper.Query(strSql.ToString());
            // Returns null if SQLHelper.Query gave no DataSet; otherwise returns its first table.
            if (ds == null)
                return null;
            return ds.Tables[0];
        }
        /// <summary>
        /// 获得省的列表
        /// </summary>
        public DataTable GetProvinceList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT * FROM sys_province");
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            DataSet ds= SQLHelper.Query(strSql.ToString());
            if (ds == null)
                return null;
            return ds.Tables[0];
        }

        public DataTable GetProviceCity(string strWhere)
        {
            // Provinces get parentid '0' and cities take their provinceId, so both union into one
            // code, name and parent list that a caller can build a two-level tree from. strWhere
            // is not used.
            return SQLHelper.QueryTable("select code,[name],'0' as parentid from sys_province union select code,[name],provinceId as parent from sys_city");
        }
    }
}
