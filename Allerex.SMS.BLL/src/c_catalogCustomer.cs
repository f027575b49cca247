/*
 * Passes a connection string to the data layer's GetCustomerSort and returns its table unchanged;
 * the single data-access instance is created with the object and holds no other state.
 */
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Data.Common;
using Allerex.Common.Functions;

namespace Allerex.SMS.BLL
{
    public class c_catalogCustomer
    {
        private readonly Allerex.SMS.DAL.c_catalogCustomer dal = new Allerex.SMS.DAL.c_catalogCustomer();
        public c_catalogCustomer()
        { }
        /// <summary>
        /// 获取客户分类及客户数量
        /// </summary>
        /// <returns></returns>
        public DataTable GetCustomerSort(string conStr)
        {
            return dal.GetCustomerSort(conStr);
        }
    }
}
