/*
 * Stores training plans in the a_trainplan table through stored procedures and reads them back
 * through the shared exportData helper. Add lets the database assign tranid and returns it through
 * an output parameter. Update rewrites the plan identified by model.tranid, and Delete passes a
 * tranid string to its procedure. The creator fields userid and myname are sent only by Add, so
 * Update never changes them.
 */
using System.Data;
using System.Data.SqlClient;
using Allerex.Common.DBHelper;//Please add references
namespace Allerex.SMS.DAL
{
	/// <summary>
	/// 数据访问类:a_trainplan
	/// </summary>
	public class a_trainplan
	{
		public a_trainplan()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Allerex.SMS.Model.a_trainplan model)
		{
		     // Seventeen parameters are matched to model properties by array index. @tranid comes
		     // first because it becomes an output below and is given no value.
		     SqlParameter[] parameters = {
					new SqlParameter("@tranid", SqlDbType.Int,4),
					new SqlParameter("@title", SqlDbType.NVarChar,50),
					new SqlParameter("@purpose", SqlDbType.NVarChar,500),
					new SqlParameter("@reason", SqlDbType.NVarChar,500),
					new SqlParameter("@tplan", SqlDbType.NText),
					new SqlParameter("@kind", SqlDbType.Int,4),
					new SqlParameter("@begintime", SqlDbType.SmallDateTime),
					new SqlParameter("@endtime", SqlDbType.SmallDateTime),
					new SqlParameter("@checkmanid", SqlDbType.Int,4),
					new SqlParameter("@checkman", SqlDbType.NVarChar,10),
					new SqlParameter("@checkdate", SqlDbType.SmallDateTime),
					new SqlParameter("@department", SqlDbType.NVarChar,100),
					new SqlParameter("@actionerid", SqlDbType.VarChar, 500),
					new SqlParameter("@actioners", SqlDbType.NVarChar,1000),
					new SqlParameter("@userid", SqlDbType.Int,4),
					new SqlParameter("@myname", SqlDbType.NVarChar,50),
					new SqlParameter("@checkstate", SqlDbType.Int)};
			// The procedure fills @tranid with the new key. model.tranid is not sent, so any value
			// the caller set there is ignored on insert.
			parameters[0].Direction = ParameterDirection.Output;
			parameters[1].Value = model.title;
			parameters[2].Value = model.purpose;
			parameters[3].Value = model.reason;
			parameters[4].Value = model.tplan;
			parameters[5].Value = model.kind;
			parameters[6].Value = model.begintime;
			parameters[7].Value = model.endtime;
			parameters[8].Value = model.checkmanid;
			parameters[9].Value = model.checkman;
			parameters[10].Value = model.checkdate;
			parameters[11].Value = model.department;
			parameters[12].Value = model.actionerid;
			parameters[13].Value = model.actioners;
			parameters[14].Value = model.userid;
			parameters[15].Value = model.myname;
			parameters[16].Value = model.checkstate;

			int result;
            SQLHelper.RunProcedure("UP_a_trainplan_ADD", parameters, out result);

            // The key is read only after RunProcedure has returned. The cast expects the procedure
            // to have assigned an integer; an unassigned output comes back as DBNull, and this
            // cast would then throw.
            return (int)parameters[0].Value; 

		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Allerex.SMS.Model.a_trainplan model)
		{
		    // Same layout as Add but without @userid and @myname, so the indexes shift:
		    // @checkstate sits at index 14 here but at 16 in Add.
		    SqlParameter[] parameters = {

					new SqlParameter("@tranid", SqlDbType.Int,4),
					new SqlParameter("@title", SqlDbType.NVarChar,50),
					new SqlParameter("@purpose", SqlDbType.NVarChar,500),
					new SqlParameter("@reason", SqlDbType.NVarChar,500),
					new SqlParameter("@tplan", SqlDbType.NText),
					new SqlParameter("@kind", SqlDbType.Int,4),
					new SqlParameter("@begintime", SqlDbType.SmallDateTime),
					new SqlParameter("@endtime", SqlDbType.SmallDateTime),
					new SqlParameter("@checkmanid", SqlDbType.Int,4),
					new SqlParameter("@checkman", SqlDbType.NVarChar,10),
					new SqlParameter("@checkdate", SqlDbType.SmallDateTime),
					new SqlParameter("@department", SqlDbType.NVarChar,100),
					new SqlParameter("@actionerid", SqlDbType.VarChar,500),
					new SqlParameter("@actioners", SqlDbType.NVarChar,1000),
					new SqlParameter("@checkstate", SqlDbType.Int)};
			parameters[0].Value = model.tranid;
			parameters[1].Value = model.title;
			parameters[2].Value = model.purpose;
			parameters[3].Value = model.reason;
			parameters[4].Value = model.tplan;
			parameters[5].Value = model.kind;
			parameters[6].Value = model.begintime;
			parameters[7].Value = model.endtime;
			parameters[8].Value = model.checkmanid;
			parameters[9].Value = model.checkman;
			parameters[10].Value = model.checkdate;
			parameters[11].Value = model.department;
            parameters[12].Value = model.actionerid;
			parameters[13].Value = model.actioners;
			parameters[14].Value = model.checkstate;

            int result;
            // RunProcedure's own integer is returned to the caller, while its out result is
            // discarded.
            return SQLHelper.RunProcedure("UP_a_trainplan_Update", parameters, out result);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string tranid)
		{
		    // The id arrives as a string of up to 1000 characters and goes to the procedure
		    // unparsed, so its interpretation is left to UP_a_trainplan_Delete.
		    SqlParameter[] parameters = {
					new SqlParameter("@tranid", SqlDbType.VarChar,1000)			};
			parameters[0].Value = tranid;

            return SQLHelper.RunQuery("UP_a_trainplan_Delete", parameters); 
		}

        /// <summary>
        /// 得到数据列表
        /// </summary>
        public DataTable GetList(string strWhere)
        {
            //使用扩展类
            Allerex.SMS.DAL.common.exportData getdt = new Allerex.SMS.DAL.common.exportData();
            // The field list includes setdate, which neither Add nor Update sends, so this class
            // only ever reads it.
            string strFields = "tranid,title,purpose,reason,tplan,kind,begintime,endtime,checkmanid,checkman,checkdate,department,actionerid,actioners,setdate,userid,myname,checkstate";
            // Filtering is delegated to exportData.DataSource, which receives the field list, the
            // table name and the caller's where text.
            return getdt.DataSource(strFields, "a_trainplan", strWhere);
        }
		#endregion  BasicMethod
	}
}
