/*
 * Data access for c_caredetails rows, each linking a task, a contact and a date. Add returns the
 * generated id, or -1 when none comes back. Update turns the helper's out count into a bool.
 * DeleteList and GetList delegate to shared helpers.
 */
using System.Data;
using System.Data.SqlClient;
using Allerex.Common.DBHelper;
namespace Allerex.SMS.DAL
{
	/// <summary>
	/// ˝æ›∑√Œ ¿‡°£
	/// </summary>
	public class c_caredetails
	{
		public c_caredetails()
		{}
		#region  ∑Ω∑®
		/// <summary>
		/// ∑™ªÿ¿‡∂‘œÛ
		/// </summary>
		/// <param name="model">¿‡∂‘œÛ</param>
        public int Add(Allerex.SMS.Model.c_caredetails model)
		{
			// @taskid is NChar 32, a fixed-length type.
			SqlParameter[] parameters ={
									   new SqlParameter("@id",SqlDbType.Int,4),
									   new SqlParameter("@taskid",SqlDbType.NChar,32),
									   new SqlParameter("@contactid",SqlDbType.Int,4),
									   new SqlParameter("@caredate",SqlDbType.SmallDateTime),
                                        new SqlParameter("@myname",SqlDbType.NVarChar,20),
									   new SqlParameter("@userid",SqlDbType.Int,4)};
			
			// @id is filled by the procedure; index 0 gets no input value.
			parameters[0].Direction=ParameterDirection.Output;
			parameters[1].Value = model.taskid;
			parameters[2].Value = model.contactid;
			parameters[3].Value = model.caredate;
            parameters[4].Value = model.myname;
			parameters[5].Value = model.userid;
            int o = -1;
            SQLHelper.RunProcedure("UP_c_caredetails_ADD", parameters, out o);
            // DBNull output stringifies to empty and maps to -1; otherwise the id is unboxed.
            return parameters[0].Value.ToString() == string.Empty ? -1 : (int)parameters[0].Value;
			
		}
		/// <summary>
		/// ∏¸–¬“ª∏ˆ ˝æ›
		/// </summary>
		public bool Update(Allerex.SMS.Model.c_caredetails model)
		{
            int o = 0;
			// Only id, taskid, contactid and caredate are sent, so myname and userid cannot be
			// changed here.
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4),
					new SqlParameter("@taskid", SqlDbType.NChar,32),
					new SqlParameter("@contactid", SqlDbType.Int,4),
					new SqlParameter("@caredate", SqlDbType.SmallDateTime)};
			parameters[0].Value = model.id;
			parameters[1].Value = model.taskid;
			parameters[2].Value = model.contactid;
			parameters[3].Value = model.caredate;
            SQLHelper.RunProcedure("UP_c_caredetails_Update", parameters, out o);
            // True only when the helper reports a positive count: 1 gives true, 0 or a negative
            // value gives false.
            if (o > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
		}

		/// <summary>
		/// …æ≥˝“ª¥¯ ˝æ›
		/// </summary>
		public bool DeleteList(string idlist)
		{
			// The id string goes straight to the helper as a list, so one call can target several
			// ids.
			return  SQLHelper.DeleteList("c_caredetails", "id",idlist);
		}

		/// <summary>
		/// ªÒµ√”√ªß◊‘∑®“Ío°ÔcaredetailØ
		/// </summary>
		public DataTable GetList(string strWhere)
		{
            return new Allerex.SMS.DAL.common.exportData().DataSource("id,taskid,contactid,caredate,myname,userid,setdate", "c_caredetails", strWhere);
		}

		#endregion  ∑Ω∑®
	}
}
