/*
 * Stores communication notes (user, customer, contact, contents, phone number, direction and a
 * result text) through the UP_o_note_ADD and UP_o_note_Update procedures, deletes them by an id
 * list, and lists them through exportData. Add and Update send the same eleven parameters in the
 * same order and both read the first one back afterwards. Only Add marks that parameter as an
 * output, so only Add receives a value generated by the procedure.
 */
using System.Data;
using System.Data.SqlClient;
using Allerex.SMS.Model;
using Allerex.Common.DBHelper;
using Allerex.SMS.DAL.common;
namespace Allerex.SMS.DAL
{
	/// <summary>
	/// 数据访问类:o_note
	/// </summary>
	public class o_note
	{
		public o_note()
		{}
		#region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Allerex.SMS.Model.o_note model)
        {

            SqlParameter[] parameters = {
					new SqlParameter("@noteid", SqlDbType.Int,4),
					new SqlParameter("@userid", SqlDbType.Int,4),
					new SqlParameter("@myname", SqlDbType.VarChar,20),
					new SqlParameter("@custid", SqlDbType.Int,4),
					new SqlParameter("@custname", SqlDbType.NVarChar,200),
					new SqlParameter("@contactid", SqlDbType.Int,4),
					new SqlParameter("@contactman", SqlDbType.VarChar,20),
					new SqlParameter("@contents", SqlDbType.NVarChar,200),
					new SqlParameter("@phonenumber", SqlDbType.NVarChar,20),
					new SqlParameter("@direction", SqlDbType.Int),
					new SqlParameter("@resultText", SqlDbType.NVarChar,50)};
            // With Output direction, the noteid the procedure assigns is read from this slot after
            // the call.
            parameters[0].Direction = ParameterDirection.Output;
            parameters[1].Value = model.userid;
            parameters[2].Value = model.myname;
            parameters[3].Value = model.custid;
            parameters[4].Value = model.custname;
            parameters[5].Value = model.contactid;
            parameters[6].Value = model.contactman;
            parameters[7].Value = model.contents;
            parameters[8].Value = model.phonenumber;
            parameters[9].Value = model.direction;
            parameters[10].Value = model.resultText;
            int rows;
            SQLHelper.RunProcedure("UP_o_note_ADD", parameters, out rows);
            // When the output comes back as DBNull its text is empty, and -1 is returned in place
            // of a key; otherwise the value is cast to int. For example, if the procedure sets
            // noteid 57, Add returns 57; if it leaves the output null, Add returns -1.
            return parameters[0].Value.ToString() == string.Empty ? -1 : (int)parameters[0].Value;
        }
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Allerex.SMS.Model.o_note model)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@noteid", SqlDbType.Int,4),
					new SqlParameter("@userid", SqlDbType.Int,4),
					new SqlParameter("@myname", SqlDbType.VarChar,20),
					new SqlParameter("@custid", SqlDbType.Int,4),
					new SqlParameter("@custname", SqlDbType.NVarChar,200),
					new SqlParameter("@contactid", SqlDbType.Int,4),
					new SqlParameter("@contactman", SqlDbType.VarChar,20),
					new SqlParameter("@contents", SqlDbType.NVarChar,200),
					new SqlParameter("@phonenumber", SqlDbType.NVarChar,20),
					new SqlParameter("@direction", SqlDbType.Int),
					new SqlParameter("@resultText", SqlDbType.NVarChar,50)};
			parameters[0].Value = model.noteid;
			parameters[1].Value = model.userid;
			parameters[2].Value = model.myname;
			parameters[3].Value = model.custid;
			parameters[4].Value = model.custname;
			parameters[5].Value = model.contactid;
			parameters[6].Value = model.contactman;
			parameters[7].Value = model.contents;
			parameters[8].Value = model.phonenumber;
			parameters[9].Value = model.direction;
			parameters[10].Value = model.resultText;

            int rows;
            SQLHelper.RunProcedure("UP_o_note_Update", parameters,out rows);
            // The first parameter is input only, so this returns the noteid that was sent. The -1
            // branch is reached only if that value prints as empty.
            return parameters[0].Value.ToString() == string.Empty ? -1 : (int)parameters[0].Value;
		}

		/// <summary>
		/// 批量删除数据
		/// </summary>
		public bool Delete(string noteid)
		{
			// noteid is the id list given to SQLHelper.DeleteList for table o_note and key column
			// noteid, and DeleteList's bool is returned as is.
			return SQLHelper.DeleteList("o_note","noteid",noteid);
		}
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetList(string strWhere)
        {
            return new exportData().DataSource("noteid,userid,myname,custid,custname,contactid,contactman,contents,phonenumber,setdate,direction,resultText",
                "o_note", strWhere);
        }
		#endregion  BasicMethod
	}
}
