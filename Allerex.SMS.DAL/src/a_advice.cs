/*
 * Maps the a_advice model to SQL Server for insert, update, delete and listing. Add and Update
 * each build a fixed SqlParameter array, fill its slots by index from the model, and pass it to a
 * stored procedure through SQLHelper.RunProcedure. Delete hands the key to SQLHelper.DeleteList,
 * and GetList builds a plain SELECT text and runs it with SQLHelper.Query. No state is kept
 * between calls, so the methods can be used in any order.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Allerex.Common.DBHelper;
using Allerex.SMS.Model;//Please add references

namespace Allerex.SMS.DAL
{ 
	/// <summary>
	/// 数据访问类:a_advice
	/// </summary>
	public class a_advice
	{
		public a_advice()
		{}

		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(Allerex.SMS.Model.a_advice model)
		{
			int iResult=0;
            // The array order is what the index assignments below rely on: inserting or removing a
            // parameter shifts every later index, so the list and the assignments must be edited
            // together, and @adviceid is kept first so it can act as the output slot.
            SqlParameter[] param = {
                  new SqlParameter("@adviceid", SqlDbType.Int,4)
				  ,new SqlParameter("@title", SqlDbType.NVarChar,100)
				  ,new SqlParameter("@contents", SqlDbType.NText)
				  ,new SqlParameter("@begintime", SqlDbType.DateTime)
				  ,new SqlParameter("@endtime", SqlDbType.DateTime)
				  ,new SqlParameter("@advicehour", SqlDbType.Decimal,5)
				  ,new SqlParameter("@isreply", SqlDbType.Bit,1)
				  ,new SqlParameter("@actionerid", SqlDbType.VarChar,500)
				  ,new SqlParameter("@actioners", SqlDbType.NVarChar,1000)
				  ,new SqlParameter("@styleid", SqlDbType.Int,4)
				  ,new SqlParameter("@sortid", SqlDbType.Int,4)
				  ,new SqlParameter("@purpose", SqlDbType.NVarChar,500)
				  ,new SqlParameter("@coacher", SqlDbType.NVarChar,1000)
				  ,new SqlParameter("@coacherid", SqlDbType.NVarChar,500)
				  ,new SqlParameter("@commonview", SqlDbType.Bit,1)
				  ,new SqlParameter("@kind", SqlDbType.Int,4)
				  ,new SqlParameter("@userid", SqlDbType.Int,4)
				  ,new SqlParameter("@myname", SqlDbType.NVarChar,50)
				  ,new SqlParameter("@field1", SqlDbType.NVarChar,50)
				  ,new SqlParameter("@field2", SqlDbType.NVarChar,50)
				  ,new SqlParameter("@field3", SqlDbType.NVarChar,50)
				  ,new SqlParameter("@field4", SqlDbType.NVarChar,50)
				  ,new SqlParameter("@field5", SqlDbType.NVarChar,50)
				  ,new SqlParameter("@field6", SqlDbType.NVarChar,50)
				  ,new SqlParameter("@field7", SqlDbType.NVarChar,50)
				  ,new SqlParameter("@field8", SqlDbType.NVarChar,50)
				  ,new SqlParameter("@field9", SqlDbType.NVarChar,50)
				  ,new SqlParameter("@field10", SqlDbType.NVarChar,50)
				  ,new SqlParameter("@reply", SqlDbType.NText)};
            // @adviceid is not filled from the model; it is marked Output so the procedure can
            // hand back the key of the new row, which means model.adviceid is ignored here.
            param[0].Direction = ParameterDirection.Output;
			param[1].Value = model.title;
			param[2].Value = model.contents;
			param[3].Value = model.begintime;
			param[4].Value = model.endtime;
			param[5].Value = model.advicehour;
			param[6].Value = model.isreply;
			param[7].Value = model.actionerid;
			param[8].Value = model.actioners;
			param[9].Value = model.styleid;
			param[10].Value = model.sortid;
			param[11].Value = model.purpose;
			param[12].Value = model.coacher;
			param[13].Value = model.coacherid;
			param[14].Value = model.commonview;
			param[15].Value = model.kind;
			param[16].Value = model.userid;
			param[17].Value = model.myname;
			param[18].Value = model.field1;
			param[19].Value = model.field2;
			param[20].Value = model.field3;
			param[21].Value = model.field4;
			param[22].Value = model.field5;
			param[23].Value = model.field6;
			param[24].Value = model.field7;
			param[25].Value = model.field8;
			param[26].Value = model.field9;
			param[27].Value = model.field10;
			param[28].Value = model.reply;

            // The count written to iResult is not used; the result comes only from the output
            // parameter.
            SQLHelper.RunProcedure("UP_a_advice_ADD", param,out iResult);
            // An output left unset comes back as DBNull, whose ToString is empty, so that case
            // yields -1; otherwise the boxed int is unboxed, e.g. an output of 42 returns 42.
            return param[0].Value.ToString()==string.Empty?-1:(int)param[0].Value;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Allerex.SMS.Model.a_advice model)
		{
			int iResult=0;
			// Same layout as Add without @userid and @myname, so from @field1 on every index is
			// two lower than in Add (field1 is 18 there, 16 here) and the creator columns are
			// never sent on update.
			SqlParameter[] param = {
					new SqlParameter("@adviceid", SqlDbType.Int,4)
					,new SqlParameter("@title", SqlDbType.NVarChar,100)
					,new SqlParameter("@contents", SqlDbType.NText)
					,new SqlParameter("@begintime", SqlDbType.DateTime)
					,new SqlParameter("@endtime", SqlDbType.DateTime)
					,new SqlParameter("@advicehour", SqlDbType.Decimal,5)
					,new SqlParameter("@isreply", SqlDbType.Bit,1)
					,new SqlParameter("@actionerid", SqlDbType.VarChar,500)
					,new SqlParameter("@actioners", SqlDbType.NVarChar,1000)
					,new SqlParameter("@styleid", SqlDbType.Int,4)
					,new SqlParameter("@sortid", SqlDbType.Int,4)
					,new SqlParameter("@purpose", SqlDbType.NVarChar,500)
					,new SqlParameter("@coacher", SqlDbType.NVarChar,1000)
					,new SqlParameter("@coacherid", SqlDbType.NVarChar,500)
					,new SqlParameter("@commonview", SqlDbType.Bit,1)
					,new SqlParameter("@kind", SqlDbType.Int,4)
					,new SqlParameter("@field1", SqlDbType.NVarChar,50)
					,new SqlParameter("@field2", SqlDbType.NVarChar,50)
					,new SqlParameter("@field3", SqlDbType.NVarChar,50)
					,new SqlParameter("@field4", SqlDbType.NVarChar,50)
					,new SqlParameter("@field5", SqlDbType.NVarChar,50)
					,new SqlParameter("@field6", SqlDbType.NVarChar,50)
					,new SqlParameter("@field7", SqlDbType.NVarChar,50)
					,new SqlParameter("@field8", SqlDbType.NVarChar,50)
					,new SqlParameter("@field9", SqlDbType.NVarChar,50)
					,new SqlParameter("@field10", SqlDbType.NVarChar,50)
					,new SqlParameter("@reply", SqlDbType.NText)};
			// Here @adviceid is an input and selects the row to change.
			param[0].Value = model.adviceid;
			param[1].Value = model.title;
			param[2].Value = model.contents;
			param[3].Value = model.begintime;
			param[4].Value = model.endtime;
			param[5].Value = model.advicehour;
			param[6].Value = model.isreply;
			param[7].Value = model.actionerid;
			param[8].Value = model.actioners;
			param[9].Value = model.styleid;
			param[10].Value = model.sortid;
			param[11].Value = model.purpose;
			param[12].Value = model.coacher;
			param[13].Value = model.coacherid;
			param[14].Value = model.commonview;
			param[15].Value = model.kind;
			param[16].Value = model.field1;
			param[17].Value = model.field2;
			param[18].Value = model.field3;
			param[19].Value = model.field4;
			param[20].Value = model.field5;
			param[21].Value = model.field6;
			param[22].Value = model.field7;
			param[23].Value = model.field8;
			param[24].Value = model.field9;
			param[25].Value = model.field10;
			param[26].Value = model.reply;

            // Returns whatever SQLHelper.RunProcedure returns; iResult is not read.
            return SQLHelper.RunProcedure("UP_a_advice_Update", param, out iResult);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string adviceid)
		{
			
			// The id is passed as text together with the table and key column names, and the bool
			// from SQLHelper.DeleteList is returned unchanged; a null id throws at ToString.
			return SQLHelper.DeleteList("a_advice" , "adviceid" , adviceid.ToString());
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// setdate is read back here, although neither Add nor Update sends it.
			strSql.Append("select adviceid,title,contents,begintime,endtime,advicehour,isreply,reply,actionerid,actioners,styleid,sortid,purpose,coacher,coacherid,commonview,kind,userid,myname,setdate,field1,field2,field3,field4,field5,field6,field7,field8,field9,field10 ");
			strSql.Append(" FROM a_advice ");
			// Only a non-blank filter adds a WHERE clause; the text is appended as-is, so it must
			// be a complete SQL condition, e.g. "kind=1" gives "... FROM a_advice  where kind=1".
			// A blank string returns every row, and null throws at Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return SQLHelper.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
