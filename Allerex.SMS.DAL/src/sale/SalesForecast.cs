/*
 * Sales forecasts are read from stored procedures over a date range for one user or a group of
 * users. The single-user methods send begintime, endtime and an int userid, mark four parameters
 * as Output, run the procedure through SQLHelper.RunQuery, and copy the outputs back into the
 * caller's ref variables. The team methods that take userid as text instead return the procedure's
 * result set as a DataTable from RunProcedureTable. Each call builds its own parameter array, so
 * no state is shared between methods.
 */
using System;
using System.Data;
using Allerex.Common.DBHelper;
using System.Data.SqlClient;
namespace Allerex.SMS.DAL.sale
{
    /// <summary>
    /// 风险预测
    /// </summary>
    public class SalesForecast
    {
        /// <summary>
        /// 普通流转预测
        /// </summary>
        /// <param name="begintime"></param>
        /// <param name="endtime"></param>
        /// <param name="userid"></param>
        /// <param name="salemoney"></param>
        /// <param name="custsum"></param>
        /// <param name="avgrate"></param>
        /// <param name="avgmoney"></param>
        public void GetEasySaleForecast(DateTime begintime, DateTime endtime, int userid, ref decimal salemoney, ref int custsum, ref decimal avgrate, ref decimal avgmoney)
        {
            // Indexes 0 to 2 are inputs and 3 to 6 are outputs. @avgrate is built with precision 3
            // and scale 2, so it holds values from -9.99 to 9.99, for example 0.456 arrives as
            // 0.46.
            SqlParameter[] arrParams ={
                                        new SqlParameter("@begintime", SqlDbType.DateTime),
                                        new SqlParameter("@endtime", SqlDbType.DateTime),
                                        new SqlParameter("@userid", SqlDbType.Int),
                                        new SqlParameter("@salemoney",SqlDbType.Money),
                                        new SqlParameter("@custsum",SqlDbType.Int,4), 
                                        new SqlParameter("@avgrate", SqlDbType.Decimal, 3, ParameterDirection.Output, false, 3, 2, "", DataRowVersion.Default, null), 
                                        new SqlParameter("@avgmoney",SqlDbType.Money)  
                                        };
            arrParams[0].Value = begintime;
            arrParams[1].Value = endtime;
            arrParams[2].Value = userid;
            // Outputs are read from the array only after RunQuery returns, so these Direction
            // settings must be in place before the call.
            arrParams[3].Direction = ParameterDirection.Output;
            arrParams[4].Direction = ParameterDirection.Output;
            // Index 5 was already declared Output by its constructor, so setting it again leaves
            // it unchanged.
            arrParams[5].Direction = ParameterDirection.Output;
            arrParams[6].Direction = ParameterDirection.Output;
            SQLHelper.RunQuery("UP_forecast_easyflow", arrParams);
            // Convert.ToDecimal and Convert.ToInt32 throw InvalidCastException on DBNull, so a
            // procedure that leaves any output NULL ends the call here, with the ref variables
            // only partly updated.
            salemoney = Convert.ToDecimal(arrParams[3].Value);
            custsum = Convert.ToInt32(arrParams[4].Value);
            avgrate = Convert.ToDecimal(arrParams[5].Value);
            avgmoney = Convert.ToDecimal(arrParams[6].Value);
        }

