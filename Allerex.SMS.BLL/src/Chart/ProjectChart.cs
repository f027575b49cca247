using System.Data;

namespace Allerex.SMS.BLL.Chart
{
    /// <summary>
    /// 项目统计分析
    /// </summary>
    public class ProjectChart
    {
        /// <summary>
        /// Every chart query passes straight through to the data layer; strWhere is given as is,
        /// and the result columns are set by that layer.
        /// </summary>
        private readonly Allerex.SMS.DAL.Chart.ProjectChart dal = new DAL.Chart.ProjectChart();
        public ProjectChart()
        { }

        /// <summary>
        /// 项目六种分类情况
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataTable ProjectSortData(string strWhere)
        {
            // Returns the counts by project category for the chart.
            return dal.ProjectSortData(strWhere);
        }

        /// <summary>
        /// 项目进行阶段情况
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataTable ProjectCheckStateData(string strWhere)
        {
            return dal.ProjectCheckStateData(strWhere);
        }

        /// <summary>
        /// 项目最终结果情况
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataTable ProjectResultData(string strWhere)
        {
            return dal.ProjectResultData(strWhere);
        }

        /// <summary>
        /// 项目预测总额趋势
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataTable ProjectForecastsumData(string strWhere)
        {
            // The monthly trend queries below each take the same filter string as the other chart
            // methods.
            return dal.ProjectForecastsumData(strWhere);
        }

        /// <summary>
        /// 成交合同总额趋势
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataTable ProjectMonthFactsumData(string strWhere)
        {
            return dal.ProjectMonthFactsumData(strWhere);
        }

        /// <summary>
        /// 每月新增项目数量趋势
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataTable ProjectMonthCountData(string strWhere)
        {
            return dal.ProjectMonthCountData(strWhere);
        }
    }
}
