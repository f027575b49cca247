/*
 * Service chart queries for the business layer. Each of the nine methods forwards its condition
 * string unchanged to the data-layer ServiceChart method of the same name and returns that
 * DataTable as is. The methods share only the single data-layer instance and need no particular
 * call order. No result is computed from another here; each is a separate data-layer query.
 */
using System.Data;

namespace Allerex.SMS.BLL.Chart {
    /// <summary>
    /// 服务类别统计 BLL
    /// </summary>
    public class ServiceChart {
        /// <summary>
        /// Single data-layer instance created with each ServiceChart and reused across all calls.
        /// </summary>
        private readonly Allerex.SMS.DAL.Chart.ServiceChart dal = new DAL.Chart.ServiceChart();
        public ServiceChart() { }

        /// <summary>
        /// 服务类别
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <returns>数据集</returns>
        public DataTable ServiceSortData(string strWhere) {
            return dal.ServiceSortData(strWhere);
        }

        /// <summary>
        /// 处理方式
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <returns>数据集</returns>
        public DataTable ServiceDealTypeData(string strWhere) {
            return dal.ServiceDealTypeData(strWhere);
        }

        /// <summary>
        /// 紧急程度
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <returns>数据集</returns>
        public DataTable ServiceUrgentLevelData(string strWhere) {
            return dal.ServiceUrgentLevelData(strWhere);
        }

        /// <summary>
        /// 处理结果
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <returns>数据集</returns>
        public DataTable ServiceResultData(string strWhere) {
            return dal.ServiceResultData(strWhere);
        }

        /// <summary>
        /// 满意度
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <returns>数据集</returns>
        public DataTable ServiceSatisfiedData(string strWhere) {
            return dal.ServiceSatisfiedData(strWhere);
        }

        /// <summary>
        /// 月客户服务统计
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <returns>数据集</returns>
        public DataTable ServiceSortMonthCountData(string strWhere) {
            // The monthly series and the plain count queries further down are separate data-layer
            // calls; this class does not derive one from the other.
            return dal.ServiceSortMonthCountData(strWhere);
        }

        /// <summary>
        /// 月处理方式统计
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <returns>数据集</returns>
        public DataTable ServiceDealTypeMonthCountData(string strWhere) {
            return dal.ServiceDealTypeMonthCountData(strWhere);
        }

        /// <summary>
        /// 客户服务数量统计
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <returns>数据集</returns>
        public DataTable ServiceSortCountData(string strWhere) {
            // Like every method here, the condition string is passed on untouched, so an empty or
            // null strWhere reaches the data layer as it is.
            return dal.ServiceSortCountData(strWhere);
        }

        /// <summary>
        /// 处理方式数量统计
        /// </summary>
        /// <param name="strWhere">查询条件</param>
        /// <returns>数据集</returns>
        public DataTable ServiceDealTypeCountData(string strWhere) {
            return dal.ServiceDealTypeCountData(strWhere);
        }
    }
}
