/*
 * Data access for call records and contact entries. Each method either packs model fields into a
 * SqlParameter array for a SQLHelper stored procedure call, or builds SQL text for listing,
 * deleting and updating. The insert methods read the new key back from an output parameter, and
 * Exists reads a flag the same way, so that parameter's Direction must be set before the procedure
 * runs. No state is kept between calls, and every method builds its own parameters.
 */
using System;
using System.Data;
using System.Data;
using Allerex.Common.DBHelper;
using System.Data.SqlClient;
using Allerex.SMS.Model;
using Allerex.SMS.DAL.common;
namespace Allerex.SMS.DAL
{
    public class c_recordlist
    {
        public c_recordlist() { }

        /// <summary>
        /// 检查当前电话是否已经存在
        /// </summary>
        /// <param name="phone">电话</param>
        public bool Exists(string phone,int userid)
        {
            // Parameters are addressed by array position below, so this order must match the
            // indexes used; @result is written by the procedure.
            SqlParameter[] parameters = {
					new SqlParameter("@phone", SqlDbType.NVarChar,20),
                    new SqlParameter("@userid", SqlDbType.Int,4),
                    new SqlParameter("@result", SqlDbType.Int,4)
                    };

            parameters[0].Value = phone;
            parameters[1].Value = userid;

            parameters[2].Direction = ParameterDirection.Output;

            SQLHelper.RunQuery("UP_c_GetContactPhoneExists", parameters);

            // A nonzero @result converts to true and zero converts to false, for example 1 gives
            // true.
            return Convert.ToBoolean(parameters[2].Value);
        }

        public int AddContact(Allerex.SMS.Model.c_recordlist model)
        {
            int rowsAffected;
            // The fourteen parameters are filled by index, so inserting or reordering an entry
            // here shifts every assignment below.
            SqlParameter[] parameters = {
					new SqlParameter("@contactid", SqlDbType.Int,4),
					new SqlParameter("@custid", SqlDbType.Int,4),
					new SqlParameter("@contactmanid", SqlDbType.Int,4),
					new SqlParameter("@userid", SqlDbType.Int,4),
					new SqlParameter("@contents", SqlDbType.NVarChar,1000),
					new SqlParameter("@contactype", SqlDbType.Int),
					new SqlParameter("@objectid", SqlDbType.Int),
					new SqlParameter("@objectype", SqlDbType.Int),
					new SqlParameter("@stepid", SqlDbType.Int),
					new SqlParameter("@numbers", SqlDbType.NVarChar,50),
					new SqlParameter("@myname", SqlDbType.NVarChar,10),
                        new SqlParameter("@dataid", SqlDbType.NChar,30),
                        new SqlParameter("@colorstr", SqlDbType.NChar,17),
                        new SqlParameter("@strResult", SqlDbType.NVarChar,20)
                    };
            // @contactid is output only; the procedure supplies the new contact key through it.
            parameters[0].Direction = ParameterDirection.Output;
            parameters[1].Value = model.custid;

            parameters[2].Value = model.contactmanid;

            parameters[3].Value = model.userid;

            parameters[4].Value = model.contents;

            parameters[5].Value = model.contactype;

            parameters[6].Value = model.objectid;

            parameters[7].Value = model.objectype;

            parameters[8].Value = model.stepid;

            // The model's callphone value is sent as @numbers, because the model and procedure
            // names differ here.
            parameters[9].Value = model.callphone;

            parameters[10].Value = model.myname;
            parameters[11].Value = model.dataid;
            parameters[12].Value = model.colorstr;
            parameters[13].Value = model.strResult;
            SQLHelper.RunProcedure("UP_c_contactCall_ADD", parameters, out rowsAffected);
            // A DBNull output becomes an empty string on ToString, so when the procedure sets no
            // key the method returns -1; otherwise the key is cast back to int.
            return parameters[0].Value.ToString() == string.Empty ? -1 : (int)parameters[0].Value;
        }

