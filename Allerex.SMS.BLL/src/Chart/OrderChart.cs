/*
 * Order chart queries for the business layer. Nine methods forward the condition string to the
 * same-named data-layer OrderChart method and return the DataTable unchanged, so any filtering or
 * grouping happens below this class.
 */
using System.Data;

namespace Allerex.SMS.BLL.Chart {
    public class OrderChart {
        /// <summary>
        /// Built with the object and used by every method; OrderChart declares no constructor, so
        /// the compiler-supplied default one runs this initializer.
        /// </summary>
        private readonly Allerex.SMS.DAL.Chart.OrderChart dal = new Allerex.SMS.DAL.Chart.OrderChart();

        public DataTable OrderStepData(string strWhere) {
            return dal.OrderStepData(strWhere);
        }

        /// <summary>
        /// System.Data.DataTable here is the same type as the DataTable the other methods return.
        /// </summary>
        public System.Data.DataTable OrderStateData(string strWhere) {
            return dal.OrderStateData(strWhere);
        }

        public DataTable OrderPayStateData(string strWhere) {
            return dal.OrderPayStateData(strWhere);
        }

        public DataTable OrderGoodsStateData(string strWhere) {
            return dal.OrderGoodsStateData(strWhere);
        }

        public DataTable OrderPayTypeData(string strWhere) {
            return dal.OrderPayTypeData(strWhere);
        }

        public DataTable OrderCheckStateData(string strWhere) {
            return dal.OrderCheckStateData(strWhere);
        }

        public DataTable OrderMonthCountData(string strWhere) {
            return dal.OrderMonthCountData(strWhere);
        }

        public DataTable OrderProfitData(string strWhere) {
            return dal.OrderProfitData(strWhere);
        }

        public DataTable OrderAccountData(string strWhere) {
            return dal.OrderAccountData(strWhere);
        }
    }
}
