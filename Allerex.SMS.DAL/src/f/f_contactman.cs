/*
 * Writes f_contactman rows as inline SQL text passed to SQLHelper.Execute: a single-row update of
 * sort order and remark, a multi-row insert, and a delete by id.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using Allerex.Common.DBHelper;
using Allerex.SMS.Model.f;
namespace Allerex.SMS.DAL.f
{
    /// <summary>
    /// 数据访问类:f_contactman
    /// </summary>
    public class f_contactman
    {

        /// <summary>
        /// 更新f_contactman表，排序ID和描述
        /// </summary>
        /// <param name="fcontactmanid"></param>
        /// <param name="sortid"></param>
        /// <param name="remarks"></param>
        /// <returns></returns>
        public bool Update(int fcontactmanid, int sortid, string remarks)
        {
            // Single quotes in remarks are doubled so the text stays inside its literal, and a
            // null remark is stored as an empty string. For example, O'Neil is written as
            // 'O''Neil'.
            string cmdText = "UPDATE [f_contactman] SET [sortid] = " + sortid + ",[remark] = '" + (remarks ?? string.Empty).Replace("'", "''") + "' where fcontactmanid=" + fcontactmanid;
            return SQLHelper.Execute(cmdText);
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public bool Add(System.Collections.Generic.List<Allerex.SMS.Model.f.f_contactman> list)
        {
            StringBuilder strSql = new StringBuilder();
            // Every insert is appended to one batch and sent in a single Execute call, so an empty
            // list produces an empty command. Text fields get the same quote doubling and
            // null-to-empty handling as Update.
            foreach (var model in list)
            {
                strSql.Append("  insert f_contactman(projectid,contactmanid,sortid,custid,remark,userid,myname)");
                strSql.Append(" values(" + model.projectid + "," + model.contactmanid + "," + model.sortid + ","
                    + model.custid + ",'" + (model.remark ?? string.Empty).Replace("'", "''") + "'," + model.userid + ",'" + (model.myname ?? string.Empty).Replace("'", "''") + "')");
            }
            return SQLHelper.Execute(strSql.ToString());
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="fcontactmanid"></param>
        /// <returns></returns>
        public bool Delete(int fcontactmanid)
        {
            return SQLHelper.Execute("delete f_contactman where fcontactmanid=" + fcontactmanid);
        }
    }
}
