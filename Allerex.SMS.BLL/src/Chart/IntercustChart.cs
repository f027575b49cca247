/*
 * Prospective-customer chart queries for the business layer. Six methods each hand the condition
 * string straight to the same-named method of a data-layer IntercustChart and return its DataTable
 * unchanged. Nothing is filtered, validated or cached here, so the content of strWhere and the
 * shape of each table are set entirely by the caller and the data layer.
 */
using System.Data;

namespace Allerex.SMS.BLL.Chart {
    /// <summary>
    /// 意向客户 BLL
    /// </summary>
    public class IntercustChart {
        /// <summary>
        /// Created once per IntercustChart object and shared by every query below, which can be
        /// called in any order.
        /// </summary>
        private readonly Allerex.SMS.DAL.Chart.IntercustChart dal = new DAL.Chart.IntercustChart();
        public IntercustChart() { }

        /// <summary>
        /// 意向客户跟踪进度
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <returns>数据集</returns>
        public DataTable IntercustStepData(string strWhere) {
            return dal.IntercustStepData(strWhere);
        }

        /// <summary>
        /// 跟踪进度意向客户状态
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <returns>数据集</returns>
        public DataTable IntercustStepStateData(string strWhere) {
            return dal.IntercustStepStateData(strWhere);
        }

        /// <summary>
        /// 意向客户抛弃原因
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <returns>数据集</returns>
        public DataTable IntercustReason(string strWhere) {
            return dal.IntercustReason(strWhere);
        }

        /// <summary>
        /// 意向客户转移率
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <returns>数据集</returns>
        public DataTable IntercustRate(string strWhere) {
            return dal.IntercustRate(strWhere);
        }

        /// <summary>
        /// 意向客户定金总额
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <returns>数据集</returns>
        public DataTable IntercustForecastsum(string strWhere) {
            return dal.IntercustForecastsum(strWhere);
        }

        /// <summary>
        /// 月战败意向客户统计
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <returns>数据集</returns>
        public DataTable InterCustMonthCount(string strWhere) {
            // This method is spelled InterCust rather than Intercust, and the data-layer call uses
            // that same spelling; C# names are case-sensitive, so both must stay matched.
            return dal.InterCustMonthCount(strWhere);
        }

    }
}
