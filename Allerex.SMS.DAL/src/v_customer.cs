/*
 * Reads and writes customer records in SQL Server. Most methods fill a fixed-order SqlParameter
 * array from a c_contactman or c_custdetail model, or from plain arguments, and pass it to a named
 * stored procedure through SQLHelper. They then turn output parameters back into return values or
 * out and ref arguments. The rest build SQL text directly: comma-separated id lists are first
 * checked by IsIdList before they are placed in an IN clause, and quoted strings have their single
 * quotes doubled. No state is kept between calls, so the methods need no particular call order,
 * but within each method every value and direction is set by array index, so the array order is
 * part of the method's rules.
 */
using System;
using System.Data;
using Allerex.Common.DBHelper;
using System.Data.SqlClient;
using System.Text;
using System.Data.Common;
namespace Allerex.SMS.DAL
{
    /// <summary>
    /// The class has no fields, so every method works only from its arguments and from what
    /// SQLHelper returns. Two instances behave the same as one.
    /// </summary>
    public class v_customer
    {
        #region 添加修改
        /// <summary>
        /// 检查客户是否存在
        /// </summary>
        /// <param name="custname"></param>
        /// <returns></returns>
        public bool Exists(string custname)
        {
            // The name is trimmed and each single quote is doubled before it goes between quotes,
            // so O'Neil becomes 'O''Neil' in the text. A null custname throws on Trim before any
            // query runs. The count(1) text is handed to SQLHelper.Exists, and its bool is
            // returned as is.
            string sql = "select count(1) from c_custbase where custname='" + custname.Trim().Replace("'", "''") + "'";
            return SQLHelper.Exists(sql);
        }
        /// <summary>
        /// 新增客户
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>

