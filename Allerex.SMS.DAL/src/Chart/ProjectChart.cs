/*
 * Serves the project report charts. Each method hands a caller-built filter string to one stored
 * procedure as its only parameter and returns the table that procedure produces, so all grouping,
 * summing and counting happen in the database. The methods keep no state and share nothing, so
 * they can be called in any order on one instance.
 */
using System.Data.SqlClient;
using Allerex.Common.DBHelper;
using Allerex.SMS.Model;
using System.Data;
using Allerex.Common;

namespace Allerex.SMS.DAL.Chart
{
    /// <summary>
    /// 项目统计报表
    /// </summary>
    public class ProjectChart
    {
        #region 按项目销售阶段统计
        public DataTable ProjectSortData(string strWhere)
        {
            // The parameter is VarChar of size 200. ADO.NET cuts a longer string value to that
            // size, so a filter longer than 200 characters reaches the procedure truncated. Every
            // method in this class uses the same size.
            SqlParameter[] parameters ={new SqlParameter("@strWhere", SqlDbType.VarChar, 200)};
            parameters[0].Value = strWhere;
            return SQLHelper.RunProcedureTable("UP_Chart_ProjectSort", parameters);

        } 
        #endregion

        #region 审核状态统计
        public DataTable ProjectCheckStateData(string strWhere)
        {
            SqlParameter[] parameters = { new SqlParameter("@strWhere", SqlDbType.VarChar, 200) };
            parameters[0].Value = strWhere;
            return SQLHelper.RunProcedureTable("UP_Chart_ProjectCheckState", parameters);

        } 
        #endregion

        #region 项目成效统计表
        public DataTable ProjectResultData(string strWhere)
        {
            SqlParameter[] parameters ={ new SqlParameter("@strWhere", SqlDbType.VarChar, 200) };
            parameters[0].Value = strWhere;
            return SQLHelper.RunProcedureTable("UP_Chart_ProjectResult", parameters);
        }
        #endregion

        #region 项目预测统计表
        public DataTable ProjectForecastsumData(string strWhere)
        {
            SqlParameter[] parameters ={ new SqlParameter("@strWhere", SqlDbType.VarChar, 200) };
            parameters[0].Value = strWhere;
            return SQLHelper.RunProcedureTable("UP_Chart_ProjectForecastsum", parameters);
        }
        #endregion

        #region 项目月统计表(根据项目实施日期进行统计)
        /// <summary>
        /// This method has the same shape as ProjectMonthCountData and differs only in the
        /// procedure it calls. Which date column each one groups by is decided inside its
        /// procedure.
        /// </summary>
        public DataTable ProjectMonthFactsumData(string strWhere)
        {
            SqlParameter[] parameters ={ new SqlParameter("@strWhere", SqlDbType.VarChar, 200) };
            parameters[0].Value = strWhere;
            return SQLHelper.RunProcedureTable("UP_Chart_ProjectMonthFactsum", parameters);
        }
        #endregion

        #region 项目月统计表(根据项目创建日期进行统计)
        public DataTable ProjectMonthCountData(string strWhere)
        {
            SqlParameter[] parameters ={ new SqlParameter("@strWhere", SqlDbType.VarChar, 200) };
            parameters[0].Value = strWhere;
            return SQLHelper.RunProcedureTable("UP_Chart_ProjectMonthCount", parameters);
        } 
        #endregion


        
    }
}
