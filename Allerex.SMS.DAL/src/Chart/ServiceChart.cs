/*
 * Fetches the data for service-statistics charts: category, handling method, urgency, result,
 * satisfaction, and counts by category and method, both per month and overall. Every method sends
 * the caller's filter as one VarChar(200) @strWhere parameter to its own stored procedure and
 * returns the resulting DataTable unchanged. Nothing is cached or shared between calls, so each
 * chart request is a separate round trip and the methods can be called in any order.
 */
using System.Data;
using System.Data.SqlClient;
using Allerex.Common.DBHelper;

namespace Allerex.SMS.DAL.Chart
{
   /// <summary>
   /// The class has no fields, so instances are interchangeable and a new one can be created for
   /// every request.
   /// </summary>
   public class ServiceChart
    {
        /// <summary>
        /// 服务类别
        /// </summary>
        /// <returns></returns>
        public DataTable ServiceSortData(string strWhere)
        {
            // Each call gets a new parameter array, so separate requests never share parameter
            // objects.
            SqlParameter[] parameters = {                    
					new SqlParameter("@strWhere", SqlDbType.VarChar,200)};
            parameters[0].Value = strWhere;
            // UP_Chart_ServiceSort alone defines the layout of the columns.
            return SQLHelper.RunProcedureTable("UP_Chart_ServiceSort", parameters);
           
           
        }

        /// <summary>
        /// 处理方式
        /// </summary>
        /// <returns></returns>
        public DataTable ServiceDealTypeData(string strWhere)
        {
            SqlParameter[] parameters = {                    
					new SqlParameter("@strWhere", SqlDbType.VarChar,200)};
            parameters[0].Value = strWhere;
            return SQLHelper.RunProcedureTable("UP_Chart_ServiceDealType", parameters);

          
        }
       /// <summary>
       /// 紧急程度分析
       /// </summary>
       /// <param name="strWhere"></param>
       /// <returns></returns>
       public DataTable ServiceUrgentLevelData(string strWhere)
       {
           SqlParameter[] parameters = {                    
					new SqlParameter("@strWhere", SqlDbType.VarChar,200)};
           parameters[0].Value = strWhere;
           // The urgency breakdown follows the same filter contract as the other methods: one
           // string that the server applies.
           return SQLHelper.RunProcedureTable("UP_Chart_ServiceUrgentLevel", parameters);


       }
       /// <summary>
       /// 执行结果分析
       /// </summary>
       /// <param name="strWhere"></param>
       /// <returns></returns>
       public DataTable ServiceResultData(string strWhere)
       {
           SqlParameter[] parameters = {                    
					new SqlParameter("@strWhere", SqlDbType.VarChar,200)};
           parameters[0].Value = strWhere;
           return SQLHelper.RunProcedureTable("UP_Chart_ServiceResult", parameters);


       }
       /// <summary>
       /// 客户满意度统计
       /// </summary>
       /// <param name="strWhere"></param>
       /// <returns></returns>
       public DataTable ServiceSatisfiedData(string strWhere)
       {
           SqlParameter[] parameters = {                    
					new SqlParameter("@strWhere", SqlDbType.VarChar,200)};
           parameters[0].Value = strWhere;
           // The table from UP_Chart_ServiceSatisfied is returned as is, with no post-processing
           // or null check here.
           return SQLHelper.RunProcedureTable("UP_Chart_ServiceSatisfied", parameters);


       }

       /// <summary>
       /// 服务类型按月统计--按月 
       /// </summary>
       /// <param name="strWhere"></param>
       /// <returns></returns>
       public DataTable ServiceSortMonthCountData(string strWhere)
       {
           SqlParameter[] parameters = {                    
					new SqlParameter("@strWhere", SqlDbType.VarChar,200)};
           parameters[0].Value = strWhere;
           // The only difference from ServiceSortCountData is the procedure it calls. Any date
           // range must be written into strWhere, because the method has no date parameter.
           return SQLHelper.RunProcedureTable("UP_Chart_ServiceSortMonthCount", parameters);

         
       }
       /// <summary>
       /// 服务方式按月统计
       /// </summary>
       /// <param name="strWhere"></param>
       /// <returns></returns>
       public DataTable ServiceDealTypeMonthCountData(string strWhere)
       {
           SqlParameter[] parameters = {                    
					new SqlParameter("@strWhere", SqlDbType.VarChar,200)};
           parameters[0].Value = strWhere;
           // These are monthly counts by handling method, limited only by what strWhere contains.
           return SQLHelper.RunProcedureTable("UP_Chart_ServiceDealTypeMonthCount", parameters);


       }
       /// <summary>
       /// 服务类型统计
       /// </summary>
       /// <param name="strWhere"></param>
       /// <returns></returns>
       public DataTable ServiceSortCountData(string strWhere)
       {
           SqlParameter[] parameters = {                    
					new SqlParameter("@strWhere", SqlDbType.VarChar,200)};
           parameters[0].Value = strWhere;
           // These are overall category counts with no split by month. Use
           // UP_Chart_ServiceSortMonthCount when the monthly view is also needed.
           return SQLHelper.RunProcedureTable("UP_Chart_ServiceSortCount", parameters);


       }
       /// <summary>
       /// 服务方式统计
       /// </summary>
       /// <param name="strWhere"></param>
       /// <returns></returns>
       public DataTable ServiceDealTypeCountData(string strWhere)
       {
           SqlParameter[] parameters = {                    
					new SqlParameter("@strWhere", SqlDbType.VarChar,200)};
           parameters[0].Value = strWhere;
           // These are overall counts by handling method. Because every chart of this shape uses
           // the same single-parameter contract, adding another one only means pointing at a
           // different procedure.
           return SQLHelper.RunProcedureTable("UP_Chart_ServiceDealTypeCount", parameters);


       }

    }
}
