/*
 * Forwards team chart queries to a data-access object of the same name and returns its DataTable
 * unchanged. Every method passes its filter string through as given, and this layer adds no checks
 * or shaping of its own.
 */
using System.Data;

namespace Allerex.SMS.BLL.Chart
{
    /// <summary>
    ///团队图表
    /// </summary>
    public class TeamChart
    {
        /// <summary>
        /// Created once for each instance and shared by all the query methods below. The class
        /// itself keeps no other state.
        /// </summary>
        private readonly Allerex.SMS.DAL.Chart.TeamChart dal = new Allerex.SMS.DAL.Chart.TeamChart();
        public TeamChart()
        { }

        /// <summary>
        /// Each wrapper below follows the same pattern: the strWhere text goes straight to the
        /// matching data-access method, and its DataTable comes back as is.
        /// </summary>
        public DataTable TeamCustMonthCountData(string strWhere)
        {
            return dal.TeamCustMonthCountData(strWhere);
        }

        public DataTable TeamInterCustMonthMoneyData(string strWhere)
        {
            return dal.TeamInterCustMonthMoneyData(strWhere);
        }

        public DataTable TeamInterCustMonthCountData(string strWhere)
        {
            return dal.TeamInterCustMonthCountData(strWhere);
        }

        public DataTable TeamOrderMonthMoneyData(string strWhere)
        {
            return dal.TeamOrderMonthMoneyData(strWhere);
        }

        public DataTable TeamOrderMonthProfitData(string strWhere)
        {
            return dal.TeamOrderMonthProfitData(strWhere);
        }

        public DataTable TeamOrderMonthCountData(string strWhere)
        {
            return dal.TeamOrderMonthCountData(strWhere);
        }

        public DataTable TeamProjectForecastsumData(string strWhere)
        {
            return dal.TeamProjectForecastsumData(strWhere);
        }

        public DataTable TeamProjectMonthCountData(string strWhere)
        {
            return dal.TeamProjectMonthCountData(strWhere);
        }

        public DataTable TeamProjectMonthFactsumData(string strWhere)
        {
            return dal.TeamProjectMonthFactsumData(strWhere);
        }
    }
}
