/*
 * Stores and reads practice records through stored procedures. Add and Update fill positional SQL
 * parameter arrays from the model, Delete passes an ID string to the shared DeleteList helper, and
 * GetList reads named columns of a_practice through exportData. Add gets the new ID back from an
 * output parameter. The two arrays differ in length and order, so each index refers only to its
 * own method's array.
 */
using System.Data;
using System.Data.SqlClient;
using Allerex.Common.DBHelper;
using Allerex.SMS.DAL.common;
using Allerex.SMS.Model;
namespace Allerex.SMS.DAL
{
	public class a_practice
	{
		public a_practice()
		{}
		#region  BasicMethod




		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Allerex.SMS.Model.a_practice model)
		{
			int RowsID;
			SqlParameter[] parameters = {
					new SqlParameter("@practiceid", SqlDbType.Int,4),						
					new SqlParameter("@tranid", SqlDbType.Int,4),						
					new SqlParameter("@courseid", SqlDbType.Int,4),						
					new SqlParameter("@chapterid", SqlDbType.NVarChar,500),						
					new SqlParameter("@title", SqlDbType.NVarChar,50),						
					new SqlParameter("@contents", SqlDbType.NText),						
					new SqlParameter("@kind", SqlDbType.Int,4),						
					new SqlParameter("@begintime", SqlDbType.SmallDateTime),						
					new SqlParameter("@endtime", SqlDbType.SmallDateTime),						
					new SqlParameter("@actionerid", SqlDbType.VarChar,500),						
					new SqlParameter("@actioners", SqlDbType.NVarChar,1000),			
					new SqlParameter("@userid", SqlDbType.Int,4),						
					new SqlParameter("@myname", SqlDbType.NVarChar,50),						
					new SqlParameter("@coursename", SqlDbType.NVarChar,50),						
					new SqlParameter("@chapternames", SqlDbType.NVarChar,1000)  
                        };
			parameters[0].Direction = ParameterDirection.Output;
			
			parameters[1].Value = model.tranid;
			parameters[2].Value = model.courseid;
			// chapterid is declared as nvarchar(500) here, not int as in the chapter class, so
			// this value reaches the procedure as text.
			parameters[3].Value = model.chapterid;
			parameters[4].Value = model.title;
			parameters[5].Value = model.contents;
			parameters[6].Value = model.kind;
			// begintime and endtime are smalldatetime, which keeps minute precision and has a
			// narrower range than datetime, so the server rejects values outside that range.
			parameters[7].Value = model.begintime;
			parameters[8].Value = model.endtime;
			parameters[9].Value = model.actionerid;
			parameters[10].Value = model.actioners;
			parameters[11].Value = model.userid;
			parameters[12].Value = model.myname;
			parameters[13].Value = model.coursename;
			parameters[14].Value = model.chapternames;

			SQLHelper.RunProcedure("UP_a_practice_ADD", parameters,out RowsID);
			// The output is unboxed with no empty check, so Add needs the procedure to set
			// @practiceid. A DBNull there throws InvalidCastException.
			return (int)parameters[0].Value;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Allerex.SMS.Model.a_practice model)
		{
			int RowsID;
			SqlParameter[] parameters = {
					new SqlParameter("@practiceid", SqlDbType.Int,4),						
					new SqlParameter("@tranid", SqlDbType.Int,4),						
					new SqlParameter("@courseid", SqlDbType.Int,4),						
					new SqlParameter("@chapterid", SqlDbType.NVarChar,500),						
					new SqlParameter("@title", SqlDbType.NVarChar,50),						
					new SqlParameter("@contents", SqlDbType.NText),						
					new SqlParameter("@kind", SqlDbType.Int,4),						
					new SqlParameter("@begintime", SqlDbType.SmallDateTime),						
					new SqlParameter("@endtime", SqlDbType.SmallDateTime),						
					new SqlParameter("@actionerid", SqlDbType.VarChar,500),						
					new SqlParameter("@actioners", SqlDbType.NVarChar,1000),						
					new SqlParameter("@coursename", SqlDbType.NVarChar,50),						
					new SqlParameter("@chapternames", SqlDbType.NVarChar,1000)};
			
			// Update's array drops userid and myname, so coursename and chapternames sit at
			// indices 11 and 12 here but at 13 and 14 in Add.
			parameters[0].Value = model.practiceid;
			parameters[1].Value = model.tranid;
			parameters[2].Value = model.courseid;
			parameters[3].Value = model.chapterid;
			parameters[4].Value = model.title;
			parameters[5].Value = model.contents;
			parameters[6].Value = model.kind;
			parameters[7].Value = model.begintime;
			parameters[8].Value = model.endtime;
			parameters[9].Value = model.actionerid;
			parameters[10].Value = model.actioners;
			parameters[11].Value = model.coursename;
			parameters[12].Value = model.chapternames;

			// Update returns whatever RunProcedure returns; no parameter is read back afterwards.
			return SQLHelper.RunProcedure("UP_a_practice_Update", parameters,out RowsID);
		}

		/// <summary>
		/// 批量删除一批数据
		/// </summary>
		public bool Delete(string practiceid)
		{
			
			return Allerex.Common.DBHelper.SQLHelper.DeleteList("a_practice","practiceid",practiceid);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataTable GetList(string strWhere)
		{
			exportData clsExport = new exportData();
			// The column list adds setdate, which neither Add nor Update sends.
			return clsExport.DataSource ("practiceid,tranid,courseid,coursename,chapternames,chapterid,title,contents,kind,begintime,endtime,actionerid,actioners,setdate,userid,myname", "a_practice", strWhere);
		}
		#endregion  BasicMethod
	}
}
