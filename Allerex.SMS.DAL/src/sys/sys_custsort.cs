/*
 * Reads and writes sys_custsort rows with SQL text built in place: GetList filters by user, Add
 * and Update include only model properties that are not null, and Delete removes one row by
 * sortid. Text values are embedded with single quotes doubled, numbers as their plain text.
 */
using System;
using System.Data;
using System.Text;
using Allerex.Common.DBHelper;
using Allerex.SMS.Model.sys;
namespace Allerex.SMS.DAL.sys
{
    public class sys_custsort
    {
        public DataTable GetList(int userid)
        {
            // Only rows with iswrite=1 are returned, so a user's other rows never appear here.
            return SQLHelper.QueryTable("select * from sys_custsort where iswrite=1 and userid=" + userid);
        }

        public int Add(Allerex.SMS.Model.sys.sys_custsort model)
        {
            StringBuilder strSql = new StringBuilder();
            StringBuilder strSql1 = new StringBuilder();
            StringBuilder strSql2 = new StringBuilder();

            // Each non-null property appends its column to strSql1 and its value to strSql2 in the
            // same order, each with a trailing comma; for sortname O'Neil and userid 5 they read
            // "sortname,userid," and "'O''Neil',5,".
            if (model.sortname != null)
            {
                strSql1.Append("sortname,");
                strSql2.Append("'" + model.sortname.Replace("'", "''") + "',");
            }
            if (model.tableid != null)
            {
                strSql1.Append("tableid,");
                strSql2.Append(model.tableid + ",");
            }
            if (model.userid != null)
            {
                strSql1.Append("userid,");
                strSql2.Append(model.userid + ",");
            }
            if (model.remark != null)
            {
                strSql1.Append("remark,");
                strSql2.Append("'" + model.remark.Replace("'", "''") + "',");
            }
            if (model.parentid != null)
            {
                strSql1.Append("parentid,");
                strSql2.Append(model.parentid + ",");
            }
            strSql.Append("insert into sys_custsort(");
            // Remove(Length - 1) drops the trailing comma; if every property is null the builder
            // is empty and Remove(-1) throws ArgumentOutOfRangeException.
            strSql.Append(strSql1.ToString().Remove(strSql1.Length - 1));
            strSql.Append(")");
            strSql.Append(" values (");
            strSql.Append(strSql2.ToString().Remove(strSql2.Length - 1));
            strSql.Append(")");
            // The select runs in the same batch as the insert and returns @@IDENTITY; Add converts
            // it to int, or returns 0 when GetSingle gives null.
            strSql.Append(";select @@IDENTITY");
            object obj = SQLHelper.GetSingle(strSql.ToString());
            if (obj == null)
            {
                return 0;
            }
            else
            {
                return Convert.ToInt32(obj);
            }
        }

        public bool Update(Allerex.SMS.Model.sys.sys_custsort model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update sys_custsort set ");
            if (model.sortname != null)
            {
                strSql.Append("sortname='" + model.sortname.Replace("'", "''") + "',");
            }
            if (model.remark != null)
            {
                strSql.Append("remark='" + model.remark.Replace("'", "''") + "',");
            }
            // The last comma is cut before the where clause; if sortname and remark are both null,
            // LastIndexOf gives -1 and Remove throws ArgumentOutOfRangeException.
            int n = strSql.ToString().LastIndexOf(",");
            strSql.Remove(n, 1);
            strSql.Append(" where sortid=" + model.sortid + "");
            return SQLHelper.Execute(strSql.ToString());
        }

        public bool Delete(int sortid)
        {
            return SQLHelper.Execute("delete sys_custsort where sortid="+sortid);
        }


            
    }
}
