/*
 * Reads and rewrites the phone configuration value held in c_phoneconfig, returning the column as
 * a DataTable or a bool from SQLHelper.Execute.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Allerex.SMS.Model;
using Allerex.Common.DBHelper;

namespace Allerex.SMS.DAL
{
	/// <summary>
	/// 数据访问类:phone
	/// </summary>
	public class c_phoneconfig
	{      
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetList(string strWhere)
        {
            return new common.exportData().DataSource("phoneconfig", "c_phoneconfig", strWhere);
        }

        public bool Update(string phoneconfig)
        {
            // The statement always targets the row with id 1. A null input becomes empty text, and
            // each single quote is doubled so it stays inside the literal, for example a'b is sent
            // as 'a''b'.
            return SQLHelper.Execute(string.Format("update c_phoneconfig set phoneconfig='{0}' where id=1", (phoneconfig ?? "").Replace("'", "''")));
        }
	}
}
