/*
 * Keeps the system settings row in sys_base. Update and UpdateLOGO write through stored
 * procedures, Update(string) saves an activation code with direct SQL, and GetModel and GetLogo
 * read the first row with 'top 1' queries. GetBaseData runs one procedure and returns its results
 * as a DataSet. No method takes a key, so each acts on the table as a whole or on its first row.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Allerex.Common.DBHelper ;
using Allerex.SMS.Model;
namespace Allerex.SMS.DAL
{
	/// <summary>
	/// 数据访问类:sys_base
	/// </summary>
	public class sys_base
	{
		public sys_base()
		{}
		#region  BasicMethod



		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(Allerex.SMS.Model.sys_base model)
		{
			// No key parameter is sent; the nine contact fields go to UP_sys_base_Update, which
			// decides which row changes.
			SqlParameter[] parameters = {
					new SqlParameter("@website", SqlDbType.VarChar,100),
					new SqlParameter("@contactman", SqlDbType.NVarChar,20),
					new SqlParameter("@business", SqlDbType.NVarChar,30),
					new SqlParameter("@mobile", SqlDbType.VarChar,50),
					new SqlParameter("@phone", SqlDbType.VarChar,50),
					new SqlParameter("@fax", SqlDbType.VarChar,50),
					new SqlParameter("@email", SqlDbType.VarChar,100),
					new SqlParameter("@address", SqlDbType.NVarChar,200),
					new SqlParameter("@remark", SqlDbType.NVarChar,500)};
			parameters[0].Value = model.website;
			parameters[1].Value = model.contactman;
			parameters[2].Value = model.business;
			parameters[3].Value = model.mobile;
			parameters[4].Value = model.phone;
			parameters[5].Value = model.fax;
			parameters[6].Value = model.email;
			parameters[7].Value = model.address;
			parameters[8].Value = model.remark;

            return SQLHelper.RunQuery("UP_sys_base_Update", parameters);
        
		}
        /// <summary>
        /// 更新LOGO
        /// </summary>
        public bool UpdateLOGO(byte[] bytes)
        {
            SqlParameter[] parameters ={
					new SqlParameter("@logo",SqlDbType.Image)};
            parameters[0].Value = bytes;

            return SQLHelper.RunQuery("UP_sys_base_UpdateLOGO", parameters);
        }

        /// <summary>
        /// 通过存储过程获得库存信息，采购入库信息，仓库调拨信息，采购退回信息，零售出库信息，批发销货信息，批发销货信息，批发退货信息，零售退货信息，订货信息，采购预付款信息，客户预收款信息，付款信息
        /// </summary>
        public DataSet GetBaseData()
        {
            // @strWhere is always sent as an empty string, so callers cannot filter through this
            // method.
            SqlParameter[] parameters ={
                 new SqlParameter("@strWhere",SqlDbType.VarChar,100)};
            parameters[0].Value = string.Empty;
            return SQLHelper.RunProcedure("UP_GetBaseData",parameters);
        }

        /// <summary>
        /// 获取logo
        /// </summary>
        public Byte[] GetLogo(ref string companyname)
        {
            // Any failure is turned into a null logo and an empty companyname, so no exception
            // leaves this method. This includes an empty table, where Rows[0] throws.
            try
            {
                DataTable dt = SQLHelper.QueryTable("select top 1 logo,companyName from sys_base");
                companyname = dt.Rows[0][1].ToString();
                // The 'as' cast yields null instead of throwing when the logo column is NULL
                // (DBNull).
                return dt.Rows[0][0] as byte[];
            }
            catch
            {
                companyname = string.Empty;
                return null;
            }
        }

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Allerex.SMS.Model.sys_base GetModel()
		{
			
	    	Allerex.SMS.Model.sys_base model=new Allerex.SMS.Model.sys_base();
			DataTable dt=SQLHelper.QueryTable("select top 1 * from [sys_base]");
            // A null table and an empty table both give null.
            if (dt == null)
                return null;
            if (dt.Rows.Count > 0)
			{
                // The guard skips NULL, since DBNull's text is empty. The key column is spelled
                // systmeID in both the table and the model.
                if (dt.Rows[0]["systmeID"].ToString() != "")
				{
					model.systmeID=int.Parse(dt.Rows[0]["systmeID"].ToString());
				}
				model.companyName=dt.Rows[0]["companyName"].ToString();
				model.website=dt.Rows[0]["website"].ToString();
				model.contactman=dt.Rows[0]["contactman"].ToString();
				model.business=dt.Rows[0]["business"].ToString();
				model.mobile=dt.Rows[0]["mobile"].ToString();
				model.phone=dt.Rows[0]["phone"].ToString();
				model.fax=dt.Rows[0]["fax"].ToString();
				model.email=dt.Rows[0]["email"].ToString();
				model.address=dt.Rows[0]["address"].ToString();
				model.province=dt.Rows[0]["province"].ToString();
				model.city=dt.Rows[0]["city"].ToString();
				model.industry=dt.Rows[0]["industry"].ToString();
				model.operation=dt.Rows[0]["operation"].ToString();
				model.regcode=dt.Rows[0]["regcode"].ToString();
				model.machinecode=dt.Rows[0]["machinecode"].ToString();
				model.seriesno=dt.Rows[0]["seriesno"].ToString();
				if (dt.Rows[0]["begintime"].ToString() != "")
				{
					model.begintime=DateTime.Parse(dt.Rows[0]["begintime"].ToString());
				}
				if (dt.Rows[0]["regusers"].ToString() != "")
				{
					model.regusers=int.Parse(dt.Rows[0]["regusers"].ToString());
				}
				if (dt.Rows[0]["endtime"].ToString() != "")
				{
					model.endtime=DateTime.Parse(dt.Rows[0]["endtime"].ToString());
				}
				model.useState=dt.Rows[0]["useState"].ToString();
				if (dt.Rows[0]["providerid"].ToString() != "")
				{
					model.providerid=int.Parse(dt.Rows[0]["providerid"].ToString());
				}
				model.version=dt.Rows[0]["version"].ToString();
				model.remark=dt.Rows[0]["remark"].ToString();
				// A NULL logo gives empty text and is skipped, which leaves model.logo at its
				// default. A stored image gives non-empty text, so the cast to byte[] is reached.
				if(dt.Rows[0]["logo"].ToString()!="")
                    model.logo = (byte[])dt.Rows[0]["logo"];
				return model;
			}
			else
			{
				return null;
			}

			
		}
        /// <summary>
        /// 保存激活码
        /// </summary>
        /// <param name="regcode"></param>
        public bool Update(string regcode)
        {
            // There is no WHERE clause, so this applies to every row of sys_base. It stamps
            // updatetime with the server's getdate() and sets useState to 'w'. Single quotes are
            // doubled so the code stays inside the string literal, for example ab'c becomes ab''c,
            // and null is written as an empty string.
            return SQLHelper.Execute("update sys_base set updatetime=getdate(),useState='w',regcode='" + (regcode ?? string.Empty).Replace("'", "''") + "'");
        }
		#endregion  BasicMethod
	}
}
