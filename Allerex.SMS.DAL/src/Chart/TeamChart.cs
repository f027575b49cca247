/*
 * Feeds the team report charts. Every method puts the caller's filter string into a single
 * @strWhere parameter and returns the table produced by one stored procedure; the procedure name
 * is the only thing that differs between methods. No instance state is used, so calls are
 * independent and may come in any order.
 */
using System.Data.SqlClient;
using Allerex.Common.DBHelper;
using Allerex.SMS.Model;
using System.Data;
using Allerex.Common;

namespace Allerex.SMS.DAL.Chart
{
    /// <summary>
    /// 团队统计报表
    /// </summary>
    public class TeamChart
    {
        #region 销售机会团队统计报表
        public DataTable TeamCustMonthCountData(string strWhere)
        {
            // The filter here is declared as VarChar 500, wider than the 200 used by ProjectChart.
            // The same filter text may therefore pass whole to a team procedure yet be cut at 200
            // characters in a project one.
            SqlParameter[] parameters = { new SqlParameter("@strWhere",SqlDbType.VarChar,500)};
            // Assigning C# null rather than DBNull.Value makes ADO.NET leave the parameter out of
            // the call. A null filter therefore only works if the procedure declares a default for
            // @strWhere.
            parameters[0].Value = strWhere;
            return SQLHelper.RunProcedureTable("UP_Chart_TeamCustMonthCount",parameters);
        }

        #endregion

        #region 销售机会转化金额报表
        public DataTable TeamInterCustMonthMoneyData(string strWhere)
        {
            SqlParameter[] parameters = { new SqlParameter("@strWhere", SqlDbType.VarChar, 500) };
            parameters[0].Value = strWhere;
            return SQLHelper.RunProcedureTable("UP_Chart_TeamInterCustMonthMoney", parameters);
        }

        
        #endregion

        #region 销售阶段数统计报表
        public DataTable TeamInterCustMonthCountData(string strWhere)
        {
            SqlParameter[] parameters = { new SqlParameter("@strWhere", SqlDbType.VarChar, 500) };
            parameters[0].Value = strWhere;
            return SQLHelper.RunProcedureTable("UP_Chart_TeamInterCustMonthCount", parameters);
        }

        #endregion

        #region 团队月销售金额统计报表
        /// <summary>
        /// The money, profit and count order reports below make the identical call. Another report
        /// of this kind needs only a copy of one method with a new procedure name, keeping the size
        /// 500 so the same filters fit.
        /// </summary>
        public DataTable TeamOrderMonthMoneyData(string strWhere)
        {
            SqlParameter[] parameters = { new SqlParameter("@strWhere", SqlDbType.VarChar, 500) };
            parameters[0].Value = strWhere;
            return SQLHelper.RunProcedureTable("UP_Chart_TeamOrderMonthMoney", parameters);
        }
        #endregion

        #region 团队月毛利统计报表
        public DataTable TeamOrderMonthProfitData(string strWhere)
        {
            SqlParameter[] parameters = { new SqlParameter("@strWhere", SqlDbType.VarChar, 500) };
            parameters[0].Value = strWhere;
            return SQLHelper.RunProcedureTable("UP_Chart_TeamOrderMonthProfit", parameters);
        }
        #endregion

        #region 团队月订单数统计报表
        public DataTable TeamOrderMonthCountData(string strWhere)
        {
            SqlParameter[] parameters = { new SqlParameter("@strWhere", SqlDbType.VarChar, 500) };
            parameters[0].Value = strWhere;
            return SQLHelper.RunProcedureTable("UP_Chart_TeamOrderMonthCount", parameters);
        }
        #endregion

        #region 团队项目预测汇总统计报表
        public DataTable TeamProjectForecastsumData(string strWhere)
        {
            SqlParameter[] parameters = { new SqlParameter("@strWhere", SqlDbType.VarChar, 500) };
            parameters[0].Value = strWhere;
            return SQLHelper.RunProcedureTable("UP_Chart_TeamProjectForecastsum", parameters);
        }
        #endregion

        #region 团队月项目统计报表
        public DataTable TeamProjectMonthCountData(string strWhere)
        {
            SqlParameter[] parameters = { new SqlParameter("@strWhere", SqlDbType.VarChar, 500) };
            parameters[0].Value = strWhere;
            return SQLHelper.RunProcedureTable("UP_Chart_TeamProjectMonthCount", parameters);
        }
        #endregion

        #region 团队月项目金额统计报表
        public DataTable TeamProjectMonthFactsumData(string strWhere)
        {
            SqlParameter[] parameters = { new SqlParameter("@strWhere", SqlDbType.VarChar, 500) };
            parameters[0].Value = strWhere;
            return SQLHelper.RunProcedureTable("UP_Chart_TeamProjectMonthFactsum", parameters);
        } 
        #endregion
        
    }
}
