/*
 * Provides two paged lookups, one for trunk monitoring and one for seat monitoring. Each sends the
 * page index, page size and a where string to a stored procedure through
 * SQLHelper.RunProcedureTable, and reports the total through an out argument.
 */
using System.Data;
using Allerex.Common.DBHelper;
using System.Data.SqlClient;
using Allerex.SMS.Model;

namespace Allerex.SMS.DAL
{
    public class cti
	{
		public   DataTable TrunkDetails(MPage model, out int TotalCount)
		{

			SqlParameter[] parameters = {
					new SqlParameter("@PageIndex", SqlDbType.Int, 4),
					new SqlParameter("@PageSize", SqlDbType.Int, 4),
                    new SqlParameter("@TotalPage", SqlDbType.Int, 4),
                    new SqlParameter("@Where", SqlDbType.NVarChar, 1000)
					};


			parameters[0].Value = model.CurrentPage;
			parameters[1].Value = model.PageSize;

            // @TotalPage is filled by the procedure and read into TotalCount after the table comes
            // back.
            parameters[2].Direction = ParameterDirection.Output;

			parameters[3].Value = model.Where;




            DataTable dt = SQLHelper.RunProcedureTable("GetCallSearch", parameters);
            // A null output gives 0; otherwise its text is parsed, so an output of 42 becomes a
            // TotalCount of 42.
            TotalCount = parameters[2].Value == null ? 0 : int.Parse(parameters[2].Value.ToString());
            return dt;
		}

        /// <summary>
        /// 坐席监控
        /// </summary>
        public DataTable SeatDetails(MPage model, out int TotalCount)
        {

            SqlParameter[] parameters = {
					new SqlParameter("@PageIndex", SqlDbType.Int, 4),
					new SqlParameter("@PageSize", SqlDbType.Int, 4),
                    new SqlParameter("@TotalPage", SqlDbType.Int, 4),
                    new SqlParameter("@Where", SqlDbType.NVarChar, 255)
					};


            parameters[0].Value = model.CurrentPage;
            parameters[1].Value = model.PageSize;

            parameters[2].Direction = ParameterDirection.Output;

            // The where text here is limited to 255 characters, compared with 1000 in
            // TrunkDetails.
            parameters[3].Value = model.Where;




            DataTable dt = SQLHelper.RunProcedureTable("GetAgentCount", parameters);
            TotalCount = parameters[2].Value == null ? 0 : int.Parse(parameters[2].Value.ToString());
            return dt;
        }

	}
}
