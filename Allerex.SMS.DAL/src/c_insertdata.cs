/*
 * Imports one customer together with one contact person in a single call. Add maps fields from a
 * c_custdetail and a contact model into fifty-one positional parameters and runs one stored
 * procedure that receives both sets at once. The procedure reports its outcome through the @result
 * output, which Add turns into an int, with -1 when nothing was written to it. Values are assigned
 * by array index, so the order of the SqlParameter list and the order of the assignments must stay
 * in step.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Allerex.Common.DBHelper;
using Allerex.SMS.Model;


namespace Allerex.SMS.DAL
{
    //插入客户数据
    public class c_insertdata
    {
        //添加
        public int Add(c_custdetail custdetail, Allerex.SMS.Model.c_contactman contactman)
        {
            int result = -1;
            int i;
            // Indexes 0 to 38 hold customer data, 39 to 47 the contact person, 48 the customer's
            // custfrom, 49 the @result output and 50 the contact's cm_sortid. @field1 to @field20
            // carry twenty extra customer text values of up to 50 characters each.
            SqlParameter[] parameters ={

                    new SqlParameter("@userid", SqlDbType.Int,4),
                    new SqlParameter("@custname", SqlDbType.NVarChar,200),
		            new SqlParameter("@province", SqlDbType.NVarChar,10),
		            new SqlParameter("@city", SqlDbType.NVarChar,10),
		            new SqlParameter("@industrys", SqlDbType.NVarChar,100),
		            new SqlParameter("@sourceid", SqlDbType.Int),
                    new SqlParameter("@post", SqlDbType.VarChar, 8),
                    new SqlParameter("@address", SqlDbType.NVarChar,200),
                    new SqlParameter("@website", SqlDbType.VarChar, 100),
                    new SqlParameter("@phone", SqlDbType.VarChar, 100),
                    new SqlParameter("@fax",  SqlDbType.VarChar, 100),
                    new SqlParameter("@remark ", SqlDbType.NVarChar, 500),
                    new SqlParameter("@myname",  SqlDbType.NVarChar, 10),
		            new SqlParameter("@followerid",  SqlDbType.VarChar, 500),
		            new SqlParameter("@follower",  SqlDbType.NVarChar, 100),
		            new SqlParameter("@stepid",  SqlDbType.Int),
		            new SqlParameter("@followstate",  SqlDbType.Int),
		            new SqlParameter("@state", SqlDbType.Int),
		            new SqlParameter("@sortid",  SqlDbType.Int),
		            new SqlParameter("@field1",  SqlDbType.NVarChar, 50),
		            new SqlParameter("@field2",  SqlDbType.NVarChar, 50),
		            new SqlParameter("@field3",  SqlDbType.NVarChar, 50),
		            new SqlParameter("@field4",  SqlDbType.NVarChar, 50),
		            new SqlParameter("@field5",  SqlDbType.NVarChar, 50),
		            new SqlParameter("@field6",  SqlDbType.NVarChar, 50),
		            new SqlParameter("@field7",  SqlDbType.NVarChar, 50),
		            new SqlParameter("@field8",  SqlDbType.NVarChar, 50),
		            new SqlParameter("@field9",  SqlDbType.NVarChar, 50),
		            new SqlParameter("@field10", SqlDbType.NVarChar, 50),
		            new SqlParameter("@field11", SqlDbType.NVarChar, 50),
		            new SqlParameter("@field12", SqlDbType.NVarChar, 50),
		            new SqlParameter("@field13", SqlDbType.NVarChar, 50),
		            new SqlParameter("@field14", SqlDbType.NVarChar, 50),
		            new SqlParameter("@field15", SqlDbType.NVarChar, 50),
		            new SqlParameter("@field16", SqlDbType.NVarChar, 50),
		            new SqlParameter("@field17", SqlDbType.NVarChar, 50),
		            new SqlParameter("@field18", SqlDbType.NVarChar, 50),
		            new SqlParameter("@field19", SqlDbType.NVarChar, 50),
		            new SqlParameter("@field20", SqlDbType.NVarChar, 50),
                        
                    new SqlParameter("@name", SqlDbType.NVarChar,50),
                    new SqlParameter("@sex", SqlDbType.Char,2),
                    new SqlParameter("@business", SqlDbType.NVarChar,30),
                    new SqlParameter("@mobile", SqlDbType.VarChar,100),
                    new SqlParameter("@email", SqlDbType.VarChar,100),
                    new SqlParameter("@birthday", SqlDbType.SmallDateTime),
                    new SqlParameter("@department", SqlDbType.NVarChar,30),
                    new SqlParameter("@imnumber", SqlDbType.NVarChar,50),
                    new SqlParameter("@otherphone", SqlDbType.NVarChar,100),
                    new SqlParameter("@custfrom",SqlDbType.Int),

                    new SqlParameter("@result", SqlDbType.Int),
                    new SqlParameter("@cm_sortid", SqlDbType.Int)};
            parameters[0].Value = custdetail.userid;
            parameters[1].Value = custdetail.custname;
            // The province and city parameters take the model's provincename and cityname values.
            parameters[2].Value = custdetail.provincename;
            parameters[3].Value = custdetail.cityname;
            parameters[4].Value = custdetail.industrys;
            parameters[5].Value = custdetail.sourceid;
            parameters[6].Value = custdetail.post;
            parameters[7].Value = custdetail.address;
            parameters[8].Value = custdetail.website;
            parameters[9].Value = custdetail.phone;
            parameters[10].Value = custdetail.fax;
            // @remark is filled from the contact model, not from custdetail, even though it sits
            // among the customer parameters.
            parameters[11].Value = contactman.remark;
            parameters[12].Value = custdetail.myname;

            parameters[13].Value = custdetail.followerid;
            parameters[14].Value = custdetail.follower;
            // stepid, followstate, state and sortid go as Int parameters, passed exactly as the
            // customer model holds them.
            parameters[15].Value = custdetail.stepid;
            parameters[16].Value = custdetail.followstate;
            parameters[17].Value = custdetail.state;
            parameters[18].Value = custdetail.sortid;
            parameters[19].Value = custdetail.field1;
            parameters[20].Value = custdetail.field2;
            parameters[21].Value = custdetail.field3;
            parameters[22].Value = custdetail.field4;
            parameters[23].Value = custdetail.field5;
            parameters[24].Value = custdetail.field6;
            parameters[25].Value = custdetail.field7;
            parameters[26].Value = custdetail.field8;
            parameters[27].Value = custdetail.field9;
            parameters[28].Value = custdetail.field10;
            parameters[29].Value = custdetail.field11;
            parameters[30].Value = custdetail.field12;
            parameters[31].Value = custdetail.field13;
            parameters[32].Value = custdetail.field14;
            parameters[33].Value = custdetail.field15;
            parameters[34].Value = custdetail.field16;
            parameters[35].Value = custdetail.field17;
            parameters[36].Value = custdetail.field18;
            parameters[37].Value = custdetail.field19;
            parameters[38].Value = custdetail.field20;
            // The contact person's fields follow. Birthday goes into a SmallDateTime parameter, so
            // any date the model holds must fit that type's narrower range.
            parameters[39].Value = contactman.name;
            parameters[40].Value = contactman.sex;
            parameters[41].Value = contactman.business;
            parameters[42].Value = contactman.mobile;
            parameters[43].Value = contactman.email;
            parameters[44].Value = contactman.birthday;
            parameters[45].Value = contactman.department;
            parameters[46].Value = contactman.imnumber;
            parameters[47].Value = contactman.otherphone;
            parameters[48].Value = custdetail.custfrom;
            // @result is the only output and sits before @cm_sortid. Index 49 must stay the output
            // slot and 50 the last input if entries are added.
            parameters[49].Direction = ParameterDirection.Output;
            parameters[50].Value = contactman.cm_sortid;

            // All fifty-one parameters go to this one procedure, so the customer and the contact
            // are written in the same call rather than through separate Add methods.
            SQLHelper.RunProcedure("UP_customer_Excel", parameters, out i);
            // A NULL output arrives as DBNull with empty text and becomes -1. Otherwise the text
            // is parsed back to an int, so a returned 15 gives 15.
            result = parameters[49].Value.ToString() == "" ? -1 : int.Parse(parameters[49].Value.ToString());
            return result;
        }
    }
}
