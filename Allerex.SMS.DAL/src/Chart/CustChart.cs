/*
 * Wraps customer-statistics stored procedures for charting. Each method builds a one-element
 * parameter array holding a caller-supplied filter string, runs one named procedure through
 * SQLHelper.RunProcedureTable and returns the DataTable it yields. The methods share no state and
 * can be called in any order or alone. They differ only in the procedure name and in the declared
 * filter size: 500 for the sort and source breakdowns, 200 for the rest.
 */
using System.Data;
using System.Data.SqlClient;
using Allerex.Common.DBHelper;
namespace Allerex.SMS.DAL.Chart
{
   /// <summary>
   /// Stateless; every method creates its own parameters, so one instance can serve any number of
   /// calls.
   /// </summary>
   public class CustChart
    {
        //‘¤»¯…æÕºªÔﬁı
        public DataTable CustStepData(string strWhere)
        {
            // The filter is sent as a single VarChar parameter named @strWhere; how it is applied
            // is decided inside UP_Chart_CustStep, not here.
            SqlParameter[] parameters =
					{
						new SqlParameter("@strWhere", SqlDbType.VarChar,200),
					};
            // The string is passed through unchanged, with no trimming or empty check.
            parameters[0].Value = strWhere;
            // Returns whatever table the procedure produces; an empty result comes back as the
            // helper's table, not as null from this method.
            return SQLHelper.RunProcedureTable("UP_Chart_CustStep", parameters);
        }
        /// <summary>
        /// ∞¥øÕªß¿‡–ÕÕ≥º∆
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataTable CustSortData(string strWhere)
        {
            // Declared with size 500, twice the 200 used by most other methods, so longer filter
            // strings fit here.
            SqlParameter[] parameters =
					{
						new SqlParameter("@strWhere", SqlDbType.VarChar,500),
					};
            parameters[0].Value = strWhere;
            return SQLHelper.RunProcedureTable("UP_Chart_CustSort", parameters);
        }
        /// <summary>
        /// ∞¥øÕªß¿¥‘¥Õ≥º∆
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataTable CustSourceData(string strWhere)
        {
            // Same 500-size filter as CustSortData; only the procedure name differs.
            SqlParameter[] parameters =
					{
						new SqlParameter("@strWhere", SqlDbType.VarChar,500),
					};
            parameters[0].Value = strWhere;
            return SQLHelper.RunProcedureTable("UP_Chart_CustSource", parameters);
        }
        /// <summary>
        /// ∞¥∆Û“µ–…÷µÕ≥º∆
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataTable CustComanpytypeData(string strWhere)
        {
            // Back to the 200-size filter; the method name is used exactly as it stands.
            SqlParameter[] parameters =
					{
						new SqlParameter("@strWhere", SqlDbType.VarChar,200),
					};
            parameters[0].Value = strWhere;
            return SQLHelper.RunProcedureTable("UP_Chart_CustComanpytype", parameters);
        }
        /// <summary>
        /// ∞¥Õ®–≈»ÀÕ≥º∆
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataTable CustPeoplesData(string strWhere)
        {
            SqlParameter[] parameters =
					{
						new SqlParameter("@strWhere", SqlDbType.VarChar,200),
					};
            parameters[0].Value = strWhere;
            return SQLHelper.RunProcedureTable("UP_Chart_CustPeoples", parameters);
        }
        /// <summary>
        /// ∞¥–≈ªØ ÷¥≥–“µ¿‡–ÕÕ≥º∆
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataTable CustBizData(string strWhere)
        {
            SqlParameter[] parameters =
					{
						new SqlParameter("@strWhere", SqlDbType.VarChar,200),
					};
            parameters[0].Value = strWhere;
            return SQLHelper.RunProcedureTable("UP_Chart_CustBiz", parameters);
        }
        /// <summary>
        /// ∞¥≥«––Õ≥º∆
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataTable CustCityData(string strWhere)
        {
            SqlParameter[] parameters =
					{
						new SqlParameter("@strWhere", SqlDbType.VarChar,200),
					};
            parameters[0].Value = strWhere;
            return SQLHelper.RunProcedureTable("UP_Chart_CustCity", parameters);
        }

        /// <summary>
        /// ∞¥ ° ÷–Õ≥º∆
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataTable CustProvinceData(string strWhere)
        {
            // Same one-parameter pattern, calling UP_Chart_CustProvince.
            SqlParameter[] parameters =
					{
						new SqlParameter("@strWhere", SqlDbType.VarChar,200),
					};
            parameters[0].Value = strWhere;
            return SQLHelper.RunProcedureTable("UP_Chart_CustProvince", parameters);
        }

        /// <summary>
        /// ∞¥ ° ÷–Õ≥º∆
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataTable CustMonthCountData(string strWhere)
        {
            // Shares its summary text with CustProvinceData but calls a different procedure,
            // UP_Chart_CustMonthCount.
            SqlParameter[] parameters =
					{
						new SqlParameter("@strWhere", SqlDbType.VarChar,200),
					};
            parameters[0].Value = strWhere;
            // The row layout of the returned table is set by the procedure, not by this method.
            return SQLHelper.RunProcedureTable("UP_Chart_CustMonthCount", parameters);
        }

    }
}
