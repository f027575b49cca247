/*
 * Runs the sales-funnel, opportunity and monthly deal chart queries. Each method wraps the
 * caller's filter text in a single @strWhere parameter and returns the DataTable that a stored
 * procedure produces, so all filtering and aggregation happen on the server. The methods share no
 * state and can be called in any order.
 */
using System.Data;
using System.Data.SqlClient;
using Allerex.Common.DBHelper;

namespace Allerex.SMS.DAL.Chart
{
    /// <summary>
    /// 数据访问类:IntercustChart
    /// </summary>
    public class IntercustChart
    {
        #region 销售漏斗
        /// <summary>
        /// 销售步骤统计
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataTable IntercustStepData(string strWhere)
        {
            // Each method builds a new one-element parameter array. The filter is sent as VarChar
            // with a declared size of 200, and the stored procedure decides how that text is
            // applied.
            SqlParameter[] parameters = {                    
					new SqlParameter("@strWhere", SqlDbType.VarChar,200)};
            parameters[0].Value = strWhere;
            // The procedure name is the only thing that changes between the methods here. The
            // columns of the returned table are whatever UP_Chart_IntercustStep produces.
            return SQLHelper.RunProcedureTable("UP_Chart_IntercustStep", parameters); 
        }

        /// <summary>
        /// 销售步骤状态统计
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataTable IntercustStepStateData(string strWhere)
        {
            SqlParameter[] parameters = {                    
					new SqlParameter("@strWhere", SqlDbType.VarChar,200)};
            parameters[0].Value = strWhere;
            // This uses the same filter but calls the step-state procedure, so callers get a
            // separate table instead of extra columns on the step table.
            return SQLHelper.RunProcedureTable("UP_Chart_IntercustStepState", parameters); 
        }
        /// <summary>
        /// 输单原因分析
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataTable IntercustReason(string strWhere)
        {
            SqlParameter[] parameters = {                    
					new SqlParameter("@strWhere", SqlDbType.VarChar,200)};
            parameters[0].Value = strWhere;
            // The reasons are counted inside the procedure from the same filter text. This method
            // does no grouping of its own.
            return SQLHelper.RunProcedureTable("UP_Chart_IntercustReason", parameters); 
        }
        #endregion
        #region 销售机会
        /// <summary>
        /// 各类机会统计
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataTable IntercustRate(string strWhere)
        {
            SqlParameter[] parameters = {                    
					new SqlParameter("@strWhere", SqlDbType.VarChar,200)};
            parameters[0].Value = strWhere;
            return SQLHelper.RunProcedureTable("UP_Chart_IntercustRate", parameters); 
        }

        /// <summary>
        /// 预测销售额
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataTable IntercustForecastsum(string strWhere)
        {
            SqlParameter[] parameters = {                    
					new SqlParameter("@strWhere", SqlDbType.VarChar,200)};
            parameters[0].Value = strWhere;
            // The procedure computes the forecast totals, and no summing happens in this class.
            return SQLHelper.RunProcedureTable("UP_Chart_IntercustForecastsum", parameters); 
        }
        #endregion

        #region 商机统计

        /// <summary>
        /// 销售机会成交统计(按月统计)
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataTable InterCustMonthCount(string strWhere)
        {
            SqlParameter[] parameters = {                    
					new SqlParameter("@strWhere", SqlDbType.VarChar,200)};
            parameters[0].Value = strWhere;
            // The procedure does the grouping by month. No date parameter exists, so any period
            // limit must be written into strWhere.
            return SQLHelper.RunProcedureTable("UP_Chart_InterCustMonthCount", parameters); 
        }

        #endregion
    }
}
