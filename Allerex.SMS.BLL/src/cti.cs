/*
 * Forwards paged trunk and seat detail queries to the data layer, returning each table and passing
 * the total row count back through the out parameter.
 */
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using Allerex.SMS.DAL;
using Allerex.SMS.Model;

namespace Allerex.SMS.BLL
{
    public class cti
    {
        public readonly DAL.cti dal = new DAL.cti();

        public DataTable TrunkDetails(MPage model, out int TotalCount)
        {
            return dal.TrunkDetails(model, out TotalCount);
        }

        public DataTable SeatDetails(MPage model, out int TotalCount)
        {
            return dal.SeatDetails(model, out TotalCount);
        }



    }

}
