/*
 * Data access for c_care records, each tied to a customer, a contact and a deal. Add and Update
 * map the model's fields onto stored-procedure parameters by array index. Add reads the new key
 * back from an output parameter. Delete and GetList go through shared helpers:
 * SQLHelper.DeleteList, and exportData.DataSource with a fixed column list. No state is kept
 * between calls.
 */
using System.Data;
using System.Data.SqlClient;
using Allerex.Common.DBHelper;
namespace Allerex.SMS.DAL
{
	/// <summary>
	/// ˝æ›∑√Œ ¿‡°£
	/// </summary>
	public class c_care
	{
		public c_care()
		{}
		#region  ∑Ω∑®
		/// <summary>
		/// ∑™ªÿ¿‡∂‘œÛ
		/// </summary>
		/// <param name="model">¿‡∂‘œÛ</param>
        public int Add(Allerex.SMS.Model.c_care model)
		{
			// Parameters are filled by index below, so inserting or reordering an entry here
			// shifts every later assignment.
			SqlParameter[] parameters ={
									   new SqlParameter("@careid",SqlDbType.Int,4),
									   new SqlParameter("@title",SqlDbType.NVarChar,30),
									   new SqlParameter("@myname",SqlDbType.NVarChar,10),
									   new SqlParameter("@custid",SqlDbType.Int,4),
									   new SqlParameter("@custname",SqlDbType.NVarChar,100),
									   new SqlParameter("@contactmanid",SqlDbType.Int,4),
									   new SqlParameter("@contactman",SqlDbType.NVarChar,50),
									   new SqlParameter("@contents",SqlDbType.NVarChar,500),
									   new SqlParameter("@dealid",SqlDbType.Int,4),
									   new SqlParameter("@dealname",SqlDbType.NVarChar,50),
									   new SqlParameter("@userid",SqlDbType.Int,4),
									   new SqlParameter("@sortid",SqlDbType.Int,4),
									   new SqlParameter("@feedback",SqlDbType.NVarChar,500),
									   new SqlParameter("@remarks",SqlDbType.NVarChar,200)};
			
			// @careid is output only; the procedure supplies the new key, so no model value is
			// assigned to index 0.
			parameters[0].Direction=ParameterDirection.Output;
			parameters[1].Value = model.title;
			parameters[2].Value = model.myname;
			parameters[3].Value = model.custid;
			parameters[4].Value = model.custname;
			parameters[5].Value = model.contactmanid;
			parameters[6].Value = model.contactman;
			parameters[7].Value = model.contents;
			parameters[8].Value = model.dealid;
			parameters[9].Value = model.dealname;
			parameters[10].Value = model.userid;
			parameters[11].Value = model.sortid;
			parameters[12].Value = model.feedback;
			parameters[13].Value = model.remarks;
            int o=-1;
            SQLHelper.RunProcedure("UP_c_care_ADD", parameters, out o);
            // Reads the new key after the call. An unset output holds DBNull, whose ToString is
            // empty, so the method returns -1. Otherwise the value is unboxed to int, for example
            // 42 gives 42.
            return parameters[0].Value.ToString() == string.Empty ? -1 : (int)parameters[0].Value;
			
		}
		/// <summary>
		/// ∏¸–¬“ª∏ˆ ˝æ›
		/// </summary>
		public int Update(Allerex.SMS.Model.c_care model)
		{
			// Update sends careid plus twelve editable fields; userid and myname are not sent, so
			// the procedure receives no new values for them.
			SqlParameter[] parameters = {
					new SqlParameter("@careid", SqlDbType.Int,4),
					new SqlParameter("@title", SqlDbType.NVarChar,30),
					new SqlParameter("@contents", SqlDbType.NVarChar,500),
					new SqlParameter("@sortid", SqlDbType.Int,4),
					new SqlParameter("@feedback", SqlDbType.NVarChar,500),
					new SqlParameter("@remarks", SqlDbType.NVarChar,200),
					new SqlParameter("@custid", SqlDbType.Int,4),
					new SqlParameter("@custname", SqlDbType.NVarChar,100),
					new SqlParameter("@contactmanid", SqlDbType.Int,4),
					new SqlParameter("@contactman", SqlDbType.NVarChar,50),
					new SqlParameter("@dealid", SqlDbType.Int,4),
					new SqlParameter("@dealname", SqlDbType.NVarChar,50)};
			parameters[0].Value = model.careid;
			parameters[1].Value = model.title;
			parameters[2].Value = model.contents;
			parameters[3].Value = model.sortid;
			parameters[4].Value = model.feedback;
			parameters[5].Value = model.remarks;
			parameters[6].Value = model.custid;
			parameters[7].Value = model.custname;
			parameters[8].Value = model.contactmanid;
			parameters[9].Value = model.contactman;
			parameters[10].Value = model.dealid;
			parameters[11].Value = model.dealname;
            int o;
            // Returns the int that SQLHelper.RunProcedure gives back, unchanged.
            return  SQLHelper.RunProcedure("UP_c_care_Update", parameters,out o);
		}

		/// <summary>
		/// …æ≥˝“ª¥¯ ˝æ›
		/// </summary>
		public bool Delete(string careid)
		{
			
			// Passes table name, key column and id string to the shared delete helper; a null
			// careid throws NullReferenceException at ToString before any database call.
			return SQLHelper.DeleteList("c_care", "careid",careid.ToString());
		}

		/// <summary>
		/// µº≥ˆ¡–±Ì¿‡ ˝æ›
		/// </summary>
        public DataTable GetList(string strWhere)
		{
            // The column list includes setdate, which Add never sends, so its value comes from the
            // database side; strWhere is handed to DataSource as is.
            return new Allerex.SMS.DAL.common.exportData().DataSource("careid,title,setdate,custid,custname,contactmanid,contactman,contents,dealid,dealname,userid,sortid,feedback,remarks,myname", "c_care", strWhere);
		}

		#endregion  ∑Ω∑®
	}
}
