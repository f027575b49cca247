/*
 * Manages option entries in sys_options through stored procedures, with one inline query for
 * listing. The two Add overloads call different procedures: one takes raw values and returns the
 * table the procedure yields, and the other takes a model and returns a new id from an output
 * parameter. Update and Delete report the procedure's own bit result. updateOrderbyID sends a
 * whole ordering list as one string.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Allerex.Common.DBHelper;
namespace Allerex.SMS.DAL
{
	/// <summary>
	/// 数据访问类:sys_options
	/// </summary>
	public class sys_options
	{
		#region   Method
        /// <summary>
        /// 增加一条实体类对象数据
        /// </summary>
        public DataTable Add(int columnid, string optiontext, string tablename, int tableid, string columnname, string remark, int orderbyid)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@columnid", SqlDbType.Int,4),
					new SqlParameter("@optionText", SqlDbType.NVarChar,50),
                    new SqlParameter("@tablename", SqlDbType.NVarChar,30),
					new SqlParameter("@tableid", SqlDbType.Int),
                    new SqlParameter("@columnname", SqlDbType.NVarChar,50),
                    new SqlParameter("@remark", SqlDbType.NVarChar,50),
                    new SqlParameter("@orderbyid", SqlDbType.Int)};
            parameters[0].Value = columnid;
            parameters[1].Value = optiontext;
            parameters[2].Value = tablename;
            parameters[3].Value = tableid;
            parameters[4].Value = columnname;
            parameters[5].Value = remark;
            parameters[6].Value = orderbyid;

            // Returns whatever table the procedure selects; no output parameter is read.
            return SQLHelper.RunProcedureTable("UP_sys_options_ADDByColID", parameters);
        }

        /// <summary>
        /// 增加一条实体类对象
        /// </summary>
        public int Add(Allerex.SMS.Model.sys_options model)
        {
            // Unlike the first overload, tablename and columnname are VarChar here rather than
            // NVarChar, and no order value is sent.
            SqlParameter[] parameters = {
					new SqlParameter("@tableid", SqlDbType.Int),
					new SqlParameter("@tablename", SqlDbType.VarChar,30),
					new SqlParameter("@columnname", SqlDbType.VarChar,50),
					new SqlParameter("@remark", SqlDbType.NVarChar,50),
					new SqlParameter("@columnid", SqlDbType.Int),
					new SqlParameter("@optionText", SqlDbType.NVarChar,50),
                    new SqlParameter("@result", SqlDbType.Int)};
            parameters[0].Value = model.tableid;
            parameters[1].Value = model.tablename;
            parameters[2].Value = model.columnname;
            parameters[3].Value = model.remark;
            parameters[4].Value = model.columnid;
            parameters[5].Value = model.optionText;
            parameters[6].Direction = ParameterDirection.Output;
            // The @result output is read only when RunQuery reports success. A failed call returns
            // 0, so 0 means either failure or a 0 from the procedure.
            if (SQLHelper.RunQuery("UP_sys_options_ADDByFieldID", parameters))
            {
                return (int)parameters[6].Value;
            }
            else return 0;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(int columnid, int optionID, string optionText)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@columnid", SqlDbType.Int,4),
					new SqlParameter("@optionID", SqlDbType.Int,4),
					new SqlParameter("@optionText", SqlDbType.NVarChar,50),
                    new SqlParameter("@result",SqlDbType.Bit)
                                        };
            parameters[0].Value = columnid;
            parameters[1].Value = optionID;
            parameters[2].Value = optionText;
            parameters[3].Direction = ParameterDirection.Output;

            // True is returned only when both the call and the procedure's @result bit are true.
            if (SQLHelper.RunQuery("UP_sys_options_Update", parameters)) return Convert.ToBoolean(parameters[3].Value);
            else return false;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(int optionID)
        {
            SqlParameter[] parameters = {
					new SqlParameter("@optionID", SqlDbType.Int,4),
                    new SqlParameter("@result",SqlDbType.Bit)
                                        
			};
            parameters[0].Value = optionID;
            parameters[1].Direction = ParameterDirection.Output;

            // RunQuery's return value is not checked here; the outcome depends on the @result bit
            // alone.
            SQLHelper.RunQuery("UP_sys_options_delete", parameters);
            if (Convert.ToBoolean(parameters[1].Value)) return true;
            else return false;
        }

        /// <summary>
        /// 更新排序
        /// </summary>
        public bool updateOrderbyID(string orderbyIDList)
        {
            // The whole order list is sent as one string of up to 500 characters for the procedure
            // to apply.
            SqlParameter[] parameters = { new SqlParameter("@strid",SqlDbType.VarChar,500)};
            parameters[0].Value = orderbyIDList;

            return SQLHelper.RunQuery("UP_OrderByID_updateOption", parameters);
        }

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select optionID,tablename,tableid,columnname,columnid,optionText,remark,orderbyid,iswrite ");
			strSql.Append(" FROM sys_options ");
			// The where clause is added only when strWhere has non-blank text, so an empty or
			// all-space filter lists every option; a null strWhere throws at Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return SQLHelper.Query(strSql.ToString());
		}
		#endregion  Method
	}
}
