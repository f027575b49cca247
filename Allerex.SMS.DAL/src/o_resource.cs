/*
 * Handles o_resource rows. Add and Update send model fields to stored procedures, and Add reads
 * the new id from an output parameter. Delete goes through the generic list-delete helper, and
 * GetList selects a fixed list of columns from the table.
 */
using System.Data;
using System.Data.SqlClient;
using Allerex.Common.DBHelper;
using Allerex.SMS.Model;
using Allerex.SMS.DAL.common;
namespace Allerex.SMS.DAL
{
	/// <summary>
	/// 数据访问类:o_resource
	/// </summary>
	public class o_resource
	{
		public o_resource()
		{}
		#region  BasicMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Allerex.SMS.Model.o_resource model)
		{
			int rows;
			// website is declared VarChar, while name, industry, myname and remark are NVarChar.
			SqlParameter[] parameters = {
					new SqlParameter("@resid", SqlDbType.Int,4),
					new SqlParameter("@userid", SqlDbType.Int,4),
					new SqlParameter("@name", SqlDbType.NVarChar,100),
					new SqlParameter("@website", SqlDbType.VarChar,200),
					new SqlParameter("@sort", SqlDbType.Int),
					new SqlParameter("@industry", SqlDbType.NVarChar,50),
					new SqlParameter("@myname", SqlDbType.NVarChar,50),
					new SqlParameter("@share", SqlDbType.Bit,1),
					new SqlParameter("@remark", SqlDbType.NVarChar,500)};
			// resid receives the id that UP_o_resource_ADD generates.
			parameters[0].Direction = ParameterDirection.Output;
			parameters[1].Value = model.userid;
			parameters[2].Value = model.name;
			parameters[3].Value = model.website;
			parameters[4].Value = model.sort;
			parameters[5].Value = model.industry;
			parameters[6].Value = model.myname;
			parameters[7].Value = model.share;
			parameters[8].Value = model.remark;

            SQLHelper.RunProcedure("UP_o_resource_ADD", parameters, out rows);
            // If the output has no text, the method returns -1 instead of reaching the cast below.
            // For example, a procedure that sets @resid to 12 makes Add return 12.
            if (parameters[0].Value.ToString() == string.Empty)
            {
                return -1;
            }
            return (int)parameters[0].Value;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Allerex.SMS.Model.o_resource model)
		{
			int rows;
            // userid and myname are not sent, so Update cannot reassign who owns a resource.
            SqlParameter[] parameters = {
					new SqlParameter("@resid", SqlDbType.Int,4),
					new SqlParameter("@name", SqlDbType.NVarChar,100),
					new SqlParameter("@website", SqlDbType.VarChar,200),
					new SqlParameter("@sort", SqlDbType.Int),
					new SqlParameter("@industry", SqlDbType.NVarChar,50),
					new SqlParameter("@share", SqlDbType.Bit,1),
					new SqlParameter("@remark", SqlDbType.NVarChar,500)};
			parameters[0].Value = model.resid;
			parameters[1].Value = model.name;
			parameters[2].Value = model.website;
			parameters[3].Value = model.sort;
			parameters[4].Value = model.industry;
			parameters[5].Value = model.share;
			parameters[6].Value = model.remark;

            // The helper's int result is returned as is, and rows is not read.
            return SQLHelper.RunProcedure("UP_o_resource_Update", parameters, out rows);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string resid)
		{
            // The id string is passed on unchanged. A null id throws on ToString.
            return SQLHelper.DeleteList("o_resource", "resid", resid.ToString());
		}

        public DataTable GetList(string strWhere)
        {
            // Unlike the other list methods of this kind, this one includes myname among the
            // selected columns.
            return new exportData().DataSource("resid,userid,name,website,sort,industry,myname,share,setdate,remark", "o_resource", strWhere);
        }
		#endregion  BasicMethod
	}
}
