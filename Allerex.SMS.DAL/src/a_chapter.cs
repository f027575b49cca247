/*
 * Maps chapter records to stored procedures and table reads. Add and Update copy a model's fields
 * into a fixed array of SQL parameters, and each position must match the procedure's parameter
 * list. Delete and GetList go through shared helpers that take a table and key name.
 * updateOrderbyID passes one ID string to a reordering procedure. No state is kept between calls.
 */
using System.Data;
using System.Data.SqlClient;
using Allerex.Common.DBHelper;
using Allerex.SMS.DAL.common;
using Allerex.SMS.Model;
namespace Allerex.SMS.DAL
{
	public class a_chapter
	{
		public a_chapter()
		{}
		#region  BasicMethod




		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Allerex.SMS.Model.a_chapter model)
		{
			int RowsID;
			SqlParameter[] parameters = {
					new SqlParameter("@chapterid", SqlDbType.Int,4),						
					new SqlParameter("@courseid", SqlDbType.Int,4),						
					new SqlParameter("@title", SqlDbType.NVarChar,50),						
					new SqlParameter("@orderid", SqlDbType.Int,4),						
					new SqlParameter("@contents", SqlDbType.NText),						
					new SqlParameter("@remarks", SqlDbType.NVarChar,500),						
					new SqlParameter("@sortid", SqlDbType.Int,4),						
					new SqlParameter("@userid", SqlDbType.Int,4),						
					new SqlParameter("@myname", SqlDbType.NVarChar,50)};
			// The new chapter's ID comes back through this output slot, so Add never reads
			// model.chapterid.
			parameters[0].Direction = ParameterDirection.Output;
			
			parameters[1].Value = model.courseid;
			parameters[2].Value = model.title;
			parameters[3].Value = model.orderid;
			parameters[4].Value = model.contents;
			parameters[5].Value = model.remarks;
			parameters[6].Value = model.sortid;
			parameters[7].Value = model.userid;
			parameters[8].Value = model.myname;

			SQLHelper.RunProcedure("UP_a_chapter_ADD", parameters,out RowsID);
			// An output left as DBNull converts to an empty string and gives -1. Otherwise the
			// boxed int is unboxed, so a new row with ID 12 returns 12.
			return ((parameters[0].Value.ToString()==string.Empty)?-1:(int)parameters[0].Value);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Allerex.SMS.Model.a_chapter model)
		{
			int RowsID;
			SqlParameter[] parameters = {
					new SqlParameter("@chapterid", SqlDbType.Int,4),						
					new SqlParameter("@courseid", SqlDbType.Int,4),						
					new SqlParameter("@title", SqlDbType.NVarChar,50),						
					new SqlParameter("@orderid", SqlDbType.Int,4),						
					new SqlParameter("@contents", SqlDbType.NText),						
					new SqlParameter("@remarks", SqlDbType.NVarChar,500),						
					new SqlParameter("@sortid", SqlDbType.Int,4)};
			
			// Update sends no userid or myname, so the creator columns that Add fills are never
			// passed to the update procedure.
			parameters[0].Value = model.chapterid;
			parameters[1].Value = model.courseid;
			parameters[2].Value = model.title;
			parameters[3].Value = model.orderid;
			parameters[4].Value = model.contents;
			parameters[5].Value = model.remarks;
			parameters[6].Value = model.sortid;

			return SQLHelper.RunProcedure("UP_a_chapter_Update", parameters,out RowsID);
		}

		/// <summary>
		/// 批量删除一批数据
		/// </summary>
		public bool Delete(string chapterid)
		{
			
			// The whole string goes to DeleteList as the value for the chapterid column. A null
			// argument throws at ToString before the helper is reached.
			return Allerex.Common.DBHelper.SQLHelper.DeleteList("a_chapter","chapterid",chapterid.ToString());
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataTable GetList(string strWhere)
		{
			exportData clsExport = new exportData();
			// setdate is read here, although neither Add nor Update sends it.
			return clsExport.DataSource ("chapterid,courseid,title,orderid,contents,remarks,sortid,setdate,userid,myname", "a_chapter", strWhere);
		}
		#endregion  BasicMethod


        #region ExtensionalMethod
        /// <summary>
		/// 按序列重新排序
		/// </summary>
		public bool updateOrderbyID(string orderbyIDList)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@strid", SqlDbType.VarChar,500)};
			// The ID list is passed as one string, and the method returns RunQuery's own true or
			// false.
			parameters[0].Value = orderbyIDList;

            return Allerex.Common.DBHelper.SQLHelper.RunQuery("UP_OrderByID_chapter",parameters);
		}
		
		#endregion

	}
}
