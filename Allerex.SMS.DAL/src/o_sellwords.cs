/*
 * Stores and reads sell-word entries. Add and Update pass model fields to stored procedures
 * through SQLHelper.RunProcedure, and Delete hands a key string to the shared DeleteList helper.
 * GetList delegates to exportData with a fixed column list, and no state is kept between calls.
 */
using System.Data;
using System.Data.SqlClient;
using Allerex.SMS.Model;
using Allerex.Common.DBHelper;
using Allerex.SMS.DAL.common;
namespace Allerex.SMS.DAL
{
	/// <summary>
	/// 数据访问类:o_sellwords
	/// </summary>
	public class o_sellwords
	{
		public o_sellwords()
		{}
		#region  BasicMethod
		#region  ExtensionMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Allerex.SMS.Model.o_sellwords model)
        {
            int result;
            // @wordid is output only, and the procedure reports the new key through it. @contents
            // is NText, so its length is not capped by this parameter.
            SqlParameter[] parameters ={
					new SqlParameter("@wordid", SqlDbType.Int,4),
					new SqlParameter("@userid", SqlDbType.Int,4),
					new SqlParameter("@title", SqlDbType.NVarChar,100),
					new SqlParameter("@sort", SqlDbType.Int,4),
					new SqlParameter("@contents", SqlDbType.NText),
					new SqlParameter("@share", SqlDbType.Bit,1),
					new SqlParameter("@myname", SqlDbType.NVarChar,50)};
            parameters[0].Direction = ParameterDirection.Output;
            parameters[1].Value = model.userid;
            parameters[2].Value = model.title;
            parameters[3].Value = model.sort;
            parameters[4].Value = model.contents;
            parameters[5].Value = model.share;
            parameters[6].Value = model.myname;

            SQLHelper.RunProcedure("UP_o_sellwords_ADD", parameters, out result);
            // The new key comes from the output parameter, not from result. Empty text, as from a
            // DBNull output, maps to -1; otherwise the boxed value is unboxed as int.
            return (parameters[0].Value).ToString() == string.Empty ? -1 : (int)parameters[0].Value;

        }

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Allerex.SMS.Model.o_sellwords model)
		{
            int result;
			SqlParameter[] parameters = {
					new SqlParameter("@wordid", SqlDbType.Int,4),
					new SqlParameter("@title", SqlDbType.NVarChar,100),
					new SqlParameter("@sort", SqlDbType.Int,4),
					new SqlParameter("@contents", SqlDbType.NText),
					new SqlParameter("@share", SqlDbType.Bit,1)};
			parameters[0].Value = model.wordid;
			parameters[1].Value = model.title;
			parameters[2].Value = model.sort;
			parameters[3].Value = model.contents;
			parameters[4].Value = model.share;

            SQLHelper.RunProcedure("UP_o_sellwords_Update",parameters, out result);
            // Returns the out value supplied by RunProcedure rather than a bool.
            return result;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string wordid)
		{
			
			// The wordid string is passed as given to DeleteList, together with the table name and
			// the key column name.
			return SQLHelper.DeleteList("o_sellwords","wordid",wordid.ToString());
		}


        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetList(string strWhere)
        {
            // Only these eight columns are requested, and strWhere goes to DataSource unchanged.
            return new exportData().DataSource("wordid,userid,title,sort,contents,share,myname,setdate", "o_sellwords", strWhere);
        }
		#endregion  ExtensionMethod
		#endregion  BasicMethod
	}
}
