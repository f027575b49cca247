/*
 * Fetches complaint chart data as DataTables by calling three stored procedures, each given the
 * same single @strWhere text value that the caller supplies for the time range. Each method builds
 * its own parameter array and passes it with a procedure name to SQLHelper.RunProcedureTable. No
 * state is kept between calls, so the methods can be called in any order.
 */
using System.Data.SqlClient;
using Allerex.Common.DBHelper;
using System.Data;

namespace Allerex.SMS.DAL.Chart
{
    public class ComplainChart
    {

        /// <summary>
        /// 获取某时间段 抱怨统计图表数据
        /// </summary>
        /// <param name="strWhere">抱怨时间范围</param>
        public DataTable ComplainMonthCountData(string strWhere)
        {
            // The condition string travels as a VarChar parameter of size 200, and the stored
            // procedure decides how it filters the rows.
            SqlParameter[] parameters = {
					new SqlParameter("@strWhere", SqlDbType.VarChar,200)};
            parameters[0].Value = strWhere;
            return SQLHelper.RunProcedureTable("UP_Chart_ ComplainMonthCount", parameters);
        }

        /// <summary>
        /// 获取某一时间段 抱怨项目的 服务质量百分比
        /// </summary>
        /// <param name="strWhere">时间</param>
        public DataTable ComplainSatisfiedData(string strWhere)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@strWhere", SqlDbType.VarChar,200)};
            parameters[0].Value = strWhere;
            return SQLHelper.RunProcedureTable("UP_Chart_ComplainSatisfied", parameters);

        }

        /// <summary>
        /// 获取某一时间段 抱怨处理结果 百分比
        /// </summary>
        public DataTable ComplainResultData(string strWhere)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@strWhere", SqlDbType.VarChar,200)};
            parameters[0].Value = strWhere;
            return SQLHelper.RunProcedureTable("UP_Chart_ComplainResult", parameters);
        }
        

    }
}
