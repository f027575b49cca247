/*
 * Exposes customer statistics as thin wrappers around a data-layer CustChart instance. Each query
 * method hands its filter string unchanged to the data-layer method of the same name and returns
 * the DataTable it gets back. The class keeps no state beyond that one data-layer object, so the
 * queries can be called in any order and any number of times.
 */
using System.Data;
namespace Allerex.SMS.BLL.Chart
{
    /// <summary>
    /// 客户图形统计
    /// </summary>
    public class CustChart
    {
        /// <summary>
        /// Created with each CustChart instance and reused by every query method. No method in this
        /// class replaces or changes it.
        /// </summary>
        private readonly Allerex.SMS.DAL.Chart.CustChart dal = new Allerex.SMS.DAL.Chart.CustChart();
        public CustChart()
        { }

        /// <summary>
        /// 按客户阶段统计数据
        /// </summary>
        public DataTable CustStepData(string strWhere)
        {
            // The filter string is neither inspected nor altered here, so whatever the data layer
            // does with an empty or null value applies directly to every query in this class.
            return dal.CustStepData(strWhere);
        }
        /// <summary>
        /// 按客户分类统计数据
        /// </summary>
        public DataTable CustSortData(string strWhere)
        {
            return dal.CustSortData(strWhere);
        }
        /// <summary>
        /// 按客户来源统计数据
        /// </summary>
        public DataTable CustSourceData(string strWhere)
        {
            return dal.CustSourceData(strWhere);
        }
        /// <summary>
        /// 按客户行业统计数据
        /// </summary>
        public DataTable CustComanpytypeData(string strWhere)
        {
            return dal.CustComanpytypeData(strWhere);
        }
        /// <summary>
        /// 按客户规模统计数据
        /// </summary>
        public DataTable CustPeoplesData(string strWhere)
        {
            return dal.CustPeoplesData(strWhere);
        }
        /// <summary>
        /// 按客户业务类型统计数据
        /// </summary>
        public DataTable CustBizData(string strWhere)
        {
            return dal.CustBizData(strWhere);
        }
        /// <summary>
        /// 按客户地区统计数据
        /// </summary>
        public DataTable CustCityData(string strWhere)
        {
            return dal.CustCityData(strWhere);
        }
        /// <summary>
        /// 按客户省份统计数据
        /// </summary>
        public DataTable CustProvinceData(string strWhere)
        {
            return dal.CustProvinceData(strWhere);
        }
        /// <summary>
        /// 按月份统计客户数量
        /// </summary>
        public DataTable CustMonthCountData(string strWhere)
        {
            return dal.CustMonthCountData(strWhere);
        }
    }
}
