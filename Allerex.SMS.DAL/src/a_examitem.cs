/*
 * Maps exam-item models to stored procedures for add, update and delete, and reads rows through
 * exportData for listing. Each write builds a parameter array whose positions line up with the
 * procedure's parameters. The add call marks the key slot as an output so that the new id comes
 * back to the caller after the procedure runs.
 */
using System.Data;
using System.Data.SqlClient;
using Allerex.Common.DBHelper;
using Allerex.SMS.DAL.common;
using Allerex.SMS.Model;
namespace Allerex.SMS.DAL
{
	/// <summary>
	/// 数据访问类:a_examitem
	/// </summary>
	public class a_examitem
	{
		public a_examitem()
		{}
		#region  BasicMethod


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Allerex.SMS.Model.a_examitem model)
		{
			
			SqlParameter[] parameters = {
					new SqlParameter("@eitemid", SqlDbType.Int,4),
					new SqlParameter("@examid", SqlDbType.Int,4),
					new SqlParameter("@itemtitle", SqlDbType.NVarChar,50)};
			// The key slot carries no input value. After RunProcedure returns, it holds the id the
			// procedure assigned, which the return statement casts to int.
			parameters[0].Direction = ParameterDirection.Output;
			parameters[1].Value = model.examid;
			parameters[2].Value = model.itemtitle;

            int rows;
			// The affected-row count lands in rows but is not used. Callers get only the new key.
			SQLHelper.RunProcedure("UP_a_examitem_ADD",parameters, out rows);
            return (int)parameters[0].Value;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(Allerex.SMS.Model.a_examitem model)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@eitemid", SqlDbType.Int,4),
					new SqlParameter("@examid", SqlDbType.Int,4),
					new SqlParameter("@itemtitle", SqlDbType.NVarChar,50)};
			parameters[0].Value = model.eitemid;
			parameters[1].Value = model.examid;
			parameters[2].Value = model.itemtitle;

			int rows;
			SQLHelper.RunProcedure("UP_a_examitem_Update",parameters,out rows);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int eitemid)
		{
            int rows;
			SqlParameter[] parameters = {
					new SqlParameter("@eitemid", SqlDbType.Int,4)
			};
			parameters[0].Value = eitemid;

			SQLHelper.RunProcedure("UP_a_examitem_Delete",parameters, out rows);
		}
		/// <summary>
        /// 获得数据列表
		/// </summary>
        public DataTable GetList(string strWhere)
        {
            // strWhere is passed through unchanged to exportData, which hands it to
            // SQLHelper.GetDataBySql together with this fixed column list.
            return new exportData().DataSource("eitemid,examid,itemtitle",
                 "a_examitem", strWhere);
        }
		

		#endregion  BasicMethod
	}
}
