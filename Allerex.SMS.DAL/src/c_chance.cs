/*
 * Maps a c_chance model onto stored procedure parameters for inserts and updates, and hands delete
 * and export requests to shared helpers. Add and Update each build a positional SqlParameter array
 * and call SQLHelper.RunProcedure. The order of each array must match the index assignments that
 * follow it. Delete and GetList pass table and column names to SQLHelper.DeleteList and
 * common.exportData.
 */
using System.Data;
using System.Data.SqlClient;
using Allerex.Common.DBHelper;
namespace Allerex.SMS.DAL
{
	/// <summary>
	/// 数据访问类:c_chance
	/// </summary>
	public class c_chance
	{
		public c_chance()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
        public int Add(Allerex.SMS.Model.c_chance model)
		{
            // Receives RunProcedure's out value, but Add does not return it; the new key is read
            // from the @chanceid output parameter instead.
            int iden = -1;
			SqlParameter[] parameters = {
					new SqlParameter("@chanceid", SqlDbType.Int,4),
					new SqlParameter("@custid", SqlDbType.Int,4),
					new SqlParameter("@contactmanid", SqlDbType.Int,4),
					new SqlParameter("@userid", SqlDbType.Int,4),
					new SqlParameter("@title", SqlDbType.NVarChar,50),
					new SqlParameter("@chancedate", SqlDbType.SmallDateTime),
					new SqlParameter("@provider", SqlDbType.NVarChar,30),
					new SqlParameter("@contents", SqlDbType.NVarChar,500),
					new SqlParameter("@stepid", SqlDbType.Int,4),
					new SqlParameter("@sorts", SqlDbType.NChar,4),
                    new SqlParameter("@myname",SqlDbType.NVarChar,20)};
			// @chanceid is output only, so model.chanceid is never sent; the procedure fills this
			// slot and Add reads it back after the call.
			parameters[0].Direction = ParameterDirection.Output;
			parameters[1].Value = model.custid;
			parameters[2].Value = model.contactmanid;
			parameters[3].Value = model.userid;
			parameters[4].Value = model.title;
			parameters[5].Value = model.chancedate;
			parameters[6].Value = model.provider;
			parameters[7].Value = model.contents;
			parameters[8].Value = model.stepid;
			parameters[9].Value = model.sorts;
            parameters[10].Value = model.myname;
            SQLHelper.RunProcedure("UP_c_chance_ADD", parameters, out iden);
            // A null output has an empty string form, so a missing key yields -1; otherwise the
            // boxed Int32 is unboxed, e.g. an output of 57 returns 57.
            return (parameters[0].Value.ToString() == string.Empty) ? -1 : (int)parameters[0].Value;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Allerex.SMS.Model.c_chance model)
		{
            int result = -1;
			// Unlike Add, no @userid or @myname is sent. The array has nine entries indexed 0 to
			// 8, and @chanceid is an input here that selects the row.
			SqlParameter[] parameters = {
					new SqlParameter("@chanceid", SqlDbType.Int,4),
					new SqlParameter("@custid", SqlDbType.Int,4),
					new SqlParameter("@contactmanid", SqlDbType.Int,4),
					new SqlParameter("@title", SqlDbType.NVarChar,50),
					new SqlParameter("@chancedate", SqlDbType.SmallDateTime),
					new SqlParameter("@provider", SqlDbType.NVarChar,30),
					new SqlParameter("@contents", SqlDbType.NVarChar,500),
					new SqlParameter("@stepid", SqlDbType.Int,4),
					new SqlParameter("@sorts", SqlDbType.NChar,4)};
			parameters[0].Value = model.chanceid;
			parameters[1].Value = model.custid;
			parameters[2].Value = model.contactmanid;
			parameters[3].Value = model.title;
			parameters[4].Value = model.chancedate;
			parameters[5].Value = model.provider;
			parameters[6].Value = model.contents;
			parameters[7].Value = model.stepid;
			parameters[8].Value = model.sorts;
			// Returns RunProcedure's own return value directly; the out result is not read.
			return SQLHelper.RunProcedure("UP_c_chance_Update", parameters, out result);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string chanceid)
		{
            // The id string is passed through exactly as given, together with the table name and
            // the key column name.
            return SQLHelper.DeleteList("c_chance", "chanceid", chanceid);
		}

        /// <summary>
        /// 获取导出数据
        /// </summary>
        public DataTable GetList(string strWhere)
        {
            common.exportData e = new common.exportData();
            // The column list fixes which columns the exported table holds and their order;
            // strWhere is passed unchanged as the filter.
            return e.DataSource("chanceid,custid,contactmanid,userid,title,chancedate,provider,contents,stepid,setdate,sorts,myname", "c_chance", strWhere);
        }

		#endregion  BasicMethod
	}
}
