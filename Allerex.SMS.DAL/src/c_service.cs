/*
 * Writes and reads rows of the c_service table for the model class of the same name. Add and
 * Update copy every model property into a positional SqlParameter array and run the
 * UP_c_service_ADD or UP_c_service_Update stored procedure through SQLHelper.RunProcedure. Delete
 * hands an id string to SQLHelper.DeleteList, and GetList selects a fixed column list through
 * common.exportData. The methods share no state, so they can be called in any order on one
 * instance. Each parameter is addressed only by its index in its array, so a declaration and its
 * assignment must always move together.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Allerex.Common.DBHelper;
using Allerex.SMS.Model;
namespace Allerex.SMS.DAL
{
    /// <summary>
    /// 数据访问类:c_service
    /// </summary>
    public class c_service
    {
        public c_service()
        { }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Allerex.SMS.Model.c_service model)
        {
            // result only receives the out value of RunProcedure; Add never reads it and reports
            // the new key from @serviceid instead.
            int result;
            // Values are bound by array index, not by name, so inserting a parameter here without
            // shifting every later index sends each following model property to the wrong
            // procedure argument. The declared sizes also cap text: SqlClient sends at most 50
            // characters for an NVarChar,50 parameter such as @title, so a longer value is cut
            // rather than rejected.
            SqlParameter[] parameters = {
					new SqlParameter("@serviceid", SqlDbType.Int,4),
					new SqlParameter("@custid", SqlDbType.Int,4),
					new SqlParameter("@contactmanid", SqlDbType.Int,4),
					new SqlParameter("@userid", SqlDbType.Int,4),
					new SqlParameter("@myname", SqlDbType.NVarChar,50),
					new SqlParameter("@custname", SqlDbType.NVarChar,100),
					new SqlParameter("@contactman", SqlDbType.NVarChar,50),
					new SqlParameter("@dealid", SqlDbType.Int,4),
					new SqlParameter("@dealname", SqlDbType.NVarChar,50),
					new SqlParameter("@dealtype", SqlDbType.Int,4),
					new SqlParameter("@sortid", SqlDbType.Int,4),
					new SqlParameter("@urgentlevel", SqlDbType.Int,4),
					new SqlParameter("@source", SqlDbType.Int,4),
					new SqlParameter("@reqtime", SqlDbType.SmallDateTime),
					new SqlParameter("@charge", SqlDbType.Money,8),
					new SqlParameter("@pay", SqlDbType.Money,8),
					new SqlParameter("@title", SqlDbType.NVarChar,50),
					new SqlParameter("@contents", SqlDbType.NVarChar,1000),
					new SqlParameter("@dealcontent", SqlDbType.NVarChar,1000),
					new SqlParameter("@feedback", SqlDbType.NVarChar,500),
					new SqlParameter("@result", SqlDbType.Int,4),
					new SqlParameter("@statisfied", SqlDbType.Int,4),
					new SqlParameter("@custtime", SqlDbType.DateTime),
					new SqlParameter("@activetime", SqlDbType.DateTime),
					new SqlParameter("@begintime", SqlDbType.DateTime),
					new SqlParameter("@endtime", SqlDbType.DateTime),
					new SqlParameter("@remarks", SqlDbType.NVarChar,200),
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
                    new SqlParameter("@servicecode", SqlDbType.NVarChar,30)};
            // @serviceid is an output, so it is given no value here; the procedure is expected to
            // fill it with the key of the inserted row.
            parameters[0].Direction = ParameterDirection.Output;
            parameters[1].Value = model.custid;
            parameters[2].Value = model.contactmanid;
            parameters[3].Value = model.userid;
            parameters[4].Value = model.myname;
            parameters[5].Value = model.custname;
            parameters[6].Value = model.contactman;
            parameters[7].Value = model.dealid;
            parameters[8].Value = model.dealname;
            parameters[9].Value = model.dealtype;
            parameters[10].Value = model.sortid;
            parameters[11].Value = model.urgentlevel;
            parameters[12].Value = model.source;
            // @reqtime is SmallDateTime while the four later time parameters are DateTime, so
            // reqtime is sent with minute precision and the narrower range of that SQL type.
            parameters[13].Value = model.reqtime;
            parameters[14].Value = model.charge;
            parameters[15].Value = model.pay;
            parameters[16].Value = model.title;
            parameters[17].Value = model.contents;
            parameters[18].Value = model.dealcontent;
            parameters[19].Value = model.feedback;
            parameters[20].Value = model.result;
            parameters[21].Value = model.statisfied;
            parameters[22].Value = model.custtime;
            parameters[23].Value = model.activetime;
            parameters[24].Value = model.begintime;
            parameters[25].Value = model.endtime;
            parameters[26].Value = model.remarks;
            parameters[27].Value = model.field1;
            parameters[28].Value = model.field2;
            parameters[29].Value = model.field3;
            parameters[30].Value = model.field4;
            parameters[31].Value = model.field5;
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
            parameters[42].Value = model.servicecode;
            // The return value of this call is discarded; only the output parameter is read
            // afterwards.
            SQLHelper.RunProcedure("UP_c_service_ADD", parameters, out result);
            // When the procedure leaves @serviceid unset its Value is DBNull, whose ToString() is
            // empty, so Add returns -1; otherwise the boxed int is unboxed, e.g. a new row keyed
            // 57 yields 57.
            return parameters[0].Value.ToString() == string.Empty ? -1 : (int)parameters[0].Value;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Allerex.SMS.Model.c_service model)
        {
            // As in Add, result receives RunProcedure's out value and is not read; Update returns
            // the call's own return value instead.
            int result;
            // This array has no @userid or @myname, so from @custname onward every index is two
            // lower than in Add (custname is 3 here, 5 there); any assignment line copied between
            // the two methods needs that shift. @serviceid is an input here and selects the row to
            // change.
            SqlParameter[] parameters = {
					new SqlParameter("@serviceid", SqlDbType.Int,4),
					new SqlParameter("@custid", SqlDbType.Int,4),
					new SqlParameter("@contactmanid", SqlDbType.Int,4),
					new SqlParameter("@custname", SqlDbType.NVarChar,100),
					new SqlParameter("@contactman", SqlDbType.NVarChar,50),
					new SqlParameter("@dealid", SqlDbType.Int,4),
					new SqlParameter("@dealname", SqlDbType.NVarChar,50),
					new SqlParameter("@dealtype", SqlDbType.Int,4),
					new SqlParameter("@sortid", SqlDbType.Int,4),
					new SqlParameter("@urgentlevel", SqlDbType.Int,4),
					new SqlParameter("@source", SqlDbType.Int,4),
					new SqlParameter("@reqtime", SqlDbType.SmallDateTime),
					new SqlParameter("@charge", SqlDbType.Money,8),
					new SqlParameter("@pay", SqlDbType.Money,8),
					new SqlParameter("@title", SqlDbType.NVarChar,50),
					new SqlParameter("@contents", SqlDbType.NVarChar,1000),
					new SqlParameter("@dealcontent", SqlDbType.NVarChar,1000),
					new SqlParameter("@feedback", SqlDbType.NVarChar,500),
					new SqlParameter("@result", SqlDbType.Int,4),
					new SqlParameter("@statisfied", SqlDbType.Int,4),
					new SqlParameter("@custtime", SqlDbType.DateTime),
					new SqlParameter("@activetime", SqlDbType.DateTime),
					new SqlParameter("@begintime", SqlDbType.DateTime),
					new SqlParameter("@endtime", SqlDbType.DateTime),
					new SqlParameter("@remarks", SqlDbType.NVarChar,200),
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
                    new SqlParameter("@servicecode", SqlDbType.NVarChar,30)};
            // Because userid and myname are never passed by this method, Update has no way to
            // change the owner fields that Add sends.
            parameters[0].Value = model.serviceid;
            parameters[1].Value = model.custid;
            parameters[2].Value = model.contactmanid;
            parameters[3].Value = model.custname;
            parameters[4].Value = model.contactman;
            parameters[5].Value = model.dealid;
            parameters[6].Value = model.dealname;
            parameters[7].Value = model.dealtype;
            parameters[8].Value = model.sortid;
            parameters[9].Value = model.urgentlevel;
            parameters[10].Value = model.source;
            parameters[11].Value = model.reqtime;
            parameters[12].Value = model.charge;
            parameters[13].Value = model.pay;
            parameters[14].Value = model.title;
            parameters[15].Value = model.contents;
            parameters[16].Value = model.dealcontent;
            parameters[17].Value = model.feedback;
            parameters[18].Value = model.result;
            parameters[19].Value = model.statisfied;
            parameters[20].Value = model.custtime;
            parameters[21].Value = model.activetime;
            parameters[22].Value = model.begintime;
            parameters[23].Value = model.endtime;
            parameters[24].Value = model.remarks;
            parameters[25].Value = model.field1;
            parameters[26].Value = model.field2;
            parameters[27].Value = model.field3;
            parameters[28].Value = model.field4;
            parameters[29].Value = model.field5;
            parameters[30].Value = model.field6;
            parameters[31].Value = model.field7;
            parameters[32].Value = model.field8;
            parameters[33].Value = model.field9;
            parameters[34].Value = model.field10;
            parameters[35].Value = model.field11;
            parameters[36].Value = model.field12;
            parameters[37].Value = model.field13;
            parameters[38].Value = model.field14;
            parameters[39].Value = model.field15;
            parameters[40].Value = model.servicecode;
            // The int returned by RunProcedure is passed straight back; the out result is not
            // checked.
            return SQLHelper.RunProcedure("UP_c_service_Update", parameters, out result);
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(string serviceid)
        {

            // The serviceid string goes unchanged to SQLHelper.DeleteList with the table name and
            // key column, and its boolean is returned as is.
            return SQLHelper.DeleteList("c_service", "serviceid", serviceid);
        }

        /// <summary>
        /// 得到数据
        /// </summary>
        public DataTable GetList(string strWhere)
        {
            // setdate is in this column list although neither Add nor Update sends it, so its
            // value is whatever the table holds; strWhere is passed through as given.
            return new common.exportData().DataSource("serviceid,servicecode,custid,contactmanid,userid,myname,custname,contactman,dealid,dealname,dealtype,sortid,urgentlevel,source,reqtime,setdate,charge,pay,title,contents,dealcontent,feedback,result,statisfied,custtime,activetime,begintime,endtime,remarks,field1,field2,field3,field4,field5,field6,field7,field8,field9,field10,field11,field12,field13,field14,field15", "c_service", strWhere);
        }
    }
}
