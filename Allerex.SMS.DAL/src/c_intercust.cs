/*
 * Data access for customer opportunity records in the c_intercust table. Most methods copy a model
 * or an ID string into a SqlParameter array and pass it to a SQLHelper stored-procedure call. A
 * few bulk edits build UPDATE text directly instead. The parameter arrays are positional, so every
 * Value assignment depends on the index order of the array literal above it. Reads go through
 * exportData.DataSource with a column list, a table or join expression and a where clause from the
 * caller. Bulk methods take comma-separated ID strings, and the text-built ones filter those
 * through SafeIdList before embedding them in SQL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Allerex.Common.DBHelper;
using Allerex.SMS.Model;
using Allerex.SMS.DAL.common;

namespace Allerex.SMS.DAL
{
	/// <summary>
	/// 客户资料数据访问类
	/// </summary>
	public class c_intercust
	{
		/// <summary>
		/// Holds no fields, so a single instance can serve any number of calls and calls do not
		/// depend on each other.
		/// </summary>
		public c_intercust()
		{}
		#region  BasicMethod
		/// <summary>
		/// 添加记录
		/// </summary>
		public int Add(Allerex.SMS.Model.c_intercust model)
		{
      // RunProcedure must assign this because it is an out argument, but Add never reads it; the
      // caller gets the new record id from the output parameter instead.
      int result;
			// Thirty-eight parameters: @interid first, then customer, contact, owner, follower,
			// stage, visit, rate, forecast and profit values, then the twenty free-text field
			// columns, ending with @contactman.
			SqlParameter[] parameters = {
										new SqlParameter("@interid", SqlDbType.Int,4),
                                        new SqlParameter("@custid", SqlDbType.Int,4),
                                        new SqlParameter("@contactmanid", SqlDbType.Int,4),
										new SqlParameter("@userid", SqlDbType.Int,4),
										new SqlParameter("@myname", SqlDbType.NVarChar,50),
										new SqlParameter("@followerid", SqlDbType.NVarChar,500),
										new SqlParameter("@followers", SqlDbType.NVarChar,1000),
										new SqlParameter("@custname", SqlDbType.NVarChar,50),
										new SqlParameter("@stepid", SqlDbType.Int,4),
										new SqlParameter("@stepstate", SqlDbType.Int,4),
										new SqlParameter("@visitdate", SqlDbType.DateTime),
										new SqlParameter("@rate", SqlDbType.Decimal,5),
										new SqlParameter("@descrips", SqlDbType.NVarChar,1000),
										new SqlParameter("@forecastsum", SqlDbType.Money,8),
										new SqlParameter("@productnum", SqlDbType.Int,4),
										new SqlParameter("@forecasttime", SqlDbType.DateTime),
										new SqlParameter("@profit", SqlDbType.Money,8),
										new SqlParameter("@field1", SqlDbType.NVarChar,50),
										new SqlParameter("@field2", SqlDbType.NVarChar,50),
										new SqlParameter("@field3", SqlDbType.NVarChar,50),
										new SqlParameter("@field4", SqlDbType.NVarChar,50),
										new SqlParameter("@field5", SqlDbType.NVarChar,50),
										new SqlParameter("@field6", SqlDbType.NVarChar,50),
										new SqlParameter("@field7", SqlDbType.NVarChar,50),
										new SqlParameter("@field8", SqlDbType.NVarChar,50),
										new SqlParameter("@field9", SqlDbType.NVarChar,50),
										new SqlParameter("@field10", SqlDbType.NVarChar,50),
										new SqlParameter("@field11", SqlDbType.NVarChar,50),
										new SqlParameter("@field12", SqlDbType.NVarChar,50),
										new SqlParameter("@field13", SqlDbType.NVarChar,50),
										new SqlParameter("@field14", SqlDbType.NVarChar,50),
										new SqlParameter("@field15", SqlDbType.NVarChar,50),
										new SqlParameter("@field16", SqlDbType.NVarChar,50),
										new SqlParameter("@field17", SqlDbType.NVarChar,50),
										new SqlParameter("@field18", SqlDbType.NVarChar,50),
										new SqlParameter("@field19", SqlDbType.NVarChar,50),
										new SqlParameter("@field20", SqlDbType.NVarChar,50),
										new SqlParameter("@contactman", SqlDbType.NVarChar,10)};
			// @interid is output-only here, so no model.interid is sent; the procedure fills it
			// with the id of the new record.
			parameters[0].Direction = ParameterDirection.Output;
			// Indexes 1 to 37 must match the positions in the array literal above; inserting a
			// parameter earlier in the literal shifts every later index.
			parameters[1].Value = model.custid;
			parameters[2].Value = model.contactmanid;
			parameters[3].Value = model.userid;
			parameters[4].Value = model.myname;
			parameters[5].Value = model.followerid;
			parameters[6].Value = model.followers;
			parameters[7].Value = model.custname;
			parameters[8].Value = model.stepid;
			parameters[9].Value = model.stepstate;
			parameters[10].Value = model.visitdate;
			parameters[11].Value = model.rate;
			parameters[12].Value = model.descrips;
			parameters[13].Value = model.forecastsum;
			parameters[14].Value = model.productnum;
			parameters[15].Value = model.forecasttime;
			parameters[16].Value = model.profit;
			parameters[17].Value = model.field1;
			parameters[18].Value = model.field2;
			parameters[19].Value = model.field3;
			parameters[20].Value = model.field4;
			parameters[21].Value = model.field5;
			parameters[22].Value = model.field6;
			parameters[23].Value = model.field7;
			parameters[24].Value = model.field8;
			parameters[25].Value = model.field9;
			parameters[26].Value = model.field10;
			parameters[27].Value = model.field11;
			parameters[28].Value = model.field12;
			parameters[29].Value = model.field13;
			parameters[30].Value = model.field14;
			parameters[31].Value = model.field15;
			parameters[32].Value = model.field16;
			parameters[33].Value = model.field17;
			parameters[34].Value = model.field18;
			parameters[35].Value = model.field19;
			parameters[36].Value = model.field20;
            parameters[37].Value = model.contactman;

            SQLHelper.RunProcedure("UP_c_intercust_ADD", parameters, out result);
			// If the procedure leaves @interid unset, its value is DBNull, whose ToString is an
			// empty string, so Add returns -1. Otherwise the boxed int is unboxed, so an output of
			// 57 returns 57.
			return parameters[0].Value.ToString()==string.Empty?-1:(int)parameters[0].Value;
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Allerex.SMS.Model.c_intercust model)
		{
            int result;
			// Uses the same 38-entry layout and order as Add, except that @interid keeps the
			// default input direction and carries model.interid.
			SqlParameter[] parameters = {
										new SqlParameter("@interid", SqlDbType.Int,4),
                                        new SqlParameter("@custid", SqlDbType.Int,4),
                                        new SqlParameter("@contactmanid", SqlDbType.Int,4),
										new SqlParameter("@userid", SqlDbType.Int,4),
										new SqlParameter("@myname", SqlDbType.NVarChar,50),
										new SqlParameter("@followerid", SqlDbType.NVarChar,500),
										new SqlParameter("@followers", SqlDbType.NVarChar,1000),
										new SqlParameter("@custname", SqlDbType.NVarChar,50),
										new SqlParameter("@stepid", SqlDbType.Int,4),
										new SqlParameter("@stepstate", SqlDbType.Int,4),
										new SqlParameter("@visitdate", SqlDbType.DateTime),
										new SqlParameter("@rate", SqlDbType.Decimal,5),
										new SqlParameter("@descrips", SqlDbType.NVarChar,1000),
										new SqlParameter("@forecastsum", SqlDbType.Money,8),
										new SqlParameter("@productnum", SqlDbType.Int,4),
										new SqlParameter("@forecasttime", SqlDbType.DateTime),
										new SqlParameter("@profit", SqlDbType.Money,8),
										new SqlParameter("@field1", SqlDbType.NVarChar,50),
										new SqlParameter("@field2", SqlDbType.NVarChar,50),
										new SqlParameter("@field3", SqlDbType.NVarChar,50),
										new SqlParameter("@field4", SqlDbType.NVarChar,50),
										new SqlParameter("@field5", SqlDbType.NVarChar,50),
										new SqlParameter("@field6", SqlDbType.NVarChar,50),
										new SqlParameter("@field7", SqlDbType.NVarChar,50),
										new SqlParameter("@field8", SqlDbType.NVarChar,50),
										new SqlParameter("@field9", SqlDbType.NVarChar,50),
										new SqlParameter("@field10", SqlDbType.NVarChar,50),
										new SqlParameter("@field11", SqlDbType.NVarChar,50),
										new SqlParameter("@field12", SqlDbType.NVarChar,50),
										new SqlParameter("@field13", SqlDbType.NVarChar,50),
										new SqlParameter("@field14", SqlDbType.NVarChar,50),
										new SqlParameter("@field15", SqlDbType.NVarChar,50),
										new SqlParameter("@field16", SqlDbType.NVarChar,50),
										new SqlParameter("@field17", SqlDbType.NVarChar,50),
										new SqlParameter("@field18", SqlDbType.NVarChar,50),
										new SqlParameter("@field19", SqlDbType.NVarChar,50),
										new SqlParameter("@field20", SqlDbType.NVarChar,50),
                                        new SqlParameter("@contactman", SqlDbType.NVarChar, 10)};
			parameters[0].Value = model.interid;
			parameters[1].Value = model.custid;
            parameters[2].Value = model.contactmanid;
			parameters[3].Value = model.userid;
			parameters[4].Value = model.myname;
			parameters[5].Value = model.followerid;
			parameters[6].Value = model.followers;
			parameters[7].Value = model.custname;
			parameters[8].Value = model.stepid;
			parameters[9].Value = model.stepstate;
			parameters[10].Value = model.visitdate;
			parameters[11].Value = model.rate;
			parameters[12].Value = model.descrips;
			parameters[13].Value = model.forecastsum;
			parameters[14].Value = model.productnum;
			parameters[15].Value = model.forecasttime;
			parameters[16].Value = model.profit;
			parameters[17].Value = model.field1;
			parameters[18].Value = model.field2;
			parameters[19].Value = model.field3;
			parameters[20].Value = model.field4;
			parameters[21].Value = model.field5;
			parameters[22].Value = model.field6;
			parameters[23].Value = model.field7;
			parameters[24].Value = model.field8;
			parameters[25].Value = model.field9;
			parameters[26].Value = model.field10;
			parameters[27].Value = model.field11;
			parameters[28].Value = model.field12;
			parameters[29].Value = model.field13;
			parameters[30].Value = model.field14;
			parameters[31].Value = model.field15;
			parameters[32].Value = model.field16;
			parameters[33].Value = model.field17;
			parameters[34].Value = model.field18;
			parameters[35].Value = model.field19;
			parameters[36].Value = model.field20;
            parameters[37].Value = model.contactman;

            // Returns the int that RunProcedure itself returns. The out value in result is left
            // unused.
            return SQLHelper.RunProcedure("UP_c_intercust_Update", parameters,out result);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
        public bool Delete(string interid)
		{
			
			// A single NVarChar(4000) parameter carries the whole ID string as given, without
			// SafeIdList filtering. How the string is split is up to the procedure.
			SqlParameter[] parameters = {
					new SqlParameter("@interids", SqlDbType.NVarChar,4000)			};
            parameters[0].Value = interid;

            return SQLHelper.RunQuery("UP_c_intercust_Delete", parameters);
		}


		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataTable GetList(string strWhere)
		{
            // strWhere reaches exportData.DataSource unchanged, so its syntax and contents are
            // entirely the caller's.
            exportData export = new exportData();
            // The column list includes isdelete, isupdate, endstate, reason, endtime and setdate,
            // which Add and Update never send, so these values come from elsewhere.
            return export.DataSource("interid,custid,contactmanid,contactman,userid,isdelete,isupdate,myname,followerid,followers,custname,stepid,stepstate,visitdate,endstate,reason,rate,endtime,descrips,forecastsum,productnum,forecasttime,profit,setdate,field1,field2,field3,field4,field5,field6,field7,field8,field9,field10,field11,field12,field13,field14,field15,field16,field17,field18,field19,field20", "c_intercust", strWhere);
		}

        /// <summary>
        /// 获得商机的全部信息
        /// </summary>
        /// <param name="interid">商机ID</param>
        public DataTable GetInterCustModel(int interid)
        {
            // Looks up by a single int id, so no ID-string handling is involved. Unlike
            // c_catalogCustomer, it passes neither a connection string nor the extra numeric
            // argument.
            SqlParameter[] sp ={ new SqlParameter("@interid",SqlDbType.Int,4) };
            sp[0].Value = interid;
            return SQLHelper.RunProcedureTable("UP_GetTrailInterCustData", sp);
        }

        /// <summary>
        /// 修改商机产品信息
        /// </summary>
        /// <param name="model">商机实体对象</param>
        public bool UpdateTrailInterCust(Allerex.SMS.Model.c_intercust model)
        {
            // Fifty parameters. The first thirty-four, up to @isdelete, carry the opportunity's
            // own stage, forecast, free fields, followers and update/delete flags. The remaining
            // sixteen, from @contactid to @mansolution, carry contact-related values taken from
            // the same model.
            SqlParameter[] parameters = {
                    new SqlParameter("@interid", SqlDbType.Int,4)  ,         
					new SqlParameter("@custid", SqlDbType.Int,4),			
					new SqlParameter("@stepid", SqlDbType.Int,4),		
					new SqlParameter("@visitdate", SqlDbType.DateTime),			
					new SqlParameter("@forecastsum", SqlDbType.Money,8),
                    new SqlParameter("@profit", SqlDbType.Money,8),
					new SqlParameter("@forecasttime", SqlDbType.DateTime),			
					new SqlParameter("@stepstate", SqlDbType.Int,4),
                    new SqlParameter("@productnum", SqlDbType.Int,4),           
                    new SqlParameter("@rate", SqlDbType.Decimal,5),   
					new SqlParameter("@field1", SqlDbType.NVarChar,50),				
					new SqlParameter("@field2", SqlDbType.NVarChar,50),				
					new SqlParameter("@field3", SqlDbType.NVarChar,50),				
					new SqlParameter("@field4", SqlDbType.NVarChar,50),				
					new SqlParameter("@field5", SqlDbType.NVarChar,50),				
					new SqlParameter("@field6", SqlDbType.NVarChar,50),				
					new SqlParameter("@field7", SqlDbType.NVarChar,50),				
					new SqlParameter("@field8", SqlDbType.NVarChar,50),				
					new SqlParameter("@field9", SqlDbType.NVarChar,50),				
					new SqlParameter("@field10", SqlDbType.NVarChar,50),				
					new SqlParameter("@field11", SqlDbType.NVarChar,50),				
					new SqlParameter("@field12", SqlDbType.NVarChar,50),				
					new SqlParameter("@field13", SqlDbType.NVarChar,50),				
					new SqlParameter("@field14", SqlDbType.NVarChar,50),				
					new SqlParameter("@field15", SqlDbType.NVarChar,50),				
					new SqlParameter("@field16", SqlDbType.NVarChar,50),				
					new SqlParameter("@field17", SqlDbType.NVarChar,50),				
					new SqlParameter("@field18", SqlDbType.NVarChar,50),				
					new SqlParameter("@field19", SqlDbType.NVarChar,50),				
					new SqlParameter("@field20", SqlDbType.NVarChar,50),			
					new SqlParameter("@followerid", SqlDbType.NVarChar,500),				
					new SqlParameter("@followers", SqlDbType.NVarChar,1000),			
					new SqlParameter("@isupdate", SqlDbType.Bit),		
					new SqlParameter("@isdelete", SqlDbType.Bit),
                    new SqlParameter("@contactid", SqlDbType.Int),
                    new SqlParameter("@cm_sortid",SqlDbType.Int),
                    new SqlParameter("@name",SqlDbType.NVarChar,10),
                    new SqlParameter("@sex",SqlDbType.NChar,2),
                    new SqlParameter("@business",SqlDbType.NVarChar,30),
                    new SqlParameter("@department",SqlDbType.NVarChar,30),
                    new SqlParameter("@mobile",SqlDbType.VarChar,100),
                    new SqlParameter("@imnumber",SqlDbType.NVarChar,50),
                    new SqlParameter("@phone",SqlDbType.VarChar,100),
                    new SqlParameter("@otherphone ",SqlDbType.VarChar,100),
                    new SqlParameter("@impression",SqlDbType.Int),
                    new SqlParameter("@email",SqlDbType.VarChar,100),
                    new SqlParameter("@userid",SqlDbType.Int),
                    new SqlParameter("@nickname",SqlDbType.VarChar,50),
                    new SqlParameter("@mandemand",SqlDbType.VarChar,1000),
                    new SqlParameter("@mansolution",SqlDbType.VarChar,1000)

			};
            // Values are assigned in array order. That order differs from Add's and Update's, so
            // index assignments cannot be copied between these methods.
            parameters[0].Value = model.interid;
            parameters[1].Value = model.custid;
            parameters[2].Value = model.stepid;
            parameters[3].Value = model.visitdate;
            parameters[4].Value = model.forecastsum;
            parameters[5].Value = model.profit;
            parameters[6].Value = model.forecasttime;
            parameters[7].Value = model.stepstate;
            parameters[8].Value = model.productnum;
            parameters[9].Value = model.rate;
            parameters[10].Value = model.field1;
            parameters[11].Value = model.field2;
            parameters[12].Value = model.field3;
            parameters[13].Value = model.field4;
            parameters[14].Value = model.field5;
            parameters[15].Value = model.field6;
            parameters[16].Value = model.field7;
            parameters[17].Value = model.field8;
            parameters[18].Value = model.field9;
            parameters[19].Value = model.field10;
            parameters[20].Value = model.field11;
            parameters[21].Value = model.field12;
            parameters[22].Value = model.field13;
            parameters[23].Value = model.field14;
            parameters[24].Value = model.field15;
            parameters[25].Value = model.field16;
            parameters[26].Value = model.field17;
            parameters[27].Value = model.field18;
            parameters[28].Value = model.field19;
            parameters[29].Value = model.field20;
            parameters[30].Value = model.followerid;
            parameters[31].Value = model.followers;
            parameters[32].Value = model.isupdate;
            parameters[33].Value = model.isdelete;
            parameters[34].Value = model.contactid;
            parameters[35].Value = model.cm_sortid;
            parameters[36].Value = model.name;
            parameters[37].Value = model.sex;
            parameters[38].Value = model.business;
            parameters[39].Value = model.department;
            parameters[40].Value = model.mobile;
            parameters[41].Value = model.imnumber;
            parameters[42].Value = model.phone;
            parameters[43].Value = model.otherphone;
            parameters[44].Value = model.impression;
            parameters[45].Value = model.email;
            // Here @userid sits among the contact values at index 46, not near the start as in Add
            // and Update.
            parameters[46].Value = model.userid;
            parameters[47].Value = model.nickname;
            parameters[48].Value = model.mandemand;
            parameters[49].Value = model.mansolution;
            return SQLHelper.RunQuery("UP_c_UpdateTailInterCust", parameters);
        }

        /// <summary>
        /// 从日志生成订单
        /// </summary>
        /// <param name="model">订单完整信息</param>
        /// <param name="interid">商机ID</param>
        public int InterCreateOrder(Allerex.SMS.Model.c_order model,int interid,int reason,bool endstate)
        {
            // The -1 never reaches the caller, because RunProcedure must assign result as an out
            // argument before it returns.
            int result = -1;
            // @orderid is the only output. @interid, @reason and @endstate come from the method
            // arguments, and the other values come from the order model.
            SqlParameter[] parameters ={
                new SqlParameter("@orderid",SqlDbType.Int),
                new SqlParameter("@interid",SqlDbType.Int),
                new SqlParameter("@ordercode",SqlDbType.VarChar,30),
                new SqlParameter("@paystate",SqlDbType.Int),
                new SqlParameter("@state",SqlDbType.Int),
                new SqlParameter("@goodsstate",SqlDbType.Int),
                new SqlParameter("@userid",SqlDbType.Int),
                new SqlParameter("@myname",SqlDbType.NVarChar,50),
                new SqlParameter("@followerid",SqlDbType.Int),
                new SqlParameter("@follower",SqlDbType.NVarChar,10),
                new SqlParameter("@reason",SqlDbType.Int),
                new SqlParameter("@endstate",SqlDbType.Bit)};
            parameters[0].Direction = ParameterDirection.Output;
            parameters[1].Value = interid;
            parameters[2].Value = model.ordercode;
            parameters[3].Value = model.paystate;
            parameters[4].Value = model.state;
            parameters[5].Value = model.goodsstate;
            parameters[6].Value = model.userid;
            parameters[7].Value = model.myname;
            parameters[8].Value = model.followerid;
            parameters[9].Value = model.follower;
            parameters[10].Value = reason;
            parameters[11].Value = endstate;
            SQLHelper.RunProcedure("UP_c_InterCreateOrder", parameters, out result);
            // The meaning of the return value depends on endstate. When endstate is true, the
            // caller gets the new order id read from @orderid. When it is false, the caller gets
            // the helper's out result, whatever @orderid holds.
            if (endstate)
                return (int)parameters[0].Value;
            else
                return result;
        }

        /// <summary>
        /// 商机转移给其它员工
        /// </summary>
        /// <param name="interids">转移商机ID字符串</param>
        /// <param name="userid">转移接收者的用户ID</param>
        /// <param name="username">转移接收者姓名</param>
        public bool InterCustTransferToUsers(string interids, int userid, string username, int olduserid, string oldusername)
        {
            // Sends the receiving user and the previous owner, each by id and by name, alongside
            // the ID string. Both names are limited to VarChar(20).
            SqlParameter[] parameters ={
                new SqlParameter("@strid",SqlDbType.NVarChar,4000),
                new SqlParameter("@userid",SqlDbType.Int),
                new SqlParameter("@username",SqlDbType.VarChar,20),
                new SqlParameter("@olduserid",SqlDbType.Int),
                new SqlParameter("@oldusername",SqlDbType.VarChar,20)};
            // interids is passed as given, without SafeIdList filtering, in an NVarChar(4000)
            // parameter.
            parameters[0].Value = interids;
            parameters[1].Value = userid;
            parameters[2].Value = username;
            parameters[3].Value = olduserid;
            parameters[4].Value = oldusername;
            return SQLHelper.RunQuery("UP_InterCustTransferToUsers", parameters);
        }

        /// <summary>
        /// 给CM添加协助人
        /// </summary>
        public bool InterCustAddAssistUsers(string interids, string usernames, string userids)
        {
            // usernames and userids are sent as two separate strings. Nothing here checks that
            // they hold the same number of entries or that their entries correspond.
            SqlParameter[] parameters ={
                new SqlParameter("@strid",SqlDbType.NVarChar,4000),
                new SqlParameter("@usernames", SqlDbType.VarChar, 1000),
				new SqlParameter("@userids",SqlDbType.VarChar,500)
            };
            parameters[0].Value = interids;
            parameters[1].Value = usernames;
            parameters[2].Value = userids;

            return SQLHelper.RunQuery("UP_InterCustAddAssistUsers", parameters);
        }

        /// <summary>
        /// 修改客户商机阶段
        /// </summary>
        /// <param name="interids">商机id</param>
        /// <param name="stepstate">要改的状态</param>
        public bool UpdateInterCustStepState(string interids,int stepstate)
        {
            // In this array the step state comes before the ID string, the reverse of the other
            // bulk methods, and the Value assignments below follow that order.
            SqlParameter[] parameters = {
                                            new SqlParameter("@stepstate",SqlDbType.Int),
                                            new SqlParameter("@strid",SqlDbType.NVarChar,4000)
                                        };
            parameters[0].Value = stepstate;
            parameters[1].Value = interids;

            return SQLHelper.RunQuery("UP_UpdateInterCustState", parameters);
        }

        /// <summary>
        /// 批量修改商机颜色
        /// </summary>
        /// <param name="interids">商机id</param>
        /// <param name="color">要改的颜色</param>
        public bool UpdateColor(string interids,string color)
        {
            // Builds SQL text instead of calling a procedure. Single quotes in color are doubled
            // so they stay inside the literal, and a null color formats as an empty string between
            // the quotes. The IDs pass through SafeIdList first. For example, color "red'x" with
            // ids "4, x,9" gives: update c_intercust set flagcolor='red''x' where interid in
            // (4,9).
            return SQLHelper.Execute(string.Format("update c_intercust set flagcolor='{0}' where interid in ({1})", color == null ? null : color.Replace("'", "''"), SafeIdList(interids)));
        }


        /// <summary>
        /// 批量修改商机阶段
        /// </summary>
        /// <param name="interids">商机id</param>
        /// <param name="stepid">要改的商机阶段</param>
        public bool UpdateStep(string interids, int stepid)
        {
            string sql = string.Empty;
            // stepid is an int, so formatting it yields only digits and an optional minus sign;
            // only the ID list needs filtering before it goes into the text.
            sql = string.Format("update c_intercust set stepid={0} where interid in ({1})", stepid, SafeIdList(interids));
            return SQLHelper.Execute(sql);
        }

        /// <summary>
        /// 获得上次联系记录
        /// </summary>
        /// <param name="strWhere">条件</param>
        public DataTable GetLastContact(string strWhere) {
            // Joins c_contact to c_intercust on custid and returns only the contents column.
            // custid exists in both tables, so strWhere must qualify it and any other shared
            // column with the c or cus alias.
            exportData export = new exportData();
            return export.DataSource("c.contents ", "c_contact as c inner join c_intercust as cus on c.custid=cus.custid", strWhere);
        }

        /// <summary>
        /// 批量修改常用分类
        /// </summary>
        /// <param name="interids">商机id</param>
        /// <param name="sortid">要改的常用分类</param>
        public bool UpdateDIYSort(string interids, int sortid)
        {
            string sql = string.Empty;
            // Same pattern as UpdateStep, but writes diysortid. Because sortid is an int, the SET
            // value is always numeric.
            sql = string.Format("update c_intercust set diysortid={0} where interid in ({1})", sortid, SafeIdList(interids));
            return SQLHelper.Execute(sql);
        }

        /// <summary>
        /// 只保留逗号分隔字符串中的整数ID
        /// </summary>
        private static string SafeIdList(string ids)
        {
            // Null or empty input is returned as is, so callers then format an empty IN () clause.
            if (string.IsNullOrEmpty(ids))
                return ids;
            List<string> list = new List<string>();
            // Each comma-separated piece is trimmed and kept only if it parses as an int, and
            // writing id.ToString() back normalises it. For example, " 12, +5 ,abc,,99999999999"
            // becomes "12,5": abc and the empty piece fail to parse, and the last piece overflows
            // int.
            foreach (string part in ids.Split(','))
            {
                int id;
                if (int.TryParse(part.Trim(), out id))
                    list.Add(id.ToString());
            }
            // Duplicates and negative numbers are kept. If no piece parses, the result is an empty
            // string, which again leaves the IN list empty.
            return string.Join(",", list.ToArray());
        }
		#endregion

	}
}