        /// <summary>
        /// 团队客户预测
        /// </summary>
        /// <param name="begintime"></param>
        /// <param name="endtime"></param>
        /// <param name="userid"></param>
        public DataTable GetTeamEasySaleForecast(DateTime begintime, DateTime endtime, string userid)
        {
            // Here userid is text of up to 500 characters instead of an int, and no output
            // parameters are declared.
            SqlParameter[] arrParams ={
                                         new SqlParameter("@begintime", SqlDbType.DateTime),
                                        new SqlParameter("@endtime", SqlDbType.DateTime),
                                        new SqlParameter("@userid", SqlDbType.VarChar,500)
                                        };
            arrParams[0].Value = begintime;
            arrParams[1].Value = endtime;
            arrParams[2].Value = userid;

            // The whole result of UP_Teamforecast_easyflow is returned as a DataTable, so the
            // caller reads its columns.
            return SQLHelper.RunProcedureTable("UP_Teamforecast_easyflow", arrParams);
        }
        /// <summary>
        /// Uses the same parameter layout and ref outputs as GetEasySaleForecast with an int
        /// userid, but runs UP_Teamforecast_easyflow2.
        /// </summary>
        public void GetTeamEasySaleForecast2(DateTime begintime, DateTime endtime, int userid, ref decimal salemoney, ref int custsum, ref decimal avgrate, ref decimal avgmoney)
        {
            SqlParameter[] arrParams ={
                                        new SqlParameter("@begintime", SqlDbType.DateTime),
                                        new SqlParameter("@endtime", SqlDbType.DateTime),
                                        new SqlParameter("@userid", SqlDbType.Int),
                                        new SqlParameter("@salemoney",SqlDbType.Money),
                                        new SqlParameter("@custsum",SqlDbType.Int,4), 
                                        new SqlParameter("@avgrate", SqlDbType.Decimal, 3, ParameterDirection.Output, false, 3, 2, "", DataRowVersion.Default, null), 
                                        new SqlParameter("@avgmoney",SqlDbType.Money)  
                                        };
            arrParams[0].Value = begintime;
            arrParams[1].Value = endtime;
            arrParams[2].Value = userid;
            arrParams[3].Direction = ParameterDirection.Output;
            arrParams[4].Direction = ParameterDirection.Output;
            arrParams[5].Direction = ParameterDirection.Output;
            arrParams[6].Direction = ParameterDirection.Output;
            // The four outputs below are read in the same order as in GetEasySaleForecast, so the
            // ref variables fill the same way.
            SQLHelper.RunQuery("UP_Teamforecast_easyflow2", arrParams);
            salemoney = Convert.ToDecimal(arrParams[3].Value);
            custsum = Convert.ToInt32(arrParams[4].Value);
            avgrate = Convert.ToDecimal(arrParams[5].Value);
            avgmoney = Convert.ToDecimal(arrParams[6].Value);
        }
        /// <summary>
        /// 项目流转预测
        /// </summary>
        /// <param name="begintime"></param>
        /// <param name="endtime"></param>
        /// <param name="userid"></param>
        /// <param name="salemoney"></param>
        /// <param name="projectsum"></param>
        /// <param name="avgrate"></param>
        /// <param name="avgmoney"></param>
        public void GetProjectSaleForecast(DateTime begintime, DateTime endtime, int userid, ref decimal salemoney, ref int projectsum, ref decimal avgrate, ref decimal avgmoney)
        {
            // This layout matches the customer forecast, but index 4 is @projectsum and is copied
            // into projectsum rather than custsum.
            SqlParameter[] arrParams ={
                                        new SqlParameter("@begintime", SqlDbType.DateTime),
                                        new SqlParameter("@endtime", SqlDbType.DateTime),
                                        new SqlParameter("@userid", SqlDbType.Int),
                                        new SqlParameter("@salemoney",SqlDbType.Money),
                                        new SqlParameter("@projectsum",SqlDbType.Int,4), 
                                        new SqlParameter("@avgrate", SqlDbType.Decimal, 3, ParameterDirection.Output, false, 3, 2, "", DataRowVersion.Default, null), 
                                        new SqlParameter("@avgmoney",SqlDbType.Money)  
                                        };
            arrParams[0].Value = begintime;
            arrParams[1].Value = endtime;
            arrParams[2].Value = userid;
            arrParams[3].Direction = ParameterDirection.Output;
            arrParams[4].Direction = ParameterDirection.Output;
            arrParams[5].Direction = ParameterDirection.Output;
            arrParams[6].Direction = ParameterDirection.Output;
            // The outputs are read back the same way as above, and the same InvalidCastException
            // follows when any output is NULL.
            SQLHelper.RunQuery("UP_ProjectForecast", arrParams);
            salemoney = Convert.ToDecimal(arrParams[3].Value);
            projectsum = Convert.ToInt32(arrParams[4].Value);
            avgrate = Convert.ToDecimal(arrParams[5].Value);
            avgmoney = Convert.ToDecimal(arrParams[6].Value);
        }
        /// <summary>
        /// 团队项目预测
        /// </summary>
        /// <param name="begintime"></param>
        /// <param name="endtime"></param>
        /// <param name="userid"></param>
        public DataTable GetTeamProjectSaleForecast(DateTime begintime, DateTime endtime, string userid)
        {
            // The team project variant also passes userid as text of up to 500 characters and
            // takes no outputs.
            SqlParameter[] arrParams ={
                                         new SqlParameter("@begintime", SqlDbType.DateTime),
                                        new SqlParameter("@endtime", SqlDbType.DateTime),
                                        new SqlParameter("@userid", SqlDbType.VarChar,500)
                                        };
            arrParams[0].Value = begintime;
            arrParams[1].Value = endtime;
            arrParams[2].Value = userid;

            // The result set of UP_TeamProjectForecast is returned directly to the caller.
            return SQLHelper.RunProcedureTable("UP_TeamProjectForecast", arrParams);
        }
        /// <summary>
        /// Same layout and ref outputs as GetProjectSaleForecast with an int userid, but runs
        /// UP_TeamProjectForecast2.
        /// </summary>
        public void GetProjectSaleForecast2(DateTime begintime, DateTime endtime, int userid, ref decimal salemoney, ref int projectsum, ref decimal avgrate, ref decimal avgmoney)
        {
            SqlParameter[] arrParams ={
                                        new SqlParameter("@begintime", SqlDbType.DateTime),
                                        new SqlParameter("@endtime", SqlDbType.DateTime),
                                        new SqlParameter("@userid", SqlDbType.Int),
                                        new SqlParameter("@salemoney",SqlDbType.Money),
                                        new SqlParameter("@projectsum",SqlDbType.Int,4), 
                                        new SqlParameter("@avgrate", SqlDbType.Decimal, 3, ParameterDirection.Output, false, 3, 2, "", DataRowVersion.Default, null), 
                                        new SqlParameter("@avgmoney",SqlDbType.Money)  
                                        };
            arrParams[0].Value = begintime;
            arrParams[1].Value = endtime;
            arrParams[2].Value = userid;
            arrParams[3].Direction = ParameterDirection.Output;
            arrParams[4].Direction = ParameterDirection.Output;
            arrParams[5].Direction = ParameterDirection.Output;
            arrParams[6].Direction = ParameterDirection.Output;
            // After the call, @salemoney, @projectsum, @avgrate and @avgmoney are copied out in
            // that order.
            SQLHelper.RunQuery("UP_TeamProjectForecast2", arrParams);
            salemoney = Convert.ToDecimal(arrParams[3].Value);
            projectsum = Convert.ToInt32(arrParams[4].Value);
            avgrate = Convert.ToDecimal(arrParams[5].Value);
            avgmoney = Convert.ToDecimal(arrParams[6].Value);
        }
    }
}
