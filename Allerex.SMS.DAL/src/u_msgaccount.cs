/*
 * Keeps per-user message account records in u_msgaccount, each tied to a userid and an accountid,
 * with a sendnum balance and an isopen switch. Add and Update run stored procedures through
 * SQLHelper.RunQuery, while UpdateIsOpen, DeleteAccountByuser and UpdateSendnum build SQL text and
 * run it with SQLHelper.Execute. GetList reads through common.exportData.DataSource and also
 * returns msgsum, which none of the writes here set.
 */
using System; 
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Allerex.Common.DBHelper;
using System.Collections.Generic;
using Allerex.SMS.Model;
using System.Data.OleDb;


namespace Allerex.SMS.DAL
{
	/// <summary>
	/// 数据访问类:u_msgaccount
	/// </summary>
	public class u_msgaccount
	{
		public u_msgaccount()
		{}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Allerex.SMS.Model.u_msgaccount model)
		{
			
            SqlParameter[] parameters = new SqlParameter[] {
					new SqlParameter("@mcid", SqlDbType.Int,4) ,            
                    new SqlParameter("@userid", SqlDbType.Int,4) ,            
                    new SqlParameter("@account", SqlDbType.VarChar,50) ,            
                    new SqlParameter("@isopen", SqlDbType.Bit,1) ,            
                    new SqlParameter("@backs", SqlDbType.VarChar,50) ,        
                    new SqlParameter("@comType",SqlDbType.Int),
                    new SqlParameter("@sendnum",SqlDbType.Int),
                    new SqlParameter("@accountid",SqlDbType.Int)             
              };
            // @mcid is output so the procedure can hand back the new key; the other parameters
            // follow the array order.
            parameters[0].Direction = ParameterDirection.Output;
            parameters[1].Value = model.userid;
            parameters[2].Value = model.account;
            parameters[3].Value = model.isopen;
            parameters[4].Value = model.backs;
            parameters[5].Value = model.comType;
            parameters[6].Value = model.sendnum;
            parameters[7].Value = model.accountid;
            SQLHelper.RunQuery("UP_u_msgaccount_ADD", parameters);
  
			// If @mcid comes back with empty text, as DBNull does, the method returns -1;
			// otherwise the key is cast to int and returned.
			return  parameters[0].Value.ToString()==string.Empty ?-1 :(int) parameters[0].Value ;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Allerex.SMS.Model.u_msgaccount model)
		{
			
            // Update sends neither isopen nor comType, so isopen changes only through
            // UpdateIsOpen.
            SqlParameter[] parameters = new SqlParameter[] {
					new SqlParameter("@mcid", SqlDbType.Int,4) ,            
                    new SqlParameter("@userid", SqlDbType.Int,4) ,            
                    new SqlParameter("@account", SqlDbType.VarChar,50) ,            
                    new SqlParameter("@backs", SqlDbType.VarChar,50),
                    new SqlParameter("@sendnum",SqlDbType.Int),
                    new SqlParameter("@accountid",SqlDbType.Int)             
              };
            parameters[0].Value = model.mcid;
            parameters[1].Value = model.userid;
            parameters[2].Value = model.account;
            parameters[3].Value = model.backs;
            parameters[4].Value = model.sendnum;
            parameters[5].Value = model.accountid;
            return SQLHelper.RunQuery("UP_u_msgaccount_Update", parameters);
		}
        /// <summary>
        /// 开启网关
        /// </summary>
        public bool UpdateIsOpen(Allerex.SMS.Model.u_msgaccount model)
        {
            StringBuilder strSql = new StringBuilder();
            // model.isopen is placed inside quotes, so a bool becomes 'True' or 'False', text SQL
            // Server converts to a bit value. mcid is appended as digits.
            strSql.Append("update  u_msgaccount set isopen='" + model.isopen + "'  where mcid=" + model.mcid);
          
            return SQLHelper.Execute(strSql.ToString());
        }
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(string mcid)
		{
			// The mcid string, the table name and the key column go to DeleteList, and its result
			// is returned.
			return SQLHelper.DeleteList("u_msgaccount","mcid",mcid.ToString());
		}
		 /// <summary>
        /// 批量删除一批数据
        /// </summary>
        public bool DeleteAccountByuser(string userids, int accountid)
        {
            // Only parts that parse as integers after trimming spaces and single quotes are kept,
            // so "3, '7',x" yields 3,7 and x is dropped. A null userids is treated as empty.
            List<string> ids = new List<string>();
            foreach (string part in (userids ?? string.Empty).Split(','))
            {
                int uid;
                if (int.TryParse(part.Trim().Trim('\''), out uid))
                    ids.Add(uid.ToString());
            }
            // A row is removed only when its accountid matches and its userid is one of the
            // collected ids.
            return SQLHelper.Execute("delete from u_msgaccount where accountid=" + accountid + " and userid  in (" + string.Join(",", ids.ToArray()) + ")");
        }
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataTable GetList(string strWhere)
		{
            common.exportData export = new common.exportData();
            return export.DataSource("mcid,userid,account,msgsum,isopen,backs,comType,accountid,sendnum", "u_msgaccount", strWhere);
		}
        /// <summary>
        /// 减去短信数量
        /// </summary>
        public void UpdateSendnum(int userid, int num)
        {
            StringBuilder strSql = new StringBuilder();
            // sendnum drops by num on every u_msgaccount row with that userid, whatever its
            // accountid. A negative num raises the balance instead.
            strSql.Append("update  u_msgaccount set sendnum=sendnum-");
            strSql.Append(num);
            strSql.Append(" where userid=");
            strSql.Append(userid);
            SQLHelper.Execute(strSql.ToString());
        }

		#endregion  BasicMethod
	}
}
