/*
 * Reads and writes orders in table c_order. Add and Update map model fields onto positional
 * SqlParameter arrays and call stored procedures. Delete and UpdateCheckState pass id text
 * straight to their procedures. GetList builds a select with a caller-supplied filter.
 * UpdateDIYSort builds an update statement only after checking that every id is an integer. The
 * methods share no state, so they can be called in any order.
 */
using System;
using System.Data;
using System.Data.SqlClient;                
using System.Text;

using Allerex.Common.DBHelper;
using Allerex.SMS.Model;

namespace Allerex.SMS.DAL
{
	 	
	/// <summary>
	/// 数据访问类:c_order
	/// </summary>
	public class c_order
	{
		public c_order()
		{}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Allerex.SMS.Model.c_order model,bool isCreate)
		{
			int ret;
			// The order of this array is what the index-based assignments below rely on. Inserting
			// or removing a parameter shifts every later index, so both lists must be edited
			// together.
			SqlParameter[] parameters = {
					new SqlParameter("@orderid", SqlDbType.Int,4),
					new SqlParameter("@ordercode", SqlDbType.VarChar,30),
					new SqlParameter("@custid", SqlDbType.Int,4),
					new SqlParameter("@contactmanid", SqlDbType.Int,4),
					new SqlParameter("@userid", SqlDbType.Int,4),
					new SqlParameter("@myname", SqlDbType.NVarChar,50),
					new SqlParameter("@followerid", SqlDbType.Int,4),
					new SqlParameter("@follower", SqlDbType.NVarChar,10),
					new SqlParameter("@custname", SqlDbType.NVarChar,100),
					new SqlParameter("@contactman", SqlDbType.NVarChar,50),
					new SqlParameter("@account", SqlDbType.Money,8),
					new SqlParameter("@profit", SqlDbType.Money,8),
					new SqlParameter("@payment", SqlDbType.Money,8),
					new SqlParameter("@notpay", SqlDbType.Money,8),
					new SqlParameter("@productnum", SqlDbType.Int,4),
					new SqlParameter("@paystate", SqlDbType.Int,4),
					new SqlParameter("@goodsstate", SqlDbType.Int,4),
					new SqlParameter("@paytype", SqlDbType.Int,4),
					new SqlParameter("@invoicetype", SqlDbType.Int,4),
					new SqlParameter("@invoicepay", SqlDbType.Money,8),
					new SqlParameter("@planpaytime", SqlDbType.SmallDateTime),
					new SqlParameter("@plangoodstime", SqlDbType.SmallDateTime),
					new SqlParameter("@paytime", SqlDbType.SmallDateTime),
					new SqlParameter("@goodstime", SqlDbType.SmallDateTime),
					new SqlParameter("@visittime", SqlDbType.DateTime),
					new SqlParameter("@stepid", SqlDbType.Int,4),
					new SqlParameter("@state", SqlDbType.Int,4),
					new SqlParameter("@descrips", SqlDbType.NVarChar,1000),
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
					new SqlParameter("@checkstate", SqlDbType.Int),
                    new SqlParameter("@endtime",SqlDbType.DateTime,4),
                    new SqlParameter("@isCreate",SqlDbType.Bit)			};

            // orderid gets no input value; the procedure writes the new id into it.
            parameters[0].Direction = ParameterDirection.Output;
			parameters[1].Value = model.ordercode;
			parameters[2].Value = model.custid;
			parameters[3].Value = model.contactmanid;
			parameters[4].Value = model.userid;
			parameters[5].Value = model.myname;
			parameters[6].Value = model.followerid;
			parameters[7].Value = model.follower;
			parameters[8].Value = model.custname;
			parameters[9].Value = model.contactman;
			parameters[10].Value = model.account;
			parameters[11].Value = model.profit;
			parameters[12].Value = model.payment;
			parameters[13].Value = model.notpay;
			parameters[14].Value = model.productnum;
			parameters[15].Value = model.paystate;
			parameters[16].Value = model.goodsstate;
			parameters[17].Value = model.paytype;
			parameters[18].Value = model.invoicetype;
			parameters[19].Value = model.invoicepay;
			// planpaytime through goodstime go out as SmallDateTime, which SQL Server stores only
			// to the minute and within a narrower range than DateTime, so a model date outside
			// that range fails when the command runs.
			parameters[20].Value = model.planpaytime;
			parameters[21].Value = model.plangoodstime;
			parameters[22].Value = model.paytime;
			parameters[23].Value = model.goodstime;
			parameters[24].Value = model.visittime;
			parameters[25].Value = model.stepid;
			parameters[26].Value = model.state;
			parameters[27].Value = model.descrips;
			parameters[28].Value = model.field1;
			parameters[29].Value = model.field2;
			parameters[30].Value = model.field3;
			parameters[31].Value = model.field4;
			parameters[32].Value = model.field5;
			parameters[33].Value = model.field6;
			parameters[34].Value = model.field7;
			parameters[35].Value = model.field8;
			parameters[36].Value = model.field9;
			parameters[37].Value = model.field10;
			parameters[38].Value = model.field11;
			parameters[39].Value = model.field12;
			parameters[40].Value = model.field13;
			parameters[41].Value = model.field14;
			parameters[42].Value = model.field15;
			parameters[43].Value = model.checkstate;
            parameters[44].Value = model.endtime;
            // isCreate comes from the method argument, not from the model, and is passed as a bit
            // for the procedure to read.
            parameters[45].Value = isCreate;
			// parameters[0] holds the new id only after this call returns.
			SQLHelper.RunProcedure("UP_c_order_ADD",parameters,out ret);

            // Returns -1 when the output reads as empty text, as a database null does. Otherwise
            // the boxed value is cast straight to int, which matches the Int type declared for the
            // parameter.
            return  parameters[0].Value.ToString()==string.Empty  ? -1 :  (int)parameters[0].Value;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Allerex.SMS.Model.c_order model)
		{
			int ret;
			// Unlike Add, this list has no userid, myname, followerid or follower, so Update never
			// sends those columns. @result sits at index 40, and endtime moves after it to index
			// 41, so the indices below differ from Add's.
			SqlParameter[] parameters = {
					new SqlParameter("@orderid", SqlDbType.Int,4),
					new SqlParameter("@ordercode", SqlDbType.VarChar,30),
					new SqlParameter("@custid", SqlDbType.Int,4),
					new SqlParameter("@contactmanid", SqlDbType.Int,4),
					new SqlParameter("@custname", SqlDbType.NVarChar,100),
					new SqlParameter("@contactman", SqlDbType.NVarChar,50),
					new SqlParameter("@account", SqlDbType.Money,8),
					new SqlParameter("@profit", SqlDbType.Money,8),
					new SqlParameter("@payment", SqlDbType.Money,8),
					new SqlParameter("@notpay", SqlDbType.Money,8),
					new SqlParameter("@productnum", SqlDbType.Int,4),
					new SqlParameter("@paystate", SqlDbType.Int,4),
					new SqlParameter("@goodsstate", SqlDbType.Int,4),
					new SqlParameter("@paytype", SqlDbType.Int,4),
					new SqlParameter("@invoicetype", SqlDbType.Int,4),
					new SqlParameter("@invoicepay", SqlDbType.Money,8),
					new SqlParameter("@planpaytime", SqlDbType.SmallDateTime),
					new SqlParameter("@plangoodstime", SqlDbType.SmallDateTime),
					new SqlParameter("@paytime", SqlDbType.SmallDateTime),
					new SqlParameter("@goodstime", SqlDbType.SmallDateTime),
					new SqlParameter("@visittime", SqlDbType.DateTime),
					new SqlParameter("@stepid", SqlDbType.Int,4),
					new SqlParameter("@state", SqlDbType.Int,4),
					new SqlParameter("@descrips", SqlDbType.NVarChar,1000),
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
					new SqlParameter("@checkstate", SqlDbType.Int),
					new SqlParameter("@result", SqlDbType.Int,4),
                    new SqlParameter("@endtime",SqlDbType.DateTime,4)
			};
			// Here orderid is an input that names the row to change.
			parameters[0].Value = model.orderid;
			parameters[1].Value = model.ordercode;
			parameters[2].Value = model.custid;
			parameters[3].Value = model.contactmanid;
			parameters[4].Value = model.custname;
			parameters[5].Value = model.contactman;
			parameters[6].Value = model.account;
			parameters[7].Value = model.profit;
			parameters[8].Value = model.payment;
			parameters[9].Value = model.notpay;
			parameters[10].Value = model.productnum;
			parameters[11].Value = model.paystate;
			parameters[12].Value = model.goodsstate;
			parameters[13].Value = model.paytype;
			parameters[14].Value = model.invoicetype;
			parameters[15].Value = model.invoicepay;
			parameters[16].Value = model.planpaytime;
			parameters[17].Value = model.plangoodstime;
			parameters[18].Value = model.paytime;
			parameters[19].Value = model.goodstime;
			parameters[20].Value = model.visittime;
			parameters[21].Value = model.stepid;
			parameters[22].Value = model.state;
			parameters[23].Value = model.descrips;
			parameters[24].Value = model.field1;
			parameters[25].Value = model.field2;
			parameters[26].Value = model.field3;
			parameters[27].Value = model.field4;
			parameters[28].Value = model.field5;
			parameters[29].Value = model.field6;
			parameters[30].Value = model.field7;
			parameters[31].Value = model.field8;
			parameters[32].Value = model.field9;
			parameters[33].Value = model.field10;
			parameters[34].Value = model.field11;
			parameters[35].Value = model.field12;
			parameters[36].Value = model.field13;
			parameters[37].Value = model.field14;
			parameters[38].Value = model.field15;
			parameters[39].Value = model.checkstate;
            // @result is marked as output so the procedure can write to it, and it gets no input
            // value.
            parameters[40].Direction = ParameterDirection.Output;
            parameters[41].Value = model.endtime;

			// Returns the helper's own int result for the call, not the value of the @result
			// parameter.
			return SQLHelper.RunProcedure("UP_c_order_Update",parameters,out ret);
		}