        /// <summary>
        /// 增加一条数据		代码生成器生成
        /// </summary>
        public int Add(Allerex.SMS.Model.c_recordlist model)
        {
            int rowsAffected;
            SqlParameter[] parameters = {
					new SqlParameter("@recordid", SqlDbType.Int,4),
					new SqlParameter("@customerid", SqlDbType.Int,4),
					new SqlParameter("@customer", SqlDbType.NVarChar,100),
					new SqlParameter("@contactman", SqlDbType.NVarChar,30),
					new SqlParameter("@fileurl", SqlDbType.VarChar,300),
					new SqlParameter("@userid", SqlDbType.Int,4),
					new SqlParameter("@myname", SqlDbType.NVarChar,30),
					new SqlParameter("@direction", SqlDbType.NChar,5),
					new SqlParameter("@callphone", SqlDbType.VarChar,20),
					new SqlParameter("@callstarttime", SqlDbType.DateTime),
					new SqlParameter("@talkstarttime", SqlDbType.DateTime),
					new SqlParameter("@talkendtime", SqlDbType.DateTime),
                    new SqlParameter("@strResult", SqlDbType.NVarChar,20),
                    new SqlParameter("@contents", SqlDbType.NVarChar,1000),
                    new SqlParameter("@istalk", SqlDbType.Int),
                    new SqlParameter("@dataid", SqlDbType.Char,30)
                    };
            // @recordid is the output slot for the new record key; custid and custname feed
            // @customerid and @customer.
            parameters[0].Direction = ParameterDirection.Output;
            parameters[1].Value = model.custid;

            parameters[2].Value = model.custname;

            parameters[3].Value = model.contactman;

            parameters[4].Value = model.fileurl;

            parameters[5].Value = model.userid;

            parameters[6].Value = model.myname;

            parameters[7].Value = model.direction;

            parameters[8].Value = model.callphone;

            parameters[9].Value = model.callstarttime;

            parameters[10].Value = model.talkstarttime;

            parameters[11].Value = model.talkendtime;
            parameters[12].Value = model.strResult;
            parameters[13].Value = model.contents;
            parameters[14].Value = model.istalk;
            parameters[15].Value = model.dataid;
            SQLHelper.RunProcedure("UP_c_recordlist_ADD", parameters, out rowsAffected);
            // The output @recordid becomes the return value, and a null output gives -1.
            return parameters[0].Value == null ? -1 : (int)parameters[0].Value;
        }

        /// <summary>
        /// 批量删除数据
        /// </summary>
        public bool DeleteList(string recordidlist)
        {

            // recordidlist goes unchanged to SQLHelper.DeleteList, together with the table
            // c_recordlist and the key column recordid.
            return SQLHelper.DeleteList("c_recordlist", "recordid", recordidlist);
        }

        /// <summary>
        /// 获得数据列表 代码生成器生成
        /// </summary>
        public DataTable GetList(string strWhere)
        {
            exportData ex = new exportData();
            // strWhere is passed as it stands; the column list fixes the fields in the returned
            // table, including setdate and contactid, which Add does not write.
            return ex.DataSource("recordid,istalk,customerid,customer,contactman,fileurl,userid,myname,direction,callphone,callstarttime,talkstarttime,talkendtime,setdate,contactid,strResult"
                , "c_recordlist", strWhere);
        }

      
        /// <summary>
        /// 修改沟通类容
        /// </summary>
        public bool UpdateContents(Allerex.SMS.Model.c_recordlist model, string contents) {

            // Both updates run as one batch: first strResult on the call record, then contents on
            // the related contact row, keyed by the model's recordid and contactid.
            string sql = @"update c_recordlist set strResult='{0}' where recordid={1}; update c_contact set contents='{2}' where contactid={3}";
            // Only the two text values pass through EscapeSql; the two keys are formatted into the
            // text as they are.
            return SQLHelper.Execute(string.Format(sql, EscapeSql(model.strResult), model.recordid, EscapeSql(contents), model.contactid));
        }

        private static string EscapeSql(string value)
        {
            // Doubling each single quote keeps a value such as O'Neil inside its quoted literal as
            // O''Neil; null stays null, which string.Format writes as empty.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
