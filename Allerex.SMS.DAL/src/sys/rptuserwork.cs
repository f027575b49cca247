/*
 * Runs two stored procedures that return supervisor views of staff activity as DataTables:
 * UP_u_userWorkMonitoring and UP_u_userBussinessOrder. Each method binds a date range, a user id
 * and a flag by position; the second method also sends a time sort id. Both return
 * SQLHelper.RunProcedureTable's table directly.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using Allerex.Common.DBHelper;
namespace Allerex.SMS.DAL.sys
{
    public class rptuserwork
    {
        #region
        /// <summary>
        /// 主管监视下属工作动态
        /// </summary>
        public DataTable UserWorkData(DateTime? begTime, DateTime? endTime,int userid, int flag)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@begintime", SqlDbType.DateTime),
                    new SqlParameter("@endtime", SqlDbType.DateTime),
                    new SqlParameter("@userid", SqlDbType.Int),
                    new SqlParameter("@flag", SqlDbType.Int)};
            // A null begTime or endTime is stored as null rather than DBNull.Value. ADO.NET does
            // not send a parameter whose Value is null, so the procedure's default is used, or the
            // call fails if it has none.
            parameters[0].Value = begTime;
            parameters[1].Value = endTime;
            parameters[2].Value = userid;
            parameters[3].Value = flag;
            // The helper returns the procedure's result as a DataTable.
            return SQLHelper.RunProcedureTable("UP_u_userWorkMonitoring", parameters);
        }
        /// <summary>
        /// The same date, user and flag binding as UserWorkData, plus timesortid, sent to
        /// UP_u_userBussinessOrder.
        /// </summary>
        public DataTable UserBussinessOrderData(DateTime? begTime, DateTime? endTime, int userid, int flag,int timesortid)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@begintime", SqlDbType.DateTime),
                    new SqlParameter("@endtime", SqlDbType.DateTime),
                    new SqlParameter("@userid", SqlDbType.Int),
                    new SqlParameter("@flag", SqlDbType.Int),
                    new SqlParameter("@timesortid", SqlDbType.Int)};
            // As above, null dates are not sent as DBNull.Value.
            parameters[0].Value = begTime;
            parameters[1].Value = endTime;
            parameters[2].Value = userid;
            parameters[3].Value = flag;
            parameters[4].Value = timesortid;
            return SQLHelper.RunProcedureTable("UP_u_userBussinessOrder", parameters);
        }
    }
        #endregion
}