		/// <summary>
		///  删除一条数据
		/// </summary>
		public bool Delete(string orderid)
		{
			SqlParameter[] parameters = {
					new SqlParameter("@orderids", SqlDbType.VarChar,1000)			};
			// The id text is passed unchanged in a single VarChar(1000) parameter, and any
			// splitting of it happens inside the procedure.
			parameters[0].Value = orderid;

			// Returns the bool that SQLHelper.RunQuery gives for the procedure call.
			return SQLHelper.RunQuery("UP_c_order_Delete",parameters);
		}

        public DataSet GetList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            // The column list sets the column order of the returned table. diysortid, which
            // UpdateDIYSort writes, is not among these columns.
            strSql.Append("select orderid,ordercode,custid,contactmanid,userid,myname,followerid,follower,custname,contactman,account,profit,payment,notpay,productnum,paystate,goodsstate,paytype,invoicetype,invoicepay,planpaytime,plangoodstime,paytime,goodstime,visittime,endtime,setdate,stepid,state,descrips,field1,field2,field3,field4,field5,field6,field7,field8,field9,field10,field11,field12,field13,field14,field15 ,checkstate");
            strSql.Append(" FROM c_order ");
            // A blank or whitespace filter selects every row. strWhere must not be null, because
            // calling Trim on null throws NullReferenceException.
            if (strWhere.Trim() != "")
            {
                // strWhere is appended as SQL text after the keyword where, so it must already be
                // a complete condition, such as custid=5.
                strSql.Append(" where " + strWhere);
            }
            return SQLHelper.Query(strSql.ToString());
        }

        /// <summary>
        /// 更新订单 审核状态
        /// </summary>
        public bool UpdateCheckState(Allerex.SMS.Model.c_order model, string strid)
        {
            SqlParameter[] parameters = {
                                            new SqlParameter("@strid",SqlDbType.NVarChar,4000),
                                            new SqlParameter("@checkState",SqlDbType.Int),
                                            new SqlParameter("@checkerid",SqlDbType.Int),
                                            new SqlParameter("@checker",SqlDbType.NVarChar,50)
                                        };
            // strid goes to the procedure whole. Only checkstate, checkerid and checker are read
            // from the model.
            parameters[0].Value = strid;
            parameters[1].Value = model.checkstate;
            parameters[2].Value = model.checkerid;
            parameters[3].Value = model.checker;

            return SQLHelper.RunQuery("UP_UpdateOrderCheckState", parameters);

        }

        /// <summary>
        /// 更新订单的DIY自定义分类
        /// </summary>
        public bool UpdateDIYSort(string orderids, int sortid)
        {
            string strSql = string.Empty;
            // A null list becomes empty text, which splits into one empty part; that part fails
            // the parse below, so the method returns false.
            string[] ids = (orderids ?? string.Empty).Split(',');
            for (int i = 0; i < ids.Length; i++)
            {
                int id;
                // Any part that is not an integer after trimming stops the method before any SQL
                // runs. For "3, x" it returns false and no row changes.
                if (!int.TryParse(ids[i].Trim(), out id))
                {
                    return false;
                }
                // Each part is replaced by the parsed number's own text, so " 3, 7,12" becomes
                // 3,7,12 and only integer text reaches the statement.
                ids[i] = id.ToString();
            }
            // With sortid 5 and ids 3,7,12, the statement reads update c_order set diysortid=5
            // where orderid in (3,7,12). sortid is an int, so it needs no parsing.
            strSql = string.Format("update c_order set diysortid={0} where orderid in ({1})", sortid, string.Join(",", ids));

            // Returns the bool that SQLHelper.Execute gives for the single statement.
            return SQLHelper.Execute(strSql);
        }
    }
}
