/*
 * Fetches order statistics for charts. Every method wraps one caller-built filter string in a
 * single @strWhere parameter, runs a different stored procedure through
 * SQLHelper.RunProcedureTable, and returns the resulting DataTable unchanged. The methods share no
 * state and can be called in any order. How the filter is applied and which columns come back are
 * decided entirely by each procedure.
 */
using System.Data;
using System.Data.SqlClient;
using Allerex.Common.DBHelper;

namespace Allerex.SMS.DAL.Chart
{
    public class OrderChart
    {
        public System.Data.DataTable OrderStepData(string strWhere)
        {
            // The parameter is declared VarChar with size 200, so ADO.NET sends only the first 200
            // characters of a longer filter.
            SqlParameter[] parameters = {		
					new SqlParameter("@strWhere", SqlDbType.VarChar,200)
				};
            // With a null filter, Value is null and ADO.NET sends no value. The procedure then
            // uses its own default for @strWhere or rejects the call, because SQL NULL would need
            // DBNull.Value.
            parameters[0].Value = strWhere;

            return SQLHelper.RunProcedureTable("UP_Chart_OrderStep", parameters);
        }

        /// <summary>
        /// Same single-filter call as OrderStepData; only the procedure name differs.
        /// </summary>
        public System.Data.DataTable OrderStateData(string strWhere)
        {
            SqlParameter[] parameters = {		
					new SqlParameter("@strWhere", SqlDbType.VarChar,200)
				};
            parameters[0].Value = strWhere;

            return SQLHelper.RunProcedureTable("UP_Chart_OrderState", parameters);
        }

        public System.Data.DataTable OrderPayStateData(string strWhere)
        {
            SqlParameter[] parameters = {		
					new SqlParameter("@strWhere", SqlDbType.VarChar,200)
				};
            parameters[0].Value = strWhere;

            return SQLHelper.RunProcedureTable("UP_Chart_OrderPayState", parameters);
        }

        public System.Data.DataTable OrderGoodsStateData(string strWhere)
        {
            SqlParameter[] parameters = {		
					new SqlParameter("@strWhere", SqlDbType.VarChar,200)
				};
            parameters[0].Value = strWhere;

            return SQLHelper.RunProcedureTable("UP_Chart_OrderGoodsState", parameters);
        }

        /// <summary>
        /// Same pattern again: the filter text is forwarded untouched and the procedure shapes the
        /// result.
        /// </summary>
        public System.Data.DataTable OrderPayTypeData(string strWhere)
        {
            SqlParameter[] parameters = {		
					new SqlParameter("@strWhere", SqlDbType.VarChar,200)
				};
            parameters[0].Value = strWhere;

            return SQLHelper.RunProcedureTable("UP_Chart_OrderPayType", parameters);
        }

        public System.Data.DataTable OrderCheckStateData(string strWhere)
        {
            SqlParameter[] parameters = {		
					new SqlParameter("@strWhere", SqlDbType.VarChar,200)
				};
            parameters[0].Value = strWhere;

            return SQLHelper.RunProcedureTable("UP_Chart_OrderCheckState", parameters);
        }

        /// <summary>
        /// This method only forwards the filter, as the others do; any grouping of rows happens
        /// inside the procedure.
        /// </summary>
        public System.Data.DataTable OrderMonthCountData(string strWhere)
        {
            SqlParameter[] parameters = {		
					new SqlParameter("@strWhere", SqlDbType.VarChar,200)
				};
            parameters[0].Value = strWhere;

            return SQLHelper.RunProcedureTable("UP_Chart_OrderMonthCount", parameters);
        }

        public System.Data.DataTable OrderProfitData(string strWhere)
        {
            SqlParameter[] parameters = {		
					new SqlParameter("@strWhere", SqlDbType.VarChar,200)
				};
            parameters[0].Value = strWhere;

            return SQLHelper.RunProcedureTable("UP_Chart_OrderProfit", parameters);
        }

        public System.Data.DataTable OrderAccountData(string strWhere)
        {
            SqlParameter[] parameters = {		
					new SqlParameter("@strWhere", SqlDbType.VarChar,200)
				};
            parameters[0].Value = strWhere;

            // The table is returned as SQLHelper produced it and no columns are checked here, so
            // callers binding it to a chart depend on the procedure's result shape.
            return SQLHelper.RunProcedureTable("UP_Chart_OrderAccount", parameters);
        }

    }
}
