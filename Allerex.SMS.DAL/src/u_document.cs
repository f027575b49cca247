/*
 * Stores and fetches u_document rows, including the document content itself as binary data. Add
 * and Update map model fields by index onto stored-procedure parameters, and Add reads the new
 * docid back from an output parameter. Delete uses the shared delete helper. Getdocurl builds a
 * query that selects the binary column and returns it as a byte array.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Allerex.Common.DBHelper;
using Allerex.SMS.Model; 
using Allerex.SMS.DAL.common;
namespace Allerex.SMS.DAL
{
	/// <summary>
	/// 数据访问类:u_document
	/// </summary>
	public class u_document
	{
		public u_document()
		{}
		#region  BasicMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Allerex.SMS.Model.u_document model)
		{
			int rows;
			// docurl is sent as Image, a binary type, and descript as NText, so neither has a
			// length limit set here.
			SqlParameter[] parameters = {
					new SqlParameter("@docid", SqlDbType.Int,4),
					new SqlParameter("@userid", SqlDbType.Int,4),
					new SqlParameter("@myname", SqlDbType.NVarChar,10),
					new SqlParameter("@title", SqlDbType.NVarChar,100),
					new SqlParameter("@descript", SqlDbType.NText),
					new SqlParameter("@sortid", SqlDbType.Int,4),
					new SqlParameter("@share", SqlDbType.Char,1),
					new SqlParameter("@docurl", SqlDbType.Image),
					new SqlParameter("@spaces", SqlDbType.Decimal,9),
					new SqlParameter("@objectid", SqlDbType.Int,4),
					new SqlParameter("@objetype", SqlDbType.Int),
                    new SqlParameter("@filename", SqlDbType.NVarChar,50)};
			// UP_u_document_ADD fills docid, and its value is read after the call.
			parameters[0].Direction = ParameterDirection.Output;
			parameters[1].Value = model.userid;
			parameters[2].Value = model.myname;
			parameters[3].Value = model.title;
			parameters[4].Value = model.descript;
			parameters[5].Value = model.sortid;
			parameters[6].Value = model.share;
			// The binary content comes from model.docur1 and is bound to @docurl.
			parameters[7].Value = model.docur1;
			parameters[8].Value = model.spaces;
			parameters[9].Value = model.objectid;
            parameters[10].Value = model.objetype;
            parameters[11].Value=model.filename;

            SQLHelper.RunProcedure("UP_u_document_ADD", parameters, out rows);
            // If the output has no text, the method returns -1 to mean no id was produced.
            if (parameters[0].Value.ToString() == string.Empty)
            {
                return -1;
            }

            return (int)parameters[0].Value;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Allerex.SMS.Model.u_document model)
		{
			int rows;
			// userid and myname are not sent, so Update cannot change them. Every other field,
			// including the binary content, is resent on each call.
			SqlParameter[] parameters = {
					new SqlParameter("@docid", SqlDbType.Int,4),
					new SqlParameter("@title", SqlDbType.NVarChar,100),
					new SqlParameter("@descript", SqlDbType.NText),
					new SqlParameter("@sortid", SqlDbType.Int,4),
					new SqlParameter("@share", SqlDbType.Char,1),
					new SqlParameter("@docurl", SqlDbType.Image),
					new SqlParameter("@spaces", SqlDbType.Decimal,9),
					new SqlParameter("@objectid", SqlDbType.Int,4),
                    new SqlParameter("@objetype", SqlDbType.Int),
                    new SqlParameter("@filename",SqlDbType.NVarChar,50)};
			parameters[0].Value = model.docid;
			parameters[1].Value = model.title;
			parameters[2].Value = model.descript;
			parameters[3].Value = model.sortid;
			parameters[4].Value = model.share;
			parameters[5].Value = model.docur1;
			parameters[6].Value = model.spaces;
            parameters[7].Value = model.objectid;
            parameters[8].Value = model.objetype;
            parameters[9].Value = model.filename;

            // The helper's int result is returned, and rows is not read.
            return SQLHelper.RunProcedure("UP_u_document_Update", parameters, out rows);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string docid)
		{
		
			// A null docid throws on ToString before any delete is attempted.
			return SQLHelper.DeleteList("u_document","docid",docid.ToString());
		}

        public byte[] Getdocurl(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" select docurl");
            strSql.Append(" FROM u_document ");
            // A blank or whitespace-only filter adds no WHERE clause. A null filter throws on
            // Trim.
            if (strWhere.Trim() != "")
            {
                // The filter text is appended exactly as written, so it must already be a valid
                // SQL condition.
                strSql.Append(" where " + strWhere);
            }

            // Only one value comes back. For example, with the filter docid=5, that row's docurl
            // is cast to byte[] and returned.
            return (byte[])SQLHelper.GetSingle(strSql.ToString());
        }
		#endregion  BasicMethod
       
	}
}