        public int Add(Allerex.SMS.Model.c_contactman model,out int contactid)
        {
            // This is filled by RunProcedure but is not part of what Add returns. The caller sees
            // only @result and @contactid.
            int rowsAffected;
            // There are 63 parameters in a fixed order: index 0 is the @result output, indexes 1
            // to 61 are inputs copied from the model, and index 62 is the @contactid output. The
            // assignments below go by position, so inserting a parameter in the middle shifts
            // every later index and sends model values to the wrong names.
            SqlParameter[] parameters ={

					new SqlParameter("@result", SqlDbType.Int,4),
					new SqlParameter("@business", SqlDbType.NVarChar,30),
					new SqlParameter("@mobile", SqlDbType.VarChar,100),
					new SqlParameter("@phone", SqlDbType.VarChar,100),
					new SqlParameter("@fax", SqlDbType.VarChar,100),
					new SqlParameter("@post", SqlDbType.NChar,10),
					new SqlParameter("@email", SqlDbType.VarChar,100),
					new SqlParameter("@peoples", SqlDbType.NChar,10),
					new SqlParameter("@harvest", SqlDbType.NVarChar,30),
					new SqlParameter("@remark", SqlDbType.NVarChar,500),
					new SqlParameter("@myname", SqlDbType.NVarChar,10),
					new SqlParameter("@userid", SqlDbType.Int,4),
					new SqlParameter("@comanpytype", SqlDbType.NChar,2),

					new SqlParameter("@follower", SqlDbType.NVarChar,100),
					new SqlParameter("@visitdate", SqlDbType.DateTime),
					new SqlParameter("@province", SqlDbType.NVarChar,40),
					new SqlParameter("@city", SqlDbType.Int),
					new SqlParameter("@bizid", SqlDbType.Int),
					new SqlParameter("@sourceid", SqlDbType.Int),

					new SqlParameter("@stepid", SqlDbType.Int),
					new SqlParameter("@custname", SqlDbType.NVarChar,200),
					new SqlParameter("@sortid", SqlDbType.Int),
					new SqlParameter("@followstate", SqlDbType.Int),
					new SqlParameter("@isfirst", SqlDbType.Int),
					new SqlParameter("@custfrom", SqlDbType.Int),

					new SqlParameter("@shortname", SqlDbType.NVarChar,50),
					new SqlParameter("@field1", SqlDbType.NVarChar,50),
					new SqlParameter("@field2", SqlDbType.NVarChar,50),
					new SqlParameter("@field3", SqlDbType.NVarChar,50),
					new SqlParameter("@field4", SqlDbType.NVarChar,50),
					new SqlParameter("@field5", SqlDbType.NVarChar,50),

					new SqlParameter("@industrys", SqlDbType.NVarChar,100),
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
					new SqlParameter("@address", SqlDbType.NVarChar,200),					
                    new SqlParameter("@field16", SqlDbType.NVarChar,50),
					new SqlParameter("@field17", SqlDbType.NVarChar,50),
					new SqlParameter("@field18", SqlDbType.NVarChar,50),
					new SqlParameter("@field19", SqlDbType.NVarChar,50),
                    new SqlParameter("@field20", SqlDbType.NVarChar,50),
					new SqlParameter("@website", SqlDbType.VarChar,100),

					new SqlParameter("@name", SqlDbType.NVarChar,50),
					new SqlParameter("@sex", SqlDbType.NChar,2),
					new SqlParameter("@followerid", SqlDbType.NVarChar,500),
					new SqlParameter("@state", SqlDbType.Int),
					new SqlParameter("@isremind", SqlDbType.Bit),
					new SqlParameter("@birthday", SqlDbType.SmallDateTime),
					new SqlParameter("@cm_sortid", SqlDbType.Int),
					new SqlParameter("@department", SqlDbType.NVarChar,30),
                    new SqlParameter("@imnumber", SqlDbType.NVarChar,50),
					new SqlParameter("@impression", SqlDbType.Int),
					new SqlParameter("@otherphone", SqlDbType.VarChar,100),
                    new SqlParameter("@provincename",SqlDbType.VarChar,10),
                    new SqlParameter("@cityname",SqlDbType.VarChar,10),
                    new SqlParameter("@contactid",SqlDbType.Int)
                                        };
            // @result is only read after the procedure runs, so it gets no value here. It becomes
            // the return value of Add.
            parameters[0].Direction = ParameterDirection.Output;

            // Model properties are copied one to one into indexes 1 to 61, in the same order as
            // the declarations above. Each line must stay in step with the parameter at that
            // position.
            parameters[1].Value = model.business;
            parameters[2].Value = model.mobile;
            parameters[3].Value = model.phone;
            parameters[4].Value = model.fax;
            parameters[5].Value = model.post;
            parameters[6].Value = model.email;
            parameters[7].Value = model.peoples;
            parameters[8].Value = model.harvest;
            parameters[9].Value = model.remark;
            parameters[10].Value = model.myname;
            parameters[11].Value = model.userid;
            parameters[12].Value = model.comanpytype;

            // Indexes 13 to 18 carry follower, visit date, region, business and source values.
            // Their SQL types are fixed by the declarations above, not by the model's property
            // types.
            parameters[13].Value = model.follower;
            parameters[14].Value = model.visitdate;
            parameters[15].Value = model.province;
            parameters[16].Value = model.city;
            parameters[17].Value = model.bizid;
            parameters[18].Value = model.sourceid;

            parameters[19].Value = model.stepid;
            // The customer name is passed as a typed parameter here, so unlike Exists it is not
            // trimmed and its quotes are not doubled.
            parameters[20].Value = model.custname;
            parameters[21].Value = model.sortid;
            parameters[22].Value = model.followstate;
            parameters[23].Value = model.isfirst;
            parameters[24].Value = model.custfrom;

            parameters[25].Value = model.shortname;
            parameters[26].Value = model.field1;
            parameters[27].Value = model.field2;
            parameters[28].Value = model.field3;
            parameters[29].Value = model.field4;
            parameters[30].Value = model.field5;
            
            parameters[31].Value = model.industrys;
            parameters[32].Value = model.field6;
            parameters[33].Value = model.field7;
            parameters[34].Value = model.field8;
            parameters[35].Value = model.field9;
            parameters[36].Value = model.field10;
            parameters[37].Value = model.field11;
            parameters[38].Value = model.field12;
            parameters[39].Value = model.field13;
            parameters[40].Value = model.field14;
            parameters[41].Value = model.field15;

            parameters[42].Value = model.address;
            parameters[43].Value = model.field16;            
            parameters[44].Value = model.field17;
            parameters[45].Value = model.field18;
            parameters[46].Value = model.field19;
            parameters[47].Value = model.field20;
            parameters[48].Value = model.website;

            // From index 49 the values describe the contact person, such as name, sex, birthday
            // and department, rather than the customer itself.
            parameters[49].Value = model.name;
            parameters[50].Value = model.sex;
            parameters[51].Value = model.followerid;
            parameters[52].Value = model.state;
            parameters[53].Value = model.isremind;
            parameters[54].Value = model.birthday;
            parameters[55].Value = model.cm_sortid;
            parameters[56].Value = model.department;
            parameters[57].Value = model.imnumber;
            parameters[58].Value = model.impression;
            parameters[59].Value = model.otherphone;
            parameters[60].Value = model.provincename;
            parameters[61].Value = model.cityname;
            // @contactid is the second output and the last element. Add reports it through its out
            // argument.
            parameters[62].Direction=ParameterDirection.Output;
            // The procedure runs once. Both outputs are read from the same array afterwards, so
            // the array must not be rebuilt between the call and the reads.
            SQLHelper.RunProcedure("UP_v_customer_ADD", parameters, out rowsAffected);
            // An output the procedure leaves as DBNull prints as an empty string and so maps to
            // -1. Any other value is unboxed directly as int, so the procedure must return an int
            // there.
            contactid = parameters[62].Value.ToString() == string.Empty ? -1 : (int)parameters[62].Value;
            // The same rule applies to @result: -1 when the procedure set nothing, otherwise the
            // int it returned.
            return parameters[0].Value.ToString() == string.Empty ? -1 : (int)parameters[0].Value;
        }
        /// <summary>
        /// 修改客户
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int Update(Allerex.SMS.Model.c_contactman model)
        {
            // Like in Add, this is filled by the procedure but not used to form the result.
            int rowsAffected;
            // There are 70 parameters, in an order unlike Add's. @custid is the first input,
            // @contactid and the user fields sit near the end as inputs, and the only output is
            // @result at index 69. Indexes from Add cannot be reused here.
            SqlParameter[] parameters ={

					new SqlParameter("@custid", SqlDbType.Int,4),
					new SqlParameter("@business", SqlDbType.NVarChar,30),
					new SqlParameter("@mobile", SqlDbType.VarChar,100),
					new SqlParameter("@phone", SqlDbType.VarChar,100),
					new SqlParameter("@fax", SqlDbType.VarChar,100),
					new SqlParameter("@post", SqlDbType.NChar,10),
					new SqlParameter("@email", SqlDbType.VarChar,100),
					new SqlParameter("@peoples", SqlDbType.NChar,10),
					new SqlParameter("@harvest", SqlDbType.NVarChar,30),
					new SqlParameter("@remark", SqlDbType.NVarChar,500),					
					new SqlParameter("@comanpytype", SqlDbType.NChar,2),
					new SqlParameter("@visitdate", SqlDbType.DateTime),
                    new SqlParameter("@province", SqlDbType.Int),
					new SqlParameter("@city", SqlDbType.Int),
					new SqlParameter("@bizid", SqlDbType.Int),
					new SqlParameter("@sourceid", SqlDbType.Int),
					new SqlParameter("@stepid", SqlDbType.Int),
					new SqlParameter("@custname", SqlDbType.NVarChar,200),
					new SqlParameter("@sortid", SqlDbType.Int),
					new SqlParameter("@followstate", SqlDbType.Int),
					new SqlParameter("@isfirst", SqlDbType.Int),
					new SqlParameter("@custfrom", SqlDbType.Int,4),

					new SqlParameter("@shortname", SqlDbType.NVarChar,50),
					new SqlParameter("@field1", SqlDbType.NVarChar,50),
					new SqlParameter("@field2", SqlDbType.NVarChar,50),
					new SqlParameter("@field3", SqlDbType.NVarChar,50),
					new SqlParameter("@field4", SqlDbType.NVarChar,50),
					new SqlParameter("@field5", SqlDbType.NVarChar,50),

					new SqlParameter("@industrys", SqlDbType.NVarChar,100),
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
					new SqlParameter("@address", SqlDbType.NVarChar,200),
					new SqlParameter("@field16", SqlDbType.NVarChar,50),
					new SqlParameter("@field17", SqlDbType.NVarChar,50),
					new SqlParameter("@field18", SqlDbType.NVarChar,50),
					new SqlParameter("@field19", SqlDbType.NVarChar,50),
                    new SqlParameter("@field20", SqlDbType.NVarChar,50),
					new SqlParameter("@website", SqlDbType.VarChar,100),
					new SqlParameter("@name", SqlDbType.NVarChar,50),
					new SqlParameter("@sex", SqlDbType.NChar,2),
					new SqlParameter("@state", SqlDbType.Int),
					new SqlParameter("@isremind", SqlDbType.Bit),
					new SqlParameter("@birthday", SqlDbType.SmallDateTime),
					new SqlParameter("@cm_sortid", SqlDbType.Int),
					new SqlParameter("@department", SqlDbType.NVarChar,30),
                    new SqlParameter("@imnumber", SqlDbType.NVarChar,50),
					new SqlParameter("@impression", SqlDbType.Int),
					new SqlParameter("@otherphone", SqlDbType.VarChar,100),
                    new SqlParameter("@contactid",SqlDbType.Int),
                    new SqlParameter("@userid",SqlDbType.Int,4),
                    new SqlParameter("@myname",SqlDbType.NVarChar,10),
                    new SqlParameter("@iskey",SqlDbType.Bit),
                     new SqlParameter("@provincename", SqlDbType.VarChar,10),
                    new SqlParameter("@cityname", SqlDbType.VarChar,10),
                    new SqlParameter("@followerid",SqlDbType.NVarChar,500),
                    new SqlParameter("@follower",SqlDbType.NVarChar,100),
                    new SqlParameter("isupdate",SqlDbType.Bit),
                    new SqlParameter("isdelete",SqlDbType.Bit),
                    new SqlParameter("@nickname",SqlDbType.NVarChar,50),
                    new SqlParameter("@mandemand",SqlDbType.NVarChar,1000),
                    new SqlParameter("@mansolution",SqlDbType.NVarChar,1000),
                    new SqlParameter("@result",SqlDbType.Int)
                                        };

            // Here index 0 carries model.custid as an input, where Add had its output @result at
            // the same position.
            parameters[0].Value = model.custid;
            parameters[1].Value = model.business;
            parameters[2].Value = model.mobile;
            parameters[3].Value = model.phone;
            parameters[4].Value = model.fax;
            parameters[5].Value = model.post;
            parameters[6].Value = model.email;
            parameters[7].Value = model.peoples;
            parameters[8].Value = model.harvest;
            parameters[9].Value = model.remark;
            parameters[10].Value = model.comanpytype;

            // The region values here go into parameters declared differently from Add's, so the
            // same model value may be converted to a different SQL type in the two methods.
            parameters[11].Value = model.visitdate;
            parameters[12].Value = model.province;
            parameters[13].Value = model.city;
            parameters[14].Value = model.bizid;
            parameters[15].Value = model.sourceid;

            parameters[16].Value = model.stepid;
            parameters[17].Value = model.custname;
            parameters[18].Value = model.sortid;
            parameters[19].Value = model.followstate;
            parameters[20].Value = model.isfirst;
            parameters[21].Value = model.custfrom;

            parameters[22].Value = model.shortname;
            parameters[23].Value = model.field1;
            parameters[24].Value = model.field2;
            parameters[25].Value = model.field3;
            parameters[26].Value = model.field4;
            parameters[27].Value = model.field5;

            parameters[28].Value = model.industrys;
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
            parameters[39].Value = model.address;
            parameters[40].Value = model.field16;
            parameters[41].Value = model.field17;
            parameters[42].Value = model.field18;
            parameters[43].Value = model.field19;
            parameters[44].Value = model.field20;
            parameters[45].Value = model.website;
            
            // Indexes 46 to 55 carry the contact person's fields, as in Add, but there is no
            // followerid among them. That moves to index 62 below.
            parameters[46].Value = model.name;
            parameters[47].Value = model.sex;
            parameters[48].Value = model.state;
            parameters[49].Value = model.isremind;
            parameters[50].Value = model.birthday;
            parameters[51].Value = model.cm_sortid;
            parameters[52].Value = model.department;
            parameters[53].Value = model.imnumber;
            parameters[54].Value = model.impression;
            parameters[55].Value = model.otherphone;

            // contactid arrives from the model as an input, whereas Add receives it from the
            // procedure as an output.
            parameters[56].Value = model.contactid;
            parameters[57].Value = model.userid;
            parameters[58].Value = model.myname;
            parameters[59].Value = model.iskey;
            parameters[60].Value = model.provincename;
            parameters[61].Value = model.cityname;
            parameters[62].Value = model.followerid;
            parameters[63].Value = model.follower;

            // Indexes 64 to 68 carry flags and free-text fields that Add does not send at all, so
            // only an update can set them.
            parameters[64].Value = model.isupdate;
            parameters[65].Value = model.isdelete;
            parameters[66].Value = model.nickname;
            parameters[67].Value = model.mandemand;
            parameters[68].Value = model.mansolution;
            // @result is the only parameter read back. Every other parameter stays an input.
            parameters[69].Direction=ParameterDirection.Output;
          
            // As in Add, the rows-affected count from RunProcedure is not used. The outcome comes
            // only from @result.
            SQLHelper.RunProcedure("UP_v_customer_UPDATE", parameters, out rowsAffected);
            // A DBNull result prints empty and becomes -1. Otherwise the procedure's int is
            // returned unchanged.
            return parameters[69].Value.ToString()==string.Empty?-1:(int)parameters[69].Value;
        }
        #endregion
        #region 其他
        /// <summary>
        /// 删除客户
        /// </summary>
        /// <param name="custid"></param>
        /// <param name="projectnum"></param>
        /// <param name="intercustnum"></param>
        /// <param name="ordernum"></param>
        /// <param name="delnum"></param>
        /// <param name="carenum"></param>
        /// <returns></returns>
        public bool Delete(string custid,out int projectnum,out int intercustnum,out int ordernum,out int delnum,out int carenum)
        {
            // The customer id string is sent as NText, so no length is declared for it. The other
            // five parameters are outputs that come back as counts.
            SqlParameter[] parameters ={
					new SqlParameter("@custid", SqlDbType.NText),
					new SqlParameter("@projectnum", SqlDbType.Int),
					new SqlParameter("@intercustnum", SqlDbType.Int),
					new SqlParameter("@ordernum", SqlDbType.Int),
                                       new SqlParameter("@delnum", SqlDbType.Int),
                                       new SqlParameter("@carenum", SqlDbType.Int)};

            // Only index 0 gets a value. Indexes 1 to 5 are set to Output below and are read after
            // the call.
            parameters[0].Value = custid;
            parameters[1].Direction = ParameterDirection.Output;
            parameters[2].Direction = ParameterDirection.Output;
            parameters[3].Direction = ParameterDirection.Output;
            parameters[4].Direction = ParameterDirection.Output;
            parameters[5].Direction = ParameterDirection.Output;
            // Unlike the other procedure calls in this class, this one passes an extra numeric
            // argument to RunQuery. Its bool is kept so the outputs can be read before returning.
            bool result = SQLHelper.RunQuery("UP_v_customer_Delete", parameters, 100000);
            // Convert.ToInt32 throws on DBNull. So the procedure must assign every one of the five
            // outputs, or this line and the ones below fail after the delete has already run.
            projectnum = Convert.ToInt32(parameters[1].Value);
            intercustnum = Convert.ToInt32(parameters[2].Value);
            ordernum = Convert.ToInt32(parameters[3].Value);
            delnum = Convert.ToInt32(parameters[4].Value);
            carenum = Convert.ToInt32(parameters[5].Value);
            return result;
        }
        /// <summary>
        /// 修改客户状态
        /// </summary>
        /// <param name="model"></param>
        /// <param name="custids"></param>
        /// <returns></returns>
        public bool UpdateState(Allerex.SMS.Model.c_custdetail model, string custids)
        {
            // The state fields come from a c_custdetail model, while the customer ids come
            // separately as custids and go into @strid as NText. The acting user id and name are
            // sent too.
            SqlParameter[] parameters ={
					new SqlParameter("@state", SqlDbType.Int),
					new SqlParameter("@followstate", SqlDbType.Int),
					new SqlParameter("@custfrom", SqlDbType.Int),
                    new SqlParameter("@strid", SqlDbType.NText),
                    new SqlParameter("@userid",SqlDbType.Int ),
            new SqlParameter("@myname",SqlDbType.VarChar ,20)};

            // The values are assigned in declaration order, index 0 to 5. Nothing is read back, so
            // the result is only RunQuery's bool.
            parameters[0].Value = model.state;
            parameters[1].Value = model.followstate;
            parameters[2].Value = model.custfrom;
            parameters[3].Value = custids;
            parameters[4].Value = model.userid;
            parameters[5].Value = model.myname;

            return SQLHelper.RunQuery("UP_UpdateCustomerState", parameters);
        }
        /// <summary>
        /// 客户转交给同事，当然包括客户关联的有客户资料编号的相关数据
        /// </summary>
        /// <param name="custids"></param>
        /// <param name="userid"></param>
        /// <param name="username"></param>
        /// <param name="olduserid"></param>
        /// <param name="oldusername"></param>
        /// <returns></returns>
        public bool CustTransferToUsers(string custids, int userid, string username, int olduserid, string oldusername)
        {
            // Both the receiving user and the previous owner are sent by id and name. The id list
            // goes in as NText, so its length is not limited by the declaration.
            SqlParameter[] parameters ={
					new SqlParameter("@strid", SqlDbType.NText),
					new SqlParameter("@userid", SqlDbType.Int),
					new SqlParameter("@username", SqlDbType.VarChar,20),
                    new SqlParameter("@olduserid",SqlDbType.Int),
                    new SqlParameter("@oldusername",SqlDbType.VarChar,20) 
            };

            // The argument order matches the parameter order. Swapping userid and olduserid here
            // would reverse the direction of the transfer.
            parameters[0].Value = custids;
            parameters[1].Value = userid;
            parameters[2].Value = username;
            parameters[3].Value = olduserid;
            parameters[4].Value = oldusername;
            return SQLHelper.RunQuery("UP_CustTransferToUsers", parameters);
        }
        /// <summary>
        /// 给客户添加协助人，当然包括客户关联的有客户资料编号的相关数据
        /// </summary>
        /// <param name="custids"></param>
        /// <param name="usernames"></param>
        /// <param name="userids"></param>
        /// <returns></returns>
        public bool CustAddAssistUsers(string custids,string usernames,string userids)
        {
            // Here the id list is declared NVarChar(4000) rather than NText. The user names and
            // ids are passed as two separate strings, and the procedure is left to pair them.
            SqlParameter[] parameters ={
					new SqlParameter("@strid", SqlDbType.NVarChar,4000),
					new SqlParameter("@usernames", SqlDbType.VarChar,1000),
					new SqlParameter("@userids", SqlDbType.VarChar,500)
           };

            parameters[0].Value = custids;
            parameters[1].Value = usernames;
            parameters[2].Value = userids;
            return SQLHelper.RunQuery("UP_CustAddAssistUsers", parameters);
        }
        /// <summary>
        /// 企业档案转到销售管理中
        /// </summary>
        /// <param name="strids"></param>
        /// <returns></returns>
        public bool InterCustToCust(string strids,int followstate,int state)
        {
            // This overload declares @interid as an output so the procedure gets the same
            // parameter set as the other overload. It returns only RunQuery's bool and never reads
            // @interid.
            SqlParameter[] parameters ={
            new SqlParameter("@strid",SqlDbType.NVarChar,4000),
            new SqlParameter("@followstate",SqlDbType.Int),
            new SqlParameter("@state",SqlDbType.Int),
            new SqlParameter("@interid",SqlDbType.Int)
            };
            parameters[0].Value = strids;
            parameters[1].Value = followstate;
            parameters[2].Value = state;
            // The direction is set even though the value is not read, because the procedure is
            // called with the same four parameters by both overloads.
            parameters[3].Direction=ParameterDirection.Output;
            return SQLHelper.RunQuery("UP_InterCustToCust", parameters);
        }
        /// <summary>
        /// 企业档案转成有客户
        /// </summary>
        /// <param name="strids"></param>
        /// <param name="followstate"></param>
        /// <param name="state"></param>
        /// <param name="interid"></param>
        /// <returns></returns>
        public bool InterCustToCust(string strids,int followstate,int state,out int interid)
        {
            // This overload differs from the one above in two ways: @strid is NText instead of
            // NVarChar(4000), and @interid is read back through the out argument.
            SqlParameter[] parameters ={
            new SqlParameter("@strid",SqlDbType.NText),
            new SqlParameter("@followstate",SqlDbType.Int),
            new SqlParameter("@state",SqlDbType.Int),
            new SqlParameter("@interid",SqlDbType.Int)
            };
            parameters[0].Value = strids;
            parameters[1].Value = followstate;
            parameters[2].Value = state;
            parameters[3].Direction=ParameterDirection.Output;
            bool result= SQLHelper.RunQuery("UP_InterCustToCust", parameters);
            // Convert.ToInt32 throws if the procedure leaves @interid as DBNull. A null value, by
            // contrast, would give 0.
            interid = Convert.ToInt32(parameters[3].Value);
            return result;
        }
        /// <summary>
        /// 订单转成客户
        /// </summary>
        /// <param name="strids"></param>
        /// <param name="followstate"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public bool OrderCustToCust(string strids, int followstate, int state)
        {
            // Only inputs are sent. Unlike the InterCustToCust overloads, there is no output id to
            // read.
            SqlParameter[] parameters ={
            new SqlParameter("@strid",SqlDbType.NVarChar,4000),
            new SqlParameter("@followstate",SqlDbType.Int),
            new SqlParameter("@state",SqlDbType.Int)
            };
            parameters[0].Value = strids;
            parameters[1].Value = followstate;
            parameters[2].Value = state;
            return SQLHelper.RunQuery("UP_OrderCustToCust", parameters);
        }
        /// <summary>
        /// Sets the first-visit flag, the step and the visit date on the c_custdetail row for
        /// model.custid, through plain SQL text instead of a procedure.
        /// </summary>
        public bool UpdateAssistState(Allerex.SMS.Model.c_contactman model)
        {
            // Values are written straight into the text. With isfirst 1, stepid 3 and custid 42,
            // the result is " update c_custdetail set isfirst=1,stepid=3,visitdate='…' where
            // custid=42".
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" update c_custdetail set");
            strSql.AppendFormat(" isfirst={0}", model.isfirst);
            strSql.AppendFormat(",stepid={0}", model.stepid);
            // The date is inserted through its default ToString form, so the quoted text follows
            // the current culture's date format.
            strSql.AppendFormat(",visitdate='{0}'", model.visitdate);
            strSql.Append(" where custid=" + model.custid + "");
            return SQLHelper.Execute(strSql.ToString());
        }
        public bool DistributeCust(string strid,Allerex.SMS.Model.c_contactman model)
        {
            // Assigns the customers in strid to the user in the model and sets their state, follow
            // state, followers and origin in one procedure call. The ids go in as NText.
            SqlParameter[] parameters ={
					new SqlParameter("@strid", SqlDbType.NText),
					new SqlParameter("@userid", SqlDbType.Int),
					new SqlParameter("@myname", SqlDbType.VarChar,20),
                    new SqlParameter("@state",SqlDbType.Int),
                    new SqlParameter("@followstate",SqlDbType.Int),
                    new SqlParameter("@followerid ",SqlDbType.VarChar,500),
                    new SqlParameter("@follower",SqlDbType.VarChar,1000),
                    new SqlParameter("@custfrom",SqlDbType.Int)
            };

            // The assignments follow the declaration order, index 0 to 7, so reordering the array
            // means reordering these lines as well.
            parameters[0].Value =strid;
            parameters[1].Value = model.userid;
            parameters[2].Value = model.myname;
            parameters[3].Value = model.state;
            parameters[4].Value = model.followstate;
            parameters[5].Value = model.followerid;
            parameters[6].Value = model.follower;
            parameters[7].Value = model.custfrom;
            return SQLHelper.RunQuery("UP_DistributeCust", parameters);
        }
        /// <summary>
        /// 周报项目的统计数
        /// </summary>
        /// <param name="strWhere"></param>
        /// <param name="custnum"></param>
        /// <param name="intercustnum"></param>
        /// <param name="ordernum"></param>
        /// <param name="quotationum"></param>
        /// <param name="projectnum"></param>
        /// <param name="documentnum"></param>
        /// <param name="sellwordsnum"></param>
        /// <param name="carenum"></param>
        /// <param name="complaintnum"></param>
        /// <param name="servicenum"></param>
        /// <param name="contactnum"></param>
        /// <param name="oldcustnum"></param>
        /// <returns></returns>
        public bool workmeeting(string strWhere, ref int custnum, ref int intercustnum, ref int ordernum, ref int quotationum,
            ref int projectnum, ref int documentnum, ref int sellwordsnum, ref int carenum, ref int complaintnum, ref int servicenum, ref int contactnum,ref int oldcustnum
            )
        {
            // There are 13 parameters: indexes 0 to 10 and 12 are outputs, and index 11 is the
            // caller's filter text, the only input. The input sits among the outputs, so the index
            // mapping below skips 11.
            SqlParameter[] parameters = {					 
					new SqlParameter("@custnum", SqlDbType.Int),
					new SqlParameter("@intercustnum", SqlDbType.Int),
					new SqlParameter("@ordernum", SqlDbType.Int),
					new SqlParameter("@quotationum", SqlDbType.Int),
					new SqlParameter("@projectnum", SqlDbType.Int),
					new SqlParameter("@documentnum", SqlDbType.Int),
					new SqlParameter("@sellwordsnum", SqlDbType.Int),
					new SqlParameter("@carenum", SqlDbType.Int),
					new SqlParameter("@complaintnum", SqlDbType.Int),
					new SqlParameter("@servicenum", SqlDbType.Int),
					new SqlParameter("@contactnum", SqlDbType.Int),
                                        new SqlParameter("@strWhere",SqlDbType.NVarChar,1000),
                     new SqlParameter("@oldcustnum", SqlDbType.Int)};


            parameters[0].Direction = ParameterDirection.Output;
            parameters[1].Direction = ParameterDirection.Output;
            parameters[2].Direction = ParameterDirection.Output;
            parameters[3].Direction = ParameterDirection.Output;
            parameters[4].Direction = ParameterDirection.Output;
            parameters[5].Direction = ParameterDirection.Output;
            parameters[6].Direction = ParameterDirection.Output;
            parameters[7].Direction = ParameterDirection.Output;
            parameters[8].Direction = ParameterDirection.Output;
            parameters[9].Direction = ParameterDirection.Output;
            parameters[10].Direction = ParameterDirection.Output;
            // strWhere is passed as a typed parameter, limited to 1000 characters by its
            // declaration. What the procedure does with it is decided on the server.
            parameters[11].Value = strWhere;
            parameters[12].Direction = ParameterDirection.Output;
            // The bool from RunQuery is kept so that all the counts can be read before returning.
            bool result=SQLHelper.RunQuery("UP_c_workmeeting", parameters);
            // TryParse on the output's text turns a DBNull output, which prints as an empty
            // string, into 0 instead of throwing. Every ref argument is overwritten whatever value
            // the caller passed in.
            int.TryParse(parameters[0].Value.ToString(), out custnum);
            int.TryParse(parameters[1].Value.ToString(), out intercustnum);
            int.TryParse(parameters[2].Value.ToString(), out ordernum);
            int.TryParse(parameters[3].Value.ToString(), out quotationum);

            int.TryParse(parameters[4].Value.ToString(), out projectnum);
            int.TryParse(parameters[5].Value.ToString(), out documentnum);
            int.TryParse(parameters[6].Value.ToString(), out sellwordsnum);
            int.TryParse(parameters[7].Value.ToString(), out carenum);
            int.TryParse(parameters[8].Value.ToString(), out complaintnum);
            int.TryParse(parameters[9].Value.ToString(), out servicenum);
            int.TryParse(parameters[10].Value.ToString(), out contactnum);
            // @oldcustnum is at index 12, after the filter at 11, so it is read last.
            int.TryParse(parameters[12].Value.ToString(), out oldcustnum);
            return result;

         
        }
        /// <summary>
        /// 修改客户分类
        /// </summary>
        /// <param name="custids"></param>
        /// <param name="sortid"></param>
        /// <returns></returns>
        public bool UpdateSort(string custids, int sortid)
        {
            // The id list must pass IsIdList, or the method returns false without touching the
            // database. With custids "3,7,12" and sortid 5, the text becomes "update c_custdetail
            // set sortid=5 where custid in (3,7,12)".
            if (!IsIdList(custids)) return false;
            string sqlstr = string.Empty;
            sqlstr = string.Format(
                 @"update c_custdetail set sortid={0} where custid in ({1})",sortid,custids);
            return SQLHelper.Execute(sqlstr);
        }
        /// <summary>
        /// This works like UpdateSort but writes the diysortid column, under the same id-list
        /// check.
        /// </summary>
        public bool UpdateDIYSort(string custids, int sortid)
        {
            // Both the check and the int argument run before any SQL is built, so only digits,
            // separators and sortid's own digits reach the text.
            if (!IsIdList(custids)) return false;
            string sqlstr = string.Empty;
            sqlstr = string.Format(
                 @"update c_custdetail set diysortid={0} where custid in ({1})", sortid, custids);
            return SQLHelper.Execute(sqlstr);
        }
        /// <summary>
        /// 修改客户阶段
        /// </summary>
        /// <param name="custids"></param>
        /// <param name="stepid"></param>
        /// <returns></returns>
        public bool UpdateStep(string custids,int stepid)
        {
            // This is the same pattern for the stepid column. An empty or null list returns false
            // at once.
            if (!IsIdList(custids)) return false;
            string sqlstr=string.Empty;
            sqlstr = string.Format(
                 @"update c_custdetail set stepid={0} where custid in ({1})",stepid,custids);
            return SQLHelper.Execute(sqlstr);
        }
        /// <summary>
        /// 查询客户列表（客服使用）
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public DataTable GetCustListCallout(string strWhere)
        {
            // This comma-separated column list is passed as a single string. Renaming a column in
            // vw_customercallout means editing this text.
            string fields = "custname,industrys,custid,provincename,cityname,name,sex,business,mobile,phone,fax,post,email,birthday,imnumber,department,otherphone,sortText,contactid";
            string _table = "vw_customercallout";
            // The column list, the view name and the caller's filter go unchanged to
            // DAL.common.exportData's DataSource, and the DataTable it returns is passed back as
            // is.
            return new DAL.common.exportData().DataSource(fields, _table, strWhere);
        }
        /// <summary>
        /// Sets flagcolor on every customer in the list. A null color becomes an empty string, and
        /// any single quote in it is doubled before quoting.
        /// </summary>
        public bool UpdateColor(string custids, string color)
        {
            if (!IsIdList(custids)) return false;
            // With custids "4,9" and color "red", the text is "update c_custdetail set
            // flagcolor='red' where custid in (4,9)".
            string sql = string.Format("update c_custdetail set flagcolor='{0}' where custid in ({1})", (color ?? string.Empty).Replace("'", "''"),custids);
            return SQLHelper.Execute(sql);
        }
        /// <summary>
        /// Accepts a non-empty string made only of digits, commas, spaces and hyphens. For example,
        /// "12, 15" passes, while "12,a" or null fails. Every method that puts custids into an IN
        /// clause calls this first.
        /// </summary>
        private static bool IsIdList(string ids)
        {
            if (string.IsNullOrEmpty(ids)) return false;
            foreach (char ch in ids)
            {
                // A single character outside the allowed set rejects the whole string. The loop
                // stops at the first such character.
                if ((ch < '0' || ch > '9') && ch != ',' && ch != ' ' && ch != '-') return false;
            }
            return true;
        }

        #endregion
        #region 获取客户相关的内容
        /// <summary>
        /// Runs the caller's SQL text against the caller's connection string and returns the
        /// resulting table. Nothing in the text is checked here.
        /// </summary>
        public DataTable GetTable(string sqlstr,string constr)
        {
            return SQLHelper.QueryTable(sqlstr,0,constr);
        }
        public DataTable GetLastContact(string strWhere)
        {

            // This selects only the contents column from c_contact, joined to c_custbase on
            // custid. The caller's filter may use the aliases c and cus.
            return new DAL.common.exportData().DataSource("c.contents ", "c_contact as c inner join c_custbase as cus on c.custid=cus.custid", strWhere);
        }
        #endregion
    }
}
