/*
 * Reads and writes user accounts through the SQLHelper class. Most methods call stored procedures
 * with positional SqlParameter arrays and read output parameters back by index. Login, Add,
 * UpdatePassword and Delete return a procedure's @result output, not just whether the call ran.
 * When SQLHelper.RunQuery reports failure, they fall back to 0 or false. GetList, UpdateOpenState,
 * UpdateOnlineState and Exists build SQL text instead of using parameters. The class has no
 * fields, so its methods share no state and need no call order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Allerex.Common.DBHelper;
namespace Allerex.SMS.DAL{
	/// <summary>
	/// 数据访问类:u_users
	/// </summary>
	public class u_users
	{
		public u_users()
		{}
		#region  BasicMethod

		/// <summary>
		/// 用户登录
		/// </summary>
		public int Login(string username, string pwd,ref int userid,ref string myname,ref int departmentid,ref string departmentName,ref string rightset,ref int roleid,ref string rolename,ref string mobile,ref string shortphone)
		{
			// Outputs are read back by array index below, so @userid must stay at 8 and @result at
			// 9. Inserting a parameter anywhere but the end shifts every later index.
			SqlParameter[] parameters ={
					new SqlParameter("@username",SqlDbType.VarChar,15),
					new SqlParameter("@pwd",SqlDbType.VarChar,15),
					new SqlParameter("@myname",SqlDbType.NVarChar,10),
					new SqlParameter("@departmentid",SqlDbType.Int),
					new SqlParameter("@departmentName",SqlDbType.NVarChar,50),
					new SqlParameter("@rightset",SqlDbType.VarChar,4000),
					new SqlParameter("@roleid",SqlDbType.Int),
					new SqlParameter("@rolename",SqlDbType.NVarChar,20),
					new SqlParameter("@userid",SqlDbType.Int),
					new SqlParameter("@result",SqlDbType.Int),
					new SqlParameter("@mobile",SqlDbType.VarChar,30),
					new SqlParameter("@shortphone",SqlDbType.NVarChar,10)};
			parameters[0].Value=  username;
			parameters[1].Value =  pwd;
			parameters[2].Direction = ParameterDirection.Output;
			parameters[3].Direction = ParameterDirection.Output ;
			parameters[4].Direction = ParameterDirection.Output ;
			parameters[5].Direction = ParameterDirection.Output;
			parameters[6].Direction = ParameterDirection.Output;
			parameters[7].Direction = ParameterDirection.Output;
			parameters[8].Direction = ParameterDirection.Output;
			parameters[9].Direction = ParameterDirection.Output;
			parameters[10].Direction = ParameterDirection.Output;
			parameters[11].Direction = ParameterDirection.Output;		
		// The ref arguments are written only when the procedure ran and set @result to 1. For any
		// other result they keep the caller's values, and that result is returned unchanged. A
		// failed RunQuery returns 0, which callers cannot tell apart from a procedure that
		// returned 0.
		if(SQLHelper.RunQuery("UP_u_user_Login",parameters))
		{
				int result=Convert.ToInt32(parameters[9].Value);
				if(result==1)
				{
				   // Only mobile and shortphone are checked for DBNull. The other outputs are cast
				   // directly, so a result of 1 needs the procedure to fill each of them.
				   myname=(string)parameters[2].Value ;
				   departmentid=(int)parameters[3].Value;
				   departmentName=(string)parameters[4].Value;
				   rightset=(string)parameters[5].Value;
				   roleid=(int)parameters[6].Value;
				   rolename=(string)parameters[7].Value;
				   userid=(int)parameters[8].Value;
					 mobile=parameters[10].Value==DBNull.Value?string.Empty:(string)parameters[10].Value;
					 shortphone=parameters[11].Value==DBNull.Value?string.Empty:(string)parameters[11].Value;
				  
				}
				 return result;
		}
		else
				return 0;

			 
		}
		/// <summary>
		/// 获取以当前用户为根节点下的所有下级员工列表
		/// </summary>
		public DataTable GetDownUserList(int userid)
		{
			SqlParameter[] parameters ={
					new SqlParameter("@userID",SqlDbType.Int,4)};
			parameters[0].Value = userid;
			// The walk down from userid is done by UP_GetDownUserlist. This method only passes the
			// ID and returns the procedure's table.
			return SQLHelper.RunProcedureTable("UP_GetDownUserlist",parameters);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataTable GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select userID,createtime,remark,headpic,isopen,online,companyName,mobile,phone,email,fax,userName,address,passwords,myname,sex,roleid,business,departmentid,lastLoginTime,shortphone");
			strSql.Append(" FROM u_users ");
			// A null strWhere throws on Trim. A blank or whitespace-only one adds no where clause
			// and returns every row.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return SQLHelper.QueryTable(strSql.ToString());
		}
		/// <summary>
		/// 更新用户头像
		/// </summary>
		public bool UpdateHeadPic(byte[] bytes,int userid)
		{
			SqlParameter[] parameters ={
					new SqlParameter("@userid",SqlDbType.Int),
					new SqlParameter("@headpic",SqlDbType.Image)};
		
			parameters[0].Value = userid;
			parameters[1].Value = bytes;
			return SQLHelper.RunQuery("UP_u_users_UpdateHeadPic",parameters);
		}
		/// <summary>
		/// 更新密码
		/// </summary>
		public bool UpdatePassword(string oldpwd,string newpwd,int userid)
		{
			SqlParameter[] parameters ={
					new SqlParameter("@userid",SqlDbType.Int),
					new SqlParameter("@oldpwd",SqlDbType.VarChar,15),
					new SqlParameter("@newpwd",SqlDbType.VarChar,15),
					new SqlParameter("@result",SqlDbType.Bit)};
			parameters[0].Value = userid;
			parameters[1].Value = oldpwd;
			parameters[2].Value = newpwd;
			parameters[3].Direction = ParameterDirection.Output;
			// Returns the procedure's bit output. False therefore covers both a failed call and a
			// procedure that set @result to 0.
			if(SQLHelper.RunQuery("UP_u_users_UpdatePWD",parameters))
			return Convert.ToBoolean(parameters[3].Value);
			else
			return false;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Model.u_users model)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@userID", SqlDbType.Int,4),
					new SqlParameter("@myname", SqlDbType.NVarChar,50),
					new SqlParameter("@sex", SqlDbType.Bit,1),
					new SqlParameter("@companyName", SqlDbType.NVarChar,200),
					new SqlParameter("@mobile", SqlDbType.VarChar,50),
					new SqlParameter("@phone", SqlDbType.VarChar,50),
					new SqlParameter("@email", SqlDbType.VarChar,100),
					new SqlParameter("@fax", SqlDbType.VarChar,50),
					new SqlParameter("@address", SqlDbType.NVarChar,200)};
			// userName, passwords, roleid, departmentid and isopen are not sent, so this call
			// leaves them as they are. AdminUpdate sends those fields too.
			parameters[0].Value = model.userID;
			parameters[1].Value = model.myname;
			parameters[2].Value = model.sex;
			parameters[3].Value = model.companyName;
			parameters[4].Value = model.mobile;
			parameters[5].Value = model.phone;
			parameters[6].Value = model.email;
			parameters[7].Value = model.fax;
			parameters[8].Value = model.address;
			return SQLHelper.RunQuery("UP_u_users_Update",parameters);
		}
		/// <summary>
		/// 改变帐户状态
		/// </summary>
		public void UpdateOpenState(bool state,string userids)
		{ 
		  // Splits on commas, keeps only pieces that int.TryParse accepts, and joins them again.
		  // For "3, 7,x", both "3" and " 7" pass, since leading spaces are allowed, and "x" is
		  // dropped, giving "3, 7". A null userids is treated as empty.
		  string safeIds=string.Join(",",Array.FindAll((userids??string.Empty).Split(','),delegate(string id){int n;return int.TryParse(id,out n);}));
		  // The two branches differ only in the value written to isopen. The Execute result is not
		  // returned, so callers get no success flag.
		  if(state)
		  {
          SQLHelper.Execute("update u_users set isopen=1 where userid in ("+safeIds+")");
		   	
		  }
		  else
		  {
          SQLHelper.Execute("update u_users set isopen=0 where userid in ("+safeIds+")");
		   	
		  }
         
		}
		/// <summary>
		/// 改变在线状态
		/// </summary>
		public bool UpdateOnlineState(bool state,int userid)
		{
			// string.Format writes the bool as True or False inside quotes, and userid as a plain
			// integer.
			return SQLHelper.Execute(string.Format("update u_users set online='{0}' where userid={1}",state,userid));
		}
		/// <summary>
		/// 是否存在用户名
		/// </summary>
		public bool Exists(string username)
		{
			// Single quotes in the name are doubled, so a'b is sent as 'a''b' and compared as that
			// literal text. A null username is looked up as an empty name.
			DataTable dt=SQLHelper.QueryTable("select userid from u_users where userName='"+(username??string.Empty).Replace("'","''")+"'");
			// A null table from QueryTable counts as not existing, as does a table with no rows.
			if(dt!=null&&dt.Rows.Count!=0)
			 return true;
			else
			return false;
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Model.u_users model,ref int userid)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@userID", SqlDbType.Int),
					new SqlParameter("@userName", SqlDbType.VarChar,15),
					new SqlParameter("@passwords", SqlDbType.VarChar,15),
					new SqlParameter("@myname", SqlDbType.NVarChar,50),
					new SqlParameter("@sex", SqlDbType.Bit,1),
					new SqlParameter("@roleid", SqlDbType.Int,4),
					new SqlParameter("@business", SqlDbType.Int,4),
					new SqlParameter("@departmentid", SqlDbType.Int,4),
				    new SqlParameter("@headpic",SqlDbType.Image),
					new SqlParameter("@isopen", SqlDbType.Bit,1),
				    new SqlParameter("@result",SqlDbType.Int),
					new SqlParameter("shortphone",SqlDbType.NVarChar,20)				
					};
			// Only @userID and @result are outputs. Every other parameter is an input taken from
			// the model.
			parameters[0].Direction = ParameterDirection.Output;
			parameters[1].Value = model.userName;
			parameters[2].Value = model.passwords;
			parameters[3].Value = model.myname;
			parameters[4].Value = model.sex;
			parameters[5].Value = model.roleid;
			parameters[6].Value = model.business;
			parameters[7].Value = model.departmentid;
			parameters[8].Value = model.headpic;
			parameters[9].Value = model.isopen;
			parameters[10].Direction = ParameterDirection.Output;
			parameters[11].Value=model.shortphone;
			
			// userid is assigned only when RunQuery succeeds; otherwise it keeps the caller's
			// value and 0 is returned. On success, the return value is the procedure's @result.
			if(SQLHelper.RunQuery("UP_u_users_ADD",parameters))
			{
				userid=Convert.ToInt32(parameters[0].Value);
				return Convert.ToInt32(parameters[10].Value);
			}
			else
			return 0;
		}

		/// <summary>
		/// 超级管理员更新资料
		/// </summary>
		public bool AdminUpdate(Model.u_users model)
		{
			// Unlike Update, this sends userName, passwords, roleid, departmentid and isopen.
			// headpic is not sent; UpdateHeadPic changes it.
			SqlParameter[] parameters = {
					new SqlParameter("@userID", SqlDbType.Int),
					new SqlParameter("@userName", SqlDbType.VarChar,15),
					new SqlParameter("@passwords", SqlDbType.VarChar,15),
					new SqlParameter("@myname", SqlDbType.NVarChar,50),
					new SqlParameter("@sex", SqlDbType.Bit,1),
					new SqlParameter("@roleid", SqlDbType.Int,4),
					new SqlParameter("@business", SqlDbType.Int,4),
					new SqlParameter("@departmentid", SqlDbType.Int,4),
					new SqlParameter("@isopen", SqlDbType.Bit,1),
			        new SqlParameter("@shortphone",SqlDbType.NVarChar,10)};
			parameters[0].Value = model.userID;
			parameters[1].Value = model.userName;
			parameters[2].Value = model.passwords;
			parameters[3].Value = model.myname;
			parameters[4].Value = model.sex;
			parameters[5].Value = model.roleid;
			parameters[6].Value = model.business;
			parameters[7].Value = model.departmentid;
			parameters[8].Value = model.isopen;
			parameters[9].Value=model.shortphone;
			return SQLHelper.RunQuery("UP_u_users_AdminUpdate",parameters);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public DataTable GetDataTransferObject(int userid)
		{
			
			SqlParameter[] parameters ={
					new SqlParameter("@userID",SqlDbType.Int)			
					};
			parameters[0].Value = userid;
			
			return SQLHelper.RunProcedureTable("UP_GetDataTransferObject",parameters);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int userid)
		{		
			SqlParameter[] parameters ={
					new SqlParameter("@userID",SqlDbType.Int),
					new SqlParameter("@result",SqlDbType.Int)};
			parameters[0].Value = userid;
			parameters[1].Direction = ParameterDirection.Output;
			if(SQLHelper.RunQuery("UP_u_users_Delete",parameters))
			{				
				// The output is compared as trimmed text, so only a value whose text is "1" counts
				// as deleted. Values such as 0, 2 or DBNull (whose text is empty) give false.
				if(parameters[1].Value.ToString().Trim()=="1")
				return true;
				else
				return false;
			}
			else
				return false;
		}
        /// <summary>
        /// 员工账户资料转移
        /// </summary>
        public bool UserDataTransfer(int fuserid, string fmyname, string objname, int ruserid, string rmyname)
        {
            // Returns only whether RunQuery succeeded. Unlike Delete, there is no @result output
            // to check.
            SqlParameter[] parameters ={
					new SqlParameter("@Fuserid",SqlDbType.Int),
					new SqlParameter("@Fmyname",SqlDbType.NVarChar,20),
					new SqlParameter("@object",SqlDbType.VarChar,30),
					new SqlParameter("@Ruserid",SqlDbType.Int),
					new SqlParameter("@Rmyname",SqlDbType.NVarChar,20)
					};
            parameters[0].Value = fuserid;
            parameters[1].Value = fmyname;
            parameters[2].Value = objname;
            parameters[3].Value = ruserid;
            parameters[4].Value = rmyname;
            return SQLHelper.RunQuery("UP_DataTransfer", parameters);
        }
        /// <summary>
        /// 首页数据
        /// </summary>
        public DataSet GetIndexData(int userid, int departmentid,ref string myname,ref DateTime lastlogintime, ref string contents,ref decimal account, ref  byte[] headpic)
        {
            // Any exception returns null. That includes a missing first table or row, or a
            // lastlogintime that Convert.ToDateTime cannot convert. By then contents and account
            // may already be assigned, while myname, lastlogintime and headpic keep the caller's
            // values.
            try
            {
            SqlParameter[] parameters ={
					new SqlParameter("@userid",SqlDbType.Int),
					new SqlParameter("@departmentid",SqlDbType.Int),
					new SqlParameter("@contents",SqlDbType.NVarChar,50),
					new SqlParameter("@account",SqlDbType.Money)
					};
            parameters[0].Value = userid;
            parameters[1].Value = departmentid;
            parameters[2].Direction = ParameterDirection.Output;
            parameters[3].Direction = ParameterDirection.Output;
            DataSet ds = SQLHelper.RunProcedure("UP_GetIndexData", parameters);
            // A DBNull @contents becomes an empty string, because DBNull converts to empty text.
            contents = parameters[2].Value.ToString().Trim();
            if (parameters[3].Value != DBNull.Value)
                account =Convert.ToDecimal( parameters[3].Value);
            else
                account =0;
            //登录人信息
            myname=ds.Tables[0].Rows[0]["myname"].ToString().Trim();
            lastlogintime =Convert.ToDateTime(ds.Tables[0].Rows[0]["lastlogintime"]);
            // The as cast gives null for a DBNull picture instead of throwing.
            headpic = ds.Tables[0].Rows[0]["headpic"] as byte[];
          
            return ds;
            }
            catch 
            {
                return null;
            }
        }
		#endregion

	}
}
