/*
 * Complaint chart queries for the business layer. Each method passes the caller's condition text
 * unchanged to the matching method of one data-layer ComplainChart and returns the DataTable it
 * builds, with no checks or reshaping here.
 */
using System.Data;

namespace Allerex.SMS.BLL.Chart {
    /// <summary>
    /// 抱怨统计
    /// </summary>
    public class ComplainChart {
        /// <summary>
        /// One data-layer instance is created with each ComplainChart and reused by all three
        /// queries; nothing else is kept between calls.
        /// </summary>
        private readonly Allerex.SMS.DAL.Chart.ComplainChart dal = new DAL.Chart.ComplainChart();
        public ComplainChart() { }

        /// <summary>
        /// 月客户抱怨统计
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <returns>数据集</returns>
        public DataTable ComplainMonthCountData(string strWhere) {
            return dal.ComplainMonthCountData(strWhere);
        }

        /// <summary>
        /// 满意度
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <returns>数据集</returns>
        public DataTable ComplainSatisfiedData(string strWhere) {
            return dal.ComplainSatisfiedData(strWhere);
        }

        /// <summary>
        /// 处理结果
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <returns>数据集</returns>
        public DataTable ComplainResultData(string strWhere) {
            return dal.ComplainResultData(strWhere);
        }
    }
}
