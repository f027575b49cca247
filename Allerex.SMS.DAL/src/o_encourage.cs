/*
 * Adds, updates, deletes and lists o_encourage rows. Writes go through stored procedures whose
 * parameters are filled from the model, while delete and list use shared helpers that take table
 * and column names.
 */
using System.Data;
using System.Data.SqlClient;
using Allerex.Common.DBHelper;
using Allerex.SMS.DAL.common;
using Allerex.SMS.Model;
namespace Allerex.SMS.DAL
{
	/// <summary>
	/// 数据访问类:o_encourage
	/// </summary>
	public class o_encourage
	{
		public o_encourage()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Allerex.SMS.Model.o_encourage model)
		{
			int rows;
			SqlParameter[] parameters = {
					new SqlParameter("@endid", SqlDbType.Int,4),
					new SqlParameter("@userid", SqlDbType.Int,4),
					new SqlParameter("@contents", SqlDbType.NVarChar,500),
					new SqlParameter("@wordfrom", SqlDbType.NVarChar,100),
					new SqlParameter("@nowid", SqlDbType.Int,4),
					new SqlParameter("@reply", SqlDbType.Bit,1),
					new SqlParameter("@myname", SqlDbType.NVarChar,10),};

			// @endid is output only. The new row's id is read from it after the procedure runs.
			parameters[0].Direction = ParameterDirection.Output;
			parameters[1].Value = model.userid;
			parameters[2].Value = model.contents;
			parameters[3].Value = model.wordfrom;
			parameters[4].Value = model.nowid;
			parameters[5].Value = model.reply;
			parameters[6].Value = model.myname;

            SQLHelper.RunProcedure("UP_o_encourage_ADD", parameters, out rows);
            // If the output comes back with no text, the method returns -1 instead of casting.
            // Callers must treat -1 as meaning no row was created.
            if (parameters[0].Value.ToString() == string.Empty)
            {
                return -1;
            }

            return (int)parameters[0].Value;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Allerex.SMS.Model.o_encourage model)
		{
			int rows;
            // userid and myname are not sent here, so Update cannot change them.
            SqlParameter[] parameters = {
					new SqlParameter("@endid", SqlDbType.Int,4),
					new SqlParameter("@contents", SqlDbType.NVarChar,500),
					new SqlParameter("@wordfrom", SqlDbType.NVarChar,100),
					new SqlParameter("@nowid", SqlDbType.Int,4),
					new SqlParameter("@reply", SqlDbType.Bit,1)};
			parameters[0].Value = model.endid;
			parameters[1].Value = model.contents;
			parameters[2].Value = model.wordfrom;
			parameters[3].Value = model.nowid;
			parameters[4].Value = model.reply;

            // The int from SQLHelper.RunProcedure is returned directly, and rows is not used.
            return SQLHelper.RunProcedure("UP_o_encourage_Update", parameters, out rows);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string endid)
		{
			
			// Calling ToString on a string id changes nothing, but a null id throws before the
			// helper runs.
			return SQLHelper.DeleteList("o_encourage","endid",endid.ToString());
		}

        public DataTable GetList(string strWhere)
        {
            // The columns are listed explicitly, and myname is not among them.
            return new exportData().DataSource("endid,userid,contents,wordfrom,setdate,nowid,reply", "o_encourage", strWhere);
        }
		#endregion  BasicMethod
	}
}
